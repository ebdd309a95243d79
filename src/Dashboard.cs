using System;
namespace WebApplication2
{
    public class WebForm7 : System.Web.UI.Page
    {
        /// <summary>
        /// Session value of the logged-in student, or empty when none is stored; it is passed to
        /// every repository call below.
        /// </summary>
        private string sess;
        private Repository repo;
        protected System.Web.UI.WebControls.GridView gridView1;
        protected System.Web.UI.WebControls.Label lblAvg;
        protected System.Web.UI.WebControls.Label lblSakht;
        protected System.Web.UI.WebControls.Label lblHoosh;
        protected System.Web.UI.WebControls.Label lblVaziat;
        protected void Page_Load(object sender, EventArgs e)  
        {   repo = new Repository();
            // A missing session entry makes ToString throw, and the catch turns that into the
            // empty string checked next.
            try {sess = Session["student"].ToString();}
            catch {sess = "";}
            // Redirect with one argument ends the response, so the binding below runs only for a
            // non-empty session value.
            if (sess == "") Response.Redirect("WebForm1.aspx");
            gridView1.DataSource = this.repo.getPishbini(sess);
            gridView1.DataBind();
            // Each label makes its own getPishbiniInfo call with the same key and shows one field
            // of the result.
            lblAvg.Text = this.repo.getPishbiniInfo(sess).moadel.ToString();
            lblHoosh.Text = this.repo.getPishbiniInfo(sess).hosh.ToString();
            lblSakht.Text = this.repo.getPishbiniInfo(sess).sakht.ToString();
            lblVaziat.Text = this.repo.getPishbiniInfo(sess).pishraft.ToString();
        }
    }

    public static class Statics
    {
        /// <summary>
        /// Being const, these values are compiled into any code that reads them, so changing one
        /// means rebuilding those callers.
        /// </summary>
        public const double z_maxprogress  = 3.0;
        public const double z_avg          = 2.0;  // معدل
        public const double z_sakhtkooshi = 4.0; //سختکوشی
        public const double z_hooshedarsi   = 2.0;  // هوش تحصیلی
        public const double z_UnitNo     = 1.5;  // توان گزینش واحد
        public const double z_Emtiaz     = 1.5;  // امتیاز کار نیمسال
        public const double z_Takalif    = 2.0;
        public const double z_ScoreRange = 1.5;  // پراکندگی نمرات
        public const double z_TeachinQuality  = 1.25;  // کیفیت تدریس
        public const double z_PassRatio  = 1.25;  // نسبت موفقیت
    }
}
