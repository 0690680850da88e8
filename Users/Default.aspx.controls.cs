// The controls that the compiled page ASP.users_default_aspx (users_default_aspx.cs) assigns.
public partial class Users_Default : System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Each field is assigned by the compiled page named above once it builds its control tree, so
    /// the field is null before that. A field only gets assigned if a control with the same id
    /// exists in the markup.
    /// </summary>
    protected global::System.Web.UI.WebControls.MultiView MultiView1;
    protected global::System.Web.UI.WebControls.View View1;
    protected global::System.Web.UI.WebControls.Label LabelFilter;
    protected global::System.Web.UI.WebControls.TextBox TextBox_NameFilter;
    protected global::System.Web.UI.WebControls.Label Label6;
    protected global::System.Web.UI.WebControls.TextBox TextBox_PathFilter;
    protected global::System.Web.UI.WebControls.Label LabelPageSize;
    protected global::System.Web.UI.WebControls.TextBox TextBox_PageSize;
    protected global::System.Web.UI.WebControls.Label Label5;
    protected global::System.Web.UI.WebControls.CheckBox CheckBox_ShowDisabledUsers;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList_Task;
    /// <summary>
    /// SqlDataSource_UTaskList is declared right after DropDownList_Task and
    /// SqlDataSource_UTmplList right after GridView_UserList. The markup, not these fields, sets
    /// which control reads which source.
    /// </summary>
    protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource_UTaskList;
    protected global::System.Web.UI.WebControls.Button Button_RunTask;
    protected global::System.Web.UI.WebControls.Button Button_Report;
    protected global::System.Web.UI.WebControls.GridView GridView_UserList;
    protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource_UTmplList;
    protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource_UserList;
    protected global::System.Web.UI.WebControls.View View2;
    /// <summary>
    /// TextBox_Report is declared after View2 and before View3, apart from the filter, task and
    /// grid controls declared after View1.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox TextBox_Report;
    protected global::System.Web.UI.WebControls.View View3;
    protected global::System.Web.UI.WebControls.Label Label2;
}
