/*
 * Master page logic that, on each load, reads the student key from session, shows a greeting and
 * logout link when the key is non-empty, and copies one repository row into the summary labels.
 * Logout blanks that key and redirects.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;

namespace WebApplication2
{
    public partial class Site2 : System.Web.UI.MasterPage
    {
        private Repository repo;
        protected void Page_Load(object sender, EventArgs e)
        {

            repo = new Repository();
            string sess;
            try
            {
                // A missing entry makes ToString throw; the catch turns that, or any failure, into
                // "", the same value logout stores.
                sess = Session["student"].ToString();
            }
            catch
            {
                sess = "";
            }
            if (sess!="")
            {
                lblUser.Visible = true;
                lbtnLogout.Visible = true;
                lblUser.Text = "دانشجوی عزیز " + repo.studentGetName(Session["student"].ToString()) + " خوش آمدید";
            }

            
            // Runs even when sess is "", and Rows[0] assumes the query returns at least one row.
            DataTable DT = repo.studentGetInformation(sess);

            lblName.Text = DT.Rows[0][0].ToString();
            lblStudentID.Text = DT.Rows[0][1].ToString();
            lblTerm.Text = DT.Rows[0][2].ToString();
            lblCertificatedUnits.Text = DT.Rows[0][3].ToString();

            // Columns 4 to 11 are read only when the term isn't "1"; otherwise those labels keep
            // their markup text.
            if (lblTerm.Text != "1")
            {
                lblLastAVG.Text = DT.Rows[0][4].ToString();
                lblLastUnits.Text = DT.Rows[0][5].ToString();
                lblLastPassed.Text = DT.Rows[0][6].ToString();
                lblLastFailed.Text = DT.Rows[0][7].ToString();

                lblAvg.Text = DT.Rows[0][8].ToString();
                lblUnits.Text = DT.Rows[0][9].ToString();
                lblPassed.Text = DT.Rows[0][10].ToString();
                lblFailed.Text = DT.Rows[0][11].ToString();
            }
        }

        protected void lbtnLogout_Click(object sender, EventArgs e)
        {
            // Storing "" rather than removing the key lets the next load skip the greeting without
            // going through the catch.
            Session["student"] = "";
            Response.Redirect("WebForm1.aspx");
        }
    }
}
