namespace WebApplication2 {
    
    
    public partial class WebForm2 {
        
        /// <summary>
        /// lblMessage0 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblMessage0;
        
        /// <summary>
        /// Button2 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button Button2;
        
        /// <summary>
        /// dataGridList control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DataGrid dataGridList;
        
        /// <summary>
        /// dataGridMessage control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DataGrid dataGridMessage;
        
        /// <summary>
        /// drdlAmoozeshi control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList drdlAmoozeshi;
        
        /// <summary>
        /// drdlDivided control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList drdlDivided;
        
        /// <summary>
        /// gridView1 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.GridView gridView1;
        
        /// <summary>
        /// btnAddToList control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnAddToList;
        
        /// <summary>
        /// Button1 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
