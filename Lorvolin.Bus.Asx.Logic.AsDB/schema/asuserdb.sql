-- asuserdb.db: user IDs and passwords. Attached as db2 (with KEY) to asdb.db by
-- 052 SQLiteDBConnection (useNewTable) and 053 DBDataTable; joined to asdb.db T_MUSER on USER_SEQ.
-- Conventions: see asdb.sql.

-- 051 SqlUserSetting (INSERT with USER_SEQ of the new T_MUSER row, INS_DATETIME; the UPD_DATETIME
-- it does not set is read back), SqlAdminUserSetting, SqlSettingAuthentication,
-- SqlApplyOldDatabaseSetting (V1.61->V1.70 copy from T_MUSER); 053 SqlUser, DBDataTable,
-- SqlLogOnUserInfo; 052 SQLiteDBConnection (temporary trigger deletes rows with T_MUSER's).
create table T_MUSER2 (USER_SEQ int NOT NULL, USER_ID nvarchar(128), PASSWORD nvarchar(150), OPERATE_LEVEL int, ADMIN_FLG tinyint, INS_DATETIME datetime DEFAULT CURRENT_TIMESTAMP, UPD_DATETIME datetime DEFAULT CURRENT_TIMESTAMP, PC_INFO nvarchar(255), PRIMARY KEY(USER_SEQ));

-- The default administrator: ID "ADMIN", password "12345" (DEFAULT_ADMIN_USERID /
-- DEFAULT_ADMIN_PASWORD of 011 and 009 LogOnForm, which then ask to change the password).
-- ADMIN_FLG 1 = AdminType.Admin (053 AdminType; 051 SqlAdminUserSetting looks the administrator
-- up by ADMIN_FLG). The password is stored as the log-on code compares it:
-- DBCommon.StringToTDes(password), evaluated by MakeTemplateDb as AS_TDES.
insert into T_MUSER2 (USER_SEQ, USER_ID, PASSWORD, OPERATE_LEVEL, ADMIN_FLG, PC_INFO) values (1, 'ADMIN', AS_TDES('12345'), 1, 1, '');
