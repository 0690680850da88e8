/*
 * Lists user templates from SK_UTmplList, each with four level IDs joined to SK_LevelList for
 * names in the session language and filtered by a name fragment, and lets the admin load one into
 * the edit controls, add, save or delete it. Page_Load runs on every request and rebuilds the grid
 * query, its NameFilter parameter, the page size and the access-based enabling before any handler
 * runs. Handlers take the template ID from the first cell of the selected grid row. Level and
 * device values move between the database and the dropdowns as SelectedIndex, so an item's index
 * and a stored ID are the same number.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Collections;
using System.Data;

public partial class UTmpl_Default : System.Web.UI.Page
{
    /// <summary>
    /// Response.Redirect ends the response, so the rest runs only with an admin session; the list
    /// view needs access right 7, and the edit dropdowns and the add and report buttons are enabled
    /// only with right 8.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        Label lblBreadCrumb = (Label)Master.FindControl("Breadcrumb");
        if (Session["AdminID"] == null || Session["AccessRightList"] == null)
        {
            Session["RequestPage"] = "Users/UTmplList.aspx";
            Response.Redirect("../Default.aspx");
        }
        else
        {
            lblBreadCrumb.Text = String.Format(Resources.StrResources.BreadcrumbUsers, Session["AdminName"]);
        }
        if (Tools.CheckAccessRight(7, (ArrayList)Session["AccessRightList"]))
        {
            // View 0 holds the list; without right 7, view 2 is shown instead, and view 1 is the
            // one the report button and the in-use message switch to.
            MultiView1.ActiveViewIndex = 0;
        }
        else
        {
            MultiView1.ActiveViewIndex = 2;
        }
        
        // The text box is refilled from the session value on every request, so the grid page size
        // follows Session["UTmplPageSize"]; Convert.ToInt32 throws if that text is not a whole
        // number.
        TextBox_PageSize.Text = Tools.GetPageSize(Session["UTmplPageSize"]);
        GridView_UTmplList.PageSize = Convert.ToInt32(TextBox_PageSize.Text);
        
        // Only on the first load is the filter restored from session; on postbacks the posted text
        // stays, and Button_Refresh_Click is what stores it back.
        if (!IsPostBack) TextBox_NameFilter.Text = Tools.GetFilterString(Session["UTmplNameFilter"]);
        // UTmpl list query
        SqlDataSource_UTmplList.SelectCommand = "SELECT SK_UTmplList.TmplID," +
        "        SK_UTmplList.TmplName," +
        "        SK_LevelList_Ual.LevelName" + Session["Language"].ToString() + " AS UAL," +
        "        SK_LevelList_Ual.LevelID AS UALID," +
        "        SK_LevelList_Nal.LevelName" + Session["Language"].ToString() + " AS NAL," +
        "        SK_LevelList_Nal.LevelID AS NALID," +
        "        SK_LevelList_Rmal.LevelName" + Session["Language"].ToString() + " AS RMAL," +
        "        SK_LevelList_Rmal.LevelID AS RMALID," +
        "        SK_LevelList_Pal.LevelName" + Session["Language"].ToString() + " AS PAL," +
        "        SK_LevelList_Pal.LevelID AS PALID" +
        " FROM SK_UTmplList " +
        " INNER JOIN SK_LevelList SK_LevelList_Ual " +
        " ON SK_LevelList_Ual.LevelID = SK_UTmplList.UalID" +
        " INNER JOIN SK_LevelList SK_LevelList_Nal " +
        " ON SK_LevelList_Nal.LevelID = SK_UTmplList.NalID" +
        " INNER JOIN SK_LevelList SK_LevelList_Rmal" +
        " ON SK_LevelList_Rmal.LevelID = SK_UTmplList.RmalID" +
        " INNER JOIN SK_LevelList SK_LevelList_Pal " +
        " ON SK_LevelList_Pal.LevelID = SK_UTmplList.PalID " +
        "WHERE TmplName LIKE '%' + @NameFilter + '%'";
        // The filter is bound as a parameter inside LIKE '%' + @NameFilter + '%', so "Std" matches
        // "MyStd1" and an empty filter matches every name; the session language is appended to
        // LevelName to choose the column.
        Parameter nameFilter = new Parameter("NameFilter", TypeCode.String, TextBox_NameFilter.Text);
        // Keeps an empty filter as an empty string; with SQL Server's default settings a null
        // would make the whole pattern null and no rows would match.
        nameFilter.ConvertEmptyStringToNull = false;
        // Cleared first because this runs on every request, so the collection ends with a single
        // NameFilter parameter.
        SqlDataSource_UTmplList.SelectParameters.Clear();
        SqlDataSource_UTmplList.SelectParameters.Add(nameFilter);
        // DataSource for DropDowns
        SqlDataSource_Levels.SelectCommand = "SELECT LevelID, LevelName" + Session["Language"].ToString() + " FROM SK_LevelList";
        // enable main edit fields by access right
        DropDownList_Ual.Enabled = DropDownList_Nal.Enabled = DropDownList_Rmal.Enabled = DropDownList_Pal.Enabled =
        DropDownList_ComAccess.Enabled = DropDownList_LptAccess.Enabled = DropDownList_Ps2Access.Enabled = DropDownList_IrDAAccess.Enabled = DropDownList_BtAccess.Enabled =
        DropDownList_UsbAccess.Enabled = DropDownList_PrinterAccess.Enabled = DropDownList_ModemAccess.Enabled = DropDownList_StorageAccess.Enabled = DropDownList_CdDvdAccess.Enabled =
        DropDownList_ActiveSyncAccess.Enabled = Button_AddUTmpl.Enabled = Button_Report.Enabled = Tools.CheckAccessRight(8, (ArrayList)Session["AccessRightList"]);
    }

    /// <summary>
    /// Loads the selected template's row by ID and copies its name and fifteen index values into
    /// the edit controls, then enables save and delete for it.
    /// </summary>
    protected void GridView_UTmplList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // load data from db.
        string strTmplID = GridView_UTmplList.Rows[GridView_UTmplList.SelectedIndex].Cells[0].Text;
        // create connection
        string connectionString = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
        SqlConnection myConnection = new SqlConnection(connectionString);
        // connect to db 
        myConnection.Open();
        // create command for get item data
        string strSql = "SELECT TmplName, UalID, NalID, RmalID, PalID," +
        "        UserCOM, UserLPT, UserPS2, UserIrDa, UserBT, UserUSB," +
        "        UserPrinter, UserModem, UserStorage, UserCDDVD, UserActiveSync FROM SK_UTmplList WHERE (TmplID = @TmplID)";
        SqlCommand myCommand = new SqlCommand(strSql);
        myCommand.Parameters.AddWithValue("@TmplID", strTmplID);
        SqlDataAdapter myDataAdapter = new SqlDataAdapter(myCommand);
        myCommand.Connection = myConnection;
        DataSet DS = new DataSet();
        // check select suuccess
        int rowCount;
        // The connection is already open, so Fill leaves it open; the finally block closes it even
        // when Fill throws.
        try
        {
            rowCount = myDataAdapter.Fill(DS);
        }
        finally
        {
            myConnection.Close();
        }
        // No row for that ID, for example one removed since the grid was bound, ends the request
        // with an exception.
        if (rowCount == 0)
        {
            throw new Exception("can't fill data set");
        }
        // set buttons enabled
        if (Convert.ToInt32(strTmplID) > 0)
        {
            // Convert.ToInt32 throws on non-numeric cell text; IDs above 0 get save and delete
            // under right 8, while an ID of 0 or below keeps both disabled.
            Button_SaveUTmpl.Enabled = Button_DeleteUTmpl.Enabled = Tools.CheckAccessRight(8, (ArrayList)Session["AccessRightList"]);
        }
        else
        {
            Button_SaveUTmpl.Enabled = Button_DeleteUTmpl.Enabled = false;
        }
        // set main edit components
        TextBox_TemplateName.Text = Convert.ToString(DS.Tables[0].Rows[0].ItemArray[0]);
        // Stored IDs are used directly as item positions, so a UalID of 3 selects the fourth item;
        // the cast needs an int column, and an ID at or beyond the list's item count makes
        // SelectedIndex throw.
        DropDownList_Ual.SelectedIndex = (int)DS.Tables[0].Rows[0].ItemArray[1];
        DropDownList_Nal.SelectedIndex = (int)DS.Tables[0].Rows[0].ItemArray[2];
        DropDownList_Rmal.SelectedIndex = (int)DS.Tables[0].Rows[0].ItemArray[3];
        DropDownList_Pal.SelectedIndex = (int)DS.Tables[0].Rows[0].ItemArray[4];
        
        // ItemArray positions follow the SELECT column order, 5 being UserCOM through 15 being
        // UserActiveSync, so reordering the query shifts every control.
        DropDownList_ComAccess.SelectedIndex = (int)DS.Tables[0].Rows[0].ItemArray[5];
        DropDownList_LptAccess.SelectedIndex = (int)DS.Tables[0].Rows[0].ItemArray[6];
        DropDownList_Ps2Access.SelectedIndex = (int)DS.Tables[0].Rows[0].ItemArray[7];
        DropDownList_IrDAAccess.SelectedIndex = (int)DS.Tables[0].Rows[0].ItemArray[8];
        DropDownList_BtAccess.SelectedIndex = (int)DS.Tables[0].Rows[0].ItemArray[9];
        DropDownList_UsbAccess.SelectedIndex = (int)DS.Tables[0].Rows[0].ItemArray[10];
        DropDownList_PrinterAccess.SelectedIndex = (int)DS.Tables[0].Rows[0].ItemArray[11];
        DropDownList_ModemAccess.SelectedIndex = (int)DS.Tables[0].Rows[0].ItemArray[12];
        DropDownList_StorageAccess.SelectedIndex = (int)DS.Tables[0].Rows[0].ItemArray[13];
        DropDownList_CdDvdAccess.SelectedIndex = (int)DS.Tables[0].Rows[0].ItemArray[14];
        DropDownList_ActiveSyncAccess.SelectedIndex = (int)DS.Tables[0].Rows[0].ItemArray[15];
    }
    
    /// <summary>
    /// Inserts the edit controls as a new template; TmplID is not in the column list, so the
    /// database supplies it, and each dropdown's SelectedIndex is stored as the ID, mirroring the
    /// load.
    /// </summary>
    protected void Button_AddUTmpl_Click(object sender, EventArgs e)
    {
        SqlCommand myCommand = new SqlCommand(
        "INSERT INTO SK_UTmplList" +
        "        (TmplName, UalID, NalID, RmalID, PalID, " +
        "        UserCOM, UserLPT, UserPS2, UserIrDa, UserBT, UserUSB, " +
        "        UserPrinter, UserModem, UserStorage, UserCDDVD, UserActiveSync)" +
        " VALUES(@TmplName, @UalID, @NalID, @RmalID, @PalID," +
        "        @UserCOM, @UserLPT, @UserPS2, @UserIrDa, @UserBT, @UserUSB," +
        "        @UserPrinter, @UserModem, @UserStorage, @UserCDDVD, @UserActiveSync)");
        myCommand.Parameters.AddWithValue("@TmplName", TextBox_TemplateName.Text);
        myCommand.Parameters.AddWithValue("@UalID", DropDownList_Ual.SelectedIndex);
        myCommand.Parameters.AddWithValue("@NalID", DropDownList_Nal.SelectedIndex);
        myCommand.Parameters.AddWithValue("@RmalID", DropDownList_Rmal.SelectedIndex);
        myCommand.Parameters.AddWithValue("@PalID", DropDownList_Pal.SelectedIndex);
        
        myCommand.Parameters.AddWithValue("@UserCOM", DropDownList_ComAccess.SelectedIndex);
        myCommand.Parameters.AddWithValue("@UserLPT", DropDownList_LptAccess.SelectedIndex);
        myCommand.Parameters.AddWithValue("@UserPS2", DropDownList_Ps2Access.SelectedIndex);
        myCommand.Parameters.AddWithValue("@UserIrDA", DropDownList_IrDAAccess.SelectedIndex);
        myCommand.Parameters.AddWithValue("@UserBT", DropDownList_BtAccess.SelectedIndex);
        myCommand.Parameters.AddWithValue("@UserUSB", DropDownList_UsbAccess.SelectedIndex);
        myCommand.Parameters.AddWithValue("@UserPrinter", DropDownList_PrinterAccess.SelectedIndex);
        myCommand.Parameters.AddWithValue("@UserModem", DropDownList_ModemAccess.SelectedIndex);
        myCommand.Parameters.AddWithValue("@UserStorage", DropDownList_StorageAccess.SelectedIndex);
        myCommand.Parameters.AddWithValue("@UserCDDVD", DropDownList_CdDvdAccess.SelectedIndex);
        myCommand.Parameters.AddWithValue("@UserActiveSync", DropDownList_ActiveSyncAccess.SelectedIndex);

        Tools.ExecuteNonQuery(myCommand);
        // Rebinding reruns the grid query with the current filter so the new template appears in
        // the list.
        GridView_UTmplList.DataBind();
    }

    protected void Button_DeleteUTmpl_Click(object sender, EventArgs e)
    {
        string strTmplID = GridView_UTmplList.Rows[GridView_UTmplList.SelectedIndex].Cells[0].Text;
        // The template is checked with Tools.UserTmplInUse before anything is deleted.
        if (Tools.UserTmplInUse(strTmplID))
        {
            // The message goes to view 1 and the method returns before the delete command is
            // built.
            TextBox_Report.Text = "template is in use";
            MultiView1.ActiveViewIndex = 1;
            return;
        }
        SqlCommand myCommand = new SqlCommand("DELETE FROM SK_UTmplList WHERE TmplID = @TmplID");
        myCommand.Parameters.AddWithValue("@TmplID", strTmplID);
        Tools.ExecuteNonQuery(myCommand);
        GridView_UTmplList.DataBind();
    }

    protected void Button_SaveUTmpl_Click(object sender, EventArgs e)
    {
        string strTmplID = GridView_UTmplList.Rows[GridView_UTmplList.SelectedIndex].Cells[0].Text;
        // Name and ID are bound as parameters, while each SelectedIndex is an int written into the
        // text as a quoted number such as '2'.
        string strSql = "UPDATE SK_UTmplList SET TmplName        = @TmplName," +
        "     UalID           = '" + DropDownList_Ual.SelectedIndex + "'," +
        "     NalID           = '" + DropDownList_Nal.SelectedIndex + "'," +
        "     RmalID          = '" + DropDownList_Rmal.SelectedIndex + "'," +
        "     PalID           = '" + DropDownList_Pal.SelectedIndex + "'," +
        "     UserCOM         = '" + DropDownList_ComAccess.SelectedIndex + "'," +
        "     UserLPT         = '" + DropDownList_LptAccess.SelectedIndex + "'," +
        "     UserPS2         = '" + DropDownList_Ps2Access.SelectedIndex + "'," +
        "     UserIrDA        = '" + DropDownList_IrDAAccess.SelectedIndex + "'," +
        "     UserBT          = '" + DropDownList_BtAccess.SelectedIndex + "'," +
        "     UserUSB         = '" + DropDownList_UsbAccess.SelectedIndex + "'," +
        "     UserPrinter     = '" + DropDownList_PrinterAccess.SelectedIndex + "'," +
        "     UserModem       = '" + DropDownList_ModemAccess.SelectedIndex + "'," +
        "     UserStorage     = '" + DropDownList_StorageAccess.SelectedIndex + "'," +
        "     UserCDDVD       = '" + DropDownList_CdDvdAccess.SelectedIndex + "'," +
        "     UserActiveSync  = '" + DropDownList_ActiveSyncAccess.SelectedIndex + "'" +
        " WHERE (TmplID = @TmplID)";
        // send data to DB
        SqlCommand myCommand = new SqlCommand(strSql);
        myCommand.Parameters.AddWithValue("@TmplName", TextBox_TemplateName.Text);
        myCommand.Parameters.AddWithValue("@TmplID", strTmplID);
        Tools.ExecuteNonQuery(myCommand);
    }

    protected void GridView_UTmplList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // DataItem is null for header, footer and pager rows, so only data rows have the first
        // control of their third cell shown or hidden by right 8.
        if (e.Row.DataItem != null)
        {
            e.Row.Cells[2].Controls[0].Visible = Tools.CheckAccessRight(8, (ArrayList)Session["AccessRightList"]);
        }
    }
    protected void Button_Report_Click(object sender, EventArgs e)
    {
        // Switches to view 1, the same view the in-use message from delete uses.
        MultiView1.ActiveViewIndex = 1;
    }
    protected void Button_Refresh_Click(object sender, EventArgs e)
    {
        // Page_Load already bound the posted filter text to NameFilter, so this rebind uses it;
        // storing it in session lets later first loads restore it.
        Session["UTmplNameFilter"] = TextBox_NameFilter.Text;
        GridView_UTmplList.DataBind();
    }
}
