using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace WebApplication2.Tests
{
    /// <summary>
    /// Talks to the running site as a browser does: one session cookie, and each postback sends the
    /// page's hidden fields and selected list items back with the pressed control.
    /// SITE_URL points it at the site (scripts/test.sh starts it on port 8080 of this machine).
    /// </summary>
    public class Browser
    {
        static readonly string Site = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://localhost:8080/";

        readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri(Site)
        };

        public string Page { get; private set; } = "";
        public string Url { get; private set; } = "";

        public string Get(string page)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, page));
        }

        /// <summary>Posts the current page back; fields are pairs of control ID (or full name) and value.</summary>
        public string Post(params string[] fields)
        {
            var form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Page, "<input type=\"hidden\" name=\"([^\"]*)\"[^>]*value=\"([^\"]*)\""))
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            foreach (Match m in Regex.Matches(Page, "<select name=\"([^\"]*)\".*?</select>", RegexOptions.Singleline))
            {
                Match selected = Regex.Match(m.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                if (selected.Success)
                    form[m.Groups[1].Value] = WebUtility.HtmlDecode(selected.Groups[1].Value);
            }
            for (int i = 0; i < fields.Length; i += 2)
                form[Name(fields[i])] = fields[i + 1];
            string action = Regex.Match(Page, "<form method=\"post\" action=\"([^\"]*)\"").Groups[1].Value;
            return Send(new HttpRequestMessage(HttpMethod.Post, new Uri(new Uri(Url), WebUtility.HtmlDecode(action)))
            {
                Content = new FormUrlEncodedContent(form)
            });
        }

        /// <summary>The full form name of a control on the current page (an input, or a link's postback), from its ID.</summary>
        public string Name(string id)
        {
            Match m = Regex.Match(Page, "(?:name=\"|&#39;)([^\"&]*\\$" + Regex.Escape(id) + ")(?:\"|&#39;)");
            return m.Success ? m.Groups[1].Value : id;
        }

        /// <summary>The text of the control whose ID ends with id.</summary>
        public string Text(string id)
        {
            return WebUtility.HtmlDecode(Regex.Match(Page, "id=\"[^\"]*_" + id + "\"[^>]*>([^<]*)<").Groups[1].Value);
        }

        /// <summary>The HTML of the table (GridView or DataGrid) whose ID ends with id.</summary>
        public string Table(string id)
        {
            return Regex.Match(Page, "<table[^>]*id=\"[^\"]*_" + id + "\".*?</table>", RegexOptions.Singleline).Value;
        }

        /// <summary>The name of the check box in the lesson grid's row for lessonCode.</summary>
        public string Tick(string lessonCode)
        {
            return Regex.Match(Page, "name=\"([^\"]*)\\$LessonCode\" value=\"" + lessonCode + "\"").Groups[1].Value + "$chkBatchAction";
        }

        /// <summary>The lesson codes in the hidden fields of the lesson grid.</summary>
        public string[] ListedLessons()
        {
            return Regex.Matches(Page, "\\$LessonCode\" value=\"([^\"]*)\"").Select(m => m.Groups[1].Value).ToArray();
        }

        public string SignIn(string studentNo)
        {
            Get("WebForm1.aspx");
            return Post("txtStudentID", studentNo, "btnContinue", "ادامه");
        }

        string Send(HttpRequestMessage request)
        {
            HttpResponseMessage response = client.SendAsync(request).Result;
            Url = response.RequestMessage.RequestUri.ToString();
            Page = response.Content.ReadAsStringAsync().Result;
            if (!response.IsSuccessStatusCode)
                throw new Exception(Url + ": " + (int)response.StatusCode + "\n" + Page);
            return Page;
        }
    }
}
