/*
 * Master page for the admin area that shows the signed-in user's name and offers a sign-out link.
 */
using System;
using System.Web;
using System.Web.Security;

using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Raltabex.Web.Master
{
    public partial class Admin : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (HttpContext.Current.User.Identity.IsAuthenticated)
            {
                lusername.Text = HttpContext.Current.User.Identity.Name;
            }
        }

        protected void lbtnExit_Click(object sender, EventArgs e)
        {
            // Clears the forms-authentication ticket, then sends the browser to Default.aspx one
            // folder up.
            FormsAuthentication.SignOut();
            Response.Redirect("../Default.aspx");
        }
    }
}
