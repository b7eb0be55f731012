namespace Raltabex.Web.Master
{
    public partial class News
    {
        protected global::Raltabex.Web.Controls.LeftMenu LeftMenu1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder2;
    }
}
