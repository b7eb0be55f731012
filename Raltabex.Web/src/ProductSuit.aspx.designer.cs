namespace Raltabex.Web
{
    public partial class ProductSuit
    {
        protected global::System.Web.UI.WebControls.Literal lcontenttitle;
        protected global::System.Web.UI.WebControls.Literal lBack;
        protected global::System.Web.UI.WebControls.Literal lNext;
        protected global::System.Web.UI.WebControls.Literal lphoto;
        protected global::System.Web.UI.WebControls.Literal lpicInfo;
        protected global::System.Web.UI.WebControls.Literal lrollL;
        protected global::System.Web.UI.WebControls.Literal lpicmin;
        protected global::System.Web.UI.WebControls.Literal lrollR;
        protected global::System.Web.UI.WebControls.HiddenField hf_curpic;
    }
}
