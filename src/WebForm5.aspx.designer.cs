namespace WebApplication2 {
    
    
    public partial class WebForm5 {
        
        /// <summary>
        /// drdlTerm control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList drdlTerm;
        
        /// <summary>
        /// gridView1 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.GridView gridView1;
    }
}
