// The controls that the compiled page ASP.resource_infoports_aspx assigns.
public partial class Resource_InfoPorts : System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.WebControls.MultiView MultiView1;
    protected global::System.Web.UI.WebControls.View View4;
    protected global::System.Web.UI.WebControls.CheckBox CheckBox_ShowServersOnly;
    protected global::System.Web.UI.WebControls.Literal Literal1;
    protected global::System.Web.UI.WebControls.Literal Literal5;
    protected global::System.Web.UI.WebControls.Literal Literal6;
    protected global::System.Web.UI.WebControls.Literal Literal11;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList_Computers2;
    protected global::System.Web.UI.WebControls.TextBox TextBox_InfoPort;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList_InfoPortLevelList;
    protected global::System.Web.UI.WebControls.TextBox TextBox_InfoPortDescription;
    protected global::System.Web.UI.WebControls.Button NewInfoPortButton;
    protected global::System.Web.UI.WebControls.Label Label4;
    protected global::System.Web.UI.WebControls.TextBox TextBoxInfoPortPageSize;
    protected global::System.Web.UI.WebControls.Button ButtonApplyInfoPortPageSize;
    protected global::System.Web.UI.WebControls.GridView GridViewInfoPort;
    protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource_InfoPortList;
    protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource_LevelList;
    protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource_ComputerList;
    protected global::System.Web.UI.WebControls.View View5;
    protected global::System.Web.UI.WebControls.Label Label12;
}
