/*
 * Public page that shows a title from the page-info table and a paged list of health-knowledge
 * articles as built HTML. SetTitle looks up the row whose Page_Url equals the requested file name.
 * SetNews loads the articles of that type newest id first, takes the current page through
 * DataPaging, and writes two News.aspx links per article into one literal. Changing the page only
 * rebuilds the list.
 */
using System;
using Raltabex.Common;
using Raltabex.Common.Extension;
using Raltabex.Biz;
using Raltabex.Model;
using System.Linq;
using System.IO;
using System.Text;
using Raltabex.Web.Common;

namespace Raltabex.Web
{
    public partial class HealthKnowledge : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetTitle();
                SetNews();
            }
        }

        private void SetTitle()
        {
            // For example, /Health_Knowledge.aspx becomes Health_Knowledge.aspx. Quotes are
            // doubled because the name is placed inside a quoted filter.
            string url = Path.GetFileName(Request.Url.AbsolutePath);
            var pages = ManagerBase<PageInfoManager>.Instance.QueryPageInfo(string.Format("Page_Url='{0}'", url.Replace("'", "''")));
            if (pages == null || pages.Count == 0)
            {
                this.lcontenttitle.Text = "未知标题";
            }
            else
            {
                var page = pages.First();
                this.lcontenttitle.Text = page.Page_Title;
            }
        }
        private void SetNews()
        {
            StringBuilder builder = new StringBuilder();
            var datasource = ManagerBase<NewsCenterManager>.Instance.QueryNewsCenter(10, string.Format("New_Type={0}",(int)AppEnum.NewType.HealthKnowledge),"New_Center_Id DESC");
            var data = DataPaging<news_center>.GetDataSource(AspNetPager, datasource);
            builder.Append("<div class=\"main_content\">");
            foreach (var n in data)
            {
                builder.Append("<div class=\"newslist\">");
                builder.Append("<div class=\"title\">");
                // The date is formatted as yyyy-MM-dd. The title link and the later read-more link
                // both point to News.aspx with the item id, and the intor div is left empty.
                builder.AppendFormat("<span class=\"time\">[{0}]</span> <a href=\"/News.aspx?nid={1}\">{2}</a>", n.Create_Time.ToString("yyyy-MM-dd"), n.New_Center_Id, n.New_Title);
                builder.Append("</div>");
                builder.Append("<div class=\"intor\"></div>");
                builder.AppendFormat("<div class=\"other\"><a href=\"/News.aspx?nid={0}\">阅读全文</a></div>", n.New_Center_Id);
                builder.Append("</div>");
            }
            builder.Append("</div>");
            this.lcontent.Text = builder.ToString();
        }

        /// <summary>
        /// The index is updated first so that the rebuilt list shows the chosen page.
        /// </summary>
        protected void AspNetPager_PageChanging(object src, Wuqi.Webdiyer.PageChangingEventArgs e)
        {
            this.AspNetPager.CurrentPageIndex = e.NewPageIndex;
            SetNews();
        }
    }
}
