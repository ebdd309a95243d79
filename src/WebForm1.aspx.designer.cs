namespace WebApplication2 {
    
    
    public partial class WebForm1 {
        
        /// <summary>
        /// txtStudentID control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtStudentID;
        
        /// <summary>
        /// btnContinue control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnContinue;
        
        /// <summary>
        /// lblMessage control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
