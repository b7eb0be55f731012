/*
 * Admin form that creates or edits a company news item. When the query string carries nid, the
 * first load fills the title box and seeds the editor's initial-content field from the stored
 * item. On save, CheckInput must return an empty string before SaveNews runs. SaveNews chooses add
 * or update from the parsed id and reports the outcome with a page alert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Raltabex.Biz;
using Raltabex.Model;
using Raltabex.Common;
using Raltabex.Common.Extension;

namespace Raltabex.Web.Admins
{
    /// <summary>
    /// 添加公司新闻
    /// </summary>
    public partial class AddCompanyNews : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first GET that carries an id loads stored values; on postback the controls
            // keep what the user submitted.
            if (!IsPostBack && Request["nid"] != null)
            {
                this.BindData();
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            int nid = Request["nid"].TryInt();
            var model = ManagerBase<NewsCenterManager>.Instance.GetModel(nid);
            // The model's properties are read without a null check, so the id must name an
            // existing item.
            this.txtNew_Title.Text = model.New_Title;
            // Stored content goes into hf_contentinit, the editor's seed value, while saving reads
            // hfNew_Content instead.
            this.hf_contentinit.Value = model.New_Content;
        }


        /// <summary>
        /// 检查输入
        /// </summary>
        /// <returns></returns>
        private string CheckInput()
        {
            // Rules run in order and only the first failing rule's message is returned; an empty
            // result means the input is valid.
            string errmsg = string.Empty;
            if (this.txtNew_Title.Text.Trim().Length == 0)
                errmsg = "请输入标题";
            else if (this.hfNew_Content.Value.Trim().Length == 0)
                errmsg = "请输入内容";
            return errmsg;
        }

        /// <summary>
        /// 保存新闻信息
        /// </summary>
        private void SaveNews()
        {
            int nid = Request["nid"].TryInt();
            // A fresh model is built for both add and update, so Create_Time is also set to the
            // current time on an update.
            var model = new news_center();
            model.Create_Time = DateTime.Now;
            model.Last_Change_Time = model.Create_Time;
            model.New_Author = System.Web.HttpContext.Current.User.Identity.IsAuthenticated ? System.Web.HttpContext.Current.User.Identity.Name : "unknow";
            model.New_Content = this.hfNew_Content.Value;
            model.New_Title = this.txtNew_Title.Text.Trim();
            model.New_Type = (int)AppEnum.NewType.CompanyNew;
            model.New_Center_Id = nid;
            // An id that parses to 0 means a new item; any other value updates the item with that
            // id.
            if (nid == 0)
            {
                if (ManagerBase<NewsCenterManager>.Instance.Add(model) > 0)
                {
                    // After an add, the submitted content is copied back to the seed field so the
                    // editor still shows it, because BindData has no id to reload from.
                    this.hf_contentinit.Value = this.hfNew_Content.Value;
                    Util.PageAlert("保存信息成功");
                }
                else
                {
                    Util.PageAlert("对不起,保存信息失败,请稍后重试");
                }
            }
            else
            {
                if (ManagerBase<NewsCenterManager>.Instance.Update(model))
                {
                    // After an update, the form is reloaded from the store so it shows what was
                    // saved.
                    this.BindData();
                    Util.PageAlert("更新信息成功");
                }
                else
                {
                    Util.PageAlert("对不起,更新信息失败,请稍后重试");
                }
            }
        }


        protected void btnSave_Click(object sender, EventArgs e)
        {
            var output = this.CheckInput();
            if (output.Length > 0)
            {
                Util.PageAlert(output);
                return;
            }
            this.SaveNews();
        }

    }


}
