/*
 * Changes the signed-in user's password. CheckInput stops at the first failure: all three boxes
 * must be non-blank, and the two new entries must match after trimming. The MD5 hash of the
 * trimmed current password must also match the stored one for User.Identity.Name. Only then does
 * SavePwd store the MD5 hash of the trimmed new password under the same login name.
 */
using System;
using Raltabex.Biz;
using Raltabex.Common;
using Raltabex.Model;

namespace Raltabex.Web.Admins
{
    public partial class EditPassword : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// 检查输入
        /// </summary>
        /// <returns></returns>
        private string CheckInput()
        {
            string msg = string.Empty;
            // Each branch is reached only when the earlier ones pass, so the database lookup in
            // the last branch runs only after every text check succeeds.
            if (txtCurrentPwd.Text.Trim().Length <= 0)
            {
                msg = "请输入当前密码";
            }
            else if (txtNewPwd.Text.Trim().Length <= 0)
            {
                msg = "请输入新密码";
            }
            else if (txtPwdAgain.Text.Trim().Length <= 0)
            {
                msg = "请输入确认密码";
            }
            else if (txtNewPwd.Text.Trim() != txtPwdAgain.Text.Trim())
            {
                msg = "新密码两次输入不一致";
            }
            else
            {
                // Passwords are trimmed before hashing here, in SavePwd and at login, so " abc "
                // and "abc" give the same hash.
                if (!ManagerBase<UserInfoManager>.Instance.UserIsExists(User.Identity.Name, Util.MD5Encrypt(txtCurrentPwd.Text.Trim())))
                {
                    msg ="当前密码输入不正确";
                }
            }
            return msg;
        }

        /// <summary>
        /// 保存新密码
        /// </summary>
        private void SavePwd()
        {
            // The login name comes from the authenticated identity, not from a form field, so a
            // user can only change their own password.
            user_info info = new user_info();
            info.Login_Name = User.Identity.Name;
            info.Password = Util.MD5Encrypt(txtNewPwd.Text.Trim());
            if (Raltabex.Biz.ManagerBase<UserInfoManager>.Instance.UpdatePassword(info))
            {
                Util.PageAlert("更改密码成功");
            }
            else
            {
                Util.PageAlert("对不起,更改密码失败");
            }
        }

        #region events
        /// <summary>
        /// 保存新密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // An empty message means validation passed. Any other message is shown and nothing is
            // saved.
            string msg = this.CheckInput();
            if (msg.Length > 0)
            {
                Util.PageAlert(msg);
            }
            else
            {
                this.SavePwd();
            }
        }
        #endregion

    }
}
