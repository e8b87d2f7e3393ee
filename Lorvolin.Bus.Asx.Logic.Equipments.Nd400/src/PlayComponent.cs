/*
 * Controls recorded-video playback on one recorder for a group of video controls that show its
 * camera channels. Each public request packs its command into a PlayInfo and passes it to one of
 * two paths: InitializeDecideOperation, which logs on to the recorder before sending, or
 * DecideOperation, which goes ahead only when a Uid already exists. Both paths pause the controls,
 * read their current frame dates and send a CGI request; AxStatusDecide then reconfigures and
 * restarts the controls according to the play mode the recorder reports back. Most requests have
 * two overloads: one shares logon and logoff with other processes through a shared-memory table
 * guarded by a Mutex, the other calls the recorder component's logon and logoff directly. Frame
 * dates from all channels are reduced to the earliest or the latest, depending on playback
 * direction, so every channel resumes from one common point. The _clearBuffer field carries the
 * last pause decision from one request into the next AxPause.
 */
using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using LogOnResult = Lorvolin.Bus.Asx.Logic.Equipments.Common.LogOnResult;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>再生系メソッドのクラスです。</summary>
	public class PlayComponent : IPlay, ICommand
	{
		#region プライベート定数

		/// <summary>リターン値【0：成功】</summary>
		private const int			PLAY_RET_OK					= 0;
		/// <summary>リターン値【-1：失敗】</summary>
		private const int			PLAY_RET_NG					= -1;
		/// <summary>フレーム日時のデフォルト値</summary>
		private const string		DEFAULT_TIMEF				= "AS60_UNKNOWN";
		/// <summary>カメラch最大数</summary>
		private const int			MAX_CH						= 64;
		/// <summary>記録モード【0：停止】</summary>
		private const int			REC_MODE_STOP				= 0;
		/// <summary>記録モード【1：再生】</summary>
		private const int			REC_MODE_PLAY				= 1;
		/// <summary>記録モード【2：巻戻し再生】</summary>
		private const int			REC_MODE_BPLAY				= 2;
		/// <summary>記録モード【3：早送り】</summary>
		private const int			REC_MODE_FF					= 3;
		/// <summary>記録モード【4：巻戻し】</summary>
		private const int			REC_MODE_REW				= 4;
		/// <summary>記録モード【5：静止】</summary>
		private const int			REC_MODE_PAUSE				= 5;
        /// <summary>UrlParam【PLAY：再生】</summary>
        private const string		PLAY_CMD_PLAY				= "PLAY";
		/// <summary>UrlParam【BPLAY：巻戻し再生】</summary>
		private const string		PLAY_CMD_BPLAY				= "BPLAY";
		/// <summary>UrlParam【FF：早送り】</summary>
		private const string		PLAY_CMD_FF					= "FF";
		/// <summary>UrlParam【REW：巻戻し】</summary>
		private const string		PLAY_CMD_REW				= "REW";
		/// <summary>UrlParam【NEXTSKIP：次フレームへ】</summary>
		private const string		PLAY_CMD_NEXTSKIP			= "NEXTSKIP";
		/// <summary>UrlParam【PREVSKIP：前フレームへ】</summary>
		private const string		PLAY_CMD_PREVSKIP			= "PREVSKIP";
		/// <summary>UrlParam【NEXTFRAME：次コマ】</summary>
		private const string		PLAY_CMD_NEXTFRAME			= "NEXTFRAME";
		/// <summary>UrlParam【PREVFRAME：前コマ】</summary>
		private const string		PLAY_CMD_PREVFRAME			= "PREVFRAME";
		/// <summary>UrlParam【GOTODATE：指定日時】</summary>
		private const string		PLAY_CMD_GOTODATE			= "GOTODATE";
        /// <summary>UrlParam【GOTOLAST：最新フレーム】</summary>
        private const string		PLAY_CMD_GOTOLAST			= "GOTOLAST";
        /// <summary>UrlParam【PAUSE：一時停止】</summary>
        private const string		PLAY_CMD_PAUSE				= "PAUSE";
        /// <summary>UrlParam【STOP：停止】</summary>
        private const string		PLAY_CMD_STOP				= "STOP";
		/// <summary>UrlParam【JUMP：ジャンプ】</summary>
		private const string		PLAY_CMD_JUMP				= "JUMP";
		/// <summary>UrlParam【BJUMP：逆ジャンプ】</summary>
		private const string		PLAY_CMD_BJUMP				= "BJUMP";
		/// <summary>UrlParam【DIRECT_FF：コマ送り早送り】</summary>
		private const string		PLAY_CMD_DIRECT_FF			= "DIRECT_FF";
		/// <summary>UrlParam【DIRECT_REW：コマ送り巻戻し】</summary>
		private const string		PLAY_CMD_DIRECT_REW			= "DIRECT_REW";

        /// <summary>スムーズ高速再生機能 なめらか早送りON/OFF設定値"OFF"（再生速度選択ウィンドウのレジストリ値）</summary>
        private const int			SMOOTH_FAST_PLAY_MODE_OFF	= 0;
        /// <summary>スムーズ高速再生機能 なめらか早送りON/OFF設定値"ON"（再生速度選択ウィンドウのレジストリ値）</summary>
        private const int			SMOOTH_FAST_PLAY_MODE_ON	= 1;

        /// <summary>UrlParam【なめらかモード ON】</summary>
        private const string		SMOOTH_MODE_ON				= "ON";
		/// <summary>UrlParam【なめらかモード OFF】</summary>
		private const string		SMOOTH_MODE_OFF				= "OFF";
		/// <summary>Sleep間隔 50msec</summary>
		private const int			SLEEP_INTERVAL				= 50;
		/// <summary>PORT【PORT】</summary>
		private const string		PORT_RECORDER				= "PORT";

		/// <summary>CATEGORY_TYPE【Control】</summary>
		private const string		CATEGORY_TYPE_CONTROL		= "control";

		#endregion

		#region プライベート変数

		/// <summary> 録画機器制御部品クラス </summary>
		private	Nd400Component _equipment = null;
		/// <summary> バッファクリアリ可否(制御処理専用) </summary>
		private bool _clearBuffer = false;

		#endregion

		#region コンストラクタ

		/// <summary>コンストラクタ</summary>
		/// <param name="equipment">録画機器制御部品のインスタンス</param>
		/// <exception cref="System.ArgumentNullException">equipmentがNULLの場合は発生</exception>
		public PlayComponent(IEquipment equipment)
		{
			//機器IDがnull（NRECERROR？）
			if (equipment == null) { throw new ArgumentNullException("equipment"); }

			// The cast ties this component to Nd400Component: any other IEquipment implementation
			// passes the null check and then throws InvalidCastException here.
			_equipment = (Nd400Component)equipment;
		}

        #endregion

        #region RecorderLogOff

        /// <summary>
        /// 録画機器記録プロセス用カウント減算/ログオフ処理
        /// </summary>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">Mutex</param>
        private void RecorderLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // On the default path this stays 0, so writing it into the area slot clears this
            // area's claim on the recorder UID.
            long uId = 0;
            // Tells the catch block whether this method still owns the Mutex, so that it releases
            // only what it took.
            bool mutexHeld = false;

            try
            {
                // For the four connection and parameter errors no logoff request is sent, and the
                // area slot is cleared only when other areas share the equipment. Every other
                // status clears the slot and then chooses between a full logoff and one that keeps
                // the UID.
                switch (networkErrorStatus)
                {
                    case NetworkErrorStatus.StreamConnectError:
                    case NetworkErrorStatus.AuthenticationError:
                    case NetworkErrorStatus.ParameterError:
                    case NetworkErrorStatus.StreamRecordGap:
                    {
                        WaitMutex( memMutex );
                        mutexHeld = true;
                        // More than one hit means another area still uses this recorder, and only
                        // then is this area's slot zeroed. When this area is the only user, the
                        // slot keeps its value.
                        if( SharedMemoryComponent.EquipmentIDSearchCount( shareMemName, _equipment.EquipmentId ) > 1 )
                        {
                            uId = 0;
                            SharedMemoryComponent.EquipmentIDProcPartSet( shareMemName, _equipment.EquipmentId, areaNo, uId );
                        }
                        // Cleared before releasing, so that a throw from ReleaseMutex does not
                        // lead the catch block to release a second time.
                        mutexHeld = false;
                        ReleaseMutex( memMutex );
                        break;
                    }
                    default:
                    {
                        // The slot update and the search that follows run under one Mutex hold, so
                        // they see the same table state.
                        WaitMutex( memMutex );
                        mutexHeld = true;
                        // Clears this area's slot first, so the search that follows finds only
                        // UIDs held by other areas.
                        SharedMemoryComponent.EquipmentIDProcPartSet( shareMemName, _equipment.EquipmentId, areaNo, uId );
                        // A positive result means some other area still relies on the same UID.
                        long uId2 = SharedMemoryComponent.EquipmentIDSearch( shareMemName, _equipment.EquipmentId );
                        mutexHeld = false;
                        ReleaseMutex( memMutex );
                        // With no other holder left the session is fully logged off. Otherwise the
                        // variant that keeps the UID is used, so the other holders stay logged on.
                        if( uId2 <= 0 )
                        {
                            _equipment.RecorderLogOff( networkErrorStatus );
                        }
                        else
                        {
                            _equipment.RecorderLogOffNotReleaseUId( networkErrorStatus );
                        }
                        break;
                    }
                }
            }
            catch( Exception ex )
            {
                // A failure is logged, the Mutex is released if it is still held, and the
                // exception is handed to ExceptionManager.
                APLog.Print( "Nd400", APLog.LogLevel.Info,
                         "PlayComponent.RecorderLogOffWithInfoShare() ★Exception ex=" + ex.ToString() );
                if( mutexHeld )
                {
                    ReleaseMutex( memMutex );
                }
                ExceptionManager.Instance.ThrowException( ex );
            }
        }

        /// <summary>
        /// Mutexを取る
        /// </summary>
        /// <param name="mutex">Mutex</param>
        private static bool WaitMutex(Mutex mutex) {
            // Returns the WaitOne result, or false for a null Mutex. Callers in this class ignore
            // the return value and set their own mutexHeld flag instead.
            try {
                if( mutex != null ) {
                    return mutex.WaitOne();
                }
            }
            catch( AbandonedMutexException ex ) {
                // In .NET an AbandonedMutexException from WaitOne still gives the calling thread
                // ownership, so the Mutex is held here even though false is returned after
                // logging.
                APLog.Print("Program.WaitMutex", APLog.LogLevel.Info, ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Mutexを開放する
        /// </summary>
        /// <remarks>「呼び出し側が所有していないオブジェクト上で ReleaseMutex が呼び出されました。」を対策</remarks>
        /// <param name="mutex">Mutex</param>
        private static void ReleaseMutex(Mutex mutex) {
            // A null Mutex is ignored, and only AbandonedMutexException is caught and logged; any
            // other exception from ReleaseMutex reaches the caller.
            try {
                if( mutex != null ) {
                    mutex.ReleaseMutex(); // 開放
                    return;
                }
            }
            catch( AbandonedMutexException ex ) {
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.Info, ex.ToString());
            }
        }

        #endregion

        #region StartPlay(IVideoActiveX ActiveX配列型)

        /// <summary>
        /// 再生要求
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">Tagのエリア番号</param>
        /// <param name="memMutex">Mutex</param>
        /// <param name="sdStream">SDストリーム数</param>
        /// <param name="sdDstType">SD処理の符号化モード</param>
        /// <param name="st2">SDストリーム2感知フラグ</param>
        /// <returns>true: 成功、false: 失敗</returns>
		/// <exception cref="ArgumentNullException">activeXがNULLの場合は発生</exception>
		/// <exception cref="ArgumentException">不正なActiveXが渡された場合は発生</exception>
		public bool StartPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType, bool st2 = false)
		{
			// Starts playback from the current position using the shared-memory logon. The
			// monitor, layout, MOR and quoridor settings of the first control are used for the
			// whole group.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.StartPlay()");

			// Only a null array is rejected; an empty array reaches activeX[0] below and throws
			// IndexOutOfRangeException.
			if (activeX == null) { throw new ArgumentNullException("activeX"); }

			// The play rate comes from the screen count and the recorder's total frame rate.
			// PlayInfo divides it by 100 to build the CGI rate string, so 1500 becomes "15" and
			// any value of 3100 or more becomes "ALL".
			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_PLAY,
                FrameRateCalculation.GetPlayRate(screenNumber, _equipment.AllFrameRate),
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );

			// The initialising path logs on before sending the mask and PLAY requests, since
			// playback may not be running yet.
			return InitializeDecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
		}

		/// <summary>
		/// 再生要求(通常取得ログオフあり)
		/// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
		/// <exception cref="ArgumentNullException">activeXがNULLの場合は発生</exception>
		/// <exception cref="ArgumentException">不正なActiveXが渡された場合は発生</exception>
		public bool StartPlay(IVideoActiveX[] activeX, int screenNumber)
		{
			// Works like the shared-memory overload, but the logon goes straight to the recorder
			// component and no shared-memory slot is read or written.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.StartPlay()");

			if (activeX == null) { throw new ArgumentNullException("activeX"); }

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_PLAY,
                FrameRateCalculation.GetPlayRate(screenNumber, _equipment.AllFrameRate),
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );

            // This InitializeDecideOperation overload also leaves dot-by-dot and the interpolation
            // mode as they are after a successful start.
            return InitializeDecideOperation(activeX, playInfo, screenNumber);
        }

        #endregion

        #region BackPlay(IVideoActiveX ActiveX配列型)

        /// <summary>
        /// 逆送り再生要求(通常取得ログオフあり)
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">TagのエリアNo</param>
        /// <param name="memMutex">Mutex</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true:成功／false:失敗</returns>
        /// <exception cref="ArgumentNullException">activeXがNULLの場合は発生</exception>
        /// <exception cref="ArgumentException">不正なActiveXが渡された場合は発生</exception>
        public bool BackPlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber)
        {
            // Reverse play goes through DecideOperation, so it only reaches the recorder when a
            // Uid from an earlier logon exists; it does not log on itself.
            APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.BackPlay()");

            // The single-argument constructor leaves the CGI rate at "0.01" and the view size,
            // decode mode and screen count at 0. If the reply starts controls that were not
            // playing, that "0.01" is the rate AxStartPlay sends.
            PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_BPLAY );

            // The six-argument DecideOperation passes NetworkErrorStatus.Unknown, so a successful
            // reverse play does not trigger the logoff that only NoError causes.
            return DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
        }

		/// <summary>
		/// 逆送り再生要求
		/// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
		/// <exception cref="ArgumentNullException">activeXがNULLの場合は発生</exception>
		/// <exception cref="ArgumentException">不正なActiveXが渡された場合は発生</exception>
		public bool BackPlay(IVideoActiveX[] activeX, int screenNumber)
		{
			// Same command as the shared-memory overload; the DecideOperation it reaches logs off
			// through RecorderLogOff directly.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.BackPlay()");

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_BPLAY );

			return DecideOperation(activeX, playInfo, screenNumber);
		}

        #endregion

        #region StopPlay(IVideoActiveX ActiveX配列型)

        /// <summary>
        /// 停止要求(通常取得ログオフあり)
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="procNo">ProcName</param>
        /// <param name="memMutex">Mutex</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true:成功／false:失敗</returns>
        /// <exception cref="ArgumentNullException">activeXがNULLの場合は発生</exception>
        /// <exception cref="ArgumentException">不正なActiveXが渡された場合は発生</exception>
        public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex, int screenNumber)
        {
            // The caller's networkErrorStatus is passed on. A stop with NoError releases the
            // recorder session after the STOP request succeeds, and a stop while communication is
            // unknown releases it without sending anything.
            APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.StopPlay()");

            PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_STOP );

            // Here the procNo value is the process number that areaNoToShareMemAreaNo combines
            // with each control's Tag to find that control's shared-memory slot.
            return DecideOperation(activeX, playInfo, networkErrorStatus, shareMemName, procNo, memMutex, screenNumber);
        }

		/// <summary>
		/// 停止要求
		/// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
		/// <exception cref="ArgumentNullException">activeXがNULLの場合は発生</exception>
		/// <exception cref="ArgumentException">不正なActiveXが渡された場合は発生</exception>
		public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, int screenNumber)
		{
			// Without shared memory, the logoff that may follow the stop goes straight to
			// RecorderLogOff.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.StopPlay()");

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_STOP );

			return DecideOperation(activeX, playInfo, networkErrorStatus, screenNumber);
		}

        #endregion

        #region Pause(IVideoActiveX ActiveX配列型)

        /// <summary>
        /// 一時停止要求
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">TagのエリアNo</param>
        /// <param name="memMutex">Mutex</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool Pause(IVideoActiveX[] activeX
		                  , int screenNumber
		                  , SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
		{
			// Pause goes through DecideOperation. The controls are paused locally in AxPause
			// before PAUSE is sent, and a pause reply to this command sets _clearBuffer for the
			// next request.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.Suspend()");

			// The frame rate argument 1 becomes the CGI rate "0.01", that is 1 divided by 100,
			// through GetCgiFrameRate.
			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_PAUSE,
                1,
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );

			// Uses NetworkErrorStatus.Unknown through the wrapper, so no logoff follows a
			// successful pause.
			return DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
		}

		/// <summary>
		/// 一時停止要求
		/// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
		public bool Pause(IVideoActiveX[] activeX
		                  , int screenNumber)
		{
			// Same PAUSE request without shared memory; the session stays open afterwards.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.Suspend()");

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_PAUSE,
                1,
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );

			return DecideOperation(activeX, playInfo, screenNumber);
		}

        #endregion

        #region Early(IVideoActiveX ActiveX配列型)

        /// <summary>
        /// 早送り要求
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">TagのエリアNo</param>
        /// <param name="memMutex">Mutex</param>
        /// <param name="sdStream">SD第1ストリームのストリーム方式</param>
        /// <param name="sdDstType">SD第1ストリームのチャンネル割付方式フラグ</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool FastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex,
                             int sdStream, int sdDstType)
		{
			// Fast forward goes out as the FastCgi request with the smooth mode flag. The recorder
			// answers with a step index that the AxStep setter turns into a speed multiplier, and
			// AxStatusDecide applies it to every control.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.FastPlay()");

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_FF,
                1,
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );

			// Runs through the shared-memory DecideOperation with Unknown status, so the session
			// stays open after success.
			return DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
		}

		/// <summary>
		/// 早送り要求
		/// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="sdStream">SD第1ストリームのストリーム方式</param>
        /// <param name="sdDstType">SD第1ストリームのチャンネル割付方式フラグ</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool FastPlay(IVideoActiveX[] activeX, int screenNumber, int sdStream, int sdDstType)
		{
			// Same fast-forward request without shared memory.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.FastPlay()");

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_FF,
                1,
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );

			return DecideOperation(activeX, playInfo, screenNumber);
		}

        #endregion

        #region BackFastPlay(IVideoActiveX ActiveX配列型)

        /// <summary>
        /// 逆送り早送り要求
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">TagのエリアNo</param>
        /// <param name="memMutex">Mutex</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool BackFastPlay(IVideoActiveX[] activeX
		                         , int screenNumber
		                         , SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
		{
			// Unlike FastPlay, which passes 1, reverse fast play uses the computed play rate. That
			// rate is sent only if the reply leads AxStartPlay to issue the SetRate request for
			// controls that are not playing yet.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.BackFastPlay()");

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_REW,
                FrameRateCalculation.GetPlayRate(screenNumber, _equipment.AllFrameRate),
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );

			return DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
		}

		/// <summary>
		/// 逆送り早送り要求
		/// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool BackFastPlay(IVideoActiveX[] activeX
		                         , int screenNumber)
		{
			// Same REW request without shared memory.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.BackFastPlay()");

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_REW,
                FrameRateCalculation.GetPlayRate(screenNumber, _equipment.AllFrameRate),
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );

			return DecideOperation(activeX, playInfo, screenNumber);
		}

        #endregion

        #region FramePlay(IVideoActiveX ActiveX配列型)

        /// <summary>
        /// コマ送り要求
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">TagのエリアNo</param>
        /// <param name="memMutex">Mutex</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool FramePlay(IVideoActiveX[] activeX
		                      , SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber)
		{
			// Sends NEXTFRAME through the PlayCmd request. When the recorder answers with pause
			// mode, AxStatusDecide sets forward direction and AxShowImage advances only the
			// channels holding the chosen frame.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.FramePlay()");

			// A single-argument PlayInfo is enough, because a frame step needs no rate or view
			// size unless the reply switches to play mode.
			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_NEXTFRAME );

			return DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
		}

		/// <summary>
		/// コマ送り要求
		/// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
		public bool FramePlay(IVideoActiveX[] activeX
		                      , int screenNumber)
		{
			// Same frame step without shared memory.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.FramePlay()");

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_NEXTFRAME );

			return DecideOperation(activeX, playInfo, screenNumber);
		}

        #endregion

        #region BackFramePlay(IVideoActiveX ActiveX配列型)

        /// <summary>
        /// 逆送りコマ送り要求
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">TagのエリアNo</param>
        /// <param name="memMutex">Mutex</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool BackFramePlay(IVideoActiveX[] activeX
		                          , SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber)
		{
			// The backward counterpart of FramePlay: PREVFRAME makes AxStatusDecide set rewind
			// direction before showing the image.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.BackFramePlay()");

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_PREVFRAME );

			return DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
		}

		/// <summary>
		/// 逆送りコマ送り要求
		/// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
		public bool BackFramePlay(IVideoActiveX[] activeX
		                          , int screenNumber)
		{
			// Same backward frame step without shared memory.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.BackFramePlay()");

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_PREVFRAME );

			return DecideOperation(activeX, playInfo, screenNumber);
		}

        #endregion

        #region Skip(IVideoActiveX ActiveX配列型)

        /// <summary>
        /// HTTPレコーダのスキップ要求
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">TagのエリアNo</param>
        /// <param name="memMutex">Mutex</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool Skip(IVideoActiveX[] activeX
		                 , int screenNumber
		                 , SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
		{
			// NEXTSKIP goes out through the FastCgi request. The frame date sent is chosen by
			// GetFrameDate from the paused controls: the latest one when they play forward.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.Skip()");

			// The frame rate of 1 gives the CGI rate "0.01", the same as Pause.
			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_NEXTSKIP,
                1,
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );

			return DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
		}

		/// <summary>
		/// HTTPレコーダのスキップ要求
		/// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool Skip(IVideoActiveX[] activeX
		                 , int screenNumber)
		{
			// Same skip without shared memory.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.Skip()");

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_NEXTSKIP,
                1,
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );

			return DecideOperation(activeX, playInfo, screenNumber);
		}

        #endregion

        #region BackSkip(IVideoActiveX ActiveX配列型)

        /// <summary>
        /// 逆送りHTTPレコーダのスキップ要求
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">TagのエリアNo</param>
        /// <param name="memMutex">Mutex</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool BackSkip(IVideoActiveX[] activeX
		                     , int screenNumber
		                     , SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
		{
			// PREVSKIP uses the same FastCgi request as Skip; only the command name differs.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.BackSkip()");

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_PREVSKIP,
                1,
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );

			return DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
		}

		/// <summary>
		/// 逆送りHTTPレコーダのスキップ要求
		/// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool BackSkip(IVideoActiveX[] activeX
		                     , int screenNumber)
		{
			// Same backward skip without shared memory.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.BackSkip()");

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_PREVSKIP,
                1,
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );

			return DecideOperation(activeX, playInfo, screenNumber);
		}

        #endregion

        #region Jump(IVideoActiveX ActiveX配列型)

        /// <summary>
        /// ジャンプ要求
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="interval">指定秒数の間隔</param>
        /// <param name="sdSearch">SDサーチ</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">TagのエリアNo</param>
        /// <param name="memMutex">Mutex</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="sdStream">SD第1ストリームのストリーム方式</param>
        /// <param name="sdDstType">SD第1ストリームのチャンネル割付方式フラグ</param>
        /// <param name="st2">SDストリーム2感知フラグ</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool Jump(IVideoActiveX[] activeX
		                 , TimeSpan interval, SdSearchStatus sdSearch
		                 , SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber
		                 , int sdStream, int sdDstType, bool st2 = false)
		{
			// Jump moves the play position by interval from the current frame. GetFrameDate adds
			// the interval to each channel's date before choosing one, and SendPlayCgi sends the
			// result through the GoToDate request together with the SD search status.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.Jump()");

			// The three-argument constructor stores the interval and the SD status and leaves view
			// size, decode mode and screen count at 0.
			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_JUMP,
                interval,
                sdSearch
                );
			
			// Stored on the first control before sending. If the recorder then reports stop mode
			// while this status is Found, DecideOperation sends the SD clear request and resets
			// the status to Stop.
			activeX[0].SDStatus = (int)sdSearch;

			// A rewinding first control turns this into a jump followed by BPLAY inside
			// DecideOperation.
			return DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
		}

		/// <summary>
		/// ジャンプ要求
		/// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="interval">指定秒数の間隔</param>
        /// <param name="sdSearch">SDサーチ</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="sdStream">SD第1ストリームのストリーム方式</param>
        /// <param name="sdDstType">SD第1ストリームのチャンネル割付方式フラグ</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool Jump(IVideoActiveX[] activeX
		                 , TimeSpan interval, SdSearchStatus sdSearch
		                 , int screenNumber
		                 , int sdStream, int sdDstType)
		{
			// Same jump without shared memory.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.Jump()");

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_JUMP,
                interval,
                sdSearch
                );
			
			activeX[0].SDStatus = (int)sdSearch;

			return DecideOperation(activeX, playInfo, screenNumber);
		}

        #endregion

        #region BackJump(IVideoActiveX ActiveX配列型)

        /// <summary>
        /// 逆ジャンプ要求
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="interval">指定秒数の間隔</param>
        /// <param name="sdSearch">SDサーチ</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">TagのエリアNo</param>
        /// <param name="memMutex">Mutex</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="sdStream">SD第1ストリームのストリーム方式</param>
        /// <param name="sdDstType">SD第1ストリームのチャンネル割付方式フラグ</param>
        /// <param name="st2">SDストリーム2感知フラグ</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool BackJump(IVideoActiveX[] activeX
		                     , TimeSpan interval, SdSearchStatus sdSearch
		                     , SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber
		                     , int sdStream, int sdDstType, bool st2 = false)
		{
			// BackJump subtracts the interval in GetFrameDate. For example, a frame at 10:00:30
			// with a 30-second interval is sent as 10:00:00.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.BackJump()");

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_BJUMP,
                interval,
                sdSearch
                );
			
			activeX[0].SDStatus = (int)sdSearch;

			return DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
		}

		/// <summary>
		/// 逆ジャンプ要求
		/// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="interval">指定秒数の間隔</param>
        /// <param name="sdSearch">SDサーチ</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="sdStream">SD第1ストリームのストリーム方式</param>
        /// <param name="sdDstType">SD第1ストリームのチャンネル割付方式フラグ</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool BackJump(IVideoActiveX[] activeX
		                     , TimeSpan interval, SdSearchStatus sdSearch
		                     , int screenNumber
		                     , int sdStream, int sdDstType)
		{
			// Same backward jump without shared memory.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.BackJump()");

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_BJUMP,
                interval,
                sdSearch
                );

			activeX[0].SDStatus = (int)sdSearch;

			return DecideOperation(activeX, playInfo, screenNumber);
		}

        #endregion

        #region GoToDate(IVideoActiveX ActiveX配列型)

        /// <summary>
        /// 日時指定要求
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="asDateTime">時刻</param>
        /// <param name="sdSearch">SDサーチ</param>
        /// <param name="screenNumber">表示画面数</param>
		/// <param name="shareMemName">共有メモリ名</param>
		/// <param name="areaNo">TagのエリアNo</param>
		/// <param name="memMutex">Mutex</param>
		/// <param name="sdStream">SD第1ストリームのストリーム方式</param>
		/// <param name="sdDstType">SD第1ストリームのチャンネル割付方式フラグ</param>
        /// <param name="st2">SDストリーム2感知フラグ</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool GoToDate(IVideoActiveX[] activeX
		                     , AsDateTime asDateTime, SdSearchStatus sdSearch
		                     , int screenNumber
		                     , SharedMemoryName shareMemName, int areaNo, Mutex memMutex
		                     , int sdStream, int sdDstType, bool st2 = false)
		{
			// Starts or restarts playback at an absolute time through the initialising path. It
			// logs on and, when the controls are not playing, resends the channel mask first.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.GoToDate()");

			// asDateTime is checked before activeX, so when both are null the exception names
			// asDateTime.
			if (asDateTime == null) { throw new ArgumentNullException("asDateTime"); }

			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent GOTODATE = " + asDateTime.Gmt);

			if (activeX == null) { throw new ArgumentNullException("activeX"); }

			// The recorder is addressed in GMT. PlayInfo formats this value as a two-digit year,
			// month, day, hour, minute and second followed by "00": 14 characters, the same layout
			// GetFrameDate produces.
			DateTime gmtDateTime = asDateTime.Gmt;

			// Because Cmd is GOTODATE, the FrameDate setter ignores the value AxPause tries to
			// write later, so this target date is the one the GoToDate request carries.
			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_GOTODATE,
                gmtDateTime,
                sdSearch,
                FrameRateCalculation.GetPlayRate(screenNumber, _equipment.AllFrameRate),
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );
			
			// Stored on the first control so that the SD status follows the control into later
			// requests.
			activeX[0].SDStatus = (int)sdSearch;

			// The initialising path is needed because a jump to a date may have to start playback
			// from a stopped state.
			return InitializeDecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
		}

		/// <summary>
		/// 日時指定要求
		/// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="asDateTime">時刻</param>
        /// <param name="sdSearch">SDサーチ</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="sdStream">SD第1ストリームのストリーム方式</param>
        /// <param name="sdDstType">SD第1ストリームのチャンネル割付方式フラグ</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool GoToDate(IVideoActiveX[] activeX
		                     , AsDateTime asDateTime, SdSearchStatus sdSearch
		                     , int screenNumber
		                     , int sdStream, int sdDstType)
		{
			// Same as the shared-memory overload, but the logon goes straight to the recorder
			// component.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.GoToDate()");

			if (asDateTime == null) { throw new ArgumentNullException("asDateTime"); }

			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent GOTODATE = " + asDateTime.Gmt);

			if (activeX == null) { throw new ArgumentNullException("activeX"); }

			DateTime gmtDateTime = asDateTime.Gmt;

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_GOTODATE,
                gmtDateTime,
                sdSearch,
                FrameRateCalculation.GetPlayRate(screenNumber, _equipment.AllFrameRate),
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );
			
			activeX[0].SDStatus = (int)sdSearch;

			// This overload does not adjust dot-by-dot or interpolation after the start.
			return InitializeDecideOperation(activeX, playInfo, screenNumber);
		}

        #endregion

        #region GoToLast(IVideoActiveX ActiveX配列型)

        // IPlay is called without st2 (the live monitor 016 calls it so).
        bool IPlay.GoToLast(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            return GoToLast(activeX, screenNumber, shareMemName, areaNo, memMutex, false);
        }

        /// <summary>
        /// 最新フレーム表示要求
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">TagのエリアNo</param>
        /// <param name="memMutex">Mutex</param>
        /// <param name="st2">SDストリーム2感知フラグ</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool GoToLast(IVideoActiveX[] activeX
		                     , int screenNumber
		                     , SharedMemoryName shareMemName, int areaNo, Mutex memMutex
		                     , bool st2 = false)
		{
			// For GOTOLAST the FrameDate setter keeps DEFAULT_TIMEF, so the PlayCmd request
			// carries that marker instead of a frame date taken from the controls.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.GoToLast()");

			if (activeX == null) { throw new ArgumentNullException("activeX"); }

			// The seven-argument constructor fills rate, view size and decode mode, because this
			// request may start controls from scratch.
			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_GOTOLAST,
                FrameRateCalculation.GetPlayRate(screenNumber, _equipment.AllFrameRate),
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );

			// Goes through shared-memory logon, so a UID already registered for this recorder by
			// another area is reused.
			return InitializeDecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
		}

		/// <summary>
		/// 最新フレーム表示要求
		/// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool GoToLast(IVideoActiveX[] activeX
		                     , int screenNumber)
		{
			// Same request without shared memory.
			APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.GoToLast()");

			if (activeX == null) { throw new ArgumentNullException("activeX"); }

			PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_GOTOLAST,
                FrameRateCalculation.GetPlayRate(screenNumber, _equipment.AllFrameRate),
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );

			return InitializeDecideOperation(activeX, playInfo, screenNumber);
		}

        #endregion

        #region プライベートメソッド

        #region RecorderLogOn

        /// <summary>
        /// 録画機器ログオン開始関数（録画機器記録プロセス用）
        /// </summary>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">Mutex</param>
        /// <param name="activeXList">VideoActiveX配列型</param>
        /// <returns>LogOn結果</returns>
        private LogOnResult RecorderLogOnWithInfoShare(SharedMemoryName shareMemName, int areaNo, Mutex memMutex, IVideoActiveX[] activeXList)
        {
            // Reuses a UID that another area already registered for this equipment, or logs on
            // anew, and then records the UID under this area. The search, the logon and the
            // registration all happen during one hold of the Mutex.
            long uId = 0;
            LogOnResult result = LogOnResult.None;
            bool mutexHeld = false;

            try
            {
                WaitMutex( memMutex );
                mutexHeld = true;

                // Searches per control because the search also takes whether that camera's
                // DisplayImage value is 2; the first control that finds a positive UID ends the
                // loop.
                for( int i = 0; i < activeXList.Length; i++ )
                {
                    APLog.Print( "Nd400", APLog.LogLevel.Info,
                        "LiveComponent.StartLive() Ch=" + activeXList[ i ].ChannelNo +
                        ", LiveImageSorce=" +
                        ( _equipment.DisplayImage[ activeXList[ i ].CameraId ] == 2 ?
                            "Camera" : "Recorder" ) );
                    uId = SharedMemoryComponent.EquipmentIDSearch( shareMemName, _equipment.EquipmentId,
                        _equipment.DisplayImage[ activeXList[ i ].CameraId ] == 2 );
                    if( uId > 0 )
                    {
                        break;
                    }
                }

                // No UID is in use, so UID is reset to 0 and a normal logon request is sent.
                if( uId <= 0 )
                {
                    _equipment.UID = 0;

                    result = _equipment.RecorderLogOn(LogOnCondition.WithNormal);
                }
                else
                {
                    // Takes over the existing UID. No logon request goes out, and
                    // NotSendSucceedOnly tells the caller that the session was reused.
                    _equipment.UID = uId;
                    result = LogOnResult.NotSendSucceedOnly;
                }

                // Runs on both branches, so even after a failed logon the slot receives whatever
                // _equipment.UID holds at that point.
                SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo,
                                                             _equipment.UID);
                // Cleared before releasing, so a throw from the release does not cause a second
                // release in the catch block.
                mutexHeld = false;
                ReleaseMutex(memMutex);
            }
            catch (Exception ex)
            {
                // On failure the Mutex is released if held and the exception goes to
                // ExceptionManager; result keeps whatever value it had reached.
                APLog.Print("Nd400", APLog.LogLevel.Info,
                         "PlayComponent.RecorderLogOnWithInfoShare() ★Exception ex=" + ex.ToString());
                if (mutexHeld)
                {
                    ReleaseMutex(memMutex);
                }
                ExceptionManager.Instance.ThrowException(ex);
            }
            return result;
        }

        #endregion

        #region 初期解読（通常取得ログオフあり）

        /// <summary>
        /// 動作の解読（再生開始処理専用）
        /// IVideoActiveX の配列型
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="playInfo">再生に係る情報</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">TagのエリアNo</param>
        /// <param name="memMutex">Mutex</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
		/// <exception cref="ArgumentException">不正なActiveXが渡された場合は発生</exception>
		private bool InitializeDecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo,
    		SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber)
		{
            // Every control must belong to this recorder and carry a channel from 1 to 64. The
            // channel also indexes the 64-character mask, so this check keeps SetMaskPattern
            // inside the string.
            for( int i = 0; i < activeX.Length; i++ )
            {
                if( _equipment.EquipmentId != activeX[ i ].EquipmentId )
                {
                    throw new ArgumentException( "機器IDと一致しないActiveXが渡されました。" );
                }
                if( ( activeX[ i ].ChannelNo <= 0 ) || ( activeX[ i ].ChannelNo > MAX_CH ) )
                {
                    throw new ArgumentException( "ActiveX[" + i + "]のチャンネル番号が" + activeX[ i ].ChannelNo + "で不正な値です。" );
                }
            }

            // The start tick is only used for the elapsed time logged when the logon fails.
            int sTickControlStart = Environment.TickCount;

            //ネットワークエラー状態が未確定で通信動作中以外
            if( ( _equipment.HealthCheckResult != HealthCheckStatus.CommunicateUnknown ) ) //1：通信不能以外
            {
                // A group that is already playing is paused first. This records each channel's
                // LastTimePlay and writes the current frame date into playInfo before the logon.
                if( activeX[0].Status == VideoActiveXStatus.Play )
                {
                    AxPause( activeX, playInfo );
                }

                // The shared-memory logon decides between a fresh logon and taking over a UID that
                // another area already holds.
                LogOnResult result = RecorderLogOnWithInfoShare( shareMemName, areaNo, memMutex, activeX );
                // Both success codes continue: SendSucceedOnly after a logon request,
                // NotSendSucceedOnly when an existing UID was reused.
                if( ( result == LogOnResult.SendSucceedOnly ) ||
                    ( result == LogOnResult.NotSendSucceedOnly ) )
                {
                    // StartStatus gets the logon result together with the shared-memory name, area
                    // and Mutex.
                    _equipment.StartStatus( result, shareMemName, areaNo, memMutex );

                    // Controls that are not playing get the channel mask before the play command;
                    // playing ones go straight to the play request. Without a preceding pause,
                    // playInfo.FrameDate still holds DEFAULT_TIMEF, or the GOTODATE target, when
                    // these requests go out.
                    if( activeX[ 0 ].Status != VideoActiveXStatus.Play )
                    {
                        // Builds the mask from the channel numbers of all controls: channels 1 and
                        // 3 give "1010" followed by 60 zeros.
                        playInfo.Mask = SetMaskPattern( activeX );
                        SendMaskCgi( playInfo );

                        // A failed mask request skips the play request and falls through to the
                        // failure path at the end.
                        if( playInfo.CgiRet )
                        {
                            // The smooth fast play register and the 3D fisheye flag come from the
                            // first control only.
                            SendPlayCgi( playInfo, activeX[ 0 ].SmoothFastPlayModeReg, screenNumber ,activeX[0].Fish3DVisible );

                            if( playInfo.CgiRet )
                            {
                                // Reconfigures the controls according to the mode the recorder
                                // reported, which may include starting them.
                                AxStatusDecide( activeX, playInfo, screenNumber );

                                // Dot-by-dot is switched on for every control only when the first
                                // control requests it and the screen count is no more than
                                // DotByDot_PanelNumber. Otherwise any control left in dot-by-dot
                                // is switched off.
                                if( ( activeX[ 0 ].DotByDotMode == WebMediaActiveX.DotByDotModeOn ) && ( ConstantManager.Instance.GetAsInt( "DotByDot_PanelNumber" ) >= screenNumber ) )
                                {
                                    for( int i = 0; i < activeX.Length; i++ )
                                    {
                                        activeX[ i ].DotByDot = WebMediaActiveX.DotByDotModeOn;
                                    }
                                }
                                else
                                {
                                    for( int i = 0; i < activeX.Length; i++ )
                                    {
                                        if( activeX[ i ].DotByDot == WebMediaActiveX.DotByDotModeOn )
                                        {
                                            activeX[ i ].DotByDot = WebMediaActiveX.DotByDotModeOff;
                                        }
                                    }
                                }

                                // The interpolation mode of all controls follows the first
                                // control's halftone setting.
                                for( int i = 0; i < activeX.Length; i++ )
                                {
                                    AxWebMedia axWebMedia = ( AxWebMedia )( activeX[ i ].AxHost );
                                    if( activeX[ 0 ].HalfTone == WebMediaActiveX.HalfToneOn )
                                    {
                                        // ハーフトーン処理ONならば、低倍率表示・画質優先
                                        axWebMedia.InterpolationMode =
                                            ( int )MediaInterpolationMode.ReductionTranslucent;
                                    }
                                    else
                                    {
                                        // 高速処理（デフォルト）
                                        axWebMedia.InterpolationMode = ( int )MediaInterpolationMode.Speed;
                                    }
                                }

                                return true;
                            }
                        }
                    }
                    else
                    {
                        // For a group that was already playing, the mask is not resent; the same
                        // follow-up as the other branch runs after the play request.
                        SendPlayCgi( playInfo, activeX[ 0 ].SmoothFastPlayModeReg, screenNumber ,activeX[0].Fish3DVisible );

                        if( playInfo.CgiRet )
                        {
                            AxStatusDecide( activeX, playInfo, screenNumber );

                            if( ( activeX[ 0 ].DotByDotMode == WebMediaActiveX.DotByDotModeOn ) && ( ConstantManager.Instance.GetAsInt( "DotByDot_PanelNumber" ) >= screenNumber ) )
                            {
                                for( int i = 0; i < activeX.Length; i++ )
                                {
                                    activeX[ i ].DotByDot = WebMediaActiveX.DotByDotModeOn;
                                }
                            }
                            else
                            {
                                for( int i = 0; i < activeX.Length; i++ )
                                {
                                    if( activeX[ i ].DotByDot == WebMediaActiveX.DotByDotModeOn )
                                    {
                                        activeX[ i ].DotByDot = WebMediaActiveX.DotByDotModeOff;
                                    }
                                }
                            }

                            for( int i = 0; i < activeX.Length; i++ )
                            {
                                AxWebMedia axWebMedia = ( AxWebMedia )( activeX[ i ].AxHost );
                                if( activeX[ 0 ].HalfTone == WebMediaActiveX.HalfToneOn )
                                {
                                    // ハーフトーン処理ONならば、低倍率表示・画質優先
                                    axWebMedia.InterpolationMode =
                                        ( int )MediaInterpolationMode.ReductionTranslucent;
                                }
                                else
                                {
                                    // 高速処理（デフォルト）
                                    axWebMedia.InterpolationMode = ( int )MediaInterpolationMode.Speed;
                                }
                            }

                            return true;
                        }
                    }
                }
                else
                {
                    // Elapsed milliseconds since the validation finished, logged only for a failed
                    // logon.
                    int sTickControlEnd = Environment.TickCount - sTickControlStart;
                    APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent ★StartRetryUId Nd400StartPlay EndTime=" + sTickControlEnd);

                    // A failed logon is reported as an authentication error together with the
                    // logon result, and StartStatus records it before the method falls through to
                    // the stop.
                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.AuthenticationError, result);
                    _equipment.StartStatus(result, shareMemName, areaNo, memMutex);
                }
            }

            // Every failure path ends here. A group that was playing was paused above, so it is
            // now stopped and its images are cleared.
            if( activeX[ 0 ].Status == VideoActiveXStatus.Play )
            {
                AxStopPlay( activeX );
            }

            return false;
        }

        #endregion

        #region 初期解読（通常取得ログオフなし）

        /// <summary>
        /// 動作の解読（再生開始処理専用）
        /// IVideoActiveX の配列型
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="playInfo">再生に係る情報</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
        /// <exception cref="ArgumentException">不正なActiveXが渡された場合は発生</exception>
        private bool InitializeDecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo, int screenNumber)
        {
            // Same validation as the shared-memory overload: equipment ID and channel range 1 to
            // 64.
            for (int i = 0; i < activeX.Length; i++)
            {
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
                if ((activeX[i].ChannelNo <= 0) || (activeX[i].ChannelNo > MAX_CH))
                {
                    throw new ArgumentException("ActiveX[" + i + "]のチャンネル番号が" + activeX[i].ChannelNo + "で不正な値です。");
                }
            }

            int sTickControlStart = Environment.TickCount;

            //ネットワークエラー状態が未確定で通信動作中以外
            if ((_equipment.HealthCheckResult != HealthCheckStatus.CommunicateUnknown)) //1：通信不能以外
            {
                // Pausing a playing group first fills playInfo.FrameDate with the position to
                // resume from.
                if (activeX[0].Status == VideoActiveXStatus.Play)
                {
                    AxPause(activeX, playInfo);
                }

                // Logs on through the recorder component directly; no shared-memory slot is read
                // or written.
                LogOnResult result = _equipment.RecorderLogOn(LogOnCondition.WithNormal);
                if ((result == LogOnResult.SendSucceedOnly) ||
                    (result == LogOnResult.NotSendSucceedOnly))
                {
                    // StartStatus is called without shared-memory arguments, matching the direct
                    // logon.
                    _equipment.StartStatus(result);

                    // Mask and then play for stopped controls, as in the other overload;
                    // dot-by-dot and interpolation are left as they are here.
                    if (activeX[0].Status != VideoActiveXStatus.Play)
                    {
                        playInfo.Mask = SetMaskPattern(activeX);
                        SendMaskCgi(playInfo);

                        if (playInfo.CgiRet)
                        {
                            SendPlayCgi(playInfo, activeX[0].SmoothFastPlayModeReg, screenNumber ,activeX[0].Fish3DVisible);

                            if (playInfo.CgiRet)
                            {
                                AxStatusDecide(activeX, playInfo, screenNumber);
                                return true;
                            }
                        }
                    }
                    else
                    {
                        SendPlayCgi(playInfo, activeX[0].SmoothFastPlayModeReg, screenNumber ,activeX[0].Fish3DVisible);

                        if (playInfo.CgiRet)
                        {
                            AxStatusDecide(activeX, playInfo, screenNumber);
                            return true;
                        }
                    }
                }
                else
                {
                    // Elapsed time for the failed logon, for the log only.
                    int sTickControlEnd = Environment.TickCount - sTickControlStart;
                    APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent ★StartRetryUId Nd400StartPlay EndTime=" + sTickControlEnd);

                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.AuthenticationError, result);
                    _equipment.StartStatus(result);
                }
            }

            // A playing group that failed to restart is stopped rather than left paused.
            if (activeX[0].Status == VideoActiveXStatus.Play)
            {
                AxStopPlay(activeX);
            }
            return false;
        }

        #endregion

        #region 標準解読（通常取得ログオフあり）

        /// <summary>
        /// 動作の解読（再生制御専用）
        /// IVideoActiveX の配列型
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="playInfo">再生に係る情報</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">TagのエリアNo</param>
        /// <param name="memMutex">Mutex</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
        /// <exception cref="ArgumentException">不正なActiveXが渡された場合は発生</exception>
        private bool DecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo,
            SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber)
		{
			// Unknown status skips the logoff that only NoError causes. While communication is
			// unknown, a logoff happens only for STOP, and the commands that use this wrapper are
			// not STOP.
			return DecideOperation(activeX, playInfo, NetworkErrorStatus.Unknown, shareMemName, areaNo, memMutex, screenNumber);
		}

		/// <summary>
		/// 動作の解読（再生制御専用）
		/// IVideoActiveX の配列型
		/// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="playInfo">再生に係る情報</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
        /// <exception cref="ArgumentException">不正なActiveXが渡された場合は発生</exception>
		private bool DecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo, int screenNumber)
		{
			// Same Unknown status for the overload that logs off directly.
			return DecideOperation(activeX, playInfo, NetworkErrorStatus.Unknown, screenNumber);
        }

        #endregion

        #region 標準解読（ネットワークエラー状態あり、通常取得ログオフあり）

        /// <summary>
        /// 動作の解読（再生制御専用）
        /// IVideoActiveX の配列型
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="playInfo">再生に係る情報</param>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="procNo">ProcNo</param>
        /// <param name="memMutex">Mutex</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
        /// <exception cref="ArgumentException">不正なActiveXが渡された場合は発生</exception>
        private bool DecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo,
            NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex, int screenNumber)
        {
            // Slot index computed per control from procNo and the control's Tag.
            int procAreaNo = 0;

            //ネットワークエラー状態が通信不能以外
            if ((_equipment.HealthCheckResult != HealthCheckStatus.CommunicateUnknown)) //1：通信不能以外
            {
                // Every control is paused first, which also fills playInfo.FrameDate from the
                // paused controls; the CGI below sends that date as the position to act on.
                AxPause(activeX, playInfo);

                // An empty Uid means there is no session: nothing is sent, and the method falls
                // through to the failure path, which stops a playing group.
                if (!String.IsNullOrEmpty(_equipment.Uid))
                {
                    // Sends the request form that matches Cmd; the reply fills CgiRet, Mode and
                    // AxStep.
                    SendPlayCgi(playInfo, activeX[0].SmoothFastPlayModeReg, screenNumber ,activeX[0].Fish3DVisible);

                    if (playInfo.CgiRet)
                    {
                        // After a jump, a first control that was rewinding gets a BPLAY, so
                        // playback goes on backwards from the jump target.
                        if ((playInfo.Cmd == PLAY_CMD_JUMP) || (playInfo.Cmd == PLAY_CMD_BJUMP))
                        {
                            if (((AxWebMedia)activeX[0].AxHost).ShowMode == (int)MediaShowMode.Rewind)
                            {
                                // Changing Cmd leaves FrameDate alone, so BPLAY carries the jump
                                // target date computed in GetFrameDate.
                                playInfo.Cmd = PLAY_CMD_BPLAY;
                                SendPlayCgi(playInfo, activeX[0].SmoothFastPlayModeReg, screenNumber ,activeX[0].Fish3DVisible);
                            }
                        }

                        // Checks the BPLAY reply when one was sent, and otherwise the jump reply
                        // again.
                        if (playInfo.CgiRet)
                        {
                            // Mode and AxStep now come from the last reply received.
                            AxStatusDecide(activeX, playInfo, screenNumber);

                            // When the recorder reports stop while an SD search was Found, the SD
                            // clear request is sent and the stored status is reset, so the next
                            // stop does not send it again.
                            if ((playInfo.Mode == REC_MODE_STOP) && (activeX[0].SDStatus == (Int32)SdSearchStatus.Found))
                            {
                                SendSdClearCgi();
                                activeX[0].SDStatus = (Int32)SdSearchStatus.Stop;
                            }

                            // Only a NoError status releases the sessions after success. Each
                            // control's Tag is turned into a slot number together with procNo.
                            if (networkErrorStatus == NetworkErrorStatus.NoError)
                            {
                                for (int i = 0; i < activeX.Length; i++)
                                {
                                    // Tag is cast to int, so each control has to carry an int Tag.
                                    // For example, procNo 1 and Tag 2 give slot 6.
                                    procAreaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                                    RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, procAreaNo, memMutex);
                                }
                            }
                            return true;
                        }
                    }
                }
            }
            else if (playInfo.Cmd == PLAY_CMD_STOP)
            {
                // While communication is unknown only STOP releases the slots. The caller's status
                // is passed on so that RecorderLogOffWithInfoShare can decide whether a logoff
                // request is sent.
                for (int i = 0; i < activeX.Length; i++)
                {
                    procAreaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                    RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, procAreaNo, memMutex);
                }
            }

            // Common failure path: a playing group is stopped and false is returned.
            if (activeX[0].Status == VideoActiveXStatus.Play)
            {
                AxStopPlay(activeX);
            }
            return false;
        }

        /// <summary>
        /// 動作の解読（再生制御専用）
        /// IVideoActiveX の配列型
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="playInfo">再生に係る情報</param>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
        private bool DecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo,
            NetworkErrorStatus networkErrorStatus, int screenNumber)
        {
            //ネットワークエラー状態が通信不能以外
            if ((_equipment.HealthCheckResult != HealthCheckStatus.CommunicateUnknown)) //1：通信不能以外
            {
                // Same sequence as the shared-memory overload, ending in a direct logoff instead
                // of slot updates.
                AxPause(activeX, playInfo);

                // Without a Uid nothing is sent and the failure path runs.
                if (!String.IsNullOrEmpty(_equipment.Uid))
                {
                    SendPlayCgi(playInfo, activeX[0].SmoothFastPlayModeReg, screenNumber ,activeX[0].Fish3DVisible);

                    if (playInfo.CgiRet)
                    {
                        // Same jump-then-BPLAY step as the shared-memory overload.
                        if ((playInfo.Cmd == PLAY_CMD_JUMP) || (playInfo.Cmd == PLAY_CMD_BJUMP))
                        {
                            if (((AxWebMedia)activeX[0].AxHost).ShowMode == (int)MediaShowMode.Rewind)
                            {
                                playInfo.Cmd = PLAY_CMD_BPLAY;
                                SendPlayCgi(playInfo, activeX[0].SmoothFastPlayModeReg, screenNumber ,activeX[0].Fish3DVisible);
                            }
                        }

                        if (playInfo.CgiRet)
                        {
                            AxStatusDecide(activeX, playInfo, screenNumber);

                            if ((playInfo.Mode == REC_MODE_STOP) && (activeX[0].SDStatus == (Int32)SdSearchStatus.Found))
                            {
                                SendSdClearCgi();
                                activeX[0].SDStatus = (Int32)SdSearchStatus.Stop;
                            }

                            // A NoError status ends the session right after a successful request.
                            if (networkErrorStatus == NetworkErrorStatus.NoError)
                            {
                                _equipment.RecorderLogOff(networkErrorStatus);
                            }
                            return true;
                        }
                    }
                }
            }
            else if (playInfo.Cmd == PLAY_CMD_STOP)
            {
                // With communication unknown, a stop still calls RecorderLogOff with the caller's
                // status.
                _equipment.RecorderLogOff(networkErrorStatus);
            }

            // Failure path: stop a playing group and report false.
            if (activeX[0].Status == VideoActiveXStatus.Play)
            {
                AxStopPlay(activeX);
            }
            return false;
        }

        /// <summary>
        /// AREA_NOID対応
        /// Procと、Tagから、ShareMemoryに登録する値を求める
        /// </summary>
        /// <remarks>
        /// 0-3：2画：LIVE
        /// 4-7：2画：PB
        /// 8-31：1画（未使用）
        /// 32-35：4画：LIVE
        /// 36-39：4画：PB
        /// 40-63：9-12画（未使用）
        /// 64-69：4画：LIVE （内部使用 参照・削除のみ変更なし）
        /// </remarks>
        /// <param name="procNo">プロセス番号</param>
        /// <param name="areaNo">エリアNo</param>
        /// <returns></returns>
        public int areaNoToShareMemAreaNo(int procNo, int areaNo)
        {
            // Any procNo outside 0 to 3 leaves the result at 0, which is also the slot of area 0
            // in process 0.
            int areaOutNo = 0;

            switch (procNo)
            {
                // Each process kind owns a block of four slots. An areaNo of 0 to 3 stays inside
                // its block; a larger one runs into the next, so procNo 0 with area 5 gives 5, a
                // slot of the block for process 1.
                case 0: // QuadProc LIVE
                    areaOutNo = areaNo; // 0-3
                    break;
                case 1: // QuadProc PB
                    areaOutNo = areaNo + 4; // 4-7
                    break;
                case 2: // MultiProc LIVE
                    areaOutNo = areaNo + 32; // 32-35
                    break;
                case 3: // MultiProc PB
                    areaOutNo = areaNo + 36; // 36-39
                    break;
            }

            return areaOutNo;
        }

         #endregion

        #region マスク変更CGI送信、再生CGI送信、動作解析

        /// <summary>
        /// ビットマスクパターンを指定
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <returns>ビットマスクパターン</returns>
		private static String SetMaskPattern(IVideoActiveX[] activeX)
		{
			// Starts from 64 zeros, one character per channel, channel 1 first.
			String mask = PlayInfo.DefaultMask;

			for (int i = 0; i < activeX.Length; i++)
			{
				// Inserting at ChannelNo-1 and then removing at ChannelNo replaces one character
				// and keeps the length at 64. For channel 3 the "1" goes in at index 2, and the
				// old character, now at index 3, is removed; a duplicate channel sets the same
				// position again.
				mask = mask.Insert(activeX[i].ChannelNo - 1, "1");
				mask = mask.Remove(activeX[i].ChannelNo, 1);
			}

			return mask;
		}

		/// <summary>
		/// マスクCGI送信
		/// </summary>
        /// <param name="playInfo">再生に係る情報</param>
        private void SendMaskCgi(PlayInfo playInfo)
		{
			// When communication is unknown playInfo stays untouched, so the caller reads whatever
			// CgiRet it held before.
			PlayCgiRet sendCgiRet = new PlayCgiRet();

			//ネットワークエラー状態が未確定で通信動作中以外
			if ((_equipment.HealthCheckResult != HealthCheckStatus.CommunicateUnknown)) //1：通信不能以外
			{
				try
				{
					// A new connection is built for each request from the recorder's host, port,
					// proxy and SSL settings.
					HttpConnection conn =
						new HttpConnection(
							 _equipment.HostName
							 , _equipment.HttpPort
							 , _equipment.ProxyName
							 , _equipment.ProxyPort
							 , _equipment.ProxySetting
						     , _equipment.SslFlag
                             , false);
					// Sends the Uid, the mask, the frame date captured by AxPause, and a random
					// value from CgiSender.
					sendCgiRet = (PlayCgiRet)CgiSender.Instance.CallCgi(
													conn,
													 "ND400_SendMask_Cgi",
													 new string[]{_equipment.Uid, playInfo.Mask, 
                                                         playInfo.FrameDate, CgiSender.GetRandomValue});

					// A non-null reply provides the success flag, the play mode and the step
					// index.
					if (sendCgiRet != null)
					{
						playInfo.CgiRet = sendCgiRet.CgiRet;
						playInfo.Mode = sendCgiRet.PlayMode;
						playInfo.AxStep = sendCgiRet.Step;
                    }
                    else
                    {
                        // A null reply counts as a failure. Assigning -1 through the AxStep setter
                        // stores 1, because -1 falls to its default case.
                        playInfo.CgiRet = false;
                        playInfo.Mode = -1;
                        playInfo.AxStep = -1;
                    }

                }
				catch (WebException ex)
				{
					// Only WebException is caught and logged; any other exception reaches the
					// caller.
					APLog.Print("Nd400", APLog.LogLevel.Warning,
								"PlayComponent.SendMaskCgi() ★WebException ex=" + ex.Message);

                    playInfo.CgiRet = false;
                    playInfo.Mode = -1;
                    playInfo.AxStep = -1;
                }
			}
		}

        /// <summary>
        /// 再生CGI送信
        /// </summary>
        /// <param name="playInfo">再生に係る情報</param>
        /// <param name="smoothFastPlayModeReg">なめらか早送りONの場合１、OFFの場合０</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="fish3DVisible">3D魚眼の表示有無</param>
        private void SendPlayCgi(PlayInfo playInfo, int smoothFastPlayModeReg, int screenNumber ,bool fish3DVisible)
        {
            // メソッド戻り値初期化
            PlayCgiRet sendCgiRet = new PlayCgiRet();
            HttpConnection conn;

            // Smooth fast play applies only up to this many screens.
            int maxCount = _equipment.SmoothFastPlayCount;

            //遅延設定値取得
            if (smoothFastPlayModeReg != SMOOTH_FAST_PLAY_MODE_OFF && screenNumber <= maxCount) //スムーズ高速再生モードON且つ対象表示数
            {
                // Smooth mode is ON when the register is not OFF, the screen count is within the
                // limit, and either the 3D fisheye view is hidden or SmoothFastPlaySuppression is
                // between 0 and 120. It is set before any reply is stored because the AxStep
                // setter maps steps differently for ON and OFF.
                if (fish3DVisible == false || ((ConstantManager.Instance.GetAsInt("SmoothFastPlaySuppression") >= 0) && (ConstantManager.Instance.GetAsInt("SmoothFastPlaySuppression") <= 120))) //3D魚眼ロングを使用しているか、SmoothFastPlaySuppressionパラメーターが-1の時
                    playInfo.SmoothMode = SMOOTH_MODE_ON;
                else
                    playInfo.SmoothMode = SMOOTH_MODE_OFF;
            }
            else
                playInfo.SmoothMode = SMOOTH_MODE_OFF;

            //Next CGI 名を選択する
            playInfo.CgiRet = false;
            // Failure values are set in advance, so unknown communication or an exception leaves
            // playInfo marked as failed.
            playInfo.Mode = PLAY_RET_NG;
            // Through the setter this stores 1, not -1.
            playInfo.AxStep = PLAY_RET_NG;

            //ネットワークエラー状態が未確定で通信動作中以外
            if ((_equipment.HealthCheckResult != HealthCheckStatus.CommunicateUnknown)) //1：通信不能以外
            {
                try
                {
                    // A fresh connection for this request, built like the ones in the other CGI
                    // senders.
                    conn =
                        new HttpConnection(
                             _equipment.HostName
                             , _equipment.HttpPort
                             , _equipment.ProxyName
                             , _equipment.ProxyPort
                             , _equipment.ProxySetting
                             , _equipment.SslFlag
                             , false);

                    // Cmd picks one of four request forms. PlayCmd serves PLAY, BPLAY, STOP,
                    // NEXTFRAME, PREVFRAME and GOTOLAST. DirectStep serves DIRECT_FF and
                    // DIRECT_REW. FastCgi serves FF, REW, PAUSE, NEXTSKIP and PREVSKIP. GoToDate
                    // serves GOTODATE, JUMP and BJUMP.
                    if ((playInfo.Cmd != PLAY_CMD_GOTODATE) && (playInfo.Cmd != PLAY_CMD_JUMP) && (playInfo.Cmd != PLAY_CMD_BJUMP)
                        && (playInfo.Cmd != PLAY_CMD_DIRECT_FF) && (playInfo.Cmd != PLAY_CMD_DIRECT_REW)
                        && (playInfo.Cmd != PLAY_CMD_FF) && (playInfo.Cmd != PLAY_CMD_REW) && (playInfo.Cmd != PLAY_CMD_PAUSE)
                        && (playInfo.Cmd != PLAY_CMD_NEXTSKIP) && (playInfo.Cmd != PLAY_CMD_PREVSKIP))
                    {
                        //CGI名 "ND400_PlayCmd_Cgi" で戻りをPlayCgiRet型で受け取る
                        sendCgiRet = (PlayCgiRet)CgiSender.Instance.CallCgi(
                                                conn,
                                                 "ND400_PlayCmd_Cgi",
                                                 new string[]{_equipment.Uid, playInfo.Cmd, 
                                                     playInfo.FrameDate, CgiSender.GetRandomValue});
                    }
                    else if ((playInfo.Cmd == PLAY_CMD_DIRECT_FF) || (playInfo.Cmd == PLAY_CMD_DIRECT_REW))
                    {
                        //方向
                        string direction = PLAY_CMD_FF;
                        // The direct step request carries FF or REW, the step clamped to 1 to 7 by
                        // the DirectStep setter, the frame date and the smooth mode.
                        if (playInfo.Cmd == PLAY_CMD_DIRECT_REW)
                        {
                            direction = PLAY_CMD_REW;
                        }

                        //CGI名 "ND400_PlayCmd_DirectStepCgi" で戻りをPlayCgiRet型で受け取る
                        sendCgiRet = (PlayCgiRet)CgiSender.Instance.CallCgi(
                                                conn,
                                                 "ND400_PlayCmd_DirectStepCgi",
                                                 new string[]{_equipment.Uid, direction, Convert.ToString(playInfo.DirectStep),
                                                     playInfo.FrameDate, playInfo.SmoothMode, CgiSender.GetRandomValue});
                    }
                    else if ((playInfo.Cmd == PLAY_CMD_FF) || (playInfo.Cmd == PLAY_CMD_REW)
                        || (playInfo.Cmd == PLAY_CMD_PAUSE) || (playInfo.Cmd == PLAY_CMD_NEXTSKIP)
                        || (playInfo.Cmd == PLAY_CMD_PREVSKIP))
                    {
                        //CGI名 "ND400_PlayCmd_FastCgi" で戻りをPlayCgiRet型で受け取る
                        sendCgiRet = (PlayCgiRet)CgiSender.Instance.CallCgi(
                                                conn,
                                                 "ND400_PlayCmd_FastCgi",
                                                 new string[]{_equipment.Uid, playInfo.Cmd, 
                                                     playInfo.FrameDate, playInfo.SmoothMode, CgiSender.GetRandomValue});                                                                                        
                    }
                    else
                    {
                        //CGI名 "ND400_GoToDateCmd_Cgi" で戻りをPlayCgiRet型で受け取る
                        sendCgiRet = (PlayCgiRet)CgiSender.Instance.CallCgi(
                                                conn,
                                                 "ND400_GoToDateCmd_Cgi",
                                                 new string[]{_equipment.Uid, playInfo.FrameDate,
                                                Convert.ToString((int)playInfo.SdData), CgiSender.GetRandomValue});
                    }

                    // AxStep goes through the setter, which turns the recorder's step index into a
                    // speed multiplier according to SmoothMode.
                    if (sendCgiRet != null)
                    {
                        playInfo.CgiRet = sendCgiRet.CgiRet;
                        playInfo.Mode = sendCgiRet.PlayMode;
                        playInfo.AxStep = sendCgiRet.Step;
                    }
                    else
                    {
                        // A null reply gives the same failure values as the preset.
                        playInfo.CgiRet = false;
                        playInfo.Mode = PLAY_RET_NG;
                        playInfo.AxStep = PLAY_RET_NG;
                    }

                }
                catch (WebException ex)
                {
                    // A WebException is logged as a warning and leaves playInfo marked as failed.
                    APLog.Print("Nd400", APLog.LogLevel.Warning,
                                "PlayComponent.SendPlayCgi() ★WebException ex=" + ex.Message);

                    playInfo.CgiRet = false;
                    playInfo.Mode = PLAY_RET_NG;
                    playInfo.AxStep = PLAY_RET_NG;
                }
            }
        }

        /// <summary>
        /// 動作解析
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="playInfo">再生に係る情報</param>
        /// <param name="screenNumber">表示画面数</param>
        private void AxStatusDecide(IVideoActiveX[] activeX, PlayInfo playInfo, int screenNumber)
        {
            // _clearBuffer becomes true only when a PAUSE request is answered with pause mode.
            // AxPause at the start of the next request then clears every control's buffer,
            // whatever command that is.
            if (playInfo.Mode == REC_MODE_PAUSE && playInfo.Cmd == PLAY_CMD_PAUSE)
            {
                _clearBuffer = true;
            }
            else
            {
                _clearBuffer = false;
            }

            // Screen limit for smooth fast play, checked per control in the fast modes.
            int maxCount = _equipment.SmoothFastPlayCount;
            // The play mode the recorder reports, not the command that was sent, decides what the
            // controls do. A failed request leaves Mode at -1 and ends in the default stop.
            switch (playInfo.Mode)
            {
                case REC_MODE_STOP: // 停止
                    AxStopPlay(activeX);
                    break;

                // Controls that are not playing get the full connection and decode setup; playing
                // ones only switch direction and speed.
                case REC_MODE_PLAY: // 再生
                    if (activeX[0].Status != VideoActiveXStatus.Play)
                    {
                        AxPlayPropertySet(activeX, playInfo.AxViewWidth, playInfo.AxViewHeigh, playInfo.AxMpeg4DecMode, screenNumber);
                    }
                    else
                    {
                        for (int i = 0; i < activeX.Length; i++)
                        {
                            AxWebMedia axWebMedia = (AxWebMedia)(activeX[i].AxHost);
                            axWebMedia.ShowMode = (int)MediaShowMode.Play;
                            axWebMedia.FastPlay = playInfo.AxStep;
                        }
                    }
                    // AxStartPlay syncs the controls and, for a group that was not playing, sends
                    // SetRate before starting them.
                    AxStartPlay(activeX, playInfo, screenNumber);
                    break;

                // Reverse play at the multiplier the recorder returned.
                case REC_MODE_BPLAY: // 逆再生
                    for (int i = 0; i < activeX.Length; i++)
                    {
                        AxWebMedia axWebMedia = (AxWebMedia)(activeX[i].AxHost);
                        axWebMedia.ShowMode = (int)MediaShowMode.Rewind;
                        axWebMedia.FastPlay = playInfo.AxStep;
                    }
                    AxStartPlay(activeX, playInfo, screenNumber);
                    break;

                // Each control plays forward at the returned multiplier, with smooth fast play
                // decided per control.
                case REC_MODE_FF: // 早送り
                    for (int i = 0; i < activeX.Length; i++)
                    {
                        AxWebMedia axWebMedia = (AxWebMedia)(activeX[i].AxHost);
                        axWebMedia.ShowMode = (int)MediaShowMode.Play;
                        axWebMedia.FastPlay = playInfo.AxStep;

                        // The same ON test as in SendPlayCgi, but evaluated per control with its
                        // own register and fisheye state, using the screen count stored in
                        // playInfo.
                        if ((activeX[i].SmoothFastPlayModeReg != SMOOTH_FAST_PLAY_MODE_OFF) && (playInfo.screenNumber <= maxCount)) //スムーズ高速再生モードON且つ対象表示数
                        {
                            if ((activeX[i]?.Fish3DVisible == false) || ((ConstantManager.Instance.GetAsInt("SmoothFastPlaySuppression") >= 0) && (ConstantManager.Instance.GetAsInt("SmoothFastPlaySuppression") <= 120))) //3D魚眼ロングを使用しているか、SmoothFastPlaySuppressionパラメーターが-1の時
                                axWebMedia.SmoothFastPlay = (int)MediaSmoothFastPlayMode.On;
                            else
                                axWebMedia.SmoothFastPlay = (int)MediaSmoothFastPlayMode.Off;
                        }
                        else
                            axWebMedia.SmoothFastPlay = (int)MediaSmoothFastPlayMode.Off;

                        // For a 3D fisheye control with smooth play registered ON, a forward fast
                        // request raises the MaxFast notice for that camera at certain step
                        // values.
                        if (activeX[i].SmoothFastPlayModeReg == SMOOTH_FAST_PLAY_MODE_ON && activeX[i].Fish3DVisible)
                        {
                            if (playInfo.Cmd == PLAY_CMD_DIRECT_FF || playInfo.Cmd == PLAY_CMD_FF)
                            {
                                // When the control's smooth setting agrees with
                                // playInfo.SmoothMode, both limits are what the AxStep setter
                                // produces for recorder step 2: 4 in the OFF table and 2 in the ON
                                // table.
                                if (playInfo?.AxStep == 4 && axWebMedia?.SmoothFastPlay == 0)
                                {
                                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.MaxFast, LogOnResult.CgiResponseError, activeX[i].CameraId, true);
                                }
                                else if (playInfo?.AxStep == 2 && axWebMedia?.SmoothFastPlay == 1)
                                {
                                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.MaxFast, LogOnResult.CgiResponseError, activeX[i].CameraId, true);
                                }
                            }
                        }

                        // SmoothFastPlaySuppressionパラメーターによる再生速度の設定
                        if ((activeX[i]?.Fish3DVisible == true) && (axWebMedia?.SmoothFastPlay == (int)MediaSmoothFastPlayMode.On) && (ConstantManager.Instance.GetAsInt("SmoothFastPlaySuppression") >= 0) && (ConstantManager.Instance.GetAsInt("SmoothFastPlaySuppression") <= 120))
                        {
                            // A value between 0 and 120 is passed to the control as the maximum
                            // rate for smooth play on a visible 3D fisheye.
                            var SmoothFastPlaySuppressionRate = ConstantManager.Instance.GetAsInt("SmoothFastPlaySuppression");
                            ((WebMediaActiveX)axWebMedia)?.SetSmoothFastPlaySuppressionMaxRate(SmoothFastPlaySuppressionRate);
                        }
                    }

                    AxStartPlay(activeX, playInfo, screenNumber);
                    break;

                // Mirror of the fast-forward case in rewind direction, without the MaxFast notice.
                case REC_MODE_REW: // 巻戻し
                    for (int i = 0; i < activeX.Length; i++)
                    {
                        AxWebMedia axWebMedia = (AxWebMedia)(activeX[i].AxHost);
                        axWebMedia.ShowMode = (int)MediaShowMode.Rewind;
                        axWebMedia.FastPlay = playInfo.AxStep;

                        if ((activeX[i].SmoothFastPlayModeReg != SMOOTH_FAST_PLAY_MODE_OFF) && (playInfo.screenNumber <= maxCount)) //スムーズ高速再生モードON且つ対象表示数
                        {
                            if ((activeX[i]?.Fish3DVisible == false) || ((ConstantManager.Instance.GetAsInt("SmoothFastPlaySuppression") >= 0) && (ConstantManager.Instance.GetAsInt("SmoothFastPlaySuppression") <= 120))) //3D魚眼ロングを使用しているか、SmoothFastPlaySuppressionパラメーターが-1の時
                                axWebMedia.SmoothFastPlay = (int)MediaSmoothFastPlayMode.On;
                            else
                                axWebMedia.SmoothFastPlay = (int)MediaSmoothFastPlayMode.Off;
                        }
                        else
                            axWebMedia.SmoothFastPlay = (int)MediaSmoothFastPlayMode.Off;

                        // SmoothFastPlaySuppressionパラメーターによる再生速度の設定
                        if ((activeX[i]?.Fish3DVisible == true) && (axWebMedia?.SmoothFastPlay == (int)MediaSmoothFastPlayMode.On) && (ConstantManager.Instance.GetAsInt("SmoothFastPlaySuppression") >= 0) && (ConstantManager.Instance.GetAsInt("SmoothFastPlaySuppression") <= 120))
                        {
                            var SmoothFastPlaySuppressionRate = ConstantManager.Instance.GetAsInt("SmoothFastPlaySuppression");
                            ((WebMediaActiveX)axWebMedia)?.SetSmoothFastPlaySuppressionMaxRate(SmoothFastPlaySuppressionRate);
                        }
                    }

                    AxStartPlay(activeX, playInfo, screenNumber);
                    break;

                // In pause mode only the frame-step commands change the display; PAUSE and skips
                // leave the controls as AxPause left them.
                case REC_MODE_PAUSE: // 一時停止
                    if (playInfo.Cmd == PLAY_CMD_NEXTFRAME || playInfo.Cmd == PLAY_CMD_PREVFRAME)
                    {
                        //再生方法の変更
                        for (int i = 0; i < activeX.Length; i++)
                        {
                            AxWebMedia axWebMedia = (AxWebMedia)(activeX[i].AxHost);

                            //静止画の再生要求の前に、現在の動画の再生速度を設定
                            axWebMedia.FastPlay = playInfo.AxStep;

                            // The show mode tells the control which way to take the next frame:
                            // forward for NEXTFRAME, rewind for PREVFRAME.
                            if (playInfo.Cmd == PLAY_CMD_NEXTFRAME)
                            {
                                axWebMedia.ShowMode = (int)MediaShowMode.Play;

                            }
                            else
                            {
                                axWebMedia.ShowMode = (int)MediaShowMode.Rewind;
                            }
                        }
                        // Shows the new frame only on channels whose next frame matches the chosen
                        // date.
                        AxShowImage(activeX, playInfo);
                    }
                    break;

                // Any other value, including -1 from a failed request, stops all controls.
                default: // 無効な値
                    AxStopPlay(activeX);
                    break;
            }
        }

        /// <summary>
        /// ActiveX（再生、巻戻し再生）のプロパティ設定
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="axViewWidth">再生ビューエリアの幅</param>
        /// <param name="axViewHeight">再生ビューエリアの高さ</param>
        /// <param name="axMpeg4DecMode">再生デコードモードの設定値</param>
        /// <param name="screenNumber">表示画面数</param>
        private void AxPlayPropertySet(IVideoActiveX[] activeX, int axViewWidth, int axViewHeight, int axMpeg4DecMode, int screenNumber)
        {
            // Full setup for controls about to start from a stopped state.
            for (int i = 0; i < activeX.Length; i++)
            {
                AxWebMedia axWebMedia = (AxWebMedia)(activeX[i].AxHost);

                // The format is looked up per camera. A format other than JPEG, MPEG-4 or H.264
                // throws ArgumentException, which stops the setup for the remaining controls.
                int imageFormat = _equipment.ImageFormat[activeX[i].CameraId];
                switch(imageFormat)
                {
                    case (int)CompressType.Jpeg:
                        axWebMedia.ImageFormat = (int)MediaImageFormat.Jpeg;
                        break;
                    case (int)CompressType.Mpeg4:
                        axWebMedia.ImageFormat = (int)MediaImageFormat.Mpeg4;
                        break;
                    case (int)CompressType.H264:
                        axWebMedia.ImageFormat = (int)MediaImageFormat.H264;
                        break;
                    default:
                        throw new ArgumentException("CompressType");
                }

                axWebMedia.RateEstimateMode = 0;

                short channel = activeX[i].ChannelNo;

                // (音声付き及び音声出力設定有り)の場合
                axWebMedia.AudioMode = (int)MediaAudio.Off;
                // Audio is switched on only when the screen allows it and the recorder's audio
                // setting is on. The audio URL is built from the converted host name, the Uid and
                // the channel.
                if (activeX[i].AudioPossibleScreen && _equipment.AudioSetting)
                {
                    axWebMedia.AudioMode = (int)MediaAudio.On;
                    axWebMedia.HTTPPullUrl =
                        "http://"
                        + _equipment.ConvertedHostName + "/cgi-bin/playaudio.cgi?UID=" + _equipment.Uid + "&CAM=" + channel;
                    axWebMedia.Mute = activeX[i].MuteLevel;
                    axWebMedia.Volume = activeX[i].VolumeLevel;
                    axWebMedia.VoiceBitRate = 0; // デフォルト
                }
                // The media control connects on the same HTTP port as the CGI requests.
                axWebMedia.HttpPort = _equipment.HttpPort;                     //httpポート

                //プロキシ使用時
                if (!_equipment.ProxySetting)
                {
                    // Without a proxy the access type is normal; with one, the converted proxy
                    // name and port are copied.
                    axWebMedia.AccessType = (int)MediaAccessType.NormalAccess;
                }
                else
                {
                    axWebMedia.AccessType = (int)MediaAccessType.ProxyAccess;
                    axWebMedia.ProxyName = _equipment.ConvertedProxyName;
                    axWebMedia.ProxyPort = _equipment.ProxyPort;
                }
                // -1 retries with a 10-unit interval are passed as is to the media control.
                axWebMedia.RetryCount = -1;                                    //リトライ回数
                axWebMedia.RetryTime = 10;                                     //リトライ間隔
                axWebMedia.TransMethod = (int)MediaTransMethod.Tcp;            //TCP
                axWebMedia.ShowMode = (int)MediaShowMode.Play;                 //再生・巻戻し再生
                // Starts forward at multiplier 1, matching the PLAY mode that leads here.
                axWebMedia.FastPlay = 1;

                // JPEGPullURL formatの設定と引数生成
                axWebMedia.JPEGPullUrl =
                    string.Format("http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}",
                        _equipment.ConvertedHostName, _equipment.Uid, activeX[i].ChannelNo);

                //MPEG4,H264PullURL formatの設定と引数生成
                axWebMedia.MPEG4PullUrl =
                    string.Format("http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}",
                        _equipment.ConvertedHostName, _equipment.Uid, activeX[i].ChannelNo);
                axWebMedia.H264PullUrl =
                    string.Format("http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}",
                        _equipment.ConvertedHostName, _equipment.Uid, activeX[i].ChannelNo);

                axWebMedia.RecorderType = (int)MediaRecorderType.MpegRecorder; //レコーダタイプ
                axWebMedia.MaxViewRate = 0;                                    //MPEG4の最大表示画像レート数
                // The value set here is replaced further down by GetMpeg4DecModeForRecorder, so
                // that later value is the one that remains.
                axWebMedia.MPEG4DecMode = (int)MediaMpeg4decMode.Default;      //MPEG4のデコードモード(再生は既定値)
                axWebMedia.MPEG4ViewMode = (int)MediaMpeg4ViewMode.Alignment; //MPEG4のビュー画面エンラージ（等倍）
                axWebMedia.RecordGapTime = 10000;                              //録画遅延監視時間(ms)
                axWebMedia.UseRecordGapEvent = 1;                              //録画遅延リトライの使用有無(1:使用する)

                // Electronic zoom goes back to 1 unless the control is in dot-by-dot mode.
                if (activeX[i].DotByDotMode != WebMediaActiveX.DotByDotModeOn)
                {
                    //電子ズーム倍率をデフォルト値(1倍)にする
                    axWebMedia.EleZoom = 1;
                }

                // The decode size follows the first control's dot-by-dot mode and the panel limit,
                // like the dot-by-dot switch in InitializeDecideOperation.
                if (activeX[0].DotByDotMode == WebMediaActiveX.DotByDotModeOn && ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber)
                {
                    axWebMedia.MPEG4DecWidth = DecodeSizeCalculation.GetDecWidth(screenNumber, DecodeSizeCalculation.DotByDot.On, activeX[i].LayoutType, activeX[i].QuoridorType);
                    axWebMedia.MPEG4DecHeight = DecodeSizeCalculation.GetDecHeight(screenNumber, DecodeSizeCalculation.DotByDot.On, activeX[i].LayoutType, activeX[i].QuoridorType);
                }
                else
                {
                    axWebMedia.MPEG4DecWidth = DecodeSizeCalculation.GetDecWidth(screenNumber, DecodeSizeCalculation.DotByDot.Off, activeX[i].LayoutType, activeX[i].QuoridorType);
                    axWebMedia.MPEG4DecHeight = DecodeSizeCalculation.GetDecHeight(screenNumber, DecodeSizeCalculation.DotByDot.Off, activeX[i].LayoutType, activeX[i].QuoridorType);
                }

                // Final decode mode, based on screen count, monitor, layout and quoridor type.
                axWebMedia.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForRecorder(screenNumber, activeX[i].Monitor, activeX[i].LayoutType, activeX[i].QuoridorType);
                axWebMedia.AudioHealthCheckUrl = "";                           //音声の状態確認用URL
                axWebMedia.HealthCheckUrl = "";                                //カメラの状態確認用URL
                axWebMedia.SendHealthCheckUrl = "";                            //クライアントモニタ向けの状態確認用URL
                axWebMedia.DstHost = "";                                       //ホスト名
                axWebMedia.RTPStartSendUrl = "";                               //RTP送信ポートコンフィグ確定URL
                axWebMedia.RTPStopSendUrl = "";                                //RTP送信停止URL
                axWebMedia.RTPStopUrl = "";                                    //RTP停止URL
                axWebMedia.RTPUrl = "";                                        //RTPストリーム取得URL
                axWebMedia.MyPortString = PORT_RECORDER;         //ポート指定
                axWebMedia.AudioMyPortString = PORT_RECORDER;                   //ポート指定（ネットワークマイク用）

                // The network microphone is set up once per control, tracked by UsedNetworkMic. It
                // needs audio enabled, a microphone linked to the camera, and a non-JPEG stream.
                if (_equipment.AudioSetting && ((WebMediaActiveX)axWebMedia).AudioPossibleScreen && _equipment.MicInfo[activeX[i].CameraId].CheckNetworkMicLinkageCamera()
                    && _equipment.ImageFormat[activeX[i].CameraId] != (int)CompressType.Jpeg && !activeX[i].UsedNetworkMic)
                {
                    //抽出音声を再生済み
                    activeX[i].UsedNetworkMic = true;

                    //設定から対応する
                    _equipment.MicInfo[activeX[i].CameraId].SetNetworkMicCommon(axWebMedia);
                    // Clears extracted audio before applying the noise reduction setting again.
                    ExtractionAudioManager.Instance.ClearExtractionAudio(activeX[i]);
                    ExtractionAudioManager.Instance.SetPrevNoiseReduction(activeX[i], activeX[i].CameraId);
                }
                ((WebMediaActiveX)axWebMedia).ClearFishEyeDecodeMaxRate();


                // The decoder type is set first because the buffer count and the receive wait time
                // below are both computed from it.
                axWebMedia.H264DecoderType = DecodeSizeCalculation.GetH264DecoderType(_equipment.CameraDispCatalogName[activeX[i].CameraId], screenNumber, activeX[i].LayoutType);

                axWebMedia.DecodeBufferCount = DecodeSizeCalculation.GetDecodeBufferCount(screenNumber, axWebMedia.MPEG4FluctionCtrl, axWebMedia.H264DecoderType,_equipment.InternetModeSetting);
                // Outside internet mode a 4K2K camera takes its receive wait from a fixed
                // constant; every other case uses the calculated value.
                if (!_equipment.InternetModeSetting && _equipment.CameraDispCatalogName[activeX[i].CameraId] == "CAMERA_4K2K")
                {
                    axWebMedia.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("4K2KCameraReceiveBufferTime");
                }
                else
                {
                    axWebMedia.ReceiveWaitTime = DecodeSizeCalculation.GetReceiveWaitTime(screenNumber, axWebMedia.MPEG4FluctionCtrl, axWebMedia.H264DecoderType,_equipment.InternetModeSetting);
                }
                APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.AxPlayPropertySet() 画面数：" + screenNumber + ", H264DecoderType = " + axWebMedia.H264DecoderType +
                    ", MPEG4FluctionCtrl=" + axWebMedia.MPEG4FluctionCtrl.ToString());

                APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.AxPlayPropertySet() DecodeBufferCount = " + axWebMedia.DecodeBufferCount);

                APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.AxPlayPropertySet() ReceiveWaitTime = " + axWebMedia.ReceiveWaitTime);
            }
        }

        /// <summary>
        /// ActiveX再生開始処理
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="playInfo">再生に係る情報</param>
        /// <param name="screenNumber">表示画面数</param>
        private void AxStartPlay(IVideoActiveX[] activeX, PlayInfo playInfo, int screenNumber)
        {
            string NextFrameDate;

            // 次フレームに移動するメソッドを補完 
            for (int i = 0; i < activeX.Length; i++)
            {
                //歪補正を行っている場合は描画タイミングを検出して表示領域を修正する
                if (activeX[i].FishEyeDecodeEnabled == (int)FishEyeDecodeMode.Enabled)
                {
                    // When fisheye decoding is enabled, a fit mode of 0 is changed to 2 before the
                    // sync.
                    if (activeX[i].ImageFitToControl == 0)
                    {
                        activeX[i].ImageFitToControl = 2;
                    }
                }

                // Times each NextImageSync call for the log.
                int sTickControlStart = Environment.TickCount;

                APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent ActiveX NextImageSync Start!");
                ((AxWebMedia)activeX[i].AxHost).NextImageSync();
                APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent ActiveX NextImageSync End!");

                int sTickControlEnd = Environment.TickCount - sTickControlStart;
                APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent CH:" + activeX[i].ChannelNo +
                                                " 機器ID:" + activeX[i].EquipmentId +
                                                " NextImageSyncメソッド実行時間 " + sTickControlEnd + "msec");
            }

            // After syncing, the next frame date is chosen across channels: the earliest in
            // forward modes, the latest in reverse modes.
            NextFrameDate = GetNextFrameDate(activeX, playInfo);
            // On a first start, SetRate is sent with that date, the buffers are cleared, the
            // controls are synced again, and the date is read once more.
            if (activeX[0].Status != VideoActiveXStatus.Play)
            {
                // SendSetRateCgi overwrites CgiRet, Mode and AxStep. For a first start the success
                // check below reflects the SetRate reply, and the second GetNextFrameDate chooses
                // direction from its Mode; for a running group they still hold the play reply.
                SendSetRateCgi(playInfo, NextFrameDate);
                //ActiveX用にバッファをクリアする(初回のみ実施)
                for (int i = 0; i < activeX.Length; i++)
                {
                    AxWebMedia axWebMedia = (AxWebMedia)(activeX[i].AxHost);
                    axWebMedia.ClearBuffer();
                    axWebMedia.NextImageSync();
                }
                NextFrameDate = GetNextFrameDate(activeX, playInfo);
            }
            // Parsed once for the MOR relearn check that follows.
            DateTime nextFrame = AsDateTime.GetDateTimeFromString(NextFrameDate, true);
            for (int i = 0; i < activeX.Length; i++)
            {
                // MOR自動調整有効の場合
                // 再生開始・停止間で、MOR自動調整学習再開が以下の条件に合っているか判断する。
                // 1. 録画検索日時がMOR自動調整学習終了した日時から±4分以内のとき
                // 2. プロファイルパラメータで、「MOR自動調整学習来歴持続設定」の値が2の場合
                if (activeX[i].MORInitialLearnMode == 2 
                    && activeX[i].PcMorEnable && activeX[i].LastTimePlay != null)
                {
                    // MOR learning restarts when the next frame lies more than
                    // PC_MOR_CONTINUATION_LEARN_TIME minutes before or after LastTimePlay. With a
                    // window of W minutes, a start W+1 minutes away relearns, while one W-1
                    // minutes away keeps the earlier learning.
                    if (nextFrame > activeX[i].LastTimePlay.Gmt.AddMinutes(PCMORComponent.Instance.PC_MOR_CONTINUATION_LEARN_TIME) ||
                        nextFrame < activeX[i].LastTimePlay.Gmt.AddMinutes(PCMORComponent.Instance.PC_MOR_CONTINUATION_LEARN_TIME*-1))
                    {
                        activeX[i].StartMORInitialLearn();
                        // 録画タイルの解像度を「高解像度2CIF」から「標準解像度CIF」へ再生デコードモードを切換された場合、
                        // 解像度の切換後、MORの属性学習が出来ていなかったので、MORの属性学習を再実行することで修正
                        // 録画タイルの解像度を「標準解像度CIF」から「高解像度2CIF」へ再生デコードモードを切換のときも同様
                        activeX[i].prevMorLearnImageWidth = activeX[i].RawImageWidth;
                        activeX[i].prevMorLearnImageHeight = activeX[i].RawImageHeight;
                    }
                }
            }

            // setRate成功時のみ
            if (playInfo.CgiRet)
            {
                // ActiveX初期化
                for (int i = 0; i < activeX.Length; i++)
                {
                    //歪補正を行っている場合は切り出し範囲を設定する
                    if (activeX[i].FishEyeDecodeEnabled == (int)FishEyeDecodeMode.Enabled)
                    {
                        // Sets the fisheye crop for controls that decode fisheye images.
                        _equipment.SetFishEyeCrop((WebMediaActiveX)activeX[i], false, false);
                    }
                    ((WebMediaActiveX)activeX[i]).IsRecordGap = RecordStatus.None;
                    ((WebMediaActiveX)activeX[i]).OutputWebMediaProperty();

                    APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.AxStartPlay() webvideo.StartPlay() Start");
                    ((WebMediaActiveX)activeX[i].AxHost).StartPlayEx(NextFrameDate, _equipment.CameraDispCatalogName[activeX[i].CameraId]);
                    APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.AxStartPlay() webvideo.StartPlay() End");

                    // A successful start marks the recorder as OK, which is also the condition
                    // AxPause checks before storing LastTimePlay.
                    _equipment.HealthCheckResult = HealthCheckStatus.OK;

                    // 設定値がreadOnlyのためここで定義
                    activeX[i].Status = VideoActiveXStatus.Play;

                    //ドットバイドット設定
                    if (activeX[0].DotByDotMode == WebMediaActiveX.DotByDotModeOn && ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber)
                    {
                        activeX[i].DotByDot = WebMediaActiveX.DotByDotModeOn;
                    }
                    else
                    {
                        if (activeX[i].DotByDot == WebMediaActiveX.DotByDotModeOn)
                        {
                            activeX[i].DotByDot = WebMediaActiveX.DotByDotModeOff;
                        }
                    }

					// 操作不可モード(OverBandDisabled)の場合は、3D歪解除(全域モード補正)の機能は無効
					// ＥＬズームを有効(モニターＩＤが０以外は非対応)
					// ドラッグズーム(モニターＩＤが０以外は非対応)
					// 4.x未対応機器(fishEyeMode=-1)かつ、排他制御無効(activeX[i].Sequence=false)の場合制御可能
					if (screenNumber == 1) {
						// Zoom and VMD are set up only on a single screen, only with control
						// permission or ElZoomNoPermissionCheck equal to 1, and only outside
						// dot-by-dot.
						if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) || _equipment.ElZoomNoPermissionCheck == 1) {
							if (activeX[0].DotByDotMode != WebMediaActiveX.DotByDotModeOn) {
								// The per-control conditions are: monitor 0 or
								// LiveMonitorPTZEnable set, no sequence, lineup ASM200 or ASM190
								// with ASM20PTZEnable set, and FishEyeReceiveMode below 0.
								if ((activeX[i].Monitor == 0 ||  ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") != 0) &&
									activeX[i].Sequence == false
									&& (ConstantManager.Lineup == ConstantManager.LineupValue.ASM200 ||
									    (ConstantManager.Lineup == ConstantManager.LineupValue.ASM190 && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0))
									&& (activeX[i].FishEyeReceiveMode < 0)) {

									APLog.Print("Nd400", APLog.LogLevel.Info, "LiveComponent.StartLive() カメラ操作可能");
									activeX[i].FixedEleZoomEnable = true;
									activeX[i].DragZoomEnable = true;
									((AxWebMedia)activeX[i].AxHost).VmdEnable =
									(int)MediaAddSettingControlMode.VmdFunctionExecution;
									if (ConstantManager.Lineup == ConstantManager.LineupValue.ASM190) {
										((AxWebMedia)activeX[i].AxHost).VMDAreaMax = 2; // エリア2箇所固定
									} else
									{
										((AxWebMedia)activeX[i].AxHost).VMDAreaMax = 1; // エリア1箇所固定
									}
								} else {
									APLog.Print("Nd400", APLog.LogLevel.Info, "LiveComponent.StartLive() カメラ操作不可");
									// Among controls that fail the conditions, only 3D pan
									// decoding loses VMD and drag zoom. The VMD area pattern that
									// follows is applied in both branches.
									if (activeX[i].FishEyeDecodeMode == (int)WebMediaActiveX.DecodeType.ThreeDModePan) {
										// 3D歪解除(全域モード補正)の場合も操作不可は3D歪解除無効
										((AxWebMedia)activeX[i].AxHost).VmdEnable =
										(int)MediaAddSettingControlMode.VmdFunctionLimitation;
										activeX[i].DragZoomEnable = false;
										// 3D歪解除無効なのでActiveXへはコピーしない
									}
								}

								((AxWebMedia)activeX[i].AxHost).SetVMDAreaPattern(0, 1, 0, 0);
							}
						}
					}

                }
            }
        }

        /// <summary>
        /// コマ送り・逆コマ送りによるActiveX表示処理
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="playInfo">再生に係る情報</param>
        private static void AxShowImage(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // Holds the date chosen across channels, against which each control's own next frame
            // is matched.
            string nextFrameDate;

            // 次フレームに移動するメソッドを補完
            for (int i = 0; i < activeX.Length; i++)
            {
                // PCMOR画処理（カウンタ位相オフセット変更）を1へ更新する。
                int prevPCMORLinestep = 0;

                //コマ送りの時だけ更新を行わせる
                if (playInfo.Cmd == PLAY_CMD_NEXTFRAME)
                {
                    // For a forward frame step, PCMORLinestep is swapped for SetNextFrameLineStep
                    // only around NextImageSync and restored afterwards, so the value applies to
                    // that one sync.
                    prevPCMORLinestep = ((AxWebMedia)activeX[i]).PCMORLinestep;
                    ((AxWebMedia)activeX[i]).PCMORLinestep = PcMorInfoManager.Instance.GetValueToInt("SetNextFrameLineStep");
                }

                ((AxWebMedia)activeX[i].AxHost).NextImageSync();

                //コマ送りの時は設定をした前の値に更新する
                if (playInfo.Cmd == PLAY_CMD_NEXTFRAME)
                {
                    ((AxWebMedia)activeX[i]).PCMORLinestep = prevPCMORLinestep;
                }
            }

            // 表示・非表示の判定
            nextFrameDate = GetNextFrameDate(activeX, playInfo);
            // Only controls whose own next frame equals the chosen date show it. In a group, the
            // channels holding the nearest frame advance while the others keep their picture.
            for (int i = 0; i < activeX.Length; i++)
            {
                AxWebMedia axWebMedia = (AxWebMedia)(activeX[i].AxHost);
                if (!String.IsNullOrEmpty(axWebMedia.NextFrameDate))
                {
                    // Same parse and GMT conversion as GetNextFrameDate, so the two strings can be
                    // compared character by character.
                    DateTime fDate = AsDateTime.GetDateTimeFromString(axWebMedia.NextFrameDate, false);
                    fDate = ChangeGMT(fDate, axWebMedia.NextFrameTimeZone);

                    string strFrameDateTemp =
                        String.Format(
                            "{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}:{6:D3}",
                            fDate.Year, fDate.Month, fDate.Day, fDate.Hour, fDate.Minute, fDate.Second, fDate.Millisecond);

                    // The format has millisecond precision, so only exact matches are shown.
                    if (nextFrameDate == strFrameDateTemp)
                    {
                        ((WebMediaActiveX)axWebMedia)?.ShowImageEx();

                        APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent ShowImage (CH:" + activeX[i].ChannelNo +
                                                                 " 機器ID:" + activeX[i].EquipmentId + ")");
                    }
                }
            }
        }

        /// <summary>
        /// ActiveX停止処理
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        private static void AxStopPlay(IVideoActiveX[] activeX)
        {
            // Stops playback and clears the picture on every control.
            for (int i = 0; i < activeX.Length; i++)
            {
                AxWebMedia axWebMedia = (AxWebMedia)(activeX[i].AxHost);

                APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.AxStopPlay() axWebMedia.StopPlay() Start");
                ((WebMediaActiveX)axWebMedia).StopPlayEx();
                APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.AxStopPlay() axWebMedia.StopPlay() End");

                ((WebMediaActiveX)axWebMedia).ClearVideoImage();

                // Status Stop makes the next start take the full setup path in AxStatusDecide and
                // AxStartPlay.
                activeX[i].Status = VideoActiveXStatus.Stop;
                ((WebMediaActiveX)activeX[i]).IsRecordGap = RecordStatus.None;
            }
        }

        /// <summary>
        /// ActiveX一時停止
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="playInfo">再生に係る情報</param>
		private void AxPause(IVideoActiveX[] activeX, PlayInfo playInfo)
		{
			// Pauses every control and decides per control whether to drop its buffered frames.
			for (int i = 0; i < activeX.Length; i++)
			{
				AxWebMedia axWebMedia = (AxWebMedia)(activeX[i].AxHost);

				//負荷測定用ログ
				int sTickControlStart = Environment.TickCount;
				
				APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent ActiveX Pause Start!");
                // LastTimePlay is stored only when the recorder is OK and a Uid exists, and before
                // PauseEx, so it holds the position at which playback stopped.
                if ((_equipment.HealthCheckResult == HealthCheckStatus.OK) && !string.IsNullOrEmpty(_equipment.Uid))
                {
                    // 日時の再生位置の修正
                    // ActiveX Pause前に値を保持する
                    activeX[i].LastTimePlay = activeX[i].FrameDate;
                }

                ((WebMediaActiveX)axWebMedia).PauseEx();
                APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent ActiveX Pause End!");

				//負荷測定用ログ
				int sTickControlEnd = Environment.TickCount - sTickControlStart;
                APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent CH:" + activeX[i].ChannelNo +
                    " 機器ID:" + activeX[i].EquipmentId + " Pauseメソッド実行時間 " + sTickControlEnd + "msec");

				// Unless _clearBuffer is set, the buffer is kept in three cases: a forward frame
				// step while the control plays forward at multiplier 1, a backward frame step
				// while it rewinds at multiplier 1, and a PAUSE while the recorder status is not
				// pause. Every other command clears it.
				if (_clearBuffer || (!(playInfo.Cmd == PLAY_CMD_NEXTFRAME && axWebMedia.ShowMode == (int)MediaShowMode.Play && axWebMedia.FastPlay == 1) && 
						!(playInfo.Cmd == PLAY_CMD_PREVFRAME && axWebMedia.ShowMode == (int)MediaShowMode.Rewind && axWebMedia.FastPlay == 1) && 
						!(playInfo.Cmd == PLAY_CMD_PAUSE && (_equipment.Status.Data.PlayMode != REC_MODE_PAUSE))))
				{
					axWebMedia.ClearBuffer();
				}
			}

            // 時間取得処理は移動先画像表示試行中はGAP判定を防ぐ為に特定の時にフラグを確認する様に修正する。
            playInfo.FrameDate = GetFrameDate(activeX, playInfo, IgnoreBlackImage(activeX));

            //ジャンプ・逆方向ジャンプ・GOTODATE・GOTOLAST時に前画面を残さないようにクリアする
            //※中身の漏洩フリーズ対策などによるジャンプに関する過去の処理の修正に伴い、ここで画面を消さないと取得時間が変わる間ジャンプ前の時間が表示されてしまうので、ここでクリアする
            if (playInfo.Cmd == PLAY_CMD_NEXTSKIP || playInfo.Cmd == PLAY_CMD_PREVSKIP || playInfo.Cmd == PLAY_CMD_JUMP 
                || playInfo.Cmd == PLAY_CMD_BJUMP || playInfo.Cmd == PLAY_CMD_GOTODATE || playInfo.Cmd == PLAY_CMD_GOTOLAST)
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    ((WebMediaActiveX)activeX[i].AxHost).ClearVideoImage();
                }
            }
        }

        /// <summary>
        /// テストデータを出力しない設定にする
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <returns>true：黒画面遷移中 ／ false：黒画面遷移中でない</returns>
        private static bool IgnoreBlackImage(IVideoActiveX[] activeX)
        {
            // Returns true only when every control is in the Recovering state.
            bool result = false;

            for (int i = 0; i < activeX.Length; i++)
            {
                var axWebMedia = (WebMediaActiveX)activeX[i];
                // The first control that is not recovering ends the loop with false; an empty
                // array also gives false.
                if (axWebMedia.IsRecordGap == RecordStatus.Recovering)
                {
                    result = true;
                }
                else
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        /// <summary>
		/// CGI送信用の日時取得
		/// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="playInfo">再生に係る情報</param>
        /// <param name="ignoreBlackImage">true：黒画面遷移中 ／ false：黒画面遷移中でない</param>
		/// <returns>CGI送信用の日時データ</returns>
		private static string GetFrameDate(IVideoActiveX[] activeX, PlayInfo playInfo, bool ignoreBlackImage)
		{
			// Stays null until a usable channel is found; the fallback below replaces it with
			// DEFAULT_TIMEF.
			string strFrameDate = null;

			try
			{
				DateTime Framedate;
				// Channels with an empty frame date are skipped.
				for (int i = 0; i < activeX.Length; i++)
				{
					AxWebMedia axWebMedia = (AxWebMedia)(activeX[i].AxHost);
					APLog.Print("Nd400", APLog.LogLevel.Info,
								"PlayComponent CH:" + activeX[i].ChannelNo +
								" 機器ID:" + activeX[i].EquipmentId +
								" ActiveX FrameDate = " + axWebMedia.FrameDate +
								"(CMD:" + playInfo.Cmd + ")");
                    if (!String.IsNullOrEmpty(axWebMedia.FrameDate))
                    {
                        // 2010/10/18 UB2信号(ブラック画像送信)の場合はFrameDateのチェックを行わない為スルーする。
                        if (ignoreBlackImage || ((WebMediaActiveX) activeX[i]).IsRecordGap == RecordStatus.None)
                        {
                            // Channels in a record gap are skipped unless all channels are
                            // recovering, so a gap channel does not influence the chosen date.
                            Framedate = AsDateTime.GetDateTimeFromString(axWebMedia.FrameDate, true);
                            Framedate = ChangeGMT(Framedate, axWebMedia.FrameTimeZone);

                            APLog.Print("Nd400", APLog.LogLevel.Info,
                                        "PlayComponent CH:" + activeX[i].ChannelNo +
                                        " 機器ID:" + activeX[i].EquipmentId +
                                        " ActiveX FrameDate(GMT) = " + Framedate +
                                        "(CMD:" + playInfo.Cmd + ")");

                            // JUMP adds the interval and BJUMP subtracts it, per channel, before
                            // the comparison. For example, 10:00:00 with a 30-second interval
                            // gives 10:00:30 for JUMP.
                            if (playInfo.Cmd == PLAY_CMD_JUMP)
                            {
                                Framedate = Framedate.Add(playInfo.Interval);
                                APLog.Print("Nd400", APLog.LogLevel.Info,
                                            "PlayComponent JumpTime = " + Framedate +
                                            "(Interval = " + playInfo.Interval + ")");
                            }
                            else if (playInfo.Cmd == PLAY_CMD_BJUMP)
                            {
                                Framedate = Framedate.Subtract(playInfo.Interval);
                                APLog.Print("Nd400", APLog.LogLevel.Info,
                                            "PlayComponent BJumpTime = " + Framedate +
                                            "(Interval = " + playInfo.Interval + ")");
                            }

                            // Builds a 14-digit form: Remove(0, 2) drops the century, and the
                            // two-digit FrameMsec is appended after the seconds.
                            String frameDateTemp = String.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                                                                 Framedate.Year, Framedate.Month, Framedate.Day,
                                                                 Framedate.Hour, Framedate.Minute, Framedate.Second);
                            frameDateTemp = frameDateTemp.Remove(0, 2) + axWebMedia.FrameMsec.ToString("00");

                            // The first usable channel sets the value; later channels are compared
                            // against it.
                            if (String.IsNullOrEmpty(strFrameDate))
                            {
                                strFrameDate = frameDateTemp;
                            }
                            else
                            {
                                // Indicator comes from this control's ShowMode: a rewinding
                                // control keeps the earliest date, otherwise the latest is kept.
                                SetPlayIndicator("FrameDate", playInfo, axWebMedia.ShowMode);
                                strFrameDate = CompareFrameDate(frameDateTemp, strFrameDate, playInfo);
                            }
                        }
                        else
                        {
                            APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent CH:" + activeX[i].ChannelNo +
                                                                        " IsRecordGap = " + ((WebMediaActiveX)activeX[i]).IsRecordGap);
                        }
                    }
				}

                // With no usable channel the recorder receives DEFAULT_TIMEF.
                if (String.IsNullOrEmpty(strFrameDate))
                {
                    strFrameDate = DEFAULT_TIMEF;
                }
			}
			catch (ArgumentException ex)
			{
				APLog.Print("Nd400", APLog.LogLevel.Warning,
							"PlayComponent.GetFrameDate() ★ArgumentException ex=" + ex.Message);
				// A parse failure on any channel replaces the whole result with DEFAULT_TIMEF.
				strFrameDate = DEFAULT_TIMEF;
			}

			APLog.Print("Nd400", APLog.LogLevel.Info,
						"PlayComponent CGI送信用FrameDate = " + strFrameDate + "(CMD:" + playInfo.Cmd + " 機器ID:" +
						activeX[0].EquipmentId + ")");
			// This string becomes playInfo.FrameDate unless the command is GOTODATE or GOTOLAST.
			return strFrameDate;
		}

        /// <summary>
        /// StartPlay用NextFrameDateを取得
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="playInfo">再生に係る情報</param>
        /// <returns>StartPlay用NextFrameDateデータ</returns>
        private static string GetNextFrameDate(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // Stays null when no control reports a next frame.
            string nextFrameDate = null;

            try
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    AxWebMedia axWebMedia = (AxWebMedia)(activeX[i].AxHost);
                    APLog.Print("Nd400", APLog.LogLevel.Info,
                                "PlayComponent CH:" + activeX[i].ChannelNo +
                                " 機器ID:" + activeX[i].EquipmentId +
                                " ActiveX NextFrameDate = " + axWebMedia.NextFrameDate +
                                "(CMD:" + playInfo.Cmd + ")");
                    // Controls without a next frame date are skipped.
                    if (!String.IsNullOrEmpty(axWebMedia.NextFrameDate))
                    {
                        DateTime Framedate = AsDateTime.GetDateTimeFromString(axWebMedia.NextFrameDate, false);
                        Framedate = ChangeGMT(Framedate, axWebMedia.NextFrameTimeZone);
                        // The 23-character form "yyyy/MM/dd HH:mm:ss:fff", the length
                        // SendSetRateCgi checks for.
                        string frameDateTemp =
                            String.Format(
                                "{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}:{6:D3}",
                                Framedate.Year, Framedate.Month, Framedate.Day, Framedate.Hour, Framedate.Minute, Framedate.Second, Framedate.Millisecond);
                        APLog.Print("Nd400", APLog.LogLevel.Info,
                                    "PlayComponent CH:" + activeX[i].ChannelNo +
                                    " 機器ID:" + activeX[i].EquipmentId +
                                    " ActiveX NextFrameDate(GMT) = " + frameDateTemp +
                                    "(CMD:" + playInfo.Cmd + ")");

                        // The first control sets the value; later ones are compared against it.
                        if (String.IsNullOrEmpty(nextFrameDate))
                        {
                            nextFrameDate = frameDateTemp;
                        }
                        else
                        {
                            // For next frame dates the rule is reversed: reverse modes and a
                            // backward frame step keep the latest date, all other modes keep the
                            // earliest.
                            SetPlayIndicator("NextFrameDate", playInfo, axWebMedia.ShowMode);
                            nextFrameDate = CompareFrameDate(frameDateTemp, nextFrameDate, playInfo);
                        }
                    }
                }

                if (String.IsNullOrEmpty(nextFrameDate))
                {
                    nextFrameDate = null;
                }
            }
            catch (ArgumentException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.Warning, 
					"PlayComponent.GetNextFrameDate() ★ArgumentException ex=" + ex.Message);
                // A parse failure makes the result null for the whole group.
                nextFrameDate = null;
            }

            APLog.Print("Nd400", APLog.LogLevel.Info,
                        "PlayComponent StartPlay用NextFrameDate = " + nextFrameDate + "(CMD:" + playInfo.Cmd + " 機器ID:" +
                        activeX[0].EquipmentId + ")");
            return nextFrameDate;
        }

        /// <summary>
        /// GMTに変更する
        /// </summary>
        /// <param name="frameDate">frameDate</param>
        /// <param name="timeZone">timeZone</param>
        /// <returns>変更したframeDate</returns>
        private static DateTime ChangeGMT(DateTime frameDate, int timeZone)
        {
            // Treats frameDate as local time in the given time zone and returns the GMT value.
            AsDateTime asDateTime = AsDateTime.FromLocalTime(frameDate, timeZone, false);
            return asDateTime.Gmt;
        }

		/// <summary>
		/// 日時表示設定
		/// </summary>
        /// <param name="str">日時表示用文字列</param>
        /// <param name="playInfo">再生に係る情報</param>
        /// <param name="showMode">ShowMode</param>
        private static void SetPlayIndicator(String str, PlayInfo playInfo, int showMode)
		{
			// The two callers pass "FrameDate" or "NextFrameDate"; any other string is handled
			// like "NextFrameDate".
			if (str.Equals("FrameDate"))
			{
				// For current frame dates the control's own ShowMode decides: rewinding sets
				// Indicator true.
				if (showMode == (int)MediaShowMode.Rewind)
				{
					playInfo.Indicator = true;
				}
				else
				{
					playInfo.Indicator = false;
				}
            }
			else
			{
				// For next frame dates the recorder's reported Mode and the command decide
				// instead.
				if ((playInfo.Mode == REC_MODE_BPLAY) ||
					(playInfo.Mode == REC_MODE_REW) ||
					(playInfo.Mode == REC_MODE_PAUSE && playInfo.Cmd == PLAY_CMD_PREVFRAME))
				{
					playInfo.Indicator = false;
				}
				else
				{
					playInfo.Indicator = true;
				}
			}
		}

		/// <summary>
		/// AxWebMedia.FrameDateまたはAxWebMedia.NextFrameDateのいずれかを比較して、
		/// 早い方を返す
		/// </summary>
        /// <param name="frameDate">frameDate</param>
        /// <param name="compareFrameDate">compareFrameDate</param>
        /// <param name="playInfo">再生に係る情報</param>
        /// <returns>比較したframeDate</returns>
        private static string CompareFrameDate(String frameDate, String compareFrameDate, PlayInfo playInfo)
		{
			// Both strings share one fixed-width digit layout, so string order matches time order.
			string returnFrameDate = compareFrameDate;

			// Indicator true keeps the smaller, earlier string and false keeps the larger one. For
			// example, comparing values ending "10" and "09" with true keeps the "09" one.
			if (playInfo.Indicator)
			{
				if (compareFrameDate.CompareTo(frameDate) > 0)
				{
					returnFrameDate = frameDate;
				}
			}
			else
			{
				if (compareFrameDate.CompareTo(frameDate) < 0)
				{
					returnFrameDate = frameDate;
				}
			}

			return returnFrameDate;
        }

        #endregion

        #region 黒画像スキップ動作の解読

        /// <summary>
        /// 黒画像スキップ専用
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <exception cref="ArgumentNullException">activeXがNULLの場合は発生</exception>
        public void SkipBlackImage(IVideoActiveX[] activeX)
        {
            // Restarts all channels past a record gap at one common frame, but only when every
            // control that has a next frame date is in a gap.
            APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.SkipBlackImage()");

            if (activeX == null) { throw new ArgumentNullException("activeX"); }

            // Only the equipment ID is checked here; channel numbers are not.
            for (int i = 0; i < activeX.Length; i++)
            {
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
            }

            bool skipFlag = false;
            // Equals DateTime.MinValue, which GetSkipBlackImageNextFrameDate treats as "no date
            // yet".
            DateTime compareFrameDate = new DateTime(1,1,1);
            string nextFrameDate = null;
            // The dates are kept so that the pause and restart loops act on the same controls as
            // the check.
            string[] nextFrameDateArray = new string[ activeX.Length ];

            for (int i = 0; i < activeX.Length; i++)
            {
                WebMediaActiveX axWebMedia = (WebMediaActiveX)(activeX[i]);
                nextFrameDateArray[ i ] = axWebMedia.NextFrameDate;
                if (!String.IsNullOrEmpty( nextFrameDateArray[ i ] ))
                {
                    // Any control with a date but no gap cancels the skip for the whole group.
                    if (axWebMedia.IsRecordGap != RecordStatus.None)
                    {
                        skipFlag = true;
                        compareFrameDate = GetSkipBlackImageNextFrameDate( compareFrameDate, nextFrameDateArray[ i ], axWebMedia.NextFrameTimeZone, axWebMedia.ShowMode );
                    }
                    else
                    {
                        // Stops checking at the first such control; controls with an empty date do
                        // not change the flag.
                        skipFlag = false;
                        break;
                    }
                }
            }

            if( skipFlag )
            {
                // Pauses only the controls that have a next frame date.
                for (int i = 0; i < activeX.Length; i++)
                {
                    if (!String.IsNullOrEmpty(nextFrameDateArray[i]))
                    {
                        ((WebMediaActiveX)activeX[i]).PauseEx();
                    }
                }

                // Uses the same 23-character format as GetNextFrameDate for StartPlayEx.
                nextFrameDate = String.Format(
                "{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}:{6:D3}",
                compareFrameDate.Year, compareFrameDate.Month, compareFrameDate.Day, compareFrameDate.Hour, compareFrameDate.Minute, compareFrameDate.Second, compareFrameDate.Millisecond );

                for( int i = 0; i < activeX.Length; i++ )
                {
                    WebMediaActiveX axWebMedia = ( WebMediaActiveX )( activeX[ i ] );
                    if( !String.IsNullOrEmpty( nextFrameDateArray[ i ] ) )
                    {
                        // Fisheye controls get the fit mode fix and the crop again before
                        // restarting.
                        if (activeX[i].FishEyeDecodeEnabled == (int)FishEyeDecodeMode.Enabled)
                        {
                            if (activeX[i].ImageFitToControl == 0)
                            {
                                activeX[i].ImageFitToControl = 2;
                            }
                            _equipment.SetFishEyeCrop(axWebMedia, false, false);
                        }
                        // Reset before restarting, so that GetFrameDate counts this channel again.
                        axWebMedia.IsRecordGap = RecordStatus.None;
                        axWebMedia.OutputWebMediaProperty();

                        APLog.Print( "Nd400", APLog.LogLevel.Info,
                                "PlayComponent.SkipBlackImage() webvideo.StartPlay() Start" );
                        // Every gap channel restarts from the same chosen date.
                        axWebMedia.StartPlayEx( nextFrameDate, _equipment.CameraDispCatalogName[ activeX[ i ].CameraId ] );
                        APLog.Print( "Nd400", APLog.LogLevel.Info,
                                "PlayComponent.SkipBlackImage() webvideo.StartPlay() End" );

                        APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent 黒画スキップ用NextFrameDate = " + nextFrameDate 
                            + "(機器ID:" + activeX[i].EquipmentId + " CH:"+ activeX[i].ChannelNo + ")");
                    }
                }
            }
        }

        /// <summary>
        /// 指定された日付を返す
        /// </summary>
        /// <param name="compareFrameDate">比較する日付</param>
        /// <param name="nextFrameDate">比較対象の日付</param>
        /// <param name="timeZone">NextFrameTimeZone</param>
        /// <param name="showMode">ShowMode</param>
        /// <returns>比較して更新された日付</returns>
        private static DateTime GetSkipBlackImageNextFrameDate( DateTime compareFrameDate, string nextFrameDate, int timeZone, int showMode)
        {
            // Parsed and converted to GMT the same way as in GetNextFrameDate.
            DateTime frameDate = AsDateTime.GetDateTimeFromString( nextFrameDate, false );
            frameDate = ChangeGMT(frameDate, timeZone);

            // The first date becomes the starting value.
            if( DateTime.MinValue == compareFrameDate )
            {
                compareFrameDate = frameDate;
            }
            else
            {
                //再生、スキップ時のみが対象
                if (showMode != (int)MediaShowMode.Rewind)
                {
                    //現在日時 < next
                    if (compareFrameDate > frameDate)
                    {
                        // Forward and skip modes keep the earliest date, so no channel jumps past
                        // another's frame; rewinding keeps the latest.
                        compareFrameDate = frameDate;
                    }
                }
                else
                {
                    //過去日時 < next
                    if (compareFrameDate < frameDate)
                    {
                        compareFrameDate = frameDate;
                    }
                }
            }

            return compareFrameDate;
        }

        /// <summary>
        /// 再生速度設定CGI送信処理
        /// </summary>
        /// <param name="playInfo">再生に係る情報</param>
        /// <param name="nextFrameDate">フレーム日時</param>
        /// <remarks>
		/// 高速再生をした場合AXの再生速度が4倍固定になっているのを解決する
        /// （AXが高速再生することで録画画像の受信間隔が広くなっているのを戻す）
		/// </remarks>
        private void SendSetRateCgi(PlayInfo playInfo, string nextFrameDate)
        {
            //高速再生をした場合AXの再生速度が4倍固定になっているのを解決する
            //（AXが高速再生することで録画画像の受信間隔が広くなっているのを戻す）
            APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.SendSetRateCgi()");
            String tempFrameDate;
            // An empty date becomes DEFAULT_TIMEF.
            if (String.IsNullOrEmpty(nextFrameDate))
            {
                tempFrameDate = DEFAULT_TIMEF;
            }
            else if (nextFrameDate.Length == 23)
            {
                // Converts the 23-character form by stripping "/", ":" and " " to 17 digits,
                // dropping the century to leave 15, then removing the last digit at index 14 to
                // leave 14. A time part "12:34:56:789" ends as "12345678".
                tempFrameDate = nextFrameDate.Replace("/", "");
                tempFrameDate = tempFrameDate.Replace(":", "");
                tempFrameDate = tempFrameDate.Replace(" ", "");
                tempFrameDate = tempFrameDate.Remove(0, 2);
                tempFrameDate = tempFrameDate.Remove(14, 1);
            }
            else
            {
                // Any other length also falls back to DEFAULT_TIMEF.
                tempFrameDate = DEFAULT_TIMEF;
            }

            //メソッド戻り値初期化
            PlayCgiRet sendCgiRet = new PlayCgiRet();

            // Failure values are preset, as in SendPlayCgi.
            playInfo.CgiRet = false;
            playInfo.Mode = PLAY_RET_NG;
            playInfo.AxStep = PLAY_RET_NG;

            //ネットワークエラー状態が未確定で通信動作中以外
            if ((_equipment.HealthCheckResult != HealthCheckStatus.CommunicateUnknown)) //1：通信不能以外
            {
                try
                {
                    HttpConnection conn =
                        new HttpConnection(
                             _equipment.HostName
                             , _equipment.HttpPort
                             , _equipment.ProxyName
                             , _equipment.ProxyPort
                             , _equipment.ProxySetting
                             , _equipment.SslFlag
                             , false);
                    // Sends the Uid, the rate string from PlayInfo, the converted date and a
                    // random value.
                    sendCgiRet = (PlayCgiRet)CgiSender.Instance.CallCgi(
                                                    conn,
                                                     "ND400_SetRate_Cgi",
                                                     new string[] { _equipment.Uid, playInfo.CgiFrameRate, 
                                                         tempFrameDate, CgiSender.GetRandomValue});
                    APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent 間引きCGI TIMEF = "
                        + tempFrameDate + "(機器ID:" + _equipment.EquipmentId + ")");

                    // The reply replaces CgiRet, Mode and AxStep, which AxStartPlay then reads.
                    if (sendCgiRet != null)
                    {
                        playInfo .CgiRet = sendCgiRet.CgiRet;
                        playInfo.Mode = sendCgiRet.PlayMode;
                        playInfo.AxStep = sendCgiRet.Step;
                    }
                    else
                    {
                        playInfo.CgiRet = false;
                        playInfo.Mode = PLAY_RET_NG;
                        playInfo.AxStep = PLAY_RET_NG;
                    }
                }
                catch (WebException ex)
                {
                    // A WebException is logged and leaves playInfo marked as failed.
                    APLog.Print("Nd400", APLog.LogLevel.Warning,
                                "PlayComponent ex=" + ex.Message);

                    playInfo.CgiRet = false;
                    playInfo.Mode = PLAY_RET_NG;
                    playInfo.AxStep = PLAY_RET_NG;
                }
            }
        }

        /// <summary>
		/// SDクリアCGI送信処理
		/// </summary>
        private void SendSdClearCgi()
        {
            // Sent only when communication is not unknown and a Uid exists.
            if ((_equipment.HealthCheckResult != HealthCheckStatus.CommunicateUnknown)
                && !String.IsNullOrEmpty(_equipment.Uid)) //1：通信不能以外
            {
                try
                {
                    HttpConnection conn =
                        new HttpConnection(
                             _equipment.HostName
                             , _equipment.HttpPort
                             , _equipment.ProxyName
                             , _equipment.ProxyPort
                             , _equipment.ProxySetting
                             , _equipment.SslFlag
                             , false);
                    // The reply is not read; only a WebException is caught and logged.
                    CgiSender.Instance.CallCgi(
														conn,
														 "ND400_SDClear_Cgi",
														 new string[] { _equipment.Uid, CgiSender.GetRandomValue });
                }
                catch (WebException ex)
                {
                    APLog.Print("Nd400", APLog.LogLevel.Warning,
                                "PlayComponent ex=" + ex.Message);
                }
            }
        }

        #endregion

        #region 標準解読（コマ送り関連）

        /// <summary>
        /// 早送り要求
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="directStep">操作の速度</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">TagのエリアNo</param>
        /// <param name="memMutex">Mutex</param>
        /// <param name="sdStream">SD第1ストリームのストリーム方式</param>
        /// <param name="sdDstType">SD第1ストリームのチャンネル割付方式フラグ</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex,
                             int sdStream, int sdDstType)
        {
            // Fast forward at a chosen step through the DirectStep request; the step is clamped in
            // PlayInfo.
            APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.DirectFastPlay()");

            PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_DIRECT_FF,
                1,
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );
            // Clamped to 1 to 7, so 0 becomes 1 and 9 becomes 7.
            playInfo.DirectStep = directStep;

            // Shared-memory DecideOperation with Unknown status, so no logoff follows.
            return DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
        }

        /// <summary>
        /// 早送り要求
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="directStep">操作の速度</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="sdStream">SD第1ストリームのストリーム方式</param>
        /// <param name="sdDstType">SD第1ストリームのチャンネル割付方式フラグ</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, int sdStream, int sdDstType)
        {
            // Same direct fast forward without shared memory.
            APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.DirectFastPlay()");

            PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_DIRECT_FF,
                1,
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );
            playInfo.DirectStep = directStep;

            return DecideOperation(activeX, playInfo, screenNumber);
        }

        /// <summary>
        /// 逆送り早送り要求
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="directStep">操作の速度</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">TagのエリアNo</param>
        /// <param name="memMutex">Mutex</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // Rewind at a chosen step; SendPlayCgi turns DIRECT_REW into direction REW.
            APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.DirectBackFastPlay()");

            PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_DIRECT_REW,
                1,
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );
            // Same clamp to 1 to 7.
            playInfo.DirectStep = directStep;

            return DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
        }

        /// <summary>
        /// 逆送り早送り要求
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="directStep">操作の速度</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber)
        {
            // Same direct rewind without shared memory.
            APLog.Print("Nd400", APLog.LogLevel.Info, "PlayComponent.DirectBackFastPlay()");

            PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_DIRECT_REW,
                1,
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].PcMorEnable,
                activeX[0].QuoridorType
                );
            playInfo.DirectStep = directStep;

            return DecideOperation(activeX, playInfo, screenNumber);
        }

        #endregion

        #region 標準解読（ステップ関連）

        /// <summary>
        /// ステップアップ
        /// </summary>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool StepUp()
        {
            // Returns false without contacting the recorder or touching any control.
            return false;
        }

        /// <summary>
        /// ステップダウン
        /// </summary>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool StepDown()
        {
            // Returns false without contacting the recorder or touching any control.
            return false;
        }

        #endregion

        #region 標準解読（ネットワークエラーからの復旧再生）

        /// <summary>
        /// ネットワークエラーからの復旧再生要求
        /// </summary>
        /// <param name="activeX">IVideoActiveX型</param>
        /// <param name="screenNumber">表示画面数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">TagのエリアNo</param>
        /// <param name="memMutex">Mutex</param>
        /// <param name="st2">SDストリーム2感知フラグ</param>
        /// <returns>true: 成功、false: 失敗</returns>
        /// <exception cref="ArgumentNullException">activeXがNULLの場合は発生</exception>
        /// <exception cref="ArgumentException">不正なActiveXが渡された場合は発生</exception>
        public bool StartRecoveryPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, bool st2 = false)
        {
            // Recovery is a fresh start: it repeats the shared-memory logon and PLAY request,
            // passing 0 for both SD stream arguments.
            return StartPlay(activeX, screenNumber, shareMemName, areaNo, memMutex, 0, 0);
        }

        #endregion

        #region PlayInfo

        /// <summary>
        /// 再生制御に利用する情報を保持するクラス
        /// </summary>
        private class PlayInfo
        {
            /// <summary>
            /// One character per channel, matching the channel limit of 64.
            /// </summary>
            public const string DefaultMask = "0000000000000000000000000000000000000000000000000000000000000000";

            /// <summary>
            /// View sizes returned by GetAxMPEG4ViewWidth and GetAxMPEG4ViewHeight for 4, 1 and
            /// other screen counts.
            /// </summary>
            private const int VGA_WIDTH = 640;
            private const int VGA_HEIGHT = 480;
            private const int QVGA_WIDTH = 320;
            private const int QVGA_HEIGHT = 240;
            private const int QUAD_VGA_WIDTH = 1280;
            private const int QUAD_VGA_HEIGHT = 960;
            /// <summary>
            /// CgiRet, Mode and AxStep hold the last reply, and each CGI sender overwrites them in
            /// turn.
            /// </summary>
            private bool _cgiRet;
            private int _mode;
            private int _step;
            private bool _indicator;
            private string _cmd;
            private string _mask;
            private string _frameDate;
            private TimeSpan _interval;
            private SdSearchStatus _sdData;
            private string _cgiFrameRate;
            private int _directStep;
            private int _axViewWidh;
            private int _axViewHeigh;
            private int _axMpeg4DecMode;
            private int _screenNumber;
            private string _smoothMode;

            /// <summary>
            /// For commands that need only their name. Rate "0.01", mode and step -1, and an empty
            /// view size are left for later steps to fill.
            /// </summary>
            public PlayInfo(string cmd)
            {
                _cmd = cmd;
                // DEFAULT_TIMEF stays as the frame date until AxPause writes one, or for good on
                // GOTOLAST.
                _frameDate = DEFAULT_TIMEF;
                _interval = new TimeSpan(0, 0, 0);
                _sdData = SdSearchStatus.Stop;
                _mask = DefaultMask;
                _mode = -1;
                _step = -1;
                _indicator = true;
                // Same string GetCgiFrameRate produces for a frame rate of 1.
                _cgiFrameRate = "0.01";
                _directStep = 1;
            }

            /// <summary>
            /// For JUMP and BJUMP: the interval is applied to frame dates in GetFrameDate, and the
            /// SD status goes into the GoToDate request.
            /// </summary>
            public PlayInfo(string cmd, TimeSpan interval, SdSearchStatus sdSearch)
            {
                _cmd = cmd;
                _interval = interval;
                _sdData = sdSearch;
                _frameDate = DEFAULT_TIMEF;
                _mask = DefaultMask;
                _mode = -1;
                _step = -1;
                _indicator = true;
                _cgiFrameRate = "0.01";
                _directStep = 1;
            }

            /// <summary>
            /// For GOTODATE: the target date is stored in place of the frame date, and the rate,
            /// view size and decode mode are filled for a possible fresh start.
            /// </summary>
            public PlayInfo(string cmd, DateTime gmtDateTime, SdSearchStatus sdSearch, int frameRate
                , int screenNumber, int monitor, AreaLayoutType layoutType, bool pcMorPropriety, AreaQuoridorType quoridorType)
            {
                _cmd = cmd;
                String tempDate = String.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                               gmtDateTime.Year, gmtDateTime.Month, gmtDateTime.Day, gmtDateTime.Hour, gmtDateTime.Minute, gmtDateTime.Second);
                // Drops the century and appends "00", giving the same 14-character layout
                // GetFrameDate produces.
                tempDate = tempDate.Remove(0, 2) + "00";
                _frameDate = tempDate;
                _sdData = sdSearch;
                _interval = new TimeSpan(0, 0, 0);
                _mask = DefaultMask;
                _mode = -1;
                _step = -1;
                _indicator = true;
                // The frame rate is stored as the CGI rate string, which is what SetRate sends.
                _cgiFrameRate = GetCgiFrameRate(frameRate);
                _directStep = 1;
                // The view size depends only on the screen count.
                _axViewWidh = GetAxMPEG4ViewWidth(screenNumber);
                _axViewHeigh = GetAxMPEG4ViewHeight(screenNumber);
                // Without MOR, the decode mode follows the screen and layout. With MOR, it is
                // FrameBased when PcMorFrameRate is 1 and Default otherwise.
                if (!pcMorPropriety)
                {
                    _axMpeg4DecMode = FrameRateCalculation.GetMpeg4DecModeForRecorder(screenNumber, monitor, layoutType, quoridorType);
                }
                else
                {
                    if (PCMORComponent.Instance.PcMorFrameRate == 1)
                    {
                        _axMpeg4DecMode = (int) MediaMpeg4decMode.FrameBased;
                    }
                    else
                    {
                        _axMpeg4DecMode = (int)MediaMpeg4decMode.Default;
                    }
                }
                _screenNumber = screenNumber;
            }

            /// <summary>
            /// General constructor for commands that may start playback or change speed; the frame
            /// date starts as DEFAULT_TIMEF.
            /// </summary>
            public PlayInfo(string cmd, int frameRate, int screenNumber, int monitor, AreaLayoutType layoutType, bool pcMorPropriety, AreaQuoridorType quoridorType)
            {
                _cmd = cmd;
                _frameDate = DEFAULT_TIMEF;
                _interval = new TimeSpan(0, 0, 0);
                _sdData = SdSearchStatus.Stop;
                _mask = DefaultMask;
                _mode = -1;
                _step = -1;
                _indicator = true;
                _cgiFrameRate = GetCgiFrameRate(frameRate);
                _directStep = 1;
                _axViewWidh = GetAxMPEG4ViewWidth(screenNumber);
                _axViewHeigh = GetAxMPEG4ViewHeight(screenNumber);
                if (!pcMorPropriety)
                {
                    _axMpeg4DecMode = FrameRateCalculation.GetMpeg4DecModeForRecorder(screenNumber, monitor, layoutType, quoridorType);
                }
                else
                {
                    if (PCMORComponent.Instance.PcMorFrameRate == 1)
                    {
                        _axMpeg4DecMode = (int)MediaMpeg4decMode.FrameBased;
                    }
                    else
                    {
                        _axMpeg4DecMode = (int)MediaMpeg4decMode.Default;
                    }
                }
                _screenNumber = screenNumber;
            }

            /// <summary>
            /// CGI送信時の再生レート名を取得
            /// </summary>
            /// <param name="frameRate">フレームレート</param>
            /// <returns>再生レート名</returns>
            private static String GetCgiFrameRate(int frameRate)
            {
                // Divides by 100: 1500 becomes 15 and 50 becomes 0.5.
                float tempFrameRate = frameRate / (float)100;

                // 30fps以上は"ALL"をつける
                if (tempFrameRate >= 31f)
                {
                    // 31 or more, that is a frameRate of 3100 or more, is sent as "ALL".
                    return "ALL";
                }

                return Convert.ToString(tempFrameRate);
            }

            /// <summary>
            /// 各表示画面数に対してのAXActiveXのMaxViewRate値を取得
            /// </summary>
            /// <param name="frameRate">フレームレート</param>
            /// <returns>AXActiveXのMaxViewRate値</returns>
            private static int GetAxMaxViewRate(int frameRate)
            {
                int tempAxFrameRate = frameRate / 10;

                // 30fps以上の場合は、0を返す設計にする
                if (tempAxFrameRate >= 310)
                {
                    return 0;
                }

                return tempAxFrameRate;
            }

            /// <summary>
            /// 各表示画面数に対してのAXActiveXのMPEG4ViewWidthの値を取得
            /// </summary>
            /// <param name="screenNumber">表示画面数</param>
            /// <returns>再生ビューエリアの幅</returns>
            private static int GetAxMPEG4ViewWidth(int screenNumber)
            {
                // One screen gives 1280, four give 640, and any other count gives 320, including 0
                // from the short constructors.
                if (screenNumber == 1)
                {
                    return QUAD_VGA_WIDTH;
                }
                else if (screenNumber == 4)
                {
                    return VGA_WIDTH;
                }
                else
                {
                    return QVGA_WIDTH;
                }
            }

            /// <summary>
            /// 各表示画面数に対してのAXActiveXのMPEG4ViewHeightの値を取得
            /// </summary>
            /// <param name="screenNumber">表示画面数</param>
            /// <returns>再生ビューエリアの高さ</returns>
            private static int GetAxMPEG4ViewHeight(int screenNumber)
            {
                // Heights follow the same rule: 960, 480 or 240.
                if (screenNumber == 1)
                {
                    return QUAD_VGA_HEIGHT;
                }
                else if (screenNumber == 4)
                {
                    return VGA_HEIGHT;
                }
                else
                {
                    return QVGA_HEIGHT;
                }
            }

            public String Cmd
            {
                get { return _cmd; }
                set { _cmd = value; }
            }

            public bool CgiRet
            {
                get { return _cgiRet; }
                set { _cgiRet = value; }
            }

            public int Mode
            {
                get { return _mode; }
                set { _mode = value; }
            }

            /// <summary>
            /// Stores a speed multiplier rather than the recorder's step index; the table depends
            /// on SmoothMode at the moment of assignment.
            /// </summary>
            public int AxStep
            {
                get { return _step; }
                set
                {
                    // The ON table maps 1 to 7 onto 1, 2, 4, 8, 16, 32, 48, and the OFF table onto
                    // 1, 4, 8, 16, 32, 48, 96. Step 3 becomes 4 with smooth mode and 8 without.
                    if (_smoothMode == SMOOTH_MODE_ON) //なめらか早送り高速化対応
                    {
                        switch (value)
                        {
                            case 1:
                                _step = 1;
                                break;
                            case 2:
                                _step = 2;
                                break;
                            case 3:
                                _step = 4;
                                break;
                            case 4:
                                _step = 8;
                                break;
                            case 5:
                                _step = 16;
                                break;
                            case 6:
                                _step = 32;
                                break;
                            case 7:
                                _step = 48;
                                break;
                            default:
                                // Any other index, including -1 and 0, is stored as 1.
                                _step = 1;
                                break;
                        }
                    }
                    else
                    {
                        // _smoothMode is null until SendPlayCgi sets it, so replies stored before
                        // that, such as the mask reply, use this OFF table.
                        switch (value)
                        {
                            case 1:
                                _step = 1;
                                break;
                            case 2:
                                _step = 4;
                                break;
                            case 3:
                                _step = 8;
                                break;
                            case 4:
                                _step = 16;
                                break;
                            case 5:
                                _step = 32;
                                break;
                            case 6:
                                _step = 48;
                                break;
                            case 7:
                                _step = 96;
                                break;
                            default:
                                _step = 1;
                                break;
                        }
                    }
                }
            }

            public bool Indicator
            {
                get { return _indicator; }
                set { _indicator = value; }
            }

            public TimeSpan Interval
            {
                get { return _interval; }
            }

            public SdSearchStatus SdData
            {
                get { return _sdData; }
            }

            public String Mask
            {
                get { return _mask; }
                set { _mask = value; }
            }

            /// <summary>
            /// Read by every CGI sender as the position to send.
            /// </summary>
            public String FrameDate
            {
                get { return _frameDate; }

				//Gotoが正常に動作するように修正
                set
                {
                    // GOTODATE keeps its target date and GOTOLAST keeps DEFAULT_TIMEF, whatever
                    // AxPause writes.
                    if ((this._cmd != PLAY_CMD_GOTODATE) && (this._cmd != PLAY_CMD_GOTOLAST))
                    {
                        _frameDate = value;
                    }
                }
            }

            public String CgiFrameRate
            {
                get { return _cgiFrameRate; }
            }

            /// <summary>
            /// Only the direct fast commands use it; the setter clamps it between 1 and 7.
            /// </summary>
            public int DirectStep
            {
                get { return _directStep; }
                set
                {
                    if (value <= 1)
                    {
                        _directStep = 1;
                    }
					else if (value >= 7)
                    {
						_directStep = 7;
                    }
                    else
                    {
                        _directStep = value;
                    }
                }
            }

            public int AxViewWidth
            {
                get { return _axViewWidh; }
            }

            public int AxViewHeigh
            {
                get { return _axViewHeigh; }
            }

            public int AxMpeg4DecMode
            {
                get { return _axMpeg4DecMode; }
            }

            /// <summary>
            /// Screen count from the constructor; 0 for the constructors that do not take one.
            /// </summary>
            public int screenNumber
            {
                get { return _screenNumber; }
            }

            /// <summary>
            /// Set by SendPlayCgi, and read by the AxStep setter to choose its table.
            /// </summary>
            public String SmoothMode //なめらか早送りON/OFF対応
            {
                get { return _smoothMode; }
                set { _smoothMode = value; }
            }
        }

        #endregion

        #endregion
    }
}
