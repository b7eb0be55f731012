/*
 * Admin page for products of the Dumpling type. BindData lists those products, ordered by Sort_Id,
 * in the r_products repeater. An upload validates the form and saves a full-size and a small image
 * under the site root with unique names. It then adds a product_info row and binds the list again.
 * The delete link passes the product id from its CommandArgument and the site's physical root to
 * ProductInfoManager.Delete.
 */
using System;
using System.IO;
using Raltabex.Biz;
using Raltabex.Common;
using Raltabex.Common.Extension;
using Raltabex.Model;

namespace Raltabex.Web.Admins
{
    public partial class ManagerDumplings : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            // The filter is a where-clause string built from the enum's integer value, and
            // "Sort_Id" names the ordering column.
            var pindata = ManagerBase<ProductInfoManager>.Instance.QueryProductInfo(string.Format("Product_Type={0}",(int)AppEnum.ProductType.Dumpling),"Sort_Id");

            this.r_products.DataSource = pindata;
            this.r_products.DataBind();
        }

        /// <summary>
        /// 检查输入
        /// </summary>
        /// <returns></returns>
        private string CheckInput()
        {
            string msg = string.Empty;
            // The first failing check sets the message. The integer format of the sort number is
            // checked last, so a blank sort number reports the missing-value message rather than
            // the format one.
            if (this.txtSortId.Text.Trim().Length == 0)
            {
                msg = "请输入排序号";
            }
            else if (this.txtPictureDes.Text.Trim().Length == 0)
            {
                msg = "请输入图片描述";
            }
            else if (this.FileUpload.Value.Trim().Length == 0 || this.FileUploadMin.Value.Trim().Length==0)
            {
                msg = "请选择要上传的图片";
            }
            else if (!Util.IsPictureFile(this.FileUpload.Value) || !Util.IsPictureFile(this.FileUploadMin.Value))
            {
                msg = "上传文件扩展名是不允许的扩展名";
            }
            else if (!Util.IsInteger(this.txtSortId.Text.Trim()))
            {
                msg = "请输入正确的排序号";
            }
            return msg;
        }

        /// <summary>
        /// 保存图片
        /// </summary>
        private void SavePicture()
        {
            product_info pic = new product_info();
            pic.Create_Time = DateTime.Now;
            pic.Last_Change_Time = pic.Create_Time;
            pic.Picture_Desc = this.txtPictureDes.Text.Trim();
            // Each stored path is a folder name, a fresh GUID, an underscore and the uploaded file
            // name. Path.GetFileName drops the client directory, so C:\pics\a.jpg becomes
            // PictureMin/<guid>_a.jpg, and two uploads of a.jpg get different paths.
            pic.Picture_Min_Path = string.Format("PictureMin/{0}_{1}", Guid.NewGuid().ToString(), Path.GetFileName(this.FileUploadMin.PostedFile.FileName));
            pic.Picture_Path = string.Format("Picture/{0}_{1}", Guid.NewGuid().ToString(), Path.GetFileName(this.FileUpload.PostedFile.FileName));
            pic.Product_Type = (int)AppEnum.ProductType.Dumpling;
            pic.Product_Type_Desc = AppEnum.GetProductType((int)AppEnum.ProductType.Dumpling);
            // CheckInput has already confirmed that the text is an integer before TryInt converts
            // it.
            pic.Sort_Id = this.txtSortId.Text.TryInt();
            // The physical site root is joined to each relative path with a backslash, so the
            // files land in the Picture and PictureMin folders under the root.
            string physicalPath = Server.MapPath("~/");
            // A file is written only when nothing exists at its path. The database row is added
            // whether or not either file was written.
            if (!File.Exists(string.Format("{0}\\{1}", physicalPath, pic.Picture_Path)))
            {
                this.FileUpload.PostedFile.SaveAs(string.Format("{0}\\{1}", physicalPath, pic.Picture_Path));
            }

            if (!File.Exists(string.Format("{0}\\{1}", physicalPath, pic.Picture_Min_Path)))
            {
                this.FileUploadMin.PostedFile.SaveAs(string.Format("{0}\\{1}", physicalPath, pic.Picture_Min_Path));
            }

            // A return value above zero from Add counts as success.
            if (ManagerBase<ProductInfoManager>.Instance.Add(pic) > 0)
            {
                Util.PageAlert("保存成功");
            }
            else
            {
                Util.PageAlert("对不起,保存失败");
            }
            // The list is bound again after either outcome, so a new row shows at once.
            BindData();
        }

        #region events
        /// <summary>
        /// 删除上传图片信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnDel_Click(object sender, EventArgs e)
        {
            // The clicked LinkButton's CommandArgument holds the product id. The physical root
            // goes with it, and the list is bound again only when Delete succeeds.
            if (Raltabex.Biz.ManagerBase<ProductInfoManager>.Instance.Delete(((System.Web.UI.WebControls.LinkButton)sender).CommandArgument.TryInt(), Server.MapPath("~/")))
            {
                BindData();
                Util.PageAlert("删除成功");
            }
            else
            {
                Util.PageAlert("对不起,删除失败");
            }
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void FileUpload_Click(object sender, EventArgs e)
        {
            string msg = this.CheckInput();
            if (msg.Length > 0)
            {
                Util.PageAlert(msg);
            }
            else
            {
                this.SavePicture();
            }
        }
        #endregion
    }
}
