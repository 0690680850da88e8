using System;
using System.Collections;
using System.Data.SqlClient;
using System.IO;
using System.Web;

namespace _250.Ixvedor.Services.Lib
{
    /// <summary>
    /// The settings that an agent reads from Services/AgentInteraction/Settings.aspx.
    /// A list is one text: its entries joined by '.', each "LEVEL:NAME" or "LEVEL:NAME:PORT", where LEVEL is the
    /// entry's secrecy level (its back colour serial no) and NAME a share \\COMPUTER\SHARE or a computer.
    /// The requesting computer is the request's "Computer" value (a name of SK_ComputerList); its template gives
    /// its security levels and agent settings (the default template for a computer that is not listed).
    /// </summary>
    public class SD_Lib
    {
        /// <summary>
        /// Error results of getBackColorSerialNo. Both are negative, so they never equal a valid
        /// colour index.
        /// </summary>
        public const int QUERY_IDX_LESS_THAN_ZERO = -1;
        public const int QUERY_IDX_HIGH_THAN_COUNT = -2;

        // the back colours of the levels: one for each row of SK_LevelList
        private const int BACK_COLOR_COUNT = 3;

        public enum enBackColorAfterEventLogManipulation
        {
            None,
            Red
        }

        // the entries of a list, each selected as one "entry" column
        private static string List(string query)
        {
            System.Collections.Generic.List<string> entries = new System.Collections.Generic.List<string>();
            Tools.ExecuteReader_StringList(new SqlCommand(query), "entry", entries);
            // The first '.' ends the first entry, and trimingLabelText splits there. No rows give
            // an empty text. Rows "2:\\PC1\docs" and "1:PC2:445" give "2:\\PC1\docs.1:PC2:445".
            return String.Join(".", entries.ToArray());
        }

        // a value of the requesting computer's template
        private static string TemplateValues(string columns)
        {
            string values = "";
            SqlCommand cmd = new SqlCommand("SELECT " + columns + " FROM SK_CTmplList WHERE TmplID = " +
                "ISNULL((SELECT TmplID FROM SK_ComputerList WHERE CompName = @CompName), 0)");
            // A missing "Computer" value is sent as an empty name, so the parameter always carries
            // a value.
            cmd.Parameters.AddWithValue("@CompName", HttpContext.Current.Request["Computer"] ?? "");
            Tools.ExecuteReader_String0(cmd, "settings", ref values);
            return values;
        }

        public string getIpSecrecySecurityLevelList()
        {
            // The C# literal '\\\\' is the SQL text '\\'. So level 2, computer PC1 and share docs
            // give "2:\\PC1\docs". Ordering by share id keeps the list order the same between
            // reads.
            return List("SELECT CAST(SK_InfoShareList.InfoShareLevelID AS nvarchar) + ':\\\\' + SK_ComputerList.CompName + '\\' + SK_InfoShareList.InfoShareName AS entry " +
                "FROM SK_InfoShareList " +
                "INNER JOIN SK_CompsAndInfoShares ON SK_CompsAndInfoShares.InfoShareID = SK_InfoShareList.InfoShareID " +
                "INNER JOIN SK_ComputerList ON SK_ComputerList.CompID = SK_CompsAndInfoShares.CompID ORDER BY SK_InfoShareList.InfoShareID");
        }

        public string getServicePortSecrecySecurityLevelList()
        {
            // Level 1, computer PC2 and port 445 give "1:PC2:445".
            return List("SELECT CAST(SK_SvcPortList.SvcPortLevelID AS nvarchar) + ':' + SK_ComputerList.CompName + ':' + CAST(SK_SvcPortList.SvcPortNumber AS nvarchar) AS entry " +
                "FROM SK_SvcPortList " +
                "INNER JOIN SK_CompsAndSvcPorts ON SK_CompsAndSvcPorts.SvcPortID = SK_SvcPortList.SvcPortID " +
                "INNER JOIN SK_ComputerList ON SK_ComputerList.CompID = SK_CompsAndSvcPorts.CompID ORDER BY SK_SvcPortList.SvcPortID");
        }

        /// <summary>"READ,WRITE": the security levels of the requesting computer.</summary>
        public string getCurrentComputerSecurityLevel()
        {
            return TemplateValues("CAST(CslrID AS nvarchar) + ',' + CAST(CslwID AS nvarchar) AS settings");
        }

        /// <summary>"AGENTMODE,AGENTGUARDOFF,CASHSETTINGSON,CHANGEUSERWITHOUTREBOOTON" of the requesting computer.</summary>
        public string getCommonAgentSettings()
        {
            return TemplateValues("CAST(AgentMode AS nvarchar) + ',' + CAST(AgentGuardOFF AS nvarchar) + ',' + " +
                "CAST(CashSettingsON AS nvarchar) + ',' + CAST(ChangeUserWithoutRebootON AS nvarchar) AS settings");
        }

        /// <summary>The licence's organization and number of computers, or that there is no licence.</summary>
        public string getLicenseCode()
        {
            string file = HttpContext.Current.Server.MapPath("~/_Files/skif.license");
            if (!File.Exists(file))
                return "no license";
            Tools.SK_LICENSE license = new Tools.SK_LICENSE();
            Tools.CheckAndParseLicenseFile(file, ref license);
            return license.Organization + ":" + license.Number + ":" + license.ExpirationDate;
        }

        /// <summary>A list with an entry gets its first entry coloured after the event log.</summary>
        public enBackColorAfterEventLogManipulation setBackColorAfterEventLogManipulation(string labelText)
        {
            // Only null or empty text gives None.
            return String.IsNullOrEmpty(labelText) ? enBackColorAfterEventLogManipulation.None : enBackColorAfterEventLogManipulation.Red;
        }

        /// <summary>The first entry of a list and the rest: serial no (int), name, port (int, -1 when absent), the rest.</summary>
        public ArrayList trimingLabelText(string labelText)
        {
            ArrayList items = new ArrayList();
            // Without a '.' the whole text is the one entry and the rest is empty.
            int dot = labelText.IndexOf('.');
            string entry = dot < 0 ? labelText : labelText.Substring(0, dot);
            string[] fields = entry.Split(':');
            int serialNo, port = -1;
            // An entry needs two or three fields, an integer serial no, and an integer port when
            // there is a third field. Anything else returns an empty list.
            // "1:PC2:445.2:\\PC1\docs" gives 1, "PC2", 445, "2:\\PC1\docs".
            if (fields.Length < 2 || fields.Length > 3 || !Int32.TryParse(fields[0], out serialNo) ||
                (fields.Length == 3 && !Int32.TryParse(fields[2], out port)))
                return items;
            items.Add(serialNo);
            items.Add(fields[1]);
            items.Add(port);
            items.Add(dot < 0 ? "" : labelText.Substring(dot + 1));
            return items;
        }

        /// <summary>
        /// Serial nos 0 to BACK_COLOR_COUNT - 1 (0 to 2) come back unchanged. A negative one gives
        /// -1, and 3 or more gives -2.
        /// </summary>
        public static int getBackColorSerialNo(int serialNo)
        {
            if (serialNo < 0)
                return QUERY_IDX_LESS_THAN_ZERO;
            if (serialNo >= BACK_COLOR_COUNT)
                return QUERY_IDX_HIGH_THAN_COUNT;
            return serialNo;
        }

        public static int getSecLevelFromSerialNo(int no)
        {
            return no;
        }
    }
}
