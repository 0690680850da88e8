// The controls of AddUser.aspx.
public partial class Users_AddUser
{
    protected global::System.Web.UI.WebControls.Label Label3;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.TextBox TextBoxUserName;
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.TextBox TextBoxUserSid;
    protected global::System.Web.UI.WebControls.Button ButtonAddNewUser;
    protected global::System.Web.UI.WebControls.Button ReturnButton;
    protected global::System.Web.UI.WebControls.Label LabelMessage;
}
