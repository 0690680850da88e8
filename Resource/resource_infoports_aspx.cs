/*
 * Renders an info-ports page inside Site.master and hooks its controls to event handlers inherited
 * from Resource_InfoPorts. FrameworkInitialize calls __BuildControlTree, which sets the master
 * page and culture and registers a builder for the MainContent region. When the master page
 * instantiates that region, the builder creates a MultiView with two views: an editor view and a
 * view holding a single access-denied label. The editor view has an add-entry form, a page-size
 * box, a paged and sortable GridView, and three SqlDataSource controls. Each GridView template
 * column pairs a data-binding handler, which copies row fields into controls, with an extractor,
 * which reads edited values back out by column name.
 */
namespace ASP {
    using System;
    using System.Collections.Specialized;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Drawing;
    using System.Web.UI.DataVisualization.Charting;
    using System.Web.DynamicData;
    using System.Web.ModelBinding;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Web.UI.WebControls.Expressions;
    using System.Web.Profile;
    
    
    /// <summary>
    /// Handles requests for ~/Resource/InfoPorts.aspx as an IHttpHandler. The control fields
    /// assigned below (MultiView1, View4, View5, GridViewInfoPort and the rest) and every event
    /// handler wired here are not declared in this class, so they come from the Resource_InfoPorts
    /// base. DebuggerNonUserCode on each member makes a Just My Code debugger step over these
    /// members.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class resource_infoports_aspx : Resource_InfoPorts, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so it is shared by every instance in the application domain. The first
        /// constructor sets it after it builds the dependency list, and later constructors then
        /// skip that work.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list built by the first constructor. FrameworkInitialize
        /// attaches it on every request, so the page is marked as depending on the listed files.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Sets the page's virtual path for each new instance. It builds the static dependency list
        /// only while __initialized is false, then sets the script timeout.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public resource_infoports_aspx() {
            string[] dependencies;
            // Set per instance and before the control tree is built, so that "~/" paths such as
            // the master page file resolve relative to this page.
            this.AppRelativeVirtualPath = "~/Resource/InfoPorts.aspx";
            if ((ASP.resource_infoports_aspx.__initialized == false)) {
                // The list has four entries: the page markup, the master page, the master page's
                // code and the page's own code. A change to any of them affects the tracked
                // dependency.
                dependencies = new string[4];
                dependencies[0] = "~/Resource/InfoPorts.aspx";
                dependencies[1] = "~/Site.master";
                dependencies[2] = "~/Site.master.cs";
                dependencies[3] = "~/Resource/InfoPorts.aspx.cs";
                ASP.resource_infoports_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.resource_infoports_aspx.__initialized = true;
            }
            // HttpServerUtility.ScriptTimeout is measured in seconds. It is assigned on every
            // construction, and ASP.NET enforces it only when debug compilation is off.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Runs once per request from FrameworkInitialize. It configures master page and culture
        /// settings and registers the content builder, so these steps must happen before the page's
        /// PreInit phase finishes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(ASP.resource_infoports_aspx __ctrl) {
            // Must be assigned before the content template is registered and before PreInit ends,
            // because the master page merges content regions by placeholder ID.
            __ctrl.MasterPageFile = "~/Site.master";
            // "auto" takes the culture from the browser's Accept-Language header. The
            // CurrentCulture-based resource lookups in the control builders below then return
            // strings for that language.
            __ctrl.Culture = "auto";
            __ctrl.UICulture = "auto";
            // Applies the "auto" culture settings now. Every GetGlobalResourceObject call runs
            // later, when the templates are instantiated, so those calls see the request's
            // culture.
            this.InitializeCulture();
            // The builder is not run here. The master page invokes it when it builds the
            // placeholder whose ID is MainContent, and that ID must exist in Site.master for the
            // content to appear.
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Adds only whitespace. Real content reaches the output only through the MainContent
            // template registered above.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        /// <summary>
        /// Builds the MainContent region into the container that the master page supplies. The
        /// MultiView is placed between two whitespace literals, so the container ends up with three
        /// children.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent1(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.MultiView multiView1;
            multiView1 = this.__BuildControlMultiView1();
            __parser.AddParsedSubObject(multiView1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Creates MultiView1 and adds exactly two views. Their order fixes ActiveViewIndex: 0
        /// selects the editor view View4 and 1 selects the access-denied view View5. A MultiView
        /// renders at most one view, and none while ActiveViewIndex stays at its default of -1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.MultiView __BuildControlMultiView1() {
            System.Web.UI.WebControls.MultiView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.MultiView();
            // Stored in the inherited field so that handlers can switch ActiveViewIndex or
            // SetActiveView at run time.
            this.MultiView1 = @__ctrl;
            // Ties the control to this page, so relative paths resolve against the page even
            // though the MultiView sits inside the master page's container.
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "MultiView1";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            System.Web.UI.WebControls.View view1;
            // Added first, so it has index 0.
            view1 = this.__BuildControlView4();
            __parser.AddParsedSubObject(view1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            System.Web.UI.WebControls.View view2;
            // Added second, so it has index 1.
            view2 = this.__BuildControlView5();
            __parser.AddParsedSubObject(view2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the editor view from top to bottom: the servers-only checkbox, then a three-row
        /// table (column captions, input controls, Add button), then the page-size controls, the
        /// grid and the three data sources. The literal HTML fragments between the controls open
        /// and close the table cells.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.View __BuildControlView4() {
            System.Web.UI.WebControls.View @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.View();
            this.View4 = @__ctrl;
            @__ctrl.ID = "View4";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.WebControls.CheckBox __ctrl1;
            // Sits above the table, and its AutoPostBack causes a full postback whenever the box
            // is toggled.
            __ctrl1 = this.__BuildControlCheckBox_ShowServersOnly();
            __parser.AddParsedSubObject(__ctrl1);
            // Opens the table and the first caption cell. The cell widths 200, 200, 200 and 400
            // pixels repeat in the input row, so each input lines up under its caption.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table>\r\n                <tr>\r\n                    <td style=\"width" +
                    ": 200px\" align=\"left\">\r\n                        "));
            System.Web.UI.WebControls.Literal __ctrl2;
            __ctrl2 = this.__BuildControlLiteral1();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                    <td style=\"width: 200px\" al" +
                    "ign=\"left\">\r\n                        "));
            System.Web.UI.WebControls.Literal __ctrl3;
            __ctrl3 = this.__BuildControlLiteral5();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                    <td style=\"width: 200px\" al" +
                    "ign=\"left\">\r\n                        "));
            System.Web.UI.WebControls.Literal __ctrl4;
            __ctrl4 = this.__BuildControlLiteral6();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                    <td style=\"width: 400px\" al" +
                    "ign=\"left\">\r\n                        "));
            System.Web.UI.WebControls.Literal __ctrl5;
            __ctrl5 = this.__BuildControlLiteral11();
            __parser.AddParsedSubObject(__ctrl5);
            // Ends the caption row and starts the input row. The inputs follow the caption order:
            // computer list, port text, level list, description text.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n      " +
                    "              <td style=\"width: 200px\" align=\"left\">\r\n                        "));
            System.Web.UI.WebControls.DropDownList __ctrl6;
            __ctrl6 = this.__BuildControlDropDownList_Computers2();
            __parser.AddParsedSubObject(__ctrl6);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                    <td style=\"width: 200px\" al" +
                    "ign=\"left\">\r\n                        "));
            System.Web.UI.WebControls.TextBox __ctrl7;
            __ctrl7 = this.__BuildControlTextBox_InfoPort();
            __parser.AddParsedSubObject(__ctrl7);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                    <td style=\"width: 200px\" al" +
                    "ign=\"left\">\r\n                        "));
            System.Web.UI.WebControls.DropDownList __ctrl8;
            __ctrl8 = this.__BuildControlDropDownList_InfoPortLevelList();
            __parser.AddParsedSubObject(__ctrl8);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                    <td style=\"width: 400px\" al" +
                    "ign=\"left\">\r\n                        "));
            System.Web.UI.WebControls.TextBox __ctrl9;
            __ctrl9 = this.__BuildControlTextBox_InfoPortDescription();
            __parser.AddParsedSubObject(__ctrl9);
            // The third row holds only the Add button, in the first column.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n      " +
                    "              <td style=\"width: 200px\" align=\"left\">\r\n                        "));
            System.Web.UI.WebControls.Button __ctrl10;
            __ctrl10 = this.__BuildControlNewInfoPortButton();
            __parser.AddParsedSubObject(__ctrl10);
            // Closes the table. The page-size label, box and Apply button follow on their own
            // line.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n            </tab" +
                    "le>\r\n            <br />\r\n            "));
            System.Web.UI.WebControls.Label __ctrl11;
            __ctrl11 = this.__BuildControlLabel4();
            __parser.AddParsedSubObject(__ctrl11);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.WebControls.TextBox __ctrl12;
            __ctrl12 = this.__BuildControlTextBoxInfoPortPageSize();
            __parser.AddParsedSubObject(__ctrl12);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.WebControls.Button __ctrl13;
            __ctrl13 = this.__BuildControlButtonApplyInfoPortPageSize();
            __parser.AddParsedSubObject(__ctrl13);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <br />\r\n            "));
            System.Web.UI.WebControls.GridView __ctrl14;
            // The grid comes before its data source in the tree. DataSourceID is resolved by ID
            // when the grid binds, so the order of the tree does not matter.
            __ctrl14 = this.__BuildControlGridViewInfoPort();
            __parser.AddParsedSubObject(__ctrl14);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.WebControls.SqlDataSource __ctrl15;
            // Serves the grid's select, update and delete.
            __ctrl15 = this.__BuildControlSqlDataSource_InfoPortList();
            __parser.AddParsedSubObject(__ctrl15);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.WebControls.SqlDataSource __ctrl16;
            // Serves both the add-form level list and the level list inside each grid row's edit
            // template.
            __ctrl16 = this.__BuildControlSqlDataSource_LevelList();
            __parser.AddParsedSubObject(__ctrl16);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.WebControls.SqlDataSource __ctrl17;
            // Serves the computer list in the add form.
            __ctrl17 = this.__BuildControlSqlDataSource_ComputerList();
            __parser.AddParsedSubObject(__ctrl17);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// The second view contains only the localized access-denied label. Selecting index 1 hides
        /// the whole editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.View __BuildControlView5() {
            System.Web.UI.WebControls.View @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.View();
            this.View5 = @__ctrl;
            @__ctrl.ID = "View5";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControlLabel12();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the servers-only checkbox. Its initial state is checked, and each toggle posts
        /// back and raises CheckedChanged on the inherited handler.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlCheckBox_ShowServersOnly() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.CheckBox_ShowServersOnly = @__ctrl;
            // Skins are applied before the ID and other properties are set, so the explicit
            // assignments below override any value the skin sets. Every control builder here keeps
            // the same order.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "CheckBox_ShowServersOnly";
            // With AutoPostBack, the browser submits the form as soon as the box changes. Without
            // it, CheckedChanged would be raised only on the next postback from some other
            // control.
            @__ctrl.AutoPostBack = true;
            // Takes effect on the first request only. On postbacks, the posted form state sets
            // Checked after the control tree is built.
            @__ctrl.Checked = true;
            // Reads the ShowServersOnly key from the StrResources global resources for the current
            // UI culture. Convert.ToString turns a null lookup result into an empty string, so a
            // missing key gives an empty caption instead of an exception.
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("StrResources", "ShowServersOnly"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.CheckedChanged += new System.EventHandler(this.CheckBox_ShowServersOnly_CheckedChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption above the computer column. A Literal writes its text without a
        /// wrapping element, so the resource text is emitted as it stands.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal __BuildControlLiteral1() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.Literal1 = @__ctrl;
            @__ctrl.ID = "Literal1";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("StrResources", "Computer"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption above the port column, using the same Port resource key as the
        /// grid's port column header.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal __BuildControlLiteral5() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.Literal5 = @__ctrl;
            @__ctrl.ID = "Literal5";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("StrResources", "Port"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption above the level column, using the same SecrecyLevel key as the
        /// grid's level column header.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal __BuildControlLiteral6() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.Literal6 = @__ctrl;
            @__ctrl.ID = "Literal6";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("StrResources", "SecrecyLevel"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption above the 400-pixel description column.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal __BuildControlLiteral11() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.Literal11 = @__ctrl;
            @__ctrl.ID = "Literal11";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("StrResources", "Description"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the add form's computer picker. Each item shows CompName and carries CompID as
        /// its value, so SelectedValue yields the ID. The items come from
        /// SqlDataSource_ComputerList, which sorts them by name.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList __BuildControlDropDownList_Computers2() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_Computers2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DropDownList_Computers2";
            @__ctrl.DataSourceID = "SqlDataSource_ComputerList";
            @__ctrl.DataTextField = "CompName";
            @__ctrl.DataValueField = "CompID";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(150, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the free-text port field for a new entry. No length limit or validator is
        /// attached here, so the Add handler receives the raw text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControlTextBox_InfoPort() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox_InfoPort = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TextBox_InfoPort";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the level picker for a new entry. It shows LevelName and posts LevelID, reading
        /// the same source as the grid's edit-mode level list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList __BuildControlDropDownList_InfoPortLevelList() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList_InfoPortLevelList = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DropDownList_InfoPortLevelList";
            @__ctrl.DataSourceID = "SqlDataSource_LevelList";
            @__ctrl.DataTextField = "LevelName";
            @__ctrl.DataValueField = "LevelID";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the add form's description box. The grid's description edit template reuses this
        /// ID without a clash, because each GridViewRow is a separate naming container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControlTextBox_InfoPortDescription() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox_InfoPortDescription = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TextBox_InfoPortDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the Add button. It starts disabled, and a disabled button is rendered with the
        /// disabled attribute, so the browser does not submit it and Click cannot fire until the
        /// button is enabled again.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlNewInfoPortButton() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.NewInfoPortButton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "NewInfoPortButton";
            @__ctrl.Enabled = false;
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("StrResources", "ButtonAdd"), System.Globalization.CultureInfo.CurrentCulture);
            // Click is routed to the inherited NewResourceButton_Click handler.
            @__ctrl.Click += new System.EventHandler(this.NewResourceButton_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the caption in front of the page-size box.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControlLabel4() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Label4";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("StrResources", "PageSize"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates a 60-pixel box for the grid's page size. It accepts any text, so parsing and
        /// range checks belong to the Apply handler.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControlTextBoxInfoPortPageSize() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBoxInfoPortPageSize = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TextBoxInfoPortPageSize";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(60, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the button that applies the typed page size. Its Click goes to
        /// ButtonApplyInfoPortPageSize_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlButtonApplyInfoPortPageSize() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.ButtonApplyInfoPortPageSize = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ButtonApplyInfoPortPageSize";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("StrResources", "ButtonApply"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.ButtonApplyInfoPortPageSize_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the main grid. It binds to SqlDataSource_InfoPortList and shows only the eight
        /// declared columns. Paging, sorting, editing and deleting all go through that data source
        /// after the grid's events run.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView __BuildControlGridViewInfoPort() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.GridViewInfoPort = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "GridViewInfoPort";
            @__ctrl.DataSourceID = "SqlDataSource_InfoPortList";
            // With column generation off, the grid renders exactly the fields added by
            // __BuildControl__control2. Every column that the row templates bind by name must
            // exist in the select result.
            @__ctrl.AutoGenerateColumns = false;
            // Uses GridView's default PageSize of 10 unless code changes it. SqlDataSource does no
            // server-side paging, so the grid pages over the full result set in memory.
            @__ctrl.AllowPaging = true;
            // Column headers become sort links only where a SortExpression is set. The ID column
            // has none, so its header is plain text.
            @__ctrl.AllowSorting = true;
            @__ctrl.CellPadding = 1;
            @__ctrl.CellSpacing = 3;
            // Columns are added first, and then each style object is filled in place through its
            // property.
            this.__BuildControl__control2(@__ctrl.Columns);
            this.__BuildControl__control23(@__ctrl.FooterStyle);
            this.__BuildControl__control24(@__ctrl.RowStyle);
            this.__BuildControl__control25(@__ctrl.SelectedRowStyle);
            this.__BuildControl__control26(@__ctrl.PagerStyle);
            this.__BuildControl__control27(@__ctrl.HeaderStyle);
            this.__BuildControl__control28(@__ctrl.AlternatingRowStyle);
            // RowDeleting and RowUpdating are raised before the data source runs its Delete or
            // Update command. Their handlers can change e.NewValues or set e.Cancel to stop the
            // command.
            @__ctrl.RowDeleting += new System.Web.UI.WebControls.GridViewDeleteEventHandler(this.GridView_RowDeleting);
            @__ctrl.RowUpdating += new System.Web.UI.WebControls.GridViewUpdateEventHandler(this.GridView_RowUpdating);
            // RowCreated fires for every row, including header, footer and pager rows, both when
            // the grid binds and when it rebuilds from view state. RowDataBound fires only while
            // binding.
            @__ctrl.RowCreated += new System.Web.UI.WebControls.GridViewRowEventHandler(this.GridView_RowCreated);
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.GridViewInfoPort_RowDataBound);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the eight columns in a fixed order, and that order is the cell index within each
        /// GridViewRow: 0 ID, 1 server, 2 port, 3 hidden level ID, 4 level, 5 description, 6 Edit,
        /// 7 Delete. Any handler that reads cells by index depends on this order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control2(System.Web.UI.WebControls.DataControlFieldCollection @__ctrl) {
            System.Web.UI.WebControls.BoundField __ctrl1;
            __ctrl1 = this.__BuildControl__control3();
            @__ctrl.Add(__ctrl1);
            System.Web.UI.WebControls.BoundField __ctrl2;
            __ctrl2 = this.__BuildControl__control4();
            @__ctrl.Add(__ctrl2);
            System.Web.UI.WebControls.TemplateField __ctrl3;
            __ctrl3 = this.__BuildControl__control5();
            @__ctrl.Add(__ctrl3);
            System.Web.UI.WebControls.BoundField __ctrl4;
            __ctrl4 = this.__BuildControl__control10();
            @__ctrl.Add(__ctrl4);
            System.Web.UI.WebControls.TemplateField __ctrl5;
            __ctrl5 = this.__BuildControl__control11();
            @__ctrl.Add(__ctrl5);
            System.Web.UI.WebControls.TemplateField __ctrl6;
            __ctrl6 = this.__BuildControl__control16();
            @__ctrl.Add(__ctrl6);
            System.Web.UI.WebControls.CommandField __ctrl7;
            __ctrl7 = this.__BuildControl__control21();
            @__ctrl.Add(__ctrl7);
            System.Web.UI.WebControls.CommandField __ctrl8;
            __ctrl8 = this.__BuildControl__control22();
            @__ctrl.Add(__ctrl8);
        }
        
        /// <summary>
        /// Creates column 0, which shows InfoPortID. Being read-only, it stays plain text in edit
        /// mode. It has no SortExpression, so it cannot be sorted.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control3() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "InfoPortID";
            @__ctrl.HeaderText = "ID";
            @__ctrl.ReadOnly = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates column 1, which shows the computer name. It is read-only, so the server cannot
        /// be changed through the grid, and it sorts on CompName.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control4() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "CompName";
            @__ctrl.ReadOnly = true;
            @__ctrl.SortExpression = "CompName";
            @__ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("StrResources", "Server"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates column 2, the port. It shows a label normally and a text box when its row is in
        /// edit mode.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control5() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            // CompiledBindableTemplateBuilder pairs a builder with an extractor. The grid calls
            // the extractor on a row's container to collect field values, for example into
            // e.NewValues before RowUpdating.
            @__ctrl.EditItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control6), new System.Web.UI.ExtractTemplateValuesMethod(this.__ExtractValues__control6));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control8), new System.Web.UI.ExtractTemplateValuesMethod(this.__ExtractValues__control8));
            @__ctrl.SortExpression = "InfoPortNumber";
            @__ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("StrResources", "Port"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the port cell of the row being edited with the TextBox_InfoPortNumber text box,
        /// placed between two whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control6(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.TextBox textBox1;
            textBox1 = this.__BuildControl__control7();
            __parser.AddParsedSubObject(textBox1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
        }
        
        /// <summary>
        /// Creates a fresh text box for each edited row. Its DataBinding handler fills it from the
        /// current row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControl__control7() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TextBox_InfoPortNumber";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control7);
            return @__ctrl;
        }
        
        /// <summary>
        /// Copies InfoPortNumber from the current data item into the text box. BindingContainer is
        /// the row, and the Eval lookup fails if the column is missing. A DBNull value becomes an
        /// empty string, and a value of 8080 becomes "8080".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBinding__control7(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox target;
            target = ((System.Web.UI.WebControls.TextBox)(sender));
            System.Web.UI.IDataItemContainer container;
            container = ((System.Web.UI.IDataItemContainer)(target.BindingContainer));
            // When there is no current data item, the text box is left as it was.
            if ((this.Page.GetDataItem() != null)) {
                target.Text = System.Convert.ToString(this.Eval("InfoPortNumber"), System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        
        /// <summary>
        /// Called by the grid when it collects edited values. It finds TextBox_InfoPortNumber in
        /// the row and stores its text under InfoPortNumber, the same name as an update parameter.
        /// If the control is not found, the dictionary is returned empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary __ExtractValues__control6(System.Web.UI.Control __container) {
            System.Web.UI.WebControls.TextBox target;
            target = ((System.Web.UI.WebControls.TextBox)(__container.FindControl("TextBox_InfoPortNumber")));
            System.Collections.Specialized.OrderedDictionary values;
            values = new System.Collections.Specialized.OrderedDictionary();
            if ((target != null)) {
                values["InfoPortNumber"] = target.Text;
            }
            return values;
        }
        
        /// <summary>
        /// Fills the port cell of a row in display mode with a single label.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control8(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.Label label1;
            label1 = this.__BuildControl__control9();
            __parser.AddParsedSubObject(label1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
        }
        
        /// <summary>
        /// Creates the display label Label5. A new one is created for each row, and it takes its
        /// text from InfoPortNumber when the row binds.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControl__control9() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Label5";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control9);
            return @__ctrl;
        }
        
        /// <summary>
        /// Shows InfoPortNumber as text in display mode. The null check and the DBNull-to-empty
        /// conversion behave the same way as in the edit box's handler.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBinding__control9(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label target;
            target = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.IDataItemContainer container;
            container = ((System.Web.UI.IDataItemContainer)(target.BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
                target.Text = System.Convert.ToString(this.Eval("InfoPortNumber"), System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        
        /// <summary>
        /// Reads the label text back under the InfoPortNumber key. The grid uses this for rows that
        /// are not in edit mode, for example when it gathers values for a delete.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary __ExtractValues__control8(System.Web.UI.Control __container) {
            System.Web.UI.WebControls.Label target;
            target = ((System.Web.UI.WebControls.Label)(__container.FindControl("Label5")));
            System.Collections.Specialized.OrderedDictionary values;
            values = new System.Collections.Specialized.OrderedDictionary();
            if ((target != null)) {
                values["InfoPortNumber"] = target.Text;
            }
            return values;
        }
        
        /// <summary>
        /// Creates column 3, which holds InfoPortLevelID. It is hidden, so it is not rendered and
        /// its header text never appears, but it still keeps cell index 3.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control10() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "InfoPortLevelID";
            @__ctrl.HeaderText = "InfoPortLevelID";
            @__ctrl.ReadOnly = true;
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates column 4, the level. Display mode shows the level name and edit mode offers a
        /// level drop-down. Sorting uses InfoPortLevelID, so a header click orders rows by level
        /// ID, not alphabetically by the displayed name.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control11() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.EditItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control12), new System.Web.UI.ExtractTemplateValuesMethod(this.__ExtractValues__control12));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control14), new System.Web.UI.ExtractTemplateValuesMethod(this.__ExtractValues__control14));
            @__ctrl.SortExpression = "InfoPortLevelID";
            @__ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("StrResources", "SecrecyLevel"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the level cell of the row being edited with the DropDownList_Levels drop-down.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control12(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.DropDownList dropDownList1;
            dropDownList1 = this.__BuildControl__control13();
            __parser.AddParsedSubObject(dropDownList1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
        }
        
        /// <summary>
        /// Creates a drop-down for each edited row. Its DataSourceID is looked up through the
        /// enclosing naming containers and resolves to the page's SqlDataSource_LevelList, so every
        /// edited row queries that source.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList __BuildControl__control13() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DropDownList_Levels";
            @__ctrl.DataSourceID = "SqlDataSource_LevelList";
            @__ctrl.DataTextField = "LevelName";
            @__ctrl.DataValueField = "LevelID";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control13);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets SelectedValue from the row's InfoPortLevelID before the list's own items have
        /// loaded, so the drop-down stores it and applies it once the items arrive. If the value is
        /// not in the list, for example 7 when only levels 1 to 3 exist, data binding throws an
        /// ArgumentOutOfRangeException.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBinding__control13(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DropDownList target;
            target = ((System.Web.UI.WebControls.DropDownList)(sender));
            System.Web.UI.IDataItemContainer container;
            container = ((System.Web.UI.IDataItemContainer)(target.BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
                target.SelectedValue = System.Convert.ToString(this.Eval("InfoPortLevelID"), System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        
        /// <summary>
        /// Stores the chosen level under InfoPortLevelID as a string, for example "2".
        /// SelectedValue is an empty string when no item is selected.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary __ExtractValues__control12(System.Web.UI.Control __container) {
            System.Web.UI.WebControls.DropDownList target;
            target = ((System.Web.UI.WebControls.DropDownList)(__container.FindControl("DropDownList_Levels")));
            System.Collections.Specialized.OrderedDictionary values;
            values = new System.Collections.Specialized.OrderedDictionary();
            if ((target != null)) {
                values["InfoPortLevelID"] = target.SelectedValue;
            }
            return values;
        }
        
        /// <summary>
        /// Fills the level cell of a row in display mode with a label that shows the level's name.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control14(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.Label label1;
            label1 = this.__BuildControl__control15();
            __parser.AddParsedSubObject(label1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
        }
        
        /// <summary>
        /// Creates the display label Label6. Its text comes from InfoPortLevelName, not from the
        /// level ID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControl__control15() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Label6";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control15);
            return @__ctrl;
        }
        
        /// <summary>
        /// Requires the grid's data to include an InfoPortLevelName column, otherwise Eval fails.
        /// Display rows therefore show a name, while edit rows work with the numeric ID through the
        /// drop-down.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBinding__control15(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label target;
            target = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.IDataItemContainer container;
            container = ((System.Web.UI.IDataItemContainer)(target.BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
                target.Text = System.Convert.ToString(this.Eval("InfoPortLevelName"), System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        
        /// <summary>
        /// Uses the key InfoPortLevelName, unlike the edit extractor, which uses InfoPortLevelID.
        /// Values collected from display rows and from edit rows therefore carry different keys for
        /// this column.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary __ExtractValues__control14(System.Web.UI.Control __container) {
            System.Web.UI.WebControls.Label target;
            target = ((System.Web.UI.WebControls.Label)(__container.FindControl("Label6")));
            System.Collections.Specialized.OrderedDictionary values;
            values = new System.Collections.Specialized.OrderedDictionary();
            if ((target != null)) {
                values["InfoPortLevelName"] = target.Text;
            }
            return values;
        }
        
        /// <summary>
        /// Creates column 5, the description. It shows a label normally, a text box in edit mode,
        /// and sorts on InfoPortDescription.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control16() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.EditItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control17), new System.Web.UI.ExtractTemplateValuesMethod(this.__ExtractValues__control17));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control19), new System.Web.UI.ExtractTemplateValuesMethod(this.__ExtractValues__control19));
            @__ctrl.SortExpression = "InfoPortDescription";
            @__ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("StrResources", "Description"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the description cell of the row being edited with a single text box.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control17(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.TextBox textBox1;
            textBox1 = this.__BuildControl__control18();
            __parser.AddParsedSubObject(textBox1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
        }
        
        /// <summary>
        /// Creates the edit-mode description box. It shares its ID with the add form's box, but
        /// FindControl on the row resolves only this one.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControl__control18() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TextBox_InfoPortDescription";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control18);
            return @__ctrl;
        }
        
        /// <summary>
        /// Copies InfoPortDescription into the edit box. A null data item leaves the box untouched,
        /// and DBNull becomes an empty string.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBinding__control18(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox target;
            target = ((System.Web.UI.WebControls.TextBox)(sender));
            System.Web.UI.IDataItemContainer container;
            container = ((System.Web.UI.IDataItemContainer)(target.BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
                target.Text = System.Convert.ToString(this.Eval("InfoPortDescription"), System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        
        /// <summary>
        /// Stores the edited description under InfoPortDescription, which matches the third update
        /// parameter's name. If the text box is not found, that key is left out.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary __ExtractValues__control17(System.Web.UI.Control __container) {
            System.Web.UI.WebControls.TextBox target;
            target = ((System.Web.UI.WebControls.TextBox)(__container.FindControl("TextBox_InfoPortDescription")));
            System.Collections.Specialized.OrderedDictionary values;
            values = new System.Collections.Specialized.OrderedDictionary();
            if ((target != null)) {
                values["InfoPortDescription"] = target.Text;
            }
            return values;
        }
        
        /// <summary>
        /// Fills the description cell of a row in display mode with a label.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control19(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.Label label1;
            label1 = this.__BuildControl__control20();
            __parser.AddParsedSubObject(label1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
        }
        
        /// <summary>
        /// Creates the display label Label7 for the description.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControl__control20() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Label7";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control20);
            return @__ctrl;
        }
        
        /// <summary>
        /// Shows InfoPortDescription as label text, with the same null and DBNull handling as the
        /// other binding handlers.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void __DataBinding__control20(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label target;
            target = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.IDataItemContainer container;
            container = ((System.Web.UI.IDataItemContainer)(target.BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
                target.Text = System.Convert.ToString(this.Eval("InfoPortDescription"), System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        
        /// <summary>
        /// Reads the description label back under InfoPortDescription for rows in display mode.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Collections.Specialized.IOrderedDictionary __ExtractValues__control19(System.Web.UI.Control __container) {
            System.Web.UI.WebControls.Label target;
            target = ((System.Web.UI.WebControls.Label)(__container.FindControl("Label7")));
            System.Collections.Specialized.OrderedDictionary values;
            values = new System.Collections.Specialized.OrderedDictionary();
            if ((target != null)) {
                values["InfoPortDescription"] = target.Text;
            }
            return values;
        }
        
        /// <summary>
        /// Creates column 6 as a push button. It shows Edit, and in the row being edited it shows
        /// Update and Cancel instead. Update raises RowUpdating before the data source's update
        /// runs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CommandField __BuildControl__control21() {
            System.Web.UI.WebControls.CommandField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CommandField();
            @__ctrl.ShowEditButton = true;
            @__ctrl.ButtonType = System.Web.UI.WebControls.ButtonType.Button;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates column 7 as a push button that raises RowDeleting and then the data source's
        /// delete. This definition adds no confirmation prompt.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CommandField __BuildControl__control22() {
            System.Web.UI.WebControls.CommandField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CommandField();
            @__ctrl.ShowDeleteButton = true;
            @__ctrl.ButtonType = System.Web.UI.WebControls.ButtonType.Button;
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the footer to bold white text on a background given as red, green and blue
        /// components.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control23(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Sets the normal data rows to centered text, with RGB background and text colors.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control24(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        /// <summary>
        /// Sets the selected row's colors and explicitly turns bold off, so a skin cannot make it
        /// bold.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control25(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            @__ctrl.Font.Bold = false;
            @__ctrl.ForeColor = System.Drawing.Color.Navy;
        }
        
        /// <summary>
        /// Gives the pager row the same background as the selected row, the same text color as data
        /// rows, and centered alignment.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control26(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        /// <summary>
        /// Sets the header row to bold white text on an RGB background.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control27(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(240)))));
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Sets only BackColor for alternating rows. The grid merges this style over RowStyle, so
        /// alternating rows keep RowStyle's centered alignment and text color.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control28(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.White;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.SqlDataSource __BuildControlSqlDataSource_InfoPortList() {
            System.Web.UI.WebControls.SqlDataSource @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.SqlDataSource();
            this.SqlDataSource_InfoPortList = @__ctrl;
            @__ctrl.ID = "SqlDataSource_InfoPortList";
            @__ctrl.SelectCommand = "SELECT InfoPortID, InfoPortNumber FROM SK_InfoPortList WHERE (0 = 1)";
            @__ctrl.UpdateCommand = "UPDATE SK_InfoPortList SET InfoPortNumber = @InfoPortNumber, InfoPortLevelID = @" +
                "InfoPortLevelID WHERE (0 = 1)";
            @__ctrl.DeleteCommand = "DELETE FROM SK_InfoPortList WHERE (0 = 1)";
            this.__BuildControl__control29(@__ctrl.UpdateParameters);
            // Reads skConnectionString from the application's connectionStrings configuration
            // while the tree is being built. If that entry is missing, building this page throws
            // before any query runs.
            @__ctrl.ConnectionString = System.Convert.ToString(System.Web.Compilation.ConnectionStringsExpressionBuilder.GetConnectionString("skConnectionString"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds three update parameters whose names exactly match the keys written by the
        /// edit-template extractors: InfoPortNumber, InfoPortLevelID and InfoPortDescription.
        /// Renaming either side breaks that match.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control29(System.Web.UI.WebControls.ParameterCollection @__ctrl) {
            System.Web.UI.WebControls.Parameter __ctrl1;
            __ctrl1 = this.__BuildControl__control30();
            @__ctrl.Add(__ctrl1);
            System.Web.UI.WebControls.Parameter __ctrl2;
            __ctrl2 = this.__BuildControl__control31();
            @__ctrl.Add(__ctrl2);
            System.Web.UI.WebControls.Parameter __ctrl3;
            __ctrl3 = this.__BuildControl__control32();
            @__ctrl.Add(__ctrl3);
        }
        
        /// <summary>
        /// Declares the InfoPortNumber parameter with no Type or DefaultValue. Its value comes from
        /// the text-box string under the same key in the grid's new values.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Parameter __BuildControl__control30() {
            System.Web.UI.WebControls.Parameter @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Parameter();
            @__ctrl.Name = "InfoPortNumber";
            return @__ctrl;
        }
        
        /// <summary>
        /// Declares the InfoPortLevelID parameter, which receives the drop-down's SelectedValue
        /// string from the edit row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Parameter __BuildControl__control31() {
            System.Web.UI.WebControls.Parameter @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Parameter();
            @__ctrl.Name = "InfoPortLevelID";
            return @__ctrl;
        }
        
        /// <summary>
        /// Declares the InfoPortDescription parameter, which receives the edited description text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Parameter __BuildControl__control32() {
            System.Web.UI.WebControls.Parameter @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Parameter();
            @__ctrl.Name = "InfoPortDescription";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the level list source used by both level drop-downs. The query has no ORDER BY,
        /// so items appear in whatever order the database returns.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.SqlDataSource __BuildControlSqlDataSource_LevelList() {
            System.Web.UI.WebControls.SqlDataSource @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.SqlDataSource();
            this.SqlDataSource_LevelList = @__ctrl;
            @__ctrl.ID = "SqlDataSource_LevelList";
            @__ctrl.SelectCommand = "SELECT [LevelID], [LevelName] FROM [SK_LevelList]";
            @__ctrl.ConnectionString = System.Convert.ToString(System.Web.Compilation.ConnectionStringsExpressionBuilder.GetConnectionString("skConnectionString"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the computer list source. ORDER BY CompName sorts the add form's picker
        /// alphabetically by name, not by ID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.SqlDataSource __BuildControlSqlDataSource_ComputerList() {
            System.Web.UI.WebControls.SqlDataSource @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.SqlDataSource();
            this.SqlDataSource_ComputerList = @__ctrl;
            @__ctrl.ID = "SqlDataSource_ComputerList";
            @__ctrl.SelectCommand = "SELECT [CompID], [CompName] FROM [SK_ComputerList] ORDER BY CompName";
            @__ctrl.ConnectionString = System.Convert.ToString(System.Web.Compilation.ConnectionStringsExpressionBuilder.GetConnectionString("skConnectionString"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the only control in the access-denied view: a label whose text is the
        /// AccessDenyed resource, used with that exact key.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControlLabel12() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label12 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Label12";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("StrResources", "AccessDenyed"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Called early in the page lifecycle. The base runs first, then the full control tree is
        /// built, then the cached dependencies are attached and request validation is turned on.
        /// The controls must exist before view state and posted data are loaded into them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.resource_infoports_aspx.__fileDependencies);
            // Validation is lazy: it runs when Form, QueryString or Cookies is first read. A
            // posted description such as "<b>x</b>" then raises HttpRequestValidationException
            // before any handler sees it.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value that the framework uses to associate posted view state with this
        /// page type. It must stay the same across requests.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1909600012;
        }
        
        /// <summary>
        /// Hands the request to the base Page, which runs the lifecycle: initialization with
        /// FrameworkInitialize, loading of posted data, postback events such as CheckedChanged,
        /// Click and the grid's row events, and then rendering.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
