/// <summary>
/// Drives an admin sign-in page: each load sets the session language from the UI culture and shows
/// the signed-in view only when both AdminID and AccessRightList are in session. Logon checks the
/// typed name and password against SK_AdminList and stores AdminID and AdminName. The login click
/// then loads the access-right list and may redirect to a saved page. Logout clears those session
/// keys.
/// </summary>
public class _Default : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.TextBox TextBoxUserName;
    protected System.Web.UI.WebControls.Label Label2;
    protected System.Web.UI.WebControls.TextBox TextBoxPassword;
    protected System.Web.UI.WebControls.Button ButtonLogin;
    protected System.Web.UI.WebControls.Label LabelStatus;
    protected System.Web.UI.WebControls.View View1;
    protected System.Web.UI.WebControls.Button ButtonLogout;
    protected System.Web.UI.WebControls.View View2;
    protected System.Web.UI.WebControls.MultiView MultiView1;
    
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
    
    protected void Page_Load(object sender, System.EventArgs e){    
        System.Web.UI.WebControls.Label breadcrumb = ((System.Web.UI.WebControls.Label)(Master.FindControl("Breadcrumb")));
        // Runs on every request, so Session["Language"] follows the current UI culture rather than
        // keeping an earlier choice.
        if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "ru") {
            Session["Language"] = "RU";
        } else {
            Session["Language"] = "EN";
        }
        // Both keys are needed: Logon alone sets AdminID, and the page counts as signed in only
        // after ButtonLogin_Click also stores AccessRightList.
        if ((Session["AdminID"] != null) && (Session["AccessRightList"] != null)) {
            MultiView1.ActiveViewIndex = 1;
            breadcrumb.Text = string.Format("{0}: {1}", System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(Session["AdminName"])), Resources.StrResources.Main);
        } else {
            MultiView1.ActiveViewIndex = 0;
            breadcrumb.Text = Resources.StrResources.Main;
        }
    }
    
    protected void Logon() {
        string ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings[@"skConnectionString"].ConnectionString;
        string SQLQueryText = @"SELECT * FROM SK_AdminList WHERE AdminName = @AdminName";
        System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(ConnectionString);
        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(SQLQueryText);
        cmd.Parameters.AddWithValue("@AdminName", TextBoxUserName.Text);
        con.Open();
        try {
            cmd.Connection = con;
            System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader();
            // An unknown name and a wrong password throw the same message, so the status label
            // reads the same in both cases.
            if (reader.Read() == false) {
                throw new System.Exception("name or password incorrect");
            }
            byte[] AdminPasswdSalt = ((byte[])(reader["AdminPasswdSalt"]));
            byte[] AdminPasswdHash = ((byte[])(reader["AdminPasswdHash"]));
            // A row with an empty salt accepts an empty typed password; any other case is decided
            // by Tools.Verify against the stored salt and hash.
            if (((TextBoxPassword.Text == "") && (AdminPasswdSalt.Length == 0)) 
                        || (Tools.Verify(TextBoxPassword.Text, AdminPasswdSalt, AdminPasswdHash) == true)) {
                // Session keys are written only on success; every failure leaves by an exception
                // before this point.
                Session["AdminID"] = reader["AdminID"];
                Session["AdminName"] = TextBoxUserName.Text;
            } else {
                throw new System.Exception("name or password incorrect");
            }
            reader.Close();
        } finally {
            con.Close();
        }
    }
    
    protected void ButtonLogin_Click(object sender, System.EventArgs e){
        System.Collections.ArrayList accessRightIDlist = new System.Collections.ArrayList();
        try {
            Logon();
        } catch (System.Exception ex) {
            LabelStatus.Text = ex.Message;
            return;
        }
        // Page_Load ran before this handler with no AdminID, so the breadcrumb keeps its plain
        // text until the next request.
        Tools.UpdateAccessRightID(Session["AdminID"].ToString(), ref accessRightIDlist);
        Session["AccessRightList"] = accessRightIDlist;
        MultiView1.ActiveViewIndex = 1;
        if (Session["RequestPage"] != null) {
            string requestPage = System.Convert.ToString(Session["RequestPage"]);
            // Cleared before redirecting so the saved page is used for one login only.
            Session["RequestPage"] = null;
            Response.Redirect(requestPage);
        }
    }
    
    protected void ButtonLogout_Click(object sender, System.EventArgs e){
        System.Web.UI.WebControls.Label breadcrumb = ((System.Web.UI.WebControls.Label)(Master.FindControl("Breadcrumb")));
        breadcrumb.Text = Resources.StrResources.Main;
        // The chained assignment sets all three keys to null; the breadcrumb is reset above
        // because Page_Load already showed the admin name earlier in this request.
        Session["AdminID"] = Session["AdminName"] = Session["AccessRightList"] = null;
        MultiView1.ActiveViewIndex = 0;
    }
}
