using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Text;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
  partial class SqlApplyOldDatabaseSetting
  {
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlApplyOldDatabaseSetting));
            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
            this.sqlGetTableData = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetTableColmuns = new System.Data.SQLite.SQLiteCommand();
            this.sqlCreatTempDatabase = new System.Data.SQLite.SQLiteCommand();
            this.sqlCheckTable = new System.Data.SQLite.SQLiteCommand();
            this.sqlCheckRegistryTable = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteRegistryTable = new System.Data.SQLite.SQLiteCommand();
            this.sqlCreateRegistryTable = new System.Data.SQLite.SQLiteCommand();
            this.sqlDropTempDatabase = new System.Data.SQLite.SQLiteCommand();
            this.SqlUpdateMapImage = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetMaxDBVersion = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdataLiveMonitorMax = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdataOpeMonitorMax = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetAlarmTroubleSound = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateAlarmTroubleSound = new System.Data.SQLite.SQLiteCommand();
            this.sqlChangeCameraCoordinates = new System.Data.SQLite.SQLiteCommand();
            this.sqlChangeMapCoordinates = new System.Data.SQLite.SQLiteCommand();
            this.sqlChangeLanguage = new System.Data.SQLite.SQLiteCommand();
            this.sqlChangeCameraIconStatus = new System.Data.SQLite.SQLiteCommand();
            this.sqlChangeJpegResolution = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetCameraText = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetEquipmentLoginInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetOtherCameraUnderRecorder = new System.Data.SQLite.SQLiteCommand();
            this.sqlChangeGetTarget = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetOtherEquipment = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteEquipment = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetOtherEquipmentGroup = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetOtherEquipmentMap = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetRegistedCameraCount = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetRegistedRecorderCount = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetRegistedEncoderCount = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteSequence = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetSequence = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetAlarmLogCount = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteAlarmLog = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetCapabilityInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateRecCamInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlEquipNextIdCommand = new System.Data.SQLite.SQLiteCommand();
            this.sqlInsertCamera = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateIndCamInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdaetEquipInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetAlarmTroubleBuzzerCount = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetRegistedNetworkMicCount = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteCroppingInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteCroppingResolutionInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetASM300LiteVersionInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlDelASM300LiteVersionInfo = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // sqlGetTableData
            // 
            this.sqlGetTableData.CommandText = "SELECT          *\r\nFROM            @tableName";
            this.sqlGetTableData.Connection = this.sqlConnection1;
            this.sqlGetTableData.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@tableName", System.Data.DbType.String)});
            // 
            // sqlGetTableColmuns
            // 
            this.sqlGetTableColmuns.CommandText = "SELECT          name\r\nFROM            sys.columns\r\nWHERE           (object_id = OBJ" +
    "ECT_ID(\'N\'@tableName))";
            this.sqlGetTableColmuns.Connection = this.sqlConnection1;
            // 
            // sqlCreatTempDatabase
            // 
            this.sqlCreatTempDatabase.CommandText = @"SELECT * FROM            T_MVERSION";

            this.sqlCheckTable.CommandText = @"select count(*) as count from sqlite_master where type='table' and name=";

            this.sqlCheckRegistryTable.CommandText = @"select count(*) as count from sqlite_master where type='table' and name='T_TREGISTRY_SETTING'";

            this.sqlDeleteRegistryTable.CommandText = @"drop table T_TREGISTRY_SETTING";

            this.sqlCreateRegistryTable.CommandText = @"create table T_TREGISTRY_SETTING( LANGUAGE nvarchar(100), DATE_FORMAT int, HOUR_FORMAT int, COLOR_TYPE int, AUDIO_LIVE_PLAY int, OPE_MONITOR_MAX int, LIVE_MONITOR_MAX int, HD300_REFRESH_RATE int, OPE_START_MONITOR int,IMAGE_DISPLAY_METHOD int, OUTER_INTERFACE int, OUTER_INTERFACE_PORT int, SMOOTH_FAST_PLAY int, SMOOTH_FAST_PLAY_SKIP int, FISHEYE_DECODE_MODE int, FISHEYE_DECODE_ENABLED int, FACE_SEARCH_MONITOR_STARTER int, SMOOTH_VIEW int, LOGO int, HALFTONE int, FULLRANGE_MODE int, DRAW_MODE int, MICVOLUME int, USE_DISPLAY_SIZE int, PANEL_BAR int, HIERARCHY_MODE int, PLAY_CONTINUE int, AUTO_LOGOUT int, CAMERA_SELECT_DISPLAY int, IMAGE_SAVE int, PLAY_STREAM int, TOOLTIP_DISPLAY int, IMAGE_INFO_DISPLAY int,IMAGE_INFO_DISPLAY_COLOR int,ALARM_LOG int, EQUIPMENT_ERROR_LOG int, NETWORK_ERROR_LOG int, CAMERA_NAME_DISPLAY int, MAP_PREVIEW int, CAMERA_BORDER int, TAB_FIXED_SETTING int,MAP_NAME_DISPLAY int,FISHEYE_DISPLAY_METHOD int,ZOOM_VIDEO_DISPLAY int,CENTRAL_BEYOND_LIMIT int,JOYSTICK_MOVING_SPEED int,THINNING_DURING_HIGH_LOAD int,AI_PRIVACY_GUARD_OFF_DISPLAY int,FISHEYE_1PTZ_DECODE_ENABLED int,WEB_BROWSER int,PERFORMANCE_CHECK int,PERFORMANCE_MSG_AUTO_CLOSE int,PERFORMANCE_INTERVAL int,PERFORMANCE_ERR_CNT_LIMIT int,PERFORMANCE_CPU_THRESHOLD int,PERFORMANCE_MEMORY_THRESHOLD int,PERFORMANCE_LIMIT_MSG int,PERFORMANCE_LIMIT_MSG_AUTO_CLOSE int)";

            this.sqlDropTempDatabase.CommandText = @"SELECT * FROM            T_MVERSION";

            this.SqlUpdateMapImage.CommandText = @"UPDATE         T_MMAP
