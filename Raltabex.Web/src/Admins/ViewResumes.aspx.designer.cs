namespace Raltabex.Web.Admins
{
    public partial class ViewResumes
    {
        protected global::System.Web.UI.WebControls.Repeater r_resumes;
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager;
    }
}
