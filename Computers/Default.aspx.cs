/*
 * Lists the computers in the database, filtered by name and path, and runs tasks on the ticked
 * ones. Page_Load checks the login and picks the view; Page_PreRender, hooked in OnInit, rebuilds
 * the queries from Session after the postback events. Button_RunTask_Click dispatches on the task
 * list's index: 1 copies the directory's computers into the database, 2 to 7 run an Agent action
 * on each ticked computer and record its status, and 8 and 9 open the file or process view of the
 * first ticked one. Editing a grid row moves computers to a template after logging each changed
 * setting.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.DirectoryServices;
using System.Data.SqlClient;

public partial class Computers_Default : System.Web.UI.Page
{
    protected MultiView MultiView1;
    protected View View1;
    protected Label LabelFilter;
    protected TextBox TextBox_NameFilter;
    protected Label Label6;
    protected TextBox TextBox_PathFilter;
    protected Label LabelPageSize;
    protected TextBox TextBox_PageSize;
    protected DropDownList DropDownList_Task;
    protected SqlDataSource SqlDataSource_CTaskList;
    protected Button Button_RunTask;
    protected Button Button_Report;
    protected GridView GridView_CompList;
    protected SqlDataSource SqlDataSource_CTmplList;
    protected SqlDataSource SqlDataSource_CompList;
    protected View View2;
    protected TextBox TextBox_Report;
    protected View View3;
    protected Label Label2;
    protected View View4;
    protected Label LabelFileComputer;
    protected TextBox TextBox_FilePath;
    protected Button Button_OpenFolder;
    protected Button Button_UpFolder;
    protected GridView GridView_FileList;
    protected DropDownList DropDownList_FileLevel;
    protected SqlDataSource SqlDataSource_Levels;
    protected CheckBox CheckBox_ToFilesInFolder;
    protected CheckBox CheckBox_ToAllFilesAndSubfolders;
    protected CheckBox CheckBox_ToThisFolderOnly;
    protected Button Button_ApplyFileLevel;
    protected View View5;
    protected Label LabelProcessComputer;
    protected GridView GridView_ProcessList;

    protected override void OnInit(EventArgs e)
    {
        // Page_PreRender runs after Load and the postback events, so the commands it sets are the
        // ones in place when the grid renders.
        PreRender += new EventHandler(Page_PreRender);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The breadcrumb is filled before the login check, with whatever AdminName Session holds.
        Label breadCrumb = (Label)Master.FindControl("Breadcrumb");
        breadCrumb.Text = string.Format(Resources.StrResources.BreadcrumbComputers, Session["AdminName"]);

        // Without a login, the return page is stored and the user is sent to the start page.
        if ((Session["AdminID"] == null) || (Session["AccessRightList"] == null))
        {
            Session["RequestPage"] = @"Computers/Default.aspx";
            Response.Redirect(@"../Default.aspx");
        }

        // Without access right 7, the view at index 2 is shown. Otherwise, a first load or a
        // postback from the list (0), report (1) or index-2 view returns to the list, while the
        // file view (3) and process view (4) stay active across their own postbacks, such as
        // opening a folder.
        if (!Tools.CheckAccessRight(7, (ArrayList)Session["AccessRightList"]))
            MultiView1.ActiveViewIndex = 2;
        else if (!IsPostBack || MultiView1.ActiveViewIndex < 3)
            MultiView1.ActiveViewIndex = 0;
    }

    void Page_PreRender(object sender, EventArgs e)
    {
        // Runs on every request, after any task in this request has recorded statuses.
        Tools.CorrectComputerStatus();
        // Page size and both filters are read back from Session, overwriting the boxes; typed
        // values take effect only once Button_RunTask_Click has stored them.
        TextBox_PageSize.Text = Tools.GetPageSize(Session["CompsPageSize"]);
        GridView_CompList.PageSize = Convert.ToInt32(TextBox_PageSize.Text);
        TextBox_NameFilter.Text = Tools.GetFilterString(Session["CompNameFilter"]);
        TextBox_PathFilter.Text = Tools.GetFilterString(Session["CompPathFilter"]);
        // Task names come from the session language's column; the task list's item positions are
        // the action numbers that RunTask switches on.
        SqlDataSource_CTaskList.SelectCommand = @"SELECT TaskID, TaskName" + Session["Language"].ToString() + @" FROM SK_CTaskList";
        // Status is SK_StatusList's text for the computer's StatusID or, with no such status row,
        // the name of the SK_LevelList row with the same ID; a computer with no SK_CompStatus row
        // gets null. The inner join keeps only computers whose template exists.
        SqlDataSource_CompList.SelectCommand = @"SELECT SK_ComputerList.CompID, SK_ComputerList.CompPath, SK_ComputerList.CompName, SK_ComputerList.OS, " +
                                                "ISNULL(SK_StatusList.StatusValue" + Session["Language"].ToString() + ", SK_LevelList.LevelName" + Session["Language"].ToString() + ") AS Status, " +
                                                "SK_CTmplList.TmplName AS TmplName, SK_CTmplList.TmplID AS TmplID FROM SK_ComputerList " +
                                                "INNER JOIN SK_CTmplList ON SK_ComputerList.TmplID = SK_CTmplList.TmplID " +
                                                "LEFT JOIN SK_CompStatus ON SK_CompStatus.CompID = SK_ComputerList.CompID " +
                                                "LEFT JOIN SK_StatusList ON SK_StatusList.StatusID = SK_CompStatus.StatusID " +
                                                "LEFT JOIN SK_LevelList ON SK_LevelList.LevelID = SK_CompStatus.StatusID " +
                                                "WHERE CompName LIKE '%' + @NameFilter + '%'" +
                                                " AND " +
                                                "CompPath LIKE '%' + @PathFilter + '%'";
        // Set after the command so the parameter names match its @NameFilter and @PathFilter.
        SetCompListFilterParameter("NameFilter", TextBox_NameFilter.Text);
        SetCompListFilterParameter("PathFilter", TextBox_PathFilter.Text);
    }

    private void SetCompListFilterParameter(string name, string value)
    {
        // The first call in a request adds the parameter and later calls only update its
        // DefaultValue, so it is never duplicated. ConvertEmptyStringToNull is off, and null is
        // stored as empty, so an empty filter gives LIKE '%%' and matches every row instead of
        // none.
        Parameter parameter = SqlDataSource_CompList.SelectParameters[name];
        if (parameter == null)
        {
            parameter = new Parameter(name, TypeCode.String);
            parameter.ConvertEmptyStringToNull = false;
            SqlDataSource_CompList.SelectParameters.Add(parameter);
        }
        parameter.DefaultValue = value ?? string.Empty;
    }

    #region Task handling

    protected void SyncCompListWsDB(ref string report)
    {
        // rootDSE's defaultNamingContext gives the domain's distinguished name, which becomes the
        // LDAP path searched for computer objects.
        DirectoryEntry rootEntry = new DirectoryEntry("LDAP://rootDSE");
        string domainName = "LDAP://" + rootEntry.Properties["defaultNamingContext"][0].ToString();
        DirectorySearcher deSearch = new DirectorySearcher(new DirectoryEntry(domainName));
        // A nonzero PageSize makes the search paged, so domains with more computers than the
        // server returns in one result still come back in full.
        deSearch.PageSize = 500;
        deSearch.Filter = "(objectClass=computer)";
        deSearch.PropertiesToLoad.Add("Name");
        deSearch.PropertiesToLoad.Add("operatingSystem");
        deSearch.PropertiesToLoad.Add("ObjectSid");
        deSearch.PropertiesToLoad.Add("canonicalName");

        SearchResultCollection searchResults = deSearch.FindAll();

        SqlConnection sqlConnection = null;

        try
        {
            report += domainName + "\n";
            report += searchResults.Count.ToString() + "\n";
            foreach (SearchResult s in searchResults)
            {
                // The SID arrives as bytes from offset 0 and is stored in its string form,
                // S-1-5-....
                System.Security.Principal.SecurityIdentifier sid = new System.Security.Principal.SecurityIdentifier((byte[])s.Properties["ObjectSid"][0], 0);
                string compName = s.Properties["Name"][0].ToString();
                string compPath = s.Properties["canonicalName"][0].ToString();
                // canonicalName ends with the computer's name, which is cut off to leave its
                // container: "domain.local/Computers/PC01" with name "PC01" gives
                // "domain.local/Computers/", trailing slash kept.
                compPath = compPath.Substring(0, compPath.Length - compName.Length);
                // A computer without operatingSystem gets an empty string.
                string os = s.Properties["operatingSystem"].Count > 0 ? s.Properties["operatingSystem"][0].ToString() : "";

                // sqlConnection is passed by ref so one connection can serve every computer in the
                // loop; whatever it holds afterwards is closed in the finally block.
                Tools.AddNewComputer(compName, compPath, os, sid.Value, ref sqlConnection);
                report += compName + " (" + compPath + ")\n";
            }

            // Rebinding makes the newly added computers show.
            GridView_CompList.DataBind();
        }
        finally
        {
            // Runs even when a computer fails midway, releasing the connection, the search results
            // and the directory entries created above.
            if (sqlConnection != null)
                sqlConnection.Close();
            searchResults.Dispose();
            deSearch.SearchRoot.Dispose();
            deSearch.Dispose();
            rootEntry.Dispose();
        }
    }

    protected void AddChangeCompParamToLog(string CompName, string oldTmplID, string newTmplID, string pname)
    {
        // Reads one template column for the old and the new template and logs only when the two
        // differ as strings. pname is placed into the SQL text as a column name, so it must be one
        // of the column names AddChangeCompTemplateToLog passes; a null template ID is bound as an
        // empty string.
        string paramOld = null;
        string paramNew = null;
        SqlCommand sqlCommandOld = new SqlCommand(@"SELECT " + pname + @" FROM SK_CTmplList WHERE (TmplID = @TmplID)");
        sqlCommandOld.Parameters.AddWithValue("@TmplID", oldTmplID ?? string.Empty);
        SqlCommand sqlCommandNew = new SqlCommand(@"SELECT " + pname + @" FROM SK_CTmplList WHERE (TmplID = @TmplID)");
        sqlCommandNew.Parameters.AddWithValue("@TmplID", newTmplID ?? string.Empty);
        Tools.ExecuteReader_String0(sqlCommandOld, pname, ref paramOld);
        Tools.ExecuteReader_String0(sqlCommandNew, pname, ref paramNew);

        // Example: moving from a template with CslrID 1 to one with CslrID 2 logs CslrID changing
        // from "1" to "2"; equal values log nothing.
        if (paramOld != paramNew)
            Tools.AddChangeToLog(CompName, @"computer", pname, paramOld, paramNew, Session["AdminName"].ToString());
    }

    protected void AddChangeCompTemplateToLog(string compID, string newTmplID)
    {
        // Reads the computer's name and current template before anything changes, then compares
        // six settings; TmplName itself is not logged.
        string compName = "";
        string oldTmplID = "";
        SqlCommand cmdName = new SqlCommand(@"SELECT CompName FROM SK_ComputerList WHERE (CompID = @CompID)");
        cmdName.Parameters.AddWithValue("@CompID", compID ?? string.Empty);
        Tools.ExecuteReader_String0(cmdName, "CompName", ref compName);
        SqlCommand cmdTmpl = new SqlCommand(@"SELECT TmplID FROM SK_ComputerList WHERE (CompID = @CompID)");
        cmdTmpl.Parameters.AddWithValue("@CompID", compID ?? string.Empty);
        Tools.ExecuteReader_String0(cmdTmpl, "TmplID", ref oldTmplID);

        AddChangeCompParamToLog(compName, oldTmplID, newTmplID, "CslrID");
        AddChangeCompParamToLog(compName, oldTmplID, newTmplID, "CslwID");
        AddChangeCompParamToLog(compName, oldTmplID, newTmplID, "AgentMode");
        AddChangeCompParamToLog(compName, oldTmplID, newTmplID, "AgentGuardOFF");
        AddChangeCompParamToLog(compName, oldTmplID, newTmplID, "CashSettingsON");
        AddChangeCompParamToLog(compName, oldTmplID, newTmplID, "ChangeUserWithoutRebootON");
    }

    protected void UpdateCompTemplate(string compID, string newTmplID)
    {
        // Logging must come first: once Tools.SetComputerTemplate has run, the old TmplID read
        // back would equal the new one and nothing would be logged.
        AddChangeCompTemplateToLog(compID, newTmplID);
        Tools.SetComputerTemplate(compID, newTmplID);
    }

    // the status of the computer after a task, and the time of it
    protected void SetCompStatus(string compID, uint statusID)
    {
        // Keeps one SK_CompStatus row per computer: the count decides between updating and
        // inserting, and both stamp the database server's current time.
        SqlCommand cmdCount = new SqlCommand(@"SELECT COUNT(*) FROM SK_CompStatus WHERE (CompID = @CompID)");
        cmdCount.Parameters.AddWithValue("@CompID", compID);
        SqlCommand cmdStatus = new SqlCommand(Tools.ExecuteScalar(cmdCount) > 0
            ? @"UPDATE SK_CompStatus SET StatusID = @StatusID, LastUpdateTime = GETDATE() WHERE (CompID = @CompID)"
            : @"INSERT INTO SK_CompStatus (CompID, StatusID, LastUpdateTime) VALUES(@CompID, @StatusID, GETDATE())");
        cmdStatus.Parameters.AddWithValue("@CompID", compID);
        // The unsigned status returned by Agent is cast to int for the parameter.
        cmdStatus.Parameters.AddWithValue("@StatusID", (int)statusID);
        Tools.ExecuteNonQuery(cmdStatus);
    }

    #endregion

    #region Event handling

    protected void GridView_CompList_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        // Column 1 holds the CompID, and the edited row's template list gives the new template.
        GridView gridView = (GridView)sender;
        string currentCompID = gridView.Rows[e.RowIndex].Cells[1].Text;
        DropDownList dropDownList_CTmpl = (DropDownList)gridView.Rows[e.RowIndex].FindControl("DropDownList_CTmpl");
        // The template goes to the edited row and to every ticked row on the current page: editing
        // A with B and C ticked moves all three to A's chosen template.
        foreach (GridViewRow gridViewRow in GridView_CompList.Rows)
        {
            string curCompID = gridViewRow.Cells[1].Text;
            CheckBox curCheckBox = (CheckBox)gridViewRow.FindControl("CheckBox_SelectedComp");
            if (((curCheckBox != null) && (curCheckBox.Checked)) ||
                (currentCompID == curCompID))
                UpdateCompTemplate(curCompID, dropDownList_CTmpl.SelectedItem.Value);
        }
    }

    protected void GridView_CompList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // DataItem is null outside data rows; the first control of the ninth cell is shown only
        // with access right 8.
        if (e.Row.DataItem != null)
            e.Row.Cells[8].Controls[0].Visible = Tools.CheckAccessRight(8, (ArrayList)Session["AccessRightList"]);
    }

    protected void RunTask(string compID, string compName, string compSid, int actionID, ref string report)
    {
        // Actions 2 to 5 need access right 10 and otherwise only add a note to the report; actions
        // 6 to 9 need no extra right here.
        if (actionID > 1 && actionID < 6 && !Tools.CheckAccessRight(10, (ArrayList)Session["AccessRightList"]))
        {
            report += Resources.StrResources.AccessStatus;
            return;
        }
        report += compName + Environment.NewLine;
        // Each Agent call appends to report by ref, and its return value becomes the computer's
        // status; action 7 only reports the version, and an index outside 2 to 9 adds just the
        // name.
        switch (actionID)
        {
            case 2:
                SetCompStatus(compID, Agent.Install(compName, compSid, ref report));
                break;
            case 3:
                SetCompStatus(compID, Agent.Uninstall(compName, ref report));
                break;
            case 4:
                SetCompStatus(compID, Agent.Update(compName, ref report));
                break;
            case 5:
                SetCompStatus(compID, Agent.UpdateSettings(compName, ref report));
                break;
            case 6:
                SetCompStatus(compID, Agent.CheckAgent(compName, false, ref report));
                break;
            case 7:
                Agent.GetVersion(compName, ref report);
                break;
            case 8:
            case 9:
                try
                {
                    // Both keys get the computer so either view can work on it; a failure while
                    // listing puts the message in the report and opens the report view.
                    Session["FileListComputer"] = Session["ProcessListComputer"] = compName;
                    if (actionID == 8) ShowFileList(""); else ShowProcessList();
                }
                catch (Exception ex)
                {
                    report += ex.Message + Environment.NewLine;
                    MultiView1.ActiveViewIndex = 1;
                }
                break;
        }
    }

    #region Files and processes of a computer

    // the files and folders of the computer at a path ("" for its disks), folders first
    protected void ShowFileList(string path)
    {
        // The computer comes from Session, set by RunTask, so folder navigation postbacks keep
        // working on the same computer.
        string compName = Convert.ToString(Session["FileListComputer"]);
        FileList.InitLevelList(Session["Language"].ToString());
        GridView_FileList.DataSource = FileList.CreateFileList(compName, path);
        // Clearing the selection matters because the rows are new; a kept index would point at an
        // entry of the previous folder.
        GridView_FileList.SelectedIndex = -1;
        GridView_FileList.DataBind();
        // The level dropdown's query and its DataTextField must name the same language column,
        // such as "LevelName" plus the session language.
        SqlDataSource_Levels.SelectCommand = "SELECT LevelID, LevelName" + Session["Language"].ToString() + " FROM SK_LevelList";
        DropDownList_FileLevel.DataTextField = "LevelName" + Session["Language"].ToString();
        // The shown path goes to Session, and the Up and Apply handlers use that rather than the
        // editable text box.
        Session["FileListPath"] = path;
        TextBox_FilePath.Text = path;
        // The computer name is HTML-encoded because it is written into a label.
        LabelFileComputer.Text = HttpUtility.HtmlEncode(compName);
        Button_ApplyFileLevel.Enabled = Tools.CheckAccessRight(8, (ArrayList)Session["AccessRightList"]);
        MultiView1.ActiveViewIndex = 3;
    }

    protected void ShowProcessList()
    {
        // Follows ShowFileList's pattern for the process list of the computer RunTask stored.
        string compName = Convert.ToString(Session["ProcessListComputer"]);
        ProcessList.InitLevelList(Session["Language"].ToString());
        GridView_ProcessList.DataSource = ProcessList.CreateProcessList(compName);
        GridView_ProcessList.DataBind();
        LabelProcessComputer.Text = HttpUtility.HtmlEncode(compName);
        MultiView1.ActiveViewIndex = 4;
    }

    // the selected entry's name: a disk "C:" stands for its root
    protected string SelectedFileName()
    {
        // Cell 2 holds the entry's name as rendered; decoding turns entities such as &amp; back
        // into the characters of the name.
        return HttpUtility.HtmlDecode(GridView_FileList.SelectedRow.Cells[2].Text);
    }

    protected void Button_OpenFolder_Click(object sender, EventArgs e)
    {
        string path = TextBox_FilePath.Text;
        // A selected folder or disk (anything not typed "File") is added to the path: "" with "C:"
        // gives "C:", and "C:\" with "Windows" gives "C:\Windows". With no such selection, the
        // typed path is opened as it stands.
        if (GridView_FileList.SelectedRow != null && GridView_FileList.SelectedRow.Cells[1].Text != "File")
            path = path.Length == 0 ? SelectedFileName() : path.TrimEnd('\\') + "\\" + SelectedFileName();
        ShowFileList(path);
    }

    protected void Button_UpFolder_Click(object sender, EventArgs e)
    {
        // Drops the last part of the stored path: "C:\Windows\System32" gives "C:\Windows", and
        // "C:" has no backslash, giving "" and so the disk list.
        string path = Convert.ToString(Session["FileListPath"]).TrimEnd('\\');
        int separator = path.LastIndexOf('\\');
        ShowFileList(separator < 0 ? "" : path.Substring(0, separator));
    }

    protected void GridView_FileList_SelectedIndexChanged(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 3;
    }

    protected void Button_ApplyFileLevel_Click(object sender, EventArgs e)
    {
        string path = Convert.ToString(Session["FileListPath"]);
        // A level is applied only to a selected entry inside a folder, never at the disk list
        // where the path is empty; the level is the dropdown's position. The list is shown again
        // afterwards, which clears the selection.
        if (GridView_FileList.SelectedRow != null && path.Length > 0)
            FileList.SetFileSecrecyLevel(Convert.ToString(Session["FileListComputer"]), path.TrimEnd('\\'), SelectedFileName(),
                DropDownList_FileLevel.SelectedIndex, CheckBox_ToFilesInFolder.Checked, CheckBox_ToAllFilesAndSubfolders.Checked, CheckBox_ToThisFolderOnly.Checked);
        ShowFileList(path);
    }

    #endregion

    protected void Button_RunTask_Click(object sender, EventArgs e)
    {
        // The head names the task, the process's Windows account and the signed-in web user, in
        // the layout of the Report2 resource.
        string reportHead = string.Format(Resources.StrResources.Report2,
                                          DropDownList_Task.SelectedItem.Text,
                                          Environment.NewLine,
                                          System.Security.Principal.WindowsIdentity.GetCurrent().Name,
                                          Page.User.Identity.Name
                                          );
        string report = reportHead;

        // This is where page size and filters reach Session, from which Page_PreRender reads them
        // back on every request.
        Session["CompsPageSize"] = TextBox_PageSize.Text;
        Session["CompNameFilter"] = TextBox_NameFilter.Text;
        Session["CompPathFilter"] = TextBox_PathFilter.Text;

        // The tests run in this order because 8 and 9 also exceed 1: those go only to the first
        // ticked computer, 2 to 7 go to each ticked computer, and index 0 runs nothing.
        if (DropDownList_Task.SelectedIndex == 1) // synchronize with the directory
            SyncCompListWsDB(ref report);
        else if (DropDownList_Task.SelectedIndex > 7) // the files or the processes of the first ticked computer
        {
            foreach (GridViewRow gridViewRow in GridView_CompList.Rows)
            {
                CheckBox curCheckBox = (CheckBox)gridViewRow.FindControl("CheckBox_SelectedComp");
                if ((curCheckBox != null) && (curCheckBox.Checked))
                {
                    // The file and process views need no SID, so an empty one is passed.
                    RunTask(gridViewRow.Cells[1].Text, HttpUtility.HtmlDecode(gridViewRow.Cells[3].Text), "", DropDownList_Task.SelectedIndex, ref report);
                    break;
                }
            }
        }
        else if (DropDownList_Task.SelectedIndex > 1) // a task on the ticked computers
        {
            foreach (GridViewRow gridViewRow in GridView_CompList.Rows)
            {
                CheckBox curCheckBox = (CheckBox)gridViewRow.FindControl("CheckBox_SelectedComp");
                if ((curCheckBox != null) && (curCheckBox.Checked))
                {
                    string compID = gridViewRow.Cells[1].Text;
                    string compSid = "";
                    // The SID is read from the database for each ticked computer, since the
                    // install action passes it to Agent.
                    SqlCommand cmdSid = new SqlCommand(@"SELECT CompSID FROM SK_ComputerList WHERE (CompID = @CompID)");
                    cmdSid.Parameters.AddWithValue("@CompID", compID);
                    Tools.ExecuteReader_String0(cmdSid, "CompSID", ref compSid);
                    RunTask(compID, HttpUtility.HtmlDecode(gridViewRow.Cells[3].Text), compSid, DropDownList_Task.SelectedIndex, ref report);
                    // Blank lines separate the computers' parts of the report.
                    report += Environment.NewLine + Environment.NewLine;
                }
            }
        }

        // Rebinding shows the statuses the tasks recorded.
        GridView_CompList.DataBind();

        // The text stays in the report view's box until the report button, or a listing failure in
        // RunTask, opens that view.
        TextBox_Report.Text = report;
    }

    protected void Button_Report_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 1;
    }
    #endregion
}
