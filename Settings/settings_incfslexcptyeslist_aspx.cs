/*
 * Builds the page for the SK_IncExcptFslYesList list: a caption, a text box with an Add button, a
 * status label, a grid of existing entries and the SQL data source that feeds the grid. It
 * inherits Settings_IncFslExcptYesList. Each named control it creates goes into the inherited
 * field of the same name, and the inherited click and grid row handlers are wired to the controls.
 * The grid reads rows through the data source, but the source's own update and delete commands
 * match no row. Any change from editing or deleting rows must therefore come from the row handlers
 * that run before them. FrameworkInitialize assembles the tree, attaches file dependencies and
 * enables request validation.
 */
namespace ASP {
    using System;
    using System.Collections.Specialized;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Resources;
    using System.Web.UI.WebControls;
    using System.Drawing;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Compilation;
    using System.Net.Mail;
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class settings_incfslexcptyeslist_aspx : Settings_IncFslExcptYesList, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared across instances: the first constructor call fills the dependency list and later
        /// calls reuse it.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public settings_incfslexcptyeslist_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Settings/IncFslExcptYesList.aspx";
            if ((ASP.settings_incfslexcptyeslist_aspx.@__initialized == false)) {
                // Four files: this page's markup, the master page, the master's code-behind and
                // this page's code-behind. A change in any of them invalidates the built page.
                dependencies = new string[4];
                dependencies[0] = "~/Settings/IncFslExcptYesList.aspx";
                dependencies[1] = "~/Site.master";
                dependencies[2] = "~/Site.master.cs";
                dependencies[3] = "~/Settings/IncFslExcptYesList.aspx.cs";
                ASP.settings_incfslexcptyeslist_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.settings_incfslexcptyeslist_aspx.@__initialized = true;
            }
            // Raises the script timeout for requests served by this page.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates the caption label above the input box. Styles from the page's stylesheet theme
        /// are applied first, so the ID and text set after them are the final values.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel5() {
            System.Web.UI.WebControls.Label @__ctrl;

            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label5 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Label5";
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject(@"StrResources", @"LabelSubStringYes"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        

        /// <summary>
        /// Builds the input box for a new entry and stores it in the inherited
        /// TextBox_SubStringExcptYes field, so page code can read what was typed.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControlTextBox_SubStringExcptYes() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox_SubStringExcptYes = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TextBox_SubStringExcptYes";
            return @__ctrl;
        }
        

