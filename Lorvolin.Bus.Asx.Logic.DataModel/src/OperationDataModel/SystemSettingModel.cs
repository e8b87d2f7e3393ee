/*
 * Holds the system-wide settings as one serializable object: auto logon, password expiry, alarm
 * and trouble display, live monitor switching, proxy servers, alarm signal reception, log
 * retention, start-up monitoring targets, camera title display, camera limits per screen, sound
 * output, timeline server and secure communication checks. Each property passes straight through
 * to its field or is an auto-property, with no validation and no links between related values.
 * Until set, numbers read 0, flags false and strings null.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// システム設定クラス
    /// </summary>
	[Serializable]
	public class SystemSettingModel
	{
        /// <summary>外部連携連番</summary>
		int _managementSeq;
        /// <summary>自動ログオンフラグ</summary>
		bool _autoLogOnFlag;
        /// <summary>認証区分</summary>
		int _authenticationFlag;
        /// <summary>期限設定フラグ</summary>
		bool _limitDaysFlag;
        /// <summary>自動ログオンユーザ連番</summary>
		int _autoLogOnUserSeq;
        /// <summary>制限期限(日数)</summary>
		int _limitDays;
        /// <summary>アラーム表示</summary>
		bool _alarmDispFlag;
        /// <summary>ライブモニター自動切換え</summary>
		bool _autoLiveSwitchFlag;
        /// <summary>ライブモニター自動切換え区分</summary>
		int _autoLiveSwitchType;
        /// <summary>ライブモニター自動切換え画面数</summary>
		int _autoLiveScreenCount;
        /// <summary>自動復帰時間</summary>
		int _autoRetTime;
        /// <summary>障害監視</summary>
		bool _troubleDispFlag;
        /// <summary>HTTPプロキシサーバ名(IPアドレス)</summary>
		string _httpProxyAddress;
        /// <summary>HTTPプロキシサーバ[ポート番号]</summary>
		int _httpProxyPortNo;
        /// <summary>FTPプロキシサーバ名(IPアドレス)</summary>
		string _ftpProxyAddress;
        /// <summary>FTPプロキシサーバ[ポート番号]</summary>
		int _ftpProxyPortNo;
        /// <summary>FTP転送モード</summary>
		bool _ftpMode;
        /// <summary>アラーム信号受信フラグ</summary>
		bool _originalAlarmReceptFlag;
        /// <summary>アラーム信号受信ポート番号</summary>
		int _originalPortNo;
        /// <summary>ログ自動消去フラグ</summary>
		bool _logAutoDelFlag;
        /// <summary>ログ保存日数</summary>
		int _logSaveDays;
        /// <summary>監視初期起動フラグ</summary>
		bool _monitorUseFlag;
        /// <summary>監視開始状態</summary>
		int _startMonitorStatus;
        /// <summary>グループ監視_グループ連番</summary>
		int _startGroupSeq;
        /// <summary>4分割モニター_第1画面_グループ連番</summary>
		int _startGroupSeq1;
		/// <summary>4分割モニター_第2画面_グループ連番</summary>
		int _startGroupSeq2;
		/// <summary>4分割モニター_第3画面_グループ連番</summary>
		int _startGroupSeq3;
        /// <summary>シーケンス監視_シーケンス連番</summary>
		int _startSequenceSeq;
		/// <summary>第1画面_シーケンス連番</summary>
		int _startSequenceSeq1;
		/// <summary>第2画面_シーケンス連番</summary>
		int _startSequenceSeq2;
		/// <summary>第3画面_シーケンス連番</summary>
		int _startSequenceSeq3;
                /// <summary>シーケンス表示間隔(秒)</summary>
		int _sequenceInterval;
        /// <summary>制御制御フラグ</summary>
		bool _controlUseFlag;
        /// <summary>制御側ポート番号</summary>
		string _comportNo;
        /// <summary>映像受信フレームレート</summary>
		int _receptFrameRate;
        /// <summary>カメラタイトル表示</summary>
		bool _cameraTitleUseFlag;
        /// <summary>カメラタイトル文字サイズ</summary>
		int _cameraTitleFontSize;
        /// <summary>カメラタイトル表示位置</summary>
		int _cameraTitlePosition;
        /// <summary>監視画面側カメラ最大数</summary>
		int _opeMonitorMax;
        /// <summary>ライブモニター側カメラ最大数</summary>
		int _liveMonitorMax;
        
        /// <summary>ライブモニター1側カメラ最大表示数</summary>
		int _liveMonitor1Max;
        /// <summary>ライブモニター2側カメラ最大表示数</summary>
		int _liveMonitor2Max;
        /// <summary>ライブモニター3側カメラ最大表示数</summary>
		int _liveMonitor3Max;
		/// <summary>アラーム音出力状態</summary>
		int _alarmSoundOutStatus;
		/// <summary>障害音出力状態</summary>
		int _troubleSoundOutStatus;
		/// <summary> 第2画面自動モニタ切替(切替:true/非切替:false)</summary>
		bool _autoFSMonitorSwitchFlg;
        /// <summary>検索モードの年齢・性別表示(表示：true/非表示：false)</summary>
		bool _fsmAgeGenderEnable;
		/// <summary>運用モニター画面に注意リスト画面表示を追加する(有効)</summary>
		bool _cautionFaceListEnable;
        /// <summary>アラーム削除確認ダイアログの表示</summary>
		bool _alarmDeleteDialogEnable;
		/// <summary>タイムラインパネルの表示</summary>
		bool _timelinePannelDisp;
		/// <summary>ローカルTLサーバ有効</summary>
		bool _localTLServerEnable;
		/// <summary>ローカルTLサーバ保存期間</summary>
		int _localTLServerRetentionPeriod;
		/// <summary>TLサーバIPアドレス</summary>
		string _TLServerIpAddress;
		/// <summary>TLサーバ接続ポート</summary>
		int _TLServerPort;
		/// <summary>PCモード画面切替時のメッセージ　表示/非表示</summary>
		bool _pcMorDispTextFlag;
		/// <summary>PCモード画面切替時のメッセージ　表示位置</summary>
		int _pcMorDispTextPosition;

        /// <summary>外部連携連番</summary>
		public int ManagementSeq
		{
			set { _managementSeq = value; }
			// ManagementSeq is an int sequence number stored as given; nothing here ensures it
			// refers to an existing record.
			get { return _managementSeq; }
		}
        /// <summary>自動ログオンフラグ</summary>
		public bool AutoLogOnFlag
		{
			// AutoLogOnFlag and AutoLogOnUserSeq are separate; turning the flag off does not reset
			// the stored user sequence.
			set { _autoLogOnFlag = value; }
			get { return _autoLogOnFlag; }
		}
        /// <summary>認証区分</summary>
		public int AuthenticationFlag
		{
			set { _authenticationFlag = value; }
			// AuthenticationFlag is an int rather than a bool, so it can carry more than two
			// values.
			get { return _authenticationFlag; }
		}
        /// <summary>期限設定フラグ</summary>
		public bool LimitDaysFlag
		{
			set { _limitDaysFlag = value; }
			// LimitDaysFlag does not gate LimitDays inside this class; LimitDays keeps its value
			// whether the flag is true or false.
			get { return _limitDaysFlag; }
		}
        /// <summary>自動ログオンユーザ連番</summary>
		public int AutoLogOnUserSeq
		{
			set { _autoLogOnUserSeq = value; }
			get { return _autoLogOnUserSeq; }
		}
        /// <summary>制限期限(日数)</summary>
		public int LimitDays
		{
			set { _limitDays = value; }
			// Stored as a plain day count; zero or negative values are accepted here.
			get { return _limitDays; }
		}
        /// <summary>アラーム表示</summary>
		public bool AlarmDispFlag
		{
			set { _alarmDispFlag = value; }
			get { return _alarmDispFlag; }
		}
        /// <summary>ライブモニター自動切換え</summary>
		public bool AutoLiveSwitchFlag
		{
			set { _autoLiveSwitchFlag = value; }
			// AutoLiveSwitchFlag, AutoLiveSwitchType and AutoLiveScreenCount are three independent
			// values; none is checked against the others.
			get { return _autoLiveSwitchFlag; }
		}
        /// <summary>ライブモニター自動切換え区分</summary>
		public int AutoLiveSwitchType
		{
			set { _autoLiveSwitchType = value; }
			get { return _autoLiveSwitchType; }
		}
        /// <summary>ライブモニター自動切換え画面数</summary>
		public int AutoLiveScreenCount
		{
			set { _autoLiveScreenCount = value; }
			get { return _autoLiveScreenCount; }
		}
        /// <summary>自動復帰時間</summary>
		public int AutoRetTime
		{
			set { _autoRetTime = value; }
			// Kept as a bare int; this class applies no unit or range to it.
			get { return _autoRetTime; }
		}
        /// <summary>障害監視</summary>
		public bool TroubleDispFlag
		{
			set { _troubleDispFlag = value; }
			// AlarmDispFlag and TroubleDispFlag are separate switches; neither affects the other.
			get { return _troubleDispFlag; }
		}
        /// <summary>HTTPプロキシサーバ名(IPアドレス)</summary>
		public string HttpProxyAddress
		{
			set { _httpProxyAddress = value; }
			// Proxy addresses are kept as strings; neither host names nor IP addresses are parsed
			// or checked here.
			get { return _httpProxyAddress; }
		}
        /// <summary>HTTPプロキシサーバ[ポート番号]</summary>
		public int HttpProxyPortNo
		{
			set { _httpProxyPortNo = value; }
			// Port numbers are plain ints, so values outside 0 to 65535 are not rejected at this
			// level.
			get { return _httpProxyPortNo; }
		}
        /// <summary>FTPプロキシサーバ名(IPアドレス)</summary>
		public string FtpProxyAddress
		{
			set { _ftpProxyAddress = value; }
			get { return _ftpProxyAddress; }
		}
        /// <summary>FTPプロキシサーバ[ポート番号]</summary>
		public int FtpProxyPortNo
		{
			set { _ftpProxyPortNo = value; }
			get { return _ftpProxyPortNo; }
		}
        /// <summary>FTP転送モード</summary>
		public bool FtpMode
		{
			set { _ftpMode = value; }
			// FtpMode is a two-state flag; which transfer mode each state means is left to the
			// code that reads it.
			get { return _ftpMode; }
		}
        /// <summary>アラーム信号受信フラグ</summary>
		public bool OriginalAlarmReceptionFlag
		{
			set { _originalAlarmReceptFlag = value; }
			// Reception flag and port are independent; the port keeps its value while reception is
			// off.
			get { return _originalAlarmReceptFlag; }
		}
        /// <summary>アラーム信号受信ポート番号</summary>
		public int OriginalPortNo
		{
			set { _originalPortNo = value; }
			get { return _originalPortNo; }
		}
        /// <summary>ログ自動消去フラグ</summary>
		public bool LogAutoDelFlag
		{
			set { _logAutoDelFlag = value; }
			// LogAutoDelFlag and LogSaveDays are not linked here; the retention day count is kept
			// even when auto deletion is off.
			get { return _logAutoDelFlag; }
		}
        /// <summary>ログ保存日数</summary>
		public int LogSaveDays
		{
			set { _logSaveDays = value; }
			get { return _logSaveDays; }
		}

		/// <summary>監視初期起動フラグ</summary>
		public bool MonitorUseFlag
		{
			set { _monitorUseFlag = value; }
			// The start-up monitoring settings below are each separate fields: the status, the
			// single group and sequence numbers, and three per-screen group and sequence numbers.
			get { return _monitorUseFlag; }
		}

        /// <summary>監視開始状態</summary>
		public int StartMonitorStatus
		{
			set { _startMonitorStatus = value; }
			// StartMonitorStatus is an int; this class does not decide which of the group or
			// sequence numbers it selects.
			get { return _startMonitorStatus; }
		}

        /// <summary>グループ監視_グループ連番</summary>
		public int StartGroupSeq
		{
			set { _startGroupSeq = value; }
			// StartGroupSeq and StartGroupSeq1 to StartGroupSeq3 are separate fields; changing one
			// never changes another.
			get { return _startGroupSeq; }
		}

        /// <summary>4分割モニター_第1画面_グループ連番</summary>
		public int StartGroupSeq1
		{
			set { _startGroupSeq1 = value; }
			get { return _startGroupSeq1; }
		}

		/// <summary>4分割モニター_第2画面_グループ連番</summary>
		public int StartGroupSeq2
		{
			set { _startGroupSeq2 = value; }
			get { return _startGroupSeq2; }
		}

		/// <summary>4分割モニター_第3画面_グループ連番</summary>
		public int StartGroupSeq3
		{
			set { _startGroupSeq3 = value; }
			get { return _startGroupSeq3; }
		}

		/// <summary>シーケンス監視_シーケンス連番</summary>
		public int StartSequenceSeq
		{
			set { _startSequenceSeq = value; }
			// Likewise StartSequenceSeq and its three numbered variants are stored independently.
			get { return _startSequenceSeq; }
		}

		/// <summary>第1画面_シーケンス連番</summary>
		public int StartSequenceSeq1
		{
			set { _startSequenceSeq1 = value; }
			get { return _startSequenceSeq1; }
		}

		/// <summary>第2画面_シーケンス連番</summary>
		public int StartSequenceSeq2
		{
			set { _startSequenceSeq2 = value; }
			get { return _startSequenceSeq2; }
		}

		/// <summary>第3画面_シーケンス連番</summary>
		public int StartSequenceSeq3
		{
			set { _startSequenceSeq3 = value; }
			get { return _startSequenceSeq3; }
		}

		/// <summary>シーケンス表示間隔(秒)</summary>
		public int SequenceInterval
		{
			set { _sequenceInterval = value; }
			// The interval is stored as given; 0 or negative values are not rejected here.
			get { return _sequenceInterval; }
		}

		/// <summary>制御制御フラグ</summary>
		public bool ControlUseFlag
		{
			set { _controlUseFlag = value; }
			// ControlUseFlag does not clear ComportNo; the port text is kept while control is off.
			get { return _controlUseFlag; }
		}

        /// <summary>制御側ポート番号</summary>
		public string ComportNo
		{
			set { _comportNo = value; }
			// ComportNo is a string, unlike the int port numbers elsewhere, so its text is kept as
			// given without numeric parsing.
			get { return _comportNo; }
		}

        /// <summary>映像受信フレームレート</summary>
		public int ReceptionFrameRate
		{
			set { _receptFrameRate = value; }
			// Frame rate is a plain int; this class does not limit it.
			get { return _receptFrameRate; }
		}

        /// <summary>カメラタイトル表示</summary>
		public bool CameraTitleUseFlag
		{
			set { _cameraTitleUseFlag = value; }
			get { return _cameraTitleUseFlag; }
		}

        /// <summary>カメラタイトル文字サイズ</summary>
		public int CameraTitleFontSize
		{
			set { _cameraTitleFontSize = value; }
			get { return _cameraTitleFontSize; }
		}

		/// <summary>カメラタイトル表示位置</summary>
		public int CameraTitlePosition
		{
			set { _cameraTitlePosition = value; }
			// Title use flag, font size and position are independent; size and position keep their
			// values while the title is off.
			get { return _cameraTitlePosition; }
		}

        /// <summary>監視画面側カメラ最大数</summary>
		public int OpeMonitorMax
		{
			set { _opeMonitorMax = value; }
			// OpeMonitorMax and LiveMonitorMax are independent limits; setting one does not change
			// the other.
			get { return _opeMonitorMax; }
		}

        /// <summary>ライブモニター側カメラ最大数</summary>
		public int LiveMonitorMax
		{
			set { _liveMonitorMax = value; }
			// LiveMonitorMax is not checked against LiveMonitor1Max to LiveMonitor3Max, so their
			// sum may differ from it.
			get { return _liveMonitorMax; }
		}
        
        /// <summary>ライブモニター1側カメラ最大表示数</summary>
		public int LiveMonitor1Max
		{
			set { _liveMonitor1Max = value; }
			get { return _liveMonitor1Max; }
		}

        /// <summary>ライブモニター2側カメラ最大表示数</summary>
		public int LiveMonitor2Max
		{
			set { _liveMonitor2Max = value; }
			get { return _liveMonitor2Max; }
		}

        /// <summary>ライブモニター3側カメラ最大表示数</summary>
		public int LiveMonitor3Max
		{
			set { _liveMonitor3Max = value; }
			get { return _liveMonitor3Max; }
		}

		/// <summary>アラーム音出力状態</summary>
		public int AlarmSoundOutStatus
		{
			set { _alarmSoundOutStatus = value; }
			// The sound output states are ints, not flags, so each can hold more than two states.
			get { return _alarmSoundOutStatus; }
		}

		/// <summary>障害音出力状態</summary>
		public int TroubleSoundOutStatus
		{
			set { _troubleSoundOutStatus = value; }
			// AlarmSoundOutStatus and TroubleSoundOutStatus are stored separately, so alarm and
			// trouble sound settings can differ.
			get { return _troubleSoundOutStatus; }
		}

		/// <summary>第2画面自動モニタ切替</summary>
		public bool AutoFSMonitorSwitchFlg
		{
			set { _autoFSMonitorSwitchFlg = value; }
			get { return _autoFSMonitorSwitchFlg; }
		}

		/// <summary>検索モードの年齢・性別表示(表示：true/非表示：false)</summary>
		public bool FSMAgeGenderEnable
		{
			set { _fsmAgeGenderEnable = value; }
			// The display flags from here on are independent booleans; each reads false until set.
			get { return _fsmAgeGenderEnable; }
		}

		/// <summary>運用モニター画面に注意リスト画面表示を追加する</summary>
		public bool CautionFaceListEnable
		{
			set { _cautionFaceListEnable = value; }
			get { return _cautionFaceListEnable; }
		}

        /// <summary>アラーム削除確認ダイアログの表示</summary>
		public bool AlarmDeleteDialogEnable
		{
			set { _alarmDeleteDialogEnable = value; }
			get { return _alarmDeleteDialogEnable; }
		}

		/// <summary>タイムラインパネルの表示</summary>
		public bool TimelinePannelDisp
		{
			set { _timelinePannelDisp = value; }
			// TimelinePannelDisp is stored apart from LocalTLServerEnable and OngoingTimelineFlag;
			// none of them sets another.
			get { return _timelinePannelDisp; }
		}

		/// <summary>ローカルTLサーバ有効</summary>
		public bool LocalTLServerEnable
		{
			set { _localTLServerEnable = value; }
			// LocalTLServerEnable does not clear the retention period, address or port; all four
			// keep their own values.
			get { return _localTLServerEnable; }
		}

		/// <summary>ローカルTLサーバ保存期間</summary>
		public int LocalTLServerRetentionPeriod
		{
			set { _localTLServerRetentionPeriod = value; }
			// Retention period is a bare int with no lower bound applied here.
			get { return _localTLServerRetentionPeriod; }
		}

		/// <summary>TLサーバIPアドレス</summary>
		public string TLServerIpAddress
		{
			set { _TLServerIpAddress = value; }
			// Stored as text; no address format check happens here.
			get { return _TLServerIpAddress; }
		}

		/// <summary>PCモード画面切替時のメッセージ　表示/非表示</summary>
		public bool PcMorDispTextFlag
		{
			set { _pcMorDispTextFlag = value; }
			// The PC mode message flag and its position are independent; the position is kept
			// while the message is hidden.
			get { return _pcMorDispTextFlag; }
		}

		/// <summary>PCモード画面切替時のメッセージ　表示位置</summary>
		public int PcMorDispTextPosition
		{
			set { _pcMorDispTextPosition = value; }
			get { return _pcMorDispTextPosition; }
		}

		/// <summary>TLサーバ接続ポート</summary>
		public int TLServerPort
        {
			get { return _TLServerPort; }
			// TLServerPort is a plain int like the other ports, with no range check.
			set { _TLServerPort = value; }
		}


        /// <summary>アラーム連動マスク時間</summary>
        public int AlarmLinkMaskingPeriod { get; set; }

        /// <summary>継続中タイムライン表示</summary>
        public bool OngoingTimelineFlag { get; set; }

        /// <summary>HDD情報取得頻度</summary>
        public int HDDGetInfo { get; set; }

        /// <summary>HDD情報保存期間</summary>
        public int HDDRetentionPeriod { get; set; }

        /// <summary>セキュア通信：証明書確認</summary>
        public int SecureCertificateConfirmation { get; set; }

        /// <summary>セキュア通信：有効期限確認</summary>
        public int SecureExpirationDateConfirmation { get; set; }

        /// <summary>セキュア通信：FQDN確認</summary>
        public int SecureFqdnConfirmation { get; set; }

        /// <summary>セキュア通信：IP除外確認</summary>
        public int SecureIpExclusionConfirmation { get; set; }
	}
}
