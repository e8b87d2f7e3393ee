using System;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 外部デバイス設定テーブル情報クラス
    /// </summary>
    public class SqlExDeviceSetting : System.ComponentModel.Component
    {
        #region Member Declaration
        private int _exdLinkageID = -1;
        private ExDeviceSettingModel.ExDeviceSetting _ExDeviceSettingInfo;
        private List<ExDeviceLinkageModel> _exDeviceLinkageList;
        private Collection<int> _idList;
        private Collection<EquipmentModel> _regEq;
        private int _dataConfirmation;
        private bool _updateFlg;
        private Dictionary<int, Collection<LinkageCamData>> _camIDList;
        private Collection<MailSettingData> _mailSettingList;
        private Dictionary<int, Collection<int>> _usageCamIDList;
        #endregion

        #region Constructor
        public SqlExDeviceSetting()
        {
            InitializeComponent();
        }

        public SqlExDeviceSetting(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }
        #endregion

        #region Properites
        /// <summary>
        /// 外部デバイス情報(構造体)
        /// </summary>
        public ExDeviceSettingModel.ExDeviceSetting ExDeviceSettingInfo
        {
            get { return this._ExDeviceSettingInfo; }
            set { this._ExDeviceSettingInfo = value; }
        }
        public List<ExDeviceLinkageModel> ExDeviceLinkageList
        {
            get { return this._exDeviceLinkageList; }
            set { this._exDeviceLinkageList = value; }
        }
        /// <summary>
        /// 削除対象ID
        /// </summary>
        public Collection<int> DeleteIDList
        {
            get { return this._idList; }
            set { this._idList = value; }
        }
        /// <summary>
        /// 登録設備情報
        /// </summary>
        public Collection<EquipmentModel> RegEquipments
        {
            get { return _regEq; }
            set { _regEq = value; }
        }
        /// <summary>
        /// 追加データ存否チェック用
        /// </summary>
        public int DataConfirmation
        {
            get { return this._dataConfirmation; }
            set { this._dataConfirmation = value; }
        }

        public bool UpdateFlg
        {
            get { return _updateFlg; }
            set { _updateFlg = value; }
        }
        public int ExdLinkageID
        {
            get { return this._exdLinkageID; }
            set { this._exdLinkageID = value; }
        }
        public Dictionary<int, Collection<LinkageCamData>> CamIDList
        {
            set { this._camIDList = value; }
            get { return _camIDList; }
        }
        public Collection<MailSettingData> MailSettingList
        {
            set { _mailSettingList = value; }
            get { return _mailSettingList; }
        }
        public Dictionary<int, Collection<int>> UsageCamIDList
        {
            get { return this._usageCamIDList; }
            set { this._usageCamIDList = value; }
        }
        #endregion

        #region ExecuteProcess
        /// <summary>
        /// 外部デバイス設定情報取得
        /// </summary>
        /// <param name="dbConnect">接続済みのSQLiteDBConnection</param>
        public void GetExDeviceSettingExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlExDeviceSetting.GetExDeviceSettingExecTrans()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            SQLiteDataReader sqlDataReader = null;
            try
            {
                sqlDataReader = dbConnect.ExecQuery(this.getExDeviceSettingInfo);

                this.ExDeviceSettingInfo = new ExDeviceSettingModel.ExDeviceSetting();
                if (sqlDataReader.HasRows)
                {
                    int exd_id = 0;
                    bool exd_u = false;
                    string ipadd = "";
                    int port = 10000;
                    int exd_type = 0;

                    while (sqlDataReader.Read())
                    {
                        ExDeviceSettingModel.ExDeviceSetting ExDeviceSettingInfo_tmp = new ExDeviceSettingModel.ExDeviceSetting();

                        exd_id = Convert.ToInt32(sqlDataReader["EX_DEVICE_ID"]);
                        exd_u = Convert.ToBoolean(sqlDataReader["EX_DEVICE_USED"]);
                        ipadd = Convert.ToString(sqlDataReader["IP_ADDRESS"]);
                        port = Convert.ToInt32(sqlDataReader["PORT_NO"]);
                        exd_type = Convert.ToInt32(sqlDataReader["EX_DEVICE_TYPE"]);

                        ExDeviceSettingInfo_tmp.ExDeviceID = exd_id;
                        ExDeviceSettingInfo_tmp.ExDeviceUsed = exd_u;
                        ExDeviceSettingInfo_tmp.IPAddress = ipadd;
                        ExDeviceSettingInfo_tmp.PortNo = port;
                        ExDeviceSettingInfo_tmp.ExDeviceType = exd_type;

                        this.ExDeviceSettingInfo = ExDeviceSettingInfo_tmp;
                        break;
                    }
                }
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }
        }

        /// <summary>
        /// 外部デバイス設定情報の追加処理
        /// </summary>
        /// <param name="dbConnect">接続済みのSQLiteDBConnection</param>
        public void AddExDeviceSettingInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlExDeviceSetting.AddExDeviceSettingInfo()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            int EXD_ID = this.GetNextExDeviceID(dbConnect);
            bool EXD_USE = this.ExDeviceSettingInfo.ExDeviceUsed;
            string EXD_IPADD = this.ExDeviceSettingInfo.IPAddress;
            int EXD_PORT = this.ExDeviceSettingInfo.PortNo;
            int EXD_TYPE = this.ExDeviceSettingInfo.ExDeviceType;

            this.ExDeviceSettingInsertSql.Parameters["@exDeviceID"].Value = EXD_ID;
            this.ExDeviceSettingInsertSql.Parameters["@exDeviceUsed"].Value = EXD_USE;
            this.ExDeviceSettingInsertSql.Parameters["@ipAddress"].Value = EXD_IPADD;
            this.ExDeviceSettingInsertSql.Parameters["@portNo"].Value = EXD_PORT;
            this.ExDeviceSettingInsertSql.Parameters["@exDeviceType"].Value = EXD_TYPE;

            dbConnect.ExecCommand(this.ExDeviceSettingInsertSql);

            _dataConfirmation = 0;
        }

        /// <summary>
        /// 外部デバイス設定情報の更新処理
        /// </summary>
        /// <param name="dbConnect">接続済みのSQLiteDBConnection</param>
        public void UpdateExDeviceSettingInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlExDeviceSetting.UpdateExDeviceSettingInfo()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            //更新
            int EXD_ID = this.ExDeviceSettingInfo.ExDeviceID;
            bool EXD_USE = this.ExDeviceSettingInfo.ExDeviceUsed;
            string EXD_IPADD = this.ExDeviceSettingInfo.IPAddress;
            int EXD_PORT = this.ExDeviceSettingInfo.PortNo;
            int EXD_TYPE = this.ExDeviceSettingInfo.ExDeviceType;

            this.ExDeviceSettingUpdateSql.Parameters["@exDeviceID"].Value = EXD_ID;
            this.ExDeviceSettingUpdateSql.Parameters["@exDeviceUsed"].Value = EXD_USE;
            this.ExDeviceSettingUpdateSql.Parameters["@ipAddress"].Value = EXD_IPADD;
            this.ExDeviceSettingUpdateSql.Parameters["@portNo"].Value = EXD_PORT;
            this.ExDeviceSettingUpdateSql.Parameters["@exDeviceType"].Value = EXD_TYPE;

            dbConnect.ExecCommand(this.ExDeviceSettingUpdateSql);

            _dataConfirmation = 0;
        }

        /// <summary>
        /// 次の外部デバイスIDを取得する。
        /// </summary>
        /// <param name="connection">処理に使用するコネクション</param>
        /// <returns>次の外部デバイスID</returns>
        private int GetNextExDeviceID(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlExDeviceSetting.GetNextExDeviceID()");
            Int32 newExdeviceID = 0;
            try
            {
                if (connection == null)
                {
                    throw new ArgumentNullException("dbConnect");
                }

                using (SQLiteDataReader sqlDataReader = connection.ExecQuery(this.getExDeviceSettingInfo))
                {
                    Int32 exd_id;
                    Int32 maxExdeviceID = 0;
                    while (sqlDataReader.Read())
                    {
                        exd_id = Convert.ToInt32(sqlDataReader["EX_DEVICE_ID"]);
                        if (maxExdeviceID < exd_id)
                        {
                            maxExdeviceID = exd_id;
                        }
                    }
                    newExdeviceID = maxExdeviceID + 1;
                }
            }
            catch
            {
                throw;
            }
            return newExdeviceID;
        }

        /// <summary>
        /// 外部デバイス連携情報取得
        /// </summary>
        /// <param name="dbConnect">接続済みのSQLiteDBConnection</param>
        public void GetExDeviceLinkage(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlExDeviceSetting.GetExDeviceLinkage()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            SQLiteDataReader sqlDataReader = null;
            try
            {
                sqlDataReader = dbConnect.ExecQuery(this.getExDeviceLinkageInfo);

                this.ExDeviceLinkageList = new List<ExDeviceLinkageModel>();
                if (sqlDataReader.HasRows)
                {
                    while (sqlDataReader.Read())
                    {
                        ExDeviceLinkageModel tmp = new ExDeviceLinkageModel();

                        tmp.ExDeviceLinkageID = Convert.ToInt32(sqlDataReader["EX_DEVICE_LINKAGE_ID"]);

                        tmp.AlarmType = Convert.ToInt32(sqlDataReader["ALARM_TYPE"]);

                        tmp.EquipmentID = Convert.ToInt32(sqlDataReader["EQUIPMENT_ID"]);
                        tmp.CameraID = Convert.ToInt32(sqlDataReader["CAMERA_ID"]);
                        tmp.Action = (ExDeviceLinkageModel.ActionType)Convert.ToInt32(sqlDataReader["ACTION_TYPE"]);
                        tmp.ActionTargetID = Convert.ToInt32(sqlDataReader["ACTION_TARGET_ID"]);
                        tmp.Category = Convert.ToInt32(sqlDataReader["FACE_MATCHING_CATEGORY"]);
                        tmp.Threshold1 = Convert.ToDouble(sqlDataReader["FACE_MATCHING_THRESHOLD1"]);
                        tmp.Threshold2 = Convert.ToDouble(sqlDataReader["FACE_MATCHING_THRESHOLD2"]);
                        tmp.Threshold3 = Convert.ToDouble(sqlDataReader["FACE_MATCHING_THRESHOLD3"]);
                        tmp.Threshold4 = Convert.ToDouble(sqlDataReader["FACE_MATCHING_THRESHOLD4"]);
                        tmp.LightingType = (ExDeviceLinkageModel.LightingPattern)Convert.ToInt32(sqlDataReader["LIGHTING_PATTERN"]);
                        tmp.LightingTime = Convert.ToInt32(sqlDataReader["LIGHTING_TIME"]);
                        tmp.BuzzerType = (ExDeviceLinkageModel.BuzzerPattern)Convert.ToInt32(sqlDataReader["BUZZER_PATTERN"]);
                        tmp.BuzzerType1 = (ExDeviceLinkageModel.BuzzerPattern)Convert.ToInt32(sqlDataReader["BUZZER_PATTERN1"]);
                        tmp.BuzzerType2 = (ExDeviceLinkageModel.BuzzerPattern)Convert.ToInt32(sqlDataReader["BUZZER_PATTERN2"]);
                        tmp.BuzzerType3 = (ExDeviceLinkageModel.BuzzerPattern)Convert.ToInt32(sqlDataReader["BUZZER_PATTERN3"]);
                        tmp.BuzzerType4 = (ExDeviceLinkageModel.BuzzerPattern)Convert.ToInt32(sqlDataReader["BUZZER_PATTERN4"]);
                        tmp.BuzzerTime = Convert.ToInt32(sqlDataReader["BUZZER_TIME"]);
                        tmp.PTZPreset = Convert.ToInt32(sqlDataReader["PTZ_PRESET_NO"]);
                        tmp.BuzzerFilePath = sqlDataReader["ALARM_BUZZER_FILE_PATH"].ToString();
                        tmp.Title = sqlDataReader["MAIL_TITLE"].ToString();
                        tmp.Message = sqlDataReader["MAIL_MESSAGE"].ToString();
                        tmp.IvmdUserDefinedId = Convert.ToInt32(sqlDataReader["IVMD_USER_DEFINED_ID"]);
                        this.ExDeviceLinkageList.Add(tmp);
                    }
                }
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }

            foreach (ExDeviceLinkageModel exDeviceLinkage in ExDeviceLinkageList)
            {
                //カメラID
                SQLiteDataReader sqlDataReader2 = null;
                try
                {
                    GetLinkageCamFromEXD_ID.Parameters["@exdLinkageID"].Value = exDeviceLinkage.ExDeviceLinkageID;
                    sqlDataReader2 = dbConnect.ExecQuery(this.GetLinkageCamFromEXD_ID);
                    if (sqlDataReader2.HasRows)
                    {
                        while (sqlDataReader2.Read())
                        {
                            Int32 workEquipmentId = Convert.ToInt32(sqlDataReader2["EQUIPMENT_ID"]);
                            if (!exDeviceLinkage.CamIDList.ContainsKey(workEquipmentId))
                            {
                                exDeviceLinkage.CamIDList.Add(workEquipmentId,
                                                              new Collection<LinkageCamData>());
                            }
                            exDeviceLinkage.CamIDList[workEquipmentId].Add(
                                new LinkageCamData(Convert.ToInt32(sqlDataReader2["CAMERA_ID"]),
                                                   sqlDataReader2["GUID"].ToString()));
                        }
                    }
                }
                finally
                {
                    if (sqlDataReader2 != null)
                    {
                        sqlDataReader2.Close();
                    }
                }

                //メールID
                SqlMailSetting sqlMailSetting = new SqlMailSetting();
                sqlMailSetting.GetMailSettingExecTrans(dbConnect);
                Collection<MailSettingData> mailList = sqlMailSetting.MailList;

                SQLiteDataReader sqlDataReader3 = null;
                try
                {
                    GetMailLinkageFromEXD_ID.Parameters["@exdLinkageID"].Value = exDeviceLinkage.ExDeviceLinkageID;
                    sqlDataReader3 = dbConnect.ExecQuery(this.GetMailLinkageFromEXD_ID);
                    if (sqlDataReader3.HasRows)
                    {
                        while (sqlDataReader3.Read())
                        {
                            Int32 mailID = Convert.ToInt32(sqlDataReader3["MAIL_ID"]);

                            String name = null;
                            String mailAddr = null;
                            foreach (MailSettingData mailSetting in mailList)
                            {
                                if (mailID == mailSetting.MailID)
                                {
                                    name = mailSetting.Name;
                                    mailAddr = mailSetting.MailAddr;
                                    break;
                                }
                            }
                            exDeviceLinkage.MailSettingList.Add(
                                new MailSettingData(mailID, name, mailAddr));
                        }
                    }
                }
                finally
                {
                    if (sqlDataReader3 != null)
                    {
                        sqlDataReader3.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 外部デバイス連携情報の追加・更新処理
        /// </summary>
        /// <param name="dbConnect">接続済みのSQLiteDBConnection</param>
        public void SetExDeviceLinkageInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlExDeviceSetting.SetExDeviceLinkageInfo()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }
            int EXDL_ID = -1;

            foreach (ExDeviceLinkageModel exDeviceLinkage in this.ExDeviceLinkageList)
            {
                if (!this.GetNextExDeviceLinkageID(dbConnect, out EXDL_ID, exDeviceLinkage.ExDeviceLinkageID,
                                                  exDeviceLinkage.EquipmentID,
                                                  exDeviceLinkage.CameraID,
                                                  exDeviceLinkage.AlarmType,
                                                  exDeviceLinkage.Category,
                                                  exDeviceLinkage.IvmdUserDefinedId,
                                                  (Int32)exDeviceLinkage.Action))
                {
                    this.ExDeviceLinkageInsertSql.Parameters["@linkageID"].Value = EXDL_ID;
                    this.ExDeviceLinkageInsertSql.Parameters["@alarmType"].Value = exDeviceLinkage.AlarmType;
                    this.ExDeviceLinkageInsertSql.Parameters["@equipmentID"].Value = exDeviceLinkage.EquipmentID;
                    this.ExDeviceLinkageInsertSql.Parameters["@cameraID"].Value = exDeviceLinkage.CameraID;
                    this.ExDeviceLinkageInsertSql.Parameters["@actionType"].Value = (int)exDeviceLinkage.Action;
                    this.ExDeviceLinkageInsertSql.Parameters["@actionTargetID"].Value = exDeviceLinkage.ActionTargetID;
                    this.ExDeviceLinkageInsertSql.Parameters["@category"].Value = exDeviceLinkage.Category;
                    this.ExDeviceLinkageInsertSql.Parameters["@threshold1"].Value = exDeviceLinkage.Threshold1;
                    this.ExDeviceLinkageInsertSql.Parameters["@threshold2"].Value = exDeviceLinkage.Threshold2;
                    this.ExDeviceLinkageInsertSql.Parameters["@threshold3"].Value = exDeviceLinkage.Threshold3;
                    this.ExDeviceLinkageInsertSql.Parameters["@threshold4"].Value = exDeviceLinkage.Threshold4;

                    this.ExDeviceLinkageInsertSql.Parameters["@lightingPattern"].Value = (int)exDeviceLinkage.LightingType;
                    this.ExDeviceLinkageInsertSql.Parameters["@lightingTime"].Value = exDeviceLinkage.LightingTime;
                    this.ExDeviceLinkageInsertSql.Parameters["@buzzerPattern"].Value = (int)exDeviceLinkage.BuzzerType;
                    this.ExDeviceLinkageInsertSql.Parameters["@buzzerPattern1"].Value = exDeviceLinkage.BuzzerType1;
                    this.ExDeviceLinkageInsertSql.Parameters["@buzzerPattern2"].Value = exDeviceLinkage.BuzzerType2;
                    this.ExDeviceLinkageInsertSql.Parameters["@buzzerPattern3"].Value = exDeviceLinkage.BuzzerType3;
                    this.ExDeviceLinkageInsertSql.Parameters["@buzzerPattern4"].Value = exDeviceLinkage.BuzzerType4;
                    this.ExDeviceLinkageInsertSql.Parameters["@buzzerTime"].Value = exDeviceLinkage.BuzzerTime;
                    this.ExDeviceLinkageInsertSql.Parameters["@ptzPresetNo"].Value = exDeviceLinkage.PTZPreset;
                    this.ExDeviceLinkageInsertSql.Parameters["@buzzerFilePath"].Value = exDeviceLinkage.BuzzerFilePath;
                    this.ExDeviceLinkageInsertSql.Parameters["@title"].Value = exDeviceLinkage.Title;
                    this.ExDeviceLinkageInsertSql.Parameters["@message"].Value = exDeviceLinkage.Message;
                    this.ExDeviceLinkageInsertSql.Parameters["@ivmdUserDefinedId"].Value = exDeviceLinkage.IvmdUserDefinedId;

                    dbConnect.ExecCommand(this.ExDeviceLinkageInsertSql);
                }
                else
                {
                    if (!_updateFlg)
                    {
                        _dataConfirmation = 2;
                        return;
                    }

                    //更新
                    this.ExDeviceLinkageUpdateSql.Parameters["@linkageID"].Value = EXDL_ID;
                    this.ExDeviceLinkageUpdateSql.Parameters["@alarmType"].Value = exDeviceLinkage.AlarmType;
                    this.ExDeviceLinkageUpdateSql.Parameters["@equipmentID"].Value = exDeviceLinkage.EquipmentID;
                    this.ExDeviceLinkageUpdateSql.Parameters["@cameraID"].Value = exDeviceLinkage.CameraID;
                    this.ExDeviceLinkageUpdateSql.Parameters["@actionType"].Value = (int)exDeviceLinkage.Action;
                    this.ExDeviceLinkageUpdateSql.Parameters["@actionTargetID"].Value = exDeviceLinkage.ActionTargetID;
                    this.ExDeviceLinkageUpdateSql.Parameters["@category"].Value = exDeviceLinkage.Category;
                    this.ExDeviceLinkageUpdateSql.Parameters["@threshold1"].Value = exDeviceLinkage.Threshold1;
                    this.ExDeviceLinkageUpdateSql.Parameters["@threshold2"].Value = exDeviceLinkage.Threshold2;
                    this.ExDeviceLinkageUpdateSql.Parameters["@threshold3"].Value = exDeviceLinkage.Threshold3;
                    this.ExDeviceLinkageUpdateSql.Parameters["@threshold4"].Value = exDeviceLinkage.Threshold4;

                    this.ExDeviceLinkageUpdateSql.Parameters["@lightingPattern"].Value = (int)exDeviceLinkage.LightingType;
                    this.ExDeviceLinkageUpdateSql.Parameters["@lightingTime"].Value = exDeviceLinkage.LightingTime;
                    this.ExDeviceLinkageUpdateSql.Parameters["@buzzerPattern"].Value = (int)exDeviceLinkage.BuzzerType;
                    this.ExDeviceLinkageUpdateSql.Parameters["@buzzerPattern1"].Value = (int)exDeviceLinkage.BuzzerType1;
                    this.ExDeviceLinkageUpdateSql.Parameters["@buzzerPattern2"].Value = (int)exDeviceLinkage.BuzzerType2;
                    this.ExDeviceLinkageUpdateSql.Parameters["@buzzerPattern3"].Value = (int)exDeviceLinkage.BuzzerType3;
                    this.ExDeviceLinkageUpdateSql.Parameters["@buzzerPattern4"].Value = (int)exDeviceLinkage.BuzzerType4;
                    this.ExDeviceLinkageUpdateSql.Parameters["@buzzerTime"].Value = exDeviceLinkage.BuzzerTime;
                    this.ExDeviceLinkageUpdateSql.Parameters["@ptzPresetNo"].Value = exDeviceLinkage.PTZPreset;
                    this.ExDeviceLinkageUpdateSql.Parameters["@buzzerFilePath"].Value = exDeviceLinkage.BuzzerFilePath;
                    this.ExDeviceLinkageUpdateSql.Parameters["@title"].Value = exDeviceLinkage.Title;
                    this.ExDeviceLinkageUpdateSql.Parameters["@message"].Value = exDeviceLinkage.Message;
                    this.ExDeviceLinkageUpdateSql.Parameters["@ivmdUserDefinedId"].Value = exDeviceLinkage.IvmdUserDefinedId;

                    dbConnect.ExecCommand(this.ExDeviceLinkageUpdateSql);

                }
            }

            _exdLinkageID = EXDL_ID;

            _dataConfirmation = 0;
        }

        /// <summary>
        /// 外部デバイス連携情報の削除処理
        /// </summary>
        /// <param name="dbConnect">接続済みのSQLiteDBConnection</param>
        public void DeleteExDeviceLinkageInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlExDeviceSetting.DeleteAlarmSettingInfo()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            string wstr = this.MakeSeqString();

            this.ExDeviceLinkageDeleteSql.CommandText = SqlExDeviceSetting.CreateDeleteSqlString(wstr);
            dbConnect.ExecCommand(this.ExDeviceLinkageDeleteSql);
        }

        /// <summary>
        /// 外部デバイス連携情報の削除処理(機器ID指定)
        /// </summary>
        /// <param name="dbConnect">接続済みのSQLiteDBConnection</param>
        public void DeleteExDeviceLinkageInfoFromEquipment(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlExDeviceSetting.DeleteAlarmSettingInfo()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            SQLiteDataReader sqlDataReader = null;
            List< ExDeviceLinkageModel> eqTmp = new List< ExDeviceLinkageModel>();
            Collection<int> eqList = new Collection<int>();
            Collection<int> cameraList = new Collection<int>();
            Collection<int> idList = new Collection<int>();
            
            foreach (EquipmentModel eq in _regEq)
            {
                if (!eqList.Contains(eq.EquipmentId))
                {
                    eqList.Add(eq.EquipmentId);
                }
                foreach (KeyValuePair<int, CameraModel> cam in eq.CameraList)
                {
                    if (!cameraList.Contains(cam.Value.CameraId))
                    {
                        cameraList.Add(cam.Value.CameraId);
                    }
                }
            }
            try
            {
                sqlDataReader = dbConnect.ExecQuery(this.getExDeviceLinkageInfo);

                this.ExDeviceLinkageList = new List<ExDeviceLinkageModel>();
                if (sqlDataReader.HasRows)
                {
                    while (sqlDataReader.Read())
                    {
                        ExDeviceLinkageModel tmp = new ExDeviceLinkageModel();

                        tmp.ExDeviceLinkageID = Convert.ToInt32(sqlDataReader["EX_DEVICE_LINKAGE_ID"]);

                        tmp.AlarmType = Convert.ToInt32(sqlDataReader["ALARM_TYPE"]);

                        tmp.EquipmentID = Convert.ToInt32(sqlDataReader["EQUIPMENT_ID"]);
                        tmp.CameraID = Convert.ToInt32(sqlDataReader["CAMERA_ID"]);
                        tmp.Action = (ExDeviceLinkageModel.ActionType)Convert.ToInt32(sqlDataReader["ACTION_TYPE"]);
                        tmp.ActionTargetID = Convert.ToInt32(sqlDataReader["ACTION_TARGET_ID"]);
                        tmp.Category = Convert.ToInt32(sqlDataReader["FACE_MATCHING_CATEGORY"]);
                        tmp.Threshold1 = Convert.ToDouble(sqlDataReader["FACE_MATCHING_THRESHOLD1"]);
                        tmp.Threshold2 = Convert.ToDouble(sqlDataReader["FACE_MATCHING_THRESHOLD2"]);
                        tmp.Threshold3 = Convert.ToDouble(sqlDataReader["FACE_MATCHING_THRESHOLD3"]);
                        tmp.Threshold4 = Convert.ToDouble(sqlDataReader["FACE_MATCHING_THRESHOLD4"]);
                        tmp.LightingType = (ExDeviceLinkageModel.LightingPattern)Convert.ToInt32(sqlDataReader["LIGHTING_PATTERN"]);
                        tmp.LightingTime = Convert.ToInt32(sqlDataReader["LIGHTING_TIME"]);
                        tmp.BuzzerType = (ExDeviceLinkageModel.BuzzerPattern)Convert.ToInt32(sqlDataReader["BUZZER_PATTERN"]);
                        tmp.BuzzerType1 = (ExDeviceLinkageModel.BuzzerPattern)Convert.ToInt32(sqlDataReader["BUZZER_PATTERN1"]);
                        tmp.BuzzerType2 = (ExDeviceLinkageModel.BuzzerPattern)Convert.ToInt32(sqlDataReader["BUZZER_PATTERN2"]);
                        tmp.BuzzerType3 = (ExDeviceLinkageModel.BuzzerPattern)Convert.ToInt32(sqlDataReader["BUZZER_PATTERN3"]);
                        tmp.BuzzerType4 = (ExDeviceLinkageModel.BuzzerPattern)Convert.ToInt32(sqlDataReader["BUZZER_PATTERN4"]);
                        tmp.BuzzerTime = Convert.ToInt32(sqlDataReader["BUZZER_TIME"]);
                        tmp.PTZPreset = Convert.ToInt32(sqlDataReader["PTZ_PRESET_NO"]);
                        tmp.BuzzerFilePath = sqlDataReader["ALARM_BUZZER_FILE_PATH"].ToString();
                        tmp.Title = sqlDataReader["MAIL_TITLE"].ToString();
                        tmp.Message = sqlDataReader["MAIL_MESSAGE"].ToString();

                        eqTmp.Add(tmp);
                    }
                }

            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }

            foreach (ExDeviceLinkageModel eq in eqTmp)
            {
                if (eq.EquipmentID != 0)
                {
                    if (eqList.Contains(eq.EquipmentID))
                    {
                        if (eq.CameraID != 0)
                        {
                            if (!(cameraList.Contains(eq.CameraID)))
                            {
                                idList.Add(eq.ExDeviceLinkageID);
                            }
                        }
                    }
                    else
                    {
                        idList.Add(eq.ExDeviceLinkageID);
                    }
                }
            }
            
            if (idList.Count != 0)
            {
                _idList = idList;
                string wstr = this.MakeSeqString();
                this.ExDeviceLinkageDeleteSql.CommandText = SqlExDeviceSetting.CreateDeleteSqlString(wstr);
                dbConnect.ExecCommand(this.ExDeviceLinkageDeleteSql);
            }
        }

        /// <summary>
        /// 外部デバイス連携情報の削除処理(カテゴリID指定)
        /// </summary>
        /// <param name="dbConnect">接続済みのSQLiteDBConnection</param>
        public void DeleteExDeviceLinkageInfoFromCategoryID(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlExDeviceSetting.DeleteAlarmSettingInfo()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            SQLiteDataReader sqlDataReader = null;
            Collection<int> idList = new Collection<int>();
                
            foreach (int id in _idList)
            {
                try
                {
                    this.GetExDeviceIDSqlFromCtgID.Parameters["@categoryID"].Value = id;
                    sqlDataReader = dbConnect.ExecQuery(this.GetExDeviceIDSqlFromCtgID);

                    this.ExDeviceLinkageList = new List<ExDeviceLinkageModel>();
                    if (sqlDataReader.HasRows)
                    {
                        while (sqlDataReader.Read())
                        {
                            int idTmp = Convert.ToInt32(sqlDataReader["EX_DEVICE_LINKAGE_ID"]);
                            if (!idList.Contains(idTmp))
                            {
                                idList.Add(idTmp);
                            }
                        }
                    }

                }
                finally
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                    }
                }
            }

            if (idList.Count != 0)
            {
                _idList = idList;
                string wstr = this.MakeSeqString();
                this.ExDeviceLinkageDeleteSql.CommandText = SqlExDeviceSetting.CreateDeleteSqlString(wstr);
                dbConnect.ExecCommand(this.ExDeviceLinkageDeleteSql);
            }
        }

        /// <summary>
        /// DeleteIDListより削除対象連想配列作成
        /// </summary>
        /// <returns>作成された文字列</returns>
        private string MakeSeqString()
        {
            var tmp = new StringBuilder();

            for (int i = 0; i < this._idList.Count; i++)
            {
                tmp.Append(this._idList[i]);
                if (i != this._idList.Count - 1)
                {
                    tmp.Append(",");
                }
            }

            return tmp.ToString();
        }

        /// <summary>
        /// 外部デバイス連携情報の削除用SQL文の生成
        /// </summary>
        /// <param name="seqString">削除対象列挙文字列</param>
        /// <returns>作成された文字列</returns>
        private static string CreateDeleteSqlString(string seqString)
        {
            return "DELETE FROM T_MEX_DEVICE_LINKAGE WHERE (EX_DEVICE_LINKAGE_ID IN (" + seqString + "))";
        }

        /// <summary>
        /// 次の外部デバイス連携IDを取得する。(設備ID指定)
        /// </summary>
        /// <param name="connection">処理に使用するコネクション</param>
        /// <returns>次の外部デバイスID</returns>
        private bool GetNextExDeviceLinkageID(SQLiteDBConnection connection, out int nextID, int exdLinkID, int equipmentID, int cameraID, int alarmType, int category, int ivmdUserDefinedId, int ActionType)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlExDeviceSetting.GetNextExDeviceLinkageID()");
            bool BoolRet = false;
            nextID = -1;

            try
            {
                if (connection == null)
                {
                    throw new ArgumentNullException("dbConnect");
                }

                using (SQLiteDataReader sqlDataReader = connection.ExecQuery(this.getExDeviceLinkageInfo))
                {
                    Int32 exdLinkageId;
                    Int32 equipmentId;
                    Int32 cameraId;
                    Int32 alarmTypeId;
                    Int32 categoryTmp;
                    Int32 actionType;
                    Int32 ivmdUserDefinedIdTmp;
                    Int32 maxExd_Link_id = 0;

                    while (sqlDataReader.Read())
                    {
                        exdLinkageId        = Convert.ToInt32(sqlDataReader["EX_DEVICE_LINKAGE_ID"]);
                        alarmTypeId         = Convert.ToInt32(sqlDataReader["ALARM_TYPE"]);
                        equipmentId         = Convert.ToInt32(sqlDataReader["EQUIPMENT_ID"]);
                        cameraId            = Convert.ToInt32(sqlDataReader["CAMERA_ID"]);
                        categoryTmp         = Convert.ToInt32(sqlDataReader["FACE_MATCHING_CATEGORY"]);
                        actionType          = Convert.ToInt32(sqlDataReader["ACTION_TYPE"]);
                        ivmdUserDefinedIdTmp= Convert.ToInt32(sqlDataReader["IVMD_USER_DEFINED_ID"]);

                        if (maxExd_Link_id < exdLinkageId)
                        {
                            maxExd_Link_id = exdLinkageId;
                        }
                        if ((ActionType       != (Int32)ExDeviceLinkageModel.ActionType.PTZ) && 
                            (equipmentID       == equipmentId) && 
                            (cameraID          == cameraId) && 
                            (alarmType         == alarmTypeId)  &&
                            (alarmType         != (Int32)AlarmType.VideoAnaly) &&
                            (alarmType         != (Int32)AlarmType.IvmdEvent) &&
                            (ivmdUserDefinedId == ivmdUserDefinedIdTmp) &&
                            (category          == categoryTmp) &&
                            (ActionType        == actionType))
                        {
                            // 通常設備
                            // 　または　ビデオ分析ではない　
                            // 　かつ　IVMD無しの　アラーム種別ごとのデータが見つかったら
                            nextID = exdLinkageId;
                            BoolRet = true;
                        }
                    }
                    if (!BoolRet)
                    {
                        if (!_updateFlg)
                        {
                            nextID = maxExd_Link_id + 1;
                        }
                        else
                        {
                            nextID = exdLinkID;
                            BoolRet = true;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            return BoolRet;
        }
        #endregion

        #region LinkageCamera Setting

        /// <summary>
        /// 連携カメラ情報の追加処理
        /// </summary>
        /// <param name="dbConnect">接続済みのSQLiteDBConnection</param>
        public void AddLinkageCamInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlExDeviceSetting.AddMailSettingInfo()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            if (_idList != null)
            {
                _idList.Clear();
            }
            else
            {
                _idList = new Collection<int>();
            }
            _idList.Add(_exdLinkageID);
            DeleteLinkageCamInfo(dbConnect);

            foreach (var camList in _camIDList)
            {
                foreach (var camData in camList.Value)
                {
                    int nextCamID = GetNextLinkageCamID(dbConnect);
                    this.AddLinkageCam.Parameters["@linkageCamID"].Value = nextCamID;
                    this.AddLinkageCam.Parameters["@exdLinkageID"].Value = _exdLinkageID;
                    this.AddLinkageCam.Parameters["@eqID"].Value = camList.Key;
                    this.AddLinkageCam.Parameters["@camID"].Value = camData.CameraID;
                    this.AddLinkageCam.Parameters["@guid"].Value = camData.GUID;

                    dbConnect.ExecCommand(this.AddLinkageCam);
                }
            }

            _dataConfirmation = 0;
        }

        /// <summary>
        /// 連携カメラ情報の削除処理
        /// </summary>
        /// <param name="dbConnect">接続済みのSQLiteDBConnection</param>
        public void DeleteLinkageCamInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlExDeviceSetting.DeleteMailSettingInfo()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            string wstr = this.MakeSeqString();

            this.DeleteLinkageCam.CommandText = SqlExDeviceSetting.CreateDeleteSqlStringForLinkageCam(wstr);
            dbConnect.ExecCommand(this.DeleteLinkageCam);
        }

        /// <summary>
        /// 次の連携カメラIDを取得する。
        /// </summary>
        /// <param name="connection">処理に使用するコネクション</param>
        /// <returns>次の連携カメラID</returns>
        private int GetNextLinkageCamID(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlExDeviceSetting.GetNextMailLinakageID()");
            Int32 newDeviceID = -1;

            try
            {
                if (connection == null)
                {
                    throw new ArgumentNullException("dbConnect");
                }

                using (SQLiteDataReader sqlDataReader = connection.ExecQuery(this.GetLinkageCam))
                {
                    Int32 linkCamID;
                    Int32 maxlinkCamID = 0;
                    Int32 idCount = 1;
                    while (sqlDataReader.Read())
                    {
                        linkCamID = Convert.ToInt32(sqlDataReader["LINKAGE_CAM_ID"]);
                        if (maxlinkCamID < linkCamID)
                        {
                            maxlinkCamID = linkCamID;
                        }
                        if (idCount != linkCamID)
                        {
                            maxlinkCamID = idCount - 1;
                            break;
                        }
                        idCount++;

                    }
                    newDeviceID = maxlinkCamID + 1;
                }
            }
            catch
            {
                throw;
            }
            return newDeviceID;
        }

        /// <summary>
        /// 連携カメラ情報の削除用SQL文の生成
        /// </summary>
        /// <param name="seqString">削除対象列挙文字列</param>
        /// <returns>作成された文字列</returns>
        private static string CreateDeleteSqlStringForLinkageCam(string seqString)
        {
            return "DELETE FROM T_MLINKAGE_CAMERA WHERE (EX_DEVICE_LINKAGE_ID IN (" + seqString + "))";
        }
        #endregion

        #region MailSetting

        /// <summary>
        /// メール連携情報の追加処理
        /// </summary>
        /// <param name="dbConnect">接続済みのSQLiteDBConnection</param>
        public void AddMailSettingInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlExDeviceSetting.AddMailSettingInfo()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            if (_idList != null)
            {
                _idList.Clear();
            }
            else
            {
                _idList = new Collection<int>();
            }
            _idList.Add(_exdLinkageID);

            DeleteMailSettingInfo(dbConnect);

            foreach (MailSettingData mailData in _mailSettingList)
            {
                int nextMailID =  GetNextMailLinkageID(dbConnect);
                this.AddMailLinkage.Parameters["@mailLinkageID"].Value = nextMailID;
                this.AddMailLinkage.Parameters["@exdLinkageID"].Value  = _exdLinkageID;
                this.AddMailLinkage.Parameters["@mailID"].Value = mailData.MailID;

                dbConnect.ExecCommand(this.AddMailLinkage);
            }

            _dataConfirmation = 0;
        }

        /// <summary>
        /// メール連携情報の削除処理
        /// </summary>
        /// <param name="dbConnect">接続済みのSQLiteDBConnection</param>
        public void DeleteMailSettingInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlExDeviceSetting.DeleteMailSettingInfo()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            string wstr = this.MakeSeqString();

            this.DeleteMailLinkage.CommandText = SqlExDeviceSetting.CreateDeleteSqlStringForMailLinkage(wstr);
            dbConnect.ExecCommand(this.DeleteMailLinkage);

        }

        /// <summary>
        /// 次のメール連携IDを取得する。
        /// </summary>
        /// <param name="connection">処理に使用するコネクション</param>
        /// <returns>次のメール連携ID</returns>
        private int GetNextMailLinkageID(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlExDeviceSetting.GetNextMailLinakageID()");
            Int32 newDeviceID = -1;

            try
            {
                if (connection == null)
                {
                    throw new ArgumentNullException("dbConnect");
                }

                using (SQLiteDataReader sqlDataReader = connection.ExecQuery(this.GetMailLinkage))
                {
                    Int32 mailLinkID;
                    Int32 maxMailLinkID = 0;
                    Int32 idCount = 1;
                    while (sqlDataReader.Read())
                    {
                        mailLinkID = Convert.ToInt32(sqlDataReader["MAIL_LINKAGE_ID"]);
                        if (maxMailLinkID < mailLinkID)
                        {
                            maxMailLinkID = mailLinkID;
                        }
                        if (idCount != mailLinkID)
                        {
                            maxMailLinkID = idCount-1;
                            break;
                        }
                        idCount++;  

                    }
                    newDeviceID =  maxMailLinkID + 1;
                }
            }
            catch
            {
                throw;
            }
            return newDeviceID;
        }

        /// <summary>
        /// メール連携情報の削除用SQL文の生成
        /// </summary>
        /// <param name="seqString">削除対象列挙文字列</param>
        /// <returns>作成された文字列</returns>
        private static string CreateDeleteSqlStringForMailLinkage(string seqString)
        {
            return "DELETE FROM T_MMAIL_LINKAGE WHERE (EX_DEVICE_LINKAGE_ID IN (" + seqString + "))";
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Data.SQLite.SQLiteConnection sqlConnection;
        private System.Data.SQLite.SQLiteCommand ExDeviceSettingInsertSql;
        private System.Data.SQLite.SQLiteCommand ExDeviceSettingUpdateSql;
        private System.Data.SQLite.SQLiteConnection sqlConnection1;
        private System.Data.SQLite.SQLiteCommand getExDeviceLinkageInfo;
        private System.Data.SQLite.SQLiteCommand getExDeviceSettingInfo;
        private System.Data.SQLite.SQLiteCommand ExDeviceLinkageInsertSql;
        private System.Data.SQLite.SQLiteCommand ExDeviceLinkageUpdateSql;
        private System.Data.SQLite.SQLiteCommand ExDeviceLinkageDeleteSql;
        private System.Data.SQLite.SQLiteCommand GetExDeviceIDSqlFromEqID;
        private System.Data.SQLite.SQLiteCommand GetExDeviceIDSqlFromCtgID;
        private System.Data.SQLite.SQLiteCommand GetMailLinkage;
        private System.Data.SQLite.SQLiteCommand AddMailLinkage;
        private System.Data.SQLite.SQLiteCommand DeleteMailLinkage;
        private System.Data.SQLite.SQLiteCommand GetMailLinkageFromEXD_ID;
        private System.Data.SQLite.SQLiteCommand DeleteLinkageCam;
        private System.Data.SQLite.SQLiteCommand AddLinkageCam;
        private System.Data.SQLite.SQLiteCommand GetLinkageCamFromEXD_ID;
        private System.Data.SQLite.SQLiteCommand GetLinkageCam;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (disposing && this.sqlConnection != null)
            {
                this.sqlConnection.Dispose();
            }
            if (disposing && this.getExDeviceSettingInfo != null)
            {
                this.getExDeviceSettingInfo.Dispose();
            }
            if (disposing && this.ExDeviceSettingInsertSql != null)
            {
                this.ExDeviceSettingInsertSql.Dispose();
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlExDeviceSetting));
            this.sqlConnection = new System.Data.SQLite.SQLiteConnection();
            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
            this.ExDeviceSettingInsertSql = new System.Data.SQLite.SQLiteCommand();
            this.ExDeviceSettingUpdateSql = new System.Data.SQLite.SQLiteCommand();
            this.getExDeviceLinkageInfo = new System.Data.SQLite.SQLiteCommand();
            this.getExDeviceSettingInfo = new System.Data.SQLite.SQLiteCommand();
            this.ExDeviceLinkageInsertSql = new System.Data.SQLite.SQLiteCommand();
            this.ExDeviceLinkageUpdateSql = new System.Data.SQLite.SQLiteCommand();
            this.ExDeviceLinkageDeleteSql = new System.Data.SQLite.SQLiteCommand();
            this.GetExDeviceIDSqlFromEqID = new System.Data.SQLite.SQLiteCommand();
            this.GetExDeviceIDSqlFromCtgID = new System.Data.SQLite.SQLiteCommand();
            this.GetMailLinkage = new System.Data.SQLite.SQLiteCommand();
            this.AddMailLinkage = new System.Data.SQLite.SQLiteCommand();
            this.DeleteMailLinkage = new System.Data.SQLite.SQLiteCommand();
            this.GetMailLinkageFromEXD_ID = new System.Data.SQLite.SQLiteCommand();
            this.DeleteLinkageCam = new System.Data.SQLite.SQLiteCommand();
            this.AddLinkageCam = new System.Data.SQLite.SQLiteCommand();
            this.GetLinkageCamFromEXD_ID = new System.Data.SQLite.SQLiteCommand();
            this.GetLinkageCam = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlConnection
            // 
            this.sqlConnection.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // ExDeviceSettingInsertSql
            // 
            this.ExDeviceSettingInsertSql.CommandText = resources.GetString("ExDeviceSettingInsertSql.CommandText");
            this.ExDeviceSettingInsertSql.Connection = this.sqlConnection;
            this.ExDeviceSettingInsertSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@exDeviceID", System.Data.DbType.Int32, 4, "EX_DEVICE_ID"),
            new System.Data.SQLite.SQLiteParameter("@exDeviceUsed", System.Data.DbType.Boolean, 1, "EX_DEVICE_USED"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress", System.Data.DbType.String, 255, "IP_ADDRESS"),
            new System.Data.SQLite.SQLiteParameter("@portNo", System.Data.DbType.Int32, 4, "PORT_NO"),
            new System.Data.SQLite.SQLiteParameter("@exDeviceType", System.Data.DbType.Byte, 1, "EX_DEVICE_TYPE")});
            // 
            // ExDeviceSettingUpdateSql
            // 
            this.ExDeviceSettingUpdateSql.CommandText = resources.GetString("ExDeviceSettingUpdateSql.CommandText");
            this.ExDeviceSettingUpdateSql.Connection = this.sqlConnection;
            this.ExDeviceSettingUpdateSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@exDeviceID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EX_DEVICE_ID", System.Data.DataRowVersion.Original, null),
            new System.Data.SQLite.SQLiteParameter("@exDeviceUsed", System.Data.DbType.Boolean, 1, "EX_DEVICE_USED"),
            new System.Data.SQLite.SQLiteParameter("@ipAddress", System.Data.DbType.String, 255, "IP_ADDRESS"),
            new System.Data.SQLite.SQLiteParameter("@portNo", System.Data.DbType.Int32, 4, "PORT_NO"),
            new System.Data.SQLite.SQLiteParameter("@exDeviceType", System.Data.DbType.Byte, 1, "EX_DEVICE_TYPE")});
            // 
            // getExDeviceLinkageInfo
            // 
            this.getExDeviceLinkageInfo.CommandText = resources.GetString("getExDeviceLinkageInfo.CommandText");
            this.getExDeviceLinkageInfo.Connection = this.sqlConnection;
            // 
            // getExDeviceSettingInfo
            // 
            this.getExDeviceSettingInfo.CommandText = "SELECT            EX_DEVICE_ID, EX_DEVICE_USED, IP_ADDRESS,PORT_NO,EX_DEVICE_TYPE\r\nFROM              T_MEX_DEVICE_SETTING";
            this.getExDeviceSettingInfo.Connection = this.sqlConnection;
            // 
            // ExDeviceLinkageInsertSql
            // 
            this.ExDeviceLinkageInsertSql.CommandText = resources.GetString("ExDeviceLinkageInsertSql.CommandText");
            this.ExDeviceLinkageInsertSql.Connection = this.sqlConnection;
            this.ExDeviceLinkageInsertSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@linkageID", System.Data.DbType.Int32, 4, "EX_DEVICE_LINKAGE_ID"),
            new System.Data.SQLite.SQLiteParameter("@category", System.Data.DbType.Byte, 1, "FACE_MATCHING_CATEGORY"),
            new System.Data.SQLite.SQLiteParameter("@cameraID", System.Data.DbType.Int32, 4, "CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@alarmType", System.Data.DbType.Int32, 4, "ALARM_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@lightingPattern", System.Data.DbType.Byte, 1, "LIGHTING_PATTERN"),
            new System.Data.SQLite.SQLiteParameter("@buzzerPattern", System.Data.DbType.Byte, 1, "BUZZER_PATTERN"),
            new System.Data.SQLite.SQLiteParameter("@buzzerTime", System.Data.DbType.Int32, 4, "BUZZER_TIME"),
            new System.Data.SQLite.SQLiteParameter("@equipmentID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID"),
            new System.Data.SQLite.SQLiteParameter("@lightingTime", System.Data.DbType.Int32, 4, "LIGHTING_TIME"),
            new System.Data.SQLite.SQLiteParameter("@actionType", System.Data.DbType.Int32, 4, "ACTION_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@actionTargetID", System.Data.DbType.Int32, 4, "ACTION_TARGET_ID"),
            new System.Data.SQLite.SQLiteParameter("@ptzPresetNo", System.Data.DbType.Int32, 4, "PTZ_PRESET_NO"),
            new System.Data.SQLite.SQLiteParameter("@threshold1", System.Data.DbType.Single, 4, "FACE_MATCHING_THRESHOLD1"),
            new System.Data.SQLite.SQLiteParameter("@threshold2", System.Data.DbType.Single, 4, "FACE_MATCHING_THRESHOLD2"),
            new System.Data.SQLite.SQLiteParameter("@threshold3", System.Data.DbType.Single, 4, "FACE_MATCHING_THRESHOLD3"),
            new System.Data.SQLite.SQLiteParameter("@threshold4", System.Data.DbType.Single, 4, "FACE_MATCHING_THRESHOLD4"),
            new System.Data.SQLite.SQLiteParameter("@buzzerPattern1", System.Data.DbType.Byte, 1, "BUZZER_PATTERN1"),
            new System.Data.SQLite.SQLiteParameter("@buzzerPattern2", System.Data.DbType.Byte, 1, "BUZZER_PATTERN2"),
            new System.Data.SQLite.SQLiteParameter("@buzzerPattern3", System.Data.DbType.Byte, 1, "BUZZER_PATTERN3"),
            new System.Data.SQLite.SQLiteParameter("@buzzerPattern4", System.Data.DbType.Byte, 1, "BUZZER_PATTERN4"),
            new System.Data.SQLite.SQLiteParameter("@buzzerFilePath", System.Data.DbType.String, 1024, "ALARM_BUZZER_FILE_PATH"),
            new System.Data.SQLite.SQLiteParameter("@title", System.Data.DbType.String, 255, "MAIL_TITLE"),
            new System.Data.SQLite.SQLiteParameter("@message", System.Data.DbType.String, 1024, "MAIL_MESSAGE"),
            new System.Data.SQLite.SQLiteParameter("@ivmdUserDefinedId", System.Data.DbType.Int32, 4, "IVMD_USER_DEFINED_ID")});
            // 
            // ExDeviceLinkageUpdateSql
            // 
            this.ExDeviceLinkageUpdateSql.CommandText = resources.GetString("ExDeviceLinkageUpdateSql.CommandText");
            this.ExDeviceLinkageUpdateSql.Connection = this.sqlConnection;
            this.ExDeviceLinkageUpdateSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@category", System.Data.DbType.Byte, 1, "FACE_MATCHING_CATEGORY"),
            new System.Data.SQLite.SQLiteParameter("@cameraID", System.Data.DbType.Int32, 4, "CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@alarmType", System.Data.DbType.Int32, 4, "ALARM_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@lightingPattern", System.Data.DbType.Byte, 1, "LIGHTING_PATTERN"),
            new System.Data.SQLite.SQLiteParameter("@lightingTime", System.Data.DbType.Int32, 4, "LIGHTING_TIME"),
            new System.Data.SQLite.SQLiteParameter("@buzzerPattern", System.Data.DbType.Byte, 1, "BUZZER_PATTERN"),
            new System.Data.SQLite.SQLiteParameter("@buzzerTime", System.Data.DbType.Int32, 4, "BUZZER_TIME"),
            new System.Data.SQLite.SQLiteParameter("@equipmentID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID"),
            new System.Data.SQLite.SQLiteParameter("@actionType", System.Data.DbType.Int32, 4, "ACTION_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@actionTargetID", System.Data.DbType.Int32, 4, "ACTION_TARGET_ID"),
            new System.Data.SQLite.SQLiteParameter("@ptzPresetNo", System.Data.DbType.Int32, 4, "PTZ_PRESET_NO"),
            new System.Data.SQLite.SQLiteParameter("@threshold1", System.Data.DbType.Single, 4, "FACE_MATCHING_THRESHOLD1"),
            new System.Data.SQLite.SQLiteParameter("@threshold2", System.Data.DbType.Single, 4, "FACE_MATCHING_THRESHOLD2"),
            new System.Data.SQLite.SQLiteParameter("@threshold3", System.Data.DbType.Single, 4, "FACE_MATCHING_THRESHOLD3"),
            new System.Data.SQLite.SQLiteParameter("@threshold4", System.Data.DbType.Single, 4, "FACE_MATCHING_THRESHOLD4"),
            new System.Data.SQLite.SQLiteParameter("@buzzerPattern1", System.Data.DbType.Byte, 1, "BUZZER_PATTERN1"),
            new System.Data.SQLite.SQLiteParameter("@buzzerPattern2", System.Data.DbType.Byte, 1, "BUZZER_PATTERN2"),
            new System.Data.SQLite.SQLiteParameter("@buzzerPattern3", System.Data.DbType.Byte, 1, "BUZZER_PATTERN3"),
            new System.Data.SQLite.SQLiteParameter("@buzzerPattern4", System.Data.DbType.Byte, 1, "BUZZER_PATTERN4"),
            new System.Data.SQLite.SQLiteParameter("@buzzerFilePath", System.Data.DbType.String, 1024, "ALARM_BUZZER_FILE_PATH"),
            new System.Data.SQLite.SQLiteParameter("@title", System.Data.DbType.String, 255, "MAIL_TITLE"),
            new System.Data.SQLite.SQLiteParameter("@message", System.Data.DbType.String, 1024, "MAIL_MESSAGE"),
            new System.Data.SQLite.SQLiteParameter("@linkageID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EX_DEVICE_LINKAGE_ID", System.Data.DataRowVersion.Original, null),
            new System.Data.SQLite.SQLiteParameter("@ivmdUserDefinedId", System.Data.DbType.Int32, 4, "IVMD_USER_DEFINED_ID")});
            // 
            // ExDeviceLinkageDeleteSql
            // 
            this.ExDeviceLinkageDeleteSql.CommandText = "SELECT            EX_DEVICE_LINKAGE_ID\r\nFROM              T_MEX_DEVICE_LINKAGE";
            this.ExDeviceLinkageDeleteSql.Connection = this.sqlConnection;
            // 
            // GetExDeviceIDSqlFromEqID
            // 
            this.GetExDeviceIDSqlFromEqID.CommandText = "SELECT            EX_DEVICE_LINKAGE_ID\r\nFROM              T_MEX_DEVICE_LINKAGE\r\nWHERE             (EQUIPMENT_ID = @equipmentID)";
            this.GetExDeviceIDSqlFromEqID.Connection = this.sqlConnection;
            this.GetExDeviceIDSqlFromEqID.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@equipmentID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID")});
            // 
            // GetExDeviceIDSqlFromCtgID
            // 
            this.GetExDeviceIDSqlFromCtgID.CommandText = "SELECT            EX_DEVICE_LINKAGE_ID\r\nFROM              T_MEX_DEVICE_LINKAGE\r\nWHERE             (FACE_MATCHING_CATEGORY = @categoryID)";
            this.GetExDeviceIDSqlFromCtgID.Connection = this.sqlConnection;
            this.GetExDeviceIDSqlFromCtgID.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@categoryID", System.Data.DbType.Byte, 1, "FACE_MATCHING_CATEGORY")});
            // 
            // GetMailLinkage
            // 
            this.GetMailLinkage.CommandText = "SELECT            MAIL_LINKAGE_ID, EX_DEVICE_LINKAGE_ID, MAIL_ID\r\nFROM              T_MMAIL_LINKAGE\r\nORDER BY          MAIL_LINKAGE_ID";
            this.GetMailLinkage.Connection = this.sqlConnection;
            // 
            // AddMailLinkage
            // 
            this.AddMailLinkage.CommandText = "INSERT INTO  T_MMAIL_LINKAGE\r\n                        (MAIL_LINKAGE_ID, EX_DEVICE_LINKAGE_ID, MAIL_ID)\r\nVALUES          (@mailLinkageID,@exdLinkageID,@mailID)";
            this.AddMailLinkage.Connection = this.sqlConnection;
            this.AddMailLinkage.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@mailLinkageID", System.Data.DbType.Int32, 4, "MAIL_LINKAGE_ID"),
            new System.Data.SQLite.SQLiteParameter("@exdLinkageID", System.Data.DbType.Int32, 4, "EX_DEVICE_LINKAGE_ID"),
            new System.Data.SQLite.SQLiteParameter("@mailID", System.Data.DbType.Int32, 4, "MAIL_ID")});
            // 
            // DeleteMailLinkage
            // 
            this.DeleteMailLinkage.CommandText = "SELECT            EX_DEVICE_LINKAGE_ID\r\nFROM              T_MMAIL_LINKAGE";
            this.DeleteMailLinkage.Connection = this.sqlConnection;
            // 
            // GetMailLinkageFromEXD_ID
            // 
            this.GetMailLinkageFromEXD_ID.CommandText = "SELECT            MAIL_LINKAGE_ID, MAIL_ID\r\nFROM              T_MMAIL_LINKAGE\r\nWHERE             (EX_DEVICE_LINKAGE_ID = @exdLinkageID)";
            this.GetMailLinkageFromEXD_ID.Connection = this.sqlConnection;
            this.GetMailLinkageFromEXD_ID.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@exdLinkageID", System.Data.DbType.Int32, 4, "EX_DEVICE_LINKAGE_ID")});
            // 
            // DeleteLinkageCam
            // 
            this.DeleteLinkageCam.CommandText = "SELECT            EX_DEVICE_LINKAGE_ID\r\nFROM              T_MLINKAGE_CAMERA";
            this.DeleteLinkageCam.Connection = this.sqlConnection;
            // 
            // AddLinkageCam
            // 
            this.AddLinkageCam.CommandText = "INSERT INTO  T_MLINKAGE_CAMERA\r\n                        (LINKAGE_CAM_ID, EX_DEVICE_LINKAGE_ID, EQUIPMENT_ID, CAMERA_ID, GUID)\r\nVALUES          (@linkageCamID,@exdLinkageID,@eqID,@camID,@guid)";
            this.AddLinkageCam.Connection = this.sqlConnection;
            this.AddLinkageCam.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@linkageCamID", System.Data.DbType.Int32, 4, "LINKAGE_CAM_ID"),
            new System.Data.SQLite.SQLiteParameter("@exdLinkageID", System.Data.DbType.Int32, 4, "EX_DEVICE_LINKAGE_ID"),
            new System.Data.SQLite.SQLiteParameter("@eqID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID"),
            new System.Data.SQLite.SQLiteParameter("@camID", System.Data.DbType.Int32, 4, "CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@guid", System.Data.DbType.String, 255, "GUID")});
            // 
            // GetLinkageCamFromEXD_ID
            // 
            this.GetLinkageCamFromEXD_ID.CommandText = "SELECT            LINKAGE_CAM_ID, EQUIPMENT_ID, CAMERA_ID, GUID\r\nFROM              T_MLINKAGE_CAMERA\r\nWHERE             (EX_DEVICE_LINKAGE_ID = @exdLinkageID)";
            this.GetLinkageCamFromEXD_ID.Connection = this.sqlConnection;
            this.GetLinkageCamFromEXD_ID.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@exdLinkageID", System.Data.DbType.Int32, 4, "EX_DEVICE_LINKAGE_ID")});
            // 
            // GetLinkageCam
            // 
            this.GetLinkageCam.CommandText = "SELECT            LINKAGE_CAM_ID, EX_DEVICE_LINKAGE_ID, EQUIPMENT_ID, CAMERA_ID\r\nFROM              T_MLINKAGE_CAMERA\r\nORDER BY          LINKAGE_CAM_ID";
            this.GetLinkageCam.Connection = this.sqlConnection;

        }

        #endregion
    }
}
