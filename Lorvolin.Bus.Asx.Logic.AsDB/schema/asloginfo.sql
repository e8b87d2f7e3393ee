-- asloginfo.db: logs (SQLiteDBConnection "LogInfo"; attached as db3 by "AttachLog" and by
-- SqlConnectionForTemp). Conventions: see asdb.sql.

-- 053 SqlLogInfo (sqlAddLogInfo / sqlAddLogInfo_CameraDateTime parameters, readers casting
-- (bool) REP_FLG / SUMMER_FLG, (string) LOG_INFO / DISP_* / SCREEN_ID / NOTE, (int) EQUIPMENT_ID /
-- CAMERA_ID / TIME_ZONE); 051 SqlMaintenance, SqlApplyOldDatabaseSetting ("DELETE FROM
-- db3.sqlite_sequence"); 020 SqlAutoDelete. LOG_SEQ is assigned by SQLite.
create table T_TLOG_INFO (LOG_SEQ INTEGER NOT NULL, REP_FLG bit, INC_DATETIME datetime, LOG_STATUS tinyint, LOG_INFO nvarchar(200), EQUIPMENT_ID int, CAMERA_ID int, DISP_EQUIPMENT_NAME nvarchar(60), DISP_CAMERA_NAME nvarchar(60), DISP_USER_ID nvarchar(128), SUMMER_FLG bit, TIME_ZONE int, SEARCH_DATETIME datetime, SCREEN_ID nvarchar(50), SEARCH_DAYOFWEEK tinyint, REPORT_ID int, SEX_ID tinyint, AGE_ID tinyint, GROUP_ID tinyint, NOTE nvarchar(256), COUNTRY_ID tinyint, MESSAGE_ID tinyint, CATEGORY_DIV smallint, RESULT_ID tinyint, CAMERA_DATETIME datetime, PRIMARY KEY(LOG_SEQ AUTOINCREMENT));
