/*
 * Configures an Entity Framework DbContext over the connection string named Entities and declares
 * the student entity. The static constructor turns off database initialization before any context
 * is built. OnModelCreating, which EF runs when it first builds the model, keeps class names as
 * table names. It also sets keys that EF cannot infer from these property names, and the two
 * required relationships from student.
 */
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
            // Passing null disables the initializer, so EF never creates, drops or checks the
            // schema; the database must already match the model.
            Database.SetInitializer<Entities>(null);
        }

        /// <summary>
        /// EF resolves "name=Entities" to the connection string entry of that name in the
        /// application config, and fails if it is absent.
        /// </summary>
        public Entities()
            : base("name=Entities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without this removal EF would map student to a table named students; with it each
            // table keeps its class name.
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.PluralizingTableNameConvention>();
            modelBuilder.Entity<student>().HasKey(s => s.StudentNo);
            // Composite keys: one Average row per student and term, and one all_grades row per
            // student, lesson and term.
            modelBuilder.Entity<Average>().HasKey(a => new { a.StudentNo, a.Term });
            modelBuilder.Entity<all_grades>().HasKey(g => new { g.StudentNo, g.LessonCode, g.Term });
            // StdNo plus LessonCode is the key, so a student has at most one pishbini row per
            // lesson.
            modelBuilder.Entity<pishbini>().HasKey(p => new { p.StdNo, p.LessonCode });
            modelBuilder.Entity<EntekhabParent>().HasKey(p => p.EntekhabCode);
            modelBuilder.Entity<Lesson>().HasKey(l => l.LessonCode);
            // Only LessonCode_P is the key, so each lesson code has at most one hamniaz row.
            modelBuilder.Entity<hamniaz>().HasKey(h => h.LessonCode_P);
            // WithRequired() with no lambda gives pishbini and EntekhabParent no navigation back
            // to student, while StdNo and StudentCode become mandatory foreign keys.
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
        public string StudentNo { get; set; }
    
        public string FirstName { get; set; }
    
        public string LastName { get; set; }
    
        public Nullable<decimal> DiplomAve { get; set; }
    
        public Nullable<bool> IsShahed { get; set; }
    
        public Nullable<short> EnterYear { get; set; }

        public virtual ICollection<all_grades> all_grades { get; set; }
    
        public virtual ICollection<Average> Averages { get; set; }
    
        public virtual ICollection<EntekhabParent> EntekhabParents { get; set; }
    
        public virtual ICollection<grade> grades { get; set; }
    
        public virtual ICollection<pishbini> pishbinis { get; set; }

        /// <summary>
        /// Starting every collection empty lets code add related rows to a new student without a
        /// null check.
        /// </summary>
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
