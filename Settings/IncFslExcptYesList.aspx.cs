/*
 * Lets a signed-in administrator add, edit and delete the substrings stored in
 * SK_IncExcptFslYesList from a grid page. Page_Load sends visitors without AdminID or
 * AccessRightList in session to ../Default.aspx and enables the add button only for access right
 * 10. Adding inserts only when no row holds exactly the same text, while edits and deletes find
 * their row by the ID shown in the grid's first cell.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Data.SqlClient;

public partial class Settings_IncFslExcptYesList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Both session keys are required; RequestPage records Settings/Default.aspx as the page to
        // come back to.
        if (Session["AdminID"] == null || Session["AccessRightList"] == null)
        {
            Session["RequestPage"] = "Settings/Default.aspx";
            Response.Redirect("../Default.aspx");
        }

        Button_AddSubStringExcptYes.Enabled = Tools.CheckAccessRight(10, (ArrayList)Session["AccessRightList"]);
        
        // BreadCrumb
        Label label = (Label)Master.FindControl("Breadcrumb");
        label.Text = string.Format(Resources.StrResources.BreadcrumbIncFslExcptYes, Session["AdminName"]);
    }

    protected void Button_AddSubStringExcptYes_Click(object sender, EventArgs e)
    {
        SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM SK_IncExcptFslYesList WHERE SubStringExcptYes = @SubStringExcptYes");
        cmd.Parameters.AddWithValue("@SubStringExcptYes", this.TextBox_SubStringExcptYes.Text);
        // This counts rows whose text matches exactly, so a non-zero result means the substring is
        // already listed and nothing is inserted.
        int num = Tools.ExecuteScalar(cmd);

        if (num == 0)
        {
            cmd = new SqlCommand("INSERT INTO SK_IncExcptFslYesList (SubStringExcptYes) VALUES(@SubStringExcptYes)");
            cmd.Parameters.AddWithValue("@SubStringExcptYes", this.TextBox_SubStringExcptYes.Text);
            Tools.ExecuteNonQuery(cmd);
            // Rebinding shows the new row at once, and clearing the status removes any earlier
            // duplicate message.
            GridView_SubStringExcptYesList.DataBind();
            LabelStatus3.Text = "";
        }
        else
        {
            LabelStatus3.Text = Resources.StrResources.SubStringExist;
        }
    }

    protected void GridView_SubStringExcptYesList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The ID is the text of the row's first cell, so that column must keep showing
        // SubStrExcptYesID.
        string id = GridView_SubStringExcptYesList.Rows[e.RowIndex].Cells[0].Text;
        SqlCommand cmd = new SqlCommand("DELETE FROM SK_IncExcptFslYesList WHERE (SubStrExcptYesID = @id)");
        cmd.Parameters.AddWithValue("@id", id);
        Tools.ExecuteNonQuery(cmd);
    }

    protected void GridView_SubStringExcptYesList_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string id = GridView_SubStringExcptYesList.Rows[e.RowIndex].Cells[0].Text;
        // This local takes the new value from the TextBox_SubStringExcptYes inside the row's
        // second cell and hides the page's add box of the same name.
        TextBox TextBox_SubStringExcptYes = (TextBox)GridView_SubStringExcptYesList.Rows[e.RowIndex].Cells[1].FindControl("TextBox_SubStringExcptYes");
        SqlCommand cmd = new SqlCommand("UPDATE SK_IncExcptFslYesList SET SubStringExcptYes = @SubStringExcptYes WHERE (SubStrExcptYesID = @id)");
        cmd.Parameters.AddWithValue("@SubStringExcptYes", TextBox_SubStringExcptYes.Text);
        cmd.Parameters.AddWithValue("@id", id);
        Tools.ExecuteNonQuery(cmd);
    }

    protected void GridView_SubStringExcptYesList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        RowDataBound(e);
    }

    protected void RowDataBound(GridViewRowEventArgs e)
    {
        // Cells without controls are skipped, and the first control in cells 2 and 3 is visible
        // only when the session's rights include 8.
        if (e.Row.Cells[2].Controls.Count > 0)
        {
            e.Row.Cells[2].Controls[0].Visible = Tools.CheckAccessRight(8, (ArrayList)Session["AccessRightList"]);
        }

        if (e.Row.Cells[3].Controls.Count > 0)
        {
            e.Row.Cells[3].Controls[0].Visible = Tools.CheckAccessRight(8, (ArrayList)Session["AccessRightList"]);
        }
    }
}
