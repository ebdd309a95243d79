namespace WebApplication2
{
    using System;
    
    public partial class sysdiagram
    {
        private string _name;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
    
        private int _principal_id;
        public int principal_id
        {
            get { return _principal_id; }
            set { _principal_id = value; }
        }
    
        private int _diagram_id;
        public int diagram_id
        {
            get { return _diagram_id; }
            set { _diagram_id = value; }
        }
    
        private Nullable<int> _version;
        public Nullable<int> version
        {
            get { return _version; }
            set { _version = value; }
        }
    
        private byte[] _definition;
        public byte[] definition
        {
            get { return _definition; }
            set { _definition = value; }
        }
    }
}
