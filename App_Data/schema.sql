-- SecrecyKeeper console database: every SK_ table that the console reads or writes, and the rows
-- that the pages need to start with. T-SQL; batches end with GO.

CREATE TABLE SK_LevelList (LevelID int NOT NULL PRIMARY KEY, LevelNameEN nvarchar(50) NOT NULL, LevelNameRU nvarchar(50) NOT NULL)
GO
-- level ids 0, 1, 2 in order: the pages store a list's SelectedIndex as a level id
INSERT INTO SK_LevelList (LevelID, LevelNameEN, LevelNameRU) VALUES (0, 'Not secret', N'Несекретно')
INSERT INTO SK_LevelList (LevelID, LevelNameEN, LevelNameRU) VALUES (1, 'Confidential', N'Конфиденциально')
INSERT INTO SK_LevelList (LevelID, LevelNameEN, LevelNameRU) VALUES (2, 'Secret', N'Секретно')
GO

CREATE TABLE SK_AccessRightList (AccessRightID int NOT NULL PRIMARY KEY, AccessRightNameEN nvarchar(100) NOT NULL, AccessRightNameRU nvarchar(100) NOT NULL)
GO
-- ids 1..N in order: the administrators page ticks Items[AccessRightID - 1]
INSERT INTO SK_AccessRightList VALUES (1, 'View logon, data and device access logs', N'Просмотр журналов входа, доступа к данным и устройствам')
INSERT INTO SK_AccessRightList VALUES (2, 'View the settings change log', N'Просмотр журнала изменения настроек')
INSERT INTO SK_AccessRightList VALUES (3, 'View the agent guard log', N'Просмотр журнала защиты агента')
INSERT INTO SK_AccessRightList VALUES (4, 'Clear logon, data and device access logs', N'Очистка журналов входа, доступа к данным и устройствам')
INSERT INTO SK_AccessRightList VALUES (5, 'Clear the settings change log', N'Очистка журнала изменения настроек')
INSERT INTO SK_AccessRightList VALUES (6, 'Clear the agent guard log', N'Очистка журнала защиты агента')
INSERT INTO SK_AccessRightList VALUES (7, 'View users, computers and templates', N'Просмотр пользователей, компьютеров и шаблонов')
INSERT INTO SK_AccessRightList VALUES (8, 'Change users, computers, templates and lists', N'Изменение пользователей, компьютеров, шаблонов и списков')
INSERT INTO SK_AccessRightList VALUES (9, 'Manage administrators', N'Управление администраторами')
INSERT INTO SK_AccessRightList VALUES (10, 'Run tasks and add to lists', N'Выполнение задач и добавление в списки')
INSERT INTO SK_AccessRightList VALUES (11, 'View information ports', N'Просмотр информационных портов')
INSERT INTO SK_AccessRightList VALUES (12, 'Change information ports', N'Изменение информационных портов')
INSERT INTO SK_AccessRightList VALUES (13, 'View service ports', N'Просмотр служебных портов')
INSERT INTO SK_AccessRightList VALUES (14, 'Change service ports', N'Изменение служебных портов')
INSERT INTO SK_AccessRightList VALUES (15, 'View shared folders', N'Просмотр общих папок')
INSERT INTO SK_AccessRightList VALUES (16, 'Change shared folders', N'Изменение общих папок')
GO

CREATE TABLE SK_AdminList (AdminID int IDENTITY(1,1) PRIMARY KEY, AdminName nvarchar(100) NOT NULL, AdminPasswdSalt varbinary(64) NOT NULL, AdminPasswdHash varbinary(64) NOT NULL)
CREATE TABLE SK_AdminRoleList (AdminID int NOT NULL, AccessRightID int NOT NULL)
GO
-- the first administrator: an empty salt, so the login page lets it in with an empty password
INSERT INTO SK_AdminList (AdminName, AdminPasswdSalt, AdminPasswdHash) VALUES ('admin', 0x, 0x)
INSERT INTO SK_AdminRoleList (AdminID, AccessRightID) SELECT 1, AccessRightID FROM SK_AccessRightList
GO

