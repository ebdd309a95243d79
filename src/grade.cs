/*
 * Holds only an integer ID and a StudentNo string.
 */
namespace WebApplication2
{
    public partial class grade
    {
        public int ID { get; set; }

        public string StudentNo { get; set; }
    }
}
