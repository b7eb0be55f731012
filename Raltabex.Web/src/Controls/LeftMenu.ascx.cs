/*
 * Builds the side menu as an HTML list of the entries that share a parent with the current page.
 */
using System;
using Raltabex.Biz;
using System.IO;
using System.Linq;
using System.Text;
using Raltabex.Model;

namespace Raltabex.Web.Controls
{
    public partial class LeftMenu : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetLeftMenu();
            }
        }

        private void SetLeftMenu()
        {
            var url = Path.GetFileName(Request.Url.AbsolutePath);
            var allmenu = ManagerBase<MenuInfoManager>.Instance.QueryMenuInfo(null);
            var sb = new StringBuilder();
            // Slashes are stripped from Page_Url before comparing, so /Intro.aspx matches the
            // request file name Intro.aspx. Top-level entries (parent 0) never match.
            var menu = allmenu.Where(r => r.Page_Url.Replace("/", "") == url && r.Parent_Id != 0);
            var curparentid = 0;
            // With no match, curparentid stays 0 and the top-level entries are listed instead.
            if (menu.Count() > 0) curparentid = menu.First().Parent_Id;
            sb.Append("<ul>");
            foreach (var m in allmenu.Where(s => s.Parent_Id == curparentid))
            {
                sb.AppendFormat("<li><a href=\"{0}\">{1}</a></li>", m.Page_Url, m.Menu_Name);
            }
            sb.Append("</ul>");
            lmenu.Text = sb.ToString();
        }
    }
}
