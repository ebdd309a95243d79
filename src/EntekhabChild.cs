namespace WebApplication2
{
    public partial class EntekhabChild
    {
        private int _ID;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _EntekhabCode;
        public string EntekhabCode
        {
            get { return _EntekhabCode; }
            set { _EntekhabCode = value; }
        }

        private string _LessonCode;
        public string LessonCode
        {
            get { return _LessonCode; }
            set { _LessonCode = value; }
        }
    }
}
