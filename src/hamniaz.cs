namespace WebApplication2
{
    public partial class hamniaz
    {
        private string _LessonCode_P;
        public string LessonCode_P
        {
            get { return _LessonCode_P; }
            set { _LessonCode_P = value; }
        }

        private string _LessonCode_Q;
        public string LessonCode_Q
        {
            get { return _LessonCode_Q; }
            set { _LessonCode_Q = value; }
        }
    }
}
