/*
 * Builds the control tree of the template-list page under Users and serves it as an HTTP handler
 * on top of the UTmpl_Default base class. The constructor loads shared static data once per
 * process, and FrameworkInitialize then sets up the string resource, builds the control tree,
 * records file dependencies and turns on request validation, in that order. The tree is a
 * master-page content block holding a MultiView with three views: a filterable, pageable grid of
 * templates with a disabled editor of access levels and device-access lists, a read-only report
 * box, and an access-denied label. Every builder method creates one control or style, stores it in
 * a field of the same name, sets its properties and returns it to the parent builder that adds it
 * in markup order.
 */
namespace ASP {
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Security;
    using System.Web;
    using System.Web.Hosting;
    using System.Web.Management;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Util;

    /// <summary>
    /// Page type for ~/Users/UTmplList.aspx. It derives from UTmpl_Default, which supplies the
    /// control fields assigned below and the event handlers they are wired to. It also implements
    /// IHttpHandler so the runtime can hand it a request through ProcessRequest.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class users_utmpllist_aspx : UTmpl_Default, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set to true by the first constructor that runs, so the string resource and dependency
        /// list are loaded once and then shared by every later instance of the page.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the page's block of static markup text, read from the assembly once;
        /// FrameworkInitialize points each instance at it before any resource-based literal is
        /// created.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Holds the wrapped list of the four files this page depends on, built once and attached
        /// to each instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the app-relative path of this page and, on the first construction only, fills the
        /// three static fields; every instance then raises the script timeout for its request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public users_utmpllist_aspx() {
            // The path is set before the static block runs, since the framework methods called
            // there work relative to this page's location.
            this.AppRelativeVirtualPath = "~/Users/UTmplList.aspx";
      // Plain flag test, so only the first instance in the process reads the resource and builds
      // the dependency list; later instances reuse the static values.
      if ((global::ASP.users_utmpllist_aspx.@__initialized == false)) {
                // Reads the static markup text once; CreateResourceBasedLiteralControl later cuts
                // slices out of this block by offset and length.
                global::ASP.users_utmpllist_aspx.@__stringResource = this.ReadStringResource();
                // Lists the page markup, the master page and both code files, so an edit to any of
                // them makes the framework rebuild this page type.
                global::ASP.users_utmpllist_aspx.@__fileDependencies = this.GetWrappedFileDependencies(new string[] {
                            "~/Users/UTmplList.aspx",
                            "~/Site.master",
                            "~/Site.master.cs",
                            "~/Users/UTmplList.aspx.cs"});
                // Set only after both static values are assigned, so a later instance never sees
                // the flag true with the values still unset.
                global::ASP.users_utmpllist_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds; this value is set on every instance, not just
            // the first, and applies to the current request.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Builds the caption beside the name-filter box, with text taken from the StrResources
        /// global resource file under key NameFilter.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel_Filter() {
            System.Web.UI.WebControls.Label @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label_Filter = @__ctrl;
            // Applies the page's style-sheet theme skin first, so the ID, text and any width set
            // afterwards override values from the skin rather than the reverse.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label_Filter";
            // The resource lookup runs in the current culture, which InitializeCulture has already
            // set from the browser; a missing key gives null, which Convert.ToString turns into an
            // empty string.
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "NameFilter"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the name-filter text box, 120 pixels wide, with no initial text; its value is
        /// only read through the TextBox_NameFilter field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControlTextBox_NameFilter() {
            System.Web.UI.WebControls.TextBox @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox_NameFilter = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "TextBox_NameFilter";
            // Width is set after the skin is applied, so this pixel width wins over any width from
            // the theme.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(120, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption for the page-size box, using resource key PageSize.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel_PageSize() {
            System.Web.UI.WebControls.Label @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label_PageSize = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label_PageSize";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "PageSize"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the page-size text box, 60 pixels wide and empty when first rendered.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControlTextBox_PageSize() {
            System.Web.UI.WebControls.TextBox @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox_PageSize = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "TextBox_PageSize";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(60, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first grid column, showing the TmplID field under the fixed header text ID
        /// rather than a localized one.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control3() {
            System.Web.UI.WebControls.BoundField @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "TmplID";
            @__ctrl.HeaderText = "ID";
            // Read-only keeps the value out of edit mode; with no SortExpression set, this
            // column's header is not a sort link even though the grid allows sorting.
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the second grid column, bound to the TmplName field, with a header localized from
        /// key Template.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control4() {
            System.Web.UI.WebControls.BoundField @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "TmplName";
            @__ctrl.ReadOnly = true;
            // Giving a SortExpression makes this the only sortable column; clicking its header
            // asks the data source to sort by TmplName.
            @__ctrl.SortExpression = "TmplName";
            @__ctrl.HeaderText = System.Convert.ToString(GetGlobalResourceObject("StrResources", "Template"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the third column, a push button per row that raises the grid's Select command.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CommandField @__BuildControl__control5() {
            System.Web.UI.WebControls.CommandField @__ctrl = new System.Web.UI.WebControls.CommandField();
            @__ctrl.ButtonType = System.Web.UI.WebControls.ButtonType.Button;
            // Selecting a row sets the grid's SelectedIndex, applies SelectedRowStyle and raises
            // SelectedIndexChanged, which is wired to GridView_UTmplList_SelectedIndexChanged.
            @__ctrl.ShowSelectButton = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the three columns in display order: ID, template name, then the select button;
        /// reordering these calls reorders the rendered columns.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.WebControls.DataControlFieldCollection @__ctrl) {
            @__ctrl.Add(this.@__BuildControl__control3());
            @__ctrl.Add(this.@__BuildControl__control4());
            @__ctrl.Add(this.@__BuildControl__control5());
        }
        
        /// <summary>
        /// Footer style: dark red background, bold white text. The grid's ShowFooter is left at its
        /// default here, so this style only shows if the footer is turned on.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control6(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(153, 0, 0);
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Normal row style: very pale cyan background, dark grey text, cells centred.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(245, 255, 255);
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        /// <summary>
        /// Selected-row style: light cyan background, navy non-bold text; it overrides the row
        /// style for the row picked by the select button.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control8(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(144, 255, 255);
            @__ctrl.Font.Bold = false;
            @__ctrl.ForeColor = System.Drawing.Color.Navy;
        }
        
        /// <summary>
        /// Pager row style, matching the selected row's background and the normal row's text colour
        /// and centring.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control9(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(144, 255, 255);
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        /// <summary>
        /// Header style: blue background with bold white text, which also colours the sort link in
        /// the TmplName header.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control10(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(0, 0, 240);
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Alternating rows get a white background, so the grid stripes between pale cyan and
        /// white.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control11(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Builds the template grid, binds it to SqlDataSource_UTmplList by ID, adds the columns
        /// and styles, and wires its two events.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlGridView_UTmplList() {
            System.Web.UI.WebControls.GridView @__ctrl = new System.Web.UI.WebControls.GridView();
            // The field is assigned before any property is set, so handlers and other code reach
            // this instance through GridView_UTmplList.
            this.GridView_UTmplList = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "GridView_UTmplList";
            // The ID is resolved when the grid data-binds, not here, so the data source control
            // may be created later in the same view, as it is.
            @__ctrl.DataSourceID = "SqlDataSource_UTmplList";
            // Only the three columns built above are shown; any other field the query returns is
            // ignored.
            @__ctrl.AutoGenerateColumns = false;
            // Paging uses the grid's default page size unless it is changed elsewhere; the pager
            // row picks up the style from _control9.
            @__ctrl.AllowPaging = true;
            // Sorting is on, but only columns with a SortExpression get clickable headers, which
            // here means TmplName only.
            @__ctrl.AllowSorting = true;
            @__ctrl.CellPadding = 1;
            @__ctrl.CellSpacing = 3;
            // Columns are added before the styles and event wiring; the order among these steps
            // does not change the rendered result.
            this.@__BuildControl__control2(@__ctrl.Columns);
            this.@__BuildControl__control6(@__ctrl.FooterStyle);
            this.@__BuildControl__control7(@__ctrl.RowStyle);
            this.@__BuildControl__control8(@__ctrl.SelectedRowStyle);
            this.@__BuildControl__control9(@__ctrl.PagerStyle);
            this.@__BuildControl__control10(@__ctrl.HeaderStyle);
            this.@__BuildControl__control11(@__ctrl.AlternatingRowStyle);
            // Fires after a select button changes SelectedIndex, on the postback that carries the
            // click.
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.GridView_UTmplList_SelectedIndexChanged);
            // Fires once for each row as it binds, including header, footer and pager rows, so the
            // handler has to check the row type before reading data cells.
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.GridView_UTmplList_RowDataBound);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption for the template-name box from key TemplateName.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel5() {
            System.Web.UI.WebControls.Label @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label5";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "TemplateName"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 200-pixel template-name box in the editor area below the grid, empty at
        /// first.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControlTextBox_TemplateName() {
            System.Web.UI.WebControls.TextBox @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox_TemplateName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "TextBox_TemplateName";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(200, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a heading for the access-level section from key AccessModeList. Literal renders
        /// its text as-is, without a span, and takes no skin here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlLiteral1() {
            System.Web.UI.WebControls.Literal @__ctrl = new System.Web.UI.WebControls.Literal();
            this.Literal1 = @__ctrl;
            @__ctrl.ID = "Literal1";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AccessModeList"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption for DropDownList_Ual from key Ual.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label1";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "Ual"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Ual level list, filled from SqlDataSource_Levels with LevelID as each item's
        /// value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList_Ual() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_Ual = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownList_Ual";
            // Starts disabled, so the browser shows it read-only and posts no value for it until
            // something enables it.
            @__ctrl.Enabled = false;
            // All four level lists (Ual, Nal, Rmal, Pal) bind to this same source, so they always
            // offer the same options in the same order.
            @__ctrl.DataSourceID = "SqlDataSource_Levels";
            @__ctrl.DataValueField = "LevelID";
            // The display column name comes from the LevelName resource; the query returns only
            // LevelID and LevelName, so the resource text in each culture must name one of those
            // columns or binding fails.
            @__ctrl.DataTextField = System.Convert.ToString(GetGlobalResourceObject("StrResources", "LevelName"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption for DropDownList_Nal from key Nal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel3() {
            System.Web.UI.WebControls.Label @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label3";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "Nal"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Nal level list, configured like the Ual list: disabled, levels from
        /// SqlDataSource_Levels, value LevelID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList_Nal() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_Nal = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownList_Nal";
            @__ctrl.Enabled = false;
            @__ctrl.DataSourceID = "SqlDataSource_Levels";
            @__ctrl.DataValueField = "LevelID";
            @__ctrl.DataTextField = System.Convert.ToString(GetGlobalResourceObject("StrResources", "LevelName"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption for DropDownList_Rmal from key Rmal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel4() {
            System.Web.UI.WebControls.Label @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label4";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "Rmal"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Rmal level list, identical in setup to the other three level lists.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList_Rmal() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_Rmal = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownList_Rmal";
            @__ctrl.Enabled = false;
            @__ctrl.DataSourceID = "SqlDataSource_Levels";
            @__ctrl.DataValueField = "LevelID";
            @__ctrl.DataTextField = System.Convert.ToString(GetGlobalResourceObject("StrResources", "LevelName"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption for DropDownList_Pal from key Pal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel7() {
            System.Web.UI.WebControls.Label @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label7 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label7";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "Pal"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Pal level list, the last of the four level lists that share one data source.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList_Pal() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_Pal = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownList_Pal";
            @__ctrl.Enabled = false;
            @__ctrl.DataSourceID = "SqlDataSource_Levels";
            @__ctrl.DataValueField = "LevelID";
            @__ctrl.DataTextField = System.Convert.ToString(GetGlobalResourceObject("StrResources", "LevelName"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the heading for the port-access section from key PortAccessMode.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlLiteral5() {
            System.Web.UI.WebControls.Literal @__ctrl = new System.Web.UI.WebControls.Literal();
            this.Literal5 = @__ctrl;
            @__ctrl.ID = "Literal5";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "PortAccessMode"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// First option of the COM list: value "0" with the DenyAlways text, marked selected so new
        /// forms start at deny.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control13() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            // Only one item per list is marked selected; if two were, the DropDownList would fail
            // to render, since it allows a single selection.
            @__ctrl.Selected = true;
            @__ctrl.Value = "0";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "DenyAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control14() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "1";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowRmal"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control15() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "2";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the COM list in the fixed order 0, 1, 2; code that reads SelectedValue gets these
        /// strings, not the localized texts.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control12(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            @__ctrl.Add(this.@__BuildControl__control13());
            @__ctrl.Add(this.@__BuildControl__control14());
            @__ctrl.Add(this.@__BuildControl__control15());
        }
        
        /// <summary>
        /// Builds the disabled COM-port access list with its three fixed options.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList_ComAccess() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_ComAccess = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownList_ComAccess";
            // Disabled like every access list on the page; a disabled select posts no value, so
            // the selection kept in view state is what survives a postback.
            @__ctrl.Enabled = false;
            this.@__BuildControl__control12(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// First option of the LPT list, the same deny choice with value "0" selected by default.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control17() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = true;
            @__ctrl.Value = "0";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "DenyAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control18() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "1";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowRmal"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control19() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "2";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control16(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            @__ctrl.Add(this.@__BuildControl__control17());
            @__ctrl.Add(this.@__BuildControl__control18());
            @__ctrl.Add(this.@__BuildControl__control19());
        }
        
        /// <summary>
        /// Builds the disabled LPT access list, defaulting to value "0".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList_LptAccess() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_LptAccess = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownList_LptAccess";
            @__ctrl.Enabled = false;
            this.@__BuildControl__control16(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// First option of the PS/2 list, value "0", selected.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control21() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = true;
            @__ctrl.Value = "0";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "DenyAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control22() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "1";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowRmal"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control23() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "2";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control20(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            @__ctrl.Add(this.@__BuildControl__control21());
            @__ctrl.Add(this.@__BuildControl__control22());
            @__ctrl.Add(this.@__BuildControl__control23());
        }
        
        /// <summary>
        /// Builds the disabled Ps2 access list with the same three options and default "0".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList_Ps2Access() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_Ps2Access = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownList_Ps2Access";
            @__ctrl.Enabled = false;
            this.@__BuildControl__control20(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// First option of the IrDA list, value "0", selected.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control25() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = true;
            @__ctrl.Value = "0";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "DenyAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control26() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "1";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowRmal"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control27() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "2";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control24(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            @__ctrl.Add(this.@__BuildControl__control25());
            @__ctrl.Add(this.@__BuildControl__control26());
            @__ctrl.Add(this.@__BuildControl__control27());
        }
        
        /// <summary>
        /// Builds the disabled IrDA access list, defaulting to "0".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList_IrDAAccess() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_IrDAAccess = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownList_IrDAAccess";
            @__ctrl.Enabled = false;
            this.@__BuildControl__control24(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// First option of the Bt list, value "0", selected.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control29() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = true;
            @__ctrl.Value = "0";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "DenyAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control30() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "1";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowRmal"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control31() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "2";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control28(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            @__ctrl.Add(this.@__BuildControl__control29());
            @__ctrl.Add(this.@__BuildControl__control30());
            @__ctrl.Add(this.@__BuildControl__control31());
        }
        
        /// <summary>
        /// Builds the disabled Bt access list, defaulting to "0".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList_BtAccess() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_BtAccess = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownList_BtAccess";
            @__ctrl.Enabled = false;
            this.@__BuildControl__control28(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// First option of the USB list, value "0", selected.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control33() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = true;
            @__ctrl.Value = "0";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "DenyAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control34() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "1";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowRmal"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control35() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "2";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control32(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            @__ctrl.Add(this.@__BuildControl__control33());
            @__ctrl.Add(this.@__BuildControl__control34());
            @__ctrl.Add(this.@__BuildControl__control35());
        }
        
        /// <summary>
        /// Builds the disabled USB access list, defaulting to "0"; it is the last of the six port
        /// lists.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList_UsbAccess() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_UsbAccess = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownList_UsbAccess";
            @__ctrl.Enabled = false;
            this.@__BuildControl__control32(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the heading for the device section from key DeviceAccessException.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlLiteral4() {
            System.Web.UI.WebControls.Literal @__ctrl = new System.Web.UI.WebControls.Literal();
            this.Literal4 = @__ctrl;
            @__ctrl.ID = "Literal4";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "DeviceAccessException"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the scanner caption from key Scaners; it is placed straight into a table cell,
        /// which the literal at 1123 closes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlLiteral9() {
            System.Web.UI.WebControls.Literal @__ctrl = new System.Web.UI.WebControls.Literal();
            this.Literal9 = @__ctrl;
            @__ctrl.ID = "Literal9";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "Scaners"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Unlike the port lists, the scanner list's deny option is not preselected.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control37() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "0";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "DenyAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control38() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "1";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowRmal"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The scanner list defaults to value "2" (AllowAlways): this item is the selected one, so
        /// a fresh scanner setting starts at allow rather than deny.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control39() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = true;
            @__ctrl.Value = "2";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control36(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            @__ctrl.Add(this.@__BuildControl__control37());
            @__ctrl.Add(this.@__BuildControl__control38());
            @__ctrl.Add(this.@__BuildControl__control39());
        }
        
        /// <summary>
        /// Builds the disabled scanner access list, whose default is "2" instead of "0".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList_ScanerAccess() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_ScanerAccess = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownList_ScanerAccess";
            @__ctrl.Enabled = false;
            this.@__BuildControl__control36(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// HID list deny option, not preselected, matching the scanner list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control41() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "0";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "DenyAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control42() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "1";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowRmal"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// HID list option "2", AllowAlways, is the selected default; scanners and HID are the only
        /// two of the thirteen access lists that start at "2".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control43() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = true;
            @__ctrl.Value = "2";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control40(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            @__ctrl.Add(this.@__BuildControl__control41());
            @__ctrl.Add(this.@__BuildControl__control42());
            @__ctrl.Add(this.@__BuildControl__control43());
        }
        
        /// <summary>
        /// Builds the disabled HID access list, defaulting to "2".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList_HidAccess() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_HidAccess = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownList_HidAccess";
            @__ctrl.Enabled = false;
            this.@__BuildControl__control40(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the printer caption from key Printers, placed into a cell that the next literal
        /// closes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlLiteral10() {
            System.Web.UI.WebControls.Literal @__ctrl = new System.Web.UI.WebControls.Literal();
            this.Literal10 = @__ctrl;
            @__ctrl.ID = "Literal10";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "Printers"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Printer list deny option, value "0", selected by default like the port lists.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control45() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = true;
            @__ctrl.Value = "0";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "DenyAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control46() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "1";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowRmal"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control47() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "2";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control44(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            @__ctrl.Add(this.@__BuildControl__control45());
            @__ctrl.Add(this.@__BuildControl__control46());
            @__ctrl.Add(this.@__BuildControl__control47());
        }
        
        /// <summary>
        /// Builds the disabled printer access list, defaulting to "0".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList_PrinterAccess() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_PrinterAccess = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownList_PrinterAccess";
            @__ctrl.Enabled = false;
            this.@__BuildControl__control44(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the modem caption from key Modems.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlLiteral21() {
            System.Web.UI.WebControls.Literal @__ctrl = new System.Web.UI.WebControls.Literal();
            this.Literal21 = @__ctrl;
            @__ctrl.ID = "Literal21";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "Modems"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Modem list deny option, value "0", selected.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control49() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = true;
            @__ctrl.Value = "0";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "DenyAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control50() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "1";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowRmal"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control51() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "2";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control48(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            @__ctrl.Add(this.@__BuildControl__control49());
            @__ctrl.Add(this.@__BuildControl__control50());
            @__ctrl.Add(this.@__BuildControl__control51());
        }
        
        /// <summary>
        /// Builds the disabled modem access list, defaulting to "0".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList_ModemAccess() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_ModemAccess = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownList_ModemAccess";
            @__ctrl.Enabled = false;
            this.@__BuildControl__control48(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the removable-disk caption from key RemovableDisks.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlLiteral12() {
            System.Web.UI.WebControls.Literal @__ctrl = new System.Web.UI.WebControls.Literal();
            this.Literal12 = @__ctrl;
            @__ctrl.ID = "Literal12";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "RemovableDisks"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Removable-disk list deny option, value "0", selected.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control53() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = true;
            @__ctrl.Value = "0";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "DenyAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control54() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "1";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowRmal"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control55() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "2";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control52(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            @__ctrl.Add(this.@__BuildControl__control53());
            @__ctrl.Add(this.@__BuildControl__control54());
            @__ctrl.Add(this.@__BuildControl__control55());
        }
        
        /// <summary>
        /// Builds the disabled removable-storage access list, defaulting to "0".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList_StorageAccess() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_StorageAccess = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownList_StorageAccess";
            @__ctrl.Enabled = false;
            this.@__BuildControl__control52(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// CD/DVD list deny option, value "0", selected.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control57() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = true;
            @__ctrl.Value = "0";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "DenyAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control58() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "1";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowRmal"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control59() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "2";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control56(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            @__ctrl.Add(this.@__BuildControl__control57());
            @__ctrl.Add(this.@__BuildControl__control58());
            @__ctrl.Add(this.@__BuildControl__control59());
        }
        
        /// <summary>
        /// Builds the disabled CdDvd access list, defaulting to "0".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList_CdDvdAccess() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_CdDvdAccess = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownList_CdDvdAccess";
            @__ctrl.Enabled = false;
            this.@__BuildControl__control56(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// ActiveSync list deny option, value "0", selected.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control61() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = true;
            @__ctrl.Value = "0";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "DenyAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control62() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "1";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowRmal"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control63() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Enabled = true;
            @__ctrl.Selected = false;
            @__ctrl.Value = "2";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AllowAlways"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control60(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            @__ctrl.Add(this.@__BuildControl__control61());
            @__ctrl.Add(this.@__BuildControl__control62());
            @__ctrl.Add(this.@__BuildControl__control63());
        }
        
        /// <summary>
        /// Builds the disabled ActiveSync access list, the last of the thirteen, defaulting to "0".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList_ActiveSyncAccess() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_ActiveSyncAccess = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownList_ActiveSyncAccess";
            @__ctrl.Enabled = false;
            this.@__BuildControl__control60(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the SQL data source behind the template grid, using the SqlClient provider and
        /// the skConnectionString connection.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.SqlDataSource @__BuildControlSqlDataSource_UTmplList() {
            System.Web.UI.WebControls.SqlDataSource @__ctrl = new System.Web.UI.WebControls.SqlDataSource();
            this.SqlDataSource_UTmplList = @__ctrl;
            @__ctrl.ID = "SqlDataSource_UTmplList";
            @__ctrl.ProviderName = "System.Data.SqlClient";
            // As written, the condition 0 = 1 is false for every row, so this query returns the
            // TmplID and TmplName columns with no rows and the grid shows empty on first load.
            @__ctrl.SelectCommand = "SELECT TmplID, TmplName FROM SK_UTmplList WHERE (0 = 1)";
            // Reads the connection string named skConnectionString from the application's
            // configuration; both data sources on the page use this same entry.
            @__ctrl.ConnectionString = System.Convert.ToString(System.Web.Compilation.ConnectionStringsExpressionBuilder.GetConnectionString("skConnectionString"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the data source that lists access levels for the four level lists.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.SqlDataSource @__BuildControlSqlDataSource_Levels() {
            System.Web.UI.WebControls.SqlDataSource @__ctrl = new System.Web.UI.WebControls.SqlDataSource();
            this.SqlDataSource_Levels = @__ctrl;
            @__ctrl.ID = "SqlDataSource_Levels";
            @__ctrl.ProviderName = "System.Data.SqlClient";
            // Returns every row of SK_LevelList with no filter or ORDER BY, so the order of the
            // options is whatever order the database returns.
            @__ctrl.SelectCommand = "SELECT LevelID, LevelName FROM SK_LevelList";
            @__ctrl.ConnectionString = System.Convert.ToString(System.Web.Compilation.ConnectionStringsExpressionBuilder.GetConnectionString("skConnectionString"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the refresh button, the only action button enabled when the page is first built.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlButton_Refresh() {
            System.Web.UI.WebControls.Button @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button_Refresh = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Button_Refresh";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(150, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "ButtonUpdate"), global::System.Globalization.CultureInfo.CurrentCulture);
            // Click events are raised during postback processing, after the page has loaded its
            // view state and posted values.
            @__ctrl.Click += new System.EventHandler(this.Button_Refresh_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the add button; it starts disabled, so the browser cannot submit it until it is
        /// enabled.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlButton_AddUTmpl() {
            System.Web.UI.WebControls.Button @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button_AddUTmpl = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Button_AddUTmpl";
            // A disabled button renders with the disabled attribute and cannot post back, so
            // Button_AddUTmpl_Click only runs once the button has been enabled.
            @__ctrl.Enabled = false;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(150, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "ButtonAdd"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.Button_AddUTmpl_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the delete button, disabled at first, wired to Button_DeleteUTmpl_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlButton_DeleteUTmpl() {
            System.Web.UI.WebControls.Button @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button_DeleteUTmpl = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Button_DeleteUTmpl";
            @__ctrl.Enabled = false;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(150, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "ButtonDelete"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.Button_DeleteUTmpl_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the save button, disabled at first, wired to Button_SaveUTmpl_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlButton_SaveUTmpl() {
            System.Web.UI.WebControls.Button @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button_SaveUTmpl = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Button_SaveUTmpl";
            @__ctrl.Enabled = false;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(150, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "ButtonSave"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.Button_SaveUTmpl_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the report button, disabled at first, with text from key ShowReport and wired to
        /// Button_Report_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlButton_Report() {
            System.Web.UI.WebControls.Button @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button_Report = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Button_Report";
            @__ctrl.Enabled = false;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(150, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "ShowReport"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.Button_Report_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first view: filter and page-size inputs, the template grid, the name box, the
        /// level and device-access lists, both data sources and the action buttons, added in the
        /// order they appear in the markup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.View @__BuildControlView1() {
            System.Web.UI.WebControls.View @__ctrl = new System.Web.UI.WebControls.View();
            this.View1 = @__ctrl;
            @__ctrl.ID = "View1";
            // Children are added through IParserAccessor the same way the markup parser adds them,
            // so literal markup and controls interleave in render order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Short markup runs are inline strings; they open the table rows and cells that the
            // controls added next sit inside.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table>\r\n                <tr>\r\n                    <td align=\"left\">\r\n                        "));
            @__parser.AddParsedSubObject(this.@__BuildControlLabel_Filter());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                    <td align=\"left\">\r\n                        "));
            @__parser.AddParsedSubObject(this.@__BuildControlTextBox_NameFilter());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td align=\"left\">\r\n                        "));
            @__parser.AddParsedSubObject(this.@__BuildControlLabel_PageSize());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                    <td align=\"left\">\r\n                        "));
            @__parser.AddParsedSubObject(this.@__BuildControlTextBox_PageSize());
            // Longer markup runs come as slices of the shared string resource, given as offset and
            // length; this one covers characters 0 to 295.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 296, true));
            @__parser.AddParsedSubObject(this.@__BuildControlGridView_UTmplList());
            // The slices tile the resource back to back: 0+296 gives 296 here, then 296+256 gives
            // 552 for the next slice, and so on until 4803+346 ends at 5149, so changing one
            // length shifts every later offset.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(296, 256, true));
            @__parser.AddParsedSubObject(this.@__BuildControlLabel5());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td align=\"left\">\r\n                                    "));
            @__parser.AddParsedSubObject(this.@__BuildControlTextBox_TemplateName());
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(552, 368, true));
            @__parser.AddParsedSubObject(this.@__BuildControlLiteral1());
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(920, 283, true));
            @__parser.AddParsedSubObject(this.@__BuildControlLabel1());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td>\r\n                                    "));
            @__parser.AddParsedSubObject(this.@__BuildControlDropDownList_Ual());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n\r\n                                <td style=\"width: 10px\"></td>\r\n\r\n                                <td style=\"width: 180px\">\r\n                                    "));
            @__parser.AddParsedSubObject(this.@__BuildControlLabel3());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td>\r\n                                    "));
            @__parser.AddParsedSubObject(this.@__BuildControlDropDownList_Nal());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                            <tr>\r\n                                <td style=\"width: 180px\">\r\n                                    "));
            @__parser.AddParsedSubObject(this.@__BuildControlLabel4());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td>\r\n                                    "));
            @__parser.AddParsedSubObject(this.@__BuildControlDropDownList_Rmal());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n\r\n                                <td style=\"width: 10px\"></td>\r\n\r\n                                <td style=\"width: 180px\">\r\n                                    "));
            @__parser.AddParsedSubObject(this.@__BuildControlLabel7());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td>\r\n                                    "));
            @__parser.AddParsedSubObject(this.@__BuildControlDropDownList_Pal());
            // The slice from 1203 for 309 characters closes the level-list table and starts the
            // port section, before the PortAccessMode heading.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1203, 309, true));
            @__parser.AddParsedSubObject(this.@__BuildControlLiteral5());
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1512, 380, true));
            @__parser.AddParsedSubObject(this.@__BuildControlDropDownList_ComAccess());
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1892, 269, true));
            @__parser.AddParsedSubObject(this.@__BuildControlDropDownList_LptAccess());
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2161, 270, true));
            @__parser.AddParsedSubObject(this.@__BuildControlDropDownList_Ps2Access());
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2431, 273, true));
            @__parser.AddParsedSubObject(this.@__BuildControlDropDownList_IrDAAccess());
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2704, 275, true));
            @__parser.AddParsedSubObject(this.@__BuildControlDropDownList_BtAccess());
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2979, 269, true));
            @__parser.AddParsedSubObject(this.@__BuildControlDropDownList_UsbAccess());
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3248, 309, true));
            @__parser.AddParsedSubObject(this.@__BuildControlLiteral4());
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3557, 275, true));
            @__parser.AddParsedSubObject(this.@__BuildControlLiteral9());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                <td style=\"width: 100px\">\r\n                                    "));
            @__parser.AddParsedSubObject(this.@__BuildControlDropDownList_ScanerAccess());
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3832, 269, true));
            @__parser.AddParsedSubObject(this.@__BuildControlDropDownList_HidAccess());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n\r\n                                <td style=\"width: 5px\"></td>\r\n\r\n                                <td style=\"width: 110px\">"));
            @__parser.AddParsedSubObject(this.@__BuildControlLiteral10());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                <td style=\"width: 100px\">\r\n                                    "));
            @__parser.AddParsedSubObject(this.@__BuildControlDropDownList_PrinterAccess());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                            <tr>\r\n                                <td style=\"width: 110px\">"));
            @__parser.AddParsedSubObject(this.@__BuildControlLiteral21());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                <td style=\"width: 100px\">\r\n                                    "));
            @__parser.AddParsedSubObject(this.@__BuildControlDropDownList_ModemAccess());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n\r\n                                <td style=\"width: 5px\"></td>\r\n\r\n                                <td style=\"width: 170px\">"));
            @__parser.AddParsedSubObject(this.@__BuildControlLiteral12());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                <td style=\"width: 100px\">\r\n                                    "));
            @__parser.AddParsedSubObject(this.@__BuildControlDropDownList_StorageAccess());
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(4101, 271, true));
            @__parser.AddParsedSubObject(this.@__BuildControlDropDownList_CdDvdAccess());
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(4372, 431, true));
            @__parser.AddParsedSubObject(this.@__BuildControlDropDownList_ActiveSyncAccess());
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(4803, 346, true));
            // The grid's data source is added after the grid itself, which is allowed because
            // DataSourceID is only looked up by ID at bind time within the same naming container.
            @__parser.AddParsedSubObject(this.@__BuildControlSqlDataSource_UTmplList());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            // The level data source is added after the four level lists that refer to it, for the
            // same reason.
            @__parser.AddParsedSubObject(this.@__BuildControlSqlDataSource_Levels());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <br />\r\n            <table style=\"width: 800px\">\r\n                <tr>\r\n                    <td align=\"center\">\r\n                        "));
            // The five buttons sit in one centred cell of an 800-pixel table, in the order
            // refresh, add, delete, save, report.
            @__parser.AddParsedSubObject(this.@__BuildControlButton_Refresh());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            @__parser.AddParsedSubObject(this.@__BuildControlButton_AddUTmpl());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            @__parser.AddParsedSubObject(this.@__BuildControlButton_DeleteUTmpl());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            @__parser.AddParsedSubObject(this.@__BuildControlButton_SaveUTmpl());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            @__parser.AddParsedSubObject(this.@__BuildControlButton_Report());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the report box: an 800 by 450 pixel multi-line text area the user cannot edit.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControlTextBox_Report() {
            System.Web.UI.WebControls.TextBox @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox_Report = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "TextBox_Report";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(450, System.Web.UI.WebControls.UnitType.Pixel);
            // ReadOnly blocks typing in the browser, and ASP.NET also ignores posted changes to a
            // read-only TextBox, so its text only changes through code.
            @__ctrl.ReadOnly = true;
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(800, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the second view, which holds only the report text box between whitespace
        /// literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.View @__BuildControlView2() {
            System.Web.UI.WebControls.View @__ctrl = new System.Web.UI.WebControls.View();
            this.View2 = @__ctrl;
            @__ctrl.ID = "View2";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            @__parser.AddParsedSubObject(this.@__BuildControlTextBox_Report());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the label showing the localized AccessDenyed message.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel2() {
            System.Web.UI.WebControls.Label @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label2";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("StrResources", "AccessDenyed"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the third view, which holds only the access-denied label.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.View @__BuildControlView3() {
            System.Web.UI.WebControls.View @__ctrl = new System.Web.UI.WebControls.View();
            this.View3 = @__ctrl;
            @__ctrl.ID = "View3";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            @__parser.AddParsedSubObject(this.@__BuildControlLabel2());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the MultiView that holds the three views in index order 0, 1, 2. ActiveViewIndex
        /// is left at its default of -1, so no view renders until one is chosen.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.MultiView @__BuildControlMultiView1() {
            System.Web.UI.WebControls.MultiView @__ctrl = new System.Web.UI.WebControls.MultiView();
            this.MultiView1 = @__ctrl;
            // Sets the owning template control, so the views and the controls inside them resolve
            // resources and event handlers against this page.
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "MultiView1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            @__parser.AddParsedSubObject(this.@__BuildControlView1());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            @__parser.AddParsedSubObject(this.@__BuildControlView2());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            @__parser.AddParsedSubObject(this.@__BuildControlView3());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the content block for the master page with the MultiView between two whitespace
        /// literals; it runs when the master instantiates the template, not when the page is
        /// constructed.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            @__parser.AddParsedSubObject(this.@__BuildControlMultiView1());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Sets page-level directives, applies the culture, and registers the MainContent template
        /// that builds everything above.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(users_utmpllist_aspx @__ctrl) {
            // Every visible control lives inside MainContent, so Site.master must define a
            // ContentPlaceHolder with that ID or the page fails to load.
            @__ctrl.MasterPageFile = "~/Site.master";
            // Makes the page restore the browser's scroll position after each postback, such as a
            // grid select or a button click.
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            // The value auto takes culture and UI culture from the browser's language header,
            // which decides the language of every GetGlobalResourceObject text on the page.
            @__ctrl.Culture = "auto";
            @__ctrl.UICulture = "auto";
            // Applies the auto cultures now, before the content template is built and its resource
            // texts are read; reading texts before this call would use the server's default
            // culture.
            this.InitializeCulture();
            // Registers a deferred builder rather than building controls here; the master page
            // calls __BuildControlContent1 when it instantiates its placeholders.
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // With a master page the page's own children are only this whitespace literal; all
            // real content comes through the MainContent template.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        /// <summary>
        /// Prepares each page instance before the page life cycle starts: base setup first, then
        /// the resource pointer, control tree, dependencies and request validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base call runs first so the page's own framework setup exists before controls
            // are added.
            base.FrameworkInitialize();
            // Must come before building the tree, since CreateResourceBasedLiteralControl reads
            // its slices from the resource this points to, starting at offset 0.
            this.SetStringResourcePointer(global::ASP.users_utmpllist_aspx.@__stringResource, 0);
            // Builds the top-level tree and registers the content template; the controls inside
            // MainContent are created later by the master page.
            this.@__BuildControlTree((global::ASP.users_utmpllist_aspx)(this));
            // Attaches the shared dependency list to this instance, so output or compiled results
            // tied to the page react to changes in those four files.
            this.AddWrappedFileDependencies(global::ASP.users_utmpllist_aspx.@__fileDependencies);
            // Turns on request validation, so later reads of the form, query string or cookies
            // throw HttpRequestValidationException if they hold input ASP.NET treats as
            // potentially dangerous markup.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed number that identifies this page's control layout to the framework; it
        /// does not depend on request or instance state.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1529826271;
        }
        
        /// <summary>
        /// IHttpHandler entry point; it only forwards to the base page, which runs the full page
        /// life cycle for the request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
