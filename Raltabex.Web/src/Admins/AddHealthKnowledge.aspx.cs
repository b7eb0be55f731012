/*
 * Admin form that creates or edits one health-knowledge news_center record, chosen by the nid
 * query value. On first load BindData copies that record's title and content into the form. On
 * save, btnSave_Click runs CheckInput and calls SaveNews only when no message comes back. SaveNews
 * adds a record when nid is 0 and otherwise updates the record with that id.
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
    public partial class AddHealthKnowledge : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without nid there is nothing to load, so the form starts empty. Skipping postbacks
            // keeps the user's edits from being overwritten by stored values.
            if (!IsPostBack && Request["nid"] != null)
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
            int nid = Request["nid"].TryInt();

            news_center news = ManagerBase<NewsCenterManager>.Instance.GetModel(nid);
            txtNew_Title.Text = news.New_Title;
            // Stored content is written to hf_contentinit, while CheckInput and SaveNews read the
            // posted content from hfNew_Content.
            hf_contentinit.Value = news.New_Content;
        }
        /// <summary>
        /// 检查页面输入
        /// </summary>
        /// <returns></returns>
        string CheckInput()
        {
            // An empty string means the input is valid. Otherwise it is the message of the first
            // failing check, title before content, so only one message is shown.
            string ret = string.Empty;

            if (txtNew_Title.Text.Trim().Length == 0)
            {
                ret = "请输入标题";

            }
            else if (hfNew_Content.Value.Trim().Length == 0)
            {
                ret = "请输入内容";
            }
            return ret;
        }

        /// <summary>
        /// 保存健康知识
        /// </summary>
        void SaveNews()
        {
            int nid = Request["nid"].TryInt();

            news_center model = new news_center();
            model.Create_Time = DateTime.Now;
            // Both timestamps get the same instant, for an update as well as an add.
            model.Last_Change_Time = model.Create_Time;
            model.New_Author = HttpContext.Current.User.Identity.IsAuthenticated ? HttpContext.Current.User.Identity.Name : "unknow";
            model.New_Content = hfNew_Content.Value;
            model.New_Title = txtNew_Title.Text.Trim();
            model.New_Type = (int)AppEnum.NewType.HealthKnowledge;
            // New_Center_Id carries nid, so the branch below adds on 0 and otherwise updates the
            // record with that id.
            model.New_Center_Id = nid;

            if (nid == 0)
            {
                if (ManagerBase<NewsCenterManager>.Instance.Add(model) > 0)
                {
                    // After an add, the posted content is copied into hf_contentinit so the
                    // re-rendered page keeps it. The update branch reloads it from the store
                    // through BindData instead.
                    hf_contentinit.Value = hfNew_Content.Value;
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
                    BindData();
                    Util.PageAlert("更新信息成功");
                }
                else
                {
                    Util.PageAlert("对不起,更新信息失败,请稍后重试");
                }
            }

        }
        #endregion

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // A non-empty message aborts the save and is shown as an alert.
            string ret = CheckInput();
            if (ret.Length > 0)
            {
                Util.PageAlert(ret);
                return;
            }
            SaveNews();
        }
    }
}
