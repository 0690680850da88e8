using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Site : System.Web.UI.MasterPage
{
    protected HtmlHead Head1;
    protected Label Product;
    protected Label Breadcrumb;
    protected Literal Literal1;
    protected Literal Literal2;
    protected Literal Literal23;
    protected Literal Literal3;
    protected Literal Literal24;
    protected Literal Literal4;
    protected Literal Literal5;
    protected Literal Literal6;
    protected Literal Literal7;
    protected Literal Literal9;
    protected Literal Literal10;
    protected Literal Literal12;
    protected Literal Literal11;
    protected Literal Literal8;
    protected Literal Literal13;
    protected Literal Literal14;
    protected Literal Literal15;
    protected Literal Literal16;
    protected Literal Literal17;
    protected Literal Literal18;
    protected Literal Literal22;
    protected Literal Literal19;
    protected Literal Literal20;
    protected Literal Literal21;
    protected ContentPlaceHolder MainContent;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
