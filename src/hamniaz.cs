/*
 * Pairs two lesson codes, LessonCode_P and LessonCode_Q, with no behaviour.
 */
namespace WebApplication2
{
    public partial class hamniaz
    {
        public string LessonCode_P { get; set; }

        public string LessonCode_Q { get; set; }
    }
}
