using System;
using System.ComponentModel;
using System.Data;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
	internal partial class SqlEquipmentSetting : System.ComponentModel.Component
	{
		#region 自動產生的 Designer 程式碼
		/// <summary>
		/// 此為設計工具所需的方法 - 請勿使用程式碼編輯器
		/// 修改這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlEquipmentSetting));
            this.sqlGetEquipmentInfo = new System.Data.SQLite.SQLiteCommand();
			this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
			this.sqlGetCameraInfo = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetEnableEquipmentUsage = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetEnableCameraUsage = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetCameraGroupUsage = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetMapArrangeUsage = new System.Data.SQLite.SQLiteCommand();
			this.sqlInsertEquipment = new System.Data.SQLite.SQLiteCommand();
			this.sqlInsertOffLineEquipment = new System.Data.SQLite.SQLiteCommand();
			this.sqlInsertCamera = new System.Data.SQLite.SQLiteCommand();
			this.sqlInsertOffLineCamera = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetEquipmentInfoById = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetOffLineEquipmentInfoById = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetCameraInfoByEquipmentId = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetOffLineCameraInfoByEquipmentId = new System.Data.SQLite.SQLiteCommand();
			this.sqlInsertEnableEquipment = new System.Data.SQLite.SQLiteCommand();
			this.sqlInsertEnableCamera = new System.Data.SQLite.SQLiteCommand();
			this.sqlUpdateEquipment = new System.Data.SQLite.SQLiteCommand();
			this.sqlUpdateOffLineEquipment = new System.Data.SQLite.SQLiteCommand();
			this.sqlDeleteEquipment = new System.Data.SQLite.SQLiteCommand();
			this.sqlDeleteOffLineEquipment = new System.Data.SQLite.SQLiteCommand();
			this.sqlUpdateCamera = new System.Data.SQLite.SQLiteCommand();
			this.sqlUpdateOffLineCamera = new System.Data.SQLite.SQLiteCommand();
			this.sqlDeleteCamera = new System.Data.SQLite.SQLiteCommand();
			this.sqlDeleteOffLineCamera = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetEquipmentInfoByName = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetOffLineEquipmentInfoByName = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetAllEquipmentInfo = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetAllOffLineEquipmentInfo = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetAllCameraInfo = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetAllOffLineCameraInfo = new System.Data.SQLite.SQLiteCommand();
			this.sqlDeleteGrpInfo = new System.Data.SQLite.SQLiteCommand();
			this.sqlDeleteCameraArrange = new System.Data.SQLite.SQLiteCommand();
			this.sqlDeleteControllerCameraInfo = new System.Data.SQLite.SQLiteCommand();
			this.sqlDeleteAlarmLinkage = new System.Data.SQLite.SQLiteCommand();
			this.sqlDeletePOSLinkageCamera = new System.Data.SQLite.SQLiteCommand();
			this.sqlDeleteHierarchy = new System.Data.SQLite.SQLiteCommand();
			this.sqlDeleteExternalCamera = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetCameraPartUsage = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetExternalCameraUsage = new System.Data.SQLite.SQLiteCommand();
			this.sqlInsertFMServerCamera = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetFMServerCamera = new System.Data.SQLite.SQLiteCommand();
			this.sqlUpdateFMServerCamera = new System.Data.SQLite.SQLiteCommand();
			this.sqlDeleteFMServerCamera = new System.Data.SQLite.SQLiteCommand();
			this.sqlDeleteFMServerCameraByIP = new System.Data.SQLite.SQLiteCommand();
			this.sqlFMServerCameraGuidUsage = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetAlarmLinkageUsage = new System.Data.SQLite.SQLiteCommand();
            this.equipmentSettingDataSet = new Lorvolin.Bus.Asx.Logic.Setting.EquipmentSettingDataSet();
            this.offLineEquipmentSettingDataSet = new Lorvolin.Bus.Asx.Logic.Setting.OffLineEquipmentSettingDataSet();
            this.sqlInsertFMServerNode = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateFMServerNode = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetFMServerNode = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetFMServerNodeByEqID = new System.Data.SQLite.SQLiteCommand();
            this.sqlInsertPOSDevice = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetPOSDevice = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetPOSDeviceType = new System.Data.SQLite.SQLiteCommand();
            this.sqlInsertPOSDeviceType = new System.Data.SQLite.SQLiteCommand();
            this.SqlGetPOSLinkageCameraUsage = new System.Data.SQLite.SQLiteCommand();
            this.sqlHierarchyUsage = new System.Data.SQLite.SQLiteCommand();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentSettingDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offLineEquipmentSettingDataSet)).BeginInit();
            // 
            // sqlGetEquipmentInfo
            // 
            this.sqlGetEquipmentInfo.CommandText = resources.GetString("sqlGetEquipmentInfo.CommandText");
            this.sqlGetEquipmentInfo.Connection = this.sqlConnection1;
            this.sqlGetEquipmentInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_TYPE", System.Data.DbType.Byte, 1, "EQUIPMENT_TYPE")});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // sqlGetCameraInfo
            // 
            this.sqlGetCameraInfo.CommandText = resources.GetString("sqlGetCameraInfo.CommandText");
            this.sqlGetCameraInfo.Connection = this.sqlConnection1;
            this.sqlGetCameraInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_TYPE", System.Data.DbType.Byte, 1, "EQUIPMENT_TYPE")});
            // 
            // sqlGetEnableEquipmentUsage
            // 
            this.sqlGetEnableEquipmentUsage.CommandText = "SELECT          COUNT(*) AS USAGES\r\nFROM            T_MENABLE_EQUIP_INFO\r\nWHERE           (EQUIPMENT_ID = @EQUIPMENT_ID)";
            this.sqlGetEnableEquipmentUsage.Connection = this.sqlConnection1;
            this.sqlGetEnableEquipmentUsage.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID")});
            // 
            // sqlGetEnableCameraUsage
            // 
            this.sqlGetEnableCameraUsage.CommandText = "SELECT          COUNT(*) AS USAGES\r\nFROM            T_MENABLE_CAMERA_INFO\r\nWHERE           (CAMERA_ID = @CAMERA_ID)";
            this.sqlGetEnableCameraUsage.Connection = this.sqlConnection1;
            this.sqlGetEnableCameraUsage.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, "CAMERA_ID")});
            // 
            // sqlGetCameraGroupUsage
            // 
            this.sqlGetCameraGroupUsage.CommandText = "SELECT          COUNT(*) AS USAGES\r\nFROM            T_MCAMERA_GRP_INFO\r\nWHERE           (CAMERA_ID = @CAMERA_ID)";
            this.sqlGetCameraGroupUsage.Connection = this.sqlConnection1;
            this.sqlGetCameraGroupUsage.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, "CAMERA_ID")});
            // 
            // sqlGetMapArrangeUsage
            // 
            this.sqlGetMapArrangeUsage.CommandText = "SELECT          COUNT(*) AS USAGES\r\nFROM            T_MCAMERA_ARRANGE\r\nWHERE           (ORIGIN_CAMERA_ID = @CAMERA_ID)";
            this.sqlGetMapArrangeUsage.Connection = this.sqlConnection1;
            this.sqlGetMapArrangeUsage.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, "ORIGIN_CAMERA_ID")});
            // 
            // sqlInsertEquipment
            // 
            this.sqlInsertEquipment.CommandText = resources.GetString("sqlInsertEquipment.CommandText");
            this.sqlInsertEquipment.Connection = this.sqlConnection1;
            this.sqlInsertEquipment.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID"),
            new System.Data.SQLite.SQLiteParameter("@CATALOG_NAME", System.Data.DbType.String, 50, "CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@DISP_CATALOG_NAME", System.Data.DbType.String, 50, "DISP_CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@VERSION_NO", System.Data.DbType.String, 50, "VERSION_NO"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_NAME", System.Data.DbType.String, 60, "EQUIPMENT_NAME"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_TYPE", System.Data.DbType.Byte, 1, "EQUIPMENT_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@IP_ADDRESS", System.Data.DbType.String, 255, "IP_ADDRESS"),
            new System.Data.SQLite.SQLiteParameter("@HTTP_PORT_NO", System.Data.DbType.Int32, 4, "HTTP_PORT_NO"),
            new System.Data.SQLite.SQLiteParameter("@FTP_PORT_NO", System.Data.DbType.Int32, 4, "FTP_PORT_NO"),
            new System.Data.SQLite.SQLiteParameter("@MAC_ADDRESS", System.Data.DbType.String, 17, "MAC_ADDRESS"),
            new System.Data.SQLite.SQLiteParameter("@TIME_ZONE", System.Data.DbType.Int32, 4, "TIME_ZONE"),
            new System.Data.SQLite.SQLiteParameter("@TIME_ZONE_TYPE", System.Data.DbType.Byte, 1, "TIME_ZONE_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME1", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME1"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME1", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME1"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME2", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME2"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME2", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME2"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME3", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME3"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME3", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME3"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME4", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME4"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME4", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME4"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME5", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME5"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME5", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME5"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME6", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME6"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME6", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME6"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME7", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME7"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME7", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME7"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME8", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME8"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME8", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME8"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME9", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME9"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME9", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME9"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME10", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME10"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME10", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME10"),
            new System.Data.SQLite.SQLiteParameter("@USE_HTTP_FLG", System.Data.DbType.Boolean, 1, "USE_HTTP_FLG"),
            new System.Data.SQLite.SQLiteParameter("@USE_FTP_FLG", System.Data.DbType.Boolean, 1, "USE_FTP_FLG"),
            new System.Data.SQLite.SQLiteParameter("@SSL_FLG", System.Data.DbType.Boolean, 1, "SSL_FLG"),
            new System.Data.SQLite.SQLiteParameter("@LIVE_RESOLUTION_SCREEN1", System.Data.DbType.Byte, 1, "LIVE_RESOLUTION_SCREEN1"),
            new System.Data.SQLite.SQLiteParameter("@LIVE_RESOLUTION_SCREEN4", System.Data.DbType.Byte, 1, "LIVE_RESOLUTION_SCREEN4"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL1_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL1_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL2_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL2_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL3_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL3_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL4_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL4_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL5_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL5_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL6_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL6_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL7_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL7_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL8_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL8_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL9_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL9_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL10_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL10_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL11_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL11_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL12_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL12_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL13_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL13_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL14_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL14_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL15_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL15_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL16_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL16_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL17_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL17_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL18_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL18_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL19_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL19_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL20_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL20_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL21_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL21_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL22_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL22_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL23_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL23_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL24_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL24_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL25_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL25_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL26_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL26_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL27_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL27_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL28_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL28_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL29_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL29_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL30_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL30_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL31_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL31_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL32_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL32_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL1_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL1_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL2_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL2_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL3_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL3_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL4_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL4_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL5_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL5_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL6_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL6_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL7_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL7_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL8_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL8_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL9_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL9_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL10_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL10_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL11_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL11_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL12_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL12_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL13_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL13_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL14_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL14_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL15_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL15_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL16_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL16_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL17_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL17_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL18_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL18_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL19_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL19_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL20_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL20_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL21_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL21_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL22_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL22_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL23_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL23_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL24_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL24_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL25_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL25_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL26_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL26_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL27_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL27_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL28_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL28_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL29_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL29_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL30_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL30_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL31_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL31_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL32_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL32_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_LOGIN_ID", System.Data.DbType.String, 50, "EQUIPMENT_LOGIN_ID"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_LOGIN_PASS", System.Data.DbType.String, 150, "EQUIPMENT_LOGIN_PASS"),
            new System.Data.SQLite.SQLiteParameter("@AUTO_TRACKING", System.Data.DbType.Byte, 1, "AUTO_TRACKING"),
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_MODE", System.Data.DbType.Int32, 4, "FOUR_STREAM_MODE"),
            new System.Data.SQLite.SQLiteParameter("@TIME_ZONE_AREA", System.Data.DbType.String, 255, "TIME_ZONE_AREA"),
            new System.Data.SQLite.SQLiteParameter("@TIME_SYNC", System.Data.DbType.Boolean, 1, "TIME_SYNC"),
            new System.Data.SQLite.SQLiteParameter("@FAILOVER_MODE", System.Data.DbType.Int32, 4, "FAILOVER_MODE"),
            new System.Data.SQLite.SQLiteParameter("@AUTHENTICATION", System.Data.DbType.Byte, 1, "AUTHENTICATION"),
            new System.Data.SQLite.SQLiteParameter("@BASE_CATALOG_NAME", System.Data.DbType.String, 50, "BASE_CATALOG_NAME")});
            // 
            // sqlInsertOffLineEquipment
            // 
            this.sqlInsertOffLineEquipment.CommandText = resources.GetString("sqlInsertOffLineEquipment.CommandText");
            this.sqlInsertOffLineEquipment.Connection = this.sqlConnection1;
            this.sqlInsertOffLineEquipment.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID"),
            new System.Data.SQLite.SQLiteParameter("@CATALOG_NAME", System.Data.DbType.String, 50, "CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@DISP_CATALOG_NAME", System.Data.DbType.String, 50, "DISP_CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@VERSION_NO", System.Data.DbType.String, 50, "VERSION_NO"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_NAME", System.Data.DbType.String, 60, "EQUIPMENT_NAME"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_TYPE", System.Data.DbType.Byte, 1, "EQUIPMENT_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@IP_ADDRESS", System.Data.DbType.String, 255, "IP_ADDRESS"),
            new System.Data.SQLite.SQLiteParameter("@HTTP_PORT_NO", System.Data.DbType.Int32, 4, "HTTP_PORT_NO"),
            new System.Data.SQLite.SQLiteParameter("@FTP_PORT_NO", System.Data.DbType.Int32, 4, "FTP_PORT_NO"),
            new System.Data.SQLite.SQLiteParameter("@MAC_ADDRESS", System.Data.DbType.String, 17, "MAC_ADDRESS"),
            new System.Data.SQLite.SQLiteParameter("@TIME_ZONE", System.Data.DbType.Int32, 4, "TIME_ZONE"),
            new System.Data.SQLite.SQLiteParameter("@TIME_ZONE_TYPE", System.Data.DbType.Byte, 1, "TIME_ZONE_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME1", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME1"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME1", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME1"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME2", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME2"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME2", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME2"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME3", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME3"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME3", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME3"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME4", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME4"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME4", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME4"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME5", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME5"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME5", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME5"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME6", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME6"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME6", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME6"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME7", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME7"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME7", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME7"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME8", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME8"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME8", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME8"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME9", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME9"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME9", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME9"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME10", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME10"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME10", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME10"),
            new System.Data.SQLite.SQLiteParameter("@USE_HTTP_FLG", System.Data.DbType.Boolean, 1, "USE_HTTP_FLG"),
            new System.Data.SQLite.SQLiteParameter("@USE_FTP_FLG", System.Data.DbType.Boolean, 1, "USE_FTP_FLG"),
            new System.Data.SQLite.SQLiteParameter("@SSL_FLG", System.Data.DbType.Boolean, 1, "SSL_FLG"),
            new System.Data.SQLite.SQLiteParameter("@LIVE_RESOLUTION_SCREEN1", System.Data.DbType.Byte, 1, "LIVE_RESOLUTION_SCREEN1"),
            new System.Data.SQLite.SQLiteParameter("@LIVE_RESOLUTION_SCREEN4", System.Data.DbType.Byte, 1, "LIVE_RESOLUTION_SCREEN4"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL1_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL1_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL2_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL2_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL3_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL3_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL4_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL4_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL5_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL5_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL6_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL6_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL7_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL7_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL8_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL8_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL9_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL9_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL10_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL10_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL11_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL11_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL12_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL12_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL13_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL13_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL14_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL14_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL15_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL15_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL16_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL16_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL17_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL17_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL18_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL18_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL19_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL19_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL20_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL20_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL21_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL21_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL22_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL22_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL23_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL23_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL24_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL24_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL25_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL25_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL26_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL26_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL27_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL27_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL28_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL28_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL29_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL29_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL30_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL30_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL31_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL31_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL32_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL32_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL1_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL1_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL2_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL2_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL3_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL3_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL4_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL4_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL5_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL5_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL6_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL6_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL7_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL7_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL8_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL8_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL9_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL9_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL10_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL10_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL11_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL11_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL12_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL12_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL13_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL13_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL14_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL14_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL15_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL15_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL16_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL16_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL17_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL17_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL18_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL18_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL19_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL19_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL20_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL20_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL21_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL21_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL22_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL22_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL23_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL23_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL24_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL24_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL25_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL25_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL26_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL26_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL27_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL27_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL28_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL28_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL29_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL29_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL30_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL30_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL31_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL31_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL32_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL32_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_LOGIN_ID", System.Data.DbType.String, 50, "EQUIPMENT_LOGIN_ID"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_LOGIN_PASS", System.Data.DbType.String, 150, "EQUIPMENT_LOGIN_PASS"),
            new System.Data.SQLite.SQLiteParameter("@AUTO_TRACKING", System.Data.DbType.Byte, 1, "AUTO_TRACKING"),
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_MODE", System.Data.DbType.Int32, 4, "FOUR_STREAM_MODE"),
            new System.Data.SQLite.SQLiteParameter("@TIME_ZONE_AREA", System.Data.DbType.String, 255, "TIME_ZONE_AREA"),
            new System.Data.SQLite.SQLiteParameter("@TIME_SYNC", System.Data.DbType.Boolean, 1, "TIME_SYNC"),
            new System.Data.SQLite.SQLiteParameter("@FAILOVER_MODE", System.Data.DbType.Int32, 4, "FAILOVER_MODE"),
            new System.Data.SQLite.SQLiteParameter("@AUTHENTICATION", System.Data.DbType.Byte, 1, "AUTHENTICATION"),
            new System.Data.SQLite.SQLiteParameter("@BASE_CATALOG_NAME", System.Data.DbType.String, 50, "BASE_CATALOG_NAME")});
            // 
            // sqlInsertCamera
            // 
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
            new System.Data.SQLite.SQLiteParameter("@FRAME_RATE", System.Data.DbType.Double, 4, "FRAME_RATE"),
            new System.Data.SQLite.SQLiteParameter("@COMPRESS_TYPE", System.Data.DbType.Byte, 1, "COMPRESS_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@AUDIO_BIT_RATE", System.Data.DbType.Int32, 4, "AUDIO_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@AUDIO_INTERVAL", System.Data.DbType.Int32, 4, "AUDIO_INTERVAL"),
            new System.Data.SQLite.SQLiteParameter("@STREAM_TYPE", System.Data.DbType.Byte, 1, "STREAM_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@INTERNET_MODE_TYPE", System.Data.DbType.Byte, 1, "INTERNET_MODE_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@SSL", System.Data.DbType.Byte, 1, "SSL"),
            new System.Data.SQLite.SQLiteParameter("@CIPHER", System.Data.DbType.Byte, 1, "CIPHER"),
            new System.Data.SQLite.SQLiteParameter("@CIPHER_KEY", System.Data.DbType.String, 255, "CIPHER_KEY"),
            new System.Data.SQLite.SQLiteParameter("@AUTO_TRACKING", System.Data.DbType.Byte, 1, "AUTO_TRACKING"),
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_MODE", System.Data.DbType.Int32, 4, "FOUR_STREAM_MODE"),
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_CHANNEL_NAME", System.Data.DbType.String, 60, "FOUR_STREAM_CHANNEL_NAME"),
            new System.Data.SQLite.SQLiteParameter("@MIKAMI", System.Data.DbType.Byte, 1, "MIKAMI"),
            new System.Data.SQLite.SQLiteParameter("@ALLOC_ID", System.Data.DbType.Int32, 4, "ALLOC_ID"),
            new System.Data.SQLite.SQLiteParameter("@AUTHENTICATION", System.Data.DbType.Byte, 1, "AUTHENTICATION"),
            new System.Data.SQLite.SQLiteParameter("@PCMOR_ENABLE_FLG", System.Data.DbType.Boolean, 1, "PCMOR_ENABLE_FLG"),
            new System.Data.SQLite.SQLiteParameter("@PCMOR_INITIAL_LEARN", System.Data.DbType.Int32, 4, "PCMOR_INITIAL_LEARN"),
            new System.Data.SQLite.SQLiteParameter("@PCMOR_NORMAL_LEARN", System.Data.DbType.Int32, 4, "PCMOR_NORMAL_LEARN"),
            new System.Data.SQLite.SQLiteParameter("@BASE_CATALOG_NAME", System.Data.DbType.String, 50, "BASE_CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@AI_PRIVACY_GUARD", System.Data.DbType.Int32, 4, "AI_PRIVACY_GUARD"),
            new System.Data.SQLite.SQLiteParameter("@AI_PRIVACY_GUARD_CH", System.Data.DbType.Int32, 4, "AI_PRIVACY_GUARD_CH")});
            // 
            // sqlInsertOffLineCamera
            // 
            this.sqlInsertOffLineCamera.CommandText = resources.GetString("sqlInsertOffLineCamera.CommandText");
            this.sqlInsertOffLineCamera.Connection = this.sqlConnection1;
            this.sqlInsertOffLineCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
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
            new System.Data.SQLite.SQLiteParameter("@FRAME_RATE", System.Data.DbType.Double, 4, "FRAME_RATE"),
            new System.Data.SQLite.SQLiteParameter("@COMPRESS_TYPE", System.Data.DbType.Byte, 1, "COMPRESS_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@AUDIO_BIT_RATE", System.Data.DbType.Int32, 4, "AUDIO_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@AUDIO_INTERVAL", System.Data.DbType.Int32, 4, "AUDIO_INTERVAL"),
            new System.Data.SQLite.SQLiteParameter("@STREAM_TYPE", System.Data.DbType.Byte, 1, "STREAM_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@INTERNET_MODE_TYPE", System.Data.DbType.Byte, 1, "INTERNET_MODE_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@SSL", System.Data.DbType.Byte, 1, "SSL"),
            new System.Data.SQLite.SQLiteParameter("@CIPHER", System.Data.DbType.Byte, 1, "CIPHER"),
            new System.Data.SQLite.SQLiteParameter("@CIPHER_KEY", System.Data.DbType.String, 255, "CIPHER_KEY"),
            new System.Data.SQLite.SQLiteParameter("@AUTO_TRACKING", System.Data.DbType.Byte, 1, "AUTO_TRACKING"),
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_MODE", System.Data.DbType.Int32, 4, "FOUR_STREAM_MODE"),
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_CHANNEL_NAME", System.Data.DbType.String, 60, "FOUR_STREAM_CHANNEL_NAME"),
            new System.Data.SQLite.SQLiteParameter("@MIKAMI", System.Data.DbType.Byte, 1, "MIKAMI"),
            new System.Data.SQLite.SQLiteParameter("@ALLOC_ID", System.Data.DbType.Int32, 4, "ALLOC_ID"),
            new System.Data.SQLite.SQLiteParameter("@AUTHENTICATION", System.Data.DbType.Byte, 1, "AUTHENTICATION"),
            new System.Data.SQLite.SQLiteParameter("@PCMOR_ENABLE_FLG", System.Data.DbType.Boolean, 1, "PCMOR_ENABLE_FLG"),
            new System.Data.SQLite.SQLiteParameter("@PCMOR_INITIAL_LEARN", System.Data.DbType.Int32, 4, "PCMOR_INITIAL_LEARN"),
            new System.Data.SQLite.SQLiteParameter("@PCMOR_NORMAL_LEARN", System.Data.DbType.Int32, 4, "PCMOR_NORMAL_LEARN"),
            new System.Data.SQLite.SQLiteParameter("@BASE_CATALOG_NAME", System.Data.DbType.String, 50, "BASE_CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@AI_PRIVACY_GUARD", System.Data.DbType.Int32, 4, "AI_PRIVACY_GUARD"),
            new System.Data.SQLite.SQLiteParameter("@AI_PRIVACY_GUARD_CH", System.Data.DbType.Int32, 4, "AI_PRIVACY_GUARD_CH")});
            // 
            // sqlGetEquipmentInfoById
            // 
            this.sqlGetEquipmentInfoById.CommandText = resources.GetString("sqlGetEquipmentInfoById.CommandText");
            this.sqlGetEquipmentInfoById.Connection = this.sqlConnection1;
            this.sqlGetEquipmentInfoById.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID")});
            // 
            // sqlGetOffLineEquipmentInfoById
            // 
            this.sqlGetOffLineEquipmentInfoById.CommandText = resources.GetString("sqlGetOffLineEquipmentInfoById.CommandText");
            this.sqlGetOffLineEquipmentInfoById.Connection = this.sqlConnection1;
            this.sqlGetOffLineEquipmentInfoById.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID")});
            // 
            // sqlGetCameraInfoByEquipmentId
            // 
            this.sqlGetCameraInfoByEquipmentId.CommandText = resources.GetString("sqlGetCameraInfoByEquipmentId.CommandText");
            this.sqlGetCameraInfoByEquipmentId.Connection = this.sqlConnection1;
            this.sqlGetCameraInfoByEquipmentId.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID")});
            // 
            // sqlGetOffLineCameraInfoByEquipmentId
            // 
            this.sqlGetOffLineCameraInfoByEquipmentId.CommandText = resources.GetString("sqlGetOffLineCameraInfoByEquipmentId.CommandText");
            this.sqlGetOffLineCameraInfoByEquipmentId.Connection = this.sqlConnection1;
            this.sqlGetOffLineCameraInfoByEquipmentId.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID")});
            // 
            // sqlInsertEnableEquipment
            // 
            this.sqlInsertEnableEquipment.CommandText = resources.GetString("sqlInsertEnableEquipment.CommandText");
            this.sqlInsertEnableEquipment.Connection = this.sqlConnection1;
            this.sqlInsertEnableEquipment.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID")});
            // 
            // sqlInsertEnableCamera
            // 
            this.sqlInsertEnableCamera.CommandText = resources.GetString("sqlInsertEnableCamera.CommandText");
            this.sqlInsertEnableCamera.Connection = this.sqlConnection1;
            this.sqlInsertEnableCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 0, "CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 0, "EQUIPMENT_ID")});
            // 
            // sqlUpdateEquipment
            // 
            this.sqlUpdateEquipment.CommandText = resources.GetString("sqlUpdateEquipment.CommandText");
            this.sqlUpdateEquipment.Connection = this.sqlConnection1;
            this.sqlUpdateEquipment.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CATALOG_NAME", System.Data.DbType.String, 50, "CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@DISP_CATALOG_NAME", System.Data.DbType.String, 50, "DISP_CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@VERSION_NO", System.Data.DbType.String, 50, "VERSION_NO"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_NAME", System.Data.DbType.String, 60, "EQUIPMENT_NAME"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_TYPE", System.Data.DbType.Byte, 1, "EQUIPMENT_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@IP_ADDRESS", System.Data.DbType.String, 255, "IP_ADDRESS"),
            new System.Data.SQLite.SQLiteParameter("@HTTP_PORT_NO", System.Data.DbType.Int32, 4, "HTTP_PORT_NO"),
            new System.Data.SQLite.SQLiteParameter("@FTP_PORT_NO", System.Data.DbType.Int32, 4, "FTP_PORT_NO"),
            new System.Data.SQLite.SQLiteParameter("@MAC_ADDRESS", System.Data.DbType.String, 17, "MAC_ADDRESS"),
            new System.Data.SQLite.SQLiteParameter("@TIME_ZONE", System.Data.DbType.Int32, 4, "TIME_ZONE"),
            new System.Data.SQLite.SQLiteParameter("@TIME_ZONE_TYPE", System.Data.DbType.Byte, 1, "TIME_ZONE_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME1", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME1"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME1", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME1"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME2", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME2"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME2", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME2"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME3", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME3"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME3", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME3"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME4", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME4"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME4", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME4"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME5", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME5"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME5", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME5"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME6", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME6"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME6", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME6"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME7", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME7"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME7", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME7"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME8", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME8"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME8", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME8"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME9", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME9"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME9", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME9"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME10", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME10"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME10", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME10"),
            new System.Data.SQLite.SQLiteParameter("@USE_HTTP_FLG", System.Data.DbType.Boolean, 1, "USE_HTTP_FLG"),
            new System.Data.SQLite.SQLiteParameter("@USE_FTP_FLG", System.Data.DbType.Boolean, 1, "USE_FTP_FLG"),
            new System.Data.SQLite.SQLiteParameter("@SSL_FLG", System.Data.DbType.Boolean, 1, "SSL_FLG"),
            new System.Data.SQLite.SQLiteParameter("@LIVE_RESOLUTION_SCREEN1", System.Data.DbType.Byte, 1, "LIVE_RESOLUTION_SCREEN1"),
            new System.Data.SQLite.SQLiteParameter("@LIVE_RESOLUTION_SCREEN4", System.Data.DbType.Byte, 1, "LIVE_RESOLUTION_SCREEN4"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL1_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL1_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL2_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL2_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL3_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL3_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL4_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL4_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL5_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL5_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL6_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL6_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL7_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL7_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL8_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL8_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL9_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL9_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL10_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL10_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL11_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL11_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL12_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL12_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL13_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL13_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL14_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL14_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL15_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL15_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL16_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL16_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL17_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL17_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL18_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL18_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL19_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL19_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL20_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL20_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL21_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL21_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL22_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL22_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL23_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL23_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL24_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL24_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL25_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL25_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL26_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL26_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL27_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL27_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL28_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL28_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL29_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL29_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL30_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL30_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL31_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL31_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL32_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL32_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL1_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL1_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL2_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL2_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL3_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL3_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL4_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL4_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL5_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL5_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL6_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL6_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL7_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL7_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL8_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL8_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL9_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL9_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL10_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL10_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL11_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL11_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL12_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL12_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL13_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL13_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL14_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL14_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL15_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL15_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL16_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL16_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL17_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL17_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL18_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL18_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL19_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL19_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL20_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL20_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL21_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL21_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL22_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL22_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL23_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL23_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL24_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL24_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL25_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL25_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL26_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL26_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL27_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL27_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL28_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL28_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL29_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL29_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL30_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL30_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL31_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL31_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL32_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL32_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_LOGIN_ID", System.Data.DbType.String, 50, "EQUIPMENT_LOGIN_ID"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_LOGIN_PASS", System.Data.DbType.String, 150, "EQUIPMENT_LOGIN_PASS"),
            new System.Data.SQLite.SQLiteParameter("@AUTO_TRACKING", System.Data.DbType.Byte, 1, "AUTO_TRACKING"),
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_MODE", System.Data.DbType.Int32, 4, "FOUR_STREAM_MODE"),
            new System.Data.SQLite.SQLiteParameter("@TIME_ZONE_AREA", System.Data.DbType.String, 255, "TIME_ZONE_AREA"),
            new System.Data.SQLite.SQLiteParameter("@TIME_SYNC", System.Data.DbType.Boolean, 1, "TIME_SYNC"),
            new System.Data.SQLite.SQLiteParameter("@FAILOVER_MODE", System.Data.DbType.Int32, 4, "FAILOVER_MODE"),
            new System.Data.SQLite.SQLiteParameter("@AUTHENTICATION", System.Data.DbType.Byte, 1, "AUTHENTICATION"),
            new System.Data.SQLite.SQLiteParameter("@BASE_CATALOG_NAME", System.Data.DbType.String, 50, "BASE_CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EQUIPMENT_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlUpdateOffLineEquipment
            // 
            this.sqlUpdateOffLineEquipment.CommandText = resources.GetString("sqlUpdateOffLineEquipment.CommandText");
            this.sqlUpdateOffLineEquipment.Connection = this.sqlConnection1;
            this.sqlUpdateOffLineEquipment.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CATALOG_NAME", System.Data.DbType.String, 50, "CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@DISP_CATALOG_NAME", System.Data.DbType.String, 50, "DISP_CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@VERSION_NO", System.Data.DbType.String, 50, "VERSION_NO"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_NAME", System.Data.DbType.String, 60, "EQUIPMENT_NAME"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_TYPE", System.Data.DbType.Byte, 1, "EQUIPMENT_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@IP_ADDRESS", System.Data.DbType.String, 255, "IP_ADDRESS"),
            new System.Data.SQLite.SQLiteParameter("@HTTP_PORT_NO", System.Data.DbType.Int32, 4, "HTTP_PORT_NO"),
            new System.Data.SQLite.SQLiteParameter("@FTP_PORT_NO", System.Data.DbType.Int32, 4, "FTP_PORT_NO"),
            new System.Data.SQLite.SQLiteParameter("@MAC_ADDRESS", System.Data.DbType.String, 17, "MAC_ADDRESS"),
            new System.Data.SQLite.SQLiteParameter("@TIME_ZONE", System.Data.DbType.Int32, 4, "TIME_ZONE"),
            new System.Data.SQLite.SQLiteParameter("@TIME_ZONE_TYPE", System.Data.DbType.Byte, 1, "TIME_ZONE_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME1", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME1"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME1", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME1"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME2", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME2"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME2", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME2"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME3", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME3"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME3", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME3"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME4", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME4"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME4", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME4"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME5", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME5"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME5", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME5"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME6", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME6"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME6", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME6"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME7", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME7"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME7", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME7"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME8", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME8"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME8", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME8"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME9", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME9"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME9", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME9"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME10", System.Data.DbType.DateTime, 8, "SUMMER_ON_DATETIME10"),
            new System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME10", System.Data.DbType.DateTime, 8, "SUMMER_OFF_DATETIME10"),
            new System.Data.SQLite.SQLiteParameter("@USE_HTTP_FLG", System.Data.DbType.Boolean, 1, "USE_HTTP_FLG"),
            new System.Data.SQLite.SQLiteParameter("@USE_FTP_FLG", System.Data.DbType.Boolean, 1, "USE_FTP_FLG"),
            new System.Data.SQLite.SQLiteParameter("@SSL_FLG", System.Data.DbType.Boolean, 1, "SSL_FLG"),
            new System.Data.SQLite.SQLiteParameter("@LIVE_RESOLUTION_SCREEN1", System.Data.DbType.Byte, 1, "LIVE_RESOLUTION_SCREEN1"),
            new System.Data.SQLite.SQLiteParameter("@LIVE_RESOLUTION_SCREEN4", System.Data.DbType.Byte, 1, "LIVE_RESOLUTION_SCREEN4"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL1_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL1_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL2_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL2_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL3_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL3_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL4_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL4_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL5_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL5_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL6_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL6_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL7_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL7_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL8_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL8_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL9_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL9_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL10_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL10_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL11_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL11_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL12_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL12_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL13_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL13_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL14_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL14_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL15_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL15_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL16_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL16_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL17_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL17_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL18_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL18_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL19_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL19_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL20_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL20_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL21_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL21_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL22_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL22_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL23_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL23_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL24_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL24_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL25_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL25_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL26_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL26_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL27_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL27_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL28_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL28_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL29_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL29_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL30_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL30_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL31_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL31_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL32_CAM1_64", System.Data.DbType.Int64, 8, "TERMINAL32_CAM1_64"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL1_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL1_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL2_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL2_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL3_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL3_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL4_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL4_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL5_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL5_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL6_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL6_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL7_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL7_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL8_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL8_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL9_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL9_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL10_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL10_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL11_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL11_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL12_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL12_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL13_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL13_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL14_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL14_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL15_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL15_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL16_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL16_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL17_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL17_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL18_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL18_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL19_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL19_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL20_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL20_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL21_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL21_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL22_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL22_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL23_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL23_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL24_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL24_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL25_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL25_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL26_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL26_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL27_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL27_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL28_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL28_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL29_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL29_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL30_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL30_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL31_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL31_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@TERMINAL32_CAM65_128", System.Data.DbType.Int64, 8, "TERMINAL32_CAM65_128"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_LOGIN_ID", System.Data.DbType.String, 50, "EQUIPMENT_LOGIN_ID"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_LOGIN_PASS", System.Data.DbType.String, 150, "EQUIPMENT_LOGIN_PASS"),
            new System.Data.SQLite.SQLiteParameter("@AUTO_TRACKING", System.Data.DbType.Byte, 1, "AUTO_TRACKING"),
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_MODE", System.Data.DbType.Int32, 4, "FOUR_STREAM_MODE"),
            new System.Data.SQLite.SQLiteParameter("@TIME_ZONE_AREA", System.Data.DbType.String, 255, "TIME_ZONE_AREA"),
            new System.Data.SQLite.SQLiteParameter("@TIME_SYNC", System.Data.DbType.Boolean, 1, "TIME_SYNC"),
            new System.Data.SQLite.SQLiteParameter("@FAILOVER_MODE", System.Data.DbType.Int32, 4, "FAILOVER_MODE"),
            new System.Data.SQLite.SQLiteParameter("@AUTHENTICATION", System.Data.DbType.Byte, 1, "AUTHENTICATION"),
            new System.Data.SQLite.SQLiteParameter("@BASE_CATALOG_NAME", System.Data.DbType.String, 50, "BASE_CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EQUIPMENT_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteEquipment
            // 
            this.sqlDeleteEquipment.CommandText = "DELETE FROM T_MEQUIPMENT\r\nWHERE           (EQUIPMENT_ID = @EQUIPMENT_ID)";
            this.sqlDeleteEquipment.Connection = this.sqlConnection1;
            this.sqlDeleteEquipment.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EQUIPMENT_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteOffLineEquipment
            // 
            this.sqlDeleteOffLineEquipment.CommandText = "DELETE FROM T_MOFFLINE_EQUIPMENT\r\nWHERE           (EQUIPMENT_ID = @EQUIPMENT_ID)";
            this.sqlDeleteOffLineEquipment.Connection = this.sqlConnection1;
            this.sqlDeleteOffLineEquipment.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EQUIPMENT_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlUpdateCamera
            // 
            this.sqlUpdateCamera.CommandText = resources.GetString("sqlUpdateCamera.CommandText");
            this.sqlUpdateCamera.Connection = this.sqlConnection1;
            this.sqlUpdateCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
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
            new System.Data.SQLite.SQLiteParameter("@FRAME_RATE", System.Data.DbType.Double, 4, "FRAME_RATE"),
            new System.Data.SQLite.SQLiteParameter("@COMPRESS_TYPE", System.Data.DbType.Byte, 1, "COMPRESS_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@AUDIO_BIT_RATE", System.Data.DbType.Int32, 4, "AUDIO_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@AUDIO_LIVERATE", System.Data.DbType.Int32, 4, "AUDIO_INTERVAL"),
            new System.Data.SQLite.SQLiteParameter("@STREAM_TYPE", System.Data.DbType.Byte, 1, "STREAM_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@INTERNET_MODE_TYPE", System.Data.DbType.Byte, 1, "INTERNET_MODE_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@SSL", System.Data.DbType.Byte, 1, "SSL"),
            new System.Data.SQLite.SQLiteParameter("@CIPHER", System.Data.DbType.Byte, 1, "CIPHER"),
            new System.Data.SQLite.SQLiteParameter("@CIPHER_KEY", System.Data.DbType.String, 255, "CIPHER_KEY"),
            new System.Data.SQLite.SQLiteParameter("@AUTO_TRACKING", System.Data.DbType.Byte, 1, "AUTO_TRACKING"),
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_MODE", System.Data.DbType.Int32, 4, "FOUR_STREAM_MODE"),
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_CHANNEL_NAME", System.Data.DbType.String, 60, "FOUR_STREAM_CHANNEL_NAME"),
            new System.Data.SQLite.SQLiteParameter("@MIKAMI", System.Data.DbType.Byte, 1, "MIKAMI"),
            new System.Data.SQLite.SQLiteParameter("@ALLOC_ID", System.Data.DbType.Int32, 4, "ALLOC_ID"),
            new System.Data.SQLite.SQLiteParameter("@AUTHENTICATION", System.Data.DbType.Byte, 1, "AUTHENTICATION"),
            new System.Data.SQLite.SQLiteParameter("@PCMOR_ENABLE_FLG", System.Data.DbType.Boolean, 1, "PCMOR_ENABLE_FLG"),
            new System.Data.SQLite.SQLiteParameter("@PCMOR_INITIAL_LEARN", System.Data.DbType.Int32, 4, "PCMOR_INITIAL_LEARN"),
            new System.Data.SQLite.SQLiteParameter("@PCMOR_NORMAL_LEARN", System.Data.DbType.Int32, 4, "PCMOR_NORMAL_LEARN"),
            new System.Data.SQLite.SQLiteParameter("@BASE_CATALOG_NAME", System.Data.DbType.String, 50, "BASE_CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@AI_PRIVACY_GUARD", System.Data.DbType.Int32, 4, "AI_PRIVACY_GUARD"),
            new System.Data.SQLite.SQLiteParameter("@AI_PRIVACY_GUARD_CH", System.Data.DbType.Int32, 4, "AI_PRIVACY_GUARD_CH"),
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlUpdateOffLineCamera
            // 
            this.sqlUpdateOffLineCamera.CommandText = resources.GetString("sqlUpdateOffLineCamera.CommandText");
            this.sqlUpdateOffLineCamera.Connection = this.sqlConnection1;
            this.sqlUpdateOffLineCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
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
            new System.Data.SQLite.SQLiteParameter("@FRAME_RATE", System.Data.DbType.Double, 4, "FRAME_RATE"),
            new System.Data.SQLite.SQLiteParameter("@COMPRESS_TYPE", System.Data.DbType.Byte, 1, "COMPRESS_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@AUDIO_BIT_RATE", System.Data.DbType.Int32, 4, "AUDIO_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@AUDIO_LIVERATE", System.Data.DbType.Int32, 4, "AUDIO_INTERVAL"),
            new System.Data.SQLite.SQLiteParameter("@STREAM_TYPE", System.Data.DbType.Byte, 1, "STREAM_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@INTERNET_MODE_TYPE", System.Data.DbType.Byte, 1, "INTERNET_MODE_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@SSL", System.Data.DbType.Byte, 1, "SSL"),
            new System.Data.SQLite.SQLiteParameter("@CIPHER", System.Data.DbType.Byte, 1, "CIPHER"),
            new System.Data.SQLite.SQLiteParameter("@CIPHER_KEY", System.Data.DbType.String, 255, "CIPHER_KEY"),
            new System.Data.SQLite.SQLiteParameter("@AUTO_TRACKING", System.Data.DbType.Byte, 1, "AUTO_TRACKING"),
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_MODE", System.Data.DbType.Int32, 4, "FOUR_STREAM_MODE"),
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_CHANNEL_NAME", System.Data.DbType.String, 60, "FOUR_STREAM_CHANNEL_NAME"),
            new System.Data.SQLite.SQLiteParameter("@MIKAMI", System.Data.DbType.Byte, 1, "MIKAMI"),
            new System.Data.SQLite.SQLiteParameter("@ALLOC_ID", System.Data.DbType.Int32, 4, "ALLOC_ID"),
            new System.Data.SQLite.SQLiteParameter("@AUTHENTICATION", System.Data.DbType.Byte, 1, "AUTHENTICATION"),
            new System.Data.SQLite.SQLiteParameter("@PCMOR_ENABLE_FLG", System.Data.DbType.Boolean, 1, "PCMOR_ENABLE_FLG"),
            new System.Data.SQLite.SQLiteParameter("@PCMOR_INITIAL_LEARN", System.Data.DbType.Int32, 4, "PCMOR_INITIAL_LEARN"),
            new System.Data.SQLite.SQLiteParameter("@PCMOR_NORMAL_LEARN", System.Data.DbType.Int32, 4, "PCMOR_NORMAL_LEARN"),
            new System.Data.SQLite.SQLiteParameter("@BASE_CATALOG_NAME", System.Data.DbType.String, 50, "BASE_CATALOG_NAME"),
            new System.Data.SQLite.SQLiteParameter("@AI_PRIVACY_GUARD", System.Data.DbType.Int32, 4, "AI_PRIVACY_GUARD"),
            new System.Data.SQLite.SQLiteParameter("@AI_PRIVACY_GUARD_CH", System.Data.DbType.Int32, 4, "AI_PRIVACY_GUARD_CH"),
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCamera
            // 
            this.sqlDeleteCamera.CommandText = "DELETE FROM T_MCAMERA\r\nWHERE           (CAMERA_ID = @CAMERA_ID)";
            this.sqlDeleteCamera.Connection = this.sqlConnection1;
            this.sqlDeleteCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteOffLineCamera
            // 
            this.sqlDeleteOffLineCamera.CommandText = "DELETE FROM T_MOFFLINE_CAMERA\r\nWHERE           (CAMERA_ID = @CAMERA_ID)";
            this.sqlDeleteOffLineCamera.Connection = this.sqlConnection1;
            this.sqlDeleteOffLineCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlGetEquipmentInfoByName
            // 
            this.sqlGetEquipmentInfoByName.CommandText = resources.GetString("sqlGetEquipmentInfoByName.CommandText");
            this.sqlGetEquipmentInfoByName.Connection = this.sqlConnection1;
            this.sqlGetEquipmentInfoByName.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_NAME", System.Data.DbType.String, 60, "EQUIPMENT_NAME")});
            // 
            // sqlGetOffLineEquipmentInfoByName
            // 
            this.sqlGetOffLineEquipmentInfoByName.CommandText = resources.GetString("sqlGetOffLineEquipmentInfoByName.CommandText");
            this.sqlGetOffLineEquipmentInfoByName.Connection = this.sqlConnection1;
            this.sqlGetOffLineEquipmentInfoByName.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_NAME", System.Data.DbType.String, 60, "EQUIPMENT_NAME")});
            // 
            // sqlGetAllEquipmentInfo
            // 
            this.sqlGetAllEquipmentInfo.CommandText = resources.GetString("sqlGetAllEquipmentInfo.CommandText");
            this.sqlGetAllEquipmentInfo.Connection = this.sqlConnection1;
            // 
            // sqlGetAllOffLineEquipmentInfo
            // 
            this.sqlGetAllOffLineEquipmentInfo.CommandText = resources.GetString("sqlGetAllOffLineEquipmentInfo.CommandText");
            this.sqlGetAllOffLineEquipmentInfo.Connection = this.sqlConnection1;
            // 
            // sqlGetAllCameraInfo
            // 
            this.sqlGetAllCameraInfo.CommandText = resources.GetString("sqlGetAllCameraInfo.CommandText");
            this.sqlGetAllCameraInfo.Connection = this.sqlConnection1;
            // 
            // sqlGetAllOffLineCameraInfo
            // 
            this.sqlGetAllOffLineCameraInfo.CommandText = resources.GetString("sqlGetAllOffLineCameraInfo.CommandText");
            this.sqlGetAllOffLineCameraInfo.Connection = this.sqlConnection1;
            // 
            // sqlDeleteGrpInfo
            // 
            this.sqlDeleteGrpInfo.CommandText = "DELETE FROM T_MCAMERA_GRP_INFO\r\nWHERE           (CAMERA_ID = @CAMERA_ID)";
            this.sqlDeleteGrpInfo.Connection = this.sqlConnection1;
            this.sqlDeleteGrpInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCameraArrange
            // 
            this.sqlDeleteCameraArrange.CommandText = "DELETE FROM T_MCAMERA_ARRANGE\r\nWHERE           (ORIGIN_CAMERA_ID = @CAMERA_ID)";
            this.sqlDeleteCameraArrange.Connection = this.sqlConnection1;
            this.sqlDeleteCameraArrange.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORIGIN_CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteControllerCameraInfo
            // 
            this.sqlDeleteControllerCameraInfo.CommandText = "DELETE FROM T_MCONTROLLER_CAMERA_INFO\r\nWHERE           (CAMERA_ID = @CAMERA_ID)";
            this.sqlDeleteControllerCameraInfo.Connection = this.sqlConnection1;
            this.sqlDeleteControllerCameraInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteAlarmLinkage
            // 
            this.sqlDeleteAlarmLinkage.CommandText = "DELETE FROM T_MALARM_LINKAGE\r\nWHERE           (CAMERA_ID = @CAMERA_ID)";
            this.sqlDeleteAlarmLinkage.Connection = this.sqlConnection1;
            this.sqlDeleteAlarmLinkage.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeletePOSLinkageCamera
            // 
            this.sqlDeletePOSLinkageCamera.CommandText = "DELETE FROM T_MPOS_LINKAGE_CAMERA\r\nWHERE           (CAMERA_ID = @CAMERA_ID)";
            this.sqlDeletePOSLinkageCamera.Connection = this.sqlConnection1;
            this.sqlDeletePOSLinkageCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteHierarchy
            // 
            this.sqlDeleteHierarchy.CommandText = "DELETE FROM T_MHIERARCHY_CAMERA\r\nWHERE           (CAMERA_ID = @CAMERA_ID)";
            this.sqlDeleteHierarchy.Connection = this.sqlConnection1;
            this.sqlDeleteHierarchy.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteExternalCamera
            // 
            this.sqlDeleteExternalCamera.CommandText = "DELETE FROM T_MEXTERNAL_CAMERA_INFO\r\nWHERE           (CAMERA_ID = @CAMERA_ID)";
            this.sqlDeleteExternalCamera.Connection = this.sqlConnection1;
            this.sqlDeleteExternalCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlGetCameraPartUsage
            // 
            this.sqlGetCameraPartUsage.CommandText = "SELECT          COUNT(*) AS USAGES\r\nFROM            T_MCONTROLLER_CAMERA_INFO\r\nWHERE           (CAMERA_ID = @CAMERA_ID)";
            this.sqlGetCameraPartUsage.Connection = this.sqlConnection1;
            this.sqlGetCameraPartUsage.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, "CAMERA_ID")});
            // 
            // sqlGetExternalCameraUsage
            // 
            this.sqlGetExternalCameraUsage.CommandText = "SELECT          COUNT(*) AS USAGES\r\nFROM            T_MEXTERNAL_CAMERA_INFO\r\nWHERE           (CAMERA_ID = @CAMERA_ID)";
            this.sqlGetExternalCameraUsage.Connection = this.sqlConnection1;
            this.sqlGetExternalCameraUsage.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, "CAMERA_ID")});
            // 
            // sqlInsertFMServerCamera
            // 
            this.sqlInsertFMServerCamera.CommandText = "INSERT INTO  T_MFMSERVER_CAMERA\r\n                        (EQUIPMENT_ID, CAMERA_ID, CHANNEL_ID, GUID, NODE_ID)\r\nVALUES          (@EQUIPMENT_ID,@CAMERA_ID,@CHANNEL_ID,@GUID,@NODE_ID)";
            this.sqlInsertFMServerCamera.Connection = this.sqlConnection1;
            this.sqlInsertFMServerCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID"),
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, "CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@CHANNEL_ID", System.Data.DbType.Int16, 2, "CHANNEL_ID"),
            new System.Data.SQLite.SQLiteParameter("@GUID", System.Data.DbType.String, 255, "GUID"),
            new System.Data.SQLite.SQLiteParameter("@NODE_ID", System.Data.DbType.Int32, 4, "NODE_ID")});
            // 
            // sqlGetFMServerCamera
            // 
            this.sqlGetFMServerCamera.CommandText = "SELECT            CAMERA_ID, CHANNEL_ID, GUID, NODE_ID\r\nFROM              T_MFMSERVER_CAMERA\r\nWHERE             (EQUIPMENT_ID = @EQUIPMENT_ID)";
            this.sqlGetFMServerCamera.Connection = this.sqlConnection1;
            this.sqlGetFMServerCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID")});
            // 
            // sqlUpdateFMServerCamera
            // 
            this.sqlUpdateFMServerCamera.CommandText = "UPDATE          T_MFMSERVER_CAMERA\r\nSET                  CAMERA_ID = @CAMERA_ID, CHANNEL_ID = @CHANNEL_ID, NODE_ID = @NODE_ID\r\nWHERE             (EQUIPMENT_ID = @EQUIPMENT_ID) AND (GUID = @GUID)";
            this.sqlUpdateFMServerCamera.Connection = this.sqlConnection1;
            this.sqlUpdateFMServerCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, "CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@CHANNEL_ID", System.Data.DbType.Int16, 2, "CHANNEL_ID"),
            new System.Data.SQLite.SQLiteParameter("@NODE_ID", System.Data.DbType.Int32, 4, "NODE_ID"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EQUIPMENT_ID", System.Data.DataRowVersion.Original, null),
            new System.Data.SQLite.SQLiteParameter("@GUID", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GUID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteFMServerCamera
            // 
            this.sqlDeleteFMServerCamera.CommandText = "DELETE FROM T_MFMSERVER_CAMERA\r\nWHERE             (EQUIPMENT_ID = @EQUIPMENT_ID)";
            this.sqlDeleteFMServerCamera.Connection = this.sqlConnection1;
            this.sqlDeleteFMServerCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EQUIPMENT_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteFMServerCameraByIP
            // 
            this.sqlDeleteFMServerCameraByIP.CommandText = "DELETE FROM T_MFMSERVER_CAMERA\r\nWHERE             (EQUIPMENT_ID = @EQUIPMENT_ID) AND (GUID = @GUID)";
            this.sqlDeleteFMServerCameraByIP.Connection = this.sqlConnection1;
            this.sqlDeleteFMServerCameraByIP.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EQUIPMENT_ID", System.Data.DataRowVersion.Original, null),
            new System.Data.SQLite.SQLiteParameter("@GUID", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GUID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlFMServerCameraGuidUsage
            // 
            this.sqlFMServerCameraGuidUsage.CommandText = "SELECT            COUNT(*) AS USAGES\r\nFROM              T_MFMSERVER_CAMERA\r\nWHERE             (GUID = @GUID)";
            this.sqlFMServerCameraGuidUsage.Connection = this.sqlConnection1;
            this.sqlFMServerCameraGuidUsage.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@GUID", System.Data.DbType.String, 255, "GUID")});
            // 
            // sqlGetAlarmLinkageUsage
            // 
            this.sqlGetAlarmLinkageUsage.CommandText = "SELECT            COUNT(*) AS USAGES\r\nFROM              T_MALARM_LINKAGE\r\nWHERE             (CAMERA_ID = @CAMERA_ID)";
            this.sqlGetAlarmLinkageUsage.Connection = this.sqlConnection1;
            this.sqlGetAlarmLinkageUsage.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, "CAMERA_ID")});
            // 
            // equipmentSettingDataSet
            // 
            this.equipmentSettingDataSet.DataSetName = "EquipmentSettingDataSet";
            this.equipmentSettingDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // offLineEquipmentSettingDataSet
            // 
            this.offLineEquipmentSettingDataSet.DataSetName = "OffLineEquipmentSettingDataSet";
            this.offLineEquipmentSettingDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // sqlInsertFMServerNode
            // 
            this.sqlInsertFMServerNode.CommandText = resources.GetString("sqlInsertFMServerNode.CommandText");
            this.sqlInsertFMServerNode.Connection = this.sqlConnection1;
            this.sqlInsertFMServerNode.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@svrID", System.Data.DbType.Int32, 4, "FMSERVER_NODE_ID"),
            new System.Data.SQLite.SQLiteParameter("@nodeID01", System.Data.DbType.Int32, 4, "NODE_ID_01"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress01", System.Data.DbType.String, 255, "IP_ADDRESS_01"),
            new System.Data.SQLite.SQLiteParameter("@nodeID02", System.Data.DbType.Int32, 4, "NODE_ID_02"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress02", System.Data.DbType.String, 255, "IP_ADDRESS_02"),
            new System.Data.SQLite.SQLiteParameter("@nodeID03", System.Data.DbType.Int32, 4, "NODE_ID_03"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress03", System.Data.DbType.String, 255, "IP_ADDRESS_03"),
            new System.Data.SQLite.SQLiteParameter("@nodeID04", System.Data.DbType.Int32, 4, "NODE_ID_04"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress04", System.Data.DbType.String, 255, "IP_ADDRESS_04"),
            new System.Data.SQLite.SQLiteParameter("@nodeID05", System.Data.DbType.Int32, 4, "NODE_ID_05"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress05", System.Data.DbType.String, 255, "IP_ADDRESS_05"),
            new System.Data.SQLite.SQLiteParameter("@nodeID06", System.Data.DbType.Int32, 4, "NODE_ID_06"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress06", System.Data.DbType.String, 255, "IP_ADDRESS_06"),
            new System.Data.SQLite.SQLiteParameter("@nodeID07", System.Data.DbType.Int32, 4, "NODE_ID_07"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress07", System.Data.DbType.String, 255, "IP_ADDRESS_07"),
            new System.Data.SQLite.SQLiteParameter("@nodeID08", System.Data.DbType.Int32, 4, "NODE_ID_08"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress08", System.Data.DbType.String, 255, "IP_ADDRESS_08"),
            new System.Data.SQLite.SQLiteParameter("@nodeID09", System.Data.DbType.Int32, 4, "NODE_ID_09"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress09", System.Data.DbType.String, 255, "IP_ADDRESS_09"),
            new System.Data.SQLite.SQLiteParameter("@nodeID10", System.Data.DbType.Int32, 4, "NODE_ID_10"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress10", System.Data.DbType.String, 255, "IP_ADDRESS_10"),
            new System.Data.SQLite.SQLiteParameter("@equipmentID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID"),
            new System.Data.SQLite.SQLiteParameter("@particularPersonName", System.Data.DbType.String, 16, "PARTICULAR_PERSON_NAME"),
            new System.Data.SQLite.SQLiteParameter("@particularPersonServerInfo", System.Data.DbType.Int32, 4, "PARTICULAR_PERSON_SERVER_INFO"),
            new System.Data.SQLite.SQLiteParameter("@encryptionSupport", System.Data.DbType.Int32, 4, "ENCRYPTION_SUPPORT"),
            new System.Data.SQLite.SQLiteParameter("@encryptionKey", System.Data.DbType.String, 255, "ENCRYPTION_KEY"),
            new System.Data.SQLite.SQLiteParameter("@operationMode", System.Data.DbType.Int32, 4, "OPERATION_MODE"),
            new System.Data.SQLite.SQLiteParameter("@serverVersion", System.Data.DbType.String, 255, "SERVER_VERSION")});
            // 
            // sqlUpdateFMServerNode
            // 
            this.sqlUpdateFMServerNode.CommandText = resources.GetString("sqlUpdateFMServerNode.CommandText");
            this.sqlUpdateFMServerNode.Connection = this.sqlConnection1;
            this.sqlUpdateFMServerNode.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@ipAddress01", System.Data.DbType.String, 255, "IP_ADDRESS_01"),
            new System.Data.SQLite.SQLiteParameter("@nodeID01", System.Data.DbType.Int32, 4, "NODE_ID_01"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress02", System.Data.DbType.String, 255, "IP_ADDRESS_02"),
            new System.Data.SQLite.SQLiteParameter("@nodeID02", System.Data.DbType.Int32, 4, "NODE_ID_02"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress03", System.Data.DbType.String, 255, "IP_ADDRESS_03"),
            new System.Data.SQLite.SQLiteParameter("@nodeID03", System.Data.DbType.Int32, 4, "NODE_ID_03"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress04", System.Data.DbType.String, 255, "IP_ADDRESS_04"),
            new System.Data.SQLite.SQLiteParameter("@nodeID04", System.Data.DbType.Int32, 4, "NODE_ID_04"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress05", System.Data.DbType.String, 255, "IP_ADDRESS_05"),
            new System.Data.SQLite.SQLiteParameter("@nodeID05", System.Data.DbType.Int32, 4, "NODE_ID_05"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress06", System.Data.DbType.String, 255, "IP_ADDRESS_06"),
            new System.Data.SQLite.SQLiteParameter("@nodeID06", System.Data.DbType.Int32, 4, "NODE_ID_06"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress07", System.Data.DbType.String, 255, "IP_ADDRESS_07"),
            new System.Data.SQLite.SQLiteParameter("@nodeID07", System.Data.DbType.Int32, 4, "NODE_ID_07"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress08", System.Data.DbType.String, 255, "IP_ADDRESS_08"),
            new System.Data.SQLite.SQLiteParameter("@nodeID08", System.Data.DbType.Int32, 4, "NODE_ID_08"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress09", System.Data.DbType.String, 255, "IP_ADDRESS_09"),
            new System.Data.SQLite.SQLiteParameter("@nodeID09", System.Data.DbType.Int32, 4, "NODE_ID_09"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress10", System.Data.DbType.String, 255, "IP_ADDRESS_10"),
            new System.Data.SQLite.SQLiteParameter("@nodeID10", System.Data.DbType.Int32, 4, "NODE_ID_10"),
            new System.Data.SQLite.SQLiteParameter("@particularPersonName", System.Data.DbType.String, 16, "PARTICULAR_PERSON_NAME"),
            new System.Data.SQLite.SQLiteParameter("@particularPersonServerInfo", System.Data.DbType.Int32, 4, "PARTICULAR_PERSON_SERVER_INFO"),
            new System.Data.SQLite.SQLiteParameter("@encryptionSupport", System.Data.DbType.Int32, 4, "ENCRYPTION_SUPPORT"),
            new System.Data.SQLite.SQLiteParameter("@encryptionKey", System.Data.DbType.String, 255, "ENCRYPTION_KEY"),
            new System.Data.SQLite.SQLiteParameter("@operationMode", System.Data.DbType.Int32, 4, "OPERATION_MODE"),
            new System.Data.SQLite.SQLiteParameter("@serverVersion", System.Data.DbType.String, 255, "SERVER_VERSION"),
            new System.Data.SQLite.SQLiteParameter("@equipmentID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EQUIPMENT_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlGetFMServerNode
            // 
            this.sqlGetFMServerNode.CommandText = resources.GetString("sqlGetFMServerNode.CommandText");
            this.sqlGetFMServerNode.Connection = this.sqlConnection1;
            // 
            // sqlGetFMServerNodeByEqID
            // 
            this.sqlGetFMServerNodeByEqID.CommandText = resources.GetString("sqlGetFMServerNodeByEqID.CommandText");
            this.sqlGetFMServerNodeByEqID.Connection = this.sqlConnection1;
            this.sqlGetFMServerNodeByEqID.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID")});
            // 
            // sqlInsertPOSDevice
            // 
            this.sqlInsertPOSDevice.CommandText = resources.GetString("sqlInsertPOSDevice.CommandText");
            this.sqlInsertPOSDevice.Connection = this.sqlConnection1;
            this.sqlInsertPOSDevice.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID"),
            new System.Data.SQLite.SQLiteParameter("@DEVICE_ID", System.Data.DbType.Int32, 4, "DEVICE_ID"),
            new System.Data.SQLite.SQLiteParameter("@DEVICE_TYPE", System.Data.DbType.Byte, 1, "DEVICE_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@DEVICETYPE_ID", System.Data.DbType.Int32, 4, "DEVICETYPE_ID"),
            new System.Data.SQLite.SQLiteParameter("@DEVICE_NAME", System.Data.DbType.String, 50, "DEVICE_NAME"),
            new System.Data.SQLite.SQLiteParameter("@DESCRIPTION", System.Data.DbType.String, 50, "DESCRIPTION"),
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID1", System.Data.DbType.Int32, 4, "CAMERA_ID1"),
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID2", System.Data.DbType.Int32, 4, "CAMERA_ID2"),
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID3", System.Data.DbType.Int32, 4, "CAMERA_ID3"),
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID4", System.Data.DbType.Int32, 4, "CAMERA_ID4")});
            // 
            // sqlGetPOSDevice
            // 
            this.sqlGetPOSDevice.CommandText = resources.GetString("sqlGetPOSDevice.CommandText");
            this.sqlGetPOSDevice.Connection = this.sqlConnection1;
            this.sqlGetPOSDevice.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID")});
            // 
            // sqlGetPOSDeviceType
            // 
            this.sqlGetPOSDeviceType.CommandText = "SELECT            EQUIPMENT_ID, DEVICETYPE_ID, DEVICETYPE_NAME, DESCRIPTION\r\nFROM              T_MPOS_DEVICETYPE\r\nWHERE             (EQUIPMENT_ID = @EQUIPMENT_ID)";
            this.sqlGetPOSDeviceType.Connection = this.sqlConnection1;
            this.sqlGetPOSDeviceType.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID")});
            // 
            // sqlInsertPOSDeviceType
            // 
            this.sqlInsertPOSDeviceType.CommandText = "INSERT INTO  T_MPOS_DEVICETYPE\r\n                        (EQUIPMENT_ID, DEVICETYPE_ID, DEVICETYPE_NAME, DESCRIPTION)\r\nVALUES          (@EQUIPMENT_ID,@DEVICETYPE_ID,@DEVICETYPE_NAME,@DESCRIPTION)";
            this.sqlInsertPOSDeviceType.Connection = this.sqlConnection1;
            this.sqlInsertPOSDeviceType.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID"),
            new System.Data.SQLite.SQLiteParameter("@DEVICETYPE_ID", System.Data.DbType.Int32, 4, "DEVICETYPE_ID"),
            new System.Data.SQLite.SQLiteParameter("@DEVICETYPE_NAME", System.Data.DbType.String, 50, "DEVICETYPE_NAME"),
            new System.Data.SQLite.SQLiteParameter("@DESCRIPTION", System.Data.DbType.String, 50, "DESCRIPTION")});
            // 
            // SqlGetPOSLinkageCameraUsage
            // 
            this.SqlGetPOSLinkageCameraUsage.CommandText = "SELECT            COUNT(*) AS USAGES\r\nFROM              T_MPOS_LINKAGE_CAMERA\r\nWHERE             (CAMERA_ID = @CAMERA_ID)";
            this.SqlGetPOSLinkageCameraUsage.Connection = this.sqlConnection1;
            this.SqlGetPOSLinkageCameraUsage.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, "CAMERA_ID")});
            // 
            // sqlHierarchyUsage
            // 
            this.sqlHierarchyUsage.CommandText = "SELECT            COUNT(*) AS USAGES\r\nFROM              T_MHIERARCHY_CAMERA\r\nWHERE             (CAMERA_ID = @CAMERA_ID)";
            this.sqlHierarchyUsage.Connection = this.sqlConnection1;
            this.sqlHierarchyUsage.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, "CAMERA_ID")});
            ((System.ComponentModel.ISupportInitialize)(this.equipmentSettingDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offLineEquipmentSettingDataSet)).EndInit();

		}
		#endregion

	}
}
