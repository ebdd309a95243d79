namespace WebApplication2
{
    public partial class grade
    {
        private int _ID;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _StudentNo;
        public string StudentNo
        {
            get { return _StudentNo; }
            set { _StudentNo = value; }
        }
    }
}
