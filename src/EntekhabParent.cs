namespace WebApplication2
{
    public partial class EntekhabParent
    {
        private string _EntekhabCode;
        public string EntekhabCode
        {
            get { return _EntekhabCode; }
            set { _EntekhabCode = value; }
        }

        private string _StudentCode;
        public string StudentCode
        {
            get { return _StudentCode; }
            set { _StudentCode = value; }
        }

        private string _Date;
        public string Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        private string _Time;
        public string Time
        {
            get { return _Time; }
            set { _Time = value; }
        }

        private short _Term;
        public short Term
        {
            get { return _Term; }
            set { _Term = value; }
        }
    }
}
