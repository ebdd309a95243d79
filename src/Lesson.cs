/*
 * One lesson: its code and name, UnitNo, the two group IDs, a PreLessons string, and the Emtiaz
 * and Taklif values.
 */
namespace WebApplication2
{
    public partial class Lesson
    {
        public string LessonCode { get; set; }

        public string LessonName { get; set; }

        public short UnitNo { get; set; }

        public int AmoozeshGroupID { get; set; }

        public int DividedGroupID { get; set; }

        public string PreLessons { get; set; }

        public short Emtiaz { get; set; }

        public decimal Taklif { get; set; }
    }
}