CREATE TABLE SK_StatusList (StatusID int NOT NULL PRIMARY KEY, StatusValueEN nvarchar(100) NOT NULL, StatusValueRU nvarchar(100) NOT NULL)
GO
-- the Agent.STATUS_* values
INSERT INTO SK_StatusList VALUES (3, 'License not installed', N'Лицензия не установлена')
INSERT INTO SK_StatusList VALUES (4, 'Agent not installed', N'Агент не установлен')
INSERT INTO SK_StatusList VALUES (5, 'Agent installed', N'Агент установлен')
INSERT INTO SK_StatusList VALUES (6, 'Agent deleted', N'Агент удален')
INSERT INTO SK_StatusList VALUES (7, 'Install error', N'Ошибка при установке')
INSERT INTO SK_StatusList VALUES (8, 'Uninstall error', N'Ошибка при удалении')
INSERT INTO SK_StatusList VALUES (9, 'Agent running', N'Агент запущен')
INSERT INTO SK_StatusList VALUES (10, 'Agent status unknown', N'Статус агента неизвестен')
INSERT INTO SK_StatusList VALUES (11, 'License error', N'Ошибка лицензии')
INSERT INTO SK_StatusList VALUES (12, 'Agent updated', N'Агент обновлен')
INSERT INTO SK_StatusList VALUES (13, 'Reboot required after update', N'После обновления требуется перезагрузка')
INSERT INTO SK_StatusList VALUES (14, 'Error', N'Ошибка')
GO

CREATE TABLE SK_UTaskList (TaskID int NOT NULL PRIMARY KEY, TaskNameEN nvarchar(100) NOT NULL, TaskNameRU nvarchar(100) NOT NULL)
GO
-- in the order of Users_Default.RunTask
INSERT INTO SK_UTaskList VALUES (0, 'Refresh', N'Обновить')
INSERT INTO SK_UTaskList VALUES (1, 'Synchronize with the directory', N'Синхронизировать с каталогом')
INSERT INTO SK_UTaskList VALUES (2, 'Add a user', N'Добавить пользователя')
INSERT INTO SK_UTaskList VALUES (3, 'Delete users', N'Удалить пользователей')
GO

CREATE TABLE SK_CTaskList (TaskID int NOT NULL PRIMARY KEY, TaskNameEN nvarchar(100) NOT NULL, TaskNameRU nvarchar(100) NOT NULL)
GO
-- in the order of Computers_Default.RunTask
INSERT INTO SK_CTaskList VALUES (0, 'Refresh', N'Обновить')
INSERT INTO SK_CTaskList VALUES (1, 'Synchronize with the directory', N'Синхронизировать с каталогом')
INSERT INTO SK_CTaskList VALUES (2, 'Install agent', N'Установить агент')
INSERT INTO SK_CTaskList VALUES (3, 'Uninstall agent', N'Удалить агент')
INSERT INTO SK_CTaskList VALUES (4, 'Update agent', N'Обновить агент')
INSERT INTO SK_CTaskList VALUES (5, 'Update settings', N'Обновить настройки')
INSERT INTO SK_CTaskList VALUES (6, 'Check agent', N'Проверить агент')
INSERT INTO SK_CTaskList VALUES (7, 'Agent version', N'Версия агента')
INSERT INTO SK_CTaskList VALUES (8, 'File list', N'Список файлов')
INSERT INTO SK_CTaskList VALUES (9, 'Process list', N'Список процессов')
GO

CREATE TABLE SK_UTmplList (TmplID int IDENTITY(1,1) PRIMARY KEY, TmplName nvarchar(100) NOT NULL,
    UalID int NOT NULL DEFAULT 0, NalID int NOT NULL DEFAULT 0, RmalID int NOT NULL DEFAULT 0, PalID int NOT NULL DEFAULT 0,
    UserCOM int NOT NULL DEFAULT 0, UserLPT int NOT NULL DEFAULT 0, UserPS2 int NOT NULL DEFAULT 0, UserIrDa int NOT NULL DEFAULT 0,
    UserBT int NOT NULL DEFAULT 0, UserUSB int NOT NULL DEFAULT 0, UserScaner int NOT NULL DEFAULT 0, UserHID int NOT NULL DEFAULT 0,
    UserPrinter int NOT NULL DEFAULT 0, UserModem int NOT NULL DEFAULT 0, UserStorage int NOT NULL DEFAULT 0,
    UserCDDVD int NOT NULL DEFAULT 0, UserActiveSync int NOT NULL DEFAULT 0)
