#pragma warning disable 1591

namespace Lorvolin.Bus.Asx.Logic.Setting {
    
    
    public partial class OffLineEquipmentSettingDataSet : global::System.Data.DataSet {
        
        public partial class T_MOFFLINE_EQUIPMENTDataTable : global::System.Data.TypedTableBase<T_MOFFLINE_EQUIPMENTRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn BASE_CATALOG_NAMEColumn {
                get {
                    return this.columnBASE_CATALOG_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public T_MOFFLINE_EQUIPMENTRow this[int index] {
                get {
                    return ((T_MOFFLINE_EQUIPMENTRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event T_MOFFLINE_EQUIPMENTRowChangeEventHandler T_MOFFLINE_EQUIPMENTRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event T_MOFFLINE_EQUIPMENTRowChangeEventHandler T_MOFFLINE_EQUIPMENTRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event T_MOFFLINE_EQUIPMENTRowChangeEventHandler T_MOFFLINE_EQUIPMENTRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event T_MOFFLINE_EQUIPMENTRowChangeEventHandler T_MOFFLINE_EQUIPMENTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void AddT_MOFFLINE_EQUIPMENTRow(T_MOFFLINE_EQUIPMENTRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public T_MOFFLINE_EQUIPMENTRow AddT_MOFFLINE_EQUIPMENTRow(int EQUIPMENT_ID, string CATALOG_NAME, string DISP_CATALOG_NAME, string VERSION_NO, string EQUIPMENT_NAME, byte EQUIPMENT_TYPE, string IP_ADDRESS, int HTTP_PORT_NO, int FTP_PORT_NO, string MAC_ADDRESS, int TIME_ZONE, byte TIME_ZONE_TYPE, System.DateTime SUMMER_ON_DATETIME1, System.DateTime SUMMER_OFF_DATETIME1, System.DateTime SUMMER_ON_DATETIME2, System.DateTime SUMMER_OFF_DATETIME2, System.DateTime SUMMER_ON_DATETIME3, System.DateTime SUMMER_OFF_DATETIME3, System.DateTime SUMMER_ON_DATETIME4, System.DateTime SUMMER_OFF_DATETIME4, System.DateTime SUMMER_ON_DATETIME5, System.DateTime SUMMER_OFF_DATETIME5, System.DateTime SUMMER_ON_DATETIME6, System.DateTime SUMMER_OFF_DATETIME6, System.DateTime SUMMER_ON_DATETIME7, System.DateTime SUMMER_OFF_DATETIME7, System.DateTime SUMMER_ON_DATETIME8, System.DateTime SUMMER_OFF_DATETIME8, System.DateTime SUMMER_ON_DATETIME9, System.DateTime SUMMER_OFF_DATETIME9, System.DateTime SUMMER_ON_DATETIME10, System.DateTime SUMMER_OFF_DATETIME10, bool USE_HTTP_FLG, bool USE_FTP_FLG, bool SSL_FLG, System.DateTime INS_DATETIME, System.DateTime UPD_DATETIME, byte LIVE_RESOLUTION_SCREEN1, byte LIVE_RESOLUTION_SCREEN4, long TERMINAL1_CAM1_64, long TERMINAL2_CAM1_64, long TERMINAL3_CAM1_64, long TERMINAL4_CAM1_64, long TERMINAL5_CAM1_64, long TERMINAL6_CAM1_64, long TERMINAL7_CAM1_64, long TERMINAL8_CAM1_64, long TERMINAL9_CAM1_64, long TERMINAL10_CAM1_64, long TERMINAL11_CAM1_64, long TERMINAL12_CAM1_64, long TERMINAL13_CAM1_64, long TERMINAL14_CAM1_64, long TERMINAL15_CAM1_64, long TERMINAL16_CAM1_64, long TERMINAL17_CAM1_64, long TERMINAL18_CAM1_64, long TERMINAL19_CAM1_64, long TERMINAL20_CAM1_64, long TERMINAL21_CAM1_64, long TERMINAL22_CAM1_64, long TERMINAL23_CAM1_64, long TERMINAL24_CAM1_64, long TERMINAL25_CAM1_64, long TERMINAL26_CAM1_64, long TERMINAL27_CAM1_64, long TERMINAL28_CAM1_64, long TERMINAL29_CAM1_64, long TERMINAL30_CAM1_64, long TERMINAL31_CAM1_64, long TERMINAL32_CAM1_64, long TERMINAL1_CAM65_128, long TERMINAL2_CAM65_128, long TERMINAL3_CAM65_128, long TERMINAL4_CAM65_128, long TERMINAL5_CAM65_128, long TERMINAL6_CAM65_128, long TERMINAL7_CAM65_128, long TERMINAL8_CAM65_128, long TERMINAL9_CAM65_128, long TERMINAL10_CAM65_128, long TERMINAL11_CAM65_128, long TERMINAL12_CAM65_128, long TERMINAL13_CAM65_128, long TERMINAL14_CAM65_128, long TERMINAL15_CAM65_128, long TERMINAL16_CAM65_128, long TERMINAL17_CAM65_128, long TERMINAL18_CAM65_128, long TERMINAL19_CAM65_128, long TERMINAL20_CAM65_128, long TERMINAL21_CAM65_128, long TERMINAL22_CAM65_128, long TERMINAL23_CAM65_128, long TERMINAL24_CAM65_128, long TERMINAL25_CAM65_128, long TERMINAL26_CAM65_128, long TERMINAL27_CAM65_128, long TERMINAL28_CAM65_128, long TERMINAL29_CAM65_128, long TERMINAL30_CAM65_128, long TERMINAL31_CAM65_128, long TERMINAL32_CAM65_128, string EQUIPMENT_LOGIN_ID, string EQUIPMENT_LOGIN_PASS, byte AUTO_TRACKING, int FOUR_STREAM_MODE, string TIME_ZONE_AREA, bool TIME_SYNC, int FAILOVER_MODE, byte AUTHENTICATION, string BASE_CATALOG_NAME) {
                T_MOFFLINE_EQUIPMENTRow rowT_MOFFLINE_EQUIPMENTRow = ((T_MOFFLINE_EQUIPMENTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        EQUIPMENT_ID,
                        CATALOG_NAME,
                        DISP_CATALOG_NAME,
                        VERSION_NO,
                        EQUIPMENT_NAME,
                        EQUIPMENT_TYPE,
                        IP_ADDRESS,
                        HTTP_PORT_NO,
                        FTP_PORT_NO,
                        MAC_ADDRESS,
                        TIME_ZONE,
                        TIME_ZONE_TYPE,
                        SUMMER_ON_DATETIME1,
                        SUMMER_OFF_DATETIME1,
                        SUMMER_ON_DATETIME2,
                        SUMMER_OFF_DATETIME2,
                        SUMMER_ON_DATETIME3,
                        SUMMER_OFF_DATETIME3,
                        SUMMER_ON_DATETIME4,
                        SUMMER_OFF_DATETIME4,
                        SUMMER_ON_DATETIME5,
                        SUMMER_OFF_DATETIME5,
                        SUMMER_ON_DATETIME6,
                        SUMMER_OFF_DATETIME6,
                        SUMMER_ON_DATETIME7,
                        SUMMER_OFF_DATETIME7,
                        SUMMER_ON_DATETIME8,
                        SUMMER_OFF_DATETIME8,
                        SUMMER_ON_DATETIME9,
                        SUMMER_OFF_DATETIME9,
                        SUMMER_ON_DATETIME10,
                        SUMMER_OFF_DATETIME10,
                        USE_HTTP_FLG,
                        USE_FTP_FLG,
                        SSL_FLG,
                        INS_DATETIME,
                        UPD_DATETIME,
                        LIVE_RESOLUTION_SCREEN1,
                        LIVE_RESOLUTION_SCREEN4,
                        TERMINAL1_CAM1_64,
                        TERMINAL2_CAM1_64,
                        TERMINAL3_CAM1_64,
                        TERMINAL4_CAM1_64,
                        TERMINAL5_CAM1_64,
                        TERMINAL6_CAM1_64,
                        TERMINAL7_CAM1_64,
                        TERMINAL8_CAM1_64,
                        TERMINAL9_CAM1_64,
                        TERMINAL10_CAM1_64,
                        TERMINAL11_CAM1_64,
                        TERMINAL12_CAM1_64,
                        TERMINAL13_CAM1_64,
                        TERMINAL14_CAM1_64,
                        TERMINAL15_CAM1_64,
                        TERMINAL16_CAM1_64,
                        TERMINAL17_CAM1_64,
                        TERMINAL18_CAM1_64,
                        TERMINAL19_CAM1_64,
                        TERMINAL20_CAM1_64,
                        TERMINAL21_CAM1_64,
                        TERMINAL22_CAM1_64,
                        TERMINAL23_CAM1_64,
                        TERMINAL24_CAM1_64,
                        TERMINAL25_CAM1_64,
                        TERMINAL26_CAM1_64,
                        TERMINAL27_CAM1_64,
                        TERMINAL28_CAM1_64,
                        TERMINAL29_CAM1_64,
                        TERMINAL30_CAM1_64,
                        TERMINAL31_CAM1_64,
                        TERMINAL32_CAM1_64,
                        TERMINAL1_CAM65_128,
                        TERMINAL2_CAM65_128,
                        TERMINAL3_CAM65_128,
                        TERMINAL4_CAM65_128,
                        TERMINAL5_CAM65_128,
                        TERMINAL6_CAM65_128,
                        TERMINAL7_CAM65_128,
                        TERMINAL8_CAM65_128,
                        TERMINAL9_CAM65_128,
                        TERMINAL10_CAM65_128,
                        TERMINAL11_CAM65_128,
                        TERMINAL12_CAM65_128,
                        TERMINAL13_CAM65_128,
                        TERMINAL14_CAM65_128,
                        TERMINAL15_CAM65_128,
                        TERMINAL16_CAM65_128,
                        TERMINAL17_CAM65_128,
                        TERMINAL18_CAM65_128,
                        TERMINAL19_CAM65_128,
                        TERMINAL20_CAM65_128,
                        TERMINAL21_CAM65_128,
                        TERMINAL22_CAM65_128,
                        TERMINAL23_CAM65_128,
                        TERMINAL24_CAM65_128,
                        TERMINAL25_CAM65_128,
                        TERMINAL26_CAM65_128,
                        TERMINAL27_CAM65_128,
                        TERMINAL28_CAM65_128,
                        TERMINAL29_CAM65_128,
                        TERMINAL30_CAM65_128,
                        TERMINAL31_CAM65_128,
                        TERMINAL32_CAM65_128,
                        EQUIPMENT_LOGIN_ID,
                        EQUIPMENT_LOGIN_PASS,
                        AUTO_TRACKING,
                        FOUR_STREAM_MODE,
                        TIME_ZONE_AREA,
                        TIME_SYNC,
                        FAILOVER_MODE,
                        AUTHENTICATION,
                        BASE_CATALOG_NAME};
                rowT_MOFFLINE_EQUIPMENTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowT_MOFFLINE_EQUIPMENTRow);
                return rowT_MOFFLINE_EQUIPMENTRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public T_MOFFLINE_EQUIPMENTRow FindByEQUIPMENT_ID(int EQUIPMENT_ID) {
                return ((T_MOFFLINE_EQUIPMENTRow)(this.Rows.Find(new object[] {
                            EQUIPMENT_ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                T_MOFFLINE_EQUIPMENTDataTable cln = ((T_MOFFLINE_EQUIPMENTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new T_MOFFLINE_EQUIPMENTDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnEQUIPMENT_ID = base.Columns["EQUIPMENT_ID"];
                this.columnCATALOG_NAME = base.Columns["CATALOG_NAME"];
                this.columnDISP_CATALOG_NAME = base.Columns["DISP_CATALOG_NAME"];
                this.columnVERSION_NO = base.Columns["VERSION_NO"];
                this.columnEQUIPMENT_NAME = base.Columns["EQUIPMENT_NAME"];
                this.columnEQUIPMENT_TYPE = base.Columns["EQUIPMENT_TYPE"];
                this.columnIP_ADDRESS = base.Columns["IP_ADDRESS"];
                this.columnHTTP_PORT_NO = base.Columns["HTTP_PORT_NO"];
                this.columnFTP_PORT_NO = base.Columns["FTP_PORT_NO"];
                this.columnMAC_ADDRESS = base.Columns["MAC_ADDRESS"];
                this.columnTIME_ZONE = base.Columns["TIME_ZONE"];
                this.columnTIME_ZONE_TYPE = base.Columns["TIME_ZONE_TYPE"];
                this.columnSUMMER_ON_DATETIME1 = base.Columns["SUMMER_ON_DATETIME1"];
                this.columnSUMMER_OFF_DATETIME1 = base.Columns["SUMMER_OFF_DATETIME1"];
                this.columnSUMMER_ON_DATETIME2 = base.Columns["SUMMER_ON_DATETIME2"];
                this.columnSUMMER_OFF_DATETIME2 = base.Columns["SUMMER_OFF_DATETIME2"];
                this.columnSUMMER_ON_DATETIME3 = base.Columns["SUMMER_ON_DATETIME3"];
                this.columnSUMMER_OFF_DATETIME3 = base.Columns["SUMMER_OFF_DATETIME3"];
                this.columnSUMMER_ON_DATETIME4 = base.Columns["SUMMER_ON_DATETIME4"];
                this.columnSUMMER_OFF_DATETIME4 = base.Columns["SUMMER_OFF_DATETIME4"];
                this.columnSUMMER_ON_DATETIME5 = base.Columns["SUMMER_ON_DATETIME5"];
                this.columnSUMMER_OFF_DATETIME5 = base.Columns["SUMMER_OFF_DATETIME5"];
                this.columnSUMMER_ON_DATETIME6 = base.Columns["SUMMER_ON_DATETIME6"];
                this.columnSUMMER_OFF_DATETIME6 = base.Columns["SUMMER_OFF_DATETIME6"];
                this.columnSUMMER_ON_DATETIME7 = base.Columns["SUMMER_ON_DATETIME7"];
                this.columnSUMMER_OFF_DATETIME7 = base.Columns["SUMMER_OFF_DATETIME7"];
                this.columnSUMMER_ON_DATETIME8 = base.Columns["SUMMER_ON_DATETIME8"];
                this.columnSUMMER_OFF_DATETIME8 = base.Columns["SUMMER_OFF_DATETIME8"];
                this.columnSUMMER_ON_DATETIME9 = base.Columns["SUMMER_ON_DATETIME9"];
                this.columnSUMMER_OFF_DATETIME9 = base.Columns["SUMMER_OFF_DATETIME9"];
                this.columnSUMMER_ON_DATETIME10 = base.Columns["SUMMER_ON_DATETIME10"];
                this.columnSUMMER_OFF_DATETIME10 = base.Columns["SUMMER_OFF_DATETIME10"];
                this.columnUSE_HTTP_FLG = base.Columns["USE_HTTP_FLG"];
                this.columnUSE_FTP_FLG = base.Columns["USE_FTP_FLG"];
                this.columnSSL_FLG = base.Columns["SSL_FLG"];
                this.columnINS_DATETIME = base.Columns["INS_DATETIME"];
                this.columnUPD_DATETIME = base.Columns["UPD_DATETIME"];
                this.columnLIVE_RESOLUTION_SCREEN1 = base.Columns["LIVE_RESOLUTION_SCREEN1"];
                this.columnLIVE_RESOLUTION_SCREEN4 = base.Columns["LIVE_RESOLUTION_SCREEN4"];
                this.columnTERMINAL1_CAM1_64 = base.Columns["TERMINAL1_CAM1_64"];
                this.columnTERMINAL2_CAM1_64 = base.Columns["TERMINAL2_CAM1_64"];
                this.columnTERMINAL3_CAM1_64 = base.Columns["TERMINAL3_CAM1_64"];
                this.columnTERMINAL4_CAM1_64 = base.Columns["TERMINAL4_CAM1_64"];
                this.columnTERMINAL5_CAM1_64 = base.Columns["TERMINAL5_CAM1_64"];
                this.columnTERMINAL6_CAM1_64 = base.Columns["TERMINAL6_CAM1_64"];
                this.columnTERMINAL7_CAM1_64 = base.Columns["TERMINAL7_CAM1_64"];
                this.columnTERMINAL8_CAM1_64 = base.Columns["TERMINAL8_CAM1_64"];
                this.columnTERMINAL9_CAM1_64 = base.Columns["TERMINAL9_CAM1_64"];
                this.columnTERMINAL10_CAM1_64 = base.Columns["TERMINAL10_CAM1_64"];
                this.columnTERMINAL11_CAM1_64 = base.Columns["TERMINAL11_CAM1_64"];
                this.columnTERMINAL12_CAM1_64 = base.Columns["TERMINAL12_CAM1_64"];
                this.columnTERMINAL13_CAM1_64 = base.Columns["TERMINAL13_CAM1_64"];
                this.columnTERMINAL14_CAM1_64 = base.Columns["TERMINAL14_CAM1_64"];
                this.columnTERMINAL15_CAM1_64 = base.Columns["TERMINAL15_CAM1_64"];
                this.columnTERMINAL16_CAM1_64 = base.Columns["TERMINAL16_CAM1_64"];
                this.columnTERMINAL17_CAM1_64 = base.Columns["TERMINAL17_CAM1_64"];
                this.columnTERMINAL18_CAM1_64 = base.Columns["TERMINAL18_CAM1_64"];
                this.columnTERMINAL19_CAM1_64 = base.Columns["TERMINAL19_CAM1_64"];
                this.columnTERMINAL20_CAM1_64 = base.Columns["TERMINAL20_CAM1_64"];
                this.columnTERMINAL21_CAM1_64 = base.Columns["TERMINAL21_CAM1_64"];
                this.columnTERMINAL22_CAM1_64 = base.Columns["TERMINAL22_CAM1_64"];
                this.columnTERMINAL23_CAM1_64 = base.Columns["TERMINAL23_CAM1_64"];
                this.columnTERMINAL24_CAM1_64 = base.Columns["TERMINAL24_CAM1_64"];
                this.columnTERMINAL25_CAM1_64 = base.Columns["TERMINAL25_CAM1_64"];
                this.columnTERMINAL26_CAM1_64 = base.Columns["TERMINAL26_CAM1_64"];
                this.columnTERMINAL27_CAM1_64 = base.Columns["TERMINAL27_CAM1_64"];
                this.columnTERMINAL28_CAM1_64 = base.Columns["TERMINAL28_CAM1_64"];
                this.columnTERMINAL29_CAM1_64 = base.Columns["TERMINAL29_CAM1_64"];
                this.columnTERMINAL30_CAM1_64 = base.Columns["TERMINAL30_CAM1_64"];
                this.columnTERMINAL31_CAM1_64 = base.Columns["TERMINAL31_CAM1_64"];
                this.columnTERMINAL32_CAM1_64 = base.Columns["TERMINAL32_CAM1_64"];
                this.columnTERMINAL1_CAM65_128 = base.Columns["TERMINAL1_CAM65_128"];
                this.columnTERMINAL2_CAM65_128 = base.Columns["TERMINAL2_CAM65_128"];
                this.columnTERMINAL3_CAM65_128 = base.Columns["TERMINAL3_CAM65_128"];
                this.columnTERMINAL4_CAM65_128 = base.Columns["TERMINAL4_CAM65_128"];
                this.columnTERMINAL5_CAM65_128 = base.Columns["TERMINAL5_CAM65_128"];
                this.columnTERMINAL6_CAM65_128 = base.Columns["TERMINAL6_CAM65_128"];
                this.columnTERMINAL7_CAM65_128 = base.Columns["TERMINAL7_CAM65_128"];
                this.columnTERMINAL8_CAM65_128 = base.Columns["TERMINAL8_CAM65_128"];
                this.columnTERMINAL9_CAM65_128 = base.Columns["TERMINAL9_CAM65_128"];
                this.columnTERMINAL10_CAM65_128 = base.Columns["TERMINAL10_CAM65_128"];
                this.columnTERMINAL11_CAM65_128 = base.Columns["TERMINAL11_CAM65_128"];
                this.columnTERMINAL12_CAM65_128 = base.Columns["TERMINAL12_CAM65_128"];
                this.columnTERMINAL13_CAM65_128 = base.Columns["TERMINAL13_CAM65_128"];
                this.columnTERMINAL14_CAM65_128 = base.Columns["TERMINAL14_CAM65_128"];
                this.columnTERMINAL15_CAM65_128 = base.Columns["TERMINAL15_CAM65_128"];
                this.columnTERMINAL16_CAM65_128 = base.Columns["TERMINAL16_CAM65_128"];
                this.columnTERMINAL17_CAM65_128 = base.Columns["TERMINAL17_CAM65_128"];
                this.columnTERMINAL18_CAM65_128 = base.Columns["TERMINAL18_CAM65_128"];
                this.columnTERMINAL19_CAM65_128 = base.Columns["TERMINAL19_CAM65_128"];
                this.columnTERMINAL20_CAM65_128 = base.Columns["TERMINAL20_CAM65_128"];
                this.columnTERMINAL21_CAM65_128 = base.Columns["TERMINAL21_CAM65_128"];
                this.columnTERMINAL22_CAM65_128 = base.Columns["TERMINAL22_CAM65_128"];
                this.columnTERMINAL23_CAM65_128 = base.Columns["TERMINAL23_CAM65_128"];
                this.columnTERMINAL24_CAM65_128 = base.Columns["TERMINAL24_CAM65_128"];
                this.columnTERMINAL25_CAM65_128 = base.Columns["TERMINAL25_CAM65_128"];
                this.columnTERMINAL26_CAM65_128 = base.Columns["TERMINAL26_CAM65_128"];
                this.columnTERMINAL27_CAM65_128 = base.Columns["TERMINAL27_CAM65_128"];
                this.columnTERMINAL28_CAM65_128 = base.Columns["TERMINAL28_CAM65_128"];
                this.columnTERMINAL29_CAM65_128 = base.Columns["TERMINAL29_CAM65_128"];
                this.columnTERMINAL30_CAM65_128 = base.Columns["TERMINAL30_CAM65_128"];
                this.columnTERMINAL31_CAM65_128 = base.Columns["TERMINAL31_CAM65_128"];
                this.columnTERMINAL32_CAM65_128 = base.Columns["TERMINAL32_CAM65_128"];
                this.columnEQUIPMENT_LOGIN_ID = base.Columns["EQUIPMENT_LOGIN_ID"];
                this.columnEQUIPMENT_LOGIN_PASS = base.Columns["EQUIPMENT_LOGIN_PASS"];
                this.columnAUTO_TRACKING = base.Columns["AUTO_TRACKING"];
                this.columnFOUR_STREAM_MODE = base.Columns["FOUR_STREAM_MODE"];
                this.columnTIME_ZONE_AREA = base.Columns["TIME_ZONE_AREA"];
                this.columnTIME_SYNC = base.Columns["TIME_SYNC"];
                this.columnFAILOVER_MODE = base.Columns["FAILOVER_MODE"];
                this.columnAUTHENTICATION = base.Columns["AUTHENTICATION"];
                this.columnBASE_CATALOG_NAME = base.Columns["BASE_CATALOG_NAME"];
            }
        }
    }
}

#pragma warning restore 1591
