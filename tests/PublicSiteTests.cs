/*
 * Integration tests for the public pages. Tests insert rows through the Biz managers, each tagged
 * with an eight-character GUID mark, fetch pages over HTTP with the Site helper and check the
 * markup. Tests that insert rows delete them again in a finally block. Small helpers build
 * complete news, product and job rows, so each test sets only the type, title or position it
 * checks for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Raltabex.Biz;
using Raltabex.Model;
using Xunit;

namespace Raltabex.Tests
{
    /// <summary>Jobs 1 to 9: the public site over HTTP, with rows put in through the managers.</summary>
    public class PublicSiteTests
    {
        private readonly Site site = new Site();
        private readonly string mark = Guid.NewGuid().ToString("N").Substring(0, 8);

        private int AddNews(AppEnum.NewType type, string title)
        {
            // The content wraps the title in a paragraph; the id returned by Add is passed on to
            // the caller.
            return NewsCenterManager.Instance.Add(new news_center { New_Type = (int)type, New_Title = title, New_Author = "test", New_Content = "<p>" + title + " text</p>", Create_Time = DateTime.Now, Last_Change_Time = DateTime.Now });
        }

        private int AddProduct(AppEnum.ProductType type, int sortId)
        {
            // Paths and description join the mark and the sort id; e.g. mark ab12cd34 with sort id
            // 9003 gives Picture/ab12cd349003.png, which lets a test find one product's image in
            // the markup.
            return ProductInfoManager.Instance.Add(new product_info { Sort_Id = sortId, Product_Type = (int)type, Picture_Path = "Picture/" + mark + sortId + ".png", Picture_Min_Path = "PictureMin/" + mark + sortId + ".png", Picture_Desc = mark + sortId, Create_Time = DateTime.Now, Last_Change_Time = DateTime.Now });
        }

        private int AddJob(string position)
        {
            // Effective_Duration lies one month after today.
            return JobInfoManager.Instance.Add(new job_info { Job_Position = position, Job_Address = "addr", Job_Treatment = "pay", Publish_Time = DateTime.Now, Effective_Duration = DateTime.Today.AddMonths(1), Job_Requirement = "<p>req</p>", Create_Time = DateTime.Now, Last_Change_Time = DateTime.Now, Job_Number = 2 });
        }

        [Fact]
        public void EntryLeadsToMainPage()
        {
            // The site root is expected to point the browser on to MainPage.aspx.
            Assert.Contains("url=MainPage.aspx", site.Html(""));
        }

        [Fact]
        public void MainPageShowsMenuPicturesExcerptsNewsAndProducts()
        {
            int news = AddNews(AppEnum.NewType.CompanyNew, "company " + mark);
            int report = AddNews(AppEnum.NewType.ExterReport, "report " + mark);
            int picture = HomePagePictureManager.Instance.Add(new home_page_picture { Sort_Id = 1, Picture_Path = "FirstPage/" + mark + ".png", Picture_Des = "home " + mark, Page_Content = "", Create_Time = DateTime.Now, Last_Change_Time = DateTime.Now });
            int suit = AddProduct(AppEnum.ProductType.Suit, 1);
            try
            {
                string html = site.Html("MainPage.aspx");
                Assert.Contains("href=\"Introduction.aspx\" target=\"_parent\">公司简介</a>", html);
                Assert.Contains("hhref=\"HomePicture.aspx?pid=" + picture + "\"", html);
                // The excerpt must equal Util.SubStringContainHtml of the 千威概况 page text, cut to
                // 300 visible characters with its tags kept.
                Assert.Contains(Raltabex.Common.Util.SubStringContainHtml(PageInfoManager.Instance.GetModel("千威概况").Page_Content, 300), html);
                Assert.Contains("News.aspx?nid=" + news + "\">company " + mark, html);
                Assert.Contains("News.aspx?nid=" + report + "\">report " + mark, html);
                Assert.Contains("ProductSuit.aspx?pid=" + suit + "\"", html);
            }
            finally
            {
                // DeleteList takes a comma-separated id list. The picture and product deletes get
                // the temp path as web root, since no files were written for them.
                NewsCenterManager.Instance.DeleteList(news + "," + report);
                HomePagePictureManager.Instance.Delete(picture, System.IO.Path.GetTempPath());
                ProductInfoManager.Instance.Delete(suit, System.IO.Path.GetTempPath());
            }
        }

        [Fact]
        public void ContentPageShowsItsPageInfoRow()
        {
            string html = site.Html("OnlineCustomer.aspx");
            Assert.Contains("<h2>在线客服</h2>", html);
            Assert.Contains("客服电话", html);
            Assert.Contains("<a href=\"OnlineCustomer.aspx\">在线客服</a>", html);
            // Appending a path segment that contains an apostrophe to these pages is expected to
            // give the fallback title 未知标题.
            foreach (string page in new[] { "GrowthCourse.aspx", "JobNotes.aspx", "ProductSuit.aspx" })
                Assert.Contains("未知标题", site.Html(page + "/It's"));
        }

        [Fact]
        public void NewsListMovesToPageTwoThroughThePager()
        {
            // Seven health-knowledge items titled mark-1 to mark-7. Page one must hold -7 but not
            // -2, and page two the reverse, so the list is expected newest first and split across
            // pages.
            var ids = Enumerable.Range(1, 7).Select(i => AddNews(AppEnum.NewType.HealthKnowledge, mark + "-" + i)).ToList();
            try
            {
                string page1 = site.Html("Health_Knowledge.aspx");
                Assert.Contains(mark + "-7", page1);
                // The trailing '<' requires the title to be followed directly by a tag.
                Assert.DoesNotContain(mark + "-2<", page1);
                // The pager writes each page link as a __doPostBack call; the regex takes the
                // pager's event target from the link to page 2.
                string target = System.Text.RegularExpressions.Regex.Match(page1, "__doPostBack\\('([^']+)','2'\\)").Groups[1].Value;
                // Posting that target with argument 2 reaches the pager's RaisePostBackEvent,
                // which raises PageChanging; page 2 must then be rendered as the current page.
                string page2 = site.PostBack("Health_Knowledge.aspx", page1, new Dictionary<string, string>(), eventTarget: target, eventArgument: "2");
                Assert.Contains(mark + "-2<", page2);
                Assert.DoesNotContain(mark + "-7<", page2);
                Assert.Contains("<span class=\"current\">2</span>", page2);
            }
            finally
            {
                NewsCenterManager.Instance.DeleteList(string.Join(",", ids));
            }
        }

        [Fact]
        public void NewsItemAndUnknownNid()
        {
            int id = AddNews(AppEnum.NewType.CompanyNew, "item " + mark);
            try
            {
                Assert.Contains("<h2>item " + mark + "</h2>", site.Html("News.aspx?nid=" + id));
                // An id with no row (0) and a non-numeric id must both give the fallback title.
                Assert.Contains("未知标题", site.Html("News.aspx?nid=0"));
                Assert.Contains("未知标题", site.Html("News.aspx?nid=abc"));
            }
            finally
            {
                NewsCenterManager.Instance.Delete(id);
            }
        }

        [Fact]
        public void HomePictureItem()
        {
            int id = HomePagePictureManager.Instance.Add(new home_page_picture { Sort_Id = 1, Picture_Path = "FirstPage/" + mark + ".png", Picture_Des = "des " + mark, Page_Content = "<p>about " + mark + "</p>", Create_Time = DateTime.Now, Last_Change_Time = DateTime.Now });
            try
            {
                string html = site.Html("HomePicture.aspx?pid=" + id);
                Assert.Contains("<h2>des " + mark + "</h2>", html);
                Assert.Contains("<p>about " + mark + "</p>", html);
            }
            finally
            {
                HomePagePictureManager.Instance.Delete(id, System.IO.Path.GetTempPath());
            }
        }

        [Fact]
        public void GalleryMovesWithPidAndAction()
        {
            // Six New Year products with sort ids 9001 to 9006, so ids[2] is the product whose
            // picture is named with 9003.
            var ids = Enumerable.Range(1, 6).Select(i => AddProduct(AppEnum.ProductType.NewYear, 9000 + i)).ToList();
            // Reads the product ids from the thumbnails' id="picN" attributes, in page order.
            Func<string, int[]> strip = html => System.Text.RegularExpressions.Regex.Matches(html, "id=\"pic(\\d+)\"").Cast<System.Text.RegularExpressions.Match>().Select(m => int.Parse(m.Groups[1].Value)).ToArray();
            try
            {
                // With action=0 on the third product, the large image must be that product's, the
                // thumbnails the first four, and Back and Next must link to its neighbours.
                string middle = site.Html("NewYear.aspx?pid=" + ids[2] + "&action=0");
                Assert.Contains("src=\"Picture/" + mark + "9003.png\"", middle);
                Assert.Equal(ids.Take(4), strip(middle));
                Assert.Contains("<a id=\"Back\" href=\"NewYear.aspx?pid=" + ids[1] + "\">", middle);
                Assert.Contains("<a id=\"Next\" href=\"NewYear.aspx?pid=" + ids[3] + "\">", middle);
                // action=2 on the third product must show the last four thumbnails and action=1 on
                // the fifth the first four; the last product must show no Next link.
                Assert.Equal(ids.Skip(2), strip(site.Html("NewYear.aspx?pid=" + ids[2] + "&action=2")));
                Assert.Equal(ids.Take(4), strip(site.Html("NewYear.aspx?pid=" + ids[4] + "&action=1")));
                Assert.DoesNotContain("id=\"Next\"", site.Html("NewYear.aspx?pid=" + ids[5]));
            }
            finally
            {
                // Each product is deleted with the temp path as web root; no picture files were
                // written.
                ids.ForEach(id => ProductInfoManager.Instance.Delete(id, System.IO.Path.GetTempPath()));
            }
        }

        [Fact]
        public void JobListLinksEachJobToItsApplication()
        {
            int id = AddJob("job " + mark);
            try
            {
                string html = site.Html("SocialRecruitment.aspx");
                Assert.Contains("job " + mark, html);
                // The listed job must link to AcceptJob.aspx with its id as jid.
                Assert.Contains("AcceptJob.aspx?jid=" + id, html);
            }
            finally
            {
                JobInfoManager.Instance.Delete(id);
            }
        }

        [Fact]
        public void ApplicationIsSavedOrRefusedForAnEmptyName()
        {
            int job = AddJob("apply " + mark);
            string path = "AcceptJob.aspx?jid=" + job;
            try
            {
                // The application form shows the job's position as its h2 and is posted back
                // through btnSave.
                string form = site.Html(path);
                Assert.Contains("<h2>apply " + mark + "</h2>", form);
                // Values as the form posts them; the birthday is a full date, and the graduation
                // time is given as year and month.
                var values = new Dictionary<string, string>
                {
                    { "txtUser_Name", "name " + mark }, { "ddlSex", "女" }, { "txtBirthday", "1990-05-06" }, { "ddlMarital_Status", "未婚" },
                    { "txtUniversity", "uni" }, { "ddlEducation", "本科" }, { "txtProfessional", "pro" }, { "txtGraduation_Time", "2012-07" },
                    { "txtTelePhone", "123" }, { "txtEmail", "a@b.c" }, { "txtContact_Address", "addr" }, { "txtAbility_Level", "good" }, { "txtPersonal_Resume", "cv" }
                };
                Assert.Contains("alert('提交简历成功')", site.PostBack(path, form, values, "btnSave"));
                // Single requires exactly one resume for this job, and the listing must carry the
                // job's position.
                var saved = ResumeInfoManager.Instance.QueryResumeInfo("ri.Job_Id=" + job, "ri.Resume_Id").Single();
                Assert.Equal("name " + mark, saved.User_Name);
                Assert.Equal("女", saved.Sex);
                Assert.Equal("本科", saved.Education);
                Assert.Equal(new DateTime(1990, 5, 6), saved.Birthday);
                Assert.Equal("apply " + mark, saved.Job_Position);

                // A name of only a space must get the enter-your-name alert.
                values["txtUser_Name"] = " ";
                Assert.Contains("alert('请输入姓名')", site.PostBack(path, form, values, "btnSave"));
                values["txtUser_Name"] = "x";
                // A graduation time with only a year must be refused as badly formatted.
                values["txtGraduation_Time"] = "2012";
                Assert.Contains("alert('请输入正确格式的毕业时间')", site.PostBack(path, form, values, "btnSave"));
                // Still one resume, so neither refused post saved a row.
                Assert.Single(ResumeInfoManager.Instance.QueryResumeInfo("Job_Id=" + job));
                ResumeInfoManager.Instance.Delete(saved.Resume_Id);
            }
            finally
            {
                JobInfoManager.Instance.Delete(job);
            }
        }
    }
}
