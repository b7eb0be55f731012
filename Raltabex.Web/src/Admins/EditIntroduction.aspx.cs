/*
 * Admin form that edits the content of one page record, identified by a fixed page name. The first
 * load seeds hf_contentinit from that record. Saving validates hfContent, updates the record and
 * then reloads the seed value.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Raltabex.Biz;
using Raltabex.Model;
using Raltabex.Common;

namespace Raltabex.Web.Admins
{
    /// <summary>
    /// 编辑公司简介
    /// </summary>
    public partial class EditIntroduction : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.BindData();
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            // This literal name is also the key in SaveInfo, and the two must stay identical. If
            // no record is found, the seed stays empty.
            var pageinfo = ManagerBase<PageInfoManager>.Instance.GetModel("千威概况");
            if (pageinfo != null)
            {
                this.hf_contentinit.Value = pageinfo.Page_Content;
            }
        }

        /// <summary>
        /// 检查输入
        /// </summary>
        /// <returns></returns>
        private string CheckInput()
        {
            string errmsg = string.Empty;
            if (this.hfContent.Value.Trim().Length == 0)
                errmsg = "请输入内容";
            return errmsg;
        }

        /// <summary>
        /// 保存信息
        /// </summary>
        private void SaveInfo()
        {
            // Only Page_Name and Page_Content are set, and the save always goes through Update,
            // never Add.
            var model = new page_info();
            model.Page_Name = "千威概况";
            model.Page_Content = this.hfContent.Value;
            if (ManagerBase<PageInfoManager>.Instance.Update(model))
            {
                Util.PageAlert("保存信息成功");
            }
            else
            {
                Util.PageAlert("对不起,保存信息失败,请稍后重试");
            }
            // Runs after either outcome, so the editor shows whatever content is stored.
            this.BindData();
        }


        protected void btnSave_Click(object sender, EventArgs e)
        {
            var output = this.CheckInput();
            if (output.Length > 0)
            {
                Util.PageAlert(output);
                return;
            }
            this.SaveInfo();
        }
    }
}
