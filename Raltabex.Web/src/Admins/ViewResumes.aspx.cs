/*
 * Lists resumes newest first, paged in memory through DataPaging, and deletes the resume whose id
 * a row's Button carries in CommandArgument.
 */
using System;
using Raltabex.Web.Common;
using Raltabex.Biz;
using System.Web.UI;
using System.Web.UI.WebControls;
using Raltabex.Common;
using Raltabex.Common.Extension;

namespace Raltabex.Web.Admins
{
    public partial class ViewResumes : System.Web.UI.Page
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
           // The sort string, including its ri alias, is passed to the manager as is.
           var resumes= ManagerBase<ResumeInfoManager>.Instance.QueryResumeInfo(null,"ri.Create_Time desc");

           // GetDataSource also sets the pager's RecordCount from the full list.
           var mresumes =DataPaging<Model.resume_info>.GetDataSource(AspNetPager, resumes);

           r_resumes.DataSource=mresumes;
           r_resumes.DataBind();
        }

        protected void AspNetPager_PageChanging(object src, Wuqi.Webdiyer.PageChangingEventArgs e)
        {
            // The index is set first because BindData slices by CurrentPageIndex.
            AspNetPager.CurrentPageIndex = e.NewPageIndex;
            BindData();
        }

        protected void btnDel_Click(object sender, EventArgs e)
        {
            if (ManagerBase<ResumeInfoManager>.Instance.Delete(((Button)sender).CommandArgument.TryInt()))
            {
                Util.PageAlert("删除成功");
            }
            else
            {
                Util.PageAlert("对不起,删除失败");
            }
            // The list is rebound whether or not the delete succeeded.
            BindData();
        }
    }
}
