/*
 * Shows one product of the Suit type in large size with its description, a strip of up to four
 * thumbnails, scroll arrows and previous/next links. The page record is looked up by the requested
 * file name. The product comes from the pid query value, falling back to the lowest Sort_Id when
 * pid matches nothing. The action query value moves the start of the thumbnail window, and every
 * link reloads this page with a new pid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Raltabex.Biz;
using Raltabex.Common.Extension;
using Raltabex.Model;
using MySql.Data.MySqlClient;

namespace Raltabex.Web
{
    public partial class ProductSuit : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetContent();
            }
        }

        /// <summary>
        /// 设置内容
        /// </summary>
        private void SetContent()
        {
            //图片每侧可以显示 4个
            int count = 4;
            string fileName = Path.GetFileName(Request.Url.AbsolutePath);
            var pageInfo = Raltabex.Biz.ManagerBase<PageInfoManager>.Instance.QueryPageInfo("Page_Url=@Page_Url", new MySqlParameter("@Page_Url", fileName));
            if (pageInfo == null || pageInfo.Count == 0)
            {
                this.lcontenttitle.Text = "未知标题";
            }
            else
            {
                var info = pageInfo.First<page_info>();
                this.lcontenttitle.Text = info.Page_Title;

                int picid = Request["pid"].TryInt();
                int action = Request["action"].TryInt();//向左还是向右 0是单击 1向左 2向右
                var dbpics = ManagerBase<ProductInfoManager>.Instance.QueryProductInfo(string.Format("Product_Type={0}", (int)AppEnum.ProductType.Suit)) as List<product_info>;
                if (dbpics == null || dbpics.Count == 0)
                {
                    this.lcontenttitle.Text = "未知标题";
                    return;
                }
                // Sorting by Sort_Id makes list positions, thumbnails, arrows and previous/next
                // links all follow the sort number.
                var pics =dbpics.OrderBy(s=>s.Sort_Id).ToList();
                var pictemp = pics.Where(s => s.Product_Id == picid);
                product_info pic=null;
                //页面无图片id 或者 图片id错误
                if (pictemp == null || pictemp.Count() == 0)
                {
                    pic = pics.First();
                }
                else
                {
                    pic = pictemp.First();
                }
                // Holds "pic" plus the product id, matching the id attribute given to that
                // product's thumbnail link.
                this.hf_curpic.Value ="pic"+pic.Product_Id.ToString();
                this.lpicInfo.Text = pic.Picture_Desc;
                this.lphoto.Text = string.Format("<img id=\"big_photo\" alt=\"\" src=\"{0}\"/>", pic.Picture_Path);
                StringBuilder pb_t = new StringBuilder();
                pb_t.Append("<ul>");
                //当前节点
                int curpicidx = pics.IndexOf(pic);
                if(action == 0)
                {
                    // With 10 products and the selected one at index 5, action 0 starts the window
                    // at 5-2=3, action 1 at 5-4=1 and action 2 at 6.
                    curpicidx -= count / 2;
                }
                else if (action == 1)
                {
                    curpicidx -= count;
                }
                else if(action == 2)
                {
                    curpicidx += 1;
                }

                //防止超过数量
                if (curpicidx + count > pics.Count) curpicidx = pics.Count - count;
                // Before this line, the start is moved back so that four thumbnails fit: with 10
                // products, a start of 8 becomes 6. This line then raises a negative start to 0,
                // as when 3 products give 3-4=-1.
                if (curpicidx < 0) curpicidx = 0;
               
                //左箭头
                if (curpicidx < pics.Count)
                {
                    // The left arrow reloads with the first visible product and action 1, so the
                    // next window starts four positions earlier.
                    this.lrollL.Text = string.Format("<a href=\"ProductSuit.aspx?pid={0}&action=1\"></a>", pics[curpicidx].Product_Id);
                }
                //上边 4个 product_info
                int ni = curpicidx;
                // The loop writes at most count thumbnails and stops at the end of the list. ni
                // ends one past the last thumbnail written, so the right arrow links to pics[ni -
                // 1] with action 2, and the next window starts just after it.
                int counttemp = 0;
                for (; counttemp++ < count && ni < pics.Count; ni++)
                {
                    // Thumbnails are served from /PictureMin/ using only the file-name part of
                    // Picture_Min_Path.
                    pb_t.AppendFormat("<li><a href=\"ProductSuit.aspx?pid={0}\" id=\"pic{0}\"><img height=\"93\" src=\"/PictureMin/{1}\" alt=\"\" /></a></li>", pics[ni].Product_Id, Path.GetFileName(pics[ni].Picture_Min_Path));
                }

                  //右箭头
                this.lrollR.Text = string.Format("<a href=\"ProductSuit.aspx?pid={0}&action=2\"></a>", pics[ni - 1].Product_Id);
                
                pb_t.Append("</ul>");
                this.lpicmin.Text = pb_t.ToString();


                //查看前一页
                var before = pics.Where(s => s.Sort_Id < pic.Sort_Id);
                // The previous link goes to the largest Sort_Id below the current one, and the
                // next link to the smallest above it. At either end of the list that link is not
                // written.
                if (before != null && before.Count() > 0)
                {
                    this.lBack.Text = string.Format("<a id=\"Back\" href=\"ProductSuit.aspx?pid={0}\"></a>", before.OrderByDescending(s => s.Sort_Id).First().Product_Id);
                }

                //查看后一页
                var next = pics.Where(s => s.Sort_Id > pic.Sort_Id);
                if (next != null && next.Count() > 0)
                {
                    this.lNext.Text = string.Format("<a id=\"Next\" href=\"ProductSuit.aspx?pid={0}\"></a>",next.OrderBy(s => s.Sort_Id).First().Product_Id);
                }
            }
        }
    }
}
