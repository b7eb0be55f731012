/*
 * Shows the title and content of the page_info record whose Page_Url equals the file name of the
 * requested path. When no record matches, only the title gets placeholder text.
 */
using System;
using System.IO;
using System.Linq;
using Raltabex.Biz;
using Raltabex.Model;
using MySql.Data.MySqlClient;

namespace Raltabex.Web
{
    public partial class JobNotes : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetTitle();
            }
        }

        private void SetTitle()
        {
            string fileName = Path.GetFileName(Request.Url.AbsolutePath);
            var pageInfo = Raltabex.Biz.ManagerBase<PageInfoManager>.Instance.QueryPageInfo("Page_Url=@Page_Url", new MySqlParameter("@Page_Url", fileName));
            // A null result and an empty list are handled the same way. In this branch lcontent is
            // left at whatever its markup holds.
            if (pageInfo == null || pageInfo.Count == 0)
            {
                this.lcontenttitle.Text = "未知标题";
            }
            else
            {
                var info = pageInfo.First<page_info>();
                this.lcontenttitle.Text = info.Page_Title;
                this.lcontent.Text = info.Page_Content;
            }
        }
    }
}
