// The controls of IncFslNoList.aspx, as the page's designer file declares them.
public partial class Settings_IncFslNoList
{
    protected global::System.Web.UI.WebControls.Label Label4;
    protected global::System.Web.UI.WebControls.Label LabelComment;
    protected global::System.Web.UI.WebControls.TextBox TextBox_SubStringNo;
    protected global::System.Web.UI.WebControls.Button Button_AddSubStringNo;
    protected global::System.Web.UI.WebControls.Label LabelStatus1;
    protected global::System.Web.UI.WebControls.GridView GridView_SubStringNo;
    protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource_SubStringNo;
}
