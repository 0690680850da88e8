/*
 * Builds the master page's whole control tree in code instead of from markup. The constructor
 * registers the one content placeholder name, and FrameworkInitialize then puts the document
 * together as raw markup chunks interleaved with server controls. BuildLayout wraps the head from
 * BuildHead and the form from BuildForm in the outer HTML. BuildForm adds the header labels, a
 * nested navigation menu whose link texts come from the global resource set "StrResources", and
 * the content area. The content page's template goes into MainContent last, and the order in which
 * children are added is exactly the order they render.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/// This is for formatting this web page to be a "Master Page" for the rest of the pages in this project!

public partial class Site : MasterPage
{
    /// <summary>
    /// Every field below is null until FrameworkInitialize has run BuildLayout. The Literal numbers
    /// do not follow menu order: Literal23 sits under Users and Literal22 is the Help heading.
    /// </summary>
    protected HtmlHead Head1;
    protected HtmlForm form1;
    protected Label Product;
    protected Label Breadcrumb;
    protected Literal Literal1;
    protected Literal Literal2;
    protected Literal Literal3;
    protected Literal Literal4;
    protected Literal Literal5;
    protected Literal Literal6;
    protected Literal Literal7;
    protected Literal Literal8;
    protected Literal Literal9;
    protected Literal Literal10;
    protected Literal Literal11;
    protected Literal Literal12;
    protected Literal Literal13;
    protected Literal Literal14;
    protected Literal Literal15;
    protected Literal Literal16;
    protected Literal Literal17;
    protected Literal Literal18;
    protected Literal Literal19;
    protected Literal Literal20;
    protected Literal Literal21;
    protected Literal Literal22;
    protected Literal Literal23;
    protected Literal Literal24;
    protected ContentPlaceHolder MainContent;

    public Site()
    {
        // Registers the placeholder name so that a content page can supply a template for
        // MainContent.
        ContentPlaceHolders.Add("maincontent");
    }

    /// <summary>
    /// Empty handler: all layout is built once per instance in FrameworkInitialize, so there is no
    /// per-request work here.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected override void FrameworkInitialize()
    {
        // Base initialization runs first. BuildLayout then appends every child in render order, so
        // any control added to this master earlier would render before the DOCTYPE.
        base.FrameworkInitialize();
        BuildLayout();
    }

    private void BuildLayout()
    {
        // The DOCTYPE and opening html tag must be the first child so that they are written first.
        // The closing tags are added in the last step of this method.
        AddMarkup(this, "\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" >\r\n");
        Controls.Add(BuildHead());
        AddMarkup(this, "\r\n<body>\r\n    <div id=\"wrapper\">\r\n\r\n        ");
        Controls.Add(BuildForm());
        AddMarkup(this, "\r\n     </div>\r\n</body>\r\n</html>\r\n");
    }

    private HtmlHead BuildHead()
    {
        // The head is kept in Head1 and holds only the title and one stylesheet link.
        Head1 = new HtmlHead("head");
        Head1.ID = "Head1";

        HtmlTitle title = new HtmlTitle();
        title.Text = "SecrecyKeeper";
        Head1.Controls.Add(title);

        HtmlLink styleSheet = new HtmlLink();
        // This stylesheet path is relative, unlike the root-relative links in the menu.
        styleSheet.Href = "StyleSheet.css";
        styleSheet.Attributes["rel"] = "stylesheet";
        styleSheet.Attributes["type"] = "text/css";
        Head1.Controls.Add(styleSheet);

        return Head1;
    }

    private HtmlForm BuildForm()
    {
        form1 = new HtmlForm();
        form1.ID = "form1";

        Product = CreateLabel("Product", "title", "SecrecyKeeper");
        // Breadcrumb starts with empty text, so it renders as an empty element styled by its CSS
        // class.
        Breadcrumb = CreateLabel("Breadcrumb", "breadcrumb", "");

        // Each menu text is read from resources once here, when the page instance is built.
        // Creation order does not matter; only the Controls.Add order below decides placement.
        // Literal23 and Literal24 both use the key TemplateList.
        Literal1 = CreateResourceLiteral("Literal1", "Main");
        Literal2 = CreateResourceLiteral("Literal2", "Users");
        Literal23 = CreateResourceLiteral("Literal23", "TemplateList");
        Literal3 = CreateResourceLiteral("Literal3", "Computers");
        Literal24 = CreateResourceLiteral("Literal24", "TemplateList");
        Literal4 = CreateResourceLiteral("Literal4", "Resources");
        Literal5 = CreateResourceLiteral("Literal5", "SharedFolders");
        Literal6 = CreateResourceLiteral("Literal6", "InfoPorts");
        Literal7 = CreateResourceLiteral("Literal7", "ServicePorts");
        Literal9 = CreateResourceLiteral("Literal9", "Settings");
        Literal10 = CreateResourceLiteral("Literal10", "Administrators");
        Literal12 = CreateResourceLiteral("Literal12", "SubStringYes");
        Literal11 = CreateResourceLiteral("Literal11", "SubStringNo");
        Literal8 = CreateResourceLiteral("Literal8", "SubStringExceptionsYes");
        Literal13 = CreateResourceLiteral("Literal13", "ProgramFileList");
        Literal14 = CreateResourceLiteral("Literal14", "Logs");
        Literal15 = CreateResourceLiteral("Literal15", "DataAccess");
        Literal16 = CreateResourceLiteral("Literal16", "DeviceAccess");
        Literal17 = CreateResourceLiteral("Literal17", "AgentGuard");
        Literal18 = CreateResourceLiteral("Literal18", "ChangeSettings");
        Literal22 = CreateResourceLiteral("Literal22", "Help");
        Literal19 = CreateResourceLiteral("Literal19", "About");
        Literal20 = CreateResourceLiteral("Literal20", "License");
        Literal21 = CreateResourceLiteral("Literal21", "Reference");

        // The markup strings open and close tags across separate calls. For example, the string at
        // 125 opens an anchor that the string at 127 closes. Each literal must therefore stay
        // between its two strings, or the HTML nesting breaks.
        AddMarkup(form1, "\r\n        \r\n            <div id=\"header\">\r\n                ");
        form1.Controls.Add(Product);
        AddMarkup(form1, "\r\n                ");
        form1.Controls.Add(Breadcrumb);
        AddMarkup(form1, "\r\n            </div>\r\n        \r\n            <div id=\"menunav\">\r\n                <ul>\r\n                    <li><a href=\"/Default.aspx\">");
        form1.Controls.Add(Literal1);
        AddMarkup(form1, "</a></li>\r\n                    <li><a href=\"/Users/Default.aspx\">");
        form1.Controls.Add(Literal2);
        AddMarkup(form1, "</a>\r\n                        <ul>\r\n                            <li><a href=\"/Users/UTmplList.aspx\">");
        form1.Controls.Add(Literal23);
        AddMarkup(form1, "</a></li>\r\n                        </ul>\r\n                    </li>\r\n                    <li><a href=\"/Computers/Default.aspx\">");
        form1.Controls.Add(Literal3);
        AddMarkup(form1, "</a>\r\n                        <ul>\r\n                            <li><a href=\"/Computers/CTmplList.aspx\">");
        form1.Controls.Add(Literal24);
        AddMarkup(form1, "</a></li>\r\n                        </ul>\r\n                    </li>\r\n                    <li><a href=\"/Resource/Default.aspx\">");
        form1.Controls.Add(Literal4);
        AddMarkup(form1, "</a>\r\n                        <ul>\r\n                            <li><a href=\"/Resource/SharedFolders.aspx\">");
        form1.Controls.Add(Literal5);
        AddMarkup(form1, "</a></li>\r\n                            <li><a href=\"/Resource/InfoPorts.aspx\">");
        form1.Controls.Add(Literal6);
        AddMarkup(form1, "</a></li>\r\n                            <li><a href=\"/Resource/SvcPorts.aspx\">");
        form1.Controls.Add(Literal7);
        AddMarkup(form1, "</a></li>\r\n                        </ul>\r\n                    </li>\r\n                    <li><a href=\"/Settings/Default.aspx\">");
        form1.Controls.Add(Literal9);
        AddMarkup(form1, "</a>\r\n                        <ul>\r\n                            <li><a href=\"/Settings/Admins.aspx\">");
        form1.Controls.Add(Literal10);
        AddMarkup(form1, "</a></li>\r\n                            <li><a href=\"/Settings/IncFslYesList.aspx\">");
        form1.Controls.Add(Literal12);
        AddMarkup(form1, "</a></li>\r\n                            <li><a href=\"/Settings/IncFslNoList.aspx\">");
        form1.Controls.Add(Literal11);
        AddMarkup(form1, "</a></li>\r\n                            <li><a href=\"/Settings/IncFslExcptYesList.aspx\">");
        form1.Controls.Add(Literal8);
        AddMarkup(form1, "</a></li>\r\n                            <li><a href=\"/Settings/Programs.aspx\">");
        form1.Controls.Add(Literal13);
        AddMarkup(form1, "</a></li>\r\n                        </ul>\r\n                    </li>\r\n                    <li><a href=\"/Logs/Default.aspx?view=0\">");
        form1.Controls.Add(Literal14);
        // The "Logon/Logoff" text is fixed here rather than taken from resources. The Logs heading
        // and its first item both link to view=0.
        AddMarkup(form1, "</a>\r\n                        <ul>\r\n                            <li><a href=\"/Logs/Default.aspx?view=0\">Logon/Logoff</a></li>\r\n                            <li><a href=\"/Logs/Default.aspx?view=1\">");
        form1.Controls.Add(Literal15);
        AddMarkup(form1, "</a></li>\r\n                            <li><a href=\"/Logs/Default.aspx?view=2\">");
        form1.Controls.Add(Literal16);
        AddMarkup(form1, "</a></li>\r\n                            <li><a href=\"/Logs/Default.aspx?view=3\">");
        form1.Controls.Add(Literal17);
        AddMarkup(form1, "</a></li>\r\n                            <li><a href=\"/Logs/Default.aspx?view=4\">");
        form1.Controls.Add(Literal18);
        // The Help heading links to /About.aspx. Its first two children pass view=0 and view=1 to
        // the same page, and the third goes to the Help folder.
        AddMarkup(form1, "</a></li>\r\n                        </ul>\r\n                    </li>\r\n                    <li><a href=\"/About.aspx\">");
        form1.Controls.Add(Literal22);
        AddMarkup(form1, "</a>\r\n                        <ul>\r\n                            <li><a href=\"/About.aspx?view=0\">");
        form1.Controls.Add(Literal19);
        AddMarkup(form1, "</a></li>\r\n                            <li><a href=\"/About.aspx?view=1\">");
        form1.Controls.Add(Literal20);
        AddMarkup(form1, "</a></li>\r\n                            <li><a href=\"/Help/Default.aspx\">");
        form1.Controls.Add(Literal21);
        AddMarkup(form1, "</a></li>\r\n                        </ul>\r\n                    </li>\r\n                </ul>\r\n            </div>\r\n\r\n            <div id=\"content\">\r\n                ");
        // The content area is added last inside the form, so content page controls render after
        // the header and menu.
        form1.Controls.Add(BuildMainContent());
        AddMarkup(form1, "\r\n            </div>\r\n        ");

        return form1;
    }

    private ContentPlaceHolder BuildMainContent()
    {
        MainContent = new ContentPlaceHolder();
        MainContent.ID = "MainContent";

        // ContentTemplates is null when no content page has supplied templates. In that case, or
        // when there is no MainContent entry, the placeholder is returned empty.
        if (ContentTemplates != null)
        {
            ITemplate template = (ITemplate)ContentTemplates["MainContent"];
            if (template != null)
            {
                // The content page's controls are created as children of MainContent. This is
                // where the page's own markup joins the tree.
                template.InstantiateIn(MainContent);
            }
        }

        return MainContent;
    }

    private Label CreateLabel(string id, string cssClass, string text)
    {
        Label label = new Label();
        // The page's stylesheet skin is applied before the properties are set, so the ID, CssClass
        // and Text assigned afterwards override any skin values for them.
        label.ApplyStyleSheetSkin(Page);
        label.ID = id;
        label.CssClass = cssClass;
        label.Text = text;
        return label;
    }

    private Literal CreateResourceLiteral(string id, string resourceKey)
    {
        Literal literal = new Literal();
        literal.ID = id;
        // Resources are looked up by key in the "StrResources" set. If the lookup yields null,
        // Convert.ToString returns an empty string, so the link renders with no text instead of
        // throwing.
        literal.Text = Convert.ToString(GetGlobalResourceObject("StrResources", resourceKey), CultureInfo.CurrentCulture);
        return literal;
    }

    private static void AddMarkup(Control parent, string html)
    {
        // LiteralControl writes its text as is, without encoding. That is why whole tag fragments,
        // which may open or close tags, can be passed as plain strings.
        parent.Controls.Add(new LiteralControl(html));
    }
}
