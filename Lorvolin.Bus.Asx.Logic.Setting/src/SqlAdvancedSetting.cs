/*
 * Loads and saves three kinds of settings in SQLite tables: per-camera advanced settings,
 * per-equipment schedule settings and per-equipment time-sync settings. Each kind has a prepared
 * SELECT, INSERT and UPDATE command that InitializeComponent builds once. A caller first sets
 * CameraID or EquipmentID, and for writes also the matching model property, then calls a Get, Add
 * or Update method with an SQLiteDBConnection. Get methods copy a fetched row into the model
 * field, and Add/Update methods copy the model field into the command parameters and execute the
 * command. The ID and model fields are the only state shared between property access and these
 * calls, so they must be set before the method that reads them; each write that returns normally
 * resets DataConfirmation to 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// Each instance owns its own nine command objects. Parameter values written by one call stay
    /// in a command until the next call on that command overwrites them, so a later call must set
    /// every value it needs rather than rely on earlier ones.
    /// </summary>
    public class SqlAdvancedSetting : System.ComponentModel.Component
    {
        /// <summary>
        /// カメラID.
        /// </summary>
        private int _camID;

        /// <summary>
        /// 詳細設定（カメラ）.
        /// </summary>
        private AdvancedSettingDataModel _adv;

        /// <summary>
        /// 装置ID.
        /// </summary>
        private int _eqID;

        /// <summary>
        /// スケジュール設定.
        /// </summary>
        private ScheduleDataModel _sche;

        /// <summary>
        /// Time-sync model shared by the three time-sync methods. GetTimeSyncSettingExecTrans
        /// clears it before querying, unlike the other two models, so after a failed lookup it is
        /// null rather than stale.
        /// </summary>
        private TimeSyncSettingDataModel _timeSync;

        /// <summary>
        /// データ確認.
        /// </summary>
        private int _dataConfirmation;

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public SqlAdvancedSetting()
        {
            // Builds the connection object and all nine commands with their SQL text and named
            // parameter collections. Every method below indexes those parameters by name, so this
            // must run before any of them.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="container">コンテナ.</param>
        public SqlAdvancedSetting(IContainer container)
        {
            // Adding this component to the container lets the container dispose it, and through
            // Dispose its commands, when the container itself is disposed. Registration happens
            // before InitializeComponent, so the component is already sited while its commands are
            // being built.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// カメラIDプロパティ.
        /// </summary>
        public int CameraID
        {
            // Key for all advanced-setting calls, bound as @OFFLINE_CAMERA_ID. It is a plain field
            // with no range check, so any int, including 0 or a negative value, is passed to the
            // database unchanged.
            set { _camID = value; }
            get { return _camID; }
        }

        /// <summary>
        /// 詳細設定カメラプロパティ    .
        /// </summary>
        public AdvancedSettingDataModel AdvancedSetting
        {
            // Replaced by GetAdvancedSettingExecTrans only when a row is found. Add and Update
            // read every member of this object, so it must be non-null before either is called.
            set { _adv = value; }
            get { return _adv; }
        }

        /// <summary>
        /// 装置IDプロパティ.
        /// </summary>
        public int EquipmentID
        {
            // Key for the schedule and time-sync calls, bound as @OFFLINE_EQUIPMENT_ID. Like
            // CameraID it is stored as given, without validation.
            set { _eqID = value; }
            get { return _eqID; }
        }

        /// <summary>
        /// スケジュール設定プロパティ.
        /// </summary>
        public ScheduleDataModel ScheduleSetting
        {
            // Add and Update read RecordingDay keys 1 to 7 and list indexes 0 to 2 of both range
            // lists. A model built by a caller rather than by the getter must have all seven keys
            // and at least three entries in each list.
            set { _sche = value; }
            get { return _sche; }
        }

        /// <summary>
        /// 時刻同期設定プロパティ.
        /// </summary>
        public TimeSyncSettingDataModel TimeSyncSetting
        {
            // Must be non-null before AddTimeSyncSettingInfo or UpdateTimeSyncSettingInfo, which
            // read its members directly. After a getter call that finds no row it holds null.
            set { _timeSync = value; }
            get { return _timeSync; }
        }

        /// <summary>
        /// データ確認プロパティ.
        /// </summary>
        public int DataConfirmation
        {
            // Every Add and Update method sets this back to 0 after its command runs. Apart from
            // this setter, nothing else in this class changes it.
            set { _dataConfirmation = value; }
            get { return _dataConfirmation; }
        }

        /// <summary>
        /// 詳細設定（カメラ）情報の取得 .
        /// </summary>
        /// <param name="dbConnect">DBコネクト.</param>
        public void GetAdvancedSettingExecTrans(SQLiteDBConnection dbConnect)
        {
            // Binds the camera ID, runs the SELECT and builds a fresh AdvancedSettingDataModel
            // from each row read. The result is left in _adv rather than returned, so callers read
            // it through AdvancedSetting afterwards.
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SqlExDeviceSetting.GetExDeviceSettingExecTrans()");
            // The null check comes before any parameter is touched. A null connection therefore
            // leaves both the command and _adv unchanged.
            if (dbConnect == null) throw new System.ArgumentNullException("dbConnect");

            // Declared outside the try block so the finally block can reach it. If ExecQuery
            // throws before assigning it, it stays null and the close is skipped.
            SQLiteDataReader dr = null;

            try
            {
                // This value stays on the shared command after the call. The next call to this
                // method overwrites it.
                AdvancedSettingGetInfo.Parameters["@OFFLINE_CAMERA_ID"].Value = _camID;
                dr = dbConnect.ExecQuery(AdvancedSettingGetInfo, 0, 1000);
                // When no row matches, the loop never runs and _adv keeps whatever it held before.
                // A caller cannot tell a failed lookup from a successful one by looking at
                // AdvancedSetting alone.
                if (dr.HasRows)
                {
                    // If several rows share the camera ID, each one replaces _adv in turn. The
                    // last row read is the one kept.
                    while (dr.Read())
                    {
                        // Convert.ToInt32 and Convert.ToBoolean throw InvalidCastException on a
                        // NULL column (DBNull), while ToString on DBNull yields an empty string.
                        // NULL text columns become "", but a NULL numeric or flag column aborts
                        // the read and leaves _adv unchanged. Flags stored as integers convert as
                        // nonzero to true, for example IS_OFFLINE 1 gives true and 0 gives false.
                        _adv = new AdvancedSettingDataModel
                        {
                            IsOffline = Convert.ToBoolean(dr["IS_OFFLINE"]),
                            CameraTitle = dr["CAMERA_TITLE"].ToString(),
                            RecorderCameraTitle = dr["RECORDER_CAMERA_TITLE"].ToString(),
                            Resolution = Convert.ToInt32(dr["RESOLUTION"]),
                            Rate = Convert.ToInt32(dr["RATE"]),
                            ImageQuality = Convert.ToInt32(dr["IMAGE_QUALITY"]),
                            AudioRecording = Convert.ToInt32(dr["AUDIO_RECORDING"]),
                            LinkedCamera = Convert.ToInt32(dr["LINKED_CAMERA_ID"]),
                            MotionSensingAlarm = Convert.ToInt32(dr["MOTION_SENSING_ALARM"]),
                            OsdNameDisp = Convert.ToInt32(dr["OSD_NAME_DISP"]),
                            OsdName = dr["OSD_NAME"].ToString(),
                            TimeDisp = Convert.ToInt32(dr["TIME_DISP"]),
                            OsdNameDispPos = Convert.ToInt32(dr["OSD_NAME_DISP_POS"]),
                            Stream1Resolution = Convert.ToInt32(dr["STREAM1_RESOLUTION"]),
                            StreamingMode1 = Convert.ToInt32(dr["STREAMING_MODE1"]),
                            Stream1MaxBitRate = Convert.ToInt32(dr["STREAM1_MAX_BIT_RATE"]),
                            Stream1ControlPeriod = Convert.ToInt32(dr["STREAM1_CONTROL_PERIOD"]),
                            Stream1ClientMaxBitRate = Convert.ToInt32(dr["STREAM1_CLIENT_MAX_BIT_RATE"]),
                            Stream1ClientMinBitRate = Convert.ToInt32(dr["STREAM1_CLIENT_MIN_BIT_RATE"]),
                            Stream2Resolution = Convert.ToInt32(dr["STREAM2_RESOLUTION"]),
                            StreamingMode2 = Convert.ToInt32(dr["STREAMING_MODE2"]),
                            Stream2MaxBitRate = Convert.ToInt32(dr["STREAM2_MAX_BIT_RATE"]),
                            Stream2ControlPeriod = Convert.ToInt32(dr["STREAM2_CONTROL_PERIOD"]),
                            Stream2ClientMaxBitRate = Convert.ToInt32(dr["STREAM2_CLIENT_MAX_BIT_RATE"]),
                            Stream2ClientMinBitRate = Convert.ToInt32(dr["STREAM2_CLIENT_MIN_BIT_RATE"]),
                            Stream3Resolution = Convert.ToInt32(dr["STREAM3_RESOLUTION"]),
                            StreamingMode3 = Convert.ToInt32(dr["STREAMING_MODE3"]),
                            Stream3MaxBitRate = Convert.ToInt32(dr["STREAM3_MAX_BIT_RATE"]),
                            Stream3ControlPeriod = Convert.ToInt32(dr["STREAM3_CONTROL_PERIOD"]),
                            Stream3ClientMaxBitRate = Convert.ToInt32(dr["STREAM3_CLIENT_MAX_BIT_RATE"]),
                            Stream3ClientMinBitRate = Convert.ToInt32(dr["STREAM3_CLIENT_MIN_BIT_RATE"]),
                            Stream4Resolution = Convert.ToInt32(dr["STREAM4_RESOLUTION"]),
                            StreamingMode4 = Convert.ToInt32(dr["STREAMING_MODE4"]),
                            Stream4MaxBitRate = Convert.ToInt32(dr["STREAM4_MAX_BIT_RATE"]),
                            Stream4ControlPeriod = Convert.ToInt32(dr["STREAM4_CONTROL_PERIOD"]),
                            Stream4ClientMaxBitRate = Convert.ToInt32(dr["STREAM4_CLIENT_MAX_BIT_RATE"]),
                            Stream4ClientMinBitRate = Convert.ToInt32(dr["STREAM4_CLIENT_MIN_BIT_RATE"]),
                            RefreshInterval = Convert.ToInt32(dr["REFRESH_INTERVAL"]),
                            InstallationMethod = Convert.ToInt32(dr["INSTALLATION_METHOD"]),
                            PanTiltFlip = Convert.ToInt32(dr["PAN_TILT_FLIP"]),
                            SuperDynamic_WideDynamic = Convert.ToInt32(dr["SUPER_DYNAMIC_WIDE_DYNAMIC"]),
                            DarkCorrection = Convert.ToInt32(dr["DARK_CORRECTION"]),
                            LumpDisp = Convert.ToInt32(dr["LUMP_DISP"]),
                            BackLightCorrection = Convert.ToInt32(dr["BACK_LIGHT_CORRECTION"]),
                            AmountOfLightControl = Convert.ToInt32(dr["AMOUNT_OF_LIGHT_CONTROL"]),
                            AutoSlowShutter = Convert.ToInt32(dr["AUTO_SLOW_SHUTTER"]),
                            SwitchingBlackAndWhite = Convert.ToInt32(dr["SWITCHING_BLACK_AND_WHITE"]),
                            VmdAlarm = Convert.ToInt32(dr["VMD_ALARM"]),
                            VmdSensitivity = Convert.ToInt32(dr["VMD_SENSITIVITY"]),
                            MicSensitivity = Convert.ToInt32(dr["MIC_SENSITIVITY"]),
                            ImageRotation = Convert.ToInt32(dr["IMAGE_ROTATION"]),
                            SmartCoding = Convert.ToInt32(dr["SMART_CODING"]),
                            OsdName2 = dr["OSD_NAME2"].ToString(),
                        };

                    }
                }
            }
            finally
            {
                // Runs on both the success and the exception path. Closing the reader releases it
                // before the next command runs on the same connection.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// 詳細設定（カメラ）情報の追加.
        /// </summary>
        /// <param name="dbConnect">データベース接続.</param>
        public void AddAdvancedSettingInfo(SQLiteDBConnection dbConnect)
        {
            // Copies the camera ID and every member of _adv into the INSERT parameters, runs the
            // command, then clears DataConfirmation. The caller must have set AdvancedSetting
            // first.
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SqlExDeviceSetting.AddExDeviceSettingInfo()");
            // The null check precedes all parameter writes, so a null connection leaves the
            // command's previous values untouched.
            if (dbConnect == null) throw new System.ArgumentNullException("dbConnect");

            // Parameters are looked up by name, so these assignments need not follow the column
            // order in the SQL. A name that is absent from the collection built in
            // InitializeComponent throws at the assignment.
            AdvancedSettingInsertSql.Parameters["@OFFLINE_CAMERA_ID"].Value = _camID;
            // The bool is passed as it is. GetAdvancedSettingExecTrans turns the stored value back
            // into a bool with Convert.ToBoolean.
            AdvancedSettingInsertSql.Parameters["@IS_OFFLINE"].Value = _adv.IsOffline;
            AdvancedSettingInsertSql.Parameters["@CAMERA_TITLE"].Value = _adv.CameraTitle;
            AdvancedSettingInsertSql.Parameters["@RECORDER_CAMERA_TITLE"].Value = _adv.RecorderCameraTitle;
            AdvancedSettingInsertSql.Parameters["@RESOLUTION"].Value = _adv.Resolution;
            AdvancedSettingInsertSql.Parameters["@RATE"].Value = _adv.Rate;
            AdvancedSettingInsertSql.Parameters["@IMAGE_QUALITY"].Value = _adv.ImageQuality;
            AdvancedSettingInsertSql.Parameters["@AUDIO_RECORDING"].Value = _adv.AudioRecording;
            AdvancedSettingInsertSql.Parameters["@LINKED_CAMERA_ID"].Value = _adv.LinkedCamera;
            AdvancedSettingInsertSql.Parameters["@MOTION_SENSING_ALARM"].Value = _adv.MotionSensingAlarm;
            AdvancedSettingInsertSql.Parameters["@OSD_NAME_DISP"].Value = _adv.OsdNameDisp;
            // Text values go in as they are, and no length is checked here. Null strings are
            // passed straight to the parameter.
            AdvancedSettingInsertSql.Parameters["@OSD_NAME"].Value = _adv.OsdName;
            AdvancedSettingInsertSql.Parameters["@TIME_DISP"].Value = _adv.TimeDisp;
            AdvancedSettingInsertSql.Parameters["@OSD_NAME_DISP_POS"].Value = _adv.OsdNameDispPos;
            AdvancedSettingInsertSql.Parameters["@STREAM1_RESOLUTION"].Value = _adv.Stream1Resolution;
            AdvancedSettingInsertSql.Parameters["@STREAMING_MODE1"].Value = _adv.StreamingMode1;
            AdvancedSettingInsertSql.Parameters["@STREAM1_MAX_BIT_RATE"].Value = _adv.Stream1MaxBitRate;
            AdvancedSettingInsertSql.Parameters["@STREAM1_CONTROL_PERIOD"].Value = _adv.Stream1ControlPeriod;
            AdvancedSettingInsertSql.Parameters["@STREAM1_CLIENT_MAX_BIT_RATE"].Value = _adv.Stream1ClientMaxBitRate;
            AdvancedSettingInsertSql.Parameters["@STREAM1_CLIENT_MIN_BIT_RATE"].Value = _adv.Stream1ClientMinBitRate;
            AdvancedSettingInsertSql.Parameters["@STREAM2_RESOLUTION"].Value = _adv.Stream2Resolution;
            AdvancedSettingInsertSql.Parameters["@STREAMING_MODE2"].Value = _adv.StreamingMode2;
            AdvancedSettingInsertSql.Parameters["@STREAM2_MAX_BIT_RATE"].Value = _adv.Stream2MaxBitRate;
            AdvancedSettingInsertSql.Parameters["@STREAM2_CONTROL_PERIOD"].Value = _adv.Stream2ControlPeriod;
            AdvancedSettingInsertSql.Parameters["@STREAM2_CLIENT_MAX_BIT_RATE"].Value = _adv.Stream2ClientMaxBitRate;
            AdvancedSettingInsertSql.Parameters["@STREAM2_CLIENT_MIN_BIT_RATE"].Value = _adv.Stream2ClientMinBitRate;
            AdvancedSettingInsertSql.Parameters["@STREAM3_RESOLUTION"].Value = _adv.Stream3Resolution;
            AdvancedSettingInsertSql.Parameters["@STREAMING_MODE3"].Value = _adv.StreamingMode3;
            AdvancedSettingInsertSql.Parameters["@STREAM3_MAX_BIT_RATE"].Value = _adv.Stream3MaxBitRate;
            AdvancedSettingInsertSql.Parameters["@STREAM3_CONTROL_PERIOD"].Value = _adv.Stream3ControlPeriod;
            AdvancedSettingInsertSql.Parameters["@STREAM3_CLIENT_MAX_BIT_RATE"].Value = _adv.Stream3ClientMaxBitRate;
            AdvancedSettingInsertSql.Parameters["@STREAM3_CLIENT_MIN_BIT_RATE"].Value = _adv.Stream3ClientMinBitRate;
            AdvancedSettingInsertSql.Parameters["@STREAM4_RESOLUTION"].Value = _adv.Stream4Resolution;
            AdvancedSettingInsertSql.Parameters["@STREAMING_MODE4"].Value = _adv.StreamingMode4;
            AdvancedSettingInsertSql.Parameters["@STREAM4_MAX_BIT_RATE"].Value = _adv.Stream4MaxBitRate;
            AdvancedSettingInsertSql.Parameters["@STREAM4_CONTROL_PERIOD"].Value = _adv.Stream4ControlPeriod;
            AdvancedSettingInsertSql.Parameters["@STREAM4_CLIENT_MAX_BIT_RATE"].Value = _adv.Stream4ClientMaxBitRate;
            AdvancedSettingInsertSql.Parameters["@STREAM4_CLIENT_MIN_BIT_RATE"].Value = _adv.Stream4ClientMinBitRate;
            AdvancedSettingInsertSql.Parameters["@REFRESH_INTERVAL"].Value = _adv.RefreshInterval;
            AdvancedSettingInsertSql.Parameters["@INSTALLATION_METHOD"].Value = _adv.InstallationMethod;
            AdvancedSettingInsertSql.Parameters["@PAN_TILT_FLIP"].Value = _adv.PanTiltFlip;
            AdvancedSettingInsertSql.Parameters["@SUPER_DYNAMIC_WIDE_DYNAMIC"].Value = _adv.SuperDynamic_WideDynamic;
            AdvancedSettingInsertSql.Parameters["@DARK_CORRECTION"].Value = _adv.DarkCorrection;
            AdvancedSettingInsertSql.Parameters["@LUMP_DISP"].Value = _adv.LumpDisp;
            AdvancedSettingInsertSql.Parameters["@BACK_LIGHT_CORRECTION"].Value = _adv.BackLightCorrection;
            AdvancedSettingInsertSql.Parameters["@AMOUNT_OF_LIGHT_CONTROL"].Value = _adv.AmountOfLightControl;
            AdvancedSettingInsertSql.Parameters["@AUTO_SLOW_SHUTTER"].Value = _adv.AutoSlowShutter;
            AdvancedSettingInsertSql.Parameters["@SWITCHING_BLACK_AND_WHITE"].Value = _adv.SwitchingBlackAndWhite;
            AdvancedSettingInsertSql.Parameters["@VMD_ALARM"].Value = _adv.VmdAlarm;
            AdvancedSettingInsertSql.Parameters["@VMD_SENSITIVITY"].Value = _adv.VmdSensitivity;
            AdvancedSettingInsertSql.Parameters["@MIC_SENSITIVITY"].Value = _adv.MicSensitivity;
            AdvancedSettingInsertSql.Parameters["@IMAGE_ROTATION"].Value = _adv.ImageRotation;
            AdvancedSettingInsertSql.Parameters["@SMART_CODING"].Value = _adv.SmartCoding;
            AdvancedSettingInsertSql.Parameters["@OSD_NAME2"].Value = _adv.OsdName2;

            // The value ExecCommand may return is not read. Whether a second row with the same
            // camera ID is accepted depends on the table definition, not on this code.
            dbConnect.ExecCommand(AdvancedSettingInsertSql, 0, 1000);

            // Reached only when ExecCommand returns without throwing. A failed insert therefore
            // leaves DataConfirmation as it was.
            _dataConfirmation = 0;
        }

        /// <summary>
        /// 詳細設定（カメラ）情報の更新.
        /// </summary>
        /// <param name="dbConnect">DBコネクト.</param>
        public void UpdateAdvancedSettingInfo(SQLiteDBConnection dbConnect)
        {
            // Same field-to-parameter mapping as AddAdvancedSettingInfo. The difference is that it
            // writes an UPDATE keyed on OFFLINE_CAMERA_ID instead of inserting a new row.
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SqlExDeviceSetting.UpdateExDeviceSettingInfo()");
            if (dbConnect == null) throw new System.ArgumentNullException("dbConnect");

            // The camera ID appears only in the WHERE clause, not in the SET list. This call
            // therefore selects the row by its ID but can never change the ID.
            AdvancedSettingUpdateSql.Parameters["@OFFLINE_CAMERA_ID"].Value = _camID;
            AdvancedSettingUpdateSql.Parameters["@IS_OFFLINE"].Value = _adv.IsOffline;
            AdvancedSettingUpdateSql.Parameters["@CAMERA_TITLE"].Value = _adv.CameraTitle;
            AdvancedSettingUpdateSql.Parameters["@RECORDER_CAMERA_TITLE"].Value = _adv.RecorderCameraTitle;
            AdvancedSettingUpdateSql.Parameters["@RESOLUTION"].Value = _adv.Resolution;
            AdvancedSettingUpdateSql.Parameters["@RATE"].Value = _adv.Rate;
            AdvancedSettingUpdateSql.Parameters["@IMAGE_QUALITY"].Value = _adv.ImageQuality;
            AdvancedSettingUpdateSql.Parameters["@AUDIO_RECORDING"].Value = _adv.AudioRecording;
            AdvancedSettingUpdateSql.Parameters["@LINKED_CAMERA_ID"].Value = _adv.LinkedCamera;
            AdvancedSettingUpdateSql.Parameters["@MOTION_SENSING_ALARM"].Value = _adv.MotionSensingAlarm;
            AdvancedSettingUpdateSql.Parameters["@OSD_NAME_DISP"].Value = _adv.OsdNameDisp;
            AdvancedSettingUpdateSql.Parameters["@OSD_NAME"].Value = _adv.OsdName;
            AdvancedSettingUpdateSql.Parameters["@TIME_DISP"].Value = _adv.TimeDisp;
            AdvancedSettingUpdateSql.Parameters["@OSD_NAME_DISP_POS"].Value = _adv.OsdNameDispPos;
            AdvancedSettingUpdateSql.Parameters["@STREAM1_RESOLUTION"].Value = _adv.Stream1Resolution;
            AdvancedSettingUpdateSql.Parameters["@STREAMING_MODE1"].Value = _adv.StreamingMode1;
            AdvancedSettingUpdateSql.Parameters["@STREAM1_MAX_BIT_RATE"].Value = _adv.Stream1MaxBitRate;
            AdvancedSettingUpdateSql.Parameters["@STREAM1_CONTROL_PERIOD"].Value = _adv.Stream1ControlPeriod;
            AdvancedSettingUpdateSql.Parameters["@STREAM1_CLIENT_MAX_BIT_RATE"].Value = _adv.Stream1ClientMaxBitRate;
            AdvancedSettingUpdateSql.Parameters["@STREAM1_CLIENT_MIN_BIT_RATE"].Value = _adv.Stream1ClientMinBitRate;
            AdvancedSettingUpdateSql.Parameters["@STREAM2_RESOLUTION"].Value = _adv.Stream2Resolution;
            AdvancedSettingUpdateSql.Parameters["@STREAMING_MODE2"].Value = _adv.StreamingMode2;
            AdvancedSettingUpdateSql.Parameters["@STREAM2_MAX_BIT_RATE"].Value = _adv.Stream2MaxBitRate;
            AdvancedSettingUpdateSql.Parameters["@STREAM2_CONTROL_PERIOD"].Value = _adv.Stream2ControlPeriod;
            AdvancedSettingUpdateSql.Parameters["@STREAM2_CLIENT_MAX_BIT_RATE"].Value = _adv.Stream2ClientMaxBitRate;
            AdvancedSettingUpdateSql.Parameters["@STREAM2_CLIENT_MIN_BIT_RATE"].Value = _adv.Stream2ClientMinBitRate;
            AdvancedSettingUpdateSql.Parameters["@STREAM3_RESOLUTION"].Value = _adv.Stream3Resolution;
            AdvancedSettingUpdateSql.Parameters["@STREAMING_MODE3"].Value = _adv.StreamingMode3;
            AdvancedSettingUpdateSql.Parameters["@STREAM3_MAX_BIT_RATE"].Value = _adv.Stream3MaxBitRate;
            AdvancedSettingUpdateSql.Parameters["@STREAM3_CONTROL_PERIOD"].Value = _adv.Stream3ControlPeriod;
            AdvancedSettingUpdateSql.Parameters["@STREAM3_CLIENT_MAX_BIT_RATE"].Value = _adv.Stream3ClientMaxBitRate;
            AdvancedSettingUpdateSql.Parameters["@STREAM3_CLIENT_MIN_BIT_RATE"].Value = _adv.Stream3ClientMinBitRate;
            AdvancedSettingUpdateSql.Parameters["@STREAM4_RESOLUTION"].Value = _adv.Stream4Resolution;
            AdvancedSettingUpdateSql.Parameters["@STREAMING_MODE4"].Value = _adv.StreamingMode4;
            AdvancedSettingUpdateSql.Parameters["@STREAM4_MAX_BIT_RATE"].Value = _adv.Stream4MaxBitRate;
            AdvancedSettingUpdateSql.Parameters["@STREAM4_CONTROL_PERIOD"].Value = _adv.Stream4ControlPeriod;
            AdvancedSettingUpdateSql.Parameters["@STREAM4_CLIENT_MAX_BIT_RATE"].Value = _adv.Stream4ClientMaxBitRate;
            AdvancedSettingUpdateSql.Parameters["@STREAM4_CLIENT_MIN_BIT_RATE"].Value = _adv.Stream4ClientMinBitRate;
            AdvancedSettingUpdateSql.Parameters["@REFRESH_INTERVAL"].Value = _adv.RefreshInterval;
            AdvancedSettingUpdateSql.Parameters["@INSTALLATION_METHOD"].Value = _adv.InstallationMethod;
            AdvancedSettingUpdateSql.Parameters["@PAN_TILT_FLIP"].Value = _adv.PanTiltFlip;
            AdvancedSettingUpdateSql.Parameters["@SUPER_DYNAMIC_WIDE_DYNAMIC"].Value = _adv.SuperDynamic_WideDynamic;
            AdvancedSettingUpdateSql.Parameters["@DARK_CORRECTION"].Value = _adv.DarkCorrection;
            AdvancedSettingUpdateSql.Parameters["@LUMP_DISP"].Value = _adv.LumpDisp;
            AdvancedSettingUpdateSql.Parameters["@BACK_LIGHT_CORRECTION"].Value = _adv.BackLightCorrection;
            AdvancedSettingUpdateSql.Parameters["@AMOUNT_OF_LIGHT_CONTROL"].Value = _adv.AmountOfLightControl;
            AdvancedSettingUpdateSql.Parameters["@AUTO_SLOW_SHUTTER"].Value = _adv.AutoSlowShutter;
            AdvancedSettingUpdateSql.Parameters["@SWITCHING_BLACK_AND_WHITE"].Value = _adv.SwitchingBlackAndWhite;
            AdvancedSettingUpdateSql.Parameters["@VMD_ALARM"].Value = _adv.VmdAlarm;
            AdvancedSettingUpdateSql.Parameters["@VMD_SENSITIVITY"].Value = _adv.VmdSensitivity;
            AdvancedSettingUpdateSql.Parameters["@MIC_SENSITIVITY"].Value = _adv.MicSensitivity;
            AdvancedSettingUpdateSql.Parameters["@IMAGE_ROTATION"].Value = _adv.ImageRotation;
            AdvancedSettingUpdateSql.Parameters["@SMART_CODING"].Value = _adv.SmartCoding;
            AdvancedSettingUpdateSql.Parameters["@OSD_NAME2"].Value = _adv.OsdName2;

            // If no row has this camera ID, the UPDATE changes nothing. No error arises here,
            // because the affected-row count is not read.
            dbConnect.ExecCommand(AdvancedSettingUpdateSql, 0, 1000);

            // Reset only after ExecCommand returns. This happens even when the UPDATE matched no
            // row.
            _dataConfirmation = 0;
        }

        /// <summary>
        /// スケジュール設定情報の取得.
        /// </summary>
        /// <param name="dbConnect">DBコネクト.</param>
        public void GetScheduleSettingExecTrans(SQLiteDBConnection dbConnect)
        {
            // Binds the equipment ID, runs the SELECT and builds a ScheduleDataModel from each
            // row. The model always has three schedule ranges, three event ranges and seven day
            // flags.
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SqlExDeviceSetting.GetExDeviceSettingExecTrans()");
            if (dbConnect == null) throw new System.ArgumentNullException("dbConnect");

            SQLiteDataReader dr = null;

            try
            {
                // Shares the key field with the time-sync methods. Loading one does not change the
                // ID used by the other.
                ScheduleSettingGetInfo.Parameters["@OFFLINE_EQUIPMENT_ID"].Value = _eqID;
                // The reader is assigned before the row check so the finally block can close it
                // even if HasRows or Read throws.
                dr = dbConnect.ExecQuery(ScheduleSettingGetInfo, 0, 1000);
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Each row builds a new model with a new dictionary, so the
                        // RecordingDay.Add calls below never meet duplicate keys, even when
                        // several rows match. The last row read wins. When no row matches, _sche
                        // keeps its previous value.
                        _sche = new ScheduleDataModel()
                        {
                            RecordingDay = new Dictionary<Int32, Boolean>(),
                            ScheduleRecordRange = new List<TimeRangeDataModel>()
                                {
                                    new TimeRangeDataModel()
                                    {
                                        // List index i is filled from the columns numbered i+1:
                                        // index 0 holds RANGE_1 and index 2 holds RANGE_3. Add and
                                        // Update rely on the same mapping. Hours and minutes are
                                        // stored separately, so 08:30 to 17:45 becomes start hour
                                        // 8, start minute 30, end hour 17, end minute 45. Neither
                                        // value is range-checked.
                                        StTime = new TimeData(){
                                            Hour = Convert.ToInt32(dr["SCHEDULE_RECORD_RANGE_1_START_HOUR"]),
                                            Minute = Convert.ToInt32(dr["SCHEDULE_RECORD_RANGE_1_START_MIN"])},
                                        EdTime = new TimeData(){
                                            Hour = Convert.ToInt32(dr["SCHEDULE_RECORD_RANGE_1_END_HOUR"]),
                                            Minute = Convert.ToInt32(dr["SCHEDULE_RECORD_RANGE_1_END_MIN"])},
                                    },
                                    new TimeRangeDataModel()
                                    {
                                        StTime = new TimeData(){
                                            Hour = Convert.ToInt32(dr["SCHEDULE_RECORD_RANGE_2_START_HOUR"]),
                                            Minute = Convert.ToInt32(dr["SCHEDULE_RECORD_RANGE_2_START_MIN"])},
                                        EdTime = new TimeData(){
                                            Hour = Convert.ToInt32(dr["SCHEDULE_RECORD_RANGE_2_END_HOUR"]),
                                            Minute = Convert.ToInt32(dr["SCHEDULE_RECORD_RANGE_2_END_MIN"])},
                                    },
                                    new TimeRangeDataModel()
                                    {
                                        StTime = new TimeData(){
                                            Hour = Convert.ToInt32(dr["SCHEDULE_RECORD_RANGE_3_START_HOUR"]),
                                            Minute = Convert.ToInt32(dr["SCHEDULE_RECORD_RANGE_3_START_MIN"])},
                                        EdTime = new TimeData(){
                                            Hour = Convert.ToInt32(dr["SCHEDULE_RECORD_RANGE_3_END_HOUR"]),
                                            Minute = Convert.ToInt32(dr["SCHEDULE_RECORD_RANGE_3_END_MIN"])},
                                    },
                                },
                            EventRecordRange = new List<TimeRangeDataModel>()
                                {
                                    new TimeRangeDataModel()
                                    {
                                        // Event ranges follow the same numbering as the schedule
                                        // ranges: index 0 is EVENT_RECORD_RANGE_1. Each time is
                                        // again split into separate hour and minute columns.
                                        StTime = new TimeData(){
                                            Hour = Convert.ToInt32(dr["EVENT_RECORD_RANGE_1_START_HOUR"]),
                                            Minute = Convert.ToInt32(dr["EVENT_RECORD_RANGE_1_START_MIN"])},
                                        EdTime = new TimeData(){
                                            Hour = Convert.ToInt32(dr["EVENT_RECORD_RANGE_1_END_HOUR"]),
                                            Minute = Convert.ToInt32(dr["EVENT_RECORD_RANGE_1_END_MIN"])},
                                    },
                                    new TimeRangeDataModel()
                                    {
                                        StTime = new TimeData(){
                                            Hour = Convert.ToInt32(dr["EVENT_RECORD_RANGE_2_START_HOUR"]),
                                            Minute = Convert.ToInt32(dr["EVENT_RECORD_RANGE_2_START_MIN"])},
                                        EdTime = new TimeData(){
                                            Hour = Convert.ToInt32(dr["EVENT_RECORD_RANGE_2_END_HOUR"]),
                                            Minute = Convert.ToInt32(dr["EVENT_RECORD_RANGE_2_END_MIN"])},
                                    },
                                    new TimeRangeDataModel()
                                    {
                                        StTime = new TimeData(){
                                            Hour = Convert.ToInt32(dr["EVENT_RECORD_RANGE_3_START_HOUR"]),
                                            Minute = Convert.ToInt32(dr["EVENT_RECORD_RANGE_3_START_MIN"])},
                                        EdTime = new TimeData(){
                                            Hour = Convert.ToInt32(dr["EVENT_RECORD_RANGE_3_END_HOUR"]),
                                            Minute = Convert.ToInt32(dr["EVENT_RECORD_RANGE_3_END_MIN"])},
                                    },
                                },
                            EventRecordingTime = Convert.ToInt32(dr["EVENT_RECORDING_TIME"]),
                            PreRecordingTime = Convert.ToInt32(dr["PRE_RECORDING_TIME"]),
                        };

                        // RecordingDay keys run from 1 for the MON column to 7 for the SUN column.
                        // Add and Update read exactly these seven keys, so the numbering must stay
                        // aligned in all three methods.
                        _sche.RecordingDay.Add(1, Convert.ToBoolean(dr["RECORDING_DAY_MON"]));
                        _sche.RecordingDay.Add(2, Convert.ToBoolean(dr["RECORDING_DAY_TUE"]));
                        _sche.RecordingDay.Add(3, Convert.ToBoolean(dr["RECORDING_DAY_WED"]));
                        _sche.RecordingDay.Add(4, Convert.ToBoolean(dr["RECORDING_DAY_THU"]));
                        _sche.RecordingDay.Add(5, Convert.ToBoolean(dr["RECORDING_DAY_FRI"]));
                        _sche.RecordingDay.Add(6, Convert.ToBoolean(dr["RECORDING_DAY_SAT"]));
                        _sche.RecordingDay.Add(7, Convert.ToBoolean(dr["RECORDING_DAY_SUN"]));
                    }
                }
            }
            finally
            {
                // Closes the reader whether the schedule read succeeded or threw partway through
                // building the model.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// スケジュール設定情報の追加.
        /// </summary>
        /// <param name="dbConnect">データベース接続.</param>
        public void AddScheduleSettingInfo(SQLiteDBConnection dbConnect)
        {
            // Copies the equipment ID, the seven day flags, both sets of three ranges and the two
            // recording times into the INSERT. It runs the command, then clears DataConfirmation.
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SqlExDeviceSetting.AddExDeviceSettingInfo()");
            if (dbConnect == null) throw new System.ArgumentNullException("dbConnect");

            // The same equipment ID field also keys the time-sync rows. Both inserts for one
            // device use the value set once through EquipmentID.
            ScheduleSettingInsertSql.Parameters["@OFFLINE_EQUIPMENT_ID"].Value = _eqID;
            // The dictionary indexer throws KeyNotFoundException for a missing key. A caller-built
            // RecordingDay must therefore contain every key from 1 to 7, even for days that are
            // off.
            ScheduleSettingInsertSql.Parameters["@RECORDING_DAY_MON"].Value = _sche.RecordingDay[1];
            ScheduleSettingInsertSql.Parameters["@RECORDING_DAY_TUE"].Value = _sche.RecordingDay[2];
            ScheduleSettingInsertSql.Parameters["@RECORDING_DAY_WED"].Value = _sche.RecordingDay[3];
            ScheduleSettingInsertSql.Parameters["@RECORDING_DAY_THU"].Value = _sche.RecordingDay[4];
            ScheduleSettingInsertSql.Parameters["@RECORDING_DAY_FRI"].Value = _sche.RecordingDay[5];
            ScheduleSettingInsertSql.Parameters["@RECORDING_DAY_SAT"].Value = _sche.RecordingDay[6];
            ScheduleSettingInsertSql.Parameters["@RECORDING_DAY_SUN"].Value = _sche.RecordingDay[7];
            // Indexes 0 to 2 are read directly. A list with fewer than three entries throws
            // ArgumentOutOfRangeException, and entries beyond index 2 are not stored. A null
            // StTime or EdTime throws as well.
            ScheduleSettingInsertSql.Parameters["@SCHEDULE_RECORD_RANGE_1_START_HOUR"].Value = _sche.ScheduleRecordRange[0].StTime.Hour;
            ScheduleSettingInsertSql.Parameters["@SCHEDULE_RECORD_RANGE_1_START_MIN"].Value = _sche.ScheduleRecordRange[0].StTime.Minute;
            ScheduleSettingInsertSql.Parameters["@SCHEDULE_RECORD_RANGE_1_END_HOUR"].Value = _sche.ScheduleRecordRange[0].EdTime.Hour;
            ScheduleSettingInsertSql.Parameters["@SCHEDULE_RECORD_RANGE_1_END_MIN"].Value = _sche.ScheduleRecordRange[0].EdTime.Minute;
            ScheduleSettingInsertSql.Parameters["@SCHEDULE_RECORD_RANGE_2_START_HOUR"].Value = _sche.ScheduleRecordRange[1].StTime.Hour;
            ScheduleSettingInsertSql.Parameters["@SCHEDULE_RECORD_RANGE_2_START_MIN"].Value = _sche.ScheduleRecordRange[1].StTime.Minute;
            ScheduleSettingInsertSql.Parameters["@SCHEDULE_RECORD_RANGE_2_END_HOUR"].Value = _sche.ScheduleRecordRange[1].EdTime.Hour;
            ScheduleSettingInsertSql.Parameters["@SCHEDULE_RECORD_RANGE_2_END_MIN"].Value = _sche.ScheduleRecordRange[1].EdTime.Minute;
            ScheduleSettingInsertSql.Parameters["@SCHEDULE_RECORD_RANGE_3_START_HOUR"].Value = _sche.ScheduleRecordRange[2].StTime.Hour;
            ScheduleSettingInsertSql.Parameters["@SCHEDULE_RECORD_RANGE_3_START_MIN"].Value = _sche.ScheduleRecordRange[2].StTime.Minute;
            ScheduleSettingInsertSql.Parameters["@SCHEDULE_RECORD_RANGE_3_END_HOUR"].Value = _sche.ScheduleRecordRange[2].EdTime.Hour;
            ScheduleSettingInsertSql.Parameters["@SCHEDULE_RECORD_RANGE_3_END_MIN"].Value = _sche.ScheduleRecordRange[2].EdTime.Minute;
            // Event ranges use the same index-to-column mapping as the schedule ranges above.
            ScheduleSettingInsertSql.Parameters["@EVENT_RECORD_RANGE_1_START_HOUR"].Value = _sche.EventRecordRange[0].StTime.Hour;
            ScheduleSettingInsertSql.Parameters["@EVENT_RECORD_RANGE_1_START_MIN"].Value = _sche.EventRecordRange[0].StTime.Minute;
            ScheduleSettingInsertSql.Parameters["@EVENT_RECORD_RANGE_1_END_HOUR"].Value = _sche.EventRecordRange[0].EdTime.Hour;
            ScheduleSettingInsertSql.Parameters["@EVENT_RECORD_RANGE_1_END_MIN"].Value = _sche.EventRecordRange[0].EdTime.Minute;
            ScheduleSettingInsertSql.Parameters["@EVENT_RECORD_RANGE_2_START_HOUR"].Value = _sche.EventRecordRange[1].StTime.Hour;
            ScheduleSettingInsertSql.Parameters["@EVENT_RECORD_RANGE_2_START_MIN"].Value = _sche.EventRecordRange[1].StTime.Minute;
            ScheduleSettingInsertSql.Parameters["@EVENT_RECORD_RANGE_2_END_HOUR"].Value = _sche.EventRecordRange[1].EdTime.Hour;
            ScheduleSettingInsertSql.Parameters["@EVENT_RECORD_RANGE_2_END_MIN"].Value = _sche.EventRecordRange[1].EdTime.Minute;
            ScheduleSettingInsertSql.Parameters["@EVENT_RECORD_RANGE_3_START_HOUR"].Value = _sche.EventRecordRange[2].StTime.Hour;
            ScheduleSettingInsertSql.Parameters["@EVENT_RECORD_RANGE_3_START_MIN"].Value = _sche.EventRecordRange[2].StTime.Minute;
            ScheduleSettingInsertSql.Parameters["@EVENT_RECORD_RANGE_3_END_HOUR"].Value = _sche.EventRecordRange[2].EdTime.Hour;
            ScheduleSettingInsertSql.Parameters["@EVENT_RECORD_RANGE_3_END_MIN"].Value = _sche.EventRecordRange[2].EdTime.Minute;
            // Both values pass through unchanged. Their units are not set or checked by this
            // class.
            ScheduleSettingInsertSql.Parameters["@EVENT_RECORDING_TIME"].Value = _sche.EventRecordingTime;
            ScheduleSettingInsertSql.Parameters["@PRE_RECORDING_TIME"].Value = _sche.PreRecordingTime;


            // The return value is ignored here as in the other writes. Any database error surfaces
            // as an exception from ExecCommand.
            dbConnect.ExecCommand(ScheduleSettingInsertSql, 0, 1000);

            // Skipped when ExecCommand throws, so the flag is cleared only after a completed
            // write.
            _dataConfirmation = 0;
        }

        /// <summary>
        /// スケジュール設定情報の更新.
        /// </summary>
        /// <param name="dbConnect">DBコネクト.</param>
        public void UpdateScheduleSettingInfo(SQLiteDBConnection dbConnect)
        {
            // Writes the same fields as AddScheduleSettingInfo. It uses an UPDATE whose WHERE
            // clause matches OFFLINE_EQUIPMENT_ID.
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SqlExDeviceSetting.UpdateExDeviceSettingInfo()");
            if (dbConnect == null) throw new System.ArgumentNullException("dbConnect");

            // This ID is used only to select the row and is not part of the SET list.
            ScheduleSettingUpdateSql.Parameters["@OFFLINE_EQUIPMENT_ID"].Value = _eqID;
            // The same preconditions as the insert apply: keys 1 to 7 must exist, and each range
            // list needs at least three entries.
            ScheduleSettingUpdateSql.Parameters["@RECORDING_DAY_MON"].Value = _sche.RecordingDay[1];
            ScheduleSettingUpdateSql.Parameters["@RECORDING_DAY_TUE"].Value = _sche.RecordingDay[2];
            ScheduleSettingUpdateSql.Parameters["@RECORDING_DAY_WED"].Value = _sche.RecordingDay[3];
            ScheduleSettingUpdateSql.Parameters["@RECORDING_DAY_THU"].Value = _sche.RecordingDay[4];
            ScheduleSettingUpdateSql.Parameters["@RECORDING_DAY_FRI"].Value = _sche.RecordingDay[5];
            ScheduleSettingUpdateSql.Parameters["@RECORDING_DAY_SAT"].Value = _sche.RecordingDay[6];
            ScheduleSettingUpdateSql.Parameters["@RECORDING_DAY_SUN"].Value = _sche.RecordingDay[7];
            ScheduleSettingUpdateSql.Parameters["@SCHEDULE_RECORD_RANGE_1_START_HOUR"].Value = _sche.ScheduleRecordRange[0].StTime.Hour;
            ScheduleSettingUpdateSql.Parameters["@SCHEDULE_RECORD_RANGE_1_START_MIN"].Value = _sche.ScheduleRecordRange[0].StTime.Minute;
            ScheduleSettingUpdateSql.Parameters["@SCHEDULE_RECORD_RANGE_1_END_HOUR"].Value = _sche.ScheduleRecordRange[0].EdTime.Hour;
            ScheduleSettingUpdateSql.Parameters["@SCHEDULE_RECORD_RANGE_1_END_MIN"].Value = _sche.ScheduleRecordRange[0].EdTime.Minute;
            ScheduleSettingUpdateSql.Parameters["@SCHEDULE_RECORD_RANGE_2_START_HOUR"].Value = _sche.ScheduleRecordRange[1].StTime.Hour;
            ScheduleSettingUpdateSql.Parameters["@SCHEDULE_RECORD_RANGE_2_START_MIN"].Value = _sche.ScheduleRecordRange[1].StTime.Minute;
            ScheduleSettingUpdateSql.Parameters["@SCHEDULE_RECORD_RANGE_2_END_HOUR"].Value = _sche.ScheduleRecordRange[1].EdTime.Hour;
            ScheduleSettingUpdateSql.Parameters["@SCHEDULE_RECORD_RANGE_2_END_MIN"].Value = _sche.ScheduleRecordRange[1].EdTime.Minute;
            ScheduleSettingUpdateSql.Parameters["@SCHEDULE_RECORD_RANGE_3_START_HOUR"].Value = _sche.ScheduleRecordRange[2].StTime.Hour;
            ScheduleSettingUpdateSql.Parameters["@SCHEDULE_RECORD_RANGE_3_START_MIN"].Value = _sche.ScheduleRecordRange[2].StTime.Minute;
            ScheduleSettingUpdateSql.Parameters["@SCHEDULE_RECORD_RANGE_3_END_HOUR"].Value = _sche.ScheduleRecordRange[2].EdTime.Hour;
            ScheduleSettingUpdateSql.Parameters["@SCHEDULE_RECORD_RANGE_3_END_MIN"].Value = _sche.ScheduleRecordRange[2].EdTime.Minute;
            ScheduleSettingUpdateSql.Parameters["@EVENT_RECORD_RANGE_1_START_HOUR"].Value = _sche.EventRecordRange[0].StTime.Hour;
            ScheduleSettingUpdateSql.Parameters["@EVENT_RECORD_RANGE_1_START_MIN"].Value = _sche.EventRecordRange[0].StTime.Minute;
            ScheduleSettingUpdateSql.Parameters["@EVENT_RECORD_RANGE_1_END_HOUR"].Value = _sche.EventRecordRange[0].EdTime.Hour;
            ScheduleSettingUpdateSql.Parameters["@EVENT_RECORD_RANGE_1_END_MIN"].Value = _sche.EventRecordRange[0].EdTime.Minute;
            ScheduleSettingUpdateSql.Parameters["@EVENT_RECORD_RANGE_2_START_HOUR"].Value = _sche.EventRecordRange[1].StTime.Hour;
            ScheduleSettingUpdateSql.Parameters["@EVENT_RECORD_RANGE_2_START_MIN"].Value = _sche.EventRecordRange[1].StTime.Minute;
            ScheduleSettingUpdateSql.Parameters["@EVENT_RECORD_RANGE_2_END_HOUR"].Value = _sche.EventRecordRange[1].EdTime.Hour;
            ScheduleSettingUpdateSql.Parameters["@EVENT_RECORD_RANGE_2_END_MIN"].Value = _sche.EventRecordRange[1].EdTime.Minute;
            ScheduleSettingUpdateSql.Parameters["@EVENT_RECORD_RANGE_3_START_HOUR"].Value = _sche.EventRecordRange[2].StTime.Hour;
            ScheduleSettingUpdateSql.Parameters["@EVENT_RECORD_RANGE_3_START_MIN"].Value = _sche.EventRecordRange[2].StTime.Minute;
            ScheduleSettingUpdateSql.Parameters["@EVENT_RECORD_RANGE_3_END_HOUR"].Value = _sche.EventRecordRange[2].EdTime.Hour;
            ScheduleSettingUpdateSql.Parameters["@EVENT_RECORD_RANGE_3_END_MIN"].Value = _sche.EventRecordRange[2].EdTime.Minute;
            ScheduleSettingUpdateSql.Parameters["@EVENT_RECORDING_TIME"].Value = _sche.EventRecordingTime;
            ScheduleSettingUpdateSql.Parameters["@PRE_RECORDING_TIME"].Value = _sche.PreRecordingTime;


            // An equipment ID with no stored row results in no change and no error. A caller that
            // needs a row must use AddScheduleSettingInfo instead.
            dbConnect.ExecCommand(ScheduleSettingUpdateSql, 0, 1000);

            // Cleared after the update returns, matching the other write methods.
            _dataConfirmation = 0;
        }

        /// <summary>
        /// 時刻同期設定情報の取得.
        /// </summary>
        /// <param name="dbConnect">DBコネクト.</param>
        public void GetTimeSyncSettingExecTrans(SQLiteDBConnection dbConnect)
        {
            // Binds the equipment ID, runs the SELECT and builds a TimeSyncSettingDataModel from
            // each matching row.
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SqlExDeviceSetting.GetExDeviceSettingExecTrans()");
            if (dbConnect == null) throw new System.ArgumentNullException("dbConnect");

            // Clearing the model before the query means a lookup with no matching row leaves
            // TimeSyncSetting null. Callers can test for null to tell a missing record from a
            // loaded one.
            _timeSync = null;

            SQLiteDataReader dr = null;

            try
            {
                // Uses the same EquipmentID value as the schedule methods.
                TimeSyncSettingGetInfo.Parameters["@OFFLINE_EQUIPMENT_ID"].Value = _eqID;
                dr = dbConnect.ExecQuery(TimeSyncSettingGetInfo, 0, 1000);
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Convert.ToString turns a NULL address column into an empty string. The
                        // flag and method columns throw InvalidCastException when NULL, leaving
                        // _timeSync null because of the earlier reset.
                        _timeSync = new TimeSyncSettingDataModel()
                        {
                            TimeSyncMasterFlag = Convert.ToBoolean(dr["TIME_SYNC_MASTER_FLAG"]),
                            AutoTimeSyncFlag = Convert.ToBoolean(dr["AUTO_TIME_SYNC_FLAG"]),
                            TimeSyncMethod = Convert.ToInt32(dr["TIME_SYNC_METHOD"]),
                            PrimarySyncAddress = Convert.ToString(dr["PRIMARY_SYNC_ADDRESS"]),
                            SecondarySyncAddress = Convert.ToString(dr["SECONDARY_SYNC_ADDRESS"]),
                        };
                    }
                }
            }
            finally
            {
                // Closes the reader on both paths. A partly read row never reaches _timeSync.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// 時刻同期情報の追加.
        /// </summary>
        /// <param name="dbConnect">データベース接続.</param>
        public void AddTimeSyncSettingInfo(SQLiteDBConnection dbConnect)
        {
            // Copies the equipment ID and the five time-sync members into the INSERT, runs it,
            // then clears DataConfirmation. TimeSyncSetting must be set first.
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SqlExDeviceSetting.AddExDeviceSettingInfo()");
            if (dbConnect == null) throw new System.ArgumentNullException("dbConnect");

            // Bound by name like every other parameter in this class.
            TimeSyncSettingInsertSql.Parameters["@OFFLINE_EQUIPMENT_ID"].Value = _eqID;
            // Both flags are passed as bools. The getter converts the stored values back with
            // Convert.ToBoolean.
            TimeSyncSettingInsertSql.Parameters["@TIME_SYNC_MASTER_FLAG"].Value = _timeSync.TimeSyncMasterFlag;
            TimeSyncSettingInsertSql.Parameters["@AUTO_TIME_SYNC_FLAG"].Value = _timeSync.AutoTimeSyncFlag;
            TimeSyncSettingInsertSql.Parameters["@TIME_SYNC_METHOD"].Value = _timeSync.TimeSyncMethod;
            // Address strings are passed as they are, with no format check. Null is passed
            // straight to the parameter.
            TimeSyncSettingInsertSql.Parameters["@PRIMARY_SYNC_ADDRESS"].Value = _timeSync.PrimarySyncAddress;
            TimeSyncSettingInsertSql.Parameters["@SECONDARY_SYNC_ADDRESS"].Value = _timeSync.SecondarySyncAddress;
            
            // The affected-row count is not read, so a constraint failure surfaces only as an
            // exception from ExecCommand.
            dbConnect.ExecCommand(TimeSyncSettingInsertSql, 0, 1000);

            // Reset only after a completed insert.
            _dataConfirmation = 0;
        }

        /// <summary>
        /// 時刻同期設定情報の更新.
        /// </summary>
        /// <param name="dbConnect">DBコネクト.</param>
        public void UpdateTimeSyncSettingInfo(SQLiteDBConnection dbConnect)
        {
            // Same mapping as AddTimeSyncSettingInfo, sent as an UPDATE keyed on
            // OFFLINE_EQUIPMENT_ID.
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SqlExDeviceSetting.UpdateExDeviceSettingInfo()");
            if (dbConnect == null) throw new System.ArgumentNullException("dbConnect");

            // The key appears only in the WHERE clause. If no row matches, nothing changes and no
            // error is raised.
            TimeSyncSettingUpdateSql.Parameters["@OFFLINE_EQUIPMENT_ID"].Value = _eqID;
            TimeSyncSettingUpdateSql.Parameters["@TIME_SYNC_MASTER_FLAG"].Value = _timeSync.TimeSyncMasterFlag;
            TimeSyncSettingUpdateSql.Parameters["@AUTO_TIME_SYNC_FLAG"].Value = _timeSync.AutoTimeSyncFlag;
            TimeSyncSettingUpdateSql.Parameters["@TIME_SYNC_METHOD"].Value = _timeSync.TimeSyncMethod;
            TimeSyncSettingUpdateSql.Parameters["@PRIMARY_SYNC_ADDRESS"].Value = _timeSync.PrimarySyncAddress;
            TimeSyncSettingUpdateSql.Parameters["@SECONDARY_SYNC_ADDRESS"].Value = _timeSync.SecondarySyncAddress;

            // Executes on the connection passed in. The ignored return value means a zero-row
            // update goes unnoticed here.
            dbConnect.ExecCommand(TimeSyncSettingUpdateSql, 0, 1000);

            // Cleared after the update returns, as in the other write methods.
            _dataConfirmation = 0;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true.</param>
        protected override void Dispose(bool disposing)
        {
            // The disposing flag is true when called through Dispose() and false from a finalizer.
            // Managed objects are released only in the first case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Component.Dispose removes this instance from its container, if it is sited, and
            // raises the Disposed event. After that, the connection and commands below are
            // released.
            base.Dispose(disposing);
            // Each field is checked for null before disposal, and only on the disposing path. A
            // finalizer call leaves these objects to their own finalizers.
            if (disposing && sqlConnection != null) sqlConnection.Dispose();
            if (disposing && AdvancedSettingInsertSql != null) AdvancedSettingInsertSql.Dispose();
            if (disposing && ScheduleSettingInsertSql != null) ScheduleSettingInsertSql.Dispose();
            if (disposing && AdvancedSettingUpdateSql != null) AdvancedSettingUpdateSql.Dispose();
            if (disposing && ScheduleSettingUpdateSql != null) ScheduleSettingUpdateSql.Dispose();
            if (disposing && AdvancedSettingGetInfo != null) AdvancedSettingGetInfo.Dispose();
            if (disposing && ScheduleSettingGetInfo != null) ScheduleSettingGetInfo.Dispose();
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// Designer container field. InitializeComponent does not assign it, so it stays null and
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Every command below has its Connection set to this object. Its connection string is
        /// fixed in InitializeComponent.
        /// </summary>
        private System.Data.SQLite.SQLiteConnection sqlConnection;
        /// <summary>
        /// INSERT into T_MADVANCED_SETTING with one named parameter per column, starting with the
        /// camera ID. Used by AddAdvancedSettingInfo.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand AdvancedSettingInsertSql;
        /// <summary>
        /// INSERT into T_MSCHEDULE_SETTING with the equipment ID, seven day flags, twelve schedule
        /// and twelve event time columns, and two recording times.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand ScheduleSettingInsertSql;
        /// <summary>
        /// INSERT into T_MTIME_SYNC_SETTING with the equipment ID and five time-sync columns. The
        /// two address parameters are declared with size 255.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand TimeSyncSettingInsertSql;
        /// <summary>
        /// UPDATE of T_MADVANCED_SETTING. Its parameter list ends with the camera ID used in the
        /// WHERE clause.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand AdvancedSettingUpdateSql;
        /// <summary>
        /// UPDATE of T_MSCHEDULE_SETTING keyed on the equipment ID, which is the last parameter in
        /// its collection.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand ScheduleSettingUpdateSql;
        /// <summary>
        /// UPDATE of T_MTIME_SYNC_SETTING keyed on the equipment ID.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand TimeSyncSettingUpdateSql;
        /// <summary>
        /// SELECT * by camera ID. The getter reads columns by name, so extra table columns are
        /// ignored, but a column it names that is missing from the table makes the read throw.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand AdvancedSettingGetInfo;
        /// <summary>
        /// SELECT * from T_MSCHEDULE_SETTING by equipment ID. GetScheduleSettingExecTrans reads all
        /// its columns by name.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand ScheduleSettingGetInfo;
        /// <summary>
        /// SELECT * from T_MTIME_SYNC_SETTING by equipment ID. It supplies the five columns that
        /// GetTimeSyncSettingExecTrans reads.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand TimeSyncSettingGetInfo;

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.sqlConnection = new System.Data.SQLite.SQLiteConnection();
            this.AdvancedSettingInsertSql = new System.Data.SQLite.SQLiteCommand();
            this.ScheduleSettingInsertSql = new System.Data.SQLite.SQLiteCommand();
            this.TimeSyncSettingInsertSql = new System.Data.SQLite.SQLiteCommand();
            this.AdvancedSettingUpdateSql = new System.Data.SQLite.SQLiteCommand();
            this.ScheduleSettingUpdateSql = new System.Data.SQLite.SQLiteCommand();
            this.TimeSyncSettingUpdateSql = new System.Data.SQLite.SQLiteCommand();
            this.AdvancedSettingGetInfo = new System.Data.SQLite.SQLiteCommand();
            this.ScheduleSettingGetInfo = new System.Data.SQLite.SQLiteCommand();
            this.TimeSyncSettingGetInfo = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlConnection
            // 
            this.sqlConnection.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // AdvancedSettingInsertSql
            // 
            this.AdvancedSettingInsertSql.CommandText = "INSERT INTO  T_MADVANCED_SETTING\r\n                        (OFFLINE_CAMERA_ID, IS_OFFLINE, CAMERA_TITLE, RECORDER_CAMERA_TITLE, RESOLUTION, RATE, IMAGE_QUALITY, AUDIO_RECORDING, LINKED_CAMERA_ID, MOTION_SENSING_ALARM, OSD_NAME_DISP, OSD_NAME, TIME_DISP, OSD_NAME_DISP_POS, STREAM1_RESOLUTION, STREAMING_MODE1, STREAM1_MAX_BIT_RATE, STREAM1_CONTROL_PERIOD, STREAM1_CLIENT_MAX_BIT_RATE, STREAM1_CLIENT_MIN_BIT_RATE, STREAM2_RESOLUTION, STREAMING_MODE2, STREAM2_MAX_BIT_RATE, STREAM2_CONTROL_PERIOD, STREAM2_CLIENT_MAX_BIT_RATE, STREAM2_CLIENT_MIN_BIT_RATE, STREAM3_RESOLUTION, STREAMING_MODE3, STREAM3_MAX_BIT_RATE, STREAM3_CONTROL_PERIOD, STREAM3_CLIENT_MAX_BIT_RATE, STREAM3_CLIENT_MIN_BIT_RATE, STREAM4_RESOLUTION, STREAMING_MODE4, STREAM4_MAX_BIT_RATE, STREAM4_CONTROL_PERIOD, STREAM4_CLIENT_MAX_BIT_RATE, STREAM4_CLIENT_MIN_BIT_RATE, REFRESH_INTERVAL, INSTALLATION_METHOD, PAN_TILT_FLIP, SUPER_DYNAMIC_WIDE_DYNAMIC, DARK_CORRECTION, LUMP_DISP, BACK_LIGHT_CORRECTION, AMOUNT_OF_LIGHT_CONTROL, AUTO_SLOW_SHUTTER, SWITCHING_BLACK_AND_WHITE, VMD_ALARM, VMD_SENSITIVITY, MIC_SENSITIVITY, IMAGE_ROTATION, SMART_CODING, OSD_NAME2)\r\nVALUES          (@OFFLINE_CAMERA_ID, @IS_OFFLINE, @CAMERA_TITLE, @RECORDER_CAMERA_TITLE, @RESOLUTION, @RATE, @IMAGE_QUALITY, @AUDIO_RECORDING, @LINKED_CAMERA_ID, @MOTION_SENSING_ALARM, @OSD_NAME_DISP, @OSD_NAME, @TIME_DISP, @OSD_NAME_DISP_POS, @STREAM1_RESOLUTION, @STREAMING_MODE1, @STREAM1_MAX_BIT_RATE, @STREAM1_CONTROL_PERIOD, @STREAM1_CLIENT_MAX_BIT_RATE, @STREAM1_CLIENT_MIN_BIT_RATE, @STREAM2_RESOLUTION, @STREAMING_MODE2, @STREAM2_MAX_BIT_RATE, @STREAM2_CONTROL_PERIOD, @STREAM2_CLIENT_MAX_BIT_RATE, @STREAM2_CLIENT_MIN_BIT_RATE, @STREAM3_RESOLUTION, @STREAMING_MODE3, @STREAM3_MAX_BIT_RATE, @STREAM3_CONTROL_PERIOD, @STREAM3_CLIENT_MAX_BIT_RATE, @STREAM3_CLIENT_MIN_BIT_RATE, @STREAM4_RESOLUTION, @STREAMING_MODE4, @STREAM4_MAX_BIT_RATE, @STREAM4_CONTROL_PERIOD, @STREAM4_CLIENT_MAX_BIT_RATE, @STREAM4_CLIENT_MIN_BIT_RATE, @REFRESH_INTERVAL, @INSTALLATION_METHOD, @PAN_TILT_FLIP, @SUPER_DYNAMIC_WIDE_DYNAMIC, @DARK_CORRECTION, @LUMP_DISP, @BACK_LIGHT_CORRECTION, @AMOUNT_OF_LIGHT_CONTROL, @AUTO_SLOW_SHUTTER, @SWITCHING_BLACK_AND_WHITE, @VMD_ALARM, @VMD_SENSITIVITY, @MIC_SENSITIVITY, @IMAGE_ROTATION, @SMART_CODING, @OSD_NAME2)";
            this.AdvancedSettingInsertSql.Connection = this.sqlConnection;
            this.AdvancedSettingInsertSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@OFFLINE_CAMERA_ID", System.Data.DbType.Int32, 4, "OFFLINE_CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@IS_OFFLINE", System.Data.DbType.Byte, 1, "IS_OFFLINE"),
            new System.Data.SQLite.SQLiteParameter("@CAMERA_TITLE", System.Data.DbType.String, 20, "CAMERA_TITLE"),
            new System.Data.SQLite.SQLiteParameter("@RECORDER_CAMERA_TITLE", System.Data.DbType.String, 16, "RECORDER_CAMERA_TITLE"),
            new System.Data.SQLite.SQLiteParameter("@RESOLUTION", System.Data.DbType.Int32, 4, "RESOLUTION"),
            new System.Data.SQLite.SQLiteParameter("@RATE", System.Data.DbType.Int32, 4, "RATE"),
            new System.Data.SQLite.SQLiteParameter("@IMAGE_QUALITY", System.Data.DbType.Int32, 4, "IMAGE_QUALITY"),
            new System.Data.SQLite.SQLiteParameter("@AUDIO_RECORDING", System.Data.DbType.Int32, 4, "AUDIO_RECORDING"),
            new System.Data.SQLite.SQLiteParameter("@LINKED_CAMERA_ID", System.Data.DbType.Int32, 4, "LINKED_CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@MOTION_SENSING_ALARM", System.Data.DbType.Int32, 4, "MOTION_SENSING_ALARM"),
            new System.Data.SQLite.SQLiteParameter("@OSD_NAME_DISP", System.Data.DbType.Int32, 4, "OSD_NAME_DISP"),
            new System.Data.SQLite.SQLiteParameter("@OSD_NAME", System.Data.DbType.String, 40, "OSD_NAME"),
            new System.Data.SQLite.SQLiteParameter("@TIME_DISP", System.Data.DbType.Int32, 4, "TIME_DISP"),
            new System.Data.SQLite.SQLiteParameter("@OSD_NAME_DISP_POS", System.Data.DbType.Int32, 4, "OSD_NAME_DISP_POS"),
            new System.Data.SQLite.SQLiteParameter("@STREAM1_RESOLUTION", System.Data.DbType.Int32, 4, "STREAM1_RESOLUTION"),
            new System.Data.SQLite.SQLiteParameter("@STREAMING_MODE1", System.Data.DbType.Int32, 4, "STREAMING_MODE1"),
            new System.Data.SQLite.SQLiteParameter("@STREAM1_MAX_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM1_MAX_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM1_CONTROL_PERIOD", System.Data.DbType.Int32, 4, "STREAM1_CONTROL_PERIOD"),
            new System.Data.SQLite.SQLiteParameter("@STREAM1_CLIENT_MAX_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM1_CLIENT_MAX_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM1_CLIENT_MIN_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM1_CLIENT_MIN_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM2_RESOLUTION", System.Data.DbType.Int32, 4, "STREAM2_RESOLUTION"),
            new System.Data.SQLite.SQLiteParameter("@STREAMING_MODE2", System.Data.DbType.Int32, 4, "STREAMING_MODE2"),
            new System.Data.SQLite.SQLiteParameter("@STREAM2_MAX_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM2_MAX_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM2_CONTROL_PERIOD", System.Data.DbType.Int32, 4, "STREAM2_CONTROL_PERIOD"),
            new System.Data.SQLite.SQLiteParameter("@STREAM2_CLIENT_MAX_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM2_CLIENT_MAX_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM2_CLIENT_MIN_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM2_CLIENT_MIN_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM3_RESOLUTION", System.Data.DbType.Int32, 4, "STREAM3_RESOLUTION"),
            new System.Data.SQLite.SQLiteParameter("@STREAMING_MODE3", System.Data.DbType.Int32, 4, "STREAMING_MODE3"),
            new System.Data.SQLite.SQLiteParameter("@STREAM3_MAX_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM3_MAX_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM3_CONTROL_PERIOD", System.Data.DbType.Int32, 4, "STREAM3_CONTROL_PERIOD"),
            new System.Data.SQLite.SQLiteParameter("@STREAM3_CLIENT_MAX_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM3_CLIENT_MAX_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM3_CLIENT_MIN_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM3_CLIENT_MIN_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM4_RESOLUTION", System.Data.DbType.Int32, 4, "STREAM4_RESOLUTION"),
            new System.Data.SQLite.SQLiteParameter("@STREAMING_MODE4", System.Data.DbType.Int32, 4, "STREAMING_MODE4"),
            new System.Data.SQLite.SQLiteParameter("@STREAM4_MAX_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM4_MAX_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM4_CONTROL_PERIOD", System.Data.DbType.Int32, 4, "STREAM4_CONTROL_PERIOD"),
            new System.Data.SQLite.SQLiteParameter("@STREAM4_CLIENT_MAX_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM4_CLIENT_MAX_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM4_CLIENT_MIN_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM4_CLIENT_MIN_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@REFRESH_INTERVAL", System.Data.DbType.Int32, 4, "REFRESH_INTERVAL"),
            new System.Data.SQLite.SQLiteParameter("@INSTALLATION_METHOD", System.Data.DbType.Int32, 4, "INSTALLATION_METHOD"),
            new System.Data.SQLite.SQLiteParameter("@PAN_TILT_FLIP", System.Data.DbType.Int32, 4, "PAN_TILT_FLIP"),
            new System.Data.SQLite.SQLiteParameter("@SUPER_DYNAMIC_WIDE_DYNAMIC", System.Data.DbType.Int32, 4, "SUPER_DYNAMIC_WIDE_DYNAMIC"),
            new System.Data.SQLite.SQLiteParameter("@DARK_CORRECTION", System.Data.DbType.Int32, 4, "DARK_CORRECTION"),
            new System.Data.SQLite.SQLiteParameter("@LUMP_DISP", System.Data.DbType.Int32, 4, "LUMP_DISP"),
            new System.Data.SQLite.SQLiteParameter("@BACK_LIGHT_CORRECTION", System.Data.DbType.Int32, 4, "BACK_LIGHT_CORRECTION"),
            new System.Data.SQLite.SQLiteParameter("@AMOUNT_OF_LIGHT_CONTROL", System.Data.DbType.Int32, 4, "AMOUNT_OF_LIGHT_CONTROL"),
            new System.Data.SQLite.SQLiteParameter("@AUTO_SLOW_SHUTTER", System.Data.DbType.Int32, 4, "AUTO_SLOW_SHUTTER"),
            new System.Data.SQLite.SQLiteParameter("@SWITCHING_BLACK_AND_WHITE", System.Data.DbType.Int32, 4, "SWITCHING_BLACK_AND_WHITE"),
            new System.Data.SQLite.SQLiteParameter("@VMD_ALARM", System.Data.DbType.Int32, 4, "VMD_ALARM"),
            new System.Data.SQLite.SQLiteParameter("@VMD_SENSITIVITY", System.Data.DbType.Int32, 4, "VMD_SENSITIVITY"),
            new System.Data.SQLite.SQLiteParameter("@MIC_SENSITIVITY", System.Data.DbType.Int32, 4, "MIC_SENSITIVITY"),
            new System.Data.SQLite.SQLiteParameter("@IMAGE_ROTATION", System.Data.DbType.Int32, 4, "IMAGE_ROTATION"),
            new System.Data.SQLite.SQLiteParameter("@SMART_CODING", System.Data.DbType.Int32, 4, "SMART_CODING"),
            new System.Data.SQLite.SQLiteParameter("@OSD_NAME2", System.Data.DbType.String, 40, "OSD_NAME2")});
            // 
            // ScheduleSettingInsertSql
            // 
            this.ScheduleSettingInsertSql.CommandText = "INSERT INTO  T_MSCHEDULE_SETTING\r\n                        (OFFLINE_EQUIPMENT_ID, RECORDING_DAY_MON, RECORDING_DAY_TUE, RECORDING_DAY_WED, RECORDING_DAY_THU, RECORDING_DAY_FRI, RECORDING_DAY_SAT, RECORDING_DAY_SUN, SCHEDULE_RECORD_RANGE_1_START_HOUR, SCHEDULE_RECORD_RANGE_1_START_MIN, SCHEDULE_RECORD_RANGE_1_END_HOUR, SCHEDULE_RECORD_RANGE_1_END_MIN, SCHEDULE_RECORD_RANGE_2_START_HOUR, SCHEDULE_RECORD_RANGE_2_START_MIN, SCHEDULE_RECORD_RANGE_2_END_HOUR, SCHEDULE_RECORD_RANGE_2_END_MIN, SCHEDULE_RECORD_RANGE_3_START_HOUR, SCHEDULE_RECORD_RANGE_3_START_MIN, SCHEDULE_RECORD_RANGE_3_END_HOUR, SCHEDULE_RECORD_RANGE_3_END_MIN, EVENT_RECORD_RANGE_1_START_HOUR, EVENT_RECORD_RANGE_1_START_MIN, EVENT_RECORD_RANGE_1_END_HOUR, EVENT_RECORD_RANGE_1_END_MIN, EVENT_RECORD_RANGE_2_START_HOUR, EVENT_RECORD_RANGE_2_START_MIN, EVENT_RECORD_RANGE_2_END_HOUR, EVENT_RECORD_RANGE_2_END_MIN, EVENT_RECORD_RANGE_3_START_HOUR, EVENT_RECORD_RANGE_3_START_MIN, EVENT_RECORD_RANGE_3_END_HOUR, EVENT_RECORD_RANGE_3_END_MIN, EVENT_RECORDING_TIME, PRE_RECORDING_TIME)\r\nVALUES          (@OFFLINE_EQUIPMENT_ID, @RECORDING_DAY_MON, @RECORDING_DAY_TUE, @RECORDING_DAY_WED, @RECORDING_DAY_THU, @RECORDING_DAY_FRI, @RECORDING_DAY_SAT, @RECORDING_DAY_SUN, @SCHEDULE_RECORD_RANGE_1_START_HOUR, @SCHEDULE_RECORD_RANGE_1_START_MIN, @SCHEDULE_RECORD_RANGE_1_END_HOUR, @SCHEDULE_RECORD_RANGE_1_END_MIN, @SCHEDULE_RECORD_RANGE_2_START_HOUR, @SCHEDULE_RECORD_RANGE_2_START_MIN, @SCHEDULE_RECORD_RANGE_2_END_HOUR, @SCHEDULE_RECORD_RANGE_2_END_MIN, @SCHEDULE_RECORD_RANGE_3_START_HOUR, @SCHEDULE_RECORD_RANGE_3_START_MIN, @SCHEDULE_RECORD_RANGE_3_END_HOUR, @SCHEDULE_RECORD_RANGE_3_END_MIN, @EVENT_RECORD_RANGE_1_START_HOUR, @EVENT_RECORD_RANGE_1_START_MIN, @EVENT_RECORD_RANGE_1_END_HOUR, @EVENT_RECORD_RANGE_1_END_MIN, @EVENT_RECORD_RANGE_2_START_HOUR, @EVENT_RECORD_RANGE_2_START_MIN, @EVENT_RECORD_RANGE_2_END_HOUR, @EVENT_RECORD_RANGE_2_END_MIN, @EVENT_RECORD_RANGE_3_START_HOUR, @EVENT_RECORD_RANGE_3_START_MIN, @EVENT_RECORD_RANGE_3_END_HOUR, @EVENT_RECORD_RANGE_3_END_MIN, @EVENT_RECORDING_TIME, @PRE_RECORDING_TIME)";
            this.ScheduleSettingInsertSql.Connection = this.sqlConnection;
            this.ScheduleSettingInsertSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@OFFLINE_EQUIPMENT_ID", System.Data.DbType.Int32, 4, "OFFLINE_EQUIPMENT_ID"),
            new System.Data.SQLite.SQLiteParameter("@RECORDING_DAY_MON", System.Data.DbType.Byte, 1, "RECORDING_DAY_MON"),
            new System.Data.SQLite.SQLiteParameter("@RECORDING_DAY_TUE", System.Data.DbType.Byte, 1, "RECORDING_DAY_TUE"),
            new System.Data.SQLite.SQLiteParameter("@RECORDING_DAY_WED", System.Data.DbType.Byte, 1, "RECORDING_DAY_WED"),
            new System.Data.SQLite.SQLiteParameter("@RECORDING_DAY_THU", System.Data.DbType.Byte, 1, "RECORDING_DAY_THU"),
            new System.Data.SQLite.SQLiteParameter("@RECORDING_DAY_FRI", System.Data.DbType.Byte, 1, "RECORDING_DAY_FRI"),
            new System.Data.SQLite.SQLiteParameter("@RECORDING_DAY_SAT", System.Data.DbType.Byte, 1, "RECORDING_DAY_SAT"),
            new System.Data.SQLite.SQLiteParameter("@RECORDING_DAY_SUN", System.Data.DbType.Byte, 1, "RECORDING_DAY_SUN"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_1_START_HOUR", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_1_START_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_1_START_MIN", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_1_START_MIN"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_1_END_HOUR", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_1_END_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_1_END_MIN", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_1_END_MIN"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_2_START_HOUR", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_2_START_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_2_START_MIN", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_2_START_MIN"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_2_END_HOUR", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_2_END_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_2_END_MIN", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_2_END_MIN"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_3_START_HOUR", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_3_START_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_3_START_MIN", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_3_START_MIN"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_3_END_HOUR", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_3_END_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_3_END_MIN", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_3_END_MIN"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_1_START_HOUR", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_1_START_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_1_START_MIN", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_1_START_MIN"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_1_END_HOUR", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_1_END_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_1_END_MIN", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_1_END_MIN"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_2_START_HOUR", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_2_START_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_2_START_MIN", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_2_START_MIN"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_2_END_HOUR", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_2_END_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_2_END_MIN", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_2_END_MIN"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_3_START_HOUR", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_3_START_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_3_START_MIN", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_3_START_MIN"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_3_END_HOUR", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_3_END_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_3_END_MIN", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_3_END_MIN"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORDING_TIME", System.Data.DbType.Int32, 4, "EVENT_RECORDING_TIME"),
            new System.Data.SQLite.SQLiteParameter("@PRE_RECORDING_TIME", System.Data.DbType.Int32, 4, "PRE_RECORDING_TIME")});
            // 
            // TimeSyncSettingInsertSql
            // 
            this.TimeSyncSettingInsertSql.CommandText = "INSERT INTO  T_MTIME_SYNC_SETTING\r\n                        (OFFLINE_EQUIPMENT_ID, TIME_SYNC_MASTER_FLAG, AUTO_TIME_SYNC_FLAG, TIME_SYNC_METHOD, PRIMARY_SYNC_ADDRESS, SECONDARY_SYNC_ADDRESS)\r\nVALUES          (@OFFLINE_EQUIPMENT_ID, @TIME_SYNC_MASTER_FLAG, @AUTO_TIME_SYNC_FLAG, @TIME_SYNC_METHOD, @PRIMARY_SYNC_ADDRESS, @SECONDARY_SYNC_ADDRESS)";
            this.TimeSyncSettingInsertSql.Connection = this.sqlConnection;
            this.TimeSyncSettingInsertSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@OFFLINE_EQUIPMENT_ID", System.Data.DbType.Int32, 4, "OFFLINE_EQUIPMENT_ID"),
            new System.Data.SQLite.SQLiteParameter("@TIME_SYNC_MASTER_FLAG", System.Data.DbType.Byte, 1, "TIME_SYNC_MASTER_FLAG"),
            new System.Data.SQLite.SQLiteParameter("@AUTO_TIME_SYNC_FLAG", System.Data.DbType.Byte, 1, "AUTO_TIME_SYNC_FLAG"),
            new System.Data.SQLite.SQLiteParameter("@TIME_SYNC_METHOD", System.Data.DbType.Int32, 4, "TIME_SYNC_METHOD"),
            new System.Data.SQLite.SQLiteParameter("@PRIMARY_SYNC_ADDRESS", System.Data.DbType.String, 255, "PRIMARY_SYNC_ADDRESS"),
            new System.Data.SQLite.SQLiteParameter("@SECONDARY_SYNC_ADDRESS", System.Data.DbType.String, 255, "SECONDARY_SYNC_ADDRESS")});
            // 
            // AdvancedSettingUpdateSql
            // 
            this.AdvancedSettingUpdateSql.CommandText = "UPDATE          T_MADVANCED_SETTING\r\nSET                  IS_OFFLINE = @IS_OFFLINE, CAMERA_TITLE = @CAMERA_TITLE, RECORDER_CAMERA_TITLE = @RECORDER_CAMERA_TITLE, RESOLUTION = @RESOLUTION, RATE = @RATE, IMAGE_QUALITY = @IMAGE_QUALITY, AUDIO_RECORDING = @AUDIO_RECORDING, LINKED_CAMERA_ID = @LINKED_CAMERA_ID, MOTION_SENSING_ALARM = @MOTION_SENSING_ALARM, OSD_NAME_DISP = @OSD_NAME_DISP, OSD_NAME = @OSD_NAME, TIME_DISP = @TIME_DISP, OSD_NAME_DISP_POS = @OSD_NAME_DISP_POS, STREAM1_RESOLUTION = @STREAM1_RESOLUTION, STREAMING_MODE1 = @STREAMING_MODE1, STREAM1_MAX_BIT_RATE = @STREAM1_MAX_BIT_RATE, STREAM1_CONTROL_PERIOD = @STREAM1_CONTROL_PERIOD, STREAM1_CLIENT_MAX_BIT_RATE = @STREAM1_CLIENT_MAX_BIT_RATE, STREAM1_CLIENT_MIN_BIT_RATE = @STREAM1_CLIENT_MIN_BIT_RATE, STREAM2_RESOLUTION = @STREAM2_RESOLUTION, STREAMING_MODE2 = @STREAMING_MODE2, STREAM2_MAX_BIT_RATE = @STREAM2_MAX_BIT_RATE, STREAM2_CONTROL_PERIOD = @STREAM2_CONTROL_PERIOD, STREAM2_CLIENT_MAX_BIT_RATE = @STREAM2_CLIENT_MAX_BIT_RATE, STREAM2_CLIENT_MIN_BIT_RATE = @STREAM2_CLIENT_MIN_BIT_RATE, STREAM3_RESOLUTION = @STREAM3_RESOLUTION, STREAMING_MODE3 = @STREAMING_MODE3, STREAM3_MAX_BIT_RATE = @STREAM3_MAX_BIT_RATE, STREAM3_CONTROL_PERIOD = @STREAM3_CONTROL_PERIOD, STREAM3_CLIENT_MAX_BIT_RATE = @STREAM3_CLIENT_MAX_BIT_RATE, STREAM3_CLIENT_MIN_BIT_RATE = @STREAM3_CLIENT_MIN_BIT_RATE, STREAM4_RESOLUTION = @STREAM4_RESOLUTION, STREAMING_MODE4 = @STREAMING_MODE4, STREAM4_MAX_BIT_RATE = @STREAM4_MAX_BIT_RATE, STREAM4_CONTROL_PERIOD = @STREAM4_CONTROL_PERIOD, STREAM4_CLIENT_MAX_BIT_RATE = @STREAM4_CLIENT_MAX_BIT_RATE, STREAM4_CLIENT_MIN_BIT_RATE = @STREAM4_CLIENT_MIN_BIT_RATE, REFRESH_INTERVAL = @REFRESH_INTERVAL, INSTALLATION_METHOD = @INSTALLATION_METHOD, PAN_TILT_FLIP = @PAN_TILT_FLIP, SUPER_DYNAMIC_WIDE_DYNAMIC = @SUPER_DYNAMIC_WIDE_DYNAMIC, DARK_CORRECTION = @DARK_CORRECTION, LUMP_DISP = @LUMP_DISP, BACK_LIGHT_CORRECTION = @BACK_LIGHT_CORRECTION, AMOUNT_OF_LIGHT_CONTROL = @AMOUNT_OF_LIGHT_CONTROL, AUTO_SLOW_SHUTTER = @AUTO_SLOW_SHUTTER, SWITCHING_BLACK_AND_WHITE = @SWITCHING_BLACK_AND_WHITE, VMD_ALARM = @VMD_ALARM, VMD_SENSITIVITY = @VMD_SENSITIVITY, MIC_SENSITIVITY = @MIC_SENSITIVITY, IMAGE_ROTATION = @IMAGE_ROTATION, SMART_CODING = @SMART_CODING, OSD_NAME2 = @OSD_NAME2 \r\nWHERE             (OFFLINE_CAMERA_ID = @OFFLINE_CAMERA_ID)";
            this.AdvancedSettingUpdateSql.Connection = this.sqlConnection;
            this.AdvancedSettingUpdateSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@IS_OFFLINE", System.Data.DbType.Byte, 1, "IS_OFFLINE"),
            new System.Data.SQLite.SQLiteParameter("@CAMERA_TITLE", System.Data.DbType.String, 20, "CAMERA_TITLE"),
            new System.Data.SQLite.SQLiteParameter("@RECORDER_CAMERA_TITLE", System.Data.DbType.String, 16, "RECORDER_CAMERA_TITLE"),
            new System.Data.SQLite.SQLiteParameter("@RESOLUTION", System.Data.DbType.Int32, 4, "RESOLUTION"),
            new System.Data.SQLite.SQLiteParameter("@RATE", System.Data.DbType.Int32, 4, "RATE"),
            new System.Data.SQLite.SQLiteParameter("@IMAGE_QUALITY", System.Data.DbType.Int32, 4, "IMAGE_QUALITY"),
            new System.Data.SQLite.SQLiteParameter("@AUDIO_RECORDING", System.Data.DbType.Int32, 4, "AUDIO_RECORDING"),
            new System.Data.SQLite.SQLiteParameter("@LINKED_CAMERA_ID", System.Data.DbType.Int32, 4, "LINKED_CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@MOTION_SENSING_ALARM", System.Data.DbType.Int32, 4, "MOTION_SENSING_ALARM"),
            new System.Data.SQLite.SQLiteParameter("@OSD_NAME_DISP", System.Data.DbType.Int32, 4, "OSD_NAME_DISP"),
            new System.Data.SQLite.SQLiteParameter("@OSD_NAME", System.Data.DbType.String, 40, "OSD_NAME"),
            new System.Data.SQLite.SQLiteParameter("@TIME_DISP", System.Data.DbType.Int32, 4, "TIME_DISP"),
            new System.Data.SQLite.SQLiteParameter("@OSD_NAME_DISP_POS", System.Data.DbType.Int32, 4, "OSD_NAME_DISP_POS"),
            new System.Data.SQLite.SQLiteParameter("@STREAM1_RESOLUTION", System.Data.DbType.Int32, 4, "STREAM1_RESOLUTION"),
            new System.Data.SQLite.SQLiteParameter("@STREAMING_MODE1", System.Data.DbType.Int32, 4, "STREAMING_MODE1"),
            new System.Data.SQLite.SQLiteParameter("@STREAM1_MAX_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM1_MAX_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM1_CONTROL_PERIOD", System.Data.DbType.Int32, 4, "STREAM1_CONTROL_PERIOD"),
            new System.Data.SQLite.SQLiteParameter("@STREAM1_CLIENT_MAX_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM1_CLIENT_MAX_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM1_CLIENT_MIN_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM1_CLIENT_MIN_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM2_RESOLUTION", System.Data.DbType.Int32, 4, "STREAM2_RESOLUTION"),
            new System.Data.SQLite.SQLiteParameter("@STREAMING_MODE2", System.Data.DbType.Int32, 4, "STREAMING_MODE2"),
            new System.Data.SQLite.SQLiteParameter("@STREAM2_MAX_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM2_MAX_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM2_CONTROL_PERIOD", System.Data.DbType.Int32, 4, "STREAM2_CONTROL_PERIOD"),
            new System.Data.SQLite.SQLiteParameter("@STREAM2_CLIENT_MAX_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM2_CLIENT_MAX_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM2_CLIENT_MIN_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM2_CLIENT_MIN_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM3_RESOLUTION", System.Data.DbType.Int32, 4, "STREAM3_RESOLUTION"),
            new System.Data.SQLite.SQLiteParameter("@STREAMING_MODE3", System.Data.DbType.Int32, 4, "STREAMING_MODE3"),
            new System.Data.SQLite.SQLiteParameter("@STREAM3_MAX_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM3_MAX_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM3_CONTROL_PERIOD", System.Data.DbType.Int32, 4, "STREAM3_CONTROL_PERIOD"),
            new System.Data.SQLite.SQLiteParameter("@STREAM3_CLIENT_MAX_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM3_CLIENT_MAX_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM3_CLIENT_MIN_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM3_CLIENT_MIN_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM4_RESOLUTION", System.Data.DbType.Int32, 4, "STREAM4_RESOLUTION"),
            new System.Data.SQLite.SQLiteParameter("@STREAMING_MODE4", System.Data.DbType.Int32, 4, "STREAMING_MODE4"),
            new System.Data.SQLite.SQLiteParameter("@STREAM4_MAX_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM4_MAX_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM4_CONTROL_PERIOD", System.Data.DbType.Int32, 4, "STREAM4_CONTROL_PERIOD"),
            new System.Data.SQLite.SQLiteParameter("@STREAM4_CLIENT_MAX_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM4_CLIENT_MAX_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@STREAM4_CLIENT_MIN_BIT_RATE", System.Data.DbType.Int32, 4, "STREAM4_CLIENT_MIN_BIT_RATE"),
            new System.Data.SQLite.SQLiteParameter("@REFRESH_INTERVAL", System.Data.DbType.Int32, 4, "REFRESH_INTERVAL"),
            new System.Data.SQLite.SQLiteParameter("@INSTALLATION_METHOD", System.Data.DbType.Int32, 4, "INSTALLATION_METHOD"),
            new System.Data.SQLite.SQLiteParameter("@PAN_TILT_FLIP", System.Data.DbType.Int32, 4, "PAN_TILT_FLIP"),
            new System.Data.SQLite.SQLiteParameter("@SUPER_DYNAMIC_WIDE_DYNAMIC", System.Data.DbType.Int32, 4, "SUPER_DYNAMIC_WIDE_DYNAMIC"),
            new System.Data.SQLite.SQLiteParameter("@DARK_CORRECTION", System.Data.DbType.Int32, 4, "DARK_CORRECTION"),
            new System.Data.SQLite.SQLiteParameter("@LUMP_DISP", System.Data.DbType.Int32, 4, "LUMP_DISP"),
            new System.Data.SQLite.SQLiteParameter("@BACK_LIGHT_CORRECTION", System.Data.DbType.Int32, 4, "BACK_LIGHT_CORRECTION"),
            new System.Data.SQLite.SQLiteParameter("@AMOUNT_OF_LIGHT_CONTROL", System.Data.DbType.Int32, 4, "AMOUNT_OF_LIGHT_CONTROL"),
            new System.Data.SQLite.SQLiteParameter("@AUTO_SLOW_SHUTTER", System.Data.DbType.Int32, 4, "AUTO_SLOW_SHUTTER"),
            new System.Data.SQLite.SQLiteParameter("@SWITCHING_BLACK_AND_WHITE", System.Data.DbType.Int32, 4, "SWITCHING_BLACK_AND_WHITE"),
            new System.Data.SQLite.SQLiteParameter("@VMD_ALARM", System.Data.DbType.Int32, 4, "VMD_ALARM"),
            new System.Data.SQLite.SQLiteParameter("@VMD_SENSITIVITY", System.Data.DbType.Int32, 4, "VMD_SENSITIVITY"),
            new System.Data.SQLite.SQLiteParameter("@MIC_SENSITIVITY", System.Data.DbType.Int32, 4, "MIC_SENSITIVITY"),
            new System.Data.SQLite.SQLiteParameter("@IMAGE_ROTATION", System.Data.DbType.Int32, 4, "IMAGE_ROTATION"),
            new System.Data.SQLite.SQLiteParameter("@SMART_CODING", System.Data.DbType.Int32, 4, "SMART_CODING"),
            new System.Data.SQLite.SQLiteParameter("@OSD_NAME2", System.Data.DbType.String, 40, "OSD_NAME2"),
            new System.Data.SQLite.SQLiteParameter("@OFFLINE_CAMERA_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OFFLINE_CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // ScheduleSettingUpdateSql
            // 
            this.ScheduleSettingUpdateSql.CommandText = "UPDATE          T_MSCHEDULE_SETTING\r\nSET                  RECORDING_DAY_MON = @RECORDING_DAY_MON, RECORDING_DAY_TUE = @RECORDING_DAY_TUE, RECORDING_DAY_WED = @RECORDING_DAY_WED, RECORDING_DAY_THU = @RECORDING_DAY_THU, RECORDING_DAY_FRI = @RECORDING_DAY_FRI, RECORDING_DAY_SAT = @RECORDING_DAY_SAT, RECORDING_DAY_SUN = @RECORDING_DAY_SUN, SCHEDULE_RECORD_RANGE_1_START_HOUR = @SCHEDULE_RECORD_RANGE_1_START_HOUR, SCHEDULE_RECORD_RANGE_1_START_MIN = @SCHEDULE_RECORD_RANGE_1_START_MIN, SCHEDULE_RECORD_RANGE_1_END_HOUR = @SCHEDULE_RECORD_RANGE_1_END_HOUR, SCHEDULE_RECORD_RANGE_1_END_MIN = @SCHEDULE_RECORD_RANGE_1_END_MIN, SCHEDULE_RECORD_RANGE_2_START_HOUR = @SCHEDULE_RECORD_RANGE_2_START_HOUR, SCHEDULE_RECORD_RANGE_2_START_MIN = @SCHEDULE_RECORD_RANGE_2_START_MIN, SCHEDULE_RECORD_RANGE_2_END_HOUR = @SCHEDULE_RECORD_RANGE_2_END_HOUR, SCHEDULE_RECORD_RANGE_2_END_MIN = @SCHEDULE_RECORD_RANGE_2_END_MIN, SCHEDULE_RECORD_RANGE_3_START_HOUR = @SCHEDULE_RECORD_RANGE_3_START_HOUR, SCHEDULE_RECORD_RANGE_3_START_MIN = @SCHEDULE_RECORD_RANGE_3_START_MIN, SCHEDULE_RECORD_RANGE_3_END_HOUR = @SCHEDULE_RECORD_RANGE_3_END_HOUR, SCHEDULE_RECORD_RANGE_3_END_MIN = @SCHEDULE_RECORD_RANGE_3_END_MIN, EVENT_RECORD_RANGE_1_START_HOUR = @EVENT_RECORD_RANGE_1_START_HOUR, EVENT_RECORD_RANGE_1_START_MIN = @EVENT_RECORD_RANGE_1_START_MIN, EVENT_RECORD_RANGE_1_END_HOUR = @EVENT_RECORD_RANGE_1_END_HOUR, EVENT_RECORD_RANGE_1_END_MIN = @EVENT_RECORD_RANGE_1_END_MIN, EVENT_RECORD_RANGE_2_START_HOUR = @EVENT_RECORD_RANGE_2_START_HOUR, EVENT_RECORD_RANGE_2_START_MIN = @EVENT_RECORD_RANGE_2_START_MIN, EVENT_RECORD_RANGE_2_END_HOUR = @EVENT_RECORD_RANGE_2_END_HOUR, EVENT_RECORD_RANGE_2_END_MIN = @EVENT_RECORD_RANGE_2_END_MIN, EVENT_RECORD_RANGE_3_START_HOUR = @EVENT_RECORD_RANGE_3_START_HOUR, EVENT_RECORD_RANGE_3_START_MIN = @EVENT_RECORD_RANGE_3_START_MIN, EVENT_RECORD_RANGE_3_END_HOUR = @EVENT_RECORD_RANGE_3_END_HOUR, EVENT_RECORD_RANGE_3_END_MIN = @EVENT_RECORD_RANGE_3_END_MIN, EVENT_RECORDING_TIME = @EVENT_RECORDING_TIME, PRE_RECORDING_TIME = @PRE_RECORDING_TIME \r\nWHERE             (OFFLINE_EQUIPMENT_ID = @OFFLINE_EQUIPMENT_ID)";
            this.ScheduleSettingUpdateSql.Connection = this.sqlConnection;
            this.ScheduleSettingUpdateSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@RECORDING_DAY_MON", System.Data.DbType.Byte, 1, "RECORDING_DAY_MON"),
            new System.Data.SQLite.SQLiteParameter("@RECORDING_DAY_TUE", System.Data.DbType.Byte, 1, "RECORDING_DAY_TUE"),
            new System.Data.SQLite.SQLiteParameter("@RECORDING_DAY_WED", System.Data.DbType.Byte, 1, "RECORDING_DAY_WED"),
            new System.Data.SQLite.SQLiteParameter("@RECORDING_DAY_THU", System.Data.DbType.Byte, 1, "RECORDING_DAY_THU"),
            new System.Data.SQLite.SQLiteParameter("@RECORDING_DAY_FRI", System.Data.DbType.Byte, 1, "RECORDING_DAY_FRI"),
            new System.Data.SQLite.SQLiteParameter("@RECORDING_DAY_SAT", System.Data.DbType.Byte, 1, "RECORDING_DAY_SAT"),
            new System.Data.SQLite.SQLiteParameter("@RECORDING_DAY_SUN", System.Data.DbType.Byte, 1, "RECORDING_DAY_SUN"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_1_START_HOUR", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_1_START_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_1_START_MIN", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_1_START_MIN"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_1_END_HOUR", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_1_END_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_1_END_MIN", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_1_END_MIN"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_2_START_HOUR", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_2_START_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_2_START_MIN", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_2_START_MIN"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_2_END_HOUR", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_2_END_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_2_END_MIN", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_2_END_MIN"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_3_START_HOUR", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_3_START_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_3_START_MIN", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_3_START_MIN"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_3_END_HOUR", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_3_END_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@SCHEDULE_RECORD_RANGE_3_END_MIN", System.Data.DbType.Int32, 4, "SCHEDULE_RECORD_RANGE_3_END_MIN"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_1_START_HOUR", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_1_START_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_1_START_MIN", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_1_START_MIN"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_1_END_HOUR", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_1_END_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_1_END_MIN", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_1_END_MIN"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_2_START_HOUR", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_2_START_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_2_START_MIN", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_2_START_MIN"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_2_END_HOUR", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_2_END_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_2_END_MIN", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_2_END_MIN"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_3_START_HOUR", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_3_START_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_3_START_MIN", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_3_START_MIN"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_3_END_HOUR", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_3_END_HOUR"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORD_RANGE_3_END_MIN", System.Data.DbType.Int32, 4, "EVENT_RECORD_RANGE_3_END_MIN"),
            new System.Data.SQLite.SQLiteParameter("@EVENT_RECORDING_TIME", System.Data.DbType.Int32, 4, "EVENT_RECORDING_TIME"),
            new System.Data.SQLite.SQLiteParameter("@PRE_RECORDING_TIME", System.Data.DbType.Int32, 4, "PRE_RECORDING_TIME"),
            new System.Data.SQLite.SQLiteParameter("@OFFLINE_EQUIPMENT_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OFFLINE_EQUIPMENT_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // TimeSyncSettingUpdateSql
            // 
            this.TimeSyncSettingUpdateSql.CommandText = "UPDATE  T_MTIME_SYNC_SETTING\r\nSET                  TIME_SYNC_MASTER_FLAG = @TIME_SYNC_MASTER_FLAG, AUTO_TIME_SYNC_FLAG = @AUTO_TIME_SYNC_FLAG, TIME_SYNC_METHOD = @TIME_SYNC_METHOD, PRIMARY_SYNC_ADDRESS = @PRIMARY_SYNC_ADDRESS, SECONDARY_SYNC_ADDRESS = @SECONDARY_SYNC_ADDRESS \r\nWHERE             (OFFLINE_EQUIPMENT_ID = @OFFLINE_EQUIPMENT_ID)";
            this.TimeSyncSettingUpdateSql.Connection = this.sqlConnection;
            this.TimeSyncSettingUpdateSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@TIME_SYNC_MASTER_FLAG", System.Data.DbType.Byte, 1, "TIME_SYNC_MASTER_FLAG"),
            new System.Data.SQLite.SQLiteParameter("@AUTO_TIME_SYNC_FLAG", System.Data.DbType.Byte, 1, "AUTO_TIME_SYNC_FLAG"),
            new System.Data.SQLite.SQLiteParameter("@TIME_SYNC_METHOD", System.Data.DbType.Int32, 4, "TIME_SYNC_METHOD"),
            new System.Data.SQLite.SQLiteParameter("@PRIMARY_SYNC_ADDRESS", System.Data.DbType.String, 255, "PRIMARY_SYNC_ADDRESS"),
            new System.Data.SQLite.SQLiteParameter("@SECONDARY_SYNC_ADDRESS", System.Data.DbType.String, 255, "SECONDARY_SYNC_ADDRESS"),
            new System.Data.SQLite.SQLiteParameter("@OFFLINE_EQUIPMENT_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OFFLINE_EQUIPMENT_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // AdvancedSettingGetInfo
            // 
            this.AdvancedSettingGetInfo.CommandText = "SELECT            * \r\nFROM              T_MADVANCED_SETTING \r\nWHERE              OFFLINE_CAMERA_ID = @OFFLINE_CAMERA_ID";
            this.AdvancedSettingGetInfo.Connection = this.sqlConnection;
            this.AdvancedSettingGetInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@OFFLINE_CAMERA_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OFFLINE_CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // ScheduleSettingGetInfo
            // 
            this.ScheduleSettingGetInfo.CommandText = "SELECT            * \r\nFROM              T_MSCHEDULE_SETTING \r\nWHERE              OFFLINE_EQUIPMENT_ID = @OFFLINE_EQUIPMENT_ID";
            this.ScheduleSettingGetInfo.Connection = this.sqlConnection;
            this.ScheduleSettingGetInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@OFFLINE_EQUIPMENT_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OFFLINE_EQUIPMENT_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // TimeSyncSettingGetInfo
            // 
            this.TimeSyncSettingGetInfo.CommandText = "SELECT            * \r\nFROM              T_MTIME_SYNC_SETTING \r\nWHERE              OFFLINE_EQUIPMENT_ID = @OFFLINE_EQUIPMENT_ID";
            this.TimeSyncSettingGetInfo.Connection = this.sqlConnection;
            this.TimeSyncSettingGetInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@OFFLINE_EQUIPMENT_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OFFLINE_EQUIPMENT_ID", System.Data.DataRowVersion.Original, null)});

        }

        #endregion
    }
}
