/*
 * Checks the five log views of /Logs/Default.aspx, which the view query value selects, with events
 * inserted straight into the agents' event tables. Each test fills a table, reads the grid or text
 * box, then clears the table through the page's button and checks its count, so the next test
 * starts from empty tables. The last test logs in as an administrator with a single right and
 * checks which views and buttons that administrator keeps.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace SkConsole.Tests
{
    /// <summary>The log views; the events are the agents' rows, put in the database first. The tests of this
    /// class share the event tables, so they run one after another (one collection) and each clears what it reads.</summary>
    [Collection("site")]
    public class LogsTests
    {
        private readonly Site site;
        public LogsTests(Site site) { this.site = site; }

        /// <summary>
        /// Takes the inner text of the named textarea: the lazy Singleline match spans its lines,
        /// the decode undoes HTML entities, and CRLF becomes LF so expected texts can use plain
        /// "\n".
        /// </summary>
        private static string Text(Browser browser, string box)
        {
            return System.Net.WebUtility.HtmlDecode(Regex.Match(browser.Page, "id=\"ctl00_MainContent_" + box + "\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline).Groups[1].Value).Replace("\r\n", "\n");
        }

        [Fact]
        public void LogonViewListsLogonEventsPagesAndClears()
        {
            // Event IDs 6001 and 6002 show in the grid as Logon and Logoff.
            site.Sql("INSERT INTO SK_GinaEventList VALUES ('2026-12-01 08:00:00', 'LOG-PC', 'ann', 6001), ('2026-12-01 17:00:00', 'LOG-PC', 'ann', 6002)");
            var browser = site.LoggedIn();
            browser.Get("/Logs/Default.aspx?view=0");
            Assert.Contains("<td>LOG-PC</td><td>ann</td><td>Logon</td>", browser.Page);
            Assert.Contains("<td>LOG-PC</td><td>ann</td><td>Logoff</td>", browser.Page);
            // A page size of 1 leaves only one of the two rows on the page.
            browser.Click("Button_ApplyLogonEventPageSize", "TextBox_LogonEventPageSize", "1");
            Assert.Single(Regex.Matches(browser.Page, "<td>LOG-PC</td>"));
            browser.Click("Button_ApplyLogonEventPageSize", "TextBox_LogonEventPageSize", "20");
            // Clearing empties both the table and the grid shown after the postback.
            browser.Click("Button_ClearLogonEvent");
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_GinaEventList"));
            Assert.DoesNotContain("LOG-PC", browser.Page);
        }

        [Fact]
        public void DataAccessViewBuildsTheEventTextsChosenByCheckBoxes()
        {
            site.Sql("INSERT INTO SK_FsfEventList VALUES ('2026-12-02 09:15:00', 'DATA-PC', 0, 'ann', 'word.exe', 'C:\\plan.docx', 1002, 2)");
            site.Sql("INSERT INTO SK_NfEventList VALUES ('2026-12-02 10:00:00', 'DATA-PC', 1, 'bob', 'chrome.exe', '192.0.2.5', 443, 2004, 1)");
            site.Sql("INSERT INTO SK_PrnEventList VALUES ('2026-12-02 11:00:00', 'DATA-PC', 0, 'ann', 'word.exe', 'plan.docx', 5001, 2)");
            site.Sql("INSERT INTO SK_FsfEventList VALUES ('2026-12-10 08:00:00', 'DATA-PC', 0, 'ann', 'word.exe', 'C:\\later.docx', 1002, 2)");
            var browser = site.LoggedIn();
            browser.Get("/Logs/Default.aspx?view=1");
            string text = Text(browser, "TextBox_DataEventList");
            // Each event becomes a text block: the time, the computer with its agent mode, the
            // user, the process, then the action with its object and its level name, here level 2
            // shown as Secret.
            Assert.Contains("02 Dec 2026 09:15:00\nComputer: DATA-PC, agent mode: 0\nUser: ann\nword.exe\nOpen of C:\\plan.docx (Secret) denied: the user level is lower", text);
            Assert.Contains("Connection to 192.0.2.5:443 (Confidential) denied: the computer level is lower", text);
            Assert.Contains("Document plan.docx (Secret) printed", text);
            // newest first
            Assert.True(text.IndexOf("10 Dec 2026 08:00:00") < text.IndexOf("02 Dec 2026 11:00:00"));
            // The row inserted last still comes first, so the order follows event time, not insert
            // order.
            Assert.True(text.IndexOf("02 Dec 2026 11:00:00") < text.IndexOf("02 Dec 2026 09:15:00"));

            // With the file and print boxes off, only the network event is left: its address
            // stays, and plan.docx, which appears only in the removed kinds, is gone.
            browser.Click("Button_UpdateEvent", "CheckBox_Fsf", null, "CheckBox_Prn", null);
            text = Text(browser, "TextBox_DataEventList");
            Assert.Contains("192.0.2.5", text);
            Assert.DoesNotContain("plan.docx", text);

            browser.Click("Button_ClearFsfEvent");
            browser.Click("Button_ClearNfEvent");
            browser.Click("Button_ClearPrnEvent");
            Assert.Equal(0, site.Count("SELECT (SELECT COUNT(*) FROM SK_FsfEventList) + (SELECT COUNT(*) FROM SK_NfEventList) + (SELECT COUNT(*) FROM SK_PrnEventList)"));
        }

        [Fact]
        public void DateUserAndComputerFiltersLeaveEventsOut()
        {
            site.Sql("INSERT INTO SK_FsfEventList VALUES ('2026-12-03 09:15:00', 'FLT-PC(1)', 0, 'ann', 'word.exe', 'C:\\early.docx', 1002, 1)");
            site.Sql("INSERT INTO SK_FsfEventList VALUES ('2026-12-04 18:30:00', 'FLT-PC(1)', 0, 'ann', 'word.exe', 'C:\\late.docx', 1002, 1)");
            site.Sql("INSERT INTO SK_FsfEventList VALUES ('2026-12-04 08:00:00', 'OTHER(1)', 0, 'bob', 'word.exe', 'C:\\other.docx', 1002, 1)");
            var browser = site.LoggedIn();
            browser.Get("/Logs/Default.aspx?view=1");
            // Start date and time are typed as dd.MM.yyyy and HH:mm; a start on the day of the
            // later events drops the earlier one.
            browser.Click("Button_UpdateEvent", "TextBox_StartDate", "04.12.2026", "TextBox_StartTime", "00:00");
            string text = Text(browser, "TextBox_DataEventList");
            Assert.DoesNotContain("early.docx", text);
            Assert.Contains("late.docx", text);
            Assert.Contains("other.docx", text);

            // The empty strings clear the start fields kept from the last postback. An end at
            // 18:00 drops the 18:30 event, and the computer filter without the "(1)" still matches
            // the stored name.
            browser.Click("Button_UpdateEvent", "TextBox_StartDate", "", "TextBox_StartTime", "", "TextBox_EndDate", "04.12.2026", "TextBox_EndTime", "18:00",
                "TextBox_ComputerName", "FLT-PC");
            text = Text(browser, "TextBox_DataEventList");
            Assert.Contains("early.docx", text);
            Assert.DoesNotContain("late.docx", text);
            Assert.DoesNotContain("other.docx", text);

            // The end and computer fields are blanked in the same way, so only the user filter
            // applies and only the second user's event remains.
            browser.Click("Button_UpdateEvent", "TextBox_EndDate", "", "TextBox_EndTime", "", "TextBox_ComputerName", "", "TextBox_UserName", "bob");
            text = Text(browser, "TextBox_DataEventList");
            Assert.Contains("other.docx", text);
            Assert.DoesNotContain("early.docx", text);
            // This test clears no view, so it removes its rows directly.
            site.Sql("DELETE FROM SK_FsfEventList");
        }

        [Fact]
        public void DeviceAndAgentGuardViewsShowTheirEventsAndClear()
        {
            site.Sql("INSERT INTO SK_DfEventList VALUES ('2026-12-05 14:00:00', 'DEV-PC', 0, 'ann', 'burn.exe', 4001, 2)");
            site.Sql("INSERT INTO SK_ShEventList (EventTime, CompName, ProcName, ObjName, EventID) VALUES ('2026-12-05 15:00:00', 'DEV-PC', 'regedit.exe', 'HKLM\\Run', 3001), " +
                "('2026-12-05 15:30:00', 'DEV-PC', 'paste.exe', '', 3006)");
            var browser = site.LoggedIn();
            browser.Get("/Logs/Default.aspx?view=2");
            // The device event at level 2 reads as a write to CD/DVD denied at level Secret.
            Assert.Contains("DEV-PC, agent mode: 0\nUser: ann\nburn.exe\nWrite to CD/DVD denied at level Secret", Text(browser, "TextBox_DfEventList"));
            browser.Click("Button_ClearDfEvent");
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_DfEventList"));

            browser.Get("/Logs/Default.aspx?view=3");
            Assert.Contains("<td>DEV-PC</td><td>regedit.exe</td><td>HKLM\\Run</td>", browser.Page);
            // The 3006 row is stored but not listed in the guard view.
            Assert.DoesNotContain("paste.exe", browser.Page);
            // The clear removes only the listed kind, so the 3006 row survives and is deleted
            // directly afterwards.
            browser.Click("Button_ClearGuardEvent");
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_ShEventList WHERE EventID = 3001"));
            Assert.Equal(1, site.Count("SELECT COUNT(*) FROM SK_ShEventList WHERE EventID = 3006"));
            site.Sql("DELETE FROM SK_ShEventList");
        }

        [Fact]
        public void SettingsViewShowsTheTemplateChangesAndClears()
        {
            // The six values appear as the six cells of the settings row, in the same order.
            Tools.AddChangeToLog("Sam Settings", "user", "UalID", "0", "2", "admin");
            var browser = site.LoggedIn();
            browser.Get("/Logs/Default.aspx?view=4");
            Assert.Contains("<td>Sam Settings</td><td>user</td><td>UalID</td><td>0</td><td>2</td><td>admin</td>", browser.Page);
            browser.Click("Button_ClearSettingsEvent");
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_SettingsEventList"));
        }

        [Fact]
        public void AdministratorWithoutTheViewsRightSeesAccessDenied()
        {
            // The new administrator has an empty salt and hash, and the login below uses an empty
            // password.
            site.Sql("INSERT INTO SK_AdminList (AdminName, AdminPasswdSalt, AdminPasswdHash) VALUES ('reader', 0x, 0x)");
            int id = site.Count("SELECT AdminID FROM SK_AdminList WHERE AdminName = 'reader'");
            // Right 2 alone, which the checks below show does not open views 1 and 3 and leaves
            // the settings clear button disabled.
            site.Sql("INSERT INTO SK_AdminRoleList (AdminID, AccessRightID) VALUES (@id, 2)", "@id", id);
            var browser = new Browser(site);
            browser.Get("/Default.aspx");
            browser.Click("ButtonLogin", "TextBoxUserName", "reader", "TextBoxPassword", "");
            Assert.Contains("Access denied", browser.Get("/Logs/Default.aspx?view=1"));
            Assert.DoesNotContain("TextBox_DataEventList", browser.Page);
            Assert.Contains("Access denied", browser.Get("/Logs/Default.aspx?view=3"));
            Assert.Contains("Button_ClearSettingsEvent", browser.Get("/Logs/Default.aspx?view=4"));
            Assert.Contains("disabled=\"disabled\"", Regex.Match(browser.Page, "<input[^>]*Button_ClearSettingsEvent[^>]*>").Value);
            Tools.AddChangeToLog("Kept Log", "user", "UalID", "0", "1", "admin");
            // The click is posted although the button is rendered disabled, and the row is still
            // there afterwards, so the refusal is enforced on the server and not only in the
            // markup.
            browser.Click("Button_ClearSettingsEvent");
            Assert.Equal(1, site.Count("SELECT COUNT(*) FROM SK_SettingsEventList WHERE ObjName = 'Kept Log'"));
            site.Sql("DELETE FROM SK_SettingsEventList WHERE ObjName = 'Kept Log'");
        }
    }
}
