/*
 * Forwards the shared-folders page's button, checkbox, dropdown and grid events to the page's own
 * helper methods, handing GridView_InfoShare along when a row is deleted or updated. Header rows
 * are moved into the table's header section, and data rows are colored by their numeric Type
 * value.
 */
namespace ASP
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Data.OleDb;
    using System.Data;

    public partial class Resource_SharedFolders : System.Web.UI.Page
    {
        protected void Button_ApplyInfoSharePageSize_Click(object sender, EventArgs e)
        {
            ApplyInfoSharePageSize();
        }

        protected void Button_NewResource_Click(object sender, EventArgs e)
        {
            InsertInfoShare();
        }

        protected void GridView_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header) // Determine whether the row is the header row.
            {
                e.Row.TableSection = TableRowSection.TableHeader; // Set TableSection property to TableHeader for the header row.
            }
        }

        protected void GridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            DeleteInfoShare(e, GridView_InfoShare);
        }

        protected void GridView_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            UpdateInfoShare(e, GridView_InfoShare);
        }

        protected void GridView_InfoShare_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Matching the lowercased enum name "datarow" lets only data rows through; header,
            // footer and pager rows carry no DataItem to cast.
            if (e.Row.RowType.ToString().ToLower().CompareTo("datarow") == 0)
            {
                ExecGridView_InfoShare_RowDataBound(this, e);
            }
        }

        protected void CheckBox_ShowServersOnly_CheckedChanged(object sender, EventArgs e)
        {
            // This calls the parameterless overload of the same name, not this handler again, so
            // it does not recurse.
            CheckBox_ShowServersOnly_CheckedChanged();
        }

        protected void CheckBox_ShowHiddenShares_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox_ShowHiddenShares_CheckedChanged();
        }

        protected void DropDownList_Computers1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList_Computers1_SelectedIndexChanged();
        }

        public void ExecGridView_InfoShare_RowDataBound(IHttpHandler sender, GridViewRowEventArgs e)
        {
            // Rows whose source table has no Type column keep their default color.
            if (((DataRowView)(e.Row.DataItem)).DataView.Table.Columns.Contains("Type"))
            {
                // int.Parse throws if Type is empty or not an integer, so the column must hold
                // whole numbers.
                int i = int.Parse(((DataRowView)(e.Row.DataItem))["Type"].ToString());
                if (i == 0)
                {
                    e.Row.BackColor = System.Drawing.Color.FromArgb(144, 255, 255);
                }
                else if (i == 1)
                {
                    e.Row.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    // Any other value, such as 2 or -1, turns the row lime and blanks the text of
                    // its third cell (index 2).
                    e.Row.BackColor = System.Drawing.Color.Lime;
                    if (e.Row.Cells.GetType().IsAssignableFrom(typeof(System.Web.UI.WebControls.TableCellCollection)))
                    {
                        ((System.Web.UI.WebControls.TableCellCollection)e.Row.Cells)[2].Text = "";
                    }
                }
            }
        }
    }
}
