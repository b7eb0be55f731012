/*
 * Keeps an HTML-encoded copy of the url request value in a public field, using an empty string
 * when the value is absent.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Raltabex.Web.ueditor.dialogs.image
{
    public partial class upload : Page
    {
        public string Url = "222<2&amp;22";
        protected void Page_Load(object sender, EventArgs e)
        {
            Url = filter(Request["url"] ?? string.Empty);
        }


        public string filter(string Url)
        {
            // The ampersand is replaced first; otherwise the entities added below would be
            // re-encoded, turning < into &amp;lt; instead of &lt;.
            Url = Url.Replace("&", "&amp;");
            Url = Url.Replace("'", "&#39;");
            Url = Url.Replace("\"", "&quot;");
            Url = Url.Replace("<", "&lt;");
            Url = Url.Replace(">", "&gt;");
            return Url;
        }

    }
}
