/*
 * Runs an admin page that lists info ports, each with the computer it is linked to and its level
 * name, and lets users with the write right add, edit and delete them. Page_Load checks the
 * session, picks the visible view, builds the grid and level queries for the session language, and
 * restores the grid page size. Grid row events take the port ID from the text of cell 0 and the
 * edited values from controls found in the row's cells. Inserts and deletes change SK_InfoPortList
 * and the link table SK_CompsAndInfoPorts together, in one transaction shared by the Tools calls
 * through ref connection and transaction variables. Before an insert, FindPortResource checks
 * whether the chosen computer already has a port with that number.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Resource_InfoPorts : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request, postbacks included, so the queries, the page size and the add
    /// button's state are rebuilt each time.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Both AdminID and AccessRightList must be in session. Otherwise RequestPage is set to
        // Resource/Default.aspx and the user is sent to Default.aspx one folder up.
        // Response.Redirect with only a URL ends the response, so the code below runs only when
        // both keys are present.
        if (Session["AdminID"] == null || Session["AccessRightList"] == null)
        {
            Session["RequestPage"] = "Resource/Default.aspx";
            Response.Redirect("../Default.aspx");
        }

        Label BreadcrumbLabel = (Label)Master.FindControl("Breadcrumb");
        // The admin name fills the placeholder in the breadcrumb resource string.
        BreadcrumbLabel.Text = String.Format(Resources.StrResources.BreadcrumbResourceInfoPortList, Session["AdminName"]);

        // Users holding InfoPortCommonView see view index 0; everyone else sees index 1.
        if (Tools.CheckAccessRight((int)AccessRight.InfoPortCommonView, (ArrayList)Session["AccessRightList"]) == true)
        {
            MultiView1.ActiveViewIndex = 0;
        }
        else
        {
            MultiView1.ActiveViewIndex = 1;
        }

        // The level name column is picked by appending the session language value to LevelName, so
        // a value X reads LevelNameX. Aliasing it as InfoPortLevelName gives the grid one column
        // name for every language. The inner joins leave out any port that lacks a link row, a
        // computer or a level.
        SqlDataSource_InfoPortList.SelectCommand = 
                @"SELECT SK_ComputerList.CompName,
                        SK_InfoPortList.InfoPortID,
                        SK_InfoPortList.InfoPortNumber,
                        SK_InfoPortList.InfoPortDescription,
                        SK_InfoPortList.InfoPortLevelID,
                        SK_LevelList.LevelName" + Session["Language"].ToString() + " as InfoPortLevelName" +
                @" FROM SK_InfoPortList
                    INNER JOIN SK_CompsAndInfoPorts ON SK_CompsAndInfoPorts.InfoPortID = SK_InfoPortList.InfoPortID
                    INNER JOIN SK_ComputerList ON SK_ComputerList.CompID = SK_CompsAndInfoPorts.CompID
                    INNER JOIN SK_LevelList ON SK_LevelList.LevelID = SK_InfoPortList.InfoPortLevelID";
        
        // The drop-down's text field must carry the same suffix as this query. Otherwise it would
        // name a column the query does not return.
        SqlDataSource_LevelList.SelectCommand = "SELECT LevelID, LevelName" + Session["Language"].ToString() + " FROM SK_LevelList";
        DropDownList_InfoPortLevelList.DataTextField = "LevelName" + Session["Language"].ToString();
        // Adding needs InfoPortCommonWrite, the same right that GridViewInfoPort_RowDataBound uses
        // to show the edit and delete controls.
        NewInfoPortButton.Enabled = Tools.CheckAccessRight((int)AccessRight.InfoPortCommonWrite, (ArrayList)Session["AccessRightList"]);

        // A missing or zero stored size falls back to 20 rows. A size saved by
        // ButtonApplyInfoPortPageSize_Click is reapplied here on each request.
        if (Session["InfoPortPageSize"] == null || Convert.ToInt32(Session["InfoPortPageSize"]) == 0)
        {
            GridViewInfoPort.PageSize = 20;
        }
        else
        {
            GridViewInfoPort.PageSize = Convert.ToInt32(Session["InfoPortPageSize"]);
        }
    }
    /// <summary>
    /// Rebuilds the computer list query. When checked, it keeps only computers whose OS column
    /// contains Server; when unchecked, it keeps all of them. Both are ordered by computer name.
    /// </summary>
    protected void CheckBox_ShowServersOnly_CheckedChanged(object sender, EventArgs e)
    {
        SqlDataSource_ComputerList.SelectCommand = "SELECT CompID, CompName FROM SK_ComputerList ";
        
        if (CheckBox_ShowServersOnly.Checked == true)
        {
            SqlDataSource_ComputerList.SelectCommand += "WHERE OS LIKE '%Server%'";
        }

        SqlDataSource_ComputerList.SelectCommand += "ORDER BY CompName ";
        CheckBox_ShowServersOnly.DataBind();
    }
    /// <summary>
    /// Sets the language-specific text field on the level drop-down of the row being edited, before
    /// the row's controls are bound.
    /// </summary>
    protected void GridView_RowCreated(object sender, GridViewRowEventArgs e)
    {
        // DataItem is null for rows rebuilt from view state on postback, so only rows created
        // during data binding are handled.
        if (e.Row.DataItem == null)
            return;

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // An edited row in an alternating position carries both the Alternate and Edit flags,
            // so both combinations are tested.
            if (e.Row.RowState == DataControlRowState.Edit || e.Row.RowState == (DataControlRowState.Alternate | DataControlRowState.Edit)) // is in Edit mode
            {
                // The level drop-down sits in cell 5, the same cell GridView_RowUpdating reads it
                // from.
                DropDownList DropDownList_Levels = (DropDownList)e.Row.Cells[5].FindControl("DropDownList_Levels");

                DropDownList_Levels.DataTextField = "LevelName" + Session["Language"].ToString();
            }
        }
    }
    
    /// <summary>
    /// Writes the edited number, level and description of one row to SK_InfoPortList with its own
    /// command. The update runs only when all three edit controls are found in the row.
    /// </summary>
    protected void GridView_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        GridView GridViewInfoPort = (GridView)sender;

        // Number, level and description are looked up in cells 3, 5 and 6 of the row being
        // updated; FindControl returns null when a control is not there.
        TextBox TextBoxInfoPortNumber = (TextBox)GridViewInfoPort.Rows[e.RowIndex].Cells[3].FindControl("TextBox_InfoPortNumber");

        TextBox TextBoxInfoPortDescription = (TextBox)GridViewInfoPort.Rows[e.RowIndex].Cells[6].FindControl("TextBox_InfoPortDescription");

        DropDownList DropDown_Levels = (DropDownList)GridViewInfoPort.Rows[e.RowIndex].Cells[5].FindControl("DropDownList_Levels");

        if ((TextBoxInfoPortNumber != null) && (TextBoxInfoPortNumber != null)
            && (TextBoxInfoPortDescription != null) && (TextBoxInfoPortDescription != null)
            && (DropDown_Levels != null) && (DropDown_Levels != null))
        {
            SqlCommand sqlUpdateInfoPort = new SqlCommand();
            sqlUpdateInfoPort.CommandText = "UPDATE SK_InfoPortList " +
                "SET InfoPortNumber = @resVal, " +
                    "InfoPortLevelID = @levelID, " +
                    "InfoPortDescription = @resDescr " +
                "WHERE InfoPortID = @resID";
            
            // The port ID is the rendered text of cell 0, so that column must show InfoPortID as
            // plain text.
            string InfoPortID = GridViewInfoPort.Rows[e.RowIndex].Cells[0].Text;
            
            sqlUpdateInfoPort.Parameters.AddWithValue("@resVal", TextBoxInfoPortNumber.Text);
            // Convert.ToInt32 throws a FormatException if the selected value is not a whole
            // number, for example an empty value.
            sqlUpdateInfoPort.Parameters.AddWithValue("@levelID", Convert.ToInt32(DropDown_Levels.SelectedValue));
            sqlUpdateInfoPort.Parameters.AddWithValue("@resDescr", TextBoxInfoPortDescription.Text);
            sqlUpdateInfoPort.Parameters.AddWithValue("@resID", InfoPortID);

            Tools.ExecuteNonQuery(sqlUpdateInfoPort);
        }
    }

    /// <summary>
    /// Deletes the port row and its computer link rows for the grid row being deleted, then rebinds
    /// the grid.
    /// </summary>
    protected void GridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        GridView GridViewInfoPort = (GridView)sender;

        String InfoPortID = GridViewInfoPort.Rows[e.RowIndex].Cells[0].Text;

        SqlCommand sqlCommand_DeleteInfoPort = new SqlCommand();
        sqlCommand_DeleteInfoPort.CommandText = "DELETE FROM SK_InfoPortList WHERE InfoPortID = @resID";
        // Both commands take the same ID string from cell 0, so they remove the port and every
        // link row that points at it.
        sqlCommand_DeleteInfoPort.Parameters.AddWithValue("@resID", InfoPortID);
        SqlCommand sqlCommand_DeleteComp_InfoPorts = new SqlCommand();
        sqlCommand_DeleteComp_InfoPorts.CommandText = "DELETE FROM SK_CompsAndInfoPorts WHERE InfoPortID = @resID";
        sqlCommand_DeleteComp_InfoPorts.Parameters.AddWithValue("@resID", InfoPortID);

        // Both start null and are passed by ref to each Tools call, so the two deletes share one
        // connection and transaction. The Commit below depends on the calls having set them.
        SqlConnection objConnection = null;
        SqlTransaction objTrans = null;
        try
        {
            // выполняем комманду удаления сетевого порта
            // удаление компа и сетевого порта должно быть в одной транзакции
            // иначе, если произойдет ошибка, при выполнении 2ого запроса,
            // то первый уже выполнится (удаление будет неполным)
            Tools.ExecuteNonQuery(sqlCommand_DeleteInfoPort, ref objConnection, ref objTrans);
            Tools.ExecuteNonQuery(sqlCommand_DeleteComp_InfoPorts, ref objConnection, ref objTrans);
            objTrans.Commit(); //фиксируем транзакцию
            GridViewInfoPort.DataBind();
        }
        catch (Exception ex)
        {
            // A transaction exists only once a Tools call has begun one, hence the null test. The
            // rethrown exception keeps the message but not the original type or stack trace.
            if (objTrans != null)
                objTrans.Rollback(); //откатываем транзакцию
            throw new Exception(ex.Message);
        }
        finally
        {
            // The connection is closed on success and on failure alike.
            if (objConnection != null)
                objConnection.Close();
        }
    }

    /// <summary>
    /// Returns true when the computer with this ID already has a port with this number, and
    /// redirects to ResourceAlreadyExist.aspx in that case.
    /// </summary>
    protected bool FindPortResource(String id, String number)
    {
        SqlCommand command = new SqlCommand("" +
            "SELECT SK_InfoPortList.InfoPortNumber " +
                "FROM SK_InfoPortList INNER JOIN SK_CompsAndInfoPorts ON SK_InfoPortList.InfoPortID = SK_CompsAndInfoPorts.InfoPortID " +
                "WHERE SK_CompsAndInfoPorts.CompID = @id " +
                    "AND SK_InfoPortList.InfoPortNumber = @port");

        command.Parameters.AddWithValue("@id", id);
        command.Parameters.AddWithValue("@port", number);
        // The query selects the matching InfoPortNumber itself, and any result above zero is
        // treated as a match.
        int result = Tools.ExecuteScalar(command);
        // Response.Redirect with one argument ends the response, so a match stops the request at
        // this point.
        if (result > 0)
            Response.Redirect("ResourceAlreadyExist.aspx");

        return result > 0;
    }

    /// <summary>
    /// Adds a port for the computer chosen in DropDownList_Computers2. It resolves the computer ID,
    /// rejects a number already used on that computer, then inserts the port and its link row in
    /// one transaction.
    /// </summary>
    protected void NewResourceButton_Click(object sender, EventArgs e)
    {
        String CompID = "";
        
        Button NewPortButton = (Button)sender;
        SqlCommand sqlCommand_CreateInfoPort = new SqlCommand();
        SqlCommand sqlCommand_CreateCompInfoPort = new SqlCommand();
        // The ID is looked up by the item's display text, not its value, and is written into
        // CompID through ref.
        Tools.GetCompIdByName(DropDownList_Computers2.SelectedItem.Text, ref CompID);

        if (FindPortResource(CompID, TextBox_InfoPort.Text))
        {
            return;
        }
        
        //создаем новый порт
        sqlCommand_CreateInfoPort.CommandText = "INSERT INTO SK_InfoPortList " +
            "(InfoPortNumber, InfoPortLevelID, InfoPortDescription) " +
            "VALUES(@port, @level, @descr)\n SELECT SCOPE_IDENTITY()";

        sqlCommand_CreateInfoPort.Parameters.AddWithValue("@port", TextBox_InfoPort.Text);
        // The chosen level's value must parse as an int; otherwise Convert.ToInt32 throws before
        // any connection opens.
        sqlCommand_CreateInfoPort.Parameters.AddWithValue("@level", Convert.ToInt32(DropDownList_InfoPortLevelList.SelectedValue));
        sqlCommand_CreateInfoPort.Parameters.AddWithValue("@descr", TextBox_InfoPortDescription.Text);

        SqlConnection objConnection = null;
        SqlTransaction objTrans = null;
        try
        {
            //создаем порт и получаем ID созданного ресурса
            int PortID = Tools.ExecuteScalar(sqlCommand_CreateInfoPort, ref objConnection, ref objTrans);
            // PortID comes from the batch's SELECT SCOPE_IDENTITY(), which returns the identity
            // this INSERT just generated. A zero is thrown as an error, so the catch rolls back
            // the insert before any link row is written.
            if (PortID == 0)
                throw new Exception("InfoShareID == 0");

             //создаем связь компьютер - порт как зависимую сущность в табл. SK_CompsAndInfoPorts
            //в ней указываем ID создания ресурса и ID компьютера
            sqlCommand_CreateCompInfoPort.CommandText = "INSERT INTO SK_CompsAndInfoPorts " +
                "(InfoPortID, CompID) " +
                "VALUES(@portID, @compID)";
            // The link row pairs the new port ID with the computer ID found earlier. It runs in
            // the same transaction, so a failure here also undoes the port insert.
            sqlCommand_CreateCompInfoPort.Parameters.AddWithValue("@portID", PortID);
            sqlCommand_CreateCompInfoPort.Parameters.AddWithValue("@compID", CompID);
            Tools.ExecuteNonQuery(sqlCommand_CreateCompInfoPort, ref objConnection, ref objTrans);
            objTrans.Commit(); //фиксируем транзакцию
            // Clearing the reference after commit stops the catch from calling Rollback on a
            // committed transaction if DataBind then throws.
            objTrans = null;

            GridViewInfoPort.DataBind();
        }
        catch (Exception ex)
        {
            // Rollback runs only while a transaction is still open. As in the delete handler, the
            // new exception carries only the message.
            if (objTrans != null)
                objTrans.Rollback(); //откатываем транзакцию
            throw new Exception(ex.Message);
        }
        finally
        {
            if (objConnection != null)
                objConnection.Close();
        }
    }
    /// <summary>
    /// Shows the first control in cells 5 and 6 of each bound row only when the user holds
    /// InfoPortCommonWrite, and hides it otherwise.
    /// </summary>
    protected void GridViewInfoPort_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Rows without a data item, such as the header, are skipped.
        if (e.Row.DataItem == null)
            return;
        // Cells with no controls are left alone, which keeps Controls[0] from being read on an
        // empty collection.
        if (e.Row.Cells[5].Controls.Count > 0)//EditRow
        {
            e.Row.Cells[5].Controls[0].Visible = Tools.CheckAccessRight((int)AccessRight.InfoPortCommonWrite, (ArrayList)Session["AccessRightList"]);
        }

        if (e.Row.Cells[6].Controls.Count > 0)//DeleteRow
        {
            e.Row.Cells[6].Controls[0].Visible = Tools.CheckAccessRight((int)AccessRight.InfoPortCommonWrite, (ArrayList)Session["AccessRightList"]);
        }
    }
    /// <summary>
    /// Applies a page size typed by the user and stores it in session, so Page_Load reapplies it on
    /// later requests.
    /// </summary>
    protected void ButtonApplyInfoPortPageSize_Click(object sender, EventArgs e)
    {
        int InfoPortPageSize;
        // TryParse leaves 0 when the text is not a number, so "abc", "0" or "-5" change nothing,
        // while "50" shows 50 rows per page.
        int.TryParse(TextBoxInfoPortPageSize.Text, out InfoPortPageSize);
        if (InfoPortPageSize > 0)
        {
            Session["InfoPortPageSize"] = InfoPortPageSize;
            GridViewInfoPort.PageSize = InfoPortPageSize;
            GridViewInfoPort.DataBind();
        }
    }
}
