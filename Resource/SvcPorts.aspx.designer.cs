// The controls of SvcPorts.aspx.
public partial class Resource_SvcPorts
{
    protected global::System.Web.UI.WebControls.MultiView MultiView1;
    protected global::System.Web.UI.WebControls.View View4;
    protected global::System.Web.UI.WebControls.CheckBox CheckBox_ShowServersOnly;
    protected global::System.Web.UI.WebControls.Literal Literal1;
    protected global::System.Web.UI.WebControls.Literal Literal5;
    protected global::System.Web.UI.WebControls.Literal Literal6;
    protected global::System.Web.UI.WebControls.Literal Literal11;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList_Computers3;
    protected global::System.Web.UI.WebControls.TextBox TextBox_SvcPort;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList_SvcPortLevelList;
    protected global::System.Web.UI.WebControls.TextBox TextBox_SvcPortDescription;
    protected global::System.Web.UI.WebControls.Button Button_NewSvcPort;
    protected global::System.Web.UI.WebControls.Label Label4;
    protected global::System.Web.UI.WebControls.TextBox TextBox_SvcPortPageSize;
    protected global::System.Web.UI.WebControls.Button Button_ApplySvcPortPageSize;
    protected global::System.Web.UI.WebControls.GridView GridView_SvcPort;
    protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource_SvcPortList;
    protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource_LevelList;
    protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource_ComputerList;
    protected global::System.Web.UI.WebControls.View View5;
    protected global::System.Web.UI.WebControls.Label Label12;
}
