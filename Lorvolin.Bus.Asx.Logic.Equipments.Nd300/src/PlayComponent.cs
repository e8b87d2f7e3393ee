/*
 * Drives playback of recorded video from a network recorder on a group of video controls. Each
 * public command builds a PlayInfo holding a command name and its parameters, sends it to the
 * recorder as an HTTP CGI request, and applies the recorder's reply mode to the controls. Start,
 * go-to-date and go-to-last go through InitializeDecideOperation, which validates the controls,
 * logs on and sends the channel mask before the command. Most other commands go through
 * DecideOperation, which needs a UID from such a start and pauses the group to capture the
 * displayed frame time before sending. Overloads that take a shared-memory name and a mutex share
 * one recorder session among processes through per-area UID slots. The _clearBuffer flag carries
 * the outcome of a pause into the next command's AxPause.
 */
using System;
using System.Collections.Generic;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Globalization;
using System.Net;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// ND300・ND210 Play管理クラス
    /// </summary>
    public class PlayComponent : IPlay, ICommand
    {
        /// <summary>
        /// Recorder component that every request goes through: host, port, proxy, UID, health-check
        /// state, logon and logoff calls. It is also written to, since AxStartPlay sets
        /// HealthCheckResult to CheckOK when a control starts.
        /// </summary>
        private Nd300Component _equipment;

        /// <summary>
        /// Carries a decision from one command to the next. AxStatusDecide sets it true only when
        /// the recorder answered a PAUSE command with pause mode, and the following AxPause then
        /// clears every control's buffer without exception. Every AxStatusDecide call rewrites it,
        /// so it reflects only the most recent accepted command.
        /// </summary>
        private bool _clearBuffer;

        #region 定数宣言

        private const int PLAY_RET_OK = 0;
        /// <summary>
        /// Failure marker written into PlayInfo.Mode and AxStep whenever a CGI call fails or
        /// returns nothing. AxStatusDecide sends a negative mode to its default branch, which stops
        /// the controls. Written through the AxStep setter it turns into step 1, because -1 matches
        /// no case there.
        /// </summary>
        private const int PLAY_RET_NG = -1;
        /// <summary>
        /// Placeholder sent in the frame-time position of the CGIs when no displayed or next frame
        /// time could be read; GetFrameDate, SendSetRateCgi and the PlayInfo constructors without a
        /// target time all fall back to it.
        /// </summary>
        private const string DEFAULT_TIMEF = "AS60_UNKNOWN";
        /// <summary>
        /// Highest channel number accepted by InitializeDecideOperation. It matches the 32
        /// characters of PlayInfo.DefaultMask, so SetMaskPattern can index the mask with ChannelNo
        /// - 1 without running past its end.
        /// </summary>
        private const int MAX_CH = 32;


        //画像処理モード
        const int REC_MODE_STOP = 0;
        /// <summary>
        /// Mode numbers the recorder returns in PlayCgiRet.PlayMode. PLAY (1) and BPLAY (2) are
        /// also written to the control's ShowMode for forward and reverse, which is why ShowMode ==
        /// 2 is tested elsewhere as reverse.
        /// </summary>
        const int REC_MODE_PLAY = 1;
        const int REC_MODE_BPLAY = 2;
        const int REC_MODE_FF = 3;
        const int REC_MODE_REW = 4;
        const int REC_MODE_PAUSE = 5;

        //画像処理指示文字列
        private const string PLAY_CMD_PLAY = "PLAY";
        private const string PLAY_CMD_BPLAY = "BPLAY";
        private const string PLAY_CMD_FF = "FF";
        private const string PLAY_CMD_REW = "REW";
        /// <summary>
        /// Skip, jump and goto commands are the ones after which AxPause clears the displayed
        /// images, because the picture moves to a different time.
        /// </summary>
        private const string PLAY_CMD_NEXTSKIP = "NEXTSKIP";
        private const string PLAY_CMD_PREVSKIP = "PREVSKIP";
        /// <summary>
        /// Frame-step commands: when the recorder answers with pause mode, AxStatusDecide moves the
        /// controls one image in the matching direction instead of starting playback.
        /// </summary>
        private const string PLAY_CMD_NEXTFRAME = "NEXTFRAME";
        private const string PLAY_CMD_PREVFRAME = "PREVFRAME";
        private const string PLAY_CMD_GOTODATE = "GOTODATE";	// キーフレーム取得用
        private const string PLAY_CMD_GOTOLAST = "GOTOLAST";	// 最新画像取得用
        private const string PLAY_CMD_PAUSE = "PAUSE";
        private const string PLAY_CMD_STOP = "STOP";
        private const string PLAY_CMD_JUMP = "JUMP";	// CM検索用
        private const string PLAY_CMD_BJUMP = "BJUMP";	// CM検索用
        /// <summary>
        /// Direct-step commands are never sent by their own name: SendPlayCgi maps them to FF or
        /// REW and adds the clamped DirectStep through a separate CGI.
        /// </summary>
        private const string PLAY_CMD_DIRECT_FF = "DIRECT_FF";		// 直接指定用
        private const string PLAY_CMD_DIRECT_REW = "DIRECT_REW";		// 直接指定用


        private const int SLEEP_INTERVAL = 50;	//待ち時間
        /// <summary>
        /// Used for controls on more than 16 panels or without fluctuation control; otherwise a
        /// configured buffer count replaces it.
        /// </summary>
        private const int DEC_BUF = 2;			//ﾃﾞｺｰﾀﾞﾊﾞｯﾌｧの増加数

        /// <summary>
        /// Permission category queried in AxStartPlay; camera operation features are turned on only
        /// when the user holds it.
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";

        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">ND300・ND210コンポーネント</param>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="equipment">equipment</paramref>が指定されていない場合に発生</exception>
        public PlayComponent(IEquipment equipment)
        {
            // A cast of null succeeds and yields null, so without this check the missing argument
            // would surface only on the first command.
            if (equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }

            // Any IEquipment that is not an Nd300Component throws InvalidCastException here, at
            // construction.
            this._equipment = (Nd300Component)equipment;
        }

        #endregion


        #region IPlay メンバ

        /// <summary>
        /// 再生を開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] </param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">共有メモリ配列データ第2添字　AREAｺﾝﾄﾛｰﾙ</param>
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool StartPlay(
            IVideoActiveX[] activeX,
            int screenNumber,
            SharedMemoryName shareMemName,
            int areaNo,
            Mutex memMutex,
            int sdStream,
            int sdDstType,
            bool st2 = false
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.StartPlay()");

            // Checked first because activeX[0] is read while building the PlayInfo below.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // The play rate comes from the panel count and the recorder's AllFrameRate; the first
            // control's Monitor, LayoutType and QuoridorType stand for the whole group when view
            // size and decode mode are chosen.
            PlayInfo playInfo = new PlayInfo(
                    PLAY_CMD_PLAY,
                    FrameRateCalculation.GetPlayRate(screenNumber, this._equipment.AllFrameRate),
                    screenNumber,
                    activeX[0].Monitor,
                    activeX[0].LayoutType,
                    activeX[0].QuoridorType
                    );

            // Starting goes through InitializeDecideOperation, which can log on and send the
            // channel mask first; the other control commands use DecideOperation and rely on the
            // UID this start obtained.
            return this.InitializeDecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
        }

        /// <summary>
        /// 再生を開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] </param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool StartPlay(
            IVideoActiveX[] activeX,
            int screenNumber
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.StartPlay()");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // Same PlayInfo as the shared-memory overload; only the logon path differs.
            PlayInfo playInfo = new PlayInfo(
                    PLAY_CMD_PLAY,
                    FrameRateCalculation.GetPlayRate(screenNumber, this._equipment.AllFrameRate),
                    screenNumber,
                    activeX[0].Monitor,
                    activeX[0].LayoutType,
                    activeX[0].QuoridorType

                    );

            // Without shared memory the logon is not coordinated with other processes; the
            // recorder logon is requested directly.
            return this.InitializeDecideOperation(activeX, playInfo, screenNumber);
        }

        /// <summary>
        /// 逆再生を開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] </param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">共有メモリ配列データ第2添字　AREAｺﾝﾄﾛｰﾙ</param>
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool BackPlay(
            IVideoActiveX[] activeX,
            SharedMemoryName shareMemName,
            int areaNo,
            Mutex memMutex,
            int screenNumber
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.BackPlay()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_BPLAY);

            // BPLAY goes to DecideOperation, so it succeeds only when a UID already exists from an
            // earlier start; otherwise DecideOperation stops any playing controls and returns
            // false.
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
        }

        /// <summary>
        /// 逆再生を開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] </param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool BackPlay(
            IVideoActiveX[] activeX,
            int screenNumber
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.BackPlay()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_BPLAY);

            // Same routing as the shared-memory overload, without per-area bookkeeping.
            return this.DecideOperation(activeX, playInfo, screenNumber);
        }

        /// <summary>
        /// 再生を停止します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] </param>
        /// <param name="networkErrorStatus">ネットワークエラーのステータス　(NetworkErrorStatus)</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="procNo">プロセス配置番号</param>
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool StopPlay(
            IVideoActiveX[] activeX,
            NetworkErrorStatus networkErrorStatus,
            SharedMemoryName shareMemName,
            int procNo,
            Mutex memMutex,
            int screenNumber
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.StopPlay()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_STOP);

            // Only stop passes a caller-supplied network status. DecideOperation logs off after a
            // confirmed stop only when that status is Normal, and with the health check not run it
            // still releases each area for a STOP.
            return this.DecideOperation(activeX, playInfo, networkErrorStatus, shareMemName, procNo, memMutex, screenNumber);
        }

        /// <summary>
        /// 再生を停止します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] </param>
        /// <param name="networkErrorStatus">ネットワークエラーのステータス　(NetworkErrorStatus)</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool StopPlay(
            IVideoActiveX[] activeX,
            NetworkErrorStatus networkErrorStatus,
            int screenNumber
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.StopPlay()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_STOP);

            // The path without shared memory logs off through RecorderLogOff directly when the
            // status is Normal, with no check for other users of the session.
            return this.DecideOperation(activeX, playInfo, networkErrorStatus, screenNumber);
        }

        /// <summary>
        /// 再生を一時停止します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">共有メモリ配列データ第2添字　AREAｺﾝﾄﾛｰﾙ</param>
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool Pause(
            IVideoActiveX[] activeX,
            int screenNumber,
            SharedMemoryName shareMemName,
            int areaNo,
            Mutex memMutex
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.Suspend()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PAUSE);

            // The recorder's answer to PAUSE decides whether the next command clears buffers: a
            // pause-mode reply sets _clearBuffer in AxStatusDecide.
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
        }

        /// <summary>
        /// 再生を一時停止します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool Pause(
            IVideoActiveX[] activeX,
            int screenNumber
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.Suspend()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PAUSE);

            // Same routing as the shared-memory overload; the reply handling is identical.
            return this.DecideOperation(activeX, playInfo, screenNumber);
        }

        /// <summary>
        /// 早送りを開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">共有メモリ配列データ第2添字　AREAｺﾝﾄﾛｰﾙ</param>
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool FastPlay(
            IVideoActiveX[] activeX,
            int screenNumber,
            SharedMemoryName shareMemName,
            int areaNo,
            Mutex memMutex,
            int sdStream,
            int sdDstType
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.FastPlay()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_FF);

            // A reply with mode 3 keeps ShowMode forward and sets FastPlay from the recorder's
            // step index, e.g. step index 3 becomes FastPlay 8.
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
        }

        /// <summary>
        /// 早送りを開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool FastPlay(
            IVideoActiveX[] activeX,
            int screenNumber,
            int sdStream,
            int sdDstType
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.FastPlay()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_FF);

            // Same routing as the shared-memory overload.
            return this.DecideOperation(activeX, playInfo, screenNumber);
        }

        /// <summary>
        /// 逆早送りを開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">共有メモリ配列データ第2添字　AREAｺﾝﾄﾛｰﾙ</param>
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool BackFastPlay(
            IVideoActiveX[] activeX,
            int screenNumber,
            SharedMemoryName shareMemName,
            int areaNo,
            Mutex memMutex
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.BackFastPlay()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_REW);

            // A reply with mode 4 switches the controls to reverse ShowMode with the recorder's
            // step.
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
        }

        /// <summary>
        /// 逆早送りを開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool BackFastPlay(
            IVideoActiveX[] activeX,
            int screenNumber
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.BackFastPlay()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_REW);

            // Same routing as the shared-memory overload.
            return this.DecideOperation(activeX, playInfo, screenNumber);
        }

        /// <summary>
        /// コマ送りを開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">共有メモリ配列データ第2添字　AREAｺﾝﾄﾛｰﾙ</param>
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool FramePlay(
            IVideoActiveX[] activeX,
            SharedMemoryName shareMemName,
            int areaNo,
            Mutex memMutex,
            int screenNumber
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.FramePlay()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_NEXTFRAME);

            // NEXTFRAME keeps the buffered frames only when a control already plays forward at 1x;
            // see AxPause. A pause-mode reply leads AxStatusDecide to AxShowImage, which reveals
            // only the controls whose next frame matches the shared next time.
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
        }

        /// <summary>
        /// コマ送りを開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool FramePlay(
            IVideoActiveX[] activeX,
            int screenNumber
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.FramePlay()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_NEXTFRAME);

            // Same routing as the shared-memory overload.
            return this.DecideOperation(activeX, playInfo, screenNumber);
        }

        /// <summary>
        /// 逆コマ送りを開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">共有メモリ配列データ第2添字　AREAｺﾝﾄﾛｰﾙ</param>
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool BackFramePlay(
            IVideoActiveX[] activeX,
            SharedMemoryName shareMemName,
            int areaNo,
            Mutex memMutex,
            int screenNumber
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.BackFramePlay()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PREVFRAME);

            // PREVFRAME keeps buffered frames only when a control already plays in reverse at 1x,
            // and a pause-mode reply steps the controls in reverse ShowMode.
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
        }

        /// <summary>
        /// 逆コマ送りを開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool BackFramePlay(
            IVideoActiveX[] activeX,
            int screenNumber
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.BackFramePlay()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PREVFRAME);

            // Same routing as the shared-memory overload.
            return this.DecideOperation(activeX, playInfo, screenNumber);
        }

        /// <summary>
        /// 次送りを開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">共有メモリ配列データ第2添字　AREAｺﾝﾄﾛｰﾙ</param>
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool Skip(
            IVideoActiveX[] activeX,
            int screenNumber,
            SharedMemoryName shareMemName,
            int areaNo,
            Mutex memMutex
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.Skip()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_NEXTSKIP);

            // NEXTSKIP makes AxPause capture the current frame time and then clear every control's
            // image; the captured time goes to the recorder as the point to skip from.
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
        }

        /// <summary>
        /// 次送りを開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool Skip(
            IVideoActiveX[] activeX,
            int screenNumber
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.Skip()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_NEXTSKIP);

            // Same routing as the shared-memory overload.
            return this.DecideOperation(activeX, playInfo, screenNumber);
        }

        /// <summary>
        /// 前送りを開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">共有メモリ配列データ第2添字　AREAｺﾝﾄﾛｰﾙ</param>
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool BackSkip(
            IVideoActiveX[] activeX,
            int screenNumber,
            SharedMemoryName shareMemName,
            int areaNo,
            Mutex memMutex
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.BackSkip()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PREVSKIP);

            // PREVSKIP follows the same capture-then-clear sequence as Skip, in the other
            // direction.
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
        }

        /// <summary>
        /// 前送りを開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse
        /// </returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool BackSkip(
            IVideoActiveX[] activeX,
            int screenNumber
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.BackSkip()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PREVSKIP);

            // Same routing as the shared-memory overload.
            return this.DecideOperation(activeX, playInfo, screenNumber);
        }

        /// <summary>
        /// CM検索を開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="interval">指定間隔</param>
        /// <param name="sdSearch">画像の状態を指定 List.{SdStatus}</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">共有メモリ配列データ第2添字　AREAｺﾝﾄﾛｰﾙ</param>
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse</returns>
        public bool Jump(
            IVideoActiveX[] activeX,
            TimeSpan interval,
            SdSearchStatus sdSearch,
            SharedMemoryName shareMemName,
            int areaNo,
            Mutex memMutex,
            int screenNumber,
            int sdStream,
            int sdDstType,
            bool st2 = false
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.Jump()");

            // The interval is added to the displayed frame time in GetFrameDate, so the recorder
            // receives the target time; e.g. a frame at 10:00:00 with a 30-second interval is sent
            // as 10:00:30.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_JUMP, interval, sdSearch);
            // The search condition is stored on the first control only; DecideOperation reads it
            // back and sends the data-clear CGI when it equals Found and the recorder reports
            // stop.
            activeX[0].SDStatus = (int)sdSearch;

            // After a successful jump DecideOperation sends BPLAY as a second request when the
            // first control was showing in reverse.
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
        }

        /// <summary>
        /// CM検索を開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="interval">指定間隔</param>
        /// <param name="sdSearch">画像の状態を指定 List.{SdStatus}</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse</returns>
        public bool Jump(
            IVideoActiveX[] activeX,
            TimeSpan interval,
            SdSearchStatus sdSearch,
            int screenNumber,
            int sdStream,
            int sdDstType
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.Jump()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_JUMP, interval, sdSearch);
            activeX[0].SDStatus = (int)sdSearch;

            // Same routing and first-control search status as the shared-memory overload.
            return this.DecideOperation(activeX, playInfo, screenNumber);
        }

        /// <summary>
        /// 逆CM検索を開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="interval">指定間隔</param>
        /// <param name="sdSearch">画像の状態を指定 List.{SdStatus}</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">共有メモリ配列データ第2添字　AREAｺﾝﾄﾛｰﾙ</param>
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse</returns>
        public bool BackJump(
            IVideoActiveX[] activeX,
            TimeSpan interval,
            SdSearchStatus sdSearch,
            SharedMemoryName shareMemName,
            int areaNo,
            Mutex memMutex,
            int screenNumber,
            int sdStream,
            int sdDstType,
            bool st2 = false
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.BackJump()");

            // BJUMP subtracts the interval in GetFrameDate, e.g. a frame at 10:00:30 with a
            // 30-second interval is sent as 10:00:00.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_BJUMP, interval, sdSearch);
            // Stored on the first control for the same stop-time check as in Jump.
            activeX[0].SDStatus = (int)sdSearch;

            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
        }

        /// <summary>
        /// 逆CM検索を開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="interval">指定間隔</param>
        /// <param name="sdSearch">画像の状態を指定 List.{SdStatus}</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse</returns>
        public bool BackJump(
            IVideoActiveX[] activeX,
            TimeSpan interval,
            SdSearchStatus sdSearch,
            int screenNumber,
            int sdStream,
            int sdDstType
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.BackJump()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_BJUMP, interval, sdSearch);
            activeX[0].SDStatus = (int)sdSearch;

            // Same routing as the shared-memory overload.
            return this.DecideOperation(activeX, playInfo, screenNumber);
        }

        /// <summary>
        /// 指定日時の画像を表示します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="asDateTime">指定の日時</param>
        /// <param name="sdSearch">画像の状態を指定 List.{SdStatus}</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">共有メモリ配列データ第2添字　AREAｺﾝﾄﾛｰﾙ</param>
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        /// <returns>成功時にTrue、失敗した場合はFalse</returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool GoToDate(
            IVideoActiveX[] activeX,
            AsDateTime asDateTime,
            SdSearchStatus sdSearch,
            int screenNumber,
            SharedMemoryName shareMemName,
            int areaNo,
            Mutex memMutex,
            int sdStream,
            int sdDstType,
            bool st2 = false
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.GoToDate()");
            // Checked before the log line below, which reads asDateTime.Gmt.
            if (asDateTime == null)
            {
                throw new ArgumentNullException("asDateTime");
            }
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent GOTODATE = " + asDateTime.Gmt);

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // The GMT value is what the recorder receives. The constructor formats it as
            // yyMMddHHmmss plus 00, and the FrameDate setter then refuses the value AxPause would
            // otherwise write, so the requested time survives the pause.
            DateTime localDateTime = asDateTime.Gmt;

            PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_GOTODATE,
                localDateTime,
                sdSearch,
                FrameRateCalculation.GetPlayRate(screenNumber, this._equipment.AllFrameRate),
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].QuoridorType
                );
            activeX[0].SDStatus = (int)sdSearch;

            // GOTODATE goes through InitializeDecideOperation, so it can log on and start from a
            // stopped group like StartPlay.
            return this.InitializeDecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
        }
        /// <summary>
        /// Same steps as the shared-memory overload, but logs on directly without looking for a UID
        /// held by another process.
        /// </summary>
        public bool GoToDate(
            IVideoActiveX[] activeX,
            AsDateTime asDateTime,
            SdSearchStatus sdSearch,
            int screenNumber,
            int sdStream,
            int sdDstType
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.GoToDate()");
            if (asDateTime == null)
            {
                throw new ArgumentNullException("asDateTime");
            }
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent GOTODATE = " + asDateTime.Gmt);

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            DateTime localDateTime = asDateTime.Gmt;

            PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_GOTODATE,
                localDateTime,
                sdSearch,
                FrameRateCalculation.GetPlayRate(screenNumber, this._equipment.AllFrameRate),
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].QuoridorType
                );
            activeX[0].SDStatus = (int)sdSearch;

            // Initialisation path without shared memory.
            return this.InitializeDecideOperation(activeX, playInfo, screenNumber);
        }

        /// <summary>
        /// 最新画像を表示します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">共有メモリ配列データ第2添字　AREAｺﾝﾄﾛｰﾙ</param>
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        /// <returns>成功時にTrue、失敗した場合はFalse</returns>
        /// <exception cref="System.ArgumentNullException">引数で<paramref name="activeX">activeX</paramref>が指定されていない場合に発生</exception>
        /// <exception cref="System.ArgumentException">引数<paramref name="activeX">activeX</paramref>に指定された要素の機器IDが異なる場合、またはチャンネル番号が不正な場合に発生</exception>
        public bool GoToLast(
            IVideoActiveX[] activeX,
            int screenNumber,
            SharedMemoryName shareMemName,
            int areaNo,
            Mutex memMutex
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.GoToLast()");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // GOTOLAST keeps DEFAULT_TIMEF as its frame time because the FrameDate setter ignores
            // writes for this command, and AxPause clears the displayed images before the request
            // is sent.
            PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_GOTOLAST,
                FrameRateCalculation.GetPlayRate(screenNumber, this._equipment.AllFrameRate),
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].QuoridorType
                );

            return this.InitializeDecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
        }
        /// <summary>
        /// Same as the shared-memory overload, with the direct logon path.
        /// </summary>
        public bool GoToLast(
            IVideoActiveX[] activeX,
            int screenNumber
        )
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.GoToLast()");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            PlayInfo playInfo = new PlayInfo(
                PLAY_CMD_GOTOLAST,
                FrameRateCalculation.GetPlayRate(screenNumber, this._equipment.AllFrameRate),
                screenNumber,
                activeX[0].Monitor,
                activeX[0].LayoutType,
                activeX[0].QuoridorType
                );

            // Initialisation path without shared memory.
            return this.InitializeDecideOperation(activeX, playInfo, screenNumber);
        }

        #endregion

        /// <summary>
        /// ND300・ND210にログオンを行ない、ND300・ND210のログオン状態を共有メモリで記録する
        /// </summary>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">配列の第2成分番号 </param> 
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        /// <returns>ND300・ND210のログオン結果 (LogOnResult)</returns>
        private LogOnResult RecorderLogOnWithInfoShare(SharedMemoryName shareMemName, int areaNo, Mutex memMutex, IVideoActiveX[] activeXList)
        {
            // Looks for a UID another process already registered for this equipment and reuses it;
            // a new logon is requested only when none is found. The search and the write into this
            // process's area slot happen while memMutex is held, so another process waiting on the
            // same mutex cannot interleave between them.
            long uId = 0;
            LogOnResult result = LogOnResult.Nothing;
            try
            {
                // For a null mutex WaitMutex returns false and the work runs without a lock; an
                // abandoned mutex is still acquired, so the release in the finally block stays
                // balanced.
                WaitMutex(memMutex);
                try
                {

                // Each control's CameraId decides whether the search targets the camera's entry
                // (DisplayImage 2) or the recorder's. The first positive UID ends the loop, so
                // later controls are not searched; an empty list leaves uId at 0 and forces a
                // fresh logon.
                for (int i = 0; i < activeXList.Length; i++)
                {
                    APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "LiveComponent.StartLive() Ch=" + activeXList[i].ChannelNo + ", LiveImageSorce=" + ((this._equipment.DisplayImage[activeXList[i].CameraId] == 2) ? "Camera" : "Recorder"));

                    //カメラ画像要求はカメラのＩＤで検索する
                    uId = SharedMemoryComponent.EquipmentIDSearch(shareMemName, this._equipment.EquipmentId, (this._equipment.DisplayImage[activeXList[i].CameraId] == 2) ? true : false);
                    if (uId > 0)
                    {
                        break;
                    }
                }

                // A zero or negative search result means no process holds a session: the UID is
                // cleared and a normal logon is requested, whose result becomes the return value.
                if (uId <= 0) //機器ＩＤが見つからなかった時
                {
                    this._equipment.UID = 0;
                    result = this._equipment.RecorderLogOn(LogOnCondition.Normal);
                }
                else
                {
                    // The shared UID is adopted without contacting the recorder, and AlreadyLogOn
                    // tells the caller the session was inherited.
                    this._equipment.UID = (int)uId;
                    result = LogOnResult.AlreadyLogOn;
                }

                // Writes the current equipment UID, inherited or produced by the logon, into this
                // area's slot so later searches by other processes can find it.
                SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, this._equipment.EquipmentId, areaNo, this._equipment.UID);
                }
                finally
                {
                    ReleaseMutex(memMutex);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the shared-memory and logon calls are logged and handed to
                // ExceptionManager; if that call returns, the method returns the result reached so
                // far, which is still Nothing when the failure came before the logon.
                APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.RecorderLogOnWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }

            return result;
        }

        /// <summary>
        /// ND300・ND210にログオフの要求を行い、ND300・ND210のログオン状態を解除する
        /// </summary>
        /// <param name="networkErrorStatus">ネットワークエラーのステータス</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">配列の第2成分番号</param>
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        private void RecorderLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // Removes this area's claim on the recorder session and decides whether the session
            // itself ends. The four network-failure statuses below only clear this area's slot,
            // and only when another slot also holds the equipment ID; no logoff request is sent
            // for them. Every other status clears the slot, then sends a full logoff when no other
            // slot holds a UID, or a logoff that keeps the UID when one does.
            int uId = 0;
            try
            {
                switch (networkErrorStatus)
                {
                    case NetworkErrorStatus.LogNotOnServer:
                    case NetworkErrorStatus.LogNotOnUIDinvalid:
                    case NetworkErrorStatus.LogNotOnNetwork:
                    case NetworkErrorStatus.LogNotOnUidTimeout:
                        {
                            //他にログインしている画面がなければ、ＵＩＤを初期化する。
                            WaitMutex(memMutex);
                            try
                            {
                            // A count above 1 means another screen uses the same equipment, e.g. a
                            // count of 2 zeroes this area's slot; with 1 or less the slot is left
                            // as it is.
                            if (SharedMemoryComponent.EquipmentIDSearchCount(shareMemName, this._equipment.EquipmentId) > 1)
                            {//他のログイン画面があれば、該当エリアのＵＩＤのみ初期化
                                uId = 0;
                                SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, this._equipment.EquipmentId, areaNo, uId);
                            }
                            }
                            finally
                            {
                                ReleaseMutex(memMutex);
                            }

                        }
                        break;

                    default:
                        {
                            WaitMutex(memMutex);
                            long ret;
                            try
                            {

                            // uId is still 0 here, so this clears the area's slot before the
                            // search, and the search therefore sees only other areas' entries.
                            SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, this._equipment.EquipmentId, areaNo, uId);

                            //同じＩＤで他のプロセスを利用している場合は、ログオフしない
                            //機器ＩＤを検索して該当するＵＩＤが存在するか探し返却値を判定
                            ret = SharedMemoryComponent.EquipmentIDSearch(shareMemName, this._equipment.EquipmentId);
                            }
                            finally
                            {
                                ReleaseMutex(memMutex);
                            }

                            // The logoff request is sent after the mutex is released, so the
                            // network call does not hold other processes out of shared memory.
                            if (ret <= 0)
                            {
                                //再生機器が停止状態の場合にログオフを実行する
                                this._equipment.RecorderLogOff(networkErrorStatus);
                            }
                            //同じＩＤで他のプロセスを利用している場合は、ＵＩＤを解放せずにログオフする
                            else
                            {
                                this._equipment.RecorderLogOffNotReleaseUId(networkErrorStatus);
                            }

                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Handled as in the logon helper: logged, then passed to ExceptionManager.
                APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.RecorderLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// ミューテックスの開放を防止しながらミューテックスを確保する
        /// </summary>
        /// <param name="mutex">確保するミューテックス</param>
        /// <returns>ミューテックスの確保に成功した場合はtrue。</returns>
        private static bool WaitMutex(Mutex mutex)
        {
            // Blocks without a timeout until the mutex is owned. A null mutex returns false and
            // callers carry on without locking. AbandonedMutexException means the previous owner
            // ended while holding it; the wait still grants ownership, so the caller's later
            // ReleaseMutex balances it, although this method then reports false. The callers here
            // ignore the return value.
            try
            {
                if (mutex != null)
                {
                    return mutex.WaitOne();
                }
            }
            catch (System.Threading.AbandonedMutexException ex)
            {
                APLog.Print("Program.WaitMutex", APLog.LogLevel.Debug, ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// ミューテックスの開放を防止しながらミューテックスを確保する
        /// </summary>
        /// <param name="mutex">開放するミューテックス</param>
        private static void ReleaseMutex(Mutex mutex)
        {
            // Releases ownership taken by WaitMutex; a null mutex is a no-op, so the pair can be
            // used without null checks. The release has to run on the thread that waited, as Mutex
            // ownership is per thread.
            try
            {
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                }
            }
            catch (System.Threading.AbandonedMutexException ex)
            {
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.Debug, ex.ToString());
            }
        }

        #region プライベートメソッド

        #region 判定系

        /// <summary>
        /// 再生・制御指示を判定を行います。
        /// <para>ND300・ND210にログオンを行い、ビデオActiveXの初期化を行った後に、ND300・ND210への再生開始要求を行います。</para>
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="playInfo">再生制御システム用情報格納クラス</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">共有メモリ配列データ第2添字　AREAｺﾝﾄﾛｰﾙ</param>
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse</returns>
        private bool InitializeDecideOperation(IVideoActiveX[] activeX,
            PlayInfo playInfo,
            SharedMemoryName shareMemName,
            int areaNo,
            Mutex memMutex,
            int screenNumber)
        {
            // Validation runs before any recorder traffic: every control must belong to this
            // equipment and carry a channel from 1 to MAX_CH, otherwise ArgumentException is
            // thrown and nothing is paused or logged on. The channel range also keeps
            // SetMaskPattern inside the 32-character mask.
            for (int i = 0; i < activeX.Length; i++)
            {
                if (this._equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }

                if (activeX[i].ChannelNo <= 0 || activeX[i].ChannelNo > MAX_CH)
                {
                    throw new ArgumentException("ActiveX[" + i + "]のチャンネル番号が" + activeX[i].ChannelNo + "で不正な値です。");
                }
            }

            // Start tick for the logon-failure log line, which reports the elapsed milliseconds.
            int bRetryTick = Environment.TickCount;

            // When the health check is in the NotRunHealthCheck state, no logon or CGI is
            // attempted; control falls to the end, which stops playing controls and returns false.
            if (this._equipment.HealthCheckResult != HealthCheckStatus.NotRunHealthCheck
                )
            {        //PC動作確認テストを実施しない
                // A playing group is paused first; AxPause also stores the displayed frame time in
                // playInfo, except for GOTODATE and GOTOLAST, and the play CGI sends that time as
                // the position.
                if (activeX[0].Status == VideoActiveXStatus.Play)
                {
                    AxPause(activeX, playInfo);
                }

                //ログオンする共有メモリの情報を返却値LogOnResultに格納
                LogOnResult ret = RecorderLogOnWithInfoShare(shareMemName, areaNo, memMutex, activeX);

                // Both a fresh logon and an inherited shared UID count as success; StartStatus
                // receives the result together with the shared-memory context.
                if (ret == LogOnResult.Success || ret == (LogOnResult.AlreadyLogOn))
                {
                    this._equipment.StartStatus(ret, shareMemName, areaNo, memMutex);

                    // A group that is not playing gets the channel mask before the play command; a
                    // playing group, paused above, only gets the new play command in the else
                    // branch.
                    if (activeX[0].Status != VideoActiveXStatus.Play)
                    {
                        // One character per control channel, e.g. channels 1 and 3 give 101
                        // followed by 29 zeros.
                        playInfo.Mask = SetMaskPattern(activeX);
                        this.SendMaskCgi(playInfo);
                        // The play command is sent only after the recorder accepted the mask; a
                        // rejected mask skips it and ends in the common failure path.
                        if (playInfo.CgiRet)
                        {
                            this.SendPlayCgi(playInfo);
                            if (playInfo.CgiRet)
                            {
                                // AxStatusDecide applies the recorder's reply mode and may itself
                                // start or stop the controls, so the settings below are written
                                // whatever mode came back.
                                this.AxStatusDecide(activeX, playInfo, screenNumber);
                                // DotByDot follows the first control's mode for the whole group:
                                // it is set on every control when the configured
                                // DotByDot_PanelNumber is at least the panel count, e.g. a limit
                                // of 1 with one panel; otherwise any control left at 1 is reset to
                                // 0.
                                if (activeX[0].DotByDotMode == 1
                                    && ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber)
                                {
                                    for (int i = 0; i < activeX.Length; i++)
                                    {
                                        activeX[i].DotByDot = 1;
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < activeX.Length; i++)
                                    {
                                        if (activeX[i].DotByDot == 1)
                                        {
                                            activeX[i].DotByDot = 0;
                                        }
                                    }
                                }

                                // Decoder buffering per control: up to 16 panels with
                                // MPEG4FluctionCtrl 1 take the buffer count from the
                                // MPEG4FluctionBuffer_ constant for that panel count, e.g.
                                // MPEG4FluctionBuffer_4 for four panels, and the wait from
                                // ReceiveBufferTime; every other case uses DEC_BUF and no wait.
                                for (int i = 0; i < activeX.Length; i++)
                                {
                                    AxWEBMEDIALib.AxWebMedia axhost = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                                    if (screenNumber <= 16)
                                    {
                                        if (axhost.MPEG4FluctionCtrl == 1)
                                        {
                                            string fluctionBufKey = "MPEG4FluctionBuffer_" + screenNumber.ToString();
                                            axhost.DecodeBufferCount = ConstantManager.Instance.GetAsInt(fluctionBufKey);
                                            axhost.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("ReceiveBufferTime");
                                        }
                                        else
                                        {
                                            axhost.DecodeBufferCount = DEC_BUF;
                                            axhost.ReceiveWaitTime = 0;
                                        }
                                    }
                                    else
                                    {
                                        axhost.DecodeBufferCount = DEC_BUF;
                                        axhost.ReceiveWaitTime = 0;
                                    }

                                    // Outside internet mode, a camera whose catalog name is the
                                    // 4K2K literal replaces the receive wait chosen above with its
                                    // own configured value.
                                    if (!this._equipment.InternetModeSetting
                                        && this._equipment.CameraDispCatalogName[activeX[i].CameraId] == "CAMERA_4K2K")
                                    {
                                        axhost.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("4K2KCameraReceiveBufferTime");
                                    }
                                    APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "LiveComponent.StartLive() ReceiveWaitTime = " + axhost.ReceiveWaitTime);

                                    // The first control's HalfTone sets the interpolation mode for
                                    // every control in the group.
                                    if (activeX[0].HalfTone == 1)
                                    {
                                        axhost.InterpolationMode = 5;
                                    }
                                    else
                                    {
                                        axhost.InterpolationMode = 0;
                                    }
                                }

                                // Success is reported only after the mask, the play command and
                                // the control setup have all been applied.
                                return true;

                            }
                        }
                    }
                    else
                    {
                        // Already playing: the mask is not resent, only the play command, followed
                        // by the same DotByDot and buffer setup as the branch above.
                        this.SendPlayCgi(playInfo);
                        if (playInfo.CgiRet)
                        {
                            this.AxStatusDecide(activeX, playInfo, screenNumber);
                            if (activeX[0].DotByDotMode == 1
                                && ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber)
                            {
                                for (int i = 0; i < activeX.Length; i++)
                                {
                                    activeX[i].DotByDot = 1;
                                }
                            }
                            else
                            {
                                for (int i = 0; i < activeX.Length; i++)
                                {
                                    if (activeX[i].DotByDot == 1)
                                    {
                                        activeX[i].DotByDot = 0;
                                    }
                                }
                            }

                            for (int i = 0; i < activeX.Length; i++)
                            {
                                AxWEBMEDIALib.AxWebMedia axhost = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                                if (screenNumber <= 16)
                                {
                                    if (axhost.MPEG4FluctionCtrl == 1)
                                    {
                                        string fluctionBufKey = "MPEG4FluctionBuffer_" + screenNumber.ToString();
                                        axhost.DecodeBufferCount = ConstantManager.Instance.GetAsInt(fluctionBufKey);
                                        axhost.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("ReceiveBufferTime");
                                    }
                                    else
                                    {
                                        axhost.DecodeBufferCount = DEC_BUF;
                                        axhost.ReceiveWaitTime = 0;
                                    }
                                }
                                else
                                {
                                    axhost.DecodeBufferCount = DEC_BUF;
                                    axhost.ReceiveWaitTime = 0;
                                }

                                if (!this._equipment.InternetModeSetting
                                    && this._equipment.CameraDispCatalogName[activeX[i].CameraId] == "CAMERA_4K2K")
                                {
                                    axhost.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("4K2KCameraReceiveBufferTime");
                                }
                                APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "LiveComponent.StartLive() ReceiveWaitTime = " + axhost.ReceiveWaitTime);

                                if (activeX[0].HalfTone == 1)
                                {
                                    axhost.InterpolationMode = 5;
                                }
                                else
                                {
                                    axhost.InterpolationMode = 0;
                                }
                            }

                            return true;
                        }
                    }
                }
                else //ログオン失敗の場合
                {
                    // Logon failed: the elapsed ticks are logged, a LogNotOnUIDinvalid
                    // network-error event carries the actual logon result to listeners, and
                    // StartStatus receives the failure with the shared-memory context.
                    bRetryTick = Environment.TickCount - bRetryTick;
                    APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent ★StartRetryUId Nd300StartPlay EndTime=" + bRetryTick);

                    // リトライ通知用イベントを発火
                    this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.LogNotOnUIDinvalid, ret);

                    this._equipment.StartStatus(ret, shareMemName, areaNo, memMutex);

                }
            }

            // Common failure exit for every path that did not return true: a group still marked as
            // playing is stopped and cleared, so its status becomes NotPlay.
            if (activeX[0].Status == VideoActiveXStatus.Play)
            {
                this.AxStopPlay(activeX);
            }
            return false;
        }

        /// <summary>
        /// 再生・制御指示を判定を行います。
        /// <para>ND300・ND210にログオンを行い、ビデオActiveXの初期化を行った後に、ND300・ND210への再生開始要求を行います。</para>
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="playInfo">再生制御システム用情報格納クラス</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse</returns>
        private bool InitializeDecideOperation(
    IVideoActiveX[] activeX,
    PlayInfo playInfo,
    int screenNumber
)
        {
            // Same checks and flow as the shared-memory overload, but the logon goes to
            // RecorderLogOn directly, StartStatus gets only the result, and DotByDot and buffer
            // settings are left to AxStatusDecide and AxStartPlay.
            for (int i = 0; i < activeX.Length; i++)
            {
                if (this._equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }

                if (activeX[i].ChannelNo <= 0 || activeX[i].ChannelNo > MAX_CH)
                {
                    throw new ArgumentException("ActiveX[" + i + "]のチャンネル番号が" + activeX[i].ChannelNo + "で不正な値です。");
                }
            }

            int bRetryTick = Environment.TickCount;

            if (this._equipment.HealthCheckResult != HealthCheckStatus.NotRunHealthCheck
                )
            {
                //PC動作確認テストを実施しない
                if (activeX[0].Status == VideoActiveXStatus.Play)
                {
                    AxPause(activeX, playInfo);
                }

                //レコーダーにログオンし、結果を返却値LogOnResultに格納
                LogOnResult ret = this._equipment.RecorderLogOn(LogOnCondition.Normal);

                // No shared UID is looked up on this path, so AlreadyLogOn can only come from
                // RecorderLogOn itself.
                if (ret == LogOnResult.Success || ret == (LogOnResult.AlreadyLogOn))
                {
                    this._equipment.StartStatus(ret);

                    // The mask is sent only for a group that is not playing, as in the
                    // shared-memory overload.
                    if (activeX[0].Status != VideoActiveXStatus.Play)
                    {
                        playInfo.Mask = SetMaskPattern(activeX);
                        this.SendMaskCgi(playInfo);
                        if (playInfo.CgiRet)
                        {
                            this.SendPlayCgi(playInfo);
                            if (playInfo.CgiRet)
                            {
                                this.AxStatusDecide(activeX, playInfo, screenNumber);
                                return true;
                            }
                        }
                    }
                    else
                    {
                        this.SendPlayCgi(playInfo);
                        if (playInfo.CgiRet)
                        {
                            this.AxStatusDecide(activeX, playInfo, screenNumber);
                            return true;
                        }
                    }
                }
                else //ログオン失敗の場合
                {
                    // Same failure handling as the shared-memory overload, without the
                    // shared-memory context.
                    bRetryTick = Environment.TickCount - bRetryTick;
                    APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent ★StartRetryUId Nd300StartPlay EndTime=" + bRetryTick);

                    // リトライ通知用イベントを発火
                    this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.LogNotOnUIDinvalid, ret);

                    this._equipment.StartStatus(ret);
                }
            }

            if (activeX[0].Status == VideoActiveXStatus.Play)
            {
                this.AxStopPlay(activeX);
            }
            return false;
        }

        /// <summary>
        /// 再生・制御指示を判定を行います。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="playInfo">再生制御システム用情報格納クラス</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">共有メモリ配列データ第2添字　AREAｺﾝﾄﾛｰﾙ</param>
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse</returns>
        private bool DecideOperation(IVideoActiveX[] activeX,
            PlayInfo playInfo,
            SharedMemoryName shareMemName,
            int areaNo,
            Mutex memMutex,
            int screenNumber)
        {
            // Supplies PingSucceeded as the network status, which is not Normal, so commands
            // routed here never log off after success. The caller's areaNo is passed on in the
            // procNo position.
            return this.DecideOperation(activeX, playInfo, NetworkErrorStatus.PingSucceeded, shareMemName, areaNo, memMutex, screenNumber);
        }

        /// <summary>
        /// 再生・制御指示を判定を行います。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="playInfo">再生制御システム用情報格納クラス</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse</returns>
        private bool DecideOperation(
    IVideoActiveX[] activeX,
    PlayInfo playInfo,
    int screenNumber
)
        {
            // Same as above for the path without shared memory: PingSucceeded keeps the session
            // open.
            return this.DecideOperation(activeX, playInfo, NetworkErrorStatus.PingSucceeded, screenNumber);
        }

        /// <summary>
        /// 再生・制御指示を判定を行います。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="playInfo">再生制御システム用情報格納クラス</param>
        /// <param name="networkErrorStatus">ネットワークエラーのステータス (NetworkErrorStatus)</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="procNo">プロセス配置番号</param>
        /// <param name="memMutex">ミューテックス オブジェクト</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse</returns>
        private bool DecideOperation(
            IVideoActiveX[] activeX,
            PlayInfo playInfo,
            NetworkErrorStatus networkErrorStatus,
            SharedMemoryName shareMemName,
            int procNo,
            Mutex memMutex,
            int screenNumber)
        {
            // Recomputed per control from procNo and each control's Tag just before each logoff;
            // the initial 0 is not used otherwise.
            int areaNo = 0;

            // With the health check run, every command pauses the group first, whether or not it
            // is playing, so the displayed frame time is captured for the request.
            if (this._equipment.HealthCheckResult != HealthCheckStatus.NotRunHealthCheck
                ) //PC動作確認テストを実施しない
            {
                this.AxPause(activeX, playInfo);

                // An empty UID means no session exists from an earlier start, so no command is
                // sent and the method ends in the failure path.
                if (!string.IsNullOrEmpty(this._equipment.Uid))
                {
                    this.SendPlayCgi(playInfo);
                    if (playInfo.CgiRet)
                    {
                        // After a successful jump, if the first control shows in reverse (ShowMode
                        // 2), BPLAY is sent as a second request so playback continues in reverse
                        // from the new position; the CgiRet of that second request decides
                        // success.
                        if (playInfo.Cmd == PLAY_CMD_JUMP || playInfo.Cmd == PLAY_CMD_BJUMP)
                        {
                            if (((AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost).ShowMode == 2)
                            {
                                playInfo.Cmd = PLAY_CMD_BPLAY;
                                this.SendPlayCgi(playInfo);
                            }
                        }
                        if (playInfo.CgiRet)
                        {
                            this.AxStatusDecide(activeX, playInfo, screenNumber);

                            // Mode 0 is the stop reply; with the first control's search status at
                            // Found, the recorder's search data is cleared and the status set to
                            // Stop.
                            if (playInfo.Mode == 0)
                            {
                                if (activeX[0].SDStatus == (int)SdSearchStatus.Found)
                                {
                                    SendSdClearCgi();
                                    activeX[0].SDStatus = (int)SdSearchStatus.Stop;
                                }
                            }

                            //ネットワークエラーの場合はログオフしない
                            if (networkErrorStatus == NetworkErrorStatus.Normal)
                            {
                                // Each control has its own shared-memory area, so the logoff
                                // helper runs once per control; only the call that finds no other
                                // UID left sends a full logoff.
                                for (int i = 0; i < activeX.Length; i++)
                                {
                                    // e.g. procNo 1 with Tag 2 selects area 6.
                                    areaNo = this.areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                                    this.RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNo, memMutex);
                                }
                            }

                            return true;
                        }
                    }
                }
            }
            else if (playInfo.Cmd == PLAY_CMD_STOP)
            {
                // Health check not run but a stop was requested: the areas are still released
                // although no stop CGI was sent.
                for (int i = 0; i < activeX.Length; i++)
                {
                    areaNo = this.areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                    this.RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNo, memMutex);
                }
            }

            //playing or not playing on state err
            if (activeX[0].Status == VideoActiveXStatus.Play)
            {
                // Reached after a missing UID, a rejected CGI or a health check not run.
                this.AxStopPlay(activeX);
            }
            return false;
        }

        /// <summary>
        /// 再生・制御指示を判定を行います。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="playInfo">再生制御システム用情報格納クラス</param>
        /// <param name="networkErrorStatus">ネットワークエラーのステータス (NetworkErrorStatus)</param>
        /// <param name="screenNumber">パネル分割数</param>
        /// <returns>成功時にTrue、失敗した場合はFalse</returns>
        private bool DecideOperation(
    IVideoActiveX[] activeX,
    PlayInfo playInfo,
    NetworkErrorStatus networkErrorStatus,
    int screenNumber
)
        {
            // Mirrors the shared-memory overload, but logs off through RecorderLogOff directly
            // without checking whether other processes use the session.
            if (this._equipment.HealthCheckResult != HealthCheckStatus.NotRunHealthCheck
                ) //PC動作確認テストを実施しない
            {
                this.AxPause(activeX, playInfo);

                if (!string.IsNullOrEmpty(this._equipment.Uid))
                {
                    this.SendPlayCgi(playInfo);
                    if (playInfo.CgiRet)
                    {
                        if (playInfo.Cmd == PLAY_CMD_JUMP || playInfo.Cmd == PLAY_CMD_BJUMP)
                        {
                            if (((AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost).ShowMode == 2)
                            {
                                playInfo.Cmd = PLAY_CMD_BPLAY;
                                this.SendPlayCgi(playInfo);
                            }
                        }
                        if (playInfo.CgiRet)
                        {
                            this.AxStatusDecide(activeX, playInfo, screenNumber);

                            if (playInfo.Mode == 0)
                            {
                                if (activeX[0].SDStatus == (int)SdSearchStatus.Found)
                                {
                                    SendSdClearCgi();
                                    activeX[0].SDStatus = (int)SdSearchStatus.Stop;
                                }
                            }

                            // Only a Normal status ends the session; the PingSucceeded default
                            // from the shorter overload keeps it.
                            if (networkErrorStatus == NetworkErrorStatus.Normal)
                            {
                                this._equipment.RecorderLogOff(networkErrorStatus);
                            }

                            return true;
                        }
                    }
                }
            }
            else if (playInfo.Cmd == PLAY_CMD_STOP)
            {
                // Stop without a health check still logs off, with the status the caller gave.
                this._equipment.RecorderLogOff(networkErrorStatus);
            }

            //playing or not playing on state err
            if (activeX[0].Status == VideoActiveXStatus.Play)
            {
                this.AxStopPlay(activeX);
            }
            return false;
        }

        /// <summary>
        /// channelnumで指定されたエリアにあるTagを返却する
        /// </summary>
        /// <param name="procNo">プロセス配置番号</param>
        /// <param name="areaNo">共有メモリ配列データ第2添字　AREAｺﾝﾄﾛｰﾙ</param>
        /// <returns>channelnumに応じた共有メモリ配列データ第2添字　AREAｺﾝﾄﾛｰﾙ</returns>
        public int areaNoToShareMemAreaNo(int procNo, int areaNo)
        {

            // Adds a fixed offset per process slot to the area index: 0, 4, 32 and 36 for procNo 0
            // to 3, e.g. procNo 3 with areaNo 2 gives 38. Any other procNo returns 0 whatever
            // areaNo is.
            int procChNo = 0;
            switch (procNo)
            {
                case 0://チャンネル１を表示するAreaはTagが0
                    procChNo = areaNo;
                    break;
                case 1://チャンネル2を表示するAreaはTagが4
                    procChNo = areaNo + 4;
                    break;
                case 2://チャンネル3を表示するAreaはTagが32
                    procChNo = areaNo + 32;
                    break;
                case 3://チャンネル4を表示するAreaはTagが36
                    procChNo = areaNo + 36;
                    break;
                default:
                    break;
            }
            return procChNo;
        }

        /// <summary>
        /// マスク処理用マスクパターン作成処理
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <returns>マスクパターン</returns>
        private static string SetMaskPattern(IVideoActiveX[] activeX)
        {
            // Starts from 32 zeros and turns one position per control to 1 by inserting at
            // ChannelNo - 1 and removing the displaced character, so the length stays 32. Example:
            // channel 3 inserts at index 2, giving 33 characters, then removes index 3, the
            // shifted zero, leaving 001 plus 29 zeros. A repeated channel sets the same position
            // again; channels outside 1 to 32 are ruled out before this is called.
            string mask = PlayInfo.DefaultMask;
            for (int i = 0; i < activeX.Length; i++)
            {
                mask = mask.Insert(activeX[i].ChannelNo - 1, "1");
                mask = mask.Remove(activeX[i].ChannelNo, 1);
            }

            return mask;
        }

        #endregion

        #region Cgi制御系

        /// <summary>
        /// ND300・ND210にマスクパターン設定制御要求を送信します。
        /// </summary>
        /// <param name="playInfo">再生制御システム用情報格納クラス</param>
        private void SendMaskCgi(PlayInfo playInfo)
        {
            // Sends the channel mask with the UID and captured frame time and copies the reply's
            // success flag, mode and step into playInfo. With the health check not run it does
            // nothing and leaves playInfo as it was. A missing or non-PlayCgiRet reply and a
            // WebException both set the failure values; other exceptions reach the caller.
            PlayCgiRet cgiInfo = new PlayCgiRet();

            if (this._equipment.HealthCheckResult != HealthCheckStatus.NotRunHealthCheck
                ) //PC動作確認テストを実施しない
            {

                try
                {
                    HttpConnection connection = new HttpConnection(this._equipment.HostName, this._equipment.HttpPort, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.ProxySetting, this._equipment.SslFlag);
                    cgiInfo = CgiSender.Instance.CallCgi(
                        connection,
                        "ND300_SendMask_Cgi",
                        new string[]{
										this._equipment.Uid,
										playInfo.Mask,
										playInfo.FrameDate,
                                        CgiSender.GetRandomValue
									}
                        ) as PlayCgiRet;

                    if (cgiInfo != null)
                    {
                        playInfo.CgiRet = cgiInfo.CgiRet;
                        playInfo.Mode = cgiInfo.PlayMode;
                        playInfo.AxStep = cgiInfo.Step;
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
                    APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Warning, "PlayComponent.SendMaskCgi() ★WebException ex=" + ex.Message);
                    playInfo.CgiRet = false;
                    playInfo.Mode = PLAY_RET_NG;
                    playInfo.AxStep = PLAY_RET_NG;
                }
            }
        }

        /// <summary>
        /// ND300・ND210に再生・制御要求を送信します。
        /// </summary>
        /// <param name="playInfo">再生制御システム用情報格納クラス</param>
        private void SendPlayCgi(PlayInfo playInfo)
        {
            // Resets playInfo to failure before anything else, so every path that sends nothing or
            // gets no usable reply reports CgiRet false and Mode -1; AxStep reads 1 afterwards
            // because its setter maps -1 to the default step.
            PlayCgiRet cgiInfo = new PlayCgiRet();

            playInfo.CgiRet = false;
            playInfo.Mode = PLAY_RET_NG;
            playInfo.AxStep = PLAY_RET_NG;

            if (this._equipment.HealthCheckResult != HealthCheckStatus.NotRunHealthCheck
                ) //PC動作確認テストを実施しない
            {

                try
                {
                    HttpConnection connection = new HttpConnection(this._equipment.HostName, this._equipment.HttpPort, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.ProxySetting, this._equipment.SslFlag);
                    // Three request forms: plain commands send their name with the captured frame
                    // time; direct FF and REW send FF or REW with the clamped step; GOTODATE, JUMP
                    // and BJUMP send the target time and search condition, where for jumps the
                    // time already includes the interval.
                    if (playInfo.Cmd != PLAY_CMD_GOTODATE && playInfo.Cmd != PLAY_CMD_JUMP && playInfo.Cmd != PLAY_CMD_BJUMP
                        && playInfo.Cmd != PLAY_CMD_DIRECT_FF && playInfo.Cmd != PLAY_CMD_DIRECT_REW)
                    {
                        cgiInfo = CgiSender.Instance.CallCgi(
                            connection,
                            "ND300_PlayCmd_Cgi",
                            new string[]{
											this._equipment.Uid,
											playInfo.Cmd,
											playInfo.FrameDate,
                                            CgiSender.GetRandomValue
										}
                            ) as PlayCgiRet;
                    }
                    else if (playInfo.Cmd == PLAY_CMD_DIRECT_FF || playInfo.Cmd == PLAY_CMD_DIRECT_REW)
                    { //直接指定ＣＧＩ
                        // e.g. DIRECT_FF with DirectStep 5 sends FF and 5.
                        string strDirect;
                        if (playInfo.Cmd == PLAY_CMD_DIRECT_FF)
                        {
                            strDirect = PLAY_CMD_FF;
                        }
                        else //PLAY_CMD_DIRECT_REW
                        {
                            strDirect = PLAY_CMD_REW;
                        }
                        cgiInfo = CgiSender.Instance.CallCgi(
                            connection,
                            "ND300_PlayCmd_DirectStepCgi",
                            new string[]{
											this._equipment.Uid,
											strDirect,
											Convert.ToString(playInfo.DirectStep),
											playInfo.FrameDate,
                                            CgiSender.GetRandomValue
										}
                            ) as PlayCgiRet;
                    }
                    else
                    {//日付指定ＣＧＩ
                        // SdData is sent as its integer value; PlayInfo objects built without a
                        // search condition carry ALL.
                        cgiInfo = CgiSender.Instance.CallCgi(
                            connection,
                            "ND300_GoToDateCmd_Cgi",
                            new string[]{
											this._equipment.Uid,
											playInfo.FrameDate,
											Convert.ToString((int)playInfo.SdData),
                                            CgiSender.GetRandomValue
										}
                            ) as PlayCgiRet;
                    }

                    // A reply that is not a PlayCgiRet arrives as null through the as-cast and
                    // counts as failure.
                    if (cgiInfo != null)
                    {
                        playInfo.CgiRet = cgiInfo.CgiRet;
                        playInfo.Mode = cgiInfo.PlayMode;
                        playInfo.AxStep = cgiInfo.Step;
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
                    APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Warning, "PlayComponent.SendPlayCgi() ★WebException ex=" + ex.Message);
                    playInfo.CgiRet = false;
                    playInfo.Mode = PLAY_RET_NG;
                    playInfo.AxStep = PLAY_RET_NG;
                }
            }
        }

        #endregion

        #region ActiveX制御系

        #region ActiveX判定

        /// <summary>
        /// ND300・ND210からの応答電文に応じてビデオActiveXの状態を判定及び動画像表示設定を行います。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="playInfo">再生制御システム用情報格納クラス</param>
        /// <param name="screenNumber">パネル分割数</param>
        private void AxStatusDecide(IVideoActiveX[] activeX, PlayInfo playInfo, int screenNumber)
        {
            // Records whether this reply was a pause answering PAUSE; the next command's AxPause
            // reads it. Any other combination resets it to false.
            if (playInfo.Mode == REC_MODE_PAUSE && playInfo.Cmd == PLAY_CMD_PAUSE)
            {
                this._clearBuffer = true;
            }
            else
            {
                this._clearBuffer = false;
            }

            // Mode is the state the recorder reports after the command, not the command sent; e.g.
            // NEXTSKIP answered with mode 1 restarts forward playback.
            switch (playInfo.Mode)
            {
                case REC_MODE_STOP:
                    this.AxStopPlay(activeX);
                    break;
                case REC_MODE_PLAY:
                    // A group starting from a stop gets full property setup, which also sets 1x
                    // forward; a group already playing only changes direction and speed.
                    if (activeX[0].Status != VideoActiveXStatus.Play)
                    {
                        this.AxPlayPropertySet(activeX, playInfo.AxViewWidth, playInfo.AxViewHeight, playInfo.AxMpeg4DecMode, screenNumber);
                    }
                    else
                    {
                        for (int i = 0; i < activeX.Length; i++)
                        {
                            AxWEBMEDIALib.AxWebMedia webvideo = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                            webvideo.ShowMode = REC_MODE_PLAY;
                            webvideo.FastPlay = playInfo.AxStep;
                        }
                    }
                    // AxStartPlay checks playInfo.CgiRet again after an optional rate request, so
                    // the settings here do not by themselves mean the controls start.
                    this.AxStartPlay(activeX, playInfo, screenNumber);
                    break;
                case REC_MODE_BPLAY:
                    for (int i = 0; i < activeX.Length; i++)
                    {
                        AxWEBMEDIALib.AxWebMedia webvideo = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                        webvideo.ShowMode = REC_MODE_BPLAY;
                        // FastPlay receives the step already mapped by the AxStep setter, e.g. a
                        // recorder step index of 2 becomes 4.
                        webvideo.FastPlay = playInfo.AxStep;
                    }
                    this.AxStartPlay(activeX, playInfo, screenNumber);
                    break;
                case REC_MODE_FF:
                    for (int i = 0; i < activeX.Length; i++)
                    {
                        AxWEBMEDIALib.AxWebMedia webvideo = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                        // Fast forward keeps the forward ShowMode; the speed comes only from
                        // FastPlay.
                        webvideo.ShowMode = REC_MODE_PLAY;
                        webvideo.FastPlay = playInfo.AxStep;
                    }
                    this.AxStartPlay(activeX, playInfo, screenNumber);
                    break;
                case REC_MODE_REW:
                    for (int i = 0; i < activeX.Length; i++)
                    {
                        AxWEBMEDIALib.AxWebMedia webvideo = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                        // Rewind uses reverse ShowMode with the recorder's mapped step.
                        webvideo.ShowMode = REC_MODE_BPLAY;
                        webvideo.FastPlay = playInfo.AxStep;
                    }
                    this.AxStartPlay(activeX, playInfo, screenNumber);
                    break;
                case REC_MODE_PAUSE:
                    // Pause replies act only for frame steps: each control is set to the requested
                    // direction and step, then AxShowImage reveals the next frame. Other pause
                    // replies leave the controls as AxPause left them.
                    if (playInfo.Cmd == PLAY_CMD_NEXTFRAME || playInfo.Cmd == PLAY_CMD_PREVFRAME)
                    {
                        for (int i = 0; i < activeX.Length; i++)
                        {
                            AxWEBMEDIALib.AxWebMedia webvideo = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                            webvideo.FastPlay = playInfo.AxStep;
                            if (playInfo.Cmd == PLAY_CMD_NEXTFRAME)
                            {
                                webvideo.ShowMode = REC_MODE_PLAY;
                            }
                            else
                            {
                                webvideo.ShowMode = REC_MODE_BPLAY;
                            }
                        }
                        AxShowImage(activeX, playInfo);
                    }
                    break;
                default:
                    // MPEG4のコーデック等がうまく稼動しない場合などは
                    // MODEがマイナス(PLAY_RET_NG)で返却されることがあるため、
                    // 比較の意味でdefault:文を用意
                    // なんらかのエラーが発生した場合は明示的に停止する
                    this.AxStopPlay(activeX);
                    break;
            }
        }

        /// <summary>
        /// ビデオActiveXの再生開始前にプロパティの設定を行います。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="axViewWidth">ビュワー映像の横幅(pixcel)を指定</param>
        /// <param name="axViewHeight">ビュワー映像の幅(pixcel)を指定</param>
        /// <param name="axMpeg4DecMode">ビュワー表示時の処理を指定</param>
        /// <param name="screenNumber">パネル分割数</param>
        private void AxPlayPropertySet(IVideoActiveX[] activeX, int axViewWidth, int axViewHeight, int axMpeg4DecMode, int screenNumber)
        {
            // Prepares every control for a fresh stream: image format from the camera's
            // compression type, connection route, retries, pull URLs carrying the current UID and
            // channel, and decode size. The UID is read here, so this runs after logon; an unknown
            // compression type throws ArgumentException, leaving earlier controls configured and
            // later ones untouched.
            for (int i = 0; i < activeX.Length; i++)
            {
                AxWEBMEDIALib.AxWebMedia webvideo = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                int compressType = this._equipment.ImageFormat[activeX[i].CameraId];

                // Maps EquipmentImageFormat to the control's format number: MJPEG 0, MPEG4 1,
                // H.264 2.
                switch (compressType)
                {
                    case (int)EquipmentImageFormat.ImageFormatMJpeg:
                        webvideo.ImageFormat = 0;   //MJPEG
                        break;
                    case (int)EquipmentImageFormat.ImageFormatMpeg4:
                        webvideo.ImageFormat = 1;   //MPEG4
                        break;
                    case (int)EquipmentImageFormat.ImageFormatH264:
                        webvideo.ImageFormat = 2;   //H.264
                        break;
                    default:
                        throw new ArgumentException("CompressType");
                }
                webvideo.RateEstimateMode = 0;
                short ch = activeX[i].ChannelNo;
                webvideo.AudioMode = 0;
                // Audio is turned on only when the control may carry audio, the equipment type's
                // catalog name matches the literal in the condition and audio is enabled; the
                // audio URL embeds the UID and channel, and mute and volume come from the control.
                if (activeX[i].AudioPossibleScreen
                    //音声を出すのはモニター１だけ＆ＮＤ２００のみ
                    && (this._equipment.EquipmentType.CatalogName == "ND200")
                    && this._equipment.AudioSetting)
                {
                    webvideo.AudioMode = 1; //動作モードを音声出力に設
                    webvideo.HTTPPullUrl =
                        "http://" + this._equipment.ConvertedHostName
                        + "/cgi-bin/playaudio.cgi?UID=" + this._equipment.Uid + "&CAM=" + ch;
                    webvideo.Mute = activeX[i].MuteLevel;
                    webvideo.Volume = activeX[i].VolumeLevel;
                    webvideo.VoiceBitRate = 0;  //通信データ量を指定
                }
                webvideo.HttpPort = this._equipment.HttpPort;
                // Without a proxy setting the control connects directly; otherwise it uses the
                // converted proxy name and the proxy port.
                if (!this._equipment.ProxySetting)
                {
                    webvideo.AccessType = 1;    //直接接続
                }
                else
                {
                    webvideo.AccessType = 2;    //プロキシ経由
                    webvideo.ProxyName = this._equipment.ConvertedProxyName;
                    webvideo.ProxyPort = this._equipment.ProxyPort;
                }
                webvideo.RetryCount = -1;   //エラー発生時の再接続回数
                webvideo.RetryTime = 10;       //タイムアウト時間を１０秒に
                webvideo.TransMethod = 1;   //データ通信にﾍﾞｰｽを利用
                webvideo.ShowMode = 1;    //画像出力モードを表示に設定
                webvideo.FastPlay = 1;    //速度を1倍速に設定

                //HTTP取得用CGI
                webvideo.JPEGPullUrl =
                        string.Format
                            (CultureInfo.InvariantCulture,
                                "http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}",
                                this._equipment.ConvertedHostName, this._equipment.Uid, activeX[i].ChannelNo);

                // All three pull URLs are built identically from the converted host name, UID and
                // channel.
                webvideo.MPEG4PullUrl =
                    string.Format
                        (CultureInfo.InvariantCulture,
                            "http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}",
                            this._equipment.ConvertedHostName, this._equipment.Uid, activeX[i].ChannelNo);
                webvideo.H264PullUrl =
                    string.Format
                        (CultureInfo.InvariantCulture,
                            "http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}",
                            this._equipment.ConvertedHostName, this._equipment.Uid, activeX[i].ChannelNo);

                // こちらの動画再生はND300・ND210電文を使用するので０を指定する。"
                webvideo.RecorderType = 0;
                webvideo.MaxViewRate = 0;
                webvideo.MPEG4DecMode = 0;
                webvideo.MPEG4ViewMode = 0;
                webvideo.RecordGapTime = 10000;
                webvideo.UseRecordGapEvent = 1;
                // Electronic zoom is set to 1 unless the control is in dot-by-dot mode, where the
                // value already on the control is kept.
                if (activeX[i].DotByDotMode != 1)
                {
                    webvideo.EleZoom = 1;
                }

                // Decode size: 0 by 0 when dot-by-dot applies to the group, 2048 by 1536 for a
                // single panel outside dot-by-dot, 0 by 0 otherwise. e.g. with
                // DotByDot_PanelNumber 1 and one panel, DotByDotMode 1 gives 0 by 0 and
                // DotByDotMode 0 gives 2048 by 1536.
                if (activeX[0].DotByDotMode == 1
                    && ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber)
                {
                    //1画面指定時
                    //XGA録画サイズでドットバイドット表示可
                    webvideo.MPEG4DecWidth = 0;
                    webvideo.MPEG4DecHeight = 0;
                }
                else if (screenNumber == 1)
                {
                    //ドットバイドットの検査対象ではないパネル分割数での1CH表示
                    webvideo.MPEG4DecWidth = 2048;
                    webvideo.MPEG4DecHeight = 1536;
                }
                else
                {
                    webvideo.MPEG4DecWidth = 0;
                    webvideo.MPEG4DecHeight = 0;
                }
                // Replaces the 0 written above with the decode mode from panel count and this
                // control's Monitor, LayoutType and QuoridorType.
                webvideo.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForRecorder(screenNumber, activeX[i].Monitor, activeX[i].LayoutType, activeX[i].QuoridorType);
            }
        }

        /// <summary>
        /// ビデオActiveXの再生を開始します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="playInfo">再生制御システム用情報格納クラス</param>
        /// <param name="screenNumber">パネル分割数</param>
        private void AxStartPlay(IVideoActiveX[] activeX, PlayInfo playInfo, int screenNumber)
        {
            // Synchronises every control to its next image, agrees one next-frame time for the
            // group and starts all controls from it, so the panels begin aligned. A group not yet
            // playing first asks the recorder for the frame-rate setting, then clears buffers and
            // resynchronises before reading the time again. Starting depends on playInfo.CgiRet,
            // which is the rate request's result whenever that request was sent.
            string nextFrameDate;

            for (int i = 0; i < activeX.Length; i++)
            {
                // Elapsed ticks around NextImageSync are logged per channel.
                int hrt = Environment.TickCount;

                APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent ActiveX NextImageSync Start!");
                ((AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost).NextImageSync();
                APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent ActiveX NextImageSync End!");

                hrt = Environment.TickCount - hrt;
                APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId + " NextImageSyncメソッド実行時間 " + hrt + "msec");
            }

            // One time for the group: the earliest or latest of the controls' next frames
            // depending on direction, see CompareFrameDate.
            nextFrameDate = GetNextFrameDate(activeX, playInfo);
            // Only a group starting fresh sends the rate request, and its reply overwrites CgiRet,
            // Mode and AxStep. Buffers are then cleared and next images resynchronised, and the
            // time is read again from that fresh state.
            if (activeX[0].Status != VideoActiveXStatus.Play)
            {
                // window型化対応
                SendSetRateCgi(playInfo, nextFrameDate);
                for (int i = 0; i < activeX.Length; i++)
                {
                    AxWEBMEDIALib.AxWebMedia webvideo = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                    webvideo.ClearBuffer();
                    webvideo.NextImageSync();
                }
                nextFrameDate = GetNextFrameDate(activeX, playInfo);
            }

            // When the relevant request was rejected, no control is started and their status stays
            // as it was.
            if (playInfo.CgiRet)
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    // IsRecordGap is cleared before starting so gap tracking restarts from the new
                    // position; GetFrameDate and SkipBlackImage read it later.
                    WebMediaActiveX controlaplActiveX = (WebMediaActiveX)activeX[i];
                    controlaplActiveX.IsRecordGap = RecordStatus.None;
                    APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.AxStartPlay() StartPlay() Start");
                    ((WebMediaActiveX)activeX[i].AxHost).StartPlay(nextFrameDate);
                    APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.AxStartPlay() StartPlay() End");

                    // A start marks the health check as passed and the control as playing; the
                    // decide methods use that status on the next command.
                    this._equipment.HealthCheckResult = HealthCheckStatus.CheckOK;
                    activeX[i].Status = VideoActiveXStatus.Play;
                    // Same DotByDot rule as InitializeDecideOperation, applied to each control as
                    // it starts.
                    if (activeX[0].DotByDotMode == 1
                        && ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber)
                    {
                        //1画面指定時
                        activeX[i].DotByDot = 1;
                    }
                    else if (activeX[i].DotByDot == 1)
                    {
                        activeX[i].DotByDot = 0;
                    }

                    //Ａ２０フレームスポーツ用カメラ制御可否
                    if (screenNumber == 1
                        && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL)
                        && activeX[0].DotByDotMode != 1
                    )
                    {//1画面固定で、制御権所持の場合にのみ設定する

                        // Camera operation needs a single panel, the control-category permission
                        // and no dot-by-dot; the control must also be on the first monitor or have
                        // LiveMonitorPTZEnable set, must not be in sequence mode, and the lineup
                        // must match the condition. Each failed test turns off VMD and drag zoom.
                        if (activeX[i].Monitor == (int)Nd300Constant.AxMonitorType.MonitorMonitor1
                            || ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") != 0)
                        {
                            if (!activeX[i].Sequence)
                            {
                                if (ConstantManager.Lineup == LineupSetting.ND3_20
                                    || (ConstantManager.Lineup == LineupSetting.ND2_90
                                        && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0)
                                )
                                {
                                    // A negative FishEyeReceiveMode turns on fixed and drag zoom
                                    // and VMD, with VMDAreaMax 2 for the second lineup in the
                                    // condition and 1 for the first; any non-negative value turns
                                    // VMD and drag zoom off.
                                    if (activeX[i].FishEyeReceiveMode < 0)
                                    {
                                        //既存機器
                                        APLog.Print(Nd300Constant.CategoryNd400Control, APLog.LogLevel.Debug, "LiveComponent.StartLive() カメラ操作可能");
                                        activeX[i].FixedEleZoomEnable = true;
                                        activeX[i].DragZoomEnable = true;
                                        ((AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost).VmdEnable = 1;
                                        if (ConstantManager.Lineup == LineupSetting.ND2_90)
                                        {
                                            //ND290・・・魚眼をサポートしないので常に待受エリア２でよい
                                            ((AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost).VMDAreaMax = 2;
                                        }
                                        else { ((AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost).VMDAreaMax = 1; }
                                    }
                                    else
                                    {
                                        //FISHEYE カメラ操作不可
                                        APLog.Print(Nd300Constant.CategoryNd400Control, APLog.LogLevel.Debug, "LiveComponent.StartLive() カメラ操作不可");
                                        ((AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost).VmdEnable = 0;
                                        activeX[i].DragZoomEnable = false;
                                    }
                                }
                                else
                                {
                                    // カメラ操作不可
                                    APLog.Print(Nd300Constant.CategoryNd400Control, APLog.LogLevel.Debug, "LiveComponent.StartLive() カメラ操作不可");
                                    ((AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost).VmdEnable = 0;
                                    activeX[i].DragZoomEnable = false;
                                }
                            }
                            else
                            {
                                // カメラ操作不可
                                APLog.Print(Nd300Constant.CategoryNd400Control, APLog.LogLevel.Debug, "LiveComponent.StartLive() カメラ操作不可");
                                ((AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost).VmdEnable = 0;
                                activeX[i].DragZoomEnable = false;
                            }
                        }
                        else
                        {
                            // カメラ操作不可
                            APLog.Print(Nd300Constant.CategoryNd400Control, APLog.LogLevel.Debug, "LiveComponent.StartLive() カメラ操作不可");
                            ((AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost).VmdEnable = 0;
                            activeX[i].DragZoomEnable = false;
                        }

                        //視野マスク待ち受けエリアを調整する。
                        ((AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost).SetVMDAreaPattern(0, 1, 0, 0);
                    }
                }
            }
        }

        /// <summary>
        /// 次送り・逆次送り時に次に表示する画像を表示状態にします。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="playInfo">再生制御システム用情報格納クラス</param>
        private static void AxShowImage(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // Advances every control to its next image but reveals only those whose own next time
            // equals the group's chosen next time; e.g. with next times t and t plus 40 ms in
            // forward stepping, only the control at t shows, so the panels stay in step. Controls
            // with no next time show nothing new.
            string nextFrameDate;

            for (int i = 0; i < activeX.Length; i++)
            {
                ((AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost).NextImageSync();
            }

            nextFrameDate = GetNextFrameDate(activeX, playInfo);

            for (int i = 0; i < activeX.Length; i++)
            {
                AxWEBMEDIALib.AxWebMedia webvideo = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                if (!string.IsNullOrEmpty(webvideo.NextFrameDate))
                {
                    // Formatted exactly as in GetNextFrameDate, milliseconds included, so equal
                    // times give equal strings.
                    DateTime axNextFrameDate = AsDateTime.GetDateTimeFromString(webvideo.NextFrameDate,
                                                                    false);
                    axNextFrameDate = ChangeGMT(axNextFrameDate, webvideo.NextFrameTimeZone);
                    string strAxNextFrameDate =
                        string.Format
                            (CultureInfo.InvariantCulture,
                                "{0:D4}/{1:D2}/{2:D2} " +
                                "{3:D2}:{4:D2}:{5:D2}:{6:D3}",
                                axNextFrameDate.Year,
                                axNextFrameDate.Month,
                                axNextFrameDate.Day,
                                axNextFrameDate.Hour,
                                axNextFrameDate.Minute,
                                axNextFrameDate.Second,
                                axNextFrameDate.Millisecond);
                    // A null group time, when no control had a next time, matches no control.
                    if (nextFrameDate == strAxNextFrameDate)
                    {
                        webvideo.ShowImage();
                        APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent ShowImage (CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId + ")");
                    }
                }
            }
        }

        /// <summary>
        /// ActiveXの再生を停止します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        private void AxStopPlay(IVideoActiveX[] activeX)
        {
            // Stops and blanks each control and resets its status and gap flag, so the next start
            // goes through full property setup in AxStatusDecide.
            for (int i = 0; i < activeX.Length; i++)
            {
                AxWEBMEDIALib.AxWebMedia webvideo = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.AxStopPlay() axWebMedia.StopPlay() Start");
                webvideo.StopPlay();
                APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.AxStopPlay() axWebMedia.StopPlay() End");
                webvideo.ClearImage();

                activeX[i].Status = VideoActiveXStatus.NotPlay;
                ((WebMediaActiveX)activeX[i]).IsRecordGap = RecordStatus.None;
            }
        }

        /// <summary>
        /// ActiveXの再生を一時停止します。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="playInfo">再生制御システム用情報格納クラス</param>
        private void AxPause(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // Pauses every control, decides per control whether to drop buffered frames, then
            // captures the frame time the next CGI carries. Position-changing commands also clear
            // the images.
            for (int i = 0; i < activeX.Length; i++)
            {
                AxWEBMEDIALib.AxWebMedia webvideo = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                int hrt = Environment.TickCount;
                APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent ActiveX Pause Start!");
                // LastTimePlay is saved only when the health check passed and a UID exists.
                if (this._equipment.HealthCheckResult == HealthCheckStatus.CheckOK
                    && !string.IsNullOrEmpty(this._equipment.Uid))
                {
                    activeX[i].LastTimePlay = activeX[i].FrameDate;
                }
                webvideo.Pause();

                APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent ActiveX Pause End!");
                hrt = Environment.TickCount - hrt;
                APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId + " Pauseメソッド実行時間 " + hrt + "msec");

                // With _clearBuffer false, buffers are kept in three cases only: NEXTFRAME while
                // the control plays forward at 1x, PREVFRAME while it plays in reverse at 1x, and
                // PAUSE while the recorder's last status is not pause. e.g. a second PAUSE while
                // already paused clears the buffer, as does every other command.
                if (this._clearBuffer == true
                    || (!(playInfo.Cmd == PLAY_CMD_NEXTFRAME && webvideo.ShowMode == 1 && webvideo.FastPlay == 1)
                        && !(playInfo.Cmd == PLAY_CMD_PREVFRAME && webvideo.ShowMode == 2 && webvideo.FastPlay == 1)
                        && !(playInfo.Cmd == PLAY_CMD_PAUSE && this._equipment.Status.Data.PlayMode != REC_MODE_PAUSE)))
                {
                    webvideo.ClearBuffer();
                }
            }

            // Read after every control is paused. For GOTODATE and GOTOLAST the FrameDate setter
            // discards this value.
            playInfo.FrameDate = GetFrameDate(activeX, playInfo, IgnoreBlackImage(activeX));

            // Frame steps, plays and stops keep the current picture; only these position-changing
            // commands blank it.
            if (playInfo.Cmd == PLAY_CMD_NEXTSKIP ||
                playInfo.Cmd == PLAY_CMD_PREVSKIP ||
                playInfo.Cmd == PLAY_CMD_JUMP ||
                playInfo.Cmd == PLAY_CMD_BJUMP ||
                playInfo.Cmd == PLAY_CMD_GOTODATE ||
                playInfo.Cmd == PLAY_CMD_GOTOLAST)
            {

                for (int i = 0; i < activeX.Length; i++)
                {
                    AxWEBMEDIALib.AxWebMedia webvideo = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                    webvideo.ClearImage();
                }

            }
        }

        /// <summary>
        /// ビデオActiveXに表示している画像と録画画像が異なるかどうかを判定します。
        /// <para>戻り値がTrue：録画画像のみ</para>
        /// <para>戻り値がFalse：それ以外</para>
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <returns>正常True、正常以外False</returns>
        private static bool IgnoreBlackImage(IVideoActiveX[] activeX)
        {
            // True only when every control reports RecordingOnly; the first control in any other
            // gap state ends the loop with false. An empty array also returns false.
            bool isIgnoreBlackImage = false;
            for (int i = 0; i < activeX.Length; i++)
            {
                if (((WebMediaActiveX)activeX[i]).IsRecordGap ==
                    RecordStatus.RecordingOnly)
                {
                    isIgnoreBlackImage = true;
                }
                else
                {
                    isIgnoreBlackImage = false;
                    break;
                }
            }
            return isIgnoreBlackImage;
        }

        /// <summary>
        /// 現在、画面に表示中の画像の日時を取得します。
        /// <para>画像が存在しなかった場合、DEFAULT_TIMEFを設定します。</para>
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="playInfo">再生制御システム用情報格納クラス</param>
        /// <param name="ignoreBlackImage">画像の状態を示すフラグ True:録画画像のみ False:録画画像以外が含まれる状態</param>
        /// <returns>現在画面に表示中の日時</returns>
        private static string GetFrameDate(IVideoActiveX[] activeX, PlayInfo playInfo, bool ignoreBlackImage)
        {
            // Builds the time the recorder needs as yyMMddHHmmss plus two digits of FrameMsec from
            // each control's displayed frame converted to GMT, and reduces several controls to one
            // with CompareFrameDate. Controls in a record gap are skipped unless every control is
            // RecordingOnly. Returns DEFAULT_TIMEF when no control has a frame time or parsing
            // raises ArgumentException.
            string frameDate = null;

            try
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    AxWEBMEDIALib.AxWebMedia webvideo = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;

                    APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId + " ActiveX FrameDate = " + webvideo.FrameDate + "(CMD:" + playInfo.Cmd + ")");
                    if (!string.IsNullOrEmpty(webvideo.FrameDate))
                    {
                        // A control in a gap shows a black image whose time is not a recorded
                        // frame, so it is left out unless all controls are in that state.
                        if (!ignoreBlackImage
                            && ((WebMediaActiveX)activeX[i]).IsRecordGap !=
                            RecordStatus.None)
                        {
                            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent CH:" + activeX[i].ChannelNo + " IsRecordGap = " + ((WebMediaActiveX)activeX[i]).IsRecordGap);
                            continue;
                        }

                        DateTime axFrameDate = AsDateTime.GetDateTimeFromString(webvideo.FrameDate, true);
                        axFrameDate = ChangeGMT(axFrameDate, webvideo.FrameTimeZone);

                        APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId + " ActiveX FrameDate(GMT) = " + axFrameDate + "(CMD:" + playInfo.Cmd + ")");
                        // Jump targets are computed here: the interval moves the time forward for
                        // JUMP and back for BJUMP before formatting.
                        if (playInfo.Cmd == PLAY_CMD_JUMP)
                        {
                            axFrameDate = axFrameDate.Add(playInfo.Interval);
                            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent JumpTime = " + axFrameDate + "(Interval = " + playInfo.Interval + ")");
                        }
                        else if (playInfo.Cmd == PLAY_CMD_BJUMP)
                        {
                            axFrameDate = axFrameDate.Subtract(playInfo.Interval);
                            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent BJumpTime = " + axFrameDate + "(Interval = " + playInfo.Interval + ")");
                        }
                        string frameDateKeys =
                            string.Format
                                (CultureInfo.InvariantCulture,
                                    "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                                    axFrameDate.Year,
                                    axFrameDate.Month,
                                    axFrameDate.Day,
                                    axFrameDate.Hour,
                                    axFrameDate.Minute,
                                    axFrameDate.Second);
                        // Drops the century digits and appends FrameMsec as two digits, e.g. a
                        // frame at 12:34:56 with FrameMsec 7 ends in 12345607.
                        frameDateKeys = frameDateKeys.Remove(0, 2) +
                                                webvideo.FrameMsec.ToString("00", CultureInfo.InvariantCulture);

                        if (string.IsNullOrEmpty(frameDate))
                        {
                            frameDate = frameDateKeys;
                            continue;
                        }
                        else
                        {
                            // Direction for the comparison comes from this control's ShowMode:
                            // reverse (2) keeps the earliest time, forward keeps the latest.
                            SetPlayIndicator("FrameDate", playInfo, webvideo.ShowMode);
                            frameDate = CompareFrameDate(frameDateKeys, frameDate, playInfo);
                            continue;
                        }
                    }
                }
                // No control contributed a time, for example all were skipped as gaps or had no
                // frame.
                if (string.IsNullOrEmpty(frameDate))
                {
                    frameDate = DEFAULT_TIMEF;
                }
            }
            catch (ArgumentException ex)
            {
                APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Warning, "PlayComponent.GetFrameDate() ★ArgumentException ex=" + ex.Message);
                frameDate = DEFAULT_TIMEF;
            }

            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent CGI送信用FrameDate = " + frameDate + "(CMD:" + playInfo.Cmd + " 機器ID:" + activeX[0].EquipmentId + ")");
            return frameDate;
        }

        /// <summary>
        /// ビデオActiveXで次に表示する画像の日時を取得します。
        /// <para>画像が存在しなかった場合、nullを設定します。</para>
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        /// <param name="playInfo">再生制御システム用情報格納クラス</param>
        /// <returns>次に表示される日時</returns>
        private static string GetNextFrameDate(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // Same reduction as GetFrameDate over the controls' next frame times, but in
            // yyyy/MM/dd HH:mm:ss:fff form, 23 characters, without skipping gap controls or
            // applying jump intervals. Returns null when no control has a next time or parsing
            // raises ArgumentException.
            string nextFrameDate = null;

            try
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    AxWEBMEDIALib.AxWebMedia webvideo = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;

                    APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId + " ActiveX NextFrameDate = " + webvideo.NextFrameDate + "(CMD:" + playInfo.Cmd + ")");
                    if (!string.IsNullOrEmpty(webvideo.NextFrameDate))
                    {
                        DateTime axNextFrameDate = AsDateTime.GetDateTimeFromString(webvideo.NextFrameDate,
                                                                         false);
                        axNextFrameDate = ChangeGMT(axNextFrameDate, webvideo.NextFrameTimeZone);
                        string strAxNextFrameDate =
                            string.Format
                                (CultureInfo.InvariantCulture,
                                    "{0:D4}/{1:D2}/{2:D2} " +
                                    "{3:D2}:{4:D2}:{5:D2}:{6:D3}",
                                    axNextFrameDate.Year,
                                    axNextFrameDate.Month,
                                    axNextFrameDate.Day,
                                    axNextFrameDate.Hour,
                                    axNextFrameDate.Minute,
                                    axNextFrameDate.Second,
                                    axNextFrameDate.Millisecond);

                        APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId + " ActiveX NextFrameDate(GMT) = " + strAxNextFrameDate + "(CMD:" + playInfo.Cmd + ")");
                        if (string.IsNullOrEmpty(nextFrameDate))
                        {
                            nextFrameDate = strAxNextFrameDate;
                            continue;
                        }
                        else
                        {
                            // For next frames the direction comes from the recorder mode and
                            // command: reverse play, rewind and backward frame step keep the
                            // latest next time, everything else the earliest.
                            SetPlayIndicator("NextFrameDate", playInfo, webvideo.ShowMode);
                            nextFrameDate = CompareFrameDate(strAxNextFrameDate, nextFrameDate, playInfo);
                            continue;
                        }
                    }
                }
                // An empty result becomes null; SendSetRateCgi then sends DEFAULT_TIMEF.
                if (string.IsNullOrEmpty(nextFrameDate))
                {
                    nextFrameDate = null;
                }
            }
            catch (ArgumentException ex)
            {
                APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Warning, "PlayComponent.GetNextFrameDate() ★ArgumentException ex=" + ex.Message);
                nextFrameDate = null;
            }

            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent StartPlay用NextFrameDate = " + nextFrameDate + "(CMD:" + playInfo.Cmd + " 機器ID:" + activeX[0].EquipmentId + ")");
            return nextFrameDate;
        }

        /// <summary>
        /// DateTime構造体のLocalTimeをGlobalTimeに変換します。
        /// <para>DateTime構造体のメソッドが利用できないため、独自に変換します。</para>
        /// </summary>
        /// <param name="frameDate">LocalTime（ND300・ND210の日付）</param>
        /// <param name="timeZone">LocalTimeの時差</param>
        /// <returns>デフォルト値（GlobalTime）</returns>
        private static DateTime ChangeGMT(DateTime frameDate, int timeZone)
        {
            // Applies the control's time-zone value through AsDateTime.FromLocalTime and returns
            // the GMT form, so times from all controls compare on one scale.
            return AsDateTime.FromLocalTime(frameDate, timeZone, false).Gmt;
        }

        /// <summary>
        /// 画像処理モードから再生インジケーターのインスタンスを取得します。
        /// </summary>
        /// <param name="playInfo">再生制御システム用情報格納クラス</param>
        /// <param name="showMode">画像処理モード</param>
        private static void SetPlayIndicator(string str, PlayInfo playInfo, int showMode)
        {
            // Sets Indicator, which CompareFrameDate reads: true keeps the earlier time, false the
            // later. The str argument picks the rule: displayed frames use the control's ShowMode,
            // next frames use the recorder's mode and command.
            if (str == "FrameDate")
            {
                if (showMode == 2)
                {
                    playInfo.Indicator = true;	// 逆再生・逆早送りなどの逆方向
                }
                else
                {
                    playInfo.Indicator = false;	// 順再生・早送りなどの順方向
                }
            }
            else
            {
                if (playInfo.Mode == REC_MODE_BPLAY || playInfo.Mode == REC_MODE_REW
                    || (playInfo.Mode == REC_MODE_PAUSE && playInfo.Cmd == PLAY_CMD_PREVFRAME))
                {
                    playInfo.Indicator = false;	// 逆再生・逆早送り・逆コマ送り時
                }
                else
                {
                    playInfo.Indicator = true;	// それ以外
                }
            }
        }

        /// <summary>
        /// 日付文字列の日時を比較し、比較対象の日時を返却します。
        /// </summary>
        /// <param name="frameDate">基準日時（YYYYMMDDHHmmSSff）</param>
        /// <param name="compareFrameDate">比較対象の日時（YYYYMMDDHHmmSSff）</param>
        /// <param name="playInfo">再生制御システム用情報格納クラス</param>
        /// <returns>日時比較の結果、基準日時より新しければ基準日時を、古ければ比較対象の日時を返却</returns>
        private static string CompareFrameDate(string frameDate, string compareFrameDate, PlayInfo playInfo)
        {
            // Both strings share one fixed-width digit layout, so string order follows time order.
            // Indicator true returns the earlier of the two, false the later; e.g. candidates
            // ending 120000 and 120005 give 120000 with Indicator true. Equal strings return
            // compareFrameDate.
            string returnFrameDate = compareFrameDate;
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

        /// <summary>
        /// 黒画面の再生開始する。
        /// </summary>
        /// <param name="activeX">再生で使用されるビデオActiveX [] の配列</param>
        public void SkipBlackImage(IVideoActiveX[] activeX)
        {
            // Restarts controls sitting in a record gap from the nearest next recorded frame, but
            // only when every control that has a next frame time is in a gap; one control with a
            // next time and no gap cancels the whole operation. Controls without a next time are
            // neither paused nor restarted.
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.SkipBlackImage(IVideoActiveX[] activeX)");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            for (int i = 0; i < activeX.Length; i++)
            {
                if (this._equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
            }

            bool isIgnoreBlackImage = false;
            // new DateTime(1, 1, 1) equals DateTime.MinValue, which GetSkipBlackImageNextFrameDate
            // treats as no time chosen yet.
            DateTime skipNextFrameDate = new DateTime(1, 1, 1);
            string nextFrameDate = null;

            string[] arrAxNextFrameDate = new string[activeX.Length];
            for (int i = 0; i < activeX.Length; i++)
            {
                WebMediaActiveX controlaplActiveX = (WebMediaActiveX)activeX[i];
                arrAxNextFrameDate[i] = controlaplActiveX.NextFrameDate;
                // Empty next times are passed over without changing the flag, so a group in which
                // no control has a next time does nothing.
                if (!string.IsNullOrEmpty(arrAxNextFrameDate[i]))
                {
                    if (controlaplActiveX.IsRecordGap != RecordStatus.None)
                    {
                        isIgnoreBlackImage = true;

                        skipNextFrameDate =
                            GetSkipBlackImageNextFrameDate
                            (skipNextFrameDate,
                                arrAxNextFrameDate[i],
                                controlaplActiveX.NextFrameTimeZone,
                                controlaplActiveX.ShowMode);
                    }
                    else
                    {
                        isIgnoreBlackImage = false;
                        break;
                    }
                }
            }

            // The gap controls are paused first and then restarted from one shared time, so they
            // resume together.
            if (isIgnoreBlackImage)
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    if (!string.IsNullOrEmpty(arrAxNextFrameDate[i]))
                    {
                        ((WebMediaActiveX)activeX[i]).Pause();
                    }
                }

                // Same yyyy/MM/dd HH:mm:ss:fff form as GetNextFrameDate, the form the control's
                // StartPlay receives elsewhere in this class.
                nextFrameDate =
                        string.Format
                            (CultureInfo.InvariantCulture,
                                "{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}:{6:D3}",
                                skipNextFrameDate.Year,
                                skipNextFrameDate.Month,
                                skipNextFrameDate.Day,
                                skipNextFrameDate.Hour,
                                skipNextFrameDate.Minute,
                                skipNextFrameDate.Second,
                                skipNextFrameDate.Millisecond);

                for (int i = 0; i < activeX.Length; i++)
                {
                    WebMediaActiveX controlaplActiveX = (WebMediaActiveX)activeX[i];
                    if (!string.IsNullOrEmpty(arrAxNextFrameDate[i]))
                    {
                        // Clearing IsRecordGap first means IgnoreBlackImage and GetFrameDate treat
                        // the control as gap-free from here on.
                        controlaplActiveX.IsRecordGap = RecordStatus.None;
                        APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.SkipBlackImage() webvideo.StartPlay() Start");
                        controlaplActiveX.StartPlay(nextFrameDate);
                        APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.SkipBlackImage() webvideo.StartPlay() End");
                        APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent 黒画スキップ用NextFrameDate = " + nextFrameDate + "(機器ID:" + activeX[i].EquipmentId + " CH:" + activeX[i].ChannelNo + ")");
                    }
                }
            }
        }

        /// <summary>
        /// ビデオActiveXで次に表示する黒画像ではない画像の日時を比較し、結果を返却します。
        /// <para>黒画像で取得した日時より新しければ対象の日時を、古ければ立場の日時を返却。</para>
        /// </summary>
        /// <param name="compareFrameDate">比較する日時</param>
        /// <param name="nextFrameDate">現在画面に表示中の日時</param>
        /// <param name="timeZone">日時の時差</param>
        /// <param name="showMode">画像処理モード</param>
        /// <returns>日時比較の結果により、対象の日時または黒画像で取得した日時</returns>
        private static DateTime GetSkipBlackImageNextFrameDate(
            DateTime compareFrameDate,
            string nextFrameDate,
            int timeZone,
            int showMode)
        {
            // Parses one control's next time, converts it to GMT and merges it with the running
            // choice: the first value is adopted, then forward playback keeps the earlier time and
            // reverse (ShowMode 2) the later. e.g. forward with 10:00:05 held and 10:00:02 offered
            // returns 10:00:02.
            DateTime axNextFrameDate = AsDateTime.GetDateTimeFromString(nextFrameDate, false);
            axNextFrameDate = ChangeGMT(axNextFrameDate, timeZone);
            if (DateTime.MinValue == compareFrameDate)
            {
                compareFrameDate = axNextFrameDate;
            }
            else if (showMode != 2)
            {
                if (compareFrameDate > axNextFrameDate)
                {
                    compareFrameDate = axNextFrameDate;
                }
            }
            else
            {
                if (compareFrameDate < axNextFrameDate)
                {
                    compareFrameDate = axNextFrameDate;
                }
            }
            return compareFrameDate;
        }

        /// <summary>
        /// 再生要求コマンドで求められたフレームレート、日時からND300,ND210へ間引きパラメータ変更要求を行う
        /// </summary>
        /// <param name="playInfo">再生制御の情報を格納するクラス</param>
        /// <param name="nextFrameDate">次に再生される予定の時刻</param>
        private void SendSetRateCgi(PlayInfo playInfo, string nextFrameDate)
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.SendSetRateCgi(PlayInfo playInfo, string nextFrameDate)");
            //停電後の静止画表示不具合対応の為、カメラ時刻を参照
            string GmtNextFrameDate;
            // Converts the 23-character next time into yyMMddHHmmss plus two fraction digits:
            // removing separators leaves 17 digits, the century digits go, then index 14, the last
            // millisecond digit. e.g. a time ending 12:34:56:789 ends in 12345678. Any other
            // length, or no time, sends DEFAULT_TIMEF.
            if (string.IsNullOrEmpty(nextFrameDate))
            {
                GmtNextFrameDate = DEFAULT_TIMEF;
            }
            else if (nextFrameDate.Length == 23)
            {
                GmtNextFrameDate = nextFrameDate.Replace("/", "");
                GmtNextFrameDate = GmtNextFrameDate.Replace(":", "");
                GmtNextFrameDate = GmtNextFrameDate.Replace(" ", "");
                GmtNextFrameDate = GmtNextFrameDate.Remove(0, 2); //西暦の上２桁を切り落とす
                GmtNextFrameDate = GmtNextFrameDate.Remove(14, 1); //ミリ秒を２桁にする
            }
            else
            {
                GmtNextFrameDate = DEFAULT_TIMEF;
            }


            PlayCgiRet cgiInfo = new PlayCgiRet();

            // Reset to failure first, as in SendPlayCgi; the reply replaces CgiRet, Mode and
            // AxStep, which AxStartPlay then uses to decide whether to start.
            playInfo.CgiRet = false;
            playInfo.Mode = PLAY_RET_NG;
            playInfo.AxStep = PLAY_RET_NG;

            if (this._equipment.HealthCheckResult != HealthCheckStatus.NotRunHealthCheck
                ) //PC動作確認テストを実施しない
            {
                try
                {
                    HttpConnection connection = new HttpConnection(this._equipment.HostName, this._equipment.HttpPort, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.ProxySetting, this._equipment.SslFlag);
                    // The rate string comes from PlayInfo: 0.01 from the constructors without a
                    // rate, the panel-based rate or ALL from the others.
                    cgiInfo = CgiSender.Instance.CallCgi(
                        connection,
                        "ND300_SetRate_Cgi",
                        new string[]{
										this._equipment.Uid,
										playInfo.CgiFrameRate,
										GmtNextFrameDate,
                                        CgiSender.GetRandomValue
									}
                        ) as PlayCgiRet;
                    APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent 間引きCGI TIMEF = " + GmtNextFrameDate + "(機器ID:" + this._equipment.EquipmentId + ")");
                    if (cgiInfo != null)
                    {
                        playInfo.CgiRet = cgiInfo.CgiRet;
                        playInfo.Mode = cgiInfo.PlayMode;
                        playInfo.AxStep = cgiInfo.Step;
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
                    APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Warning, "PlayComponent.SendSetRateCgi() ★WebException ex=" + ex.Message);
                    playInfo.CgiRet = false;
                    playInfo.Mode = PLAY_RET_NG;
                    playInfo.AxStep = PLAY_RET_NG;
                }
            }
        }

        /// <summary>
        /// DATAクリアCGIを送信する
        /// </summary>
        private void SendSdClearCgi()
        {
            // Asks the recorder to clear its search data, only with a UID and after the health
            // check has run. The reply is ignored and a WebException is only logged, so callers
            // reset their search status whatever happened.
            if (this._equipment.HealthCheckResult != HealthCheckStatus.NotRunHealthCheck
                && !string.IsNullOrEmpty(this._equipment.Uid))
            {
                try
                {
                    HttpConnection connection = new HttpConnection(this._equipment.HostName, this._equipment.HttpPort, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.ProxySetting, this._equipment.SslFlag);
                    CgiSender.Instance.CallCgi(
                        connection,
                        "ND300_SDClear_Cgi",
                        new string[]{
										this._equipment.Uid,
                                        CgiSender.GetRandomValue
									}
                        );
                }
                catch (WebException ex)
                {
                    APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Warning, "PlayComponent.SendSdClearCgi() ★WebException ex=" + ex.Message);
                }
            }
        }
        #endregion

        #endregion

        # region スキップ・コマ送りクラス

        /// <summary>
        /// 再生制御システム用情報格納クラス
        /// </summary>
        private class PlayInfo
        {
            #region private変数

            /// <summary>
            /// Result of the last CGI; every send resets it to false before the request.
            /// </summary>
            private bool _cgiRet;

            /// <summary>
            /// Recorder mode from the last reply, -1 when there is none; AxStatusDecide switches on
            /// it.
            /// </summary>
            private int _mode;

            /// <summary>
            /// Control speed value after mapping; see AxStep.
            /// </summary>
            private int _step;

            /// <summary>
            /// Direction flag for CompareFrameDate, rewritten by SetPlayIndicator before each
            /// comparison after the first control.
            /// </summary>
            private bool _indicator;

            /// <summary>
            /// Command name; DecideOperation may replace JUMP or BJUMP with BPLAY for a second
            /// request.
            /// </summary>
            private string _cmd;

            private string _mask;

            /// <summary>
            /// Time sent with the command; writes through the property are refused for GOTODATE and
            /// GOTOLAST.
            /// </summary>
            private string _frameDate;

            private TimeSpan _interval;

            private SdSearchStatus _sdData;

            /// <summary>
            /// Rate string sent by SendSetRateCgi.
            /// </summary>
            private string _cgiFrameRate;

            /// <summary>
            /// Step for the direct FF and REW CGI, kept within 1 to 7 by the setter.
            /// </summary>
            private int _directStep;

            private int _axViewWidth;

            private int _axViewHeight;

            private int _axMpeg4DecMode;
            #endregion


            #region const
            /// <summary>
            /// One character per channel 1 to 32, all off.
            /// </summary>
            public const string DefaultMask = "00000000000000000000000000000000";

            /// <summary>
            /// Display sizes chosen by panel count in GetAxMPEG4ViewWidth and GetAxMPEG4ViewHeight.
            /// </summary>
            private const int VGA_WIDTH = 640;
            private const int VGA_HEIGHT = 480;
            private const int QVGA_WIDTH = 320;
            private const int QVGA_HEIGHT = 240;
            private const int QUAD_VGA_WIDTH = 1280;
            private const int QUAD_VGA_HEIGHT = 960;
            #endregion

            #region プロパティ

            /// <summary>
            /// 指示内容
            /// </summary>
            public string Cmd
            {
                get { return this._cmd; }
                set { this._cmd = value; }
            }

            /// <summary>
            /// ＮＤ３００ＣＧＩ実行判定
            /// </summary>
            public bool CgiRet
            {
                get { return this._cgiRet; }
                set { this._cgiRet = value; }
            }

            /// <summary>
            /// ＮＤ３００実行モード
            /// <para>　0:STOP</para>
            /// <para>　1:PLAY</para>
            /// <para>　2:BPLAY</para>
            /// <para>　3:FF</para>
            /// <para>　4:REWIND</para>
            /// <para>　5:PAUSE</para>
            /// </summary>
            public int Mode
            {
                get { return _mode; }
                set { _mode = value; }
            }

            /// <summary>
            /// Ａｃｔｉｖｅｘスキップ率
            /// </summary>
            public int AxStep
            {
                get { return this._step; }
                // Translates the recorder's step index into the control's FastPlay value: 1 to 7
                // become 1, 4, 8, 16, 32, 48 and 96, and anything else, including the -1 failure
                // marker, becomes 1. After a failed CGI the getter therefore returns 1, while a
                // fresh PlayInfo returns -1 because the constructors write the field directly.
                set
                {
                    switch (value)
                    {
                        case 1:
                            _step = 1; // 1/1
                            break;
                        case 2:
                            _step = 4; // 1/4
                            break;
                        case 3:
                            _step = 8; // 1/8
                            break;
                        case 4:
                            _step = 16; // 1/16
                            break;
                        case 5:
                            _step = 32; // 1/32
                            break;
                        case 6:
                            _step = 48; // 1/48
                            break;
                        case 7:
                            _step = 96; // 1/96
                            break;
                        default:
                            _step = 1; // 1/1
                            break;
                    }
                }
            }

            /// <summary>
            /// 順方向・逆方向インジケーター
            /// </summary>
            public bool Indicator
            {
                get { return this._indicator; }
                set { this._indicator = value; }
            }

            /// <summary>
            /// ｍマスクパターン
            /// </summary>
            public string Mask
            {
                get { return this._mask; }
                set { this._mask = value; }
            }

            /// <summary>
            /// ｍframedate
            /// </summary>
            public string FrameDate
            {
                get { return this._frameDate; }
                set
                {
                    // GOTODATE keeps the time given to its constructor and GOTOLAST keeps
                    // DEFAULT_TIMEF, so AxPause cannot overwrite the target. Once Cmd changes to
                    // another command the setter accepts values again.
                    if (this._cmd != PLAY_CMD_GOTODATE
                        && this._cmd != PLAY_CMD_GOTOLAST)
                    {
                        this._frameDate = value;
                    }
                }
            }


            /// <summary>
            /// インターバル
            /// </summary>
            public TimeSpan Interval
            {
                get { return this._interval; }
            }

            /// <summary>
            /// データ状態
            /// </summary>
            public SdSearchStatus SdData
            {
                get { return this._sdData; }
            }

            /// <summary>
            /// ＣＧＩに渡すフレームレートを取得する
            /// <para>ＣＧＩに渡される値は、小数形式値 nn.n もしくは、文字列 "ALL"</para>
            /// </summary>
            public string CgiFrameRate
            {
                get { return _cgiFrameRate; }
            }

            /// <summary>
            /// Clamped to 1 to 7: e.g. 0 becomes 1, 9 becomes 7, 4 stays 4.
            /// </summary>
            public int DirectStep
            {
                set
                {
                    if (value <= 1)
                    {
                        this._directStep = 1;
                    }
                    else if (value >= 7)
                    {
                        this._directStep = 7;
                    }
                    else
                    {
                        this._directStep = value;
                    }
                }

                get { return this._directStep; }
            }

            /// <summary>
            /// Computed from the panel count at construction; 0 for objects built with the
            /// constructors that take no panel count.
            /// </summary>
            public int AxViewWidth { get { return _axViewWidth; } }

            public int AxViewHeight { get { return _axViewHeight; } }

            public int AxMpeg4DecMode { get { return _axMpeg4DecMode; } }

            #endregion


            #region コンストラクタ

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="cmd">指示内容</param>
            public PlayInfo(string cmd)
            {
                // Command-only form used by the control commands: no target time, search ALL, mode
                // and step -1 and the default rate string.
                this._cmd = cmd;
                this._frameDate = DEFAULT_TIMEF;
                this._interval = new TimeSpan();
                this._sdData = SdSearchStatus.ALL;
                this._mask = DefaultMask;
                this._mode = PLAY_RET_NG;
                this._step = PLAY_RET_NG;
                this._indicator = true;
                this._cgiFrameRate = "0.01"; // 従来どおりのスキップ率をデフォルト値とする
                this._directStep = 1;
            }

            /// <summary>
            /// コンストラクタ メソッド
            /// </summary>
            /// <param name="cmd">指示内容</param>
            /// <param name="interval">指定のインターバル</param>
            /// <param name="sdSearch">画像状態を指定</param>
            public PlayInfo(string cmd, TimeSpan interval, SdSearchStatus sdSearch)
            {
                // Jump form: carries the interval and search condition; the target time is derived
                // later from the displayed frame.
                this._cmd = cmd;
                this._interval = interval;
                this._sdData = sdSearch;
                this._frameDate = DEFAULT_TIMEF;
                this._mask = DefaultMask;
                this._mode = PLAY_RET_NG;
                this._step = PLAY_RET_NG;
                this._indicator = true;
                this._cgiFrameRate = "0.01"; // 従来どおりのスキップ率をデフォルト値とする
                this._directStep = 1;
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="cmd">指示内容</param>
            /// <param name="gmtDateTime">ＧＭＴ時刻（ＧＭＴ基準に変換されたもの）</param>
            /// <param name="sdSearch">画像状態を指定</param>
            /// <param name="frameRate">複数音声により間引いて送信するフレームレート</param>
            public PlayInfo(
                    string cmd,
                    DateTime gmtDateTime,
                    SdSearchStatus sdSearch,
                    int frameRate,
                    int screenNumber,
                    int monitor,
                    AreaLayoutType layoutType,
                    AreaQuoridorType quoridorType
                    )
            {
                this._cmd = cmd;
                // Formats the GMT time as yyyyMMddHHmmss, then drops the century and appends 00,
                // giving the same 14-character layout as GetFrameDate's output.
                string frameDate = string.Format(CultureInfo.InvariantCulture, "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}", gmtDateTime.Year,
                    gmtDateTime.Month,
                    gmtDateTime.Day,
                    gmtDateTime.Hour,
                    gmtDateTime.Minute,
                    gmtDateTime.Second);
                frameDate = frameDate.Remove(0, 2) +
                    "00";
                this._frameDate = frameDate;
                this._sdData = sdSearch;
                this._interval = new TimeSpan();
                this._mask = DefaultMask;
                this._mode = PLAY_RET_NG;
                this._step = PLAY_RET_NG;
                this._indicator = true;
                // Rate string from the given value, e.g. 1500 gives 15 and 3100 or more gives ALL.
                this._cgiFrameRate = GetCgiFrameRate(frameRate);
                this._directStep = 1;

                this._axViewWidth = GetAxMPEG4ViewWidth(screenNumber);
                this._axViewHeight = GetAxMPEG4ViewHeight(screenNumber);
                this._axMpeg4DecMode = FrameRateCalculation.GetMpeg4DecModeForRecorder(screenNumber, monitor, layoutType, quoridorType);
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="cmd">指示内容</param>
            /// <param name="frameRate">複数音声により間引いて送信するフレームレート</param>
            public PlayInfo(
                    string cmd,
                    int frameRate,
                    int screenNumber,
                    int monitor,
                    AreaLayoutType layoutType,
                    AreaQuoridorType quoridorType
                    )
            {
                // Start form without a target time: FrameDate stays DEFAULT_TIMEF until AxPause
                // captures one, except for GOTOLAST, whose setter refuses it.
                this._cmd = cmd;
                this._frameDate = DEFAULT_TIMEF;
                this._interval = new TimeSpan();
                this._sdData = SdSearchStatus.ALL;
                this._mask = DefaultMask;
                this._mode = PLAY_RET_NG;
                this._step = PLAY_RET_NG;
                this._indicator = true;
                this._cgiFrameRate = GetCgiFrameRate(frameRate);
                this._directStep = 1;

                this._axViewWidth = GetAxMPEG4ViewWidth(screenNumber);
                this._axViewHeight = GetAxMPEG4ViewHeight(screenNumber);
                this._axMpeg4DecMode = FrameRateCalculation.GetMpeg4DecModeForRecorder(screenNumber, monitor, layoutType, quoridorType);
            }
            #endregion


            #region private メソッド

            /// <summary>
            /// フレームレートの小数値を求める
            /// </summary>
            /// <param name="frameRate">複数音声により間引いて送信するフレームレート</param>
            /// <returns>小数点値(nn.n)での 31fps未満の値　or "ALL"</returns>
            private static string GetCgiFrameRate(int frameRate)
            {
                // Divides by 100: 1250 gives 12.5, 1500 gives 15, and 3100 or more gives ALL.
                // InvariantCulture keeps the decimal separator a dot whatever the machine's
                // locale.
                float flCgiFrameRate = frameRate / 100f;
                if (flCgiFrameRate >= 31f)
                {
                    return "ALL";
                }
                return Convert.ToString(flCgiFrameRate, CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// ActiveXに渡すフレームレートの値を求める
            /// </summary>
            /// <param name="frameRate">複数音声により間引いて送信するフレームレート</param>
            /// <returns>（最大）フレームレート設定値(n)　or 0</returns>
            private static int GetAxMaxViewRate(int frameRate)
            {
                int maxFrameRate = frameRate / 10;
                if (maxFrameRate >= 310)
                {
                    return 0;
                }
                return maxFrameRate;
            }

            /// <summary>
            /// ActiveXに渡す表示横幅の値を求める
            /// </summary>
            /// <param name="screenNumber">パネル分割数</param>
            /// <returns>表示横幅</returns>
            private static int GetAxMPEG4ViewWidth(int screenNumber)
            {
                // One panel gives 1280, four panels 640, any other count 320, e.g. 9 or 16 panels.
                if (screenNumber == 1)
                {
                    return QUAD_VGA_WIDTH;
                }
                else if (screenNumber == 4)
                {
                    return VGA_WIDTH;
                }

                return QVGA_WIDTH;
            }

            /// <summary>
            /// ActiveXに渡す表示縦幅の値を求める
            /// </summary>
            /// <param name="screenNumber">パネル分割数</param>
            /// <returns>表示縦幅</returns>
            private static int GetAxMPEG4ViewHeight(int screenNumber)
            {
                // One panel gives 960, four panels 480, any other count 240.
                if (screenNumber == 1)
                {
                    return QUAD_VGA_HEIGHT;
                }
                else if (screenNumber == 4)
                {
                    return VGA_HEIGHT;
                }

                return QVGA_HEIGHT;
            }

            #endregion
        }

        # endregion

        /// <summary>
        /// Fast-forwards at a caller-chosen step: DirectStep clamps it to 1 to 7 and SendPlayCgi
        /// sends it with FF through the direct-step CGI. Like the other control commands it needs a
        /// UID from an earlier start.
        /// </summary>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex
            , int sdStream, int sdDstType)
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.DirectFastPlay(IVideoActiveX[] activeX, int directStep)");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_DIRECT_FF);
            playInfo.DirectStep = directStep;

            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
        }

        /// <summary>
        /// Same as the shared-memory overload, with the logoff-free path.
        /// </summary>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber
            , int sdStream, int sdDstType)
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.DirectFastPlay(IVideoActiveX[] activeX, int directStep)");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_DIRECT_FF);
            playInfo.DirectStep = directStep;

            return this.DecideOperation(activeX, playInfo, screenNumber);
        }

        /// <summary>
        /// Reverse counterpart of DirectFastPlay: the clamped step is sent with REW.
        /// </summary>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.DirectBackFastPlay(IVideoActiveX[] activeX, int directStep)");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_DIRECT_REW);
            playInfo.DirectStep = directStep;

            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex, screenNumber);
        }

        /// <summary>
        /// Same as the shared-memory overload, with the path without shared memory.
        /// </summary>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber)
        {
            APLog.Print(Nd300Constant.CategoryNd300Control, APLog.LogLevel.Debug, "PlayComponent.DirectBackFastPlay(IVideoActiveX[] activeX, int directStep)");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_DIRECT_REW);
            playInfo.DirectStep = directStep;

            return this.DecideOperation(activeX, playInfo, screenNumber);
        }

        /// <summary>
        /// Returns false without sending anything or touching the controls.
        /// </summary>
        public bool StepUp()
        {
            return false;
        }

        /// <summary>
        /// Returns false without sending anything or touching the controls.
        /// </summary>
        public bool StepDown()
        {
            return false;
        }

        #region Iplay
        /// <summary>
        /// アプリケーション再起動時の復旧再生
        /// </summary>
        public bool StartRecoveryPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, bool st2 = false)
        {
            // Recovery goes through the full start path, so it validates the controls, logs on
            // through shared memory and sends the mask like a normal start.
            return this.StartPlay(activeX, screenNumber, shareMemName, areaNo, memMutex, 0, 0, false);
        }
        #endregion
    }
}
