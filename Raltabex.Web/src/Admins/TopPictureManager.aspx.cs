/*
 * Manages the pictures listed on the home page, with BindData listing all records ordered by
 * Sort_Id in the repeater. Uploading runs CheckInput, then SavePicture writes the file under the
 * site root and adds a database record. Deleting passes the clicked row's id and the site root to
 * the manager.
 */
using System;
using Raltabex.Web.Common;
using Raltabex.Biz;
using System.IO;
using Raltabex.Model;
using System.Web.UI.WebControls;
using Raltabex.Common;
using Raltabex.Common.Extension;

namespace Raltabex.Web.Admins
{
    public partial class TopPictureManager : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            var homepagelist= ManagerBase<HomePagePictureManager>.Instance.QueryHomePagePicture(null, "Sort_Id");

            r_toppics.DataSource = homepagelist;
            r_toppics.DataBind();
        }
        
        private string CheckInput()
        {
            var err = string.Empty;
            // The sort number is tested for emptiness first but checked as an integer last, after
            // the file checks.
            if (txtSortId.Text.Trim().Length == 0)
            {
                err = "请输入排序号";
            }
            else if (txtPictureDes.Text.Trim().Length == 0)
            {
                err = "请输入图片描述";
            }
            else if (FileUpload.Value.Trim().Length == 0)
            {
                err = "请选择要上传的图片";
            }
            else if (!Util.IsPictureFile(FileUpload.Value))
            {
                err = "上传文件扩展名是不允许的扩展名";
            }
            else if (!Util.IsInteger(txtSortId.Text.Trim()))
            {
                err = "请输入正确的排序号";
            }
            

            return err;
        }

        private void SavePicture()
        {
            // 保存到数据库
            var hp = new home_page_picture();
            hp.Create_Time = System.DateTime.Now;
            hp.Last_Change_Time = hp.Create_Time;
            hp.Page_Content = "";
            hp.Picture_Des = txtPictureDes.Text.Trim();
            // GetFileName drops any client directory part, and the new GUID prefix keeps
            // same-named uploads apart: a.jpg becomes FirstPage/<guid>_a.jpg.
            hp.Picture_Path = string.Format("FirstPage/{0}_{1}", Guid.NewGuid().ToString(), System.IO.Path.GetFileName(FileUpload.PostedFile.FileName));
            // TryInt parses the sort number, which CheckInput has already required to be an
            // integer.
            hp.Sort_Id = txtSortId.Text.Trim().TryInt();

            var serverRoot = Server.MapPath("~/");
            // 保存到文件夹下
            if (!File.Exists(serverRoot+"\\" + hp.Picture_Path))
            {
                FileUpload.PostedFile.SaveAs(serverRoot + "\\" + hp.Picture_Path);
            }
            if (ManagerBase<HomePagePictureManager>.Instance.Add(hp) > 0)
            {
                Util.PageAlert("保存成功");
            }
            else
            {
                Util.PageAlert("对不起,保存失败");
            }
            // The list is rebound whatever the outcome of the insert.
            BindData();
        }


        protected void btnDel_Click(object sender, EventArgs e)
        {
            // CommandArgument carries the row's id, and the list is rebound only when the delete
            // succeeds.
            if (ManagerBase<HomePagePictureManager>.Instance.Delete(((LinkButton)sender).CommandArgument.TryInt(),Server.MapPath("~/")))
            {
                BindData();
                Util.PageAlert("删除成功");
            }
            else
            {
                Util.PageAlert("对不起,删除失败");
            }
        }

        protected void FileUpload_Click(object sender, EventArgs e)
        {
            var err = CheckInput();
            if (err.Length > 0)
            {
                Util.PageAlert(err);
                return;
            }
            SavePicture();

           
        } 
    }
}
