/*
 * Manages a list of administrators and their access rights on an ASP.NET page that keeps its data
 * in SQL Server. Every write is gated by the stored procedure SK_SP_CheckAccessRight, which is
 * passed the current session's admin ID and stored hash. Adding or editing runs in two steps:
 * Button_AdminListSave_Click checks the input and the caller's right, and only then enables
 * Button_Save, whose click writes the admin row and replaces its rights rows. LabelActionName's
 * text serves as the mode flag between those steps, and the selected grid row supplies the target
 * admin's ID (column 0) and name (column 1). Each SQL command opens and closes the shared
 * connection around its own execution.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

public partial class Settings_Admins : System.Web.UI.Page
{
    /// <summary>
    /// Computes an HMAC-SHA512 of the UTF-8 password, keyed by the salt, and returns Base64(salt) +
    /// "." + Base64(hash). With the 8-byte salt from CreateSalt, the salt part is 12 characters and
    /// the 64-byte hash is 88, giving a 101-character string. The salt is stored inside the result,
    /// so the same password gets a different string for each new salt.
    /// </summary>
    private static string GetPasswordHashAndSalt(string Key, byte[] salt)
    {
        using (var hmac = new System.Security.Cryptography.HMACSHA512(salt))
        {
            // ComputeHash's return value is ignored because hmac.Hash holds the same bytes once
            // the call completes.
            hmac.ComputeHash(System.Text.Encoding.UTF8.GetBytes(Key));
            return Convert.ToBase64String(salt) + "." + Convert.ToBase64String(hmac.Hash);
        }
    }

    /// <summary>
    /// Returns 8 bytes from the cryptographic random generator, which are used as the HMAC key in
    /// GetPasswordHashAndSalt.
    /// </summary>
    private static byte[] CreateSalt()
    {
        var buffer = new byte[8];
        var rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
        rng.GetBytes(buffer);
        return buffer;
    }

    /// <summary>
    /// Prepares the form for a new admin. Clearing the grid selection makes SelectedRow null, so
    /// Button_AdminListSave_Click compares the name against every existing admin. LabelActionName
    /// is set to a text other than EditionOfAdmin, so Button_Save_Click takes its insert branch.
    /// </summary>
    protected void Button_AddAdmin_Click(object sender, EventArgs e)
    {
        GridView_AdminList.SelectedIndex = -1;

        TextBox_AdminName.Text = "";
        TextBox_Password1.Text = "";
        TextBox_Password2.Text = "";

        LabelStatus.Text = "";
        LabelStatus.ForeColor = System.Drawing.Color.Black;

        // Button_Save_Click compares this label's text against the EditionOfAdmin resource, so the
        // text decides between edit and create.
        LabelActionName.Text = Convert.ToString(GetGlobalResourceObject("StrResources", "CreateNewAdmin"));

        MultiView1.ActiveViewIndex = 1;
    }

    /// <summary>
    /// Needs a selected grid row, since it reads the name from column 1 without a null check. The
    /// placeholder passwords keep the stored hash: Button_Save_Click rehashes only when both boxes
    /// no longer contain "********".
    /// </summary>
    protected void Button_ChangeAdmin_Click(object sender, EventArgs e)
    {
        TextBox_AdminName.Text = GridView_AdminList.SelectedRow.Cells[1].Text;

        TextBox_Password1.Text = "********";
        TextBox_Password2.Text = "********";

        LabelStatus.Text = "";
        LabelStatus.ForeColor = System.Drawing.Color.Black;

        // This exact resource text is what puts Button_Save_Click into edit mode.
        LabelActionName.Text = Convert.ToString(GetGlobalResourceObject("StrResources", "EditionOfAdmin"));

        MultiView1.ActiveViewIndex = 1;
    }

    /// <summary>
    /// Deletes the selected admin after the caller passes the right check with RightID 4. The
    /// action is logged first and the row is deleted afterwards. Any exception, including a missing
    /// session value (ToString on null) or a SQL error, ends in the catch block with the
    /// ErrorValidateSession message.
    /// </summary>
    protected void Button_DeleteAdmin_Click(object sender, EventArgs e)
    {
        try
        {
            // These buttons stay disabled until Button_Return_Click re-enables them;
            // Button_Save_Click restores only the first three.
            Button_AddAdmin.Enabled = false;
            Button_ChangeAdmin.Enabled = false;
            Button_DeleteAdmin.Enabled = false;
            Button_Save.Enabled = false;

            MultiView1.ActiveViewIndex = 1;

            LabelStatus.Text = Convert.ToString(GetGlobalResourceObject("StrResources", "CheckingPrivileges"));
            LabelStatus.ForeColor = System.Drawing.Color.Black;

            // Blocks the request thread for one second before the right check runs.
            System.Threading.Thread.Sleep(1000);

            string _ConnectionString = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
            SqlConnection objConnectio = new SqlConnection(_ConnectionString);

            string _ProcedureName = "SK_SP_CheckAccessRight";

            SqlCommand Command = new SqlCommand(_ProcedureName, objConnectio);
            Command.CommandType = CommandType.StoredProcedure;

            // Both session values must already be set, or ToString throws and control goes to the
            // catch block.
            Command.Parameters.AddWithValue("@AdminID", Session["SK_AdminID"].ToString());
            Command.Parameters.AddWithValue("@PasswordHashAndSalt", Session["PasswordHashAndSalt"].ToString());
            Command.Parameters.AddWithValue("@RightID", 4);

            SqlParameter OutputParameter = new SqlParameter
            {
                ParameterName = "@Result",
                SqlDbType = System.Data.SqlDbType.NVarChar,
                Size = 20,
                Direction = System.Data.ParameterDirection.Output
            };

            Command.Parameters.Add(OutputParameter);

            objConnectio.Open();

            Command.ExecuteNonQuery();

            objConnectio.Close();

            // Only the exact string "false" denies access; any other returned value, such as
            // "true", lets the deletion proceed.
            if (Command.Parameters["@Result"].Value.ToString() == "false")
            {
                LabelStatus.Text = Convert.ToString(GetGlobalResourceObject("StrResources", "NotEnoughPrivileges"));
                LabelStatus.ForeColor = System.Drawing.Color.Red;
            }

            else
            {
                LabelStatus.Text = "";
                LabelStatus.ForeColor = System.Drawing.Color.Black;

                string AdminName = GridView_AdminList.SelectedRow.Cells[1].Text;

                string query = "";
                // Builds a nine-digit ID from the clock. Ticks count 100 ns, so dividing by 10
                // gives microseconds, and % 1000000000 keeps the last nine digits. For example,
                // Ticks 638000000012345670 becomes 63800000001234567, then 1234567, formatted as
                // "001234567".
                string logID = String.Format("{0:d9}", (DateTime.Now.Ticks / 10) % 1000000000);

                // Picks the log text by session culture: "KK" and "RU" have their own wording, and
                // every other value, including null, uses the English text. The admin name is
                // joined into the message on the server as a parameter value, not spliced into the
                // SQL.
                switch (Session["CurrentCulture"] as string)
                {
                    case "KK":
                        {
                            query = "INSERT INTO [SK_ActionsLog] (LogID, AdminID, ActionMessage) VALUES (@LogID, @AdminID, N'Әкімші \"' + @AdminName + N'\"  әкімшілер тізімінен өшірілді')";
                            break;
                        }
                    case "RU":
                        {
                            query = "INSERT INTO [SK_ActionsLog] (LogID, AdminID, ActionMessage) VALUES (@LogID, @AdminID, N'Администратор \"' + @AdminName + N'\" удален из списка администраторов')";
                            break;
                        }
                    default:
                        {
                            query = "INSERT INTO [SK_ActionsLog] (LogID, AdminID, ActionMessage) VALUES (@LogID, @AdminID, N'Administrator \"' + @AdminName + N'\" deleted from the list of administrators')";
                            break;
                        }
                }

                // The log insert and the delete run as two separate commands with no transaction,
                // so a failure in the delete leaves the log row in place.
                SqlCommand myCommand = new SqlCommand(query, objConnectio);
                myCommand.Parameters.AddWithValue("@LogID", logID);
                myCommand.Parameters.AddWithValue("@AdminID", Session["SK_AdminID"].ToString());
                myCommand.Parameters.AddWithValue("@AdminName", AdminName);

                objConnectio.Open();
                myCommand.ExecuteNonQuery();
                objConnectio.Close();

                // Deletes by name rather than by ID, so every row with this AdminName is removed.
                query = "DELETE FROM [SK_AdminList] WHERE [AdminName] = @AdminName";

                myCommand = new SqlCommand(query, objConnectio);
                myCommand.Parameters.AddWithValue("@AdminName", AdminName);

                objConnectio.Open();
                myCommand.ExecuteNonQuery();
                objConnectio.Close();

                // Re-sorting with the current expression makes the grid re-bind, so the deleted
                // admin disappears from the list.
                GridView_AdminList.Sort(GridView_AdminList.SortExpression, System.Web.UI.WebControls.SortDirection.Ascending);

                LabelStatus.Text = Convert.ToString(GetGlobalResourceObject("StrResources", "PrivilegesGranted"));
                LabelStatus.ForeColor = System.Drawing.Color.Blue;
            }
        }

        catch (Exception)
        {
            LabelStatus.Text = Convert.ToString(GetGlobalResourceObject("StrResources", "ErrorValidateSession"));
            LabelStatus.ForeColor = System.Drawing.Color.Red;
        }
    }

    /// <summary>
    /// Writes the admin after Button_AdminListSave_Click has checked the input and enabled this
    /// button. It needs at least one ticked right, re-checks the caller with RightID 16, and then
    /// updates or inserts depending on LabelActionName. The controls are re-enabled at the start,
    /// so they stay enabled even when a later check fails.
    /// </summary>
    protected void Button_Save_Click(object sender, EventArgs e)
    {
        CheckBox_RightList.Enabled = true;
        Button_AddAdmin.Enabled = true;
        Button_ChangeAdmin.Enabled = true;
        Button_DeleteAdmin.Enabled = true;

        int AccessCounter = 0;

        foreach (ListItem Item in CheckBox_RightList.Items)
        {
            if (Item.Selected) { AccessCounter++; }
        }

        // With no right ticked, nothing is written and the NoRightsSelected message is shown.
        if (AccessCounter > 0)
        {
            try
            {
                MultiView1.ActiveViewIndex = 1;

                LabelStatus.Text = Convert.ToString(GetGlobalResourceObject("StrResources", "CheckingPrivileges"));
                LabelStatus.ForeColor = System.Drawing.Color.Black;

                string _ConnectionString = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
                SqlConnection objConnectio = new SqlConnection(_ConnectionString);

                string _ProcedureName = "SK_SP_CheckAccessRight";

                SqlCommand Command = new SqlCommand(_ProcedureName, objConnectio);
                Command.CommandType = CommandType.StoredProcedure;

                Command.Parameters.AddWithValue("@AdminID", Session["SK_AdminID"].ToString());
                Command.Parameters.AddWithValue("@PasswordHashAndSalt", Session["PasswordHashAndSalt"].ToString());
                Command.Parameters.AddWithValue("@RightID", 16);

                SqlParameter OutputParameter = new SqlParameter
                {
                    ParameterName = "@Result",
                    SqlDbType = System.Data.SqlDbType.NVarChar,
                    Size = 20,
                    Direction = System.Data.ParameterDirection.Output
                };

                Command.Parameters.Add(OutputParameter);

                objConnectio.Open();

                Command.ExecuteNonQuery();

                objConnectio.Close();

                if (Command.Parameters["@Result"].Value.ToString() == "false")
                {
                    LabelStatus.Text = Convert.ToString(GetGlobalResourceObject("StrResources", "NotEnoughPrivileges"));
                    LabelStatus.ForeColor = System.Drawing.Color.Red;
                }

                else
                {
                    string query;

                    // Edit mode is chosen only when the label holds exactly the EditionOfAdmin
                    // resource text that Button_ChangeAdmin_Click set there.
                    if (LabelActionName.Text == Convert.ToString(GetGlobalResourceObject("StrResources", "EditionOfAdmin")))
                    {
                        // The password is replaced only when both boxes differ from the
                        // placeholder. If either box still reads "********", the else branch
                        // updates the name and leaves the stored hash untouched.
                        if (TextBox_Password1.Text != "********" && TextBox_Password2.Text != "********")       //Полная перегенерация
                        {
                            byte[] salt = CreateSalt();
                            // Only Password1 is hashed here; its match with Password2 was checked
                            // in Button_AdminListSave_Click.
                            string SaltPasswordHash = GetPasswordHashAndSalt(TextBox_Password1.Text, salt);

                            query = "UPDATE [SK_AdminList] SET [AdminName]=@AdminName,[AdminPasswordHash]=@AdminPasswordHash WHERE [AdminID]=@AdminID";

                            SqlCommand myCommand = new SqlCommand(query, objConnectio);
                            myCommand.Parameters.AddWithValue("@AdminName", TextBox_AdminName.Text);
                            myCommand.Parameters.AddWithValue("@AdminPasswordHash", SaltPasswordHash);
                            // Column 0 of the selected row supplies the AdminID for this update
                            // and for the rights rows that follow.
                            myCommand.Parameters.AddWithValue("@AdminID", GridView_AdminList.SelectedRow.Cells[0].Text);

                            objConnectio.Open();
                            myCommand.ExecuteNonQuery();
                            objConnectio.Close();
                        }

                        else
                        {
                            query = "UPDATE [SK_AdminList] SET [AdminName]=@AdminName WHERE [AdminID]=@AdminID";

                            SqlCommand myCommand = new SqlCommand(query, objConnectio);
                            myCommand.Parameters.AddWithValue("@AdminName", TextBox_AdminName.Text);
                            myCommand.Parameters.AddWithValue("@AdminID", GridView_AdminList.SelectedRow.Cells[0].Text);

                            objConnectio.Open();
                            myCommand.ExecuteNonQuery();
                            objConnectio.Close();
                        }

                        // Rights are replaced as a whole: every existing relation row for the
                        // admin is deleted, then one row is inserted per ticked item. For example,
                        // with items 1, 2 and 3 ticked and 1 and 4 stored before, the admin ends
                        // up with rows 1, 2 and 3.
                        query = "DELETE FROM [SK_AdminRightsRelation] WHERE [AdminID]=@AdminID";

                        SqlCommand DeleteCommand = new SqlCommand(query, objConnectio);
                        DeleteCommand.Parameters.AddWithValue("@AdminID", GridView_AdminList.SelectedRow.Cells[0].Text);

                        objConnectio.Open();
                        DeleteCommand.ExecuteNonQuery();
                        objConnectio.Close();

                        foreach (ListItem Item in CheckBox_RightList.Items)
                        {
                            if (Item.Selected)
                            {
                                query = "INSERT INTO [SK_AdminRightsRelation]([AdminID],[AccessRightID]) VALUES(@AdminID,@AccessRightID)";

                                SqlCommand myCommand = new SqlCommand(query, objConnectio);
                                myCommand.Parameters.AddWithValue("@AdminID", GridView_AdminList.SelectedRow.Cells[0].Text);
                                myCommand.Parameters.AddWithValue("@AccessRightID", Item.Value);

                                objConnectio.Open();
                                myCommand.ExecuteNonQuery();
                                objConnectio.Close();
                            }
                        }

                        LabelStatus.Text = Convert.ToString(GetGlobalResourceObject("StrResources", "MemberChanges"));
                        LabelStatus.ForeColor = System.Drawing.Color.Blue;
                    }

                    else
                    {
                        // In create mode a fresh salt makes the stored string unique, and the
                        // lookup below relies on this to find the new row.
                        byte[] salt = CreateSalt();
                        string SaltPasswordHash = GetPasswordHashAndSalt(TextBox_Password1.Text, salt);

                        query = "INSERT INTO [SK_AdminList]([AdminName],[AdminPasswordHash]) VALUES(@AdminName,@AdminPasswordHash)";

                        SqlCommand myCommand = new SqlCommand(query, objConnectio);
                        myCommand.Parameters.AddWithValue("@AdminName", TextBox_AdminName.Text);
                        myCommand.Parameters.AddWithValue("@AdminPasswordHash", SaltPasswordHash);

                        objConnectio.Open();
                        myCommand.ExecuteNonQuery();
                        objConnectio.Close();

                        // The new ID is read back by matching both the name and the just-stored
                        // hash. If no row matches, ExecuteScalar returns null and Convert.ToString
                        // turns it into an empty string, which is then passed as @AdminID for the
                        // rights inserts.
                        SqlConnection objConnection = new SqlConnection(_ConnectionString);

                        query = "SELECT [AdminID] FROM [SK_AdminList] WHERE [AdminName]=@AdminName AND [AdminPasswordHash]=@AdminPasswordHash";

                        myCommand = new SqlCommand(query, objConnection);
                        myCommand.Parameters.AddWithValue("@AdminName", TextBox_AdminName.Text);
                        myCommand.Parameters.AddWithValue("@AdminPasswordHash", SaltPasswordHash);

                        objConnection.Open();

                        string AdminIDValue = Convert.ToString(myCommand.ExecuteScalar());

                        objConnection.Close();

                        foreach (ListItem Item in CheckBox_RightList.Items)
                        {
                            if (Item.Selected)
                            {
                                query = "INSERT INTO [SK_AdminRightsRelation]([AdminID],[AccessRightID]) VALUES(@AdminID,@AccessRightID)";

                                myCommand = new SqlCommand(query, objConnectio);
                                myCommand.Parameters.AddWithValue("@AdminID", AdminIDValue);
                                myCommand.Parameters.AddWithValue("@AccessRightID", Item.Value);

                                objConnectio.Open();
                                myCommand.ExecuteNonQuery();
                                objConnectio.Close();
                            }
                        }

                        // Only the create branch re-sorts the grid to re-bind it; the edit branch
                        // leaves the displayed rows as they are.
                        GridView_AdminList.Sort(GridView_AdminList.SortExpression, System.Web.UI.WebControls.SortDirection.Ascending);

                        LabelStatus.Text = Convert.ToString(GetGlobalResourceObject("StrResources", "NewAdminCreated"));
                        LabelStatus.ForeColor = System.Drawing.Color.Blue;
                    }
                }
            }

            catch (Exception)
            {
                LabelStatus.Text = Convert.ToString(GetGlobalResourceObject("StrResources", "ErrorValidateSession"));
                LabelStatus.ForeColor = System.Drawing.Color.Red;
            }
        }

        else
        {
            LabelStatus.Text = Convert.ToString(GetGlobalResourceObject("StrResources", "NoRightsSelected"));
            LabelStatus.ForeColor = System.Drawing.Color.Red;
            return;
        }
    }

    /// <summary>
    /// Loads the selected admin's rights into the checkbox list. Admin "1" and the logged-in admin
    /// cannot be deleted and their rights are read-only, because both controls are disabled for
    /// them. This handler has no try block, so a missing SK_AdminID session value throws here.
    /// </summary>
    protected void GridView_AdminList_SelectedIndexChanged(object sender, EventArgs e)
    {
        string _ConnectionString = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;

        SqlConnection objConnectio = new SqlConnection(_ConnectionString);
        SqlCommand myCommand;

        string SelectedAdminID = GridView_AdminList.SelectedRow.Cells[0].Text;

        // Clearing first makes sure that only the rights read below stay ticked, not the ones left
        // from the previous selection.
        CheckBox_RightList.ClearSelection();

        if (SelectedAdminID == "1" || SelectedAdminID == Session["SK_AdminID"].ToString())
        {
            Button_DeleteAdmin.Enabled = false;

            CheckBox_RightList.Enabled = false;
        }

        else
        {
            Button_DeleteAdmin.Enabled = true;

            CheckBox_RightList.Enabled = true;
        }

        string query = "SELECT [AccessRightID] FROM [SK_AdminRightsRelation] WHERE [AdminID] = @AdminID";

        myCommand = new SqlCommand(query, objConnectio);
        myCommand.Parameters.AddWithValue("@AdminID", SelectedAdminID);

        SqlDataReader myDataReader;

        objConnectio.Open();
        myDataReader = myCommand.ExecuteReader();

        while (myDataReader.Read())
        {
            ListItem Item;

            // Rights IDs with no matching list item are skipped without error.
            if ((Item = CheckBox_RightList.Items.FindByValue(myDataReader["AccessRightID"].ToString())) != null) { Item.Selected = true; }
        }

        myDataReader.Close();
        objConnectio.Close();
    }

    /// <summary>
    /// The first step of add or edit. It checks that the name is not blank, that both passwords
    /// match, that no other admin already has the name, and that the caller holds RightID 16. Only
    /// when all pass is Button_Save enabled and view 0 shown; every failure leaves Button_Save
    /// disabled and shows a red message.
    /// </summary>
    protected void Button_AdminListSave_Click(object sender, EventArgs e)
    {
        Button_Save.Enabled = false;

        // Sets the culture used by the delete log from the thread culture when the session has
        // none, for example "ru" becomes "RU".
        if (Session["CurrentCulture"] == null) { Session["CurrentCulture"] = System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName.ToUpper(); }

        // Trim is used only for the emptiness test; the untrimmed text is what gets compared and
        // stored.
        if (TextBox_AdminName.Text.Trim().Length == 0)
        {
            LabelStatus.Text = Convert.ToString(GetGlobalResourceObject("StrResources", "InvaliedAdminName"));
            LabelStatus.ForeColor = System.Drawing.Color.Red;
            return;
        }

        // Also passes when both boxes still hold the "********" placeholder, which keeps the
        // existing password in edit mode.
        if (TextBox_Password1.Text != TextBox_Password2.Text)
        {
            LabelStatus.Text = Convert.ToString(GetGlobalResourceObject("StrResources", "PasswordsNotEqual"));
            LabelStatus.ForeColor = System.Drawing.Color.Red;
            return;
        }

        try
        {
            MultiView1.ActiveViewIndex = 1;

            LabelStatus.Text = Convert.ToString(GetGlobalResourceObject("StrResources", "CheckingPrivileges"));
            LabelStatus.ForeColor = System.Drawing.Color.Black;

            System.Threading.Thread.Sleep(1000);

            string _ConnectionString = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
            SqlConnection objConnectio = new SqlConnection(_ConnectionString);

            string query = "SELECT [AdminName] FROM [SK_AdminList] WHERE [AdminID] <> @AdminID";

            SqlCommand myCommand = new SqlCommand(query, objConnectio);
            // Excludes the admin being edited, so an admin can keep their own name. With no
            // selection (create mode), "0" is passed and every row whose AdminID is not 0 is
            // compared.
            myCommand.Parameters.AddWithValue("@AdminID", GridView_AdminList.SelectedRow != null ? GridView_AdminList.SelectedRow.Cells[0].Text : "0");

            SqlDataReader myDataReader;

            objConnectio.Open();
            myDataReader = myCommand.ExecuteReader();

            while (myDataReader.Read())
            {
                // Uses C#'s case-sensitive ordinal comparison, so "Admin" and "admin" are treated
                // as different names here.
                if (myDataReader["AdminName"].ToString() == TextBox_AdminName.Text)
                {
                    LabelStatus.Text = Convert.ToString(GetGlobalResourceObject("StrResources", "AdminNameOccupied"));
                    LabelStatus.ForeColor = System.Drawing.Color.Red;
                    // The reader and connection are closed before the early return so the
                    // connection is not left open.
                    myDataReader.Close();
                    objConnectio.Close();
                    return;
                }
            }

            myDataReader.Close();
            objConnectio.Close();

            string _ProcedureName = "SK_SP_CheckAccessRight";

            SqlCommand Command = new SqlCommand(_ProcedureName, objConnectio);
            Command.CommandType = CommandType.StoredProcedure;

            Command.Parameters.AddWithValue("@AdminID", Session["SK_AdminID"].ToString());
            Command.Parameters.AddWithValue("@PasswordHashAndSalt", Session["PasswordHashAndSalt"].ToString());
            Command.Parameters.AddWithValue("@RightID", 16);

            SqlParameter OutputParameter = new SqlParameter
            {
                ParameterName = "@Result",
                SqlDbType = System.Data.SqlDbType.NVarChar,
                Size = 20,
                Direction = System.Data.ParameterDirection.Output
            };

            Command.Parameters.Add(OutputParameter);

            objConnectio.Open();

            Command.ExecuteNonQuery();

            objConnectio.Close();

            // Only "false" blocks; any other result enables saving.
            if (Command.Parameters["@Result"].Value.ToString() == "false")
            {
                LabelStatus.Text = Convert.ToString(GetGlobalResourceObject("StrResources", "NotEnoughPrivileges"));
                LabelStatus.ForeColor = System.Drawing.Color.Red;
            }

            else
            {
                LabelStatus.Text = "";
                LabelStatus.ForeColor = System.Drawing.Color.Black;

                Button_Save.Enabled = true;

                MultiView1.ActiveViewIndex = 0;
            }
        }

        catch (Exception)
        {
            LabelStatus.Text = Convert.ToString(GetGlobalResourceObject("StrResources", "ErrorValidateSession"));
            LabelStatus.ForeColor = System.Drawing.Color.Red;
        }
    }

    /// <summary>
    /// Cancels the form and restores the controls that Button_DeleteAdmin_Click and
    /// Button_AdminListSave_Click disabled.
    /// </summary>
    protected void Button_Return_Click(object sender, EventArgs e)
    {
        Button_AddAdmin.Enabled = true;
        Button_ChangeAdmin.Enabled = true;
        Button_DeleteAdmin.Enabled = true;
        Button_Save.Enabled = true;

        MultiView1.ActiveViewIndex = 0;
    }
}
