using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace WebApplication2
{
    using System;
    using System.Collections.Generic;
    
    public partial class student
    {
        private string _StudentNo;
        public string StudentNo
        {
            get { return _StudentNo; }
            set { _StudentNo = value; }
        }
    
        private string _FirstName;
        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; }
        }
    
        private string _LastName;
        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }
    
        private Nullable<decimal> _DiplomAve;
        public Nullable<decimal> DiplomAve
        {
            get { return _DiplomAve; }
            set { _DiplomAve = value; }
        }
    
        private Nullable<bool> _IsShahed;
        public Nullable<bool> IsShahed
        {
            get { return _IsShahed; }
            set { _IsShahed = value; }
        }
    
        private Nullable<short> _EnterYear;
        public Nullable<short> EnterYear
        {
            get { return _EnterYear; }
            set { _EnterYear = value; }
        }

        public virtual ICollection<all_grades> all_grades
        {
            get { return _all_grades; }
            set { _all_grades = value; }
        }
        private ICollection<all_grades> _all_grades;
    
        public virtual ICollection<Average> Averages
        {
            get { return _Averages; }
            set { _Averages = value; }
        }
        private ICollection<Average> _Averages;
    
        public virtual ICollection<EntekhabParent> EntekhabParents
        {
            get { return _EntekhabParents; }
            set { _EntekhabParents = value; }
        }
        private ICollection<EntekhabParent> _EntekhabParents;
    
        public virtual ICollection<grade> grades
        {
            get { return _grades; }
            set { _grades = value; }
        }
        private ICollection<grade> _grades;
    
        public virtual ICollection<pishbini> pishbinis
        {
            get { return _pishbinis; }
            set { _pishbinis = value; }
        }
        private ICollection<pishbini> _pishbinis;

        public student()
        {
            this.all_grades = new HashSet<all_grades>();
            this.Averages = new HashSet<Average>();
            this.EntekhabParents = new HashSet<EntekhabParent>();
            this.grades = new HashSet<grade>();
            this.pishbinis = new HashSet<pishbini>();
        }
    }
    
}
