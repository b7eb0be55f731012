/*
 * Public page that shows one news item chosen by the nid query value. A parsed id of 0, or a query
 * that returns nothing, shows a fixed placeholder title and content. Otherwise the first matching
 * item's title and content are written into the two literals.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Raltabex.Common;
using Raltabex.Common.Extension;
using Raltabex.Biz;
using Raltabex.Model;

namespace Raltabex.Web
{
    /// <summary>
    /// 新闻资讯页面
    /// </summary>
    public partial class News : Page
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
            int nid = Request["nid"].TryInt();
            if (nid == 0)
            {
                this.lcontenttitle.Text = "未知标题";
                this.lcontent.Text = "未知内容";
            }
            else
            {
                // nid is already an int, so the concatenation always produces a numeric filter
                // value.
                var list = ManagerBase<NewsCenterManager>.Instance.QueryNewsCenter("New_Center_Id=" + nid);
                if (list == null || list.Count == 0)
                {
                    this.lcontenttitle.Text = "未知标题";
                    this.lcontent.Text = "未知内容";
                }
                else
                {
                    // Only the first match is shown if the query returns more than one item.
                    var model = list.First();
                    this.lcontenttitle.Text = model.New_Title;
                    this.lcontent.Text = model.New_Content;
                }

            }

        }
    }
}
