/*
 * Shows an application form for the job whose id arrives as the jid request value, and stores the
 * submitted form as a resume row. On first load SetTitle looks up the job. On a save click,
 * CheckInput validates the fields in a fixed order, and SaveResume runs only when it returns an
 * empty string. SetTitle and SaveResume each read jid from the current request, so a resume is
 * filed under the jid that the posting request carries.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Raltabex.Common;
using Raltabex.Common.Extension;
using Raltabex.Biz;
using Raltabex.Model;

namespace Raltabex.Web
{
    public partial class AcceptJob : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The job lookup runs only on the first request. Postbacks do not query it again.
            if (!IsPostBack)
            {
                SetTitle();
            }
        }

        private void SetTitle()
        {
            int jid = Request["jid"].TryInt();
            // When jid comes back as 0, the page shows the placeholder title and does not query.
            if (jid == 0)
            {
                this.lcontenttitle.Text = "未知标题";
            }
            else
            {
                
                var jobs = ManagerBase<JobInfoManager>.Instance.QueryJobInfo(string.Format("Job_Id={0}", jid));
                if (jobs == null || jobs.Count == 0)
                {
                    this.lcontenttitle.Text = "未知标题";
                }
                else
                {
                    // Only the first match is used, and its position name fills both the heading
                    // and the job-name literal.
                    var job = jobs.First();
                    this.lJobName.Text=this.lcontenttitle.Text=job.Job_Position;
                }
            }
        }
        /// <summary>
        /// Returns the message of the first rule that fails, or an empty string. Because checking
        /// stops at the first failure, the user sees one message per click.
        /// </summary>
        private string CheckInput()
        {
            string check = string.Empty;
            if (txtUser_Name.Text.Trim().Length == 0)
            {
                check = "请输入姓名";
            }
            else if(txtBirthday.Text.Trim().Length==0)
            {
                check = "请输入出生日期";
            }
            else if(!Regex.IsMatch(txtBirthday.Text.Trim(),@"^\d{4}-\d{1,2}-\d{1,2}$"))
            {
                // The pattern needs a four-digit year and a one- or two-digit month and day, such
                // as 1990-3-7. It does not check ranges.
                check = "请输入正确格式的出生日期";
            }
            else if (txtUniversity.Text.Trim().Length==0)
            {
                check = "请输入毕业院校";
            }
            else if (ddlEducation.Items.Count ==0)
            {
                check = "请选择学历";
            }
            else if (txtProfessional.Text.Trim().Length==0)
            {
                check = "请输入专业";
            }
            else if (txtGraduation_Time.Text.Trim().Length==0)
            {
                check = "请输入毕业时间";
            }
            else if(!Regex.IsMatch(txtGraduation_Time.Text.Trim(),@"^\d{4}-\d{1,2}$"))
            {
                // Graduation time is year and month only, such as 2012-7.
                check = "请输入正确格式的毕业时间";
            }
            else if (txtTelePhone.Text.Trim().Length==0)
            {
                check = "请输入电话";
            }
            else if (txtContact_Address.Text.Trim().Length==0)
            {
                check = "请输入联系地址";
            }
            else if (txtAbility_Level.Text.Trim().Length==0)
            {
                check = "请输入水平与能力";
            }
            else if (txtPersonal_Resume.Text.Trim().Length==0)
            {
                check = "请输入个人简历";
            }
            return check;
        }
        /// <summary>
        /// Copies the trimmed fields into a new resume_info, stamps it with the server's local
        /// time, and ties it to the request's jid. Add must return a positive number to count as
        /// success.
        /// </summary>
        private void SaveResume()
        {
            int jid = Request["jid"].TryInt();
            var resume = new resume_info();
            resume.Ability_Level = txtAbility_Level.Text.Trim();
            resume.Birthday = txtBirthday.Text.Trim().TryDateTime();
            resume.Contact_Address = txtContact_Address.Text.Trim();
            resume.Create_Time = DateTime.Now;
            // Education, marital status and sex store the selected item's display text, not its
            // value.
            resume.Education = ddlEducation.SelectedItem.Text.Trim();
            resume.Email = txtEmail.Text.Trim();
            resume.Graduation_Time = txtGraduation_Time.Text.Trim().TryDateTime();
            resume.Job_Id = jid;
            resume.Marital_Status = ddlMarital_Status.SelectedItem.Text;
            resume.Personal_Resume = txtPersonal_Resume.Text.Trim();
            resume.Professional = txtProfessional.Text.Trim();
            resume.Sex = ddlSex.SelectedItem.Text;
            resume.TelePhone = txtTelePhone.Text.Trim();
            resume.University = txtUniversity.Text.Trim();
            resume.User_Name = txtUser_Name.Text.Trim();
            if (ManagerBase<ResumeInfoManager>.Instance.Add(resume) > 0)
            {
                Util.PageAlert("提交简历成功");
            }
            else
            {
                Util.PageAlert("对不起,提交简历失败,请稍后重试");
            }
        }
        /// <summary>
        /// Validation comes first because SaveResume uses the field values without checking them.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            var result = CheckInput();
            if (result.Length > 0)
            {
                Util.PageAlert(result);
                return;
            }
            SaveResume();
        }
    }
}
