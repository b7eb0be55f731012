/*
 * Signs a user in with a name, a password and a check code held in session under "CheckCode".
 * CheckInput requires all three boxes and a matching session code. UserLogin then checks the MD5
 * hash of the trimmed password and issues a persistent forms-authentication cookie. It records the
 * login with the client IP and redirects to ReturnUrl only when IsLocalUrl accepts it, otherwise
 * to the admin main page.
 */
using System;
using Raltabex.Biz;
using System.Web.Security;
using Raltabex.Common;

namespace Raltabex.Web
{
    public partial class User_Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.txtLoginName.Focus();
        }

        /// <summary>
        /// 检测输入
        /// </summary>
        /// <returns></returns>
        private string CheckInput()
        {
            string msg = string.Empty;
            if (txtLoginName.Text.Trim().Length == 0)
            {
                msg = "请输入登录名";
            }
            else if (txtPassword.Text.Trim().Length == 0)
            {
                msg = "请输入密码";
            }
            else if(this.txtValiCode.Text.Trim().Length==0)
            {
                msg = "请输入验证码";
            }
            else if (this.Session["CheckCode"] == null)
            {
                // A missing session code fails here, before any comparison, so ToString is only
                // called on a code that exists.
                msg = "系统超时,请稍后重试";
            }
            else if (this.txtValiCode.Text.Trim() != this.Session["CheckCode"].ToString())
            {
                // A wrong code removes the session value, so later attempts get the timeout
                // message until a new code is stored in the session.
                msg = "请输入正确的验证码";
                this.Session.Remove("CheckCode");
            }
            return msg;
        }

        /// <summary>
        /// 登陆
        /// </summary>
        private void UserLogin()
        {
            if (ManagerBase<UserInfoManager>.Instance.UserIsExists(txtLoginName.Text.Trim(),Util.MD5Encrypt(txtPassword.Text.Trim())))
            {
                FormsAuthentication.SetAuthCookie(txtLoginName.Text.Trim(), true);
                // The code is also removed after a successful login, so the same code does not
                // serve a second login.
                if (this.Session["CheckCode"] != null)
                {
                    this.Session.Remove("CheckCode");
                }

                ManagerBase<UserInfoManager>.Instance.UpdateLoginInfo(txtLoginName.Text.Trim(),Util.GetIP());
                // Only local paths are followed. An absolute or protocol-relative ReturnUrl falls
                // back to Admins/Main.aspx.
                if (Request["ReturnUrl"] != null && IsLocalUrl(Request["ReturnUrl"]))
                {
                    Response.Redirect(Request["ReturnUrl"]);
                }
                else
                {
                    Response.Redirect("Admins/Main.aspx");
                }
            }
            else
            {
                // A wrong password also clears the session code, so each code covers one password
                // attempt.
                this.Session.Remove("CheckCode");
                Util.PageAlert("用户名或密码错误");
            }
        }

        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            if (url[0] == '/')
            {
                return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
            }
            if (url.Length > 1 && url[0] == '~' && url[1] == '/')
            {
                return url.Length == 2 || (url[2] != '/' && url[2] != '\\');
            }
            return false;
        }

        #region
        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnLogin_Click(object sender, EventArgs e)
        {
            // Login is attempted only when CheckInput returns an empty message.
            string msg = this.CheckInput();
            if (msg.Length > 0)
            {
                Util.PageAlert(msg);
            }
            else
            {
                this.UserLogin();
            }
        }
        #endregion
    }
}
