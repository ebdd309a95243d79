/*
 * Serves as the entry page. A request whose session already names a student is sent on to
 * WebForm4. Any other load resets the session's lesson list to an empty three-column table. The
 * button stores the typed ID in the session only when Repository confirms that student exists.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace WebApplication2
{
    public partial class WebForm1 : System.Web.UI.Page
    {
        string sess;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing session entry makes ToString throw; the catch turns that into "", so
                // absent and empty are handled alike.
                sess = Session["student"].ToString();
            }
            catch
            {
                sess = "";
            }

            if (sess != "")
                Response.Redirect("WebForm4.aspx");

            DataTable dt;
            //make a DataTable like a dataTable in SQL
            dt = new DataTable();
            // Column order matters: WebForm2 reads these columns by index 0, 1 and 2.
            dt.Columns.Add("LessonCode", typeof(string));
            dt.Columns.Add("LessonName", typeof(string));
            dt.Columns.Add("Units", typeof(string));

            Session["dtList"] = dt;
        }

        protected void btnContinue_Click(object sender, EventArgs e)
        {
            Repository repo = new Repository();
            if (repo.studentExist(txtStudentID.Text))
            {
                Session["student"] = txtStudentID.Text;
                Response.Redirect("WebForm4.aspx");
            }
            else
                lblMessage.Text = "دانشجویی با کد وارد شده وجود ندارد";
        }
    }

}
