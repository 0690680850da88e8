/*
 * Manages shared-folder records kept in SQL tables, where each record holds a share name, access
 * level and description and is tied to a computer through a link table. Page_Load checks the
 * session login and rights, builds the data-source queries for the session language, and sets the
 * grid page size. It then refreshes the computer list and reads the chosen computer's shares over
 * WMI into a drop-down. Adding a record first checks for duplicates, then inserts the share row
 * and its link row in one transaction. Deleting removes both rows in one transaction, while
 * editing changes only the share row; all grid handlers rely on the same fixed column positions.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Management;

public class Resource_SharedFolders : System.Web.UI.Page
{
    protected CheckBox CheckBox_ShowServersOnly;
    protected CheckBox CheckBox_ShowHiddenShares;
    protected Literal Literal9;
    protected Literal Literal3;
    protected Literal Literal4;
    protected Literal Literal10;
    protected DropDownList DropDownList_Computers1;
    protected DropDownList DropDownList_InfoShare;
    protected TextBox TextBox_InfoShare;
    protected DropDownList DropDownList_InfoShareLevelList;
    protected TextBox TextBox_InfoShareDescription;
    protected Button Button_NewInfoShare;
    protected Label LabelPageSize;
    protected TextBox TextBox_InfoSharePageSize;
    protected Button Button_ApplyInfoSharePageSize;
    protected GridView GridView_InfoShare;
    protected SqlDataSource SqlDataSource_InfoShareList;
    protected SqlDataSource SqlDataSource_LevelList;
    protected SqlDataSource SqlDataSource_ComputerList;
    protected View View4;
    protected Label Label12;
    protected View View5;
    protected MultiView MultiView1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Users without a login or a rights list are sent to the root login page, with the section
        // start page stored for the return trip. Response.Redirect ends the request, so the code
        // below runs only for logged-in users.
        if (Session["AdminID"] == null || Session["AccessRightList"] == null)
        {
            Session["RequestPage"] = "Resource/Default.aspx";
            Response.Redirect("../Default.aspx");
        }

        Label label = (Label)Master.FindControl("Breadcrumb");
        // The format string gets the administrator's name as its single argument.
        label.Text = string.Format(Resources.StrResources.BreadcrumbResourceSharedFolderList, Session["AdminName"]);

        // Users without the SharedFolders right see the second view instead of the working one.
        if (Tools.CheckAccessRight((int)Tools.AccessRightList.SharedFolders, (ArrayList)Session["AccessRightList"])) MultiView1.ActiveViewIndex = 0; else MultiView1.ActiveViewIndex = 1;

        // The session language is appended to the column name, so for a suffix X the query reads
        // LevelNameX. The alias gives the grid one fixed field name whatever the language, and a
        // missing Session["Language"] throws here.
        SqlDataSource_InfoShareList.SelectCommand = "SELECT SK_ComputerList.CompName, " +
                                                                    "SK_InfoShareList.InfoShareID, " +
                                                                    "SK_InfoShareList.InfoShareName, " +
                                                                    "SK_InfoShareList.InfoShareDescription, " +
                                                                    "SK_InfoShareList.InfoShareLevelID, " +
                                                                    "SK_LevelList.LevelName" + Session["Language"].ToString() + " as InfoShareLevelName " +
                                               "FROM SK_InfoShareList " +
                                               "INNER JOIN SK_CompsAndInfoShares ON SK_CompsAndInfoShares.InfoShareID = SK_InfoShareList.InfoShareID " +
                                               "INNER JOIN SK_ComputerList ON SK_ComputerList.CompID = SK_CompsAndInfoShares.CompID " +
                                               "INNER JOIN SK_LevelList ON SK_LevelList.LevelID = SK_InfoShareList.InfoShareLevelID";

        SqlDataSource_LevelList.SelectCommand = "SELECT LevelID, " +
                                                            "LevelName" + Session["Language"].ToString() +
                                    " FROM SK_LevelList";
        // This must name the same language column that the level query above selects.
        DropDownList_InfoShareLevelList.DataTextField = "LevelName" + Session["Language"].ToString();

        // Without the modify right the list can still be viewed, but no share can be added.
        Button_NewInfoShare.Enabled = Tools.CheckAccessRight((int)Tools.AccessRightList.SharedFoldersModify, (ArrayList)Session["AccessRightList"]);

        // A missing or zero value falls back to 20 rows; the apply button only ever stores
        // positive sizes.
        if (Session["InfoSharePageSize"] == null || Convert.ToInt32(Session["InfoSharePageSize"]) == 0) {//если страница запускается впервые (осуществляется вход в режим сетевых ресурсов)
            GridView_InfoShare.PageSize = 20;
        }
        else {
            GridView_InfoShare.PageSize = Convert.ToInt32(Session["InfoSharePageSize"]);
        }

        // Runs on every request, postbacks included, before the change handlers, which call these
        // methods again.
        Update_DropDownList_Computers();
        Update_DropDownList_InfoShare();
    }

    protected void Update_DropDownList_Computers()
    {
        SqlDataSource_ComputerList.SelectCommand = "SELECT CompID, " +
                                                         "CompName " +
                                   "FROM SK_ComputerList ";
        // Keeps only computers whose OS column contains "Server".
        if (CheckBox_ShowServersOnly.Checked) SqlDataSource_ComputerList.SelectCommand += "WHERE OS LIKE '%Server%'";
        SqlDataSource_ComputerList.SelectCommand += "ORDER BY CompName ";
        CheckBox_ShowServersOnly.DataBind();
    }

    protected void Update_DropDownList_InfoShare()
    {
        string compName = "";
        // Falls back to the first computer when none is selected; with an empty list the share
        // drop-down is left as it was.
        if (DropDownList_Computers1.SelectedItem != null) compName = DropDownList_Computers1.SelectedItem.Text;
        else if (DropDownList_Computers1.Items.Count > 0) compName = DropDownList_Computers1.Items[0].Text;
        else return;

        // GetInstances below lists every share on the named computer through WMI, and connection
        // or access failures come out as exceptions during that enumeration.
        ManagementClass mc = new ManagementClass(@"\\" + compName + @"\root\cimv2:Win32_Share");

        // The current choice is saved before the list is cleared and restored at the end only if
        // the same name is still listed, for example after hidden shares are toggled.
        string selectedShare = DropDownList_InfoShare.SelectedValue;
        DropDownList_InfoShare.Items.Clear();
        string strName;
        string strPath;
        foreach (ManagementObject mo in mc.GetInstances()) 
        {
            strName = Convert.ToString(mo.Properties["Name"].Value);
            strPath = Convert.ToString(mo.Properties["Path"].Value);
            // Names ending in '$' are hidden shares, and they are listed only when the
            // hidden-shares box is checked.
            if (CheckBox_ShowHiddenShares.Checked || (strName[strName.Length - 1] != '$'))
            {
                DropDownList_InfoShare.Items.Add(strName);
            }
        }
        if (DropDownList_InfoShare.Items.FindByValue(selectedShare) != null) DropDownList_InfoShare.SelectedValue = selectedShare;
    }

    protected void CheckBox_ShowServersOnly_CheckedChanged(object sender, EventArgs e)
    {
        Update_DropDownList_Computers();
    }

    protected void DropDownList_Computers1_SelectedIndexChanged(object sender, EventArgs e)
    {
        Update_DropDownList_InfoShare();
    }

    protected void CheckBox_ShowHiddenShares_CheckedChanged(object sender, EventArgs e)
    {
        Update_DropDownList_InfoShare();
    }

    protected void GridView_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.DataItem != null && e.Row.RowType == DataControlRowType.DataRow)
        {
            // Edit rows at odd positions carry Alternate as well as Edit, so both state values are
            // tested.
            if (e.Row.RowState == DataControlRowState.Edit ||
                   e.Row.RowState == (DataControlRowState.Alternate | DataControlRowState.Edit))
            {
                DropDownList DropDownListLevels = (DropDownList)e.Row.Cells[5].FindControl("DropDownList_Levels");
                // Like the page's level drop-down, the editor shows the level name column for the
                // session language.
                DropDownListLevels.DataTextField = "LevelName" + Session["Language"].ToString();
            }
        }
    }

    protected void GridView_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        GridView gv = (GridView)sender;
        // In an edit row, cells 3, 5 and 6 hold the name, level and description editors, and cell
        // 0 holds the record ID as plain text.
        TextBox TextBox_InfoShare = (TextBox)gv.Rows[e.RowIndex].Cells[3].FindControl("TextBox_InfoShareName");
        TextBox TextBox_InfoShareDescription = (TextBox)gv.Rows[e.RowIndex].Cells[6].FindControl("TextBox_InfoShareDescription");
        DropDownList DropDownListLevels = (DropDownList)gv.Rows[e.RowIndex].Cells[5].FindControl("DropDownList_Levels");

        if (TextBox_InfoShare != null && TextBox_InfoShare != null &&
            TextBox_InfoShareDescription != null && TextBox_InfoShareDescription != null &&
            DropDownListLevels != null && DropDownListLevels != null)
        {
            System.Data.SqlClient.SqlCommand sqlComm = new System.Data.SqlClient.SqlCommand();
            string resID = gv.Rows[e.RowIndex].Cells[0].Text;
            string resVal = TextBox_InfoShare.Text;
            string resDescr = TextBox_InfoShareDescription.Text;
            // Throws if the selected level value is not numeric.
            int resLevelID = Convert.ToInt32(DropDownListLevels.SelectedValue);

            sqlComm.CommandText = "UPDATE SK_InfoShareList " +
                                  "SET InfoShareName = @resVal, " +
                                  "InfoShareLevelID = @levelID, " +
                                  "InfoShareDescription = @resDescr " +
                                  "WHERE InfoShareID = @resID";
            sqlComm.Parameters.AddWithValue("@resVal", resVal);
            sqlComm.Parameters.AddWithValue("@levelID", resLevelID);
            sqlComm.Parameters.AddWithValue("@resDescr", resDescr);
            sqlComm.Parameters.AddWithValue("@resID", resID);
            // Only the share row changes; its link to the computer stays the same.
            Tools.ExecuteNonQuery(sqlComm);
        }
    }

    protected void GridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        GridView gv = (GridView)sender;
        string resid = gv.Rows[e.RowIndex].Cells[0].Text;

        System.Data.SqlClient.SqlConnection conn = null;
        System.Data.SqlClient.SqlTransaction trans = null;

        System.Data.SqlClient.SqlCommand sqlCommand_DeleteInfoShare = new System.Data.SqlClient.SqlCommand();
        System.Data.SqlClient.SqlCommand sqlCommand_DeleteCompInfoShares = new System.Data.SqlClient.SqlCommand();

        sqlCommand_DeleteInfoShare.CommandText = "DELETE FROM SK_InfoShareList " +
                                  "WHERE InfoShareID = @resID";
        sqlCommand_DeleteInfoShare.Parameters.AddWithValue("@resID", resid);

        sqlCommand_DeleteCompInfoShares.CommandText = "DELETE FROM SK_CompsAndInfoShares " +
                                  "WHERE InfoShareID = @resID";
        sqlCommand_DeleteCompInfoShares.Parameters.AddWithValue("@resID", resid);

        try
        {
            // conn and trans start as null and are passed by reference, and trans is committed
            // afterwards. Both deletes therefore land together or, on any exception, are rolled
            // back together.
            Tools.ExecuteNonQuery(sqlCommand_DeleteInfoShare, ref conn, ref trans);
            Tools.ExecuteNonQuery(sqlCommand_DeleteCompInfoShares, ref conn, ref trans);
            trans.Commit();
            gv.DataBind();
        }
        catch (Exception ex)
        {
            if (trans != null) trans.Rollback();
            // Only the message is kept, so the original exception type and stack trace are lost to
            // callers.
            throw new Exception(ex.Message);
        }
        finally
        {
            // Runs on success and failure alike, so the connection is always closed once opened.
            if (conn != null) conn.Close();
        }
    }

    /// <summary>
    /// Counts records linked to this computer ID that have exactly this share name. When a match is
    /// found, Response.Redirect ends the request, so in practice callers only ever see false
    /// returned.
    /// </summary>
    protected bool FindShareResource(string id, string share) {
        System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand("SELECT COUNT(*) " +
                                                                                          	"FROM SK_InfoShareList " +
                                                                                          	"INNER JOIN SK_CompsAndInfoShares ON SK_InfoShareList.InfoShareID = SK_CompsAndInfoShares.InfoShareID " +
                                                                                          	"WHERE SK_CompsAndInfoShares.CompID = @id AND " +
                                                                                          		  "SK_InfoShareList.InfoShareName = @share");
        sqlCommand.Parameters.AddWithValue("@id", id);
        sqlCommand.Parameters.AddWithValue("@share", share);

        int count = Tools.ExecuteScalar(sqlCommand);
        if (count > 0) {
            Response.Redirect("ResourceAlreadyExist.aspx");
        }
        return count > 0;
    }

    protected void Button_NewResource_Click(object sender, EventArgs e)
    {
        string id = "";
        Button btn = (Button)sender;

        System.Data.SqlClient.SqlCommand sqlCommand_CreateInfoShare = new System.Data.SqlClient.SqlCommand();
        System.Data.SqlClient.SqlCommand sqlCommand_CreateCompInfoShare = new System.Data.SqlClient.SqlCommand();
        // The stored name is the chosen share with the text box appended as a suffix, e.g. share
        // "Docs" plus "\Reports" gives "Docs\Reports". This line throws if no share is listed.
        string share = DropDownList_InfoShare.SelectedItem.Text + TextBox_InfoShare.Text;

        // The computer's ID is written into id by reference and is used both for the duplicate
        // check and for the link row.
        Tools.GetCompIdByName(DropDownList_Computers1.SelectedItem.Text, ref id);

        if (FindShareResource(id, share)) return;

        // The insert and SCOPE_IDENTITY run as one batch, so the scalar result is the ID of the
        // row just inserted.
        sqlCommand_CreateInfoShare.CommandText = "INSERT INTO SK_InfoShareList " +
                                 "(InfoShareName, InfoShareLevelID, InfoShareDescription) VALUES" +
                                 "(@share, @level, @descr)\n " +
                                 "SELECT SCOPE_IDENTITY()";

        sqlCommand_CreateInfoShare.Parameters.AddWithValue("@share", share);
        sqlCommand_CreateInfoShare.Parameters.AddWithValue("@level", Convert.ToInt32(DropDownList_InfoShareLevelList.SelectedValue));
        sqlCommand_CreateInfoShare.Parameters.AddWithValue("@descr", TextBox_InfoShareDescription.Text);

        System.Data.SqlClient.SqlConnection conn = null;
        System.Data.SqlClient.SqlTransaction trans = null;

        try {
            int identity = Tools.ExecuteScalar(sqlCommand_CreateInfoShare, ref conn, ref trans);
            
            // A zero ID is treated as a failure, so the catch block rolls back the insert.
            if (identity == 0) throw new Exception("InfoShareID == 0");

            sqlCommand_CreateCompInfoShare.CommandText = "INSERT INTO SK_CompsAndInfoShares " +
                                      "(InfoShareID, CompID) VALUES" +
                                      "(@shareID, @compID)";

            sqlCommand_CreateCompInfoShare.Parameters.AddWithValue("@shareID", identity);
            sqlCommand_CreateCompInfoShare.Parameters.AddWithValue("@compID", id);

            Tools.ExecuteNonQuery(sqlCommand_CreateCompInfoShare, ref conn, ref trans);

            trans.Commit();
            // Clearing trans after the commit keeps an exception from DataBind from rolling back a
            // transaction that is already committed.
            trans = null;

            GridView_InfoShare.DataBind();
        }
        catch (Exception ex) {
            if (trans != null) trans.Rollback();
            throw new Exception(ex.Message);
        }
        finally {
            if (conn != null) conn.Close();
        }
    }

    protected void GridView_InfoShare_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.DataItem != null)
        {
            // The first control in cells 5 and 6 is hidden in every bound row unless the user has
            // the modify right.
            if (e.Row.Cells[5].Controls.Count > 0) e.Row.Cells[5].Controls[0].Visible = Tools.CheckAccessRight((int)Tools.AccessRightList.SharedFoldersModify, (ArrayList)Session["AccessRightList"]);
            if (e.Row.Cells[6].Controls.Count > 0) e.Row.Cells[6].Controls[0].Visible = Tools.CheckAccessRight((int)Tools.AccessRightList.SharedFoldersModify, (ArrayList)Session["AccessRightList"]);
        }

    }

    protected void Button_ApplyInfoSharePageSize_Click(object sender, EventArgs e)
    {
        int pageSize;
        // Only positive integers are accepted, and any other input is silently ignored. The value
        // is stored in the session so that Page_Load applies it again on later requests.
        if (int.TryParse(TextBox_InfoSharePageSize.Text, out pageSize) && pageSize > 0)
        {
            Session["InfoSharePageSize"] = pageSize;
            GridView_InfoShare.PageSize = pageSize;
            GridView_InfoShare.DataBind();
        }
    }
}
