/*
 * Requests the Settings, Success and Failed pages of the agent interaction service and checks the
 * text they render. Computer seeds a template, a computer, and its share and port lists through
 * site.Sql. Label pulls a span's inner HTML out of the page, so each assertion compares stored
 * rows with formatted output. Computer empties the share and port tables first, so each test sees
 * only the entries of the computer it created last.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace SkConsole.Tests
{
    [Collection("site")]
    public class AgentInteractionTests
    {
        private readonly Site site;
        public AgentInteractionTests(Site site) { this.site = site; }

        private static string Label(string page, string id)
        {
            // Lazily matches from the span with id ctl00_ContentPlaceHolder1_ plus id to the first
            // </span><br />. Spans nested inside the label therefore stay in the result, which the
            // coloured entries of the second test rely on.
            return Regex.Match(page, "id=\"ctl00_ContentPlaceHolder1_" + id + "\">(.*?)</span><br />").Groups[1].Value;
        }

        /// <summary>A computer with its own template, a share of it and a service port of it; the lists hold every entry.</summary>
        private void Computer(string name, int shareLevel)
        {
            // CslrID 2, CslwID 1 and the flags 1,1,0,1 stored here are what the first test reads
            // back as Label_CSL "2,1" and Label_AWS "1,1,0,1".
            site.Sql("INSERT INTO SK_CTmplList (TmplName, CslrID, CslwID, AgentMode, AgentGuardOFF, CashSettingsON, ChangeUserWithoutRebootON) VALUES (@n, 2, 1, 1, 1, 0, 1)", "@n", name);
            // The computer row takes the new template's TmplID by name, so a repeated name would
            // match more than one template row. The SID is 'S-1-5-21-6-' concatenated with the
            // name.
            site.Sql("INSERT INTO SK_ComputerList (CompName, CompPath, OS, CompSID, TmplID) SELECT @n, 'x/', 'Windows 10', 'S-1-5-21-6-' || @n, TmplID FROM SK_CTmplList WHERE TmplName = @n", "@n", name);
            // Clearing both list tables and both link tables here keeps a second call from leaving
            // the first computer's shares and port in the lists.
            site.Sql("DELETE FROM SK_InfoShareList; DELETE FROM SK_CompsAndInfoShares; DELETE FROM SK_SvcPortList; DELETE FROM SK_CompsAndSvcPorts");
            // Each link insert reads last_insert_rowid() right after its list insert, so every
            // pair must keep this order. Plans gets the given level, Public gets level 0 and port
            // 8443 gets level 1.
            site.Sql("INSERT INTO SK_InfoShareList (InfoShareName, InfoShareLevelID, InfoShareDescription) VALUES ('Plans', @l, ''); " +
                "INSERT INTO SK_CompsAndInfoShares SELECT last_insert_rowid(), CompID FROM SK_ComputerList WHERE CompName = @n; " +
                "INSERT INTO SK_InfoShareList (InfoShareName, InfoShareLevelID, InfoShareDescription) VALUES ('Public', 0, ''); " +
                "INSERT INTO SK_CompsAndInfoShares SELECT last_insert_rowid(), CompID FROM SK_ComputerList WHERE CompName = @n; " +
                "INSERT INTO SK_SvcPortList (SvcPortNumber, SvcPortLevelID, SvcPortDescription) VALUES (8443, 1, ''); " +
                "INSERT INTO SK_CompsAndSvcPorts SELECT last_insert_rowid(), CompID FROM SK_ComputerList WHERE CompName = @n", "@n", name, "@l", shareLevel);
        }

        [Fact]
        public void SettingsPageGivesTheRequestingComputersSettingsFromTheDatabase()
        {
            Computer("AGENT-A", 2);
            string page = new Browser(site).Get("/Services/AgentInteraction/Settings.aspx?Computer=AGENT-A");
            Assert.Equal("2,1", Label(page, "Label_CSL"));
            Assert.Equal("1,1,0,1", Label(page, "Label_AWS"));
            // Shares come out as level:\\COMPUTER\NAME joined by dots in insertion order, and the
            // port comes out as level:COMPUTER:port.
            Assert.Equal("2:\\\\AGENT-A\\Plans.0:\\\\AGENT-A\\Public", Label(page, "Label_ISSL"));
            Assert.Equal("1:AGENT-A:8443", Label(page, "Label_SPSL"));
            Assert.Equal("no license", Label(page, "Label_License"));
            Assert.Equal("null", Label(page, "Label_LL"));
            // a computer that is not listed gets the default template
            Assert.Equal("0,0", Label(new Browser(site).Get("/Services/AgentInteraction/Settings.aspx?Computer=NOBODY"), "Label_CSL"));

            // Writing a_common_levellist.txt into the site's bin folder makes Label_LL show the
            // file's contents instead of null. The finally deletes the file so later requests see
            // null again.
            string levelList = Path.Combine(site.RunDir, "site", "bin", "a_common_levellist.txt");
            File.WriteAllText(levelList, "0,1,2");
            try
            {
                Assert.Equal("0,1,2", Label(new Browser(site).Get("/Services/AgentInteraction/Settings.aspx?Computer=AGENT-A"), "Label_LL"));
            }
            finally
            {
                File.Delete(levelList);
            }
        }

        [Fact]
        public void AfterTheEventLogTheFirstEntriesAreColouredByLevelAndAWrongLevelIsAnError()
        {
            Computer("AGENT-B", 2);
            var browser = new Browser(site);
            // With From=eventlog.aspx the first share is wrapped in a level-2 span and the port is
            // written as COMPUTER(PORT) in a level-1 span. A request from any other page gives the
            // plain form.
            string page = browser.Get("/Services/AgentInteraction/Settings.aspx?Computer=AGENT-B&From=eventlog.aspx&To=settings.aspx");
            Assert.Equal("<span class=\"level-2\">\\\\AGENT-B\\Plans</span>.0:\\\\AGENT-B\\Public", Label(page, "Label_ISSL"));
            Assert.Equal("<span class=\"level-1\">AGENT-B(8443)</span>.", Label(page, "Label_SPSL"));
            Assert.Equal("2:\\\\AGENT-B\\Plans.0:\\\\AGENT-B\\Public", Label(browser.Get("/Services/AgentInteraction/Settings.aspx?Computer=AGENT-B&From=other.aspx&To=settings.aspx"), "Label_ISSL"));

            // AGENT-C's Plans share has level 3, and the same request then lands on Error.aspx
            // showing ERROR. Because Computer cleared AGENT-B's entries, only AGENT-C's lists are
            // involved.
            Computer("AGENT-C", 3);
            browser.Get("/Services/AgentInteraction/Settings.aspx?Computer=AGENT-C&From=eventlog.aspx&To=settings.aspx");
            Assert.Equal("/Services/AgentInteraction/Error.aspx", browser.Path);
            Assert.Contains("ERROR", browser.Page);
        }

        [Fact]
        public void SuccessAndFailedPagesShowTheirTextInSite1Master()
        {
            string page = new Browser(site).Get("/Services/AgentInteraction/Success.aspx");
            Assert.Contains("SecrecyKeeper: Success Page", page);
            // Line breaks are turned into spaces first so that '.' in the pattern can run from the
            // form's opening tag to the word before </form>.
            Assert.Matches("<form [^>]*id=\"[^\"]*form1\">.*SUCCESS\\s*</form>", page.Replace("\r", "").Replace("\n", " "));
            page = new Browser(site).Get("/Services/AgentInteraction/Failed.aspx");
            Assert.Matches("<form [^>]*id=\"[^\"]*form1\">.*FAILED\\s*</form>", page.Replace("\r", "").Replace("\n", " "));
        }
    }
}
