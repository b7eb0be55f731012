/*
 * Moon-cake gallery built the same way on every GET. SetContent takes the title from the page_info
 * matching this file name, orders moon-cake products by Sort_Id and selects the one given by pid.
 * It then fills the large photo and description, a strip of at most four thumbnails placed
 * according to the action value, two scroll arrows, and Back and Next links, all pointing back to
 * MoonCake.aspx.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Raltabex.Biz;
using Raltabex.Model;
using System.IO;
using System.Text;
using Raltabex.Common;
using Raltabex.Common.Extension;

namespace Raltabex.Web
{
    public partial class MoonCake : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetContent();
            }
        }
        #region 页面方法

        /// <summary>
        /// 绑定内容
        /// </summary>
        void SetContent()
        {
            int itemCount = 4;//每页显示的图片数量

            string curPageName = Path.GetFileName(Request.Url.AbsolutePath);
            // Doubling single quotes keeps the file name inside the quoted filter. A missing title
            // stops rendering before any product is loaded.
            var titleList = PageInfoManager.Instance.QueryPageInfo(string.Format("Page_Url='{0}'", curPageName.Replace("'", "''")));
            if (titleList == null || titleList.Count == 0)
            {
                lcontenttitle.Text = "未知标题";
                return;
            }
            page_info title = titleList.First();
            lcontenttitle.Text = title.Page_Title;


            var picid = Request["pid"].TryInt();
            int action = Request["action"].TryInt();

            // If the result is not a List, the as cast yields null, which is then treated as no
            // products.
            var picList = ProductInfoManager.Instance.QueryProductInfo(string.Format("Product_Type={0}", (int)AppEnum.ProductType.MoonCake)) as List<product_info>;
            if (picList == null || picList.Count == 0)
            {
                lcontenttitle.Text = "未知标题";
                return;
            }

            var orderList = picList.OrderBy(s => s.Sort_Id).ToList();

            var picCur = orderList.Where(s => s.Product_Id == picid);
            // When pid is absent or unknown, the first item by Sort_Id becomes current.
            if (picCur == null || picCur.Count() == 0)
            {
                picCur = new List<product_info> { orderList.First() };
            }

            var pic = picCur.First();
            // This value equals the id attribute given to that item's thumbnail anchor below.
            hf_curpic.Value = "pic" + pic.Product_Id.ToString();

            lpicInfo.Text = pic.Picture_Desc;
            lphoto.Text = String.Format("<img id=\"big_photo\" alt=\"\" src=\"{0}\"/>", pic.Picture_Path);
            //构造滚动图片列表
            StringBuilder picmin = new StringBuilder();
            picmin.Append("<ul>");

            int firstIndex = orderList.IndexOf(pic);

            //根据操作要求，确定picmin显示列表的位置
            if (action == 0)//进入初始状态，让当前选中的图片显示 在picmin的中间
            {
                // This centres the current item. For example, index 6 with itemCount 4 gives a
                // start of 4, so the strip shows 4 to 7 with the current item in the third slot.
                firstIndex -= itemCount / 2;
            }
            else if (action == 1)//向左滚动一行
            {
                // Used with the left arrow, whose pid is the strip's first item, so the strip
                // moves four places back.
                firstIndex -= itemCount;
            }
            else if (action == 2)//向右滚动一行
            {
                // Used with the right arrow, whose pid is the strip's last item, so the strip
                // starts just after it. With eight items, window 2 to 5 gives 6, which the end
                // clamp turns into 4, showing 4 to 7.
                firstIndex++;
            }

            //确定列表的开始位置
            if (firstIndex + itemCount > orderList.Count)
                firstIndex = orderList.Count - itemCount;

            // This runs after the end clamp, so with fewer than four items the start ends at 0 and
            // the whole list shows.
            if (firstIndex < 0)
                firstIndex = 0;

            //构造滚动图片列表的向左滚动
            if (firstIndex < orderList.Count)
                lrollL.Text = string.Format("<a href=\"MoonCake.aspx?pid={0}&action=1\"></a>", orderList[firstIndex].Product_Id);

            // The loop reads `i++ < itemCount`, giving four passes at most, and it ends early at
            // the list end. firstIndex1 finishes one past the last thumbnail, and the decrement
            // that follows points it at that thumbnail for the right arrow.
            int firstIndex1 = firstIndex;
            //显示滚动图片列表
            for (int i = 0; i++ < itemCount && firstIndex1 < orderList.Count; firstIndex1++)
            {

                picmin.AppendFormat("<li><a href=\"MoonCake.aspx?pid={0}\" id=\"pic{0}\"><img height=\"93\" src=\"/PictureMin/{1}\" alt=\"\" /></a></li>",
                    orderList[firstIndex1].Product_Id, Path.GetFileName(orderList[firstIndex1].Picture_Min_Path));

            }

            //构造滚动图片列表的向右滚动
            firstIndex1--;
            lrollR.Text = string.Format("<a href=\"MoonCake.aspx?pid={0}&action=2\"></a>", orderList[firstIndex1].Product_Id);

            picmin.Append("</ul>");
            lpicmin.Text = picmin.ToString();


            //构造向上翻页
            var backList = orderList.Where(s => s.Sort_Id < pic.Sort_Id);
            // Back takes the largest lower Sort_Id and Next the smallest higher one. Items with an
            // equal Sort_Id are skipped by both links.
            if (backList != null && backList.Count() > 0)
            {
                lBack.Text = string.Format("<a id=\"Back\" href=\"MoonCake.aspx?pid={0}\"></a>", backList.OrderByDescending(s => s.Sort_Id).First().Product_Id);
            }
            //构造向下翻页
            var nextList = orderList.Where(s => s.Sort_Id > pic.Sort_Id);
            if (nextList != null && nextList.Count() > 0)
            {
                lNext.Text = string.Format("<a id=\"Next\" href=\"MoonCake.aspx?pid={0}\"></a>", nextList.OrderBy(s => s.Sort_Id).First().Product_Id);
            }
        }
        #endregion
    }
}
