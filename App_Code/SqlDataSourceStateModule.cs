using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// Host glue for Mono's SqlDataSource, where it differs from the framework that the pages were written for:
/// - its SqlDataSourceView.LoadViewState restores saved parameter collections into fields that are created
///   only when a collection is first read, and fails (NullReferenceException) on a postback of a page whose
///   code adds select parameters; where it does load them, the change rebinds the page's grids from their
///   first command before their rows come back from view state. The pages set their commands and
///   parameters on every request, so the data sources keep no view state;
/// - it runs a select with no command (set later, in PreRender) and fails, where the framework selects
///   nothing and binds again once the command is set: such a select is cancelled.
/// </summary>
public class SqlDataSourceStateModule : IHttpModule
{
    /// <summary>
    /// PreRequestHandlerExecute is the first point where the page handler is known and the page has
    /// not yet run. InitComplete follows the creation of the markup's controls and comes before
    /// their view state loads, so turning view state off there still applies on a postback.
    /// </summary>
    public void Init(HttpApplication application)
    {
        application.PreRequestHandlerExecute += delegate
        {
            Page page = application.Context.Handler as Page;
            if (page != null)
                page.InitComplete += delegate { PrepareDataSources(page); };
        };
    }

    private static void PrepareDataSources(Control control)
    {
        SqlDataSource source = control as SqlDataSource;
        if (source != null)
        {
            source.EnableViewState = false;
            // Attached once per data source for each request, because each request gets a new page
            // instance.
            source.Selecting += CancelSelectWithoutCommand;
        }
        // HasControls and a data-bound control's rows: reading Controls would create a grid's rows before
        // they come back from view state
        if (control.HasControls() && !(control is DataBoundControl))
            foreach (Control child in control.Controls)
                PrepareDataSources(child);
    }

    private static void CancelSelectWithoutCommand(object sender, SqlDataSourceSelectingEventArgs e)
    {
        // A null or empty command is cancelled, so the grid binds no rows until the command is set
        // and it binds again.
        if (String.IsNullOrEmpty(e.Command.CommandText))
            e.Cancel = true;
    }

    public void Dispose()
    {
    }
}
