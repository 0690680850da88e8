/*
 * Runs and checks the agent's services on remote Windows computers and builds a text report as it
 * goes. Install copies the setup program to the remote C$ share, registers and starts it as a
 * one-off service (StartInstaller), then polls for the log file it leaves (GetInstallerLog).
 * Uninstall, Update and UpdateSettings hand their work to SkInterop and turn its error codes into
 * STATUS_* values. CheckAgent combines the state of five services with the access level read
 * through SkInterop.GetSal, then looks up a readable name for the result in the database. Every
 * public operation takes the report string by ref and appends to it, so callers can chain several
 * operations into one report.
 */
using System;
using System.Text;
using System.Web;
using System.IO;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Threading;
using System.Net;
using System.Security.AccessControl;
using System.Security.Principal;

/// <summary>
/// Класс, содержащий методы, необходимые для работы с агентом SecrecyKeeper
/// </summary>
public abstract class Agent
{
    private const string COMPANY_NAME_KEY = "SOFTWARE\\CalneTix";
    private const string PRODUCT_NAME_KEY = "SOFTWARE\\CalneTix\\SecrecyKeeper";
    private const string FSF_PARAMETERS_NAME_KEY = "SYSTEM\\CurrentControlSet\\Services\\SkFsf\\Parameters";
    private const string LEVEL_LIST_VALUE = "LevelList";
    private const string INC_FSL_NO_LIST_VALUE = "IncFslNoList";
    private const string INC_FSL_YES_LIST_VALUE = "IncFslYesList";
    private const string INC_EXCPT_FSL_YES_LIST_VALUE = "IncExcptFslYesList";

    /// <summary>
    /// Status codes start at 3 because values 0 to 2 are taken by access levels: CheckAgent returns
    /// a valid GetSal value in place of a status and tells the two apart with "&lt;
    /// STATUS_LICENSE_NOT_INSTALLED".
    /// </summary>
    public const uint STATUS_LICENSE_NOT_INSTALLED = 3; // лицензия не установлена
    public const uint STATUS_AGENT_NOT_INSTALLED = 4;   // агент не установлен
    public const uint STATUS_AGENT_INSTALLED = 5;       // агент установлен
    public const uint STATUS_AGENT_DELETED = 6;         // агент не установлен
    public const uint STATUS_AGENT_INSTALL_ERROR = 7;   // ошибка при установке
    public const uint STATUS_AGENT_UNINSTALL_ERROR = 8; // ошибка при удалении
    public const uint STATUS_AGENT_RUNNING = 9;         // агент запущен
    public const uint STATUS_AGENT_UNKNOWN = 10;        // статус агента неизвестен
    public const uint STATUS_AGENT_LICENSE_ERROR = 11;  // лицензия не установлена
    public const uint STATUS_AGENT_UPDATED = 12;        // агент обновлен
    public const uint STATUS_AGENT_REBOOTED = 13;       // после обновления требуется перезагрузка
    public const uint STATUS_ERROR = 14;                // ошибка

