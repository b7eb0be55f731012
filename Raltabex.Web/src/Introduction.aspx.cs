/*
 * Shows a content page's title and body, looked up by the request's file name in the page table.
 */
using System;
using System.Linq;
using Raltabex.Biz;
using System.IO;
using Raltabex.Common;

namespace Raltabex.Web
{
    public partial class Introduction : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetContent();
            }
        }

        private void SetContent()
        {
            var url = Path.GetFileName(Request.Url.AbsolutePath);
            // Single quotes are doubled because the name is placed inside a quoted condition
            // string.
            var pi = ManagerBase<PageInfoManager>.Instance.QueryPageInfo(string.Format("Page_Url='{0}'", url.Replace("'", "''")));
            if (pi == null || pi.Count == 0)
            {
                // A missing record falls back to placeholder title and content text.
                lcontenttitle.Text = "未知标题";
                lcontent.Text = "未知内容";
            }
            else
            {
                var p = pi.First();
                lcontenttitle.Text = p.Page_Title;
                lcontent.Text = p.Page_Content;
            }
        }
    }
}
