/*
 * Builds the templates list page in code: it attaches to the site master page and fills its
 * "MainContent" placeholder with a MultiView of three views. Those views are a list-and-edit form,
 * a read-only report box and an access-denied message. FrameworkInitialize registers
 * BuildMainContent, which calls one builder per view. Those builders use small factory helpers
 * that apply the page skin and take display text from the "StrResources" global resources. The
 * grid, drop-down lists and buttons are linked to data sources and click handlers by string IDs
 * and delegates, so renaming a control ID means changing every string that points to it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Web.Compilation;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ASP {
    
    
    /// <summary>
    /// Page class for "~/Computers/CTmplList.aspx", deriving from CTmpl_Default.
    /// </summary>
    public class computers_ctmpllist_aspx : CTmpl_Default {
        
        /// <summary>
        /// Closes the current cell and row and opens a new row and cell, so each agent option added
        /// between these breaks sits on its own row of the bordered table.
        /// </summary>
        private const string RowBreak = "\r\n                                </td>\r\n                            </tr>\r\n                            <tr>\r\n                                <td>\r\n                                    ";
        
        /// <summary>
        /// Closes a cell and opens the next one in the same row; it is used between a level label
        /// and its drop-down list.
        /// </summary>
        private const string InnerCellBreak = "\r\n                                </td>\r\n                                <td>\r\n                                    ";
        
        /// <summary>
        /// Moves from a left-aligned label cell to a left-aligned input cell in the outer filter
        /// table.
        /// </summary>
        private const string OuterCellBreak = "\r\n                    </td>\r\n                    <td align=\"left\">\r\n                        ";
        
        /// <summary>
        /// Whitespace only, placed between the action buttons so they render as separate inline
        /// elements.
        /// </summary>
        private const string ButtonBreak = "\r\n                        ";
        
        public computers_ctmpllist_aspx() {
            // Gives the page its app-relative path, which ASP.NET uses to resolve "~/" and
            // relative URLs for this page.
            AppRelativeVirtualPath = "~/Computers/CTmplList.aspx";
        }
        
        /// <summary>
        /// base.FrameworkInitialize runs first, then the master page is set here. MasterPageFile
        /// can only be assigned before the PreInit stage ends, so it has to be set this early.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            MasterPageFile = "~/Site.master";
            MaintainScrollPositionOnPostBack = true;
            // "auto" makes ASP.NET take both cultures from the browser's Accept-Language header,
            // and InitializeCulture applies them. This happens before any controls are built, so
            // Resource lookups return text in the request's language.
            Culture = "auto";
            UICulture = "auto";
            InitializeCulture();
            // The builder runs when the master page instantiates its "MainContent" placeholder, so
            // every control on this page is created at that point.
            AddContentTemplate("MainContent", new CompiledTemplateBuilder(BuildMainContent));
        }
        
        /// <summary>
        /// The order of Views.Add fixes the view indexes: 0 is the list form, 1 is the report and 2
        /// is access denied. A MultiView shows one view at a time and nothing while ActiveViewIndex
        /// stays at its default of -1.
        /// </summary>
        private void BuildMainContent(Control container) {
            MultiView1 = new MultiView();
            MultiView1.ID = "MultiView1";
            MultiView1.Views.Add(BuildListView());
            MultiView1.Views.Add(BuildReportView());
            MultiView1.Views.Add(BuildDeniedView());
            
            container.Controls.Add(new LiteralControl("\r\n    "));
            container.Controls.Add(MultiView1);
            container.Controls.Add(new LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// All controls are created first and then added in a fixed order, with literal HTML
        /// between them. The order of the Add calls is the order of the rendered markup, so moving
        /// one call breaks the table structure around it.
        /// </summary>
        private View BuildListView() {
            View0 = new View();
            View0.ID = "View0";
            ControlCollection items = View0.Controls;
            
            LabelNameFilter = CreateLabel("LabelNameFilter", "NameFilter");
            TextBox_NameFilter = CreateTextBox("TextBox_NameFilter", 120);
            LabelPageSize = CreateLabel("LabelPageSize", "PageSize");
            TextBox_PageSize = CreateTextBox("TextBox_PageSize", 60);
            GridView_CTmplList = CreateTemplateGrid();
            Label5 = CreateLabel("Label5", "TemplateName");
            TextBox_TemplateName = CreateTextBox("TextBox_TemplateName", 200);
            // The drop-down lists, radio buttons and first two check boxes start disabled, as do
            // every button except Refresh.
            Literal2 = CreateLiteral("Literal2", "SecurityModeList");
            Label1 = CreateLabel("Label1", "SecurityLevelRead");
            DropDownList_Cslr = CreateLevelList("DropDownList_Cslr");
            Label2 = CreateLabel("Label2", "SecurityLevelWrite");
            DropDownList_Cslw = CreateLevelList("DropDownList_Cslw");
            Literal1 = CreateLiteral("Literal1", "AgentMode");
            RadioButton_AgentMode0 = CreateAgentModeButton("RadioButton_AgentMode0", "AgentMode0");
            RadioButton_AgentMode1 = CreateAgentModeButton("RadioButton_AgentMode1", "AgentMode1");
            CheckBox_AgentGuardOFF = CreateCheckBox("CheckBox_AgentGuardOFF", "AgentGuardOFF", false);
            CheckBox_CashSettingsON = CreateCheckBox("CheckBox_CashSettingsON", "CashSettingsON", false);
            CheckBox_ChangeUserWithoutRebootON = CreateCheckBox("CheckBox_ChangeUserWithoutRebootON", "ChangeUserWithoutRebootON", true);
            // As written, this query matches no rows because of "0 = 1", so the grid starts out
            // empty.
            SqlDataSource_CTmplList = CreateDataSource("SqlDataSource_CTmplList", "SELECT TmplID, TmplName FROM SK_CTmplList WHERE (0 = 1)");
            SqlDataSource_Levels = CreateDataSource("SqlDataSource_Levels", "SELECT LevelID, LevelName FROM SK_LevelList");
            Button_Refresh = CreateButton("Button_Refresh", "ButtonUpdate", true, new EventHandler(Button_Refresh_Click));
            Button_AddCTmpl = CreateButton("Button_AddCTmpl", "ButtonAdd", false, new EventHandler(Button_AddCTmpl_Click));
            Button_DeleteCTmpl = CreateButton("Button_DeleteCTmpl", "ButtonDelete", false, new EventHandler(Button_DeleteCTmpl_Click));
            Button_SaveCTmpl = CreateButton("Button_SaveCTmpl", "ButtonSave", false, new EventHandler(Button_SaveCTmpl_Click));
            Button_Report = CreateButton("Button_Report", "ShowReport", false, new EventHandler(Button_Report_Click));
            
            // Opens the outer layout table; the first row holds the name filter label and text
            // box.
            items.Add(new LiteralControl("\r\n            <table>\r\n                <tr>\r\n                    <td align=\"left\">\r\n                        "));
            items.Add(LabelNameFilter);
            items.Add(new LiteralControl(OuterCellBreak));
            items.Add(TextBox_NameFilter);
            items.Add(new LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td align=\"left\">\r\n                        "));
            items.Add(LabelPageSize);
            items.Add(new LiteralControl(OuterCellBreak));
            items.Add(TextBox_PageSize);
            // The grid, Label5, TextBox_TemplateName, Literal2 and Label1 are added back to back
            // with no literal markup between them.
            items.Add(GridView_CTmplList);
            items.Add(Label5);
            items.Add(new LiteralControl("\r\n                                </td>\r\n                                <td align=\"left\">\r\n                                    "));
            items.Add(TextBox_TemplateName);
            items.Add(Literal2);
            items.Add(Label1);
            items.Add(new LiteralControl(InnerCellBreak));
            items.Add(DropDownList_Cslr);
            items.Add(new LiteralControl("\r\n                                </td>\r\n\r\n                                <td style=\"width: 10px\"></td>\r\n\r\n                                <td style=\"width: 180px\">\r\n                                    "));
            items.Add(Label2);
            items.Add(new LiteralControl(InnerCellBreak));
            items.Add(DropDownList_Cslw);
            // Closes the settings table and opens a bordered table, whose header cell holds the
            // agent-mode caption from Literal1.
            items.Add(new LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                        <table border=\"1\">\r\n                            <tr>\r\n                                <td align=\"center\">"));
            items.Add(Literal1);
            items.Add(new LiteralControl("</td>\r\n                            </tr>\r\n                            <tr>\r\n                                <td>\r\n                                    "));
            items.Add(RadioButton_AgentMode0);
            items.Add(new LiteralControl(RowBreak));
            items.Add(RadioButton_AgentMode1);
            items.Add(new LiteralControl(RowBreak));
            items.Add(CheckBox_AgentGuardOFF);
            items.Add(new LiteralControl(RowBreak));
            items.Add(CheckBox_CashSettingsON);
            items.Add(new LiteralControl(RowBreak));
            items.Add(CheckBox_ChangeUserWithoutRebootON);
            items.Add(new LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n            "));
            // Both data sources sit in View0 with the grid and lists that name them. DataSourceID
            // is resolved by ID within the same naming container.
            items.Add(SqlDataSource_CTmplList);
            items.Add(new LiteralControl("\r\n            "));
            items.Add(SqlDataSource_Levels);
            items.Add(new LiteralControl("\r\n            <br />\r\n            <table style=\"width: 800px\">\r\n                <tr>\r\n                    <td align=\"center\">\r\n                        "));
            items.Add(Button_Refresh);
            items.Add(new LiteralControl(ButtonBreak));
            items.Add(Button_AddCTmpl);
            items.Add(new LiteralControl(ButtonBreak));
            items.Add(Button_DeleteCTmpl);
            items.Add(new LiteralControl(ButtonBreak));
            items.Add(Button_SaveCTmpl);
            items.Add(new LiteralControl(ButtonBreak));
            items.Add(Button_Report);
            items.Add(new LiteralControl("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n        "));
            return View0;
        }
        
        /// <summary>
        /// Fixed 800x450 read-only multiline box; its text is not set here.
        /// </summary>
        private View BuildReportView() {
            TextBox_Report = new TextBox();
            TextBox_Report.ApplyStyleSheetSkin(this);
            TextBox_Report.ID = "TextBox_Report";
            TextBox_Report.Height = Unit.Pixel(450);
            TextBox_Report.ReadOnly = true;
            TextBox_Report.TextMode = TextBoxMode.MultiLine;
            TextBox_Report.Width = Unit.Pixel(800);
            
            View1 = new View();
            View1.ID = "View1";
            View1.Controls.Add(new LiteralControl("\r\n            "));
            View1.Controls.Add(TextBox_Report);
            View1.Controls.Add(new LiteralControl("\r\n        "));
            return View1;
        }
        
        /// <summary>
        /// The only content of this view is a label whose text comes from the "AccessDenyed"
        /// resource key.
        /// </summary>
        private View BuildDeniedView() {
            Label3 = CreateLabel("Label3", "AccessDenyed");
            
            View2 = new View();
            View2.ID = "View2";
            View2.Controls.Add(new LiteralControl("\r\n            "));
            View2.Controls.Add(Label3);
            View2.Controls.Add(new LiteralControl("\r\n        "));
            return View2;
        }
        
        /// <summary>
        /// AutoGenerateColumns is false, so the grid shows only the ID, name and select columns
        /// added below. Only the name column has a SortExpression, so it is the only column that
        /// can be sorted.
        /// </summary>
        private GridView CreateTemplateGrid() {
            GridView grid = new GridView();
            // The skin is applied before the explicit properties are set, so the values set below
            // override the skin.
            grid.ApplyStyleSheetSkin(this);
            grid.ID = "GridView_CTmplList";
            grid.DataSourceID = "SqlDataSource_CTmplList";
            grid.AutoGenerateColumns = false;
            grid.AllowPaging = true;
            grid.AllowSorting = true;
            grid.CellPadding = 1;
            grid.CellSpacing = 3;
            
            BoundField idField = new BoundField();
            idField.DataField = "TmplID";
            idField.HeaderText = "ID";
            idField.ReadOnly = true;
            grid.Columns.Add(idField);
            
            BoundField nameField = new BoundField();
            nameField.DataField = "TmplName";
            nameField.ReadOnly = true;
            nameField.SortExpression = "TmplName";
            nameField.HeaderText = Resource("Template");
            grid.Columns.Add(nameField);
            
            // A select button on each row; clicking it raises SelectedIndexChanged, which is
            // handled by GridView_CTmplList_SelectedIndexChanged.
            CommandField selectField = new CommandField();
            selectField.ButtonType = ButtonType.Button;
            selectField.ShowSelectButton = true;
            grid.Columns.Add(selectField);
            
            grid.FooterStyle.BackColor = Color.FromArgb(153, 0, 0);
            grid.FooterStyle.Font.Bold = true;
            grid.FooterStyle.ForeColor = Color.White;
            
            grid.RowStyle.BackColor = Color.FromArgb(245, 255, 255);
            grid.RowStyle.ForeColor = Color.FromArgb(51, 51, 51);
            grid.RowStyle.HorizontalAlign = HorizontalAlign.Center;
            
            grid.SelectedRowStyle.BackColor = Color.FromArgb(144, 255, 255);
            grid.SelectedRowStyle.Font.Bold = false;
            grid.SelectedRowStyle.ForeColor = Color.Navy;
            
            grid.PagerStyle.BackColor = Color.FromArgb(144, 255, 255);
            grid.PagerStyle.ForeColor = Color.FromArgb(51, 51, 51);
            grid.PagerStyle.HorizontalAlign = HorizontalAlign.Center;
            
            grid.HeaderStyle.BackColor = Color.FromArgb(0, 0, 240);
            grid.HeaderStyle.Font.Bold = true;
            grid.HeaderStyle.ForeColor = Color.White;
            
            grid.AlternatingRowStyle.BackColor = Color.White;
            
            grid.SelectedIndexChanged += new EventHandler(GridView_CTmplList_SelectedIndexChanged);
            // RowDataBound fires once for every row the grid binds, including header and footer
            // rows.
            grid.RowDataBound += new GridViewRowEventHandler(GridView_CTmplList_RowDataBound);
            return grid;
        }
        
        /// <summary>
        /// Looks up a key in the "StrResources" global resource file for the current UI culture. If
        /// the key is missing, the lookup returns null and Convert.ToString turns that into an
        /// empty string, so no exception is thrown.
        /// </summary>
        private string Resource(string key) {
            return Convert.ToString(GetGlobalResourceObject("StrResources", key), CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Creates a skinned label whose text comes from the resource key, not from a literal
        /// value.
        /// </summary>
        private Label CreateLabel(string id, string textKey) {
            Label label = new Label();
            label.ApplyStyleSheetSkin(this);
            label.ID = id;
            label.Text = Resource(textKey);
            return label;
        }
        
        /// <summary>
        /// Literal controls take no skin, so the text is the only thing set here.
        /// </summary>
        private Literal CreateLiteral(string id, string textKey) {
            Literal literal = new Literal();
            literal.ID = id;
            literal.Text = Resource(textKey);
            return literal;
        }
        
        private TextBox CreateTextBox(string id, int width) {
            TextBox textBox = new TextBox();
            textBox.ApplyStyleSheetSkin(this);
            textBox.ID = id;
            textBox.Width = Unit.Pixel(width);
            return textBox;
        }
        
        /// <summary>
        /// DataTextField is itself a resource value, not a fixed column name. It must resolve to a
        /// column returned by SqlDataSource_Levels, which selects LevelID and LevelName, or data
        /// binding fails. Each list starts disabled.
        /// </summary>
        private DropDownList CreateLevelList(string id) {
            DropDownList list = new DropDownList();
            list.ApplyStyleSheetSkin(this);
            list.ID = id;
            list.Enabled = false;
            list.DataSourceID = "SqlDataSource_Levels";
            list.DataValueField = "LevelID";
            list.DataTextField = Resource("LevelName");
            return list;
        }
        
        private RadioButton CreateAgentModeButton(string id, string textKey) {
            RadioButton button = new RadioButton();
            button.ApplyStyleSheetSkin(this);
            button.ID = id;
            // The shared group name makes the two agent-mode buttons mutually exclusive: selecting
            // one clears the other.
            button.GroupName = "AgentMode";
            button.Enabled = false;
            button.Text = Resource(textKey);
            return button;
        }
        
        /// <summary>
        /// Passing false disables the box, while true leaves the default Enabled state as it is. Of
        /// the three check boxes built here, only ChangeUserWithoutRebootON passes true.
        /// </summary>
        private CheckBox CreateCheckBox(string id, string textKey, bool enabled) {
            CheckBox checkBox = new CheckBox();
            checkBox.ApplyStyleSheetSkin(this);
            checkBox.ID = id;
            if (!enabled) {
                checkBox.Enabled = false;
            }
            checkBox.Text = Resource(textKey);
            return checkBox;
        }
        
        /// <summary>
        /// The connection string is read by name from configuration each time a data source is
        /// built, and the SqlClient provider is fixed. An unknown name makes the lookup fail while
        /// the page is being built.
        /// </summary>
        private SqlDataSource CreateDataSource(string id, string selectCommand) {
            SqlDataSource dataSource = new SqlDataSource();
            dataSource.ID = id;
            dataSource.ProviderName = "System.Data.SqlClient";
            dataSource.SelectCommand = selectCommand;
            dataSource.ConnectionString = ConnectionStringsExpressionBuilder.GetConnectionString("skConnectionString");
            return dataSource;
        }
        
        /// <summary>
        /// Every button gets a 150-pixel width, resource text and the given click handler. The
        /// enabled flag works the same way as in CreateCheckBox, so only Button_Refresh stays
        /// clickable when the page is first built.
        /// </summary>
        private Button CreateButton(string id, string textKey, bool enabled, EventHandler click) {
            Button button = new Button();
            button.ApplyStyleSheetSkin(this);
            button.ID = id;
            if (!enabled) {
                button.Enabled = false;
            }
            button.Width = Unit.Pixel(150);
            button.Text = Resource(textKey);
            button.Click += click;
            return button;
        }
    }
}
