using System;
using System.Web;
using System.Web.SessionState;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Text;
using System.Web.Configuration;

/// <summary>
/// Interop 에 사용하는 구조체
/// </summary>
public abstract class SkInterop
{
    #region ::Structures:: 서비스 정의, 파일목록, 프로세스 목록
    /// <summary>
    /// This is passed by ref to SKI_CreateService, so the fields are marshaled in declaration
    /// order. Reordering or retyping them changes what the native side reads. CharSet.Auto makes
    /// the LPTStr strings Unicode on Windows.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct SERVICE_DEFINITION
    {
        [MarshalAs(UnmanagedType.LPTStr)]
        public string Name;
        [MarshalAs(UnmanagedType.LPTStr)]
        public string DisplayName;
        [MarshalAs(UnmanagedType.LPTStr)]
        public string PathName;
        [MarshalAs(UnmanagedType.LPTStr)]
        public string LoadOrderGroup;//				NULL -	Do not specify a load ordering group.
        [MarshalAs(UnmanagedType.LPTStr)]
        public string ServiceDependencies;

        [MarshalAs(UnmanagedType.U4)]
        public uint dwStartType;//				SERVICE_AUTO_START 2 -	A service started automatically by the service control manager										during system startup.	
        [MarshalAs(UnmanagedType.U4)]
        public uint dwServiceType;// SERVICE_WIN32_OWN_PROCESS 16 -	A Win32 service that runs in its own process.	
        [MarshalAs(UnmanagedType.U4)]
        public uint dwErrorControl;// SERVICE_ERROR_NORMAL 1 -	The startup (or boot) program logs the error in the event log,					but continues the startup operation.
    }

    /// <summary>
    /// Not marshaled. Filled by parsing the text that GetFileList receives.
    /// </summary>
    public struct FILE_LIST_ENTRY
    {
        public string name;		// name
        public string type;
        public int level;		// security level
    };

    public struct PROCESS_LIST_ENTRY
    {
        public string name;		// name
        public int level;		// security level
    };
    #endregion

    public const uint SERVICE_KERNEL_DRIVER = 1;
    public const uint SERVICE_FILE_SYSTEM_DRIVER = 2;
    public const uint SERVICE_WIN32_OWN_PROCESS = 16;

    public const uint SERVICE_ERROR_NORMAL = 1;

    /// <summary>
    /// Compared with the state SKI_CheckServiceState writes back in Agent.CheckService.
    /// </summary>
    public const uint SERVICE_RUNNING = 4;

    public const uint SERVICE_BOOT_START = 0;//				A device driver started by the system loader. This value is valid only for driver services.
    public const uint SERVICE_SYSTEM_START = 1;//				A device driver started by the IoInitSystem function. This value is valid only for driver services.
    public const uint SERVICE_AUTO_START = 2;//				A service started automatically by the service control manager										during system startup. 
    public const uint SERVICE_DEMAND_START = 3;//				A service started by the service control manager when a process									calls the StartService function. 
    public const uint SERVICE_DISABLED = 4;//				A service that cannot be started. Attempts to start the service										result in the error code ERROR_SERVICE_DISABLED.	

    //--------------------------------------------------------------------------
    // APIs
    [DllImport("advapi32.dll", SetLastError = true)]
    public static extern bool InitiateSystemShutdown(
        string machineName,				// 에이전트 컴퓨터 이름
        string message,					// 메시지 창에 표시할 메시지 설정
        int timeout,					// x초 후에 종료
        bool forceAppClosed,			// 사용자 요청으로 창이 열려있는 응용 프로그램 종료
        bool rebootAfterShutdown		// 종료 후 재시작 여부
    );
    
    /// <summary>
    /// Every wrapper below treats 0 from an SKI_ call as success. ErrMsg gets no length argument,
    /// so its size is the StringBuilder capacity the caller allocates, 500 throughout.
    /// </summary>
    [DllImport("SkInterop.dll", CharSet = CharSet.Auto)]
    public static extern int SKI_CreateService(
        string MachineName,
        ref SERVICE_DEFINITION pSvcDef,
        StringBuilder ErrMsg);

    [DllImport("SkInterop.dll", CharSet = CharSet.Auto)]
    public static extern int SKI_StartService(
        string MachineName,
        string ServiceName,
        int ArgNum,
        string[] ArgList,
        StringBuilder ErrMsg);

