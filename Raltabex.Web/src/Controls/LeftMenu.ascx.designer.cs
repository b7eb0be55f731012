namespace Raltabex.Web.Controls
{
    public partial class LeftMenu
    {
        protected global::System.Web.UI.WebControls.Literal lmenu;
    }
}
