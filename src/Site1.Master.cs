namespace WebApplication2
{
    public partial class Site1 : System.Web.UI.MasterPage
    {
    }
}