    [DllImport("SkInterop.dll", CharSet = CharSet.Auto)]
    public static extern int SKI_StopService(
        string MachineName,
        string ServiceName,
        StringBuilder ErrMsg);

    [DllImport("SkInterop.dll", CharSet = CharSet.Auto)]
    public static extern int SKI_CheckServiceState(
        string MachineName,
        string ServiceName,
        ref uint State,
        StringBuilder ErrMsg);

    /// <summary>
    /// Used in two calls. With a null buffer, ListSize comes back as the byte count that the second
    /// call then allocates.
    /// </summary>
    [DllImport("SkInterop.dll", CharSet = CharSet.Auto)]
    public static extern int SKI_GetFileList(
        string compName,
        string Path,
        byte[] FileList,
        ref int ListSize,
        StringBuilder ErrMsg);

    [DllImport("SkInterop.dll", CharSet = CharSet.Auto)]
    public static extern int SKI_GetProcessList(
        string compName,
        byte[] ProcessList,
        ref int ListSize,
        StringBuilder ErrMsg);

    [DllImport("SkInterop.dll", CharSet = CharSet.Auto)]
    public static extern int SKI_GetSal(
        string compName,
        ref uint Sal,
        StringBuilder ErrMsg);

    [DllImport("SkInterop.dll", CharSet = CharSet.Auto)]
    public static extern int SKI_SetNewFsl(
        string compName,
        string filePath,
        int newfsl,
        StringBuilder ErrMsg);

    [DllImport("SkInterop.dll", CharSet = CharSet.Auto)]
    public static extern int SKI_SetNewFslOnFilesInFolder(
        string compName,
        string folderPath,
        int newfsl,
        bool bToFilesInThisFolderOnly,
        bool bToAllFilesAndFolders,
        bool bToThisFolderOnly,
        StringBuilder ErrMsg);

    [DllImport("SkInterop.dll", CharSet = CharSet.Auto)]
    public static extern int SKI_UpdateSettings(
        string compName,
        StringBuilder ErrMsg);

    [DllImport("SkInterop.dll", CharSet = CharSet.Auto)]
    public static extern int SKI_GetFileVersion(
        string compName,
        uint fileid,
        ref uint Ver1,
        ref uint Ver2,
        ref uint Ver3,
        ref uint Ver4,
        StringBuilder ErrMsg);

    [DllImport("SkInterop.dll", CharSet = CharSet.Auto)]
    public static extern int SKI_UpdateAgent(
        string compName,
        StringBuilder ErrMsg);

    [DllImport("SkInterop.dll", CharSet = CharSet.Auto)]
    public static extern int SKI_UninstallAgent(
        string compName,
        StringBuilder ErrMsg);

    #region ::CS Functions::
    /// <summary>
    /// 서비스 생성
    /// </summary>
    /// <param name="compName"></param>
    /// <param name="svcdef"></param>
    public static void CreateService(string compName, SERVICE_DEFINITION svcdef)
    {
        StringBuilder ErrMsg = new StringBuilder(500);
        int result = SKI_CreateService(compName, ref svcdef, ErrMsg);

        if (result != 0)
        {
            throw new Exception(string.Format(Resources.StrResources.CreateServiceError, svcdef.Name, ErrMsg));
        }
    }

    /// <summary>
    /// 서비스 시작
    /// </summary>
    /// <param name="compname"></param>
    /// <param name="svcname"></param>
    /// <param name="argnum"></param>
    /// <param name="arglist"></param>
    /// <param name="report"></param>
    public static void StartService(string compname, string svcname, int argnum, string[] arglist, ref string report)
    {
        StringBuilder ErrMsg = new StringBuilder(500);
        int result = SKI_StartService(compname, svcname, argnum, arglist, ErrMsg);

        // Both success paths add the same line, so report does not tell a fresh start from a
        // service already running.
        if (result == 0)
        {
            report += string.Format(Resources.StrResources.StartServiceSuccess, svcname) + Environment.NewLine;
            return;
        }
        else if (1056 == result)	// 이미 시작 되었을 경우 성공처리
        {
            report += string.Format(Resources.StrResources.StartServiceSuccess, svcname) + Environment.NewLine;
            return;
        }
        else
        {
            throw new Exception(string.Format(Resources.StrResources.StartServiceError, svcname, ErrMsg));
        }
    }

