/*
 * Public gallery of New Year products: one large picture with its description, a strip of up to
 * four thumbnails, scroll links and previous/next links. SetContent finds the title by file name,
 * loads the New Year products, sorts them by Sort_Id and picks the one named by pid. The action
 * value decides where the strip starts relative to that picture. The scroll links reload the page
 * with an edge thumbnail as pid and action 1 or 2.
 */
using System;
using Raltabex.Common.Extension;
using Raltabex.Biz;
using Raltabex.Model;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Raltabex.Common;

namespace Raltabex.Web
{
    public partial class NewYear : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if(!IsPostBack)
            {
                SetContent();
            }
        }
        private void SetContent()
        {
            // count is the strip length in thumbnails.
            int count = 4;
            string url = Path.GetFileName(Request.Url.AbsolutePath);
            var pages = ManagerBase<PageInfoManager>.Instance.QueryPageInfo(string.Format("Page_Url='{0}'", url.Replace("'", "''")));
            if (pages == null || pages.Count == 0)
            {
                this.lcontenttitle.Text = "未知标题";
            }
            else
            {
                var page = pages.First();
                this.lcontenttitle.Text = page.Page_Title;
                int picid = Request["pid"].TryInt();
                int action = Request["action"].TryInt();
                // The as-cast gives null for a result that is not a List<product_info>, and that
                // case shows the placeholder title.
                var products = ManagerBase<ProductInfoManager>.Instance.QueryProductInfo(string.Format("Product_Type={0}", (int)AppEnum.ProductType.NewYear)) as List<product_info>;
                if (products == null || products.Count == 0)
                {
                    this.lcontenttitle.Text = "未知标题";
                }
                else
                {
                    var sortproducts = products.OrderBy(s => s.Sort_Id).ToList();
                    var pictures = sortproducts.Where(s => s.Product_Id == picid);
                    product_info pic;
                    // A missing or unmatched pid falls back to the product with the lowest
                    // Sort_Id.
                    if (pictures == null || pictures.Count() == 0)
                    {
                        pic = sortproducts.First();
                    }
                    else
                    {
                        pic = pictures.First();
                    }
                    hf_curpic.Value = "pic" + pic.Product_Id;
                    this.lpicInfo.Text = pic.Picture_Desc;
                    this.lphoto.Text = string.Format("<img id=\"big_photo\" alt=\"\" src=\"{0}\"/>", pic.Picture_Path);
                    StringBuilder builder = new StringBuilder();
                    builder.Append("<ul>");
                    // first is the strip's start index. Action 0 centres the picture, action 1
                    // goes a full strip back, action 2 starts just after it, and any other value
                    // leaves the picture first. With 10 items and the picture at index 5, action 0
                    // gives 3, action 1 gives 1 and action 2 gives 6.
                    int first = sortproducts.IndexOf(pic);
                    if (action == 0)
                    {
                        first = first - count / 2;
                    }
                    else if (action == 1)
                    {
                        first = first - count;
                    }
                    else if (action == 2)
                    {
                        first = first + 1;
                    }
                    // The strip is pulled back to end at the last item, then floored at 0. With 10
                    // items and first at 8, first becomes 6; with 3 items, 3 - 4 = -1 becomes 0.
                    if (first + count > sortproducts.Count) first = sortproducts.Count - count;
                    if (first < 0) first = 0;
                    // The left scroll link carries the strip's first product with action 1, so the
                    // next load shows the strip before it.
                    if(first < sortproducts.Count)
                        this.lrollL.Text = string.Format("<a href=\"NewYear.aspx?pid={0}&action=1\"></a>",sortproducts[first].Product_Id);
                    int i = first, p = 0;
                    // p counts the thumbnails written and i walks the list, so the loop stops
                    // after count items or at the end and leaves i one past the last one written.
                    // Thumbnail URLs use /PictureMin/ plus the stored file name.
                    for (; p++ < count && i < sortproducts.Count; i++)
                    {
                        builder.AppendFormat("<li><a href=\"NewYear.aspx?pid={0}\" id=\"pic{0}\"><img height=\"93\" src=\"/PictureMin/{1}\" alt=\"\" /></a></li>", sortproducts[i].Product_Id, Path.GetFileName(sortproducts[i].Picture_Min_Path));
                    }
                    // i_end is the last thumbnail shown. With action 2 the next strip starts just
                    // after it.
                    var i_end = i - 1;
                    this.lrollR.Text = string.Format("<a href=\"NewYear.aspx?pid={0}&action=2\"></a>", sortproducts[i_end].Product_Id);
                    builder.Append("</ul>");
                    this.lpicmin.Text = builder.ToString();
                    // Back and next go to the nearest lower and higher Sort_Id, not the list
                    // neighbours, so products sharing the current Sort_Id are skipped. At either
                    // end the link is left unset.
                    var lastpics = sortproducts.Where(s => s.Sort_Id < pic.Sort_Id);
                    if (lastpics != null && lastpics.Count() > 0)
                    {
                        var last = lastpics.OrderByDescending(s => s.Sort_Id).First();
                        this.lBack.Text = string.Format("<a id=\"Back\" href=\"NewYear.aspx?pid={0}\"></a>", last.Product_Id);
                    }
                    var nextpics = sortproducts.Where(s => s.Sort_Id > pic.Sort_Id);
                    if (nextpics != null && nextpics.Count() > 0)
                    {
                        var next = nextpics.OrderBy(s => s.Sort_Id).First();
                        this.lNext.Text = string.Format("<a id=\"Next\" href=\"NewYear.aspx?pid={0}\"></a>", next.Product_Id);
                    }
                }
            }
        }
    }
}
