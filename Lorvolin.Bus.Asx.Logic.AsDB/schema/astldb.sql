-- astldb.db: timeline database (SQLiteDBConnection "TimeLineLocal"), filled by the timeline
-- service (018 TimeLineServerService, 014 its older edition) and read through 034 IWcfAsDb.
-- Conventions: see asdb.sql.

-- Recording periods per camera. 053 SqlTimeLineInfo (INSERT/UPDATE/SELECT keyed on EQUIPMENT_ID,
-- CAMERA_ID, START, EVENT; TZN, DST, EVENT, FORMAT, RATE, ALARM, AV are bound as fixed-length
-- strings and read as strings).
create table T_TTL_SET (PORT int, CH int, EQUIPMENT_ID int, CAMERA_ID int, START datetime, FIN datetime, TZN nchar(5), INTERVAL int, DST nchar(1), EVENT nchar(3), FORMAT nchar(3), QUALITY int, RATE nchar(4), FTEXT int, ALARM nchar(2), AV nchar(1));

-- Collected ranges per recorder (RECNO numbered by the service), collection errors, heartbeat.
-- 053 SqlTimeLineInfo.
create table T_TCOL_RANGE (EQUIPMENT_ID int, RECNO int, PERIOD_START datetime, PERIOD_END datetime);
create table T_TCOL_ERROR (GENERATE_TIME datetime, EQUIPMENT_ID int, PERIOD_START datetime, PERIOD_END datetime);
create table T_TLIFE_CHECK (LIFETIME datetime);