    /// <summary>
    /// 서비스 종료
    /// </summary>
    /// <param name="compname"></param>
    /// <param name="svcname"></param>
    /// <param name="report"></param>
    public static void StopService(string compname, string svcname, ref string report)
    {
        StringBuilder ErrMsg = new StringBuilder(500);
        int result = SKI_StopService(compname, svcname, ErrMsg);

        if (result == 0)
        {
            report += string.Format(Resources.StrResources.StopServiceSuccess, svcname) + Environment.NewLine;
        }
        else
        {
            throw new Exception(string.Format(Resources.StrResources.StopServiceError, svcname, ErrMsg));
        }
    }

    /// <summary>
    /// 파일 목록 불러오기
    /// </summary>
    /// <param name="compName"> 컴퓨터명 </param>
    /// <param name="path"> 폴더 경로 -- 빈 문자열이면 전체 </param>
    /// <param name="FileList"> 결과 목록 </param>
    public static void GetFileList(string compName, string path, List<FILE_LIST_ENTRY> FileList)
    {
        // The first call has no buffer and asks for the size. A return of 1106 leads to a second
        // call with ListSize bytes.
        int ListSize = 0;
        byte[] List = null;

        StringBuilder ErrMsg = new StringBuilder(500);
        int result = SKI_GetFileList(compName, path, List, ref ListSize, ErrMsg);

        if (result == 1106)
        {
            List = new byte[ListSize];
            result = SKI_GetFileList(compName, path, List, ref ListSize, ErrMsg);
        }
        else if (result == 0)
        {
            // Zero on the size query means there is nothing to list, and FileList gets no entries.
            return;
        }
        else
        {
            throw new Exception(ErrMsg.ToString());
        }

        // The second call's result is checked on its own, since the data may still fail to arrive.
        if (result != 0)
        {
            throw new Exception(ErrMsg.ToString());
        }

        // The bytes are UTF-16 text with '\0' after every entry, so Split leaves an empty last
        // piece. For example, "a\0b\0" gives "a", "b", "" and the loop visits two.
        string valuelist = System.Text.Encoding.Unicode.GetString(List,0,List.GetLength(0));

        char[] entrySep = new char[1];
        entrySep[0] = '\0';


        string[] entries = valuelist.Split(entrySep); //list안에 있는 항목들을 널 문자로 나누어 리스트에 저장되도록 함


        char[] nameSep = new char[1];
        nameSep[0] = '\\';

        for (int i = 0; i < entries.GetLength(0) - 1; i++)
        {
            
            // Fields are split on '\': [0] is type, [1] name, [3] level, and [2] is skipped. A
            // name containing '\' shifts the fields. Fewer than four fields throws
            // IndexOutOfRangeException.
            string[] names = entries[i].Split(nameSep);

            FILE_LIST_ENTRY listEntry;
            listEntry.type = names[0];
            listEntry.name = names[1]; //\로 나뉜 부분 중 파일명에 해당하는 부분만을 가져옴
            // A non-numeric level throws FormatException. Entries already added stay in the
            // caller's list.
            listEntry.level = Convert.ToInt32(names[3]); // \로 나뉜 부분 중 보안등급에 해당하는 부분만을 가져옴

            FileList.Add(listEntry);
        }
    }

    /// <summary>
    /// 프로세스 목록 불러오기
    /// </summary>
    /// <param name="compName"> 컴퓨터이름 </param>
    /// <param name="ProcessList"> 조회결과 </param>
    public static void GetProcessList(string compName, List<PROCESS_LIST_ENTRY> ProcessList)
    {
        int ListSize = 0;
        byte[] List = null;

        StringBuilder ErrMsg = new StringBuilder(500);
        int result = SKI_GetProcessList(compName, List, ref ListSize, ErrMsg);

        if (result == 1106)
        {
            List = new byte[ListSize];
            result = SKI_GetProcessList(compName, List, ref ListSize, ErrMsg);
        }
        else if (result == 0)
        {
            // Zero on the size query means no processes, and the list stays unchanged.
            return;
        }
        else
        {
            throw new Exception(ErrMsg.ToString());
        }

        if (result != 0)
        {
            throw new Exception(ErrMsg.ToString());
        }

        // Same layout as the file list, but each entry is "name;level". For example, "app.exe;2"
        // gives name app.exe and level 2. A ';' inside a name moves text into the level field and
        // makes Convert.ToInt32 throw.
        string valuelist = System.Text.Encoding.Unicode.GetString(List, 0, List.GetLength(0));
        char[] entrySep = new char[1];
        entrySep[0] = '\0';

        string[] entries = valuelist.Split(entrySep);

        char[] nameSep = new char[1];
        nameSep[0] = ';';

        for (int i = 0; i < entries.GetLength(0) - 1; i++)
        {
            string[] names = entries[i].Split(nameSep);

            PROCESS_LIST_ENTRY item_value;
            item_value.name = names[0];
            item_value.level = Convert.ToInt32(names[1]);

            ProcessList.Add(item_value);
        }
    }

