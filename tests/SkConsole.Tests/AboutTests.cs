/*
 * Checks the About page of a running site: the product view's version labels, including the agent
 * version derived from agent.ver, and the license view when no license file exists. Both tests
 * fetch pages through Browser and read values with the Label regex. The first test edits agent.ver
 * in place and writes back the original in a finally block, so other tests in the shared site
 * collection see the file unchanged.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace SkConsole.Tests
{
    [Collection("site")]
    public class AboutTests
    {
        private readonly Site site;
        public AboutTests(Site site) { this.site = site; }

        /// <summary>
        /// Takes the text of the element whose id is ctl00_MainContent_ plus id, up to the next
        /// '&lt;'. An id that is absent yields an empty string, which then fails the Equal checks.
        /// </summary>
        private static string Label(string page, string id)
        {
            return Regex.Match(page, "id=\"ctl00_MainContent_" + id + "\">([^<]*)<").Groups[1].Value;
        }

        [Fact]
        public void ProductViewShowsTheVersionsAndTheAgentVersionComputedFromAgentVer()
        {
            string page = new Browser(site).Get("/About.aspx?view=0");
            Assert.Equal("20.0.0.448", Label(page, "LabelConsoleVer"));
            Assert.Equal("5.2.0.120", Label(page, "LabelInteropVer"));
            Assert.Equal("5.2.0.120", Label(page, "LabelSkSetup"));
            Assert.Equal("5.2.8.120", Label(page, "LabelSkShlExt"));
            Assert.Equal("45.1006", Label(page, "LabelAgent"));   // 8 majors of 5, + 5; 8 revisions of 120, + 46

            string file = Path.Combine(site.RunDir, "site", "_Files", "agent.ver");
            string original = File.ReadAllText(file);
            try
            {
                // Raising sksvc's major by 1 and its revision by 80 moves the agent version from
                // 45.1006 to 46.1086, as the sums in the comment above predict.
                File.WriteAllText(file, original.Replace("sksvc.exe:5.2.1.120", "sksvc.exe:6.0.0.200"));
                page = new Browser(site).Get("/About.aspx?view=0");
                Assert.Equal("6.0.0.200", Label(page, "LabelSkSvc"));
                Assert.Equal("46.1086", Label(page, "LabelAgent"));
            }
            finally
            {
                File.WriteAllText(file, original);
            }
        }

        [Fact]
        public void LicenseViewWithoutALicenseFileReportsItMissing()
        {
            var browser = new Browser(site);
            browser.Get("/About.aspx?view=1");
            // A missing skif.license comes back as a server error page that names
            // FileNotFoundException and the path. The last assertion checks that the request did
            // not create the file.
            Assert.Equal(System.Net.HttpStatusCode.InternalServerError, browser.Status);
            Assert.Contains("System.IO.FileNotFoundException", browser.Page);
            Assert.Contains("_Files/skif.license", browser.Page);
            Assert.False(File.Exists(Path.Combine(site.RunDir, "site", "_Files", "skif.license")));
        }
    }
}