GO
SET IDENTITY_INSERT SK_UTmplList ON
INSERT INTO SK_UTmplList (TmplID, TmplName) VALUES (0, 'Default')
SET IDENTITY_INSERT SK_UTmplList OFF
GO

CREATE TABLE SK_CTmplList (TmplID int IDENTITY(1,1) PRIMARY KEY, TmplName nvarchar(100) NOT NULL,
    CslrID int NOT NULL DEFAULT 0, CslwID int NOT NULL DEFAULT 0, AgentMode int NOT NULL DEFAULT 0,
    AgentGuardOFF bit NOT NULL DEFAULT 0, CashSettingsON bit NOT NULL DEFAULT 0, ChangeUserWithoutRebootON bit NOT NULL DEFAULT 0)
GO
SET IDENTITY_INSERT SK_CTmplList ON
INSERT INTO SK_CTmplList (TmplID, TmplName) VALUES (0, 'Default')
SET IDENTITY_INSERT SK_CTmplList OFF
GO

CREATE TABLE SK_UserList (UserID int IDENTITY(1,1) PRIMARY KEY, UserName nvarchar(256) NOT NULL, UserPath nvarchar(1024) NOT NULL DEFAULT '',
    UserSID nvarchar(256) NOT NULL, UserDisabled bit NOT NULL DEFAULT 0, TmplID int NOT NULL DEFAULT 0)
CREATE TABLE SK_ComputerList (CompID int IDENTITY(1,1) PRIMARY KEY, CompName nvarchar(256) NOT NULL, CompPath nvarchar(1024) NOT NULL DEFAULT '',
    OS nvarchar(256) NOT NULL DEFAULT '', CompSID nvarchar(256) NOT NULL, TmplID int NOT NULL DEFAULT 0)
CREATE TABLE SK_CompStatus (CompID int NOT NULL PRIMARY KEY, StatusID int NOT NULL, LastUpdateTime datetime NULL)
GO

CREATE TABLE SK_InfoShareList (InfoShareID int IDENTITY(1,1) PRIMARY KEY, InfoShareName nvarchar(256) NOT NULL, InfoShareLevelID int NOT NULL, InfoShareDescription nvarchar(1024) NULL)
CREATE TABLE SK_CompsAndInfoShares (InfoShareID int NOT NULL, CompID int NOT NULL)
CREATE TABLE SK_InfoPortList (InfoPortID int IDENTITY(1,1) PRIMARY KEY, InfoPortNumber int NOT NULL, InfoPortLevelID int NOT NULL, InfoPortDescription nvarchar(1024) NULL)
CREATE TABLE SK_CompsAndInfoPorts (InfoPortID int NOT NULL, CompID int NOT NULL)
CREATE TABLE SK_SvcPortList (SvcPortID int IDENTITY(1,1) PRIMARY KEY, SvcPortNumber int NOT NULL, SvcPortLevelID int NOT NULL, SvcPortDescription nvarchar(1024) NULL)
CREATE TABLE SK_CompsAndSvcPorts (SvcPortID int NOT NULL, CompID int NOT NULL)
GO

CREATE TABLE SK_IncFslYesList (SubStrYesID int IDENTITY(1,1) PRIMARY KEY, SubStringYes nvarchar(256) NOT NULL)
CREATE TABLE SK_IncFslNoList (SubStrNoID int IDENTITY(1,1) PRIMARY KEY, SubStringNo nvarchar(256) NOT NULL)
CREATE TABLE SK_IncExcptFslYesList (SubStrExcptYesID int IDENTITY(1,1) PRIMARY KEY, SubStringExcptYes nvarchar(256) NOT NULL)
CREATE TABLE SK_NetProgramFileList (NetProgramFileID int IDENTITY(1,1) PRIMARY KEY, NetProgramFile nvarchar(1024) NOT NULL)
CREATE TABLE SK_SvcProgramFileList (SvcProgramFileID int IDENTITY(1,1) PRIMARY KEY, SvcProgramFile nvarchar(1024) NOT NULL)
GO
-- the built-in substrings (the pages keep the first rows from deletion and change)
INSERT INTO SK_IncFslYesList (SubStringYes) VALUES ('secret')
INSERT INTO SK_IncFslYesList (SubStringYes) VALUES ('confidential')
INSERT INTO SK_IncFslYesList (SubStringYes) VALUES (N'секретно')
INSERT INTO SK_IncFslYesList (SubStringYes) VALUES (N'конфиденциально')
INSERT INTO SK_IncFslNoList (SubStringNo) VALUES ('public')
INSERT INTO SK_IncFslNoList (SubStringNo) VALUES ('unclassified')
INSERT INTO SK_IncFslNoList (SubStringNo) VALUES (N'несекретно')
INSERT INTO SK_IncFslNoList (SubStringNo) VALUES (N'открыто')
GO

