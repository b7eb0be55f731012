/*
 * Builds the home page on first load from separate sections, each writing HTML into its own
 * literal. They are the home-page picture strip, shortened intro and growth text, the ten newest
 * items of two news types, and up to nine products for each of four product types. No section
 * reads another's output, so the order of the calls in Page_Load does not change the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Raltabex.Biz;
using Raltabex.Model;
using Raltabex.Common;
using Raltabex.Common.Extension;

namespace Raltabex.Web
{
    public partial class MainPage : System.Web.UI.Page
    {
        /// <summary>
        /// The length passed to SubStringContainHtml when the intro and growth content are
        /// shortened for the home page.
        /// </summary>
        private int introStrLeng = 300;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetProductPicture();
                SetIntroContent();
                SetGrowthContent();
                SetNews();
                SetProductPics();
            }
        }

        /// <summary>
        /// 设置产品图片
        /// </summary>
        private void SetProductPicture()
        {
            StringBuilder picstr = new StringBuilder();
            // A null filter with "Sort_Id" fetches the home-page pictures ordered by sort number.
            // Each one links to HomePicture.aspx with its Home_Page_Id as pid.
            var data = Raltabex.Biz.ManagerBase<HomePagePictureManager>.Instance.QueryHomePagePicture(null, "Sort_Id");
            foreach(var item in data)
            {
                // The link target is written to an hhref attribute on the div, and the div has no
                // href of its own.
                picstr.AppendFormat("<div class=\"photo\" hhref=\"{2}\" ><img src=\"{0}\" /><span>{1}</span></div>",item.Picture_Path,item.Picture_Des,"HomePicture.aspx?pid="+item.Home_Page_Id);
            }
            this.lphotos.Text = picstr.ToString();
        }

        /// <summary>
        /// 设置新闻
        /// </summary>
        private void SetNews()
        {
            StringBuilder exterreport = new StringBuilder();
            StringBuilder news = new StringBuilder();
            // Each query asks for at most 10 items of one news type, highest New_Center_Id first.
            var reports = Raltabex.Biz.ManagerBase<NewsCenterManager>.Instance.QueryNewsCenter(10, "New_Type=" + (int)AppEnum.NewType.ExterReport, "New_Center_Id DESC");
            var companyNews = Raltabex.Biz.ManagerBase<NewsCenterManager>.Instance.QueryNewsCenter(10, "New_Type=" + (int)AppEnum.NewType.CompanyNew, "New_Center_Id DESC");
            // Both lists are wrapped in ul tags even when no items come back, so an empty news
            // type renders as an empty list.
            exterreport.Append("<ul>");
            news.Append("<ul>");
            foreach (var item in reports)
            {
                exterreport.AppendFormat("<li><a target=\"_blank\" href=\"{0}\">{1}</a></li>","News.aspx?nid="+item.New_Center_Id,item.New_Title);
            }
            foreach (var item in companyNews)
            {
                news.AppendFormat("<li><a target=\"_blank\" href=\"{0}\">{1}</a></li>", "News.aspx?nid=" + item.New_Center_Id, item.New_Title);
            }

            exterreport.Append("</ul>");
            news.Append("</ul>");
            lexterreport.Text = exterreport.ToString();
            lcompanynews.Text = news.ToString();
        }

        /// <summary>
        /// 设置简介
        /// </summary>
        private void SetIntroContent()
        {
            // The intro and growth sections each read the record whose Page_Url is the named page
            // and use only its first match.
            var pageInfo = Raltabex.Biz.ManagerBase<PageInfoManager>.Instance.QueryPageInfo((string.Format("Page_Url='{0}'", "Introduction.aspx")));
            if (pageInfo == null || pageInfo.Count == 0)
            {
                this.lqian_intro.Text = "load error...";
            }
            else
            {
                var info = pageInfo.First<page_info>();
                // The content is cut to introStrLeng (300) by a helper that takes the HTML into
                // account. A missing record shows "load error..." instead.
                this.lqian_intro.Text = Util.SubStringContainHtml(info.Page_Content, introStrLeng);
            }
        }

        /// <summary>
        /// 设置成长历程
        /// </summary>
        private void SetGrowthContent()
        {
            var pageInfo = Raltabex.Biz.ManagerBase<PageInfoManager>.Instance.QueryPageInfo((string.Format("Page_Url='{0}'", "GrowthCourse.aspx")));
            if (pageInfo == null || pageInfo.Count == 0)
            {
                this.lqian_growth.Text = "load error...";
            }
            else
            {
                var info = pageInfo.First<page_info>();
                this.lqian_growth.Text = Util.SubStringContainHtml(info.Page_Content, introStrLeng);
            }
        }

        private void SetProductPics()
        {
            int pidCount = 9;
            // All products are fetched once with an empty filter and then split by type in memory.
            // The as-cast gives null when the result is not a List, and then none of the product
            // literals is set.
            List<product_info> products = ManagerBase<ProductInfoManager>.Instance.QueryProductInfo("") as List<product_info>;
            if(products != null && products.Count > 0)
            {
                // Each type block filters by Product_Type, orders by Sort_Id and takes the first
                // pidCount (9). It renders each image and description, linked to that type's
                // detail page with pid set to the product id. With 12 products of a type, the nine
                // with the lowest sort numbers are shown.
                var mooncakes = products.Where(s => s.Product_Type == (int)AppEnum.ProductType.MoonCake);
                // The literal is set even when no product has this type; in that case it becomes
                // an empty string.
                if(mooncakes !=null || mooncakes.Count() > 0)
                {
                    mooncakes = mooncakes.OrderBy(s => s.Sort_Id).Take(pidCount);
                    StringBuilder pb = new StringBuilder();
                    foreach(var p in mooncakes )
                    {
                        pb.AppendFormat("<dl><dd><a target=\"_blank\" href=\"MoonCake.aspx?pid={2}\"><img alt=\"\" src=\"{0}\" /></a></dd><dt>{1}</dt></dl>",
                            p.Picture_Path, p.Picture_Desc,p.Product_Id);
                    }
                    this.lmooncake.Text = pb.ToString();
                }

                // The same pattern for dumplings, linking to Dumplings.aspx.
                var dumplings = products.Where(s => s.Product_Type == (int)AppEnum.ProductType.Dumpling);
                if (dumplings != null || dumplings.Count() > 0)
                {
                    dumplings = dumplings.OrderBy(s => s.Sort_Id).Take(pidCount);
                    StringBuilder pb = new StringBuilder();
                    foreach (var p in dumplings)
                    {
                        pb.AppendFormat("<dl><dd><a target=\"_blank\" href=\"Dumplings.aspx?pid={2}\"><img alt=\"\" src=\"{0}\" /></a></dd><dt>{1}</dt></dl>",
                            p.Picture_Path, p.Picture_Desc, p.Product_Id);
                    }
                    this.lDumpling.Text = pb.ToString();
                }

                // The same pattern for the NewYear type, linking to NewYear.aspx.
                var newyear = products.Where(s => s.Product_Type == (int)AppEnum.ProductType.NewYear);
                if (newyear != null || newyear.Count() > 0)
                {
                    newyear = newyear.OrderBy(s => s.Sort_Id).Take(pidCount);
                    StringBuilder pb = new StringBuilder();
                    foreach (var p in newyear)
                    {
                        pb.AppendFormat("<dl><dd><a target=\"_blank\" href=\"NewYear.aspx?pid={2}\"><img alt=\"\" src=\"{0}\" /></a></dd><dt>{1}</dt></dl>",
                            p.Picture_Path, p.Picture_Desc, p.Product_Id);
                    }
                    this.lNewYear.Text = pb.ToString();
                }

                // The same pattern for the Suit type, linking to ProductSuit.aspx.
                var suit = products.Where(s => s.Product_Type == (int)AppEnum.ProductType.Suit);
                if (suit != null || suit.Count() > 0)
                {
                    suit = suit.OrderBy(s => s.Sort_Id).Take(pidCount);
                    StringBuilder pb = new StringBuilder();
                    foreach (var p in suit)
                    {
                        pb.AppendFormat("<dl><dd><a target=\"_blank\" href=\"ProductSuit.aspx?pid={2}\"><img alt=\"\" src=\"{0}\" /></a></dd><dt>{1}</dt></dl>",
                            p.Picture_Path, p.Picture_Desc, p.Product_Id);
                    }
                    this.lSuit.Text = pb.ToString();
                }
            }
        }
    }
}
