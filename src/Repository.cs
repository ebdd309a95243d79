/*
 * Reads and writes student records, grades, lessons, course selections and prediction data through
 * one Entity Framework context, for pages to display. Most reads use raw SQL through
 * Database.SqlQuery, where {0}, {1} and {2} are bound to the trailing arguments as parameters.
 * Results map by column name onto small nested classes, and several methods reshape them into
 * DataTables. Lookups that can miss catch the exception and return null, an empty string or zero
 * instead. The one write path saves a parent selection row before its child lesson rows so the
 * children can copy its code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.Entity.Validation;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Entity;


namespace WebApplication2
{
    /// <summary>
    /// Every public method works through the single context held in entities, so one Repository
    /// instance shares tracked entities and pending changes across calls.
    /// </summary>
    public class Repository
    {
        /// <summary>
        /// Created once per Repository; saves in entekhabVahedCreate and all later queries go
        /// through this same context.
        /// </summary>
        Entities entities;
        public Repository()
        {
            entities = new Entities();
        }
        /// <summary>
        /// Returns true when at least one student row has this StudentNo, so duplicates also count
        /// as existing.
        /// </summary>
        public bool studentExist(string studentID)
        {
            if (entities.students.Count(student => student.StudentNo == studentID) > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Returns "FirstName LastName", or an empty string when the lookup fails. The fallback
        /// covers no matching StudentNo and more than one match, since Single throws in both cases.
        /// </summary>
        public String studentGetName(string studentID)
        {
            try
            {

                // Runs two separate Single queries, one for each name part; for first name A and
                // last name B the result is "A B".
                string name = entities.students.Single(student => student.StudentNo == studentID).FirstName;
                string name2 = entities.students.Single(student => student.StudentNo == studentID).LastName;
                return name + " " + name2;

            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Lists each distinct term in which the student has grades, with the SQL column aliased to
        /// term so it maps onto Term.term.
        /// </summary>
        public List<Term> studentGetTermsGrades(string studentCode)
        {
            List<Term> result = entities.Database.SqlQuery<Term>("SELECT DISTINCT Term as term FROM all_grades WHERE StudentNo = {0}", studentCode).ToList();
            return result;
        }
        /// <summary>
        /// Shape for single-column term queries; the property name must match the SQL alias for
        /// SqlQuery to fill it.
        /// </summary>
        public class Term
        {
            public short term { get; set; }
        }


        /// <summary>
        /// Typed shape for the whole-record totals query; avgAll is decimal and the unit counts are
        /// int.
        /// </summary>
        private class All
        {
            public decimal avgAll { get; set; }
            public int unitsAll { get; set; }
            public int passedAll { get; set; }
            public int failedAll { get; set; }
        }
        /// <summary>
        /// The same columns as All but all strings, used only when mapping to the typed shape
        /// throws.
        /// </summary>
        private class AllAsText
        {
            public string avgAll { get; set; }
            public string unitsAll { get; set; }
            public string passedAll { get; set; }
            public string failedAll { get; set; }
        }
        /// <summary>
        /// Builds a one-row table summarising a student: name, ID, next term, allowed units,
        /// last-term figures and whole-record totals. Every column holds text, and numbers are
        /// converted with ToString or by the DataTable.
        /// </summary>
        public System.Data.DataTable studentGetInformation(string studentID)
        {

            // Takes only the latest term's Average row, chosen by highest Term; an empty list
            // means the student has no recorded term.
            List<Average> lastTermAverage = entities.Database.SqlQuery<Average>("SELECT TOP(1) * FROM Average WHERE StudentNo={0} order By Term Desc", studentID).ToList();

            List<All> all = null;
            List<AllAsText> allAsText = null;

            // On any exception from the typed mapping, all is set to null and the same query is
            // rerun with string columns. The rows below choose their source by testing all for
            // null.
            try
            {

                // Adding 0.00 makes the sum decimal, so dividing by the row count keeps fractions.
                // For example, term averages 15 and 16 give 31.00/2 = 15.5. unitsAll is passed
                // plus failed over all terms.
                all = entities.Database.SqlQuery<All>("SELECT SUM(TermAvg + 0.00)/COUNT(StudentNo) as avgAll,SUM(PassedUnit) + SUM(FailedUnit) as unitsAll,SUM(PassedUnit) as passedAll,SUM(FailedUnit) as failedAll FROM Average WHERE StudentNo={0}", studentID).ToList();
            }
            catch { all = null; allAsText = entities.Database.SqlQuery<AllAsText>("SELECT SUM(TermAvg + 0.00)/COUNT(StudentNo) as avgAll,SUM(PassedUnit) + SUM(FailedUnit) as unitsAll,SUM(PassedUnit) as passedAll,SUM(FailedUnit) as failedAll FROM Average WHERE StudentNo={0}", studentID).ToList(); }

            // The column order here must match the argument order of every Rows.Add call below,
            // because rows are added by position.
            DataTable info = new DataTable();

            info.Columns.Add("name", typeof(string));
            info.Columns.Add("studentID", typeof(string));
            info.Columns.Add("term", typeof(string));
            info.Columns.Add("certificatedUnits", typeof(string));
            info.Columns.Add("lastAVG", typeof(string));
            info.Columns.Add("lastUnits", typeof(string));
            info.Columns.Add("lastPassed", typeof(string));
            info.Columns.Add("lastFailed", typeof(string));
            info.Columns.Add("AVG", typeof(string));
            info.Columns.Add("units", typeof(string));
            info.Columns.Add("passed", typeof(string));
            info.Columns.Add("failed", typeof(string));

            // These stay empty only on the no-term path, which does not read them.
            string certificatedUnits = "";
            string all_av_gpa = "";

            // With a latest term, the row uses real figures; without one, a fixed default row is
            // added.
            if (lastTermAverage.Count > 0)
            {
                // Allowed units come from the last term average: 17 or more gives 24, below 12
                // gives 14, and anything from 12 up to below 17 gives 20. For example, 16.9 gives
                // 20.
                if (lastTermAverage[0].TermAvg >= 17)       //just for good averages
                    certificatedUnits = "24";
                else if (lastTermAverage[0].TermAvg < 12)
                    certificatedUnits = "14";
                else
                    certificatedUnits = "20";


                // Takes the overall average from whichever totals query succeeded.
                string avgAll = all != null ? all[0].avgAll.ToString() : allAsText[0].avgAll;
                // Keeps the first four characters, which truncates rather than rounds. For
                // example, "15.678" becomes "15.6" and "9.333" becomes "9.33". Shorter strings are
                // kept as they are.
                if (avgAll.Length > 4)     //for string length out of range exception
                    all_av_gpa = avgAll.Substring(0, 4);
                else
                    all_av_gpa = avgAll;

                // Both branches add the same row and differ only in whether the totals come from
                // all or allAsText. The term column gets the latest term plus one, so a latest
                // Term of 3 shows 4.
                if (all != null)
                    info.Rows.Add(
                        studentGetName(studentID),    //name
                        studentID,      //StudentoCode
                        (lastTermAverage[0].Term + 1).ToString(),    //last term
                        certificatedUnits,  //certificated Units
                        lastTermAverage[0].TermAvg.ToString(),    // Last AVG
                        (lastTermAverage[0].PassedUnit + lastTermAverage[0].FailedUnit).ToString() //Last Taken units
                        , lastTermAverage[0].PassedUnit.ToString() //Last Passed units
                        , lastTermAverage[0].FailedUnit.ToString() //Last FAiled units
                        , all_av_gpa, //AVG
                        all[0].unitsAll, //taken units
                         all[0].passedAll, //Passed units
                        all[0].failedAll   //Failed Units
                        );


                else
                    info.Rows.Add(
                        studentGetName(studentID),    //name
                        studentID,      //StudentoCode
                        (lastTermAverage[0].Term + 1).ToString(),    //last term
                        certificatedUnits,  //certificated Units
                        lastTermAverage[0].TermAvg.ToString(),    // Last AVG
                        (lastTermAverage[0].PassedUnit + lastTermAverage[0].FailedUnit).ToString() //Last Taken units
                        , lastTermAverage[0].PassedUnit.ToString() //Last Passed units
                        , lastTermAverage[0].FailedUnit.ToString() //Last FAiled units
                        , all_av_gpa, //AVG
                        allAsText[0].unitsAll, //taken units
                         allAsText[0].passedAll, //Passed units
                        allAsText[0].failedAll   //Failed Units
                        );
            }

            else
                info.Rows.Add(
                        studentGetName(studentID),    //name
                        studentID,      //StudentoCode
                        1,    //last term
                        20,  //certificated Units
                        0,    // Last AVG
                        0 //Last Taken units
                        , 0 //Last Passed units
                        , 0 //Last FAiled units
                        , 0, //AVG
                        0, //taken units
                         0, //Passed units
                        0   //Failed Units
                        );
            // Always holds exactly one row: a data row when a term exists, otherwise term 1, 20
            // units and zeros.
            return info;
        }
        /// <summary>
        /// Row shape for lesson listings, filled by column name from both lessonsGetAll and
        /// entekhabChildGetAll; a SQL alias must match each property.
        /// </summary>
        public class LessonsAll
        {
            public string LessonCode { get; set; }
            public string LessonName { get; set; }
            public short UnitNo { get; set; }
            public string AmoozeshGroupID { get; set; }
            public string DividedGroupID { get; set; }
            public string PreLessons { get; set; }
            public short Emtiaz { get; set; }
            public decimal Taklif { get; set; }
            public string TeacherName { get; set; }
            public short ScoreRange { get; set; }
            public short TeachingQuality { get; set; }
            public short PassRatio { get; set; }
        }
        /// <summary>
        /// Only the row count of queries mapped to this class is used, so its single private
        /// property is never read here.
        /// </summary>
        private class passed
        {
            private string lessonName { get; set; }
        }
        /// <summary>
        /// Lists lessons a student may still take, with teacher and group names, optionally
        /// filtered by group ID. Passing "none" for divided or amoozeshi drops that filter.
        /// </summary>
        public List<LessonsAll> lessonsGetAll(string studentID, string divided, string amoozeshi)
        {

            string query1 =
                "SELECT Lesson.LessonCode,LessonName,UnitNo,AmoozeshGroupID.Name as AmoozeshGroupID,DividedGroupID.Name as DividedGroupID,PreLessons,Emtiaz,Taklif,ostad.TeacherName,ostad.ScoreRange,ostad.TeachingQuality,ostad.PassRatio " +
                "FROM Lesson " +
                "JOIN lesson_teacher on lesson_teacher.LessonCode = Lesson.LessonCode " +
                "LEFT JOIN ostad on ostad.TeacherID = lesson_teacher.TeacherID " +
                "LEFT JOIN AmoozeshGroupID ON AmoozeshGroupID.ID = Lesson.AmoozeshGroupID " +
                "LEFT JOIN DividedGroupID ON DividedGroupID.ID = Lesson.DividedGroupID " +
                "WHERE Lesson.LessonName NOT In (SELECT Lesson.LessonName " +
                "FROM Lesson " +
                "JOIN all_grades ON all_grades.LessonCode = Lesson.LessonCode " +
                "WHERE all_grades.Grade >= '10' AND all_grades.StudentNo = {0} GROUP BY Lesson.LessonName) " +
                "GROUP BY Lesson.LessonCode,LessonName,UnitNo,AmoozeshGroupID.Name,DividedGroupID.Name,PreLessons,Emtiaz,Taklif,ostad.TeacherName,ostad.ScoreRange,ostad.TeachingQuality,ostad.PassRatio ORDER BY Lesson.LessonCode";

            // Picks one of four query texts from the two "none" checks. {1} binds divided and {2}
            // binds amoozeshi. Each text excludes any lesson whose name matches a lesson the
            // student has graded with Grade >= '10', so lessons sharing that name under another
            // code are excluded too.
            if (divided == "none")
                if (amoozeshi == "none")
                    query1 = "SELECT Lesson.LessonCode,LessonName,UnitNo,AmoozeshGroupID.Name as AmoozeshGroupID,DividedGroupID.Name as DividedGroupID,PreLessons,Emtiaz,Taklif,ostad.TeacherName,ostad.ScoreRange,ostad.TeachingQuality,ostad.PassRatio FROM Lesson JOIN lesson_teacher on lesson_teacher.LessonCode = Lesson.LessonCode LEFT JOIN ostad on ostad.TeacherID = lesson_teacher.TeacherID LEFT JOIN AmoozeshGroupID ON AmoozeshGroupID.ID = Lesson.AmoozeshGroupID LEFT JOIN DividedGroupID ON DividedGroupID.ID = Lesson.DividedGroupID WHERE Lesson.LessonName NOT In (SELECT Lesson.LessonName FROM Lesson JOIN all_grades ON all_grades.LessonCode = Lesson.LessonCode WHERE all_grades.Grade >= '10' AND all_grades.StudentNo = {0} GROUP BY Lesson.LessonName) GROUP BY Lesson.LessonCode,LessonName,UnitNo,AmoozeshGroupID.Name,DividedGroupID.Name,PreLessons,Emtiaz,Taklif,ostad.TeacherName,ostad.ScoreRange,ostad.TeachingQuality,ostad.PassRatio ORDER BY Lesson.LessonCode";
                else
                    query1 = "SELECT Lesson.LessonCode,LessonName,UnitNo,AmoozeshGroupID.Name as AmoozeshGroupID,DividedGroupID.Name as DividedGroupID,PreLessons,Emtiaz,Taklif,ostad.TeacherName,ostad.ScoreRange,ostad.TeachingQuality,ostad.PassRatio FROM Lesson JOIN lesson_teacher on lesson_teacher.LessonCode = Lesson.LessonCode LEFT JOIN ostad on ostad.TeacherID = lesson_teacher.TeacherID LEFT JOIN AmoozeshGroupID ON AmoozeshGroupID.ID = Lesson.AmoozeshGroupID LEFT JOIN DividedGroupID ON DividedGroupID.ID = Lesson.DividedGroupID WHERE Lesson.AmoozeshGroupID = {2} AND Lesson.LessonName NOT In (SELECT Lesson.LessonName FROM Lesson JOIN all_grades ON all_grades.LessonCode = Lesson.LessonCode WHERE all_grades.Grade >= '10' AND all_grades.StudentNo = {0} GROUP BY Lesson.LessonName) GROUP BY Lesson.LessonCode,LessonName,UnitNo,AmoozeshGroupID.Name,DividedGroupID.Name,PreLessons,Emtiaz,Taklif,ostad.TeacherName,ostad.ScoreRange,ostad.TeachingQuality,ostad.PassRatio ORDER BY Lesson.LessonCode";
            else
                if (amoozeshi == "none")
                query1 = "SELECT Lesson.LessonCode,LessonName,UnitNo,AmoozeshGroupID.Name as AmoozeshGroupID,DividedGroupID.Name as DividedGroupID,PreLessons,Emtiaz,Taklif,ostad.TeacherName,ostad.ScoreRange,ostad.TeachingQuality,ostad.PassRatio FROM Lesson JOIN lesson_teacher on lesson_teacher.LessonCode = Lesson.LessonCode LEFT JOIN ostad on ostad.TeacherID = lesson_teacher.TeacherID LEFT JOIN AmoozeshGroupID ON AmoozeshGroupID.ID = Lesson.AmoozeshGroupID LEFT JOIN DividedGroupID ON DividedGroupID.ID = Lesson.DividedGroupID WHERE Lesson.DividedGroupID = {1} AND Lesson.LessonName NOT In (SELECT Lesson.LessonName FROM Lesson JOIN all_grades ON all_grades.LessonCode = Lesson.LessonCode WHERE all_grades.Grade >= '10' AND all_grades.StudentNo = {0} GROUP BY Lesson.LessonName) GROUP BY Lesson.LessonCode,LessonName,UnitNo,AmoozeshGroupID.Name,DividedGroupID.Name,PreLessons,Emtiaz,Taklif,ostad.TeacherName,ostad.ScoreRange,ostad.TeachingQuality,ostad.PassRatio ORDER BY Lesson.LessonCode";
            else
                query1 = "SELECT Lesson.LessonCode,LessonName,UnitNo,AmoozeshGroupID.Name as AmoozeshGroupID,DividedGroupID.Name as DividedGroupID,PreLessons,Emtiaz,Taklif,ostad.TeacherName,ostad.ScoreRange,ostad.TeachingQuality,ostad.PassRatio FROM Lesson JOIN lesson_teacher on lesson_teacher.LessonCode = Lesson.LessonCode LEFT JOIN ostad on ostad.TeacherID = lesson_teacher.TeacherID LEFT JOIN AmoozeshGroupID ON AmoozeshGroupID.ID = Lesson.AmoozeshGroupID LEFT JOIN DividedGroupID ON DividedGroupID.ID = Lesson.DividedGroupID WHERE Lesson.DividedGroupID = {1} AND Lesson.AmoozeshGroupID = {2} AND Lesson.LessonName NOT In (SELECT Lesson.LessonName FROM Lesson JOIN all_grades ON all_grades.LessonCode = Lesson.LessonCode WHERE all_grades.Grade >= '10' AND all_grades.StudentNo = {0} GROUP BY Lesson.LessonName) GROUP BY Lesson.LessonCode,LessonName,UnitNo,AmoozeshGroupID.Name,DividedGroupID.Name,PreLessons,Emtiaz,Taklif,ostad.TeacherName,ostad.ScoreRange,ostad.TeachingQuality,ostad.PassRatio ORDER BY Lesson.LessonCode";




            // All three arguments are always passed; a query text that lacks {1} or {2} just
            // leaves that parameter unused. The inner join to lesson_teacher drops lessons with no
            // teacher link, and each lesson–teacher pairing gives its own row. The GROUP BY
            // collapses duplicate rows produced by the joins.
            List<LessonsAll> result = entities.Database.SqlQuery<LessonsAll>(query1, studentID, divided, amoozeshi).ToList();

            return result;
        }

        /// <summary>
        /// Unlike hamniazGet, a missing or duplicated LessonCode is not caught here, because the
        /// exception from Single reaches the caller.
        /// </summary>
        public Lesson lessonGetSingle(string lessonCode)
        {
            return entities.Lessons.Single(Lesson => Lesson.LessonCode == lessonCode);
        }

        /// <summary>
        /// True when the student has any grade row marked Passed = 'True' for a lesson with this
        /// name, whatever its code.
        /// </summary>
        public bool lessonIsPassed(string lessonName, string studentID)
        {
            List<passed> result = entities.Database.SqlQuery<passed>("SELECT LessonName " +
                                                           "FROM Lesson " +
                                                           "JOIN all_grades ON all_grades.LessonCode = Lesson.LessonCode " +
                                                           "WHERE all_grades.Passed = 'True' AND all_grades.StudentNo = {0} AND Lesson.LessonName={1} GROUP BY Lesson.LessonName",
                                                           studentID, lessonName).ToList();
            // GROUP BY yields at most one row per name, so any row means passed.
            if (result.Count > 0)    //lesson is already passed
                return true;

            return false;

        }

        /// <summary>
        /// Same check as lessonIsPassed but matched on the lesson code instead of the name.
        /// </summary>
        public bool lessonIsPassedByCode(string lessonCode, string studentID)
        {
            List<passed> result = entities.Database.SqlQuery<passed>("SELECT LessonName " +
                                                           "FROM Lesson " +
                                                           "JOIN all_grades ON all_grades.LessonCode = Lesson.LessonCode " +
                                                           "WHERE all_grades.Passed = 'True' AND all_grades.StudentNo = {0} AND Lesson.LessonCode={1} GROUP BY Lesson.LessonName",
                                                           studentID, lessonCode).ToList();
            if (result.Count > 0)    //lesson is already passed
                return true;

            return false;

        }

        /// <summary>
        /// Returns the hamniaz row whose LessonCode_P equals the code, or null when none or more
        /// than one match.
        /// </summary>
        public hamniaz hamniazGet(string lessonCode)
        {
            try
            {
                // Single throws on zero or several matches, and the catch below turns either case
                // into null.
                return entities.hamniazs.Single(hamniaz => hamniaz.LessonCode_P == lessonCode);
            }

            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Loads the whole DividedGroupIDs table into memory, in the order the database returns it.
        /// </summary>
        public List<DividedGroupID> dividedList()
        {
            return entities.DividedGroupIDs.AsEnumerable().ToList();
        }
        /// <summary>
        /// Loads the whole AmoozeshGroupIDs table, the counterpart list for the amoozeshi filter of
        /// lessonsGetAll.
        /// </summary>
        public List<AmoozeshGroupID> amoozeshiList()
        {
            return entities.AmoozeshGroupIDs.AsEnumerable().ToList();
        }

        /// <summary>
        /// Stores one selection: the parent row, then one child row for each row of child, reading
        /// the lesson code from the first column.
        /// </summary>
        public void entekhabVahedCreate(EntekhabParent parent, DataTable child)
        {
            entities.EntekhabParents.Add(parent);
            // The parent is saved before any child so parent.EntekhabCode holds its saved value
            // when the children copy it.
            entities.SaveChanges();

            EntekhabChild myChild = new EntekhabChild();
            // Each pass sets the code and lesson, adds the child and calls SaveChanges, so rows
            // are written one at a time. An empty table saves only the parent.
            for (int i = 0; i < child.Rows.Count; i++)
            {
                myChild.EntekhabCode = parent.EntekhabCode;
                myChild.LessonCode = child.Rows[i][0].ToString();
                entities.EntekhabChilds.Add(myChild);
                entities.SaveChanges();
            }
        }
        /// <summary>
        /// Returns the highest Term among the student's saved selections, or 0 when there are none.
        /// </summary>
        public int entekhabVahedGetLastTerm(string StudentCode)
        {
            List<EntekhabParent> result = entities.Database.SqlQuery<EntekhabParent>("SELECT TOP(1) * FROM EntekhabParent WHERE StudentCode={0} order By Term Desc", StudentCode).ToList();
            int last;
            try
            {
                // An empty list makes result[0] throw, and the catch maps that to 0.
                last = result[0].Term;
            }
            catch { last = 0; }
            return last;
        }

        /// <summary>
        /// Lists the lessons recorded under one selection code in the LessonsAll shape, ordered by
        /// lesson code.
        /// </summary>
        public List<LessonsAll> entekhabChildGetAll(string entekhabCode)
        {
            string query1 =
              "SELECT EntekhabChild.LessonCode,LessonName,UnitNo,AmoozeshGroupID.Name as AmoozeshGroupID,DividedGroupID.Name as DividedGroupID,PreLessons,Emtiaz,Taklif,ostad.TeacherName,ostad.ScoreRange,ostad.TeachingQuality,ostad.PassRatio " +
              "FROM EntekhabChild " +
              "JOIN Lesson ON Lesson.LessonCode = EntekhabChild.LessonCode " +
              "LEFT JOIN lesson_teacher on lesson_teacher.LessonCode = Lesson.LessonCode  " +
              "LEFT JOIN ostad on ostad.TeacherID = lesson_teacher.TeacherID " +
              "LEFT JOIN AmoozeshGroupID ON AmoozeshGroupID.ID = Lesson.AmoozeshGroupID " +
              "LEFT JOIN DividedGroupID ON DividedGroupID.ID = Lesson.DividedGroupID " +
              "WHERE EntekhabChild.EntekhabCode = {0} "+
              "GROUP BY EntekhabChild.LessonCode,LessonName,UnitNo,AmoozeshGroupID.Name,DividedGroupID.Name,PreLessons,Emtiaz,Taklif,ostad.TeacherName,ostad.ScoreRange,ostad.TeachingQuality,ostad.PassRatio ORDER BY EntekhabChild.LessonCode";


            // Here lesson_teacher is left-joined, so a selected lesson is kept even without a
            // teacher link, unlike in lessonsGetAll.
            List<LessonsAll> result = entities.Database.SqlQuery<LessonsAll>(query1, entekhabCode).ToList();
            return result;
        }

        /// <summary>
        /// Finds the selection for one student and term, or null when none or more than one exists.
        /// </summary>
        public EntekhabParent entekhabGetSingle(string StudentCode, int Term)
        {
            try
            {
                return entities.EntekhabParents.Single(EntekhabParent => EntekhabParent.StudentCode == StudentCode && EntekhabParent.Term == Term);
            }

            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Distinct terms for which the student has saved selections, read from EntekhabParent
        /// rather than all_grades.
        /// </summary>
        public List<Term> entekhabGetTerms(string studentCode)
        {
            List<Term> result = entities.Database.SqlQuery<Term>("SELECT DISTINCT Term as term FROM EntekhabParent WHERE StudentCode = {0}", studentCode).ToList();
            return result;
        }



        /// <summary>
        /// Row shape for gradesGet; Passed maps the all_grades.Passed column onto a bool.
        /// </summary>
        public class Grades
        {
            public string LessonCode { get; set; }
            public string LessonName { get; set; }
            public short UnitNo { get; set; }
            public decimal Grade { get; set; }
            public bool Passed { get; set; }
        }
        /// <summary>
        /// Returns a table of the student's grades with the pass flag shown as text. Passing Term
        /// as "none" lists every term; any other value filters on all_grades.Term.
        /// </summary>
        public System.Data.DataTable gradesGet(string StudentCode, string Term)
        {

            string q1;
            // Only the filtered query uses {1}, so Term is bound but ignored for "none".
            if (Term == "none")
                q1 = "SELECT all_grades.LessonCode,Lesson.LessonName,all_grades.UnitNo,all_grades.Grade,all_grades.Passed FROM all_grades JOIN Lesson ON Lesson.LessonCode = all_grades.LessonCode WHERE all_grades.StudentNo = {0} GROUP BY all_grades.LessonCode,Lesson.LessonName,all_grades.UnitNo,all_grades.Grade,all_grades.Passed ORDER BY all_grades.LessonCode";
            else
                q1 = "SELECT all_grades.LessonCode,Lesson.LessonName,all_grades.UnitNo,all_grades.Grade,all_grades.Passed FROM all_grades JOIN Lesson ON Lesson.LessonCode = all_grades.LessonCode WHERE all_grades.StudentNo = {0} AND all_grades.Term = {1} GROUP BY all_grades.LessonCode,Lesson.LessonName,all_grades.UnitNo,all_grades.Grade,all_grades.Passed ORDER BY all_grades.LessonCode";

            List<Grades> result = entities.Database.SqlQuery<Grades>(q1, StudentCode, Term).ToList();

            // Passed is a string column here although the source is bool, because the table stores
            // one of two fixed labels.
            DataTable grades = new DataTable();
            grades.Columns.Add("LessonCode", typeof(string));
            grades.Columns.Add("LessonName", typeof(string));
            grades.Columns.Add("UnitNo", typeof(short));
            grades.Columns.Add("Grade", typeof(decimal));
            grades.Columns.Add("Passed", typeof(string));

            for (int i = 0; i < result.Count; i++)
            {
                // True gets the first label and false the second; the other four values are copied
                // unchanged.
                if (result[i].Passed)
                    grades.Rows.Add(result[i].LessonCode, result[i].LessonName, result[i].UnitNo, result[i].Grade, "قبول");
                else
                    grades.Rows.Add(result[i].LessonCode, result[i].LessonName, result[i].UnitNo, result[i].Grade, "مردود");
            }

            return grades;
        }


        /// <summary>
        /// Row shape for getPishbini, filled by column name from the pishbini join.
        /// </summary>
        private class pishbiniList
        {
            public string LessonName { get; set; }
            public string LessonCode { get; set; }
            public short UnitNo { get; set; }
            public short score { get; set; }
        }
        /// <summary>
        /// Lists the student's pishbini lessons with a running row number, lesson details and
        /// score.
        /// </summary>
        public System.Data.DataTable getPishbini(string studentNo)
        {
          
            // Names and units come from Lesson by joining on LessonCode; the GROUP BY removes
            // identical rows.
            string q1 = "SELECT lesson.LessonName,pishbini.LessonCode,Lesson.UnitNo,score FROM pishbini JOIN Lesson ON lesson.LessonCode = pishbini.LessonCode WHERE pishbini.StdNo = {0} GROUP BY lesson.LessonName,pishbini.LessonCode,Lesson.UnitNo,score";

            List<pishbiniList> result = entities.Database.SqlQuery<pishbiniList>(q1, studentNo).ToList();
            System.Data.DataTable PishbiniTable = new System.Data.DataTable();
            // No is a 1-based position in query order, not a stored value.
            PishbiniTable.Columns.Add("No", typeof(int));
            PishbiniTable.Columns.Add("LessonName", typeof(string));
            PishbiniTable.Columns.Add("LessonCode", typeof(string));
            PishbiniTable.Columns.Add("Units", typeof(int));
            PishbiniTable.Columns.Add("score", typeof(int));

            for (int i = 0; i < result.Count; i++)
            {
                // For three results, No runs 1, 2, 3. The short unit and score values fill int
                // columns.
                PishbiniTable.Rows.Add(i + 1, result[i].LessonName, result[i].LessonCode, result[i].UnitNo, result[i].score);
            }

            return PishbiniTable;
        }
        /// <summary>
        /// Holds the four averages getPishbiniInfo reads from pishbini; each property must match a
        /// SQL alias.
        /// </summary>
        public class pishbiniInfo
        {
            public int moadel { get; set; }
            public int sakht { get; set; }
            public int hosh { get; set; }
            public int pishraft { get; set; }

        }
        /// <summary>
        /// Returns the student's averages of score, sakht, hosh and pishraft, or all zeros if the
        /// query or its mapping fails.
        /// </summary>
        public pishbiniInfo getPishbiniInfo(string studentNo)
        {
            // The aggregate always returns one row; with no matching rows its averages are NULL.
            string q1 = "SELECT avg(score) as moadel, avg(sakht) as sakht,avg(hosh) as hosh,avg(pishraft) as pishraft from pishbini WHERE StdNo = {0}";
            pishbiniInfo result = new pishbiniInfo();

            // Values are copied field by field from the first mapped row into the result created
            // above.
            try
            {
                List<pishbiniInfo> result2 = entities.Database.SqlQuery<pishbiniInfo>(q1, studentNo).ToList();
                result.hosh = result2[0].hosh;
                result.moadel = result2[0].moadel;
                result.pishraft = result2[0].pishraft;
                result.sakht = result2[0].sakht;
            }
            catch
            {
                // A new pishbiniInfo already holds zeros; setting them here makes the all-zero
                // result explicit for any failure.
                result.hosh = 0;
                result.moadel = 0;
                result.pishraft = 0;
                result.sakht = 0;
            }
            return result;

        }

    }
}
