/*
 * Holds an integer ID with its Name, as plain data.
 */
namespace WebApplication2
{
    public partial class AmoozeshGroupID
    {
        public int ID { get; set; }

        public string Name { get; set; }
    }
}
