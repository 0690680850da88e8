/*
 * Drives the console's settings pages over HTTP and checks the results in the shared test
 * database. Each test either logs in through Site.LoggedIn or starts a new Browser. It then posts
 * forms and grid postbacks, and confirms each change both on the returned page and with a direct
 * query through Site.Sql or Site.Count. The tests belong to the "site" collection, so they share
 * one running site and one database. Rows are therefore created with distinct names and located by
 * the IDs the database assigns.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace SkConsole.Tests
{
    [Collection("site")]
    public class SettingsTests
    {
        private readonly Site site;
        public SettingsTests(Site site) { this.site = site; }

        /// <summary>
        /// Returns the text of the element whose id is ctl00_MainContent_ plus the label, up to the
        /// first '&lt;'. If the element is absent, the match fails and the empty group value is
        /// returned, so a missing label reads as "".
        /// </summary>
        private static string Status(Browser browser, string label)
        {
            return Regex.Match(browser.Page, "id=\"ctl00_MainContent_" + label + "\">([^<]*)<").Groups[1].Value;
        }

        [Fact]
        public void VisitorNotLoggedInLogsInAndReturnsToSettings()
        {
            // A new Browser has no cookies, so it starts as an anonymous visitor.
            var browser = new Browser(site);
            browser.Get("/Settings/Admins.aspx");
            // The protected page redirects the visitor to the login page, and Send follows that
            // redirect and records the final path.
            Assert.Equal("/Default.aspx", browser.Path);
            browser.Click("ButtonLogin", "TextBoxUserName", "admin", "TextBoxPassword", "");
            // After logging in, the browser ends on the settings section's default page, not on
            // the page first requested.
            Assert.Equal("/Settings/Default.aspx", browser.Path);
        }

        [Fact]
        public void AdministratorAddedWithRightsLogsInWithItsPassword()
        {
            // From here on, the session belongs to the first administrator.
            var browser = site.LoggedIn();
            browser.Get("/Settings/Admins.aspx");
            browser.Click("Button_AddAdmin");
            browser.Click("Button_AdminListSave", "TextBox_AdminName", "carol", "TextBox_Password1", "pw-1", "TextBox_Password2", "pw-2");
            Assert.Equal("The passwords do not match", Status(browser, "LabelStatus"));
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_AdminList WHERE AdminName = 'carol'"));
            browser.Click("Button_AdminListSave", "TextBox_AdminName", "carol", "TextBox_Password1", "pw-1", "TextBox_Password2", "pw-1");
            Assert.Equal("User carol added", Status(browser, "LabelStatus"));
            // Saving the same name a second time must be refused, leaving exactly one row.
            browser.Click("Button_AdminListSave", "TextBox_AdminName", "carol", "TextBox_Password1", "pw-1", "TextBox_Password2", "pw-1");
            Assert.Equal("This name is already in use", Status(browser, "LabelStatus"));
            Assert.Equal(1, site.Count("SELECT COUNT(*) FROM SK_AdminList WHERE AdminName = 'carol'"));

            // select carol, tick two rights and save them
            browser.Click("Button_Return");
            // Count only converts the scalar result to int, so it also serves to read the new
            // administrator's ID.
            int id = site.Count("SELECT AdminID FROM SK_AdminList WHERE AdminName = 'carol'");
            // Finds the zero-based grid index of the target row. It counts the earlier rows that
            // begin with a numeric cell before the text of the target row. The search stops before
            // the target row, so it is not counted. With two earlier data rows the count is 2, and
            // "Select$2" selects the target.
            int row = Regex.Matches(browser.Page.Substring(0, browser.Page.IndexOf("<td>" + id + "</td><td>carol</td>")), "<td>[0-9]+</td><td>").Count;
            browser.PostBack("GridView_AdminList", "Select$" + row);
            // A newly added administrator has no rights, so no checkbox on the page is checked.
            Assert.DoesNotContain("checked=\"checked\"", browser.Page);
            // Ticks the boxes at positions 0 and 8, which post the values 1 and 9. The SUM check
            // then expects 1 + 9 = 10 for the stored right IDs.
            browser.Click("Button_Save", "CheckBox_RightList$0", "1", "CheckBox_RightList$8", "9");
            Assert.Equal(10, site.Count("SELECT SUM(AccessRightID) FROM SK_AdminRoleList WHERE AdminID = @id", "@id", id));
            browser.PostBack("GridView_AdminList", "Select$" + row);
            // Selecting the row again reloads its rights from the database, and exactly the two
            // saved boxes come back checked.
            Assert.Equal(2, Regex.Matches(browser.Page, "checked=\"checked\"").Count);

            // A separate Browser has its own cookies, so the new administrator logs in without
            // disturbing the first session.
            var carol = new Browser(site);
            carol.Get("/Default.aspx");
            carol.Click("ButtonLogin", "TextBoxUserName", "carol", "TextBoxPassword", "pw-1");
            Assert.Contains("class=\"breadcrumb\">carol: Main</span>", carol.Get("/Default.aspx"));
            // her rights: she manages administrators (9) but runs no task (10)
            carol.Get("/Settings/IncFslNoList.aspx");
            // The add button on that list page is rendered disabled for this administrator.
            Assert.Contains("disabled=\"disabled\"", Regex.Match(carol.Page, "<input[^>]*Button_AddSubStringNo[^>]*>").Value);
        }

        [Fact]
        public void TwoAdministratorsAddAndEditAtOnceEachDoingItsOwnTask()
        {
            // Creates the administrator directly with empty salt and hash, so it can be edited
            // without going through the page.
            site.Sql("INSERT INTO SK_AdminList (AdminName, AdminPasswdSalt, AdminPasswdHash) VALUES ('frank', 0x, 0x)");
            int id = site.Count("SELECT AdminID FROM SK_AdminList WHERE AdminName = 'frank'");
            var adding = site.LoggedIn();
            adding.Get("/Settings/Admins.aspx");
            // Saving with no administrator selected must still answer with status 200.
            adding.Click("Button_Save"); // no administrator selected: nothing to save
            Assert.Equal(System.Net.HttpStatusCode.OK, adding.Status);
            // The adding session opens its form before the editing session opens its own, so the
            // two forms are open at once.
            adding.Click("Button_AddAdmin");
            var editing = site.LoggedIn();
            editing.Get("/Settings/Admins.aspx");
            int row = Regex.Matches(editing.Page.Substring(0, editing.Page.IndexOf("<td>" + id + "</td><td>frank</td>")), "<td>[0-9]+</td><td>").Count;
            editing.PostBack("GridView_AdminList", "Select$" + row);
            editing.Click("Button_ChangeAdmin");

            // Each session then saves in turn. The add must create a new row and the edit must
            // rename only the row it selected, with neither save affecting the other.
            adding.Click("Button_AdminListSave", "TextBox_AdminName", "erin", "TextBox_Password1", "pw", "TextBox_Password2", "pw");
            Assert.Equal("User erin added", Status(adding, "LabelStatus"));
            // The edit posts both password boxes empty and only asserts the rename.
            editing.Click("Button_AdminListSave", "TextBox_AdminName", "frank2", "TextBox_Password1", "", "TextBox_Password2", "");
            Assert.Equal("frank2", site.Sql("SELECT AdminName FROM SK_AdminList WHERE AdminID = @id", "@id", id));
            Assert.Equal(1, site.Count("SELECT COUNT(*) FROM SK_AdminList WHERE AdminName = 'erin'"));
        }

        [Fact]
        public void AdministratorRenamedWithNewPasswordThenDeleted()
        {
            site.Sql("INSERT INTO SK_AdminList (AdminName, AdminPasswdSalt, AdminPasswdHash) VALUES ('dave', 0x, 0x)");
            int id = site.Count("SELECT AdminID FROM SK_AdminList WHERE AdminName = 'dave'");
            // Gives the administrator one right, so the delete at the end can be checked to remove
            // its role rows as well.
            site.Sql("INSERT INTO SK_AdminRoleList (AdminID, AccessRightID) VALUES (@id, 7)", "@id", id);
            var browser = site.LoggedIn();
            browser.Get("/Settings/Admins.aspx");
            int row = Regex.Matches(browser.Page.Substring(0, browser.Page.IndexOf("<td>" + id + "</td><td>dave</td>")), "<td>[0-9]+</td><td>").Count;
            browser.PostBack("GridView_AdminList", "Select$" + row);
            browser.Click("Button_ChangeAdmin");
            // The change form is pre-filled with the current name.
            Assert.Contains("value=\"dave\"", Regex.Match(browser.Page, "<input[^>]*TextBox_AdminName[^>]*>").Value);
            browser.Click("Button_AdminListSave", "TextBox_AdminName", "dave2", "TextBox_Password1", "new-pw", "TextBox_Password2", "new-pw");
            Assert.Equal("dave2", site.Sql("SELECT AdminName FROM SK_AdminList WHERE AdminID = @id", "@id", id));
            var dave = new Browser(site);
            dave.Get("/Default.aspx");
            // The renamed account logs in with the new password, and the answer shows the logout
            // button.
            Assert.Contains("ButtonLogout", dave.Click("ButtonLogin", "TextBoxUserName", "dave2", "TextBoxPassword", "new-pw"));

            browser.Click("Button_Return");
            // Reuses the row index computed before the rename to select the same administrator for
            // deletion.
            browser.PostBack("GridView_AdminList", "Select$" + row);
            browser.Click("Button_DeleteAdmin");
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_AdminList WHERE AdminID = @id", "@id", id));
            // Deleting the administrator also leaves no rows in SK_AdminRoleList for its ID.
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_AdminRoleList WHERE AdminID = @id", "@id", id));
        }

        [Fact]
        public void SubstringYesListAddsRefusesDuplicateEditsAndDeletesAsGuarded()
        {
            var browser = site.LoggedIn();
            browser.Get("/Settings/IncFslYesList.aspx");
            browser.Click("Button_AddSubStringYes", "TextBox_SubStringYes", "top secret");
            Assert.Contains("top secret", browser.Page);
            // An upper-case copy of an existing substring is refused, so the duplicate check
            // ignores letter case.
            browser.Click("Button_AddSubStringYes", "TextBox_SubStringYes", "TOP SECRET");
            Assert.Equal("This substring already exists", Status(browser, "LabelStatus2"));
            int id = site.Count("SELECT SubStrYesID FROM SK_IncFslYesList WHERE SubStringYes = 'top secret'");
            // The number of rows with a smaller ID is the row's grid index, on the assumption that
            // the grid lists rows in ascending ID order. For example, IDs 1..4 before it give
            // "Edit$4".
            int row = site.Count("SELECT COUNT(*) FROM SK_IncFslYesList WHERE SubStrYesID < @id", "@id", id);

            browser.PostBack("GridView_SubStringYesList", "Edit$" + row);
            // Updates through the edited row. ButtonNamed finds the button showing "Update" and
            // GridField gives the full name of that row's text box. The empty argument matches the
            // button's postback.
            browser.PostBack(browser.ButtonNamed("Update"), "", browser.GridField("TextBox_SubStringYes"), "eyes only");
            Assert.Equal("eyes only", site.Sql("SELECT SubStringYes FROM SK_IncFslYesList WHERE SubStrYesID = @id", "@id", id));
            // the first rows are kept: row 4 is not changed, rows 1..3 are not deleted
            browser.PostBack("GridView_SubStringYesList", "Edit$3");
            // This update is posted but must leave no row holding the new text.
            browser.PostBack(browser.ButtonNamed("Update"), "", browser.GridField("TextBox_SubStringYes"), "changed");
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_IncFslYesList WHERE SubStringYes = 'changed'"));
            browser.PostBack("GridView_SubStringYesList", "Delete$0");
            // Deleting grid row 0 must leave the row with ID 1 in place.
            Assert.Equal(1, site.Count("SELECT COUNT(*) FROM SK_IncFslYesList WHERE SubStrYesID = 1"));
            browser.PostBack("GridView_SubStringYesList", "Delete$" + row);
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_IncFslYesList WHERE SubStrYesID = @id", "@id", id));
        }

        [Fact]
        public void SubstringNoAndExceptionListsAddEditAndDelete()
        {
            var browser = site.LoggedIn();
            browser.Get("/Settings/IncFslNoList.aspx");
            // The same add, edit and delete cycle follows for the "No" list and then for the
            // exception list, locating each row by its ID just as the "Yes" list test does.
            browser.Click("Button_AddSubStringNo", "TextBox_SubStringNo", "draft");
            int id = site.Count("SELECT SubStrNoID FROM SK_IncFslNoList WHERE SubStringNo = 'draft'");
            int row = site.Count("SELECT COUNT(*) FROM SK_IncFslNoList WHERE SubStrNoID < @id", "@id", id);
            browser.PostBack("GridView_SubStringNo", "Edit$" + row);
            browser.PostBack(browser.ButtonNamed("Update"), "", browser.GridField("TextBox_SubStringNo"), "outline");
            Assert.Equal("outline", site.Sql("SELECT SubStringNo FROM SK_IncFslNoList WHERE SubStrNoID = @id", "@id", id));
            browser.PostBack("GridView_SubStringNo", "Delete$" + row);
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_IncFslNoList WHERE SubStrNoID = @id", "@id", id));

            browser.Get("/Settings/IncFslExcptYesList.aspx");
            browser.Click("Button_AddSubStringExcptYes", "TextBox_SubStringExcptYes", "secretary");
            // The variables are reused for the exception list, whose ID and text columns have
            // their own names.
            id = site.Count("SELECT SubStrExcptYesID FROM SK_IncExcptFslYesList WHERE SubStringExcptYes = 'secretary'");
            row = site.Count("SELECT COUNT(*) FROM SK_IncExcptFslYesList WHERE SubStrExcptYesID < @id", "@id", id);
            browser.PostBack("GridView_SubStringExcptYesList", "Edit$" + row);
            browser.PostBack(browser.ButtonNamed("Update"), "", browser.GridField("TextBox_SubStringExcptYes"), "secretariat");
            Assert.Equal("secretariat", site.Sql("SELECT SubStringExcptYes FROM SK_IncExcptFslYesList WHERE SubStrExcptYesID = @id", "@id", id));
            browser.PostBack("GridView_SubStringExcptYesList", "Delete$" + row);
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_IncExcptFslYesList WHERE SubStrExcptYesID = @id", "@id", id));
        }

        [Fact]
        public void ProgramFileListsAddRefuseDuplicateEditAndDelete()
        {
            var browser = site.LoggedIn();
            browser.Get("/Settings/Programs.aspx");
            // The two lists on this page have separate add buttons, text boxes and status labels.
            browser.Click("Button_AddNetProgramFile", "TextBox_NetProgramFile", "browser.exe");
            browser.Click("Button_AddSvcProgramFile", "TextBox_SvcProgramFile", "spooler.exe");
            browser.Click("Button_AddSvcProgramFile", "TextBox_SvcProgramFile", "spooler.exe");
            // The second copy of the same service program file is refused, and its message appears
            // in that list's own label.
            Assert.Equal("This substring already exists", Status(browser, "LabelStatusSvc"));
            Assert.Equal(1, site.Count("SELECT COUNT(*) FROM SK_SvcProgramFileList WHERE SvcProgramFile = 'spooler.exe'"));

            // The same ID-rank rule as the substring lists gives the grid row of the network
            // program file.
            int id = site.Count("SELECT NetProgramFileID FROM SK_NetProgramFileList WHERE NetProgramFile = 'browser.exe'");
            int row = site.Count("SELECT COUNT(*) FROM SK_NetProgramFileList WHERE NetProgramFileID < @id", "@id", id);
            browser.PostBack("GridView_NetProgramFileList", "Edit$" + row);
            browser.PostBack(browser.ButtonNamed("Update"), "", browser.GridField("TextBox_NetProgramFile"), "mail.exe");
            Assert.Equal("mail.exe", site.Sql("SELECT NetProgramFile FROM SK_NetProgramFileList WHERE NetProgramFileID = @id", "@id", id));
            browser.PostBack("GridView_NetProgramFileList", "Delete$" + row);
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_NetProgramFileList WHERE NetProgramFileID = @id", "@id", id));

            id = site.Count("SELECT SvcProgramFileID FROM SK_SvcProgramFileList WHERE SvcProgramFile = 'spooler.exe'");
            row = site.Count("SELECT COUNT(*) FROM SK_SvcProgramFileList WHERE SvcProgramFileID < @id", "@id", id);
            // The service list is only checked for deletion. Its row index is computed the same
            // way.
            browser.PostBack("GridView_SvcProgramFileList", "Delete$" + row);
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_SvcProgramFileList WHERE SvcProgramFileID = @id", "@id", id));
        }
    }
}
