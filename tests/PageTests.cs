/*
 * Starts the site with serve.sh on a fixed port and plays one card through HTTP as a browser
 * would. It checks that wrong or non-numeric answers keep the same card and that the right answer
 * is accepted. It then stops the server and checks that it no longer answers. The last fetched
 * page is kept in mstrPage: Find reads labels from it, and Answer posts the form back and replaces
 * it with the response.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace vbFlashCards.Tests
{
    // Jobs 1 and 2: the site started by serve.sh and answered as a browser would.
    public class PageTests
    {
        const string Url = "http://127.0.0.1:18391/WebForm1.aspx";
        /// <summary>
        /// The cookie container sends back cookies from earlier responses on every later request.
        /// </summary>
        HttpClient mClient = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
        string mstrPage;

        [Fact]
        public async Task VisitorAnswersCards()
        {
            string Root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(Root, "serve.sh"))) Root = Path.GetDirectoryName(Root);
            var Start = new ProcessStartInfo("bash", "serve.sh") { WorkingDirectory = Root, UseShellExecute = false };
            Start.EnvironmentVariables["PORT"] = "18391";
            Process Server = Process.Start(Start);
            try
            {
                // Retry once a second while the server starts up. The filter lets the failure
                // after attempt 300 through and fail the test.
                for (int i = 0; mstrPage == null; i++)
                {
                    try { mstrPage = await mClient.GetStringAsync(Url); }
                    catch (HttpRequestException) when (i < 300) { await Task.Delay(1000); }
                }
                int First = int.Parse(Find("lblFirst"));
                string Second = Find("lblSecond");
                Assert.InRange(First, 1, 12);
                // The second label is a plus sign followed by 1 to 12. For example, a first label
                // of 5 and a second of "+7" give a right answer of 12.
                Assert.Matches(@"^\+([1-9]|1[0-2])$", Second);
                // The answer box must be empty, with no value attribute.
                Assert.DoesNotContain("value=", Regex.Match(mstrPage, "<input type=\"text\"[^>]*>").Value);
                int Right = First + int.Parse(Second.Substring(1));

                foreach (string Wrong in new[] { (Right + 1).ToString(), "abc" })
                {
                    await Answer(Wrong);
                    Assert.Equal("Oops! Try Again.", Find("lblFeedback"));
                    Assert.Equal(First.ToString(), Find("lblFirst"));
                    Assert.Equal(Second, Find("lblSecond"));
                }

                await Answer(Right.ToString());
                Assert.Equal("Correct!", Find("lblFeedback"));
                Assert.DoesNotContain("value=", Regex.Match(mstrPage, "<input type=\"text\"[^>]*>").Value);
            }
            finally
            {
                // Send SIGTERM and wait for both kill and the server to exit, so the port is free
                // before the final check.
                Process.Start("kill", "-TERM " + Server.Id).WaitForExit();
                Server.WaitForExit();
            }
            await Assert.ThrowsAsync<HttpRequestException>(() => mClient.GetStringAsync(Url));
        }

        string Find(string Id)
        {
            // Captures the text between the element with this id and the next tag; gives an empty
            // string if no element matches.
            return Regex.Match(mstrPage, "id=\"" + Id + "\">([^<]*)<").Groups[1].Value;
        }

        async Task Answer(string Text)
        {
            var Fields = new Dictionary<string, string>();
            // Copies back every hidden field, HTML-decoded, so the postback carries the page's own
            // state.
            foreach (Match Hidden in Regex.Matches(mstrPage, "<input type=\"hidden\" name=\"(\\w+)\"[^>]* value=\"([^\"]*)\""))
                Fields[Hidden.Groups[1].Value] = WebUtility.HtmlDecode(Hidden.Groups[2].Value);
            // Names the text box as the control that raised the postback, as its change event
            // would.
            Fields["__EVENTTARGET"] = "txtAnswer";
            Fields["txtAnswer"] = Text;
            var Response = await mClient.PostAsync(Url, new FormUrlEncodedContent(Fields));
            mstrPage = await Response.Content.ReadAsStringAsync();
        }
    }
}
