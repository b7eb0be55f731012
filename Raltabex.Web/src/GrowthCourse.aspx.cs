/*
 * Shows a content page whose record is found by the requested file name. The last segment of the
 * URL path is matched against Page_Url as a query parameter. The first matching record fills the
 * title and content literals; if nothing matches, both get placeholder text.
 */
using System;
using Raltabex.Biz;
using System.Linq;
using System.IO;
using Raltabex.Model;
using MySql.Data.MySqlClient;

namespace Raltabex.Web
{
    public partial class GrowthCourse : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetContent();
            }
        }

        /// <summary>
        /// 设置内容
        /// </summary>
        private void SetContent()
        {
            // For a request to /GrowthCourse.aspx?x=1, AbsolutePath is /GrowthCourse.aspx, so
            // fileName is GrowthCourse.aspx and the query string is left out.
            string fileName = Path.GetFileName(Request.Url.AbsolutePath);
            var pageInfo = Raltabex.Biz.ManagerBase<PageInfoManager>.Instance.QueryPageInfo("Page_Url=@Page_Url", new MySqlParameter("@Page_Url", fileName));
            if (pageInfo == null || pageInfo.Count == 0)
            {
                this.lcontenttitle.Text = "未知标题";
                this.lcontent.Text = "未知内容";
            }
            else
            {
                // If several records share the url, only the first one is shown.
                var info = pageInfo.First<page_info>();
                this.lcontenttitle.Text = info.Page_Title;
                this.lcontent.Text = info.Page_Content;
            }
        }
    }
}
