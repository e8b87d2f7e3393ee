namespace Lorvolin.Bus.Asx.Logic.Setting {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class OffLineEquipmentSettingDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class T_MOFFLINE_EQUIPMENTDataTable : global::System.Data.TypedTableBase<T_MOFFLINE_EQUIPMENTRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnEQUIPMENT_ID = new global::System.Data.DataColumn("EQUIPMENT_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQUIPMENT_ID);
                this.columnCATALOG_NAME = new global::System.Data.DataColumn("CATALOG_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCATALOG_NAME);
                this.columnDISP_CATALOG_NAME = new global::System.Data.DataColumn("DISP_CATALOG_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISP_CATALOG_NAME);
                this.columnVERSION_NO = new global::System.Data.DataColumn("VERSION_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVERSION_NO);
                this.columnEQUIPMENT_NAME = new global::System.Data.DataColumn("EQUIPMENT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQUIPMENT_NAME);
                this.columnEQUIPMENT_TYPE = new global::System.Data.DataColumn("EQUIPMENT_TYPE", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQUIPMENT_TYPE);
                this.columnIP_ADDRESS = new global::System.Data.DataColumn("IP_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIP_ADDRESS);
                this.columnHTTP_PORT_NO = new global::System.Data.DataColumn("HTTP_PORT_NO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHTTP_PORT_NO);
                this.columnFTP_PORT_NO = new global::System.Data.DataColumn("FTP_PORT_NO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFTP_PORT_NO);
                this.columnMAC_ADDRESS = new global::System.Data.DataColumn("MAC_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAC_ADDRESS);
                this.columnTIME_ZONE = new global::System.Data.DataColumn("TIME_ZONE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTIME_ZONE);
                this.columnTIME_ZONE_TYPE = new global::System.Data.DataColumn("TIME_ZONE_TYPE", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTIME_ZONE_TYPE);
                this.columnSUMMER_ON_DATETIME1 = new global::System.Data.DataColumn("SUMMER_ON_DATETIME1", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_ON_DATETIME1);
                this.columnSUMMER_OFF_DATETIME1 = new global::System.Data.DataColumn("SUMMER_OFF_DATETIME1", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_OFF_DATETIME1);
                this.columnSUMMER_ON_DATETIME2 = new global::System.Data.DataColumn("SUMMER_ON_DATETIME2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_ON_DATETIME2);
                this.columnSUMMER_OFF_DATETIME2 = new global::System.Data.DataColumn("SUMMER_OFF_DATETIME2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_OFF_DATETIME2);
                this.columnSUMMER_ON_DATETIME3 = new global::System.Data.DataColumn("SUMMER_ON_DATETIME3", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_ON_DATETIME3);
                this.columnSUMMER_OFF_DATETIME3 = new global::System.Data.DataColumn("SUMMER_OFF_DATETIME3", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_OFF_DATETIME3);
                this.columnSUMMER_ON_DATETIME4 = new global::System.Data.DataColumn("SUMMER_ON_DATETIME4", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_ON_DATETIME4);
                this.columnSUMMER_OFF_DATETIME4 = new global::System.Data.DataColumn("SUMMER_OFF_DATETIME4", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_OFF_DATETIME4);
                this.columnSUMMER_ON_DATETIME5 = new global::System.Data.DataColumn("SUMMER_ON_DATETIME5", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_ON_DATETIME5);
                this.columnSUMMER_OFF_DATETIME5 = new global::System.Data.DataColumn("SUMMER_OFF_DATETIME5", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_OFF_DATETIME5);
                this.columnSUMMER_ON_DATETIME6 = new global::System.Data.DataColumn("SUMMER_ON_DATETIME6", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_ON_DATETIME6);
                this.columnSUMMER_OFF_DATETIME6 = new global::System.Data.DataColumn("SUMMER_OFF_DATETIME6", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_OFF_DATETIME6);
                this.columnSUMMER_ON_DATETIME7 = new global::System.Data.DataColumn("SUMMER_ON_DATETIME7", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_ON_DATETIME7);
                this.columnSUMMER_OFF_DATETIME7 = new global::System.Data.DataColumn("SUMMER_OFF_DATETIME7", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_OFF_DATETIME7);
                this.columnSUMMER_ON_DATETIME8 = new global::System.Data.DataColumn("SUMMER_ON_DATETIME8", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_ON_DATETIME8);
                this.columnSUMMER_OFF_DATETIME8 = new global::System.Data.DataColumn("SUMMER_OFF_DATETIME8", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_OFF_DATETIME8);
                this.columnSUMMER_ON_DATETIME9 = new global::System.Data.DataColumn("SUMMER_ON_DATETIME9", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_ON_DATETIME9);
                this.columnSUMMER_OFF_DATETIME9 = new global::System.Data.DataColumn("SUMMER_OFF_DATETIME9", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_OFF_DATETIME9);
                this.columnSUMMER_ON_DATETIME10 = new global::System.Data.DataColumn("SUMMER_ON_DATETIME10", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_ON_DATETIME10);
                this.columnSUMMER_OFF_DATETIME10 = new global::System.Data.DataColumn("SUMMER_OFF_DATETIME10", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMER_OFF_DATETIME10);
                this.columnUSE_HTTP_FLG = new global::System.Data.DataColumn("USE_HTTP_FLG", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSE_HTTP_FLG);
                this.columnUSE_FTP_FLG = new global::System.Data.DataColumn("USE_FTP_FLG", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSE_FTP_FLG);
                this.columnSSL_FLG = new global::System.Data.DataColumn("SSL_FLG", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSL_FLG);
                this.columnINS_DATETIME = new global::System.Data.DataColumn("INS_DATETIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINS_DATETIME);
                this.columnUPD_DATETIME = new global::System.Data.DataColumn("UPD_DATETIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUPD_DATETIME);
                this.columnLIVE_RESOLUTION_SCREEN1 = new global::System.Data.DataColumn("LIVE_RESOLUTION_SCREEN1", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLIVE_RESOLUTION_SCREEN1);
                this.columnLIVE_RESOLUTION_SCREEN4 = new global::System.Data.DataColumn("LIVE_RESOLUTION_SCREEN4", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLIVE_RESOLUTION_SCREEN4);
                this.columnTERMINAL1_CAM1_64 = new global::System.Data.DataColumn("TERMINAL1_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL1_CAM1_64);
                this.columnTERMINAL2_CAM1_64 = new global::System.Data.DataColumn("TERMINAL2_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL2_CAM1_64);
                this.columnTERMINAL3_CAM1_64 = new global::System.Data.DataColumn("TERMINAL3_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL3_CAM1_64);
                this.columnTERMINAL4_CAM1_64 = new global::System.Data.DataColumn("TERMINAL4_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL4_CAM1_64);
                this.columnTERMINAL5_CAM1_64 = new global::System.Data.DataColumn("TERMINAL5_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL5_CAM1_64);
                this.columnTERMINAL6_CAM1_64 = new global::System.Data.DataColumn("TERMINAL6_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL6_CAM1_64);
                this.columnTERMINAL7_CAM1_64 = new global::System.Data.DataColumn("TERMINAL7_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL7_CAM1_64);
                this.columnTERMINAL8_CAM1_64 = new global::System.Data.DataColumn("TERMINAL8_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL8_CAM1_64);
                this.columnTERMINAL9_CAM1_64 = new global::System.Data.DataColumn("TERMINAL9_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL9_CAM1_64);
                this.columnTERMINAL10_CAM1_64 = new global::System.Data.DataColumn("TERMINAL10_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL10_CAM1_64);
                this.columnTERMINAL11_CAM1_64 = new global::System.Data.DataColumn("TERMINAL11_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL11_CAM1_64);
                this.columnTERMINAL12_CAM1_64 = new global::System.Data.DataColumn("TERMINAL12_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL12_CAM1_64);
                this.columnTERMINAL13_CAM1_64 = new global::System.Data.DataColumn("TERMINAL13_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL13_CAM1_64);
                this.columnTERMINAL14_CAM1_64 = new global::System.Data.DataColumn("TERMINAL14_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL14_CAM1_64);
                this.columnTERMINAL15_CAM1_64 = new global::System.Data.DataColumn("TERMINAL15_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL15_CAM1_64);
                this.columnTERMINAL16_CAM1_64 = new global::System.Data.DataColumn("TERMINAL16_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL16_CAM1_64);
                this.columnTERMINAL17_CAM1_64 = new global::System.Data.DataColumn("TERMINAL17_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL17_CAM1_64);
                this.columnTERMINAL18_CAM1_64 = new global::System.Data.DataColumn("TERMINAL18_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL18_CAM1_64);
                this.columnTERMINAL19_CAM1_64 = new global::System.Data.DataColumn("TERMINAL19_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL19_CAM1_64);
                this.columnTERMINAL20_CAM1_64 = new global::System.Data.DataColumn("TERMINAL20_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL20_CAM1_64);
                this.columnTERMINAL21_CAM1_64 = new global::System.Data.DataColumn("TERMINAL21_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL21_CAM1_64);
                this.columnTERMINAL22_CAM1_64 = new global::System.Data.DataColumn("TERMINAL22_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL22_CAM1_64);
                this.columnTERMINAL23_CAM1_64 = new global::System.Data.DataColumn("TERMINAL23_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL23_CAM1_64);
                this.columnTERMINAL24_CAM1_64 = new global::System.Data.DataColumn("TERMINAL24_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL24_CAM1_64);
                this.columnTERMINAL25_CAM1_64 = new global::System.Data.DataColumn("TERMINAL25_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL25_CAM1_64);
                this.columnTERMINAL26_CAM1_64 = new global::System.Data.DataColumn("TERMINAL26_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL26_CAM1_64);
                this.columnTERMINAL27_CAM1_64 = new global::System.Data.DataColumn("TERMINAL27_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL27_CAM1_64);
                this.columnTERMINAL28_CAM1_64 = new global::System.Data.DataColumn("TERMINAL28_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL28_CAM1_64);
                this.columnTERMINAL29_CAM1_64 = new global::System.Data.DataColumn("TERMINAL29_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL29_CAM1_64);
                this.columnTERMINAL30_CAM1_64 = new global::System.Data.DataColumn("TERMINAL30_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL30_CAM1_64);
                this.columnTERMINAL31_CAM1_64 = new global::System.Data.DataColumn("TERMINAL31_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL31_CAM1_64);
                this.columnTERMINAL32_CAM1_64 = new global::System.Data.DataColumn("TERMINAL32_CAM1_64", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL32_CAM1_64);
                this.columnTERMINAL1_CAM65_128 = new global::System.Data.DataColumn("TERMINAL1_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL1_CAM65_128);
                this.columnTERMINAL2_CAM65_128 = new global::System.Data.DataColumn("TERMINAL2_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL2_CAM65_128);
                this.columnTERMINAL3_CAM65_128 = new global::System.Data.DataColumn("TERMINAL3_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL3_CAM65_128);
                this.columnTERMINAL4_CAM65_128 = new global::System.Data.DataColumn("TERMINAL4_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL4_CAM65_128);
                this.columnTERMINAL5_CAM65_128 = new global::System.Data.DataColumn("TERMINAL5_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL5_CAM65_128);
                this.columnTERMINAL6_CAM65_128 = new global::System.Data.DataColumn("TERMINAL6_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL6_CAM65_128);
                this.columnTERMINAL7_CAM65_128 = new global::System.Data.DataColumn("TERMINAL7_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL7_CAM65_128);
                this.columnTERMINAL8_CAM65_128 = new global::System.Data.DataColumn("TERMINAL8_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL8_CAM65_128);
                this.columnTERMINAL9_CAM65_128 = new global::System.Data.DataColumn("TERMINAL9_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL9_CAM65_128);
                this.columnTERMINAL10_CAM65_128 = new global::System.Data.DataColumn("TERMINAL10_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL10_CAM65_128);
                this.columnTERMINAL11_CAM65_128 = new global::System.Data.DataColumn("TERMINAL11_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL11_CAM65_128);
                this.columnTERMINAL12_CAM65_128 = new global::System.Data.DataColumn("TERMINAL12_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL12_CAM65_128);
                this.columnTERMINAL13_CAM65_128 = new global::System.Data.DataColumn("TERMINAL13_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL13_CAM65_128);
                this.columnTERMINAL14_CAM65_128 = new global::System.Data.DataColumn("TERMINAL14_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL14_CAM65_128);
                this.columnTERMINAL15_CAM65_128 = new global::System.Data.DataColumn("TERMINAL15_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL15_CAM65_128);
                this.columnTERMINAL16_CAM65_128 = new global::System.Data.DataColumn("TERMINAL16_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL16_CAM65_128);
                this.columnTERMINAL17_CAM65_128 = new global::System.Data.DataColumn("TERMINAL17_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL17_CAM65_128);
                this.columnTERMINAL18_CAM65_128 = new global::System.Data.DataColumn("TERMINAL18_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL18_CAM65_128);
                this.columnTERMINAL19_CAM65_128 = new global::System.Data.DataColumn("TERMINAL19_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL19_CAM65_128);
                this.columnTERMINAL20_CAM65_128 = new global::System.Data.DataColumn("TERMINAL20_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL20_CAM65_128);
                this.columnTERMINAL21_CAM65_128 = new global::System.Data.DataColumn("TERMINAL21_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL21_CAM65_128);
                this.columnTERMINAL22_CAM65_128 = new global::System.Data.DataColumn("TERMINAL22_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL22_CAM65_128);
                this.columnTERMINAL23_CAM65_128 = new global::System.Data.DataColumn("TERMINAL23_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL23_CAM65_128);
                this.columnTERMINAL24_CAM65_128 = new global::System.Data.DataColumn("TERMINAL24_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL24_CAM65_128);
                this.columnTERMINAL25_CAM65_128 = new global::System.Data.DataColumn("TERMINAL25_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL25_CAM65_128);
                this.columnTERMINAL26_CAM65_128 = new global::System.Data.DataColumn("TERMINAL26_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL26_CAM65_128);
                this.columnTERMINAL27_CAM65_128 = new global::System.Data.DataColumn("TERMINAL27_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL27_CAM65_128);
                this.columnTERMINAL28_CAM65_128 = new global::System.Data.DataColumn("TERMINAL28_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL28_CAM65_128);
                this.columnTERMINAL29_CAM65_128 = new global::System.Data.DataColumn("TERMINAL29_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL29_CAM65_128);
                this.columnTERMINAL30_CAM65_128 = new global::System.Data.DataColumn("TERMINAL30_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL30_CAM65_128);
                this.columnTERMINAL31_CAM65_128 = new global::System.Data.DataColumn("TERMINAL31_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL31_CAM65_128);
                this.columnTERMINAL32_CAM65_128 = new global::System.Data.DataColumn("TERMINAL32_CAM65_128", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINAL32_CAM65_128);
                this.columnEQUIPMENT_LOGIN_ID = new global::System.Data.DataColumn("EQUIPMENT_LOGIN_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQUIPMENT_LOGIN_ID);
                this.columnEQUIPMENT_LOGIN_PASS = new global::System.Data.DataColumn("EQUIPMENT_LOGIN_PASS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQUIPMENT_LOGIN_PASS);
                this.columnAUTO_TRACKING = new global::System.Data.DataColumn("AUTO_TRACKING", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAUTO_TRACKING);
                this.columnFOUR_STREAM_MODE = new global::System.Data.DataColumn("FOUR_STREAM_MODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFOUR_STREAM_MODE);
                this.columnTIME_ZONE_AREA = new global::System.Data.DataColumn("TIME_ZONE_AREA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTIME_ZONE_AREA);
                this.columnTIME_SYNC = new global::System.Data.DataColumn("TIME_SYNC", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTIME_SYNC);
                this.columnFAILOVER_MODE = new global::System.Data.DataColumn("FAILOVER_MODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAILOVER_MODE);
                this.columnAUTHENTICATION = new global::System.Data.DataColumn("AUTHENTICATION", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAUTHENTICATION);
                this.columnBASE_CATALOG_NAME = new global::System.Data.DataColumn("BASE_CATALOG_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBASE_CATALOG_NAME);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnEQUIPMENT_ID}, true));
                this.columnEQUIPMENT_ID.AllowDBNull = false;
                this.columnEQUIPMENT_ID.Unique = true;
                this.columnCATALOG_NAME.AllowDBNull = false;
                this.columnCATALOG_NAME.MaxLength = 50;
                this.columnDISP_CATALOG_NAME.AllowDBNull = false;
                this.columnDISP_CATALOG_NAME.MaxLength = 50;
                this.columnVERSION_NO.AllowDBNull = false;
                this.columnVERSION_NO.MaxLength = 50;
                this.columnEQUIPMENT_NAME.AllowDBNull = false;
                this.columnEQUIPMENT_NAME.MaxLength = 60;
                this.columnEQUIPMENT_TYPE.AllowDBNull = false;
                this.columnIP_ADDRESS.AllowDBNull = false;
                this.columnIP_ADDRESS.MaxLength = 255;
                this.columnHTTP_PORT_NO.AllowDBNull = false;
                this.columnFTP_PORT_NO.AllowDBNull = false;
                this.columnMAC_ADDRESS.AllowDBNull = false;
                this.columnMAC_ADDRESS.MaxLength = 17;
                this.columnTIME_ZONE.AllowDBNull = false;
                this.columnTIME_ZONE_TYPE.AllowDBNull = false;
                this.columnUSE_HTTP_FLG.AllowDBNull = false;
                this.columnUSE_FTP_FLG.AllowDBNull = false;
                this.columnSSL_FLG.AllowDBNull = false;
                this.columnINS_DATETIME.AllowDBNull = false;
                this.columnUPD_DATETIME.AllowDBNull = false;
                this.columnLIVE_RESOLUTION_SCREEN1.AllowDBNull = false;
                this.columnLIVE_RESOLUTION_SCREEN4.AllowDBNull = false;
                this.columnEQUIPMENT_LOGIN_ID.AllowDBNull = false;
                this.columnEQUIPMENT_LOGIN_ID.MaxLength = 50;
                this.columnEQUIPMENT_LOGIN_PASS.AllowDBNull = false;
                this.columnEQUIPMENT_LOGIN_PASS.MaxLength = 150;
                this.columnAUTO_TRACKING.AllowDBNull = false;
                this.columnFOUR_STREAM_MODE.AllowDBNull = false;
                this.columnTIME_ZONE_AREA.AllowDBNull = false;
                this.columnTIME_ZONE_AREA.MaxLength = 255;
                this.columnTIME_SYNC.AllowDBNull = false;
                this.columnFAILOVER_MODE.AllowDBNull = false;
                this.columnAUTHENTICATION.AllowDBNull = false;
                this.columnBASE_CATALOG_NAME.AllowDBNull = false;
                this.columnBASE_CATALOG_NAME.MaxLength = 50;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public T_MOFFLINE_EQUIPMENTRow NewT_MOFFLINE_EQUIPMENTRow() {
                return ((T_MOFFLINE_EQUIPMENTRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new T_MOFFLINE_EQUIPMENTRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(T_MOFFLINE_EQUIPMENTRow);
            }
        }
    }
}

#pragma warning restore 1591
