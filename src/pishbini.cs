/*
 * For one StdNo and LessonCode, holds a short score plus the integers sakht, hosh and pishraft.
 */
namespace WebApplication2
{
    public partial class pishbini
    {
        public string StdNo { get; set; }

        public string LessonCode { get; set; }

        public short score { get; set; }

        public int sakht { get; set; }

        public int hosh { get; set; }

        public int pishraft { get; set; }
    }
}
