/*
 * Admin home page whose first load resets the hfmenu and hfmenuitem cookies to "0". When the
 * request lacks a cookie, it is created with the site-wide path "/"; otherwise only the response
 * value is overwritten.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Raltabex.Web.Admins
{
    /// <summary>
    /// 后台管理主页
    /// </summary>
    public partial class Main : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string value = "0";
                if (this.Request.Cookies["hfmenu"] == null)
                {
                    var Cookie = new HttpCookie("hfmenu", value);
                    Cookie.Path = "/";
                    Response.AppendCookie(Cookie);
                }
                else
                {
                    // This branch does not set Path explicitly; it overwrites the value alone.
                    this.Response.Cookies["hfmenu"].Value = value;
                }

                if (this.Request.Cookies["hfmenuitem"] == null)
                {
                    var Cookie = new HttpCookie("hfmenuitem", value);
                    Cookie.Path = "/";
                    Response.AppendCookie(Cookie);
                }
                else
                {
                    this.Response.Cookies["hfmenuitem"].Value = value;
                }
            }
        }

    }
}
