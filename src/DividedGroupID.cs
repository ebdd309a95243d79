/*
 * Holds an integer ID and its Name, with no behaviour.
 */
namespace WebApplication2
{
    public partial class DividedGroupID
    {
        public int ID { get; set; }

        public string Name { get; set; }
    }
}
