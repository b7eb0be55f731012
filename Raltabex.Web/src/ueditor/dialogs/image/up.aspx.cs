/*
 * Accepts one image uploaded from the editor's image dialog and stores it on disk. The first
 * posted file must pass the picture-extension check and a size limit. It is then saved under a
 * per-month folder with a timestamp name, and the response is a script that passes the resolved
 * URL to the parent frame and moves to upload.aspx. Any rejection or failed save alerts and
 * redirects to upload.aspx instead.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Raltabex.Common;

namespace Raltabex.Web.ueditor.dialogs.image
{
    public partial class up : System.Web.UI.Page
    {
        //上传文件路径
        private string uploadPath = "uploadfiles/";
        //上传文件的大小  
        private int fileSize = 1000;  
        /// <summary>
        /// Only Request.Files[0] is handled. fileSize is in kilobytes, so 1000 × 1024 = 1,024,000
        /// bytes is the largest accepted ContentLength.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //获取上传文件 
            HttpPostedFile imgFile = Request.Files[0];
            // The lowercased original extension is kept for the saved file name.
            string fileExt = System.IO.Path.GetExtension(imgFile.FileName).ToLower();
            //检查文件扩展名是否合法  
            if (Util.IsPictureFile(imgFile.FileName))
            {
                //检查文件大小是否合法 
                if (fileSize * 1024 >= imgFile.ContentLength)
                {
                    try
                    {
                        //保存文件的文件夹名称 
                        string dirName = uploadPath + System.DateTime.Now.ToString("yyyy-MM");
                        // The name has ten-thousandth-of-a-second precision. The folder is created
                        // below before SaveAs, which cannot write into a missing folder.
                        string newName = System.DateTime.Now.ToString("yyyyMMddHHmmssffff");
                        string fileurl = "~/" + dirName + "/" +newName + fileExt;//如果上传的时候，是case-3.jpg  上传成功后是201211259310.jpg
                        //判断uploadfiles文件夹下的当月文件夹是否存在
                        if (!System.IO.Directory.Exists(Server.MapPath("~/" + dirName))) //如果不存在则新建该文件夹
                            System.IO.Directory.CreateDirectory(Server.MapPath("~/" + dirName));
                        //保存文件文件夹路径和文件，根据上面的文件夹路径入待保存文件得路径根目录。
                        imgFile.SaveAs(Server.MapPath(fileurl));
                        
                        //输出文件上传成功后以iframe形式返回的javacript代码，其中的path就是文件的url
                        Response.Write("<script type='text/javascript'>parent.reloadImg('" + this.Page.ResolveUrl(fileurl) +
                                    "');location.href='upload.aspx?url=" + this.Page.ResolveUrl(fileurl) + "';</script>");
                    }
                    catch (Exception)
                    {
                        // Folder creation, saving and writing the script all run inside the try,
                        // so any exception there ends in this alert and redirect.
                        Util.PageAlertAndRedirectTo("上传文件失败。","upload.aspx");
                    }
                }
                else
                {
                    Util.PageAlertAndRedirectTo("上传文件大小超过限制。","upload.aspx");
                }
            }
            else
            {
                Util.PageAlertAndRedirectTo("上传文件扩展名是不允许的扩展名。","upload.aspx");
            }
        }
    }
}
