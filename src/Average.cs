/*
 * One student's figures for one Term: TermAvg, plus counts of passed and failed units.
 */
namespace WebApplication2
{
    public partial class Average
    {
        public string StudentNo { get; set; }

        public short Term { get; set; }

        public decimal TermAvg { get; set; }

        public int PassedUnit { get; set; }

        public int FailedUnit { get; set; }
    }
}
