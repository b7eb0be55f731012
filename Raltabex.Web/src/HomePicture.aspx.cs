/*
 * Shows the title and body linked to a home-page picture, chosen by the pid query value used as
 * Home_Page_Id. A zero pid or an empty result fills both literals with fallback text. Otherwise
 * the first returned row supplies Picture_Des as the title and Page_Content as the body.
 */
using System;
using System.Linq;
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

namespace Raltabex.Web
{
    public partial class HomePicture : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetContent();
            }
        }
        #region 页面方法

        /// <summary>
        /// 绑定内容
        /// </summary>
        void SetContent()
        {
            int pageId = Request["pid"].TryInt();
            // A pid of 0 counts as missing and skips the query entirely.
            if (pageId == 0)
            {
                lcontenttitle.Text = "未知标题";
                lcontent.Text="未知内容";
                return;
            }

            
            var picList = HomePagePictureManager.Instance.QueryHomePagePicture(string.Format("Home_Page_Id={0}", pageId));
            if (picList == null || picList.Count == 0)
            {
                lcontenttitle.Text = "未知标题";
                lcontent.Text = "未知内容";
                return;
            }

            // If several rows share the id, only the first is used.
            var pic = picList.First();
            lcontenttitle.Text = pic.Picture_Des;
            lcontent.Text = pic.Page_Content;
        }
        #endregion
    }
}
