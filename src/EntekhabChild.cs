/*
 * Links one LessonCode to an EntekhabCode, with its own ID.
 */
namespace WebApplication2
{
    public partial class EntekhabChild
    {
        public int ID { get; set; }

        public string EntekhabCode { get; set; }

        public string LessonCode { get; set; }
    }
}
