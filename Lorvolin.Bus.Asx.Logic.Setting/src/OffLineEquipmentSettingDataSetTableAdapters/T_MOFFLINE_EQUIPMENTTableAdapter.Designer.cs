#pragma warning disable 1591

namespace Lorvolin.Bus.Asx.Logic.Setting.OffLineEquipmentSettingDataSetTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class T_MOFFLINE_EQUIPMENTTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SQLite.SQLiteDataAdapter _adapter;
        
        private global::System.Data.SQLite.SQLiteConnection _connection;
        
        private global::System.Data.SQLite.SQLiteCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public T_MOFFLINE_EQUIPMENTTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private global::System.Data.SQLite.SQLiteDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal global::System.Data.SQLite.SQLiteConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::System.Data.SQLite.SQLiteCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected global::System.Data.SQLite.SQLiteCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitAdapter() {
            this._adapter = new global::System.Data.SQLite.SQLiteDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "T_MOFFLINE_EQUIPMENT";
            tableMapping.ColumnMappings.Add("EQUIPMENT_ID", "EQUIPMENT_ID");
            tableMapping.ColumnMappings.Add("CATALOG_NAME", "CATALOG_NAME");
            tableMapping.ColumnMappings.Add("DISP_CATALOG_NAME", "DISP_CATALOG_NAME");
            tableMapping.ColumnMappings.Add("VERSION_NO", "VERSION_NO");
            tableMapping.ColumnMappings.Add("EQUIPMENT_NAME", "EQUIPMENT_NAME");
            tableMapping.ColumnMappings.Add("EQUIPMENT_TYPE", "EQUIPMENT_TYPE");
            tableMapping.ColumnMappings.Add("IP_ADDRESS", "IP_ADDRESS");
            tableMapping.ColumnMappings.Add("HTTP_PORT_NO", "HTTP_PORT_NO");
            tableMapping.ColumnMappings.Add("FTP_PORT_NO", "FTP_PORT_NO");
            tableMapping.ColumnMappings.Add("MAC_ADDRESS", "MAC_ADDRESS");
            tableMapping.ColumnMappings.Add("TIME_ZONE", "TIME_ZONE");
            tableMapping.ColumnMappings.Add("TIME_ZONE_TYPE", "TIME_ZONE_TYPE");
            tableMapping.ColumnMappings.Add("SUMMER_ON_DATETIME1", "SUMMER_ON_DATETIME1");
            tableMapping.ColumnMappings.Add("SUMMER_OFF_DATETIME1", "SUMMER_OFF_DATETIME1");
            tableMapping.ColumnMappings.Add("SUMMER_ON_DATETIME2", "SUMMER_ON_DATETIME2");
            tableMapping.ColumnMappings.Add("SUMMER_OFF_DATETIME2", "SUMMER_OFF_DATETIME2");
            tableMapping.ColumnMappings.Add("SUMMER_ON_DATETIME3", "SUMMER_ON_DATETIME3");
            tableMapping.ColumnMappings.Add("SUMMER_OFF_DATETIME3", "SUMMER_OFF_DATETIME3");
            tableMapping.ColumnMappings.Add("SUMMER_ON_DATETIME4", "SUMMER_ON_DATETIME4");
            tableMapping.ColumnMappings.Add("SUMMER_OFF_DATETIME4", "SUMMER_OFF_DATETIME4");
            tableMapping.ColumnMappings.Add("SUMMER_ON_DATETIME5", "SUMMER_ON_DATETIME5");
            tableMapping.ColumnMappings.Add("SUMMER_OFF_DATETIME5", "SUMMER_OFF_DATETIME5");
            tableMapping.ColumnMappings.Add("SUMMER_ON_DATETIME6", "SUMMER_ON_DATETIME6");
            tableMapping.ColumnMappings.Add("SUMMER_OFF_DATETIME6", "SUMMER_OFF_DATETIME6");
            tableMapping.ColumnMappings.Add("SUMMER_ON_DATETIME7", "SUMMER_ON_DATETIME7");
            tableMapping.ColumnMappings.Add("SUMMER_OFF_DATETIME7", "SUMMER_OFF_DATETIME7");
            tableMapping.ColumnMappings.Add("SUMMER_ON_DATETIME8", "SUMMER_ON_DATETIME8");
            tableMapping.ColumnMappings.Add("SUMMER_OFF_DATETIME8", "SUMMER_OFF_DATETIME8");
            tableMapping.ColumnMappings.Add("SUMMER_ON_DATETIME9", "SUMMER_ON_DATETIME9");
            tableMapping.ColumnMappings.Add("SUMMER_OFF_DATETIME9", "SUMMER_OFF_DATETIME9");
            tableMapping.ColumnMappings.Add("SUMMER_ON_DATETIME10", "SUMMER_ON_DATETIME10");
            tableMapping.ColumnMappings.Add("SUMMER_OFF_DATETIME10", "SUMMER_OFF_DATETIME10");
            tableMapping.ColumnMappings.Add("USE_HTTP_FLG", "USE_HTTP_FLG");
            tableMapping.ColumnMappings.Add("USE_FTP_FLG", "USE_FTP_FLG");
            tableMapping.ColumnMappings.Add("SSL_FLG", "SSL_FLG");
            tableMapping.ColumnMappings.Add("INS_DATETIME", "INS_DATETIME");
            tableMapping.ColumnMappings.Add("UPD_DATETIME", "UPD_DATETIME");
            tableMapping.ColumnMappings.Add("LIVE_RESOLUTION_SCREEN1", "LIVE_RESOLUTION_SCREEN1");
            tableMapping.ColumnMappings.Add("LIVE_RESOLUTION_SCREEN4", "LIVE_RESOLUTION_SCREEN4");
            tableMapping.ColumnMappings.Add("TERMINAL1_CAM1_64", "TERMINAL1_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL2_CAM1_64", "TERMINAL2_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL3_CAM1_64", "TERMINAL3_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL4_CAM1_64", "TERMINAL4_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL5_CAM1_64", "TERMINAL5_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL6_CAM1_64", "TERMINAL6_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL7_CAM1_64", "TERMINAL7_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL8_CAM1_64", "TERMINAL8_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL9_CAM1_64", "TERMINAL9_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL10_CAM1_64", "TERMINAL10_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL11_CAM1_64", "TERMINAL11_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL12_CAM1_64", "TERMINAL12_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL13_CAM1_64", "TERMINAL13_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL14_CAM1_64", "TERMINAL14_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL15_CAM1_64", "TERMINAL15_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL16_CAM1_64", "TERMINAL16_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL17_CAM1_64", "TERMINAL17_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL18_CAM1_64", "TERMINAL18_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL19_CAM1_64", "TERMINAL19_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL20_CAM1_64", "TERMINAL20_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL21_CAM1_64", "TERMINAL21_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL22_CAM1_64", "TERMINAL22_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL23_CAM1_64", "TERMINAL23_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL24_CAM1_64", "TERMINAL24_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL25_CAM1_64", "TERMINAL25_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL26_CAM1_64", "TERMINAL26_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL27_CAM1_64", "TERMINAL27_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL28_CAM1_64", "TERMINAL28_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL29_CAM1_64", "TERMINAL29_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL30_CAM1_64", "TERMINAL30_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL31_CAM1_64", "TERMINAL31_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL32_CAM1_64", "TERMINAL32_CAM1_64");
            tableMapping.ColumnMappings.Add("TERMINAL1_CAM65_128", "TERMINAL1_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL2_CAM65_128", "TERMINAL2_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL3_CAM65_128", "TERMINAL3_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL4_CAM65_128", "TERMINAL4_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL5_CAM65_128", "TERMINAL5_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL6_CAM65_128", "TERMINAL6_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL7_CAM65_128", "TERMINAL7_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL8_CAM65_128", "TERMINAL8_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL9_CAM65_128", "TERMINAL9_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL10_CAM65_128", "TERMINAL10_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL11_CAM65_128", "TERMINAL11_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL12_CAM65_128", "TERMINAL12_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL13_CAM65_128", "TERMINAL13_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL14_CAM65_128", "TERMINAL14_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL15_CAM65_128", "TERMINAL15_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL16_CAM65_128", "TERMINAL16_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL17_CAM65_128", "TERMINAL17_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL18_CAM65_128", "TERMINAL18_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL19_CAM65_128", "TERMINAL19_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL20_CAM65_128", "TERMINAL20_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL21_CAM65_128", "TERMINAL21_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL22_CAM65_128", "TERMINAL22_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL23_CAM65_128", "TERMINAL23_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL24_CAM65_128", "TERMINAL24_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL25_CAM65_128", "TERMINAL25_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL26_CAM65_128", "TERMINAL26_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL27_CAM65_128", "TERMINAL27_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL28_CAM65_128", "TERMINAL28_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL29_CAM65_128", "TERMINAL29_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL30_CAM65_128", "TERMINAL30_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL31_CAM65_128", "TERMINAL31_CAM65_128");
            tableMapping.ColumnMappings.Add("TERMINAL32_CAM65_128", "TERMINAL32_CAM65_128");
            tableMapping.ColumnMappings.Add("EQUIPMENT_LOGIN_ID", "EQUIPMENT_LOGIN_ID");
            tableMapping.ColumnMappings.Add("EQUIPMENT_LOGIN_PASS", "EQUIPMENT_LOGIN_PASS");
            tableMapping.ColumnMappings.Add("AUTO_TRACKING", "AUTO_TRACKING");
            tableMapping.ColumnMappings.Add("FOUR_STREAM_MODE", "FOUR_STREAM_MODE");
            tableMapping.ColumnMappings.Add("TIME_ZONE_AREA", "TIME_ZONE_AREA");
            tableMapping.ColumnMappings.Add("TIME_SYNC", "TIME_SYNC");
            tableMapping.ColumnMappings.Add("FAILOVER_MODE", "FAILOVER_MODE");
            tableMapping.ColumnMappings.Add("AUTHENTICATION", "AUTHENTICATION");
            tableMapping.ColumnMappings.Add("BASE_CATALOG_NAME", "BASE_CATALOG_NAME");
            this._adapter.TableMappings.Add(tableMapping);
            this._adapter.DeleteCommand = new global::System.Data.SQLite.SQLiteCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM [T_MOFFLINE_EQUIPMENT] WHERE (([EQUIPMENT_ID] = @Original_EQUIPMENT_I" +
                "D) AND ([CATALOG_NAME] = @Original_CATALOG_NAME) AND ([DISP_CATALOG_NAME] = @Or" +
                "iginal_DISP_CATALOG_NAME) AND ([VERSION_NO] = @Original_VERSION_NO) AND ([EQUIP" +
                "MENT_NAME] = @Original_EQUIPMENT_NAME) AND ([EQUIPMENT_TYPE] = @Original_EQUIPM" +
                "ENT_TYPE) AND ([IP_ADDRESS] = @Original_IP_ADDRESS) AND ([HTTP_PORT_NO] = @Orig" +
                "inal_HTTP_PORT_NO) AND ([FTP_PORT_NO] = @Original_FTP_PORT_NO) AND ([MAC_ADDRES" +
                "S] = @Original_MAC_ADDRESS) AND ([TIME_ZONE] = @Original_TIME_ZONE) AND ([TIME_Z" +
                "ONE_TYPE] = @Original_TIME_ZONE_TYPE) AND ((@IsNull_SUMMER_ON_DATETIME1 = 1 AND" +
                " [SUMMER_ON_DATETIME1] IS NULL) OR ([SUMMER_ON_DATETIME1] = @Original_SUMMER_ON_" +
                "DATETIME1)) AND ((@IsNull_SUMMER_OFF_DATETIME1 = 1 AND [SUMMER_OFF_DATETIME1] IS" +
                " NULL) OR ([SUMMER_OFF_DATETIME1] = @Original_SUMMER_OFF_DATETIME1)) AND ((@IsN" +
                "ull_SUMMER_ON_DATETIME2 = 1 AND [SUMMER_ON_DATETIME2] IS NULL) OR ([SUMMER_ON_DA" +
                "TETIME2] = @Original_SUMMER_ON_DATETIME2)) AND ((@IsNull_SUMMER_OFF_DATETIME2 = " +
                "1 AND [SUMMER_OFF_DATETIME2] IS NULL) OR ([SUMMER_OFF_DATETIME2] = @Original_SUM" +
                "MER_OFF_DATETIME2)) AND ((@IsNull_SUMMER_ON_DATETIME3 = 1 AND [SUMMER_ON_DATETIM" +
                "E3] IS NULL) OR ([SUMMER_ON_DATETIME3] = @Original_SUMMER_ON_DATETIME3)) AND ((@" +
                "IsNull_SUMMER_OFF_DATETIME3 = 1 AND [SUMMER_OFF_DATETIME3] IS NULL) OR ([SUMMER_" +
                "OFF_DATETIME3] = @Original_SUMMER_OFF_DATETIME3)) AND ((@IsNull_SUMMER_ON_DATETI" +
                "ME4 = 1 AND [SUMMER_ON_DATETIME4] IS NULL) OR ([SUMMER_ON_DATETIME4] = @Original" +
                "_SUMMER_ON_DATETIME4)) AND ((@IsNull_SUMMER_OFF_DATETIME4 = 1 AND [SUMMER_OFF_DA" +
                "TETIME4] IS NULL) OR ([SUMMER_OFF_DATETIME4] = @Original_SUMMER_OFF_DATETIME4)) " +
                "AND ((@IsNull_SUMMER_ON_DATETIME5 = 1 AND [SUMMER_ON_DATETIME5] IS NULL) OR ([SU" +
                "MMER_ON_DATETIME5] = @Original_SUMMER_ON_DATETIME5)) AND ((@IsNull_SUMMER_OFF_DA" +
                "TETIME5 = 1 AND [SUMMER_OFF_DATETIME5] IS NULL) OR ([SUMMER_OFF_DATETIME5] = @Or" +
                "iginal_SUMMER_OFF_DATETIME5)) AND ((@IsNull_SUMMER_ON_DATETIME6 = 1 AND [SUMMER_" +
                "ON_DATETIME6] IS NULL) OR ([SUMMER_ON_DATETIME6] = @Original_SUMMER_ON_DATETIME6" +
                ")) AND ((@IsNull_SUMMER_OFF_DATETIME6 = 1 AND [SUMMER_OFF_DATETIME6] IS NULL) OR" +
                " ([SUMMER_OFF_DATETIME6] = @Original_SUMMER_OFF_DATETIME6)) AND ((@IsNull_SUMMER" +
                "_ON_DATETIME7 = 1 AND [SUMMER_ON_DATETIME7] IS NULL) OR ([SUMMER_ON_DATETIME7] =" +
                " @Original_SUMMER_ON_DATETIME7)) AND ((@IsNull_SUMMER_OFF_DATETIME7 = 1 AND [SUM" +
                "MER_OFF_DATETIME7] IS NULL) OR ([SUMMER_OFF_DATETIME7] = @Original_SUMMER_OFF_DA" +
                "TETIME7)) AND ((@IsNull_SUMMER_ON_DATETIME8 = 1 AND [SUMMER_ON_DATETIME8] IS NULL" +
                ") OR ([SUMMER_ON_DATETIME8] = @Original_SUMMER_ON_DATETIME8)) AND ((@IsNull_SUMM" +
                "ER_OFF_DATETIME8 = 1 AND [SUMMER_OFF_DATETIME8] IS NULL) OR ([SUMMER_OFF_DATETIM" +
                "E8] = @Original_SUMMER_OFF_DATETIME8)) AND ((@IsNull_SUMMER_ON_DATETIME9 = 1 AND" +
                " [SUMMER_ON_DATETIME9] IS NULL) OR ([SUMMER_ON_DATETIME9] = @Original_SUMMER_ON_" +
                "DATETIME9)) AND ((@IsNull_SUMMER_OFF_DATETIME9 = 1 AND [SUMMER_OFF_DATETIME9] IS" +
                " NULL) OR ([SUMMER_OFF_DATETIME9] = @Original_SUMMER_OFF_DATETIME9)) AND ((@IsN" +
                "ull_SUMMER_ON_DATETIME10 = 1 AND [SUMMER_ON_DATETIME10] IS NULL) OR ([SUMMER_ON_" +
                "DATETIME10] = @Original_SUMMER_ON_DATETIME10)) AND ((@IsNull_SUMMER_OFF_DATETIME" +
                "10 = 1 AND [SUMMER_OFF_DATETIME10] IS NULL) OR ([SUMMER_OFF_DATETIME10] = @Origi" +
                "nal_SUMMER_OFF_DATETIME10)) AND ([USE_HTTP_FLG] = @Original_USE_HTTP_FLG) AND ([" +
                "USE_FTP_FLG] = @Original_USE_FTP_FLG) AND ([SSL_FLG] = @Original_SSL_FLG) AND ([" +
                "INS_DATETIME] = @Original_INS_DATETIME) AND ([UPD_DATETIME] = @Original_UPD_DATE" +
                "TIME) AND ([LIVE_RESOLUTION_SCREEN1] = @Original_LIVE_RESOLUTION_SCREEN1) AND ([L" +
                "IVE_RESOLUTION_SCREEN4] = @Original_LIVE_RESOLUTION_SCREEN4))";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_EQUIPMENT_ID", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EQUIPMENT_ID", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_CATALOG_NAME", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CATALOG_NAME", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_DISP_CATALOG_NAME", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DISP_CATALOG_NAME", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_VERSION_NO", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VERSION_NO", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_EQUIPMENT_NAME", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EQUIPMENT_NAME", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_EQUIPMENT_TYPE", global::System.Data.DbType.Byte, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EQUIPMENT_TYPE", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_IP_ADDRESS", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "IP_ADDRESS", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_HTTP_PORT_NO", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "HTTP_PORT_NO", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_FTP_PORT_NO", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FTP_PORT_NO", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_MAC_ADDRESS", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "MAC_ADDRESS", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_TIME_ZONE", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TIME_ZONE", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_TIME_ZONE_TYPE", global::System.Data.DbType.Byte, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TIME_ZONE_TYPE", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME1", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME1", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME1", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME1", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME1", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME1", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME1", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME1", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME2", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME2", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME2", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME2", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME2", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME2", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME2", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME2", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME3", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME3", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME3", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME3", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME3", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME3", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME3", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME3", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME4", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME4", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME4", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME4", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME4", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME4", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME4", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME4", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME5", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME5", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME5", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME5", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME5", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME5", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME5", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME5", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME6", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME6", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME6", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME6", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME6", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME6", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME6", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME6", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME7", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME7", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME7", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME7", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME7", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME7", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME7", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME7", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME8", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME8", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME8", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME8", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME8", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME8", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME8", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME8", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME9", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME9", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME9", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME9", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME9", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME9", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME9", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME9", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME10", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME10", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME10", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME10", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME10", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME10", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME10", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME10", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_USE_HTTP_FLG", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "USE_HTTP_FLG", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_USE_FTP_FLG", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "USE_FTP_FLG", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SSL_FLG", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SSL_FLG", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_INS_DATETIME", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "INS_DATETIME", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_UPD_DATETIME", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "UPD_DATETIME", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_LIVE_RESOLUTION_SCREEN1", global::System.Data.DbType.Byte, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LIVE_RESOLUTION_SCREEN1", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_LIVE_RESOLUTION_SCREEN4", global::System.Data.DbType.Byte, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LIVE_RESOLUTION_SCREEN4", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.InsertCommand = new global::System.Data.SQLite.SQLiteCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO [dbo].[T_MOFFLINE_EQUIPMENT] ([EQUIPMENT_ID], [CATALOG_NAME], [DISP_CA" +
                "TALOG_NAME], [VERSION_NO], [EQUIPMENT_NAME], [EQUIPMENT_TYPE], [IP_ADDRESS], [HT" +
                "TP_PORT_NO], [FTP_PORT_NO], [MAC_ADDRESS], [TIME_ZONE], [TIME_ZONE_TYPE], [SUMME" +
                "R_ON_DATETIME1], [SUMMER_OFF_DATETIME1], [SUMMER_ON_DATETIME2], [SUMMER_OFF_DATE" +
                "TIME2], [SUMMER_ON_DATETIME3], [SUMMER_OFF_DATETIME3], [SUMMER_ON_DATETIME4], [S" +
                "UMMER_OFF_DATETIME4], [SUMMER_ON_DATETIME5], [SUMMER_OFF_DATETIME5], [SUMMER_ON_" +
                "DATETIME6], [SUMMER_OFF_DATETIME6], [SUMMER_ON_DATETIME7], [SUMMER_OFF_DATETIME7" +
                "], [SUMMER_ON_DATETIME8], [SUMMER_OFF_DATETIME8], [SUMMER_ON_DATETIME9], [SUMMER" +
                "_OFF_DATETIME9], [SUMMER_ON_DATETIME10], [SUMMER_OFF_DATETIME10], [USE_HTTP_FLG]" +
                ", [USE_FTP_FLG], [SSL_FLG], [INS_DATETIME], [UPD_DATETIME]) VALUES (@EQUIPMENT_ID, @CATALOG" +
                "_NAME, @DISP_CATALOG_NAME, @VERSION_NO, @EQUIPMENT_NAME, @EQUIPMENT_TYPE, @IP_AD" +
                "DRESS, @HTTP_PORT_NO, @FTP_PORT_NO, @MAC_ADDRESS, @TIME_ZONE, @TIME_ZONE_TYPE, @" +
                "SUMMER_ON_DATETIME1, @SUMMER_OFF_DATETIME1, @SUMMER_ON_DATETIME2, @SUMMER_OFF_DA" +
                "TETIME2, @SUMMER_ON_DATETIME3, @SUMMER_OFF_DATETIME3, @SUMMER_ON_DATETIME4, @SUM" +
                "MER_OFF_DATETIME4, @SUMMER_ON_DATETIME5, @SUMMER_OFF_DATETIME5, @SUMMER_ON_DATET" +
                "IME6, @SUMMER_OFF_DATETIME6, @SUMMER_ON_DATETIME7, @SUMMER_OFF_DATETIME7, @SUMME" +
                "R_ON_DATETIME8, @SUMMER_OFF_DATETIME8, @SUMMER_ON_DATETIME9, @SUMMER_OFF_DATETIM" +
                "E9, @SUMMER_ON_DATETIME10, @SUMMER_OFF_DATETIME10, @USE_HTTP_FLG, @USE_FTP_FLG, " +
                "@SSL_FLG, @INS_DATETIME, @UPD_DATETIME);\r\nSELECT EQUIPMENT_ID, CATALOG_NAME, DI" +
                "SP_CATALOG_NAME, VERSION_NO, EQUIPMENT_NAME, EQUIPMENT_TYPE, IP_ADDRESS, HTTP_PO" +
                "RT_NO, FTP_PORT_NO, MAC_ADDRESS, TIME_ZONE, TIME_ZONE_TYPE, SUMMER_ON_DATETIME1," +
                " SUMMER_OFF_DATETIME1, SUMMER_ON_DATETIME2, SUMMER_OFF_DATETIME2, SUMMER_ON_DATET" +
                "IME3, SUMMER_OFF_DATETIME3, SUMMER_ON_DATETIME4, SUMMER_OFF_DATETIME4, SUMMER_ON" +
                "_DATETIME5, SUMMER_OFF_DATETIME5, SUMMER_ON_DATETIME6, SUMMER_OFF_DATETIME6, SUM" +
                "MER_ON_DATETIME7, SUMMER_OFF_DATETIME7, SUMMER_ON_DATETIME8, SUMMER_OFF_DATETIME8" +
                ", SUMMER_ON_DATETIME9, SUMMER_OFF_DATETIME9, SUMMER_ON_DATETIME10, SUMMER_OFF_DAT" +
                "ETIME10, USE_HTTP_FLG, USE_FTP_FLG, SSL_FLG, INS_DATETIME, UPD_DATETIME FROM T_M" +
                "OFFLINE_EQUIPMENT WHERE (EQUIPMENT_ID = @EQUIPMENT_ID)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EQUIPMENT_ID", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@CATALOG_NAME", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CATALOG_NAME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@DISP_CATALOG_NAME", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DISP_CATALOG_NAME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@VERSION_NO", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VERSION_NO", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@EQUIPMENT_NAME", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EQUIPMENT_NAME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@EQUIPMENT_TYPE", global::System.Data.DbType.Byte, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EQUIPMENT_TYPE", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IP_ADDRESS", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "IP_ADDRESS", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@HTTP_PORT_NO", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "HTTP_PORT_NO", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@FTP_PORT_NO", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FTP_PORT_NO", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@MAC_ADDRESS", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "MAC_ADDRESS", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@TIME_ZONE", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TIME_ZONE", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@TIME_ZONE_TYPE", global::System.Data.DbType.Byte, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TIME_ZONE_TYPE", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME1", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME1", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME1", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME1", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME2", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME2", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME2", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME2", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME3", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME3", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME3", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME3", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME4", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME4", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME4", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME4", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME5", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME5", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME5", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME5", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME6", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME6", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME6", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME6", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME7", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME7", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME7", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME7", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME8", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME8", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME8", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME8", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME9", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME9", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME9", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME9", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME10", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME10", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME10", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME10", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@USE_HTTP_FLG", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "USE_HTTP_FLG", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@USE_FTP_FLG", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "USE_FTP_FLG", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SSL_FLG", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SSL_FLG", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@INS_DATETIME", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "INS_DATETIME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@UPD_DATETIME", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "UPD_DATETIME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand = new global::System.Data.SQLite.SQLiteCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = @"UPDATE [T_MOFFLINE_EQUIPMENT] SET [EQUIPMENT_ID] = @EQUIPMENT_ID, [CATALOG_NAME] = @CATALOG_NAME, [DISP_CATALOG_NAME] = @DISP_CATALOG_NAME, [VERSION_NO] = @VERSION_NO, [EQUIPMENT_NAME] = @EQUIPMENT_NAME, [EQUIPMENT_TYPE] = @EQUIPMENT_TYPE, [IP_ADDRESS] = @IP_ADDRESS, [HTTP_PORT_NO] = @HTTP_PORT_NO, [FTP_PORT_NO] = @FTP_PORT_NO, [MAC_ADDRESS] = @MAC_ADDRESS, [TIME_ZONE] = @TIME_ZONE, [TIME_ZONE_TYPE] = @TIME_ZONE_TYPE, [SUMMER_ON_DATETIME1] = @SUMMER_ON_DATETIME1, [SUMMER_OFF_DATETIME1] = @SUMMER_OFF_DATETIME1, [SUMMER_ON_DATETIME2] = @SUMMER_ON_DATETIME2, [SUMMER_OFF_DATETIME2] = @SUMMER_OFF_DATETIME2, [SUMMER_ON_DATETIME3] = @SUMMER_ON_DATETIME3, [SUMMER_OFF_DATETIME3] = @SUMMER_OFF_DATETIME3, [SUMMER_ON_DATETIME4] = @SUMMER_ON_DATETIME4, [SUMMER_OFF_DATETIME4] = @SUMMER_OFF_DATETIME4, [SUMMER_ON_DATETIME5] = @SUMMER_ON_DATETIME5, [SUMMER_OFF_DATETIME5] = @SUMMER_OFF_DATETIME5, [SUMMER_ON_DATETIME6] = @SUMMER_ON_DATETIME6, [SUMMER_OFF_DATETIME6] = @SUMMER_OFF_DATETIME6, [SUMMER_ON_DATETIME7] = @SUMMER_ON_DATETIME7, [SUMMER_OFF_DATETIME7] = @SUMMER_OFF_DATETIME7, [SUMMER_ON_DATETIME8] = @SUMMER_ON_DATETIME8, [SUMMER_OFF_DATETIME8] = @SUMMER_OFF_DATETIME8, [SUMMER_ON_DATETIME9] = @SUMMER_ON_DATETIME9, [SUMMER_OFF_DATETIME9] = @SUMMER_OFF_DATETIME9, [SUMMER_ON_DATETIME10] = @SUMMER_ON_DATETIME10, [SUMMER_OFF_DATETIME10] = @SUMMER_OFF_DATETIME10, [USE_HTTP_FLG] = @USE_HTTP_FLG, [USE_FTP_FLG] = @USE_FTP_FLG, [SSL_FLG] = @SSL_FLG, [INS_DATETIME] = @INS_DATETIME, [UPD_DATETIME] = @UPD_DATETIME, [LIVE_RESOLUTION_SCREEN1] = @LIVE_RESOLUTION_SCREEN1, [LIVE_RESOLUTION_SCREEN4] = @LIVE_RESOLUTION_SCREEN4 WHERE (([EQUIPMENT_ID] = @Original_EQUIPMENT_ID) AND ([CATALOG_NAME] = @Original_CATALOG_NAME) AND ([DISP_CATALOG_NAME] = @Original_DISP_CATALOG_NAME) AND ([VERSION_NO] = @Original_VERSION_NO) AND ([EQUIPMENT_NAME] = @Original_EQUIPMENT_NAME) AND ([EQUIPMENT_TYPE] = @Original_EQUIPMENT_TYPE) AND ([IP_ADDRESS] = @Original_IP_ADDRESS) AND ([HTTP_PORT_NO] = @Original_HTTP_PORT_NO) AND ([FTP_PORT_NO] = @Original_FTP_PORT_NO) AND ([MAC_ADDRESS] = @Original_MAC_ADDRESS) AND ([TIME_ZONE] = @Original_TIME_ZONE) AND ([TIME_ZONE_TYPE] = @Original_TIME_ZONE_TYPE) AND ((@IsNull_SUMMER_ON_DATETIME1 = 1 AND [SUMMER_ON_DATETIME1] IS NULL) OR ([SUMMER_ON_DATETIME1] = @Original_SUMMER_ON_DATETIME1)) AND ((@IsNull_SUMMER_OFF_DATETIME1 = 1 AND [SUMMER_OFF_DATETIME1] IS NULL) OR ([SUMMER_OFF_DATETIME1] = @Original_SUMMER_OFF_DATETIME1)) AND ((@IsNull_SUMMER_ON_DATETIME2 = 1 AND [SUMMER_ON_DATETIME2] IS NULL) OR ([SUMMER_ON_DATETIME2] = @Original_SUMMER_ON_DATETIME2)) AND ((@IsNull_SUMMER_OFF_DATETIME2 = 1 AND [SUMMER_OFF_DATETIME2] IS NULL) OR ([SUMMER_OFF_DATETIME2] = @Original_SUMMER_OFF_DATETIME2)) AND ((@IsNull_SUMMER_ON_DATETIME3 = 1 AND [SUMMER_ON_DATETIME3] IS NULL) OR ([SUMMER_ON_DATETIME3] = @Original_SUMMER_ON_DATETIME3)) AND ((@IsNull_SUMMER_OFF_DATETIME3 = 1 AND [SUMMER_OFF_DATETIME3] IS NULL) OR ([SUMMER_OFF_DATETIME3] = @Original_SUMMER_OFF_DATETIME3)) AND ((@IsNull_SUMMER_ON_DATETIME4 = 1 AND [SUMMER_ON_DATETIME4] IS NULL) OR ([SUMMER_ON_DATETIME4] = @Original_SUMMER_ON_DATETIME4)) AND ((@IsNull_SUMMER_OFF_DATETIME4 = 1 AND [SUMMER_OFF_DATETIME4] IS NULL) OR ([SUMMER_OFF_DATETIME4] = @Original_SUMMER_OFF_DATETIME4)) AND ((@IsNull_SUMMER_ON_DATETIME5 = 1 AND [SUMMER_ON_DATETIME5] IS NULL) OR ([SUMMER_ON_DATETIME5] = @Original_SUMMER_ON_DATETIME5)) AND ((@IsNull_SUMMER_OFF_DATETIME5 = 1 AND [SUMMER_OFF_DATETIME5] IS NULL) OR ([SUMMER_OFF_DATETIME5] = @Original_SUMMER_OFF_DATETIME5)) AND ((@IsNull_SUMMER_ON_DATETIME6 = 1 AND [SUMMER_ON_DATETIME6] IS NULL) OR ([SUMMER_ON_DATETIME6] = @Original_SUMMER_ON_DATETIME6)) AND ((@IsNull_SUMMER_OFF_DATETIME6 = 1 AND [SUMMER_OFF_DATETIME6] IS NULL) OR ([SUMMER_OFF_DATETIME6] = @Original_SUMMER_OFF_DATETIME6)) AND ((@IsNull_SUMMER_ON_DATETIME7 = 1 AND [SUMMER_ON_DATETIME7] IS NULL) OR ([SUMMER_ON_DATETIME7] = @Original_SUMMER_ON_DATETIME7)) AND ((@IsNull_SUMMER_OFF_DATETIME7 = 1 AND [SUMMER_OFF_DATETIME7] IS NULL) OR ([SUMMER_OFF_DATETIME7] = @Original_SUMMER_OFF_DATETIME7)) AND ((@IsNull_SUMMER_ON_DATETIME8 = 1 AND [SUMMER_ON_DATETIME8] IS NULL) OR ([SUMMER_ON_DATETIME8] = @Original_SUMMER_ON_DATETIME8)) AND ((@IsNull_SUMMER_OFF_DATETIME8 = 1 AND [SUMMER_OFF_DATETIME8] IS NULL) OR ([SUMMER_OFF_DATETIME8] = @Original_SUMMER_OFF_DATETIME8)) AND ((@IsNull_SUMMER_ON_DATETIME9 = 1 AND [SUMMER_ON_DATETIME9] IS NULL) OR ([SUMMER_ON_DATETIME9] = @Original_SUMMER_ON_DATETIME9)) AND ((@IsNull_SUMMER_OFF_DATETIME9 = 1 AND [SUMMER_OFF_DATETIME9] IS NULL) OR ([SUMMER_OFF_DATETIME9] = @Original_SUMMER_OFF_DATETIME9)) AND ((@IsNull_SUMMER_ON_DATETIME10 = 1 AND [SUMMER_ON_DATETIME10] IS NULL) OR ([SUMMER_ON_DATETIME10] = @Original_SUMMER_ON_DATETIME10)) AND ((@IsNull_SUMMER_OFF_DATETIME10 = 1 AND [SUMMER_OFF_DATETIME10] IS NULL) OR ([SUMMER_OFF_DATETIME10] = @Original_SUMMER_OFF_DATETIME10)) AND ([USE_HTTP_FLG] = @Original_USE_HTTP_FLG) AND ([USE_FTP_FLG] = @Original_USE_FTP_FLG) AND ([SSL_FLG] = @Original_SSL_FLG) AND ([INS_DATETIME] = @Original_INS_DATETIME) AND ([UPD_DATETIME] = @Original_UPD_DATETIME) AND ([LIVE_RESOLUTION_SCREEN1] = @Original_LIVE_RESOLUTION_SCREEN1) AND ([LIVE_RESOLUTION_SCREEN4] = @Original_LIVE_RESOLUTION_SCREEN4));
SELECT EQUIPMENT_ID, CATALOG_NAME, DISP_CATALOG_NAME, VERSION_NO, EQUIPMENT_NAME, EQUIPMENT_TYPE, IP_ADDRESS, HTTP_PORT_NO, FTP_PORT_NO, MAC_ADDRESS, TIME_ZONE, TIME_ZONE_TYPE, SUMMER_ON_DATETIME1, SUMMER_OFF_DATETIME1, SUMMER_ON_DATETIME2, SUMMER_OFF_DATETIME2, SUMMER_ON_DATETIME3, SUMMER_OFF_DATETIME3, SUMMER_ON_DATETIME4, SUMMER_OFF_DATETIME4, SUMMER_ON_DATETIME5, SUMMER_OFF_DATETIME5, SUMMER_ON_DATETIME6, SUMMER_OFF_DATETIME6, SUMMER_ON_DATETIME7, SUMMER_OFF_DATETIME7, SUMMER_ON_DATETIME8, SUMMER_OFF_DATETIME8, SUMMER_ON_DATETIME9, SUMMER_OFF_DATETIME9, SUMMER_ON_DATETIME10, SUMMER_OFF_DATETIME10, USE_HTTP_FLG, USE_FTP_FLG, SSL_FLG, INS_DATETIME, UPD_DATETIME, LIVE_RESOLUTION_SCREEN1, LIVE_RESOLUTION_SCREEN4 FROM T_MOFFLINE_EQUIPMENT WHERE (EQUIPMENT_ID = @EQUIPMENT_ID)";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EQUIPMENT_ID", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@CATALOG_NAME", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CATALOG_NAME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@DISP_CATALOG_NAME", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DISP_CATALOG_NAME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@VERSION_NO", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VERSION_NO", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@EQUIPMENT_NAME", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EQUIPMENT_NAME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@EQUIPMENT_TYPE", global::System.Data.DbType.Byte, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EQUIPMENT_TYPE", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IP_ADDRESS", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "IP_ADDRESS", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@HTTP_PORT_NO", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "HTTP_PORT_NO", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@FTP_PORT_NO", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FTP_PORT_NO", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@MAC_ADDRESS", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "MAC_ADDRESS", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@TIME_ZONE", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TIME_ZONE", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@TIME_ZONE_TYPE", global::System.Data.DbType.Byte, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TIME_ZONE_TYPE", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME1", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME1", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME1", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME1", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME2", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME2", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME2", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME2", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME3", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME3", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME3", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME3", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME4", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME4", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME4", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME4", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME5", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME5", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME5", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME5", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME6", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME6", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME6", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME6", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME7", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME7", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME7", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME7", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME8", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME8", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME8", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME8", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME9", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME9", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME9", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME9", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_ON_DATETIME10", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME10", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SUMMER_OFF_DATETIME10", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME10", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@USE_HTTP_FLG", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "USE_HTTP_FLG", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@USE_FTP_FLG", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "USE_FTP_FLG", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@SSL_FLG", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SSL_FLG", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@INS_DATETIME", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "INS_DATETIME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@UPD_DATETIME", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "UPD_DATETIME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@LIVE_RESOLUTION_SCREEN1", global::System.Data.DbType.Byte, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LIVE_RESOLUTION_SCREEN1", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@LIVE_RESOLUTION_SCREEN4", global::System.Data.DbType.Byte, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LIVE_RESOLUTION_SCREEN4", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_EQUIPMENT_ID", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EQUIPMENT_ID", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_CATALOG_NAME", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CATALOG_NAME", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_DISP_CATALOG_NAME", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DISP_CATALOG_NAME", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_VERSION_NO", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "VERSION_NO", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_EQUIPMENT_NAME", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EQUIPMENT_NAME", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_EQUIPMENT_TYPE", global::System.Data.DbType.Byte, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EQUIPMENT_TYPE", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_IP_ADDRESS", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "IP_ADDRESS", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_HTTP_PORT_NO", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "HTTP_PORT_NO", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_FTP_PORT_NO", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FTP_PORT_NO", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_MAC_ADDRESS", global::System.Data.DbType.String, 0, global::System.Data.ParameterDirection.Input, 0, 0, "MAC_ADDRESS", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_TIME_ZONE", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TIME_ZONE", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_TIME_ZONE_TYPE", global::System.Data.DbType.Byte, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TIME_ZONE_TYPE", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME1", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME1", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME1", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME1", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME1", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME1", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME1", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME1", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME2", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME2", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME2", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME2", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME2", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME2", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME2", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME2", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME3", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME3", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME3", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME3", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME3", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME3", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME3", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME3", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME4", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME4", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME4", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME4", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME4", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME4", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME4", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME4", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME5", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME5", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME5", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME5", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME5", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME5", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME5", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME5", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME6", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME6", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME6", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME6", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME6", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME6", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME6", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME6", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME7", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME7", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME7", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME7", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME7", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME7", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME7", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME7", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME8", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME8", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME8", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME8", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME8", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME8", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME8", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME8", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME9", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME9", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME9", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME9", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME9", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME9", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME9", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME9", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_ON_DATETIME10", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME10", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_ON_DATETIME10", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_ON_DATETIME10", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@IsNull_SUMMER_OFF_DATETIME10", global::System.Data.DbType.Int32, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME10", global::System.Data.DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SUMMER_OFF_DATETIME10", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUMMER_OFF_DATETIME10", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_USE_HTTP_FLG", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "USE_HTTP_FLG", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_USE_FTP_FLG", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "USE_FTP_FLG", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_SSL_FLG", global::System.Data.DbType.Boolean, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SSL_FLG", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_INS_DATETIME", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "INS_DATETIME", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_UPD_DATETIME", global::System.Data.DbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "UPD_DATETIME", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_LIVE_RESOLUTION_SCREEN1", global::System.Data.DbType.Byte, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LIVE_RESOLUTION_SCREEN1", global::System.Data.DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SQLite.SQLiteParameter("@Original_LIVE_RESOLUTION_SCREEN4", global::System.Data.DbType.Byte, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LIVE_RESOLUTION_SCREEN4", global::System.Data.DataRowVersion.Original, false, null));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitConnection() {
            this._connection = new global::System.Data.SQLite.SQLiteConnection();
            this._connection.ConnectionString = global::Lorvolin.Bus.Asx.Logic.Setting.Properties.Settings.Default.ASDBConnectionString2;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SQLite.SQLiteCommand[1];
            this._commandCollection[0] = new global::System.Data.SQLite.SQLiteCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT          EQUIPMENT_ID, CATALOG_NAME, DISP_CATALOG_NAME, VERSION_NO, \r\n" +
                "                      EQUIPMENT_NAME, EQUIPMENT_TYPE, IP_ADDRESS, HTTP_PORT_NO, " +
                "\r\n                      FTP_PORT_NO, MAC_ADDRESS, TIME_ZONE, TIME_ZONE_TYPE" +
                ", \r\n                      SUMMER_ON_DATETIME1, SUMMER_OFF_DATETIME1, SUMMER_" +
                "ON_DATETIME2, \r\n                      SUMMER_OFF_DATETIME2, SUMMER_ON_DATETIME3" +
                ", SUMMER_OFF_DATETIME3,\r\n                       SUMMER_ON_DATETIME4, SUMM" +
                "ER_OFF_DATETIME4, \r\n                      SUMMER_ON_DATETIME5, SUMMER_OFF_DA" +
                "TETIME5, SUMMER_ON_DATETIME6, \r\n                      SUMMER_OFF_DATETIME6, S" +
                "UMMER_ON_DATETIME7, SUMMER_OFF_DATETIME7,\r\n                       SUMMER_ON_D" +
                "ATETIME8, SUMMER_OFF_DATETIME8, \r\n                      SUMMER_ON_DATETIME9, S" +
                "UMMER_OFF_DATETIME9, \r\n                      SUMMER_ON_DATETIME10, SUMMER_OFF_DA" +
                "TETIME10, USE_HTTP_FLG, \r\n                      USE_FTP_FLG, SSL_FLG, INS_DATET" +
                "IME, UPD_DATETIME, LIVE_RESOLUTION_SCREEN1, \r\n                      LIVE_RESOLUT" +
                "ION_SCREEN4\r\nFROM            T_MOFFLINE_EQUIPMENT";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTDataTable dataTable = new OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(OffLineEquipmentSettingDataSet dataSet) {
            return this.Adapter.Update(dataSet, "T_MOFFLINE_EQUIPMENT");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(int Original_EQUIPMENT_ID, string Original_CATALOG_NAME, string Original_DISP_CATALOG_NAME, string Original_VERSION_NO, string Original_EQUIPMENT_NAME, byte Original_EQUIPMENT_TYPE, string Original_IP_ADDRESS, int Original_HTTP_PORT_NO, int Original_FTP_PORT_NO, string Original_MAC_ADDRESS, int Original_TIME_ZONE, byte Original_TIME_ZONE_TYPE, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME1, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME1, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME2, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME2, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME3, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME3, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME4, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME4, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME5, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME5, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME6, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME6, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME7, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME7, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME8, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME8, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME9, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME9, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME10, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME10, bool Original_USE_HTTP_FLG, bool Original_USE_FTP_FLG, bool Original_SSL_FLG, System.DateTime Original_INS_DATETIME, System.DateTime Original_UPD_DATETIME, byte Original_LIVE_RESOLUTION_SCREEN1, byte Original_LIVE_RESOLUTION_SCREEN4) {
            this.Adapter.DeleteCommand.Parameters[0].Value = ((int)(Original_EQUIPMENT_ID));
            if ((Original_CATALOG_NAME == null)) {
                throw new global::System.ArgumentNullException("Original_CATALOG_NAME");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[1].Value = ((string)(Original_CATALOG_NAME));
            }
            if ((Original_DISP_CATALOG_NAME == null)) {
                throw new global::System.ArgumentNullException("Original_DISP_CATALOG_NAME");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[2].Value = ((string)(Original_DISP_CATALOG_NAME));
            }
            if ((Original_VERSION_NO == null)) {
                throw new global::System.ArgumentNullException("Original_VERSION_NO");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[3].Value = ((string)(Original_VERSION_NO));
            }
            if ((Original_EQUIPMENT_NAME == null)) {
                throw new global::System.ArgumentNullException("Original_EQUIPMENT_NAME");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[4].Value = ((string)(Original_EQUIPMENT_NAME));
            }
            this.Adapter.DeleteCommand.Parameters[5].Value = ((byte)(Original_EQUIPMENT_TYPE));
            if ((Original_IP_ADDRESS == null)) {
                throw new global::System.ArgumentNullException("Original_IP_ADDRESS");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[6].Value = ((string)(Original_IP_ADDRESS));
            }
            this.Adapter.DeleteCommand.Parameters[7].Value = ((int)(Original_HTTP_PORT_NO));
            this.Adapter.DeleteCommand.Parameters[8].Value = ((int)(Original_FTP_PORT_NO));
            if ((Original_MAC_ADDRESS == null)) {
                throw new global::System.ArgumentNullException("Original_MAC_ADDRESS");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[9].Value = ((string)(Original_MAC_ADDRESS));
            }
            this.Adapter.DeleteCommand.Parameters[10].Value = ((int)(Original_TIME_ZONE));
            this.Adapter.DeleteCommand.Parameters[11].Value = ((byte)(Original_TIME_ZONE_TYPE));
            if ((Original_SUMMER_ON_DATETIME1.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[12].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[13].Value = ((object)(Original_SUMMER_ON_DATETIME1.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[12].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME1.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[14].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[15].Value = ((object)(Original_SUMMER_OFF_DATETIME1.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[14].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_ON_DATETIME2.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[16].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[17].Value = ((object)(Original_SUMMER_ON_DATETIME2.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[16].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME2.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[18].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[19].Value = ((object)(Original_SUMMER_OFF_DATETIME2.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[18].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_ON_DATETIME3.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[20].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[21].Value = ((object)(Original_SUMMER_ON_DATETIME3.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[20].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME3.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[22].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[23].Value = ((object)(Original_SUMMER_OFF_DATETIME3.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[22].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_ON_DATETIME4.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[24].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[25].Value = ((object)(Original_SUMMER_ON_DATETIME4.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[24].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME4.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[26].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[27].Value = ((object)(Original_SUMMER_OFF_DATETIME4.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[26].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_ON_DATETIME5.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[28].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[29].Value = ((object)(Original_SUMMER_ON_DATETIME5.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[28].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME5.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[30].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[31].Value = ((object)(Original_SUMMER_OFF_DATETIME5.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[30].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_ON_DATETIME6.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[32].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[33].Value = ((object)(Original_SUMMER_ON_DATETIME6.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[32].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME6.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[34].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[35].Value = ((object)(Original_SUMMER_OFF_DATETIME6.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[34].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_ON_DATETIME7.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[36].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[37].Value = ((object)(Original_SUMMER_ON_DATETIME7.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[36].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME7.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[38].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[39].Value = ((object)(Original_SUMMER_OFF_DATETIME7.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[38].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_ON_DATETIME8.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[40].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[41].Value = ((object)(Original_SUMMER_ON_DATETIME8.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[40].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME8.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[42].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[43].Value = ((object)(Original_SUMMER_OFF_DATETIME8.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[42].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_ON_DATETIME9.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[44].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[45].Value = ((object)(Original_SUMMER_ON_DATETIME9.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[44].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME9.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[46].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[47].Value = ((object)(Original_SUMMER_OFF_DATETIME9.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[46].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_ON_DATETIME10.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[48].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[49].Value = ((object)(Original_SUMMER_ON_DATETIME10.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[48].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME10.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[50].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[51].Value = ((object)(Original_SUMMER_OFF_DATETIME10.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[50].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            this.Adapter.DeleteCommand.Parameters[52].Value = ((bool)(Original_USE_HTTP_FLG));
            this.Adapter.DeleteCommand.Parameters[53].Value = ((bool)(Original_USE_FTP_FLG));
            this.Adapter.DeleteCommand.Parameters[54].Value = ((bool)(Original_SSL_FLG));
            this.Adapter.DeleteCommand.Parameters[55].Value = ((System.DateTime)(Original_INS_DATETIME));
            this.Adapter.DeleteCommand.Parameters[56].Value = ((System.DateTime)(Original_UPD_DATETIME));
            this.Adapter.DeleteCommand.Parameters[57].Value = ((byte)(Original_LIVE_RESOLUTION_SCREEN1));
            this.Adapter.DeleteCommand.Parameters[58].Value = ((byte)(Original_LIVE_RESOLUTION_SCREEN4));
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(int EQUIPMENT_ID, string CATALOG_NAME, string DISP_CATALOG_NAME, string VERSION_NO, string EQUIPMENT_NAME, byte EQUIPMENT_TYPE, string IP_ADDRESS, int HTTP_PORT_NO, int FTP_PORT_NO, string MAC_ADDRESS, int TIME_ZONE, byte TIME_ZONE_TYPE, System.Nullable<System.DateTime> SUMMER_ON_DATETIME1, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME1, System.Nullable<System.DateTime> SUMMER_ON_DATETIME2, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME2, System.Nullable<System.DateTime> SUMMER_ON_DATETIME3, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME3, System.Nullable<System.DateTime> SUMMER_ON_DATETIME4, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME4, System.Nullable<System.DateTime> SUMMER_ON_DATETIME5, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME5, System.Nullable<System.DateTime> SUMMER_ON_DATETIME6, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME6, System.Nullable<System.DateTime> SUMMER_ON_DATETIME7, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME7, System.Nullable<System.DateTime> SUMMER_ON_DATETIME8, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME8, System.Nullable<System.DateTime> SUMMER_ON_DATETIME9, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME9, System.Nullable<System.DateTime> SUMMER_ON_DATETIME10, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME10, bool USE_HTTP_FLG, bool USE_FTP_FLG, bool SSL_FLG, System.DateTime INS_DATETIME, System.DateTime UPD_DATETIME) {
            this.Adapter.InsertCommand.Parameters[0].Value = ((int)(EQUIPMENT_ID));
            if ((CATALOG_NAME == null)) {
                throw new global::System.ArgumentNullException("CATALOG_NAME");
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = ((string)(CATALOG_NAME));
            }
            if ((DISP_CATALOG_NAME == null)) {
                throw new global::System.ArgumentNullException("DISP_CATALOG_NAME");
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(DISP_CATALOG_NAME));
            }
            if ((VERSION_NO == null)) {
                throw new global::System.ArgumentNullException("VERSION_NO");
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(VERSION_NO));
            }
            if ((EQUIPMENT_NAME == null)) {
                throw new global::System.ArgumentNullException("EQUIPMENT_NAME");
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(EQUIPMENT_NAME));
            }
            this.Adapter.InsertCommand.Parameters[5].Value = ((byte)(EQUIPMENT_TYPE));
            if ((IP_ADDRESS == null)) {
                throw new global::System.ArgumentNullException("IP_ADDRESS");
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(IP_ADDRESS));
            }
            this.Adapter.InsertCommand.Parameters[7].Value = ((int)(HTTP_PORT_NO));
            this.Adapter.InsertCommand.Parameters[8].Value = ((int)(FTP_PORT_NO));
            if ((MAC_ADDRESS == null)) {
                throw new global::System.ArgumentNullException("MAC_ADDRESS");
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(MAC_ADDRESS));
            }
            this.Adapter.InsertCommand.Parameters[10].Value = ((int)(TIME_ZONE));
            this.Adapter.InsertCommand.Parameters[11].Value = ((byte)(TIME_ZONE_TYPE));
            if ((SUMMER_ON_DATETIME1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[12].Value = ((System.DateTime)(SUMMER_ON_DATETIME1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((System.DateTime)(SUMMER_OFF_DATETIME1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_ON_DATETIME2.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[14].Value = ((System.DateTime)(SUMMER_ON_DATETIME2.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME2.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[15].Value = ((System.DateTime)(SUMMER_OFF_DATETIME2.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_ON_DATETIME3.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[16].Value = ((System.DateTime)(SUMMER_ON_DATETIME3.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME3.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[17].Value = ((System.DateTime)(SUMMER_OFF_DATETIME3.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_ON_DATETIME4.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[18].Value = ((System.DateTime)(SUMMER_ON_DATETIME4.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME4.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((System.DateTime)(SUMMER_OFF_DATETIME4.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_ON_DATETIME5.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[20].Value = ((System.DateTime)(SUMMER_ON_DATETIME5.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME5.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[21].Value = ((System.DateTime)(SUMMER_OFF_DATETIME5.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_ON_DATETIME6.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((System.DateTime)(SUMMER_ON_DATETIME6.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME6.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[23].Value = ((System.DateTime)(SUMMER_OFF_DATETIME6.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_ON_DATETIME7.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[24].Value = ((System.DateTime)(SUMMER_ON_DATETIME7.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME7.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((System.DateTime)(SUMMER_OFF_DATETIME7.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_ON_DATETIME8.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((System.DateTime)(SUMMER_ON_DATETIME8.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME8.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[27].Value = ((System.DateTime)(SUMMER_OFF_DATETIME8.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_ON_DATETIME9.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[28].Value = ((System.DateTime)(SUMMER_ON_DATETIME9.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME9.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[29].Value = ((System.DateTime)(SUMMER_OFF_DATETIME9.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_ON_DATETIME10.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[30].Value = ((System.DateTime)(SUMMER_ON_DATETIME10.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME10.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[31].Value = ((System.DateTime)(SUMMER_OFF_DATETIME10.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            this.Adapter.InsertCommand.Parameters[32].Value = ((bool)(USE_HTTP_FLG));
            this.Adapter.InsertCommand.Parameters[33].Value = ((bool)(USE_FTP_FLG));
            this.Adapter.InsertCommand.Parameters[34].Value = ((bool)(SSL_FLG));
            this.Adapter.InsertCommand.Parameters[35].Value = ((System.DateTime)(INS_DATETIME));
            this.Adapter.InsertCommand.Parameters[36].Value = ((System.DateTime)(UPD_DATETIME));
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(int EQUIPMENT_ID, string CATALOG_NAME, string DISP_CATALOG_NAME, string VERSION_NO, string EQUIPMENT_NAME, byte EQUIPMENT_TYPE, string IP_ADDRESS, int HTTP_PORT_NO, int FTP_PORT_NO, string MAC_ADDRESS, int TIME_ZONE, byte TIME_ZONE_TYPE, System.Nullable<System.DateTime> SUMMER_ON_DATETIME1, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME1, System.Nullable<System.DateTime> SUMMER_ON_DATETIME2, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME2, System.Nullable<System.DateTime> SUMMER_ON_DATETIME3, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME3, System.Nullable<System.DateTime> SUMMER_ON_DATETIME4, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME4, System.Nullable<System.DateTime> SUMMER_ON_DATETIME5, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME5, System.Nullable<System.DateTime> SUMMER_ON_DATETIME6, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME6, System.Nullable<System.DateTime> SUMMER_ON_DATETIME7, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME7, System.Nullable<System.DateTime> SUMMER_ON_DATETIME8, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME8, System.Nullable<System.DateTime> SUMMER_ON_DATETIME9, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME9, System.Nullable<System.DateTime> SUMMER_ON_DATETIME10, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME10, bool USE_HTTP_FLG, bool USE_FTP_FLG, bool SSL_FLG, System.DateTime INS_DATETIME, System.DateTime UPD_DATETIME, byte LIVE_RESOLUTION_SCREEN1, byte LIVE_RESOLUTION_SCREEN4, int Original_EQUIPMENT_ID, string Original_CATALOG_NAME, string Original_DISP_CATALOG_NAME, string Original_VERSION_NO, string Original_EQUIPMENT_NAME, byte Original_EQUIPMENT_TYPE, string Original_IP_ADDRESS, int Original_HTTP_PORT_NO, int Original_FTP_PORT_NO, string Original_MAC_ADDRESS, int Original_TIME_ZONE, byte Original_TIME_ZONE_TYPE, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME1, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME1, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME2, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME2, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME3, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME3, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME4, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME4, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME5, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME5, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME6, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME6, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME7, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME7, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME8, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME8, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME9, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME9, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME10, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME10, bool Original_USE_HTTP_FLG, bool Original_USE_FTP_FLG, bool Original_SSL_FLG, System.DateTime Original_INS_DATETIME, System.DateTime Original_UPD_DATETIME, byte Original_LIVE_RESOLUTION_SCREEN1, byte Original_LIVE_RESOLUTION_SCREEN4) {
            this.Adapter.UpdateCommand.Parameters[0].Value = ((int)(EQUIPMENT_ID));
            if ((CATALOG_NAME == null)) {
                throw new global::System.ArgumentNullException("CATALOG_NAME");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[1].Value = ((string)(CATALOG_NAME));
            }
            if ((DISP_CATALOG_NAME == null)) {
                throw new global::System.ArgumentNullException("DISP_CATALOG_NAME");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(DISP_CATALOG_NAME));
            }
            if ((VERSION_NO == null)) {
                throw new global::System.ArgumentNullException("VERSION_NO");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(VERSION_NO));
            }
            if ((EQUIPMENT_NAME == null)) {
                throw new global::System.ArgumentNullException("EQUIPMENT_NAME");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((string)(EQUIPMENT_NAME));
            }
            this.Adapter.UpdateCommand.Parameters[5].Value = ((byte)(EQUIPMENT_TYPE));
            if ((IP_ADDRESS == null)) {
                throw new global::System.ArgumentNullException("IP_ADDRESS");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((string)(IP_ADDRESS));
            }
            this.Adapter.UpdateCommand.Parameters[7].Value = ((int)(HTTP_PORT_NO));
            this.Adapter.UpdateCommand.Parameters[8].Value = ((int)(FTP_PORT_NO));
            if ((MAC_ADDRESS == null)) {
                throw new global::System.ArgumentNullException("MAC_ADDRESS");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((string)(MAC_ADDRESS));
            }
            this.Adapter.UpdateCommand.Parameters[10].Value = ((int)(TIME_ZONE));
            this.Adapter.UpdateCommand.Parameters[11].Value = ((byte)(TIME_ZONE_TYPE));
            if ((SUMMER_ON_DATETIME1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((System.DateTime)(SUMMER_ON_DATETIME1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((System.DateTime)(SUMMER_OFF_DATETIME1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_ON_DATETIME2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((System.DateTime)(SUMMER_ON_DATETIME2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((System.DateTime)(SUMMER_OFF_DATETIME2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_ON_DATETIME3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((System.DateTime)(SUMMER_ON_DATETIME3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((System.DateTime)(SUMMER_OFF_DATETIME3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_ON_DATETIME4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((System.DateTime)(SUMMER_ON_DATETIME4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((System.DateTime)(SUMMER_OFF_DATETIME4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_ON_DATETIME5.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((System.DateTime)(SUMMER_ON_DATETIME5.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME5.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((System.DateTime)(SUMMER_OFF_DATETIME5.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_ON_DATETIME6.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((System.DateTime)(SUMMER_ON_DATETIME6.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME6.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((System.DateTime)(SUMMER_OFF_DATETIME6.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_ON_DATETIME7.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((System.DateTime)(SUMMER_ON_DATETIME7.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME7.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((System.DateTime)(SUMMER_OFF_DATETIME7.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_ON_DATETIME8.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((System.DateTime)(SUMMER_ON_DATETIME8.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME8.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((System.DateTime)(SUMMER_OFF_DATETIME8.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_ON_DATETIME9.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((System.DateTime)(SUMMER_ON_DATETIME9.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME9.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((System.DateTime)(SUMMER_OFF_DATETIME9.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_ON_DATETIME10.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((System.DateTime)(SUMMER_ON_DATETIME10.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((SUMMER_OFF_DATETIME10.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((System.DateTime)(SUMMER_OFF_DATETIME10.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[32].Value = ((bool)(USE_HTTP_FLG));
            this.Adapter.UpdateCommand.Parameters[33].Value = ((bool)(USE_FTP_FLG));
            this.Adapter.UpdateCommand.Parameters[34].Value = ((bool)(SSL_FLG));
            this.Adapter.UpdateCommand.Parameters[35].Value = ((System.DateTime)(INS_DATETIME));
            this.Adapter.UpdateCommand.Parameters[36].Value = ((System.DateTime)(UPD_DATETIME));
            this.Adapter.UpdateCommand.Parameters[37].Value = ((byte)(LIVE_RESOLUTION_SCREEN1));
            this.Adapter.UpdateCommand.Parameters[38].Value = ((byte)(LIVE_RESOLUTION_SCREEN4));
            this.Adapter.UpdateCommand.Parameters[39].Value = ((int)(Original_EQUIPMENT_ID));
            if ((Original_CATALOG_NAME == null)) {
                throw new global::System.ArgumentNullException("Original_CATALOG_NAME");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((string)(Original_CATALOG_NAME));
            }
            if ((Original_DISP_CATALOG_NAME == null)) {
                throw new global::System.ArgumentNullException("Original_DISP_CATALOG_NAME");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((string)(Original_DISP_CATALOG_NAME));
            }
            if ((Original_VERSION_NO == null)) {
                throw new global::System.ArgumentNullException("Original_VERSION_NO");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((string)(Original_VERSION_NO));
            }
            if ((Original_EQUIPMENT_NAME == null)) {
                throw new global::System.ArgumentNullException("Original_EQUIPMENT_NAME");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((string)(Original_EQUIPMENT_NAME));
            }
            this.Adapter.UpdateCommand.Parameters[44].Value = ((byte)(Original_EQUIPMENT_TYPE));
            if ((Original_IP_ADDRESS == null)) {
                throw new global::System.ArgumentNullException("Original_IP_ADDRESS");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((string)(Original_IP_ADDRESS));
            }
            this.Adapter.UpdateCommand.Parameters[46].Value = ((int)(Original_HTTP_PORT_NO));
            this.Adapter.UpdateCommand.Parameters[47].Value = ((int)(Original_FTP_PORT_NO));
            if ((Original_MAC_ADDRESS == null)) {
                throw new global::System.ArgumentNullException("Original_MAC_ADDRESS");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((string)(Original_MAC_ADDRESS));
            }
            this.Adapter.UpdateCommand.Parameters[49].Value = ((int)(Original_TIME_ZONE));
            this.Adapter.UpdateCommand.Parameters[50].Value = ((byte)(Original_TIME_ZONE_TYPE));
            if ((Original_SUMMER_ON_DATETIME1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[52].Value = ((object)(Original_SUMMER_ON_DATETIME1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[54].Value = ((object)(Original_SUMMER_OFF_DATETIME1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_ON_DATETIME2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[56].Value = ((object)(Original_SUMMER_ON_DATETIME2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[58].Value = ((object)(Original_SUMMER_OFF_DATETIME2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_ON_DATETIME3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[60].Value = ((object)(Original_SUMMER_ON_DATETIME3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[62].Value = ((object)(Original_SUMMER_OFF_DATETIME3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_ON_DATETIME4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[64].Value = ((object)(Original_SUMMER_ON_DATETIME4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[66].Value = ((object)(Original_SUMMER_OFF_DATETIME4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_ON_DATETIME5.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[68].Value = ((object)(Original_SUMMER_ON_DATETIME5.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME5.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[70].Value = ((object)(Original_SUMMER_OFF_DATETIME5.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_ON_DATETIME6.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[72].Value = ((object)(Original_SUMMER_ON_DATETIME6.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME6.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[74].Value = ((object)(Original_SUMMER_OFF_DATETIME6.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_ON_DATETIME7.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[76].Value = ((object)(Original_SUMMER_ON_DATETIME7.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME7.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(Original_SUMMER_OFF_DATETIME7.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_ON_DATETIME8.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(Original_SUMMER_ON_DATETIME8.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME8.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(Original_SUMMER_OFF_DATETIME8.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_ON_DATETIME9.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(Original_SUMMER_ON_DATETIME9.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME9.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(Original_SUMMER_OFF_DATETIME9.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_ON_DATETIME10.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(Original_SUMMER_ON_DATETIME10.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            if ((Original_SUMMER_OFF_DATETIME10.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(Original_SUMMER_OFF_DATETIME10.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[90].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[91].Value = ((bool)(Original_USE_HTTP_FLG));
            this.Adapter.UpdateCommand.Parameters[92].Value = ((bool)(Original_USE_FTP_FLG));
            this.Adapter.UpdateCommand.Parameters[93].Value = ((bool)(Original_SSL_FLG));
            this.Adapter.UpdateCommand.Parameters[94].Value = ((System.DateTime)(Original_INS_DATETIME));
            this.Adapter.UpdateCommand.Parameters[95].Value = ((System.DateTime)(Original_UPD_DATETIME));
            this.Adapter.UpdateCommand.Parameters[96].Value = ((byte)(Original_LIVE_RESOLUTION_SCREEN1));
            this.Adapter.UpdateCommand.Parameters[97].Value = ((byte)(Original_LIVE_RESOLUTION_SCREEN4));
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string CATALOG_NAME, string DISP_CATALOG_NAME, string VERSION_NO, string EQUIPMENT_NAME, byte EQUIPMENT_TYPE, string IP_ADDRESS, int HTTP_PORT_NO, int FTP_PORT_NO, string MAC_ADDRESS, int TIME_ZONE, byte TIME_ZONE_TYPE, System.Nullable<System.DateTime> SUMMER_ON_DATETIME1, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME1, System.Nullable<System.DateTime> SUMMER_ON_DATETIME2, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME2, System.Nullable<System.DateTime> SUMMER_ON_DATETIME3, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME3, System.Nullable<System.DateTime> SUMMER_ON_DATETIME4, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME4, System.Nullable<System.DateTime> SUMMER_ON_DATETIME5, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME5, System.Nullable<System.DateTime> SUMMER_ON_DATETIME6, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME6, System.Nullable<System.DateTime> SUMMER_ON_DATETIME7, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME7, System.Nullable<System.DateTime> SUMMER_ON_DATETIME8, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME8, System.Nullable<System.DateTime> SUMMER_ON_DATETIME9, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME9, System.Nullable<System.DateTime> SUMMER_ON_DATETIME10, System.Nullable<System.DateTime> SUMMER_OFF_DATETIME10, bool USE_HTTP_FLG, bool USE_FTP_FLG, bool SSL_FLG, System.DateTime INS_DATETIME, System.DateTime UPD_DATETIME, byte LIVE_RESOLUTION_SCREEN1, byte LIVE_RESOLUTION_SCREEN4, int Original_EQUIPMENT_ID, string Original_CATALOG_NAME, string Original_DISP_CATALOG_NAME, string Original_VERSION_NO, string Original_EQUIPMENT_NAME, byte Original_EQUIPMENT_TYPE, string Original_IP_ADDRESS, int Original_HTTP_PORT_NO, int Original_FTP_PORT_NO, string Original_MAC_ADDRESS, int Original_TIME_ZONE, byte Original_TIME_ZONE_TYPE, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME1, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME1, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME2, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME2, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME3, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME3, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME4, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME4, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME5, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME5, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME6, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME6, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME7, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME7, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME8, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME8, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME9, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME9, System.Nullable<System.DateTime> Original_SUMMER_ON_DATETIME10, System.Nullable<System.DateTime> Original_SUMMER_OFF_DATETIME10, bool Original_USE_HTTP_FLG, bool Original_USE_FTP_FLG, bool Original_SSL_FLG, System.DateTime Original_INS_DATETIME, System.DateTime Original_UPD_DATETIME, byte Original_LIVE_RESOLUTION_SCREEN1, byte Original_LIVE_RESOLUTION_SCREEN4) {
            return this.Update(Original_EQUIPMENT_ID, CATALOG_NAME, DISP_CATALOG_NAME, VERSION_NO, EQUIPMENT_NAME, EQUIPMENT_TYPE, IP_ADDRESS, HTTP_PORT_NO, FTP_PORT_NO, MAC_ADDRESS, TIME_ZONE, TIME_ZONE_TYPE, SUMMER_ON_DATETIME1, SUMMER_OFF_DATETIME1, SUMMER_ON_DATETIME2, SUMMER_OFF_DATETIME2, SUMMER_ON_DATETIME3, SUMMER_OFF_DATETIME3, SUMMER_ON_DATETIME4, SUMMER_OFF_DATETIME4, SUMMER_ON_DATETIME5, SUMMER_OFF_DATETIME5, SUMMER_ON_DATETIME6, SUMMER_OFF_DATETIME6, SUMMER_ON_DATETIME7, SUMMER_OFF_DATETIME7, SUMMER_ON_DATETIME8, SUMMER_OFF_DATETIME8, SUMMER_ON_DATETIME9, SUMMER_OFF_DATETIME9, SUMMER_ON_DATETIME10, SUMMER_OFF_DATETIME10, USE_HTTP_FLG, USE_FTP_FLG, SSL_FLG, INS_DATETIME, UPD_DATETIME, LIVE_RESOLUTION_SCREEN1, LIVE_RESOLUTION_SCREEN4, Original_EQUIPMENT_ID, Original_CATALOG_NAME, Original_DISP_CATALOG_NAME, Original_VERSION_NO, Original_EQUIPMENT_NAME, Original_EQUIPMENT_TYPE, Original_IP_ADDRESS, Original_HTTP_PORT_NO, Original_FTP_PORT_NO, Original_MAC_ADDRESS, Original_TIME_ZONE, Original_TIME_ZONE_TYPE, Original_SUMMER_ON_DATETIME1, Original_SUMMER_OFF_DATETIME1, Original_SUMMER_ON_DATETIME2, Original_SUMMER_OFF_DATETIME2, Original_SUMMER_ON_DATETIME3, Original_SUMMER_OFF_DATETIME3, Original_SUMMER_ON_DATETIME4, Original_SUMMER_OFF_DATETIME4, Original_SUMMER_ON_DATETIME5, Original_SUMMER_OFF_DATETIME5, Original_SUMMER_ON_DATETIME6, Original_SUMMER_OFF_DATETIME6, Original_SUMMER_ON_DATETIME7, Original_SUMMER_OFF_DATETIME7, Original_SUMMER_ON_DATETIME8, Original_SUMMER_OFF_DATETIME8, Original_SUMMER_ON_DATETIME9, Original_SUMMER_OFF_DATETIME9, Original_SUMMER_ON_DATETIME10, Original_SUMMER_OFF_DATETIME10, Original_USE_HTTP_FLG, Original_USE_FTP_FLG, Original_SSL_FLG, Original_INS_DATETIME, Original_UPD_DATETIME, Original_LIVE_RESOLUTION_SCREEN1, Original_LIVE_RESOLUTION_SCREEN4);
        }
    }
}
#pragma warning restore 1591
