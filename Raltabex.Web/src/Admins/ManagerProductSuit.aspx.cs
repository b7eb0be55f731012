/*
 * Admin page that lists products of the suit type and adds or deletes them. Each add takes two
 * image uploads, a full picture and a smaller one, saves both under the site root with unique file
 * names, and then stores a product record that points at them. Validation in CheckInput must pass
 * before SavePicture runs. The list is rebound after every add and after a successful delete.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Raltabex.Common;
using Raltabex.Common.Extension;
using System.IO;
using Raltabex.Biz;
using Raltabex.Model;

namespace Raltabex.Web.Admins
{
    /// <summary>
    /// 管理成套设备
    /// </summary>
    public partial class ManagerProductSuit : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.BindData();
            }
        }

        /// <summary>
        /// 绑定数据列表
        /// </summary>
        private void BindData()
        {
            // Filters by the suit type's integer value and orders the results by Sort_Id.
            var list = ManagerBase<ProductInfoManager>.Instance.QueryProductInfo(string.Format("Product_Type={0}", (int)AppEnum.ProductType.Suit), "Sort_Id");
            this.r_products.DataSource = list;
            this.r_products.DataBind();
        }

        /// <summary>
        /// 检查输入
        /// </summary>
        /// <returns></returns>
        private string CheckInput()
        {
            string errmsg = string.Empty;
            // The first failing rule wins; the integer check on the sort number comes last, after
            // both file checks.
            if (this.txtSortId.Text.Trim().Length == 0)
                errmsg = "请输入排序号";
            else if (this.txtPictureDes.Text.Trim().Length == 0)
                errmsg = "请输入图片描述";
            else if (this.FileUpload.Value.Trim().Length == 0 || this.FileUploadMin.Value.Trim().Length == 0)
                errmsg = "请选择要上传的图片";
            else if (!Util.IsPictureFile(this.FileUpload.Value) || !Util.IsPictureFile(this.FileUploadMin.Value))
                errmsg = "上传文件扩展名是不允许的扩展名";
            else if (!Util.IsInteger(this.txtSortId.Text.Trim()))
                errmsg = "请输入正确的排序号";
            return errmsg;
        }

        /// <summary>
        /// 保存图片信息
        /// </summary>
        private void SavePicture()
        {
            var model = new product_info();
            model.Create_Time = DateTime.Now;
            model.Last_Change_Time = model.Create_Time;
            model.Picture_Desc = this.txtPictureDes.Text.Trim();
            // Each stored path gets its own new Guid prefix plus the client file name reduced to
            // its last segment, so two uploads of the same file never share a name. For example,
            // a.jpg is stored as PictureMin/ followed by a guid, an underscore and a.jpg.
            model.Picture_Min_Path = string.Format("PictureMin/{0}_{1}", Guid.NewGuid().ToString(), Path.GetFileName(this.FileUploadMin.PostedFile.FileName));
            model.Picture_Path = string.Format("Picture/{0}_{1}", Guid.NewGuid().ToString(), Path.GetFileName(this.FileUpload.PostedFile.FileName));
            model.Product_Type = (int)AppEnum.ProductType.Suit;
            model.Product_Type_Desc = AppEnum.GetProductType((int)AppEnum.ProductType.Suit);
            model.Sort_Id = this.txtSortId.Text.TryInt();
            var path = Server.MapPath("~/");
            // A file is written only if nothing exists at that path; with a fresh Guid in the
            // name, the check normally finds nothing.
            if (!File.Exists(string.Format("{0}\\{1}", path, model.Picture_Path)))
            {
                this.FileUpload.PostedFile.SaveAs(string.Format("{0}\\{1}", path, model.Picture_Path));
            }
            if (!File.Exists(string.Format("{0}\\{1}", path, model.Picture_Min_Path)))
            {
                this.FileUploadMin.PostedFile.SaveAs(string.Format("{0}\\{1}", path, model.Picture_Min_Path));
            }
            // Both image files are written to disk before the record is added.
            if (ManagerBase<ProductInfoManager>.Instance.Add(model) > 0)
            {
                Util.PageAlert("保存成功");
            }
            else
            {
                Util.PageAlert("对不起,保存失败");
            }
            // Rebinds whatever the outcome, so the list reflects what is stored.
            this.BindData();
        }


        protected void btnDel_Click(object sender, EventArgs e)
        {
            // The clicked delete LinkButton carries the product id in CommandArgument, and the
            // physical site root is passed along with it.
            int pid = ((LinkButton)sender).CommandArgument.TryInt();
            if (ManagerBase<ProductInfoManager>.Instance.Delete(pid, this.Server.MapPath("~/")))
            {
                this.BindData();
                Util.PageAlert("删除成功");
            }
            else
            {
                Util.PageAlert("对不起,删除失败");
            }
        }

        protected void FileUpload_Click(object sender, EventArgs e)
        {
            var output = this.CheckInput();
            if (output.Length > 0)
            {
                Util.PageAlert(output);
                return;
            }
            this.SavePicture();
        }
    }
}
