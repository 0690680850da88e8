/*
 * Builds the users page's control tree. It sets the master page and culture, then fills the
 * MainContent placeholder with a MultiView of three views: filter settings with a task list and an
 * editable user grid, a read-only report box, and an access-denied label. Helpers create each
 * control, apply the theme skin, set its ID and attach resource text or click handlers.
 * AddChildren appends controls and literal markup in render order. Bound controls find their
 * SqlDataSource by ID string, so those IDs must match the ones passed to BuildDataSource.
 */
#pragma warning disable 1591

using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.Web;
using System.Web.Compilation;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ASP {
    
    
    /// <summary>
    /// users_default_aspx class.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScope]
    public class users_default_aspx : Users_Default, IHttpHandler {
        /// <summary>
        /// Name of the global resource class that Resource looks up every label, button and header
        /// text in.
        /// </summary>
        private const string ResourceClass = "StrResources";
        /// <summary>
        /// Name of the configured connection string that every SqlDataSource built here uses.
        /// </summary>
        private const string ConnectionStringName = "skConnectionString";
        private const string TemplateIndent = "\r\n                            ";
        private const string TemplateOutdent = "\r\n                        ";
        /// <summary>
        /// TableStart, CellBreak, RowBreak and TableEnd wrap the settings fields in a two-column,
        /// left-aligned table, with one label and its input per row.
        /// </summary>
        private const string TableStart = "\r\n            <table>\r\n                <tr>\r\n                    <td align=\"left\">\r\n                        ";
        private const string CellBreak = "\r\n                    </td>\r\n                    <td align=\"left\">\r\n                        ";
        private const string RowBreak = "\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td align=\"left\">\r\n                        ";
        private const string TableEnd = "\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n            <br />\r\n            ";
        private const string ViewIndent = "\r\n            ";

        public users_default_aspx() {
            this.AppRelativeVirtualPath = "~/Users/Default.aspx";
            Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// The control tree is built on top of the base initialisation. Request validation is
        /// switched on afterwards, so form and query values read later are checked.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            BuildControlTree();
            Request.ValidateInput();
        }

        /// <summary>
        /// Culture and UICulture set to "auto" take the language from the browser's request
        /// headers, before InitializeCulture runs. The content itself is only registered here as a
        /// template for the master's MainContent placeholder, and it is built when that template is
        /// instantiated.
        /// </summary>
        private void BuildControlTree() {
            MasterPageFile = "~/Site.master";
            MaintainScrollPositionOnPostBack = true;
            Culture = "auto";
            UICulture = "auto";
            InitializeCulture();
            AddContentTemplate("MainContent", new CompiledTemplateBuilder(BuildMainContent));
            AddChildren(this, "\r\n\r\n");
        }

        /// <summary>
        /// Strings become LiteralControl markup and everything else is added as a control. The
        /// argument order is therefore the render order, which the view builders rely on to
        /// interleave whitespace, table markup and controls.
        /// </summary>
        private static void AddChildren(Control parent, params object[] children) {
            IParserAccessor parser = parent;
            foreach (object child in children) {
                string text = child as string;
                parser.AddParsedSubObject(text != null ? new LiteralControl(text) : child);
            }
        }

        /// <summary>
        /// A null resource value becomes an empty string through Convert.ToString, so a missing key
        /// shows blank text rather than failing here.
        /// </summary>
        private string Resource(string key) {
            return Convert.ToString(GetGlobalResourceObject(ResourceClass, key), CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The skin is applied before the ID is set and before callers assign Text or Width. Those
        /// later assignments therefore override any value that the skin sets.
        /// </summary>
        private T Skinned<T>(T control, string id) where T : Control {
            control.ApplyStyleSheetSkin(this);
            control.ID = id;
            return control;
        }

        /// <summary>
        /// Points a control created inside a template container back at this page as its template
        /// owner.
        /// </summary>
        private T InTemplate<T>(T control) where T : Control {
            control.TemplateControl = this;
            return control;
        }

        private Label BuildLabel(string id, string resourceKey) {
            Label label = Skinned(new Label(), id);
            label.Text = Resource(resourceKey);
            return label;
        }

        private TextBox BuildTextBox(string id, int width) {
            TextBox textBox = Skinned(new TextBox(), id);
            textBox.Width = Unit.Pixel(width);
            return textBox;
        }

        private Button BuildButton(string id, string resourceKey, EventHandler click) {
            Button button = Skinned(new Button(), id);
            button.Text = Resource(resourceKey);
            button.Click += click;
            return button;
        }

        /// <summary>
        /// The connection string is read by name from configuration when the page is built.
        /// ProviderName selects the SQL Server client.
        /// </summary>
        private static SqlDataSource BuildDataSource(string id) {
            SqlDataSource source = new SqlDataSource();
            source.ID = id;
            source.ProviderName = "System.Data.SqlClient";
            source.ConnectionString = ConnectionStringsExpressionBuilder.GetConnectionString(ConnectionStringName);
            return source;
        }

        private void BuildMainContent(Control container) {
            AddChildren(container, "\r\n    ", BuildMultiView(), "\r\n");
        }

        /// <summary>
        /// The order of the views fixes the ActiveViewIndex that shows each one: 0 is settings, 1
        /// is the report and 2 is access denied.
        /// </summary>
        private MultiView BuildMultiView() {
            // The MultiView and the views are kept in the page's fields so the event handlers can
            // switch views and read their controls.
            MultiView1 = InTemplate(new MultiView());
            MultiView1.ID = "MultiView1";
            AddChildren(MultiView1,
                "\r\n        ", BuildSettingsView(),
                "\r\n        ", BuildReportView(),
                "\r\n        ", BuildAccessDeniedView(),
                "\r\n    ");
            return MultiView1;
        }

        private View BuildSettingsView() {
            View1 = new View();
            View1.ID = "View1";

            LabelFilter = BuildLabel("LabelFilter", "NameFilter");
            TextBox_NameFilter = BuildTextBox("TextBox_NameFilter", 120);
            Label6 = BuildLabel("Label6", "PathFilter");
            TextBox_PathFilter = BuildTextBox("TextBox_PathFilter", 120);
            LabelPageSize = BuildLabel("LabelPageSize", "PageSize");
            TextBox_PageSize = BuildTextBox("TextBox_PageSize", 60);
            Label5 = BuildLabel("Label5", "ShowDisabledUsers");
            CheckBox_ShowDisabledUsers = Skinned(new CheckBox(), "CheckBox_ShowDisabledUsers");

            DropDownList_Task = Skinned(new DropDownList(), "DropDownList_Task");
            // Binds through the data source's ID, so this string must equal the ID given at 135.
            DropDownList_Task.DataSourceID = "SqlDataSource_UTaskList";
            DropDownList_Task.DataValueField = "TaskID";
            DropDownList_Task.DataTextField = Resource("TaskName");

            SqlDataSource_UTaskList = BuildDataSource("SqlDataSource_UTaskList");
            SqlDataSource_UTaskList.SelectCommand = "SELECT [TaskID], [TaskName] FROM [SK_UTaskList]";

            Button_RunTask = BuildButton("Button_RunTask", "Run", Button_RunTask_Click);
            Button_Report = BuildButton("Button_Report", "ShowReport", Button_Report_Click);

            GridView_UserList = BuildUserListGrid();

            SqlDataSource_UTmplList = BuildDataSource("SqlDataSource_UTmplList");
            SqlDataSource_UTmplList.SelectCommand = "SELECT TmplID, TmplName FROM SK_UTmplList";

            SqlDataSource_UserList = BuildDataSource("SqlDataSource_UserList");
            SqlDataSource_UserList.UpdateCommand = "UPDATE SK_UserList SET TmplID = @newTmplId WHERE (0 = 1)";
            SqlDataSource_UserList.UpdateParameters.Add(new Parameter("newTmplId"));

            // Each RowBreak closes one table row and opens the next. This yields four label/input
            // rows, followed after TableEnd by the task list, the buttons, two line breaks and the
            // grid.
            AddChildren(View1,
                TableStart, LabelFilter, CellBreak, TextBox_NameFilter,
                RowBreak, Label6, CellBreak, TextBox_PathFilter,
                RowBreak, LabelPageSize, CellBreak, TextBox_PageSize,
                RowBreak, Label5, CellBreak, CheckBox_ShowDisabledUsers,
                TableEnd, DropDownList_Task,
                ViewIndent, SqlDataSource_UTaskList,
                ViewIndent, Button_RunTask,
                ViewIndent, Button_Report,
                "\r\n            <br />\r\n            <br />\r\n            ", GridView_UserList,
                ViewIndent, SqlDataSource_UTmplList,
                ViewIndent, SqlDataSource_UserList,
                "\r\n        ");
            return View1;
        }

        /// <summary>
        /// Columns are defined explicitly, so only the fields added in BuildUserListColumns appear.
        /// Sorting and paging are delegated to SqlDataSource_UserList through the grid's
        /// DataSourceID.
        /// </summary>
        private GridView BuildUserListGrid() {
            GridView grid = Skinned(new GridView(), "GridView_UserList");
            grid.DataSourceID = "SqlDataSource_UserList";
            grid.AutoGenerateColumns = false;
            grid.AllowPaging = true;
            grid.AllowSorting = true;
            grid.CellPadding = 1;
            grid.CellSpacing = 3;
            BuildUserListColumns(grid.Columns);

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

            // RowUpdating receives the values gathered by the template extractors, and
            // RowDataBound fires once per bound row.
            grid.RowUpdating += GridView_UserList_RowUpdating;
            grid.RowDataBound += GridView_UserList_RowDataBound;
            return grid;
        }

        /// <summary>
        /// Columns appear in this order: a selection checkbox, UserID, UserPath, UserName, a hidden
        /// TmplID, the template name, and an Edit button. Only the template column has an edit
        /// template, so editing a row changes just its template choice.
        /// </summary>
        private void BuildUserListColumns(DataControlFieldCollection columns) {
            TemplateField selectField = new TemplateField();
            selectField.ItemTemplate = new CompiledBindableTemplateBuilder(BuildSelectedUserItem, null);
            columns.Add(selectField);

            columns.Add(BuildBoundField("UserID", "ID", null));
            columns.Add(BuildBoundField("UserPath", Resource("Path"), "UserPath"));
            columns.Add(BuildBoundField("UserName", Resource("User"), "UserName"));

            // TmplID stays in the column set but is not rendered.
            BoundField templateIdField = BuildBoundField("TmplID", "TmplID", null);
            templateIdField.Visible = false;
            columns.Add(templateIdField);

            TemplateField templateField = new TemplateField();
            templateField.EditItemTemplate = new CompiledBindableTemplateBuilder(BuildTemplateEditItem, ExtractTemplateEditValues);
            templateField.ItemTemplate = new CompiledBindableTemplateBuilder(BuildTemplateItem, ExtractTemplateItemValues);
            templateField.SortExpression = "TmplName";
            templateField.HeaderText = Resource("Template");
            columns.Add(templateField);

            CommandField commandField = new CommandField();
            commandField.ButtonType = ButtonType.Button;
            commandField.ShowEditButton = true;
            columns.Add(commandField);
        }

        /// <summary>
        /// Bound fields are read-only. A null sortExpression leaves the header as plain text, so
        /// the ID and TmplID columns cannot be sorted by clicking.
        /// </summary>
        private static BoundField BuildBoundField(string dataField, string headerText, string sortExpression) {
            BoundField field = new BoundField();
            field.DataField = dataField;
            field.ReadOnly = true;
            if (sortExpression != null) {
                field.SortExpression = sortExpression;
            }
            field.HeaderText = headerText;
            return field;
        }

        private void BuildSelectedUserItem(Control container) {
            CheckBox checkBox = Skinned(InTemplate(new CheckBox()), "CheckBox_SelectedUser");
            AddChildren(container, TemplateIndent, checkBox, TemplateOutdent);
        }

        /// <summary>
        /// Used only while a row is in edit mode. The list loads its options from
        /// SqlDataSource_UTmplList, which it finds by ID up the naming containers, and it shows
        /// TmplName while posting TmplID.
        /// </summary>
        private void BuildTemplateEditItem(Control container) {
            DropDownList dropDown = Skinned(InTemplate(new DropDownList()), "DropDownList_UTmpl");
            dropDown.DataSourceID = "SqlDataSource_UTmplList";
            dropDown.DataTextField = "TmplName";
            dropDown.DataValueField = "TmplID";
            dropDown.DataBinding += TemplateDropDown_DataBinding;
            AddChildren(container, TemplateIndent, dropDown, TemplateOutdent);
        }

        /// <summary>
        /// Page.GetDataItem returns the row currently being bound and is null outside a row
        /// binding. The row's TmplID is then preselected: a row with TmplID 3 selects the option
        /// whose value is "3", so that value must exist in the template list.
        /// </summary>
        private void TemplateDropDown_DataBinding(object sender, EventArgs e) {
            DropDownList dropDown = (DropDownList)sender;
            if (Page.GetDataItem() != null) {
                dropDown.SelectedValue = Convert.ToString(Eval("TmplID"), CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Two-way binding calls this on update to collect the row's new values. A selection of "3"
        /// yields {TmplID: "3"}, and an empty dictionary is returned if the list is not found in
        /// the container.
        /// </summary>
        private IOrderedDictionary ExtractTemplateEditValues(Control container) {
            DropDownList dropDown = container.FindControl("DropDownList_UTmpl") as DropDownList;
            OrderedDictionary values = new OrderedDictionary();
            if (dropDown != null) {
                values["TmplID"] = dropDown.SelectedValue;
            }
            return values;
        }

        /// <summary>
        /// Used in display mode, it shows the row's template name in a label rather than its ID.
        /// </summary>
        private void BuildTemplateItem(Control container) {
            Label label = Skinned(InTemplate(new Label()), "Label1");
            label.DataBinding += TemplateLabel_DataBinding;
            AddChildren(container, TemplateIndent, label, TemplateOutdent);
        }

        private void TemplateLabel_DataBinding(object sender, EventArgs e) {
            Label label = (Label)sender;
            if (Page.GetDataItem() != null) {
                label.Text = Convert.ToString(Eval("TmplName"), CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Display-mode counterpart of the edit extractor. It returns the shown TmplName, or
        /// nothing if the label is missing.
        /// </summary>
        private IOrderedDictionary ExtractTemplateItemValues(Control container) {
            Label label = container.FindControl("Label1") as Label;
            OrderedDictionary values = new OrderedDictionary();
            if (label != null) {
                values["TmplName"] = label.Text;
            }
            return values;
        }

        /// <summary>
        /// A read-only multiline box, 800 by 450 pixels, that serves as the report display.
        /// </summary>
        private View BuildReportView() {
            View2 = new View();
            View2.ID = "View2";

            TextBox_Report = Skinned(new TextBox(), "TextBox_Report");
            TextBox_Report.Height = Unit.Pixel(450);
            TextBox_Report.ReadOnly = true;
            TextBox_Report.TextMode = TextBoxMode.MultiLine;
            TextBox_Report.Width = Unit.Pixel(800);

            AddChildren(View2, ViewIndent, TextBox_Report, "\r\n        ");
            return View2;
        }

        /// <summary>
        /// Holds only a resource-driven message and is shown by activating the third view.
        /// </summary>
        private View BuildAccessDeniedView() {
            View3 = new View();
            View3.ID = "View3";

            Label2 = BuildLabel("Label2", "AccessDenyed");

            AddChildren(View3, ViewIndent, Label2, "\r\n        ");
            return View3;
        }
    }
}
#pragma warning restore 1591
