namespace WebApplication2 {
    
    
    public partial class WebForm6 {
        
        /// <summary>
        /// drdlTerm control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList drdlTerm;
        
        /// <summary>
        /// lblEntekhabVahedCode control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblEntekhabVahedCode;
        
        /// <summary>
        /// lblTerm control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblTerm;
        
        /// <summary>
        /// lblDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblDate;
        
        /// <summary>
        /// lblTime control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblTime;
        
        /// <summary>
        /// gridView1 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.GridView gridView1;
    }
}
