// The controls that the compiled page ASP.settings_incfslexcptyeslist_aspx assigns.
public partial class Settings_IncFslExcptYesList : System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.WebControls.Label Label5;
    protected global::System.Web.UI.WebControls.TextBox TextBox_SubStringExcptYes;
    protected global::System.Web.UI.WebControls.Button Button_AddSubStringExcptYes;
    protected global::System.Web.UI.WebControls.Label LabelStatus3;
    protected global::System.Web.UI.WebControls.GridView GridView_SubStringExcptYesList;
    protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource_SubStringExcptYes;
}
