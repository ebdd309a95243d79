/*
 * Loads the page only for a student held in session; otherwise it redirects to WebForm1, treating
 * a missing entry like an empty one.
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
    public partial class WebForm4 : System.Web.UI.Page
    {
        string sess;
        protected void Page_Load(object sender, EventArgs e)
        {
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
        }
    }

}
