/*
 * Acts as a browser against the running site over HTTP. One client keeps cookies between calls and
 * hands back redirects instead of following them. Html fetches a page and requires status 200.
 * PostBack rebuilds a WebForms form from earlier HTML: it copies the hidden fields, sets given
 * values by control ID and adds the button or event target.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Raltabex.Tests
{
    /// <summary>
    /// A browser's part against the started site: gets pages and posts WebForms postbacks.
    /// </summary>
    public class Site
    {
        public const string Root = "http://127.0.0.1:8080/";
        /// <summary>
        /// Turning off redirects lets tests check a 302 and its target themselves.
        /// </summary>
        public readonly HttpClient Client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });

        public HttpResponseMessage Get(string path)
        {
            return Client.GetAsync(Root + path).Result;
        }

        public string Html(string path)
        {
            var response = Get(path);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>Posts the page's form back with the hidden fields it holds, the given values by control ID, and the event target or button.</summary>
        public string PostBack(string path, string html, Dictionary<string, string> values, string button = null, string eventTarget = null, string eventArgument = "")
        {
            var form = new Dictionary<string, string>();
            // Only hidden inputs whose attributes appear in exactly this order are copied. Values
            // are HTML-decoded because the page encodes them.
            foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            foreach (var v in values)
                form[NameOf(html, v.Key)] = v.Value;
            if (button != null)
                form[NameOf(html, button)] = button;
            if (eventTarget != null)
            {
                form["__EVENTTARGET"] = eventTarget;
                form["__EVENTARGUMENT"] = eventArgument;
            }
            // The status is not checked, so a redirect comes back as its body.
            var response = Client.PostAsync(Root + path, new FormUrlEncodedContent(form)).Result;
            return response.Content.ReadAsStringAsync().Result;
        }

        public static string NameOf(string html, string id)
        {
            // Finds the name ending in the ID, with an optional prefix ending in "$". If nothing
            // matches, it returns an empty string.
            return Regex.Match(html, "name=\"((?:[^\"]*\\$)?" + id + ")\"").Groups[1].Value;
        }
    }
}
