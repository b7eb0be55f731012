namespace Raltabex.Web
{
    public partial class AcceptJob
    {
        protected global::System.Web.UI.WebControls.Literal lcontenttitle;
        protected global::System.Web.UI.WebControls.Literal lJobName;
        protected global::System.Web.UI.WebControls.TextBox txtUser_Name;
        protected global::System.Web.UI.WebControls.DropDownList ddlSex;
        protected global::System.Web.UI.WebControls.TextBox txtBirthday;
        protected global::System.Web.UI.WebControls.DropDownList ddlMarital_Status;
        protected global::System.Web.UI.WebControls.TextBox txtUniversity;
        protected global::System.Web.UI.WebControls.DropDownList ddlEducation;
        protected global::System.Web.UI.WebControls.TextBox txtProfessional;
        protected global::System.Web.UI.WebControls.TextBox txtGraduation_Time;
        protected global::System.Web.UI.WebControls.TextBox txtTelePhone;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.TextBox txtContact_Address;
        protected global::System.Web.UI.WebControls.TextBox txtAbility_Level;
        protected global::System.Web.UI.WebControls.TextBox txtPersonal_Resume;
        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
