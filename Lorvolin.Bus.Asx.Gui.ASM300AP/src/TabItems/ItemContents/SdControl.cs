/*
 * Turns button clicks on the operation screen into SD-card playback and SD recording requests, and
 * sends them as WCF notifications through the LiveIP assistant's client controller. Init stores
 * the owning screen and the assistant. On a non-reboot call it also attaches the owner's ten
 * buttons. The eight playback handlers all pass into one dispatcher, which identifies the pressed
 * button from its caller's method name and queues the matching play, stop, skip or jump request
 * through SetAction. OneStrokePlay rewrites the shared area data to a single area showing one
 * camera, pushes the 64-area layout and starts either a recorder search playback or an edge-camera
 * playback. State is shared through the OperationContentData given to the constructor.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using System;
using System.Runtime.InteropServices;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Converters;
using System.DirectoryServices;
using System.Diagnostics;
using MahApps.Metro.Controls.Dialogs;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using MahApps.Metro;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Lorvolin.Bus.Asx.FW.Equipments;
using System.Reflection;
using Lorvolin.Bus.Asx.Logic.Setting;
using Microsoft.VisualBasic;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
	/// <summary>
	/// SDカードコントロールクラス
	/// </summary>
	public class SdControl : WcfCall
	{
		/// <summary>所有者</summary>
		private OperationContent _owner;
		/// <summary>共有データ</summary>
		private OperationContentData _commonData;

		/// <summary>
		/// The value -1 is the Win32 special window handle that places a window above all
		/// non-topmost windows when it is used as the insert-after handle for SetWindowPos.
		/// </summary>
		private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

		#region class NativeMethods

		/// <summary>
		/// Interop method wrappers - but do NOT import these using SuppressUnmanagedCodeSecurity,
		/// as it will disable the stack walk from this assembly up, and is *plenty* slow for interop calls.
		/// </summary>
		internal static class NativeMethods
		{
			/// <summary>
			/// Win32 ShowWindow on a native window handle; nCmdShow takes one of the SW_ values
			/// declared below.
			/// </summary>
			[DllImport("user32.dll", EntryPoint = "ShowWindow")]
			internal static extern int ShowWindow(IntPtr hwnd, int nCmdShow);
		}

		#endregion class NativeMethods

		#region DLL定数
		private const int GWL_STYLE = (-16);

		private const int WS_VISIBLE = 268435456;
		private const int WS_CLIPSIBLINGS = 67108864;

		private const int SW_HIDE = 0;
		private const int SW_SHOW = 5;
		private const int SW_SHOWNA = 8;
		private const uint SWP_NOSIZE = 1;
		private const uint SWP_NOMOVE = 2;
		/// <summary>
		/// Combined SetWindowPos flags that keep the current position and size so that only the
		/// Z-order changes: SWP_NOMOVE 2 | SWP_NOSIZE 1 = 3.
		/// </summary>
		private const uint TOPMOST_FLAGS = SWP_NOMOVE | SWP_NOSIZE;
		#endregion DLL定数

		#region 定数
		/// <summary>1ページ検索件数</summary>
		private const int SEARCH_NUM = 100;

		/// <summary>WindowsメッセージNO</summary>
		private const int WM_SETREDRAW = 0x000B;

		/// <summary>シーン検索頭出しデフォルトプリアラーム時間</summary>
		private const int DEF_PREALM_TIME = 5;

		// CAMERA COM type
		private const string COMMAND_TYPE_CAMERA_SDDOWNLOAD = "SDMemoryCardOperation";
		private const string COMMAND_TYPE_CAMERA_SDCGIDOWNLOAD = "SDMemoryCardCgiOperation";
		private const string COMMAND_TYPE_CAMERA_SDLIVE = "Live";
		/// <summary>
		/// Key that checkSDPlayCurrentArea and checkSDLogForm pass to
		/// PermissionController.QueryCommand; the camera list is read only when that query returns
		/// a command whose status is Success.
		/// </summary>
		private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
		private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
		private const string COMMAND_TYPE_HTTP_DOWNLOAD = "HttpDownload";
		private const string COMMAND_TYPE_OPERATINGWINDOW = "OperatingWindow";
		#endregion


		#region Private Field
		/// <summary>ダウンロードパス</summary>
		private string _downloadSelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
		/// <summary>機器ID</summary>
		private int _equipmentId;
		/// <summary>カメラID</summary>
		private int _cameraId;
		/// <summary>FTPファイルリスト</summary>
		private List<FoFtpFileListInfoDisp> fFileList = new List<FoFtpFileListInfoDisp>();
        /// <summary>カメラ落とし込みインターフェース</summary>
		private ICameraFtpDownload _downLoadComponent;
		private ICameraFtpDownload _httpDownLoadComponent;
		/// <summary>探索イベントタイプ</summary>
		private const string AM = "AM";
		private const string PM = "PM";

        private string MF_DISP_LOGLIST_NUM;
        private string MF_DISP_LOGLIST_EVENT_TYPE0;
        private string MF_DISP_LOGLIST_EVENT_TYPE1;
        private string MF_DISP_LOGLIST_EVENT_TYPE2;
        private string MF_DISP_LOGLIST_EVENT_TYPE3;
        private string MF_DISP_LOGLIST_EVENT_TYPE5;
        private string MF_DISP_LOGLIST_EVENT_TYPE6;
        private string MF_DISP_LOGLIST_EVENT_TYPE10;
        private string MF_DISP_LOGLIST_EVENT_TYPE11;
        private string MF_DISP_LOGLIST_EVENT_TYPE12;
        private string MF_DISP_LOGLIST_EVENT_TYPE13;
        private string MF_DISP_LOGLIST_EVENT_TYPE14;
        private string MF_DISP_LOGLIST_EVENT_TYPE15;
        private string MF_DISP_LOGLIST_EVENT_TYPE16;
        private string MF_DISP_LOGLIST_EVENT_TYPE17;
        private string MF_DISP_LOGLIST_EVENT_TYPE18;
        private string MF_DISP_LOGLIST_EVENT_TYPE19;
        private string MF_DISP_LOGLIST_EVENT_TYPE20;
        private string MF_DISP_LOGLIST_EVENT_TYPE21;
        private string MF_DISP_LOGLIST_EVENT_TYPE22;
        private string MF_DISP_LOGLIST_EVENT_TYPE23;
        private string MF_DISP_LOGLIST_EVENT_TYPE24;
        private string MF_DISP_LOGLIST_EVENT_TYPE25;
        private string MF_MSG_TEXT_LOGLIST_USER_ERR;           //検索処理中に予期しないエラーが発生しました。
        private string MF_MSG_TEXT_LOGLIST_CONNECT_ERR;        //ネットワーク障害、DBエラー等で検索結果を取得することが出来ませんでした。
        private string MF_MSG_TEXT_LOGLIST_FUNCTION_ERR;       //検索で条件によっては、機能を制限しています。探索条件を再設定し検索してください。
        private string MF_MSG_TEXT_LOGLIST_OTHER_ERR;          //管理者にご確認ください。
        private string MF_MSG_CAP_LOGLIST_ERR;                 //検索エラー
		#endregion

		#region 定数
		public const int SEND_MESSAGE_TIMEOUT_TICK = 120000;
		#endregion // CLASS定数

		#region DLL関数
		/// <summary>
		/// Flag values for the Win32 SendMessageTimeout call; they can be OR-ed together, for
		/// example SMTO_BLOCK | SMTO_ABORTIFHUNG = 3.
		/// </summary>
		private const int SMTO_NORMAL = 0x0;
		private const int SMTO_BLOCK = 0x1;
		private const int SMTO_ABORTIFHUNG = 0x2;
		private const int SMTO_NOTIMEOUTIFNOTHUNG = 0x8;
		#endregion // DLL関数

		private System.Timers.Timer ipLifeCheckTimer;
		private int ipRestartCount = 0;
		/// <summary>
		/// new DateTime() is DateTime.MinValue, so this holds the minimum date until it is
		/// assigned, and the restart count starts at 0.
		/// </summary>
		private DateTime firstRestartTime = new DateTime();
		/// <summary>カメライメージエリア比較用</summary>
		private ImageAreaUC.ImageInfo _imageInfo;
		// EVENT-LIST
		/// <summary>ログ探索情報</summary>
		private List<LogListInfo> _logAllListInfo = new List<LogListInfo>();
		/// <summary>ログ表示リスト探索情報</summary>
		private List<DateTime> _logDispListInfo = new List<DateTime>();

		/// <summary>探索実行時間</summary>
		private DateTime StartDateTime;
		private DateTime LastDateTime;
		private int _lastSearchType;
		/// <summary>ログ集計時間</summary>
		private DateTime _sumStartDateTime;
		private DateTime _sumLastDateTime;
		private DateTime _tmpStartDateTime;
		private DateTime _tmpLastDateTime;
		/// <summary>イベント探索用のページングコントロール</summary>
		private int _pageControl;
		/// <summary>検索条件確認メッセージ用</summary>
		Dictionary<string, string> _dictSetData = new Dictionary<string, string>();
		private IntPtr m_memAreaPointer = IntPtr.Zero;
		private string prevType;
		private string prevFrom;
		private string prevDataFrom;
		private string prevTo;
		private string prevDataTo;
		private string prevChannel;
		private string prevDevice;
		private static System.Threading.Mutex m_Mutex;

		private int _sdslot_mode;
		private int _sdDstType;
		#region コンストラクタ
		/// <summary>
		/// Hands three nulls to the WcfCall base. LiveIP_Assist and ClientWcfCtlDic are assigned
		/// only later in Init, so the playback and recording handlers need Init to have run first.
		/// </summary>
		public SdControl(OperationContentData operationContentData)
			: base(null, null, null)
		{
			APLog.Print("SdControl",
					APLog.LogLevel.Debug,
					"SdControl()");

			this._commonData = operationContentData;
			// Each construction overwrites the static reference, so Instance returns the most
			// recently built SdControl. That is not necessarily the one created for a given
			// screen.
			_instance = this;
		}
		#endregion
		private static SdControl _instance;
		/// <summary>
		/// Null until the first SdControl is constructed.
		/// </summary>
		public static SdControl Instance
		{
			get { return _instance; }
		}


		#region Public Field
		public enum SoundState
		{
			On,
			Mute
		}

		#endregion

		#region Public Method

		/// <summary>
		/// SDカードコントローラクラス初期化
		/// </summary>
		/// <param name="owner">所有者</param>
		public void Init(Object owner, LiveIpProcessAssistant liveIP_Assist, bool reboot)
		{
			// Init must run before any button handler, because those handlers dereference _owner
			// or LiveIP_Assist. owner must be an OperationContent, or the cast throws
			// InvalidCastException.
			APLog.Print("SdControl",
					APLog.LogLevel.Debug,
					"init()");
			//初期化
			this._owner = (OperationContent)owner;
			base.LiveIP_Assist = liveIP_Assist;
			base.ClientWcfCtlDic = liveIP_Assist.WcfCtl;
			
			// Handlers are attached only when reboot is false. A reboot call refreshes the
			// assistant and its controller dictionary without subscribing again. Subscribing twice
			// would run each handler twice per click.
			if (!reboot)
			{
				// All eight playback buttons end in picPlayControlForEdge_MouseClick. That
				// dispatcher selects the action by the exact names of these private handlers.
				_owner.SdReverseSkipButton.Click += new RoutedEventHandler(picSdReverseSkip_MouseClick);
				_owner.SdReverseJumpButton.Click += new RoutedEventHandler(picSdReverseJump_MouseClickButton_Click);
				_owner.SdPlayButton.Click += new RoutedEventHandler(picSdPlay_MouseClick);
				_owner.SdTemporaryStopButton.Click += new RoutedEventHandler(picSdTemporaryStop_MouseClick);
				_owner.SdHighSpeedPlayButton.Click += new RoutedEventHandler(picSdHighSpeedPlay_MouseClick);
				_owner.SdStopButton.Click += new RoutedEventHandler(picSdStop_MouseClick);
				_owner.SdSkipButton.Click += new RoutedEventHandler(picSdSkip_MouseClick);
				_owner.SdJumpButton.Click += new RoutedEventHandler(picSdJump_MouseClick);
				// Recording start and stop go straight to their own handlers, which send the
				// request directly instead of passing through the playback dispatcher.
				_owner.SdRecStartButton.Click += new RoutedEventHandler(picSDRecordingStart_MouseClick);
				_owner.SdRecStopButton.Click += new RoutedEventHandler(picSDRecordingStop_MouseClick);
			}
		}

		/// <summary>
		/// Asks EdgeCommonManager for the recorded time before the current play position. Only when
		/// one is found is a reverse-skip message built, carrying that time and the jump-interval
		/// index, and sent. The operation log entry is written whether or not a message went out.
		/// </summary>
		public void picSdReverseSkip(object sender, RoutedEventArgs e, int index)
		{
			try
			{
				APLog.Print("MainFormWCF", APLog.LogLevel.Debug, "item.GetPlaytime()");
				DateTime prevPlayTime;
				// When GetPrevDateTime returns false, no message is sent; execution goes straight
				// to the log write.
				if (EdgeCommonManager.Instance.GetPrevDateTime(_commonData._playTime.Gmt, out prevPlayTime))
				{
					// Wraps the found time with the same 0 and false arguments that the forward
					// skip uses.
					AsDateTime asTime = new AsDateTime(prevPlayTime, 0, false);
					LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(EdgeCommonManager.Instance.GetCameraSDPlayControlMessage2(_commonData._selectArea, EdgeCommonManager.CameraSDPalyModeType.SKIP_REVERSE, -1, index, asTime));
					APLog.Print("MainFormWCF", APLog.LogLevel.Debug, "item.EdgeRecordingControl()");
				}
				// 機器操作ログ操作履歴
				CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true, _commonData);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Unlike the reverse skip, this sends the interval index with a null time. No local lookup
		/// of recorded times is made.
		/// </summary>
		public void picSdReverseJump(object sender, RoutedEventArgs e, int index)
		{
			APLog.Print("SdControl",
				APLog.LogLevel.Debug,
				"picSdReverseJum");
			try
			{
				LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(EdgeCommonManager.Instance.GetCameraSDPlayControlMessage2(_commonData._selectArea, EdgeCommonManager.CameraSDPalyModeType.JUMP_REVERSE, -1, index, null));
				APLog.Print("MainFormWCF", APLog.LogLevel.Debug, "item.EdgeRecordingControl()");
				// 機器操作ログ操作履歴
				CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true, _commonData);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Sends TMP_STOP with -1 for the index and no time. PlayState is not changed here, so it
		/// stays TmpPlay and later buttons are still forwarded by the dispatcher.
		/// </summary>
		public void picSdTemporaryStop(object sender, RoutedEventArgs e)
		{
			APLog.Print("SdControl",
				APLog.LogLevel.Debug,
				"picSdTemporaryStop");
			try
			{
				LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(EdgeCommonManager.Instance.GetCameraSDPlayControlMessage2(_commonData._selectArea, EdgeCommonManager.CameraSDPalyModeType.TMP_STOP, -1, -1, null));
				APLog.Print("MainFormWCF", APLog.LogLevel.Debug, "item.EdgeRecordingControl()");
				// 機器操作ログ操作履歴
				CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true, _commonData);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// After the play message is sent, PlayState becomes TmpPlay. The dispatcher requires that
		/// state before it forwards any later playback button.
		/// </summary>
		public void picSdPlay(object sender, RoutedEventArgs e)
		{
			APLog.Print("SdControl",
					APLog.LogLevel.Debug,
					"picSdPlay");
			try
			{
				LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(EdgeCommonManager.Instance.GetCameraSDPlayControlMessage2(_commonData._selectArea, EdgeCommonManager.CameraSDPalyModeType.PLAY, -1, -1, null));
				APLog.Print("MainFormWCF", APLog.LogLevel.Debug, "item.EdgeRecordingControl()");
				_commonData.PlayState = ImageAreaUC.PlayStateType.TmpPlay;
				// 機器操作ログ操作履歴
				CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true, _commonData);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Sets PlayState to Stop, so the dispatcher ignores further playback buttons until
		/// PlayState is TmpPlay again. It also switches the display back to skip mode.
		/// </summary>
		public void picSdStop(object sender, RoutedEventArgs e)
		{
			APLog.Print("SdControl",
					APLog.LogLevel.Debug,
					"picSdSto");
			try
			{
				LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(EdgeCommonManager.Instance.GetCameraSDPlayControlMessage2(_commonData._selectArea, EdgeCommonManager.CameraSDPalyModeType.STOP, -1, -1, null));
				APLog.Print("MainFormWCF", APLog.LogLevel.Debug, "item.EdgeRecordingControl()");
				_commonData.PlayState = ImageAreaUC.PlayStateType.Stop;
				_owner.commonControl.SetDisplaySdPlayMode(SdSearchStatus.SdSearchSkip);
				// 機器操作ログ操作履歴
				CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true, _commonData);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Sends HIGHSPEED with -1 for the index and no time, and leaves PlayState unchanged.
		/// </summary>
		public void picSdHighSpeedPlay(object sender, RoutedEventArgs e)
		{
			APLog.Print("SdControl",
				APLog.LogLevel.Debug,
				"picSdHighSpeedPlay");
			try
			{
				LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(EdgeCommonManager.Instance.GetCameraSDPlayControlMessage2(_commonData._selectArea, EdgeCommonManager.CameraSDPalyModeType.HIGHSPEED, -1, -1, null));
				APLog.Print("MainFormWCF", APLog.LogLevel.Debug, "item.EdgeRecordingControl()");
				// 機器操作ログ操作履歴
				CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true, _commonData);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Forward counterpart of picSdReverseSkip. GetNextDateTime supplies the time after the
		/// current GMT play position, and nothing is sent when it returns false.
		/// </summary>
		public void picSdSkip(object sender, RoutedEventArgs e, int index)
		{
			APLog.Print("SdControl",
					APLog.LogLevel.Debug,
					"picSdSkip");
			try
			{
				APLog.Print("MainFormWCF", APLog.LogLevel.Debug, "item.GetPlaytime()");
				DateTime nextPlayTime;
				if (EdgeCommonManager.Instance.GetNextDateTime(_commonData._playTime.Gmt, out nextPlayTime))
				{
					AsDateTime asTime = new AsDateTime(nextPlayTime, 0, false);
					LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(EdgeCommonManager.Instance.GetCameraSDPlayControlMessage2(_commonData._selectArea, EdgeCommonManager.CameraSDPalyModeType.SKIP, -1, index, asTime));
					APLog.Print("MainFormWCF", APLog.LogLevel.Debug, "item.EdgeRecordingControl()");
				}
				// 機器操作ログ操作履歴
				CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true, _commonData);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Forward counterpart of picSdReverseJump: it sends the interval index with a null time.
		/// </summary>
		public void picSdJump(object sender, RoutedEventArgs e, int index)
		{
			APLog.Print("SdControl",
					APLog.LogLevel.Debug,
					"picSdJump");
			try
			{
				LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(EdgeCommonManager.Instance.GetCameraSDPlayControlMessage2(_commonData._selectArea, EdgeCommonManager.CameraSDPalyModeType.JUMP, -1, index, null));
				APLog.Print("MainFormWCF", APLog.LogLevel.Debug, "item.EdgeRecordingControl()");
				// 機器操作ログ操作履歴
				CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true, _commonData);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// SD再生中のエリア上でサーバがアサインされているかどうか判定する
		/// </summary>
		/// <returns></returns>
		public bool checkSDPlayCurrentArea()
		{
			// Returns true only when the CameraInfo query succeeds, GetCameraList returns 0 for
			// the selected area's equipment, and the first camera in the list passes CheckSDPlay.
			// Only the first camera is examined, because both branches of the loop break.
			CommandInfo resultCommand;
			bool ret = false;

			string assignedCategoryName = "";
			string version = "";
			PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out resultCommand);
			// A null command, a non-success status, a nonzero GetCameraList result or an empty
			// list all leave ret false. The log line then shows an empty name and version.
			if (null != resultCommand) 
			{
				if (resultCommand.CommandStatus == CommandStatus.Success) {
					Collection<CameraModel> resultCameraModels = new Collection<CameraModel>();
					if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(
						_commonData._areaInfo[_commonData._selectArea].imageInfo.equipmentID, ref resultCameraModels) == 0)
					{
						foreach (CameraModel model in resultCameraModels) 
						{
							assignedCategoryName = model.DispCatalogName;
							version = model.VersionNo;
							if (!CapabilityInfoCommon.CheckSDPlay(assignedCategoryName, version)) 
							{
								// 対象のカメラがSD再生非対応機種
								break;
							}
							ret = true;
							break;
						}
					}
				}
			}
			if (!ret) {
				APLog.Print("MainForm", APLog.LogLevel.Debug, "checkSDPlayCurrentArea() Didn't SD Play. " + assignedCategoryName + ", Version = " + version);
			}
			return ret;
		}
		/// <summary>
		/// Same lookup as checkSDPlayCurrentArea, but it returns CheckSDLogForm's integer for the
		/// first camera. It returns 0, and logs it, when the query fails, the list cannot be read
		/// or is empty, or the capability check itself yields 0. The log text reuses the
		/// checkSDPlayCurrentArea wording.
		/// </summary>
		public int checkSDLogForm()
		{
			CommandInfo resultCommand;
			int ret = 0;

			string assignedCategoryName = "";
			string version = "";
			PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out resultCommand);
			if (null != resultCommand)
			{
				if (resultCommand.CommandStatus == CommandStatus.Success)
				{
					Collection<CameraModel> resultCameraModels = new Collection<CameraModel>();
					if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(
						_commonData._areaInfo[_commonData._selectArea].imageInfo.equipmentID, ref resultCameraModels) == 0)
					{
						foreach (CameraModel model in resultCameraModels)
						{
							assignedCategoryName = model.DispCatalogName;
							version = model.VersionNo;
							ret = CapabilityInfoCommon.CheckSDLogForm(assignedCategoryName, version);
							break;
						}
					}
				}
			}
			if (ret == 0)
			{
				APLog.Print("MainForm", APLog.LogLevel.Debug, "checkSDPlayCurrentArea() Didn't SD Play. " + assignedCategoryName + ", Version = " + version);
			}
			return ret;
		}

		/// <summary>
		/// 顔認証タブ種別
		/// </summary>
		public enum FACETAB
		{
			Alarm = 0,
			AlarmSearch = 1,
			FaceSearch = 2,
			Report = 3,
			Knowwho = 4
		}

		/// <summary>
		/// SDカードボタンイメージインデックス定数
		/// </summary>
		public enum MainFrmImageIdx
		{
			imgIdxTab01CamOn = 0,
			imgIdxTab01CamOff = 1,
			imgIdxTab02HddOn = 2,
			imgIdxTab02HddOff = 3,
			imgIdxTab02SdOn = 4,
			imgIdxTab02SdOff = 5,
			imgIdxTab01NoneOff = 6,
			imgIdxTab02NoneOff = 7,
			imgIdxOpenpanelOpen = 8,
			imgIdxOpenpanelClose = 9,
			imgIdxTittleAsm200 = 10,
			imgIdxTittleAsm200Demo = 11,
			imgIdxTittleAsm200DemoOption = 12,
			imgIdxT4 = 13,
			imgIdxT16a = 14,
			imgIdx3StaLive = 15,
			imgIdx3StaPlay = 16,
			imgIdx3StaPlay2 = 17,
			imgIdx3StaFf = 18,
			imgIdx3StaFf2 = 19,
			imgIdx3StaPause = 20,
			imgIdxsdPlay = 21,
			imgIdxsdPlay2 = 22,
			imgIdxsdFf = 23,
			imgIdxsdFf2 = 24,
			imgIdxsdPause = 25,
			imgIdx3StaStep0 = 26,
			imgIdx3StaStep1 = 27,
			imgIdx3StaStep2 = 28,
			imgIdx3StaStep3 = 29,
			imgIdx3StaStep4 = 30,
			imgIdx3StaStep5 = 31,
			imgIdx3StaStep6 = 32,
			imgIdx3StaStep7 = 33,
			imgIdx3StaCopyOff = 34,
			imgIdx3StaCopy = 35,
			imgIdx3StaDeleOff = 36,
			imgIdx3StaDele = 37,
			imgIdx3StaRecOff = 38,
			imgIdx3StaRec01 = 39,
			imgIdxALMg = 40,
			imgIdxALM = 41,
			imgIdxERRg = 42,
			imgIdxERR = 43,
			imgIdxSDblue = 44,
			imgIdxSDred = 45,
			imgIdx3Sta = 46,
			imgIdx3DateAm = 47,
			imgIdx3DatePm = 48,
			imgIdxMic = 49,
			imgIdxMicMute = 50,
			imgIdxMicMuteg = 51,
			imgIdxSound = 52,
			imgIdxSoundMute = 53,
			imgIdxSoundMuteg = 54,
			imgIdxT0901 = 55,
			imgIdxT0902 = 56,
			imgIdx3StaBuffOff = 57,
			imgIdx3StaBuff = 58
		}

		/// <summary>
		/// Each of these eight handlers only forwards to the dispatcher, which reads its caller's
		/// method name. Renaming one of them without changing the matching switch case leaves that
		/// button sending nothing.
		/// </summary>
		private void picSdReverseSkip_MouseClick(object sender, RoutedEventArgs e)
		{
			picPlayControlForEdge_MouseClick(sender, e);
		}

		private void picSdReverseJump_MouseClickButton_Click(object sender, RoutedEventArgs e)
		{
			picPlayControlForEdge_MouseClick(sender, e);
		}

		public void picSdPlay_MouseClick(object sender, RoutedEventArgs e)
		{
			picPlayControlForEdge_MouseClick(sender, e);
		}

		/// <summary>
		/// 一時停止ボタンアニメーションOpenイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void picSdTemporaryStop_MouseClick(object sender, RoutedEventArgs e)
		{
			picPlayControlForEdge_MouseClick(sender, e);
		}

		/// <summary>
		/// 早送りボタンアニメーションOpenイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void picSdHighSpeedPlay_MouseClick(object sender, RoutedEventArgs e)
		{
			picPlayControlForEdge_MouseClick(sender, e);
		}

		private void picSdStop_MouseClick(object sender, RoutedEventArgs e)
		{
			picPlayControlForEdge_MouseClick(sender, e);
		}

		private void picSdSkip_MouseClick(object sender, RoutedEventArgs e)
		{
			picPlayControlForEdge_MouseClick(sender, e);
		}

		private void picSdJump_MouseClick(object sender, RoutedEventArgs e)
		{
			picPlayControlForEdge_MouseClick(sender, e);
		}

		/// <summary>
		/// 1. 録画開始ボタン押下
		/// 2. サーバーへ録画開始要求
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void picSDRecordingStart_MouseClick(object sender, RoutedEventArgs e)
		{
			APLog.Print("MainForm", APLog.LogLevel.Debug, "picSDRecordingStart_MouseClick()");
			try
			{
				// JudgmentFlag is held false while the request is sent. The finally block sets it
				// back to true and restores the cursor even if the send throws.
				_owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;
				this.Cursor = Cursors.Wait;
				//ボタン操作ログ追加
				CommonControlEvent.OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_START", _commonData);
				// In single-area mode the area id sent is always 0; in other modes the selected
				// index is sent. For example, a non-OneArea mode with _selectArea 3 sends id 3
				// together with the numeric area mode.
				int id = 0;
				if (_commonData._areaMode != ImageAreaUC.AreaModeType.OneArea)
				{
					id = _commonData._selectArea;
				}
				LiveIP_Assist.WcfCtl.SdRecordingCtlNty(SvSdRecordingCtlNtyData.SdRecordingType.Start, (int)_commonData._areaMode, id);
			}
			catch
			{
				throw;
			}
			finally
			{
				this.Cursor = Cursors.Arrow;
				_owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
			}
		}

		/// <summary>
		/// 1. 録画停止ボタン押下
		/// 2. サーバーへ録画停止要求
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void picSDRecordingStop_MouseClick(object sender, RoutedEventArgs e)
		{
			APLog.Print("MainForm", APLog.LogLevel.Debug, "picSDRecordingStop_MouseClick()");
			try
			{
				_owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;
				this.Cursor = Cursors.Wait;
				//ボタン操作ログ追加
				CommonControlEvent.OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_STOP", _commonData);
				// Same area id rule as recording start: 0 in OneArea mode, otherwise the selected
				// area index.
				int id = 0;
				if (_commonData._areaMode != ImageAreaUC.AreaModeType.OneArea)
				{
					id = _commonData._selectArea;
				}
				//サーバーに録画停止を要求
				LiveIP_Assist.WcfCtl.SdRecordingCtlNty(SvSdRecordingCtlNtyData.SdRecordingType.Stop, (int)_commonData._areaMode, id);
			}
			catch
			{
				throw;
			}
			finally
			{
				this.Cursor = Cursors.Arrow;
				_owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
			}
		}

		/// <summary>
		/// 再生制御ボタンエッジ録画イベント(Click,DoubleClick,MouseDown等何にも使えるように引数にEventArgs使わない)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void picPlayControlForEdge_MouseClick(object sender, RoutedEventArgs e)
		{
            // A null e is treated like a click, and short-circuiting keeps e.RoutedEvent from
            // being read. Any other routed event, such as a double click, is ignored.
            if ((e == null) || (e.RoutedEvent.Name == "Click"))
			{
				// StackFrame(1) is the frame of the method that called the dispatcher, normally
				// one of the eight thin handlers, so its name identifies the button. When it is
				// called from anywhere else, no switch case matches and nothing is sent.
				StackFrame trace = new StackFrame(1);
				MethodBase callerMethod = trace.GetMethod();
				APLog.Print("MainForm", APLog.LogLevel.Debug, callerMethod.Name.ToString());
				try
				{
					_owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;

					_owner.Cursor = Cursors.Wait;

					// Requests are forwarded only while PlayState is TmpPlay and the selected area
					// holds equipment type 1, the type that OneStrokePlay sends as an edge
					// recording. Otherwise the click only toggles the cursor and JudgmentFlag.
					if (_owner._commonData.PlayState == ImageAreaUC.PlayStateType.TmpPlay
						&& _owner._commonData._areaInfo[_owner._commonData._selectArea].imageInfo.equipmentType == 1)
					{
						//並びにエッジカメラが選択エリアに入っているかの判定追加
						bool enableFlg = false;
						// ChangeEnhancementEnable receives true only for stop and play. Pause,
						// fast play, skip and jump pass false.
						if ((callerMethod.Name == "picSdStop_MouseClick") ||
							(callerMethod.Name == "picSdPlay_MouseClick"))
						{
							enableFlg = true;
						}
						_owner.commonControl.ChangeEnhancementEnable(enableFlg, _owner._commonData._areaMode, _owner._commonData._selectArea);
						ClientWcfCtrl clientWcfCtrl = LiveIP_Assist.WcfCtl;
						// The interval index is read now, before SetAction. The lambda captures
						// this local, so the action uses the selection made at click time.
						int index = _owner.SdJumpIntervalButton.SelectedIndex;
						clientWcfCtrl.SetAction(() =>
						{
							try
							{
								// Case strings must equal the handler method names exactly, and
								// there is no default case. The four skip and jump cases also pass
								// the captured index.
								switch (callerMethod.Name)
								{
								case "picSdStop_MouseClick":
									picSdStop(sender, e);
									break;
								case "picSdPlay_MouseClick":
									picSdPlay(sender, e);
									break;
								case "picSdTemporaryStop_MouseClick":
									picSdTemporaryStop(sender, e);
									break;
								case "picSdHighSpeedPlay_MouseClick":
									picSdHighSpeedPlay(sender, e);
									break;
								case "picSdSkip_MouseClick":
									picSdSkip(sender, e, index);
									break;
								case "picSdReverseSkip_MouseClick":
									picSdReverseSkip(sender, e, index);
									break;
								case "picSdJump_MouseClick":
									picSdJump(sender, e, index);
									break;
								case "picSdReverseJump_MouseClickButton_Click":
									picSdReverseJump(sender, e, index);
									break;
								}
							}
							catch (Exception ex)
							{
								// Exceptions from the queued request are logged and not rethrown,
								// so a failed WCF send does not reach the caller of the
								// dispatcher.
								APLog.Print("ERROR", APLog.LogLevel.Debug, "WCFサービスでエラー発生。" + ex);
							}
						});
					}
				}
				catch
				{
					throw;
				}
				finally
				{
					// Runs as soon as SetAction returns, so the wait cursor and the cleared
					// JudgmentFlag cover only the queuing step.
					_owner.Cursor = Cursors.Arrow;
					_owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
				}
			}
		}
		#region ワンストローク再生
		/// <summary>
		/// EDGECAMERA再生一時停止停止ボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void EdgeRecording(ImageAreaUC.ImageInfo imageInfo, AsDateTime playTime, SdSearchStatus sdSearchStatus,
													List<DateTime> sdDataList, int sdStream, int sdDstType)
		{
			// Stores the destination type that OneStrokePlay copies into the edge request. A null
			// sdDataList leaves EdgeCommonManager.SDDataList as it was, so the earlier list stays
			// in place.
			_sdDstType = sdDstType;
			//事前にサーバー側へ録画リスト情報を通知する
			if (sdDataList != null)
				EdgeCommonManager.Instance.SDDataList = sdDataList;

			ClientWcfCtrl clientWcfCtrl = LiveIP_Assist.WcfCtl;
			// OneStrokePlay and the log write run inside SetAction. Any exception is only logged,
			// so the caller of EdgeRecording gets no failure signal.
			clientWcfCtrl.SetAction(() =>
			{
				try
				{
					OneStrokePlay(imageInfo, playTime, sdSearchStatus, sdStream);
					// 機器操作ログ操作履歴
					CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true, _commonData);
				}
				catch (Exception ex)
				{
					APLog.Print("ERROR", APLog.LogLevel.Debug, "WCFサービスでエラー発生。" + ex);
				}
			});
		}
		/// <summary>
		/// ワンストローク再生
		/// </summary>
		public void OneStrokePlay(ImageAreaUC.ImageInfo imageInfo, AsDateTime playTime, SdSearchStatus sdSearchStatus, int sdStream)
		{
			// Does nothing unless the play command category is permitted. The steps run in order:
			// pause conversion through DisposeDataMode, stop the control timer, reset audio,
			// cropping and mute, rewrite the area data to one area, push the layout with area
			// images off, start playback, turn images back on, set PlayState, and clear
			// DisposeDataMode.
			if (PermissionController.Instance.QueryCommandCategory("play"))
			{
				// SD再生中変換スレッドを終了
				_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
				// コントロール抑制タイマを停止
				_owner.displayControl.StopControlTimer();
				// 音声要求
				SvExtractionAudioNtyData data = new SvExtractionAudioNtyData();
				// Audio extraction and cropping are both requested with the SDPlayback type and
				// the string value "0".
				data.settingMode = "0";
				LiveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.SDPlayback, data.settingMode);

				// クロッピング要求
				SvCroppingNtyData croppingData = new SvCroppingNtyData();
				croppingData.msgdata = "0";
				LiveIP_Assist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.SDPlayback, croppingData.msgdata);

				// ミュート復元モード
				_commonData._lastGroupID = 0;
				// _lastGroupID is reset to 0 first. Then, only on control panel pages 2 and 3, the
				// mic return handler is called with null arguments.
				if (_commonData.cameraControlPanelPage == 2 || _commonData.cameraControlPanelPage == 3)
				{
					_owner.commonControl.picMicReturn_MouseClick(null, null);
				}

				// SDカード毎に変更する
				if (sdSearchStatus == SdSearchStatus.SdSearchScene)
				{
					_owner.commonControl.SetDisplaySdPlayMode(SdSearchStatus.SdSearchScene);
				}
				else
				{
					_owner.commonControl.SetDisplaySdPlayMode(SdSearchStatus.SdSearchSkip);
				}

				// Forces a single area at index 0; every later step treats area 0 as the selected
				// one.
				_commonData._selectArea = 0;
				_commonData._areaMode = ImageAreaUC.AreaModeType.OneArea;

				// 一時停止中にエッジカメラを取り出したら一時停止を解除
				if (_commonData.PlayState == ImageAreaUC.PlayStateType.TmpPlay
					&& _commonData._areaInfo[_commonData._selectArea].imageInfo.equipmentType == 1)
				{
					// Reached only when area 0 still holds an edge camera from the previous
					// session and PlayState is TmpPlay. The stop is sent before area 0 is
					// overwritten with the new camera.
					LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(EdgeCommonManager.Instance.GetCameraSDPlayControlMessage2(_commonData._selectArea, EdgeCommonManager.CameraSDPalyModeType.STOP, -1, -1, null));
				}

				// Rewrites every one of the 64 slots, so _areaInfo must have at least 64 entries
				// or indexing throws. Slot 0 gets the requested camera, with name, type, channel
				// and camera name looked up from its IDs. Every other slot is cleared to ID 0 and
				// empty strings.
				for (int nIdx = 0; nIdx < 64; nIdx++)
				{
					if (nIdx == _commonData._selectArea)
					{
						CameraModel camModel = null;
						_commonData._areaInfo[nIdx].imageInfo.equipmentID = imageInfo.equipmentID;
						_commonData._areaInfo[nIdx].imageInfo.equipmentName = DisplayControl.GetEquipmentName(imageInfo.equipmentID);
						_commonData._areaInfo[nIdx].imageInfo.equipmentType = DisplayControl.GetEquipmentType(imageInfo.equipmentID);
						_commonData._areaInfo[nIdx].imageInfo.cameraID = imageInfo.cameraID;
						_commonData._areaInfo[nIdx].imageInfo.cameraCH = DisplayControl.GetCameraCh(imageInfo.cameraID);
						_commonData._areaInfo[nIdx].imageInfo.cameraName = DisplayControl.GetCameraName(imageInfo.cameraID);
						_commonData._areaInfo[nIdx].imageInfo.type = "NW";
						_commonData._areaInfo[nIdx].imageInfo.additionImageInfo.alarmMessage = "";
						// フレーム表示用データの作成
						_commonData._areaInfo[nIdx].imageInfo.getTarget = 0;
						// Equipment ID 0 gets an empty icon type and keeps getTarget 0. Otherwise
						// the icon type comes from EquipmentManager and getTarget from the camera
						// record, and getTarget stays 0 when GetCameraInfo returns nonzero.
						if (imageInfo.equipmentID == 0)
						{
							_commonData._areaInfo[nIdx].imageInfo.iconType = "";
						}
						else
						{
							_commonData._areaInfo[nIdx].imageInfo.iconType = EquipmentManager.Instance
									.GetInfo(imageInfo.equipmentID, "IconType", null);
							// GetTarget取得
							if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(
								_commonData._areaInfo[nIdx].imageInfo.cameraID, ref camModel) == 0)
							{
								_commonData._areaInfo[nIdx].imageInfo.getTarget = camModel.GetTarget;
							}
						}
					}
					else
					{
						_commonData._areaInfo[nIdx].imageInfo.equipmentID = 0;
						_commonData._areaInfo[nIdx].imageInfo.equipmentName = "";
						_commonData._areaInfo[nIdx].imageInfo.equipmentType = 0;
						_commonData._areaInfo[nIdx].imageInfo.cameraID = 0;
						_commonData._areaInfo[nIdx].imageInfo.cameraCH = 0;
						_commonData._areaInfo[nIdx].imageInfo.cameraName = "";
						_commonData._areaInfo[nIdx].imageInfo.type = "NW";
						_commonData._areaInfo[nIdx].imageInfo.additionImageInfo.alarmMessage = "";
						_commonData._areaInfo[nIdx].imageInfo.iconType = "";
						_commonData._areaInfo[nIdx].imageInfo.getTarget = 0;
					}
				}


				// Copies each slot's geometry and camera fields into the list for ImageInfoNty, so
				// the server receives the full 64-area layout rather than only slot 0.
				List<ImageAreaInfoData> list = new List<ImageAreaInfoData>();
				for (int nIdx = 0; nIdx < 64; nIdx++)
				{
					ImageAreaInfoData tmpImgInfo = new ImageAreaInfoData();
					tmpImgInfo.width = _commonData._areaInfo[nIdx].width;
					tmpImgInfo.height = _commonData._areaInfo[nIdx].height;
					tmpImgInfo.locationX = _commonData._areaInfo[nIdx].locationX;
					tmpImgInfo.locationY = _commonData._areaInfo[nIdx].locationY;
					tmpImgInfo.equipmentID = _commonData._areaInfo[nIdx].imageInfo.equipmentID;
					tmpImgInfo.cameraID = _commonData._areaInfo[nIdx].imageInfo.cameraID;
					tmpImgInfo.cameraCH = _commonData._areaInfo[nIdx].imageInfo.cameraCH;
					tmpImgInfo.getTarget = _commonData._areaInfo[nIdx].imageInfo.getTarget;
					tmpImgInfo.type = _commonData._areaInfo[nIdx].imageInfo.type;
					tmpImgInfo.alarmMessage = _commonData._areaInfo[nIdx].imageInfo.additionImageInfo.alarmMessage;
					list.Add(tmpImgInfo);
				}

				// エリア初期化
				LiveIP_Assist.WcfCtl.AreaImageNty(false);
				SvImageInfoNtyData ntyData = new SvImageInfoNtyData();
				((BaseData)ntyData).areaMode = (int)_commonData._areaMode;
				((BaseData)ntyData).selectArea = _commonData._selectArea;
				ntyData.area = list;
				// All areas are stopped with the Live status value before the new area mode,
				// selection and layout are sent.
				LiveIP_Assist.WcfCtl.StopAllAreaNty((int)OperationContentData.PlayStatus.Live);
				LiveIP_Assist.WcfCtl.ImageInfoNty(ntyData);
				//エリア初期化ここまで

				// SDカード再生要求
				if (imageInfo.equipmentType != 1)
				{
					// Non-edge equipment starts a search playback. The Summertime flag is sent as
					// 1 when true and 0 when false.
					SvSearchPlayNtyData svdata = new SvSearchPlayNtyData();
					svdata.equipmentID = imageInfo.equipmentID;
					svdata.cameraCH = imageInfo.cameraCH;
					svdata.cameraID = imageInfo.cameraID;
					svdata.searchTime = playTime.Gmt;
					svdata.TimeZone = playTime.TimeZone;
					if (playTime.Summertime)
					{
						svdata.summertime = 1;
					}
					else
					{
						svdata.summertime = 0;
					}
					svdata.sdSearchStatus = (int)sdSearchStatus;
					LiveIP_Assist.WcfCtl.SearchPlayNty(SvSearchPlayNtyData.SearchPlayType.Start, svdata);
				}
				else //エッジカメラ用
				{
					// Edge cameras also carry the stream and the destination type. When
					// OneStrokePlay is called directly, _sdDstType holds the value from the last
					// EdgeRecording call, or 0 before any call.
					SvEdgeRecordingNtyData svdata = new SvEdgeRecordingNtyData();
					svdata.equipmentID = imageInfo.equipmentID;
					svdata.cameraCH = imageInfo.cameraCH;
					svdata.cameraID = imageInfo.cameraID;
					svdata.searchTime = playTime.Gmt;
					svdata.TimeZone = playTime.TimeZone;
					if (playTime.Summertime)
					{
						svdata.summertime = 1;
					}
					else
					{
						svdata.summertime = 0;
					}
					svdata.sdSearchStatus = (int)sdSearchStatus;
					svdata.sdStream = sdStream;
					svdata.sdDstType = _sdDstType;
					LiveIP_Assist.WcfCtl.SdgeRecordingNty(svdata.equipmentID, svdata.cameraCH, svdata.cameraID, svdata.searchTime,
						svdata.TimeZone, svdata.summertime, svdata.sdSearchStatus, svdata.sdStream, svdata.sdDstType);
				}
				LiveIP_Assist.WcfCtl.AreaImageNty(true);

				// A skip search leaves playback in TmpStop, and any other search status sets
				// TmpPlay. The dispatcher forwards playback buttons only in TmpPlay.
				if (sdSearchStatus.Equals(SdSearchStatus.SdSearchSkip))
				{
					_commonData.PlayState = ImageAreaUC.PlayStateType.TmpStop;
				}
				else
				{
					_commonData.PlayState = ImageAreaUC.PlayStateType.TmpPlay;
				}
				// DisposeDataMode is cleared right after this. An exception earlier in the method
				// leaves it true, and EdgeRecording only logs that exception.
				_commonData._forceSyncMove = true;
				// SD再生中変換スレッド開始
				_owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
			}
		}
		#endregion
		#endregion

		#region スレッド
		/// <summary>カメラ改定チェック用スレッド</summary>
		private System.Threading.Thread _checkTimerThread;
		#endregion

		private bool _checkTimerStopFlag = false;
		private DateTime _checkTimerDate = DateTime.MinValue;
	}
}
