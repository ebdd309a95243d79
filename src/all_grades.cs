namespace WebApplication2
{
    public partial class all_grades
    {
        private string _StudentNo;
        public string StudentNo
        {
            get { return _StudentNo; }
            set { _StudentNo = value; }
        }

        private string _LessonCode;
        public string LessonCode
        {
            get { return _LessonCode; }
            set { _LessonCode = value; }
        }

        private short _Term;
        public short Term
        {
            get { return _Term; }
            set { _Term = value; }
        }

        private short _UnitNo;
        public short UnitNo
        {
            get { return _UnitNo; }
            set { _UnitNo = value; }
        }

        private decimal _Grade;
        public decimal Grade
        {
            get { return _Grade; }
            set { _Grade = value; }
        }

        private bool _Passed;
        public bool Passed
        {
            get { return _Passed; }
            set { _Passed = value; }
        }
    }
}
