/*
 * Keyed by EntekhabCode: a StudentCode and a Term, with Date and Time kept as strings.
 */
namespace WebApplication2
{
    public partial class EntekhabParent
    {
        public string EntekhabCode { get; set; }

        public string StudentCode { get; set; }

        public string Date { get; set; }

        public string Time { get; set; }

        public short Term { get; set; }
    }
}
