/*
 * Lists health-knowledge news with the highest id first, one pager page at a time, and deletes a
 * row on request.
 */
using System;
using Raltabex.Biz;
using Raltabex.Web.Common;
using System.Web.UI.WebControls;
using Raltabex.Common;
using Raltabex.Common.Extension;

namespace Raltabex.Web.Admins
{
    public partial class ViewHealthKnowledge : System.Web.UI.Page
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
            // The type filter is built as a query condition string from the enum's integer value.
            var data = ManagerBase<NewsCenterManager>.Instance.QueryNewsCenter("New_Type=" + (int)Model.AppEnum.NewType.HealthKnowledge, "New_Center_Id DESC");

            var mdata = DataPaging<Model.news_center>.GetDataSource(AspNetPager, data);
            r_news.DataSource = mdata;
            r_news.DataBind();
        }

        protected void AspNetPager_PageChanging(object src, Wuqi.Webdiyer.PageChangingEventArgs e)
        {
            // The new index must be set before rebinding, since DataPaging reads CurrentPageIndex
            // to pick the slice.
            AspNetPager.CurrentPageIndex = e.NewPageIndex;
            BindData();
        }

        protected void btnDel_Click(object sender, EventArgs e)
        {
            if (ManagerBase<NewsCenterManager>.Instance.Delete(((LinkButton)sender).CommandArgument.TryInt()))
            {
                Util.PageAlert("删除成功");
            }
            else
            {
                Util.PageAlert("对不起,删除失败");
            }
            // Rebinding after either outcome refreshes the list and the pager's record count.
            BindData();
        }
    }
}
