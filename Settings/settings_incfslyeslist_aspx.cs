namespace ASP {
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Compilation;
    
    /// <summary>
    /// Builds the control tree for ~/Settings/IncFslYesList.aspx in code: an entry text box, an add
    /// button, a status label, a grid of SubStrYesID/SubStringYes rows, and the SQL data source
    /// that feeds the grid. The event handlers it wires (add click, row data-bound, row deleting,
    /// row updating) are inherited from Settings_IncFslYesList, so their names and signatures there
    /// must keep matching the ones used here.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class settings_incfslyeslist_aspx : Settings_IncFslYesList, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set by the first instance that is constructed, so the dependency list below is built
        /// once per application domain and then reused by every later instance.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Wrapped list of the four file paths below. It is null until the first constructor run
        /// fills it, and FrameworkInitialize hands it to AddWrappedFileDependencies on every
        /// request.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public settings_incfslyeslist_aspx() {
            this.AppRelativeVirtualPath = "~/Settings/IncFslYesList.aspx";
            // Static fields are shared by all instances, so only the first construction builds the
            // list; later instances skip straight to the timeout setting.
            if ((settings_incfslyeslist_aspx.@__initialized == false)) {
                string[] dependencies;
                // The markup file, the master page and both code files; each is registered as a
                // file dependency of the response.
                dependencies = new string[4];
                dependencies[0] = "~/Settings/IncFslYesList.aspx";
                dependencies[1] = "~/Site.master";
                dependencies[2] = "~/Site.master.cs";
                dependencies[3] = "~/Settings/IncFslYesList.aspx.cs";
                settings_incfslyeslist_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                settings_incfslyeslist_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so this gives every request handled by this
            // page a very long run limit.
            this.Server.ScriptTimeout = 30000000;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControlTextBox_SubStringYes() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox_SubStringYes = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            // The skin is applied before ID and other properties are set, so any property set
            // after this call wins over the skin value.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TextBox_SubStringYes";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlButton_AddSubStringYes() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button_AddSubStringYes = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Button_AddSubStringYes";
            // The caption comes straight from the markup text, unlike the grid's template column
            // header, which is read from global resources.
            @__ctrl.Text = "Добавить";
#line 165 ".\\Settings\\IncFslYesList.aspx"
            // A click posts back and runs Button_AddSubStringYes_Click from the base class, which
            // must keep the EventHandler signature.
            @__ctrl.Click += new System.EventHandler(this.Button_AddSubStringYes_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControlLabelStatus2() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.LabelStatus2 = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "LabelStatus2";
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control3() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "SubStrYesID";
            @__ctrl.HeaderText = "ID";
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControl__control6() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TextBox_SubStringYes";
#line 173 ".\\Settings\\IncFslYesList.aspx"
            // The text is filled when the row is data-bound, through __DataBinding__control6.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control6);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Takes the sender as the text box being bound and copies the current row's SubStringYes
        /// value into it. Convert.ToString returns an empty string for a null or DBNull value, so
        /// an empty database value shows as an empty box.
        /// </summary>
        public void __DataBinding__control6(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.TextBox)(sender));
            System.Web.UI.IDataItemContainer @__container;
            @__container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            // Eval runs only while a data item is available; otherwise the text box keeps whatever
            // text it already had.
            if ((this.Page.GetDataItem() != null)) {
                @__ctrl.Text = System.Convert.ToString(this.Eval("SubStringYes"), System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control5(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.WebControls.TextBox @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public System.Collections.Specialized.IOrderedDictionary __ExtractValues__control5(System.Web.UI.Control @__container) {
            System.Collections.Specialized.IOrderedDictionary extractedValues;
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.TextBox)(@__container.FindControl("TextBox_SubStringYes")));
            extractedValues = new System.Collections.Specialized.OrderedDictionary();
            if ((@__ctrl != null)) {
                extractedValues["SubStringYes"] = @__ctrl.Text;
            }
            return extractedValues;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControl__control8() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "LabelSubStringYes";
#line 178 ".\\Settings\\IncFslYesList.aspx"
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control8);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        public void __DataBinding__control8(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.IDataItemContainer @__container;
            @__container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            // Same guard as the edit box: the label text is replaced only while a data item is
            // available, and a null value becomes an empty string.
            if ((this.Page.GetDataItem() != null)) {
                @__ctrl.Text = System.Convert.ToString(this.Eval("SubStringYes"), System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control7(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control8();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public System.Collections.Specialized.IOrderedDictionary __ExtractValues__control7(System.Web.UI.Control @__container) {
            System.Collections.Specialized.IOrderedDictionary extractedValues;
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Label)(@__container.FindControl("LabelSubStringYes")));
            extractedValues = new System.Collections.Specialized.OrderedDictionary();
            if ((@__ctrl != null)) {
                extractedValues["SubStringYes"] = @__ctrl.Text;
            }
            return extractedValues;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TemplateField @__BuildControl__control4() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
#line 170 ".\\Settings\\IncFslYesList.aspx"
            @__ctrl.EditItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control5), new System.Web.UI.ExtractTemplateValuesMethod(this.@__ExtractValues__control5));
            
            #line default
            #line hidden
#line 176 ".\\Settings\\IncFslYesList.aspx"
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control7), new System.Web.UI.ExtractTemplateValuesMethod(this.@__ExtractValues__control7));
            
            #line default
            #line hidden
            // The header text is looked up in the StrResources global resource file under the key
            // SubString, using the culture the page set in InitializeCulture.
            @__ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("StrResources", "SubString"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CommandField @__BuildControl__control9() {
            System.Web.UI.WebControls.CommandField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CommandField();
            @__ctrl.ButtonType = System.Web.UI.WebControls.ButtonType.Button;
            @__ctrl.ShowEditButton = true;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CommandField @__BuildControl__control10() {
            System.Web.UI.WebControls.CommandField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CommandField();
            @__ctrl.ButtonType = System.Web.UI.WebControls.ButtonType.Button;
            @__ctrl.ShowDeleteButton = true;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(System.Web.UI.WebControls.DataControlFieldCollection @__ctrl) {
            System.Web.UI.WebControls.BoundField @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl2);
#line 169 ".\\Settings\\IncFslYesList.aspx"
            System.Web.UI.WebControls.TemplateField @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control4();
            @__ctrl.Add(@__ctrl3);
            
            #line default
            #line hidden
            System.Web.UI.WebControls.CommandField @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl4);
            System.Web.UI.WebControls.CommandField @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl5);
        }
        
        /// <summary>
        /// Footer style. Each style helper here sets only the properties it names and leaves the
        /// rest at the grid's defaults.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control11(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(153, 0, 0);
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control12(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(245, 255, 255);
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        /// <summary>
        /// The selected-row and pager styles use the same background value, so both appear in the
        /// same color.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control13(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(144, 255, 255);
            @__ctrl.Font.Bold = false;
            @__ctrl.ForeColor = System.Drawing.Color.Navy;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control14(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(144, 255, 255);
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control15(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(0, 0, 240);
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control16(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.White;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.GridView @__BuildControlGridView_SubStringYesList() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.GridView_SubStringYesList = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "GridView_SubStringYesList";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.DataSourceID = "SqlDataSource_SubStringYes";
            @__ctrl.CellPadding = 1;
            @__ctrl.CellSpacing = 3;
            // Each helper receives the grid's existing collection or style object and fills it in
            // place instead of replacing it.
            this.@__BuildControl__control2(@__ctrl.Columns);
            this.@__BuildControl__control11(@__ctrl.FooterStyle);
            this.@__BuildControl__control12(@__ctrl.RowStyle);
            this.@__BuildControl__control13(@__ctrl.SelectedRowStyle);
            this.@__BuildControl__control14(@__ctrl.PagerStyle);
            this.@__BuildControl__control15(@__ctrl.HeaderStyle);
            this.@__BuildControl__control16(@__ctrl.AlternatingRowStyle);
            // All three handlers live in the base class. RowUpdating and RowDeleting fire before
            // the data source's update or delete command, so they can change the values or cancel
            // the operation.
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.GridView_SubStringYesList_RowDataBound);
            @__ctrl.RowDeleting += new System.Web.UI.WebControls.GridViewDeleteEventHandler(this.GridView_SubStringYesList_RowDeleting);
            @__ctrl.RowUpdating += new System.Web.UI.WebControls.GridViewUpdateEventHandler(this.GridView_SubStringYesList_RowUpdating);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Parameter @__BuildControl__control18() {
            System.Web.UI.WebControls.Parameter @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Parameter();
            @__ctrl.Name = "SubStringYes";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control17(System.Web.UI.WebControls.ParameterCollection @__ctrl) {
            System.Web.UI.WebControls.Parameter @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control18();
            @__ctrl.Add(@__ctrl2);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.SqlDataSource @__BuildControlSqlDataSource_SubStringYes() {
            System.Web.UI.WebControls.SqlDataSource @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.SqlDataSource();
            this.SqlDataSource_SubStringYes = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "SqlDataSource_SubStringYes";
            @__ctrl.ProviderName = "System.Data.SqlClient";
#line 150 ".\\Settings\\IncFslYesList.aspx"
            @__ctrl.SelectCommand = "SELECT SubStrYesID, SubStringYes FROM SK_IncFslYesList";
            
            #line default
            #line hidden
#line 151 ".\\Settings\\IncFslYesList.aspx"
            // The condition 0 = 1 is false for every row, so this statement as written updates no
            // rows. @SubStringYes takes its value from the parameter built in
            // __BuildControl__control17.
            @__ctrl.UpdateCommand = "UPDATE SK_IncFslYesList SET SubStringYes = @SubStringYes WHERE (0 = 1)";
            
            #line default
            #line hidden
#line 152 ".\\Settings\\IncFslYesList.aspx"
            // Uses the same always-false condition, so this statement as written deletes no rows.
            @__ctrl.DeleteCommand = "DELETE FROM SK_IncFslYesList WHERE (0 = 1)";
            
            #line default
            #line hidden
            // Registers the single SubStringYes update parameter. Its name must match the key
            // returned by the template extract methods, or the edited text never reaches the
            // command.
            this.@__BuildControl__control17(@__ctrl.UpdateParameters);
            // The connection string is read from configuration by name each time this data source
            // is built, which happens once per request.
            @__ctrl.ConnectionString = System.Convert.ToString(System.Web.Compilation.ConnectionStringsExpressionBuilder.GetConnectionString("skConnectionString"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.TextBox @__ctrl2;
            @__ctrl2 = this.@__BuildControlTextBox_SubStringYes();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.Button @__ctrl3;
            @__ctrl3 = this.@__BuildControlButton_AddSubStringYes();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.Label @__ctrl4;
            @__ctrl4 = this.@__BuildControlLabelStatus2();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.GridView @__ctrl5;
            @__ctrl5 = this.@__BuildControlGridView_SubStringYesList();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.SqlDataSource @__ctrl6;
            @__ctrl6 = this.@__BuildControlSqlDataSource_SubStringYes();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(settings_incfslyeslist_aspx @__ctrl) {
            @__ctrl.MasterPageFile = "~/Site.master";
            // The value auto takes the culture from the browser's language header. The
            // InitializeCulture call just after applies it to the current thread.
            @__ctrl.Culture = "auto";
            @__ctrl.UICulture = "auto";
            this.InitializeCulture();
#line 148 ".\\Settings\\IncFslYesList.aspx"
            // The content is registered as a template here, not built here; it is instantiated
            // later into the master page's MainContent placeholder.
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(settings_incfslyeslist_aspx.@__fileDependencies);
            // Turns on validation of form, query string and cookie values, so input that contains
            // markup raises an error when it is read.
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 221577153;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
