namespace Raltabex.Web
{
    public partial class HomePicture
    {
        protected global::System.Web.UI.WebControls.Literal lcontenttitle;

        protected global::System.Web.UI.WebControls.Literal lcontent;
    }
}
