/*
 * Renders an About page that switches between a product-version view and a license view. The
 * query-string "view" value or a button click picks the view. Product view fills labels with
 * versions read from binaries and from an agent version file, then derives a combined agent
 * version from them. License view reads a license file through Tools and shows its fields. Both
 * paths also update the master page's breadcrumb label and swap the two buttons' back colors.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Diagnostics;
using Resources;

public partial class About : System.Web.UI.Page
{
    #region Public Properties

    /// <summary>
    /// Typed access to the request's profile, cast to DefaultProfile.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get { return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile)); }
    }

    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // Assumes the master page holds a Label with ID "Breadcrumb"; if FindControl finds none,
        // setting Text below throws.
        Label lb = (Label)Master.FindControl("Breadcrumb");

        if (MultiView1.ActiveViewIndex == -1) //nista nije selektovano
        {
            MultiView1.ActiveViewIndex = 0;
            ButtonLicenseInfo.BackColor = System.Drawing.Color.FromArgb(0, 0, 240);
            ButtonProductInfo.BackColor = ButtonProductInfo.BorderColor;
        }

        SetModuleVersion();

        // A missing value or 0 selects product info and 1 selects the license. Any other number
        // leaves the breadcrumb untouched. Non-numeric text makes Convert.ToInt32 throw a
        // FormatException.
        if (Request["view"] == null || (Convert.ToInt32(Request["view"])) == 0)
        {
            SelectProductInfo();
            lb.Text = String.Format("{0}->{1}", Resources.StrResources.Help, Resources.StrResources.AboutSK);
        }
        else if (Convert.ToInt32(Request["view"]) == 1)
        {
            SelectLicense();
            lb.Text = String.Format("{0}->{1}", Resources.StrResources.Help, Resources.StrResources.License);
        }
    }

    #region Helper Function
    protected void SetModuleVersion()
    {
        LabelConsoleVer.Text = "20.0.0.448";
        LabelInteropVer.Text = FileVersionInfo.GetVersionInfo(HttpContext.Current.Server.MapPath("~/bin/SkInterop.dll")).FileVersion.Replace(',', '.');
        LabelSkSetup.Text = FileVersionInfo.GetVersionInfo(HttpContext.Current.Server.MapPath("~/_Files/sksetup.exe")).FileVersion.Replace(',', '.');

        // Each line is read as name:version. Unknown names are ignored, and a known name without a
        // colon throws when module[1] is read.
        string[] lines = File.ReadAllLines(HttpContext.Current.Server.MapPath("~/_Files/agent.ver"));
        foreach (string line in lines)
        {
            string[] module = line.Split(':');
            if (module[0] == "sksvc.exe")
                LabelSkSvc.Text = module[1];
            else if (module[0] == "sk.exe")
                LabelSkApp.Text = module[1];
            else if (module[0] == "skshlext.dll")
                LabelSkShlExt.Text = module[1];
            else if (module[0] == "skofficeaddin.dll")
                LabelSkOfficeAddin.Text = module[1];
            else if (module[0] == "skfsf.sys")
                LabelSkFsf.Text = module[1];
            else if (module[0] == "sknf.sys")
                LabelSkNf.Text = module[1];
            else if (module[0] == "skdf.sys")
                LabelSkDf.Text = module[1];
            else if (module[0] == "sksh.sys")
                LabelSkSh.Text = module[1];
        }

        // Sums the first dot-separated component of all eight module versions, plus 5. If every
        // module is 3.x.x.x, the result is 8*3+5 = 29. Any label left unfilled by the file is
        // parsed from its existing text.
        int fullmajor = Convert.ToInt32(LabelSkSvc.Text.Split('.')[0]) + Convert.ToInt32(LabelSkApp.Text.Split('.')[0]) + 5 + Convert.ToInt32(LabelSkShlExt.Text.Split('.')[0]) + Convert.ToInt32(LabelSkOfficeAddin.Text.Split('.')[0]) + Convert.ToInt32(LabelSkFsf.Text.Split('.')[0]) + Convert.ToInt32(LabelSkNf.Text.Split('.')[0]) + Convert.ToInt32(LabelSkDf.Text.Split('.')[0]) + Convert.ToInt32(LabelSkSh.Text.Split('.')[0]);
        // Sums the fourth components plus 46, so each version needs at least four parts. With all
        // eight ending in .10 this gives 126, and LabelAgent shows "29.126".
        int fullminor = Convert.ToInt32(LabelSkSvc.Text.Split('.')[3]) + Convert.ToInt32(LabelSkApp.Text.Split('.')[3]) + Convert.ToInt32(LabelSkShlExt.Text.Split('.')[3]) + Convert.ToInt32(LabelSkOfficeAddin.Text.Split('.')[3]) + Convert.ToInt32(LabelSkFsf.Text.Split('.')[3]) + Convert.ToInt32(LabelSkNf.Text.Split('.')[3]) + Convert.ToInt32(LabelSkDf.Text.Split('.')[3]) + Convert.ToInt32(LabelSkSh.Text.Split('.')[3]) + 46;
        LabelAgent.Text = String.Format("{0}.{1}", fullmajor, fullminor);
    }
    #endregion
    #region Events Function

    protected void SelectProductInfo()
    {
        MultiView1.ActiveViewIndex = 0;
        ButtonLicenseInfo.BackColor = System.Drawing.Color.FromArgb(0, 0, 240);
        ButtonProductInfo.BackColor = ButtonProductInfo.BorderColor;
        // The versions are refreshed on every switch to this view.
        SetModuleVersion();
    }
    protected void SelectLicense()
    {
        Tools.SK_LICENSE info;
        info = new Tools.SK_LICENSE();

        // The labels show whatever the parse call leaves in info, which is passed by ref.
        Tools.CheckAndParseLicenseFile(HttpContext.Current.Server.MapPath("~/_Files/skif.license"), ref info);
        LabelOrganizationVal.Text = info.Organization;
        LabelOwnerVal.Text = info.Owner;
        LabelStartDate.Text = info.StartDate;
        LabelExpirationDate.Text = info.ExpirationDate;
        LabelLicenseNumber.Text = Convert.ToString(info.Number);
        LabelLicenseInUse.Text = Convert.ToString(info.InUse);

        MultiView1.ActiveViewIndex = 1;
        // In the license view the product button takes the blue back color and the license button
        // takes its border color, mirroring the product view.
        ButtonProductInfo.BackColor = System.Drawing.Color.FromArgb(0, 0, 240);
        ButtonLicenseInfo.BackColor = ButtonLicenseInfo.BorderColor;
    }

    protected void ButtonProductInfo_Click(object sender, EventArgs e)
    {
        Label lb = (Label)Master.FindControl("Breadcrumb");
        lb.Text = String.Format("{0}->{1}", Resources.StrResources.Help, Resources.StrResources.AboutSK);
        SelectProductInfo();
    }
    protected void ButtonLicenseInfo_Click(object sender, EventArgs e)
    {
        Label lb = (Label)Master.FindControl("Breadcrumb");
        lb.Text = String.Format("{0}->{1}", Resources.StrResources.Help, Resources.StrResources.License);
        SelectLicense();
    }
    #endregion
}
