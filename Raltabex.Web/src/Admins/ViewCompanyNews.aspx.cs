/*
 * Admin list of company news. BindData queries news_center rows of the company-news type, highest
 * New_Center_Id first, lets DataPaging reduce them to the AspNetPager's current page and binds the
 * result to r_news. Page changes and deletes both call BindData again, so the list follows the
 * pager index and the store.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Raltabex.Biz;
using Raltabex.Model;
using Raltabex.Common;
using Raltabex.Common.Extension;
using Wuqi.Webdiyer;
using Raltabex.Web.Common;


namespace Raltabex.Web.Admins
{
    public partial class ViewCompanyNews : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindData();
            }
        }
        #region 页面方法

        /// <summary>
        /// 绑定
        /// </summary>
        void BindData()
        {
            var newlist = ManagerBase<NewsCenterManager>.Instance.QueryNewsCenter("New_Type=" + (int)AppEnum.NewType.CompanyNew, "New_Center_Id DESC");
            var dataList = DataPaging<news_center>.GetDataSource(AspNetPager, newlist);


            r_news.DataSource = dataList;
            r_news.DataBind();
        }
        #endregion

        #region 控件事件
        protected void AspNetPager_PageChanging(Object src, PageChangingEventArgs e)
        {
            // The index is set before BindData so the rebind reads the new page.
            AspNetPager.CurrentPageIndex = e.NewPageIndex;
            BindData();

        }
        protected void btnDel_Click(object sender, EventArgs e)
        {
            // The clicked LinkButton's CommandArgument carries the record id. The list is rebound
            // after both success and failure.
            if (ManagerBase<NewsCenterManager>.Instance.Delete(((LinkButton)sender).CommandArgument.TryInt()))
            {
                Util.PageAlert("删除成功");
            }
            else
            {
                Util.PageAlert("对不起,删除失败");
            }
            BindData();
        }



        #endregion


    }
}
