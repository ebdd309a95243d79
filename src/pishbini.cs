namespace WebApplication2
{
    public partial class pishbini
    {
        private string _StdNo;
        public string StdNo
        {
            get { return _StdNo; }
            set { _StdNo = value; }
        }

        private string _LessonCode;
        public string LessonCode
        {
            get { return _LessonCode; }
            set { _LessonCode = value; }
        }

        private short _score;
        public short score
        {
            get { return _score; }
            set { _score = value; }
        }

        private int _sakht;
        public int sakht
        {
            get { return _sakht; }
            set { _sakht = value; }
        }

        private int _hosh;
        public int hosh
        {
            get { return _hosh; }
            set { _hosh = value; }
        }

        private int _pishraft;
        public int pishraft
        {
            get { return _pishraft; }
            set { _pishraft = value; }
        }
    }
}
