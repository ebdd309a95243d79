namespace WebApplication2 {
    
    
    public partial class WebForm3 {
        
        /// <summary>
        /// dataGridList control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DataGrid dataGridList;
        
        /// <summary>
        /// Button1 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button Button1;
        
        /// <summary>
        /// Button2 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
