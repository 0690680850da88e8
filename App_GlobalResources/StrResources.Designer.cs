namespace Resources {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгим типом для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс был автоматически создан с помощью StronglyTypedResourceBuilder
    // класс с помощью таких средств, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class StrResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StrResources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.StrResources", typeof(StrResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгим типом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string About {
            get {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }
        
        public static string AboutSK {
            get {
                return ResourceManager.GetString("AboutSK", resourceCulture);
            }
        }
        
        public static string AccessDenyed {
            get {
                return ResourceManager.GetString("AccessDenyed", resourceCulture);
            }
        }
        
        public static string AccessModeList {
            get {
                return ResourceManager.GetString("AccessModeList", resourceCulture);
            }
        }
        
        public static string AccessRightName {
            get {
                return ResourceManager.GetString("AccessRightName", resourceCulture);
            }
        }
        
        public static string AccessStatus {
            get {
                return ResourceManager.GetString("AccessStatus", resourceCulture);
            }
        }
        
        public static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        public static string AddAdministrator {
            get {
                return ResourceManager.GetString("AddAdministrator", resourceCulture);
            }
        }
        
        public static string Administrator {
            get {
                return ResourceManager.GetString("Administrator", resourceCulture);
            }
        }
        
        public static string Administrators {
            get {
                return ResourceManager.GetString("Administrators", resourceCulture);
            }
        }
        
        public static string AgentGuard {
            get {
                return ResourceManager.GetString("AgentGuard", resourceCulture);
            }
        }
        
        public static string AgentGuardOFF {
            get {
                return ResourceManager.GetString("AgentGuardOFF", resourceCulture);
            }
        }
        
        public static string AgentMode {
            get {
                return ResourceManager.GetString("AgentMode", resourceCulture);
            }
        }
        
        public static string AgentMode0 {
            get {
                return ResourceManager.GetString("AgentMode0", resourceCulture);
            }
        }
        
        public static string AgentMode1 {
            get {
                return ResourceManager.GetString("AgentMode1", resourceCulture);
            }
        }
        
        public static string AgentState {
            get {
                return ResourceManager.GetString("AgentState", resourceCulture);
            }
        }
        
        public static string AllowAlways {
            get {
                return ResourceManager.GetString("AllowAlways", resourceCulture);
            }
        }
        
        public static string AllowRmal {
            get {
                return ResourceManager.GetString("AllowRmal", resourceCulture);
            }
        }
        
        public static string BreadcrumbAdministrators {
            get {
                return ResourceManager.GetString("BreadcrumbAdministrators", resourceCulture);
            }
        }
        
        public static string BreadcrumbComputers {
            get {
                return ResourceManager.GetString("BreadcrumbComputers", resourceCulture);
            }
        }
        
        public static string BreadcrumbComputersAdd {
            get {
                return ResourceManager.GetString("BreadcrumbComputersAdd", resourceCulture);
            }
        }
        
        public static string BreadcrumbIncFslExcptYes {
            get {
                return ResourceManager.GetString("BreadcrumbIncFslExcptYes", resourceCulture);
            }
        }
        
        public static string BreadcrumbIncFslNo {
            get {
                return ResourceManager.GetString("BreadcrumbIncFslNo", resourceCulture);
            }
        }
        
        public static string BreadcrumbIncFslYes {
            get {
                return ResourceManager.GetString("BreadcrumbIncFslYes", resourceCulture);
            }
        }
        
        public static string BreadcrumbLogsAgentGuard {
            get {
                return ResourceManager.GetString("BreadcrumbLogsAgentGuard", resourceCulture);
            }
        }
        
        public static string BreadcrumbLogsChangeSettings {
            get {
                return ResourceManager.GetString("BreadcrumbLogsChangeSettings", resourceCulture);
            }
        }
        
        public static string BreadcrumbLogsDataAccess {
            get {
                return ResourceManager.GetString("BreadcrumbLogsDataAccess", resourceCulture);
            }
        }
        
        public static string BreadcrumbLogsDeviceAccess {
            get {
                return ResourceManager.GetString("BreadcrumbLogsDeviceAccess", resourceCulture);
            }
        }
        
        public static string BreadcrumbLogsLogonLogoff {
            get {
                return ResourceManager.GetString("BreadcrumbLogsLogonLogoff", resourceCulture);
            }
        }
        
        public static string BreadcrumbProgramList {
            get {
                return ResourceManager.GetString("BreadcrumbProgramList", resourceCulture);
            }
        }
        
        public static string BreadcrumbResourceInfoPortList {
            get {
                return ResourceManager.GetString("BreadcrumbResourceInfoPortList", resourceCulture);
            }
        }
        
        public static string BreadcrumbResourceSharedFolderList {
            get {
                return ResourceManager.GetString("BreadcrumbResourceSharedFolderList", resourceCulture);
            }
        }
        
        public static string BreadcrumbResourceSvcPortList {
            get {
                return ResourceManager.GetString("BreadcrumbResourceSvcPortList", resourceCulture);
            }
        }
        
        public static string BreadcrumbTasks {
            get {
                return ResourceManager.GetString("BreadcrumbTasks", resourceCulture);
            }
        }
        
        public static string BreadcrumbUsers {
            get {
                return ResourceManager.GetString("BreadcrumbUsers", resourceCulture);
            }
        }
        
        public static string BreadcrumbUsersAdd {
            get {
                return ResourceManager.GetString("BreadcrumbUsersAdd", resourceCulture);
            }
        }
        
        public static string ButtonAdd {
            get {
                return ResourceManager.GetString("ButtonAdd", resourceCulture);
            }
        }
        
        public static string ButtonApply {
            get {
                return ResourceManager.GetString("ButtonApply", resourceCulture);
            }
        }
        
        public static string ButtonClear {
            get {
                return ResourceManager.GetString("ButtonClear", resourceCulture);
            }
        }
        
        public static string ButtonDelete {
            get {
                return ResourceManager.GetString("ButtonDelete", resourceCulture);
            }
        }
        
        public static string ButtonDeviceException {
            get {
                return ResourceManager.GetString("ButtonDeviceException", resourceCulture);
            }
        }
        
        public static string ButtonOpen {
            get {
                return ResourceManager.GetString("ButtonOpen", resourceCulture);
            }
        }
        
        public static string ButtonPortAccess {
            get {
                return ResourceManager.GetString("ButtonPortAccess", resourceCulture);
            }
        }
        
        public static string ButtonReturnToList {
            get {
                return ResourceManager.GetString("ButtonReturnToList", resourceCulture);
            }
        }
        
        public static string ButtonSave {
            get {
                return ResourceManager.GetString("ButtonSave", resourceCulture);
            }
        }
        
        public static string ButtonSync {
            get {
                return ResourceManager.GetString("ButtonSync", resourceCulture);
            }
        }
        
        public static string ButtonUp {
            get {
                return ResourceManager.GetString("ButtonUp", resourceCulture);
            }
        }
        
        public static string ButtonUpdate {
            get {
                return ResourceManager.GetString("ButtonUpdate", resourceCulture);
            }
        }
        
        public static string CashSettingsON {
            get {
                return ResourceManager.GetString("CashSettingsON", resourceCulture);
            }
        }
        
        public static string ChangedProperties {
            get {
                return ResourceManager.GetString("ChangedProperties", resourceCulture);
            }
        }
        
        public static string ChangeSettings {
            get {
                return ResourceManager.GetString("ChangeSettings", resourceCulture);
            }
        }
        
        public static string ChangeUserWithoutRebootON {
            get {
                return ResourceManager.GetString("ChangeUserWithoutRebootON", resourceCulture);
            }
        }
        
        public static string CheckServiceError {
            get {
                return ResourceManager.GetString("CheckServiceError", resourceCulture);
            }
        }
        
        public static string Computer {
            get {
                return ResourceManager.GetString("Computer", resourceCulture);
            }
        }
        
        public static string ComputerAdded {
            get {
                return ResourceManager.GetString("ComputerAdded", resourceCulture);
            }
        }
        
        public static string ComputerName {
            get {
                return ResourceManager.GetString("ComputerName", resourceCulture);
            }
        }
        
        public static string ComputerName1 {
            get {
                return ResourceManager.GetString("ComputerName1", resourceCulture);
            }
        }
        
        public static string ComputerNameAndAgentMode {
            get {
                return ResourceManager.GetString("ComputerNameAndAgentMode", resourceCulture);
            }
        }
        
        public static string Computers {
            get {
                return ResourceManager.GetString("Computers", resourceCulture);
            }
        }
        
        public static string Console {
            get {
                return ResourceManager.GetString("Console", resourceCulture);
            }
        }
        
        public static string CreateFileListError {
            get {
                return ResourceManager.GetString("CreateFileListError", resourceCulture);
            }
        }
        
        public static string CreateProcessListError {
            get {
                return ResourceManager.GetString("CreateProcessListError", resourceCulture);
            }
        }
        
        public static string CreateServiceError {
            get {
                return ResourceManager.GetString("CreateServiceError", resourceCulture);
            }
        }
        
        public static string DataAccess {
            get {
                return ResourceManager.GetString("DataAccess", resourceCulture);
            }
        }
        
        public static string DateTime {
            get {
                return ResourceManager.GetString("DateTime", resourceCulture);
            }
        }
        
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        public static string DenyAlways {
            get {
                return ResourceManager.GetString("DenyAlways", resourceCulture);
            }
        }
        
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        public static string DeviceAccess {
            get {
                return ResourceManager.GetString("DeviceAccess", resourceCulture);
            }
        }
        
        public static string DeviceAccessException {
            get {
                return ResourceManager.GetString("DeviceAccessException", resourceCulture);
            }
        }
        
        public static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        public static string EditNameOrPassword {
            get {
                return ResourceManager.GetString("EditNameOrPassword", resourceCulture);
            }
        }
        
        public static string EndDate {
            get {
                return ResourceManager.GetString("EndDate", resourceCulture);
            }
        }
        
        public static string EndDate1 {
            get {
                return ResourceManager.GetString("EndDate1", resourceCulture);
            }
        }
        
        public static string EndTime {
            get {
                return ResourceManager.GetString("EndTime", resourceCulture);
            }
        }
        
        public static string EnterComputerName {
            get {
                return ResourceManager.GetString("EnterComputerName", resourceCulture);
            }
        }
        
        public static string EntryFormat {
            get {
                return ResourceManager.GetString("EntryFormat", resourceCulture);
            }
        }
        
        public static string Event {
            get {
                return ResourceManager.GetString("Event", resourceCulture);
            }
        }
        
        public static string ExecutableFile {
            get {
                return ResourceManager.GetString("ExecutableFile", resourceCulture);
            }
        }
        
        public static string FileList {
            get {
                return ResourceManager.GetString("FileList", resourceCulture);
            }
        }
        
        public static string FileUpdatedNotFound {
            get {
                return ResourceManager.GetString("FileUpdatedNotFound", resourceCulture);
            }
        }
        
        public static string FileUpdatedSuccess {
            get {
                return ResourceManager.GetString("FileUpdatedSuccess", resourceCulture);
            }
        }
        
        public static string FilterDefinition {
            get {
                return ResourceManager.GetString("FilterDefinition", resourceCulture);
            }
        }
        
        public static string FsfEvent {
            get {
                return ResourceManager.GetString("FsfEvent", resourceCulture);
            }
        }
        
        public static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }
        
        public static string InaccesableAction {
            get {
                return ResourceManager.GetString("InaccesableAction", resourceCulture);
            }
        }
        
        public static string InfoPortList {
            get {
                return ResourceManager.GetString("InfoPortList", resourceCulture);
            }
        }
        
        public static string InfoPorts {
            get {
                return ResourceManager.GetString("InfoPorts", resourceCulture);
            }
        }
        
        public static string InstallComplete {
            get {
                return ResourceManager.GetString("InstallComplete", resourceCulture);
            }
        }
        
        public static string InstallerLogUnavailable {
            get {
                return ResourceManager.GetString("InstallerLogUnavailable", resourceCulture);
            }
        }
        
        public static string InstallError {
            get {
                return ResourceManager.GetString("InstallError", resourceCulture);
            }
        }
        
        public static string InUse {
            get {
                return ResourceManager.GetString("InUse", resourceCulture);
            }
        }
        
        public static string LabelNetProgramFileList {
            get {
                return ResourceManager.GetString("LabelNetProgramFileList", resourceCulture);
            }
        }
        
        public static string LabelSubStringNo {
            get {
                return ResourceManager.GetString("LabelSubStringNo", resourceCulture);
            }
        }
        
        public static string LabelSubStringYes {
            get {
                return ResourceManager.GetString("LabelSubStringYes", resourceCulture);
            }
        }
        
        public static string LabelSvcProgramFileList {
            get {
                return ResourceManager.GetString("LabelSvcProgramFileList", resourceCulture);
            }
        }
        
        public static string LevelName {
            get {
                return ResourceManager.GetString("LevelName", resourceCulture);
            }
        }
        
        public static string License {
            get {
                return ResourceManager.GetString("License", resourceCulture);
            }
        }
        
        public static string LicenseDeleted {
            get {
                return ResourceManager.GetString("LicenseDeleted", resourceCulture);
            }
        }
        
        public static string LicenseInstalled {
            get {
                return ResourceManager.GetString("LicenseInstalled", resourceCulture);
            }
        }
        
        public static string LicenseNumber {
            get {
                return ResourceManager.GetString("LicenseNumber", resourceCulture);
            }
        }
        
        public static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        public static string Logs {
            get {
                return ResourceManager.GetString("Logs", resourceCulture);
            }
        }
        
        public static string Main {
            get {
                return ResourceManager.GetString("Main", resourceCulture);
            }
        }
        
        public static string ManualAdd {
            get {
                return ResourceManager.GetString("ManualAdd", resourceCulture);
            }
        }
        
        public static string Modems {
            get {
                return ResourceManager.GetString("Modems", resourceCulture);
            }
        }
        
        public static string Nal {
            get {
                return ResourceManager.GetString("Nal", resourceCulture);
            }
        }
        
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        public static string Name1 {
            get {
                return ResourceManager.GetString("Name1", resourceCulture);
            }
        }
        
        public static string NameFilter {
            get {
                return ResourceManager.GetString("NameFilter", resourceCulture);
            }
        }
        
        public static string NewValue {
            get {
                return ResourceManager.GetString("NewValue", resourceCulture);
            }
        }
        
        public static string NfEvent {
            get {
                return ResourceManager.GetString("NfEvent", resourceCulture);
            }
        }
        
        public static string Object {
            get {
                return ResourceManager.GetString("Object", resourceCulture);
            }
        }
        
        public static string ObjName {
            get {
                return ResourceManager.GetString("ObjName", resourceCulture);
            }
        }
        
        public static string ObjType {
            get {
                return ResourceManager.GetString("ObjType", resourceCulture);
            }
        }
        
        public static string OldValue {
            get {
                return ResourceManager.GetString("OldValue", resourceCulture);
            }
        }
        
        public static string Organization {
            get {
                return ResourceManager.GetString("Organization", resourceCulture);
            }
        }
        
        public static string PageSize {
            get {
                return ResourceManager.GetString("PageSize", resourceCulture);
            }
        }
        
        public static string Pal {
            get {
                return ResourceManager.GetString("Pal", resourceCulture);
            }
        }
        
        public static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        public static string Password2 {
            get {
                return ResourceManager.GetString("Password2", resourceCulture);
            }
        }
        
        public static string PasswordMismatch {
            get {
                return ResourceManager.GetString("PasswordMismatch", resourceCulture);
            }
        }
        
        public static string PasswordUpdate {
            get {
                return ResourceManager.GetString("PasswordUpdate", resourceCulture);
            }
        }
        
        public static string Path {
            get {
                return ResourceManager.GetString("Path", resourceCulture);
            }
        }
        
        public static string PathFilter {
            get {
                return ResourceManager.GetString("PathFilter", resourceCulture);
            }
        }
        
        public static string Port {
            get {
                return ResourceManager.GetString("Port", resourceCulture);
            }
        }
        
        public static string PortAccessMode {
            get {
                return ResourceManager.GetString("PortAccessMode", resourceCulture);
            }
        }
        
        public static string Printers {
            get {
                return ResourceManager.GetString("Printers", resourceCulture);
            }
        }
        
        public static string PrnEvent {
            get {
                return ResourceManager.GetString("PrnEvent", resourceCulture);
            }
        }
        
        public static string Process {
            get {
                return ResourceManager.GetString("Process", resourceCulture);
            }
        }
        
        public static string ProcessList {
            get {
                return ResourceManager.GetString("ProcessList", resourceCulture);
            }
        }
        
        public static string ProgramFileList {
            get {
                return ResourceManager.GetString("ProgramFileList", resourceCulture);
            }
        }
        
        public static string Reboot {
            get {
                return ResourceManager.GetString("Reboot", resourceCulture);
            }
        }
        
        public static string Reference {
            get {
                return ResourceManager.GetString("Reference", resourceCulture);
            }
        }
        
        public static string Registered {
            get {
                return ResourceManager.GetString("Registered", resourceCulture);
            }
        }
        
        public static string RemovableDisks {
            get {
                return ResourceManager.GetString("RemovableDisks", resourceCulture);
            }
        }
        
        public static string Report1 {
            get {
                return ResourceManager.GetString("Report1", resourceCulture);
            }
        }
        
        public static string Report2 {
            get {
                return ResourceManager.GetString("Report2", resourceCulture);
            }
        }
        
        public static string Resources {
            get {
                return ResourceManager.GetString("Resources", resourceCulture);
            }
        }
        
        public static string Rmal {
            get {
                return ResourceManager.GetString("Rmal", resourceCulture);
            }
        }
        
        public static string Run {
            get {
                return ResourceManager.GetString("Run", resourceCulture);
            }
        }
        
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        public static string Scaners {
            get {
                return ResourceManager.GetString("Scaners", resourceCulture);
            }
        }
        
        public static string SecrecyLevel {
            get {
                return ResourceManager.GetString("SecrecyLevel", resourceCulture);
            }
        }
        
        public static string SecurityLevelRead {
            get {
                return ResourceManager.GetString("SecurityLevelRead", resourceCulture);
            }
        }
        
        public static string SecurityLevelWrite {
            get {
                return ResourceManager.GetString("SecurityLevelWrite", resourceCulture);
            }
        }
        
        public static string SecurityModeList {
            get {
                return ResourceManager.GetString("SecurityModeList", resourceCulture);
            }
        }
        
        public static string SelectComputers {
            get {
                return ResourceManager.GetString("SelectComputers", resourceCulture);
            }
        }
        
        public static string SelectTask {
            get {
                return ResourceManager.GetString("SelectTask", resourceCulture);
            }
        }
        
        public static string Server {
            get {
                return ResourceManager.GetString("Server", resourceCulture);
            }
        }
        
        public static string ServerOff {
            get {
                return ResourceManager.GetString("ServerOff", resourceCulture);
            }
        }
        
        public static string ServicePorts {
            get {
                return ResourceManager.GetString("ServicePorts", resourceCulture);
            }
        }
        
        public static string SetAccessRightToLogDir {
            get {
                return ResourceManager.GetString("SetAccessRightToLogDir", resourceCulture);
            }
        }
        
        public static string SetParamError {
            get {
                return ResourceManager.GetString("SetParamError", resourceCulture);
            }
        }
        
        public static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        public static string SharedFolder {
            get {
                return ResourceManager.GetString("SharedFolder", resourceCulture);
            }
        }
        
        public static string SharedFolders {
            get {
                return ResourceManager.GetString("SharedFolders", resourceCulture);
            }
        }
        
        public static string ShareList {
            get {
                return ResourceManager.GetString("ShareList", resourceCulture);
            }
        }
        
        public static string ShowDisabledUsers {
            get {
                return ResourceManager.GetString("ShowDisabledUsers", resourceCulture);
            }
        }
        
        public static string ShowHiddenShares {
            get {
                return ResourceManager.GetString("ShowHiddenShares", resourceCulture);
            }
        }
        
        public static string ShowReport {
            get {
                return ResourceManager.GetString("ShowReport", resourceCulture);
            }
        }
        
        public static string ShowServersOnly {
            get {
                return ResourceManager.GetString("ShowServersOnly", resourceCulture);
            }
        }
        
        public static string SignatureUpdatedSuccess {
            get {
                return ResourceManager.GetString("SignatureUpdatedSuccess", resourceCulture);
            }
        }
        
        public static string StartDate {
            get {
                return ResourceManager.GetString("StartDate", resourceCulture);
            }
        }
        
        public static string StartDate1 {
            get {
                return ResourceManager.GetString("StartDate1", resourceCulture);
            }
        }
        
        public static string StartServiceError {
            get {
                return ResourceManager.GetString("StartServiceError", resourceCulture);
            }
        }
        
        public static string StartServiceSuccess {
            get {
                return ResourceManager.GetString("StartServiceSuccess", resourceCulture);
            }
        }
        
        public static string StartTime {
            get {
                return ResourceManager.GetString("StartTime", resourceCulture);
            }
        }
        
        public static string State {
            get {
                return ResourceManager.GetString("State", resourceCulture);
            }
        }
        
        public static string StatusFilter {
            get {
                return ResourceManager.GetString("StatusFilter", resourceCulture);
            }
        }
        
        public static string StatusFilterInvert {
            get {
                return ResourceManager.GetString("StatusFilterInvert", resourceCulture);
            }
        }
        
        public static string StatusUpdated {
            get {
                return ResourceManager.GetString("StatusUpdated", resourceCulture);
            }
        }
        
        public static string StatusValue {
            get {
                return ResourceManager.GetString("StatusValue", resourceCulture);
            }
        }
        
        public static string StopServiceError {
            get {
                return ResourceManager.GetString("StopServiceError", resourceCulture);
            }
        }
        
        public static string StopServiceSuccess {
            get {
                return ResourceManager.GetString("StopServiceSuccess", resourceCulture);
            }
        }
        
        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        public static string SubString {
            get {
                return ResourceManager.GetString("SubString", resourceCulture);
            }
        }
        
        public static string SubStringExceptionsYes {
            get {
                return ResourceManager.GetString("SubStringExceptionsYes", resourceCulture);
            }
        }
        
        public static string SubStringExist {
            get {
                return ResourceManager.GetString("SubStringExist", resourceCulture);
            }
        }
        
        public static string SubStringNo {
            get {
                return ResourceManager.GetString("SubStringNo", resourceCulture);
            }
        }
        
        public static string SubStringYes {
            get {
                return ResourceManager.GetString("SubStringYes", resourceCulture);
            }
        }
        
        public static string SvcPortList {
            get {
                return ResourceManager.GetString("SvcPortList", resourceCulture);
            }
        }
        
        public static string Synchronize {
            get {
                return ResourceManager.GetString("Synchronize", resourceCulture);
            }
        }
        
        public static string TaskName {
            get {
                return ResourceManager.GetString("TaskName", resourceCulture);
            }
        }
        
        public static string Tasks {
            get {
                return ResourceManager.GetString("Tasks", resourceCulture);
            }
        }
        
        public static string Template {
            get {
                return ResourceManager.GetString("Template", resourceCulture);
            }
        }
        
        public static string TemplateList {
            get {
                return ResourceManager.GetString("TemplateList", resourceCulture);
            }
        }
        
        public static string TemplateName {
            get {
                return ResourceManager.GetString("TemplateName", resourceCulture);
            }
        }
        
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        public static string Ual {
            get {
                return ResourceManager.GetString("Ual", resourceCulture);
            }
        }
        
        public static string UnexpectedValue {
            get {
                return ResourceManager.GetString("UnexpectedValue", resourceCulture);
            }
        }
        
        public static string UninstallComplete {
            get {
                return ResourceManager.GetString("UninstallComplete", resourceCulture);
            }
        }
        
        public static string UninstallError {
            get {
                return ResourceManager.GetString("UninstallError", resourceCulture);
            }
        }
        
        public static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        public static string UpdateAgent {
            get {
                return ResourceManager.GetString("UpdateAgent", resourceCulture);
            }
        }
        
        public static string UpdateComplete {
            get {
                return ResourceManager.GetString("UpdateComplete", resourceCulture);
            }
        }
        
        public static string UpdateError {
            get {
                return ResourceManager.GetString("UpdateError", resourceCulture);
            }
        }
        
        public static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        public static string UserAdded {
            get {
                return ResourceManager.GetString("UserAdded", resourceCulture);
            }
        }
        
        public static string UserAdded1 {
            get {
                return ResourceManager.GetString("UserAdded1", resourceCulture);
            }
        }
        
        public static string UserExist {
            get {
                return ResourceManager.GetString("UserExist", resourceCulture);
            }
        }
        
        public static string UserName {
            get {
                return ResourceManager.GetString("UserName", resourceCulture);
            }
        }
        
        public static string UserName1 {
            get {
                return ResourceManager.GetString("UserName1", resourceCulture);
            }
        }
        
        public static string UserNameOrSidNotValid {
            get {
                return ResourceManager.GetString("UserNameOrSidNotValid", resourceCulture);
            }
        }
        
        public static string Users {
            get {
                return ResourceManager.GetString("Users", resourceCulture);
            }
        }
        
        public static string UserSID {
            get {
                return ResourceManager.GetString("UserSID", resourceCulture);
            }
        }
    }
}
