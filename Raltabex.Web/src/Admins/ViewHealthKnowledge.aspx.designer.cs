namespace Raltabex.Web.Admins
{
    public partial class ViewHealthKnowledge
    {
        protected global::System.Web.UI.WebControls.Repeater r_news;
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager;
    }
}
