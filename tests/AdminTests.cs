/*
 * Integration tests for the admin side. Some drive the running site over HTTP through the Site
 * helper's Get, Html and PostBack calls; others call the Biz managers directly against the
 * database and then look for the result on the public pages. Each test tags the rows and files it
 * creates with an eight-character mark, and removes them again through the same managers, some
 * inside finally blocks so a failed assertion still cleans up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Raltabex.Biz;
using Raltabex.Common;
using Raltabex.Model;
using Xunit;

namespace Raltabex.Tests
{
    /// <summary>Jobs 10 to 19: the sign-in over HTTP, and the managers the admin pages call, against the database.</summary>
    public class AdminTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test case, so each test has its own Site and its
        /// own mark.
        /// </summary>
        private readonly Site site = new Site();
        /// <summary>
        /// Eight hex characters from a fresh GUID, put into titles, names and file names so
        /// assertions can find this test's own rows among existing data.
        /// </summary>
        private readonly string mark = Guid.NewGuid().ToString("N").Substring(0, 8);

        [Fact]
        public void AnonymousAdminRequestGoesToLogin()
        {
            // An unauthenticated request for an admin page is expected to get a 302 whose Location
            // is the login page with the encoded return path. This holds only if the Site client
            // does not follow redirects.
            var response = site.Get("Admins/Main.aspx");
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.Equal("/User_Login.aspx?ReturnUrl=%2fAdmins%2fMain.aspx", response.Headers.Location.OriginalString);
        }

        [Fact]
        public void LoginIsRefusedForAnEmptyFieldAndForAWrongCode()
        {
            // The login markup is fetched once and passed to every PostBack call, together with
            // the field values and the button name.
            string form = site.Html("User_Login.aspx");
            var values = new Dictionary<string, string> { { "txtLoginName", "admin" }, { "txtPassword", "" }, { "txtValiCode", "1" } };
            // With the password empty, the page is expected to ask for it, even though the code
            // "1" is also wrong.
            Assert.Contains("alert('请输入密码')", site.PostBack("User_Login.aspx", form, values, "btnLogin"));

            values["txtPassword"] = "admin123";
            // No captcha has been requested in this session yet, so with every field filled in,
            // the page is expected to report a timeout rather than a wrong code.
            Assert.Contains("alert('系统超时,请稍后重试')", site.PostBack("User_Login.aspx", form, values, "btnLogin"));

            // Fetching ValidateCode.aspx stores a four-digit code in the session. A five-digit
            // guess can never match it, so the wrong-code alert is the only expected answer.
            var captcha = site.Get("ValidateCode.aspx");
            Assert.Equal("image/png", captcha.Content.Headers.ContentType.MediaType);
            values["txtValiCode"] = "12345";
            var refused = site.PostBack("User_Login.aspx", form, values, "btnLogin");
            Assert.Contains("alert('请输入正确的验证码')", refused);
            // Posting the same guess again is expected to give the timeout message, so the test
            // expects a failed check to drop the stored code.
            Assert.Contains("alert('系统超时,请稍后重试')", site.PostBack("User_Login.aspx", form, values, "btnLogin"));
        }

        [Fact]
        public void PasswordIsCheckedAndChangedAsItsMD5()
        {
            // Add is expected to return the new row id, which is above zero. The row is then given
            // a password through UpdatePassword, which receives only the login name and the hash.
            Assert.True(UserInfoManager.Instance.Add(new user_info { Login_Name = mark, User_Name = mark, Register_Time = DateTime.Now, Last_Login_Time = DateTime.Now, Last_Login_IP = "" }) > 0);
            Assert.True(UserInfoManager.Instance.UpdatePassword(new user_info { Login_Name = mark, Password = Util.MD5Encrypt("old") }));
            // UserIsExists receives the MD5 hex from Util.MD5Encrypt, never the plain text.
            Assert.True(UserInfoManager.Instance.UserIsExists(mark, Util.MD5Encrypt("old")));
            Assert.True(UserInfoManager.Instance.UpdatePassword(new user_info { Login_Name = mark, Password = Util.MD5Encrypt("new") }));
            // After the change, the old hash must no longer match.
            Assert.False(UserInfoManager.Instance.UserIsExists(mark, Util.MD5Encrypt("old")));
            Assert.True(UserInfoManager.Instance.UserIsExists(mark, Util.MD5Encrypt("new")));
            // The row is removed through MySQLHelper.ExecuteSql with a bound @Login_Name
            // parameter.
            new Raltabex.Dac.MySQLHelper().ExecuteSql("delete from user_info where Login_Name=@Login_Name", new[] { new MySql.Data.MySqlClient.MySqlParameter("@Login_Name", mark) });
        }

        [Fact]
        public void NewsIsAddedEditedShownAndDeleted()
        {
            // Add returns the new id, which is stored back on the model so that Update, GetModel
            // and Delete address this row.
            var model = new news_center { New_Type = (int)AppEnum.NewType.ExterReport, New_Title = "t " + mark, New_Author = "admin", New_Content = "<p>c</p>", Create_Time = DateTime.Now, Last_Change_Time = DateTime.Now };
            model.New_Center_Id = NewsCenterManager.Instance.Add(model);
            Assert.True(model.New_Center_Id > 0);
            model.New_Title = "edited " + mark;
            Assert.True(NewsCenterManager.Instance.Update(model));
            Assert.Equal("edited " + mark, NewsCenterManager.Instance.GetModel(model.New_Center_Id).New_Title);
            // The edited title must appear as the h2 of the news page and in the external
            // reporting list.
            Assert.Contains("<h2>edited " + mark + "</h2>", site.Html("News.aspx?nid=" + model.New_Center_Id));
            Assert.Contains("edited " + mark, site.Html("ExternalReporting.aspx"));
            Assert.True(NewsCenterManager.Instance.Delete(model.New_Center_Id));
            Assert.Null(NewsCenterManager.Instance.GetModel(model.New_Center_Id));
            // A second Delete of the same id must return false, so Delete reports whether a row
            // was removed.
            Assert.False(NewsCenterManager.Instance.Delete(model.New_Center_Id));
        }

        [Fact]
        public void JobIsAddedEditedListedAndDeleted()
        {
            // Effective_Duration and Job_Number are read back after Update to check that both
            // survive the round trip.
            var job = new job_info { Job_Position = "p " + mark, Job_Address = "a", Job_Treatment = "t", Publish_Time = DateTime.Now, Effective_Duration = new DateTime(2030, 1, 31), Job_Requirement = "<p>r</p>", Create_Time = DateTime.Now, Last_Change_Time = DateTime.Now, Job_Number = 4 };
            job.Job_Id = JobInfoManager.Instance.Add(job);
            // Delete runs in finally, so the row goes even when an assertion fails; its result is
            // still asserted there.
            try
            {
                Assert.True(JobInfoManager.Instance.ExistsJobPosition("p " + mark));
                job.Job_Address = "moved " + mark;
                Assert.True(JobInfoManager.Instance.Update(job));
                var saved = JobInfoManager.Instance.GetModel(job.Job_Id);
                Assert.Equal("moved " + mark, saved.Job_Address);
                Assert.Equal(new DateTime(2030, 1, 31), saved.Effective_Duration);
                Assert.Equal(4, saved.Job_Number);
                Assert.Contains("moved " + mark, site.Html("SocialRecruitment.aspx"));
            }
            finally
            {
                Assert.True(JobInfoManager.Instance.Delete(job.Job_Id));
            }
            // After deletion, ExistsJobPosition must no longer find the position text.
            Assert.False(JobInfoManager.Instance.ExistsJobPosition("p " + mark));
        }

        [Fact]
        public void ResumeIsListedWithItsPositionAndDeleted()
        {
            // A minimal job row gives the resume a Job_Id, and the resume listing must then report
            // that job's position.
            int job = JobInfoManager.Instance.Add(new job_info { Job_Position = "r " + mark, Publish_Time = DateTime.Now, Effective_Duration = DateTime.Now, Create_Time = DateTime.Now, Last_Change_Time = DateTime.Now });
            int id = ResumeInfoManager.Instance.Add(new resume_info { Job_Id = job, User_Name = mark, Birthday = new DateTime(1990, 1, 1), Graduation_Time = new DateTime(2012, 7, 1) });
            // QueryResumeInfo takes a where clause, null here, and an order clause that uses the
            // ri alias; Single fails if the new id is missing or appears twice.
            var listed = ResumeInfoManager.Instance.QueryResumeInfo(null, "ri.Create_Time desc").Single(r => r.Resume_Id == id);
            Assert.Equal("r " + mark, listed.Job_Position);
            Assert.Equal(mark, listed.User_Name);
            Assert.True(ResumeInfoManager.Instance.Delete(id));
            // A where clause naming the deleted id must give an empty list.
            Assert.Empty(ResumeInfoManager.Instance.QueryResumeInfo("Resume_Id=" + id));
            JobInfoManager.Instance.Delete(job);
        }

        [Theory]
        [InlineData("千威概况", "Introduction.aspx")]
        [InlineData("成长历程", "GrowthCourse.aspx")]
        [InlineData("应聘须知", "JobNotes.aspx")]
        [InlineData("生产工艺", "ProductionProcess.aspx")]
        public void PageTextSavedByNameShowsOnItsPublicPage(string pageName, string url)
        {
            // Each case pairs a page_info name with the public page that shows it. The earlier
            // content is read first and written back in finally, because these rows are site text
            // rather than test rows.
            string before = PageInfoManager.Instance.GetModel(pageName).Page_Content;
            try
            {
                // Update is given only Page_Name and Page_Content, the name picking the row.
                Assert.True(PageInfoManager.Instance.Update(new page_info { Page_Name = pageName, Page_Content = "<p>text " + mark + "</p>" }));
                Assert.Contains("<p>text " + mark + "</p>", site.Html(url));
            }
            finally
            {
                PageInfoManager.Instance.Update(new page_info { Page_Name = pageName, Page_Content = before });
            }
        }

        [Fact]
        public void HomePictureIsListedShownAndDeletedWithItsFile()
        {
            // A folder under the temp path is passed to Delete as the web root; only the second
            // picture has a real file in it, under FirstPage.
            string web = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), mark)).FullName;
            Directory.CreateDirectory(Path.Combine(web, "FirstPage"));
            File.WriteAllText(Path.Combine(web, "FirstPage", mark + ".png"), "x");
            int second = HomePagePictureManager.Instance.Add(new home_page_picture { Sort_Id = 2, Picture_Path = "FirstPage/" + mark + ".png", Picture_Des = "b" + mark, Page_Content = "", Create_Time = DateTime.Now, Last_Change_Time = DateTime.Now });
            // The first picture is added after the second but with the lower Sort_Id, so ordering
            // by Sort_Id must put it ahead.
            int first = HomePagePictureManager.Instance.Add(new home_page_picture { Sort_Id = 1, Picture_Path = "FirstPage/none.png", Picture_Des = "a" + mark, Page_Content = "", Create_Time = DateTime.Now, Last_Change_Time = DateTime.Now });
            // The like pattern matches descriptions ending in the mark, which both pictures have.
            var ours = HomePagePictureManager.Instance.QueryHomePagePicture("Picture_Des like '%" + mark + "'", "Sort_Id").Select(p => p.Home_Page_Id);
            Assert.Equal(new[] { first, second }, ours);
            Assert.Contains("hhref=\"HomePicture.aspx?pid=" + second + "\"", site.Html("MainPage.aspx"));
            Assert.True(HomePagePictureManager.Instance.Delete(second, web));
            // The first picture's file was never written, yet Delete is still expected to return
            // true.
            Assert.True(HomePagePictureManager.Instance.Delete(first, web));
            // The second picture's file must be gone from the given web root.
            Assert.False(File.Exists(Path.Combine(web, "FirstPage", mark + ".png")));
            Assert.Empty(HomePagePictureManager.Instance.QueryHomePagePicture("Picture_Des like '%" + mark + "'"));
        }

        [Fact]
        public void ProductPictureIsShownAndDeletedWithItsFiles()
        {
            // Both the full picture and the thumbnail are written under the web root, so the test
            // can check that Delete removes each.
            string web = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), mark)).FullName;
            Directory.CreateDirectory(Path.Combine(web, "Picture"));
            Directory.CreateDirectory(Path.Combine(web, "PictureMin"));
            File.WriteAllText(Path.Combine(web, "Picture", mark + ".png"), "x");
            File.WriteAllText(Path.Combine(web, "PictureMin", mark + ".png"), "x");
            var model = new product_info { Sort_Id = 1, Product_Type = (int)AppEnum.ProductType.Dumpling, Product_Type_Desc = AppEnum.GetProductType((int)AppEnum.ProductType.Dumpling), Picture_Path = "Picture/" + mark + ".png", Picture_Min_Path = "PictureMin/" + mark + ".png", Picture_Desc = mark, Create_Time = DateTime.Now, Last_Change_Time = DateTime.Now };
            int id = ProductInfoManager.Instance.Add(model);
            // Product_Type_Desc is filled from AppEnum.GetProductType and read back through
            // GetModel.
            Assert.Equal("粽子", ProductInfoManager.Instance.GetModel(id).Product_Type_Desc);
            // The filter writes the type as 2, so the test relies on Dumpling having that value.
            Assert.Contains(id, ProductInfoManager.Instance.QueryProductInfo("Product_Type=2", "Sort_Id").Select(p => p.Product_Id));
            // The product page must use the stored Picture_Path as the image src, and the main
            // page must link to the product.
            Assert.Contains("src=\"Picture/" + mark + ".png\"", site.Html("Dumplings.aspx?pid=" + id));
            Assert.Contains("Dumplings.aspx?pid=" + id + "\"", site.Html("MainPage.aspx"));
            Assert.True(ProductInfoManager.Instance.Delete(id, web));
            Assert.False(File.Exists(Path.Combine(web, "Picture", mark + ".png")));
            Assert.False(File.Exists(Path.Combine(web, "PictureMin", mark + ".png")));
            Assert.Null(ProductInfoManager.Instance.GetModel(id));
        }

        [Fact]
        public void EditorUploadStoresAnImageAndRefusesOtherFiles()
        {
            // A file named photo.PNG is posted as imgFile. The response script must call
            // parent.reloadImg with a path under /uploadfiles/ and the current year-month folder,
            // with a numeric file name and a lower-case .png.
            var image = new MultipartFormDataContent { { new ByteArrayContent(new byte[] { 0x89, 0x50, 0x4E, 0x47 }), "imgFile", "photo.PNG" } };
            string stored = site.Client.PostAsync(Site.Root + "ueditor/dialogs/image/up.aspx", image).Result.Content.ReadAsStringAsync().Result;
            string url = System.Text.RegularExpressions.Regex.Match(stored, "parent.reloadImg\\('(/uploadfiles/" + DateTime.Now.ToString("yyyy-MM") + "/\\d+\\.png)'\\)").Groups[1].Value;
            // An empty group means the response did not contain that script and path.
            Assert.NotEqual("", url);
            // The stored file must then be served, and the upload page must echo back the url it
            // is given.
            Assert.Equal(HttpStatusCode.OK, site.Get(url.TrimStart('/')).StatusCode);
            Assert.Contains(url, site.Html("ueditor/dialogs/image/upload.aspx?url=" + url));

            // A .txt file must be sent back to upload.aspx, with no reloadImg call.
            var text = new MultipartFormDataContent { { new ByteArrayContent(new byte[] { 1 }), "imgFile", "notes.txt" } };
            string refused = site.Client.PostAsync(Site.Root + "ueditor/dialogs/image/up.aspx", text).Result.Content.ReadAsStringAsync().Result;
            Assert.Contains("location.href='upload.aspx'", refused);
            Assert.DoesNotContain("reloadImg", refused);
            Assert.Equal(HttpStatusCode.OK, site.Get("ueditor/dialogs/image/upload.aspx").StatusCode);
        }
    }
}
