namespace WebApplication2
{
    public partial class Site2
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lblUser;

        protected global::System.Web.UI.WebControls.LinkButton lbtnLogout;

        protected global::System.Web.UI.WebControls.Label lblName;

        protected global::System.Web.UI.WebControls.Label lblStudentID;

        protected global::System.Web.UI.WebControls.Label lblTerm;

        protected global::System.Web.UI.WebControls.Label lblCertificatedUnits;

        protected global::System.Web.UI.WebControls.Label lblLastAVG;

        protected global::System.Web.UI.WebControls.Label lblLastUnits;

        protected global::System.Web.UI.WebControls.Label lblLastPassed;

        protected global::System.Web.UI.WebControls.Label lblLastFailed;

        protected global::System.Web.UI.WebControls.Label lblAvg;

        protected global::System.Web.UI.WebControls.Label lblUnits;

        protected global::System.Web.UI.WebControls.Label lblPassed;

        protected global::System.Web.UI.WebControls.Label lblFailed;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphMain;
    }
}
