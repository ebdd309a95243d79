/*
 * Shows the student's grades. The first load builds a term dropdown, with a "none" value for "all"
 * at index 0 followed by each term returned by studentGetTermsGrades. Every load, and every term
 * change, binds the grid to gradesGet for the selected value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace WebApplication2
{
    public partial class WebForm5 : System.Web.UI.Page
    {
        string sess;
        Repository repo;
        protected void Page_Load(object sender, EventArgs e)
        {
            repo = new Repository();
            try
            {
                sess = Session["student"].ToString();
            }
            catch
            {
                sess = "";
            }
            if (sess == "")
                Response.Redirect("WebForm1.aspx");

            if (!IsPostBack)
            {
                drdlTerm.Items.Clear();
                // The array is sized from one call and filled from further calls, so every call
                // must return the same count and order.
                ListItem[] ddlItems = new ListItem[repo.studentGetTermsGrades(sess).Count + 1];
                ddlItems[0] = new ListItem();
                ddlItems[0].Text = "<همه>";
                ddlItems[0].Value = "none";
                for (int i = 0; i < repo.studentGetTermsGrades(sess).Count; i++)
                {
                    ddlItems[i + 1] = new ListItem();
                    ddlItems[i + 1].Text = repo.studentGetTermsGrades(sess)[i].term.ToString();
                    ddlItems[i + 1].Value = repo.studentGetTermsGrades(sess)[i].term.ToString();
                }
                drdlTerm.Items.AddRange(ddlItems);
            }
            // Binding runs on every load, so a term change binds once here and again in the
            // handler below, both with the new selection.
            gridView1.DataSource = repo.gradesGet(sess, drdlTerm.SelectedValue);
            gridView1.DataBind();


        }

        protected void drdlTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            gridView1.DataSource = repo.gradesGet(sess, drdlTerm.SelectedValue);
            gridView1.DataBind();
        }
    }

}
