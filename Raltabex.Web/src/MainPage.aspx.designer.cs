namespace Raltabex.Web
{
    public partial class MainPage
    {
        protected global::System.Web.UI.WebControls.Literal lphotos;
        protected global::System.Web.UI.WebControls.Literal lqian_intro;
        protected global::System.Web.UI.WebControls.Literal lcompanynews;
        protected global::System.Web.UI.WebControls.Literal lqian_growth;
        protected global::System.Web.UI.WebControls.Literal lexterreport;
        protected global::System.Web.UI.WebControls.Literal lmooncake;
        protected global::System.Web.UI.WebControls.Literal lDumpling;
        protected global::System.Web.UI.WebControls.Literal lNewYear;
        protected global::System.Web.UI.WebControls.Literal lSuit;
    }
}
