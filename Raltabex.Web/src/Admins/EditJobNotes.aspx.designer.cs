namespace Raltabex.Web.Admins
{
    public partial class EditJobNotes
    {
        protected global::System.Web.UI.WebControls.HiddenField hf_contentinit;
        protected global::System.Web.UI.WebControls.HiddenField hfContent;
        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
