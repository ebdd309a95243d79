/*
 * One grade row: a student's Grade in a lesson for a Term, with UnitNo and a Passed flag.
 */
namespace WebApplication2
{
    public partial class all_grades
    {
        public string StudentNo { get; set; }

        public string LessonCode { get; set; }

        public short Term { get; set; }

        public short UnitNo { get; set; }

        public decimal Grade { get; set; }

        public bool Passed { get; set; }
    }
}
