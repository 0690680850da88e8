/*
 * Lets a signed-in administrator add, edit and delete the substrings in SK_IncFslNoList. Page_Load
 * sends visitors lacking AdminID or AccessRightList in session to ../Default.aspx and enables
 * adding only with access right 10. Adding checks for an exact duplicate before inserting. Edits
 * and deletes use the ID from the grid's first cell but also require SubStrNoID to compare above
 * '4', so rows failing that test are never changed from this page.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Settings_IncFslNoList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminID"] == null || Session["AccessRightList"] == null)
        {
            Session["RequestPage"] = "Settings/Default.aspx";
            Response.Redirect("../Default.aspx");
        }

        // The add button stays visible but cannot be clicked without right 10.
        Button_AddSubStringNo.Enabled = Tools.CheckAccessRight(10, (ArrayList)Session["AccessRightList"]);

        // BreadCrumb
        Label label = (Label)Master.FindControl("Breadcrumb");
        label.Text = string.Format(Resources.StrResources.BreadcrumbIncFslNo, Session["AdminName"]);
    }

    protected void Button_AddSubStringNo_Click(object sender, EventArgs e)
    {
        SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM SK_IncFslNoList WHERE SubStringNo = @SubStringNo");
        cmd.Parameters.AddWithValue("@SubStringNo", this.TextBox_SubStringNo.Text);
        // A count above zero means the exact text already exists, and only the status message is
        // set.
        int num = Tools.ExecuteScalar(cmd);

        if (num == 0)
        {
            cmd = new SqlCommand("INSERT INTO SK_IncFslNoList (SubStringNo) VALUES(@SubStringNo)");
            cmd.Parameters.AddWithValue("@SubStringNo", this.TextBox_SubStringNo.Text);
            Tools.ExecuteNonQuery(cmd);
            // Rebinding makes the inserted row appear in the grid straight away.
            GridView_SubStringNo.DataBind();
            LabelStatus1.Text = "";
        }
        else
        {
            LabelStatus1.Text = Resources.StrResources.SubStringExist;
        }
    }

    protected void GridView_SubStringNo_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string id = GridView_SubStringNo.Rows[e.RowIndex].Cells[0].Text;
        // When the ID does not compare above '4', the WHERE clause matches nothing and the delete
        // affects zero rows without an error.
        SqlCommand cmd = new SqlCommand("DELETE FROM SK_IncFslNoList WHERE (SubStrNoID = @id AND SubStrNoID > '4')");
        cmd.Parameters.AddWithValue("@id", id);
        Tools.ExecuteNonQuery(cmd);
    }

    protected void GridView_SubStringNo_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string id = GridView_SubStringNo.Rows[e.RowIndex].Cells[0].Text;
        TextBox TextBox_SubStringNo = (TextBox)GridView_SubStringNo.Rows[e.RowIndex].Cells[1].FindControl("TextBox_SubStringNo");
        // This has the same guard as the delete, so such rows keep their text even though the edit
        // is submitted.
        SqlCommand cmd = new SqlCommand("UPDATE SK_IncFslNoList SET SubStringNo = @SubStringNo WHERE (SubStrNoID = @id AND SubStrNoID > '4')");
        cmd.Parameters.AddWithValue("@SubStringNo", TextBox_SubStringNo.Text);
        cmd.Parameters.AddWithValue("@id", id);
        Tools.ExecuteNonQuery(cmd);
    }

    protected void GridView_SubStringNo_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        RowDataBound(e);
    }

    protected void RowDataBound(GridViewRowEventArgs e)
    {
        // Only the first control in cells 2 and 3 is shown or hidden, based on right 8; rows with
        // empty cells there are left alone.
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
