/*
 * Shows a past selection for the student in session. The first load lists their terms with no
 * "all" item, so the first term starts selected. Each load, and each change of term, fetches the
 * EntekhabParent for that term and binds its child rows. Load failures are swallowed; the handler
 * lets them propagate.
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
    public partial class WebForm6 : System.Web.UI.Page
    {
        Repository repo;
        string sess;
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
                // With no terms the dropdown stays empty, SelectedValue is "", and the int.Parse
                // below throws.
                ListItem[] ddlItems = new ListItem[repo.entekhabGetTerms(sess).Count];
                for (int i = 0; i < repo.entekhabGetTerms(sess).Count; i++)
                {
                    ddlItems[i] = new ListItem();
                    ddlItems[i].Text = repo.entekhabGetTerms(sess)[i].term.ToString();
                    ddlItems[i].Value = repo.entekhabGetTerms(sess)[i].term.ToString();
                }
                drdlTerm.Items.AddRange(ddlItems);
            }


            // Any failure, such as an empty dropdown or a null entekhab, is swallowed, and the
            // labels and grid stay empty.
            try
            {
                EntekhabParent entekhab = repo.entekhabGetSingle(sess, int.Parse(drdlTerm.SelectedValue));
                lblEntekhabVahedCode.Text = entekhab.EntekhabCode.ToString();
                lblTerm.Text = entekhab.Term.ToString();
                lblDate.Text = entekhab.Date.ToString();
                lblTime.Text = entekhab.Time.ToString();
                gridView1.DataSource = repo.entekhabChildGetAll(entekhab.EntekhabCode.ToString());
                gridView1.DataBind();
            }
            catch
            { }




        }

        /// <summary>
        /// Page_Load has already loaded the new selection before this handler runs, so the data is
        /// fetched twice. Here an exception is not caught.
        /// </summary>
        protected void drdlTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            EntekhabParent entekhab = repo.entekhabGetSingle(sess, int.Parse(drdlTerm.SelectedValue));
            lblEntekhabVahedCode.Text = entekhab.EntekhabCode.ToString();
            lblTerm.Text = entekhab.Term.ToString();
            lblDate.Text = entekhab.Date.ToString();
            lblTime.Text = entekhab.Time.ToString();
            gridView1.DataSource = repo.entekhabChildGetAll(entekhab.EntekhabCode.ToString());
            gridView1.DataBind();
        }
    }

}
