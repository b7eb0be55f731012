/*
 * Public list of external-report news. On first load SetTitle shows the title of the page_info
 * whose Page_Url equals this page's file name. SetNews then renders the pager's current page of
 * news_center rows of that type as HTML into lcontent. A pager change sets the new index and runs
 * SetNews again without recomputing the title.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Raltabex.Biz;
using Raltabex.Model;
using System.IO;
using System.Text;
using Wuqi.Webdiyer;
using Raltabex.Web.Common;

namespace Raltabex.Web
{
    public partial class ExternalReporting : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetTitle();
                SetNews();
            }
        }
        #region 页面方法
        /// <summary>
        /// 绑定当前页面标题
        /// </summary>
        void SetTitle()
        {
            string curPageName = Path.GetFileName(Request.Url.AbsolutePath);
            // The file name is embedded in a quoted filter, so single quotes are doubled to keep
            // the literal intact.
            var titleList = PageInfoManager.Instance.QueryPageInfo(string.Format("Page_Url='{0}'", curPageName.Replace("'", "''")));
            if (titleList == null || titleList.Count == 0)
            {
                lcontenttitle.Text = "未知标题";
                // With no matching page_info, a fallback title is shown, and SetNews still runs
                // afterwards from Page_Load.
                return;
            }
            page_info title = titleList.First();
            lcontenttitle.Text = title.Page_Title;
        }

        /// <summary>
        /// 绑定新闻列表
        /// </summary>
        void SetNews()
        {
            StringBuilder str = new StringBuilder();

            // Rows come ordered by descending New_Center_Id. DataPaging receives the pager and
            // this result and returns the rows to render.
            var newsList = NewsCenterManager.Instance.QueryNewsCenter(10, "New_Type=" + (int)AppEnum.NewType.ExterReport, "New_Center_Id DESC");
            var dataList = DataPaging<news_center>.GetDataSource(AspNetPager, newsList);
            str.Append("<div class=\"main_content\">");
            foreach (var news in dataList)
            {
                str.Append("<div class=\"newslist\">");
                str.Append("<div class=\"title\">");
                // The creation date is shown as yyyy-MM-dd. The title and the read-more link both
                // go to News.aspx with the record id.
                str.AppendFormat("<span class=\"time\">[{0}]</span> <a href=\"/News.aspx?nid={1}\">{2}</a>",
                    news.Create_Time.ToString("yyyy-MM-dd"), news.New_Center_Id, news.New_Title);
                str.Append("</div>");
                str.Append("<div class=\"intor\"></div>");
                str.AppendFormat("<div class=\"other\"><a href=\"/News.aspx?nid={0}\">阅读全文</a></div>", news.New_Center_Id);
                str.Append("</div>");
            }

            str.Append("</div>");

            lcontent.Text = str.ToString();
        }
        #endregion

        #region 控件事件
        protected void AspNetPager_PageChanging(Object src, PageChangingEventArgs e)
        {
            // Setting CurrentPageIndex first lets SetNews page from the new index.
            AspNetPager.CurrentPageIndex = e.NewPageIndex;
            SetNews();

        }
        #endregion
    }
}