SET                MAP_IMAGE = @mapImage
WHERE           (MAP_SEQ = @mapSeq)";
            this.SqlUpdateMapImage.Connection = this.sqlConnection1;
            this.SqlUpdateMapImage.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@mapImage", System.Data.DbType.Binary, "MAP_IMAGE"),
            new System.Data.SQLite.SQLiteParameter("@mapSeq", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MAP_SEQ", System.Data.DataRowVersion.Original, null)});

            this.sqlGetMaxDBVersion.CommandText = @"SELECT A.MAX_EXE_DISTINCTION AS MAX_EXE_DISTINCTION, 
       MAX(DB_VERSION) AS MAX_DB_VERSION  
  FROM T_MVERSION, 
       (SELECT MAX(EXE_DISTINCTION) AS MAX_EXE_DISTINCTION 
          FROM T_MVERSION) AS A 
 WHERE T_MVERSION.EXE_DISTINCTION = A.MAX_EXE_DISTINCTION";
            this.sqlGetMaxDBVersion.Connection = this.sqlConnection1;

            this.sqlUpdataLiveMonitorMax.CommandText = @"UPDATE         T_MSYSTEM_SETTING
SET                LIVE_MONITOR_MAX = @updataLiveMonitorMax";
            this.sqlUpdataLiveMonitorMax.Connection = this.sqlConnection1;
            this.sqlUpdataLiveMonitorMax.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@updataLiveMonitorMax", System.Data.DbType.Int32, 4, "LIVE_MONITOR_MAX")});

            this.sqlUpdataOpeMonitorMax.CommandText = @"UPDATE         T_MSYSTEM_SETTING
SET                OPE_MONITOR_MAX = @updataOpeMonitorMax";
            this.sqlUpdataOpeMonitorMax.Connection = this.sqlConnection1;
            this.sqlUpdataOpeMonitorMax.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@updataOpeMonitorMax", System.Data.DbType.Int32, 4, "OPE_MONITOR_MAX")});

            this.sqlGetAlarmTroubleSound.CommandText = @"SELECT          ALARM_SOUND_OUT_FLG, TROUBLE_SOUND_OUT_FLG
FROM            T_MSYSTEM_SETTING";
            this.sqlGetAlarmTroubleSound.Connection = this.sqlConnection1;

            this.sqlUpdateAlarmTroubleSound.CommandText = @"UPDATE         T_MSYSTEM_SETTING
SET                ALARM_BUZZER_COUNT = @alarmCount, 
                      TROUBLE_BUZZER_COUNT = @troubleCount";
            this.sqlUpdateAlarmTroubleSound.Connection = this.sqlConnection1;
            this.sqlUpdateAlarmTroubleSound.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@alarmCount", System.Data.DbType.Byte, 1, "ALARM_BUZZER_COUNT"),
            new System.Data.SQLite.SQLiteParameter("@troubleCount", System.Data.DbType.Byte, 1, "TROUBLE_BUZZER_COUNT")});

            this.sqlChangeCameraCoordinates.CommandText = @"UPDATE         T_MCAMERA_ARRANGE
