/*
 * Lists computer templates filtered by name and lets a user with access right 8 add, change or
 * delete one. Page_Load runs on every request: it checks the Session login, picks a view by access
 * right 7, and rebuilds both data sources' commands and the name filter parameter, since the data
 * sources keep nothing between requests. Selecting a grid row loads that template into the edit
 * controls. The add, save and delete handlers build their commands from those controls and the
 * selected row's TmplID, then rebind the grid.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Collections;
using System.Data;

public partial class CTmpl_Default : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected MultiView MultiView1;
    protected View View0;
    protected Label LabelNameFilter;
    protected TextBox TextBox_NameFilter;
    protected Label LabelPageSize;
    protected TextBox TextBox_PageSize;
    protected GridView GridView_CTmplList;
    protected Label Label5;
    protected TextBox TextBox_TemplateName;
    protected Literal Literal2;
    protected Label Label1;
    protected DropDownList DropDownList_Cslr;
    protected Label Label2;
    protected DropDownList DropDownList_Cslw;
    protected Literal Literal1;
    protected RadioButton RadioButton_AgentMode0;
    protected RadioButton RadioButton_AgentMode1;
    protected CheckBox CheckBox_AgentGuardOFF;
    protected CheckBox CheckBox_CashSettingsON;
    protected CheckBox CheckBox_ChangeUserWithoutRebootON;
    protected SqlDataSource SqlDataSource_CTmplList;
    protected SqlDataSource SqlDataSource_Levels;
    protected Button Button_Refresh;
    protected Button Button_AddCTmpl;
    protected Button Button_DeleteCTmpl;
    protected Button Button_SaveCTmpl;
    protected Button Button_Report;
    protected View View1;
    protected TextBox TextBox_Report;
    protected View View2;
    protected Label Label3;

    protected void Page_Load(object sender, EventArgs e)
    {
        Label lblBreadCrumb = (Label)Master.FindControl("Breadcrumb");
        // Without a login in Session, the page to come back to is stored and the user is sent to
        // the site's start page.
        if (Session["AdminID"] == null || Session["AccessRightList"] == null)
        {
            Session["RequestPage"] = "Computers/CTmplList.aspx";
            Response.Redirect("../Default.aspx");
        }
        else
        {
            lblBreadCrumb.Text = String.Format(Resources.StrResources.BreadcrumbComputers, Session["AdminName"]);
        }
        // Access right 7 chooses between the list view (index 0) and the view at index 2, which
        // holds only a label; the report view (1) is opened only by the report and delete
        // handlers.
        if (Tools.CheckAccessRight(7, (ArrayList)Session["AccessRightList"]))
        {
            MultiView1.ActiveViewIndex = 0;
        }
        else
        {
            MultiView1.ActiveViewIndex = 2;
        }

        // Only a first load fills the filter boxes from Session; on a postback the boxes keep what
        // the user typed, and that text drives the query built below.
        if (!IsPostBack)
        {
            // a new template's agent mode is the first one (a group with no choice also fails Mono's event validation)
            RadioButton_AgentMode0.Checked = true;
            TextBox_PageSize.Text = Tools.GetPageSize(Session["CTmplPageSize"]);
            TextBox_NameFilter.Text = Tools.GetFilterString(Session["CTmplNameFilter"]);
        }
        GridView_CTmplList.PageSize = Convert.ToInt32(Tools.GetPageSize(TextBox_PageSize.Text));
        // CTmpl list query
        SqlDataSource_CTmplList.SelectCommand = "SELECT SK_CTmplList.TmplID," +
        "        SK_CTmplList.TmplName," +
        "        SK_LevelList_Cslr.LevelName" + Session["Language"].ToString() + " AS CSLR," +
        "        SK_LevelList_Cslr.LevelID AS CSLRID," +
        "        SK_LevelList_Cslw.LevelName" + Session["Language"].ToString() + " AS CSLW," +
        "        SK_LevelList_Cslw.LevelID AS CSLWID" +
        " FROM SK_CTmplList " +
        " INNER JOIN SK_LevelList SK_LevelList_Cslr " +
        " ON SK_LevelList_Cslr.LevelID = SK_CTmplList.CslrID" +
        " INNER JOIN SK_LevelList SK_LevelList_Cslw " +
        " ON SK_LevelList_Cslw.LevelID = SK_CTmplList.CslwID " +
        "WHERE TmplName LIKE '%' + @NameFilter + '%'";
        // The query above joins SK_LevelList twice, once for the read level and once for the write
        // level, naming each in the session language's column; the filter parameter is rebuilt
        // from the box on each request.
        Parameter nameFilter = new Parameter("NameFilter", TypeCode.String, TextBox_NameFilter.Text);
        // Kept as an empty string rather than null: an empty filter makes LIKE '%' + '' + '%'
        // match every name, whereas null would make the whole pattern null in SQL Server and match
        // none.
        nameFilter.ConvertEmptyStringToNull = false;
        // Clearing first leaves exactly one NameFilter parameter on the data source, however often
        // this runs.
        SqlDataSource_CTmplList.SelectParameters.Clear();
        SqlDataSource_CTmplList.SelectParameters.Add(nameFilter);
        // DataSource for DropDowns
        SqlDataSource_Levels.SelectCommand = "SELECT LevelID, LevelName" + Session["Language"].ToString() + " FROM SK_LevelList";
        // enable main edit fields by access right
        DropDownList_Cslr.Enabled = DropDownList_Cslw.Enabled = RadioButton_AgentMode0.Enabled = RadioButton_AgentMode1.Enabled =
        CheckBox_AgentGuardOFF.Enabled = CheckBox_CashSettingsON.Enabled = CheckBox_ChangeUserWithoutRebootON.Enabled =
        Button_AddCTmpl.Enabled = Button_Report.Enabled = Tools.CheckAccessRight(8, (ArrayList)Session["AccessRightList"]);
    }

    /// <summary>
    /// Runs after a grid row is selected; the row's first cell holds its TmplID, which becomes the
    /// command parameter.
    /// </summary>
    protected void GridView_CTmplList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // load data from db.
        string strTmplID = GridView_CTmplList.Rows[GridView_CTmplList.SelectedIndex].Cells[0].Text;
        SqlCommand myCommand = new SqlCommand("SELECT TmplName, CslrID, CslwID, AgentMode, AgentGuardOFF, CashSettingsON," +
        "        ChangeUserWithoutRebootON FROM SK_CTmplList WHERE (TmplID = @TmplID)");
        myCommand.Parameters.AddWithValue("@TmplID", strTmplID);
        myCommand.Connection = new SqlConnection(ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString);
        // SqlDataAdapter.Fill opens the command's connection itself and closes it again
        // afterwards.
        SqlDataAdapter myDataAdapter = new SqlDataAdapter(myCommand);
        DataSet DS = new DataSet();
        // check select success
        if (myDataAdapter.Fill(DS) == 0)
        {
            // Fill returns the number of rows it added; zero means no template has this TmplID,
            // and the exception leaves the edit controls as they were.
            throw new Exception("can't fill data set");
        }
        // set buttons enabled: the default template is not saved or deleted
        if (Convert.ToInt32(strTmplID) > 0)
        {
            // TmplID 0 is the template that SD_Lib falls back to for a computer that is not
            // listed; it and any negative ID keep save and delete disabled, while other IDs follow
            // access right 8. Convert.ToInt32 above throws if the cell is not a number.
            Button_SaveCTmpl.Enabled = Button_DeleteCTmpl.Enabled = Tools.CheckAccessRight(8, (ArrayList)Session["AccessRightList"]);
        }
        else
        {
            Button_SaveCTmpl.Enabled = Button_DeleteCTmpl.Enabled = false;
        }
        // set edit components
        DataRow row = DS.Tables[0].Rows[0];
        TextBox_TemplateName.Text = Convert.ToString(row["TmplName"]);
        // The level ID is used as the list position, so CslrID 2 selects the third item; this
        // matches only while the level lists show their rows in LevelID order starting at 0.
        // AddTemplateParameters writes SelectedIndex back the same way.
        DropDownList_Cslr.SelectedIndex = (int)row["CslrID"];
        DropDownList_Cslw.SelectedIndex = (int)row["CslwID"];
        // An AgentMode other than 0 or 1 leaves both buttons unchecked, and saving in that state
        // stores 0.
        RadioButton_AgentMode0.Checked = (int)row["AgentMode"] == 0;
        RadioButton_AgentMode1.Checked = (int)row["AgentMode"] == 1;
        CheckBox_AgentGuardOFF.Checked = Convert.ToBoolean(row["AgentGuardOFF"]);
        CheckBox_CashSettingsON.Checked = Convert.ToBoolean(row["CashSettingsON"]);
        CheckBox_ChangeUserWithoutRebootON.Checked = Convert.ToBoolean(row["ChangeUserWithoutRebootON"]);
    }

    // the template's settings from the edit components
    protected void AddTemplateParameters(SqlCommand myCommand)
    {
        // Shared by the insert and the update, which both use exactly these seven parameter names.
        myCommand.Parameters.AddWithValue("@TmplName", TextBox_TemplateName.Text);
        myCommand.Parameters.AddWithValue("@CslrID", DropDownList_Cslr.SelectedIndex);
        myCommand.Parameters.AddWithValue("@CslwID", DropDownList_Cslw.SelectedIndex);
        // Only mode 1 is stored as 1; any other state of the two buttons stores 0.
        myCommand.Parameters.AddWithValue("@AgentMode", RadioButton_AgentMode1.Checked ? 1 : 0);
        myCommand.Parameters.AddWithValue("@AgentGuardOFF", CheckBox_AgentGuardOFF.Checked);
        myCommand.Parameters.AddWithValue("@CashSettingsON", CheckBox_CashSettingsON.Checked);
        myCommand.Parameters.AddWithValue("@ChangeUserWithoutRebootON", CheckBox_ChangeUserWithoutRebootON.Checked);
    }

    protected void Button_AddCTmpl_Click(object sender, EventArgs e)
    {
        // The INSERT names no TmplID, leaving it to the database; the rebind below runs the list
        // query again so the new template appears.
        SqlCommand myCommand = new SqlCommand(
        "INSERT INTO SK_CTmplList" +
        "        (TmplName, CslrID, CslwID, AgentMode, AgentGuardOFF, CashSettingsON, ChangeUserWithoutRebootON)" +
        " VALUES(@TmplName, @CslrID, @CslwID, @AgentMode, @AgentGuardOFF, @CashSettingsON, @ChangeUserWithoutRebootON)");
        AddTemplateParameters(myCommand);
        Tools.ExecuteNonQuery(myCommand);
        GridView_CTmplList.DataBind();
    }

    protected void Button_DeleteCTmpl_Click(object sender, EventArgs e)
    {
        // Needs a selected row: with SelectedIndex -1 the row lookup throws. The ID comes from the
        // row as drawn, not from the edit controls.
        string strTmplID = GridView_CTmplList.Rows[GridView_CTmplList.SelectedIndex].Cells[0].Text;
        // A template that Tools.CompTmplInUse reports as in use is kept, and the message is shown
        // in the report view instead.
        if (Tools.CompTmplInUse(strTmplID))
        {
            TextBox_Report.Text = "template is in use";
            MultiView1.ActiveViewIndex = 1;
            return;
        }
        SqlCommand myCommand = new SqlCommand("DELETE FROM SK_CTmplList WHERE TmplID = @TmplID");
        myCommand.Parameters.AddWithValue("@TmplID", strTmplID);
        Tools.ExecuteNonQuery(myCommand);
        GridView_CTmplList.DataBind();
    }

    protected void Button_SaveCTmpl_Click(object sender, EventArgs e)
    {
        // The new values come from the edit controls, while the WHERE uses the selected row's
        // TmplID; with no row selected the lookup throws.
        string strTmplID = GridView_CTmplList.Rows[GridView_CTmplList.SelectedIndex].Cells[0].Text;
        SqlCommand myCommand = new SqlCommand("UPDATE SK_CTmplList SET TmplName = @TmplName," +
        "     CslrID = @CslrID, CslwID = @CslwID, AgentMode = @AgentMode, AgentGuardOFF = @AgentGuardOFF," +
        "     CashSettingsON = @CashSettingsON, ChangeUserWithoutRebootON = @ChangeUserWithoutRebootON" +
        " WHERE (TmplID = @TmplID)");
        AddTemplateParameters(myCommand);
        myCommand.Parameters.AddWithValue("@TmplID", strTmplID);
        Tools.ExecuteNonQuery(myCommand);
        GridView_CTmplList.DataBind();
    }

    protected void GridView_CTmplList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // DataItem is null for header, footer and pager rows, so only data rows are touched; the
        // first control of the third cell is shown only with access right 8.
        if (e.Row.DataItem != null)
        {
            e.Row.Cells[2].Controls[0].Visible = Tools.CheckAccessRight(8, (ArrayList)Session["AccessRightList"]);
        }
    }

    protected void Button_Report_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 1;
    }

    protected void Button_Refresh_Click(object sender, EventArgs e)
    {
        // Storing the filter and page size lets the next first load restore them; DataBind reruns
        // the select with the filter parameter Page_Load already built from the box.
        Session["CTmplNameFilter"] = TextBox_NameFilter.Text;
        Session["CTmplPageSize"] = TextBox_PageSize.Text;
        GridView_CTmplList.DataBind();
    }
}
