using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecPropertiesNv3V10x : RecPropertiesNv2V21x
    {
        #region USER

        /// <summary>
        /// 管理者ユーザ登録
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">bool</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValUSRAddAdminRegNv3(int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Any true value is stored as 0x01 and false as 0x00, so the byte field only ever
            // holds one of these two values from here.
            byte data = (byte)(value ? 0x01 : 0x00);
            // The index is not checked, so a value outside the admin table's bounds throws
            // IndexOutOfRangeException instead of returning a nonzero code.
            m_sNv3USSLAddAdmin[index].Regist = data;

            return 0;
        }

        /// <summary>
        /// 管理者ユーザレベル
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValUSRAddAdminLevelNv3(int index, int value)
        {
            // The cast keeps only the low 8 bits with no range check, so 256 is stored as 0 and
            // 300 as 44. Callers must pass 0 to 255.
            m_sNv3USSLAddAdmin[index].Level = (byte)value;

            return 0;
        }

        /// <summary>
        /// 管理者ユーザ起動モニタ
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValUSRAddAdminStartMoniNv3(int index, int value)
        {
            // Truncated to a byte like the level, so out-of-range monitor numbers wrap silently
            // instead of failing.
            m_sNv3USSLAddAdmin[index].StartMonitor = (byte)value;

            return 0;
        }
        /// <summary>
        /// 一般ユーザユーザ名
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">string</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValUSRAddUserUserNameNv3(int index, string value)
        {
            // The string reference is stored as given, and null is accepted. Any length limit has
            // to be applied by whoever serializes the table.
            m_sNv3USSLAddUser[index].UserName = value;

            return 0;
        }

        /// <summary>
        /// 一般ユーザパスワード
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">string</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValUSRAddUserPasswordNv3(int index, string value)
        {
            // Stored as given, including null or empty, with no length or format check here.
            m_sNv3USSLAddUser[index].Password = value;

            return 0;
        }
        /// <summary>
        /// 一般ユーザユーザ登録
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">bool</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValUSRAddUserRegNv3(int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Same normalization as for administrators, so the stored registration flag is always
            // exactly 0x01 or 0x00.
            m_sNv3USSLAddUser[index].Regist = (byte)(value ? 0x01 : 0x00);

            return 0;
        }

        /// <summary>
        /// 一般ユーザユーザレベル
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValUSRAddUserLevelNv3(int index, int value)
        {
            // The low byte is kept, so values above 255 wrap instead of being rejected.
            m_sNv3USSLAddUser[index].Level = (byte)value;

            return 0;
        }

        /// <summary>
        /// 一般ユーザユーザ起動モニタ
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValUSRAddUserStartMoniNv3(int index, int value)
        {
            // The low byte is kept, so values above 255 wrap.
            m_sNv3USSLAddUser[index].StartMonitor = (byte)value;

            return 0;
        }

        /// <summary>
        /// PSDログインユーザ名称
        /// </summary>
        /// <param name="value">string</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValUSRPsdUserUserNameNv3(string value)
        {
            // A single value, not per index. Null is stored as given.
            m_strNv3USSLPsdUser = value;

            return 0;
        }

        /// <summary>
        /// 自動ログインユーザ名称
        /// </summary>
        /// <param name="value">string</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValUSRAutoLoginUserUserNameNv3(string value)
        {
            // A single value, not per index. Null is stored as given.
            m_strNv3USSLAutoLoginUser = value;

            return 0;
        }

        /// <summary>
        /// ホストを使用するホスト 
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">string</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValUSRAddHostHostAdrNv3(int index, string value)
        {
            // No address format check happens here. Any text, including null, is stored.
            m_sNvNv3USSLHost[index].HostAddress = value;

            return 0;
        }

        /// <summary>
        /// ホスト登録
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">bool</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValUSRAddHostRegNv3(int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            byte data = (byte)(value ? 0x01 : 0x00);
            // The host registration flag is normalized to exactly 0x01 or 0x00.
            m_sNvNv3USSLHost[index].Regist = data;

            return 0;
        }

        /// <summary>
        /// ホストレベル
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValUSRAddHostLevelNv3(int index, int value)
        {
            // The low byte is kept, so values above 255 wrap.
            m_sNvNv3USSLHost[index].Level = (byte)value;

            return 0;
        }

        /// <summary>
        /// ホスト起動モニタ
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValUSRAddHostStartMoniNv3(int index, int value)
        {
            // The low byte is kept, so values above 255 wrap.
            m_sNvNv3USSLHost[index].StartMonitor = (byte)value;

            return 0;
        }

        #endregion

        #region MAIN_T

        /// <summary>
        /// メンテナンスシーケンス 異常時ブザー
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValMAINTErrorBuzzerNv3(int value)
        {
            // Maintenance options are single bytes, so only 0 to 255 keep their value. For
            // example, 257 becomes 1.
            m_bNv3MNTErrorBuzzer = (byte)value;

            return 0;
        }

        /// <summary>
        /// メンテナンスシーケンス 異常時外部出力
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValMAINTErrorOutNv3(int value)
        {
            m_bNv3MNTErrorOut = (byte)value;

            return 0;
        }

        /// <summary>
        /// メンテナンスシーケンス  ネットワークリンクチェック
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValMAINTNwLinkCheckNv3(int value)
        {
            m_bNv3MNTNwLinkCheck = (byte)value;

            return 0;
        }

        /// <summary>
        /// メンテナンスシーケンス   稼動時間超過アラーム設定
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValMAINTHourMeterWarnNv3(int value)
        {
            // The cast to byte keeps only the low 8 bits, so this option must be within 0 to 255
            // to round-trip.
            m_bNv3MNTHourMeterWarn = (byte)value;

            return 0;
        }

        /// <summary>
        /// メンテナンスシーケンス   HDD錯乱時強制消去
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValMAINTHDDAutoDelNv3(int value)
        {
            m_bNv3MNTHDDAutoDel = (byte)value;

            return 0;
        }

        /// <summary>
        /// メンテナンスシーケンス   パスワード認証
        /// </summary>
        /// <param name="value">bool</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValMAINTPasswordRequiredNv3([MarshalAs(UnmanagedType.U1)] bool value)
        {
            byte data = (byte)(value ? 0x01 : 0x00);
            // Normalized to 0x01 or 0x00, unlike the int-based maintenance setters, which store
            // the caller's byte as is.
            m_bNv3MNTPasswordRequired = data;

            return 0;
        }

        /// <summary>
        /// メンテナンスシーケンス   自動校正
        /// </summary>
        /// <param name="value">bool</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValMAINTAutoSetTimeNv3([MarshalAs(UnmanagedType.U1)] bool value)
        {
            byte data = (byte)(value ? 0x01 : 0x00);
            // Normalized to 0x01 or 0x00 in the same way as the password option.
            m_bNv3MNTAutoSetTime = data;

            return 0;
        }

        /// <summary>
        /// メンテナンスシーケンス   ディスク終端処理 通常録画
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValMAINTDiskEndNormalNv3(int value)
        {
            // The four disk-end settings (normal, event, DVD, SD) are separate bytes with no
            // cross-check, so each must be set on its own.
            m_bNv3MNTDiskEndNormal = (byte)value;

            return 0;
        }

        /// <summary>
        /// メンテナンスシーケンス   ディスク終端処理 イベント録画
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValMAINTDiskEndEventNv3(int value)
        {
            m_bNv3MNTDiskEndEvent = (byte)value;

            return 0;
        }

        /// <summary>
        /// メンテナンスシーケンス   ディスク終端処理 DVDライター
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValMAINTDiskEndDVDNv3(int value)
        {
            m_bNv3MNTDiskEndDVD = (byte)value;

            return 0;
        }

        /// <summary>
        /// メンテナンスシーケンス   ディスク終端処理 SDバックアップ
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValMAINTDiskEndSDNv3(int value)
        {
            m_bNv3MNTDiskEndSD = (byte)value;

            return 0;
        }

        protected virtual int SetValMAINTDiskRestNormalNv3(int value)
        {
            // The four disk-rest settings mirror the disk-end ones: one byte per recording kind,
            // truncated to the low 8 bits.
            m_bNv3MNTDiskRestNormal = (byte)value;

            return 0;
        }
        protected virtual int SetValMAINTDiskRestEventNv3(int value)
        {
            m_bNv3MNTDiskRestEvent = (byte)value;

            return 0;
        }

        protected virtual int SetValMAINTDiskRestDVDNv3(int value)
        {
            m_bNv3MNTDiskRestDVD = (byte)value;

            return 0;
        }

        protected virtual int SetValMAINTDiskRestSDNv3(int value)
        {
            m_bNv3MNTDiskRestSD = (byte)value;

            return 0;
        }

        #endregion

        /// <summary>
        /// スケジュール設定時間帯テーブル設定開始時間(時)
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">index2</param>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValSCRCTtblTimeStHourNv3(int index, int index2, int value)
        {
            // The first index selects the time table and the second the entry within it. Neither
            // is bounds-checked, and an index outside the array throws.
            m_sNv3SCHTBLTtime[index, index2].StartHour = (byte)value;

            return 0;
        }

        /// <summary>
        /// スケジュール設定時間帯テーブル設定開始時間(分)
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">index2</param>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValSCRCTtblTimeStMinNv3(int index, int index2, int value)
        {
            // Minutes are stored unchecked. 60 or more is kept as is, and only values above 255
            // wrap.
            m_sNv3SCHTBLTtime[index, index2].StartMin = (byte)value;

            return 0;
        }

        /// <summary>
        /// スケジュール設定時間帯テーブル設定終了時間(時)
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">index2</param>
        /// <param name="value">int</param> 
        /// <returns>0=正常終了</returns>
        protected virtual int SetValSCRCTtblTimeEnHourNv3(int index, int index2, int value)
        {
            // The stop time is not checked against the start time, so an entry whose stop is
            // before its start is accepted.
            m_sNv3SCHTBLTtime[index, index2].StopHour = (byte)value;

            return 0;
        }

        /// <summary>
        /// スケジュール設定時間帯テーブル設定終了時間(分)
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">index2</param>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValSCRCTtblTimeEnMinNv3(int index, int index2, int value)
        {
            m_sNv3SCHTBLTtime[index, index2].StopMin = (byte)value;

            return 0;
        }

        /// <summary>
        /// スケジュール設定時間帯テーブル設定動作モード（スケジュール録画）
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">index2</param>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValSCRCTtblTimeScheduleRecModeNv3(int index, int index2, int value)
        {
            // Each operating-mode field of a time entry is written on its own. Setting one never
            // changes the others in the same entry.
            m_sNv3SCHTBLTtime[index, index2].ScheduleMode = (byte)value;

            return 0;
        }

        /// <summary>
        /// スケジュール設定時間帯テーブル設定動作モード（イベント録画）
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">index2</param>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValSCRCTtblTimeEventModeNv3(int index, int index2, int value)
        {
            m_sNv3SCHTBLTtime[index, index2].EventMode = (byte)value;

            return 0;
        }
        /// <summary>
        /// スケジュール設定時間帯テーブル設定動作モード（ＦＴＰ設定）
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">index2</param>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValSCRCTtblTimeFtpAlmSendNv3(int index, int index2, int value)
        {
            m_sNv3SCHTBLTtime[index, index2].FtpAlmSend = (byte)value;

            return 0;
        }

        /// <summary>
        /// スケジュール設定時間帯テーブル設定動作モード（PANP設定）
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">index2</param>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValSCRCTtblTimePanpSendNv3(int index, int index2, int value)
        {
            m_sNv3SCHTBLTtime[index, index2].PANPSend = (byte)value;

            return 0;
        }

        /// <summary>
        /// スケジュール設定時間帯テーブル設定動作モード（アラームメール）
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">index2</param>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValSCRCTtblTimeAlmMailSendNv3(int index, int index2, int value)
        {
            m_sNv3SCHTBLTtime[index, index2].AlmMail = (byte)value;

            return 0;
        }

        /// <summary>
        /// スケジュール設定時間帯テーブル設定動作モード（アラームメッセージ）
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">index2</param>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValSCRCTtblTimeAlmMessageNv3(int index, int index2, int value)
        {
            m_sNv3SCHTBLTtime[index, index2].AlmMsg = (byte)value;

            return 0;
        }

        /// <summary>
        /// スケジュール設定時間帯テーブル設定動作モード（ディスク保存設定）
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value">index2</param>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValSCRCTtblTimeDiskSaveNv3(int index, int index2, int value)
        {
            m_sNv3SCHTBLTtime[index, index2].DiskSave = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報ライブ映像録画レート
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index2 camset</param>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamLiveRateNv3(int index, int index2, int value)
        {
            // Rate and camera rate are 16-bit, so 0 to 65535 are kept and 65536 becomes 0. The
            // other per-camera recording fields are single bytes.
            m_sNv3SCHSCHRecCamLive[index, index2].Rate = (ushort)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報ライブ映像カメラ負担レート
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamLiveCamRateNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamLive[index, index2].CamRate = (ushort)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報ライブ映像音声録音設定
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamLiveAudioNv3(int index, int index2, int value)
        {
            // Audio, resolution, quality and pre/post time are cast to byte, so values above 255
            // wrap. For example, 260 becomes 4.
            m_sNv3SCHSCHRecCamLive[index, index2].Audio = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報ライブ映像解像度
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamLiveResolveNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamLive[index, index2].Resolve = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報ライブ映像画質
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamLiveQualityNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamLive[index, index2].Quality = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報ライブ映像前後時間
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamLiveTimeNv3(int index, int index2, int value)
        {
            // Pre/post time is a single byte, so the longest span that can be stored is 255 in
            // whatever unit the recorder uses.
            m_sNv3SCHSCHRecCamLive[index, index2].PrePostTime = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画マニュアル録画
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamManualRecRateNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamManual[index, index2].Rate = (ushort)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画マニュアル録画 カメラ負担
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamManualRecCamRateNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamManual[index, index2].CamRate = (ushort)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画マニュアル録画  音声録音設定
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamManualRecAudioNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamManual[index, index2].Audio = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画マニュアル録画  解像度設定
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamManualRecResolveNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamManual[index, index2].Resolve = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画マニュアル録画  画質設定
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamManualRecQualityNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamManual[index, index2].Quality = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画マニュアル録画  前後時間
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamManualRecTimeNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamManual[index, index2].PrePostTime = (byte)value;

            return 0;
        }
        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画スケジュール録画  カメラレート
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamSchRecRateNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamSchedule[index, index2].Rate = (ushort)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画スケジュール録画  カメラ負担
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamSchRecCamRateNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamSchedule[index, index2].CamRate = (ushort)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画スケジュール録画  音声録音設定
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamSchRecAudioNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamSchedule[index, index2].Audio = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画スケジュール録画  解像度設定
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamSchRecResolveNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamSchedule[index, index2].Resolve = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画スケジュール録画  画質設定
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamSchRecQualityNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamSchedule[index, index2].Quality = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画スケジュール録画  前後時間
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamSchRecTimeNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamSchedule[index, index2].PrePostTime = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画イベント録画（プリ）  カメラレート
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamEvntPreRecRateNv3(int index, int index2, int value)
        {
            // The pre-event and post-event tables are separate arrays, so pre and post settings
            // for the same camera must each be written.
            m_sNv3SCHSCHRecCamEvtPre[index, index2].Rate = (ushort)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画イベント録画（プリ）  カメラ負担
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamEvntPreRecCamRateNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamEvtPre[index, index2].CamRate = (ushort)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画イベント録画（プリ）  音声録音設定
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamEvntPreRecAudioNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamEvtPre[index, index2].Audio = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画イベント録画（プリ）  解像度設定
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamEvntPreRecResolveNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamEvtPre[index, index2].Resolve = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画イベント録画（プリ）  画質設定
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamEvntPreRecQualityNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamEvtPre[index, index2].Quality = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画イベント録画（プリ）  前後時間
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamEvntPreRecTimeNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamEvtPre[index, index2].PrePostTime = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画イベント録画（ポスト）  カメラレート
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamEvntPostRecRateNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamEvtPost[index, index2].Rate = (ushort)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画イベント録画（ポスト）  カメラ負担
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamEvntPostRecCamRateNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamEvtPost[index, index2].CamRate = (ushort)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画イベント録画（ポスト）  音声録音設定
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamEvntPostRecAudioNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamEvtPost[index, index2].Audio = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画イベント録画（ポスト）  解像度設定
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamEvntPostRecResolveNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamEvtPost[index, index2].Resolve = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画イベント録画（ポスト）  画質設定
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamEvntPostRecQualityNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamEvtPost[index, index2].Quality = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報種録画イベント録画（ポスト）  前後時間
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamEvntPostRecTimeNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamEvtPost[index, index2].PrePostTime = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報SD録画  カメラレート
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamSDRecRateNv3(int index, int index2, int value)
        {
            // The SD table has the same shape as the other recording tables. A camera's SD rate is
            // independent of its live, manual and schedule rates.
            m_sNv3SCHSCHRecCamSD[index, index2].Rate = (ushort)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報SD録画 カメラ負担
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamSDRecCamRateNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamSD[index, index2].CamRate = (ushort)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報SD録画音声録音設定
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamSDRecAudioNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamSD[index, index2].Audio = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報SD録画解像度設定
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamSDRecResolveNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamSD[index, index2].Resolve = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報SD録画画質設定
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamSDRecQualityNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamSD[index, index2].Quality = (byte)value;

            return 0;
        }

        /// <summary>
        /// 時間帯スケジュールカメラ録画情報SD録画前後時間
        /// </summary>
        /// <param name="value">index0 scheduleset</param>
        /// <param name="value">index1 camset</param>
        /// <param name="value">int</param>
        ///  <returns>0=正常終了</returns> 
        protected virtual int SetValSCRCRCamSDRecTimeNv3(int index, int index2, int value)
        {
            m_sNv3SCHSCHRecCamSD[index, index2].PrePostTime = (byte)value;

            return 0;
        }


        /// <summary>
        /// スケジュール設定特定日設定(月)
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValSCRCSpecialDayMonthNv3(int index, int value)
        {
            // Month and day are stored unchecked, so combinations such as the 31st of February are
            // accepted.
            m_sNv3SCHSPDay[index].Month = (byte)value;

            return 0;
        }

        /// <summary>
        /// スケジュール設定特定日設定(日)
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValSCRCSpecialDayDayNv3(int index, int value)
        {
            m_sNv3SCHSPDay[index].Day = (byte)value;

            return 0;
        }


        /// <summary>
        /// スケジュール設定特定日設定(日付を有効とするか)
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValSCRCSSpecialDayDateNv3(int index, int value)
        {
            // Only this flag says whether the date in the entry is in use. Month and day are kept
            // even when it is off.
            m_sNv3SCHSPDay[index].Date = (byte)value;

            return 0;
        }



        #region COMM_U

        /// <summary>
        /// コントロールフォーマット アドレス1(初期値0)
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValCOMMUPsdSysUnitAdrNv3(int value)
        {
            // Both unit addresses are single bytes, so 0 to 255 are kept.
            m_bNv3COMMPDSysUnitAdr = (byte)value;

            return 0;
        }

        /// <summary>
        /// コントロールフォーマット アドレス0(初期値1)
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValCOMMUPsdCtrlUnitAdrNv3(int value)
        {
            m_bNv3COMMPDCtrlUnitAdr = (byte)value;

            return 0;
        }

        /// <summary>
        /// ボーレート
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValCOMMUPsdBaudRateNv3(int value)
        {
            // A byte code is stored, not a bit rate. Values above 255 wrap.
            m_bNv3COMMPDBaudRate = (byte)value;

            return 0;
        }

        /// <summary>
        /// データビット
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValCOMMUPsdDataBitNv3(int value)
        {
            m_bNv3COMMPDDataBit = (byte)value;

            return 0;
        }

        /// <summary>
        /// パリティ
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValCOMMUPsdParityNv3(int value)
        {
            m_bNv3COMMPDParity = (byte)value;

            return 0;
        }

        /// <summary>
        /// ストップビット
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValCOMMUPsdStopBitNv3(int value)
        {
            m_bNv3COMMPDStopBit = (byte)value;

            return 0;
        }

        /// <summary>
        /// 応答待ち時間
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValCOMMUPsdWaittimeNv3(int value)
        {
            m_bNv3COMMPDWaittime = (byte)value;

            return 0;
        }

        /// <summary>
        /// 再生データ送信処理 アラーム送信の設定
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValCOMMUPsdAlmdataNv3(int value)
        {
            m_bNv3COMMPDAlmdata = (byte)value;

            return 0;
        }

        /// <summary>
        /// 再生データ送信処理  カメラ割り当て
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValCOMMUPsdCamAssignNv3(int index, int value)
        {
            // Camera assignment entries are 16-bit, so values above 65535 wrap. The index is not
            // bounds-checked.
            m_sNv3COMMPDCamAssign[index] = (ushort)value;

            return 0;
        }
        #endregion

        #region EMR

        /// <summary>
        /// 緊急設定 緊急録画処理移行時間
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValEMRRECTimeNv3(int value)
        {
            // The switch-over time is a single byte, so values above 255 wrap.
            m_bNv3EMGCYTime = (byte)value;

            return 0;
        }

        /// <summary>
        /// 緊急設定 カメラごと設定 カメラレート
        /// </summary>
        /// <param name="value">index: int index</param>
        /// <param name="value">ushort</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValEMRRECCamRateNv3(int index, int value)
        {
            // Emergency rates are 16-bit, so 0 to 65535 are kept. An index outside the camera
            // table throws.
            m_sNv3EMGCYCam[index].Rate = (ushort)value;

            return 0;
        }

        /// <summary>
        /// 緊急設定 カメラごと設定 カメラ負担
        /// </summary>
        /// <param name="value">index: int index</param>
        /// <param name="value">ushort</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValEMRRECCamCamRateNv3(int index, int value)
        {
            m_sNv3EMGCYCam[index].CamRate = (ushort)value;

            return 0;
        }

        /// <summary>
        /// 緊急設定 カメラごと設定 SDメモリ設置時のカメラレート
        /// </summary>
        /// <param name="value">index: int index</param>
        /// <param name="value">ushort</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValEMRRECCamSDMemRecNv3(int index, int value)
        {
            // The SD-memory rate is kept separately from the normal emergency rate, and both must
            // be set.
            m_sNv3EMGCYCam[index].SDMemRate = (ushort)value;

            return 0;
        }

        /// <summary>
        /// 緊急設定 カメラごと設定 画質設定
        /// </summary>
        /// <param name="value">index: int index</param>
        /// <param name="value">byte</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValEMRRECCamQualityNv3(int index, int value)
        {
            // Quality, audio and resolution are single bytes and wrap above 255.
            m_sNv3EMGCYCam[index].Quality = (byte)value;

            return 0;
        }

        /// <summary>
        /// 緊急設定 カメラごと設定 音声設定
        /// </summary>
        /// <param name="value">index: int index</param>
        /// <param name="value">byte</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValEMRRECCamAudioNv3(int index, int value)
        {
            m_sNv3EMGCYCam[index].Audio = (byte)value;

            return 0;
        }

        /// <summary>
        /// 緊急設定 カメラごと設定 解像度
        /// </summary>
        /// <param name="value">index: int index</param>
        /// <param name="value">byte</param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValEMRRECCamResolveNv3(int index, int value)
        {
            m_sNv3EMGCYCam[index].Resolve = (byte)value;

            return 0;
        }
        #endregion

        #region CAMERA

        /// <summary>
        /// 同一アドレス カメラ接続可能台数
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValNVCam_Number(int value)
        {
            // A single byte, so a maximum camera count of 256 or more wraps. For example, 256 is
            // stored as 0.
            m_bCamMaxNumber = (byte)value;

            return 0;
        }

        /// <summary>
        /// 顔認証連携チャンネル
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int SetValNVCam_FaceChNv3(int value)
        {
            // A single byte, so values above 255 wrap.
            m_bCamFaceMaxCh = (byte)value;

            return 0;
        }

        #endregion

        #region SETUP_VERSION

        /// <summary>
        /// ニューモデルコード種別
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValSetupVerModelNv3(ref int value)
        {
            // Widened from the stored field into an int, so the caller gets a non-negative value.
            value = m_bNv3Model;

            return 0;
        }

        /// <summary>
        /// ニューモデルコード情報
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValSetupVerInfoNv3(ref int value)
        {
            value = m_bNv3Info;

            return 0;
        }

        /// <summary>
        /// ニューモデルコード最大機器接続可能チャンネル種別
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValSetupVerMaxChNv3(ref int value)
        {
            value = m_bNv3MaxCh;

            return 0;
        }

        /// <summary>
        /// ニューモデルコード製品対応地域情報
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValSetupVerRegionNv3(ref int value)
        {
            value = m_bNv3Region;

            return 0;
        }

        /// <summary>
        /// セットアップファイルデータ総和
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValSetupVerCheckSumNv3(ref int value)
        {
            // Only returns the stored sum. Nothing here recomputes or verifies it.
            value = m_wNv3SetUpVerSum;

            return 0;
        }

        #endregion

        #region SYSTEM_T

        /// <summary>
        /// 基本設定 - 言語
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValSysBasLangageNv3(ref int value)
        {
            value = m_bNv3SysBasLangage;

            return 0;
        }
        #endregion

        #region SYSTEM_T

        /// <summary>
        /// 日時設定 - タイムゾーン
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValSysDateTimeZoneNv3(ref int value)
        {
            value = m_bNv3NDRTimeZone;

            return 0;
        }

        /// <summary>
        /// 日時設定 - 時刻補正方法
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValSysDateTimeAdjModeNv3(ref bool value)
        {
            bool isAutomatic = false;

            // Only exactly 1 counts as automatic. 0 and any other value such as 2 read as false,
            // so this getter does not invert the byte setters that store 0x01/0x00 unless the
            // field holds 1 or 0.
            if (1 == m_bNv3AutoTimeAdj)
            {
                isAutomatic = true;
            }

            value = isAutomatic;



            return 0;
        }


        #endregion

        #region NETWORK

        /// <summary>
        /// ネットワーク設定 - カメラポート番号
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValNwCamPortNv3(ref int value)
        {
            value = m_bNv3NwCamPort;

            return 0;
        }

        /// <summary>
        /// ネットワーク設定 - カメラIPアドレス起点
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValNwCamStartAdrNv3(ref int value)
        {
            value = m_bNv3NwStartAdr;

            return 0;
        }

        /// <summary>
        /// ネットワーク設定 - カメラ割当決定
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValNwCamAllotNv3(ref int value)
        {
            value = m_bNv3NwAllot;

            return 0;
        }

        /// <summary>
        /// ネットワーク設定 - カメラ情報 - カメラ検索結果
        /// </summary>
        /// <param name="index">+407 - カメラ毎</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValNWCamSetFindResultNv3(int index, ref int value)
        {
            // The per-camera getters index into the camera array without a bounds check, and an
            // index outside it throws IndexOutOfRangeException.
            value = m_camCameras[index].FindResult;

            return 0;
        }

        /// <summary>
        /// ネットワーク設定 - カメラ情報 - カメラ状況
        /// </summary>
        /// <param name="index">+407 - カメラ毎</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValNWCamSetStatusNv3(int index, ref int value)
        {
            value = m_camCameras[index].Status;

            return 0;
        }

        /// <summary>
        /// ネットワーク設定 - カメラ情報 - カメラ再割り当て表示有無
        /// </summary>
        /// <param name="index">+407 - カメラ毎</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValNWCamSetChkBoxNv3(int index, ref int value)
        {
            value = m_camCameras[index].ChkBox;

            return 0;
        }

        /// <summary>
        /// ネットワーク設定 - カメラ情報 - カメラコード名称
        /// </summary>
        /// <param name="index">+407 - カメラ毎</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValNWCamSetModelNameNv3(int index, ref string value)
        {
            // The stored string reference is returned as is, so the result may be null.
            value = m_camCameras[index].ModelName;

            return 0;
        }

        /// <summary>
        /// ネットワーク設定 - カメラ情報 - カメラ登録状態
        /// </summary>
        /// <param name="index">+407 - カメラ毎</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValNWCamSetRegAdmStsNv3(int index, ref int value)
        {
            value = m_camCameras[index].RegAdmSts;

            return 0;
        }

        /// <summary>
        /// ネットワーク設定 - カメラ情報 - 設定モデルコード
        /// </summary>
        /// <param name="index">+407 - カメラ毎</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValNWCamSetCamModelNv3(int index, ref int value)
        {
            value = m_camCameras[index].CamModel;

            return 0;
        }

        /// <summary>
        /// ネットワーク設定 - カメラ情報 - 設定アドレス
        /// </summary>
        /// <param name="index">+407 - カメラ毎</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValNWCamSetCamAdrNv3(int index, ref string value)
        {
            value = m_camCameras[index].Address;

            return 0;
        }

        /// <summary>
        /// ネットワーク設定 - カメラ情報 - MACアドレス
        /// </summary>
        /// <param name="index">+407 - カメラ毎</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValNWCamSetCamMACAdrNv3(int index, ref byte[] value)
        {
            // The caller receives the same array object that the camera entry references, so
            // changing its bytes changes the stored MAC address.
            value = m_camCameras[index].CamMACAdr;

            return 0;
        }

        /// <summary>
        /// ネットワーク設定 - カメラ情報 - 設定ポート番号
        /// </summary>
        /// <param name="index">+407 - カメラ毎</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValNWCamSetCamPortNumNv3(int index, ref int value)
        {
            value = m_camCameras[index].HttpPort;

            return 0;
        }

        /// <summary>
        /// ネットワーク設定 - カメラ情報 - ユーザ名称
        /// </summary>
        /// <param name="index">+407 - カメラ毎</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValNWCamSetUserNameNv3(int index, ref string value)
        {
            value = m_camCameras[index].UserName;

            return 0;
        }

        /// <summary>
        /// ネットワーク設定 - カメラ情報 - パスワード
        /// </summary>
        /// <param name="index">+407 - カメラ毎</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValNWCamSetPasswordNv3(int index, ref string value)
        {
            // Returned as stored. Nothing is decoded or masked here.
            value = m_camCameras[index].Password;

            return 0;
        }

        #endregion

        #region REC_SET

        /// <summary>
        /// 記録設定 - 画像への日付の記録形式
        /// </summary>
        /// <param name="value">+144 : int index</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESQDateLayoutNv3(int index, ref int value)
        {
            // The same date-layout concept is stored in two arrays: this one is one-dimensional
            // and the other uses two indices. They are read separately.
            value = m_bNv3RESQDateLayout[index];

            return 0;
        }

        /// <summary>
        /// 記録設定 - スケジュール設定内容 - ディスク保存設定
        /// </summary>
        /// <param name="value">+144 : int index</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESQDiskSaveNv3(int index, ref int value)
        {
            value = m_sNv3RESQSchTbl[index].DiskSave;

            return 0;
        }

        /// <summary>
        /// 記録設定 - スケジュール設定内容 - アラームメール発報
        /// </summary>
        /// <param name="value">+144 : int index</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESQAlmMailSendNv3(int index, ref int value)
        {
            value = m_sNv3RESQSchTbl[index].AlmMail;

            return 0;
        }

        /// <summary>
        /// 記録設定 - スケジュール設定内容 - 録画イベントPANP送信
        /// </summary>
        /// <param name="value">+144 : int index</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESQPANPSendNv3(int index, ref int value)
        {
            value = m_sNv3RESQSchTbl[index].PANPSend;

            return 0;
        }

        /// <summary>
        /// 記録設定 - スケジュール設定内容 - 開始時
        /// </summary>
        /// <param name="value">+144 : int index</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESQStHourNv3(int index, ref int value)
        {
            value = m_sNv3RESQSchTbl[index].StartHour;

            return 0;
        }

        /// <summary>
        /// 記録設定 - スケジュール設定内容 - 開始分
        /// </summary>
        /// <param name="value">+144 : int index</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESQStMinNv3(int index, ref int value)
        {
            value = m_sNv3RESQSchTbl[index].StartMin;

            return 0;
        }

        /// <summary>
        /// 記録設定 - スケジュール設定内容 - 終了時
        /// </summary>
        /// <param name="value">+144 : int index</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESQEnHourNv3(int index, ref int value)
        {
            value = m_sNv3RESQSchTbl[index].StopHour;

            return 0;
        }

        /// <summary>
        /// 記録設定 - スケジュール設定内容 - 終了分
        /// </summary>
        /// <param name="value">+144 : int index</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESQEnMinNv3(int index, ref int value)
        {
            value = m_sNv3RESQSchTbl[index].StopMin;

            return 0;
        }

        /// <summary>
        /// 記録設定 - 画像への日付の記録形式
        /// </summary>
        /// <param name="value">+149 : index, index2</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESADateLayoutNv3(int index, int index2, ref int value)
        {
            value = m_bNv3REASDateLayout[index, index2];

            return 0;
        }

        /// <summary>
        /// 記録設定 - イベント記録時間 - イベント記録移行時録画時間
        /// </summary>
        /// <param name="value">+149 : int index</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESAPosttimeNv3(int index, ref int value)
        {
            value = m_bNv3REASPostTime[index];

            return 0;
        }

        /// <summary>
        /// 記録設定 - イベント記録時間 - イベント記録移行時プリ録画時間
        /// </summary>
        /// <param name="value">+149 : int index</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESAPreTimetNv3(int index, ref int value)
        {
            value = m_bNv3REASPreTime[index];

            return 0;
        }

        /// <summary>
        /// 記録設定 - スケジュール設定テーブル - ディスク保存設定
        /// </summary>
        /// <param name="value">+149 : index, index2, index3</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESATimeSchTblDiskSaveNv3(int index, int index2, int index3, ref int value)
        {
            // Three indices are used, and none is checked. Each must be within its own dimension
            // of the table.
            value = m_sNv3REASSchTimeTbl[index, index2, index3].DiskSave;

            return 0;
        }

        /// <summary>
        /// 記録設定 - スケジュール設定テーブル - アラームメール発報
        /// </summary>
        /// <param name="value">+149 : index, index2, index3</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESATimeSchTblAlmMailSendNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REASSchTimeTbl[index, index2, index3].AlmMail;

            return 0;
        }

        /// <summary>
        /// 記録設定 - スケジュール設定テーブル - 録画イベントPANP送信
        /// </summary>
        /// <param name="value">+149 : index, index2, indexe3</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESATimeSchTblPANPSendNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REASSchTimeTbl[index, index2, index3].PANPSend;

            return 0;
        }

        /// <summary>
        /// 記録設定 - スケジュール設定テーブル - 開始時
        /// </summary>
        /// <param name="value">+149 : index, index2, index3</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESATimeSchTblStHourNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REASSchTimeTbl[index, index2, index3].StartHour;

            return 0;
        }

        /// <summary>
        /// 記録設定 - スケジュール設定テーブル - 開始分
        /// </summary>
        /// <param name="value">+149 : index, index2, index3</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESATimeSchTblStMinNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REASSchTimeTbl[index, index2, index3].StartMin;

            return 0;
        }

        /// <summary>
        /// 記録設定 - スケジュール設定テーブル - 終了時
        /// </summary>
        /// <param name="value">+149 : index, index2, index3</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESATimeSchTblEnHourNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REASSchTimeTbl[index, index2, index3].StopHour;

            return 0;
        }

        /// <summary>
        /// 記録設定 - スケジュール設定テーブル - 終了分
        /// </summary>
        /// <param name="value">+149 : index, index2, index3</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESATimeSchTblEnMinNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REASSchTimeTbl[index, index2, index3].StopMin;

            return 0;
        }

        /// <summary>
        /// 記録設定 - イベント記録テーブル - ディスク保存設定
        /// </summary>
        /// <param name="value">+149 : index, index2, index3</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESATimeEvtTblDiskSaveNv3(int index, int index2, int index3, ref int value)
        {
            // The event table has the same three-index shape and fields as the schedule table, but
            // it is a separate array.
            value = m_sNv3REASEvntTbl[index, index2, index3].DiskSave;

            return 0;
        }

        /// <summary>
        /// 記録設定 - イベント記録テーブル - アラームメール発報
        /// </summary>
        /// <param name="value">+149 : index, index2, index3</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESATimeEvtTblAlmMailSendNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REASEvntTbl[index, index2, index3].AlmMail;

            return 0;
        }

        /// <summary>
        /// 記録設定 - イベント記録テーブル - 録画イベントPANP送信
        /// </summary>
        /// <param name="value">+149 : index, index2, index3</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESATimeEvtTblPANPSendNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REASEvntTbl[index, index2, index3].PANPSend;

            return 0;
        }

        /// <summary>
        /// 記録設定 - イベント記録テーブル - 開始時
        /// </summary>
        /// <param name="value">+149 : index, index2, index3</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESATimeEvtTblStHourNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REASEvntTbl[index, index2, index3].StartHour;

            return 0;
        }

        /// <summary>
        /// 記録設定 - イベント記録テーブル - 開始分
        /// </summary>
        /// <param name="value">+149 : index, index2, index3</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESATimeEvtTblStMinNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REASEvntTbl[index, index2, index3].StartMin;

            return 0;
        }

        /// <summary>
        /// 記録設定 - イベント記録テーブル - 終了時
        /// </summary>
        /// <param name="value">+149 : index, index2, index3</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESATimeEvtTblEnHourNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REASEvntTbl[index, index2, index3].StopHour;

            return 0;
        }

        /// <summary>
        /// 記録設定 - イベント記録テーブル - 終了分
        /// </summary>
        /// <param name="value">+149 : index, index2, index3</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESATimeEvtTblEnMinNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REASEvntTbl[index, index2, index3].StopMin;

            return 0;
        }

        /// <summary>
        /// 記録設定 - 動画レコーディング時のレート
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESQRRateNv3(ref int value)
        {
            // Read from a single field, not per camera. The per-camera rates are read from an
            // indexed array below.
            value = m_wNv3RESQRRate;

            return 0;
        }
        /// <summary>
        /// 記録設定 - 動画レコーディング時の画質
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESQRRateQualityNv3(ref int value)
        {
            value = m_bNv3RESQRQuality;

            return 0;
        }

        /// <summary>
        /// 記録設定 - 動画レコーディング時のカメラレート
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESARCamRateNv3(int index, ref int value)
        {
            // The index selects a camera entry and is not bounds-checked.
            value = m_wNv3RESARCamRate[index];

            return 0;
        }

        /// <summary>
        /// 記録設定 - 動画レコーディング時の解像度
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESARCamResolveNv3(int index, ref int value)
        {
            value = m_bNv3RESARCamResolve[index];

            return 0;
        }

        /// <summary>
        /// 記録設定 - 動画レコーディング時の画質
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESARCamQualityNv3(int index, ref int value)
        {
            value = m_bNv3RESARCamQuality[index];

            return 0;
        }

        /// <summary>
        /// 記録設定 - 動画レコーディング時の音声
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESARCamAudioNv3(int index, ref int value)
        {
            value = m_bNv3RESARCamAudio[index];

            return 0;
        }

        /// <summary>
        /// 記録設定 - 動画レコーディング時のスケジュール録画
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESARCamSchRecNv3(int index, ref int value)
        {
            value = m_bNv3RESARCamSchRec[index];

            return 0;
        }

        /// <summary>
        /// 記録設定 - 動画レコーディング時のディスク保存設定
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESARCamDiskSaveNv3(int index, ref int value)
        {
            value = m_bNv3RESARCamDiskSave[index];

            return 0;
        }

        /// <summary>
        /// 記録設定 - 動画レコーディング時のスケジュールデータ
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESARCamScheduleNv3(int index, ref int value)
        {
            value = m_bNv3RESARCamSchedule[index];

            return 0;
        }


        #endregion

        #region RECEIVE_EVETNT

        /// <summary>
        /// 受信イベント設定 - アラーム出力時間
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValREEAlmOutTimeNv3(ref int value)
        {
            // Widened to int, so the caller never sees a negative value from this byte field.
            value = m_bNv3REEAlmOutTime;

            return 0;
        }

        /// <summary>
        /// 受信イベント設定 - アラームブザー
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValREEAlmBuzzNv3(ref int value)
        {
            value = m_bNv3REEAlmBuzz;

            return 0;
        }

        /// <summary>
        /// 受信イベント設定 - アラーム自動解除時のアラームブザー
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValREEAlmAutoResetNv3(ref int value)
        {
            value = m_bNv3REEAlmAutoReset;

            return 0;
        }

        /// <summary>
        /// 受信イベント設定 - アラームメッセージ
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValREEAlmMessageNv3(ref int value)
        {
            value = m_bNv3REEAlmMessage;

            return 0;
        }

        /// <summary>
        /// 受信イベント設定 - メインモニタースポット
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValREEMainMoniSpotNv3(ref int value)
        {
            value = m_bNv3REEMainMoniSpot;

            return 0;
        }

        #endregion

        #region REMOTE_T

        /// <summary>
        /// リモート端末設定 - アラーム設定 - アラーム受信
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRETrmAlmAlmModeNv3(ref int value)
        {
            value = m_bNv3RETermAlmAlmMode;

            return 0;
        }

        /// <summary>
        /// リモート記録端末設定 - アラーム設定 - 統計受信
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRETrmAlmToukeiModeNv3(ref int value)
        {
            value = m_bNv3RETermAlmToukeiMode;

            return 0;
        }

        /// <summary>
        /// リモート記録端末設定 - アラーム設定 - アラームログの記録
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRETrmAlmLogWriteNv3(ref int value)
        {
            value = m_bNv3RETermAlmLog;

            return 0;
        }


        /// <summary>
        /// リモート記録端末設定 - アラームアドレス設定 - アラーム出力
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRETrmAlmAlmNoAlmOutNv3(int index, ref int value)
        {
            // Alarm-out and alarm-in settings are parallel arrays read by the same index. Each is
            // bounds-checked only by the runtime.
            value = m_bNv3RETermAlmAlmNoAlmOut[index];

            return 0;
        }

        /// <summary>
        /// リモート記録端末設定 - アラームアドレス設定 - スポットモニター
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRETrmAlmAlmNoAlmInNv3(int index, ref int value)
        {
            value = m_bNv3RETermAlmAlmNoAlmIn[index];

            return 0;
        }

        /// <summary>
        /// リモート記録端末設定 - アラームアドレス設定 - カメラ録画
        /// </summary>
        /// <param name="value">index, index2</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRETrmAlmAlmNoCamRecNv3(int index, int index2, ref int value)
        {
            // The first index selects the alarm number and the second the camera, following the
            // naming of the array.
            value = m_sNv3RETermAlmAlmNoCam[index, index2].RecOnOff;

            return 0;
        }

        /// <summary>
        /// リモート記録端末設定 - アラームアドレス設定 - カメラプリセット
        /// </summary>
        /// <param name="value">index, index2</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRETrmAlmAlmNoCamPresetNv3(int index, int index2, ref int value)
        {
            value = m_sNv3RETermAlmAlmNoCam[index, index2].Preset;

            return 0;
        }

        #endregion

        #region SITE_T

        /// <summary>
        ///  拠点設定 - アラーム設定 - アラーム受信
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESiteAlmAlmModeNv3(ref int value)
        {
            value = m_bNv3RESiteAlmAlmMode;

            return 0;
        }

        /// <summary>
        /// 拠点設定 - アラーム設定 - 統計受信
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESiteAlmToukeiModeNv3(ref int value)
        {
            value = m_bNv3RESiteAlmToukeiMode;

            return 0;
        }

        /// <summary>
        /// 拠点設定 - アラーム設定 - アラームログの記録
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESiteAlmLogWriteNv3(ref int value)
        {
            value = m_bNv3RESiteAlmLog;

            return 0;
        }

        /// <summary>
        /// 拠点記録端末設定 - アラームアドレス設定 - アラーム出力
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESiteAlmAlmNoAlmOutNv3(int index, ref int value)
        {
            value = m_bNv3RESiteAlmAlmNoAlmOut[index];

            return 0;
        }

        /// <summary>
        /// 拠点記録端末設定 - アラームアドレス設定 - スポットモニター
        /// </summary>
        /// <param name="value">index</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESiteAlmAlmNoAlmInNv3(int index, ref int value)
        {
            value = m_bNv3RESiteAlmAlmNoAlmIn[index];

            return 0;
        }


        /// <summary>
        /// 拠点記録端末設定 - アラームアドレス設定 - カメラ録画
        /// </summary>
        /// <param name="value">index, index2</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESiteAlmAlmNoCamRecNv3(int index, int index2, ref int value)
        {
            // The site tables mirror the remote-terminal tables in shape but are separate arrays,
            // so the two can differ.
            value = m_sNv3RESiteAlmAlmNoCam[index, index2].RecOnOff;

            return 0;
        }

        /// <summary>
        /// 拠点記録端末設定 - アラームアドレス設定 - カメラプリセット
        /// </summary>
        /// <param name="value">index, index2</param>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRESiteAlmAlmNoCamPresetNv3(int index, int index2, ref int value)
        {
            value = m_sNv3RESiteAlmAlmNoCam[index, index2].Preset;

            return 0;
        }

        #endregion

        #region RECEPT_CMD

        /// <summary>
        /// 操作指令アラーム 制御モード
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRECmdAlmAlmModeNv3(ref int value)
        {
            // Returns the stored mode byte widened to int, with no mapping applied.
            value = m_bNv3RECmdAlmAlmMode;

            return 0;
        }

        /// <summary>
        /// 操作指令アラーム 通計受信モード
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRECmdAlmToukeiModeNv3(ref int value)
        {
            value = m_bNv3RECmdAlmToukeiMode;

            return 0;
        }

        /// <summary>
        /// 操作指令アラーム ログ記録
        /// </summary>
        /// <param name="value"></param>
        /// <returns>0=正常終了</returns>
        protected virtual int GetValRECmdAlmLogWriteNv3(ref int value)
        {
            value = m_bNv3RECmdAlmLog;

            return 0;
        }

        #endregion
    }
}
