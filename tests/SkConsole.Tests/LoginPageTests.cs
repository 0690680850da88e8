/*
 * Fetches the start page and the settings hub without logging in and checks their markup: the
 * breadcrumb, the settings menu link, and the login form's labels and fields with their resource
 * texts; then it checks the five links of the settings hub.
 */
using Xunit;

namespace SkConsole.Tests
{
    [Collection("site")]
    public class LoginPageTests
    {
        private readonly Site site;
        public LoginPageTests(Site site) { this.site = site; }

        [Fact]
        public void LoginFormStandsInTheMenuWithResourceTexts()
        {
            string page = new Browser(site).Get("/Default.aspx");
            Assert.Contains("<span id=\"ctl00_Breadcrumb\" class=\"breadcrumb\">Main</span>", page);
            Assert.Contains("<a href=\"/Settings/Default.aspx\">Settings</a>", page);
            // Rendered ids carry the master page prefix ctl00_MainContent_, and names carry
            // ctl00$MainContent$, so the checks match the markup as sent rather than the
            // server-side control names.
            Assert.Contains("ctl00_MainContent_Label1\">Login</span>", page);
            Assert.Contains("ctl00_MainContent_Label2\">Password</span>", page);
            Assert.Contains("name=\"ctl00$MainContent$TextBoxUserName\"", page);
            Assert.Contains("type=\"password\" name=\"ctl00$MainContent$TextBoxPassword\"", page);
            Assert.Contains("name=\"ctl00$MainContent$ButtonLogin\"", page);
        }

        [Fact]
        public void SettingsHubShowsItsFiveLinks()
        {
            string page = new Browser(site).Get("/Settings/Default.aspx");
            Assert.Contains("<a href=\"Admins.aspx\">Administrators</a>", page);
            Assert.Contains("<a href=\"IncFslYesList.aspx\">Substrings (yes)</a>", page);
            Assert.Contains("<a href=\"IncFslNoList.aspx\">Substrings (no)</a>", page);
            Assert.Contains("<a href=\"IncFslExcptYesList.aspx\">Substring exceptions (yes)</a>", page);
            Assert.Contains("<a href=\"Programs.aspx\">Program files</a>", page);
        }
    }
}
