/*
 * Reads the system-settings record from a SQLite database and returns it either as a raw DataTable
 * or copied onto a SystemSettingModel. Each instance owns one SqlSystemSetting, created in the
 * constructor. The DataTable overload runs that object's query callback inside a read-committed
 * transaction, then reads the table the callback left in SystemSettingInfoTable. The model
 * overload calls the DataTable overload and copies the columns of row 0 into the model. Both
 * overloads return 0 when a table was produced and 1 when it was not.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System;
using System.Data;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// システム設定情報にアクセスするクラスです。
    /// </summary>
    public class SystemSetting : IDisposable
    {
        #region Field

        /// <summary>
        /// Created once per instance and reused by every GetSystemSetting call. Its
        /// SystemSettingInfoTable property is where the query result is read after the transaction
        /// runs.
        /// </summary>
        SqlSystemSetting _sqlSystemSetting;

        #endregion Field

        #region コンストラクタ
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public SystemSetting()
        {
            this._sqlSystemSetting = new SqlSystemSetting();
        }
        #endregion コンストラクタ
        #region IDisposableの実装
        /// <summary>
        /// リソースを解放します。
        /// </summary>
        public void Dispose()
        {
            // Runs the managed cleanup. SuppressFinalize then keeps any finalizer a derived class
            // may add from running again for this object.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// リソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージドリソースも解放するかのフラグ。</param>
        protected virtual void Dispose(bool disposing)
        {
            // The SqlSystemSetting is the only resource released here, and only when called from
            // Dispose().
            if (disposing)
            {
                if (this._sqlSystemSetting != null)
                {
                    this._sqlSystemSetting.Dispose();
                    // Clearing the field makes a second Dispose a no-op. It also means the Get
                    // methods need an instance that has not been disposed.
                    this._sqlSystemSetting = null;
                }
            }
        }
        #endregion

        /// <summary>
        /// システム設定情報を取得します。
        /// </summary>
        /// <param name="systemSettingTable">取得データ</param>
        /// <returns>取得結果</returns>
        public int GetSystemSetting(out DataTable systemSettingTable, SQLiteDBConnection conn = null)
        {
            APLog.Print("AsDB", APLog.LogLevel.CALL, "SystemSetting.GetSystemSetting(DataTable)");
            int ret = 0;
            // An out parameter must be assigned on every path. Starting at null covers the case
            // where no table is produced.
            systemSettingTable = null;

            // The delegate is bound to this instance's _sqlSystemSetting. The table it fills is
            // therefore the same one read back after the transaction.
            SQLiteDBConnection.ExecTransCommandCallback transCommand = new SQLiteDBConnection.ExecTransCommandCallback(_sqlSystemSetting.GetSystemSettingExecTrans);

            ////////////////////////////////////////////
            // トランザクション付きSQL実行
            ////////////////////////////////////////////
            if (conn == null)
            {
                // With no connection from the caller, the overload without a connection argument
                // is used. It gets the same read-committed mode and normal timeout, plus a
                // trailing false.
                SQLiteDBConnection.ExecTransCommand(transCommand, (int)TransactionMode.ReadCommit, (int)SQLTimeout.NORMAL, false);
            }
            else
            {
                // A caller-supplied connection makes the read run on that connection, with the
                // same isolation mode and timeout.
                SQLiteDBConnection.ExecTransCommand(conn, transCommand, (int)TransactionMode.ReadCommit, (int)SQLTimeout.NORMAL);
            }

            ////////////////////////////
            // 引数編集処理
            ////////////////////////////

            systemSettingTable = this._sqlSystemSetting.SystemSettingInfoTable;

            // The result depends only on whether the table is null. A non-null table with zero
            // rows still yields 0.
            if (systemSettingTable == null)
            {
                // 1 is the only failure code this method produces; callers test for 0.
                ret = 1;
            }
            else
            {
                ret = 0;
            }

            return ret;
        }

        /// <summary>
        /// システム設定情報を取得します。
        /// </summary>
        /// <param name="systemSettingModel">取得データ</param>
        /// <returns>取得結果</returns>
        public int GetSystemSetting(out SystemSettingModel systemSettingModel, SQLiteDBConnection conn = null)
        {
            APLog.Print("AsDB", APLog.LogLevel.CALL, "SystemSetting.GetSystemSetting(SystemSettingModel)");
            DataTable settingInfo = null;
            // The model is created before the query, so the out value is never null. When ret is
            // 1, the caller still gets a model with default property values.
            systemSettingModel = new SystemSettingModel();

            // The optional connection is passed through unchanged, so both overloads share the
            // same transaction behaviour.
            int ret = this.GetSystemSetting(out settingInfo, conn);
            // Only Rows[0] is mapped, and any further rows are ignored. The mapping expects at
            // least one row to be present.
            if (ret == 0)
            {
                // Convert.ToInt32 accepts any convertible numeric type, such as the 64-bit
                // integers SQLite usually returns. A DBNull value throws InvalidCastException.
                systemSettingModel.ManagementSeq = Convert.ToInt32(settingInfo.Rows[0]["MANAGEMENT_SEQ"]);
                // A direct unboxing cast needs the column value to already be a Boolean. An
                // integer 0/1 or a DBNull throws InvalidCastException here.
                systemSettingModel.AutoLogOnFlag = (Boolean)settingInfo.Rows[0]["AUTO_LOGIN_FLG"];
                systemSettingModel.AuthenticationFlag = Convert.ToInt32(settingInfo.Rows[0]["AUTHENTICATION_FLG"]);
                systemSettingModel.LimitDaysFlag = (Boolean)settingInfo.Rows[0]["LIMIT_DAYS_FLG"];
                systemSettingModel.AutoLogOnUserSeq = Convert.ToInt32(settingInfo.Rows[0]["AUTO_LOGIN_USER_SEQ"]);
                systemSettingModel.LimitDays = Convert.ToInt32(settingInfo.Rows[0]["LIMIT_DAYS"]);

                systemSettingModel.AutoLiveSwitchFlag = (Boolean)settingInfo.Rows[0]["AUTO_LIVE_SWITCH_FLG"];
                systemSettingModel.AutoLiveSwitchType = Convert.ToInt32(settingInfo.Rows[0]["AUTO_LIVE_SWITCH_TYPE"]);
                systemSettingModel.AlarmLinkMaskingPeriod = Convert.ToInt32(settingInfo.Rows[0]["ALARM_LINK_MASKING_PERIOD"]);
                systemSettingModel.AutoLiveScreenCount = Convert.ToInt32(settingInfo.Rows[0]["AUTO_LIVE_SCREEN_COUNT"]);
                systemSettingModel.AutoRetTime = Convert.ToInt32(settingInfo.Rows[0]["AUTO_RET_TIME"]);
                systemSettingModel.TroubleDispFlag = (Boolean)settingInfo.Rows[0]["TROUBLE_DISP_FLG"];
                // ToString turns a DBNull into an empty string instead of throwing.
                systemSettingModel.HttpProxyAddress = settingInfo.Rows[0]["HTTP_PROXY_ADDRESS"].ToString();
                systemSettingModel.HttpProxyPortNo = Convert.ToInt32(settingInfo.Rows[0]["HTTP_PROXY_PORT_NO"]);
                systemSettingModel.FtpProxyAddress = settingInfo.Rows[0]["FTP_PROXY_ADDRESS"].ToString();
                systemSettingModel.FtpProxyPortNo = Convert.ToInt32(settingInfo.Rows[0]["FTP_PROXY_PORT_NO"]);
                systemSettingModel.FtpMode = (Boolean)settingInfo.Rows[0]["FTP_MODE"];
                systemSettingModel.OriginalAlarmReceptionFlag = (Boolean)settingInfo.Rows[0]["ORIGINAL_ALARM_RECEPT_FLG"];
                systemSettingModel.OriginalPortNo = Convert.ToInt32(settingInfo.Rows[0]["ORIGINAL_PORT_NO"]);
                systemSettingModel.LogAutoDelFlag = (Boolean)settingInfo.Rows[0]["LOG_AUTO_DEL_FLG"];
                systemSettingModel.LogSaveDays = Convert.ToInt32(settingInfo.Rows[0]["LOG_SAVE_DAYS"]);

                systemSettingModel.MonitorUseFlag = (Boolean)settingInfo.Rows[0]["MONITOR_USE_FLG"];
                systemSettingModel.StartMonitorStatus = Convert.ToInt32(settingInfo.Rows[0]["START_MONITOR_STATUS"]);
                systemSettingModel.StartGroupSeq = Convert.ToInt32(settingInfo.Rows[0]["START_GROUP_SEQ"]);
                systemSettingModel.StartGroupSeq1 = Convert.ToInt32(settingInfo.Rows[0]["START_GROUP_SEQ1"]);
                systemSettingModel.StartGroupSeq2 = Convert.ToInt32(settingInfo.Rows[0]["START_GROUP_SEQ2"]);
                systemSettingModel.StartGroupSeq3 = Convert.ToInt32(settingInfo.Rows[0]["START_GROUP_SEQ3"]);
                systemSettingModel.StartSequenceSeq = Convert.ToInt32(settingInfo.Rows[0]["START_SEQUENCE_SEQ"]);
                systemSettingModel.StartSequenceSeq1 = Convert.ToInt32(settingInfo.Rows[0]["START_SEQUENCE_SEQ1"]);
                systemSettingModel.StartSequenceSeq2 = Convert.ToInt32(settingInfo.Rows[0]["START_SEQUENCE_SEQ2"]);
                systemSettingModel.StartSequenceSeq3 = Convert.ToInt32(settingInfo.Rows[0]["START_SEQUENCE_SEQ3"]);
                systemSettingModel.SequenceInterval = Convert.ToInt32(settingInfo.Rows[0]["SEQUENCE_INTERVAL"]);
                systemSettingModel.ControlUseFlag = (Boolean)settingInfo.Rows[0]["CONTROL_USE_FLG"];
                // The COM port number is kept as text, unlike the numeric port columns above.
                systemSettingModel.ComportNo = settingInfo.Rows[0]["COM_PORT_NO"].ToString();
                systemSettingModel.ReceptionFrameRate = Convert.ToInt32(settingInfo.Rows[0]["RECEPT_FRAME_RATE"]);
                systemSettingModel.AlarmDispFlag = (Boolean)settingInfo.Rows[0]["ALARM_DISP_FLG"];

                // The DISP_TEXT_* columns fill the CameraTitle* properties. The column and
                // property names differ, so both must be changed together.
                systemSettingModel.CameraTitleUseFlag = (Boolean)settingInfo.Rows[0]["DISP_TEXT_FLG"];
                systemSettingModel.CameraTitleFontSize = Convert.ToInt32(settingInfo.Rows[0]["DISP_TEXT_FONT_SIZ"]);
                systemSettingModel.CameraTitlePosition = Convert.ToInt32(settingInfo.Rows[0]["DISP_TEXT_POSITION"]);
                systemSettingModel.OpeMonitorMax = Convert.ToInt32(settingInfo.Rows[0]["OPE_MONITOR_MAX"]);
                systemSettingModel.LiveMonitorMax = Convert.ToInt32(settingInfo.Rows[0]["LIVE_MONITOR_MAX"]);
                systemSettingModel.LiveMonitor1Max = Convert.ToInt32(settingInfo.Rows[0]["LIVE_MONITOR1_MAX"]);
                systemSettingModel.LiveMonitor2Max = Convert.ToInt32(settingInfo.Rows[0]["LIVE_MONITOR2_MAX"]);
                systemSettingModel.LiveMonitor3Max = Convert.ToInt32(settingInfo.Rows[0]["LIVE_MONITOR3_MAX"]);
                // The ALARM_BUZZER_COUNT and TROUBLE_BUZZER_COUNT columns are stored in the
                // *SoundOutStatus properties.
                systemSettingModel.AlarmSoundOutStatus = Convert.ToInt32(settingInfo.Rows[0]["ALARM_BUZZER_COUNT"]);
                systemSettingModel.TroubleSoundOutStatus = Convert.ToInt32(settingInfo.Rows[0]["TROUBLE_BUZZER_COUNT"]);

                systemSettingModel.AutoFSMonitorSwitchFlg = (Boolean)settingInfo.Rows[0]["AUTO_FSMONITOR_SWITCH_FLG"];
                systemSettingModel.FSMAgeGenderEnable = (Boolean)settingInfo.Rows[0]["FSM_AGE_GENDER_ENABLE_FLG"];
                systemSettingModel.CautionFaceListEnable = (Boolean)settingInfo.Rows[0]["CAUTION_FACE_LIST_ENABLE_FLG"];
                systemSettingModel.AlarmDeleteDialogEnable = (Boolean)settingInfo.Rows[0]["ALARM_DELETE_DIALOG_ENABLE_FLG"];

                // Only an HSMode of exactly 0 loads the two timeline flags from the database.
                // Every other value takes the else branch.
                if (ConstantManager.Instance.GetAsInt("HSMode") == 0)
                {
                    systemSettingModel.TimelinePannelDisp = (Boolean)settingInfo.Rows[0]["TIMELINE_PANNEL_DISP_FLG"];
                    systemSettingModel.LocalTLServerEnable = (Boolean)settingInfo.Rows[0]["LOCAL_TL_SVR_ENABLE_FLG"];
                    systemSettingModel.LocalTLServerRetentionPeriod = Convert.ToInt32(settingInfo.Rows[0]["TL_SVR_RETENTION_PERIOD"]);
                    // The direct String cast throws on DBNull. The ToString calls used for the
                    // proxy addresses return an empty string instead.
                    systemSettingModel.TLServerIpAddress = (String)settingInfo.Rows[0]["TL_SVR_IP_ADDRESS"];
                }
                else
                {
                    // FSM以外は強制的にFalse
                    systemSettingModel.TimelinePannelDisp = false;
                    systemSettingModel.LocalTLServerEnable = false;
                    // The retention period and server address are still read in this branch. Only
                    // the two flags differ between the branches, so these columns must exist in
                    // either mode.
                    systemSettingModel.LocalTLServerRetentionPeriod = Convert.ToInt32(settingInfo.Rows[0]["TL_SVR_RETENTION_PERIOD"]);
                    systemSettingModel.TLServerIpAddress = (String)settingInfo.Rows[0]["TL_SVR_IP_ADDRESS"];
                }

                // 乗客数表示ON/OFFを取得
                systemSettingModel.PcMorDispTextFlag = (Boolean)settingInfo.Rows[0]["PCMOR_DISP_TEXT_FLG"];

                // 乗客数表表示位置取得
                systemSettingModel.PcMorDispTextPosition = Convert.ToInt32(settingInfo.Rows[0]["PCMOR_DISP_TEXT_POSITION"]);

                // HDD情報取得頻度
                systemSettingModel.HDDGetInfo = Convert.ToInt32(settingInfo.Rows[0]["HDD_GET_INFO"]);

                // HDD情報保存期間
                systemSettingModel.HDDRetentionPeriod = Convert.ToInt32(settingInfo.Rows[0]["HDD_INFO_RETENTION_PERIOD"]);

                // The four certificate-check settings are read as integers, not as Boolean flags
                // like the columns above.
                systemSettingModel.SecureCertificateConfirmation = Convert.ToInt32(settingInfo?.Rows[0]["SECURE_CERTIFICATE_CONFIRMATION"]);
                systemSettingModel.SecureExpirationDateConfirmation = Convert.ToInt32(settingInfo?.Rows[0]["SECURE_EXPIRATION_DATE_CONFIRMATION"]);
                systemSettingModel.SecureFqdnConfirmation = Convert.ToInt32(settingInfo?.Rows[0]["SECURE_FQDN_CONFIRMATION"]);
                systemSettingModel.SecureIpExclusionConfirmation = Convert.ToInt32(settingInfo?.Rows[0]["SECURE_IP_EXCLUSION_CONFIRMATION"]);
            }

            // The code from the DataTable overload is returned unchanged: 0 means the model was
            // filled from row 0.
            return ret;
        }
    }
}
