namespace Raltabex.Web.Admins
{
    public partial class EditPassword
    {
        protected global::System.Web.UI.WebControls.TextBox txtCurrentPwd;
        protected global::System.Web.UI.WebControls.TextBox txtNewPwd;
        protected global::System.Web.UI.WebControls.TextBox txtPwdAgain;
        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
