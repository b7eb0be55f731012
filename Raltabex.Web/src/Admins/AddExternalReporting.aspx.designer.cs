namespace Raltabex.Web.Admins
{
    public partial class AddExternalReporting
    {
        protected global::System.Web.UI.WebControls.TextBox txtNew_Title;
        protected global::System.Web.UI.WebControls.HiddenField hf_contentinit;
        protected global::System.Web.UI.WebControls.HiddenField hfNew_Content;
        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
