namespace WebApplication2
{
    public partial class Lesson
    {
        private string _LessonCode;
        public string LessonCode
        {
            get { return _LessonCode; }
            set { _LessonCode = value; }
        }

        private string _LessonName;
        public string LessonName
        {
            get { return _LessonName; }
            set { _LessonName = value; }
        }

        private short _UnitNo;
        public short UnitNo
        {
            get { return _UnitNo; }
            set { _UnitNo = value; }
        }

        private int _AmoozeshGroupID;
        public int AmoozeshGroupID
        {
            get { return _AmoozeshGroupID; }
            set { _AmoozeshGroupID = value; }
        }

        private int _DividedGroupID;
        public int DividedGroupID
        {
            get { return _DividedGroupID; }
            set { _DividedGroupID = value; }
        }

        private string _PreLessons;
        public string PreLessons
        {
            get { return _PreLessons; }
            set { _PreLessons = value; }
        }

        private short _Emtiaz;
        public short Emtiaz
        {
            get { return _Emtiaz; }
            set { _Emtiaz = value; }
        }

        private decimal _Taklif;
        public decimal Taklif
        {
            get { return _Taklif; }
            set { _Taklif = value; }
        }
    }
}
