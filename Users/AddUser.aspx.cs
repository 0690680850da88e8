/*
 * Lets an administrator add one user by name and SID: Page_Load fills the breadcrumb and sends
 * requests without an admin session to ../Default.aspx, and the add button checks an access right
 * and the field lengths before passing the values to Tools.AddNewUser.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Drawing;

public partial class Users_AddUser : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Label lblBreadCrumb = (Label)Master.FindControl("Breadcrumb");
        lblBreadCrumb.Text = String.Format(Resources.StrResources.BreadcrumbUsersAdd, Session["AdminName"]);

        // Both the admin ID and the access right list must be in session; the page path is kept in
        // Session["RequestPage"] before the redirect.
        if ((Session["AdminID"] == null) || (Session["AccessRightList"] == null))
        {
            Session["RequestPage"] = @"Users/AddUser.aspx";
            Response.Redirect(@"../Default.aspx");
        }
    }
    protected void ReturnButton_Click(object sender, EventArgs e)
    {
        Response.Redirect("Default.aspx");
    }
    protected void ButtonAddNewUser_Click(object sender, EventArgs e)
    {
        if (!Tools.CheckAccessRight(10, (ArrayList)Session["AccessRightList"]))
        {
            LabelMessage.ForeColor = Color.FromArgb(255, 0, 0);
            LabelMessage.Text = Resources.StrResources.AccessDenyed;
        }
        else if(TextBoxUserName.Text.Length>0 && TextBoxUserSid.Text.Length>5)
        {
            // Reaching here needs a non-empty name and a SID longer than five characters, so
            // "S-1-5" (5) is rejected and "S-1-5-18" (8) accepted.
            SqlConnection myConnection = null;
            LabelMessage.ForeColor = Color.FromArgb(0, 0, 0);
            LabelMessage.Text = String.Format(Resources.StrResources.UserAdded, TextBoxUserName.Text);
            Tools.AddNewUser(TextBoxUserName.Text, "", TextBoxUserSid.Text, false, ref myConnection);
            // AddNewUser receives this connection by ref, and it is closed here only if it is no
            // longer null.
            if (myConnection != null)
                myConnection.Close();
        }
        else
        {
            LabelMessage.ForeColor = Color.FromArgb(255, 0, 0);
            LabelMessage.Text = Resources.StrResources.UserNameOrSidNotValid;
        }
    }
}
