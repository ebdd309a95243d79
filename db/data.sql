-- Sample data: 9001 is in term 1 (no averages, 20 units allowed); 9002's last average is 17.50 (24 units),
-- with a passed lesson (101), a failed one (201), prediction rows and a saved selection of term 2;
-- 9003's last average is 11.00 (14 units).
SET search_path = dbo;

INSERT INTO student VALUES
('9001', 'علی', 'رضایی', 18.25, false, 1405),
('9002', 'مریم', 'احمدی', 19.10, false, 1404),
('9003', 'رضا', 'کریمی', 15.40, false, 1404);

INSERT INTO AmoozeshGroupID VALUES (1, 'کامپیوتر'), (2, 'علوم پایه');
INSERT INTO DividedGroupID VALUES (1, 'دروس پایه'), (2, 'دروس تخصصی');

INSERT INTO Lesson VALUES
('101', 'ریاضی عمومی 1', 3, 2, 1, '', 2, 1.50),
('102', 'ریاضی عمومی 2', 3, 2, 1, 'ریاضی عمومی 1', 2, 1.50),
('103', 'فیزیک 1', 3, 2, 1, '', 1, 1.00),
('104', 'زبان انگلیسی', 3, 1, 1, '', 1, 0.50),
('105', 'ریاضیات گسسته', 3, 2, 2, '', 2, 2.00),
('201', 'مبانی برنامه سازی', 3, 1, 1, '', 3, 2.50),
('202', 'ساختمان داده', 3, 1, 2, 'مبانی برنامه سازی', 3, 2.00),
('203', 'مدار منطقی', 3, 1, 2, '', 2, 1.50),
('204', 'آز مدار منطقی', 1, 1, 2, '', 1, 1.00);

INSERT INTO ostad VALUES
(1, 'دکتر محمدی', 3, 4, 80),
(2, 'دکتر حسینی', 4, 5, 90),
(3, 'مهندس کاظمی', 2, 3, 70);

INSERT INTO lesson_teacher VALUES
('101', 1), ('102', 1), ('103', 3), ('104', 3), ('105', 1), ('201', 2), ('202', 2), ('203', 3), ('204', 3);

INSERT INTO hamniaz VALUES ('203', '204');

INSERT INTO all_grades VALUES
('9002', '101', 1, 3, 18.00, true),
('9002', '201', 1, 3, 8.00, false),
('9002', '103', 2, 3, 18.00, true),
('9002', '105', 2, 3, 17.00, true),
('9003', '101', 1, 3, 14.00, true),
('9003', '103', 1, 3, 8.00, false);

INSERT INTO Average VALUES
('9002', 1, 13.00, 3, 3),
('9002', 2, 17.50, 6, 0),
('9003', 1, 11.00, 3, 3);

INSERT INTO EntekhabParent VALUES ('900214040615093000', '9002', '1404/06/15', '09:30:00', 2);
INSERT INTO EntekhabChild (EntekhabCode, LessonCode) VALUES ('900214040615093000', '103'), ('900214040615093000', '105');

INSERT INTO pishbini VALUES
('9002', '102', 16, 14, 17, 15),
('9002', '201', 12, 11, 13, 10),
('9002', '202', 14, 15, 16, 13);