        /// <summary>
        /// Creates the Add button with a fixed caption instead of a resource string. Its Click is
        /// routed to the inherited Button_AddSubStringExcptYes_Click handler.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlButton_AddSubStringExcptYes() {
            System.Web.UI.WebControls.Button @__ctrl;

            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button_AddSubStringExcptYes = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Button_AddSubStringExcptYes";
            @__ctrl.Text = "Добавить";
            @__ctrl.Click += new System.EventHandler(this.Button_AddSubStringExcptYes_Click);
            return @__ctrl;
        }
        

        /// <summary>
        /// Status label for feedback after Add. Its text is empty whenever the tree is built.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabelStatus3() {
            System.Web.UI.WebControls.Label @__ctrl;

            @__ctrl = new System.Web.UI.WebControls.Label();
            this.LabelStatus3 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "LabelStatus3";
            @__ctrl.Text = "";
            return @__ctrl;
        }
        

        /// <summary>
        /// First grid column: the row's SubStrExcptYesID. It is read-only, so edit mode offers no
        /// input for it and cell 0 keeps it as rendered text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control3() {
            System.Web.UI.WebControls.BoundField @__ctrl;

            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "SubStrExcptYesID";
            @__ctrl.HeaderText = "ID";
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        

        /// <summary>
        /// Edit-mode text box. It reuses the ID of the page-level input box without clashing
        /// because a grid row is its own naming container. Lookups by this ID must therefore start
        /// from the row, not the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl__control6() {
            System.Web.UI.WebControls.TextBox @__ctrl;

            @__ctrl = new System.Web.UI.WebControls.TextBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TextBox_SubStringExcptYes";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control6);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the edit box from the row's SubStringExcptYes value when the row is bound. If
        /// there is no current data item, the text is left as it was.
        /// </summary>
        public void @__DataBinding__control6(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.TextBox)(sender));
            System.Object Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
                @__ctrl.Text = global::System.Convert.ToString(this.Eval("SubStringExcptYes"), global::System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        

        /// <summary>
        /// Instantiates the edit template for one row: the edit text box surrounded by whitespace
        /// literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control5(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.WebControls.TextBox @__ctrl1;
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    "));
            @__ctrl1 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                "));
        }
        
        /// <summary>
        /// Two-way binding: reads the edit box back into an ordered dictionary under the key
        /// SubStringExcptYes, which matches the data source's update parameter name. If the box is
        /// not found, the dictionary comes back empty and the key is absent.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary @__ExtractValues__control5(System.Web.UI.Control @__container) {
            System.Web.UI.WebControls.TextBox SubStringExcptYes;
            SubStringExcptYes = ((System.Web.UI.WebControls.TextBox)(@__container.FindControl("TextBox_SubStringExcptYes")));
            System.Collections.Specialized.IOrderedDictionary __returnValue = new System.Collections.Specialized.OrderedDictionary();
            if ((SubStringExcptYes != null)) {
                __returnValue["SubStringExcptYes"] = SubStringExcptYes.Text;
            }
            return __returnValue;
        }
        

        /// <summary>
        /// Item-mode display label. Its text is filled from SubStringExcptYes in the same way as
        /// the edit box.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control8() {
            System.Web.UI.WebControls.Label @__ctrl;

            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "LabelSubStringExcptYes";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control8);
            return @__ctrl;
        }
        
        public void @__DataBinding__control8(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Object Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
                @__ctrl.Text = global::System.Convert.ToString(this.Eval("SubStringExcptYes"), global::System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        

        /// <summary>
        /// Instantiates the item template for one row: the display label surrounded by whitespace
        /// literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    "));
            @__ctrl1 = this.@__BuildControl__control8();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                "));
        }
        
        /// <summary>
        /// Lets the grid read the shown value back out of an item-mode row under the same key, so
        /// both templates report the field the same way.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary @__ExtractValues__control7(System.Web.UI.Control @__container) {
            System.Web.UI.WebControls.Label SubStringExcptYes;
            SubStringExcptYes = ((System.Web.UI.WebControls.Label)(@__container.FindControl("LabelSubStringExcptYes")));
            System.Collections.Specialized.IOrderedDictionary __returnValue = new System.Collections.Specialized.OrderedDictionary();
            if ((SubStringExcptYes != null)) {
                __returnValue["SubStringExcptYes"] = SubStringExcptYes.Text;
            }
            return __returnValue;
        }
        

        /// <summary>
        /// Second column: pairs the item and edit templates with their extract methods and takes
        /// its header from the SubString resource.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField @__BuildControl__control4() {
            System.Web.UI.WebControls.TemplateField @__ctrl;

            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.EditItemTemplate = new CompiledBindableTemplateBuilder(new BuildTemplateMethod(this.@__BuildControl__control5), new ExtractTemplateValuesMethod(this.@__ExtractValues__control5));
            @__ctrl.ItemTemplate = new CompiledBindableTemplateBuilder(new BuildTemplateMethod(this.@__BuildControl__control7), new ExtractTemplateValuesMethod(this.@__ExtractValues__control7));
            @__ctrl.HeaderText = global::System.Convert.ToString(this.GetGlobalResourceObject(@"StrResources", @"SubString"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        

        /// <summary>
        /// The third and fourth columns are separate command fields, one showing only Edit and one
        /// only Delete, both as push buttons. Keeping them apart puts each button in its own cell,
        /// at index 2 and 3.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CommandField @__BuildControl__control9() {
            System.Web.UI.WebControls.CommandField @__ctrl;

            @__ctrl = new System.Web.UI.WebControls.CommandField();
            @__ctrl.ButtonType = System.Web.UI.WebControls.ButtonType.Button;
            @__ctrl.ShowEditButton = true;
            return @__ctrl;
        }
        

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CommandField @__BuildControl__control10() {
            System.Web.UI.WebControls.CommandField @__ctrl;

            @__ctrl = new System.Web.UI.WebControls.CommandField();
            @__ctrl.ButtonType = System.Web.UI.WebControls.ButtonType.Button;
            @__ctrl.ShowDeleteButton = true;
            return @__ctrl;
        }
        

        /// <summary>
        /// The column order set here fixes cell positions: 0 ID, 1 text, 2 Edit (Update and Cancel
        /// while editing), 3 Delete. Code that reads cells by index has to follow this order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.WebControls.DataControlFieldCollection @__ctrl) {
            System.Web.UI.WebControls.BoundField @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.TemplateField @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.CommandField @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.CommandField @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl4);
        }
        
        /// <summary>
        /// Grid styles: this and the next five methods set the footer, row, selected row, pager,
        /// header and alternating row appearance in turn. They affect only how the grid looks.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control11(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(153, 0, 0);
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control12(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(245, 255, 255);
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control13(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(144, 255, 255);
            @__ctrl.Font.Bold = false;
            @__ctrl.ForeColor = System.Drawing.Color.Navy;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control14(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(144, 255, 255);
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control15(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(0, 0, 240);
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control16(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Builds the grid from the columns defined above instead of columns taken from the data.
        /// DataSourceID is resolved when the grid binds, so the data source can come after the grid
        /// in the tree.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlGridView_SubStringExcptYesList() {
            System.Web.UI.WebControls.GridView @__ctrl;

            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.GridView_SubStringExcptYesList = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "GridView_SubStringExcptYesList";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.CellPadding = 1;
            @__ctrl.CellSpacing = 3;
            @__ctrl.DataSourceID = "SqlDataSource_SubStringExcptYes";
            this.@__BuildControl__control2(@__ctrl.Columns);
            this.@__BuildControl__control11(@__ctrl.FooterStyle);
            this.@__BuildControl__control12(@__ctrl.RowStyle);
            this.@__BuildControl__control13(@__ctrl.SelectedRowStyle);
            this.@__BuildControl__control14(@__ctrl.PagerStyle);
            this.@__BuildControl__control15(@__ctrl.HeaderStyle);
            this.@__BuildControl__control16(@__ctrl.AlternatingRowStyle);
            // RowDeleting and RowUpdating run before the grid passes the operation to the data
            // source. Unless a handler cancels it, the source's update or delete command then runs
            // as well.
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.GridView_SubStringExcptYesList_RowDataBound);
            @__ctrl.RowDeleting += new System.Web.UI.WebControls.GridViewDeleteEventHandler(this.GridView_SubStringExcptYesList_RowDeleting);
            @__ctrl.RowUpdating += new System.Web.UI.WebControls.GridViewUpdateEventHandler(this.GridView_SubStringExcptYesList_RowUpdating);
            return @__ctrl;
        }
        

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Parameter @__BuildControl__control18() {
            System.Web.UI.WebControls.Parameter @__ctrl;

            @__ctrl = new System.Web.UI.WebControls.Parameter();
            @__ctrl.Name = "SubStringExcptYes";
            return @__ctrl;
        }
        

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control17(System.Web.UI.WebControls.ParameterCollection @__ctrl) {
            System.Web.UI.WebControls.Parameter @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control18();
            @__ctrl.Add(@__ctrl1);
        }
        

        /// <summary>
        /// Data source for the grid. The select returns the two columns the grid binds to: the ID
        /// for column 0 and the text for the templates.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.SqlDataSource @__BuildControlSqlDataSource_SubStringExcptYes() {
            System.Web.UI.WebControls.SqlDataSource @__ctrl;

            @__ctrl = new System.Web.UI.WebControls.SqlDataSource();
            this.SqlDataSource_SubStringExcptYes = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "SqlDataSource_SubStringExcptYes";
            @__ctrl.ProviderName = "System.Data.SqlClient";
            @__ctrl.SelectCommand = "SELECT SubStrExcptYesID, SubStringExcptYes FROM SK_IncExcptFslYesList";
            // The condition 0 = 1 is never true, so these update and delete commands affect no
            // rows. The grid's Edit and Delete requests reach a command but change no data through
            // it.
            @__ctrl.UpdateCommand = "UPDATE SK_IncExcptFslYesList SET SubStringExcptYes = @SubStringExcptYes WHERE (" +
                "0 = 1)";
            @__ctrl.DeleteCommand = "DELETE FROM SK_IncExcptFslYesList WHERE (0 = 1)";
            this.@__BuildControl__control17(@__ctrl.UpdateParameters);
            // The connection string is read from the skConnectionString entry in configuration
            // each time the source is built.
            @__ctrl.ConnectionString = global::System.Convert.ToString(global::System.Web.Compilation.ConnectionStringsExpressionBuilder.GetConnectionString("skConnectionString"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        

        /// <summary>
        /// Fills the MainContent template in render order: caption label, input box, Add button,
        /// status label, grid, then the data source, which renders no markup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.WebControls.Label @__ctrl1;
            System.Web.UI.WebControls.TextBox @__ctrl2;
            System.Web.UI.WebControls.Button @__ctrl3;
            System.Web.UI.WebControls.Label @__ctrl4;
            System.Web.UI.WebControls.GridView @__ctrl5;
            System.Web.UI.WebControls.SqlDataSource @__ctrl6;
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            @__ctrl1 = this.@__BuildControlLabel5();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    <br />
    "));
            @__ctrl2 = this.@__BuildControlTextBox_SubStringExcptYes();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            @__ctrl3 = this.@__BuildControlButton_AddSubStringExcptYes();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            @__ctrl4 = this.@__BuildControlLabelStatus3();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            @__ctrl5 = this.@__BuildControlGridView_SubStringExcptYesList();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            @__ctrl6 = this.@__BuildControlSqlDataSource_SubStringExcptYes();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
"));
        }
        
        /// <summary>
        /// The master page and culture are set before PreInit ends. The value auto takes culture
        /// and UI culture from the browser's language header, and InitializeCulture applies them
        /// before resource strings are read while the content is built.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.settings_incfslexcptyeslist_aspx @__ctrl) {
            @__ctrl.MasterPageFile = "~/Site.master";
            @__ctrl.Culture = "auto";
            @__ctrl.UICulture = "auto";
            this.InitializeCulture();
            this.AddContentTemplate("MainContent", new CompiledTemplateBuilder(new BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
"));
        }
        
        /// <summary>
        /// Order matters: the control tree is built first and the file dependencies are attached
        /// next. ValidateInput then marks the request collections so they are checked when first
        /// read.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.settings_incfslexcptyeslist_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Fixed per-type value that ASP.NET uses to check that posted view state belongs to this
        /// page type.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1811073317;
        }
        
        /// <summary>
        /// Passes the request to the normal page pipeline unchanged.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
