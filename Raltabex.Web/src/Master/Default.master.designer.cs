namespace Raltabex.Web.Master
{
    public partial class Default
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Literal lmainmenu_top;
        protected global::System.Web.UI.WebControls.Literal lmainmenu_rbg;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
    }
}
