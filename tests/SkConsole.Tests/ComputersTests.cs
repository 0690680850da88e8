/*
 * Runs tasks on computers from the computer list page and checks the outcome in SK_CompStatus and
 * in the task report. Computer inserts a row and, when it should answer, creates a folder of that
 * name under RunDir/computers. RunTask ticks the computer's checkbox, runs a task, fetches the
 * report and appends it to the task's result page. The tests cover an install, check, update and
 * remove cycle, a computer without a folder, and directory synchronisation followed by a template
 * change recorded in SK_SettingsEventList.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace SkConsole.Tests
{
    [Collection("site")]
    public class ComputersTests
    {
        private readonly Site site;
        public ComputersTests(Site site) { this.site = site; }

        /// <summary>A stand-in computer of the test's own (a folder of the computers' place) and its row.</summary>
        private int Computer(string name, bool answers)
        {
            // Only an answering computer gets a folder. GONE-PC has none, and its install ends in
            // Install error with a network path message.
            if (answers) Directory.CreateDirectory(Path.Combine(site.RunDir, "computers", name));
            // The SID is 'S-1-5-21-8-' joined to the name, which is the SID the install report
            // later shows.
            site.Sql("INSERT INTO SK_ComputerList (CompName, CompPath, OS, CompSID) VALUES (@n, 'test/', 'Windows 10', 'S-1-5-21-8-' || @n)", "@n", name);
            return site.Count("SELECT CompID FROM SK_ComputerList WHERE CompName = @n", "@n", name);
        }

        private static string RunTask(Browser browser, int comp, int task)
        {
            browser.Get("/Computers/Default.aspx");
            // Finds the checkbox in the row whose next cell holds the CompID. An empty match means
            // the computer is not on the page, and NotEqual stops the test there.
            string tick = Regex.Match(browser.Page, "name=\"([^\"]*CheckBox_SelectedComp)\"[^>]*/>\\s*</td><td>" + comp + "</td>").Groups[1].Value;
            Assert.NotEqual("", tick);
            browser.Click("Button_RunTask", "DropDownList_Task", task.ToString(), tick, "on");
            string page = browser.Page;
            // Fetching the report is a second postback, so the result page is saved first and the
            // HTML-decoded TextBox_Report text is appended to it. Assertions can then search both
            // in one string.
            browser.Click("Button_Report");
            browser.Page = page + System.Net.WebUtility.HtmlDecode(Regex.Match(browser.Page, "TextBox_Report\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline).Groups[1].Value);
            return browser.Page;
        }

        private string Status(int comp)
        {
            // StatusID is looked up in both SK_StatusList and SK_LevelList, and IFNULL prefers the
            // status text. An id found only among the levels therefore shows its level name, as
            // with 'Not secret' after task 6.
            return System.Convert.ToString(site.Sql("SELECT IFNULL(s.StatusValueEN, l.LevelNameEN) FROM SK_CompStatus c LEFT JOIN SK_StatusList s ON s.StatusID = c.StatusID " +
                "LEFT JOIN SK_LevelList l ON l.LevelID = c.StatusID WHERE c.CompID = @c", "@c", comp));
        }

        [Fact]
        public void AgentInstalledCheckedUpdatedVersionedAndRemovedThroughThePage()
        {
            int comp = Computer("AGENT-PC", true);
            var browser = site.LoggedIn();
            // After task 2 the status reads Agent installed, and the report carries the install
            // message and the SID built by Computer.
            string page = RunTask(browser, comp, 2);
            Assert.Equal("Agent installed", Status(comp));
            Assert.Contains("<td>AGENT-PC</td><td>Windows 10</td><td>Agent installed</td>", page);
            Assert.Contains("SecrecyKeeper agent installed on AGENT-PC", page);
            Assert.Contains("Computer SID: S-1-5-21-8-AGENT-PC", page);

            // After task 6 the status is the level text 'Not secret' and LastUpdateTime is set.
            page = RunTask(browser, comp, 6);
            Assert.Contains("Check service sksvc state: started", page);
            Assert.Equal("Not secret", Status(comp));   // a running agent reports the session's level
            Assert.NotNull(site.Sql("SELECT LastUpdateTime FROM SK_CompStatus WHERE CompID = @c", "@c", comp));

            // Task 7's report shows sksvc at revision 120 before task 4 and 121 after it. Task 5
            // then leaves a settings file in the computer's folder and the status at Not secret.
            Assert.Contains("sksvc: 5.2.1.120", RunTask(browser, comp, 7));
            page = RunTask(browser, comp, 4);
            Assert.Equal("Agent updated", Status(comp));
            Assert.Contains("sksvc: 5.2.1.121", RunTask(browser, comp, 7));
            RunTask(browser, comp, 5);
            Assert.Equal("Not secret", Status(comp));
            Assert.True(File.Exists(Path.Combine(site.RunDir, "computers", "AGENT-PC", "settings")));

            // After task 3 the status is Agent deleted. A following task 6 reports the service as
            // not existing and changes the status to Agent not installed.
            page = RunTask(browser, comp, 3);
            Assert.Equal("Agent deleted", Status(comp));
            Assert.Contains("SecrecyKeeper agent removed from AGENT-PC", page);
            Assert.Contains("Check service sksvc state: not exist", RunTask(browser, comp, 6));
            Assert.Equal("Agent not installed", Status(comp));
        }

        [Fact]
        public void ComputerThatDoesNotAnswerGetsTheErrorInStatusAndReport()
        {
            int comp = Computer("GONE-PC", false);
            var browser = site.LoggedIn();
            string page = RunTask(browser, comp, 2);
            Assert.Equal("Install error", Status(comp));
            Assert.Contains("The network path was not found: \\\\GONE-PC", page);
            // Task 4 on the same computer gives the status Error and an error code in the report.
            page = RunTask(browser, comp, 4);
            Assert.Equal("Error", Status(comp));
            Assert.Contains("Error code - 53", page);
        }

        [Fact]
        public void SynchronisingAddsTheDirectorysComputersAndTheirTemplateChangesAreLogged()
        {
            var browser = site.LoggedIn();
            browser.Get("/Computers/Default.aspx");
            // Task 1 is posted with no computer ticked. Afterwards SK_ComputerList holds SRV01 and
            // PC02 with the paths, OS and SID asserted below, and PC02 has status id 3, shown as
            // License not installed.
            browser.Click("Button_RunTask", "DropDownList_Task", "1");
            Assert.Equal("example.local/Servers/", site.Sql("SELECT CompPath FROM SK_ComputerList WHERE CompName = 'SRV01'"));
            Assert.Equal("Windows 10 Pro", site.Sql("SELECT OS FROM SK_ComputerList WHERE CompSID = 'S-1-5-21-3623811015-3361044348-30300820-2003'"));
            Assert.Equal(3, site.Count("SELECT StatusID FROM SK_CompStatus s JOIN SK_ComputerList c ON c.CompID = s.CompID WHERE c.CompName = 'PC02'"));
            Assert.Contains("<td>PC02</td><td>Windows 10 Pro</td><td>License not installed</td>", browser.Page);

            // Locked sets CslrID 2 and AgentMode 1. Below, only SRV01's AgentMode change is read
            // back from the log.
            site.Sql("INSERT INTO SK_CTmplList (TmplName, CslrID, AgentMode) VALUES ('Locked', 2, 1)");
            int tmpl = site.Count("SELECT TmplID FROM SK_CTmplList WHERE TmplName = 'Locked'");
            int pc02 = site.Count("SELECT CompID FROM SK_ComputerList WHERE CompName = 'PC02'");
            int srv = site.Count("SELECT CompID FROM SK_ComputerList WHERE CompName = 'SRV01'");
            string tick = Regex.Match(browser.Page, "name=\"([^\"]*CheckBox_SelectedComp)\"[^>]*/>\\s*</td><td>" + srv + "</td>").Groups[1].Value;
            string table = Regex.Match(browser.Page, "id=\"ctl00_MainContent_GridView_CompList\".*?</table>", RegexOptions.Singleline).Value;
            // PC02's row index is found as in SelectRow of the template tests: centred rows up to
            // its CompID cell, minus one, posted as Edit$N.
            int row = Regex.Matches(table.Substring(0, table.IndexOf("</td><td>" + pc02 + "</td>")), "<tr align=\"center\"").Count - 1;
            browser.PostBack("GridView_CompList", "Edit$" + row);
            // The Update post sends the new template in the row's dropdown together with SRV01's
            // ticked checkbox. Both computers end up on Locked, and the log then holds two
            // computer rows for PC02 and an AgentMode row for SRV01 with new value 1.
            browser.PostBack(browser.ButtonNamed("Update"), "", browser.GridField("DropDownList_CTmpl"), tmpl.ToString(), tick, "on");
            Assert.Equal(tmpl, site.Count("SELECT TmplID FROM SK_ComputerList WHERE CompID = @c", "@c", pc02));
            Assert.Equal(tmpl, site.Count("SELECT TmplID FROM SK_ComputerList WHERE CompID = @c", "@c", srv));
            Assert.Equal(2, site.Count("SELECT COUNT(*) FROM SK_SettingsEventList WHERE ObjName = 'PC02' AND ObjType = 'computer'"));
            Assert.Equal("1", site.Sql("SELECT NewVal FROM SK_SettingsEventList WHERE ObjName = 'SRV01' AND PropName = 'AgentMode'"));
        }
    }
}