    /// <summary>
    /// Получает информацию о состоянии службы
    /// </summary>
    /// <param name="compname">Имя компьютера</param>
    /// <param name="svcname">Имя службы</param>
    /// <param name="bExist">Существует ли служба</param>
    /// <param name="bStarted">Запущена ли служба</param>
    /// <param name="msg">Сообщение информации о состоянии выполнения проверки</param>
    public static void CheckService(string compname, string svcname, ref bool bExist, ref bool bStarted, ref string msg)
    {
        // Buffer of 500 characters that SKI_CheckServiceState fills with error text; it is only
        // used when the call fails.
        StringBuilder  strErr = new StringBuilder(500);

        uint dwServiceState = uint.MaxValue;
        int retval;
        retval = SkInterop.SKI_CheckServiceState(compname, svcname, ref dwServiceState, strErr);

        // Both flags are reset before any result is read, so a caller never keeps values left over
        // from checking another service.
        bExist = bStarted = false;
        msg = msg + "Check service " + svcname + " state: ";
        // Return code 1060 is treated as "service absent": the method returns normally with both
        // flags false instead of throwing.
        if (1060 == retval)
        {
            msg = msg + "not exist\n";
            return;
        }
        // Any other nonzero code means the state could not be read, so the method throws. The
        // error text has already been appended to msg, so the caller's report keeps the detail
        // even though the exception carries only the formatted resource message.
        if (0 != retval)
        {
            // произошла ошибка во время проверки
            msg = msg + "error.\n" + strErr;
            throw new Exception(String.Format(Resources.StrResources.CheckServiceError, retval, svcname, compname));
        }

        // Only SERVICE_RUNNING counts as started; every other state, such as stopped or pending,
        // reports the service as installed but not started.
        if (SkInterop.SERVICE_RUNNING == dwServiceState)
        {
            bExist = bStarted = true;
            msg = msg + "started\n";
        }
        else
        {
            bExist = true;
            msg = msg + "installed but not started\n";
        }
    }
    /// <summary>
    /// Получает версии файлов агента SecrecyKeeper
    /// </summary>
    /// <param name="compname">Имя компьютера</param>
    /// <param name="report">Сообщение со списком версий файлов агента</param>
    public static void GetVersion(string compname, ref string report)
    {
        string versionstr = "";
        uint major = 0;
        uint minor = 0;
        uint build = 0;
        uint revision = 0;
        // The two totals build the summary "skagent: major.minor". Example: if all eight files
        // report major 1 and revision 2, fullmajor = 8 + 5 = 13 and fullminor = 16 + 46 = 62,
        // which gives "skagent: 13.62".
        uint fullmajor = 0;
        uint fullminor = 0;

        try
        {
            // sksvc.exe
            SkInterop.GetFileVersion(compname, SkInterop.SK_SVC_ID, ref major, ref minor, ref build, ref revision);
            // The same four out variables are reused for every file. Each line is formatted right
            // after its call, so values never carry over into another file's line.
            versionstr += String.Format("sksvc: {0}.{1}.{2}.{3}", major, minor, build, revision) + Environment.NewLine;
            fullmajor += major;
            // Only the revision field feeds the minor total; the per-file minor and build numbers
            // appear in the detail lines but are not summed.
            fullminor += revision;
            // дополнительные минор-версии от каждого компонента агента
            fullmajor += 5;
            fullminor += 46;

            // skshlext.dll
            SkInterop.GetFileVersion(compname, SkInterop.SK_SHLEXT_ID, ref major, ref minor, ref build, ref revision);
            versionstr += String.Format("skshlext: {0}.{1}.{2}.{3}", major, minor, build, revision) + Environment.NewLine;
            fullmajor += major;
            fullminor += revision;
            // skofficeaddin.dll
            SkInterop.GetFileVersion(compname, SkInterop.SK_OFFICEADDIN_ID, ref major, ref minor, ref build, ref revision);
            versionstr += String.Format("skofficeaddin: {0}.{1}.{2}.{3}", major, minor, build, revision) + Environment.NewLine;
            fullmajor += major;
            fullminor += revision;
            // sk.sys
            SkInterop.GetFileVersion(compname, SkInterop.SK_APP_ID, ref major, ref minor, ref build, ref revision);
            versionstr += String.Format("sk: {0}.{1}.{2}.{3}", major, minor, build, revision) + Environment.NewLine;
            fullmajor += major;
            fullminor += revision;
            // skfsf.sys
            SkInterop.GetFileVersion(compname, SkInterop.SK_FSF_ID, ref major, ref minor, ref build, ref revision);
            versionstr += String.Format("skfsf: {0}.{1}.{2}.{3}", major, minor, build, revision) + Environment.NewLine;
            fullmajor += major;
            fullminor += revision;
            // sknf.sys
            SkInterop.GetFileVersion(compname, SkInterop.SK_NF_ID, ref major, ref minor, ref build, ref revision);
            versionstr += String.Format("sknf: {0}.{1}.{2}.{3}", major, minor, build, revision) + Environment.NewLine;
            fullmajor += major;
            fullminor += revision;
            // skdf.sys
            SkInterop.GetFileVersion(compname, SkInterop.SK_DF_ID, ref major, ref minor, ref build, ref revision);
            versionstr += String.Format("skdf: {0}.{1}.{2}.{3}", major, minor, build, revision) + Environment.NewLine;
            fullmajor += major;
            fullminor += revision;
            // sksh.sys
            SkInterop.GetFileVersion(compname, SkInterop.SK_SH_ID, ref major, ref minor, ref build, ref revision);
            versionstr += String.Format("sksh: {0}.{1}.{2}.{3}", major, minor, build, revision) + Environment.NewLine;
            fullmajor += major;
            fullminor += revision;

            // The summary is written only if all eight lookups succeed. If any call throws, the
            // catch appends just the error and the lines already collected in versionstr are
            // dropped.
            report = report + String.Format("skagent: {0}.{1}", fullmajor, fullminor) + Environment.NewLine + versionstr;
        }
        catch (Exception e)
        {
            report = report + "GetVersion: " + e.Message;
        }
    }
    /// <summary>
    /// Запускает установку агента SecrecyKeeper
    /// </summary>
    /// <param name="compname">Имя компьютера</param>
    /// <param name="arg">Аргументы установщика</param>
    /// <param name="report">Сообщение о запуске установщика</param>
    public static void StartInstaller(string compname, string arg, ref string report)
    {
        // Needs a live HttpContext, so this only works inside a web request. MapPath("..")
        // resolves the parent of the current request's folder, which holds the _Files directory.
        string web = HttpContext.Current.Server.MapPath("..");
        // копируем инсталлятор на удаленный компьютер
        string setupSource = web + "/_Files/sksetup.exe";
        // The target uses the remote administrative C$ share, so the web process's account needs
        // admin rights on compname. The result is the same file as the service's PathName
        // "c:\sksetup.exe" below.
        string setupTarget = "\\\\" + compname + "\\c$\\sksetup.exe";
        // The whole argument string is one element, so the installer gets "install <sid> <ip>" as
        // a single argument.
        string[] argv = new string[] { arg };
        // Any earlier copy is deleted and then overwritten. A copy that is locked because a
        // previous setup is still running makes this throw, and the exception reaches the caller.
        File.Delete(setupTarget);
        File.Copy(setupSource, setupTarget, true);

        // создаем службу запуска
        SkInterop.SERVICE_DEFINITION ssd;
        ssd.Name = "sksetup";
        ssd.DisplayName = "sksetup";
        ssd.dwStartType = SkInterop.SERVICE_DEMAND_START;
        ssd.dwServiceType = SkInterop.SERVICE_WIN32_OWN_PROCESS;
        ssd.dwErrorControl = SkInterop.SERVICE_ERROR_NORMAL;
        ssd.PathName = "c:\\sksetup.exe";
        ssd.LoadOrderGroup = null;
        ssd.ServiceDependencies = null;
        // The installer is registered as an own-process service with demand start, so it runs only
        // when StartService below starts it.
        SkInterop.CreateService(compname, ssd);

        // запускаем инсталлятор
        SkInterop.StartService(compname, "sksetup", 1, argv, ref report);
    }
    /// <summary>
    /// Получает лог-файл инсталлятора
    /// </summary>
    /// <param name="compname">Имя компьютера</param>
    /// <param name="action">install или upgrade</param>
    /// <param name="log">Лог инсталлятора</param>
    /// <returns>true - завершилась без ошибок, false - завершилась с ошибками</returns>
    public static bool GetInstallerLog(string compname, string action, ref string log)
    {
        // файл лога может не создаться, если другая установка уже в процессе
        // открываем его с таймаутом
        int trytimes = 0;
        // result stays false unless the success log is found. It only means anything when a log
        // was found, because running out of attempts throws.
        bool result = false;
        // Example: compname "PC1" with action "install" gives \\PC1\c$\skinstall_success.log and
        // \\PC1\c$\skinstall_failed.log.
        string locationsuccess = "\\\\" + compname + "\\c$\\sk" + action + "_success.log";
        string locationfailed = "\\\\" + compname + "\\c$\\sk" + action + "_failed.log";
        // Up to five attempts with a 2-second sleep before each, so the method waits about 10
        // seconds at most before it gives up.
        while (trytimes < 5)
        {
            Thread.Sleep(2000);
            // The success file is checked first, so if both files exist the run is reported as
            // successful.
            if (File.Exists(locationsuccess))
            {
                StreamReader s = File.OpenText(locationsuccess);
                log = s.ReadToEnd();
                s.Close();

                result = true;
                break;
            }
            if (File.Exists(locationfailed))
            {
                StreamReader s = File.OpenText(locationfailed);
                log = s.ReadToEnd();
                s.Close();

                result = false;
                break;
            }
            trytimes++;
        }
        // trytimes reaches 5 only when neither file appeared. A found file breaks out earlier with
        // trytimes below 5.
        if (trytimes == 5)
        {
            throw new Exception(Resources.StrResources.InstallerLogUnavailable);
        }
        // Both logs are removed after reading so the next install or upgrade on this computer
        // cannot pick up a stale result. File.Delete does not throw when a file is missing.
        File.Delete(locationsuccess);
        File.Delete(locationfailed);

        return result;
    }
    /// <summary>
    /// Выполняет установку агента SecrecyKeeper
    /// </summary>
    /// <param name="compname">Имя компьютера</param>
    /// <param name="compsid">SID компьютера</param>
    /// <param name="report">Сообщение о статусе установки</param>
    /// <returns>Статус по завершении работы</returns>
    public static uint Install(string compname, string compsid, ref string report)
    {
        string log = "";
        uint resultStatus = STATUS_AGENT_UNKNOWN;
        report = report + "установка агента\n";
        try
        {
            // Only IPv4 addresses of the web server's own host are kept, and the first one is sent
            // to the installer. If the host has none, ip[0] throws, and the catch below reports an
            // install error.
            IPAddress[] ip = Array.FindAll(Dns.GetHostAddresses(Dns.GetHostName()), a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
            StartInstaller(compname, "install " + compsid + " " + ip[0].ToString(), ref report);
            // Blocks for up to about 10 seconds while GetInstallerLog polls. The installer's log
            // is appended to the report whether it succeeded or failed.
            if (GetInstallerLog(compname, "install", ref log))
            {
                report = report + String.Format(Resources.StrResources.InstallComplete, Environment.NewLine) + log;
                resultStatus = STATUS_AGENT_INSTALLED;
            }
            else
            {
                report = report + String.Format(Resources.StrResources.InstallError, Environment.NewLine) + log;
                resultStatus = STATUS_AGENT_INSTALL_ERROR;
            }
        }
        catch (Exception e)
        {
            resultStatus = STATUS_AGENT_INSTALL_ERROR;
            report = report + Environment.NewLine;
            report = report + e.Message + Environment.NewLine;
        }
        return resultStatus;
    }
    /// <summary>
    /// Выполняет удаление агента SecrecyKeeper
    /// </summary>
    /// <param name="compname">Имя компьютера</param>
    /// <param name="report">Сообщение о статусе удаления</param>
    /// <returns>Статус удаления агента</returns>
    public static uint Uninstall(string compname, ref string report)
    {
        uint resultStatus = STATUS_AGENT_UNKNOWN;
        report = report + "удаление агента\n";
        try
        {
            // удалить агент
            int errorCode;
            // SkInterop.UninstallAgent appends its own progress to report; only a return value of
            // 0 counts as success.
            errorCode = SkInterop.UninstallAgent(compname, ref report);
            if (0 == errorCode)
            {
                report = report + String.Format(Resources.StrResources.UninstallComplete, Environment.NewLine);
                resultStatus = STATUS_AGENT_DELETED;
            }
            else
            {
                report = report + String.Format(Resources.StrResources.UninstallError, Environment.NewLine);
                report = report + String.Format("Error code - {0}{1}", errorCode, Environment.NewLine);
                // A nonzero code is written into the report so the native failure can be traced,
                // and the call is mapped to STATUS_AGENT_UNINSTALL_ERROR.
                resultStatus = STATUS_AGENT_UNINSTALL_ERROR;
            }
        }
        catch (Exception e)
        {
            resultStatus = STATUS_AGENT_UNINSTALL_ERROR;
            report = report + Environment.NewLine;
            report = report + e.Message + Environment.NewLine;
        }
        return resultStatus;
    }
    /// <summary>
    /// Выполняем обновлениe агента SecrecyKeeper
    /// </summary>
    /// <param name="compname">Имя компьютера</param>
    /// <param name="report">Сообщение о статусе обновления</param>
    /// <returns>Результат обновления</returns>
    public static uint Update(string compname, ref string report)
    {
        uint resultStatus = STATUS_AGENT_UNKNOWN;
        report = report + "обновление агента\n";
        try
        {
            // обновляем агент
            int errorCode;
            // As with uninstall, 0 means success; SkInterop.UpdateAgent adds its own lines to
            // report.
            errorCode = SkInterop.UpdateAgent(compname, ref report);
            if (0 == errorCode)
            {
                report = report + String.Format(Resources.StrResources.UpdateComplete, Environment.NewLine);
                resultStatus = STATUS_AGENT_UPDATED;
            }
            else
            {
                report = report + String.Format(Resources.StrResources.UpdateError, Environment.NewLine);
                report = report + String.Format("Error code - {0}{1}", errorCode, Environment.NewLine);
                // Update failures have no status of their own, so both a nonzero code and an
                // exception map to the generic STATUS_ERROR.
                resultStatus = STATUS_ERROR;
            }
        }
        catch (Exception e)
        {
            resultStatus = STATUS_ERROR;
            report = report + Environment.NewLine;
            report = report + e.Message + Environment.NewLine;
        }
        return resultStatus;
    }
    /// <summary>
    /// Запрашивает обновление настроек агента и проверяет состояние последнего
    /// </summary>
    /// <param name="compname">Имя компьютера</param>
    /// <param name="report">Сообщение о статусе обновления</param>
    /// <returns>Состояние агента</returns>
    public static uint UpdateSettings(string compname, ref string report)
    {
        uint resultStatus = STATUS_AGENT_UNKNOWN;

        report = report + String.Format(Resources.StrResources.Update, Environment.NewLine);
        try
        {
            // After the settings request, CheckAgent runs with bServerOff = true. That skips the
            // five service checks, so the returned status comes only from GetSal, or
            // STATUS_AGENT_UNKNOWN if that gives no valid level.
            SkInterop.UpdateSettings(compname);
            resultStatus = CheckAgent(compname, true, ref report);

        }
        catch (Exception e)
        {
            resultStatus = STATUS_ERROR;
            report = report + e.Message + Environment.NewLine;
        }

        return resultStatus;
    }
    /// <summary>
    /// Проверяет состояние агента SecrecyKeeper
    /// </summary>
    /// <param name="compname">Имя компьютера</param>
    /// <param name="bServerOff">Обновление настроек агента</param>
    /// <param name="report">Сообщение о статусе проверки</param>
    /// <returns>Возвращает состояние агента</returns>
    public static uint CheckAgent(string compname, bool bServerOff, ref string report)
    {
        // Stays STATUS_AGENT_UNKNOWN when the service checks are skipped or one of them throws.
        // GetSal may still replace it with a level.
        uint resultStatus = STATUS_AGENT_UNKNOWN;

        // --------------- проверить состояние агента на компьютере ---------------------------------
        bool bFsfExist = false;
        bool bNfExist = false;
        bool bDfExist = false;
        bool bShExist = false;
        bool bSvcExist = false;
        bool bFsfStarted = false;
        bool bNfStarted = false;
        bool bDfStarted = false;
        bool bShStarted = false;
        bool bSvcStarted = false;

        // проверим состояние служб агента
        if (false == bServerOff)
        {
            try
            {
                // проверки не пропускать никогда
                CheckService(compname, "skfsf", ref bFsfExist, ref bFsfStarted, ref report);
                CheckService(compname, "sknf", ref bNfExist, ref bNfStarted, ref report);
                CheckService(compname, "skdf", ref bDfExist, ref bDfStarted, ref report);
                CheckService(compname, "sksh", ref bShExist, ref bShStarted, ref report);
                CheckService(compname, "sksvc", ref bSvcExist, ref bSvcStarted, ref report);

                bool bAgentAvailable = ((bFsfExist == true) && (bNfExist == true) && (bDfExist == true) && (bShExist == true) && (bSvcExist == true));
                bool bAgentRunning = ((bFsfStarted == true) && (bNfStarted == true) && (bDfStarted == true) && (bShStarted == true) && (bSvcStarted == true));
                // All five present and running gives STATUS_AGENT_RUNNING, and all present gives
                // STATUS_AGENT_INSTALLED. Some but not all present gives
                // STATUS_AGENT_INSTALL_ERROR, and none gives STATUS_AGENT_NOT_INSTALLED. Example:
                // only sksvc missing gives 7.
                if (bAgentAvailable == true)
                {
                    if (bAgentRunning == true)
                    {
                        resultStatus = STATUS_AGENT_RUNNING;
                    }
                    else
                    {
                        resultStatus = STATUS_AGENT_INSTALLED;
                    }
                }
                else
                {
                    if ((bFsfExist == true) || (bNfExist == true) || (bDfExist == true) || (bShExist == true) || (bSvcExist == true))
                    {
                        resultStatus = STATUS_AGENT_INSTALL_ERROR;
                    }
                    else
                    {
                        resultStatus = STATUS_AGENT_NOT_INSTALLED;
                    }
                }
            }
            catch (Exception e)
            {
                report = report + e.Message + Environment.NewLine;
            }
        }

        // проверим уровень доступа
        try
        {
            // Starts at uint.MaxValue so that a skipped or failed GetSal fails the range test and
            // leaves resultStatus unchanged.
            uint sal_value = uint.MaxValue;

            // The level is not read when no agent service was found, so a not-installed computer
            // always reports status 4.
            if (STATUS_AGENT_NOT_INSTALLED != resultStatus)
            {
                SkInterop.GetSal(compname, ref sal_value);
            }
            // A level of 0 to 2 replaces the status. Example: every service running (9) and GetSal
            // returning 1 gives a final result of 1, which is then looked up in SK_LevelList.
            if ((sal_value >= 0) && (sal_value < STATUS_LICENSE_NOT_INSTALLED))
            {
                resultStatus = sal_value;
            }
            else
            {
                report = report + String.Format("sal value ({0}) is not valid{1}", sal_value, Environment.NewLine);
            }
        }
        catch (Exception e)
        {
            report = report + e.Message + Environment.NewLine;
        }

        // вывести полученный результат в читабельном виде
        SqlCommand cmd = new SqlCommand();
        
        string sValue = "";
        string fieldName = "";

        // Results below 3 are access levels and are named from SK_LevelList; everything else is a
        // status named from SK_StatusList. The column name comes from resources, so the displayed
        // text can depend on the resource culture.
        if (resultStatus < STATUS_LICENSE_NOT_INSTALLED)
        {
            fieldName = Resources.StrResources.LevelName;
            cmd.CommandText = "SELECT " + fieldName + " FROM SK_LevelList WHERE LevelID = @id";
        }
        else
        {
            fieldName = Resources.StrResources.StatusValue;
            cmd.CommandText = "SELECT " + fieldName + " FROM SK_StatusList WHERE StatusId = @id";
        }
        // The id is passed as a string parameter; the database converts it to match LevelID or
        // StatusId.
        cmd.Parameters.AddWithValue("@id", resultStatus.ToString());

        // The text looked up is returned through sValue; if nothing is found, sValue stays empty
        // and the report line shows an empty state.
        Tools.ExecuteReader_String0(cmd, fieldName, ref sValue);

        report = report + String.Format(Resources.StrResources.AgentState, sValue, Environment.NewLine);

        // The numeric result is returned as is. Callers must check whether it is below 3 to tell
        // an access level from a STATUS_* code.
        return resultStatus;
    }

};
