/*
 * Admin form that creates or edits a job posting. With jid in the query string, the first load
 * fills every field from the stored job and seeds the requirement editor through hf_contentinit.
 * The save button runs CheckInput and calls SaveJob only when it returns an empty message. SaveJob
 * adds a job when the id parses to 0, updates it otherwise, and then alerts the result.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Raltabex.Model;
using Raltabex.Biz;
using Raltabex.Common;
using Raltabex.Common.Extension;
using System.Text.RegularExpressions;

namespace Raltabex.Web.Admins
{
    /// <summary>
    /// 添加职位信息
    /// </summary>
    public partial class AddJob : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack && Request["jid"] != null)
            {
                this.BindData();
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            int jid = Request["jid"].TryInt();
            var model = ManagerBase<JobInfoManager>.Instance.GetModel(jid);
            this.txtJob_Position.Text = model.Job_Position;
            // The headcount is written back as text so it passes the integer check when the form
            // is resubmitted.
            this.txtJob_Number.Text = model.Job_Number.ToString();
            this.txtJob_Address.Text = model.Job_Address;
            this.txtJob_Treatment.Text = model.Job_Treatment;
            // The date is formatted as yyyy-MM-dd so that an unchanged value matches the date
            // pattern in CheckInput.
            this.txtEffective_Duration.Text = model.Effective_Duration.ToString("yyyy-MM-dd");
            this.hf_contentinit.Value = model.Job_Requirement;
        }


        /// <summary>
        /// 检查输入
        /// </summary>
        /// <returns></returns>
        private string CheckInput()
        {
            string errmsg = string.Empty;
            // Rules run top to bottom and stop at the first failure; the headcount's integer check
            // runs only after its empty check has passed.
            if (this.txtJob_Position.Text.Trim().Length == 0)
                errmsg = "请输入职位名称";
            else if (this.txtJob_Number.Text.Trim().Length == 0)
                errmsg = "请输入招聘人数";
            else if (!Util.IsInteger(this.txtJob_Number.Text.Trim()))
                errmsg = "请输入正确的招聘人数";
            else if (this.txtJob_Address.Text.Trim().Length == 0)
                errmsg = "请输入工作地点";
            else if (this.txtJob_Treatment.Text.Trim().Length == 0)
                errmsg = "请输入待遇";
            else if (this.txtEffective_Duration.Text.Trim().Length == 0)
                errmsg = "请输入有效期限";
            else if (!Regex.IsMatch(this.txtEffective_Duration.Text.Trim(), @"^\d{4}-\d{1,2}-\d{1,2}$") || this.txtEffective_Duration.Text.Trim().TryDateTime() == DateTime.MinValue)
                errmsg = "请输入正确格式的有效期限";
            else if (this.hfJob_Requirement.Value.Trim().Length == 0)
                errmsg = "请输入职位要求";
            return errmsg;
        }

        /// <summary>
        /// 保存职位信息
        /// </summary>
        private void SaveJob()
        {
            int jid = Request["jid"].TryInt();
            // A new model is built for add and update alike, so Create_Time, Publish_Time and
            // Last_Change_Time all take the same current time.
            var model = new job_info();
            model.Create_Time = DateTime.Now;
            model.Effective_Duration = this.txtEffective_Duration.Text.Trim().TryDateTime();
            model.Job_Address = this.txtJob_Address.Text.Trim();
            model.Job_Id = jid;
            model.Job_Position = this.txtJob_Position.Text.Trim();
            model.Job_Requirement = this.hfJob_Requirement.Value;
            model.Job_Treatment = this.txtJob_Treatment.Text.Trim();
            model.Last_Change_Time = model.Create_Time;
            model.Publish_Time = model.Create_Time;
            // This text has already passed Util.IsInteger in CheckInput, so the parse is expected
            // to yield the entered number.
            model.Job_Number = this.txtJob_Number.Text.Trim().TryInt();
            if (jid == 0)
            {
                if (ManagerBase<JobInfoManager>.Instance.Add(model) > 0)
                {
                    // The submitted requirement is kept in the seed field after an add, because
                    // there is no id for BindData to reload from.
                    this.hf_contentinit.Value = this.hfJob_Requirement.Value;
                    Util.PageAlert("提交职位信息成功");
                }
                else
                {
                    Util.PageAlert("对不起,提交职位信息失败,请稍后重试");
                }
            }
            else
            {
                if (ManagerBase<JobInfoManager>.Instance.Update(model))
                {
                    this.BindData();
                    Util.PageAlert("更新职位信息成功");
                }
                else
                {
                    Util.PageAlert("对不起,更新职位信息失败,请稍后重试");
                }
            }
        }


        protected void btnSave_Click(object sender, EventArgs e)
        {
            var output = this.CheckInput();
            if (output.Length > 0)
            {
                Util.PageAlert(output);
                return;
            }
            this.SaveJob();
        }
    }
}
