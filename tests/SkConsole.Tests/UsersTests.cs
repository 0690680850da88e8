/*
 * Checks the console's user pages over HTTP against the shared test database. The pages covered
 * are directory synchronisation, filtering, templates applied to rows, deletion, manual adds,
 * template management, access rights and language. Each test sets up rows with Site.Sql or by
 * driving the forms. It then acts through a Browser and verifies the effect both on the page and
 * by querying the tables. The shared "site" collection means rows made by one test are seen by the
 * others, so each test uses its own names, paths and SIDs.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace SkConsole.Tests
{
    [Collection("site")]
    public class UsersTests
    {
        private readonly Site site;
        public UsersTests(Site site) { this.site = site; }

        /// <summary>
        /// Returns the zero-based index of the grid row containing the given cells. It takes the
        /// grid's table and counts the row openings with align="center" up to the match. The target
        /// row's own opening comes before its cells and is counted too, so subtracting one leaves
        /// the number of rows before it. For example, a third such row gives 3 - 1 = 2.
        /// </summary>
        private static int Row(Browser browser, string grid, string firstCells)
        {
            string table = Regex.Match(browser.Page, "id=\"ctl00_MainContent_" + grid + "\">.*?</table>", RegexOptions.Singleline).Value;
            int at = table.IndexOf(firstCells);
            Assert.True(at >= 0, firstCells + " is not in " + grid);
            return Regex.Matches(table.Substring(0, at), "<tr align=\"center\"").Count - 1;
        }

        [Fact]
        public void SynchronisingReadsTheDirectoryAndTheListFiltersIt()
        {
            var browser = site.LoggedIn();
            browser.Get("/Users/Default.aspx");
            // The task list's value "1" runs the synchronisation that the assertions below check
            // against the database.
            browser.Click("Button_RunTask", "DropDownList_Task", "1");
            // After synchronising, the two directory accounts are stored with different disabled
            // flags, 0 and 1.
            Assert.Equal(0, site.Count("SELECT UserDisabled FROM SK_UserList WHERE UserSID = 'S-1-5-21-3623811015-3361044348-30300820-1104'"));
            Assert.Equal(1, site.Count("SELECT UserDisabled FROM SK_UserList WHERE UserSID = 'S-1-5-21-3623811015-3361044348-30300820-1106'"));
            Assert.Equal("example.local/Staff/", site.Sql("SELECT UserPath FROM SK_UserList WHERE UserName = 'Alice Smith'"));
            Assert.Contains("<td>example.local/Staff/</td><td>Alice Smith</td>", browser.Page);
            // The list as first shown leaves this account out, while the report lists it with its
            // path.
            Assert.DoesNotContain("Old Account", browser.Page);
            browser.Click("Button_Report");
            Assert.Contains("Old Account (example.local/Former/)", browser.Page);

            // again: the same users are updated, not added twice
            browser.Get("/Users/Default.aspx");
            // Running the same synchronisation again must update the existing rows rather than add
            // a second copy.
            browser.Click("Button_RunTask", "DropDownList_Task", "1");
            Assert.Equal(1, site.Count("SELECT COUNT(*) FROM SK_UserList WHERE UserName = 'Alice Smith'"));

            // The name filter "o" keeps names containing that letter and drops one without it,
            // while the ticked box also shows disabled accounts.
            browser.Click("Button_RunTask", "DropDownList_Task", "0", "TextBox_NameFilter", "o", "CheckBox_ShowDisabledUsers", "on");
            Assert.Contains("Old Account", browser.Page);
            Assert.Contains("Boris Petrov", browser.Page);
            Assert.DoesNotContain("Alice Smith", browser.Page);
            // Passing null removes the checkbox field so it posts unticked. With disabled accounts
            // hidden, the "Former" path filter then leaves no directory row.
            browser.Click("Button_RunTask", "DropDownList_Task", "0", "TextBox_NameFilter", "", "TextBox_PathFilter", "Former", "CheckBox_ShowDisabledUsers", null);
            Assert.DoesNotContain("<td>example.local/", browser.Page);
        }

        [Fact]
        public void TemplateSetOnARowAndTheTickedUsersIsLogged()
        {
            // A template whose two access levels, 2 and 1, differ from the users' defaults, so
            // applying it records changes.
            site.Sql("INSERT INTO SK_UTmplList (TmplName, UalID, NalID) VALUES ('Accounting', 2, 1)");
            int tmpl = site.Count("SELECT TmplID FROM SK_UTmplList WHERE TmplName = 'Accounting'");
            site.Sql("INSERT INTO SK_UserList (UserName, UserPath, UserSID) VALUES ('Tina Ticked', 't/', 'S-1-9-1'), ('Roy Row', 'r/', 'S-1-9-2'), ('Ned Not', 'n/', 'S-1-9-3')");
            var browser = site.LoggedIn();
            browser.Get("/Users/Default.aspx");
            // An empty path filter lists every user, including the three just inserted.
            browser.Click("Button_RunTask", "DropDownList_Task", "0", "TextBox_PathFilter", "");
            int row = Row(browser, "GridView_UserList", "<td>r/</td><td>Roy Row</td>");
            browser.PostBack("GridView_UserList", "Edit$" + row);
            // Takes the name of the input just before the cells holding a number and the path
            // "t/", which is that user's tick box.
            string tick = Regex.Match(browser.Page, "name=\"([^\"]*)\"[^>]*/>\\s*</td><td>[0-9]+</td><td>t/</td>").Groups[1].Value;
            // The Update post sets the edited row's template and also ticks another row. The
            // template must reach both rows but not the third, unticked one.
            browser.PostBack(browser.ButtonNamed("Update"), "", browser.GridField("DropDownList_UTmpl"), tmpl.ToString(), tick, "on");

            Assert.Equal(tmpl, site.Count("SELECT TmplID FROM SK_UserList WHERE UserName = 'Roy Row'"));
            Assert.Equal(tmpl, site.Count("SELECT TmplID FROM SK_UserList WHERE UserName = 'Tina Ticked'"));
            Assert.Equal(0, site.Count("SELECT TmplID FROM SK_UserList WHERE UserName = 'Ned Not'"));
            // one row for each property that changes: UalID 0 -> 2 and NalID 0 -> 1
            Assert.Equal(2, site.Count("SELECT COUNT(*) FROM SK_SettingsEventList WHERE ObjName = 'Roy Row'"));
            Assert.Equal("2", site.Sql("SELECT NewVal FROM SK_SettingsEventList WHERE ObjName = 'Roy Row' AND PropName = 'UalID'"));
            // The change log records the administrator who made the change.
            Assert.Equal("admin", site.Sql("SELECT Admin FROM SK_SettingsEventList WHERE ObjName = 'Tina Ticked' AND PropName = 'NalID'"));
        }

        [Fact]
        public void TickedUsersAreDeletedAndAddTaskOpensTheAddPage()
        {
            site.Sql("INSERT INTO SK_UserList (UserName, UserPath, UserSID) VALUES ('Gone Soon', 'g/', 'S-1-9-10')");
            var browser = site.LoggedIn();
            browser.Get("/Users/Default.aspx");
            browser.Click("Button_RunTask", "DropDownList_Task", "0", "TextBox_PathFilter", "g/");
            // Finds the tick box of the row whose path is "g/" in the filtered list.
            string tick = Regex.Match(browser.Page, "name=\"([^\"]*)\"[^>]*/>\\s*</td><td>[0-9]+</td><td>g/</td>").Groups[1].Value;
            // Task "3" with the row ticked removes that user from SK_UserList.
            browser.Click("Button_RunTask", "DropDownList_Task", "3", tick, "on");
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_UserList WHERE UserName = 'Gone Soon'"));

            browser.Click("Button_RunTask", "DropDownList_Task", "2");
            // Task "2" sends the browser to the add-user page.
            Assert.Equal("/Users/AddUser.aspx", browser.Path);
        }

        [Fact]
        public void UserAddedByHandAndItsSidUpdatedButAShortSidRefused()
        {
            var visitor = new Browser(site);
            visitor.Get("/Users/AddUser.aspx");
            // An anonymous visitor asking for the add page ends on the login page.
            Assert.Equal("/Default.aspx", visitor.Path);

            var browser = site.LoggedIn();
            browser.Get("/Users/AddUser.aspx");
            browser.Click("ButtonAddNewUser", "TextBoxUserName", "Hand Made", "TextBoxUserSid", "S-1-5");
            Assert.Contains("The user name or SID is not valid", browser.Page);
            browser.Click("ButtonAddNewUser", "TextBoxUserName", "", "TextBoxUserSid", "S-1-5-21-7-7-7-700");
            Assert.Contains("The user name or SID is not valid", browser.Page);
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_UserList WHERE UserSID LIKE 'S-1-5-21-7-%' OR UserSID = 'S-1-5'"));

            browser.Click("ButtonAddNewUser", "TextBoxUserName", "Hand Made", "TextBoxUserSid", "S-1-5-21-7-7-7-700");
            Assert.Contains("User Hand Made added", browser.Page);
            // Adding a known SID under a new name renames the existing row instead of adding a
            // second one.
            browser.Click("ButtonAddNewUser", "TextBoxUserName", "Hand Renamed", "TextBoxUserSid", "S-1-5-21-7-7-7-700");
            Assert.Equal("Hand Renamed", site.Sql("SELECT UserName FROM SK_UserList WHERE UserSID = 'S-1-5-21-7-7-7-700'"));
            Assert.Equal(1, site.Count("SELECT COUNT(*) FROM SK_UserList WHERE UserSID = 'S-1-5-21-7-7-7-700'"));
        }

        [Fact]
        public void UserTemplateAddedLoadedSavedAndDeletedUnlessInUse()
        {
            var browser = site.LoggedIn();
            browser.Get("/Users/UTmplList.aspx");
            // Dropdowns are set by their option values, and the USB value 2 is then checked in the
            // UserUSB column.
            browser.Click("Button_AddUTmpl", "TextBox_TemplateName", "Engineers", "DropDownList_Ual", "1", "DropDownList_Pal", "2", "DropDownList_UsbAccess", "2");
            int id = site.Count("SELECT TmplID FROM SK_UTmplList WHERE TmplName = 'Engineers'");
            Assert.Equal(2, site.Count("SELECT UserUSB FROM SK_UTmplList WHERE TmplID = @id", "@id", id));

            browser.Get("/Users/UTmplList.aspx");
            // Posts the argument of the first sort link on the page, whatever column it sorts. The
            // test checks the answer's status and that the default template, ID 0, is listed
            // before the new one.
            browser.PostBack("GridView_UTmplList", Regex.Match(browser.Page, "Sort\\$[^&]*").Value);
            Assert.Equal(System.Net.HttpStatusCode.OK, browser.Status);
            Assert.True(browser.Page.IndexOf("<td>0</td><td>Default</td>") < browser.Page.IndexOf("<td>" + id + "</td><td>Engineers</td>"));
            browser.PostBack("GridView_UTmplList", "Select$" + Row(browser, "GridView_UTmplList", "<td>" + id + "</td><td>Engineers</td>"));
            Assert.Contains("value=\"Engineers\"", browser.Page);
            // Loading the template selects its stored options in the edit form.
            Assert.Contains("<option selected=\"selected\" value=\"1\">Confidential</option>", Regex.Match(browser.Page, "<select name=\"[^\"]*DropDownList_Ual\".*?</select>", RegexOptions.Singleline).Value);
            Assert.Contains("value=\"2\">Allow always", Regex.Match(browser.Page, "<select name=\"[^\"]*DropDownList_UsbAccess\".*?</select>", RegexOptions.Singleline).Value.Replace("<option selected=\"selected\"", ""));

            browser.Click("Button_SaveUTmpl", "TextBox_TemplateName", "Engineering", "DropDownList_Nal", "2");
            // The name filter "gineer" keeps the renamed template and drops the default one.
            browser.Click("Button_Refresh", "TextBox_NameFilter", "gineer");
            Assert.Contains("<td>" + id + "</td><td>Engineering</td>", browser.Page);
            Assert.DoesNotContain("<td>0</td><td>Default</td>", browser.Page);
            Assert.Equal("Engineering", site.Sql("SELECT TmplName FROM SK_UTmplList WHERE TmplID = @id", "@id", id));
            Assert.Equal(2, site.Count("SELECT NalID FROM SK_UTmplList WHERE TmplID = @id", "@id", id));

            site.Sql("INSERT INTO SK_UserList (UserName, UserPath, UserSID, TmplID) VALUES ('Eve Engineer', 'e/', 'S-1-9-20', @id)", "@id", id);
            // Relies on the renamed template being the first row of the filtered list.
            browser.PostBack("GridView_UTmplList", "Select$0");
            browser.Click("Button_DeleteUTmpl");
            // A template still assigned to a user is not deleted, and the page says it is in use.
            Assert.Contains("template is in use", browser.Page);
            Assert.Equal(1, site.Count("SELECT COUNT(*) FROM SK_UTmplList WHERE TmplID = @id", "@id", id));

            site.Sql("DELETE FROM SK_UserList WHERE UserSID = 'S-1-9-20'");
            // The page is reloaded, so the row index is found again in the unfiltered list.
            browser.Get("/Users/UTmplList.aspx");
            browser.PostBack("GridView_UTmplList", "Select$" + Row(browser, "GridView_UTmplList", "<td>" + id + "</td><td>Engineering</td>"));
            browser.Click("Button_DeleteUTmpl");
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_UTmplList WHERE TmplID = @id", "@id", id));
        }

        [Fact]
        public void AdministratorWithoutRightSevenSeesAccessDenied()
        {
            // An administrator with no rights and empty salt and hash, logged in below with an
            // empty password.
            site.Sql("INSERT INTO SK_AdminList (AdminName, AdminPasswdSalt, AdminPasswdHash) VALUES ('viewer', 0x, 0x)");
            var browser = new Browser(site);
            browser.Get("/Default.aspx");
            browser.Click("ButtonLogin", "TextBoxUserName", "viewer", "TextBoxPassword", "");
            Assert.Contains("Access denied", browser.Get("/Users/Default.aspx"));
            Assert.DoesNotContain("GridView_UserList", browser.Page);
            Assert.Contains("Access denied", browser.Get("/Users/UTmplList.aspx"));
            browser.Get("/Users/AddUser.aspx");
            // The add form is posted anyway, and the post is refused as well, with no row written.
            browser.Click("ButtonAddNewUser", "TextBoxUserName", "Not Allowed", "TextBoxUserSid", "S-1-5-21-8-8-8-800");
            Assert.Contains("Access denied", browser.Page);
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_UserList WHERE UserSID = 'S-1-5-21-8-8-8-800'"));
        }

        [Fact]
        public void RussianBrowserGetsTheListsInRussian()
        {
            // The Language field sets the Accept-Language header, so these pages answer with their
            // Russian lists.
            var browser = new Browser(site) { Language = "ru-MD" };
            browser.Get("/Default.aspx");
            browser.Click("ButtonLogin", "TextBoxUserName", "admin", "TextBoxPassword", "");
            Assert.Contains(">Синхронизировать с каталогом</option>", browser.Get("/Users/Default.aspx"));
            Assert.Contains(">Синхронизировать с каталогом</option>", browser.Get("/Computers/Default.aspx"));
            Assert.Contains(">Секретно</option>", browser.Get("/Users/UTmplList.aspx"));
        }
    }
}
