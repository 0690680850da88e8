/*
 * Shows administrators event logs kept in SQL Server tables, one log per MultiView view chosen by
 * the view query parameter, and lets them clear a log or change grid page sizes. Page_Load checks
 * the session login and per-view access rights, sets the grid data source queries and fills the
 * text-box views. The data-access view merges four readers (GetFsfEvent, GetShDataEvent,
 * GetNfEvent, GetPrinterEvent) into one time-sorted list through AddKvpToSortedList, while
 * FillDfEvent writes its own view directly. CreateConditionString and AddConditionParams must stay
 * in step: one writes the SQL placeholders and the other supplies their values. Page sizes are
 * kept per session and fall back to shared static defaults.
 */
using System;
using System.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public class Logs_Default : System.Web.UI.Page
{
    /// <summary>
    /// Default grid page sizes, used when the session has no override. They are static, so one
    /// value is shared by every request in the application, and the Apply handlers never change
    /// them.
    /// </summary>
    protected static int s_nLogonEventPageSize = 20;
    protected static int s_nGuardEventPageSize = 20;
    protected static int s_nSettingsEventPageSize = 20;

    /// <summary>
    /// These control fields are assigned by the page framework to the markup controls with matching
    /// IDs, so renaming one here or in the markup breaks that link.
    /// </summary>
    protected Label LabelPageSize;
    protected TextBox TextBox_LogonEventPageSize;
    protected Button Button_ApplyLogonEventPageSize;
    protected GridView GridView_LogonEventList;
    protected SqlDataSource SqlDataSource_LogonEventList;
    protected Button Button_ClearLogonEvent;
    protected View View0;
    protected Label Label4;
    protected TextBox TextBox_UserName;
    protected Label Label5;
    protected TextBox TextBox_ComputerName;
    protected Label Label6;
    protected TextBox TextBox_StartTime;
    protected Label Label7;
    protected TextBox TextBox_StartDate;
    protected Label Label8;
    protected TextBox TextBox_EndTime;
    protected Label Label9;
    protected TextBox TextBox_EndDate;
    protected Label Label10;
    protected CheckBox CheckBox_Fsf;
    protected Button Button_ClearFsfEvent;
    protected CheckBox CheckBox_Nf;
    protected Button Button_ClearNfEvent;
    protected CheckBox CheckBox_Prn;
    protected Button Button_ClearPrnEvent;
    protected Button Button_UpdateEvent;
    protected TextBox TextBox_DataEventList;
    protected View View1;
    protected TextBox TextBox_DfEventList;
    protected Button Button_ClearDfEvent;
    protected View View2;
    protected Label Label1;
    protected TextBox TextBox_GuardEventPageSize;
    protected Button Button_AplyGuardEventPageSize;
    protected GridView GridView_AgentGuardEventList;
    protected SqlDataSource SqlDataSource_AgentGuardEventList;
    protected Button Button_ClearGuardEvent;
    protected View View3;
    protected Label Label3;
    protected TextBox TextBox_SettingsEventPageSize;
    protected Button Button_ApplySettingsEventPageSize;
    protected GridView GridView_SettingsEventList;
    protected SqlDataSource SqlDataSource_SettingsEventList;
    protected Button Button_ClearSettingsEvent;
    protected View View4;
    protected Label Label2;
    protected View View5;
    protected MultiView MultiView1;
    protected SqlDataSource SqlDataSource_LevelList;

    /// <summary>
    /// Runs on every request, including postbacks, and before any button click handler. The click
    /// handlers therefore see a page whose view, grid queries and text boxes have already been set
    /// here.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        Label breadcrumb = (Label)Master.FindControl("Breadcrumb");

        // Both the admin ID and the access-right list must be in the session. Otherwise the page
        // records itself as the requested page and sends the browser to the root Default.aspx.
        if ((Session["AdminID"] == null) || (Session["AccessRightList"] == null))
        {
            Session["RequestPage"] = "Logs/Default.aspx";

            Response.Redirect("../Default.aspx");
        }

        // The event message column is chosen by appending Session["Language"] to the column name,
        // so the session must hold a language value; a null value throws on ToString. The ID range
        // 6001–6999 must match the range deleted by Button_ClearLogonEvent_Click.
        SqlDataSource_LogonEventList.SelectCommand =
        "SELECT EventTime, CompName, UserName, " +
        "SK_EventMessages_1.EventMessage" + Session["Language"].ToString() + " AS Event " +
        "FROM SK_GinaEventList INNER JOIN " +
        "SK_EventMessages SK_EventMessages_1 ON SK_EventMessages_1.EventID = SK_GinaEventList.EventID " +
        "WHERE (SK_GinaEventList.EventID > 6000) AND (SK_GinaEventList.EventID < 7000) " +
        "ORDER BY EventTime DESC";

        // IDs 3006 and 3007 are left out of this grid because GetShDataEvent shows them in the
        // data-access view and Button_ClearFsfEvent_Click deletes them.
        SqlDataSource_AgentGuardEventList.SelectCommand =
        "SELECT EventTime, CompName, ProcName, ObjName " +
        "FROM SK_ShEventList " +
        "WHERE (EventID > 3000) AND (EventID < 4000) AND (EventID != 3006) AND (EventID != 3007) " +
        "ORDER BY EventTime DESC";

        // The settings log is read without an ID filter, which matches the unfiltered DELETE in
        // Button_ClearSettingsEvent_Click.
        SqlDataSource_SettingsEventList.SelectCommand =
        "SELECT EventTime, ObjName, ObjType, PropName, OldVal, NewVal, Admin " +
        "FROM SK_SettingsEventList " +
        "ORDER BY EventTime DESC";

        // A missing view parameter converts to 0, which opens the logon view. A non-numeric value
        // makes Convert.ToInt32 throw.
        MultiView1.ActiveViewIndex = System.Convert.ToInt32(Request["view"]);

        // Each view needs its own read right, and its clear button needs a separate right: view 3
        // reads with right 3 and clears with 6, view 4 reads with 2 and clears with 5, and views
        // below 3 read with 1 and clear with 4. If the right for the requested view is missing,
        // the page falls through to view 5.
        if ((MultiView1.ActiveViewIndex == 3) &&
           (Tools.CheckAccessRight(3, (ArrayList)Session["AccessRightList"])))
        {
            Button_ClearGuardEvent.Enabled = Tools.CheckAccessRight(6, (ArrayList)Session["AccessRightList"]);
            breadcrumb.Text = String.Format(Resources.StrResources.BreadcrumbLogsAgentGuard, Session["AdminName"]);
        }

        else if ((MultiView1.ActiveViewIndex == 4) &&
            (Tools.CheckAccessRight(2, (ArrayList)Session["AccessRightList"])))
        {
            Button_ClearSettingsEvent.Enabled = Tools.CheckAccessRight(5, (ArrayList)Session["AccessRightList"]);
            breadcrumb.Text = String.Format(Resources.StrResources.BreadcrumbLogsChangeSettings, Session["AdminName"]);
        }

        else if ((MultiView1.ActiveViewIndex < 3) &&
            (Tools.CheckAccessRight(1, (ArrayList)Session["AccessRightList"])))
        {
            // One right (4) enables or disables all four data and device clear buttons together.
            // The click handlers check the same right again, so a disabled button is not the only
            // guard.
            if (Tools.CheckAccessRight(4, (ArrayList)Session["AccessRightList"]))
                Button_ClearFsfEvent.Enabled = Button_ClearNfEvent.Enabled = Button_ClearPrnEvent.Enabled = Button_ClearDfEvent.Enabled = true;
            else
                Button_ClearFsfEvent.Enabled = Button_ClearNfEvent.Enabled = Button_ClearPrnEvent.Enabled = Button_ClearDfEvent.Enabled = false;

            if (MultiView1.ActiveViewIndex == 0)
            {
                breadcrumb.Text = String.Format(Resources.StrResources.BreadcrumbLogsLogonLogoff, Session["AdminName"]);
            }
            else if (MultiView1.ActiveViewIndex == 1)
            {
                breadcrumb.Text = String.Format(Resources.StrResources.BreadcrumbLogsDataAccess, Session["AdminName"]);
                // The data-access view is rebuilt from the database on each load, including
                // postbacks, using whatever filter values the text boxes hold at that moment.
                FillDataEventList();
            }
            else if (MultiView1.ActiveViewIndex == 2)
            {
                breadcrumb.Text = String.Format(Resources.StrResources.BreadcrumbLogsDeviceAccess, Session["AdminName"]);
                FillDfEvent();
            }
        }
        else
            MultiView1.ActiveViewIndex = 5; // no access

        // A page size stored in the session by an Apply handler takes priority over the static
        // default. It is reapplied on every load because the grid page size is set here rather
        // than kept elsewhere.
        GridView_LogonEventList.PageSize = Session["LogonEventPageSize"] != null ? (int)Session["LogonEventPageSize"] : s_nLogonEventPageSize;
        GridView_AgentGuardEventList.PageSize = Session["GuardEventPageSize"] != null ? (int)Session["GuardEventPageSize"] : s_nGuardEventPageSize;
        GridView_SettingsEventList.PageSize = Session["SettingsEventPageSize"] != null ? (int)Session["SettingsEventPageSize"] : s_nSettingsEventPageSize;
    }

    /// <summary>
    /// Builds the extra WHERE clauses for the data-access queries from the filter text boxes; an
    /// empty box adds no clause. The first step assigns instead of appending, so the caller must
    /// pass an empty string. Each clause names a parameter that AddConditionParams adds under the
    /// same test, so any change here must be mirrored there.
    /// </summary>
    protected void CreateConditionString(ref string condition)
    {
        if (TextBox_StartDate.Text.Length > 0)
        {
            condition = " AND (EventTime >= @EventStartTime)";
        }

        if (TextBox_EndDate.Text.Length > 0)
        {
            condition = condition + " AND (EventTime <= @EventEndTime)";
        }

        if (TextBox_UserName.Text.Length > 0)
        {
            condition = condition + " AND (UserName = @UserName)";
        }

        if (TextBox_ComputerName.Text.Length > 0)
        {
            // The LIKE pattern is the typed name followed by a literal "(", any text and a literal
            // ")". A computer name of "PC1" therefore matches stored names of the form "PC1(...)"
            // only, not a plain "PC1".
            condition = condition + " AND (CompName LIKE @CompName + '(%)')";
        }
    }

    /// <summary>
    /// Adds one parameter for each clause that CreateConditionString wrote, using the same
    /// emptiness tests so the two sets always match.
    /// </summary>
    protected void AddConditionParams(ref SqlCommand cmd)
    {
        if (TextBox_StartDate.Text.Length > 0)
        {
            // The start value is the date text, a space and the time text, passed as a string, so
            // SQL Server does the conversion. With an empty time box, only the date and a trailing
            // space are sent.
            cmd.Parameters.AddWithValue("@EventStartTime", TextBox_StartDate.Text + " " + TextBox_StartTime.Text);
        }

        if (TextBox_EndDate.Text.Length > 0)
        {
            cmd.Parameters.AddWithValue("@EventEndTime", TextBox_EndDate.Text + " " + TextBox_EndTime.Text);
        }

        if (TextBox_UserName.Text.Length > 0)
        {
            cmd.Parameters.AddWithValue("@UserName", TextBox_UserName.Text);
        }

        if (TextBox_ComputerName.Text.Length > 0)
        {
            cmd.Parameters.AddWithValue("@CompName", TextBox_ComputerName.Text);
        }
    }

    /// <summary>
    /// Gathers the checked event kinds into one list ordered newest first and writes it to the
    /// data-access text box. The same timecount and list are passed to every reader so that
    /// duplicate timestamps get distinct keys across all sources.
    /// </summary>
    protected void FillDataEventList()
    {
        int timecount = 1;
        string condition = "";
        // newest first: the keys begin with the event time as dd mon yyyy hh:mi:ss
        SortedList<string, string> slist = new SortedList<string, string>(Comparer<string>.Create((a, b) =>
        {
            // Keys are compared by parsed time in reverse order; equal times fall back to ordinal
            // order of the whole key. For two keys with the same time T, "T" sorts before "T (1)",
            // and the comparer returns 0 only for identical strings, so only exact duplicates
            // collide.
            int order = ParseEventTime(b).CompareTo(ParseEventTime(a));
            return order != 0 ? order : string.CompareOrdinal(a, b);
        }));
        
        CreateConditionString(ref condition);

        if (CheckBox_Fsf.Checked)
        {
            // Both the file events and the Sh events with IDs 3006–3008 are controlled by the same
            // checkbox, in the same way that one clear button deletes both.
            GetFsfEvent(condition, ref timecount, ref slist);
            GetShDataEvent(condition, ref timecount, ref slist);
        }
        if (CheckBox_Nf.Checked)
        {
            GetNfEvent(condition, ref timecount, ref slist);
        }
        if (CheckBox_Prn.Checked)
        {
            GetPrinterEvent(condition, ref timecount, ref slist);
        }

        TextBox_DataEventList.Text = "";
        foreach (KeyValuePair<string, string> kvPair in slist)
        {
            // Each entry is printed as its key (the time, plus any duplicate suffix) on one line
            // and its text below, followed by blank lines.
            TextBox_DataEventList.Text += kvPair.Key + Environment.NewLine + kvPair.Value + "\n\n";
        }

    }

    /// <summary>
    /// Reads the leading 20 characters of a key, the length of the CHAR(20) time column, so a "
    /// (n)" suffix added by AddKvpToSortedList is ignored. If parsing fails, the result is
    /// DateTime.MinValue, which puts that key after all parsed keys in the newest-first order.
    /// </summary>
    private static DateTime ParseEventTime(string key)
    {
        DateTime time;
        DateTime.TryParseExact(key.Length > 20 ? key.Substring(0, 20) : key, "dd MMM yyyy HH:mm:ss",
            System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out time);
        return time;
    }

    /// <summary>
    /// The handler is empty. The postback itself makes Page_Load call FillDataEventList again with
    /// the current filter and checkbox values.
    /// </summary>
    protected void Button_UpdateEvent_Click(object sender, EventArgs e)
    {
    }

    protected void Button_ClearLogonEvent_Click(object sender, EventArgs e)
    {
        // Deletes the same ID range, 6001–6999, that the logon grid query selects, then rebinds so
        // the grid shows the result.
        Tools.ExecuteNonQuery(new SqlCommand("DELETE FROM SK_GinaEventList WHERE (EventID > 6000) AND (EventID < 7000)"));
        GridView_LogonEventList.DataBind();
    }

    protected void Button_ClearFsfEvent_Click(object sender, EventArgs e)
    {
        // Each clear handler checks the right again because the request can arrive without the
        // button having been enabled by Page_Load.
        if (!Tools.CheckAccessRight(4, (ArrayList)Session["AccessRightList"]))
            return;
        Tools.ExecuteNonQuery(new SqlCommand("DELETE FROM SK_FsfEventList WHERE (EventID > 1000) AND (EventID < 2000)"));
        Tools.ExecuteNonQuery(new SqlCommand("DELETE FROM SK_ShEventList WHERE (EventID = 3006) OR (EventID = 3007)"));
        // Page_Load has already filled the text box for this request before the click handler
        // runs, so it is emptied here to stop the deleted events from being shown.
        TextBox_DataEventList.Text = "";
    }

    protected void Button_ClearNfEvent_Click(object sender, EventArgs e)
    {
        if (!Tools.CheckAccessRight(4, (ArrayList)Session["AccessRightList"]))
            return;
        Tools.ExecuteNonQuery(new SqlCommand("DELETE FROM SK_NfEventList WHERE (EventID > 2000) AND (EventID < 3000)"));
        TextBox_DataEventList.Text = "";
    }

    protected void Button_ClearPrnEvent_Click(object sender, EventArgs e)
    {
        if (!Tools.CheckAccessRight(4, (ArrayList)Session["AccessRightList"]))
            return;
        Tools.ExecuteNonQuery(new SqlCommand("DELETE FROM SK_PrnEventList WHERE (EventID > 5000) AND (EventID < 6000)"));
        TextBox_DataEventList.Text = "";
    }

    protected void Button_ClearDfEvent_Click(object sender, EventArgs e)
    {
        if (!Tools.CheckAccessRight(4, (ArrayList)Session["AccessRightList"]))
            return;
        Tools.ExecuteNonQuery(new SqlCommand("DELETE FROM SK_DfEventList WHERE (EventID > 4000) AND (EventID < 5000)"));
        TextBox_DfEventList.Text = "";
    }

    protected void Button_ClearGuardEvent_Click(object sender, EventArgs e)
    {
        if (!Tools.CheckAccessRight(6, (ArrayList)Session["AccessRightList"]))
            return;
        Tools.ExecuteNonQuery(new SqlCommand("DELETE FROM SK_ShEventList WHERE (EventID > 3000) AND (EventID < 4000) AND (EventID != 3006) AND (EventID != 3007)"));
        GridView_AgentGuardEventList.DataBind();
    }

    protected void Button_ClearSettingsEvent_Click(object sender, EventArgs e)
    {
        if (!Tools.CheckAccessRight(5, (ArrayList)Session["AccessRightList"]))
            return;
        Tools.ExecuteNonQuery(new SqlCommand("DELETE FROM SK_SettingsEventList"));
        GridView_SettingsEventList.DataBind();
    }

    /// <summary>
    /// Inserts an entry under its time key. When the key already exists, SortedList.Add throws
    /// ArgumentException and the key is retried with a " (n)" suffix, where n comes from the shared
    /// counter and is then incremented. For example, with timecount 1, a second entry at time T is
    /// stored as "T (1)" and the counter becomes 2. A third entry at T first fails on "T", then is
    /// stored as "T (2)".
    /// </summary>
    protected void AddKvpToSortedList(string time, string logentry, ref int timecount, ref SortedList<string, string> slist)
    {
        string tempStr = "";

        while (true)
        {
            try
            {
                slist.Add(time + tempStr, logentry);
            }
            catch (ArgumentException)
            {
                tempStr = " (" + System.Convert.ToString(timecount++) + ")";
                continue;
            }
            break;
        }

    }

    protected void GetFsfEvent(string condition, ref int timecount, ref SortedList<string, string> slist)
    {
        // Reads file events with IDs 1001–1999 whose time and filters match. Each row becomes one
        // entry keyed by its time text, which the caller merges with the other sources.
        string connectionStr = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
        string selectCommand =
            "SELECT CONVERT(CHAR (20), EventTime, 113) AS Time, CompName, AgentMode, UserName, ProcName, ResName, SK_FsfEventList.EventID, " +
            "SK_LevelList_1.LevelName" + Session["Language"].ToString() + " AS Fsl, " +
            "SK_EventMessages_1.EventMessage" + Session["Language"].ToString() + " as EventMessage " +
            "FROM SK_FsfEventList " +
            "INNER JOIN SK_LevelList SK_LevelList_1 " +
            "ON SK_LevelList_1.LevelID = SK_FsfEventList.FslID " +
            "INNER JOIN SK_EventMessages SK_EventMessages_1 " +
            "ON SK_EventMessages_1.EventID = SK_FsfEventList.EventID " +
            "WHERE (SK_FsfEventList.EventID > 1000) AND (SK_FsfEventList.EventID < 2000) " +
            condition + " ORDER BY EventTime DESC";

        SqlDataReader sqlreader = null;
        SqlCommand cmd = new SqlCommand(selectCommand);
        cmd.Connection = new SqlConnection(connectionStr);
        cmd.Connection.Open();

        // Parameters are added after the condition text was built into the query, and they must be
        // present before ExecuteReader runs.
        AddConditionParams(ref cmd);

        sqlreader = cmd.ExecuteReader();

        try
        {
            while (sqlreader.Read())
            {
                Int32 eventId = System.Convert.ToInt32(sqlreader["EventID"]);
                string eventMessage, resName;
                eventMessage = System.Convert.ToString(sqlreader["EventMessage"]);
                resName = System.Convert.ToString(sqlreader["ResName"]);
                string fslName = System.Convert.ToString(sqlreader["Fsl"]);
                string localtime = System.Convert.ToString(sqlreader["Time"]);
                // The resource template receives the computer name, the agent mode and a newline,
                // so line breaks come from the arguments rather than the template.
                string logEntry = String.Format(Resources.StrResources.ComputerNameAndAgentMode, sqlreader["CompName"], sqlreader["AgentMode"], Environment.NewLine);
                logEntry += String.Format(Resources.StrResources.UserName, sqlreader["UserName"], Environment.NewLine);
                logEntry += sqlreader["ProcName"] + Environment.NewLine;

                switch (eventId)
                {
                    case EventList.FSF_MSG_RENAME_DENIED_FSL_LESS_SAL:
                    case EventList.FSF_MSG_OPEN_DENIED_UAL_LESS_FSL:
                    case EventList.FSF_MSG_OPEN_DENIED_CSL_LESS_FSL:
                    case EventList.FSF_MSG_FILE_ACCESS_ISAL_REQUEST:
                    case EventList.FSF_MSG_IFSL_REQUEST:
                    case EventList.FSF_MSG_OPEN_DENIED_FROM_REMOTE_PC_1:
                    case EventList.FSF_MSG_OPEN_DENIED_FROM_REMOTE_PC_2:
                    case EventList.FSF_MSG_WRITE_DENIED_TO_REMOTE_PC:
                    case EventList.FSF_MSG_WRITE_DENIED_TO_REMOVABLE_MEDIA:
                    case EventList.FSF_MSG_WRITE_DATA_TO_REMOTE_PC:
                    case EventList.FSF_MSG_WRITE_DATA_TO_REMOVABLE_MEDIA:
                    case EventList.FSF_MSG_OPEN_DENIED_UAL_LESS_ISL:
                    case EventList.FSF_MSG_OPEN_DENIED_CSL_LESS_ISL:
                    case EventList.FSF_MSG_SHARE_ACCESS_ISAL_REQUEST:
                    case EventList.FSF_MSG_DECRESE_FSL:
                    case EventList.FSF_MSG_WRITE_DENIED_CSLW_LESS_SAL:
                        // For each listed ID the message template from the database is filled with
                        // the resource name as {0} and the level name as {1}. Any other ID,
                        // including 1004 and 1005, gets the fixed error text instead.
                        logEntry += String.Format(eventMessage, resName, fslName) + Environment.NewLine;
                        break;

                    case 1004:
                    case 1005:
                    default:
                        logEntry += "Error !!! Message not found !!!";
                        break;
                }
                AddKvpToSortedList(localtime, logEntry, ref timecount, ref slist);
            }
        }
        finally
        {
            // The reader and then the connection are closed even when reading or formatting a row
            // throws.
            sqlreader.Close();
            cmd.Connection.Close();
        }
    }

    protected void GetShDataEvent(string condition, ref int timecount, ref SortedList<string, string> slist)
    {
        string connectionStr = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
        // Selects Sh events 3006–3008, the IDs kept out of the guard grid in Page_Load. Unlike the
        // other readers it has no level join, and each entry shows only the computer name and
        // message.
        string selectCommand =
            "SELECT CONVERT(CHAR (20), EventTime, 113) AS Time, CompName, ProcName, SK_ShEventList.EventID, " +
            "SK_EventMessages_1.EventMessage" + Session["Language"].ToString() + " as EventMessage " +
            "FROM SK_ShEventList " +
            "INNER JOIN SK_EventMessages SK_EventMessages_1 " +
            "ON SK_EventMessages_1.EventID = SK_ShEventList.EventID " +
            "WHERE (SK_ShEventList.EventID > 3005) AND (SK_ShEventList.EventID < 3009) " +
            condition + " ORDER BY EventTime DESC";

        SqlDataReader sqlreader = null;
        SqlCommand cmd = new SqlCommand(selectCommand);
        cmd.Connection = new SqlConnection(connectionStr);
        cmd.Connection.Open();

        AddConditionParams(ref cmd);

        sqlreader = cmd.ExecuteReader();

        try
        {
            while (sqlreader.Read())
            {
                Int32 eventId = System.Convert.ToInt32(sqlreader["EventID"]);
                string eventMessage = System.Convert.ToString(sqlreader["EventMessage"]);
                string localtime = System.Convert.ToString(sqlreader["Time"]);
                string procName = System.Convert.ToString(sqlreader["ProcName"]);
                string logEntry = String.Format(Resources.StrResources.ComputerName, sqlreader["CompName"], Environment.NewLine);

                switch (eventId)
                {
                    case EventList.SH_MSG_READ_CLIPBOARD_INC_PAL:
                    case EventList.SH_MSG_WRITE_CLIPBOARD_INC_AL:
                    case EventList.SH_MSG_GET_SCREENSHOT:
                        // These messages take only the process name as {0}.
                        logEntry += String.Format(eventMessage, procName) + Environment.NewLine;
                        break;

                    default:
                        logEntry += "Error !!! Message not found !!!";
                        break;
                }
                AddKvpToSortedList(localtime, logEntry, ref timecount, ref slist);
            }
        }
        finally
        {
            sqlreader.Close();
            cmd.Connection.Close();
        }
    }
    
    protected void GetNfEvent(string condition, ref int timecount, ref SortedList<string, string> slist)
    {
        string connectionStr = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
        // Reads Nf events with IDs 2001–2999 and joins the level table on ToLevelID to get the
        // target level name.
        string selectCommand =
            "SELECT CONVERT(CHAR (20), EventTime, 113) AS Time, CompName, AgentMode, UserName, ProcName, DstAddr, DstPort, SK_NfEventList.EventID, " +
            "SK_LevelList_2.LevelName" + Session["Language"].ToString() + " as ToLevel, " +
            "SK_EventMessages_1.EventMessage" + Session["Language"].ToString() + " as EventMessage " +
            "FROM SK_NfEventList " +
            "INNER JOIN SK_LevelList SK_LevelList_2 " +
            "ON SK_LevelList_2.LevelID = SK_NfEventList.ToLevelID " +
            "INNER JOIN SK_EventMessages SK_EventMessages_1 " +
            "ON SK_EventMessages_1.EventID = SK_NfEventList.EventID " +
            "WHERE (SK_NfEventList.EventID > 2000) AND (SK_NfEventList.EventID < 3000) " +
            condition + " ORDER BY EventTime DESC";

        SqlDataReader sqlreader = null;
        SqlCommand cmd = new SqlCommand(selectCommand);
        cmd.Connection = new SqlConnection(connectionStr);
        cmd.Connection.Open();

        AddConditionParams(ref cmd);

        sqlreader = cmd.ExecuteReader();

        try
        {
            while (sqlreader.Read())
            {
                Int32 eventId = System.Convert.ToInt32(sqlreader["EventID"]);
                string eventMessage = System.Convert.ToString(sqlreader["EventMessage"]);
                string dstAddr = System.Convert.ToString(sqlreader["DstAddr"]);
                string dstPort = System.Convert.ToString(sqlreader["DstPort"]);
                string toLevelName = System.Convert.ToString(sqlreader["ToLevel"]);
                string localtime = System.Convert.ToString(sqlreader["Time"]);
                string logEntry = String.Format(Resources.StrResources.ComputerNameAndAgentMode, sqlreader["CompName"], sqlreader["AgentMode"], Environment.NewLine);
                logEntry += String.Format(Resources.StrResources.UserName, sqlreader["UserName"], Environment.NewLine);
                logEntry += sqlreader["ProcName"] + Environment.NewLine;

                switch (eventId)
                {
                    case EventList.NF_MSG_INC_SAL:
                    case EventList.NF_MSG_ACCESS_DENIED_CSL_LESS_RCISL:
                    case EventList.NF_MSG_ACCESS_DENIED_UAL_LESS_RCISL:
                        // Both branches fill the template the same way: {0} is the destination
                        // address, {1} the destination port and {2} the target level name.
                        logEntry += String.Format(eventMessage, dstAddr, dstPort, toLevelName) + Environment.NewLine;
                        break;

                    case EventList.NF_MSG_ACCESS_DENIED_SAL_MORE_NALRCSL:
                        logEntry += String.Format(eventMessage, dstAddr, dstPort, toLevelName) + Environment.NewLine;
                        break;

                    default:
                        logEntry += "Error !!! Message not found !!!";
                        break;
                }
                AddKvpToSortedList(localtime, logEntry, ref timecount, ref slist);
            }
        }
        finally
        {
            sqlreader.Close();
            cmd.Connection.Close();
        }
    }
    
    protected void GetPrinterEvent(string condition, ref int timecount, ref SortedList<string, string> slist)
    {
        string connectionStr = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
        // Reads printer events with IDs 5001–5999, with the level name taken from the printer
        // row's LevelID.
        string selectCommand =
            "SELECT CONVERT(CHAR (20), EventTime, 113) AS Time, CompName, AgentMode, ProcName, UserName, DocName, SK_PrnEventList.EventID, " +
            "SK_LevelList_1.LevelName" + Session["Language"].ToString() + " as Level, " +
            "SK_EventMessages_1.EventMessage" + Session["Language"].ToString() + " as EventMessage " +
            "FROM SK_PrnEventList " +
            "INNER JOIN SK_LevelList SK_LevelList_1 " +
            "ON SK_LevelList_1.LevelID = SK_PrnEventList.LevelID " +
            "INNER JOIN SK_EventMessages SK_EventMessages_1 " +
            "ON SK_EventMessages_1.EventID = SK_PrnEventList.EventID " +
            "WHERE (SK_PrnEventList.EventID > 5000) AND (SK_PrnEventList.EventID < 6000) " +
            condition + " ORDER BY EventTime DESC";

        SqlDataReader sqlreader = null;
        SqlCommand cmd = new SqlCommand(selectCommand);
        cmd.Connection = new SqlConnection(connectionStr);
        cmd.Connection.Open();


        AddConditionParams(ref cmd);

        sqlreader = cmd.ExecuteReader();

        try
        {
            while (sqlreader.Read())
            {
                Int32 eventId = System.Convert.ToInt32(sqlreader["EventID"]);
                string eventMessage = System.Convert.ToString(sqlreader["EventMessage"]);
                string docName = System.Convert.ToString(sqlreader["DocName"]);
                string levelName = System.Convert.ToString(sqlreader["Level"]);
                string localtime = System.Convert.ToString(sqlreader["Time"]);
                string logEntry = String.Format(Resources.StrResources.ComputerNameAndAgentMode, sqlreader["CompName"], sqlreader["AgentMode"], Environment.NewLine);
                logEntry += String.Format(Resources.StrResources.UserName, sqlreader["UserName"], Environment.NewLine);
                logEntry += sqlreader["ProcName"] + Environment.NewLine;

                switch (eventId)
                {
                    case EventList.PRN_MSG_DOCUMENT_PRINTED:
                        // Both printer event kinds fill the template with the document name as {0}
                        // and the level name as {1}.
                        logEntry += String.Format(eventMessage, docName, levelName) + Environment.NewLine;
                        break;

                    case EventList.PRN_MSG_JOB_DELETED:
                        logEntry += String.Format(eventMessage, docName, levelName) + Environment.NewLine;
                        break;

                    default:
                        logEntry += "Error !!! Message not found !!!";
                        break;
                }
                AddKvpToSortedList(localtime, logEntry, ref timecount, ref slist);
            }
        }
        finally
        {
            sqlreader.Close();
            cmd.Connection.Close();
        }
    }

    /// <summary>
    /// Fills the device view straight from the database, newest first by the SQL ORDER BY, without
    /// the sorted list or the filter clauses used by the data-access view. The text box is emptied
    /// first because the method runs on every load of view 2.
    /// </summary>
    protected void FillDfEvent()
    {
        string connectionStr = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
        string selectCommand =
            "SELECT CONVERT(CHAR (20), EventTime, 113) AS Time, CompName, AgentMode, UserName, ProcName, SK_DfEventList.EventID, " +
            "SK_LevelList_1.LevelName" + Session["Language"].ToString() + " AS Level, " +
            "SK_EventMessages_1.EventMessage" + Session["Language"].ToString() + " as EventMessage " +
            "FROM SK_DfEventList " +
            "INNER JOIN SK_LevelList SK_LevelList_1 " +
            "ON SK_LevelList_1.LevelID = SK_DfEventList.LevelID " +
            "INNER JOIN SK_EventMessages SK_EventMessages_1 " +
            "ON SK_EventMessages_1.EventID = SK_DfEventList.EventID " +
            "WHERE (SK_DfEventList.EventID > 4000) AND (SK_DfEventList.EventID < 5000) " +
            "ORDER BY EventTime DESC";

        TextBox_DfEventList.Text = "";

        SqlDataReader sqlreader;

        SqlCommand SqlCmd = new SqlCommand(selectCommand);
        SqlCmd.Connection = new SqlConnection(connectionStr);
        SqlCmd.Connection.Open();
        sqlreader = SqlCmd.ExecuteReader();



        try
        {
            while (sqlreader.Read())
            {
                Int32 eventId = System.Convert.ToInt32(sqlreader["EventID"]);
                string eventMessage = System.Convert.ToString(sqlreader["EventMessage"]);
                string levelName = System.Convert.ToString(sqlreader["Level"]);
                // Unlike the merged view, the time is written as the first line of each entry's
                // text rather than as a list key.
                string text = sqlreader["Time"] + Environment.NewLine;
                text += String.Format(Resources.StrResources.ComputerNameAndAgentMode, sqlreader["CompName"], sqlreader["AgentMode"], Environment.NewLine);
                text += String.Format(Resources.StrResources.UserName, sqlreader["UserName"], Environment.NewLine);
                text += sqlreader["ProcName"] + Environment.NewLine;

                switch (eventId)
                {
                    case EventList.DF_MSG_WRITE_DENIED_TO_CDDVD:
                        // The device message template takes only the level name as {0}.
                        text += String.Format(eventMessage, levelName) + Environment.NewLine;
                        break;

                    default:
                        text += "Error !!! Message not found !!!";
                        break;
                }
                TextBox_DfEventList.Text += text + Environment.NewLine;
            }
        }
        finally
        {
            sqlreader.Close();
            SqlCmd.Connection.Close();
        }
    }
    /// <summary>
    /// A page size is applied only when the box holds a positive integer. TryParse leaves 0 when
    /// the text is empty or not a number, so such input, like a negative value, is ignored. An
    /// accepted size is stored in the session for later loads and applied to the grid at once.
    /// </summary>
    protected void Button_ApplyLogonEventPageSize_Click(object sender, EventArgs e)
    {
        int PageSize;
        int.TryParse(TextBox_LogonEventPageSize.Text, out PageSize);
        if (PageSize > 0)
        {
            Session["LogonEventPageSize"] = PageSize;
            GridView_LogonEventList.PageSize = PageSize;
            GridView_LogonEventList.DataBind();
        }
    }

    /// <summary>
    /// Like the logon handler, but for the guard grid and its session key.
    /// </summary>
    protected void Button_ApplyGuardEventPageSize_Click(object sender, EventArgs e)
    {
        int PageSize;
        int.TryParse(TextBox_GuardEventPageSize.Text, out PageSize);
        if (PageSize > 0)
        {
            Session["GuardEventPageSize"] = PageSize;
            GridView_AgentGuardEventList.PageSize = PageSize;
            GridView_AgentGuardEventList.DataBind();
        }
    }

    /// <summary>
    /// Like the logon handler, but for the settings grid and its session key.
    /// </summary>
    protected void Button_ApplySettingsEventPageSize_Click(object sender, EventArgs e)
    {
        int PageSize;
        int.TryParse(TextBox_SettingsEventPageSize.Text, out PageSize);
        if (PageSize > 0)
        {
            Session["SettingsEventPageSize"] = PageSize;
            GridView_SettingsEventList.PageSize = PageSize;
            GridView_SettingsEventList.DataBind();
        }
    }

}
