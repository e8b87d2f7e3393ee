/*
 * Reads equipment records, FM-server node data and POS-linked camera rows from SQLite tables and
 * holds the results in properties for the caller. Callers set DataEquipmentModel.EquipmentId,
 * SvrID or EquipmentID first, then call the matching query method and read the output properties
 * afterwards. GetEquipmentInfoExecTrans builds its SELECT text at run time on the prebuilt
 * sqlGetEquipmentInfo command. GetFMServerNode and GetFMServerIP both run sqlGetFmserverNode,
 * whose text is loaded from the resource file, and both replace SvrNodeList. Every query runs
 * through the passed SQLiteDBConnection, and each reader is closed or disposed before its method
 * returns.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Text;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

// Code Conversion Date : 2017/10/02
namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// Source Name  :  SqlEquipmentInfo
    /// System Name  :  AsDBCom project
    /// Sub System Name : AsDB.dll
    /// Abstract     : Equipment info table SQL execute.
    /// </summary>
    public class SqlEquipmentInfo : Component
    {
        private EquipmentModel _dataEquipmentModel;
        private DataTable _equipmentInfoTable;
        /// <summary>
        /// Number of numbered column pairs read from each FM-server row: NODE_ID_01 to NODE_ID_10
        /// and IP_ADDRESS_01 to IP_ADDRESS_10.
        /// </summary>
        private const int MAX_NODE_NUM = 10;

        /// <summary>
        /// Distinct node addresses filled by GetFMServerNode; both FM-server methods assign a new
        /// list, so a reference obtained earlier never sees later results.
        /// </summary>
        private List<string> _svrNodeList = new List<string>();
        private int _svrID;									// FM-Server ID (T_MSTREAM_SVR_GROUP_SETTING)
        private string _svrIp;								//[2011/07/08] ADD
        /// <summary>
        /// Equipment ID used only by the POS camera lookup; it is kept apart from
        /// DataEquipmentModel.EquipmentId, which the other queries read.
        /// </summary>
        private int _eqID;									// equipment ID (for POSEvent)
        private string _particularPersonName;				//Ver.1.18.3 ADD 暗号確認
        private int _particularPersonServerInfo;			//Ver.1.18.3 ADD 暗号確認
        private int _encryptionSupport;						//Ver.1.15.2 MOD
        private string _encryptionKey;						//Ver.1.15.2 MOD
        private int _operationMode;							//Ver.1.15.2 MOD
        private string _serverVersion;						//Ver.1.18.3 ADD

        private SQLiteCommand sqlGetEquipmentTreeInfo;
        private SQLiteConnection sqlConnection1;
        private SQLiteCommand sqlGetEquipmentInfo;
        private SQLiteCommand sqlGetFmserverNode;
        private SQLiteCommand sqlGetPOSLinkageCamera;

        // for POSEvent
        //Ver.1.16.3 control number:3 機器種別毎の映像リンクガメラの取得用-->
        private List<POSLinkageCameraModel> _posLinkCamList = new List<POSLinkageCameraModel>();
        //<-- control number:3 機器種別毎の映像リンクガメラの取得用

        public SqlEquipmentInfo()
        {
            InitializeComponent();
        }

        #region プロパティ

        /// <summary>
        /// The getter never returns null: after a null is assigned, the next read creates a fresh
        /// model, so the query methods can read EquipmentId without checking.
        /// </summary>
        public EquipmentModel DataEquipmentModel
        {
            get
            {
                if (_dataEquipmentModel == null)
                {
                    _dataEquipmentModel = new EquipmentModel();
                }
                return _dataEquipmentModel;
            }

            set
            {
                _dataEquipmentModel = value;
            }
        }

        /// <summary>
        /// Null whenever the last GetEquipmentInfoExecTrans call matched no rows, so callers can
        /// test it for null instead of counting rows.
        /// </summary>
        public DataTable EquipmentInfoTable
        {
            get
            {
                return _equipmentInfoTable;
            }
            set
            {
                _equipmentInfoTable = value;
            }
        }

        public List<string> SvrNodeList
        {
            get { return _svrNodeList; }
        }

        /// <summary>
        /// Must be set before GetFMServerIP, which compares it with the NODE_ID_xx columns to
        /// choose the address.
        /// </summary>
        public int SvrID
        {
            get { return _svrID; }
            set { _svrID = value; }
        }
        //[2011/07/08] ADD
        public string SvrIp
        {
            get { return _svrIp; }
        }

        public int EquipmentID
        {
            get { return _eqID; }
            set { _eqID = value; }
        }

        //Ver.1.16.3 機器種別毎の映像リンクガメラの取得用-->
        public List<POSLinkageCameraModel> POSDeviceTypeList
        {
            // The POS query clears and refills whatever list instance is held here, including a
            // list the caller assigned through this setter.
            get
            {
                return _posLinkCamList;
            }
            set
            {
                _posLinkCamList = value;
            }
        }
        //<-- 機器種別毎の映像リンクガメラの取得用

        //[2011/11/01] ADD start Ver.1.15.2
        //[2011/11/01] ADD
        public String ParticularPersonName
        {
            get
            {
                return _particularPersonName;
            }
            set
            {
                _particularPersonName = value;
            }
        }

        //[2011/11/01] ADD
        public int ParticularPersonServerInfo
        {
            get
            {
                return _particularPersonServerInfo;
            }
            set
            {
                _particularPersonServerInfo = value;
            }
        }
        //[2011/11/01] ADD
        public int EncryptionSupport
        {
            get
            {
                return _encryptionSupport;
            }
            set
            {
                _encryptionSupport = value;
            }
        }

        //[2011/11/01] ADD
        public String EncryptionKey
        {
            get
            {
                return _encryptionKey;
            }
            set
            {
                _encryptionKey = value;
            }
        }

        //[2011/11/01] ADD
        public int OperationMode
        {
            get
            {
                return _operationMode;
            }
            set
            {
                _operationMode = value;
            }
        }

        //Ver.1.18.3 ADD start
        public String serverVersion
        {
            get
            {
                return _serverVersion;
            }
            set
            {
                _serverVersion = value;
            }
        }
        //Ver.1.18.3 ADD end

        //[2011/11/01] ADD end Ver.1.15.2
        #endregion

        /// <summary>
        /// Executes the get equipment info equipment id trans.
        /// </summary>
        public void GetEquipmentInfoExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SQLEquipmentInfo.GetEquipmentInfoExecTrans()");
            StringBuilder sqlCommandText = new StringBuilder();
            string condition = "";
            int count = 0;

            // Cleared first so a table from an earlier call is not left behind when this query
            // returns no rows or throws.
            EquipmentInfoTable = null;

            // The command text set up in InitializeComponent is only a placeholder; it is
            // overwritten below with the text built here, and old parameters are removed so
            // repeated calls do not pile up bindings.
            SQLiteCommand cmd = this.sqlGetEquipmentInfo;
            cmd.Parameters.Clear();

            // Each later column begins with its own comma, so the last column needs no trailing
            // comma; the space left after SECURITY keeps it separate from FROM.
            sqlCommandText.Append(" SELECT ");
            sqlCommandText.Append("EQUIPMENT_ID, CATALOG_NAME, DISP_CATALOG_NAME, VERSION_NO, ");			//start ver1.3.1勤座変更
            sqlCommandText.Append("EQUIPMENT_NAME, EQUIPMENT_TYPE, IP_ADDRESS, HTTP_PORT_NO, ");			//start ver1.3.1勤座変更
            sqlCommandText.Append("FTP_PORT_NO, MAC_ADDRESS, TIME_ZONE, TIME_ZONE_TYPE, ");
            sqlCommandText.Append("SUMMER_ON_DATETIME1, SUMMER_OFF_DATETIME1, ");
            sqlCommandText.Append("SUMMER_ON_DATETIME2, SUMMER_OFF_DATETIME2, ");
            sqlCommandText.Append("SUMMER_ON_DATETIME3, SUMMER_OFF_DATETIME3, ");
            sqlCommandText.Append("SUMMER_ON_DATETIME4, SUMMER_OFF_DATETIME4, ");
            sqlCommandText.Append("SUMMER_ON_DATETIME5, SUMMER_OFF_DATETIME5, ");
            sqlCommandText.Append("SUMMER_ON_DATETIME6, SUMMER_OFF_DATETIME6, ");
            sqlCommandText.Append("SUMMER_ON_DATETIME7, SUMMER_OFF_DATETIME7, ");
            sqlCommandText.Append("SUMMER_ON_DATETIME8, SUMMER_OFF_DATETIME8, ");
            sqlCommandText.Append("SUMMER_ON_DATETIME9, SUMMER_OFF_DATETIME9, ");
            sqlCommandText.Append("SUMMER_ON_DATETIME10, SUMMER_OFF_DATETIME10, ");
            sqlCommandText.Append("USE_HTTP_FLG, USE_FTP_FLG, SSL_FLG, ");
            sqlCommandText.Append("LIVE_RESOLUTION_SCREEN1, LIVE_RESOLUTION_SCREEN4, ");						//end
            sqlCommandText.Append("TERMINAL1_CAM1_64, TERMINAL2_CAM1_64, TERMINAL3_CAM1_64, TERMINAL4_CAM1_64, TERMINAL5_CAM1_64, ");
            sqlCommandText.Append("TERMINAL6_CAM1_64, TERMINAL7_CAM1_64, TERMINAL8_CAM1_64, TERMINAL9_CAM1_64, TERMINAL10_CAM1_64, ");
            sqlCommandText.Append("TERMINAL11_CAM1_64, TERMINAL12_CAM1_64, TERMINAL13_CAM1_64, TERMINAL14_CAM1_64, TERMINAL15_CAM1_64, ");
            sqlCommandText.Append("TERMINAL16_CAM1_64, TERMINAL17_CAM1_64, TERMINAL18_CAM1_64, TERMINAL19_CAM1_64, TERMINAL20_CAM1_64, ");
            sqlCommandText.Append("TERMINAL21_CAM1_64, TERMINAL22_CAM1_64, TERMINAL23_CAM1_64, TERMINAL24_CAM1_64, TERMINAL25_CAM1_64, ");
            sqlCommandText.Append("TERMINAL26_CAM1_64, TERMINAL27_CAM1_64, TERMINAL28_CAM1_64, TERMINAL29_CAM1_64, TERMINAL30_CAM1_64, ");
            sqlCommandText.Append("TERMINAL31_CAM1_64, TERMINAL32_CAM1_64, ");
            sqlCommandText.Append("TERMINAL1_CAM65_128, TERMINAL2_CAM65_128, TERMINAL3_CAM65_128, TERMINAL4_CAM65_128, TERMINAL5_CAM65_128, ");
            sqlCommandText.Append("TERMINAL6_CAM65_128, TERMINAL7_CAM65_128, TERMINAL8_CAM65_128, TERMINAL9_CAM65_128, TERMINAL10_CAM65_128, ");
            sqlCommandText.Append("TERMINAL11_CAM65_128, TERMINAL12_CAM65_128, TERMINAL13_CAM65_128, TERMINAL14_CAM65_128, TERMINAL15_CAM65_128, ");
            sqlCommandText.Append("TERMINAL16_CAM65_128, TERMINAL17_CAM65_128, TERMINAL18_CAM65_128, TERMINAL19_CAM65_128, TERMINAL20_CAM65_128, ");
            sqlCommandText.Append("TERMINAL21_CAM65_128, TERMINAL22_CAM65_128, TERMINAL23_CAM65_128, TERMINAL24_CAM65_128, TERMINAL25_CAM65_128, ");
            sqlCommandText.Append("TERMINAL26_CAM65_128, TERMINAL27_CAM65_128, TERMINAL28_CAM65_128, TERMINAL29_CAM65_128, TERMINAL30_CAM65_128, ");
            sqlCommandText.Append("TERMINAL31_CAM65_128, TERMINAL32_CAM65_128, ");
            sqlCommandText.Append("EQUIPMENT_LOGIN_ID, EQUIPMENT_LOGIN_PASS, ");
            sqlCommandText.Append("AUTO_TRACKING, ");//2012/12/12 Ver.1.16.3 ADD control number:2 自動追尾動作設定の設定反映
            sqlCommandText.Append("FOUR_STREAM_MODE, ");	//Ver.6.63.2 ADD
            sqlCommandText.Append("TIME_ZONE_AREA, ");	//Ver.6.63.2 ADD
            sqlCommandText.Append("TIME_SYNC, ");	//Ver.6.63.2 ADD
            sqlCommandText.Append("FAILOVER_MODE ");	//Ver.7.33.2 ADD 
            sqlCommandText.Append(", AUTHENTICATION ");	//Ver.7.33.2 Ver.X MOD
            sqlCommandText.Append(", BASE_CATALOG_NAME ");	//Ver.X ADD
            //Ver.7.44.2 ADD start >>
            sqlCommandText.Append(", SECURITY ");
            //Ver.7.44.2 ADD end <<
            sqlCommandText.Append("FROM T_MEQUIPMENT ");

            // An EquipmentId of 0 adds no filter, so every row of T_MEQUIPMENT is returned.
            if (DataEquipmentModel.EquipmentId != 0)
            {
                // The parameter list of the shared command is cleared above, so each call binds
                // exactly one @equipmentId.
                cmd.Parameters.Add(@"@equipmentId", DbType.Int32).Value = DataEquipmentModel.EquipmentId;
                // condition is still empty at this point, so it becomes " WHERE ".
                SetSQLConditionPhrase(ref condition);
                sqlCommandText.Append(condition);
                sqlCommandText.Append("EQUIPMENT_ID = @equipmentId");
            }
            sqlCommandText.Append(" ORDER BY EQUIPMENT_NAME");


            cmd.CommandText = sqlCommandText.ToString();

            // This check runs only after the command text and parameter have been set, so the
            // shared command is already changed when it throws.
            if (dbConnect == null)
            {
                throw new ArgumentNullException(@"dbConnect");
            }

            // The same table name is used to read the result back from the DataSet on the next
            // line.
            DataSet sqlDs = dbConnect.ExecLoadTable(@"EQUIPMENTINFO", cmd);
            count = sqlDs.Tables[@"EQUIPMENTINFO"].Rows.Count;
            if (count != 0)
            {
                EquipmentInfoTable = sqlDs.Tables[@"EQUIPMENTINFO"];
            }
        }

        /// <summary>
        /// Sets the SQL condition phrase.
        /// </summary>
        /// <param name="targetSql">The target SQL.</param>
        private static void SetSQLConditionPhrase(ref string targetSql)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SQLEquipmentInfo.SetSQLConditionPhrase()");

            // The keyword replaces targetSql rather than extending it: an empty string gives "
            // WHERE ", and anything else gives " AND ". The caller appends the result to its own
            // SQL.
            if (targetSql.Length == 0)
            {
                targetSql = " WHERE ";
            }
            else
            {
                targetSql = " AND ";
            }

        }

        //At010 ADD STR 2006.08.21
        /// <summary>
        /// Gets the FM srv ip.
        /// </summary>
        /// <param name="dbConnect">The db connect.</param>
        public void GetFMServerNode(SQLiteDBConnection dbConnect)
        {

            SQLiteDataReader sqlDr = null;
            try
            {
                // The parameter is looked up by name, so it must match the "@equipmentID"
                // parameter added in InitializeComponent.
                this.sqlGetFmserverNode.Parameters["@equipmentID"].Value = DataEquipmentModel.EquipmentId;

                sqlDr = dbConnect.ExecQuery(this.sqlGetFmserverNode, 0, 1000);

                // A new list is created before reading, so SvrNodeList holds only the addresses
                // from this call.
                this._svrNodeList = new List<string>();

                if (sqlDr.HasRows == true)
                {
                    while (sqlDr.Read())
                    {
						// These scalar fields are reassigned on every row, so with several rows
						// the values from the last row remain.
						this._particularPersonName = Convert.ToString(sqlDr["PARTICULAR_PERSON_NAME"]);				//Ver.1.18.3 ADD 暗号確認
						this._particularPersonServerInfo = Convert.ToInt32(sqlDr["PARTICULAR_PERSON_SERVER_INFO"]);		//Ver.1.18.3 ADD 暗号確認
						this._encryptionSupport = Convert.ToInt32(sqlDr["ENCRYPTION_SUPPORT"]);							//Ver.1.15.2 MOD
						this._encryptionKey = Convert.ToString(sqlDr["ENCRYPTION_KEY"]);								//Ver.1.15.2 MOD
						this._operationMode = Convert.ToInt32(sqlDr["OPERATION_MODE"]);									//Ver.1.15.2 MOD
						this._serverVersion = Convert.ToString(sqlDr["SERVER_VERSION"]);								//Ver.1.18.3 ADD
                        string strIP;

                        // Column names are built with two-digit numbers, for example i = 3 gives
                        // "IP_ADDRESS_03".
                        for (int i = 1; i <= MAX_NODE_NUM; i++)
                        {
							strIP = Convert.ToString(sqlDr[@"IP_ADDRESS_" + i.ToString("00")]);

							// A value of "0" marks an empty slot and is skipped. Duplicates are
							// also skipped, so each address appears once, in the order it was
							// first found across slots and rows.
							if ((strIP != @"0") && !(this._svrNodeList.Contains(strIP)))	//Ver.1.18.1 adaption from 1.16.5
                            {
								this._svrNodeList.Add(strIP);		//Ver.1.18.1 MOD 暗号化チケット取得時
                            }
                        }


					}
				}
            }
            finally
            {
                // The reader is closed here even when a Convert call throws partway through a row.
                if (sqlDr != null)
                {
                    sqlDr.Close();
                }
            }
        }

		//2011/07/08 Ver.1.15.5 ADD start
		/// <summary>
        /// Gets the FM srv ip.
        /// </summary>
        /// <param name="dbConnect">The db connect.</param>
        public void GetFMServerIP(SQLiteDBConnection dbConnect)
        {

            SQLiteDataReader sqlDr = null;
            try
            {
                this.sqlGetFmserverNode.Parameters["@equipmentID"].Value = DataEquipmentModel.EquipmentId;

                sqlDr = dbConnect.ExecQuery(this.sqlGetFmserverNode, 0, 1000);

                // This also empties SvrNodeList, so calling it after GetFMServerNode throws away
                // the list that method built.
                this._svrNodeList = new List<string>();

                if (sqlDr.HasRows == true)
                {
                    while (sqlDr.Read())
                    {
                        // The first slot whose NODE_ID equals SvrID and whose IP is not "0" wins.
                        // For example, with SvrID 2 and NODE_ID_02 = 2, IP_ADDRESS_02 is taken and
                        // the early return still runs the finally block. If nothing matches, SvrIp
                        // keeps its previous value.
                        for (int i = 1; i <= MAX_NODE_NUM; i++)
                        {
							int nodeid = Convert.ToInt32(sqlDr["NODE_ID_" + i.ToString("00")]);
							if( nodeid == _svrID)
                            {
								string strIP = Convert.ToString(sqlDr[@"IP_ADDRESS_" + i.ToString("00")]);
								if (strIP != @"0")	//Ver.1.18.1 adaption from 1.16.5
								{
									_svrIp = strIP;
									return;
								}
							}
						}
					}
				}
            }
            finally
            {
                if (sqlDr != null)
                {
                    sqlDr.Close();
                }
            }
        }
		//2011/07/08 Ver.1.15.5 ADD end
		//At010 ADD END 2006.8.21

        /// <summary>
        /// equipmentidねらポスデバイス番号＋機器種別を取得する
        /// </summary>
        /// <param name="dbConnect"></param>
        public void GetPOSDeviceAndDeviceTypeFromEquipmentID(SQLiteDBConnection dbConnect)
        {
            APLog.Print("SqlEquipmentSetting", APLog.LogLevel.Info, "GetPOSDeviceTypeFromEquipmentID()");

            // The list is cleared in place rather than replaced, so references to
            // POSDeviceTypeList see the new rows.
            this._posLinkCamList.Clear();

            SQLiteCommand sqlCmd = this.sqlGetPOSLinkageCamera;

            // The array holds one command, so the loop body runs exactly once.
            SQLiteCommand[] sqlGetPOSCommands = new SQLiteCommand[] { sqlCmd };
            for (int index = 0; index < sqlGetPOSCommands.Length; ++index)
            {
                // This binds _eqID from the EquipmentID property, not
                // DataEquipmentModel.EquipmentId.
                sqlGetPOSCommands[index].Parameters["@EQUIPMENT_ID"].Value = this._eqID;
                // The using block disposes the reader even if a Convert call throws.
                using (SQLiteDataReader sqlDr = dbConnect.ExecQuery(sqlGetPOSCommands[index], 0, 1000))
                {
                    while (sqlDr.Read())
                    {
                        // Each row becomes one model, so a rowless result leaves the list empty.
                        POSLinkageCameraModel model = new POSLinkageCameraModel();
                        model.EquipmentID = Convert.ToInt32(sqlDr["EQUIPMENT_ID"]);
                        model.No = Convert.ToInt32(sqlDr["NO"]);
                        model.POSNumber = Convert.ToInt32(sqlDr["POS_ID"]);
                        model.CameraID = Convert.ToInt32(sqlDr["CAMERA_ID"]);
                        this._posLinkCamList.Add(model);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the commands with fixed parameter sets. The text of sqlGetEquipmentTreeInfo and
        /// sqlGetFmserverNode comes from the resource file. The parameter names added here must
        /// match the names used in the indexer lookups of the query methods.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SqlEquipmentInfo));
            this.sqlGetEquipmentTreeInfo = new SQLiteCommand();
            this.sqlConnection1 = new SQLiteConnection();
            this.sqlGetEquipmentInfo = new SQLiteCommand();
            this.sqlGetFmserverNode = new SQLiteCommand();
            this.sqlGetPOSLinkageCamera = new SQLiteCommand();
            //
            // sqlGetEquipmentTreeInfo
            //
            this.sqlGetEquipmentTreeInfo.CommandText = resources.GetString("sqlGetEquipmentTreeInfo.CommandText");
            this.sqlGetEquipmentTreeInfo.Connection = this.sqlConnection1;
            this.sqlGetEquipmentTreeInfo.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@equipmentId", DbType.Int32, 4, "EQUIPMENT_ID"),
                new SQLiteParameter("@cameraId", DbType.Int32, 4, "CAMERA_ID")});
            //
            // sqlConnection1
            //
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB";
            //
            // sqlGetEquipmentInfo
            //
            this.sqlGetEquipmentInfo.CommandText = "SELECT          \r\nFROM            ";
            this.sqlGetEquipmentInfo.Connection = this.sqlConnection1;
            //
            // sqlGetFmserverNode
            //
            this.sqlGetFmserverNode.CommandText = resources.GetString("sqlGetFmserverNode.CommandText");
            this.sqlGetFmserverNode.Connection = this.sqlConnection1;
            this.sqlGetFmserverNode.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@equipmentID", DbType.Int32, 4, "EQUIPMENT_ID")});
            //
            // sqlGetPOSLinkageCamera
            //
            this.sqlGetPOSLinkageCamera.CommandText = "SELECT            EQUIPMENT_ID, NO, POS_ID, CAMERA_ID\r\nFROM              T_MPOS_LINKAGE_CAMERA\r\nWHERE             (EQUIPMENT_ID = @EQUIPMENT_ID)";
            this.sqlGetPOSLinkageCamera.Connection = this.sqlConnection1;
            this.sqlGetPOSLinkageCamera.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@EQUIPMENT_ID", DbType.Int32, 4, "EQUIPMENT_ID")});
        }
    }
}
