namespace Raltabex.Web
{
    public partial class Introduction
    {
        protected global::System.Web.UI.WebControls.Literal lcontenttitle;
        protected global::System.Web.UI.WebControls.Literal lcontent;
    }
}