    /// <summary>
    /// On a nonzero result this throws, and Agent.CheckAgent then keeps its service-derived status.
    /// </summary>
    public static void GetSal(string compName, ref uint Sal){
        StringBuilder ErrMsg = new StringBuilder(500);
        int result = SKI_GetSal(compName, ref Sal, ErrMsg);
        if (result != 0)
        {
            throw new Exception(ErrMsg.ToString());
        }
    }

    /// <summary>
    /// 보안등급 변경
    /// </summary>
    /// <param name="compName"></param>
    /// <param name="filePath"></param>
    /// <param name="newfsl"></param>
    public static void SetNewFsl(string compName, string filePath, int newfsl)
    {
        StringBuilder ErrMsg = new StringBuilder(500);
        int result = SKI_SetNewFsl(compName, filePath, newfsl, ErrMsg);
        if (result != 0)
        {
            throw new Exception(ErrMsg.ToString());
        }
    }

    /// <summary>
    /// 폴더하위 파일/폴더에 보안등급 적용
    /// </summary>
    /// <param name="compName"></param>
    /// <param name="folderPath"></param>
    /// <param name="newfsl"></param>
    /// <param name="bToFilesInThisFolderOnly"></param>
    /// <param name="bToAllFilesAndFolders"></param>
    public static void SetNewFslOnFilesInFolder(string compName, string folderPath, Int32 newfsl, bool bToFilesInThisFolderOnly, bool bToAllFilesAndFolders, bool bToThisFolderOnly)
    {
         StringBuilder ErrMsg = new StringBuilder(500);
         int result = SKI_SetNewFslOnFilesInFolder(compName, folderPath, newfsl, bToFilesInThisFolderOnly, bToAllFilesAndFolders, bToThisFolderOnly, ErrMsg);
         if (result != 0)
         {
            throw new Exception(ErrMsg.ToString());
         }
    }

    /// <summary>
    /// 설정사항 Agent(s)에 배포
    /// </summary>
    /// <param name="compName"></param>
    public static void UpdateSettings(string compName)
    {
        StringBuilder ErrMsg = new StringBuilder(500);
        int result = SKI_UpdateSettings(compName, ErrMsg);
        if (result != 0)
        {
            throw new Exception(ErrMsg.ToString());
        }
    }

    /// <summary>
    /// 파일버젼 얻기
    /// </summary>
    /// <param name="compName"> computer name</param>
    /// <param name="fileid"> SK_Constants::SK_SVC_ID 
    ///						SK_Constants::SK_FSF_ID
    ///						SK_Constants::SK_NF_ID
    ///						SK_Constants::SK_SH_ID
    ///						SK_Constants::SK_DF_ID
    ///						SK_Constants::SK_GINA_ID
    ///						SK_Constants::SK_APP_ID
    ///						SK_Constants::SK_SHLEXT_ID
    ///						SK_Constants :: SK_OFFICEADDIN_ID
    /// </param>
    public static void GetFileVersion(string compname, uint fileid, ref uint ver1, ref uint ver2, ref uint ver3, ref uint ver4)
    {
        int result = 0;

        StringBuilder ErrMsg = new StringBuilder(500);
        result = SKI_GetFileVersion(compname, fileid, ref ver1, ref ver2, ref ver3, ref ver4, ErrMsg);
        if (result != 0)
        {
            throw new Exception(ErrMsg.ToString());
        }
    }

