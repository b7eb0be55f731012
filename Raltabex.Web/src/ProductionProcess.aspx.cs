/*
 * Public page that loads its title and content from the page record keyed by the request's file
 * name. When no record matches, both literals get placeholders; otherwise the first match fills
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using Raltabex.Biz;
using Raltabex.Model;

namespace Raltabex.Web
{
    /// <summary>
    /// 生产系列，生产工艺页面
    /// </summary>
    public partial class ProductionProcess : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.SetContent();
            }
        }

        /// <summary>
        /// 设置内容
        /// </summary>
        private void SetContent()
        {
            // Only the last path segment is used, so the same page name under another folder maps
            // to the same record.
            string url = Path.GetFileName(this.Request.Url.AbsolutePath);
            // Quotes in the name are doubled to keep the quoted filter string well formed.
            IList<page_info> pages = ManagerBase<PageInfoManager>.Instance.QueryPageInfo(string.Format("Page_Url='{0}'", url.Replace("'", "''")));
            if (pages == null || pages.Count == 0)
            {
                this.lcontenttitle.Text = "未知标题";
                this.lcontent.Text = "未知内容";
            }
            else
            {
                var page = pages.First();
                this.lcontenttitle.Text = page.Page_Title;
                this.lcontent.Text = page.Page_Content;
            }
        }
    }
}
