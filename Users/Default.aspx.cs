/*
 * Serves an admin page that lists users from SK_UserList joined with their template, with name and
 * path filters, paging and a task dropdown. Page_Load sends requests without an admin session to
 * the site's start page and picks the view by access right. Page_PreRender rebuilds the grid's
 * queries from filter values kept in session on every request. Button_RunTask_Click stores the
 * filter inputs in session, dispatches the chosen task through RunTask and shows a text report.
 * Editing a row applies its chosen template to that row and to every checked row, logging each
 * changed template column first.
 */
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
using System.DirectoryServices;
using System.Data.SqlClient;

public partial class Users_Default : System.Web.UI.Page
{
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    /// <summary>
    /// Page_PreRender is attached here so that query setup runs after postback handlers such as
    /// Button_RunTask_Click, which write the filter values to session first.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        PreRender += new EventHandler(Page_PreRender);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        Label breadCrumb = (Label)Master.FindControl("Breadcrumb");
        breadCrumb.Text = string.Format(Resources.StrResources.BreadcrumbUsers, Session["AdminName"]);

        // Both session keys must exist; otherwise the page stores itself in RequestPage and
        // redirects. Response.Redirect without a second argument ends the response, so the view
        // choice below does not run for such requests.
        if ((Session["AdminID"] == null) || (Session["AccessRightList"] == null))
        {
            Session["RequestPage"] = @"Users/Default.aspx";
            Response.Redirect(@"../Default.aspx");
        }

