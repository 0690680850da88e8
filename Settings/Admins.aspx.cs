using System;
using System.Collections;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls.Expressions;
using System.Data.SqlClient;

/**
 *  Sets up the Admin settings page
 *  Enables and disables areas according to the Admin users rights
 *  Displays all the admins registered in the system
 *  Lists the access rights of each admin
 *
 *  Can change the access rights of each admin
 *  Can add a new administrative user
 *  Can edit the existing administrative users 
 */
public class Settings_Admins : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected GridView GridView_AdminList;
    protected CheckBoxList CheckBox_RightList;
    protected Button Button_AddAdmin;
    protected Button Button_ChangeAdmin;
    protected Button Button_DeleteAdmin;
    protected Button Button_Save;
    protected SqlDataSource SqlDataSource_AccessRightList;
    protected SqlDataSource SqlDataSource_AdminList;
    protected View View1;
    protected Label LabelActionName;
    protected Label Label1;
    protected TextBox TextBox_AdminName;
    protected Label Label2;
    protected TextBox TextBox_Password1;
    protected Label Label3;
    protected TextBox TextBox_Password2;
    protected Button Button_AdminListSave;
    protected Button Button_Return;
    protected Label LabelStatus;
    protected View View2;
    protected MultiView MultiView1;

    /// <summary>
    /// The cast to DefaultProfile throws InvalidCastException if the configured profile class is a
    /// different type.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }
    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    int TaskIndex // 0 do nothing, 1 is adding task, 2 is editing task; kept in the page's own view state
    {
        // Convert.ToInt32 turns a missing entry into 0. So until Add or Change is clicked, saving
        // the form only compares the passwords.
        get { return Convert.ToInt32(ViewState["TaskIndex"]); }
        set { ViewState["TaskIndex"] = value; }
    }

    /// <summary>
    /// This runs on every request, postbacks included, so the session and rights checks are made
    /// again each time.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // A value of -1 means no view is active yet. View 0 is the admin list with its rights, and
        // view 1 is the name and password form.
        if (MultiView1.ActiveViewIndex == -1)
            MultiView1.ActiveViewIndex = 0;
        // Without a signed-in admin and their rights list the page cannot work. The sign-in page
        // is told to return to the settings start page.
        if (Session["AdminID"] == null || Session["AccessRightList"] == null)
        {
            
            Session["RequestPage"] = "Settings/Default.aspx";
            // Response.Redirect(string) ends the response, so nothing below runs for a visitor
            // without a session.
            Response.Redirect("../Default.aspx");
        }
        // Right 9 decides whether access rights can be edited. With it, saving rights and adding
        // admins are enabled.
        CheckBox_RightList.Enabled = Tools.CheckAccessRight(9, (ArrayList)Session["AccessRightList"]);
        if (CheckBox_RightList.Enabled)
            Button_Save.Enabled = Button_AddAdmin.Enabled = true;
        
        Label Breadcrumb = (Label)Master.FindControl("Breadcrumb");
        Breadcrumb.Text = string.Format(Resources.StrResources.BreadcrumbAdministrators, Session["AdminName"]);

        // The name column is picked by the session language, so Language "En" selects
        // AccessRightNameEn. That column must exist for every language value the session can hold.
        SqlDataSource_AccessRightList.SelectCommand = "SELECT AccessRightID, AccessRightName" + Session["Language"].ToString() + " FROM SK_AccessRightList";
    }

    // display the access rights for the selected administrator
    protected void GridView_AdminList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Cell 0 of each row holds the AdminID and cell 1 holds the name.
        string adminID = GridView_AdminList.Rows[GridView_AdminList.SelectedIndex].Cells[0].Text;

        string connectionString = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
        SqlConnection connection = new SqlConnection(connectionString);
        connection.Open();
        SqlCommand command = new SqlCommand("SELECT AccessRightID FROM SK_AdminRoleList WHERE (AdminID = @adminID)", connection);
        command.Parameters.AddWithValue("@adminID", adminID);
        SqlDataReader dataReader = command.ExecuteReader();

        // first set of all Items to unselected
        foreach (ListItem item in CheckBox_RightList.Items)
            item.Selected = false;

        // The finally block closes the reader and connection even when a stored right has no
        // matching check box.
        try
        {
            while (dataReader.Read())
            {
                int rightID = Convert.ToInt32(dataReader["AccessRightID"]);
                // Rights map to check boxes by position: AccessRightID 1 is item 0 and ID 3 is
                // item 2. IDs must run from 1 without gaps, in list order. An ID above the item
                // count throws ArgumentOutOfRangeException.
                CheckBox_RightList.Items[rightID - 1].Selected = true; // set the right as enabled according to the id
            }
        }
        finally
        {
            dataReader.Close();
            connection.Close();
        }

        // Return to the list view in case the form view was still showing.
        MultiView1.ActiveViewIndex = 0;

        // Deleting needs right 9 and is never offered for the signed-in admin's own account.
        if (CheckBox_RightList.Enabled && adminID != Session["AdminID"].ToString())
            Button_DeleteAdmin.Enabled = true;
        else
            Button_DeleteAdmin.Enabled = false;

        // Any admin may change their own name and password. Other accounts need right 9.
        if (CheckBox_RightList.Enabled || adminID == Session["AdminID"].ToString())
            Button_ChangeAdmin.Enabled = true;
        else
            Button_ChangeAdmin.Enabled = false;
    }

    // save the access rights for the selected administrator
    protected void Button_Save_Click(object sender, EventArgs e)
    {
        if (GridView_AdminList.SelectedIndex < 0) // no administrator selected
            return;
        string adminID = GridView_AdminList.Rows[GridView_AdminList.SelectedIndex].Cells[0].Text;
        // Every item is written, not only changed ones, so the stored rows end up matching the
        // check boxes exactly.
        foreach (ListItem item in CheckBox_RightList.Items)
        {            
            int rightID = Convert.ToInt32(item.Value);
            // always delete the item to avoid SQL operation fails because the SetEnabled contains already such removed
            SqlCommand removeCommand = new SqlCommand("DELETE FROM SK_AdminRoleList WHERE (AdminID = @adminID AND AccessRightID = @rightID)");
            removeCommand.Parameters.AddWithValue("@adminID", adminID);
            removeCommand.Parameters.AddWithValue("@rightID", rightID);
            SqlCommand setCommand = new SqlCommand("INSERT INTO SK_AdminRoleList (AdminID, AccessRightID) VALUES(@adminID, @rightID)");
            setCommand.Parameters.AddWithValue("@adminID", adminID);
            setCommand.Parameters.AddWithValue("@rightID", rightID);

            // Delete first, then insert only when checked. A right that is already granted is
            // never inserted twice, and a cleared box leaves no row.
            Tools.ExecuteNonQuery(removeCommand);
            if (item.Selected) // is selected action
                Tools.ExecuteNonQuery(setCommand);
        }
        
        ArrayList list = new ArrayList();
        // The edited admin may be the signed-in one, so the signed-in AdminID's rights are read
        // again after saving.
        Tools.UpdateAccessRightID(Session["AdminID"].ToString(), ref list); // update the login user access right ids

        // Later CheckAccessRight calls on this and the other settings pages read this list.
        Session["AccessRightList"] = list;

        MultiView1.ActiveViewIndex = 0;
    }
    // let the admin to enter the necessary information for it to be added also update other information to skip most empty field
    protected void Button_AddAdmin_Click(object sender, EventArgs e)
    {
        // Button_AdminListSave_Click reads this on the next postback to pick AddAdmin.
        TaskIndex = 1;

        LabelActionName.Text = Resources.StrResources.AddAdministrator;
        TextBox_AdminName.Text = "";
        Button_AdminListSave.Text = Resources.StrResources.Add;

        MultiView1.ActiveViewIndex = 1;
    }
    // lets the admin edit the password and the name
    protected void Button_ChangeAdmin_Click(object sender, EventArgs e)
    {
        TaskIndex = 2;

        LabelActionName.Text = Resources.StrResources.EditNameOrPassword;
        // The current name is prefilled. Leaving both password boxes empty keeps the stored
        // password.
        TextBox_AdminName.Text = GridView_AdminList.Rows[GridView_AdminList.SelectedIndex].Cells[1].Text;
        Button_AdminListSave.Text = Resources.StrResources.Edit;

        MultiView1.ActiveViewIndex = 1;
    }
    // erases the admin from the admin list
    protected void Button_DeleteAdmin_Click(object sender, EventArgs e)
    {
        // This uses whichever row is selected. The button is enabled only from
        // SelectedIndexChanged, and only for another admin's row.
        string adminID = GridView_AdminList.Rows[GridView_AdminList.SelectedIndex].Cells[0].Text;
        SqlCommand removeUserCommand = new SqlCommand("DELETE FROM SK_AdminList WHERE (AdminID = @adminID)");
        removeUserCommand.Parameters.AddWithValue("@adminID", adminID);
        SqlCommand removeUserAccessCommand = new SqlCommand("DELETE FROM SK_AdminRoleList WHERE (AdminID = @adminID)");
        removeUserAccessCommand.Parameters.AddWithValue("@adminID", adminID);

        Tools.ExecuteNonQuery(removeUserCommand);
        Tools.ExecuteNonQuery(removeUserAccessCommand);
        
        // Rebinding drops the deleted row, so the old selection no longer matches it. Both buttons
        // stay disabled until a new row is selected.
        GridView_AdminList.DataBind();
        Button_ChangeAdmin.Enabled = Button_DeleteAdmin.Enabled = false;
    }
    // check that no other user has the same name an adds a new administrative user
    protected void AddAdmin()
    {
        SqlCommand command = new SqlCommand("SELECT COUNT(*) FROM SK_AdminList WHERE AdminName = @Name");
        command.Parameters.AddWithValue("@Name", TextBox_AdminName.Text);

        // A name already present in SK_AdminList blocks the insert and shows UserExist.
        int result = Tools.ExecuteScalar(command);
        if (result == 0)
        { // no name found, add the user
            byte[] salt = Tools.GenerateRandom(6); // 48 bits = 6 bytes            
            // Only the salt and hash are stored, never the password text. Each new password gets
            // its own fresh salt.
            byte[] hash = Tools.HashPassword(salt, TextBox_Password1.Text);

            LabelStatus.Text = String.Format(Resources.StrResources.UserAdded, TextBox_AdminName.Text);

            SqlCommand usercommand = new SqlCommand("INSERT INTO SK_AdminList (AdminName, AdminPasswdSalt, AdminPasswdHash) VALUES(@name, @salt, @hash)");
            usercommand.Parameters.AddWithValue("@name", TextBox_AdminName.Text);
            usercommand.Parameters.AddWithValue("@salt", salt);
            usercommand.Parameters.AddWithValue("@hash", hash);

            Tools.ExecuteNonQuery(usercommand);
            GridView_AdminList.DataBind();
        }
        else // found the user, warn the admin
            LabelStatus.Text = Resources.StrResources.UserExist;
    }
    // change the information in the list (name, password etc)
    protected void ChangeAdmin()
    {
        SqlCommand command = new SqlCommand();
        // The name check excludes this admin's own row, so saving an unchanged name passes.
        string adminID = GridView_AdminList.Rows[GridView_AdminList.SelectedIndex].Cells[0].Text;
        SqlCommand nameCommand = new SqlCommand("SELECT COUNT(*) FROM SK_AdminList WHERE AdminName = @name AND AdminID <> @id");
        nameCommand.Parameters.AddWithValue("@name", TextBox_AdminName.Text);
        nameCommand.Parameters.AddWithValue("@id", adminID);
        if (Tools.ExecuteScalar(nameCommand) > 0) // another admin has this name, warn the admin
        {
            LabelStatus.Text = Resources.StrResources.UserExist;
            return;
        }
        // Both boxes were already compared in Button_AdminListSave_Click, so this branch means
        // both were left empty.
        if (TextBox_Password1.Text == "") // doesnt change the password
        {
            command.CommandText = "UPDATE SK_AdminList SET AdminName = @name WHERE AdminID = @id";
            command.Parameters.AddWithValue("@name", TextBox_AdminName.Text);
            command.Parameters.AddWithValue("@id", adminID);
        }
        else
        {
            // A new password always gets a new salt, and salt and hash are replaced together.
            byte[] salt = Tools.GenerateRandom(6); // 48 bits = 6 bytes            
            byte[] hash = Tools.HashPassword(salt, TextBox_Password1.Text);
            command.CommandText = "UPDATE SK_AdminList SET AdminName = @name, AdminPasswdSalt = @salt, AdminPasswdHash = @hash WHERE AdminID = @id";
            command.Parameters.AddWithValue("@name", TextBox_AdminName.Text);
            command.Parameters.AddWithValue("@salt", salt);
            command.Parameters.AddWithValue("@hash", hash);
            command.Parameters.AddWithValue("@id", adminID);
        }
        Tools.ExecuteNonQuery(command);
        LabelStatus.Text = Resources.StrResources.PasswordUpdate;
    }
    // check that the password to the admin user is the same (validation of password) and updates the page to show the admin the result of the editing action
    protected void Button_AdminListSave_Click(object sender, EventArgs e)
    {
        // This is cleared first so a message from an earlier save does not linger.
        LabelStatus.Text = "";
        // The mismatch check runs before either task, so AddAdmin and ChangeAdmin never see
        // unequal passwords.
        if (TextBox_Password1.Text != TextBox_Password2.Text)
        {
            LabelStatus.Text = Resources.StrResources.PasswordMismatch;
        }
        else if (TaskIndex == 1)
        { // add an admin
            AddAdmin();
        }
        else if (TaskIndex == 2)
        { // change the admin
            ChangeAdmin();
        }
        // Button_Return_Click handles going back to the list.
        MultiView1.ActiveViewIndex = 1; // views the return message view
    }
    // views the list of administrative users when the admin is done editing the list
    protected void Button_Return_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 0;
        // Rebind so that names added or changed in the form show up in the list.
        GridView_AdminList.DataBind();
    }
    // ensure access rights for the specific cell controls
    protected void RowDataBound(GridViewRowEventArgs e)
    {
        // if no access right, remove the access to the control
        if (e.Row.Cells[2].Controls.Count > 0)
            e.Row.Cells[2].Controls[0].Visible = Tools.CheckAccessRight(8, (ArrayList)Session["AccessRightList"]);
        // Cells 2 and 3 hold the row's command buttons, and right 8 decides whether they are
        // visible. A cell with no control, as in rows without buttons, is left alone.
        if (e.Row.Cells[3].Controls.Count > 0)
            e.Row.Cells[3].Controls[0].Visible = Tools.CheckAccessRight(8, (ArrayList)Session["AccessRightList"]);
    }
}