SET                CAMERA_X_COORDINATES = CAMERA_X_COORDINATES * 100, 
                      CAMERA_Y_COORDINATES = CAMERA_Y_COORDINATES * 100";
            this.sqlChangeCameraCoordinates.Connection = this.sqlConnection1;

            this.sqlChangeMapCoordinates.CommandText = @"UPDATE         T_MMAP_ARRANGE
SET                MAP_X_COORDINATES = MAP_X_COORDINATES * 100, 
                      MAP_Y_COORDINATES = MAP_Y_COORDINATES * 100";
            this.sqlChangeMapCoordinates.Connection = this.sqlConnection1;

            this.sqlChangeLanguage.CommandText = @"UPDATE         T_TREGISTRY_SETTING
SET                LANGUAGE = 'ja'";
            this.sqlChangeLanguage.Connection = this.sqlConnection1;

            this.sqlChangeCameraIconStatus.CommandText = @"UPDATE         T_MCAMERA_ARRANGE
SET                CAMERA_ICON_STATUS = 1
WHERE           (CAMERA_ICON_STATUS = 8)";
            this.sqlChangeCameraIconStatus.Connection = this.sqlConnection1;

            this.sqlChangeJpegResolution.CommandText = resources.GetString("sqlChangeJpegResolution.CommandText");
            this.sqlChangeJpegResolution.Connection = this.sqlConnection1;

            this.sqlGetCameraText.CommandText = "SELECT          CAM_TEXT_DISP, CAM_TEXT_SIZE, CAM_TEXT_POSITION\r\nFROM            T_TREG" +
    "ISTRY_SETTING";
            this.sqlGetCameraText.Connection = this.sqlConnection1;

            this.sqlGetEquipmentLoginInfo.CommandText = "SELECT          EQUIPMENT_LOG_ID, EQUIPMENT_LOG_PASS\r\nFROM            T_MEQUIP_ACC_L" +
    "EVEL\r\nWHERE           (DELETE_ENABLE_FLG = 0)";
            this.sqlGetEquipmentLoginInfo.Connection = this.sqlConnection1;

            this.sqlGetOtherCameraUnderRecorder.CommandText = resources.GetString("sqlGetOtherCameraUnderRecorder.CommandText");
            this.sqlGetOtherCameraUnderRecorder.Connection = this.sqlConnection1;

            this.sqlChangeGetTarget.CommandText = resources.GetString("sqlChangeGetTarget.CommandText");
            this.sqlChangeGetTarget.Connection = this.sqlConnection1;

            this.sqlGetOtherEquipment.CommandText = resources.GetString("sqlGetOtherEquipment.CommandText");
            this.sqlGetOtherEquipment.Connection = this.sqlConnection1;

            this.sqlDeleteEquipment.CommandText = @"DELETE FROM T_MEQUIPMENT
