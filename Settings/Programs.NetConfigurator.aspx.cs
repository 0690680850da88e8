/*
 * Code-behind for a settings page that maintains two program-file lists, one entered as net files
 * and one as service files, through the stored procedure dbo.kadr_Programs selected by an @SelWhat
 * parameter. After a row is added, updated or deleted, TurnOnNetConfigurator or
 * TurnOffNetConfigurator re-reads the NetConfigList result set and, depending on whether it has
 * rows, sends two BlockEnableNetConfigurator calls, one for SFR_N and one for SFR_P. Errors from
 * those calls accumulate in Session["MSS"], while the add buttons report through their own status
 * labels. A row-binding handler colours the header and data cells of the grids.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using kadrHelper;

public partial class Settings_Programs : System.Web.UI.Page
{
    /// <summary>
    /// Single helper per page instance, shared by every database call below; each call passes an
    /// input SortedList and receives output parameters in a second SortedList.
    /// </summary>
    KdOper kdOper = new KdOper();

    /// <summary>
    /// Включение/отключение конфигуратора сетевых программ
    /// </summary>
    private void TurnOnNetConfigurator()
    { 
        // Задача: если данные в таблице SK_NetProgramFileList отсутствуют,
        // то в таблице SK_Block устанавливать признак DIS для SFR_P и для SFR_N подсистем (личная информация и предприятия).
        // В противном случае, очищать признак DIS.
        SortedList SLOutParam = new SortedList();
        // Keys are stored-procedure parameter names; SortedList.Add throws on a duplicate key, so
        // later changes to an existing key must use the indexer.
        SortedList SLInpParam = new SortedList();

        // Passed by ref, so each call below may replace this DataSet; the first query's rows are
        // no longer available after the update calls.
        DataSet DS = new DataSet();
        DateTime Dat1 = DateTime.Now;
        DateTime Dat2 = DateTime.Now;

        // Готовим список передаваемых параметров
        SLInpParam.Add("@SelWhat", "NetConfigList");

        // A nonzero Res means the call failed and its text is expected under "@MSS" in SLOutParam;
        // on failure nothing is changed.
        int Res = kdOper.kdOperExecDataSetSql1(SLInpParam, "dbo.kadr_Programs", "@RC", null, ref DS, ref SLOutParam);
        if (Res != 0)
        {
            // The separator is added only when a message already exists, so "A" followed by a new
            // message "B" becomes "A <br> B" rather than starting with a break.
            if (Session["MSS"] != null)
            {
                Session["MSS"] += " <br> ";
            }
            Session["MSS"] += (string)SLOutParam["@MSS"];
            return;
        }
        // Any missing DataSet, table or row set ends the method silently, without writing a
        // message.
        if (DS == null)
        {
            return;
        }
        if (DS.Tables.Count <= 0)
        {
            return;
        }
        if (DS.Tables[0] == null)
        {
            return;
        }
        int k1 = DS.Tables[0].Rows.Count;
        // Enabling proceeds only when the list has at least one row; an empty list leaves the
        // block flags untouched here and is handled by TurnOffNetConfigurator.
        if (k1 <= 0)
        {
            return;
        }

        // Сетевые конфигураторы определены, проставим соответствующие подсистемам признаки
        SLInpParam["@SelWhat"] = "BlockEnableNetConfigurator";
        // The key is created here with a string and replaced with a DateTime two steps later; a
        // second Add of the same key would throw.
        SLInpParam.Add("@Dat1", "01.01.2000");

                // Проставим признак DIS = NULL в соответствующих предложениях
        Dat1 = new DateTime(2000, 01, 01);
        // SFR_N receives 2000-01-01 and SFR_P receives 1995-01-01; TurnOffNetConfigurator passes
        // the same two dates the other way round.
        Dat2 = new DateTime(1995, 01, 01);

        SLInpParam["@Dat1"] = Dat1;
        SLInpParam["@DIS"] = "D0";
        SLInpParam["@SFR"] = "SFR_N";

        // The SFR_N result does not stop the SFR_P call: a failure here is only appended to
        // Session["MSS"], and the second update still runs.
        Res = kdOper.kdOperExecDataSetSql1(SLInpParam, "dbo.kadr_Programs", "@RC", null, ref DS, ref SLOutParam);

        if (Res != 0)
        {
            if (Session["MSS"] != null)
            {
                Session["MSS"] += " <br> ";
            }
            Session["MSS"] += (string)SLOutParam["@MSS"];
        }
        // Only @Dat1 and @SFR differ from the previous call; @SelWhat and @DIS carry over
        // unchanged in the same list.
        SLInpParam["@Dat1"] = Dat2;
        SLInpParam["@DIS"] = "D0";
        SLInpParam["@SFR"] = "SFR_P";

        Res = kdOper.kdOperExecDataSetSql1(SLInpParam, "dbo.kadr_Programs", "@RC", null, ref DS, ref SLOutParam);
        if (Res != 0)
        {
            if (Session["MSS"] != null)
            {
                Session["MSS"] += " <br> ";
            }
            Session["MSS"] += (string)SLOutParam["@MSS"];
        }
    }


    /// <summary>
    /// Выключение/отключение конфигуратора сетевых программ
    /// </summary>
    private void TurnOffNetConfigurator()
    {
        // Задача: если данные в таблице SK_NetProgramFileList отсуствуют,
        // то в таблице SK_Block устанавливать признак DIS для SFR_P и для SFR_N подсистем (личная информация и предприятия).
        // В противном случае, очищать признак DIS.
        SortedList SLOutParam = new SortedList();
        // Same parameter-list pattern as TurnOnNetConfigurator, but the condition and the flag
        // values are inverted.
        SortedList SLInpParam = new SortedList();

        DataSet DS = new DataSet();
        DateTime Dat1 = DateTime.Now;
        DateTime Dat2 = DateTime.Now;

        // Готовим список передаваемых параметров
        SLInpParam.Add("@SelWhat", "NetConfigList");

        // Queries the same NetConfigList result set that TurnOnNetConfigurator uses, so the two
        // methods decide from the same data.
        int Res = kdOper.kdOperExecDataSetSql1(SLInpParam, "dbo.kadr_Programs", "@RC", null, ref DS, ref SLOutParam);
        if (Res != 0)
        {
            if (Session["MSS"] != null)
            {
                Session["MSS"] += " <br> ";
            }
            Session["MSS"] += (string)SLOutParam["@MSS"];
            return;
        }
        if (DS == null)
        {
            return;
        }
        if (DS.Tables.Count <= 0)
        {
            return;
        }
        if (DS.Tables[0] == null)
        {
            return;
        }
        int k1 = DS.Tables[0].Rows.Count;
        // Acts only when the list is empty; if any row remains, the method returns and the flags
        // stay as they are.
        if (k1 > 0)
        {
            return;
        }

        // Сетевые конфигураторы отсутствуют, проставим подсистемам признак недоступности
        SLInpParam["@SelWhat"] = "BlockEnableNetConfigurator";
        SLInpParam.Add("@Dat1", "01.01.2000");

        // Проставим признак DIS в соответствующих предложениях
        Dat1 = new DateTime(1995, 01, 01);
        // Here SFR_N gets 1995-01-01 and SFR_P gets 2000-01-01, with @DIS set to "W0" instead of
        // "D0".
        Dat2 = new DateTime(2000, 01, 01);

        SLInpParam["@Dat1"] = Dat1;
        SLInpParam["@DIS"] = "W0";
        SLInpParam["@SFR"] = "SFR_N";

        // As in the enabling method, a failure is appended to Session["MSS"] but the SFR_P call
        // below still runs.
        Res = kdOper.kdOperExecDataSetSql1(SLInpParam, "dbo.kadr_Programs", "@RC", null, ref DS, ref SLOutParam);
        if (Res != 0)
        {
            if (Session["MSS"] != null)
            {
                Session["MSS"] += " <br> ";
            }
            Session["MSS"] += (string)SLOutParam["@MSS"];
        }
        SLInpParam["@Dat1"] = Dat2;
        SLInpParam["@DIS"] = "W0";
        SLInpParam["@SFR"] = "SFR_P";

        Res = kdOper.kdOperExecDataSetSql1(SLInpParam, "dbo.kadr_Programs", "@RC", null, ref DS, ref SLOutParam);
        if (Res != 0)
        {
            if (Session["MSS"] != null)
            {
                Session["MSS"] += " <br> ";
            }
            Session["MSS"] += (string)SLOutParam["@MSS"];
        }
    }

    /// <summary>
    /// RowDeleted fires after the row is removed, so the emptiness check sees the list without it.
    /// </summary>
    protected void GridView_NetProgramFileList_RowDeleted(object sender, GridViewDeletedEventArgs e)
    {
        TurnOffNetConfigurator();
    }


    /// <summary>
    /// RowUpdating fires before the edited values are saved; TurnOnNetConfigurator acts only if the
    /// list already has rows.
    /// </summary>
    protected void GridView_NetProgramFileList_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        TurnOnNetConfigurator();
    }


    /// <summary>
    /// The service grid uses the same handlers, so a change in either grid re-evaluates the
    /// NetConfigList result set.
    /// </summary>
    protected void GridView_SvcProgramFileList_RowDeleted(object sender, GridViewDeletedEventArgs e)
    {
        TurnOffNetConfigurator();
    }


    protected void GridView_SvcProgramFileList_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        TurnOnNetConfigurator();
    }


    protected void Button_AddNetProgramFile_Click(object sender, EventArgs e)
    {        
        // Новая запись в таблице настроек
        string str0 = TextBox_NetProgramFile.Text;
        // Null or empty input stops here before any database call; whitespace-only text is not
        // rejected.
        if (string.IsNullOrEmpty(str0))
        {
            LabelStatusNet.Text = "Пустое значение";
            return;
        }

        // Принятие параметров
        SortedList SLInpParam = new SortedList();
        SortedList SLOutParam = new SortedList();
        DataSet DS = new DataSet();
        DataRow DR;

        SLInpParam.Add("@NetProgramFile", str0);
        SLInpParam.Add("@SelWhat", "InsertProgramFile");

        // Invoked by the name without the "dbo." prefix used in the toggle methods; any nonzero
        // Res, empty DataSet or missing first row is reported with the same generic message.
        int Res = kdOper.kdOperExecDataSetSql1(SLInpParam, "kadr_Programs", "@RC", null, ref DS, ref SLOutParam);
        if (Res != 0)
        {
            LabelStatusNet.Text = "Ошибка выполнения операции";
            return;
        }

        // Проверим SQL-резалт
        if (DS == null)
        {
            LabelStatusNet.Text = "Ошибка выполнения операции";
            return;
        }
        if (DS.Tables.Count <= 0)
        {
            LabelStatusNet.Text = "Ошибка выполнения операции";
            return;
        }
        if (DS.Tables[0] == null)
        {
            LabelStatusNet.Text = "Ошибка выполнения операции";
            return;
        }
        if (DS.Tables[0].Rows.Count <= 0)
        {
            LabelStatusNet.Text = "Ошибка выполнения операции";
            return;
        }

        DR = DS.Tables[0].Rows[0];
        // The procedure reports a rejected insert through a non-null error_code column in the
        // first row; its value is shown directly as the status text and must be a string for the
        // cast to succeed.
        if (!(DR["error_code"] is DBNull))
        {
            LabelStatusNet.Text = (string)DR["error_code"];
            return;
        }

        LabelStatusNet.Text = "Значение добавлено";
        // Runs only after a successful insert, so the list has at least one entry when the rows
        // are counted.
        TurnOnNetConfigurator();
    }


    /// <summary>
    /// Mirrors Button_AddNetProgramFile_Click, differing only in the input box, the status label
    /// and the parameter name.
    /// </summary>
    protected void Button_AddSvcProgramFile_Click(object sender, EventArgs e)
    {
        // Новая запись в таблице настроек
        string str0 = TextBox_SvcProgramFile.Text;
        if (string.IsNullOrEmpty(str0))
        {
            LabelStatusSvc.Text = "Пустое значение";
            return;
        }

        // Принятие параметров
        SortedList SLInpParam = new SortedList();
        SortedList SLOutParam = new SortedList();
        DataSet DS = new DataSet();
        DataRow DR;

        // The same InsertProgramFile operation is selected; only the parameter name
        // @SvcProgramFile tells the procedure which list the value belongs to.
        SLInpParam.Add("@SvcProgramFile", str0);
        SLInpParam.Add("@SelWhat", "InsertProgramFile");

        int Res = kdOper.kdOperExecDataSetSql1(SLInpParam, "kadr_Programs", "@RC", null, ref DS, ref SLOutParam);
        if (Res != 0)
        {
            LabelStatusSvc.Text = "Ошибка выполнения операции";
            return;
        }

        // Проверим SQL-резалт
        if (DS == null)
        {
            LabelStatusSvc.Text = "Ошибка выполнения операции";
            return;
        }
        if (DS.Tables.Count <= 0)
        {
            LabelStatusSvc.Text = "Ошибка выполнения операции";
            return;
        }
        if (DS.Tables[0] == null)
        {
            LabelStatusSvc.Text = "Ошибка выполнения операции";
            return;
        }
        if (DS.Tables[0].Rows.Count <= 0)
        {
            LabelStatusSvc.Text = "Ошибка выполнения операции";
            return;
        }

        DR = DS.Tables[0].Rows[0];
        if (!(DR["error_code"] is DBNull))
        {
            LabelStatusSvc.Text = (string)DR["error_code"];
            return;
        }

        LabelStatusSvc.Text = "Значение добавлено";
        TurnOnNetConfigurator();
    }


    /// <summary>
    /// Header rows use cells 0 to 2 and data rows use cells 0 to 3, so the bound grid needs at
    /// least three header cells and four data cells or the indexer throws.
    /// </summary>
    protected void GridView_ProgramFileList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.Header)
        {
            // Header cells get a blue background with white bold text.
            e.Row.Cells[0].BackColor = System.Drawing.Color.FromArgb(0, 0, 240);
            e.Row.Cells[0].ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            e.Row.Cells[0].Font.Bold = true;

            e.Row.Cells[1].BackColor = System.Drawing.Color.FromArgb(0, 0, 240);
            e.Row.Cells[1].ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            e.Row.Cells[1].Font.Bold = true;

            e.Row.Cells[2].BackColor = System.Drawing.Color.FromArgb(0, 0, 240);
            e.Row.Cells[2].ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            e.Row.Cells[2].Font.Bold = true;
        }

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Alternate is a bit flag that can be combined with states such as Edit or Selected,
            // so it is tested with a mask instead of equality.
            if ((e.Row.RowState & DataControlRowState.Alternate) == DataControlRowState.Alternate)
            {
                // Among alternate rows, RowIndex 0 and 1 get their own colours; every other
                // alternate row falls through to the default branch.
                switch (e.Row.RowIndex)
                {
                    case 0:
                        e.Row.Cells[0].BackColor = System.Drawing.Color.FromArgb(245, 255, 255);
                        e.Row.Cells[0].ForeColor = System.Drawing.Color.FromArgb(051, 051, 051);
                        e.Row.Cells[0].HorizontalAlign = HorizontalAlign.Center;

                        e.Row.Cells[1].BackColor = System.Drawing.Color.FromArgb(245, 255, 255);
                        e.Row.Cells[1].ForeColor = System.Drawing.Color.FromArgb(051, 051, 051);
                        e.Row.Cells[1].HorizontalAlign = HorizontalAlign.Center;

                        e.Row.Cells[2].BackColor = System.Drawing.Color.FromArgb(245, 255, 255);
                        e.Row.Cells[2].ForeColor = System.Drawing.Color.FromArgb(051, 051, 051);
                        e.Row.Cells[2].HorizontalAlign = HorizontalAlign.Center;

                        e.Row.Cells[3].BackColor = System.Drawing.Color.FromArgb(245, 255, 255);
                        e.Row.Cells[3].ForeColor = System.Drawing.Color.FromArgb(051, 051, 051);
                        e.Row.Cells[3].HorizontalAlign = HorizontalAlign.Center;
                        break;

                    case 1:
                        // Row index 1 gets a light cyan background with blue, non-bold text in
                        // cells 0 to 2, while cell 3 keeps the grey centred text used elsewhere.
                        e.Row.Cells[0].BackColor = System.Drawing.Color.FromArgb(144, 255, 255);
                        e.Row.Cells[0].ForeColor = System.Drawing.Color.FromArgb(000, 000, 255);
                        e.Row.Cells[0].Font.Bold = false;

                        e.Row.Cells[1].BackColor = System.Drawing.Color.FromArgb(144, 255, 255);
                        e.Row.Cells[1].ForeColor = System.Drawing.Color.FromArgb(000, 000, 255);
                        e.Row.Cells[1].Font.Bold = false;

                        e.Row.Cells[2].BackColor = System.Drawing.Color.FromArgb(144, 255, 255);
                        e.Row.Cells[2].ForeColor = System.Drawing.Color.FromArgb(000, 000, 255);
                        e.Row.Cells[2].Font.Bold = false;

                        e.Row.Cells[3].BackColor = System.Drawing.Color.FromArgb(144, 255, 255);
                        e.Row.Cells[3].ForeColor = System.Drawing.Color.FromArgb(051, 051, 051);
                        e.Row.Cells[3].HorizontalAlign = HorizontalAlign.Center;
                        break;

                    default:
                        // The default branch sets only text colour and centring, so the background
                        // comes from the grid's own style.
                        e.Row.Cells[0].ForeColor = System.Drawing.Color.FromArgb(051, 051, 051);
                        e.Row.Cells[0].HorizontalAlign = HorizontalAlign.Center;

                        e.Row.Cells[1].ForeColor = System.Drawing.Color.FromArgb(051, 051, 051);
                        e.Row.Cells[1].HorizontalAlign = HorizontalAlign.Center;

                        e.Row.Cells[2].ForeColor = System.Drawing.Color.FromArgb(051, 051, 051);
                        e.Row.Cells[2].HorizontalAlign = HorizontalAlign.Center;

                        e.Row.Cells[3].ForeColor = System.Drawing.Color.FromArgb(051, 051, 051);
                        e.Row.Cells[3].HorizontalAlign = HorizontalAlign.Center;
                        break;
                }
            }
            else
            { 
                // Non-alternate data rows get a white background with grey centred text in all
                // four cells.
                e.Row.Cells[0].BackColor = System.Drawing.Color.White;
                e.Row.Cells[0].ForeColor = System.Drawing.Color.FromArgb(051, 051, 051);
                e.Row.Cells[0].HorizontalAlign = HorizontalAlign.Center;

                e.Row.Cells[1].BackColor = System.Drawing.Color.White;
                e.Row.Cells[1].ForeColor = System.Drawing.Color.FromArgb(051, 051, 051);
                e.Row.Cells[1].HorizontalAlign = HorizontalAlign.Center;

                e.Row.Cells[2].BackColor = System.Drawing.Color.White;
                e.Row.Cells[2].ForeColor = System.Drawing.Color.FromArgb(051, 051, 051);
                e.Row.Cells[2].HorizontalAlign = HorizontalAlign.Center;

                e.Row.Cells[3].BackColor = System.Drawing.Color.White;
                e.Row.Cells[3].ForeColor = System.Drawing.Color.FromArgb(051, 051, 051);
                e.Row.Cells[3].HorizontalAlign = HorizontalAlign.Center;
            }
        }
    }
}
