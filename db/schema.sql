-- PostgreSQL schema of the registration database (SQL Server's stand-in). Names are unquoted, so
-- they fold to lower case, as the T-SQL does once TSqlInterceptor drops its [brackets].
CREATE SCHEMA dbo;
SET search_path = dbo;

CREATE TABLE student (StudentNo varchar(20) PRIMARY KEY, FirstName varchar(50) NOT NULL, LastName varchar(50) NOT NULL,
    DiplomAve numeric(4,2), IsShahed boolean, EnterYear smallint);
CREATE TABLE Average (StudentNo varchar(20) REFERENCES student, Term smallint, TermAvg numeric(4,2) NOT NULL,
    PassedUnit int NOT NULL, FailedUnit int NOT NULL, PRIMARY KEY (StudentNo, Term));
CREATE TABLE AmoozeshGroupID (ID int PRIMARY KEY, Name varchar(50) NOT NULL);
CREATE TABLE DividedGroupID (ID int PRIMARY KEY, Name varchar(50) NOT NULL);
-- PreLessons: names of the prerequisite lessons, comma-separated, '' for none
CREATE TABLE Lesson (LessonCode varchar(10) PRIMARY KEY, LessonName varchar(50) NOT NULL, UnitNo smallint NOT NULL,
    AmoozeshGroupID int NOT NULL REFERENCES AmoozeshGroupID, DividedGroupID int NOT NULL REFERENCES DividedGroupID,
    PreLessons varchar(200) NOT NULL, Emtiaz smallint NOT NULL, Taklif numeric(4,2) NOT NULL);
CREATE TABLE ostad (TeacherID int PRIMARY KEY, TeacherName varchar(50) NOT NULL, ScoreRange smallint NOT NULL,
    TeachingQuality smallint NOT NULL, PassRatio smallint NOT NULL);
CREATE TABLE lesson_teacher (LessonCode varchar(10) REFERENCES Lesson, TeacherID int REFERENCES ostad,
    PRIMARY KEY (LessonCode, TeacherID));
-- LessonCode_Q: codes of the co-requisites of LessonCode_P, comma-separated
CREATE TABLE hamniaz (LessonCode_P varchar(10) PRIMARY KEY REFERENCES Lesson, LessonCode_Q varchar(200) NOT NULL);
CREATE TABLE all_grades (StudentNo varchar(20) REFERENCES student, LessonCode varchar(10) REFERENCES Lesson,
    Term smallint, UnitNo smallint NOT NULL, Grade numeric(4,2) NOT NULL, Passed boolean NOT NULL,
    PRIMARY KEY (StudentNo, LessonCode, Term));
CREATE TABLE EntekhabParent (EntekhabCode varchar(40) PRIMARY KEY, StudentCode varchar(20) NOT NULL REFERENCES student,
    Date varchar(10) NOT NULL, Time varchar(8) NOT NULL, Term smallint NOT NULL);
CREATE TABLE EntekhabChild (ID serial PRIMARY KEY, EntekhabCode varchar(40) NOT NULL REFERENCES EntekhabParent,
    LessonCode varchar(10) NOT NULL REFERENCES Lesson);
CREATE TABLE pishbini (StdNo varchar(20) REFERENCES student, LessonCode varchar(10) REFERENCES Lesson,
    score smallint NOT NULL, sakht int NOT NULL, hosh int NOT NULL, pishraft int NOT NULL, PRIMARY KEY (StdNo, LessonCode));
