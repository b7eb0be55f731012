namespace Raltabex.Web.Admins
{
    public partial class AddJob
    {
        protected global::System.Web.UI.WebControls.TextBox txtJob_Position;

        protected global::System.Web.UI.WebControls.TextBox txtJob_Number;

        protected global::System.Web.UI.WebControls.TextBox txtJob_Address;

        protected global::System.Web.UI.WebControls.TextBox txtJob_Treatment;

        protected global::System.Web.UI.WebControls.TextBox txtEffective_Duration;

        protected global::System.Web.UI.WebControls.HiddenField hf_contentinit;

        protected global::System.Web.UI.WebControls.HiddenField hfJob_Requirement;

        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
