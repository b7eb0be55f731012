/*
 * Public page whose title and content come from the page record whose Page_Url equals the
 * requested file name. For example, any path ending in OnlineCustomer.aspx looks up
 * OnlineCustomer.aspx. When nothing matches, only the title gets a placeholder and lcontent is not
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Raltabex.Biz;
using Raltabex.Model;
using System.IO;

namespace Raltabex.Web
{
    /// <summary>
    /// 在线客服
    /// </summary>
    public partial class OnlineCustomer : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetTitle();
            }
        }

        /// <summary>
        /// 设置标题
        /// </summary>
        private void SetTitle()
        {
            string url = Path.GetFileName(this.Request.Url.AbsolutePath);
            // Single quotes are doubled so the file name stays inside the quoted filter literal.
            IList<page_info> pages = ManagerBase<PageInfoManager>.Instance.QueryPageInfo(string.Format("Page_Url='{0}'", url.Replace("'", "''")));
            if (pages == null || pages.Count == 0)
            {
                this.lcontenttitle.Text = "未知标题";
            }
            else
            { 
                var page=pages.First();
                this.lcontenttitle.Text = page.Page_Title;
                this.lcontent.Text = page.Page_Content;
            }
        }
    }
}