WHERE           (EQUIPMENT_ID = @EQUIPMENT_ID)";
            this.sqlDeleteEquipment.Connection = this.sqlConnection1;
            this.sqlDeleteEquipment.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EQUIPMENT_ID", System.Data.DataRowVersion.Original, null)});

            this.sqlGetOtherEquipmentGroup.CommandText = resources.GetString("sqlGetOtherEquipmentGroup.CommandText");
            this.sqlGetOtherEquipmentGroup.Connection = this.sqlConnection1;

            this.sqlGetOtherEquipmentMap.CommandText = resources.GetString("sqlGetOtherEquipmentMap.CommandText");
            this.sqlGetOtherEquipmentMap.Connection = this.sqlConnection1;

            this.sqlGetRegistedCameraCount.CommandText = "SELECT          COUNT(*) AS CameraNumber\r\nFROM            T_MEQUIPMENT\r\nWHERE   " +
    "        (EQUIPMENT_TYPE = 1)";
            this.sqlGetRegistedCameraCount.Connection = this.sqlConnection1;

            this.sqlGetRegistedRecorderCount.CommandText = "SELECT          COUNT(*) AS RecorderNumber\r\nFROM            T_MEQUIPMENT\r\nWHERE" +
    "           (EQUIPMENT_TYPE = 0)";
            this.sqlGetRegistedRecorderCount.Connection = this.sqlConnection1;

            this.sqlGetRegistedEncoderCount.CommandText = "SELECT          COUNT(*) AS EncoderNumber\r\nFROM            T_MEQUIPMENT\r\nWHERE  " +
    "         (EQUIPMENT_TYPE = 2)";
            this.sqlGetRegistedEncoderCount.Connection = this.sqlConnection1;

            this.sqlDeleteSequence.CommandText = "DELETE FROM T_MSEQUENCE_GRP\r\nWHERE             (SEQUENCE_SEQ >= @SEQUENCE_ID)";
            this.sqlDeleteSequence.Connection = this.sqlConnection1;
            this.sqlDeleteSequence.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@SEQUENCE_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SEQUENCE_SEQ", System.Data.DataRowVersion.Original, null)});

            this.sqlGetSequence.CommandText = "SELECT            SEQUENCE_SEQ AS SequenceSeq, SEQUENCE_NAME AS SequenceNam" +
    "e\r\nFROM              T_MSEQUENCE_GRP";
            this.sqlGetSequence.Connection = this.sqlConnection1;

            this.sqlGetAlarmLogCount.CommandText = "SELECT            COUNT(*) AS COUNT\r\nFROM              T_TLOG_INFO\r\nWHERE      " +
    "       (LOG_STATUS = 0)";
            this.sqlGetAlarmLogCount.Connection = this.sqlConnection1;

            this.sqlDeleteAlarmLog.CommandText = resources.GetString("sqlDeleteAlarmLog.CommandText");
            this.sqlDeleteAlarmLog.Connection = this.sqlConnection1;
            this.sqlDeleteAlarmLog.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@REMAIN_COUNT", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Original, null)});

            this.sqlGetCapabilityInfo.CommandText = resources.GetString("sqlGetCapabilityInfo.CommandText");
            this.sqlGetCapabilityInfo.Connection = this.sqlConnection1;

            this.sqlUpdateRecCamInfo.CommandText = resources.GetString("sqlUpdateRecCamInfo.CommandText");
            this.sqlUpdateRecCamInfo.Connection = this.sqlConnection1;
            this.sqlUpdateRecCamInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@ENC_CHANNEL_ID", System.Data.DbType.Int16, 2, "ENC_CHANNEL_ID"),
            new System.Data.SQLite.SQLiteParameter("@PAN_TILT_TYPE", System.Data.DbType.Byte, 1, "PAN_TILT_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@CATALOG_NAME", System.Data.DbType.String, 50, "CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_MODE", System.Data.DbType.Int32, 4, "FOUR_STREAM_MODE"),
            new System.Data.SQLite.SQLiteParameter("@FTP_PORT_NO", System.Data.DbType.Int32, 4, "FTP_PORT_NO"),
            new System.Data.SQLite.SQLiteParameter("@RESOLUTION_TYPE", System.Data.DbType.Byte, 1, "RESOLUTION_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@FRAME_RATE", System.Data.DbType.Single, 4, "FRAME_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM_TYPE", System.Data.DbType.Byte, 1, "STREAM_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@INTERNET_MODE", System.Data.DbType.Byte, 1, "INTERNET_MODE_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_ID", System.Data.DataRowVersion.Original, null)});

            this.sqlEquipNextIdCommand.CommandText = @"SELECT * FROM            T_MVERSION";
            this.sqlEquipNextIdCommand.Connection = this.sqlConnection1;

            this.sqlInsertCamera.CommandText = resources.GetString("sqlInsertCamera.CommandText");
            this.sqlInsertCamera.Connection = this.sqlConnection1;
            this.sqlInsertCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, "CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@CAMERA_NAME", System.Data.DbType.String, 60, "CAMERA_NAME"),
            new System.Data.SQLite.SQLiteParameter("@CHANNEL_ID", System.Data.DbType.Int16, 2, "CHANNEL_ID"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID"),
            new System.Data.SQLite.SQLiteParameter("@CATALOG_NAME", System.Data.DbType.String, 50, "CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@DISP_CATALOG_NAME", System.Data.DbType.String, 50, "DISP_CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@ENC_CHANNEL_ID", System.Data.DbType.Int16, 2, "ENC_CHANNEL_ID"),
            new System.Data.SQLite.SQLiteParameter("@VERSION_NO", System.Data.DbType.String, 50, "VERSION_NO"),
            new System.Data.SQLite.SQLiteParameter("@CAMERA_LOG_ID", System.Data.DbType.String, 50, "CAMERA_LOG_ID"),
            new System.Data.SQLite.SQLiteParameter("@CAMERA_LOG_PASS", System.Data.DbType.String, 150, "CAMERA_LOG_PASS"),
            new System.Data.SQLite.SQLiteParameter("@IP_ADDRESS", System.Data.DbType.String, 255, "IP_ADDRESS"),
            new System.Data.SQLite.SQLiteParameter("@HTTP_PORT_NO", System.Data.DbType.Int32, 4, "HTTP_PORT_NO"),
            new System.Data.SQLite.SQLiteParameter("@FTP_PORT_NO", System.Data.DbType.Int32, 4, "FTP_PORT_NO"),
            new System.Data.SQLite.SQLiteParameter("@GET_TARGET", System.Data.DbType.Byte, 1, "GET_TARGET"),
            new System.Data.SQLite.SQLiteParameter("@PAN_TILT_TYPE", System.Data.DbType.Byte, 1, "PAN_TILT_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@TIME_ZONE", System.Data.DbType.Int32, 4, "TIME_ZONE"),
            new System.Data.SQLite.SQLiteParameter("@RESOLUTION_TYPE", System.Data.DbType.Byte, 1, "RESOLUTION_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@FRAME_RATE", System.Data.DbType.Single, 4, "FRAME_RATE"),
            new System.Data.SQLite.SQLiteParameter("@COMPRESS_TYPE", System.Data.DbType.Byte, 1, "COMPRESS_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@AUDIO_BIT_RATE", System.Data.DbType.Int32, 4, "AUDIO_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@AUDIO_INTERVAL", System.Data.DbType.Int32, 4, "AUDIO_INTERVAL"),
            new System.Data.SQLite.SQLiteParameter("@STREAM_TYPE", System.Data.DbType.Byte, 1, "STREAM_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@INTERNET_MODE_TYPE", System.Data.DbType.Byte, 1, "INTERNET_MODE_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@AUTO_TRACKING", System.Data.DbType.Byte, 1, "AUTO_TRACKING"),
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_MODE", System.Data.DbType.Int32, 4, "FOUR_STREAM_MODE"),
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_CHANNEL_NAME", System.Data.DbType.String, 60, "FOUR_STREAM_CHANNEL_NAME"),
            new System.Data.SQLite.SQLiteParameter("@MIKAMI", System.Data.DbType.Int32, 4, "MIKAMI"),
            new System.Data.SQLite.SQLiteParameter("@ALLOC_ID", System.Data.DbType.Int32, 4, "ALLOC_ID"),
            new System.Data.SQLite.SQLiteParameter("@Authentication", System.Data.DbType.Byte, 1, "Authentication"),
            new System.Data.SQLite.SQLiteParameter("@BASE_CATALOG_NAME", System.Data.DbType.String, 50, "BASE_CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@AI_PRIVACY_GUARD", System.Data.DbType.Int32, 4, "AI_PRIVACY_GUARD"),
            new System.Data.SQLite.SQLiteParameter("@AI_PRIVACY_GUARD_CH", System.Data.DbType.Int32, 4, "AI_PRIVACY_GUARD_CH")});

            this.sqlUpdateIndCamInfo.CommandText = resources.GetString("sqlUpdateIndCamInfo.CommandText");
            this.sqlUpdateIndCamInfo.Connection = this.sqlConnection1;
            this.sqlUpdateIndCamInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@ENC_CHANNEL_ID", System.Data.DbType.Int16, 2, "ENC_CHANNEL_ID"),
            new System.Data.SQLite.SQLiteParameter("@PAN_TILT_TYPE", System.Data.DbType.Byte, 1, "PAN_TILT_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@CATALOG_NAME", System.Data.DbType.String, 50, "CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_MODE", System.Data.DbType.Int32, 4, "FOUR_STREAM_MODE"),
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_CHANNEL_NAME", System.Data.DbType.String, 60, "FOUR_STREAM_CHANNEL_NAME"),
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_ID", System.Data.DataRowVersion.Original, null)});

            this.sqlUpdaetEquipInfo.CommandText = "UPDATE         T_MEQUIPMENT\r\nSET                CATALOG_NAME = @CATALOG_NAME, " +
    "\r\n                      FOUR_STREAM_MODE = @FOUR_STREAM_MODE\r\nWHERE           (" +
    "EQUIPMENT_ID = @EQUIPMENT_ID)";
            this.sqlUpdaetEquipInfo.Connection = this.sqlConnection1;
            this.sqlUpdaetEquipInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CATALOG_NAME", System.Data.DbType.String, 50, "CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_MODE", System.Data.DbType.Int32, 4, "FOUR_STREAM_MODE"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EQUIPMENT_ID", System.Data.DataRowVersion.Original, null)});

            this.sqlGetAlarmTroubleBuzzerCount.CommandText = "SELECT            ALARM_BUZZER_COUNT, TROUBLE_BUZZER_COUNT\r\nFROM              T_MS" +
    "YSTEM_SETTING";
            this.sqlGetAlarmTroubleBuzzerCount.Connection = this.sqlConnection1;

            this.sqlGetRegistedNetworkMicCount.CommandText = "SELECT          COUNT(*) AS NetworkMicNumber\r\nFROM            T_MEQUIPMENT\r\nWHERE " +
    "          (EQUIPMENT_TYPE = 5)";
            this.sqlGetRegistedNetworkMicCount.Connection = this.sqlConnection1;

            this.sqlDeleteCroppingInfo.CommandText = "DELETE FROM T_MCROPPING_INFO";
            this.sqlDeleteCroppingInfo.Connection = this.sqlConnection1;

            this.sqlDeleteCroppingResolutionInfo.CommandText = "DELETE FROM T_MCROPPING_RESOLUTION";
            this.sqlDeleteCroppingResolutionInfo.Connection = this.sqlConnection1;

            this.sqlGetASM300LiteVersionInfo.CommandText = "SELECT DB_VERSION FROM T_MVERSION\r\n WHERE EXE_DISTINCTION = \'280\' ORDER BY DB_" +
    "VERSION DESC";
            this.sqlGetASM300LiteVersionInfo.Connection = this.sqlConnection1;

            this.sqlDelASM300LiteVersionInfo.CommandText = "DELETE FROM T_MVERSION\r\n WHERE EXE_DISTINCTION = \'280\'\r\n ";
            this.sqlDelASM300LiteVersionInfo.Connection = this.sqlConnection1;
        }
        private static string _xmlFilePath = ConstantManager.GetApplicationXmlPath() + @"\" + "tableScheme.xml";
    }
}
