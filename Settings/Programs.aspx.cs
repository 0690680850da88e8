/*
 * Code-behind for a settings page that keeps two lists of program file names in the tables
 * SK_NetProgramFileList and SK_SvcProgramFileList. Page_Load first sends visitors without an admin
 * session to the login page, then gates the add buttons on access right 10. Each add handler
 * inserts a name only when a count query finds no identical entry, then rebinds its grid. The grid
 * row handlers delete or update rows by the ID in each row's first cell, and row binding shows the
 * cells 2 and 3 controls only to admins holding access right 8.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Data.SqlClient;

public partial class Settings_Programs : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Both session values must be present, because later code casts AccessRightList and reads
        // AdminName. Response.Redirect ends the response by default, so nothing below runs for
        // such a visitor.
        if (Session["AdminID"] == null || Session["AccessRightList"] == null)
        {
            // Stores the page to return to after login.
            Session["RequestPage"] = "Settings/Default.aspx";
            Response.Redirect("../Default.aspx");
        }

        // One access check sets both add buttons, so a user can add to both lists or to neither.
        Button_AddNetProgramFile.Enabled = Button_AddSvcProgramFile.Enabled = Tools.CheckAccessRight(10, (System.Collections.ArrayList)Session["AccessRightList"]);

        Label Breadcrumb = (Label)Master.FindControl("Breadcrumb");
        Breadcrumb.Text = String.Format(Resources.StrResources.BreadcrumbProgramList, Session["AdminName"]);
    }

    protected void Button_AddNetProgramFile_Click(object sender, EventArgs e)
    {
        SqlCommand MySelectCommand1 = new SqlCommand("SELECT COUNT(*) FROM SK_NetProgramFileList WHERE NetProgramFile = @NetProgramFile");
        MySelectCommand1.Parameters.AddWithValue("@NetProgramFile", TextBox_NetProgramFile.Text);
        // The count works as a duplicate check: adding a name that already exists yields 1, which
        // shows the exists message and skips the insert.
        int RowCount = Tools.ExecuteScalar(MySelectCommand1);
        if (RowCount == 0)
        {
            SqlCommand MyInsertCommand = new SqlCommand("INSERT INTO SK_NetProgramFileList (NetProgramFile) VALUES(@NetProgramFile)");
            MyInsertCommand.Parameters.AddWithValue("@NetProgramFile", TextBox_NetProgramFile.Text);
            Tools.ExecuteNonQuery(MyInsertCommand);
            // Rebinds the grid so the new row appears in this same postback.
            GridView_NetProgramFileList.DataBind();
            LabelStatusNet.Text = "";
        }
        else
        {
            LabelStatusNet.Text = Resources.StrResources.SubStringExist;
        }
    }

    protected void Button_AddSvcProgramFile_Click(object sender, EventArgs e)
    {
        SqlCommand MySelectCommand1 = new SqlCommand("SELECT COUNT(*) FROM SK_SvcProgramFileList WHERE SvcProgramFile = @SvcProgramFile");
        MySelectCommand1.Parameters.AddWithValue("@SvcProgramFile", TextBox_SvcProgramFile.Text);
        // Same duplicate check as the other list, run against its own table.
        int RowCount = Tools.ExecuteScalar(MySelectCommand1);
        if (RowCount == 0)
        {
            SqlCommand MyInsertCommand = new SqlCommand("INSERT INTO SK_SvcProgramFileList (SvcProgramFile) VALUES(@SvcProgramFile)");
            MyInsertCommand.Parameters.AddWithValue("@SvcProgramFile", TextBox_SvcProgramFile.Text);
            Tools.ExecuteNonQuery(MyInsertCommand);
            GridView_SvcProgramFileList.DataBind();
            LabelStatusSvc.Text = "";
        }
        else
        {
            LabelStatusSvc.Text = Resources.StrResources.SubStringExist;
        }
    }

    protected void GridView_NetProgramFileList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // Takes the row ID from the text of the first cell, so the grid's column 0 must display
        // the ID field.
        string id = GridView_NetProgramFileList.Rows[e.RowIndex].Cells[0].Text;

        SqlCommand MyDeleteCommand = new SqlCommand("DELETE FROM SK_NetProgramFileList WHERE (NetProgramFileID = @id)");
        MyDeleteCommand.Parameters.AddWithValue("@id", id);
        Tools.ExecuteNonQuery(MyDeleteCommand);
    }

    protected void GridView_SvcProgramFileList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string id = GridView_SvcProgramFileList.Rows[e.RowIndex].Cells[0].Text;

        SqlCommand MyDeleteCommand = new SqlCommand("DELETE FROM SK_SvcProgramFileList WHERE (SvcProgramFileID = @id)");
        MyDeleteCommand.Parameters.AddWithValue("@id", id);
        Tools.ExecuteNonQuery(MyDeleteCommand);
    }

    protected void GridView_NetProgramFileList_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string id = GridView_NetProgramFileList.Rows[e.RowIndex].Cells[0].Text;
        // The edited value comes from the template TextBox inside cell 1 of the row being edited.
        TextBox TB = (TextBox)GridView_NetProgramFileList.Rows[e.RowIndex].Cells[1].FindControl("TextBox_NetProgramFile");

        SqlCommand MyUpdateCommand = new SqlCommand("UPDATE SK_NetProgramFileList SET NetProgramFile = @NetProgramFile WHERE (NetProgramFileID = @id)");
        MyUpdateCommand.Parameters.AddWithValue("@NetProgramFile", TB.Text);
        MyUpdateCommand.Parameters.AddWithValue("@id", id);
        Tools.ExecuteNonQuery(MyUpdateCommand);
    }

    protected void GridView_SvcProgramFileList_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string id = GridView_SvcProgramFileList.Rows[e.RowIndex].Cells[0].Text;
        // Cell 0 supplies the ID and cell 1 holds the edit TextBox, matching the other grid's
        // layout.
        TextBox TB = (TextBox)GridView_SvcProgramFileList.Rows[e.RowIndex].Cells[1].FindControl("TextBox_SvcProgramFile");

        SqlCommand MyUpdateCommand = new SqlCommand("UPDATE SK_SvcProgramFileList SET SvcProgramFile = @SvcProgramFile WHERE (SvcProgramFileID = @id)");
        MyUpdateCommand.Parameters.AddWithValue("@SvcProgramFile", TB.Text);
        MyUpdateCommand.Parameters.AddWithValue("@id", id);
        Tools.ExecuteNonQuery(MyUpdateCommand);
    }

    protected void GridView_ProgramFileList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        RowDataBound(e);
    }

    protected void RowDataBound(GridViewRowEventArgs e)
    {
        // The count check skips rows whose cell has no controls, avoiding an out-of-range index on
        // Controls[0].
        if (e.Row.Cells[2].Controls.Count > 0)
        {
            // Only users holding access right 8 see the first control in cells 2 and 3.
            e.Row.Cells[2].Controls[0].Visible = Tools.CheckAccessRight(8, (System.Collections.ArrayList)Session["AccessRightList"]);
        }
        if (e.Row.Cells[3].Controls.Count > 0)
        {
            e.Row.Cells[3].Controls[0].Visible = Tools.CheckAccessRight(8, (System.Collections.ArrayList)Session["AccessRightList"]);
        }
    }
}