    /// <summary>
    /// Values passed as fileid. Agent.GetVersion queries all of them except SK_GINA_ID.
    /// </summary>
    public const uint SK_SVC_ID = 1;	// Filter Service
    public const uint SK_FSF_ID = 2;	// File System Filter 
    public const uint SK_NF_ID = 3;	// Network Filter 
    public const uint SK_SH_ID = 4;	// System Hook
    public const uint SK_DF_ID = 5;	// Device Filter
    public const uint SK_GINA_ID = 6;	// Gina
    public const uint SK_APP_ID = 7;	// Application 
    public const uint SK_SHLEXT_ID = 8;	// Shell Extension
    public const uint SK_OFFICEADDIN_ID = 9;// Office Add-In

    /// <summary>
    /// agent의 modules를 update
    /// </summary>
    /// <param name="compName">update target pc 컴퓨터 이름</param>
    /// <param name="report"></param>
    public static int UpdateAgent(string compName, ref string report)
    {
        StringBuilder ErrMsg = new StringBuilder(500);
        int result = SKI_UpdateAgent(compName, ErrMsg);
        // ErrMsg is appended whether or not the call succeeded. The caller decides the status from
        // the return code.
        report += Environment.NewLine + ErrMsg + Environment.NewLine;
        return result;
    }

    /// <summary>
    /// agent의 modules를 uninstall
    /// </summary>
    /// <param name="compName"> uninstall target pc 컴퓨터 이름</param>
    /// <param name="report"></param>
    public static int UninstallAgent(string compName, ref string report)
    {
        StringBuilder ErrMsg = new StringBuilder(500);
        int result = SKI_UninstallAgent(compName, ErrMsg);
        // As in UpdateAgent, the message is appended on success too, and the caller judges by the
        // return code.
        report += Environment.NewLine + ErrMsg + Environment.NewLine;
        return result;
    }
    #endregion
}

/// <summary>
/// event에서 사용하는 messageid 등이 member로 포함. 
/// </summary>
public abstract class EventList
{
    /// <summary>
    /// Ids are grouped by thousands, one block per prefix: FSF_ 1xxx, NF_ 2xxx, SH_ 3xxx, DF_ 4xxx,
    /// PRN_ 5xxx.
    /// </summary>
    public const int FSF_MSG_RENAME_DENIED_FSL_LESS_SAL = 1001;
    public const int FSF_MSG_OPEN_DENIED_UAL_LESS_FSL = 1002;
    public const int FSF_MSG_OPEN_DENIED_CSL_LESS_FSL = 1003;
    public const int FSF_MSG_FILE_ACCESS_ISAL_REQUEST = 1006;
    public const int FSF_MSG_IFSL_REQUEST = 1007;
    public const int FSF_MSG_OPEN_DENIED_FROM_REMOTE_PC_1 = 1008;
    public const int FSF_MSG_OPEN_DENIED_FROM_REMOTE_PC_2 = 1009;
    public const int FSF_MSG_WRITE_DENIED_TO_REMOTE_PC = 1010;
    public const int FSF_MSG_WRITE_DENIED_TO_REMOVABLE_MEDIA = 1011;
    public const int FSF_MSG_WRITE_DATA_TO_REMOTE_PC = 1012;
    public const int FSF_MSG_WRITE_DATA_TO_REMOVABLE_MEDIA = 1013;
    public const int FSF_MSG_OPEN_DENIED_UAL_LESS_ISL = 1014;
    public const int FSF_MSG_OPEN_DENIED_CSL_LESS_ISL = 1015;
    public const int FSF_MSG_SHARE_ACCESS_ISAL_REQUEST = 1016;
    public const int FSF_MSG_DECRESE_FSL = 1017;
    public const int FSF_MSG_WRITE_DENIED_CSLW_LESS_SAL = 1018;

    public const int NF_MSG_INC_SAL = 2001;
    public const int NF_MSG_ACCESS_DENIED_SAL_MORE_NALRCSL = 2003;
    public const int NF_MSG_ACCESS_DENIED_CSL_LESS_RCISL = 2004;
    public const int NF_MSG_ACCESS_DENIED_UAL_LESS_RCISL = 2005;

    public const int SH_MSG_CREATE_REGKEY_DENIED = 3001;
    public const int SH_MSG_DELETE_REGKEY_DENIED = 3002;
    public const int SH_MSG_SET_REGVALUE_DENIED = 3003;
    public const int SH_MSG_DELETE_REGVALUE_DENIED = 3004;
    public const int SH_MSG_READ_CLIPBOARD_INC_PAL = 3006;
    public const int SH_MSG_WRITE_CLIPBOARD_INC_AL = 3007;
    public const int SH_MSG_GET_SCREENSHOT = 3008;

