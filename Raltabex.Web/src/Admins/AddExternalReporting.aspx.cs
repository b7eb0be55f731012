/*
 * Edits one news record typed as an external report. On first load with a nid in the query string,
 * BindData fills the title box and copies the stored content into hf_contentinit. On Save,
 * CheckInput validates the title and the content posted back in hfNew_Content. SaveNews then
 * builds a fresh record and adds it when nid is 0, or updates record nid otherwise.
 */
using System;
using Raltabex.Biz;
using Raltabex.Model;
using Raltabex.Common;
using Raltabex.Common.Extension;

namespace Raltabex.Web.Admins
{
    public partial class AddExternalReporting : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without nid the form starts blank, and skipping BindData on postbacks keeps what the
            // user typed from being overwritten.
            if (!IsPostBack && Request["nid"] !=null)
            {
                BindData();   
            }
        }

        private void BindData()
        {
            var nid = Request["nid"].TryInt();
            var m = ManagerBase<NewsCenterManager>.Instance.GetModel(nid);
            txtNew_Title.Text = m.New_Title;
            hf_contentinit.Value = m.New_Content;
        }

        private string CheckInput()
        {
            var err = string.Empty;

            // Checks run in order and only the first failure is reported; an empty string means
            // the input is valid.
            if (txtNew_Title.Text.Trim().Length == 0)
            {
                err = "请输入标题";
            }
            else if (hfNew_Content.Value.Trim().Length == 0)
            {
                err = "请输入内容";
            }

            return err;
        }

        private void SaveNews()
        {
            var nid = Request["nid"].TryInt();
            var model=new news_center();
            model.Create_Time = System.DateTime.Now;
            model.Last_Change_Time = model.Create_Time;
            // Author is the signed-in user's name, or the literal "unknow" for anonymous requests.
            model.New_Author = System.Web.HttpContext.Current.User.Identity.IsAuthenticated ? System.Web.HttpContext.Current.User.Identity.Name : "unknow";
            model.New_Content = hfNew_Content.Value;
            model.New_Title = txtNew_Title.Text.Trim();
            model.New_Type = (int)AppEnum.NewType.ExterReport;
            model.New_Center_Id = nid;
            if (nid == 0)
            {
                if (ManagerBase<NewsCenterManager>.Instance.Add(model) > 0)
                {
                    // Copy the saved content back into hf_contentinit so the page shows it again
                    // after the postback.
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

        protected void btnSave_Click(object sender, EventArgs e)
        {
            var err = CheckInput();
            if (err.Length > 0)
            {
                Util.PageAlert(err);
                return;
            }
            SaveNews();
        }
    }
}