CREATE TABLE SK_EventMessages (EventID int NOT NULL PRIMARY KEY, EventMessageEN nvarchar(512) NOT NULL, EventMessageRU nvarchar(512) NOT NULL)
GO
-- file events: {0} resource, {1} its level
INSERT INTO SK_EventMessages VALUES (1001, 'Rename of {0} denied: its level {1} is lower than the session level', N'Переименование {0} запрещено: уровень {1} ниже уровня сеанса')
INSERT INTO SK_EventMessages VALUES (1002, 'Open of {0} ({1}) denied: the user level is lower', N'Открытие {0} ({1}) запрещено: уровень пользователя ниже')
INSERT INTO SK_EventMessages VALUES (1003, 'Open of {0} ({1}) denied: the computer level is lower', N'Открытие {0} ({1}) запрещено: уровень компьютера ниже')
INSERT INTO SK_EventMessages VALUES (1006, 'Access to {0} ({1}) raised the session level', N'Доступ к {0} ({1}) повысил уровень сеанса')
INSERT INTO SK_EventMessages VALUES (1007, 'The level of {0} was raised to {1}', N'Уровень {0} повышен до {1}')
INSERT INTO SK_EventMessages VALUES (1008, 'Open of {0} ({1}) from a remote computer denied', N'Открытие {0} ({1}) с удаленного компьютера запрещено')
INSERT INTO SK_EventMessages VALUES (1009, 'Open of {0} ({1}) from a remote computer denied: its level is lower', N'Открытие {0} ({1}) с удаленного компьютера запрещено: его уровень ниже')
INSERT INTO SK_EventMessages VALUES (1010, 'Write of {0} ({1}) to a remote computer denied', N'Запись {0} ({1}) на удаленный компьютер запрещена')
INSERT INTO SK_EventMessages VALUES (1011, 'Write of {0} ({1}) to removable media denied', N'Запись {0} ({1}) на съемный носитель запрещена')
INSERT INTO SK_EventMessages VALUES (1012, 'Data written to a remote computer: {0} ({1})', N'Запись данных на удаленный компьютер: {0} ({1})')
INSERT INTO SK_EventMessages VALUES (1013, 'Data written to removable media: {0} ({1})', N'Запись данных на съемный носитель: {0} ({1})')
INSERT INTO SK_EventMessages VALUES (1014, 'Open of share {0} ({1}) denied: the user level is lower', N'Открытие общей папки {0} ({1}) запрещено: уровень пользователя ниже')
INSERT INTO SK_EventMessages VALUES (1015, 'Open of share {0} ({1}) denied: the computer level is lower', N'Открытие общей папки {0} ({1}) запрещено: уровень компьютера ниже')
INSERT INTO SK_EventMessages VALUES (1016, 'Access to share {0} ({1}) raised the session level', N'Доступ к общей папке {0} ({1}) повысил уровень сеанса')
INSERT INTO SK_EventMessages VALUES (1017, 'The level of {0} was lowered to {1}', N'Уровень {0} понижен до {1}')
INSERT INTO SK_EventMessages VALUES (1018, 'Write of {0} ({1}) denied: the computer write level is lower', N'Запись {0} ({1}) запрещена: уровень записи компьютера ниже')
-- network events: {0} address, {1} port, {2} level
INSERT INTO SK_EventMessages VALUES (2001, 'Connection to {0}:{1} raised the session level to {2}', N'Соединение с {0}:{1} повысило уровень сеанса до {2}')
INSERT INTO SK_EventMessages VALUES (2003, 'Connection to {0}:{1} ({2}) denied: the session level is higher', N'Соединение с {0}:{1} ({2}) запрещено: уровень сеанса выше')
INSERT INTO SK_EventMessages VALUES (2004, 'Connection to {0}:{1} ({2}) denied: the computer level is lower', N'Соединение с {0}:{1} ({2}) запрещено: уровень компьютера ниже')
INSERT INTO SK_EventMessages VALUES (2005, 'Connection to {0}:{1} ({2}) denied: the user level is lower', N'Соединение с {0}:{1} ({2}) запрещено: уровень пользователя ниже')
-- agent guard and clipboard events: {0} process
INSERT INTO SK_EventMessages VALUES (3001, 'Creating a registry key denied', N'Создание раздела реестра запрещено')
INSERT INTO SK_EventMessages VALUES (3002, 'Deleting a registry key denied', N'Удаление раздела реестра запрещено')
INSERT INTO SK_EventMessages VALUES (3003, 'Setting a registry value denied', N'Запись значения реестра запрещена')
INSERT INTO SK_EventMessages VALUES (3004, 'Deleting a registry value denied', N'Удаление значения реестра запрещено')
INSERT INTO SK_EventMessages VALUES (3006, '{0} read the clipboard and raised its level', N'{0} прочитал буфер обмена и повысил свой уровень')
INSERT INTO SK_EventMessages VALUES (3007, '{0} wrote to the clipboard and raised its level', N'{0} записал в буфер обмена и повысил его уровень')
INSERT INTO SK_EventMessages VALUES (3008, '{0} took a screenshot', N'{0} сделал снимок экрана')
-- device events: {0} level
INSERT INTO SK_EventMessages VALUES (4001, 'Write to CD/DVD denied at level {0}', N'Запись на CD/DVD запрещена на уровне {0}')
-- printer events: {0} document, {1} level
INSERT INTO SK_EventMessages VALUES (5001, 'Document {0} ({1}) printed', N'Документ {0} ({1}) напечатан')
INSERT INTO SK_EventMessages VALUES (5002, 'Print job {0} ({1}) deleted', N'Задание печати {0} ({1}) удалено')
-- logon events
INSERT INTO SK_EventMessages VALUES (6001, 'Logon', N'Вход в систему')
INSERT INTO SK_EventMessages VALUES (6002, 'Logoff', N'Выход из системы')
GO

