namespace Raltabex.Web
{
    public partial class ProductionProcess
    {
        protected global::System.Web.UI.WebControls.Literal lcontenttitle;

        protected global::System.Web.UI.WebControls.Literal lcontent;
    }
}
