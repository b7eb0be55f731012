/*
 * Page base class whose OnLoad override only runs the standard Page load.
 */
using System;
using System.Web;

namespace Raltabex.Web.Admins
{
  public  class PageBase : System.Web.UI.Page
  {
     protected override void OnLoad(EventArgs e)
      {
          base.OnLoad(e);
          
      }

   
      private void CheckLogin()
      {
         
      } 
  }
}
