/*
 * Admin form for the content of a single page_info record, keyed by the fixed page name shared by
 * BindData and SaveInfo. On first load the stored content goes into hf_contentinit. Saving checks
 * hfContent, passes a new page_info holding only that name and content to Update, alerts the
 * outcome and reloads the stored content.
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
    public partial class EditGrowthCourse : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindData();
            }
        }
        #region 页面方法

        /// <summary>
        /// 绑定
        /// </summary>
        void BindData()
        {
            page_info model = ManagerBase<PageInfoManager>.Instance.GetModel("成长历程");
            // A missing record leaves hf_contentinit empty instead of failing.
            if (model != null)
            {
                hf_contentinit.Value = model.Page_Content;
            }
        }
        /// <summary>
        /// 检查页面输入
        /// </summary>
        /// <returns></returns>
        string CheckInput()
        {
            string ret = string.Empty;

            if (hfContent.Value.Trim().Length == 0)
            {
                ret = "请输入内容";

            }
            return ret;
        }

        /// <summary>
        /// 保存成长历程
        /// </summary>
        void SaveInfo()
        {
            page_info model = new page_info();
            // This name must match the one BindData reads, because the model carries no other
            // identifying field.
            model.Page_Name = "成长历程";
            model.Page_Content = hfContent.Value;

            if (ManagerBase<PageInfoManager>.Instance.Update(model))
            {
                Util.PageAlert("保存信息成功");
            }
            else
            {
                Util.PageAlert("对不起,保存信息失败,请稍后重试");
            }
            // The reload runs after success and failure alike, so hf_contentinit ends up with the
            // stored content rather than the posted one.
            BindData();
        }
        #endregion

        protected void btnSave_Click(object sender, EventArgs e)
        {
            string ret = CheckInput();
            if (ret.Length > 0)
            {
                Util.PageAlert(ret);
                return;
            }
            SaveInfo();
        }
    }
}
