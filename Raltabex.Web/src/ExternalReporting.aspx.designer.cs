namespace Raltabex.Web
{
    public partial class ExternalReporting
    {
        protected global::System.Web.UI.WebControls.Literal lcontenttitle;

        protected global::System.Web.UI.WebControls.Literal lcontent;

        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager;
    }
}
