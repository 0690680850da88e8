/*
 * Drives an admin page for service ports. It shows each port joined to its computer and its level
 * name, and lets holders of the SvcPort write right create, change and remove ports. Page_Load
 * checks the session, selects the view by the view right, builds the language-dependent list and
 * level queries, and sets the grid page size from session. Editing and deleting read the port ID
 * from cell 0 of the grid row. Creating and deleting touch SK_SvcPortList and the link table
 * SK_CompsAndSvcPorts within one transaction, which the Tools calls share through ref arguments.
 * Creation is refused when FindPortResource finds the same number already on the chosen computer.
 */
using System;
using System.Data;
using System.Collections;

using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Resource_SvcPorts : System.Web.UI.Page
{
    /// <summary>
    /// There is no postback test, so every request rebuilds the data source queries, the page size
    /// and the create button's state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // A request missing AdminID or AccessRightList stores Resource/Default.aspx as RequestPage
        // and is sent to Default.aspx one folder up. The one-argument Response.Redirect ends the
        // response there.
        if (Session["AdminID"] == null || Session["AccessRightList"] == null)
        {
            Session["RequestPage"] = "Resource/Default.aspx";
            Response.Redirect("../Default.aspx");
        }
        
        Label BreadcrumbLabel = (Label)Master.FindControl("Breadcrumb");
        BreadcrumbLabel.Text = String.Format(Resources.StrResources.BreadcrumbResourceSvcPortList, Session["AdminName"]);

        // View index 0 needs SvcPortCommonView; without it the page shows index 1.
        if (Tools.CheckAccessRight((int)AccessRight.SvcPortCommonView, (ArrayList)Session["AccessRightList"]) == true)
        {
            MultiView1.ActiveViewIndex = 0;
        }
        else
        {
            MultiView1.ActiveViewIndex = 1;
        }

        // Session["Language"] is appended to LevelName to pick the column for the current
        // language, so a value X reads LevelNameX. The alias SvcPortLevelName keeps the grid's
        // column name fixed. Because the joins are inner joins, ports without a link row, computer
        // or level are not listed.
        SqlDataSource_SvcPortList.SelectCommand = 
                @"SELECT SK_ComputerList.CompName,
                        SK_SvcPortList.SvcPortID,
                        SK_SvcPortList.SvcPortNumber,
                        SK_SvcPortList.SvcPortDescription,
                        SK_SvcPortList.SvcPortLevelID,
                        SK_LevelList.LevelName" + Session["Language"].ToString() + " as SvcPortLevelName" +
                @" FROM SK_SvcPortList
                    INNER JOIN SK_CompsAndSvcPorts ON SK_CompsAndSvcPorts.SvcPortID = SK_SvcPortList.SvcPortID
                    INNER JOIN SK_ComputerList ON SK_ComputerList.CompID = SK_CompsAndSvcPorts.CompID
                    INNER JOIN SK_LevelList ON SK_LevelList.LevelID = SK_SvcPortList.SvcPortLevelID";

        // The level list query and the drop-down's DataTextField use the same suffix, so the text
        // field names a column that the query returns.
        SqlDataSource_LevelList.SelectCommand = "SELECT LevelID, LevelName" + Session["Language"].ToString() + " FROM SK_LevelList";
        DropDownList_SvcPortLevelList.DataTextField = "LevelName" + Session["Language"].ToString();
        // The create button is enabled only with SvcPortCommonWrite; the grid's edit and delete
        // controls follow the same right in GridView_SvcPort_RowDataBound.
        Button_NewSvcPort.Enabled = Tools.CheckAccessRight((int)AccessRight.SvcPortCommonWrite, (ArrayList)Session["AccessRightList"]);

        // With no stored size, or a stored 0, the grid shows 20 rows. Otherwise it uses the value
        // saved by Button_ApplySvcPortPageSize_Click.
        if (Session["SvcPortPageSize"] == null || Convert.ToInt32(Session["SvcPortPageSize"]) == 0)
        {
            GridView_SvcPort.PageSize = 20;
        }
        else
        {
            GridView_SvcPort.PageSize = Convert.ToInt32(Session["SvcPortPageSize"]);
        }
    }
    /// <summary>
    /// Rebuilds the computer list query: ticked limits it to computers whose OS contains Server,
    /// unticked lists every computer, and the result is sorted by CompName either way.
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
    /// Gives the level drop-down of a row in edit mode the language-specific text column before
    /// that row's controls are bound.
    /// </summary>
    protected void GridView_RowCreated(object sender, GridViewRowEventArgs e)
    {
        // On postback, rows recreated from view state have no DataItem and are skipped here.
        if (e.Row.DataItem == null)
            return;

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Edit mode on an alternating row shows up as Alternate combined with Edit, so both
            // values are compared.
            if (e.Row.RowState == DataControlRowState.Edit || e.Row.RowState == (DataControlRowState.Alternate | DataControlRowState.Edit)) // is in Edit mode
            {
                // The drop-down is found in cell 5, which is also where GridView_RowUpdating looks
                // for it.
                DropDownList DropDownList_Levels = (DropDownList)e.Row.Cells[5].FindControl("DropDownList_Levels");

                DropDownList_Levels.DataTextField = "LevelName" + Session["Language"].ToString();
            }
        }
    }
    
    /// <summary>
    /// Saves one edited row to SK_SvcPortList through a separate command, provided the number box,
    /// the description box and the level drop-down are all found in the row.
    /// </summary>
    protected void GridView_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        GridView GridView_SvcPort = (GridView)sender;

        // The controls are searched in cells 3, 6 and 5 of the edited row; a control that is
        // missing comes back as null.
        TextBox TextBox_SvcPortNumber = (TextBox)GridView_SvcPort.Rows[e.RowIndex].Cells[3].FindControl("TextBox_SvcPortNumber");

        TextBox TextBox_SvcPortDescription = (TextBox)GridView_SvcPort.Rows[e.RowIndex].Cells[6].FindControl("TextBox_SvcPortDescription");

        DropDownList DropDownList_Levels = (DropDownList)GridView_SvcPort.Rows[e.RowIndex].Cells[5].FindControl("DropDownList_Levels");

        if ((TextBox_SvcPortNumber != null) && (TextBox_SvcPortNumber != null)
            && (TextBox_SvcPortDescription != null) && (TextBox_SvcPortDescription != null)
            && (DropDownList_Levels != null) && (DropDownList_Levels != null))
        {
            SqlCommand sqlCommand_UpdateSvcPort = new SqlCommand();
            sqlCommand_UpdateSvcPort.CommandText = "UPDATE SK_SvcPortList " +
                "SET SvcPortNumber = @resVal, " +
                    "SvcPortLevelID = @levelID, " +
                    "SvcPortDescription = @resDescr " +
                "WHERE SvcPortID = @resID";
            
            // Cell 0's text serves as the SvcPortID, so that column has to render the ID as plain
            // text.
            string SvcPortID = GridView_SvcPort.Rows[e.RowIndex].Cells[0].Text;
            
            sqlCommand_UpdateSvcPort.Parameters.AddWithValue("@resVal", TextBox_SvcPortNumber.Text);
            // The level value is converted with Convert.ToInt32, which throws a FormatException on
            // a value that is empty or not numeric.
            sqlCommand_UpdateSvcPort.Parameters.AddWithValue("@levelID", Convert.ToInt32(DropDownList_Levels.SelectedValue));
            sqlCommand_UpdateSvcPort.Parameters.AddWithValue("@resDescr", TextBox_SvcPortDescription.Text);
            sqlCommand_UpdateSvcPort.Parameters.AddWithValue("@resID", SvcPortID);

            Tools.ExecuteNonQuery(sqlCommand_UpdateSvcPort);
        }
    }

    /// <summary>
    /// Removes the service port and its link rows for the row being deleted, then rebinds the grid.
    /// </summary>
    protected void GridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        GridView GridView_SvcPort = (GridView)sender;

        String SvcPortID = GridView_SvcPort.Rows[e.RowIndex].Cells[0].Text;

        SqlCommand sqlCommand_DeleteSvcPort = new SqlCommand();
        sqlCommand_DeleteSvcPort.CommandText = "DELETE FROM SK_SvcPortList WHERE SvcPortID = @resID";
        // The same ID string from cell 0 feeds both deletes, so the port and all link rows that
        // name it go together.
        sqlCommand_DeleteSvcPort.Parameters.AddWithValue("@resID", SvcPortID);
        SqlCommand sqlCommand_DeleteComp_SvcPorts = new SqlCommand();
        sqlCommand_DeleteComp_SvcPorts.CommandText = "DELETE FROM SK_CompsAndSvcPorts WHERE SvcPortID = @resID";
        sqlCommand_DeleteComp_SvcPorts.Parameters.AddWithValue("@resID", SvcPortID);

        // These start null and travel by ref through both Tools calls, so the deletes run on one
        // shared connection and transaction. The Commit below relies on them having been set.
        SqlConnection objConnection = null;
        SqlTransaction objTrans = null;
        try
        {
            // выполняем комманду удаления сетевого порта
            // удаление компа и сетевого порта должно быть в одной транзакции
            // иначе, если произойдет ошибка, при выполнении 2ого запроса,
            // то первый уже выполнится (удаление будет неполным)
            Tools.ExecuteNonQuery(sqlCommand_DeleteSvcPort, ref objConnection, ref objTrans);
            Tools.ExecuteNonQuery(sqlCommand_DeleteComp_SvcPorts, ref objConnection, ref objTrans);
            objTrans.Commit(); //фиксируем транзакцию
            GridView_SvcPort.DataBind();
        }
        catch (Exception ex)
        {
            // The null test covers a failure before any transaction was begun. Only the message
            // survives in the rethrown exception.
            if (objTrans != null)
                objTrans.Rollback(); //откатываем транзакцию
            throw new Exception(ex.Message);
        }
        finally
        {
            // Closing happens in finally, so the connection is released whether the deletes
            // succeed or fail.
            if (objConnection != null)
                objConnection.Close();
        }
    }

    /// <summary>
    /// Reports whether the given computer already has a service port with the given number; on a
    /// match it redirects to ResourceAlreadyExist.aspx.
    /// </summary>
    protected bool FindPortResource(String id, String number)
    {
        SqlCommand command = new SqlCommand("" +
            "SELECT SK_SvcPortList.SvcPortNumber " +
                "FROM SK_SvcPortList " +
                    "INNER JOIN SK_CompsAndSvcPorts ON SK_SvcPortList.SvcPortID = SK_CompsAndSvcPorts.SvcPortID " +
                "WHERE SK_CompsAndSvcPorts.CompID = @id " +
                    "AND SK_SvcPortList.SvcPortNumber = @port");

        command.Parameters.AddWithValue("@id", id);
        command.Parameters.AddWithValue("@port", number);
        // The query returns the matching SvcPortNumber value, and a result above zero counts as an
        // existing port.
        int result = Tools.ExecuteScalar(command);
        // The one-argument Response.Redirect ends the response, so a match stops the request here.
        if (result > 0)
            Response.Redirect("ResourceAlreadyExist.aspx");

        return result > 0;
    }

    /// <summary>
    /// Creates a service port for the computer selected in DropDownList_Computers3. It finds the
    /// computer ID, stops on a duplicate number, and then writes the port and its link row as one
    /// transaction.
    /// </summary>
    protected void Button_NewResource_Click(object sender, EventArgs e)
    {
        String CompID = "";
        Button Button_NewSvcPort = (Button)sender;
        SqlCommand sqlCommand_CreateSvcPort = new SqlCommand();
        SqlCommand sqlCommand_CreateCompSvcPort = new SqlCommand();
        // The computer is identified by the selected item's text, and the ID comes back in CompID
        // through ref.
        Tools.GetCompIdByName(DropDownList_Computers3.SelectedItem.Text, ref CompID);

        if (FindPortResource(CompID, TextBox_SvcPort.Text))
        {
            return;
        }

        //создаем новый порт
        sqlCommand_CreateSvcPort.CommandText = "INSERT INTO SK_SvcPortList " +
            "(SvcPortNumber, SvcPortLevelID, SvcPortDescription) " +
            "VALUES(@port, @level, @descr)\n SELECT SCOPE_IDENTITY()";

        sqlCommand_CreateSvcPort.Parameters.AddWithValue("@port", TextBox_SvcPort.Text);
        // A level value that is not an int makes Convert.ToInt32 throw here, before any database
        // work starts.
        sqlCommand_CreateSvcPort.Parameters.AddWithValue("@level", Convert.ToInt32(DropDownList_SvcPortLevelList.SelectedValue));
        sqlCommand_CreateSvcPort.Parameters.AddWithValue("@descr", TextBox_SvcPortDescription.Text);

        SqlConnection objConnection = null;
        SqlTransaction objTrans = null;
        try
        {
            //создаем порт и получаем ID созданного ресурса
            int PortID = Tools.ExecuteScalar(sqlCommand_CreateSvcPort, ref objConnection, ref objTrans);
            // The insert's batch ends with SELECT SCOPE_IDENTITY(), so PortID is the identity of
            // the new row. A zero is raised as an exception, which rolls back the insert in the
            // catch.
            if (PortID == 0)
                throw new Exception("InfoShareID == 0");

             //создаем связь компьютер - порт как зависимую сущность в табл. SK_CompsAndSvcPorts
            //в ней указываем ID создания ресурса и ID компьютера
            sqlCommand_CreateCompSvcPort.CommandText = "INSERT INTO SK_CompsAndSvcPorts " +
                "(SvcPortID, CompID) " +
                "VALUES(@portID, @compID)";
            // The new port ID and the looked-up computer ID form the link row. It shares the
            // transaction, so if it fails, the port insert is undone too.
            sqlCommand_CreateCompSvcPort.Parameters.AddWithValue("@portID", PortID);
            sqlCommand_CreateCompSvcPort.Parameters.AddWithValue("@compID", CompID);
            Tools.ExecuteNonQuery(sqlCommand_CreateCompSvcPort, ref objConnection, ref objTrans);
            objTrans.Commit(); //фиксируем транзакцию
            // After commit the reference is cleared, so a DataBind failure does not lead the catch
            // to roll back a committed transaction.
            objTrans = null;

            GridView_SvcPort.DataBind();
        }
        catch (Exception ex)
        {
            // Rollback is attempted only while a transaction is still held; the rethrown exception
            // carries the message alone.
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
    /// For each bound row, the first control in cells 5 and 6 is visible only to holders of
    /// SvcPortCommonWrite.
    /// </summary>
    protected void GridView_SvcPort_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header and other rows without a data item return early.
        if (e.Row.DataItem == null)
            return;
        // The count check keeps Controls[0] from being read when a cell holds no controls.
        if (e.Row.Cells[5].Controls.Count > 0)//EditRow
        {
            e.Row.Cells[5].Controls[0].Visible = Tools.CheckAccessRight((int)AccessRight.SvcPortCommonWrite, (ArrayList)Session["AccessRightList"]);
        }

        if (e.Row.Cells[6].Controls.Count > 0)//DeleteRow
        {
            e.Row.Cells[6].Controls[0].Visible = Tools.CheckAccessRight((int)AccessRight.SvcPortCommonWrite, (ArrayList)Session["AccessRightList"]);
        }
    }
    /// <summary>
    /// Stores a valid typed page size in session and applies it at once, so later loads keep it.
    /// </summary>
    protected void Button_ApplySvcPortPageSize_Click(object sender, EventArgs e)
    {
        int SvcPortPageSize;
        // A failed parse leaves 0. For example, "x" or "-3" are ignored, while "30" sets 30 rows
        // per page.
        int.TryParse(TextBox_SvcPortPageSize.Text, out SvcPortPageSize);
        if (SvcPortPageSize > 0)
        {
            Session["SvcPortPageSize"] = SvcPortPageSize;
            GridView_SvcPort.PageSize = SvcPortPageSize;
            GridView_SvcPort.DataBind();
        }
    }
}
