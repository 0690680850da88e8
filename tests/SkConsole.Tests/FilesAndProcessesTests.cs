/*
 * Exercises the console's file and process views against test computers. Each UI test builds a
 * folder tree under the site's run directory that the console reads as a computer's disk, service
 * state or process list, adds the matching SK_ComputerList row, logs in and drives the pages
 * through Browser postbacks. RunTask starts a task for one computer, and Select and Rows then pick
 * and read rows of the file grid, so they need RunTask first. The last tests call Tools, FileList
 * and ProcessList directly against the registry and the database.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Xunit;

namespace SkConsole.Tests
{
    /// <summary>
    /// The "site" collection gives every class in it one shared Site fixture and runs those classes
    /// one after another, which these tests rely on because they change the same tables.
    /// </summary>
    [Collection("site")]
    public class FilesAndProcessesTests
    {
        private readonly Site site;
        public FilesAndProcessesTests(Site site) { this.site = site; }

        /// <summary>A stand-in computer of the test's own with the agent running, and its row.</summary>
        private int Computer(string name)
        {
            string dir = Path.Combine(site.RunDir, "computers", name);
            Directory.CreateDirectory(Path.Combine(dir, "services"));
            File.WriteAllText(Path.Combine(dir, "services", "sksvc"), "running\n");
            // The name also ends the SID, so each test computer gets its own SID; Count is then
            // used to read the new row's CompID rather than a count.
            site.Sql("INSERT INTO SK_ComputerList (CompName, CompPath, OS, CompSID) VALUES (@n, 'test/', 'Windows 10', 'S-1-5-21-7-' || @n)", "@n", name);
            return site.Count("SELECT CompID FROM SK_ComputerList WHERE CompName = @n", "@n", name);
        }

        private static void RunTask(Browser browser, int comp, int task)
        {
            browser.Get("/Computers/Default.aspx");
            // The checkbox name is taken from the row whose next cell holds the computer ID, so
            // the tick reaches that computer only; an ID missing from the grid gives an empty
            // name.
            string tick = Regex.Match(browser.Page, "name=\"([^\"]*CheckBox_SelectedComp)\"[^>]*/>\\s*</td><td>" + comp + "</td>").Groups[1].Value;
            browser.Click("Button_RunTask", "DropDownList_Task", task.ToString(), tick, "on");
        }

        private static string Rows(Browser browser)
        {
            // Each three-cell row of the file grid becomes "kind:name:level", and the rows are
            // joined by spaces; the lazy Singleline match stops at the grid's own closing tag. The
            // drive row's cells "Drive", "C:" and "Not secret" give "Drive:C::Not secret".
            return string.Join(" ", Regex.Matches(Regex.Match(browser.Page, "GridView_FileList\".*?</table>", RegexOptions.Singleline).Value,
                "<td>([^<]*)</td><td>([^<]*)</td><td>([^<]*)</td>").Cast<Match>().Select(m => m.Groups[1].Value + ":" + m.Groups[2].Value + ":" + m.Groups[3].Value));
        }

        private static void Select(Browser browser, string name)
        {
            string table = Regex.Match(browser.Page, "GridView_FileList\".*?</table>", RegexOptions.Singleline).Value;
            // The row index is the count of "<tr" openings before the name's cell minus 2, taking
            // off the row's own opening and one before the first data row; a name in the third
            // data row gives 4 openings and Select$2.
            browser.PostBack("GridView_FileList", "Select$" + (Regex.Matches(table.Substring(0, table.IndexOf("<td>" + name + "</td>")), "<tr").Count - 2));
        }

        [Fact]
        public void FilesListedFoldersFirstAndTheirLevelsSet()
        {
            int comp = Computer("FILES-PC");
            string disk = Path.Combine(site.RunDir, "computers", "FILES-PC", "drive", "C");
            Directory.CreateDirectory(Path.Combine(disk, "Data", "Sub"));
            File.WriteAllText(Path.Combine(disk, "Data", "a.txt"), "a");
            File.WriteAllText(Path.Combine(disk, "Data", "b.txt"), "b");
            File.WriteAllText(Path.Combine(disk, "Data", "Sub", "c.txt"), "c");
            var browser = site.LoggedIn();
            // Task 8 is the one the assertions show opening the file grid at the drive list.
            RunTask(browser, comp, 8);
            Assert.Equal("Drive:C::Not secret", Rows(browser));
            Select(browser, "C:");
            browser.Click("Button_OpenFolder");
            Select(browser, "Data");
            browser.Click("Button_OpenFolder");
            Assert.Equal("Folder:Sub:Not secret File:a.txt:Not secret File:b.txt:Not secret", Rows(browser));

            Select(browser, "a.txt");
            // Level "2" shows as Secret, and only on the selected file.
            browser.Click("Button_ApplyFileLevel", "DropDownList_FileLevel", "2");
            Assert.Equal("Folder:Sub:Not secret File:a.txt:Secret File:b.txt:Not secret", Rows(browser));
            Select(browser, "Sub");
            // With ToThisFolderOnly, Sub itself becomes Confidential while c.txt inside it stays
            // Not secret, as the check after opening Sub shows.
            browser.Click("Button_ApplyFileLevel", "DropDownList_FileLevel", "1", "CheckBox_ToThisFolderOnly", "on");
            Assert.Equal("Folder:Sub:Confidential File:a.txt:Secret File:b.txt:Not secret", Rows(browser));
            Select(browser, "Sub");
            browser.Click("Button_OpenFolder");
            Assert.Equal("File:c.txt:Not secret", Rows(browser));

            // Two steps up lead from Sub back to the drive root, where Data is listed.
            browser.Click("Button_UpFolder");
            browser.Click("Button_UpFolder");
            Select(browser, "Data");
            // The null clears the this-folder-only box set by the earlier apply, so only the files
            // directly in Data take level 1, while Sub keeps the level it already had.
            browser.Click("Button_ApplyFileLevel", "DropDownList_FileLevel", "1", "CheckBox_ToThisFolderOnly", null, "CheckBox_ToFilesInFolder", "on");
            Select(browser, "Data");
            browser.Click("Button_OpenFolder");
            Assert.Equal("Folder:Sub:Confidential File:a.txt:Confidential File:b.txt:Confidential", Rows(browser));
            browser.Click("Button_UpFolder");
            Select(browser, "Data");
            // With all files and subfolders chosen, level 0 reaches Data itself, which the root
            // listing shows at once, and also c.txt two levels down.
            browser.Click("Button_ApplyFileLevel", "DropDownList_FileLevel", "0", "CheckBox_ToFilesInFolder", null, "CheckBox_ToAllFilesAndSubfolders", "on");
            Assert.Equal("Folder:Data:Not secret", Rows(browser));
            Select(browser, "Data");
            browser.Click("Button_OpenFolder");
            Select(browser, "Sub");
            browser.Click("Button_OpenFolder");
            Assert.Equal("File:c.txt:Not secret", Rows(browser));
        }

        [Fact]
        public void ProcessesListedWithTheirLevelsAndAnUnreachableComputerReported()
        {
            int comp = Computer("PROC-PC");
            // Each line of the processes file holds a process name and a level, separated by a
            // tab.
            File.WriteAllText(Path.Combine(site.RunDir, "computers", "PROC-PC", "processes"), "notepad.exe\t0\nwinword.exe\t2\n");
            var browser = site.LoggedIn();
            RunTask(browser, comp, 9);
            Assert.Contains("<td>winword.exe</td><td>Secret</td>", browser.Page);
            Assert.Contains("<td>notepad.exe</td><td>Not secret</td>", browser.Page);
            // The level 2 process must be listed before the level 0 one.
            Assert.True(browser.Page.IndexOf("winword.exe") < browser.Page.IndexOf("notepad.exe"));

            // Removing the computer's directory leaves its row in place but makes the computer
            // unreachable; the decode turns HTML entities back into characters before the message
            // is compared.
            Directory.Delete(Path.Combine(site.RunDir, "computers", "PROC-PC"), true);
            RunTask(browser, comp, 8);
            Assert.Contains("Cannot create the file list: The network path was not found: \\\\PROC-PC", System.Net.WebUtility.HtmlDecode(browser.Page));
        }

        [Fact]
        public void RegistryKeyValueAndMultiStringEntryAreDeleted()
        {
            // Works under a test key of the current user, and the whole tree is removed at the
            // end.
            RegistryKey root = Registry.CurrentUser.CreateSubKey("Software\\SkConsoleTests");
            RegistryKey key = root.CreateSubKey("Params");
            key.SetValue("Single", "x");
            key.SetValue("List", new[] { "keep", "drop", "also" }, RegistryValueKind.MultiString);
            string msg = "";
            // msg is passed by ref and collects the messages of all the later calls too, so each
            // check uses Contains.
            Tools.DelStrFromMltStrRegVal(key, "List", "drop", ref msg);
            Assert.Equal(new[] { "keep", "also" }, (string[])key.GetValue("List"));
            Assert.Contains("string dropdeleted from value List", msg);

            Tools.DeleteRegistryValue(key, "Single", ref msg);
            Assert.Null(key.GetValue("Single"));
            // Deleting the value a second time reports into msg instead of throwing.
            Tools.DeleteRegistryValue(key, "Single", ref msg);
            Assert.Contains("Can't delete value Single", msg);

            Tools.DeleteRegistryKey(root, "Params", ref msg);
            Assert.Null(root.OpenSubKey("Params"));
            Tools.DeleteRegistryKey(root, "Params", ref msg);
            Assert.Contains("Key Params not found", msg);
            Registry.CurrentUser.DeleteSubKeyTree("Software\\SkConsoleTests");
        }

        [Fact]
        public void LevelOfARowIsReadAndSet()
        {
            site.Sql("INSERT INTO SK_DfEventList VALUES ('2026-12-06 10:00:00', 'LVL-PC', 0, 'ann', 'x.exe', 4900, 1)");
            // Starts at -1 so that a read which found nothing would fail the check for the stored
            // level 1.
            int level = -1;
            Tools.GetLevel("SK_DfEventList", "EventID", 4900, ref level);
            Assert.Equal(1, level);
            Tools.SetLevel("SK_DfEventList", "EventID", 4900, 2);
            Tools.GetLevel("SK_DfEventList", "EventID", 4900, ref level);
            Assert.Equal(2, level);
            site.Sql("DELETE FROM SK_DfEventList WHERE EventID = 4900");
        }

        [Fact]
        public void LevelNamesAreLoadedAgainAfterAFailedLoad()
        {
            // Both classes cache the level names in a static list; setting it to null forces a
            // load. The load with the unknown language XX must throw and must not leave a state
            // that blocks the EN load that follows.
            FileList.m_LevelList = ProcessList.m_LevelList = null;
            Assert.Throws<System.Data.SqlClient.SqlException>(() => FileList.InitLevelList("XX"));
            Assert.Throws<System.Data.SqlClient.SqlException>(() => ProcessList.InitLevelList("XX"));
            FileList.InitLevelList("EN");
            ProcessList.InitLevelList("EN");
            Assert.Equal("Secret", FileList.m_LevelList[2]);
            Assert.Equal("Secret", ProcessList.m_LevelList[2]);
        }
    }
}
