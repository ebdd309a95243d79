/*
 * Runs the confirmation step of a selection. Loading shows the session lesson list, and sends the
 * request back when there is no student or the list is missing or empty. Confirming builds an
 * EntekhabParent header and saves it with the list through Repository. It then resets the list and
 * goes to WebForm4. Cancelling resets the list and returns to WebForm2.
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
    public partial class WebForm3 : System.Web.UI.Page
    {
        Repository repo;
        DateAndTime dat;

        string sess;
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                sess = Session["student"].ToString();
            }
            catch
            {
                // A missing session entry makes ToString throw, and the catch treats that the same
                // as an empty value.
                sess = "";
            }

            if (sess == "")
                Response.Redirect("WebForm1.aspx");

            // Guards against reaching this page without going through WebForm2; the row check
            // below would otherwise dereference null.
            if (Session["dtList"] == null)
                Response.Redirect("WebForm2.aspx");

            DataTable dt = (DataTable)Session["dtList"];

            if (dt.Rows.Count == 0)
                Response.Redirect("WebForm2.aspx");

            dataGridList.DataSource = dt;
            dataGridList.DataBind();
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            repo = new Repository();
            dat = new DateAndTime();
            EntekhabParent entekhab = new EntekhabParent();
            // The code is the student number followed by the getSaveDateTime value, so two saves
            // differ only if that value changes between them.
            entekhab.EntekhabCode = sess + dat.getSaveDateTime();
            entekhab.StudentCode = sess;
            entekhab.Date = dat.getDate();
            entekhab.Time = dat.getTime();
            // Session["term"] is set by WebForm2's Button1; a missing entry or a value above 255
            // throws here.
            entekhab.Term = byte.Parse(Session["term"].ToString());

            DataTable dt = (DataTable)Session["dtList"];
            repo.entekhabVahedCreate(entekhab, dt);

            // The same three columns are rebuilt so WebForm2 can append to the list again by
            // index.
            dt = new DataTable();
            dt.Columns.Add("LessonCode", typeof(string));
            dt.Columns.Add("LessonName", typeof(string));
            dt.Columns.Add("Units", typeof(string));
            Session["dtList"] = dt;
            Response.Redirect("WebForm4.aspx");

        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            DataTable dt;
            //make a DataTable like a dataTable in SQL
            dt = new DataTable();
            dt.Columns.Add("LessonCode", typeof(string));
            dt.Columns.Add("LessonName", typeof(string));
            dt.Columns.Add("Units", typeof(string));
            Session["dtList"] = dt;

            Response.Redirect("WebForm2.aspx");
        }
    }

}
