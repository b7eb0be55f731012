/*
 * Admin list of external-report news items, newest id first, paged by AspNetPager. BindData
 * fetches all items of that type and lets DataPaging take out the current page, so the pager index
 * must be set before each bind.
 */
using System;
using Raltabex.Biz;
using Raltabex.Model;
using Raltabex.Web.Common;
using Raltabex.Common.Extension;
using Raltabex.Common;

namespace Raltabex.Web.Admins
{
    public partial class ViewExternalReporting : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            var datasource = ManagerBase<NewsCenterManager>.Instance.QueryNewsCenter(string.Format("New_Type={0}", (int)AppEnum.NewType.ExterReport), "New_Center_Id DESC");
            var data = DataPaging<news_center>.GetDataSource(AspNetPager, datasource);
            r_news.DataSource = data;
            r_news.DataBind();
        }

        /// <summary>
        /// The new page index is stored before rebinding, because BindData reads it through
        /// DataPaging.
        /// </summary>
        protected void AspNetPager_PageChanging(object src, Wuqi.Webdiyer.PageChangingEventArgs e)
        {
            this.AspNetPager.CurrentPageIndex = e.NewPageIndex;
            this.BindData();
        }

        /// <summary>
        /// The id comes from the link's CommandArgument. The list is rebound after both success and
        /// failure.
        /// </summary>
        protected void btnDel_Click(object sender, EventArgs e)
        {
            if (ManagerBase<NewsCenterManager>.Instance.Delete(((System.Web.UI.WebControls.LinkButton)sender).CommandArgument.TryInt()))
            {
                Util.PageAlert("删除成功");
            }
            else
            {
                Util.PageAlert("对不起,删除失败");
            }
            BindData();
        }
    }

}
