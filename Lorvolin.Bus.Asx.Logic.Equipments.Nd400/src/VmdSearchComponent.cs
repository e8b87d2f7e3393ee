/*
 * Runs a VMD search on an ND400 recorder through CGI calls, and drives the AxWebMedia control for
 * the VMD areas and the single frame used to set up that search. The asynchronous search is a
 * chain of three CyclicStateChanger cycles. Execute starts the searching cycle (logon check,
 * search request, completion poll). Its end starts either the listing cycle, which pages through
 * results, or the closing cycle, which clears the search; the listing end always starts closing,
 * and the closing end logs off and raises SearchComplete. The cycles share recorderUid,
 * outerStatus, the collected record-time list and the page selector, which only the searching
 * cycle's start resets. searchMode and the mask interval are set only by GetVmdArea, so it should
 * run before SetVmdArea or Execute; until then both are 0.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using AxWEBMEDIALib;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>
	/// ND400VMD検索コンポーネントクラスです。
	/// </summary>
	public class VmdSearchComponent : IVmdSearch, ICommand
	{
		/// <summary>
		/// 検索回数制限なしの数値
		/// </summary>
		public const int SearchNumberUnlimited = -1;

		/// <summary>
		/// 検索開始前準備ステート名
		/// </summary>
		private const string CS_SEARCHING_LOGON = "Searching_Logon";

		/// <summary>
		/// 検索開始要求ステート名
		/// </summary>
		private const string CS_SEARCHING_REQUEST_SEARCH = "Searching_RequestSearch";

		/// <summary>
		/// 検索開始要求完了待ちステート名
		/// </summary>
		private const string CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE = "Searching_WaitRequestSearchComplete";

		/// <summary>
		/// リスト取得ページ要求ステート名
		/// </summary>
		private const string CS_LISTING_REQUEST_PAGE = "Listing_RequestPage";

		/// <summary>
		/// リスト取得ページ要求完了待ちステート名
		/// </summary>
		private const string CS_LISTING_WAIT_REQUEST_PAGE = "Listing_WaitRequestPage";

		/// <summary>
		/// リスト取得ページ完了待ちステート名
		/// </summary>
		private const string CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE = "Listing_WaitReqiuestPageComplete";

		/// <summary>
		/// 終了処理要求ステート名
		/// </summary>
		private const string CS_CLOSING_REQUEST_CLEAR = "Closing_RequestClear";

		/// <summary>
		/// 終了処理要求完了待ちステート名
		/// </summary>
		private const string CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE = "Closing_WaitRequestClearComplete";

		/// <summary>
		/// 検索開始要求CGIの識別名
		/// </summary>
		private const string CGI_ID_SEARCH = "ND400_VmdSearch_Cgi";

		/// <summary>
		/// 検索開始要求CGIの識別名
		/// </summary>
		private const string CGI_ID_SEARCH_16_9 = "ND400_VmdSearch_16_9_Cgi";

		/// <summary>
		/// 検索開始要求CGIの識別名
		/// </summary>
		private const string CGI_ID_SEARCH_1_1 = "ND400_VmdSearch_1_1_Cgi";

		/// <summary>
		/// 検索終了要求CGIの識別名を表す値です。
		/// </summary>
		private const string CGI_ID_SEARCH_CLEAR = "ND400_Search_Clear_Cgi";

		/// <summary>
		/// 検索要求結果取得要求CGIの識別名を表す値です。
		/// </summary>
		private const string CGI_ID_SEARCH_POLLING = "ND400_Search_Polling_Cgi";

		/// <summary>
		/// リスト取得要求CGIの識別名を表す値です。
		/// </summary>
		private const string CGI_ID_LIST_REQUET = "ND400_List_Request_Cgi";

		/// <summary>
		/// リスト要求結果取得要求CGIの識別名を表す値です。
		/// </summary>
		private const string CGI_ID_LIST_POLLING = "ND400_List_Polling_Cgi";

		/// <summary>
		/// Page selector sent with each list request. The first request of a search sends "CURRENT"
		/// and every later one sends LIST_NEXT_PAGE. cscSearching_CycleStart puts it back to
		/// "CURRENT" for the next search.
		/// </summary>
		private string getPage = "CURRENT";

		/// <summary>
		/// CGI取得ページ
		/// </summary>
		private const string LIST_NEXT_PAGE = "PREV";

		/// <summary>
		/// 最大チャンネル数
		/// </summary>
		private const int NUM_OF_CHANNEL = 64;

		/// <summary>
		/// チャンネルイネーブル
		/// </summary>
		private const char CHANNEL_ENABLE = '1';

		/// <summary>
		/// チャンネルディスエーブル
		/// </summary>
		private const char CHANNEL_DISABLE = '0';

		/// <summary>
		/// 日時のパラメータfromatです。
		/// </summary>
		private const string DATE_TIME_PARAM_FORMAT = "yyMMddHHmmss";

		/// <summary>
		/// ND400録画装置の状態を表す値(停止中)です。
		/// </summary>
		private const int RECORDER_IDLE = 0;

		/// <summary>
		/// 1ページの最大数
		/// </summary>
		private const int MAX_PAGE_ITEMS = 16;

		/// <summary>
		/// 範囲カラー白
		/// </summary>
		private const int WHITE = 0;

		/// <summary>
		/// 範囲カラー青
		/// </summary>
		private const int BLUE = 1;

		/// <summary>
		/// 範囲カラー緑
		/// </summary>
		private const int GREEN = 2;

		/// <summary>
		/// 範囲カラー赤
		/// </summary>
		private const int RED = 3;

		/// <summary>
		/// VMD検索の最大数
		/// </summary>
		private const int MAX_VMD_NUM = 200;

		/// <summary>
		/// 機器コントロールクラスの<see cref="Nd400Component"/>インスタンスです。
		/// </summary>
		private Nd400Component _equipment;

		/// <summary>
		/// 自分でログオン中か
		/// </summary>
		private bool isSelfLogon;

		/// <summary>
		/// ログオンしているレコーダUID
		/// </summary>
		private string recorderUid;

		/// <summary>
		/// HTTP通信を行うソケット通信の管理クラスの<see cref="HttpConnection"/>インスタンスです。
		/// </summary>
		private HttpConnection httpConn;

		/// <summary>
		/// 検索準備中
		/// </summary>
		private CyclicStateChanger cscSearching;

		/// <summary>
		/// リスト取得中
		/// </summary>
		private CyclicStateChanger cscListing;

		/// <summary>
		/// クローズ準備中
		/// </summary>
		private CyclicStateChanger cscClosing;

		/// <summary>
		/// 最大検索件数
		/// </summary>
		private int _maxSearchNum;

		/// <summary>
		/// 検索処理の開始条件
		/// </summary>
		private SearchTargetEquipmentInfo targetEquipment;

		/// <summary>
		/// 検索条件
		/// </summary>
		private SearchCondition condition;

		/// <summary>
		/// 検索モード
		/// </summary>
		private int searchMode;	//search mode 0:4:3検索 2:1:1検索 1:16:9検索

		/// <summary>
		/// 検索ステータス
		/// </summary>
		private SearchProcessStatus outerStatus;

		/// <summary>
		/// VMD検索処理最低検知間隔
		/// </summary>
		private int VMDmaskInterval;

		/// <summary>
		/// 検索結果件数
		/// </summary>
		private int _searchMatchCount;

		/// <summary>
		/// 検索結果レコードNOリスト
		/// </summary>
		private Collection<DateTime> _resultItemRecordNoList;

		/// <summary>
		/// VMD検索結果リストを作成します。
		/// </summary>
		public VmdSearchComponent(IEquipment equipment)
		{
			// Throws InvalidCastException unless the equipment is an Nd400Component; its host,
			// port, proxy and SSL settings feed both this shared connection and the control setup.
			_equipment = (Nd400Component)equipment;

			// HTTP通信を行うソケット通信管理クラスインスタンスの生成
			this.httpConn = new HttpConnection(
				_equipment.HostName,
				_equipment.HttpPort,
				_equipment.ProxyName,
				_equipment.ProxyPort,
				_equipment.ProxySetting,
				_equipment.SslFlag,
				false
				);
			// Starts with no cap on collected results; see MaxSearchNum.
			_maxSearchNum = SearchNumberUnlimited;

			// Reset again at each search start; this is the status reported in every progress and
			// completion event.
			outerStatus = SearchProcessStatus.Requesting;

			// Holds the local record time of each collected result. Its Count is the collected
			// total that GetPage checks against the caps, and Contains detects a repeated result.
			_resultItemRecordNoList = new Collection<DateTime>();	//result queue

			// 検索準備中
			this.cscSearching = new CyclicStateChanger();
			// Only the searching changer has a start handler, so the per-search reset happens once
			// per started search, and listing and closing keep the state it leaves.
			this.cscSearching.CycleStart += new EventHandler(cscSearching_CycleStart);
			this.cscSearching.CycleEnd += new EventHandler<CycleEndEventArgs>(cscSearching_CycleEnd);
			// The three searching states are registered in sequence: logon check, search request,
			// completion poll.
			this.cscSearching.AddState(CS_SEARCHING_LOGON).StateRise += new EventHandler<StateRiseEventArgs>(this.csSearchingPreSearch_StateRise);
			this.cscSearching.AddState(CS_SEARCHING_REQUEST_SEARCH).StateRise += new EventHandler<StateRiseEventArgs>(this.csSearchingRequestSearch_StateRise);
			this.cscSearching.AddState(CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE).StateRise += new EventHandler<StateRiseEventArgs>(this.csSearchingWaitRequestSearchComplete_StateRise);

			// リスト取得中
			this.cscListing = new CyclicStateChanger();
			// The listing cycle is started only from cscSearching_CycleEnd after a normal
			// searching end.
			this.cscListing.CycleEnd += new EventHandler<CycleEndEventArgs>(this.cscListing_CycleEnd);
			// Listing states in sequence: page request, request poll, list poll; the list poll
			// jumps back to the page request by name when another page is needed.
			this.cscListing.AddState(CS_LISTING_REQUEST_PAGE).StateRise += new EventHandler<StateRiseEventArgs>(this.csListingRequestPage_StateRise);
			this.cscListing.AddState(CS_LISTING_WAIT_REQUEST_PAGE).StateRise += new EventHandler<StateRiseEventArgs>(this.csListingWaitRequestPage_StateRise);
			this.cscListing.AddState(CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE).StateRise += new EventHandler<StateRiseEventArgs>(this.csListingWaitReqiuestPageComplete_StateRise);

			// クローズ準備中
			this.cscClosing = new CyclicStateChanger();
			// Closing runs after a listing end or a non-normal searching end. Its end is where
			// SearchComplete is raised and a logon made by this search is undone.
			this.cscClosing.CycleEnd += new EventHandler<CycleEndEventArgs>(this.cscClosing_CycleEnd);
			this.cscClosing.AddState(CS_CLOSING_REQUEST_CLEAR).StateRise += new EventHandler<StateRiseEventArgs>(this.csClosingRequestClear_StateRise);
			this.cscClosing.AddState(CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE).StateRise += new EventHandler<StateRiseEventArgs>(this.csClosingWaitRequestClearComplete_StateRise);
		}

		// <summary>
		// 非同期検索処理の通知イベントです。
		// </summary>
		public event EventHandler<SearchProgressEventArgs> SearchProgress;

		// <summary>
		// 非同期検索処理完了イベントです。
		// </summary>
		public event EventHandler<SearchCompleteEventArgs> SearchComplete;

		/// <summary>
		/// 現在、検索処理中かどうかを表すプロパティです。
		/// </summary>
		public bool IsBusy
		{
			// Uses the non-short-circuit | so all three changers are read; true while any cycle of
			// the chain runs, including closing after a cancel.
			get { return cscSearching.IsBusy | cscListing.IsBusy | cscClosing.IsBusy; }
		}
		/// <summary>
		/// 検索件数での打ち切り数を取得または設定します。
		/// </summary>
		public int MaxSearchNum
		{
			get
			{
				return _maxSearchNum;
			}
			set
			{
				// Only positive values or the unlimited value -1 are accepted.
				if (value > 0 || value == SearchNumberUnlimited)
				{
					_maxSearchNum = value;
				}
				else
				{
					// For example 0 or -2 is rejected and the previous cap is kept.
					throw new ArgumentOutOfRangeException("value");
				}
			}
		}

		/// <summary>
		/// 検索処理を非同期実行開始します。
		/// </summary>
		/// <param name="targetEquipment"></param>
		/// <param name="condition"></param>
		public void Execute(SearchTargetEquipmentInfo targetEquipment, SearchCondition condition)
		{
			APLog.Print("Nd400", APLog.LogLevel.Info, "VmdSearchComponent.Execute()");

			// A call while any cycle is busy is only logged: no exception is thrown, and the
			// running search keeps its target and condition.
			if (!this.IsBusy)
			{
				if (targetEquipment == null) throw new ArgumentNullException("targetEquipment");
				if (condition == null) throw new ArgumentNullException("condition");

				// Throws ArgumentException when the equipment ID is unknown, it has no target
				// cameras, or a camera ID is not registered for it; nothing is stored or started
				// in that case.
				CheckTargetId(targetEquipment);

				this.targetEquipment = targetEquipment;
				this.condition = condition;

				// Everything after this follows from the changers' events; results arrive through
				// SearchProgress and the end through SearchComplete.
				this.cscSearching.Start();
			}
			else
			{
				APLog.Print("Nd400", APLog.LogLevel.Info, "VmdSearchComponent.Execute : Method call overlapped.");
			}
		}

		/// <summary>
		/// 実行中の検索処理を非同期で中止します。
		/// </summary>
		/// <remarks>
		/// 中止通知がされてから、検索処理完了を通知するまでタイムラグが生じます。
		/// 中止通知した時点から検索が完了するまでの操作を追加中止しないでください。
		/// </remarks>
		public void Cancel()
		{
			APLog.Print("Nd400", APLog.LogLevel.Info, "VmdSearchComponent.Cancel()");

			// Once closing has begun there is nothing left to cancel. Otherwise Cancel goes to
			// both the searching and listing changers; a cancelled end of either sets Canceling
			// and starts closing, which reports it as AbortByRequest.
			if (!this.cscClosing.IsBusy)
			{
				this.cscSearching.Cancel();
				this.cscListing.Cancel();
			}
		}

		/// <summary>
		/// 映像を取得する
		/// </summary>
		/// <param name="activeX">webmediaコントロール</param>
		/// <param name="asDateTime">取得時刻</param>
		/// <param name="noRetry">リトライしない場合 true</param>
		/// <param name="rate"></param>
		/// <param name="logout">true:要求完了後にログオフする false:ログオフしない</param>
		/// <returns>取得結果</returns>
		public bool GetImageData(IVideoActiveX activeX, AsDateTime asDateTime, out bool noRetry, double rate = 1d, bool logout = true, bool st2 = false)
		{
			APLog.Print("Nd400", APLog.LogLevel.Info, "VmdSearchComponent.GetImageData()");

			LogOnResult result;
			DateTime dt;
			string tmpTime;
			AxWebMedia axWebMedia;

			// noRetry is not changed after this, so every return, true or false, leaves it false.
			noRetry = false;
			if (asDateTime == null) throw new ArgumentNullException("asDateTime");
			if (activeX == null) throw new ArgumentNullException("activeX");

			// A faulted recorder or a failed logon returns false before any logon is held, so no
			// logoff is needed on those paths.
			if (_equipment.HealthCheckResult == HealthCheckStatus.Fault) //録画装置が故障中
			{
				return false;
			}
			result = _equipment.RecorderLogOn(LogOnCondition.Normal);
			if ((result != LogOnResult.Succeed) && (result != LogOnResult.AlreadyLogOn))
			{
				return false;	//Logon failed
			}

			// The CGI takes GMT time. yyyyMMddHHmmss has its first two year digits removed and
			// "00" appended, giving yyMMddHHmmss00, 14 characters.
			dt = asDateTime.Gmt;
			tmpTime = string.Format(null, "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
			tmpTime = tmpTime.Remove(0, 2) + "00";	//yyyy/mm/ddhh:MM:ss => yymmddhhMMss00

			try
			{
				// A false from the mask or go-to-date CGI returns false; the finally block still
				// runs.
				if (!SendCgiGoToDate(activeX.ChannelNo, tmpTime))
				{
					return false;	//gotodate cgi failed
				}

				// The control is configured for this camera's format, channel and rate before the
				// next image is synchronised, shown and its buffer cleared.
				axWebMedia = SetActiveXProperty(activeX, rate);
				axWebMedia.NextImageSync();
				axWebMedia.ShowImage();
				axWebMedia.ClearBuffer();
			}
			finally
			{
				// Logs off only when this call made the logon, also when the go-to-date fails or
				// the control throws; AlreadyLogOn leaves the existing session alone.
				if (result == LogOnResult.Succeed)
				{
					_equipment.RecorderLogOff(NetworkErrorStatus.None);
				}
			}

			// Reached only when both CGI calls succeeded and the control calls did not throw.
			return true;
		}


		/// <summary>
		/// VMDエリアを削除する
		/// </summary>
		/// <param name="activeX"></param>
		/// <param name="areaNo">エリアNO</param>
		public void DereteVmdArea(IVideoActiveX activeX, int areaNo)
		{
			APLog.Print("Nd400", APLog.LogLevel.Info, "VmdSearchComponent.DereteVmdArea()");

			// Only null is checked; the host is cast to AxWebMedia directly, so another control
			// type throws InvalidCastException.
			if (activeX == null) throw new ArgumentNullException("activeX");

			((AxWebMedia)activeX.AxHost).DeleteVMDArea(areaNo);	
		}

		/// <summary>
		///画面全体をVMDエリアに設定
		/// </summary>
		/// <param name="activeX"></param>
		/// <param name="rate"></param>
		public void SetVmdAllArea(IVideoActiveX activeX, double rate = 1d)
		{
			APLog.Print("Nd400", APLog.LogLevel.Info, "VmdSearchComponent.SetVmdAllArea()");

			if (activeX == null) throw new ArgumentNullException("activeX");

			AxWebMedia vButton = (AxWebMedia)activeX.AxHost;

			// Areas 0 to 3 are all removed first, so only the full-frame area 0 remains.
			vButton.DeleteVMDArea(0);
			vButton.DeleteVMDArea(1);
			vButton.DeleteVMDArea(2);
			vButton.DeleteVMDArea(3);
			// The area spans 320 by 240 scaled by rate and truncated, e.g. rate 1.5 gives 480 by
			// 360.
			vButton.SetVMDArea(0,
							  (int)(0 * rate),					//start x
							  (int)(0 * rate),					//start y
							  (int)(320 * rate),			 		//end x
							  (int)(240 * rate), 					//end y
							  1);									// 1:red
		}


		/// <summary>
		/// VMDエリアを設定する
		/// </summary>
		/// <param name="activeX"></param>
		/// <param name="areaNo">エリアNO</param>
		/// <param name="coordinatesNo">範囲</param>
		/// <param name="rate"></param>
		public void SetVmdArea(IVideoActiveX activeX, int areaNo, int[] coordinatesNo, double rate = 1d)
		{
			APLog.Print("Nd400", APLog.LogLevel.Info, "VmdSearchComponent.SetVmdArea()");

			if (activeX == null) throw new ArgumentNullException("activeX");
			if (coordinatesNo == null) throw new ArgumentNullException("coordinatesNo");

			AxWebMedia vButton = (AxWebMedia)activeX.AxHost;
			// In searchMode 1 both Y values are shifted down by 30*rate, the same -30*rate value
			// GetVmdArea maps to 0. The caller's array is changed in place, e.g. at rate 1 a Y of
			// 10 becomes 40 inside coordinatesNo itself.
			if (searchMode == 1)
			{
				coordinatesNo[1] += (int)(30 * rate);
				coordinatesNo[3] += (int)(30 * rate);
			}
			// Indexes are X start, Y start, X end, Y end, in the same order SetVmdAllArea uses.
			vButton.SetVMDArea(areaNo,
							  coordinatesNo[0],
							  coordinatesNo[1],
							  coordinatesNo[2],
							  coordinatesNo[3],
							  1);									// 1:red
		}

		/// <summary>
		/// VMDエリアを取得する
		/// </summary>
		/// <param name="activeX"></param>
		/// <param name="areaNo">エリアNO</param>
		/// <param name="rate"></param>
		/// <param name="maskInterval"></param>
		/// <returns>範囲</returns>
		public int[] GetVmdArea(IVideoActiveX activeX, int areaNo, int maskInterval, double rate = 1d)
		{
			APLog.Print("Nd400", APLog.LogLevel.Info, "VmdSearchComponent.GetVmdArea()");

			if (activeX == null) throw new ArgumentNullException("activeX");

			AxWebMedia vButton = (AxWebMedia)activeX.AxHost;
			int[] coordinatesNo = new int[4];

			// Coordinate index i of the area is read for i = 0 to 3, in the order SetVmdArea
			// writes them.
			coordinatesNo[0] = vButton.GetVMDArea(areaNo, 0 );
			coordinatesNo[1] = vButton.GetVMDArea(areaNo, 1 );
			coordinatesNo[2] = vButton.GetVMDArea(areaNo, 2 );
			coordinatesNo[3] = vButton.GetVMDArea(areaNo, 3 );
			// Kept for the next Execute, where it becomes search argument [4].
			this.VMDmaskInterval = maskInterval;
			// The mode comes from the decoded image shape. 9*W == 16*H gives mode 1 (320x180: 2880
			// == 2880), equal sides give mode 2, and anything else gives 0, such as 320x240 (2880
			// vs 3840).
			if ((9 * vButton.ImageDecodeWidth) == (16 * vButton.ImageDecodeHeight))
			{
				searchMode = 1;
				// Only a Y exactly equal to -30*rate, compared as a double, is reported as 0; with
				// rate 1.5 only -45 matches.
				if (coordinatesNo[1] == -30 * rate)  coordinatesNo[1] = 0;
				if (coordinatesNo[3] == -30 * rate)  coordinatesNo[3] = 0;
			}
			else if (vButton.ImageDecodeWidth == vButton.ImageDecodeHeight)
			{
				searchMode = 2;
				// In mode 2 the X values get the same treatment with -40*rate.
				if (coordinatesNo[0] == -40 * rate) coordinatesNo[0] = 0;
				if (coordinatesNo[2] == -40 * rate) coordinatesNo[2] = 0;
			}
			else
			{
				searchMode = 0;
			}
			return coordinatesNo;
		}


		/// <summary>
		/// レコーダをログオフする
		/// </summary>
		public void RecorderLogOff()
		{
		}


		//------------------- メソット ----------------------------------------
		/// <summary>
		/// 時刻サーチを行う
		/// </summary>
		/// <param name="cameraCh"></param>
		/// <param name="frameDate"></param>
		/// <returns>サーチ結果</returns>
		private bool SendCgiGoToDate(short cameraCh, string frameDate)
		{
			PlayCgiRet playRet;
			HttpConnection httpConnect;
			string ch;	//映像データを取り出すカメラチャンネルNO（64カメラ分の文字列）データフォーマット：000000000000000000000000000000000000000000000000000000000000000
			bool cgiRet;

			// Uses its own new connection rather than the shared httpConn that the search cycles
			// use.
			httpConnect = new HttpConnection(
					_equipment.HostName,
					_equipment.HttpPort,
					_equipment.ProxyName,
					_equipment.ProxyPort,
					_equipment.ProxySetting,
					_equipment.SslFlag,
					false
					);
			// Builds a 64-character channel mask with a single '1'. Inserting at cameraCh-1 and
			// then removing the character at cameraCh replaces one zero, so channel 3 gives "001"
			// followed by 61 zeros. A cameraCh outside 1..64 throws ArgumentOutOfRangeException.
			ch = "0000000000000000000000000000000000000000000000000000000000000000";
			ch = ch.Insert(cameraCh - 1, "1");
			ch = ch.Remove(cameraCh, 1);
			try
			{
				//VMD検索開始を ND400へ送信
				playRet = (PlayCgiRet)CgiSender.Instance.CallCgi(httpConnect,
													 "ND400_VmdSendMask_Cgi",
													 new string[] {
						_equipment.Uid,			//UID：ND400のUID
						ch,						//映像データを出力するカメラチャンネル
						frameDate,		//開始フレーム日時從
						CgiSender.GetRandomValue//ランダム文字列
					});

				// The mask CGI must succeed before the go-to-date CGI is sent.
				if ( playRet.CgiRet == false ) 
				{
					return cgiRet = false;
				}

				playRet = (PlayCgiRet)CgiSender.Instance.CallCgi(httpConnect,
													 "ND400_VmdGoToDateCmd_Cgi",
													 new string[] {
						_equipment.Uid,			//UID：ND400のUID
						frameDate,		//開始フレーム日時從
						"0",					//PLAY/STOP制御：0：STOP開始　PLAYは0以外 
						CgiSender.GetRandomValue//ランダム文字列
					});

				// A PlayMode of 0 fails the call even when CgiRet is true; otherwise CgiRet
				// decides the result.
				if (playRet.PlayMode == 0)
				{
					return cgiRet = false;
				}
				cgiRet = playRet.CgiRet;
			}
			catch (System.Net.WebException ex)
			{
				// Only WebException is turned into false here. Any other exception leaves this
				// method, and GetImageData's finally block still logs off.
				APLog.Print("Nd400", APLog.LogLevel.Error, "VmdSearchComponent ex=" + ex.Message);

				return false;
			}
			return cgiRet;
		}


		/// <summary>
		/// AxHostの設定を行う
		/// </summary>
		/// <param name="activeX"></param>
		/// <param name="rate"></param>
		/// <returns></returns>
		private AxWebMedia SetActiveXProperty(IVideoActiveX activeX, double rate)
		{
			AxWebMedia axWebMedia = (AxWebMedia)activeX.AxHost;
			// The camera's compress type picks the control's media type; any other type throws
			// ArgumentException before the remaining properties are set.
			switch (_equipment.ImageFormat[activeX.CameraId])
			{
				case (int)CompressType.JPEG:
					axWebMedia.ImageFormat = (short)MediaType.JPEG_MEDIA;
					break;
				case (int)CompressType.MPEG4:
					axWebMedia.ImageFormat = (short)MediaType.MPEG4_MEDIA;
					break;
				case (int)CompressType.H264:
					axWebMedia.ImageFormat = (short)MediaType.H264_MEDIA;
					break;
				default:
					throw new ArgumentException("CompressType");
			}

			axWebMedia.RateEstimateMode = (short)RateEstimateModeType.AUTO_RATE_ESTIMATE;	//frame gap mode:FRAME_GAP_EACH  FRAME_GAP_EVERY
			axWebMedia.HttpPort = _equipment.HttpPort;
			axWebMedia.AudioMode = (short)AudioModeType.AUDIO_MODE_OFF;	//mute off
			// Proxy name and port are set only when a proxy is configured.
			if (_equipment.ProxySetting == false)
			{
				axWebMedia.AccessType =  (short)AccessType.DIRECT_ACCESS;
			}
			else
			{
				axWebMedia.AccessType = (short)AccessType.PROXY_ACCESS;
				axWebMedia.ProxyName = _equipment.ConvertedProxyName;
				axWebMedia.ProxyPort = _equipment.ProxyPort;
			}
			axWebMedia.RetryCount = 0;
			axWebMedia.TransMethod = (short)TransMethodType.RTP_PROTOCOL;
			axWebMedia.ShowMode = (short)ShowModeType.IMAGE_FRAME_DRAW_ENABLE;//show flame image restricted Mode:IMAGE_FRAME_DRAW_ENABLE  IMAGE_BUFF_DRAW_DISP_ENABLE
			axWebMedia.FastPlay = 1.0;
			axWebMedia.MaxViewRate = (short)HighViewMode.NORMAL_VIEW;	//Middle/High allowed:	NORMAL_VIEW   HIGH_VIEW_ALL	
			axWebMedia.MPEG4DecMode = (short)MPEG4DecModeType.MPEG4_MODE_PLAYBACK;
			axWebMedia.MPEG4ViewMode = (short)MPEG4ViewModeType.MPEG_VIEW_NORMAL;
			axWebMedia.RecordGapTime = 10000; //camera setting   2014.9.12
			axWebMedia.UseRecordGapEvent = 1; //event mode
			axWebMedia.EleZoom = (short)EleZoomType.DEFAUT_ZOOM;
			// The decode size and the VMD scale below are both 320 by 240 times rate, truncated,
			// the same size SetVmdAllArea gives its full-frame area.
			axWebMedia.MPEG4DecWidth = (int)(320 * rate);	//greaterMax:  MPEG4 decode WIDTH  16:9->320:180 1:1-> 320：240 4:3->320:240 MAX320:240
			axWebMedia.MPEG4DecHeight = (int)(240 * rate);	//MPEG4 decode HEIGHT
			// The JPEG, MPEG4 and H264 pull URLs are built identically from host, UID and channel
			// number.
			axWebMedia.JPEGPullUrl = string.Format(null,
												   "http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}",
												   _equipment.ConvertedHostName,
												   _equipment.Uid,
												   activeX.ChannelNo
												);
			axWebMedia.MPEG4PullUrl = string.Format(null,
												   "http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}",
												   _equipment.ConvertedHostName,
												   _equipment.Uid,
												   activeX.ChannelNo
												);
			axWebMedia.H264PullUrl = string.Format(null,
												   "http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}",
												   _equipment.ConvertedHostName,
												   _equipment.Uid,
												   activeX.ChannelNo
												);
			axWebMedia.RecorderType = (short)RecorderType.ND400;
			axWebMedia.VmdEnable = (short)VmdEnableType.ENABLE;		//VMD mode enable
			axWebMedia.SetVMDScaleMAX((short)MsecScaleType.MSEC_SCALE_500MS_TYPE,
									  0,
									  (int)(320 * rate),	//greater Max WIDTH	16:9->320 1:1-> 320  4:3->320	max:320
									  (int)(240 * rate));	//greater Max HEIGHT 16:9->180 1:1-> 240  4:3->240	max:240
			axWebMedia.SetVMDScaleNum(0, 0);

			// Areas 0 to 3 all get the same red pattern; these are the four areas SetVmdAllArea
			// clears.
			axWebMedia.SetVMDAreaPattern(0, (short)VMDColorType.VMD_COLOR_RED, 0, 0);
			axWebMedia.SetVMDAreaPattern(1, (short)VMDColorType.VMD_COLOR_RED, 0, 0);
			axWebMedia.SetVMDAreaPattern(2, (short)VMDColorType.VMD_COLOR_RED, 0, 0);
			axWebMedia.SetVMDAreaPattern(3, (short)VMDColorType.VMD_COLOR_RED, 0, 0);

			return axWebMedia;
		}

		/// <summary>
		/// 指定した機器内にカメラIDがあるか確認
		/// </summary>
		/// <param name="searchTargetInfo">検索対象</param>
		private void CheckTargetId(SearchTargetEquipmentInfo searchTargetInfo)
		{
			int targetEquipmentId = searchTargetInfo.EquipmentId;
			// Checks go from equipment to cameras, and each failure throws ArgumentException named
			// searchTargetList. The failures are an unknown equipment, an empty camera list, or
			// the first camera ID not found for that equipment.
			if (EquipmentManager.Instance.Equipments.ContainsKey(targetEquipmentId))
			{
				if (searchTargetInfo.TargetCameraIdList.Count > 0)
				{
					foreach (int targetCameraId in searchTargetInfo.TargetCameraIdList)
					{
						if (EquipmentManager.GetCameraKeyFromId(targetEquipmentId, targetCameraId) == null)
						{
							throw new ArgumentException(
								string.Format("Camera ID({0}) is not registration in ASM200 Database(T_MCAMERA).",
								targetCameraId
								),
								"searchTargetList"
								);
						}
					}
				}
				else
				{
					throw new ArgumentException(
						string.Format("Equipment (ID:{0}) is not stored to Camera ID.",
						targetEquipmentId
						),
						"searchTargetList"
						);
				}
			}
			else
			{
				throw new ArgumentException(
					string.Format("Equipment ID({0}) is not registration in ASM200 Database(T_MEQUIPMENT).",
					targetEquipmentId
					),
					"searchTargetList"
					);
			}
		}

		/// <summary>
		/// CGI通信を行い、検索結果を取得します。
		/// </summary>
		/// <param name="cgiId">CGIの識別名(CGI_ID_REQUEST, CGI_ID_POLLING)</param>
		/// <param name="cgiArgs">CGI引数</param>
		/// <param name="searchRet">
		/// CGI通信結果出力先
		/// <para>ステータスコードOK、かつCGI取得結果にエラーがない時のみ格納されます。</para>
		/// </param>
		private void SendCgi(string cgiId, string[] cgiArgs, out SearchCgiRet searchRet)
		{
			searchRet = null;
			// The last argument slot is always overwritten with a fresh random value, so callers
			// leave it null.
			cgiArgs[(cgiArgs.Length) - 1] = CgiSender.GetRandomValue;

			try
			{
				// Any exception from CallCgi or from the cast that is neither WebException nor
				// InvalidOperationException goes to ExceptionManager.
				searchRet = (SearchCgiRet)(CgiSender.Instance.CallCgi(this.httpConn,
					cgiId,
					10f,
					cgiArgs
					));

				// A non-OK HTTP status or a failed analysis sets Error before throwing, so
				// cscSearching_CycleEnd sees Error and goes straight to closing.
				if ((searchRet.ResultStatus != HttpStatusCode.OK) || (!searchRet.AnalyzeSucceed))
				{
					this.outerStatus = SearchProcessStatus.Error;
					throw new InvalidOperationException("CGI result analyze error.");
				}
			}
			catch (WebException ex)
			{
				// Network failures also set Error before they are rethrown.
				this.outerStatus = SearchProcessStatus.Error;
				throw ex;
			}
			catch (InvalidOperationException ex)
			{
				throw ex;
			}
			catch (Exception ex)
			{
				ExceptionManager.Instance.ThrowException(ex);
			}
		}

		/// <summary>
		/// 結果（ページ）を取得し、画像結果リストに追加する
		/// </summary>
		/// <param name="searchRet">CGI結果</param>
		/// <param name="resultItems">取得した結果</param>
		private SearchProcessStatus GetPage(SearchCgiRet searchRet, out SearchResultCollection resultItems)
		{
			// The recorder's total is stored first; a total of -1 turns off the total checks
			// below.
			this._searchMatchCount = searchRet.MaxItemNo;

			resultItems = new SearchResultCollection();

			foreach (SearchResultItem item in searchRet.ResultItems)
			{
				// Each item is checked against the caps before it is added: 200 collected results,
				// then MaxSearchNum, then the recorder's total. The first cap reached ends the
				// page without adding that item.
				if (_resultItemRecordNoList.Count >= MAX_VMD_NUM)	//200件以上探したら強制終了
				{
					APLog.Print("Nd400", APLog.LogLevel.Info, "VmdSearchComponent.GetPage() 検索打ち切り(VMD200件)");

					return SearchProcessStatus.AbortBySearch;
				}
				if (_maxSearchNum != SearchNumberUnlimited)
				{
					if (_resultItemRecordNoList.Count >= _maxSearchNum)
					{
						APLog.Print("Nd400", APLog.LogLevel.Info, "VmdSearchComponent.GetPage() 検索打ち切り");

						return SearchProcessStatus.AbortBySearch;
					}
				}

				// Example: with a total of 20 and 16 items per page, the first page adds 16 and
				// returns Searching. The next page adds 4 and returns Succeed at the check after
				// the add.
				if (searchRet.MaxItemNo != -1)
				{
					if (_resultItemRecordNoList.Count >= searchRet.MaxItemNo)
					{
						APLog.Print("Nd400", APLog.LogLevel.Info, "VmdSearchComponent.GetPage() 検索完了");

						this._searchMatchCount = _resultItemRecordNoList.Count;

						return SearchProcessStatus.Succeed;
					}
				}
				// A record time already collected ends listing as Succeed, with the match count
				// set to the number collected rather than the recorder's total.
				if (_resultItemRecordNoList.Contains(item.RecordDateTime.LocalTime))
				{
					APLog.Print("Nd400", APLog.LogLevel.Info, "VmdSearchComponent.GetPage() 重複エラー time=" + item.RecordDateTime.LocalTime.ToString());

					this._searchMatchCount = _resultItemRecordNoList.Count;

					return SearchProcessStatus.Succeed;
				}
				
				// Each result is stamped with this recorder's equipment ID and the camera mapped
				// from its channel before it is handed out.
				item.EquipmentId = _equipment.EquipmentId; ;
				item.CameraId = EquipmentManager.GetCameraKeyFromChannel(_equipment.EquipmentId, item.ChannelId).CameraId;

				resultItems.Add(item);
				_resultItemRecordNoList.Add(item.RecordDateTime.LocalTime);

				if (searchRet.MaxItemNo != -1)
				{
					if (_resultItemRecordNoList.Count >= searchRet.MaxItemNo)
					{
						APLog.Print("Nd400", APLog.LogLevel.Info, "VmdSearchComponent.GetPage() 検索完了2");

						this._searchMatchCount = _resultItemRecordNoList.Count;

						return SearchProcessStatus.Succeed;
					}
				}
			}

			// Every item on the page was added with no cap reached, so the caller requests the
			// next page.
			APLog.Print("Nd400", APLog.LogLevel.Info, "VmdSearchComponent.GetPage() 検索中");
			return SearchProcessStatus.Searching;
		}

		/// <summary>
		/// 変化率による検知が有効かどうかを判断します
		/// </summary>
		/// <param name="coordinates"></param>
		/// <returns></returns>
		private int JudgedVmdArea( int[] coordinates)
		{
			int Area = (int)VMDAreaEnableType.VMD_AREA_DISABLE;
			// An all-zero area is sent as disabled. Any nonzero coordinate, e.g. {0,0,0,5},
			// enables it. Unused area slots stay zero arrays, so they are sent disabled.
			if (coordinates[0] == 0 && coordinates[1] == 0 && coordinates[2] == 0 && coordinates[3] == 0) Area = (int)VMDAreaEnableType.VMD_AREA_DISABLE;
			else Area = (int)VMDAreaEnableType.VMD_AREA_ENABLE;
			return Area;
		}
		//---------------------------------------------------------
		//ここから非同期処理用パート
		//---------------------------------------------------------

		/// <summary>
		/// 検索状態を通知します
		/// </summary>
		private void OnProgress()
		{
			// Progress with no new results sends an empty collection, never null.
			SearchResultCollection dataList = new SearchResultCollection();
			OnProgress(dataList);
		}

		/// <summary>
		/// 検索状態を通知します
		/// </summary>
		/// <param name="resultDataList">中間結果リスト</param>
		private void OnProgress(SearchResultCollection resultDataList)
		{
			if (this.SearchProgress != null)
			{
				// _searchMatchCount is -1 from the search start until GetPage stores the
				// recorder's total.
				SearchProgressEventArgs e = new SearchProgressEventArgs(this.targetEquipment, outerStatus, resultDataList, this._searchMatchCount);
				this.SearchProgress(this, e);
			}
		}

		/// <summary>
		/// 検索完了を通知します。
		/// </summary>
		private void OnComplete()
		{
			if (this.SearchComplete != null)
			{
				// Reports the match count, the number actually collected and the final status;
				// when a cap or a repeat ends listing early, the two counts can differ.
				SearchCompleteEventArgs e = new SearchCompleteEventArgs(this.targetEquipment, _searchMatchCount, _resultItemRecordNoList.Count, outerStatus);
				this.SearchComplete(this, e);
			}
		}

		//---------------------------------------------------------
		//ここから各ステートのイベントハンドラです。
		//---------------------------------------------------------

		#region 検索

		/// <summary>
		/// 検索処理開始の通知イベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cscSearching_CycleStart(object sender, EventArgs e)
		{
			// Resets per-search state; recorderUid and isSelfLogon are set by the first searching
			// state instead.
			this.outerStatus = SearchProcessStatus.Requesting;
			this._searchMatchCount = -1;
			this._resultItemRecordNoList.Clear();
			getPage = "CURRENT";
		}

		/// <summary>
		/// 検索用のコネクション準備のステートレースイベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void csSearchingPreSearch_StateRise(object sender, StateRiseEventArgs e)
		{
			// With no UID, the recorder is logged on here and marked as a self logon, so closing
			// logs it off. An existing UID is reused and left logged on.
			if (string.IsNullOrEmpty(this._equipment.Uid))
			{
				if (this._equipment.RetryContinueRecorderLogOn() == LogOnResult.Succeed)
				{
					this.isSelfLogon = true;
					this.recorderUid = this._equipment.Uid;
					e.NextState = StateChangeType.SameState;
				}
				else
				{
					// On logon failure recorderUid is emptied, so closing skips the clear CGI. The
					// Error status also sends cscSearching_CycleEnd straight to closing.
					this.isSelfLogon = false;
					this.recorderUid = "";
					this.outerStatus = SearchProcessStatus.Error;
					e.Exit = true;
				}
			}
			else
			{
				this.isSelfLogon = false;
				this.recorderUid = this._equipment.Uid;
				e.NextState = StateChangeType.SameState;
			}
		}

		/// <summary>
		/// 検索開始処理を要求するステートレースイベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void csSearchingRequestSearch_StateRise(object sender, StateRiseEventArgs e)
		{
			// Times are sent as local yyMMddHHmmss in the invariant culture, 12 characters each.
			string startDateTime = this.condition.StartTime.LocalTime.ToString(DATE_TIME_PARAM_FORMAT, CultureInfo.InvariantCulture);
			string endDateTime = this.condition.EndTime.LocalTime.ToString(DATE_TIME_PARAM_FORMAT, CultureInfo.InvariantCulture);
			// All 64 channels start as '0', and each target camera's channel n sets index n-1,
			// e.g. channels 1 and 3 give "101" followed by 61 zeros. A channel outside 1..64
			// throws.
			StringBuilder cameraList = new StringBuilder(new string(CHANNEL_DISABLE, NUM_OF_CHANNEL));
			{
				foreach (int cameraId in this.targetEquipment.TargetCameraIdList)
				{
					short camchNo = EquipmentManager.GetCameraKeyFromId(this.targetEquipment.EquipmentId, cameraId).ChannelNo;
					cameraList[camchNo - 1] = CHANNEL_ENABLE;
				}
			}

			int[] coordinates1 = new int[4];
			int[] coordinates2 = new int[4];
			int[] coordinates3 = new int[4];
			int[] coordinates4 = new int[4];
			{
				int count = 0;
				// Only the first four coordinate arrays are used and further ones are ignored;
				// missing ones stay zero and are sent disabled.
				foreach (int[] i in this.condition.VmdCoordinates)
				{
					switch (count)
					{
						case 0:
							coordinates1 = i;
							break;
						case 1:
							coordinates2 = i;
							break;
						case 2:
							coordinates3 = i;
							break;
						case 3:
							coordinates4 = i;
							break;
						default:
							break;
					}
					count++;
				}
			}

			// Each area sends its enable flag, then Y start, X start, Y end and X end, that is
			// indexes 1, 0, 3 and 2 of the X-first arrays. The trailing null slot is filled by
			// SendCgi.
			string[] cgiArgs = new string[] {
				this.recorderUid,		// [0] UID
				startDateTime,		// [1] 開始日時 YYMMDDHHMMSS
				endDateTime,		// [2] 終了日時 YYMMDDHHMMSS
				cameraList.ToString(),		// [3] 検索対象カメラ番号
				VMDmaskInterval.ToString(),		// [4] 最低変化間隔
				JudgedVmdArea(coordinates1).ToString(),	//[5] VMD 有効無効フラグ
				coordinates1[ 1 ].ToString(),	//[6] 検出領域 Y軸、左上(+1が最大値）
				coordinates1[ 0 ].ToString(),	//[7] 検出領域 X軸、左上(+1が最大値）
				coordinates1[ 3 ].ToString(),	//[8] 検出領域 Y軸、右下(+1が最大値）
				coordinates1[ 2 ].ToString(),	//[9] 検出領域 X軸、右下(+1が最大値）
				JudgedVmdArea(coordinates2).ToString(),	//[10] VMD 有効無効フラグ
				coordinates2[ 1 ].ToString(),
				coordinates2[ 0 ].ToString(),
				coordinates2[ 3 ].ToString(),
				coordinates2[ 2 ].ToString(),
				JudgedVmdArea(coordinates3).ToString(),	//[15] VMD 有効無効フラグ
				coordinates3[ 1 ].ToString(),	//[16] 検出領域 Y軸、左上(+1が最大値）
				coordinates3[ 0 ].ToString(),	//[17] 検出領域 X軸、左上(+1が最大値）
				coordinates3[ 3 ].ToString(),	//[18] 検出領域 Y軸、右下(+1が最大値）
				coordinates3[ 2 ].ToString(),	//[19] 検出領域 X軸、右下(+1が最大値）
				JudgedVmdArea(coordinates4).ToString(),	//[20] VMD 有効無効フラグ
				coordinates4[ 1 ].ToString(),	//[21] 検出領域 Y軸、左上(+1が最大値）
				coordinates4[ 0 ].ToString(),	//[22] 検出領域 X軸、左上(+1が最大値）
				coordinates4[ 3 ].ToString(),	//[23] 検出領域 Y軸、右下(+1が最大値）
				coordinates4[ 2 ].ToString(),	//[24] 検出領域 X軸、右下(+1が最大値）
				null					//[25] ランダム文字列
			};

			SearchCgiRet cgiRet;
			// Only the 16:9 mode uses its own CGI; 1:1 and 4:3 share CGI_ID_SEARCH with the same
			// arguments.
			if (this.searchMode == (int)SearchModeType.VMD_SEARCH_MODE_16_9)
			{
				SendCgi(CGI_ID_SEARCH_16_9, cgiArgs, out cgiRet);
			}
			else if (this.searchMode == (int)SearchModeType.VMD_SEARCH_MODE_1_1)
			{
				SendCgi(CGI_ID_SEARCH, cgiArgs, out cgiRet);		//1:1
			}
			else
			{
				SendCgi(CGI_ID_SEARCH, cgiArgs, out cgiRet);		//4:3
			}
			if (cgiRet.RequestCompleted == 0)
			{
				e.Exit = true;
			}
			else
			{
				e.NextState = StateChangeType.SameState;
			}

			OnProgress();
		}

		/// <summary>
		/// 検索開始要求結果取得を指示を要求を所要するステートレースイベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void csSearchingWaitRequestSearchComplete_StateRise(object sender, StateRiseEventArgs e)
		{
			// The completion poll sends only the UID and the random-value slot.
			string[] cgiArgs = new string[] { this.recorderUid, null };

			SearchCgiRet cgiRet;
			SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out cgiRet);

			if (cgiRet.RequestCompleted == 0)
			{
				e.Exit = true;
			}
			else
			{
				e.NextState = StateChangeType.BackState;
			}

			OnProgress();
		}
		
        /// <summary>
        /// 検索処理途中中止＆終了の通知イベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"> e.CycleResultで以下の判断ができます。
        /// CycleResult.Cancel:途中中止した
        /// CycleResult.Error:何らかのエラーの発生
        /// CycleResult.Normal:正常終了</param>
		private void cscSearching_CycleEnd(object sender, CycleEndEventArgs e)
		{
			// When a CGI error has already set Error, listing is skipped and closing starts at
			// once, so a search started on the recorder is cleared.
			if (this.outerStatus != SearchProcessStatus.Error)
			{
				// Only a normal searching end goes on to listing; cancel and error both go to
				// closing, so the search on the recorder is cleared.
				switch (e.CycleResult)
				{
					case CycleResult.Normal:
						this.outerStatus = SearchProcessStatus.Searching;
						this.cscListing.Start();
						break;
					case CycleResult.Cancel:
						this.outerStatus = SearchProcessStatus.Canceling;
						this.cscClosing.Start();
						break;
					case CycleResult.Error:
						this.outerStatus = SearchProcessStatus.Error;
						this.cscClosing.Start();
						break;
					default:
						break;
				}
			}
			else
			{
				this.cscClosing.Start();
			}
		}

		#endregion

		#region リスト取得

		/// <summary>
		/// リスト取得処理を要求するステートレースイベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void csListingRequestPage_StateRise(object sender, StateRiseEventArgs e)
		{
			// Arguments are the UID, the page selector and a null slot for the random value.
			string[] cgiArgs = new string[] {
				this.recorderUid,
				getPage,
				null
			};
			SearchCgiRet cgiRet;
			SendCgi(CGI_ID_LIST_REQUET, cgiArgs, out cgiRet);
			// Switches to LIST_NEXT_PAGE after the first request, so every later page request of
			// this search sends it.
			getPage = LIST_NEXT_PAGE;

			e.NextState = StateChangeType.SameState;

			OnProgress();
		}

		/// <summary>
		/// リスト取得要求結果取得の指示を要求を所要するステートレースイベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void csListingWaitRequestPage_StateRise(object sender, StateRiseEventArgs e)
		{
			string[] cgiArgs = new string[] { this.recorderUid, null };

			SearchCgiRet cgiRet;
			// This poll uses the search-polling CGI. Unlike the searching cycle, a
			// RequestCompleted of 0 here chooses SameState rather than Exit.
			SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out cgiRet);

			if (cgiRet.RequestCompleted == 0)
			{
				e.NextState = StateChangeType.SameState;
			}
			else
			{
				e.NextState = StateChangeType.BackState;
			}

			OnProgress();
		}

		/// <summary>
		/// リスト取得要求結果取得を指示を要求を所要するステートレースイベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void csListingWaitReqiuestPageComplete_StateRise(object sender, StateRiseEventArgs e)
		{
			string[] cgiArgs = new string[] { this.recorderUid, null };

			SearchCgiRet cgiRet;
			SendCgi(CGI_ID_LIST_POLLING, cgiArgs, out cgiRet);

			// Only a RequestCompleted of 0 is acted on; otherwise e is left as it arrived and no
			// progress is raised.
			if (cgiRet.RequestCompleted == 0)
			{
				// A total of 0 means no hits, so the cycle ends with Succeed without calling
				// GetPage. A nonzero total with an empty page picks BackState.
				if (cgiRet.MaxItemNo != 0)
				{
					if (cgiRet.ResultItems.Count > 0)
					{
						SearchResultCollection resultList;
						outerStatus = GetPage(cgiRet, out resultList);

						// Searching jumps back by name to the page request for the next page,
						// while Succeed or AbortBySearch exits. The page's results are reported in
						// either case.
						if (outerStatus == SearchProcessStatus.Searching)
						{
							e.NextState = StateChangeType.JumpState;
							e.JumpStateName = CS_LISTING_REQUEST_PAGE;
						}
						else
						{
							e.Exit = true;
						}

						OnProgress(resultList);
					}
					else
					{
						e.NextState = StateChangeType.BackState;
						OnProgress();
					}
				}
				else
				{
					outerStatus = SearchProcessStatus.Succeed;
					e.Exit = true;
					OnProgress();
				}
			}
		}

		/// <summary>
		/// リスト取得処理完了の通知イベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e">e.CycleResultで以下の判断ができます。
		/// <br/>CycleResult.Cancel:途中中止した
		/// <br/>CycleResult.Error:何らかのエラーの発生
		/// <br/>CycleResult.Normal:正常終了</param>
		private void cscListing_CycleEnd(object sender, CycleEndEventArgs e)
		{
			// A normal end keeps the status that GetPage or the no-hit branch left, such as
			// Succeed or AbortBySearch.
			switch (e.CycleResult)
			{
				case CycleResult.Cancel:
					this.outerStatus = SearchProcessStatus.Canceling;
					break;
				case CycleResult.Error:
					this.outerStatus = SearchProcessStatus.Error;
					break;
				case CycleResult.Normal:
					break;
				default:
					break;
			}
			// Closing starts after every listing end, normal ones included, so the recorder's
			// search is cleared whenever a UID is held.
			this.cscClosing.Start();
		}

		#endregion

		#region 終了処理

		/// <summary>
		/// 終了処理開始を要求を要求を所要するステートレースイベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void csClosingRequestClear_StateRise(object sender, StateRiseEventArgs e)
		{
			// No UID means logon failed in the first searching state, so there is no search to
			// clear and the cycle exits at once.
			if (string.IsNullOrEmpty(this.recorderUid) == false)
			{
				string[] cgiArgs = new string[] { this.recorderUid, null };

				SearchCgiRet cgiRet;
				SendCgi(CGI_ID_SEARCH_CLEAR, cgiArgs, out cgiRet);

				if (cgiRet.RequestCompleted == 0)
				{
					e.Exit = true;
				}
				else
				{
					e.NextState = StateChangeType.SameState;
				}

				OnProgress();
			}
			else
			{
				e.Exit = true;
			}
		}

		/// <summary>
		/// 終了処理要求完了指示を要求するステートレースイベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void csClosingWaitRequestClearComplete_StateRise(object sender, StateRiseEventArgs e)
		{
			string[] cgiArgs = new string[] { this.recorderUid, null };

			SearchCgiRet cgiRet;
			SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out cgiRet);

			if (cgiRet.RequestCompleted == 0)
			{
				e.Exit = true;
			}
			else
			{
				e.NextState = StateChangeType.BackState;
			}

			OnProgress();
		}

		/// <summary>
		/// 終了処理要求完了の通知イベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e">e.CycleResultで以下の判断ができます。
		/// <br/>CycleResult.Cancel:途中中止した
		/// <br/>CycleResult.Error:何らかのエラーの発生
		/// <br/>CycleResult.Normal:正常終了</param>
		private void cscClosing_CycleEnd(object sender, CycleEndEventArgs e)
		{
			// A cancel reaches here as Canceling and is reported as AbortByRequest.
			if (this.outerStatus == SearchProcessStatus.Canceling)
			{
				this.outerStatus = SearchProcessStatus.AbortByRequest;
			}

			// Logs off only a logon this search made, and only if the recorder still holds that
			// same UID, so a session replaced in the meantime is left alone.
			if (this.isSelfLogon == true)
			{
				if (this._equipment.Uid == this.recorderUid)
				{
					this._equipment.RecorderLogOff(NetworkErrorStatus.None);
				}

				this.recorderUid = "";
				isSelfLogon = false;
			}

			// Raised at the end of closing, the last step of the chain, with whatever status the
			// cycles left.
			OnComplete();
		}

		#endregion



	}
}
