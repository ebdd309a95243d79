namespace WebApplication2
{
    public partial class Average
    {
        private string _StudentNo;
        public string StudentNo
        {
            get { return _StudentNo; }
            set { _StudentNo = value; }
        }

        private short _Term;
        public short Term
        {
            get { return _Term; }
            set { _Term = value; }
        }

        private decimal _TermAvg;
        public decimal TermAvg
        {
            get { return _TermAvg; }
            set { _TermAvg = value; }
        }

        private int _PassedUnit;
        public int PassedUnit
        {
            get { return _PassedUnit; }
            set { _PassedUnit = value; }
        }

        private int _FailedUnit;
        public int FailedUnit
        {
            get { return _FailedUnit; }
            set { _FailedUnit = value; }
        }
    }
}