    public const int DF_MSG_WRITE_DENIED_TO_CDDVD = 4001;

    public const int PRN_MSG_DOCUMENT_PRINTED = 5001;
    public const int PRN_MSG_JOB_DELETED = 5002;

}

/// <summary>
/// static class 파일 목록
/// </summary>
public static class FileList
{
    /// <summary>
    /// Level names indexed by level number. CreateFileList reads m_LevelList[level], so
    /// InitLevelList must run first and position i must hold the name of level i.
    /// </summary>
    public static List<string> m_LevelList = null;

    /// <summary>
    /// 보안등급을 곧바로 이름으로 표현하기 위하여 levelList에 대하여 조회
    /// </summary>
    /// <param name="language"></param>
    public static void InitLevelList(string language)
    {
        // Loaded once per application domain, and later calls return at once. The first caller's
        // language therefore fixes the names for every later caller.
        if (m_LevelList == null)
        {
            // Only letters, digits and '_' survive because the value becomes part of a column
            // name. For example, "En-US" becomes "EnUS" and the column read is LevelNameEnUS.
            language = System.Text.RegularExpressions.Regex.Replace(language ?? "", "[^A-Za-z0-9_]", "");
            SqlCommand cmd = new SqlCommand("SELECT LevelName" + language + " FROM SK_LevelList");
            List<string> levelList = new List<string>();
            Tools.ExecuteReader_StringList(cmd, "LevelName" + language, levelList);
            // Assigned only after the read returns, so a read that throws leaves m_LevelList null
            // and the next call tries again.
            m_LevelList = levelList;
        }
    }

    /// <summary>
    /// 파일/폴더 정렬 방법, 파일리스트 정렬에 사용
    /// </summary>
    /// <param name="fe1"></param>
    /// <param name="fe2"></param>
    /// <returns></returns>
    public static int CompareFileEntry(SkInterop.FILE_LIST_ENTRY fe1, SkInterop.FILE_LIST_ENTRY fe2)
    {
        // Folder sorts before File because "Folder" compares greater than "File" and the sign is
        // flipped. Equal types, or an fe1 type that is neither, fall through to name order.
        if ((fe1.type == "Folder" || fe1.type == "File") && fe1.type != fe2.type)
        {
            return fe1.type.CompareTo(fe2.type) * -1;	// Folder Before File
        }
        else
        {
            return fe1.name.CompareTo(fe2.name);
        }
    }

    /// <summary>
    /// file list document 생성 with 파일/폴더 정렬
    /// </summary>
    /// <param name="CompName"></param>
    /// <param name="FilePath"></param>
    /// <returns></returns>
    public static System.Data.DataSet CreateFileList(string CompName, string FilePath)
    {
        System.Data.DataSet dsFileList = new System.Data.DataSet();

        DataTable table = new DataTable("FileList");

		table.Columns.Add("Type", typeof(string));      
        table.Columns.Add("FileName", typeof(string));
        table.Columns.Add("Level", typeof(string));
        table.Columns.Add("LevelID", typeof(Int32));

        // One buffer is reused for every row. Rows.Add copies its values into a new row each time.
        object[] fileValues = new object[4];
        try
        {
            List<SkInterop.FILE_LIST_ENTRY> fileList = new List<SkInterop.FILE_LIST_ENTRY>();
            // A null path becomes the empty string, which GetFileList treats as the whole listing.
            SkInterop.GetFileList(CompName, FilePath == null ? "" : FilePath, fileList);

            // 파일/폴더 정렬
            fileList.Sort(CompareFileEntry);

            for (int i = 0; i < fileList.Count; i++)
            {
                fileValues[0] = fileList[i].type;
                fileValues[1] = fileList[i].name;
                // A negative level shows the name at index 0 while LevelID keeps the raw number. A
                // level past the end of m_LevelList throws and surfaces as CreateFileListError.
                fileValues[2] = m_LevelList[(fileList[i].level < 0) ? 0 : fileList[i].level];
                fileValues[3] = fileList[i].level;

                table.Rows.Add(fileValues);
            }
        }
        catch (Exception er)
        {
            // Any failure, including a null m_LevelList, becomes CreateFileListError plus the
            // inner message. The inner exception itself is not attached.
            throw new Exception(Resources.StrResources.CreateFileListError + er.Message);
        }

        dsFileList.Tables.Add(table);
        return dsFileList;
    }

