/*
 * Drives the computer template list page through a logged-in Browser and checks each change in
 * SK_CTmplList. One test adds a template, sorts, filters, selects, saves and deletes it, reading
 * form state back from the rendered HTML. The other shows that a template used by a computer
 * survives a delete, and that the Default template (id 0) gets disabled save and delete buttons.
 * Rows are addressed by their position in the grid, so SelectRow must run on the page where the
 * grid was last rendered.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace SkConsole.Tests
{
    [Collection("site")]
    public class ComputerTemplateTests
    {
        private readonly Site site;
        public ComputerTemplateTests(Site site) { this.site = site; }

        private static string Select(Browser browser, string name)
        {
            // Returns the whole select element whose name ends with the given id, across line
            // breaks, so the selected-option checks look at that list alone.
            return Regex.Match(browser.Page, "<select name=\"[^\"]*" + name + "\".*?</select>", RegexOptions.Singleline).Value;
        }

        private static void SelectRow(Browser browser, int id)
        {
            string table = Regex.Match(browser.Page, "id=\"ctl00_MainContent_GridView_CTmplList\">.*?</table>", RegexOptions.Singleline).Value;
            // The count includes the row that holds the id, so subtracting one gives the
            // zero-based index that GridView's Select$ argument uses. For example, an id in the
            // first counted row gives Select$0. An id missing from the grid makes IndexOf return
            // -1, and Substring then throws.
            int row = Regex.Matches(table.Substring(0, table.IndexOf("<td>" + id + "</td>")), "<tr align=\"center\"").Count - 1;
            browser.PostBack("GridView_CTmplList", "Select$" + row);
        }

        [Fact]
        public void ComputerTemplateAddedFilteredLoadedSavedAndDeleted()
        {
            var browser = site.LoggedIn();
            browser.Get("/Computers/CTmplList.aspx");
            Assert.Contains("<td>0</td><td>Default</td>", browser.Page);
            // Fields go as name-value pairs. AgentMode is the radio group's name and
            // RadioButton_AgentMode1 the chosen value, which is why AgentMode reads 1 in the
            // database.
            browser.Click("Button_AddCTmpl", "TextBox_TemplateName", "Kiosks", "DropDownList_Cslr", "2", "DropDownList_Cslw", "1",
                "AgentMode", "RadioButton_AgentMode1", "CheckBox_CashSettingsON", "on");
            int id = site.Count("SELECT TmplID FROM SK_CTmplList WHERE TmplName = 'Kiosks'");
            Assert.Equal(1, site.Count("SELECT AgentMode FROM SK_CTmplList WHERE TmplID = @id", "@id", id));
            Assert.Equal(1, site.Count("SELECT CashSettingsON FROM SK_CTmplList WHERE TmplID = @id", "@id", id));

            // Posts the first Sort$ argument found in the page. Afterwards the test only requires
            // the status to be OK and Default (id 0) to stay ahead of the new template.
            browser.PostBack("GridView_CTmplList", Regex.Match(browser.Page, "Sort\\$[^&]*").Value);
            Assert.Equal(System.Net.HttpStatusCode.OK, browser.Status);
            Assert.True(browser.Page.IndexOf("<td>0</td><td>Default</td>") < browser.Page.IndexOf("<td>" + id + "</td><td>Kiosks</td>"));
            // The filter 'iosk' matches Kiosks but not Default, so Default's row drops out and
            // SelectRow works on the filtered grid.
            browser.Click("Button_Refresh", "TextBox_NameFilter", "iosk");
            Assert.DoesNotContain("<td>0</td><td>Default</td>", browser.Page);
            SelectRow(browser, id);
            Assert.Contains("value=\"Kiosks\"", browser.Page);
            Assert.Contains("selected=\"selected\" value=\"2\"", Select(browser, "DropDownList_Cslr"));
            Assert.Contains("selected=\"selected\" value=\"1\"", Select(browser, "DropDownList_Cslw"));
            Assert.Contains("checked=\"checked\"", Regex.Match(browser.Page, "<input[^>]*RadioButton_AgentMode1[^>]*>").Value);
            Assert.Contains("checked=\"checked\"", Regex.Match(browser.Page, "<input[^>]*CheckBox_CashSettingsON[^>]*>").Value);
            Assert.DoesNotContain("checked=\"checked\"", Regex.Match(browser.Page, "<input[^>]*CheckBox_AgentGuardOFF[^>]*>").Value);

            // The null for CheckBox_CashSettingsON is how the test unticks it. The assertions
            // below expect AgentMode plus CashSettingsON to be 0 and AgentGuardOFF to be 1.
            browser.Click("Button_SaveCTmpl", "TextBox_TemplateName", "Kiosk PCs", "AgentMode", "RadioButton_AgentMode0",
                "CheckBox_AgentGuardOFF", "on", "CheckBox_CashSettingsON", null);
            Assert.Equal("Kiosk PCs", site.Sql("SELECT TmplName FROM SK_CTmplList WHERE TmplID = @id", "@id", id));
            Assert.Equal(0, site.Count("SELECT AgentMode + CashSettingsON FROM SK_CTmplList WHERE TmplID = @id", "@id", id));
            Assert.Equal(1, site.Count("SELECT AgentGuardOFF FROM SK_CTmplList WHERE TmplID = @id", "@id", id));

            browser.Click("Button_DeleteCTmpl");
            Assert.Equal(0, site.Count("SELECT COUNT(*) FROM SK_CTmplList WHERE TmplID = @id", "@id", id));
        }

        [Fact]
        public void TemplateInUseIsNotDeletedAndTheDefaultCannotBe()
        {
            // BUSY-PC references Busy's TmplID, so the delete below must refuse with 'template is
            // in use' and keep the row.
            site.Sql("INSERT INTO SK_CTmplList (TmplName) VALUES ('Busy')");
            int id = site.Count("SELECT TmplID FROM SK_CTmplList WHERE TmplName = 'Busy'");
            site.Sql("INSERT INTO SK_ComputerList (CompName, CompSID, TmplID) VALUES ('BUSY-PC', 'S-1-5-21-9-9-9-1001', @id)", "@id", id);
            var browser = site.LoggedIn();
            browser.Get("/Computers/CTmplList.aspx");
            browser.Click("Button_Refresh", "TextBox_NameFilter", "");
            SelectRow(browser, id);
            browser.Click("Button_DeleteCTmpl");
            Assert.Contains("template is in use", browser.Page);
            Assert.Equal(1, site.Count("SELECT COUNT(*) FROM SK_CTmplList WHERE TmplID = @id", "@id", id));

            // A fresh GET renders the grid anew before row 0, the Default template, is selected.
            browser.Get("/Computers/CTmplList.aspx");
            SelectRow(browser, 0);
            Assert.Contains("disabled=\"disabled\"", Regex.Match(browser.Page, "<input[^>]*Button_DeleteCTmpl[^>]*>").Value);
            Assert.Contains("disabled=\"disabled\"", Regex.Match(browser.Page, "<input[^>]*Button_SaveCTmpl[^>]*>").Value);
        }
    }
}
