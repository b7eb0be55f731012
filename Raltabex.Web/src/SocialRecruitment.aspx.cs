/*
 * Public job listing page. The first load sets the title from the page record keyed by the request
 * file name, then renders the current page of jobs as HTML tables into a literal. A page change
 * from the pager updates the pager's index and rebuilds the list. The title set on the first load
 * stays in place across that postback through the literal's view state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using Raltabex.Common;
using Raltabex.Web.Common;
using Raltabex.Biz;
using Raltabex.Model;
using System.Text;

namespace Raltabex.Web
{
    /// <summary>
    /// 社会招聘
    /// </summary>
    public partial class SocialRecruitment : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.SetTitle();
                this.SetJobs();
            }
        }

        /// <summary>
        /// 设置标题
        /// </summary>
        private void SetTitle()
        {
            string url = Path.GetFileName(this.Request.Url.AbsolutePath);
            // Quotes are doubled so the file name stays inside the quoted filter literal.
            IList<page_info> pages = ManagerBase<PageInfoManager>.Instance.QueryPageInfo(string.Format("Page_Url='{0}'", url.Replace("'", "''")));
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


        /// <summary>
        /// 设置招聘内容
        /// </summary>
        private void SetJobs()
        {
            var strBulider = new StringBuilder();

            // Uses a null filter and newest-first order; the full list is handed with the pager to
            // DataPaging, and only what it returns is rendered.
            var jobs = ManagerBase<JobInfoManager>.Instance.QueryJobInfo(null, "create_time desc");
            var data_source = DataPaging<job_info>.GetDataSource(this.AspNetPager, jobs);

            // Builds one two-column table per job; field values are inserted into the markup as
            // stored, so Job_Requirement can carry its own HTML.
            foreach (var job in data_source)
            {
                strBulider.Append("<table width=\"629\" cellspacing=\"0\" cellpadding=\"0\" bordercolor=\"#808080\" border=\"1\"");
                strBulider.Append("style=\"border-collapse: collapse; font-size: 12px; color: #636363;\">");
                strBulider.AppendFormat("<tr><td width=\"115\" bgcolor=\"#F3F3DE\"><div align=\"center\">招聘对象</div></td><td width=\"510\" bgcolor=\"#F8FCF8\">{0}</td></tr>",job.Job_Position);
                strBulider.AppendFormat("<tr><td width=\"115\" bgcolor=\"#F3F3DE\"><div align=\"center\">招聘人数</div></td><td width=\"510\" bgcolor=\"#F8FCF8\">{0}</td></tr>", job.Job_Number);
                strBulider.AppendFormat("<tr><td width=\"115\" bgcolor=\"#F3F3DE\"><div align=\"center\">工作地点</div></td><td width=\"510\" bgcolor=\"#F8FCF8\">{0}</td></tr>", job.Job_Address);
                strBulider.AppendFormat("<tr><td width=\"115\" bgcolor=\"#F3F3DE\"><div align=\"center\">工资待遇</div></td><td width=\"510\" bgcolor=\"#F8FCF8\">{0}</td></tr>", job.Job_Treatment);
                strBulider.AppendFormat("<tr><td width=\"115\" bgcolor=\"#F3F3DE\"><div align=\"center\">发布时间</div></td><td width=\"510\" bgcolor=\"#F8FCF8\">{0}</td></tr>", job.Publish_Time.ToString("yyyy-MM-dd"));
                strBulider.AppendFormat("<tr><td width=\"115\" bgcolor=\"#F3F3DE\"><div align=\"center\">有效期限</div></td><td width=\"510\" bgcolor=\"#F8FCF8\">{0}</td></tr>", job.Effective_Duration);
                strBulider.AppendFormat("<tr><td width=\"115\" height=\"22\" bgcolor=\"#F3F3DE\"><div align=\"center\">招聘要求</div></td><td width=\"510\" bgcolor=\"#F8FCF8\">{0}</td></tr>", job.Job_Requirement);
                // The apply link passes the job id to AcceptJob.aspx as jid.
                strBulider.AppendFormat("<tr bgcolor=\"#FFFFFF\"><td width=\"627\" height=\"22\" colspan=\"2\"><div align=\"right\"><b><a href=\"AcceptJob.aspx?jid={0}\"><font color=\"#FF0000\">应聘此岗位</font></a><font color=\"#FF0000\"> </font></b></div></td></tr>",job.Job_Id);
                strBulider.Append("</table>");
                
            }

            // Replaces the literal's whole content each time, so a page change does not append to
            // the previous page.
            this.lcontent.Text = strBulider.ToString();
        }

        protected void AspNetPager_PageChanging(object src, Wuqi.Webdiyer.PageChangingEventArgs e)
        {
            // The index is set before SetJobs runs, because SetJobs hands the pager to DataPaging.
            this.AspNetPager.CurrentPageIndex = e.NewPageIndex;
            this.SetJobs();
        }
    }
}
