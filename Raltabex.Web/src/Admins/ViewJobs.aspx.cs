/*
 * Lists job postings with the latest publish time first, paged through DataPaging, with a delete
 * button on each row. Every event ends by rebinding the repeater.
 */
using System;
using System.Web;
using System.Web.Security;

using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltabex.Biz;
using Raltabex.Web.Common;
using Raltabex.Common;
using Raltabex.Common.Extension;

namespace Raltabex.Web.Admins
{
    public partial class ViewJobs : System.Web.UI.Page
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
            // A null filter fetches all jobs, and paging happens in memory after the full list is
            // loaded.
            var data= ManagerBase<JobInfoManager>.Instance.QueryJobInfo(null,"Publish_Time desc");
            var mdata = DataPaging<Model.job_info>.GetDataSource(AspNetPager, data);
            r_jobs.DataSource = mdata;
            r_jobs.DataBind();
        }

        protected void AspNetPager_PageChanging(object src, Wuqi.Webdiyer.PageChangingEventArgs e)
        {
            // Set the page before BindData reads it.
            AspNetPager.CurrentPageIndex = e.NewPageIndex;
            BindData();
        }

        protected void btnDel_Click(object sender, EventArgs e)
        {
           // The delete control here is a Button, and its CommandArgument holds the job id.
           if( ManagerBase<JobInfoManager>.Instance.Delete(((Button)sender).CommandArgument.TryInt()))
           {
               Util.PageAlert("删除成功");
           }
            else
           {
               Util.PageAlert("对不起,删除失败");
           }
            // Rebinding also updates the pager's record count.
            BindData();
        }
    }
}
