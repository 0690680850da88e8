/*
 * Checks the resource hub and its pages for shared folders, information ports and service ports,
 * where each resource is linked to one computer and has a level. xUnit makes a new instance for
 * each test, so the constructor and Dispose add and remove a level whose ID 5 differs from its
 * list position 3. The tests pick "5" and then read 5 back from the stored row, which holds only
 * if the page stores the option value rather than its position. Rows are found by ID through Row,
 * edited and deleted with grid commands, and every delete must also remove the row that links the
 * resource to its computer.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace SkConsole.Tests
{
    /// <summary>The resource pages; while they run, the level list has a level whose ID (5) is not its place in the list (3).</summary>
    [Collection("site")]
    public class ResourceTests : System.IDisposable
    {
        private readonly Site site;
        public ResourceTests(Site site)
        {
            this.site = site;
            site.Sql("INSERT INTO SK_LevelList (LevelID, LevelNameEN, LevelNameRU) VALUES (5, 'Top secret', 'Top secret')");
        }

        /// <summary>
        /// Runs after each test, so the extra level never outlives the test that added it.
        /// </summary>
        public void Dispose() { site.Sql("DELETE FROM SK_LevelList WHERE LevelID = 5"); }

        /// <summary>A row of SK_ComputerList for a stand-in computer (the seed computers SRV01 and PC01).</summary>
        private int Computer(string name, string os)
        {
            // The row is inserted only when no row has that name, so several tests and repeated
            // runs share one row per computer; Count then reads back its CompID.
            site.Sql("INSERT INTO SK_ComputerList (CompName, CompPath, OS, CompSID) SELECT @n, 'example.local/', @os, 'S-1-5-21-5-' || @n " +
                "WHERE NOT EXISTS (SELECT 1 FROM SK_ComputerList WHERE CompName = @n)", "@n", name, "@os", os);
            return site.Count("SELECT CompID FROM SK_ComputerList WHERE CompName = @n", "@n", name);
        }

        private static string Options(Browser browser, string list)
        {
            // Cuts out the select whose name ends in the given list name, up to its closing tag,
            // so the checks see that list's options only.
            return Regex.Match(browser.Page, "<select name=\"[^\"]*" + list + "\".*?</select>", RegexOptions.Singleline).Value;
        }

        private static int Row(Browser browser, string grid, int id)
        {
            string table = Regex.Match(browser.Page, "id=\"ctl00_MainContent_" + grid + "\".*?</table>", RegexOptions.Singleline).Value;
            // Counts the rows that open with align="center" up to and including the one holding
            // the ID, minus one; an ID in the third such row gives index 2, which the Edit$ and
            // Delete$ commands expect.
            return Regex.Matches(table.Substring(0, table.IndexOf("<td>" + id + "</td>")), "<tr align=\"center\"").Count - 1;
        }

        [Fact]
        public void HubLinksTheThreeResourcePages()
        {
            string page = site.LoggedIn().Get("/Resource/Default.aspx");
            Assert.Contains("<a href=\"SharedFolders.aspx\">Shared folders</a>", page);
            Assert.Contains("<a href=\"InfoPorts.aspx\">Information ports</a>", page);
            Assert.Contains("<a href=\"SvcPorts.aspx\">Service ports</a>", page);
        }

        [Fact]
        public void SharesOfTheComputerAreListedHiddenOnesOnlyWhenAsked()
        {
            Computer("SRV01", "Windows Server 2019");
            var browser = site.LoggedIn();
            browser.Get("/Resource/SharedFolders.aspx");
            // The checkbox posts back on its own, so the event target is the box and the field
            // value sets its state; with it on, share names ending in "$" are listed.
            browser.PostBack("CheckBox_ShowHiddenShares", "", "CheckBox_ShowHiddenShares", "on");
            Assert.Contains("value=\"ADMIN$\">", Options(browser, "DropDownList_InfoShare"));
            Assert.Contains("value=\"Finance\">", Options(browser, "DropDownList_InfoShare"));
            browser.PostBack("CheckBox_ShowHiddenShares", "", "CheckBox_ShowHiddenShares", null);
            // With the box off, no option value ends in "$", while plain shares stay listed.
            Assert.DoesNotContain("$\">", Options(browser, "DropDownList_InfoShare"));
            Assert.Contains("value=\"Documents\">", Options(browser, "DropDownList_InfoShare"));
        }

        [Fact]
        public void ShareAddedOnceEditedAndDeletedWithItsComputerLink()
        {
            int comp = Computer("SRV01", "Windows Server 2019");
            var browser = site.LoggedIn();
            browser.Get("/Resource/SharedFolders.aspx");
            browser.PostBack("CheckBox_ShowHiddenShares", "", "CheckBox_ShowHiddenShares", null);
            // The stored name is the chosen share followed by the typed path, here
            // Finance\Reports, and the new share is linked to the computer.
            browser.Click("Button_NewInfoShare", "DropDownList_InfoShare", "Finance", "TextBox_InfoShare", "\\Reports",
                "DropDownList_InfoShareLevelList", "5", "TextBox_InfoShareDescription", "Quarterly reports");
            int id = site.Count("SELECT InfoShareID FROM SK_InfoShareList WHERE InfoShareName = 'Finance\\Reports'");
            Assert.Equal(5, site.Count("SELECT InfoShareLevelID FROM SK_InfoShareList WHERE InfoShareID = @id", "@id", id));
            Assert.Equal(comp, site.Count("SELECT CompID FROM SK_CompsAndInfoShares WHERE InfoShareID = @id", "@id", id));

            // Posting the same name again leads to the already-exists page and adds no row.
            browser.Click("Button_NewInfoShare", "DropDownList_InfoShare", "Finance", "TextBox_InfoShare", "\\Reports");
            Assert.Equal("/Resource/ResourceAlreadyExist.aspx", browser.Path);
            Assert.Contains("Resource Already Exist", browser.Page);
            Assert.Equal(1, site.Count("SELECT COUNT(*) FROM SK_InfoShareList WHERE InfoShareName = 'Finance\\Reports'"));

            // The page is fetched again so that the grid, not the error page, holds the rows to
            // edit.
            browser.Get("/Resource/SharedFolders.aspx");
            browser.PostBack("GridView_InfoShare", "Edit$" + Row(browser, "GridView_InfoShare", id));
            // The posted field names come from GridField for the row in edit mode; level "5" is
            // sent again, and the stored row must keep ID 5.
            browser.PostBack(browser.ButtonNamed("Update"), "", browser.GridField("TextBox_InfoShareName"), "Finance\\Archive",
                browser.GridField("DropDownList_Levels"), "5", browser.GridField("TextBox_InfoShareDescription"), "Old reports");
            Assert.Equal("Finance\\Archive|5|Old reports", site.Sql("SELECT InfoShareName || '|' || InfoShareLevelID || '|' || InfoShareDescription FROM SK_InfoShareList WHERE InfoShareID = @id", "@id", id));

            // The delete also removes the share's link to its computer.
            browser.PostBack("GridView_InfoShare", "Delete$" + Row(browser, "GridView_InfoShare", id));
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_InfoShareList WHERE InfoShareID = @id", "@id", id));
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_CompsAndInfoShares WHERE InfoShareID = @id", "@id", id));
        }

        [Fact]
        public void InformationPortAddedOnceEditedPagedAndDeleted()
        {
            int comp = Computer("PC01", "Windows 10");
            var browser = site.LoggedIn();
            browser.Get("/Resource/InfoPorts.aspx");
            browser.Click("NewInfoPortButton", "DropDownList_Computers2", comp.ToString(), "TextBox_InfoPort", "1433",
                "DropDownList_InfoPortLevelList", "5", "TextBox_InfoPortDescription", "Database");
            // A second port on the same computer gives the paging check two rows to split.
            browser.Click("NewInfoPortButton", "DropDownList_Computers2", comp.ToString(), "TextBox_InfoPort", "1434",
                "DropDownList_InfoPortLevelList", "1", "TextBox_InfoPortDescription", "Browser");
            int id = site.Count("SELECT p.InfoPortID FROM SK_InfoPortList p JOIN SK_CompsAndInfoPorts c ON c.InfoPortID = p.InfoPortID WHERE c.CompID = @c AND InfoPortNumber = 1433", "@c", comp);
            Assert.Equal(5, site.Count("SELECT InfoPortLevelID FROM SK_InfoPortList WHERE InfoPortID = @id", "@id", id));

            // A duplicate here means the same number on the same computer.
            browser.Click("NewInfoPortButton", "DropDownList_Computers2", comp.ToString(), "TextBox_InfoPort", "1433");
            Assert.Equal("/Resource/ResourceAlreadyExist.aspx", browser.Path);

            browser.Get("/Resource/InfoPorts.aspx");
            // A page size of 1 shows one PC01 row; at 50, both added ports show, or more if PC01
            // has other ports.
            browser.Click("ButtonApplyInfoPortPageSize", "TextBoxInfoPortPageSize", "1");
            Assert.Single(Regex.Matches(browser.Page, "<td>[0-9]+</td><td>PC01</td>"));
            browser.Click("ButtonApplyInfoPortPageSize", "TextBoxInfoPortPageSize", "50");
            Assert.True(Regex.Matches(browser.Page, "<td>[0-9]+</td><td>PC01</td>").Count >= 2);

            browser.PostBack("GridViewInfoPort", "Edit$" + Row(browser, "GridViewInfoPort", id));
            browser.PostBack(browser.ButtonNamed("Update"), "", browser.GridField("TextBox_InfoPortNumber"), "1533",
                browser.GridField("DropDownList_Levels"), "5", browser.GridField("TextBox_InfoPortDescription"), "Moved");
            Assert.Equal("1533|5|Moved", site.Sql("SELECT InfoPortNumber || '|' || InfoPortLevelID || '|' || InfoPortDescription FROM SK_InfoPortList WHERE InfoPortID = @id", "@id", id));
            browser.PostBack("GridViewInfoPort", "Delete$" + Row(browser, "GridViewInfoPort", id));
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_InfoPortList WHERE InfoPortID = @id", "@id", id));
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_CompsAndInfoPorts WHERE InfoPortID = @id", "@id", id));
        }

        [Fact]
        public void ServicePortAddedEditedDeletedAndComputersFilteredToServers()
        {
            int server = Computer("SRV01", "Windows Server 2019");
            Computer("PC01", "Windows 10");
            var browser = site.LoggedIn();
            browser.Get("/Resource/SvcPorts.aspx");
            // With servers-only off, both computers are listed; with it on, the one added with the
            // desktop OS drops out and the server remains.
            browser.PostBack("CheckBox_ShowServersOnly", "", "CheckBox_ShowServersOnly", null);
            Assert.Contains(">PC01<", Options(browser, "DropDownList_Computers3"));
            browser.PostBack("CheckBox_ShowServersOnly", "", "CheckBox_ShowServersOnly", "on");
            Assert.DoesNotContain(">PC01<", Options(browser, "DropDownList_Computers3"));
            Assert.Contains(">SRV01<", Options(browser, "DropDownList_Computers3"));

            // The new port is linked to the server chosen in the filtered list.
            browser.Click("Button_NewSvcPort", "DropDownList_Computers3", server.ToString(), "TextBox_SvcPort", "8443",
                "DropDownList_SvcPortLevelList", "5", "TextBox_SvcPortDescription", "Admin web");
            int id = site.Count("SELECT p.SvcPortID FROM SK_SvcPortList p JOIN SK_CompsAndSvcPorts c ON c.SvcPortID = p.SvcPortID WHERE c.CompID = @c AND SvcPortNumber = 8443", "@c", server);
            Assert.Equal("Admin web|5", site.Sql("SELECT SvcPortDescription || '|' || SvcPortLevelID FROM SK_SvcPortList WHERE SvcPortID = @id", "@id", id));
            browser.Click("Button_NewSvcPort", "DropDownList_Computers3", server.ToString(), "TextBox_SvcPort", "8443");
            Assert.Equal("/Resource/ResourceAlreadyExist.aspx", browser.Path);

            browser.Get("/Resource/SvcPorts.aspx");
            browser.PostBack("GridView_SvcPort", "Edit$" + Row(browser, "GridView_SvcPort", id));
            browser.PostBack(browser.ButtonNamed("Update"), "", browser.GridField("TextBox_SvcPortNumber"), "9443",
                browser.GridField("DropDownList_Levels"), "5", browser.GridField("TextBox_SvcPortDescription"), "Console");
            Assert.Equal("9443|5|Console", site.Sql("SELECT SvcPortNumber || '|' || SvcPortLevelID || '|' || SvcPortDescription FROM SK_SvcPortList WHERE SvcPortID = @id", "@id", id));
            // As on the other pages, the delete also removes the port's link row.
            browser.PostBack("GridView_SvcPort", "Delete$" + Row(browser, "GridView_SvcPort", id));
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_SvcPortList WHERE SvcPortID = @id", "@id", id));
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_CompsAndSvcPorts WHERE SvcPortID = @id", "@id", id));
        }
    }
}
