-- ashddInfo.db: HDD information collected from recorders (SQLiteDBConnection "HDDSMARTInfoService").
-- The thresholds and messages set by the user are in asdb.db. Conventions: see asdb.sql.

-- 053 SqlHDDSmartInfo (INSERT parameters; rows older than GET_INFO_TIME are deleted).
create table T_MHDD_SMART_INFO (EQUIPMENT_ID int, ITEM_NAME nvarchar(10), MODEL_NAME nvarchar(20), RAID_ERROR_COUNT int, ID_1 int, ID_3 int, ID_4 int, ID_5 int, ID_7 int, ID_9 int, ID_10 int, ID_11 int, ID_12 int, ID_13 int, ID_184 int, ID_187 int, ID_188 int, ID_192 int, ID_193 int, ID_194 int, ID_195 int, ID_196 int, ID_197 int, ID_198 int, ID_199 int, ID_200 int, ID_202 int, ID_220 int, OTHER_ID_INFO nvarchar(30), GET_INFO_RESULT tinyint, GET_INFO_TIME datetime);

-- 053 SqlHDDRecordingInfo (INSERT parameters).
create table T_MHDD_RECORDING_INFO (EQUIPMENT_ID int, HDD_SLOT_NAME nvarchar(10), DISK_SIZE int, HDD_REMAINING_CAPACITY int, RECORDING_START_TIME datetime, RECORDING_END_TIME datetime, ACTUAL_RECORDING_START_TIME datetime, ACTUAL_RECORDING_END_TIME datetime, GET_INFO_RESULT tinyint, GET_INFO_TIME datetime);
