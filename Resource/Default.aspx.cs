/*
 * Builds the resource section's start page during Init: it attaches the site master page and lets
 * culture follow the browser, then fills the master's MainContent placeholder with three links to
 * the section's pages. Static markup literals and localized Literal controls alternate, and each
 * link text comes from the StrResources global resource file.
 */
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

public class Resource_Default : System.Web.UI.Page
{
    protected Literal Literal1;
    protected Literal Literal2;
    protected Literal Literal3;

    protected override void FrameworkInitialize()
    {
        base.FrameworkInitialize();
        // The master page and culture have to be set here, before Init, so that Master can be used
        // in OnInit; "auto" picks culture and UI culture from the browser's language header.
        MasterPageFile = "~/Site.master";
        Culture = "auto";
        UICulture = "auto";
    }

    private Literal CreateResourceLiteral(string id, string resourceKey)
    {
        Literal literal = new Literal();
        literal.ID = id;
        // Convert.ToString turns a missing resource (null) into an empty string, so a missing key
        // gives an empty link text instead of an exception.
        literal.Text = Convert.ToString(GetGlobalResourceObject("StrResources", resourceKey), CultureInfo.CurrentCulture);
        return literal;
    }

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        // If the master page has no MainContent control, this is null and the first Add below
        // throws.
        Control content = Master.FindControl("MainContent");

        Literal1 = CreateResourceLiteral("Literal1", "SharedFolders");
        Literal2 = CreateResourceLiteral("Literal2", "InfoPorts");
        Literal3 = CreateResourceLiteral("Literal3", "ServicePorts");

        // Controls render in the order they are added, so each anchor is opened by one static
        // literal and closed by the next.
        content.Controls.Add(new LiteralControl("\r\n    <a href=\"SharedFolders.aspx\">"));
        content.Controls.Add(Literal1);
        content.Controls.Add(new LiteralControl("</a><br />\r\n    <a href=\"InfoPorts.aspx\">"));
        content.Controls.Add(Literal2);
        content.Controls.Add(new LiteralControl("</a><br />\r\n    <a href=\"SvcPorts.aspx\">"));
        content.Controls.Add(Literal3);
        content.Controls.Add(new LiteralControl("</a><br />\r\n"));
    }
}