-- event tables: written by the agents
CREATE TABLE SK_GinaEventList (EventTime datetime NOT NULL, CompName nvarchar(256) NOT NULL, UserName nvarchar(256) NULL, EventID int NOT NULL)
CREATE TABLE SK_FsfEventList (EventTime datetime NOT NULL, CompName nvarchar(256) NOT NULL, AgentMode int NOT NULL DEFAULT 0, UserName nvarchar(256) NULL,
    ProcName nvarchar(1024) NULL, ResName nvarchar(1024) NULL, EventID int NOT NULL, FslID int NOT NULL DEFAULT 0)
CREATE TABLE SK_NfEventList (EventTime datetime NOT NULL, CompName nvarchar(256) NOT NULL, AgentMode int NOT NULL DEFAULT 0, UserName nvarchar(256) NULL,
    ProcName nvarchar(1024) NULL, DstAddr nvarchar(64) NULL, DstPort int NULL, EventID int NOT NULL, ToLevelID int NOT NULL DEFAULT 0)
CREATE TABLE SK_ShEventList (EventTime datetime NOT NULL, CompName nvarchar(256) NOT NULL, UserName nvarchar(256) NULL, ProcName nvarchar(1024) NULL,
    ObjName nvarchar(1024) NULL, EventID int NOT NULL)
CREATE TABLE SK_DfEventList (EventTime datetime NOT NULL, CompName nvarchar(256) NOT NULL, AgentMode int NOT NULL DEFAULT 0, UserName nvarchar(256) NULL,
    ProcName nvarchar(1024) NULL, EventID int NOT NULL, LevelID int NOT NULL DEFAULT 0)
CREATE TABLE SK_PrnEventList (EventTime datetime NOT NULL, CompName nvarchar(256) NOT NULL, AgentMode int NOT NULL DEFAULT 0, UserName nvarchar(256) NULL,
    ProcName nvarchar(1024) NULL, DocName nvarchar(1024) NULL, EventID int NOT NULL, LevelID int NOT NULL DEFAULT 0)
CREATE TABLE SK_SettingsEventList (EventTime datetime NOT NULL, ObjName nvarchar(256) NULL, ObjType nvarchar(64) NULL, PropName nvarchar(64) NULL,
    OldVal nvarchar(256) NULL, NewVal nvarchar(256) NULL, Admin nvarchar(100) NULL)
GO
