/*
 * Reads and writes one row of system settings through a single SqlSystemSetting instance, split
 * into groups such as basic, alarm, error, network, secure socket, live monitor and auto delete
 * settings. Each Get method runs the select transaction through
 * SQLiteDBConnection.ExecTransCommand, then copies named columns of row 0 of
 * SystemSettingInfoTable into a new model or into out parameters. Each Update method builds an
 * empty typed table, fills one row with MANAGEMENT_SEQ and its own group's columns, puts that
 * table on SystemSettingInfoTable and runs the update transaction. The DB sync date has its own
 * read and update transactions. After Dispose the shared field is null and the other methods
 * cannot be used.
 */
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    using FW.APLogLib;
    using FW.DBConnectionLib;
    using DataModel.SettingDataModel;
    using System;
    using System.Data;

    /// <summary>
    /// システム設定クラス
    /// </summary>
    public class SettingSystemSetting : IDisposable
    {
        /// <summary>
        /// システム設定DBクラス
        /// </summary>
        private SqlSystemSetting _sqlSystemSetting;

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingSystemSetting()
        {
            // The one SqlSystemSetting created here serves every call on this object. It holds the
            // table that the Get methods read and the table that the Update methods stage, so
            // successive calls on one instance overwrite each other's table.
            _sqlSystemSetting = new SqlSystemSetting();
        }

        /// <summary>
        /// ﾘｿｰｽ解放
        /// </summary>
        public void Dispose()
        {
            // Takes the managed release path. The null check in Dispose(bool) makes a second call
            // do nothing.
            this.Dispose(true);
            // The class declares no finalizer, so this only matters for a derived type that adds
            // one: that finalizer will not run after explicit disposal.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// ﾘｿｰｽ解放
        /// </summary>
        /// <param name="disposing">マネージリソースを解放するかどうか</param>
        protected virtual void Dispose(bool disposing)
        {
            // Releases only when called with disposing true and only once. The field is nulled
            // after the first release, so the condition fails on later calls.
            if (disposing && _sqlSystemSetting != null)
            {
                // The SqlSystemSetting is owned by this object and released here. No other code in
                // this class disposes it.
                _sqlSystemSetting.Dispose();
                // Every Get and Update method dereferences this field, so after this line they
                // fail instead of working on a released object.
                _sqlSystemSetting = null;
            }
        }

        /// <summary>
        /// システム情報を取得します
        /// </summary>
        /// <param name="systemInfo">システム設定情報データクラス</param>
        public void GetSystemInfo(out BasicSettingModel systemInfo)
        {
            // Trace output only, at debug level. Nothing in the result depends on it.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.GetSystemInfo()");

            // A fresh model is created on each call, so the caller never receives an instance
            // shared with an earlier call. Only row 0 of the reloaded table is read. If the select
            // returned no rows, the first Rows[0] access throws IndexOutOfRangeException.
            systemInfo = new BasicSettingModel();

            // データ取得
            this.GetSqlConnect();

            // データ設定
            systemInfo.ManagementSeq = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["MANAGEMENT_SEQ"], null);
            // A flag column is unboxed with a direct bool cast, so the stored value must be a
            // bool. A DBNull or an integer there throws InvalidCastException rather than reading
            // as false.
            systemInfo.AutoLogOnFlag = (bool)this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["AUTO_LOGIN_FLG"];
            // Convert.ToInt32 accepts several stored forms: for example a stored 2, "2" or 2L all
            // give 2, and a true gives 1. A DBNull throws InvalidCastException. The null provider
            // means any string is parsed with the current culture.
            systemInfo.AuthenticationFlag = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["AUTHENTICATION_FLG"], null);
            systemInfo.LimitDaysFlag = (bool)this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["LIMIT_DAYS_FLG"];
            // Read the same way as the other integer columns. An empty value in this column makes
            // the whole call throw, and the caller gets no partly filled model.
            systemInfo.AutoLogOnUserSeq = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["AUTO_LOGIN_USER_SEQ"], null);
            systemInfo.LimitDays = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["LIMIT_DAYS"], null);
            systemInfo.LogOnAuthenticationFlag = (bool)this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["LOGIN_LIMIT_ENABLE_FLG"];
            systemInfo.LogOnAuthenticationCount = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["LOGIN_LIMIT_COUNT"], null);
            // PASSWORD_POLICY is the last basic field read. UpdateSystemInfo writes the same nine
            // columns back under the same names.
            systemInfo.PasswordPolicy = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["PASSWORD_POLICY"], null);

        }

        /// <summary>
        /// アラーム情報を取得します
        /// </summary>
        /// <param name="alarmInfo">アラーム情報クラス</param>
        public void GetAlarmInfo(out AlarmSettingModel alarmInfo)
        {
            // Trace output only. It marks entry into the alarm read.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.GetAlarmInfo()");

            // Follows the same steps as GetSystemInfo: create a new model, reload the table, then
            // copy from row 0.
            alarmInfo = new AlarmSettingModel();

            // データ取得
            this.GetSqlConnect();

            // データ設定
            alarmInfo.ManagementSeq = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["MANAGEMENT_SEQ"], null);
            // ALARM_DISP_FLG must hold a bool, or this cast throws.
            alarmInfo.AlarmDispFlag = (bool)this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["ALARM_DISP_FLG"];
            // The column ALARM_BUZZER_COUNT lands in AlarmSoundOutStatus. Column and property
            // names differ here, and UpdateAlarmInfo writes the property back to the same column,
            // so a rename must change both sides.
            alarmInfo.AlarmSoundOutStatus = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["ALARM_BUZZER_COUNT"], null);

            // Columns are looked up by name, so the order of these reads does not have to match
            // the order UpdateAlarmInfo writes them in.
            alarmInfo.AutoLiveSwitchFlag = (bool)this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["AUTO_LIVE_SWITCH_FLG"];
            // ALARM_LINK_MASKING_PERIOD is read as a plain integer. No unit or range check is
            // applied on the way in.
            alarmInfo.AlarmLinkMaskingPeriod = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["ALARM_LINK_MASKING_PERIOD"], null);
            alarmInfo.AutoLiveSwitchType = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["AUTO_LIVE_SWITCH_TYPE"], null);
            alarmInfo.AutoLiveScreenCount = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["AUTO_LIVE_SCREEN_COUNT"], null);
            // AUTO_RET_TIME is converted with the same rules as the other integers. A stored 30
            // gives AutoRetTime 30.
            alarmInfo.AutoRetTime = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["AUTO_RET_TIME"],null);
            alarmInfo.AutoMapSwitchFlag = (bool)this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["AUTO_MAP_SWITCH_FLG"];
            // ALARM_STATE_CLEAR is a bool column with no _FLG suffix, unlike its neighbours. It is
            // still unboxed with a direct cast.
            alarmInfo.AlarmStateClear = (bool)this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["ALARM_STATE_CLEAR"];
        }

        /// <summary>
        /// エラー情報を取得します
        /// </summary>
        /// <param name="errorInfo">システム設定情報データクラス</param>
        public void GetErrorInfo(out ErrorSettingModel errorInfo)
        {
            // Trace output only. It marks entry into the error read.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.GetErrorInfo()");

            // A new model is created on each call, as in the other Get methods.
            errorInfo = new ErrorSettingModel();

            // データ取得
            this.GetSqlConnect();

            // データ設定
            errorInfo.ManagementSeq = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["MANAGEMENT_SEQ"], null);
            // TROUBLE_DISP_FLG must be stored as a bool for this cast to succeed.
            errorInfo.TroubleDispFlag = (bool)this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["TROUBLE_DISP_FLG"];
            // TROUBLE_BUZZER_COUNT maps to TroubleSoundOutStatus, mirroring the alarm pair.
            // UpdateErrorInfo writes it back under the same column name.
            errorInfo.TroubleSoundOutStatus = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["TROUBLE_BUZZER_COUNT"], null);
        }

        /// <summary>
        /// ネットワーク情報を取得します
        /// </summary>
        /// <param name="networkInfo">システム設定情報データクラス</param>
        public void GetNetworkInfo(out NetworkSettingModel networkInfo)
        {
            // Trace output only. The text it prints does not affect behaviour.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.GetCorrespondenceInfo()");

            // A new model is created before the reload. Its address fields come from ToString
            // below rather than from a cast.
            networkInfo = new NetworkSettingModel();

            // データ取得
            this.GetSqlConnect();

            // データ設定
            networkInfo.ManagementSeq = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["MANAGEMENT_SEQ"], null);
            // ToString turns a DBNull address into an empty string, so a missing HTTP proxy
            // address reads as "" rather than failing like the flag and integer columns.
            networkInfo.HttpProxyAddress = this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["HTTP_PROXY_ADDRESS"].ToString();
            // The port is converted like any other integer. A stored 8080 gives HttpProxyPortNo
            // 8080, and a DBNull port throws.
            networkInfo.HttpProxyPortNo = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["HTTP_PROXY_PORT_NO"], null);
            // The FTP proxy address follows the same ToString rule, so DBNull becomes "".
            networkInfo.FtpProxyAddress = this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["FTP_PROXY_ADDRESS"].ToString();
            networkInfo.FtpProxyPortNo = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["FTP_PROXY_PORT_NO"], null);
            // FTP_MODE is held as a bool rather than an integer. It is written back in
            // UpdateNetworkInfo as "True" or "False".
            networkInfo.FtpMode = (bool)this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["FTP_MODE"];
        }

        /// <summary>
        /// オリジナルアラームの通知情報を取得します
        /// </summary>
        /// <param name="originalAlarmInfo">システム設定情報データクラス</param>
        public void GetOriginalAlarmNotificationInfo(out OriginalAlarmSettingModel originalAlarmInfo)
        {
            // Trace output only. It marks entry into the original alarm read.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.GetOriginalAlarmNotification()");

            // A new model is created on each call.
            originalAlarmInfo = new OriginalAlarmSettingModel();

            // データ取得
            this.GetSqlConnect();

            // データ設定
            originalAlarmInfo.ManagementSeq = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["MANAGEMENT_SEQ"], null);
            // ORIGINAL_ALARM_RECEPT_FLG maps to OriginalAlarmReceptionFlag. It must hold a bool.
            originalAlarmInfo.OriginalAlarmReceptionFlag = (bool)this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["ORIGINAL_ALARM_RECEPT_FLG"];
            // ORIGINAL_PORT_NO is converted to an int, and a DBNull port throws.
            originalAlarmInfo.OriginalPortNo = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["ORIGINAL_PORT_NO"], null);
        }

        /// <summary>
        /// セキュアソケット情報を取得します
        /// </summary>
        /// <param name="secureInfo">セキュアソケット情報</param>
        public void GetSecureInfo(out SecureSettingModel secureInfo)
        {
            // Trace output only. It marks entry into the secure socket read.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.GetSecureInfo()");

            // A new model is created before the reload, as elsewhere.
            secureInfo = new SecureSettingModel();

            // データ取得
            this.GetSqlConnect();

            // データ設定
            secureInfo.ManagementSeq = Convert.ToInt32(this._sqlSystemSetting?.SystemSettingInfoTable.Rows[0]["MANAGEMENT_SEQ"], null);

            // The four secure socket settings are integers in both directions, not bool flags.
            // UpdateSecureInfo writes them under the same four column names.
            secureInfo.CertificateConfirmation = Convert.ToInt32(this._sqlSystemSetting?.SystemSettingInfoTable.Rows[0]["SECURE_CERTIFICATE_CONFIRMATION"], null);
            secureInfo.ExpirationDateConfirmation = Convert.ToInt32(this._sqlSystemSetting?.SystemSettingInfoTable.Rows[0]["SECURE_EXPIRATION_DATE_CONFIRMATION"], null);
            secureInfo.FqdnConfirmation = Convert.ToInt32(this._sqlSystemSetting?.SystemSettingInfoTable.Rows[0]["SECURE_FQDN_CONFIRMATION"], null);
            // The IP exclusion setting is the last secure column. Like the others, a stored true
            // would read as 1 through Convert.ToInt32.
            secureInfo.IpExclusionConfirmation = Convert.ToInt32(this._sqlSystemSetting?.SystemSettingInfoTable.Rows[0]["SECURE_IP_EXCLUSION_CONFIRMATION"], null);
        }

        /// <summary>
        /// ﾗｲﾌﾞ占有ﾓﾆﾀのｽﾃｰﾀｽ情報を取得します
        /// </summary>
        /// <param name="liveMonitorInfo">ﾗｲﾌﾞ占有ﾓﾆﾀのｽﾃｰﾀｽ情報クラス</param>
        public void GetLiveMonitorInfo(out LiveMonitorSettingModel liveMonitorInfo)
        {
            // Trace output only. It marks entry into the live monitor read.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.GetLiveExclusiveUseMonitor()");

            // A new model is created on each call.
            liveMonitorInfo = new LiveMonitorSettingModel();

            // データ取得
            this.GetSqlConnect();

            // データ設定
            liveMonitorInfo.ManagementSeq = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["MANAGEMENT_SEQ"], null);
            // MONITOR_USE_FLG is the only bool in this group. The rest are integers.
            liveMonitorInfo.MonitorUseFlag = (bool)this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["MONITOR_USE_FLG"];
            liveMonitorInfo.StartMonitorStatus = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["START_MONITOR_STATUS"], null);
            // START_GROUP_SEQ and its numbered variants 1 to 3 are separate columns, each read on
            // its own. One missing value throws even if the others are present.
            liveMonitorInfo.StartGroupSeq = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["START_GROUP_SEQ"], null);
            liveMonitorInfo.StartGroupSeq1 = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["START_GROUP_SEQ1"], null);
            liveMonitorInfo.StartGroupSeq2 = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["START_GROUP_SEQ2"], null);
            liveMonitorInfo.StartGroupSeq3 = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["START_GROUP_SEQ3"], null);
            // The START_SEQUENCE_SEQ set follows the same pattern as the group set: a base column
            // plus numbered variants 1 to 3.
            liveMonitorInfo.StartSequenceSeq = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["START_SEQUENCE_SEQ"], null);
            liveMonitorInfo.StartSequenceSeq1 = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["START_SEQUENCE_SEQ1"], null);
            liveMonitorInfo.StartSequenceSeq2 = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["START_SEQUENCE_SEQ2"], null);
            liveMonitorInfo.StartSequenceSeq3 = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["START_SEQUENCE_SEQ3"], null);
            // SEQUENCE_INTERVAL is copied as an integer without any range check.
            liveMonitorInfo.SequenceInterval = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["SEQUENCE_INTERVAL"], null);
        }

        /// <summary>
        /// 性能ﾓﾆﾀﾘﾝｸﾞ情報を取得します
        /// </summary>
        /// <param name="perInfo">性能ﾓﾆﾀﾘﾝｸﾞ情報クラス</param>
        public void GetPerformanceInfo(out PerformanceSettingModel perInfo)
        {
            // Trace output only. It marks entry into the performance read.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.GePerformanceInfo()");

            // A new model is created on each call.
            perInfo = new PerformanceSettingModel();

            // データ取得
            this.GetSqlConnect();

            // データ設定
            perInfo.ManagementSeq = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["MANAGEMENT_SEQ"], null);
            // RECEPT_FRAME_RATE maps to ReceptionFrameRate. It is written back under the same
            // column by UpdatePerformanceInfo.
            perInfo.ReceptionFrameRate = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["RECEPT_FRAME_RATE"], null);
        }

        /// <summary>
        /// ｺﾝﾄﾛｰﾗ信号設定情報を取得します
        /// </summary>
        /// <param name="contInfo">ｺﾝﾄﾛｰﾗ信号設定情報クラス</param>
        public void GetControllerInfo(out ControllerSettingModel contInfo)
        {
            // Trace output only. It marks entry into the controller read.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.GeControllerInfo()");

            // A new model is created on each call.
            contInfo = new ControllerSettingModel();

            // データ取得
            this.GetSqlConnect();

            // データ設定
            contInfo.ManagementSeq = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["MANAGEMENT_SEQ"], null);
            // CONTROL_USE_FLG must be stored as a bool.
            contInfo.ControlUseFlag = (bool)this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["CONTROL_USE_FLG"];
            // The COM port is kept as text, not a number. A DBNull reads as "" through ToString.
            contInfo.ComportNo = this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["COM_PORT_NO"].ToString();
        }

        /// <summary>
        /// 内部ﾛｸﾞ自動削除情報を取得します
        /// </summary>
        /// <param name="autoDeleInfo">内部ﾛｸﾞ自動削除情報クラス</param>
        public void GetAutoDeleteInfo(out AutoDeleteSettingModel autoDeleInfo)
        {
            // Trace output only. It marks entry into the auto delete read.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.GeAutoDeleteInfo()");

            // A new model is created on each call.
            autoDeleInfo = new AutoDeleteSettingModel();

            // データ取得
            this.GetSqlConnect();

            // データ設定
            autoDeleInfo.ManagementSeq = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["MANAGEMENT_SEQ"], null);
            // LOG_AUTO_DEL_FLG is a bool flag and is unboxed directly.
            autoDeleInfo.LogAutoDelFlag = (bool)this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["LOG_AUTO_DEL_FLG"];
            // LOG_SAVE_DAYS is converted to an int. A stored 90 gives 90.
            autoDeleInfo.LogSaveDays = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["LOG_SAVE_DAYS"], null);
        }

        /// <summary>
        /// 自動FSモニタ情報を取得します
        /// </summary>
        /// <param name="starterFlg">自動起動フラグ</param>
        /// <param name="ageGenderEnable">年齢・性別を表示するかどうか</param>
        /// <param name="cautionFaceListEnable">要注意人物リストを表示するかどうか</param>
        /// <param name="alarmDeleteDialogEnable">アラーム削除時の確認ダイアログ表示設定情報</param>
        public void GetAutoFSMonitor(out int starterFlg, out int ageGenderEnable, out int cautionFaceListEnable, out int alarmDeleteDialogEnable)
        {
            // No model is built here. The four values come back as out integers, and all four are
            // assigned after the reload.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.GetAutoFSMonitor()");

            // データ取得
            this.GetSqlConnect();

            // データ設定
            starterFlg = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["AUTO_FSMONITOR_SWITCH_FLG"], null);
            // These flags go through Convert.ToInt32 rather than a bool cast. A stored true gives
            // 1 and false gives 0, and an integer column passes through unchanged.
            ageGenderEnable = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["FSM_AGE_GENDER_ENABLE_FLG"], null);
            cautionFaceListEnable = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["CAUTION_FACE_LIST_ENABLE_FLG"], null);
            // This column is also written, on its own, by UpdateAlarmDeleteDialog.
            alarmDeleteDialogEnable = Convert.ToInt32(this._sqlSystemSetting.SystemSettingInfoTable.Rows[0]["ALARM_DELETE_DIALOG_ENABLE_FLG"], null);
        }

        /// <summary>
        /// システム情報を更新します
        /// </summary>
        /// <param name="systemInfo">システム設定情報データクラス</param>
        public void UpdateSystemInfo(BasicSettingModel systemInfo)
        {
            // Trace output only. It marks entry into the basic settings update.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.UpdateSystemInfo()");

            // The argument is checked before any table is built, so a null input leaves
            // SystemSettingInfoTable untouched.
            if (systemInfo == null)
            {
                throw new ArgumentNullException("systemInfo");
            }

            // テーブル作成
            DataTable datatable = this.InitializationSystemTable();

            // データ作成
            DataRow datarow = datatable.NewRow();

            // Values are assigned as strings, and the row converts each one to its column's type.
            // For example, ManagementSeq 3 becomes "3" and is stored as int 3. Naming a column the
            // table lacks throws ArgumentException.
            datarow["MANAGEMENT_SEQ"] = systemInfo.ManagementSeq.ToString((IFormatProvider)null);

            // bool.ToString gives "True" or "False". A boolean column converts that string back to
            // the bool value.
            datarow["AUTO_LOGIN_FLG"] = systemInfo.AutoLogOnFlag.ToString();
            datarow["AUTHENTICATION_FLG"] = systemInfo.AuthenticationFlag.ToString();
            datarow["LIMIT_DAYS_FLG"] = systemInfo.LimitDaysFlag.ToString();
            datarow["AUTO_LOGIN_USER_SEQ"] = systemInfo.AutoLogOnUserSeq.ToString((IFormatProvider)null);
            datarow["LIMIT_DAYS"] = systemInfo.LimitDays.ToString((IFormatProvider)null);
            datarow["LOGIN_LIMIT_ENABLE_FLG"] = systemInfo.LogOnAuthenticationFlag.ToString();
            // ToString() without a provider formats an int with the current culture, the same as
            // the ToString(null) calls above.
            datarow["LOGIN_LIMIT_COUNT"] = systemInfo.LogOnAuthenticationCount.ToString();
            datarow["PASSWORD_POLICY"] = systemInfo.PasswordPolicy.ToString();
            // The table holds exactly this one row. Every column the method does not set stays
            // DBNull in it. Once the table is assigned to SystemSettingInfoTable, the previously
            // loaded data is gone until a Get reloads it.
            datatable.Rows.Add(datarow); 

            // データ設定
            this._sqlSystemSetting.SystemSettingInfoTable = datatable;

            // データ更新
            this.UpdateSqlConnect();
        }

        /// <summary>
        /// アラーム情報を更新します
        /// </summary>
        /// <param name="alarmInfo">アラーム情報クラス</param>
        public void UpdateAlarmInfo(AlarmSettingModel alarmInfo)
        {
            // Trace output only. It marks entry into the alarm update.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.UpdateAlarmInfo()");

            // The null check comes before any staging, so a null input throws without changing the
            // shared table.
            if (alarmInfo == null)
            {
                throw new ArgumentNullException("alarmInfo");
            }

            // テーブル作成
            DataTable datatable = this.InitializationSystemTable();

            // データ作成
            DataRow datarow = datatable.NewRow();
            // MANAGEMENT_SEQ is filled in every update that takes a model, together with that
            // group's own columns.
            datarow["MANAGEMENT_SEQ"] = alarmInfo.ManagementSeq.ToString((IFormatProvider)null);

            datarow["ALARM_DISP_FLG"] = alarmInfo.AlarmDispFlag.ToString();
            // AlarmSoundOutStatus goes back to ALARM_BUZZER_COUNT, matching the read in
            // GetAlarmInfo.
            datarow["ALARM_BUZZER_COUNT"] = alarmInfo.AlarmSoundOutStatus.ToString();
            datarow["AUTO_LIVE_SWITCH_FLG"] = alarmInfo.AutoLiveSwitchFlag.ToString();
            datarow["AUTO_LIVE_SWITCH_TYPE"] = alarmInfo.AutoLiveSwitchType.ToString();
            datarow["ALARM_LINK_MASKING_PERIOD"] = alarmInfo.AlarmLinkMaskingPeriod.ToString((IFormatProvider)null);
            datarow["AUTO_LIVE_SCREEN_COUNT"] = alarmInfo.AutoLiveScreenCount.ToString((IFormatProvider)null);
            datarow["AUTO_RET_TIME"] = alarmInfo.AutoRetTime.ToString((IFormatProvider)null);
            datarow["AUTO_MAP_SWITCH_FLG"] = alarmInfo.AutoMapSwitchFlag.ToString();
            datarow["ALARM_STATE_CLEAR"] = alarmInfo.AlarmStateClear.ToString();
            // Only the ten alarm columns and the key are set. All other setting columns are DBNull
            // in this row.
            datatable.Rows.Add(datarow);

            // データ設定
            this._sqlSystemSetting.SystemSettingInfoTable = datatable;

            // データ更新
            this.UpdateSqlConnect();
        }

        /// <summary>
        /// エラー情報を更新します
        /// </summary>
        /// <param name="errorInfo">システム設定情報データクラス</param>
        public void UpdateErrorInfo(ErrorSettingModel errorInfo)
        {
            // Trace output only. It marks entry into the error update.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.UpdateErrorInfo()");

            // Throws for a null model before a table is created.
            if (errorInfo == null)
            {
                throw new ArgumentNullException("errorInfo");
            }

            // テーブル作成
            DataTable datatable = this.InitializationSystemTable();

            // データ作成
            DataRow datarow = datatable.NewRow();
            datarow["MANAGEMENT_SEQ"] = errorInfo.ManagementSeq.ToString((IFormatProvider)null);

            datarow["TROUBLE_DISP_FLG"] = errorInfo.TroubleDispFlag.ToString();
            // TroubleSoundOutStatus is written to TROUBLE_BUZZER_COUNT, the reverse of
            // GetErrorInfo.
            datarow["TROUBLE_BUZZER_COUNT"] = errorInfo.TroubleSoundOutStatus.ToString();
            // The row carries just the key and two error columns.
            datatable.Rows.Add(datarow);

            // データ設定
            this._sqlSystemSetting.SystemSettingInfoTable = datatable;

            // データ更新
            this.UpdateSqlConnect();
        }

        /// <summary>
        /// ネットワーク情報を更新します
        /// </summary>
        /// <param name="networkInfo">ネットワーク情報クラス</param>
        public void UpdateNetworkInfo(NetworkSettingModel networkInfo)
        {
            // Trace output only. It marks entry into the network update.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.UpdateNetworkInfo()");

            // Throws for a null model before a table is created.
            if (networkInfo == null)
            {
                throw new ArgumentNullException("networkInfo");
            }

            // テーブル作成
            DataTable datatable = this.InitializationSystemTable();

            // データ作成
            DataRow datarow = datatable.NewRow();
            datarow["MANAGEMENT_SEQ"] = networkInfo.ManagementSeq.ToString((IFormatProvider)null);

            // Calling ToString on a null address throws NullReferenceException. That happens
            // before the table reaches SystemSettingInfoTable, so nothing is sent.
            datarow["HTTP_PROXY_ADDRESS"] = networkInfo.HttpProxyAddress.ToString();
            datarow["HTTP_PROXY_PORT_NO"] = networkInfo.HttpProxyPortNo.ToString((IFormatProvider)null);
            datarow["FTP_PROXY_ADDRESS"] = networkInfo.FtpProxyAddress.ToString();
            // Both proxy ports are formatted as strings with the null provider and converted back
            // by the row.
            datarow["FTP_PROXY_PORT_NO"] = networkInfo.FtpProxyPortNo.ToString((IFormatProvider)null);
            // FTP_MODE is written as "True" or "False".
            datarow["FTP_MODE"] = networkInfo.FtpMode.ToString();
            datatable.Rows.Add(datarow);

            // データ設定
            this._sqlSystemSetting.SystemSettingInfoTable = datatable;

            // データ更新
            this.UpdateSqlConnect();
        }

        /// <summary>
        /// オリジナルアラーム通知情報を更新します
        /// </summary>
        /// <param name="originalAlarmInfo">オリジナルアラーム通知情報クラス</param>
        public void UpdateOriginalAlarmNotificationInfo(OriginalAlarmSettingModel originalAlarmInfo)
        {
            // Trace output only. It marks entry into the original alarm update.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.UpdateOriginalAlarmNotificationInfo()");

            // Throws for a null model before a table is created.
            if (originalAlarmInfo == null)
            {
                throw new ArgumentNullException("originalAlarmInfo");
            }

            // テーブル作成
            DataTable datatable = this.InitializationSystemTable();

            // データ作成
            DataRow datarow = datatable.NewRow();
            datarow["MANAGEMENT_SEQ"] = originalAlarmInfo.ManagementSeq.ToString((IFormatProvider)null);

            datarow["ORIGINAL_ALARM_RECEPT_FLG"] = originalAlarmInfo.OriginalAlarmReceptionFlag.ToString();
            // The port goes through the same string conversion as the other integers.
            datarow["ORIGINAL_PORT_NO"] = originalAlarmInfo.OriginalPortNo.ToString((IFormatProvider)null);
            datatable.Rows.Add(datarow);

            // データ設定
            this._sqlSystemSetting.SystemSettingInfoTable = datatable;

            // データ更新
            this.UpdateSqlConnect();
        }

        /// <summary>
        /// セキュアソケットを更新します
        /// </summary>
        /// <param name="secureInfo">セキュアソケット情報</param>
        public void UpdateSecureInfo(SecureSettingModel secureInfo)
        {
            // Trace output only. It marks entry into the secure socket update.
            APLog.Print("TRACE",APLog.LogLevel.Debug, "SystemSetting.UpdateSecureInfo()");

            // This update returns quietly on null after a trace line, unlike the other model-based
            // updates, which throw ArgumentNullException. The caller gets no signal that nothing
            // was written.
            if(secureInfo == null)
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.UpdateSecureInfo() nullの為処理中断");
                return;
            }

            // テーブル作成
            DataTable datatable = this.InitializationSystemTable();

            // データ作成
            DataRow datarow = datatable.NewRow();
            datarow["MANAGEMENT_SEQ"] = secureInfo.ManagementSeq.ToString((IFormatProvider)null);

            // The four secure socket integers use the explicit null provider, like the integer
            // columns elsewhere.
            datarow["SECURE_CERTIFICATE_CONFIRMATION"] = secureInfo.CertificateConfirmation.ToString((IFormatProvider)null);
            datarow["SECURE_EXPIRATION_DATE_CONFIRMATION"] = secureInfo.ExpirationDateConfirmation.ToString((IFormatProvider)null);
            datarow["SECURE_FQDN_CONFIRMATION"] = secureInfo.FqdnConfirmation.ToString((IFormatProvider)null);
            datarow["SECURE_IP_EXCLUSION_CONFIRMATION"] = secureInfo.IpExclusionConfirmation.ToString((IFormatProvider)null);
            datatable.Rows.Add(datarow);

            // データ設定
            this._sqlSystemSetting.SystemSettingInfoTable = datatable;

            // データ更新
            this.UpdateSqlConnect();
        }

        /// <summary>
        /// ﾗｲﾌﾞ占有ﾓﾆﾀのｽﾃｰﾀｽ情報を更新します
        /// </summary>
        /// <param name="liveMonitorInfo">ﾗｲﾌﾞ占有ﾓﾆﾀのｽﾃｰﾀｽ情報クラス</param>
        public void UpdateLiveMonitorInfo(LiveMonitorSettingModel liveMonitorInfo)
        {
            // Trace output only. It marks entry into the live monitor update.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.UpdateLiveMonitorInfo()");

            // Throws for a null model before a table is created.
            if (liveMonitorInfo == null)
            {
                throw new ArgumentNullException("liveMonitorInfo");
            }

            // テーブル作成
            DataTable datatable = this.InitializationSystemTable();

            // データ作成
            DataRow datarow = datatable.NewRow();
            datarow["MANAGEMENT_SEQ"] = liveMonitorInfo.ManagementSeq.ToString((IFormatProvider)null);

            // The only bool in this group. The remaining ten columns are integers formatted as
            // strings.
            datarow["MONITOR_USE_FLG"] = liveMonitorInfo.MonitorUseFlag.ToString();
            datarow["START_MONITOR_STATUS"] = liveMonitorInfo.StartMonitorStatus.ToString((IFormatProvider)null);
            // Group and sequence columns are written under the same names GetLiveMonitorInfo
            // reads, including the numbered variants 1 to 3.
            datarow["START_GROUP_SEQ"] = liveMonitorInfo.StartGroupSeq.ToString((IFormatProvider)null);
            datarow["START_GROUP_SEQ1"] = liveMonitorInfo.StartGroupSeq1.ToString((IFormatProvider)null);
            datarow["START_GROUP_SEQ2"] = liveMonitorInfo.StartGroupSeq2.ToString((IFormatProvider)null);
            datarow["START_GROUP_SEQ3"] = liveMonitorInfo.StartGroupSeq3.ToString((IFormatProvider)null);
            datarow["START_SEQUENCE_SEQ"] = liveMonitorInfo.StartSequenceSeq.ToString((IFormatProvider)null);
            datarow["START_SEQUENCE_SEQ1"] = liveMonitorInfo.StartSequenceSeq1.ToString((IFormatProvider)null);
            datarow["START_SEQUENCE_SEQ2"] = liveMonitorInfo.StartSequenceSeq2.ToString((IFormatProvider)null);
            datarow["START_SEQUENCE_SEQ3"] = liveMonitorInfo.StartSequenceSeq3.ToString((IFormatProvider)null);
            datarow["SEQUENCE_INTERVAL"] = liveMonitorInfo.SequenceInterval.ToString((IFormatProvider)null);
            datatable.Rows.Add(datarow);

            // データ設定
            this._sqlSystemSetting.SystemSettingInfoTable = datatable;

            // データ更新
            this.UpdateSqlConnect();
        }

        /// <summary>
        /// 性能ﾓﾆﾀﾘﾝｸﾞ情報を更新します
        /// </summary>
        /// <param name="perInfo">性能ﾓﾆﾀﾘﾝｸﾞ情報クラス</param>
        public void UpdatePerformanceInfo(PerformanceSettingModel perInfo)
        {
            // Trace output only. It marks entry into the performance update.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.UpdatePerformanceInfo()");

            // Throws for a null model before a table is created.
            if (perInfo == null)
            {
                throw new ArgumentNullException("perInfo");
            }

            // テーブル作成
            DataTable datatable = this.InitializationSystemTable();

            // データ作成
            DataRow datarow = datatable.NewRow();
            datarow["MANAGEMENT_SEQ"] = perInfo.ManagementSeq.ToString((IFormatProvider)null);

            // Only the frame rate and the key are set in this row.
            datarow["RECEPT_FRAME_RATE"] = perInfo.ReceptionFrameRate.ToString((IFormatProvider)null);
            datatable.Rows.Add(datarow);

            // データ設定
            this._sqlSystemSetting.SystemSettingInfoTable = datatable;

            // データ更新
            this.UpdateSqlConnect();
        }

        /// <summary>
        /// ｺﾝﾄﾛｰﾗ信号設定情報を更新します
        /// </summary>
        /// <param name="contInfo">ｺﾝﾄﾛｰﾗ信号設定情報クラス</param>
        public void UpdateControllerInfo(ControllerSettingModel contInfo)
        {
            // Trace output only. It marks entry into the controller update.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.UpdateControllerInfo()");

            // Throws for a null model before a table is created.
            if (contInfo == null)
            {
                throw new ArgumentNullException("contInfo");
            }

            // テーブル作成
            DataTable datatable = this.InitializationSystemTable();

            // データ作成
            DataRow datarow = datatable.NewRow();
            datarow["MANAGEMENT_SEQ"] = contInfo.ManagementSeq.ToString((IFormatProvider)null);

            datarow["CONTROL_USE_FLG"] = contInfo.ControlUseFlag.ToString();
            // A null ComportNo throws NullReferenceException here, before the table is assigned.
            // An empty string is stored as given.
            datarow["COM_PORT_NO"] = contInfo.ComportNo.ToString();
            datatable.Rows.Add(datarow);

            // データ設定
            this._sqlSystemSetting.SystemSettingInfoTable = datatable;

            // データ更新
            this.UpdateSqlConnect();
        }

        /// <summary>
        /// 内部ﾛｸﾞ自動削除情報を更新します
        /// </summary>
        /// <param name="autoDeleInfo">内部ﾛｸﾞ自動削除情報クラス</param>
        public void UpdateAutoDeleteInfo(AutoDeleteSettingModel autoDeleInfo)
        {
            // Trace output only. It marks entry into the auto delete update.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.UpdateAutoDeleteInfo()");

            // Throws for a null model before a table is created.
            if (autoDeleInfo == null)
            {
                throw new ArgumentNullException("autoDeleInfo");
            }

            // テーブル作成
            DataTable datatable = this.InitializationSystemTable();

            // データ作成
            DataRow datarow = datatable.NewRow();
            datarow["MANAGEMENT_SEQ"] = autoDeleInfo.ManagementSeq.ToString((IFormatProvider)null);

            datarow["LOG_AUTO_DEL_FLG"] = autoDeleInfo.LogAutoDelFlag.ToString();
            // LOG_SAVE_DAYS is formatted with the null provider, so for example 90 becomes "90".
            datarow["LOG_SAVE_DAYS"] = autoDeleInfo.LogSaveDays.ToString((IFormatProvider)null);
            datatable.Rows.Add(datarow);

            // データ設定
            this._sqlSystemSetting.SystemSettingInfoTable = datatable;

            // データ更新
            this.UpdateSqlConnect();
        }

        /// <summary>
        /// 自動FSモニタ情報を更新します
        /// </summary>
        /// <param name="managementSeq">管理SEQ</param>
        /// <param name="starterNum">自動起動フラグ</param>
        /// <param name="ageGenderEnable">年齢・性別を表示するかどうか</param>
        /// <param name="cautionFaceEnable">要注意人物リストを表示するかどうか</param>
        /// <param name="alarmDeleteDialogEnable">アラーム削除時の確認ダイアログ表示設定情報</param>
        public void UpdateAutoFSMonitor(int managementSeq, int starterNum, int ageGenderEnable, int cautionFaceEnable, int alarmDeleteDialogEnable)
        {
            // There is no model here, so there is no null check. All five arguments are plain
            // ints.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.UpdateAlarmInfo()");

            // テーブル作成
            DataTable datatable = this.InitializationSystemTable();

            // データ作成
            DataRow datarow = datatable.NewRow();
            datarow["MANAGEMENT_SEQ"] = managementSeq.ToString((IFormatProvider)null);

            // starterNum is stored in AUTO_FSMONITOR_SWITCH_FLG. GetAutoFSMonitor returns it as
            // starterFlg.
            datarow["AUTO_FSMONITOR_SWITCH_FLG"] = starterNum.ToString((IFormatProvider)null);
            datarow["FSM_AGE_GENDER_ENABLE_FLG"] = ageGenderEnable.ToString((IFormatProvider)null);
            datarow["CAUTION_FACE_LIST_ENABLE_FLG"] = cautionFaceEnable.ToString((IFormatProvider)null);
            // ALARM_DELETE_DIALOG_ENABLE_FLG is shared with UpdateAlarmDeleteDialog. Both methods
            // set it to whatever value they are given.
            datarow["ALARM_DELETE_DIALOG_ENABLE_FLG"] = alarmDeleteDialogEnable.ToString((IFormatProvider)null);
            datatable.Rows.Add(datarow);

            // データ設定
            this._sqlSystemSetting.SystemSettingInfoTable = datatable;

            // データ更新
            this.UpdateSqlConnect();
        }

        /// <summary>
        /// アラーム削除時の確認ダイアログ表示設定情報を更新します
        /// </summary>
        /// <param name="managementSeq">管理SEQ</param>
        /// <param name="alarmDeleteDialogEnable">アラーム削除時の確認ダイアログ表示設定情報</param>
        public void UpdateAlarmDeleteDialog(int managementSeq, int alarmDeleteDialogEnable)
        {
            // Trace output only. It marks entry into the single-column update.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.UpdateAlarmDeleteDialog()");

            // テーブル作成
            DataTable datatable = this.InitializationSystemTable();

            // データ作成
            DataRow datarow = datatable.NewRow();
            // The caller supplies the key value directly. Nothing here checks it against the
            // stored row.
            datarow["MANAGEMENT_SEQ"] = managementSeq.ToString((IFormatProvider)null);

            // Only this one setting column and the key are set. Every other column in the row is
            // DBNull.
            datarow["ALARM_DELETE_DIALOG_ENABLE_FLG"] = alarmDeleteDialogEnable.ToString((IFormatProvider)null);
            datatable.Rows.Add(datarow);

            // データ設定
            this._sqlSystemSetting.SystemSettingInfoTable = datatable;

            // データ更新
            this.UpdateSqlConnect();
        }

        /// <summary>
        /// DB同期日時を取得します
        /// </summary>
        /// <param name="dbUpdateDt">DB同期日時</param>
        public void GetDBSyncDt(out DateTime dbUpdateDt)
        {
            // Trace output only. It marks entry into the sync date read.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.GeAutoDeleteInfo()");

            // The out parameter is assigned first and then overwritten with SyncDBDt once the sync
            // read returns.
            dbUpdateDt = DateTime.MinValue;

            // データ取得
            this.GetSyncDBDtSqlConnect();

            // データ設定
            dbUpdateDt = this._sqlSystemSetting.SyncDBDt;
        }

        /// <summary>
        /// DB同期日時を更新します
        /// </summary>
        /// <param name="dbUpdateDt">DB同期日時</param>
        public void UpdateDBSyncDt(DateTime dbUpdateDt)
        {
            // Trace output only. It marks entry into the sync date update.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SystemSetting.UpdateDBSyncDt()");

            // テーブル作成
            DataTable datatable = this.InitializationSystemTable();

            // データ作成
            DataRow datarow = datatable.NewRow();
            // The DateTime is assigned as is, not as a string. MANAGEMENT_SEQ is not set, so it
            // stays DBNull in this row.
            datarow["SYNC_DB_DT"] = dbUpdateDt;
            // The row is staged on the same SystemSettingInfoTable property as the other updates.
            // It is sent through the sync date update transaction instead of UpdateSqlConnect.
            datatable.Rows.Add(datarow);

            // データ設定
            this._sqlSystemSetting.SystemSettingInfoTable = datatable;

            // データ更新
            this.UpdateSyncDBDtSqlConnect();
        }
        #region DB アクセスメソッド
        /// <summary>
        /// システム設定情報取得
        /// </summary>
        private void GetSqlConnect()
        {
            // All four helpers pass one of SqlSystemSetting's transaction methods to
            // SQLiteDBConnection.ExecTransCommand with the same three extra arguments. The Get
            // methods read SystemSettingInfoTable right after this one.
            SQLiteDBConnection.ExecTransCommand(_sqlSystemSetting.GetSystemSettingExecTrans, 0, 1000, false);
        }

        /// <summary>
        /// システム設定情報更新
        /// </summary>
        private void UpdateSqlConnect()
        {
            // Sends whatever table the calling Update method has just put on
            // SystemSettingInfoTable.
            SQLiteDBConnection.ExecTransCommand(_sqlSystemSetting.UpdateSystemInfoExecTrans, 0, 1000, false);
        }

        /// <summary>
        /// DB同期ﾃｰﾌﾞﾙ情報取得
        /// </summary>
        private void GetSyncDBDtSqlConnect()
        {
            // GetDBSyncDt reads SyncDBDt immediately after this call.
            SQLiteDBConnection.ExecTransCommand(_sqlSystemSetting.GetSyncDBDtExecTrans, 0, 1000, false);
        }

        /// <summary>
        /// DB同期ﾃｰﾌﾞﾙ情報更新
        /// </summary>
        private void UpdateSyncDBDtSqlConnect()
        {
            // Uses the sync date transaction with the table staged by UpdateDBSyncDt.
            SQLiteDBConnection.ExecTransCommand(_sqlSystemSetting.UpdateSyncDBDtExecTrans, 0, 1000, false);
        }

        /// <summary>
        /// テーブル初期化
        /// </summary>
        /// <returns>DataTable</returns>
        private DataTable InitializationSystemTable()
        {
            // A new table is built for every update, so rows from an earlier call never carry
            // over. Its Locale is set to the invariant culture before any column is added.
            DataTable datatable = new DataTable();

            // 型情報の受け取り
            _sqlSystemSetting.SetSystemSettingType();

            // カラム作成
            datatable.Locale = System.Globalization.CultureInfo.InvariantCulture;
            // MANAGEMENT_SEQ is added by hand as an int before the loop reads SystemSettingType,
            // which SetSystemSettingType has just been called to prepare. If the type set also
            // contained MANAGEMENT_SEQ, Columns.Add would throw DuplicateNameException.
            datatable.Columns.Add("MANAGEMENT_SEQ", typeof(int));
            foreach (var type in _sqlSystemSetting.SystemSettingType)
            {
                // Each pair's Key becomes a column name and its Value the column's type. That type
                // decides how the strings assigned by the Update methods are converted.
                datatable.Columns.Add(type.Key, type.Value);
            }
            // The table is returned with columns but no rows. Each Update method adds exactly one.
            return datatable;
        }
        #endregion DB アクセスメソッド
        #endregion
    }
}
