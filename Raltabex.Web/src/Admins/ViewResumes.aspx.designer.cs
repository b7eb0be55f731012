namespace Raltabex.Web.Admins
{
    public partial class ViewResumes
    {
        protected global::System.Web.UI.WebControls.Repeater r_jobs;
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager;
    }
}
