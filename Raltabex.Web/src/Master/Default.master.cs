/*
 * Builds the site's two-level menu from all menu rows on first load. Top-level items, those with
 * MenuType.One depth, form one list in lmainmenu_top, and each of them gets a hidden list of its
 * children in lmainmenu_rbg. A running counter links the two: the n-th top link has id mmn and
 * passes n to showM, and its child list has id mbn.
 */
using System;
using System.Web.UI;
using System.Text;
using Raltabex.Biz;
using Raltabex.Model;
using System.Linq;

namespace Raltabex.Web.Master
{
    public partial class Default : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetMenu();
            }
        }
        private void SetMenu()
        {
            var sbuild = new StringBuilder();
            var sbBulid = new StringBuilder();
            // id starts at 1 and grows once per top item. A child list is written even when it is
            // empty, so mm and mb numbers always stay paired.
            int id = 1;
            var menus = ManagerBase<MenuInfoManager>.Instance.QueryMenuInfo();
            var menu_one = menus.Where(s => s.Depth == ((int)AppEnum.MenuType.One));
            sbuild.Append("<ul>");
            foreach (var first in menu_one)
            {
                sbuild.AppendFormat("<li><a id=\"mm{0}\" onmouseover=\"showM(this,{0});\" onmouseout=\"OnMouseLeft();\" href=\"{1}\" target=\"_parent\">{2}</a></li>", id, first.Page_Url, first.Menu_Name);
                // Children are taken from the full list by Parent_Id, whatever their own depth.
                var son=menus.Where(s => s.Parent_Id == first.Menu_Id);
                sbBulid.AppendFormat("<ul class=\"hide\" id=\"mb{0}\">", id);
                foreach (var m in son)
                {
                    sbBulid.AppendFormat("<li><a href=\"{0}\" target=\"_parent\">{1}</a></li>", m.Page_Url, m.Menu_Name);
                }
                sbBulid.Append("</ul>");
                id++;
            }
            sbuild.Append("</ul>");
            this.lmainmenu_top.Text = sbuild.ToString();
            this.lmainmenu_rbg.Text = sbBulid.ToString();
        }
    }
}