        // View 0 holds the user list and view 2 is shown without access right 7; view 1 is reached
        // through Button_Report_Click.
        if (Tools.CheckAccessRight(7,(ArrayList)Session["AccessRightList"]))
            MultiView1.ActiveViewIndex = 0;
        else
            MultiView1.ActiveViewIndex = 2;
    }

    void Page_PreRender(object sender, EventArgs e)
    {
        // The page size round-trips through session as text and is parsed here, so a non-numeric
        // value makes Convert.ToInt32 throw.
        TextBox_PageSize.Text = Tools.GetPageSize(Session["UsersPageSize"]);
        GridView_UserList.PageSize = Convert.ToInt32(TextBox_PageSize.Text);
        TextBox_NameFilter.Text = Tools.GetFilterString(Session["UserNameFilter"]);
        TextBox_PathFilter.Text = Tools.GetFilterString(Session["UserPathFilter"]);
        // The column name is built from the session language, e.g. a Language of "EN" selects
        // TaskNameEN; a missing Language value throws on ToString.
        SqlDataSource_UTaskList.SelectCommand = @"SELECT TaskID, TaskName" + Session["Language"].ToString() + @" FROM SK_UTaskList";
        // Filters arrive as parameters wrapped in % for a substring match; an empty filter gives
        // '%%', which matches every non-null value.
        SqlDataSource_UserList.SelectCommand = @"SELECT SK_UserList.UserID,        SK_UserList.UserPath,        SK_UserList.UserName,        SK_UTmplList.TmplName AS TmplName,        SK_UTmplList.TmplID AS TmplID FROM SK_UserList " +
                                                    "INNER JOIN SK_UTmplList ON SK_UserList.TmplID = SK_UTmplList.TmplID " +
                                                   "WHERE UserName LIKE '%' + @NameFilter + '%'" +
                                                    " AND " +
                                                      "UserPath LIKE '%' + @PathFilter + '%'";
        SetUserListFilterParameter("NameFilter", TextBox_NameFilter.Text);
        SetUserListFilterParameter("PathFilter", TextBox_PathFilter.Text);
        // The disabled-user clause is appended after the WHERE conditions, so it narrows the
        // filtered result unless the checkbox is ticked.
        if (!CheckBox_ShowDisabledUsers.Checked)
            SqlDataSource_UserList.SelectCommand += @" AND SK_UserList.UserDisabled = '0'";
    }

    /// <summary>
    /// Creates the named select parameter on first use and only updates its value afterwards, so
    /// repeated PreRender passes add no duplicates. ConvertEmptyStringToNull is false because a
    /// NULL filter would make the LIKE pattern NULL and match no rows.
    /// </summary>
    private void SetUserListFilterParameter(string name, string value)
    {
        Parameter parameter = SqlDataSource_UserList.SelectParameters[name];
        if (parameter == null)
        {
            parameter = new Parameter(name, TypeCode.String);
            parameter.ConvertEmptyStringToNull = false;
            SqlDataSource_UserList.SelectParameters.Add(parameter);
        }
        parameter.DefaultValue = value ?? string.Empty;
    }


    #region Task handling

    /// <summary>
    /// Finds the domain's default naming context through rootDSE, searches it for user objects that
    /// are not computers, and hands each to Tools.AddNewUser. The report gets the domain path, the
    /// hit count, then one line per user.
    /// </summary>
    protected void SyncUserListWsDB(ref string report)
    {
        DirectoryEntry rootEntry = new DirectoryEntry("LDAP://rootDSE");
        string domainName = "LDAP://" + rootEntry.Properties["defaultNamingContext"][0].ToString();
        DirectorySearcher deSearch = new DirectorySearcher(new DirectoryEntry(domainName));
        deSearch.PageSize = 500; //enable paging to load more 1000 items from AD.
        deSearch.Filter = "(&(objectClass=person)(objectClass=user)(!(objectClass=computer)))";
        deSearch.PropertiesToLoad.Add("Name");
        deSearch.PropertiesToLoad.Add("userAccountControl");
        deSearch.PropertiesToLoad.Add("ObjectSid");
        deSearch.PropertiesToLoad.Add("canonicalName");

        SearchResultCollection searchResults = deSearch.FindAll();

        SqlConnection sqlConnection = null;

        try
        {
            report = domainName + "\n";
            report += searchResults.Count.ToString() + "\n";
            foreach (SearchResult s in searchResults)
            {
                // Bit value 2 of userAccountControl is the account-disabled flag, e.g. 514 (512|2)
                // gives true and 512 gives false.
                int uac = (int)s.Properties["userAccountControl"][0];
                bool userDisabled = Convert.ToBoolean((uac & 2));
                // The SID bytes are read from offset 0, and sid.Value is the S-1-... string form
                // stored for the user.
                System.Security.Principal.SecurityIdentifier sid = new System.Security.Principal.SecurityIdentifier((byte[])s.Properties["ObjectSid"][0],0);
                string userName = s.Properties["Name"][0].ToString();
                string userPath = s.Properties["canonicalName"][0].ToString();
                // Relies on canonicalName ending with the Name value: "dom/Staff/User1" minus the
                // 5 characters of "User1" leaves "dom/Staff/".
                userPath = userPath.Substring(0, userPath.Length - userName.Length);

                // The connection is passed by ref and closed in finally, so whatever connection
                // Tools.AddNewUser leaves in it is shared across the loop and released once.
                Tools.AddNewUser(userName, userPath, sid.Value, userDisabled, ref sqlConnection);
                report += userName + " (" + userPath + ")\n";
            }

            GridView_UserList.DataBind();
        }
        finally
        {
            // Runs even when a result lacks a property and indexing throws, so the connection and
            // directory objects are still released.
            if (sqlConnection != null)
                sqlConnection.Close();
            searchResults.Dispose();
            deSearch.SearchRoot.Dispose();
            deSearch.Dispose();
            rootEntry.Dispose();
        }
    }

    /// <summary>
    /// Reads column pname for the old and the new template and logs a change only when the two
    /// values differ. The column name is joined into the query text, so callers pass fixed column
    /// names.
    /// </summary>
    protected void AddChangeUserParamToLog(string UserName, string oldTmplID, string newTmplID, string pname)
    {
        string paramOld = null;
        string paramNew = null;
        SqlCommand sqlCommandOld = new SqlCommand(@"SELECT " + pname + @" FROM SK_UTmplList WHERE (TmplID = @TmplID)");
        sqlCommandOld.Parameters.AddWithValue("@TmplID", oldTmplID ?? string.Empty);
        SqlCommand sqlCommandNew = new SqlCommand(@"SELECT " + pname + @" FROM SK_UTmplList WHERE (TmplID = @TmplID)");
        sqlCommandNew.Parameters.AddWithValue("@TmplID", newTmplID ?? string.Empty);
        Tools.ExecuteReader_String0(sqlCommandOld, pname, ref paramOld);
        Tools.ExecuteReader_String0(sqlCommandNew, pname, ref paramNew);

        if (paramOld != paramNew)
            Tools.AddChangeToLog(UserName, @"user", pname, paramOld, paramNew, Session["AdminName"].ToString());
    }

    /// <summary>
    /// Reads the user's name and current template before anything is written, then compares each
    /// listed template column between the old and the new template.
    /// </summary>
    protected void AddChangeUserTemplateToLog(string userID, string newTmplID)
    {
        string strConnDB = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
        SqlConnection connDB = new SqlConnection(strConnDB);
        SqlDataReader dataReader = null;
        SqlCommand cmdDB = new SqlCommand(@"SELECT UserName, TmplID FROM SK_UserList WHERE (UserID = @UserID)");
        cmdDB.Parameters.AddWithValue("@UserID", userID ?? string.Empty);
        cmdDB.Connection = connDB;

        cmdDB.Connection.Open();

        dataReader = cmdDB.ExecuteReader();
        dataReader.Read();

        string UserName = Convert.ToString(dataReader["UserName"]);
        string oldTmplID = Convert.ToString(dataReader["TmplID"]);

        dataReader.Close();
        connDB.Close();

// General templates
        AddChangeUserParamToLog(UserName, oldTmplID, newTmplID, "UalID");
        AddChangeUserParamToLog(UserName, oldTmplID, newTmplID, "NalID");
        AddChangeUserParamToLog(UserName, oldTmplID, newTmplID, "RmalID");
        AddChangeUserParamToLog(UserName, oldTmplID, newTmplID, "PalID");

// Peripherial Templates            
        AddChangeUserParamToLog(UserName, oldTmplID, newTmplID, "UserCOM");
        AddChangeUserParamToLog(UserName, oldTmplID, newTmplID, "UserLPT");
        AddChangeUserParamToLog(UserName, oldTmplID, newTmplID, "UserPS2");
        AddChangeUserParamToLog(UserName, oldTmplID, newTmplID, "UserIrDA");
        AddChangeUserParamToLog(UserName, oldTmplID, newTmplID, "UserBT");
        AddChangeUserParamToLog(UserName, oldTmplID, newTmplID, "UserUSB");
        AddChangeUserParamToLog(UserName, oldTmplID, newTmplID, "UserScaner");
        AddChangeUserParamToLog(UserName, oldTmplID, newTmplID, "UserHID");
        AddChangeUserParamToLog(UserName, oldTmplID, newTmplID, "UserPrinter");
        AddChangeUserParamToLog(UserName, oldTmplID, newTmplID, "UserModem");
        AddChangeUserParamToLog(UserName, oldTmplID, newTmplID, "UserStorage");
        AddChangeUserParamToLog(UserName, oldTmplID, newTmplID, "UserCDDVD");
        AddChangeUserParamToLog(UserName, oldTmplID, newTmplID, "UserActiveSync");
    }

    /// <summary>
    /// Order matters: logging reads the stored old template, so it must precede
    /// Tools.SetUserTemplate, or old and new would be equal and nothing would be logged.
    /// </summary>
    protected void UpdateUserTemplate(string userID, string newTmplID)
    {
        AddChangeUserTemplateToLog(userID, newTmplID);
        Tools.SetUserTemplate(userID, newTmplID);
    }

    #endregion

    #region Event handling

    protected void GridView_UserList_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        GridView gridView = (GridView)sender;
        // Cell 1 holds the UserID as text; cell 4 of the edited row holds the template dropdown
        // whose value is applied.
        string currentUserID = gridView.Rows[e.RowIndex].Cells[1].Text;
        DropDownList dropDownList_UTmpl = (DropDownList)gridView.Rows[e.RowIndex].Cells[4].FindControl("DropDownList_UTmpl");
        // The OR condition means a row that is both edited and checked is updated once, and
        // unchecked rows other than the edited one are left alone.
        foreach (GridViewRow gridViewRow in GridView_UserList.Rows)
        {
            string curUserID = gridViewRow.Cells[1].Text;
            CheckBox curCheckBox = (CheckBox)gridViewRow.FindControl("CheckBox_SelectedUser");
            if (((curCheckBox != null) && (curCheckBox.Checked)) ||
                (currentUserID == curUserID))
                UpdateUserTemplate(curUserID, dropDownList_UTmpl.SelectedItem.Value);
        }
    }

    /// <summary>
    /// Redirects when access right 10 is held; otherwise only the access message is appended to the
    /// report.
    /// </summary>
    protected void AddNewUserManual(ref string report)
    {
        if (Tools.CheckAccessRight(10, (ArrayList)Session["AccessRightList"]))
            Response.Redirect("AddUser.aspx");
        else
            report += Resources.StrResources.AccessStatus;
    }

    /// <summary>
    /// Deletes the row for the given id through Tools.ExecuteNonQuery, then rebinds the grid;
    /// without access right 10 it only appends the access message.
    /// </summary>
    protected void DeleteUserManual(UInt32 userID, ref string report)
    {
        if (Tools.CheckAccessRight(10, (ArrayList)Session["AccessRightList"]))
        {
            SqlConnection connDB = null;
            SqlCommand cmdDB = new SqlCommand(@"DELETE FROM SK_UserList WHERE (UserID = '" + userID + @"')");
            Tools.ExecuteNonQuery(cmdDB, ref connDB);
            GridView_UserList.DataBind();
        }
        else
            report += Resources.StrResources.AccessStatus;
    }

    protected void GridView_UserList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header and footer rows have no DataItem, so only data rows get the first control of
        // column 6 hidden when access right 8 is missing.
        if (e.Row.DataItem != null)
            e.Row.Cells[6].Controls[0].Visible = Tools.CheckAccessRight(8, (ArrayList)Session["AccessRightList"]);
    }

    /// <summary>
    /// actionID is the task dropdown's SelectedIndex: 0 rebinds, 1 syncs from the directory, 2
    /// adds, 3 deletes. Other indexes do nothing, and userID is used only by the delete.
    /// </summary>
    protected void RunTask(uint userID, int actionID, ref string report)
    {
        switch (actionID)
        {
            case 0:
                GridView_UserList.DataBind();
                break;
            case 1:
                SyncUserListWsDB(ref report);
                break;
            case 2:
                AddNewUserManual(ref report);
                break;
            case 3:
                DeleteUserManual(userID, ref report);
                break;
        }
    }

    protected void Button_RunTask_Click(object sender, EventArgs e)
    {
        // The header fills Report2 with the task text, a newline, the process's Windows identity
        // and the web user's name.
        string reportHead = string.Format(Resources.StrResources.Report2, 
                                          DropDownList_Task.SelectedItem.Text, 
                                          Environment.NewLine,
                                          System.Security.Principal.WindowsIdentity.GetCurrent().Name,
                                          Page.User.Identity.Name
                                          );
        string report = reportHead;

        // Stored so that Page_PreRender restores these inputs and applies the filters after this
        // postback.
        Session["UsersPageSize"] = TextBox_PageSize.Text;
        Session["UserNameFilter"] = TextBox_NameFilter.Text;
        Session["UserPathFilter"] = TextBox_PathFilter.Text;

        // Delete runs once per checked row with the id from cell 1 and a blank line between
        // entries; every other task runs once with id 0.
        if (DropDownList_Task.SelectedIndex==3) //Delete user
        {
            foreach (GridViewRow gridViewRow in GridView_UserList.Rows)
            {
                CheckBox curCheckBox = (CheckBox)gridViewRow.FindControl("CheckBox_SelectedUser");
                if ((curCheckBox != null) && (curCheckBox.Checked))
                {
                    UInt32 cUserID = Convert.ToUInt32(gridViewRow.Cells[1].Text);
                    RunTask(cUserID, DropDownList_Task.SelectedIndex, ref report);
                    report += Environment.NewLine + Environment.NewLine;
                }
            }
        }
        else
            RunTask(0, DropDownList_Task.SelectedIndex, ref report);

        // Rebinding after the task makes the grid reflect any rows that were added, changed or
        // deleted.
        GridView_UserList.DataBind();

        TextBox_Report.Text = report;
    }

    protected void Button_Report_Click(object sender, EventArgs e)
    {
        // Switches the MultiView to view 1.
        MultiView1.ActiveViewIndex = 1;
    }
    #endregion
}
