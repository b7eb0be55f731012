namespace Raltabex.Web.Admins
{
    public partial class ManagerMoonCake
    {
        protected global::System.Web.UI.WebControls.TextBox txtSortId;
        protected global::System.Web.UI.WebControls.TextBox txtPictureDes;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile FileUpload;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile FileUploadMin;
        protected global::System.Web.UI.WebControls.Button btnUpload;
        protected global::System.Web.UI.WebControls.Repeater r_products;
    }
}
