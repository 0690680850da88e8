/*
 * Checks login, logout and administrator rights on the running site, then the Tools password and
 * database helpers called directly. Browser keeps the session between calls, so a login or logout
 * must also show on the next Get. The helper tests pass the connection and the transaction by ref,
 * so that one call opens them and the next one reuses them.
 */
using System.Collections;
using System.Data.SqlClient;
using System.Net;
using Xunit;

namespace SkConsole.Tests
{
    [Collection("site")]
    public class LoginTests
    {
        private readonly Site site;
        public LoginTests(Site site) { this.site = site; }

        [Fact]
        public void FirstAdministratorLogsInWithEmptyPasswordAndOut()
        {
            var browser = new Browser(site);
            browser.Get("/Default.aspx");
            // The first administrator has an empty password; a successful login replaces the
            // password box with a logout button.
            string page = browser.Click("ButtonLogin", "TextBoxUserName", "admin", "TextBoxPassword", "");
            Assert.Contains("name=\"ctl00$MainContent$ButtonLogout\"", page);
            Assert.DoesNotContain("TextBoxPassword", page);
            // A fresh Get still shows the login from the session, with the name in front of the
            // breadcrumb text.
            Assert.Contains("class=\"breadcrumb\">admin: Main</span>", browser.Get("/Default.aspx"));

            page = browser.Click("ButtonLogout");
            Assert.Contains("name=\"ctl00$MainContent$TextBoxPassword\"", page);
            Assert.Contains("class=\"breadcrumb\">Main</span>", page);
            Assert.Contains("class=\"breadcrumb\">Main</span>", browser.Get("/Default.aspx"));
        }

        [Fact]
        public void WrongPasswordOrUnknownNameIsRefused()
        {
            var browser = new Browser(site);
            browser.Get("/Default.aspx");
            Assert.Contains("name or password incorrect", browser.Click("ButtonLogin", "TextBoxUserName", "admin", "TextBoxPassword", "wrong"));
            // A refusal is an ordinary page with status 200, not an error response, and the form
            // stays for another try.
            Assert.Equal(HttpStatusCode.OK, browser.Status);
            Assert.Contains("name=\"ctl00$MainContent$TextBoxPassword\"", browser.Page);
            browser.Get("/Default.aspx");
            Assert.Contains("name or password incorrect", browser.Click("ButtonLogin", "TextBoxUserName", "nobody", "TextBoxPassword", ""));
            Assert.Contains("name=\"ctl00$MainContent$TextBoxPassword\"", browser.Get("/Default.aspx"));
        }

        [Fact]
        public void AccessRightsAreReadForTheAdministrator()
        {
            var rights = new ArrayList();
            Tools.UpdateAccessRightID("1", ref rights);
            // The administrator with ID 1 holds every row of SK_AccessRightList, so the list
            // length equals the table count, while an unknown ID leaves the list empty.
            Assert.Equal(site.Count("SELECT COUNT(*) FROM SK_AccessRightList"), rights.Count);
            Assert.True(Tools.CheckAccessRight(9, rights));
            Assert.False(Tools.CheckAccessRight(99, rights));
            var none = new ArrayList();
            Tools.UpdateAccessRightID("999", ref none);
            Assert.Empty(none);
        }

        [Fact]
        public void PasswordHashVerifiesOnlyTheSamePasswordAndSalt()
        {
            // The hash verifies only when both the password and the salt match, as the two false
            // cases show.
            byte[] salt = Tools.GenerateRandom(16);
            byte[] hash = Tools.HashPassword(salt, "s3cret");
            Assert.True(Tools.Verify("s3cret", salt, hash));
            Assert.False(Tools.Verify("s3cret!", salt, hash));
            Assert.False(Tools.Verify("s3cret", Tools.GenerateRandom(16), hash));
        }
    }

    [Collection("site")]
    public class DatabaseHelperTests
    {
        private readonly Site site;
        public DatabaseHelperTests(Site site) { this.site = site; }

        [Fact]
        public void TransactionRolledBackLeavesNoRowAndCommittedKeepsThem()
        {
            // Both start as null: the first helper call fills them, and the second joins the same
            // transaction, so the single rollback removes both inserts.
            SqlConnection conn = null;
            SqlTransaction trans = null;
            var insert = new SqlCommand("INSERT INTO SK_NetProgramFileList (NetProgramFile) VALUES(@f)\n SELECT SCOPE_IDENTITY()");
            insert.Parameters.AddWithValue("@f", "rolled-back.exe");
            // SCOPE_IDENTITY yields the new row's ID, which the helper returns as an int above 0.
            Assert.True(Tools.ExecuteScalar(insert, ref conn, ref trans) > 0);
            var second = new SqlCommand("INSERT INTO SK_SvcProgramFileList (SvcProgramFile) VALUES(@f)");
            second.Parameters.AddWithValue("@f", "rolled-back.exe");
            Tools.ExecuteNonQuery(second, ref conn, ref trans);
            trans.Rollback();
            conn.Close();
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_NetProgramFileList WHERE NetProgramFile = 'rolled-back.exe'"));
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_SvcProgramFileList WHERE SvcProgramFile = 'rolled-back.exe'"));

            // Reset to null so that the next call opens a new connection and transaction instead
            // of reusing the ones already rolled back and closed.
            conn = null;
            trans = null;
            insert.Parameters["@f"].Value = "committed.exe";
            int id = Tools.ExecuteScalar(insert, ref conn, ref trans);
            trans.Commit();
            conn.Close();
            // The ID returned inside the transaction finds the row once it is committed.
            Assert.Equal("committed.exe", site.Sql("SELECT NetProgramFile FROM SK_NetProgramFileList WHERE NetProgramFileID = @id", "@id", id));
        }

        [Fact]
        public void ReaderHelpersReadValuesAndLeaveMissingOnesAlone()
        {
            string name = "unchanged";
            var cmd = new SqlCommand("SELECT LevelNameEN FROM SK_LevelList WHERE LevelID = @id");
            cmd.Parameters.AddWithValue("@id", 2);
            Tools.ExecuteReader_String0(cmd, "LevelNameEN", ref name);
            Assert.Equal("Secret", name);
            cmd.Parameters["@id"].Value = 7;
            // No level has ID 7, so the reader finds no row and name keeps the value read before.
            Tools.ExecuteReader_String0(cmd, null, ref name);
            Assert.Equal("Secret", name);

            var names = new System.Collections.Generic.List<string>();
            Tools.ExecuteReader_StringList(new SqlCommand("SELECT LevelNameEN FROM SK_LevelList"), "LevelNameEN", names);
            // ResourceTests adds a fourth level only while each of its tests runs, and this class
            // runs in the same collection, so here the list holds just these three.
            Assert.Equal(new[] { "Not secret", "Confidential", "Secret" }, names);
        }

        [Fact]
        public void FailingStatementReachesTheCodeAsSqlException()
        {
            // The error passes through ExecuteNonQuery without being wrapped, and its message
            // names the missing table.
            var e = Assert.Throws<SqlException>(() => Tools.ExecuteNonQuery(new SqlCommand("UPDATE SK_NoSuchTable SET x = 1")));
            Assert.Contains("SK_NoSuchTable", e.Message);
        }
    }
}
