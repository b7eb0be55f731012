/*
 * Lets an admin edit one stored content page, looked up by a fixed page name. On first load the
 * stored content is copied into the hf_contentinit hidden field. On save, the hfContent hidden
 * field is checked, written back through PageInfoManager.Update and the initial field is bound
 * again.
 */
using System;
using Raltabex.Biz;
using Raltabex.Common;
using Raltabex.Model;

namespace Raltabex.Web.Admins
{
    public partial class EditJobNotes : System.Web.UI.Page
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
            // GetModel is keyed by the page name, the same key SaveInfo writes with. A null result
            // leaves the hidden field with the value it already had.
            var pageInfo = ManagerBase<PageInfoManager>.Instance.GetModel("应聘须知");
            if (pageInfo != null)
            {
                this.hf_contentinit.Value = pageInfo.Page_Content;
            }
        }

        /// <summary>
        /// 检查输入
        /// </summary>
        /// <returns></returns>
        private string CheckInput()
        {
            string msg = string.Empty;
            // Whitespace-only content counts as empty. An empty return string means the input
            // passed.
            if (hfContent.Value.Trim().Length == 0)
            {
                msg = "请输入内容";
            }
            return msg;
        }

        /// <summary>
        /// 保存信息
        /// </summary>
        private void SaveInfo()
        {
            // Only the name and the content are set on the new object, so the update is tied to
            // the same fixed page name that BindData reads.
            var pageInfo = new page_info();
            pageInfo.Page_Name = "应聘须知";
            pageInfo.Page_Content = this.hfContent.Value;
            if (ManagerBase<PageInfoManager>.Instance.Update(pageInfo))
            {
                Util.PageAlert("保存信息成功");
            }
            else
            {
                Util.PageAlert("对不起,保存信息失败,请稍后重试");
            }
            // The data is bound again after both success and failure, so the initial field shows
            // the stored content rather than the posted value.
            this.BindData();
        }

        #region events
        /// <summary>
        /// 保存内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            string msg = this.CheckInput();
            if (msg.Length > 0)
            {
                Util.PageAlert(msg);
            }
            else
            {
                this.SaveInfo();
            }
        }
        #endregion
    }
}
