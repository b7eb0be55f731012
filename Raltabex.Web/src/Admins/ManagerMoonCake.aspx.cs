/*
 * Admin page for the moon-cake product pictures, where each product row holds a full-size image
 * path and a thumbnail path. On first load, BindData shows the products of this type in the
 * repeater. The upload click runs CheckInput and then SavePicture, which writes both files under
 * the application root, inserts the row and rebinds. Delete takes the product id from the clicked
 * link's CommandArgument and also passes the physical root to the manager.
 */
using System;
using Raltabex.Common;
using Raltabex.Model;
using Raltabex.Common.Extension;
using Raltabex.Biz;
using System.IO;

namespace Raltabex.Web.Admins
{
    public partial class ManagerMoonCake : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if(!IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            // The second argument names Sort_Id as the sort column for the list.
            var list = ManagerBase<ProductInfoManager>.Instance.QueryProductInfo(string.Format("Product_Type={0}", (int)AppEnum.ProductType.MoonCake), "Sort_Id");
            r_products.DataSource = list;
            r_products.DataBind();
        }
        /// <summary>
        /// Both file inputs must be filled and pass Util.IsPictureFile. The sort number is checked
        /// for presence first but is only checked as an integer after the file checks.
        /// </summary>
        private string CheckInput()
        {
            string check = string.Empty;
            if (txtSortId.Text.Trim().Length == 0)
            {
                check = "请输入排序号";
            }
            else if (txtPictureDes.Text.Trim().Length == 0)
            {
                check = "请输入图片描述";
            }
            else if (FileUpload.Value.Trim().Length == 0||FileUploadMin.Value.Trim().Length==0)
            {
                check = "请选择要上传的图片";
            }
            else if (!Util.IsPictureFile(FileUpload.Value) || !Util.IsPictureFile(FileUploadMin.Value))
            {
                check = "上传文件扩展名是不允许的扩展名";
            }
            else if (!Util.IsInteger(txtSortId.Text.Trim()))
            {
                check = "请输入正确的排序号";
            }
            return check;
        }
        private void SavePicture()
        {
            var pic = new product_info();
            pic.Create_Time = DateTime.Now;
            pic.Last_Change_Time = pic.Create_Time;
            pic.Picture_Desc = txtPictureDes.Text.Trim();
            // Each path gets its own new GUID in front of the posted file name, for example
            // PictureMin/<guid>_cake.jpg. Path.GetFileName drops any directory part of the
            // client's file name.
            pic.Picture_Min_Path =string.Format("PictureMin/{0}_{1}", Guid.NewGuid().ToString(), Path.GetFileName(FileUploadMin.PostedFile.FileName));
            pic.Picture_Path = string.Format("Picture/{0}_{1}", Guid.NewGuid().ToString(), Path.GetFileName(FileUpload.PostedFile.FileName));
            pic.Product_Type = (int)AppEnum.ProductType.MoonCake;
            pic.Product_Type_Desc = AppEnum.GetProductType((int)AppEnum.ProductType.MoonCake);
            pic.Sort_Id = txtSortId.Text.TryInt();
            // The row stores relative paths, and the files go to the physical application root
            // joined with those paths.
            var physicalPath = Server.MapPath("~/");
            // A file is saved only when nothing exists at its path yet. The row is inserted in
            // either case.
            if (!System.IO.File.Exists(string.Format("{0}\\{1}", physicalPath, pic.Picture_Path)))
            {
                FileUpload.PostedFile.SaveAs(string.Format("{0}\\{1}", physicalPath, pic.Picture_Path));
            }
            if (!System.IO.File.Exists(string.Format("{0}\\{1}", physicalPath, pic.Picture_Min_Path)))
            {
                FileUploadMin.PostedFile.SaveAs(string.Format("{0}\\{1}", physicalPath, pic.Picture_Min_Path));
            }

            if (ManagerBase<ProductInfoManager>.Instance.Add(pic) > 0)
            {
                Util.PageAlert("保存成功");
            }
            else
            {
                Util.PageAlert("对不起,保存失败");
            }
            // The list is rebound whether the insert succeeded or failed.
            BindData();
        }

        /// <summary>
        /// On success the list is rebound before the alert. On failure it is left unchanged.
        /// </summary>
        protected void btnDel_Click(object sender, EventArgs e)
        {
            if (ManagerBase<ProductInfoManager>.Instance.Delete(((System.Web.UI.WebControls.LinkButton)sender).CommandArgument.TryInt(), this.Server.MapPath("~/")))
            {
                this.BindData();
                Util.PageAlert("删除成功");
            }
            else
            {
                Util.PageAlert("对不起,删除失败");
            }
        }

        /// <summary>
        /// CheckInput must pass first, because SavePicture reads PostedFile from both inputs.
        /// </summary>
        protected void FileUpload_Click(object sender, EventArgs e)
        {
            var result = CheckInput();
            if (result.Length > 0)
            {
                Util.PageAlert(result);
                return;
            }
            SavePicture();
        }
    }

}
