/*
 * Code-behind for a settings page that maintains the SK_IncFslYesList table of substrings through
 * a grid, a text box and an Add button. Page_Load sends visitors without an admin session back to
 * the site root. It then sets the breadcrumb and enables adding only for users with access right
 * 10. Add, update and delete each run their own parameterized SQL through Tools. The grid's
 * row-bound hook hides the Edit and Delete buttons from users who lack right 8.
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
using System.Resources;

public class Settings_IncFslYesList : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected TextBox TextBox_SubStringYes;
    protected Button Button_AddSubStringYes;
    protected Label LabelStatus2;
    protected GridView GridView_SubStringYesList;
    protected SqlDataSource SqlDataSource_SubStringYes;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Both session keys are required because the access list is cast and checked below.
        // Response.Redirect with one argument ends the response, so the lines after it do not run
        // for such visitors.
        if (Session["AdminID"] == null || Session["AccessRightList"] == null)
        {
            Session["RequestPage"] = "Settings/Default.aspx";
            Response.Redirect("../Default.aspx");
        }

        ((Label)Master.FindControl("Breadcrumb")).Text = string.Format(Resources.StrResources.BreadcrumbIncFslYes, Session["AdminName"]);

        Button_AddSubStringYes.Enabled = Tools.CheckAccessRight(10, (ArrayList)Session["AccessRightList"]);
    }

    protected void Button_AddSubStringYes_Click(object sender, EventArgs e)
    {
        // Duplicate check: the insert runs only when no row already holds exactly this text.
        // Otherwise the status label shows the localized message and nothing is written. An empty
        // text box is checked and inserted like any other value.
        SqlCommand myCommand = new SqlCommand("SELECT COUNT(*) FROM SK_IncFslYesList WHERE SubStringYes = @SubStringYes");        
        myCommand.Parameters.AddWithValue("@SubStringYes", this.TextBox_SubStringYes.Text);
        int count = Tools.ExecuteScalar(myCommand);
        if (count == 0)
        {
            myCommand = new SqlCommand("INSERT INTO SK_IncFslYesList (SubStringYes) VALUES(@SubStringYes)");
            myCommand.Parameters.AddWithValue("@SubStringYes", this.TextBox_SubStringYes.Text);
            Tools.ExecuteNonQuery(myCommand);
            // Rebinding makes the grid read from its data source again, so the new row appears on
            // this same postback.
            GridView_SubStringYesList.DataBind();
            LabelStatus2.Text = "";
        }
        else
        {
            LabelStatus2.Text = Resources.StrResources.SubStringExist;
        }
    }

    protected void GridView_SubStringYesList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // Cell 0 holds the row's ID as rendered text.
        string id = GridView_SubStringYesList.Rows[e.RowIndex].Cells[0].Text;
        // The second condition leaves rows whose ID is not above '4' in place, so deleting one of
        // them changes nothing.
        SqlCommand myCommand = new SqlCommand("DELETE FROM SK_IncFslYesList WHERE (SubStrYesID = @id AND SubStrYesID > '4')");
        myCommand.Parameters.AddWithValue("@id", id);
        Tools.ExecuteNonQuery(myCommand);
    }

    protected void GridView_SubStringYesList_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string id = GridView_SubStringYesList.Rows[e.RowIndex].Cells[0].Text;
        // This local is the edit-mode box inside the row, found by ID within the row's naming
        // container. It hides the page field of the same name.
        TextBox TextBox_SubStringYes = (TextBox)GridView_SubStringYesList.Rows[e.RowIndex].Cells[1].FindControl("TextBox_SubStringYes");
        SqlCommand myCommand = new SqlCommand("UPDATE SK_IncFslYesList SET SubStringYes = @SubStringYes WHERE (SubStrYesID = @id AND SubStrYesID > '4')");
        myCommand.Parameters.AddWithValue("@SubStringYes", TextBox_SubStringYes.Text);
        myCommand.Parameters.AddWithValue("@id", id);
        Tools.ExecuteNonQuery(myCommand);
    }

    protected void GridView_SubStringYesList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        RowDataBound(e);
    }

    protected void RowDataBound(GridViewRowEventArgs e)
    {
       //for CommandButton field (edit)
        if (e.Row.Cells[2].Controls.Count > 0)
        {            
            // Cells 2 and 3 hold the Edit and Delete command buttons. Rows with no controls in
            // those cells are skipped. Both buttons depend on access right 8.
            e.Row.Cells[2].Controls[0].Visible = Tools.CheckAccessRight(8, (ArrayList)Session["AccessRightList"]);
        }

        //for CommandButton field (delete)
        if (e.Row.Cells[3].Controls.Count > 0)
        {
            e.Row.Cells[3].Controls[0].Visible = Tools.CheckAccessRight(8, (ArrayList)Session["AccessRightList"]);
        }
    }
}
