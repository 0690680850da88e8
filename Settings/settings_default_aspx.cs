/*
 * Builds the settings menu page at request time: a content block for the master page's MainContent
 * placeholder holding five links to the other settings pages. Each link is labelled by a localized
 * string from the StrResources global resources. The constructor records, once per type, the files
 * whose change invalidates this page. FrameworkInitialize then builds the control tree, attaches
 * those dependencies and turns on request validation. The class derives directly from Page and
 * adds no event handlers of its own.
 */
namespace ASP {
    using System;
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
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Compilation;
    using System.Net.Mail;
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class settings_default_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Literals holding the link captions. Each one is assigned by its builder method below
        /// when the content template is instantiated.
        /// </summary>
        protected System.Web.UI.WebControls.Literal Literal10;
        
        protected System.Web.UI.WebControls.Literal Literal12;
        
        protected System.Web.UI.WebControls.Literal Literal11;
        
        protected System.Web.UI.WebControls.Literal Literal8;
        
        protected System.Web.UI.WebControls.Literal Literal13;
        
        /// <summary>
        /// Static, so shared by every instance of this page type: the dependency list is built by
        /// the first constructor call and reused afterwards.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public settings_default_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Settings/Default.aspx";
            if ((ASP.settings_default_aspx.@__initialized == false)) {
                // The page depends on its markup, the master page and the master's code-behind;
                // editing any of these three files invalidates the built page.
                dependencies = new string[3];
                dependencies[0] = "~/Settings/Default.aspx";
                dependencies[1] = "~/Site.master";
                dependencies[2] = "~/Site.master.cs";
                ASP.settings_default_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.settings_default_aspx.@__initialized = true;
            }
            // Raises the script timeout for requests served by this page.
            this.Server.ScriptTimeout = 30000000;
        }
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returning false means handlers such as Page_Load are not attached by method name. This
        /// page defines none.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        /// <summary>
        /// Creates the Administrators link caption, stores it in its field and reads its text from
        /// the global resource in the current culture. A null resource value becomes empty text
        /// through Convert.ToString.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlLiteral10() {
            System.Web.UI.WebControls.Literal @__ctrl;

            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.Literal10 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "Literal10";
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject(@"StrResources", @"Administrators"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same pattern as the Administrators caption, for the IncFslYesList.aspx link.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlLiteral12() {
            System.Web.UI.WebControls.Literal @__ctrl;

            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.Literal12 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "Literal12";
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject(@"StrResources", @"SubStringYes"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same pattern, for the IncFslNoList.aspx link.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlLiteral11() {
            System.Web.UI.WebControls.Literal @__ctrl;

            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.Literal11 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "Literal11";
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject(@"StrResources", @"SubStringNo"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same pattern, for the IncFslExcptYesList.aspx link.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlLiteral8() {
            System.Web.UI.WebControls.Literal @__ctrl;

            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.Literal8 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "Literal8";
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject(@"StrResources", @"SubStringExceptionsYes"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same pattern, for the Programs.aspx link.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlLiteral13() {
            System.Web.UI.WebControls.Literal @__ctrl;

            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.Literal13 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "Literal13";
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject(@"StrResources", @"ProgramFileList"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the MainContent template, with fixed anchor markup alternating with the caption
        /// literals. Each link's URL is constant while its text follows the culture. The order of
        /// the AddParsedSubObject calls is the render order: Admins, IncFslYesList, IncFslNoList,
        /// IncFslExcptYesList, Programs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.WebControls.Literal @__ctrl1;
            System.Web.UI.WebControls.Literal @__ctrl2;
            System.Web.UI.WebControls.Literal @__ctrl3;
            System.Web.UI.WebControls.Literal @__ctrl4;
            System.Web.UI.WebControls.Literal @__ctrl5;
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    <a href=""Admins.aspx"">"));
            @__ctrl1 = this.@__BuildControlLiteral10();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</a><br />
    <a href=""IncFslYesList.aspx"">"));
            @__ctrl2 = this.@__BuildControlLiteral12();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</a><br />
    <a href=""IncFslNoList.aspx"">"));
            @__ctrl3 = this.@__BuildControlLiteral11();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</a><br />
    <a href=""IncFslExcptYesList.aspx"">"));
            @__ctrl4 = this.@__BuildControlLiteral8();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</a><br />
    <a href=""Programs.aspx"">"));
            @__ctrl5 = this.@__BuildControlLiteral13();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</a><br />
"));
        }
        
        /// <summary>
        /// The master page and culture must be set before PreInit ends. The value auto takes
        /// culture and UI culture from the browser's language header, and InitializeCulture applies
        /// them before any resource text is read.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.settings_default_aspx @__ctrl) {
            @__ctrl.MasterPageFile = "~/Site.master";
            @__ctrl.Culture = "auto";
            @__ctrl.UICulture = "auto";
            this.InitializeCulture();
            // The content is registered as a template, not built now. The master page instantiates
            // it into its MainContent placeholder.
            this.AddContentTemplate("MainContent", new CompiledTemplateBuilder(new BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
"));
        }
        
        /// <summary>
        /// Order matters: the tree must exist before the dependencies are attached. ValidateInput
        /// only marks the request collections, which are then checked as they are read.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.settings_default_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Fixed per-type value that ASP.NET uses to check that posted view state belongs to this
        /// page type.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 172509878;
        }
        
        /// <summary>
        /// Hands the request to the standard Page pipeline unchanged.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