    /// <summary>
    /// 파일 보안등급 설정
    /// </summary>
    /// <param name="CompName"></param>
    /// <param name="FilePath"></param>
    /// <param name="FileName"></param>
    /// <param name="LevelID"></param>
    /// <param name="bToFilesInFolder"></param>
    /// <param name="bToAllFilesAndSubfolders"></param>
    /// <param name="bToThisFolderOnly"></param>
    public static void SetFileSecrecyLevel(string CompName, string FilePath, string FileName, int LevelID, bool bToFilesInFolder, bool bToAllFilesAndSubfolders, bool bToThisFolderOnly)
    {
        // Setting any folder option sends all three flags to the folder call. With none set, only
        // the single path changes.
        if (bToFilesInFolder || bToAllFilesAndSubfolders || bToThisFolderOnly)
        {
            // The path is joined with one backslash, so C:\Data and a.txt give C:\Data\a.txt. A
            // FilePath already ending in '\' yields a doubled separator.
            SkInterop.SetNewFslOnFilesInFolder(CompName, FilePath + "\\" + FileName, LevelID, bToFilesInFolder, bToAllFilesAndSubfolders, bToThisFolderOnly);
        }
        else
        {
            SkInterop.SetNewFsl(CompName, FilePath + "\\" + FileName, LevelID);
        }
    }
}

/// <summary>
/// static class 프로세스 목록
/// </summary>
public static class ProcessList
{
    // 전역
    public static List<string> m_LevelList = null;

    /// <summary>
    /// Same once-only cache as FileList.InitLevelList but a separate list, so each must be
    /// initialised before its own view is built.
    /// </summary>
    public static void InitLevelList(string language)
    {
        if (m_LevelList == null)
        {
            language = System.Text.RegularExpressions.Regex.Replace(language ?? "", "[^A-Za-z0-9_]", "");
            SqlCommand cmd = new SqlCommand("SELECT LevelName" + language + " FROM SK_LevelList");
            List<string> levelList = new List<string>();
            Tools.ExecuteReader_StringList(cmd, "LevelName" + language, levelList);
            m_LevelList = levelList;
        }
    }

    /// <summary>
    /// 프로세스 이름의 reverse, 최근 프로세스가 리스트 상단에 오게
    /// </summary>
    /// <param name="pe1"></param>
    /// <param name="pe2"></param>
    /// <returns></returns>
    public static int CompareProcessEntry(SkInterop.PROCESS_LIST_ENTRY pe1, SkInterop.PROCESS_LIST_ENTRY pe2)
    {
        // Descending by name only. Nothing else orders entries with equal names.
        return pe1.name.CompareTo(pe2.name) * -1;
    }

    /// <summary>
    /// process list document 생성
    /// </summary>
    /// <param name="CompName"> </param>
    /// <returns> data set </returns>
    public static System.Data.DataSet CreateProcessList(string CompName)
    {
        System.Data.DataSet dsProcList = new System.Data.DataSet();

        DataTable table = new DataTable("ProcessList");

        table.Columns.Add("ProcessName", typeof(string));
        table.Columns.Add("Level", typeof(string));        
        table.Columns.Add("LevelID", typeof(Int32));

        object[] procValues = new object[3];

        try
        {
            List<SkInterop.PROCESS_LIST_ENTRY> processList = new List<SkInterop.PROCESS_LIST_ENTRY>();

            SkInterop.GetProcessList(CompName, processList);

            // 프로세스 리스트 소트
            processList.Sort(CompareProcessEntry);

            for (int i = 0; i < processList.Count; i++)
            {
                procValues[0] = processList[i].name;
                // A negative level shows the name at index 0 while LevelID keeps the raw value. A
                // level past the list end throws and surfaces as CreateProcessListError.
                procValues[1] = m_LevelList[(processList[i].level < 0) ? 0 : processList[i].level];
                procValues[2] = processList[i].level;

                table.Rows.Add(procValues);
            }
        }
        catch (Exception er)
        {
            throw new Exception(Resources.StrResources.CreateProcessListError + er.Message);
        }

        dsProcList.Tables.Add(table);

        return dsProcList;
    }
}
