using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace WebApplication2
{
    using System;
    using System.Collections.Generic;

    public partial class Entities : DbContext
    {
        static Entities()
        {
            Database.SetInitializer<Entities>(null);
        }

        public Entities()
            : base("name=Entities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.PluralizingTableNameConvention>();
            modelBuilder.Entity<student>().HasKey(s => s.StudentNo);
            modelBuilder.Entity<Average>().HasKey(a => new { a.StudentNo, a.Term });
            modelBuilder.Entity<all_grades>().HasKey(g => new { g.StudentNo, g.LessonCode, g.Term });
            modelBuilder.Entity<pishbini>().HasKey(p => new { p.StdNo, p.LessonCode });
            modelBuilder.Entity<EntekhabParent>().HasKey(p => p.EntekhabCode);
            modelBuilder.Entity<Lesson>().HasKey(l => l.LessonCode);
            modelBuilder.Entity<hamniaz>().HasKey(h => h.LessonCode_P);
            modelBuilder.Entity<student>().HasMany(s => s.pishbinis).WithRequired().HasForeignKey(p => p.StdNo);
            modelBuilder.Entity<student>().HasMany(s => s.EntekhabParents).WithRequired().HasForeignKey(p => p.StudentCode);
        }

        public virtual DbSet<student> students { get; set; }
        public virtual DbSet<Lesson> Lessons { get; set; }
        public virtual DbSet<hamniaz> hamniazs { get; set; }
        public virtual DbSet<DividedGroupID> DividedGroupIDs { get; set; }
        public virtual DbSet<AmoozeshGroupID> AmoozeshGroupIDs { get; set; }
        public virtual DbSet<EntekhabParent> EntekhabParents { get; set; }
        public virtual DbSet<EntekhabChild> EntekhabChilds { get; set; }
    }
    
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
