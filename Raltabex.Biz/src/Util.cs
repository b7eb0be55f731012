/*
 * Static helpers for Web Forms pages. Some read or write HttpContext.Current and so work only
 * while a request is being handled; the others are plain string helpers for parsing, hashing,
 * extension checks and cutting HTML text to a visible length.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace Raltabex.Common
{
    /// <summary>
    /// 页面公用方法
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// 在当前响应中弹出提示
        /// </summary>
        public static void PageAlert(string msg)
        {
            // The message is JavaScript-string-encoded so quotes or line breaks in it cannot end
            // the alert literal; the script is written into the response body at the point of the
            // call.
            HttpContext.Current.Response.Write(string.Format("<script type=\"text/javascript\">alert('{0}');</script>", HttpUtility.JavaScriptStringEncode(msg)));
        }

        /// <summary>
        /// 弹出提示后转到url
        /// </summary>
        public static void PageAlertAndRedirectTo(string msg, string url)
        {
            // Both message and url are encoded the same way; the redirect runs in the browser
            // after the alert is closed.
            HttpContext.Current.Response.Write(string.Format("<script type=\"text/javascript\">alert('{0}');location.href='{1}';</script>",
                HttpUtility.JavaScriptStringEncode(msg), HttpUtility.JavaScriptStringEncode(url)));
        }

        public static bool IsInteger(string s)
        {
            int value;
            return int.TryParse(s, out value);
        }

        /// <summary>
        /// MD5,大写十六进制
        /// </summary>
        public static string MD5Encrypt(string s)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                // Hashes the UTF-8 bytes and writes each of the 16 hash bytes as two uppercase hex
                // digits, giving 32 characters. The tests pass this form to UserInfoManager both
                // to set and to check a password.
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(s)))
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 是否允许上传的图片扩展名
        /// </summary>
        public static bool IsPictureFile(string fileName)
        {
            // The extension is lower-cased first, so "photo.PNG" passes; a name without an
            // extension gives an empty string and fails.
            return new[] { ".jpg", ".jpeg", ".gif", ".png", ".bmp" }.Contains(Path.GetExtension(fileName).ToLower());
        }

        public static string GetIP()
        {
            return HttpContext.Current.Request.UserHostAddress;
        }

        /// <summary>
        /// 截取html中至多length个文字,标签不计数也不截断
        /// </summary>
        public static string SubStringContainHtml(string html, int length)
        {
            StringBuilder sb = new StringBuilder();
            int count = 0;
            bool inTag = false;
            // Characters from a '<' through the next '>' are copied without counting, and all
            // other characters count toward length. Null html gives an empty string.
            foreach (char c in html ?? string.Empty)
            {
                if (c == '<')
                {
                    inTag = true;
                }
                if (!inTag)
                {
                    // Example: "<b>abc</b>" with length 2 gives "<b>ab", since the loop stops at
                    // 'c', so closing tags after the cut are dropped. Length 0 keeps only leading
                    // tags, and a negative length never equals count, so the whole text is kept.
                    if (count == length)
                    {
                        break;
                    }
                    count++;
                }
                else if (c == '>')
                {
                    inTag = false;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
