/*
 * Runs a VMD search on an HD600 recorder and drives a video ActiveX control for previewing frames
 * and editing detection areas. The search is three CyclicStateChanger cycles chained through their
 * CycleEnd handlers: searching (logon, send the search CGI, poll), then listing (request a page,
 * poll, read the page), then closing (clear the search data, poll). Closing's end logs off only if
 * this instance did the logon, then raises SearchComplete. The handlers share outerStatus,
 * recorderUid, isSelfLogon, getPage, the match count and the list of collected record times, which
 * cscSearching_CycleStart resets on each run. The search sends whatever mask interval the last
 * GetVmdArea call stored, or 0 if there was none.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>
	/// Vmd検索を行うコンポーネント：HD600
	/// </summary>
	public class VmdSearchComponentHd600 : IVmdSearch, ICommand
	{
		#region 定数
		/// <summary>
		/// 検索数制限無し
		/// </summary>
		public const int SearchNumberUnlimited = -1;

		// サイクリックステート
		/// <summary>
		/// 検索
		/// ログオン（録画機）
		/// </summary>
		private const string CS_SEARCHING_LOGON = "Searching_Logon";
		/// <summary>
		/// 検索
		///  CGI送信（検索実行）
		/// </summary>
		private const string CS_SEARCHING_REQUEST_SEARCH = "Searching_RequestSearch";
		/// <summary>
		/// 検索
		///  完了確認
		/// </summary>
		private const string CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE = "Searching_WaitRequestSearchComplete";

		/// <summary>
		/// 一覧取得
		/// CGI送信（一覧要求）
		/// </summary>
		private const string CS_LISTING_REQUEST_PAGE = "Listing_RequestPage";
		/// <summary>
		/// 一覧取得
		/// ポーリング（要求完了待ち）
		/// </summary>
		private const string CS_LISTING_WAIT_REQUEST_PAGE = "Listing_WaitRequestPage";
		/// <summary>
		/// 一覧取得
		/// 取得一覧要求完了確認
		/// </summary>
		private const string CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE = "Listing_WaitReqiuestPageComplete";

		/// <summary>
		/// 後処理
		/// </summary>
		private const string CS_CLOSING_REQUEST_CLEAR = "Closing_RequestClear";
		/// <summary>
		/// 検索データ破棄要求 完了待ち
		/// </summary>
		private const string CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE = "Closing_WaitRequestClearComplete";

		// HD600固有
		/// <summary>
		/// CGI ID：Vmd検査 送信要求
		/// </summary>
		private const string CGI_ID_SEARCH = "HD600_VmdSearch_Cgi";
		/// <summary>
		/// CGI ID：検索データ破棄
		/// </summary>
		private const string CGI_ID_SEARCH_CLEAR = "HD600_Search_Clear_Cgi";
		/// <summary>
		/// CGI ID：ポーリング
		/// </summary>
		private const string CGI_ID_SEARCH_POLLING = "HD600_Search_Polling_Cgi";
		/// <summary>
		/// CGI ID：リスト送信要求
		/// </summary>
		private const string CGI_ID_LIST_REQUET = "HD600_List_Request_Cgi";
		/// <summary>
		/// CGI ID：ポーリング
		/// </summary>
		private const string CGI_ID_LIST_POLLING = "HD600_List_Polling_Cgi";

		/// <summary>
		/// 次ページ取得を示す定数
		/// </summary>
		private const string LIST_NEXT_PAGE = "PREV";
		/// <summary>
		/// 1つの録画機チャンネル数
		/// </summary>
		private const int NUM_OF_CHANNEL = 16;
		/// <summary>
		/// チャンネル有効チャンネルの時のcharキャラクタ
		/// </summary>
		private const char CHANNEL_ENABLE = '1';
		/// <summary>
		/// チャンネル無効チャンネルの時のcharキャラクタ
		/// </summary>
		private const char CHANNEL_DISABLE = '0';

		/// <summary>
		/// 日時パラメータのフォルマット
		/// </summary>
		private const string DATE_TIME_PARAM_FORMAT = "yyMMddHHmmss";

		/// <summary>
		/// 録画機状態：待機
		/// </summary>
		private const int RECORDER_IDLE = 0;

		/// <summary>
		/// ページのリストの取得最大件数(16件)
		/// </summary>
		private const int MAX_PAGE_ITEMS = 16;

		/// <summary>
		/// ActiveXの白モード
		/// </summary>
		private const int WHITE = 0;

		/// <summary>
		/// ActiveXの青モード
		/// </summary>
		private const int BLUE = 1;

		/// <summary>
		/// ActiveXの緑モード
		/// </summary>
		private const int GREEN = 2;

		/// <summary>
		/// ActiveXの赤モード
		/// </summary>
		private const int RED = 3;

		/// <summary>
		/// 1ch内で登録出来るVMD件数
		/// </summary>
		private const int MAX_VMD_NUM = 200;
		#endregion

		#region メンバ
		/// <summary>
		/// 機器（録画機）
		/// </summary>
		private Nd400Component _equipment;
		/// <summary>
		/// 自分でログオンしたかどうか
		/// true:自分でログオンした
		/// false:ログオンしていない
		/// </summary>
		private bool isSelfLogon;
		/// <summary>
		/// 録画機UID
		/// </summary>
		private string recorderUid;
		/// <summary>
		/// CGI送受信用の通信ラッパーインスタンス
		/// </summary>
		private HttpConnection httpConn;
		/// <summary>
		/// CGI送信時に設定する一覧取得位置
		/// </summary>
		private string getPage = "CURRENT";
		/// <summary>
		/// サイクリックステートチェンジャー (検索中、ログオン、検索、完了確認)
		/// </summary>
		private CyclicStateChanger cscSearching;
		/// <summary>
		/// サイクリックステートチェンジャー (一覧取得中)
		/// </summary>
		private CyclicStateChanger cscListing;
		/// <summary>
		/// サイクリックステートチェンジャー (検索終了後処理)
		/// </summary>
		private CyclicStateChanger cscClosing;
		/// <summary>
		/// 検索進捗イベント
		/// </summary>
		public event EventHandler<SearchProgressEventArgs> SearchProgress;
		/// <summary>
		/// 検索完了イベント
		/// </summary>
		public event EventHandler<SearchCompleteEventArgs> SearchComplete;
		/// <summary>
		/// 検索最大件数
		/// </summary>
		private int _maxSearchNum;
		/// <summary>
		/// 検索対象情報
		/// </summary>
		private SearchTargetEquipmentInfo targetEquipment;
		/// <summary>
		/// 検索条件
		/// </summary>
		private SearchCondition condition;
		/// <summary>
		/// 外部向け状態
		/// </summary>
		private SearchProcessStatus outerStatus;
		/// <summary>
		/// MOSAIC ActiveXのマスク間隔
		/// </summary>
		private int VMDmaskInterval;
		/// <summary>
		/// 検索結果中のマッチ件数
		/// </summary>
		private int _searchMatchCount;
		/// <summary>
		/// 検索結果中のレコード日時のコレクション（重複排除用）
		/// </summary>
		private Collection<DateTime> _resultItemRecordNoList;
		#endregion

		#region プロパティ
		/// <summary>
		/// 処理中かの状態を取得する。
		/// </summary>
		/// <value>
		/// <c>true</c> is 処理中; otherwise, <c>false</c>.
		/// </value>
		public bool IsBusy
		{
			// The component is busy while any one of its three cycles runs. Execute relies on this
			// to ignore calls that would overlap a search that is still running or still closing.
			get
			{
				return (this.cscSearching.IsBusy || this.cscListing.IsBusy || this.cscClosing.IsBusy);
			}
		}

		/// <summary>
		/// 検索最大件数を取得または設定する。
		/// </summary>
		/// <value>The maximum search number.</value>
		public int MaxSearchNum
		{
			get
			{
				return this._maxSearchNum;
			}
			set
			{
				// This accepts SearchNumberUnlimited (-1) and positive values. Zero and other
				// negative values are rejected; any value other than -1 is treated as a limit in GetPage.
				if ((value <= 0) && (value != VmdSearchComponentHd600.SearchNumberUnlimited))
				{
					throw new ArgumentOutOfRangeException("value");
				}
				this._maxSearchNum = value;
			}
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="equipment">機器</param>
		public VmdSearchComponentHd600(IEquipment equipment)
		{
			// The cast throws InvalidCastException for any equipment other than Nd400Component.
			// The search CGIs all go through this one connection, while SendCgiGoToDate builds its
			// own.
			this._equipment = (Nd400Component)equipment;

			// CGI送受信用の通信ラッパーインスタンスを初期化
			this.httpConn = new HttpConnection(
				this._equipment.HostName,
				this._equipment.HttpPort,
				this._equipment.ProxyName,
				this._equipment.ProxyPort,
				this._equipment.ProxySetting,
				this._equipment.SslFlag,
				false);

			// 通常モードの検索
			this._maxSearchNum = VmdSearchComponentHd600.SearchNumberUnlimited;
			// Searching is the starting status, and cscSearching_CycleStart sets it again on every
			// run. SendCgi and the cycle-end handlers later move it to Listing, Complete,
			// Cs_LimitOver, Cancel, Canceled or Cs_Error.
			this.outerStatus = SearchProcessStatus.Searching;
			// The record times stored here serve two purposes. Their count is the number of
			// results collected so far, which GetPage checks against the limits. The stored values
			// let GetPage spot a repeated record and stop listing.
			this._resultItemRecordNoList = new Collection<DateTime>();
			#region 検索中、ログオン、検索、取得確認ステートを組み込む
			// Each state handler picks the next step through NextState (Schedule, Loop or Jump) or
			// by setting Exit. The CycleEnd handlers then decide which cycle, if any, starts next.
			this.cscSearching = new CyclicStateChanger();
			this.cscSearching.CycleStart += new EventHandler(cscSearching_CycleStart);
			this.cscSearching.CycleEnd += new EventHandler<CycleEndEventArgs>(cscSearching_CycleEnd);
			this.cscSearching.AddState(CS_SEARCHING_LOGON).StateRise
				+= new EventHandler<StateRiseEventArgs>(csSearchingPreSearch_StateRise);
			this.cscSearching.AddState(CS_SEARCHING_REQUEST_SEARCH).StateRise
				+= new EventHandler<StateRiseEventArgs>(csSearchingRequestSearch_StateRise);
			this.cscSearching.AddState(CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE).StateRise
				+= new EventHandler<StateRiseEventArgs>(csSearchingWaitRequestSearchComplete_StateRise);
			#endregion

			#region 一覧取得中ステートを組み込む
			// Listing registers no CycleStart handler. getPage is reset to "CURRENT" only when the
			// searching cycle starts, so each new search begins listing from the current position.
			this.cscListing = new CyclicStateChanger();
			this.cscListing.CycleEnd += new EventHandler<CycleEndEventArgs>(cscListing_CycleEnd);
			this.cscListing.AddState(CS_LISTING_REQUEST_PAGE).StateRise
				+= new EventHandler<StateRiseEventArgs>(csListingRequestPage_StateRise);
			this.cscListing.AddState(CS_LISTING_WAIT_REQUEST_PAGE).StateRise
				+= new EventHandler<StateRiseEventArgs>(csListingWaitRequestPage_StateRise);
			this.cscListing.AddState(CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE).StateRise
				+= new EventHandler<StateRiseEventArgs>(csListingWaitReqiuestPageComplete_StateRise);
			#endregion

			#region 後処理ステートを組み込む
			// Closing is started by both the searching and listing CycleEnd handlers. Its own
			// CycleEnd is the only place SearchComplete is raised.
			this.cscClosing = new CyclicStateChanger();
			this.cscClosing.CycleEnd += new EventHandler<CycleEndEventArgs>(cscClosing_CycleEnd);
			this.cscClosing.AddState(CS_CLOSING_REQUEST_CLEAR).StateRise
				+= new EventHandler<StateRiseEventArgs>(csClosingRequestClear_StateRise);
			this.cscClosing.AddState(CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE).StateRise
				+= new EventHandler<StateRiseEventArgs>(csClosingWaitRequestClearComplete_StateRise);
			#endregion
		}
		#endregion

		#region publicメソッド
		/// <summary>
		/// 検索処理開始。
		/// </summary>
		/// <param name="targetEquipment">検索対象情報</param>
		/// <param name="condition">検索条件</param>
		public void Execute(SearchTargetEquipmentInfo targetEquipment, SearchCondition condition)
		{
			APLog.Print("Nd400", APLog.LogLevel.Debug, "VmdSearchComponentHd600.Execute()");
			// 動作中は排他制御する
			if (!IsBusy)
			{
				// Argument checks run only when the component is idle. An overlapping call with
				// null arguments is logged, not thrown.
				if (targetEquipment == null)
				{
					throw new ArgumentNullException("targetEquipment");
				}
				if (condition == null)
				{
					throw new ArgumentNullException("condition");
				}

				// CheckTargetId throws ArgumentException before any field is written. A rejected
				// call therefore leaves the previous target and condition in place and starts no
				// cycle.
				this.CheckTargetId(targetEquipment);

				// 引数(検索対象、検索条件)をインスタンス変数に保存
				this.targetEquipment = targetEquipment;
				this.condition = condition;

				// 制御ステートチェンジャ開始
				this.cscSearching.Start();
			}
			else
			{
				// An overlapping call only writes a debug log. It throws nothing and raises no
				// event, so the caller gets no sign that the request was dropped.
				APLog.Print("Nd400", APLog.LogLevel.Debug,
					"VmdSearchComponentHd600.Execute : Method call overlapped.");
			}
		}

		/// <summary>
		/// 検索処理中断。
		/// </summary>
		public void Cancel()
		{
			// Cancel does nothing once closing has started. This lets the clear request and the
			// logoff in cscClosing_CycleEnd finish. Cancelling both earlier cycles covers either
			// phase, because only one of them runs at a time.
			APLog.Print("Nd400", APLog.LogLevel.Debug, "VmdSearchComponentHd600.Cancel()");
			// 検索完了処理中は処理させない
			if (!this.cscClosing.IsBusy)
			{
				// 制御ステートチェンジャ中断
				this.cscSearching.Cancel();
				// A cancelled cycle ends with CycleResult.Cancel. Its CycleEnd handler sets
				// outerStatus to Cancel, and closing later turns that into Canceled.
				this.cscListing.Cancel();
			}
		}

		/// <summary>
		/// 画像を取得する。
		/// </summary>
		/// <param name="activeX">ActiveX</param>
		/// <param name="asDateTime">AsDateTimeオブジェクト</param>
		/// <param name="noRetry">リトライ不可フラグ</param>
		/// <param name="rate">レート</param>
		/// <param name="logout">ログアウトするかどうか</param>
		/// <param name="st2">ST2モードかどうか</param>
		/// <returns>結果</returns>
		public bool GetImageData(IVideoActiveX activeX, AsDateTime asDateTime
			, out bool noRetry, double rate = 1d, bool logout = true, bool st2 = false)
		{
			APLog.Print("Nd400", APLog.LogLevel.Debug, "VmdSearchComponentHd600.GetImageData()");

			// noRetry is set to false on entry and left unchanged on every return path below.
			noRetry = false;

			if (asDateTime == null)
			{
				throw new ArgumentNullException("asDateTime");
			}
			if (activeX == null)
			{
				throw new ArgumentNullException("activeX");
			}

			// ヘルスチェック失敗でなければ画像を取得する。
			if (this._equipment.HealthCheckResult != HealthCheckStatus.Faild)
			{
				// 録画機ログオン
				LogOnResult logOnRet = this._equipment.RecorderLogOn(LogOnCondition.Normal);
				// Both OK and AlreadyLogOn allow the image fetch. The finally block logs off only
				// when this call did the logon itself (OK), so a session that was already open
				// stays open.
				if ((logOnRet == LogOnResult.OK) || (logOnRet == LogOnResult.AlreadyLogOn))
				{
					// GoToDateを送出
					DateTime dt = asDateTime.Gmt;
					// Formatting the GMT time with a four-digit year and then removing the first
					// two characters drops the century. Appending "00" gives a 14-character
					// string: two-digit year, month, day, hour, minute, second, then 00.
					string date = string.Format(
						null,
						"{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
						dt.Year,
						dt.Month,
						dt.Day,
						dt.Hour,
						dt.Minute,
						dt.Second);

					date = date.Remove(0, 2) + "00";

					// GoToDateを成功したら画像を取得
					try
					{
						// The frame is shown only after the recorder accepts both the mask CGI and
						// the go-to-date CGI. Otherwise control falls through to return false,
						// after the finally block has run.
						if (this.SendCgiGoToDate(activeX.ChannelNo, date))
						{
							// プロパティセット
							AxWEBMEDIALib.AxWebMedia axWebMedia = this.SetActiveXProperty(activeX, rate);

							// 1画像表示
							axWebMedia.NextImageSync();
							// NextImageSync fetches one frame before ShowImage draws it.
							// ClearBuffer afterwards drops the buffered data, so the control holds
							// just that single still image.
							axWebMedia.ShowImage();

							// バッファクリア
							axWebMedia.ClearBuffer();

							// 処理終了を返す
							return true;
						}
					}
					finally
					{
						// 録画機ログオフ
						if (logOnRet == LogOnResult.OK)
						{
							// Because this logoff sits in a finally block, it also runs when an
							// ActiveX call throws or when the method returns true from inside the
							// try.
							this._equipment.RecorderLogOff(NetworkErrorStatus.UnUsed);
						}
					}
				}
			}

			// 処理失敗を返す。
			return false;
		}

		/// <summary>
		/// ActiveXの指定したIDのVmdエリアを破棄する。
		/// </summary>
		/// <param name="activeX">ActiveX</param>
		/// <param name="areaNo">破棄するエリアNo</param>
		public void DereteVmdArea(IVideoActiveX activeX, int areaNo)
		{
			// The area number goes straight to the control. SetVmdAllArea and SetActiveXProperty
			// use areas 0 to 3.
			APLog.Print("Nd400", APLog.LogLevel.Debug, "VmdSearchComponentHd600.DereteVmdArea()");

			if (activeX == null)
			{
				throw new ArgumentNullException("activeX");
			}
			// 指定エリアを破棄
			((AxWEBMEDIALib.AxWebMedia)activeX.AxHost).DeleteVMDArea(areaNo);
		}

		/// <summary>
		/// ActiveXに大枠のエリアを設定する。
		/// </summary>
		/// <param name="activeX">ActiveX</param>
		/// <param name="rate">レート</param>
		public void SetVmdAllArea(IVideoActiveX activeX, double rate = 1d)
		{
			APLog.Print("Nd400", APLog.LogLevel.Debug, "VmdSearchComponentHd600.SetVmdAllArea()");

			if (activeX == null)
			{
				throw new ArgumentNullException("activeX");
			}

			AxWEBMEDIALib.AxWebMedia axWebMedia = (AxWEBMEDIALib.AxWebMedia)activeX.AxHost;

			// All four areas are deleted first, so only area 0 remains afterwards. It is then set
			// to cover the whole frame.
			axWebMedia.DeleteVMDArea(0);
			axWebMedia.DeleteVMDArea(1);
			axWebMedia.DeleteVMDArea(2);
			axWebMedia.DeleteVMDArea(3);

			// The full-frame size is scaled by rate. For example, rate 2 gives (0,0)-(640,480) and
			// rate 0.5 gives (0,0)-(160,120), matching the VMD scale that SetActiveXProperty sets.
			axWebMedia.SetVMDArea(0, (int)(0 * rate), (int)(0 * rate), (int)(320 * rate), (int)(240 * rate), 1);
		}

		/// <summary>
		/// ActiveXの指定したIDのVmdエリアを設定する。最大4か所設定出来る。
		/// </summary>
		/// <param name="activeX">ActiveX</param>
		/// <param name="areaNo">設定するエリアNo(0-3)</param>
		/// <param name="coordinatesNo">設定するエリアの座標4つ</param>
		/// <param name="rate">レート</param>
		public void SetVmdArea(IVideoActiveX activeX, int areaNo, int[] coordinatesNo, double rate = 1d)
		{
			// coordinatesNo must hold at least four values, in the order left X, top Y, right X,
			// bottom Y, which is the order the search CGI reads them back. Fewer values throw
			// IndexOutOfRangeException. The values are passed unscaled.
			APLog.Print("Nd400", APLog.LogLevel.Debug, "VmdSearchComponentHd600.SetVmdArea()");

			if (activeX == null)
			{
				throw new ArgumentNullException("activeX");
			}
			if (coordinatesNo == null)
			{
				throw new ArgumentNullException("coordinatesNo");
			}

			((AxWEBMEDIALib.AxWebMedia)activeX.AxHost).SetVMDArea(areaNo, coordinatesNo[0], coordinatesNo[1], coordinatesNo[2], coordinatesNo[3], 1);
		}

		/// <summary>
		/// ActiveXの指定したVmdエリアの座標値を返す。
		/// </summary>
		/// <param name="activeX">ActiveX</param>
		/// <param name="areaNo">エリアNo</param>
		/// <param name="maskInterval">VMDマスク間隔</param>
		/// <param name="rate">レート</param>
		/// <returns>座標値４つ</returns>
		public int[] GetVmdArea(IVideoActiveX activeX, int areaNo, int maskInterval, double rate = 1d)
		{
			APLog.Print("Nd400", APLog.LogLevel.Debug, "VmdSearchComponentHd600.GetVmdArea()");

			if (activeX == null)
			{
				throw new ArgumentNullException("activeX");
			}

			AxWEBMEDIALib.AxWebMedia axWebMedia = (AxWEBMEDIALib.AxWebMedia)activeX.AxHost;

			int[] coordinates = new int[] { 0, 0, 0, 0 };
			// The second argument selects a coordinate index from 0 to 3. The resulting array uses
			// the same layout that SetVmdArea takes and that the search condition's VmdCoordinates
			// supplies.
			coordinates[0] = axWebMedia.GetVMDArea(areaNo, 0);
			coordinates[1] = axWebMedia.GetVMDArea(areaNo, 1);
			coordinates[2] = axWebMedia.GetVMDArea(areaNo, 2);
			coordinates[3] = axWebMedia.GetVMDArea(areaNo, 3);

			// VMDマスク間隔を保持する。
			this.VMDmaskInterval = maskInterval;

			// An area that was never set reads back as four zeros. JudgedVmdArea treats an
			// all-zero array as a disabled area.
			return coordinates;
		}

		/// <summary>
		/// 録画機ログオフ
		/// </summary>
		public void RecorderLogOff()
		{
		}
		#endregion

		#region privateメソッド
		/// <summary>
		/// マスク範囲を指定するCGIを送信し、ゴートゥーを送るCGIを送出する。
		/// </summary>
		/// <param name="cameraCh"></param>
		/// <param name="frameDate"></param>
		private bool SendCgiGoToDate(short cameraCh, string frameDate)
		{
			// 録画機の取得が終わったらログアウトしてしまうので、httpコネクションを再作成
			HttpConnection conn = new HttpConnection(
				this._equipment.HostName,
				this._equipment.HttpPort,
				this._equipment.ProxyName,
				this._equipment.ProxyPort,
				this._equipment.ProxySetting,
				this._equipment.SslFlag,
				false);

			// CGI引数設定
			string vmdMask = "0000000000000000";
			// The mask gets a '1' at index cameraCh - 1. This insert makes it 17 characters long,
			// and the next Remove deletes the '0' that shifted to index cameraCh, bringing it back
			// to 16. For example, channel 3 gives "0010000000000000". A channel below 1 or above
			// 17 makes Insert or Remove throw ArgumentOutOfRangeException.
			vmdMask = vmdMask.Insert(cameraCh - 1, CHANNEL_ENABLE.ToString());		// カメラ対応チャンネルを1に
			vmdMask = vmdMask.Remove(cameraCh, 1);

			// Only WebException is caught here, logged, and turned into false. Any other exception
			// from CallCgi or from the casts propagates to GetImageData, whose finally block still
			// logs off.
			try
			{
				PlayCgiRet cgiVmdMaskRet;
				// VmdSendMaskCgiを送出する。
				cgiVmdMaskRet = (PlayCgiRet)CgiSender.Instance.CallCgi(conn, "HD600_VmdSendMask_Cgi", new string[] { this._equipment.Uid, vmdMask, frameDate, CgiSender.GetRandomValue });

				// 成功していたら、VmdGoToDateを行う
				if (cgiVmdMaskRet.CgiRet)
				{
					// VmdGoToCmdCgiを送出する
					PlayCgiRet cgi_Ret;        // CGIリターン取得インスタンス
					// This step runs only after the mask CGI succeeds. The same frame time and the
					// equipment's current Uid are sent again, together with a fixed 0 and a fresh
					// random value.
					cgi_Ret = (PlayCgiRet)CgiSender.Instance.CallCgi(conn
						, "HD600_VmdGoToDateCmd_Cgi"
						, new string[] { this._equipment.Uid, frameDate, Convert.ToString(0), CgiSender.GetRandomValue });

					// PlayModeが0(退避動作モード)の場合処理を中止
					if (cgi_Ret.PlayMode == 0)
					{
						// 処理中断
						return false;
					}
					// GoTo成功？
					return cgi_Ret.CgiRet;
				}
			}
			catch (System.Net.WebException ex)
			{
				// 画像取得に失敗
				APLog.Print("Nd400", APLog.LogLevel.Error, "VmdSearchComponentHd600 ex=" + ex.Message);
			}

			// 処理失敗
			return false;
		}

		/// <summary>
		/// ActiveXにさまざまなプロパティをセットする
		/// </summary>
		/// <param name="activeX"></param>
		/// <param name="rate"></param>
		/// <returns></returns>
		private AxWEBMEDIALib.AxWebMedia SetActiveXProperty(IVideoActiveX activeX, double rate)
		{
			// The control's format code depends on the equipment's compression setting for this
			// camera: 1→0, 2→1, 3→2. Any other value throws ArgumentException, before any property
			// has been written.
			AxWEBMEDIALib.AxWebMedia axWebMedia = (AxWEBMEDIALib.AxWebMedia)activeX.AxHost;

			// 画像解像度を圧縮タイプにより変更
			switch (this._equipment.ImageFormat[activeX.CameraId])
			{
				case 1:		// JPEG
					axWebMedia.ImageFormat = 0;
					break;

				case 2:		// MPEG-4
					axWebMedia.ImageFormat = 1;
					break;

				case 3:		// H.264
					axWebMedia.ImageFormat = 2;
					break;

				default:
					throw new ArgumentException("CompressType");
			}

			// 全般設定
			axWebMedia.RateEstimateMode = 0;				// レート値推定を行わない
			axWebMedia.HttpPort = this._equipment.HttpPort;	// HTTPポート
			axWebMedia.AudioMode = 0;						// 音声再生なし

			// プロキシ設定
			if (!this._equipment.ProxySetting)
			{
				// AccessType 1 is used without a proxy and 2 with one. Only the proxy branch
				// passes the proxy name and port to the control.
				axWebMedia.AccessType = 1;
			}
			else
			{
				axWebMedia.AccessType = 2;
				axWebMedia.ProxyName = this._equipment.ConvertedProxyName;
				axWebMedia.ProxyPort = this._equipment.ProxyPort;
			}

			// 共通設定
			axWebMedia.RetryCount = 0;					// 再試行回数
			axWebMedia.TransMethod = 1;					// リアルタイム
			axWebMedia.ShowMode = 1;					// vidfit（縦横比保持で全体表示）
			axWebMedia.FastPlay = 1.0d;					// 再生速度(通常再生)
			axWebMedia.MaxViewRate = 0;					// 最大更新レート
			axWebMedia.MPEG4DecMode = 0;				// デコード方法
			axWebMedia.MPEG4ViewMode = 0;				// 表示方法
			axWebMedia.RecordGapTime = 10000;			// 接続監視
			axWebMedia.UseRecordGapEvent = 1;			// 接続監視イベント 設定 有効
			axWebMedia.EleZoom = 1;						// ソフトウェアズーム 無効
			// The decode size follows rate from a 320x240 base. For example, rate 1.5 gives
			// 480x360. It must agree with the VMD scale set below, so that area coordinates line
			// up with the image.
			axWebMedia.MPEG4DecWidth = (int)(320 * rate); // MPEG-4/H.264デコード幅
			axWebMedia.MPEG4DecHeight = (int)(240 * rate); // MPEG-4/H.264デコード高さ

			// JPEG/MPEG/H.264取得URL
			axWebMedia.JPEGPullUrl = string.Format(null, "http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}",
					this._equipment.ConvertedHostName, this._equipment.Uid, activeX.ChannelNo);
			// The JPEG, MPEG-4 and H.264 URLs are the same camera.cgi address built from the host,
			// the Uid and the channel. Whichever format the control selects, it pulls from the
			// same place.
			axWebMedia.MPEG4PullUrl = string.Format(null, "http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}",
					this._equipment.ConvertedHostName, this._equipment.Uid, activeX.ChannelNo);
			axWebMedia.H264PullUrl = string.Format(null, "http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}",
				this._equipment.ConvertedHostName, this._equipment.Uid, activeX.ChannelNo);

			// 録画機種別
			axWebMedia.RecorderType = 1;		// 画像ボードあり

			// Vmd設定
			axWebMedia.VmdEnable = 1;			// Vmd機能 有効
			// The VMD coordinate space uses the same scaled 320x240 base as the decode size.
			// Coordinates read by GetVmdArea and passed to SetVmdArea are therefore in this scaled
			// space.
			axWebMedia.SetVMDScaleMAX(0, 0, ((int)(320 * rate)), ((int)(240 * rate)));	// VMD座標取得フォーマットmax
			axWebMedia.SetVMDScaleNum(0, 0);					// VMD座標取得フォーマット

			// All four areas get the same pattern settings, so any area from 0 to 3 that is set
			// later draws the same way.
			axWebMedia.SetVMDAreaPattern(0, 1, 0, 0);			// Vmdパターン：差分 消去なし 消去値０ 表示モード：色付き
			axWebMedia.SetVMDAreaPattern(1, 1, 0, 0);			// Vmdパターン：差分 消去なし 消去値０ 表示モード：色付き
			axWebMedia.SetVMDAreaPattern(2, 1, 0, 0);			// Vmdパターン：差分 消去なし 消去値０ 表示モード：色付き
			axWebMedia.SetVMDAreaPattern(3, 1, 0, 0);			// Vmdパターン：差分 消去なし 消去値０ 表示モード：色付き

			return axWebMedia;
		}

		/// <summary>
		/// ターゲットの設備IDの確認
		/// </summary>
		/// <param name="searchTargetInfo">検索対象情報</param>
		private void CheckTargetId(SearchTargetEquipmentInfo searchTargetInfo)
		{
			// Three cases are rejected with ArgumentException: an equipment ID that
			// EquipmentManager does not know, an empty camera list, and any camera ID with no
			// camera key for that equipment.
			int equipmentId = searchTargetInfo.EquipmentId;

			// 引数の設備IDがEquipment Managerに登録されているか確認。
			if (EquipmentManager.Instance.Equipments.ContainsKey(equipmentId))
			{
				// 引数で渡されたリストの中身についてチェック
				if (searchTargetInfo.TargetCameraIdList.Count > 0)
				{
					// The loop stops at the first unknown camera, so only that ID appears in the
					// exception message.
					foreach (int cameraId in searchTargetInfo.TargetCameraIdList)
					{
						CameraKey key = EquipmentManager.GetCameraKeyFromId(equipmentId, cameraId);

						if (key == null)
						{
							throw new ArgumentException(
								string.Format("Camera ID({0}) is not registration in ASM200 Database(T_MCAMERA).",
								cameraId),
								"searchTargetList");
						}
					}
				}
				else
				{
					// An empty camera list is an error rather than meaning "all channels", because
					// the search needs at least one enabled channel.
					throw new ArgumentException(
						string.Format("Equipment (ID:{0}) is not stored to Camera ID.", equipmentId),
						"searchTargetList");
				}
			}
			else
			{
				throw new ArgumentException(
					string.Format("Equipment ID({0}) is not registration in ASM200 Database(T_MEQUIPMENT).",
					equipmentId),
					"searchTargetList");
			}
		}

		/// <summary>
		/// CGIアクセスを行い戻り値を検索サーチリザルトで受け取り返す。
		/// CGIアクセスに失敗した場合とCGIリザルトに問題がある場合はCS_ERRORの検索状態にし、例外をthrowする。
		/// </summary>
		/// <param name="cgiId">cgiファイル名</param>
		/// <param name="cgiArgs">cgiに渡す引数</param>
		/// <param name="searchRet">検索サーチリザルト</param>
		private void SendCgi(string cgiId, string[] cgiArgs, out SearchCgiRet searchRet)
		{
			// SendCgi overwrites the last element of cgiArgs with a random value to defeat
			// caching. This is why every caller grows its array by one empty slot first; without
			// that slot, a real parameter would be lost.
			searchRet = null;
			// 送受信でのキャッシュを防ぐランダム値
			cgiArgs[cgiArgs.Length - 1] = CgiSender.GetRandomValue;
			try
			{
				// CGIの送出
				searchRet = (SearchCgiRet)CgiSender.Instance.CallCgi(this.httpConn, cgiId, 10f, cgiArgs);

				// CGIの結果がOKではない又は解析結果にエラーがあった場合
				if (searchRet.ResultStatus != System.Net.HttpStatusCode.OK || !searchRet.AnalyzeSucceed)
				{
					// A non-OK HTTP status or a failed parse both mark the search as Cs_Error
					// before throwing. cscSearching_CycleEnd relies on that status to skip listing
					// and go straight to closing.
					this.outerStatus = SearchProcessStatus.Cs_Error;
					throw new InvalidOperationException("CGI result analyze error.");
				}
			}
			catch (System.Net.WebException e)	// ネットワークエラー
			{
				// A network failure also sets Cs_Error before the exception is rethrown, so the
				// end handlers see the error status.
				this.outerStatus = SearchProcessStatus.Cs_Error;
				throw e;
			}
			catch (InvalidOperationException e)	// CGI result analyze error
			{
				throw e;
			}
			catch (Exception e)					// その他例外
			{
				// Other exceptions go to ExceptionManager without setting Cs_Error. Callers then
				// depend on what ThrowException does and on CycleResult to get an error status.
				ExceptionManager.Instance.ThrowException(e);
			}
		}

		/// <summary>
		/// CGIのページのリストへ結果を追加し、検索状態を返す
		/// </summary>
		private SearchProcessStatus GetPage(SearchCgiRet searchRet, out SearchResultCollection resultItems)
		{
			// The recorder's total match count is reported first. It is replaced with the
			// collected count when listing stops because the total was reached or a record
			// repeated.
			this._searchMatchCount = searchRet.MaxItemNo;
			resultItems = new SearchResultCollection();

			// ページのリストの件数（0件は来ない想定）
			foreach (SearchResultItem resultItem in searchRet.ResultItems)
			{
				// 最大件数(VMD 200件)に達しているかの確認
				if (this._resultItemRecordNoList.Count >= VmdSearchComponentHd600.MAX_VMD_NUM)
				{
					APLog.Print("Nd400", APLog.LogLevel.Debug
						, "VmdSearchComponentHd600.GetPage() 検索打ち切り(VMD200件)");
					return SearchProcessStatus.Cs_LimitOver;
				}

				// 個別の最大件数に達しているかの確認
				if ((this._maxSearchNum != VmdSearchComponentHd600.SearchNumberUnlimited)
					&& (this._resultItemRecordNoList.Count >= this._maxSearchNum))
				{
					APLog.Print("Nd400", APLog.LogLevel.Debug
						, "VmdSearchComponentHd600.GetPage() 検索打ち切り");
					return SearchProcessStatus.Cs_LimitOver;
				}

				//  最大件数の確認(録画機が返す値)
				if ((searchRet.MaxItemNo != -1) 
					&& this._resultItemRecordNoList.Count >= searchRet.MaxItemNo)
				{
					APLog.Print("Nd400", APLog.LogLevel.Debug
						, "VmdSearchComponentHd600.GetPage() 検索完了");
					// This check fires at the start of a page when the total was already reached.
					// A page that arrives after the last item was collected therefore ends as
					// Complete, not as a duplicate.
					this._searchMatchCount = this._resultItemRecordNoList.Count;
					return SearchProcessStatus.Complete;
				}

				// 録画データチェック（レコード日時が重複していないか）
				if (this._resultItemRecordNoList.Contains(resultItem.RecordDateTime.LocalTime))
				{
					APLog.Print("Nd400", APLog.LogLevel.Debug
						, "VmdSearchComponentHd600.GetPage() 重複エラー time="
						+ resultItem.RecordDateTime.LocalTime.ToString());

					//強制終了
					this._searchMatchCount = this._resultItemRecordNoList.Count;
					return SearchProcessStatus.Complete;
				}

				// 録画機ID、カメラIDを録画機チャンネルIdから取得する
				resultItem.EquipmentId = this._equipment.EquipmentId;
				// Results carry the recorder's channel, and the camera ID is looked up through
				// EquipmentManager for this equipment.
				resultItem.CameraId = EquipmentManager.GetCameraKeyFromChannel(this._equipment.EquipmentId, resultItem.ChannelId).CameraId;

				// 録画データリストに加える。
				resultItems.Add(resultItem);

				// レコード日時を保持
				this._resultItemRecordNoList.Add(resultItem.RecordDateTime.LocalTime);

				// 最大件数の確認(録画機が返す値)
				if ((searchRet.MaxItemNo != -1)
					&& this._resultItemRecordNoList.Count >= searchRet.MaxItemNo)
				{
					APLog.Print("Nd400", APLog.LogLevel.Debug
						, "VmdSearchComponentHd600.GetPage() 検索完了2");
					this._searchMatchCount = this._resultItemRecordNoList.Count;
					return SearchProcessStatus.Complete;
				}
			}

			APLog.Print("Nd400", APLog.LogLevel.Debug
				, "VmdSearchComponentHd600.GetPage() 検索中");
			// The page ran out before any limit was hit. Listing makes
			// csListingWaitReqiuestPageComplete jump back and request the next page.
			return SearchProcessStatus.Listing;
		}
		/// <summary>
		/// VMDエリアのありなし確認。
		/// </summary>
		/// <param name="coordinates"></param>
		/// <returns></returns>
		private int JudgedVmdArea(int[] coordinates)
		{
			// A search area whose four coordinates are all zero is sent as disabled (0). Any other
			// array counts as enabled (1), including one with zero width or height.
			if (coordinates[0] == 0 && coordinates[1] == 0 && coordinates[2] == 0 && coordinates[3] == 0)
			{
				return 0;
			}

			return 1;
		}
		/// <summary>
		/// 進捗通知処理
		/// </summary>
		private void OnProgress()
		{
			// State handlers without new results report with an empty collection. Listeners still
			// receive the current status and match count.
			SearchResultCollection cams = new SearchResultCollection();
			this.OnProgress(cams);
		}

		/// <summary>
		/// 進捗通知処理
		/// </summary>
		/// <param name="resultDataList">検索結果</param>
		private void OnProgress(SearchResultCollection resultDataList)
		{
			// 検索進捗イベントを呼ぶ
			if (this.SearchProgress != null)
			{
				// The event arguments take their status and match count from fields at the moment
				// of the call. Handlers therefore see the status the state handler has just set.
				SearchProgressEventArgs searchArgs = new SearchProgressEventArgs(
					this.targetEquipment, this.outerStatus, resultDataList, this._searchMatchCount);
				this.SearchProgress(this, searchArgs);
			}
		}

		/// <summary>
		/// 検索完了通知処理
		/// </summary>
		private void OnComplete()
		{
			if (this.SearchComplete != null)
			{
				// 検索終了を知らせる
				SearchCompleteEventArgs args = new SearchCompleteEventArgs(
					this.targetEquipment, this._searchMatchCount, this._resultItemRecordNoList.Count, this.outerStatus);
				this.SearchComplete(this, args);
			}
		}

		#region サイクリックステートイベント
		/// <summary>
		/// cscSearchingのサイクルスタートイベント
		/// </summary>
		/// <param name="sender">呼出元</param>
		/// <param name="e">イベント引数</param>
		private void cscSearching_CycleStart(object sender, EventArgs e)
		{
			// 検索進捗を初期化する。
			this.outerStatus = SearchProcessStatus.Searching;
			// -1 marks the recorder total as unknown until the first list page arrives. Clearing
			// the record-time list resets both the limits and duplicate detection for the new
			// search.
			this._searchMatchCount = -1;
			this._resultItemRecordNoList.Clear();

			// 前回検索終了位置を初期化する。
			this.getPage = "CURRENT";
		}

		/// <summary>
		/// cscSearching > CS_SEARCHING_LOGONのステート遷移イベント
		/// </summary>
		private void csSearchingPreSearch_StateRise(object sender, StateRiseEventArgs e)
		{
			// 録画機UIDを確認
			if (string.IsNullOrEmpty(this._equipment.Uid))
			{
				// ログオン要求
				LogOnResult result = this._equipment.RetryContinueRecorderLogOn();

				// ログオン失敗
				if (result != LogOnResult.OK)
				{
					// 自分でログオンしていないと言うことをマーク
					this.isSelfLogon = false;
					// An empty recorderUid makes csClosingRequestClear_StateRise exit at once.
					// After a failed logon, closing therefore sends no clear CGI, and
					// cscClosing_CycleEnd logs nothing off.
					this.recorderUid = string.Empty;

					// 検索状態をエラーと提示する。
					this.outerStatus = SearchProcessStatus.Cs_Error;

					// ステートチェンジャ停止
					e.Exit = true;
				}
				// ログオン成功
				else
				{
					// 自分でログオンしていると言うことをマーク
					this.isSelfLogon = true;

					// 次は検索要求へ
					this.recorderUid = this._equipment.Uid;
					// The Uid is captured at this point, and every later CGI in all three cycles
					// sends this copy rather than the equipment's current Uid.
					e.NextState = StateChangeType.Schedule;
				}
			}
			else
			{
				// 自分でログオンしていないと言うことをマーク　
				this.isSelfLogon = false;

				// 次は検索要求へ
				this.recorderUid = this._equipment.Uid;
				e.NextState = StateChangeType.Schedule;
			}
		}

		/// <summary>
		/// cscSearching > csSearchingRequestSearchのステート遷移イベント
		/// </summary>
		private void csSearchingRequestSearch_StateRise(object sender, StateRiseEventArgs e)
		{
			// CGI送信
			string frameLocalTimeStart = this.condition.StartTime.LocalTime.ToString(
				VmdSearchComponentHd600.DATE_TIME_PARAM_FORMAT, CultureInfo.InvariantCulture);
			// Both times are formatted from local time in the invariant culture as yyMMddHHmmss.
			// The recorder receives local wall-clock time, while GetImageData's go-to-date uses
			// GMT.
			string frameLocalTimeEnd = this.condition.EndTime.LocalTime.ToString(
				VmdSearchComponentHd600.DATE_TIME_PARAM_FORMAT, CultureInfo.InvariantCulture);
			// The mask starts as 16 '0' characters, one per recorder channel.
			StringBuilder camMask = new StringBuilder(new string(VmdSearchComponentHd600.CHANNEL_DISABLE, NUM_OF_CHANNEL));

			// 対象ビットON
			foreach (int targetCameraId in this.targetEquipment.TargetCameraIdList)
			{
				short cameraCh = EquipmentManager.GetCameraKeyFromId(this.targetEquipment.EquipmentId, targetCameraId).ChannelNo;

				// Each target camera's channel sets index ch - 1. For example, cameras on channels
				// 1 and 4 give "1001000000000000". A channel outside 1 to 16 throws
				// ArgumentOutOfRangeException.
				camMask[cameraCh - 1] = VmdSearchComponentHd600.CHANNEL_ENABLE;
			}

			// VMDパラメータ
			int[] Coordinates_0 = new int[4] { 0, 0, 0, 0 };
			int[] Coordinates_1 = new int[4] { 0, 0, 0, 0 };
			int[] Coordinates_2 = new int[4] { 0, 0, 0, 0 };
			int[] Coordinates_3 = new int[4] { 0, 0, 0, 0 };

			// VmdCoordinates entries fill areas 0 to 3 in order. Entries after the fourth are
			// counted but ignored. Areas with no entry stay all zero and are sent as disabled.
			// Every entry needs at least four values, because indexes 0 to 3 are read below.
			int areaNo = 0;
			foreach (int[] coodinates in this.condition.VmdCoordinates)
			{
				switch (areaNo)
				{
					case 0:
						Coordinates_0 = coodinates;
						break;

					case 1:
						Coordinates_1 = coodinates;
						break;

					case 2:
						Coordinates_2 = coodinates;
						break;

					case 3:
						Coordinates_3 = coodinates;
						break;
				}

				areaNo++;
			}

			// CGIパラメータ
			string[] cgiArgs = new string[]
			{
				this.recorderUid,			// パラメータ[0]：Uid
				frameLocalTimeStart,		// パラメータ[1]：検索開始時刻
				frameLocalTimeEnd,			// パラメータ[2]：検索終了時刻
				camMask.ToString(),			// パラメータ[3]：検索対象レコーダチャンネル有効ビット列	(0:無効, 1:有効)
				this.VMDmaskInterval.ToString(),	// パラメータ[4]：マスク間隔
				this.JudgedVmdArea(Coordinates_0).ToString(),				// パラメータ[5]：有効エリア0
				Coordinates_0[1].ToString(),	// パラメータ[6]：上部Y座標
				Coordinates_0[0].ToString(),	// パラメータ[7]：左部X座標
				Coordinates_0[3].ToString(),	// パラメータ[8]：底部Y座標
				Coordinates_0[2].ToString(),	// パラメータ[9]：右部X座標
				this.condition.Sensitive1.ToString(),			// パラメータ[10]：エリア0感度

				this.JudgedVmdArea(Coordinates_1).ToString(),				// パラメータ[11]：有効エリア1
				Coordinates_1[1].ToString(),	// パラメータ[12]：上部Y座標
				Coordinates_1[0].ToString(),	// パラメータ[13]：左部X座標
				Coordinates_1[3].ToString(),	// パラメータ[14]：底部Y座標
				Coordinates_1[2].ToString(),	// パラメータ[15]：右部X座標
				this.condition.Sensitive2.ToString(),			// パラメータ[16]：エリア1感度

				this.JudgedVmdArea(Coordinates_2).ToString(),				// パラメータ[17]：有効エリア2
				Coordinates_2[1].ToString(),	// パラメータ[18]：上部Y座標
				Coordinates_2[0].ToString(),	// パラメータ[19]：左部X座標
				Coordinates_2[3].ToString(),	// パラメータ[20]：底部Y座標
				Coordinates_2[2].ToString(),	// パラメータ[21]：右部X座標
				this.condition.Sensitive3.ToString(),			// パラメータ[22]：エリア2感度

				this.JudgedVmdArea(Coordinates_3).ToString(),				// パラメータ[23]：有効エリア3
				Coordinates_3[1].ToString(),	// パラメータ[24]：上部Y座標
				Coordinates_3[0].ToString(),	// パラメータ[25]：左部X座標
				Coordinates_3[3].ToString(),	// パラメータ[26]：底部Y座標
				Coordinates_3[2].ToString(),	// パラメータ[27]：右部X座標
				this.condition.Sensitive4.ToString()			// パラメータ[28]：エリア3感度
			};
			// 最後の引数にエラーにならないように入れておくだけ
			Array.Resize(ref cgiArgs, cgiArgs.Length + 1);
			
			// CGI送出
			SearchCgiRet cgiRet;

			// The extra empty slot added by the resize receives SendCgi's random value. That keeps
			// parameter [28], area 3 sensitivity, intact.
			this.SendCgi(CGI_ID_SEARCH, cgiArgs, out cgiRet);

			// 要求完了してなければリターンしてポーリングへ
			if (cgiRet.RequestCompleted == 0)
			{
				// Exit is set here when RequestCompleted is 0. Otherwise Schedule moves on to the
				// completion check. Either way, a progress event with no results follows.
				e.Exit = true;
			}
			// 要求完了していたら検索完了待ち へ行く。
			else
			{
				e.NextState = StateChangeType.Schedule;
			}

			// 進捗通知
			this.OnProgress();
		}

		/// <summary>
		/// cscSearching > csSearchingWaitRequestSearchCompleteのステート遷移イベント
		/// </summary>
		private void csSearchingWaitRequestSearchComplete_StateRise(object sender, StateRiseEventArgs e)
		{
			// CGI送信
			string[] cgiArgs = new string[]
			{
				this.recorderUid				// パラメーター[0]：Uid
			};
			// 最後の引数にエラーにならないように入れておくだけ
			Array.Resize(ref cgiArgs, cgiArgs.Length + 1);
			
			// CGI送出
			SearchCgiRet cgiRet;
			// The search-polling CGI is also used by the listing and closing cycles to wait for
			// their requests.
			this.SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out cgiRet);

			// 要求完了してなければリターンしてポーリングへ
			if (cgiRet.RequestCompleted == 0)
			{
				e.Exit = true;
			}
			// 要求完了していたら一覧取得中へ行く。
			else
			{
				// Loop ends this pass. cscSearching_CycleEnd then starts listing on a Normal
				// result.
				e.NextState = StateChangeType.Loop;
			}

			// 進捗通知
			this.OnProgress();
		}

		/// <summary>
		/// cscSearchingのサイクルエンド
		/// </summary>
		/// <param name="sender">呼出元</param>
		/// <param name="e">イベント引数</param>
		private void cscSearching_CycleEnd(object sender, CycleEndEventArgs e)
		{
			// Cs_Error set by a failed logon or a CGI failure skips listing and goes straight to
			// closing, so the search is cleared and a self-made logon is logged off.
			if (this.outerStatus != SearchProcessStatus.Cs_Error)
			{
				// Any CycleResult other than Normal, Cancel or Error starts no further cycle, so
				// neither closing nor SearchComplete follows.
				switch (e.CycleResult)
				{
					// 正常終了
					case CycleResult.Normal:
						// →一覧取得
						this.outerStatus = SearchProcessStatus.Listing;
						this.cscListing.Start();
						break;

					// キャンセルが発生して終了
					case CycleResult.Cancel:
						// 後処理
						this.outerStatus = SearchProcessStatus.Cancel;
						this.cscClosing.Start();
						break;

					// 待機状態長時間、またはError発生して終了
					case CycleResult.Error:
						// 後処理
						this.outerStatus = SearchProcessStatus.Cs_Error;
						this.cscClosing.Start();
						break;

					default:
						break;
				}
			}
			else
			{
				// 後処理
				this.cscClosing.Start();
			}
		}
		/// <summary>
		/// cscListing > csListingRequestPageのステート遷移イベント
		/// </summary>
		private void csListingRequestPage_StateRise(object sender, StateRiseEventArgs e)
		{
			// The first request asks for the CURRENT page. Every later request in the same search
			// sends the value stored below.
			string[] cgiArgs = new string[]
			{
				// 録画機Uid
				this.recorderUid,
				// 取得位置
				this.getPage
			};
			// 最後の引数にエラーにならないように入れておくだけ
			Array.Resize(ref cgiArgs, cgiArgs.Length + 1);
			
			SearchCgiRet cgiRet;

			this.SendCgi(CGI_ID_LIST_REQUET, cgiArgs, out cgiRet);

			// getPage changes only after SendCgi returns without throwing. A failed request
			// therefore leaves the position unchanged.
			this.getPage = LIST_NEXT_PAGE;
			e.NextState = StateChangeType.Schedule;

			// 進捗通知
			this.OnProgress();
		}

		/// <summary>
		/// cscListing > csListingWaitRequestPageのステート遷移イベント
		/// </summary>
		private void csListingWaitRequestPage_StateRise(object sender, StateRiseEventArgs e)
		{
			string[] cgiArgs = new string[]
			{
				// 録画機Uid
				this.recorderUid
			};
			// 最後の引数にエラーにならないように入れておくだけ
			Array.Resize(ref cgiArgs, cgiArgs.Length + 1);
			
			SearchCgiRet cgiRet;

			this.SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out cgiRet);
			// Here RequestCompleted 0 means Schedule, moving on to read the list page. Any other
			// value means Loop.
			if (cgiRet.RequestCompleted == 0)
			{
				e.NextState = StateChangeType.Schedule;
			}
			else
			{
				e.NextState = StateChangeType.Loop;
			}

			// 進捗通知
			this.OnProgress();
		}

		/// <summary>
		/// cscListing > csListingWaitReqiuestPageCompleteのステート遷移イベント
		/// </summary>
		private void csListingWaitReqiuestPageComplete_StateRise(object sender, StateRiseEventArgs e)
		{
			string[] cgiArgs = new string[]
			{
				// 録画機Uid
				this.recorderUid
			};
			// 最後の引数にエラーにならないように入れておくだけ
			Array.Resize(ref cgiArgs, cgiArgs.Length + 1);
			
			SearchCgiRet cgiRet;

			this.SendCgi(CGI_ID_LIST_POLLING, cgiArgs, out cgiRet);

			// The page is read only when RequestCompleted is 0. Any other value sets nothing on e
			// and sends no progress event.
			if (cgiRet.RequestCompleted == 0)
			{
				int maxItemNo = cgiRet.MaxItemNo;
				// A MaxItemNo of 0 means the recorder found nothing. Listing ends as Complete with
				// the match count still at -1 from CycleStart.
				if (maxItemNo != 0)
				{
					if (cgiRet.ResultItems.Count > 0)
					{
						SearchResultCollection camDatas;

						// ページのリストへ取得内容を追加し検索状態を取得する
						this.outerStatus = this.GetPage(cgiRet, out camDatas);
						if (this.outerStatus == SearchProcessStatus.Listing)
						{
							// 一覧要求から継続実行する。
							e.NextState = StateChangeType.Jump;
							e.JumpStateName = CS_LISTING_REQUEST_PAGE;
						}
						else
						{
							// 定常終了
							e.Exit = true;
						}
						
						// 進捗通知
						this.OnProgress(camDatas);

						// Returning here sends only the progress event that carries the page's
						// results, skipping the empty one below.
						return;
					}

					// A non-zero total with an empty page sets Loop instead of treating the page
					// as the end of the results.
					e.NextState = StateChangeType.Loop;
				}
				else
				{
					// 検索結果無し
					// ステートチェンジャをNormalで終了
					this.outerStatus = SearchProcessStatus.Complete;
					e.Exit = true;
				}

				// 進捗通知
				this.OnProgress();
			}
		}

		/// <summary>
		/// cscListingのサイクルエンド
		/// </summary>
		/// <param name="sender">呼出元</param>
		/// <param name="e">イベント引数</param>
		private void cscListing_CycleEnd(object sender, CycleEndEventArgs e)
		{
			// A Normal end keeps the status GetPage or the no-results branch set, such as Complete
			// or Cs_LimitOver. Only Cancel and Error overwrite it.
			switch (e.CycleResult)
			{
				// キャンセルが発生して終了
				case CycleResult.Cancel:
					this.outerStatus = SearchProcessStatus.Cancel;
					break;

				// 待機状態長時間、またはError発生して終了
				case CycleResult.Error:
					this.outerStatus = SearchProcessStatus.Cs_Error;
					break;

				// 正常終了
				case CycleResult.Normal:
				default:
					// 後処理へ
					break;
			}

			// Closing starts whatever the result, so the recorder's search data is cleared and any
			// self-made logon is undone.
			this.cscClosing.Start();
		}

		/// <summary>
		/// cscClosing > csClosingRequestClearのステート遷移イベント
		/// </summary>
		private void csClosingRequestClear_StateRise(object sender, StateRiseEventArgs e)
		{
			// 録画機UIDが空の場合は終了
			if (!string.IsNullOrEmpty(this.recorderUid))
			{
				// CGI送信
				string[] cgiArgs = new string[]
				{
					this.recorderUid			// パラメーター[0]：Uid
				};
				// 最後の引数にエラーにならないように入れておくだけ
				Array.Resize(ref cgiArgs, cgiArgs.Length + 1);
				
				// CGI送出
				SearchCgiRet cgiRet;
				// A failure here throws out of the state handler, and the closing cycle's own
				// result handling takes over from there.
				this.SendCgi(CGI_ID_SEARCH_CLEAR, cgiArgs, out cgiRet);

				// 要求完了してなければリターンしてポーリングへ
				if (cgiRet.RequestCompleted == 0)
				{
					// Exit is set when RequestCompleted is 0. Otherwise the cycle moves on to the
					// completion poll.
					e.Exit = true;
				}
				// 要求完了していたら破棄完了待ち へ行く。
				else
				{
					e.NextState = StateChangeType.Schedule;
				}

				// 進捗通知
				this.OnProgress();
			}
			else
			{
				// With no Uid there is nothing to clear on the recorder, so closing ends straight
				// away.
				e.Exit = true;
			}
		}

		/// <summary>
		/// cscClosing > csClosingWaitRequestClearCompleteのステート遷移イベント
		/// </summary>
		private void csClosingWaitRequestClearComplete_StateRise(object sender, StateRiseEventArgs e)
		{
			// CGI送信
			string[] cgiArgs = new string[]
			{
				this.recorderUid				// パラメーター[0]：Uid
			};
			// 最後の引数にエラーにならないように入れておくだけ
			Array.Resize(ref cgiArgs, cgiArgs.Length + 1);
			
			// CGI送出
			SearchCgiRet cgiRet;
			// The same search-polling CGI confirms that the clear request has finished.
			this.SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out cgiRet);

			// 要求完了してなければリターンしてポーリングへ
			if (cgiRet.RequestCompleted == 0)
			{
				e.Exit = true;
			}
			else
			{
				e.NextState = StateChangeType.Loop;
			}

			// 進捗通知
			this.OnProgress();
		}

		/// <summary>
		/// cscClosingのサイクルエンド
		/// </summary>
		private void cscClosing_CycleEnd(object sender, CycleEndEventArgs e)
		{
			// Cancel becomes Canceled only here, so listeners see Canceled only in the completion
			// event.
			if (this.outerStatus == SearchProcessStatus.Cancel)
			{
				this.outerStatus = SearchProcessStatus.Canceled;
			}

			// 自分でログオンしていれば、検索対象録画機からログオフ
			if (this.isSelfLogon)
			{
				// 録画機UIDが変わっていない場合のみログオフする。
				if (this._equipment.Uid == this.recorderUid)
				{
					// Logoff happens only if the equipment's Uid still equals the one captured at
					// logon. If it has changed, logoff is skipped, but recorderUid and isSelfLogon
					// are still reset below.
					this._equipment.RecorderLogOff(NetworkErrorStatus.UnUsed);
				}

				// 録画機UIDをクリア
				this.recorderUid = string.Empty;

				// 自分でログオンしていないと言うことをマークしておく
				this.isSelfLogon = false;
			}

			// 本処理終了
			this.OnComplete();
		}
		#endregion
		#endregion
	}

}
