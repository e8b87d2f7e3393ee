/*
 * Runs recorded-video playback on a set of VIVideo screen controls that all belong to one
 * recorder. Each public command builds a PlayInfo for the request and passes it to one of two
 * paths. InitializeDecideOperation validates the screens, prepares decode memory, logs on and
 * configures the controls. DecideOperation acts on streams already set up. Both paths end in
 * SendPlayCgi, which opens each control, tunes decoding and buffering, issues the Play or
 * PlayControl calls, and records the outcome in _cgiRet, _playMode and _playDirection. Most
 * commands first replace the shared _activeX list with the controls they receive, so the helpers,
 * the Windows Forms timer and StatusDecide all act on the latest set. Overloads that take a
 * shared-memory name and mutex share the recorder UID with other areas through
 * SharedMemoryComponent. On each tick, the timer picks one next frame across all screens, chosen
 * by play direction, and shows it on every screen.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Account;
using CALRIVEX.Lib.VIApi;
using RecordStatus = Lorvolin.Bus.Asx.Logic.Equipments.Common.RecordStatus;

namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    /// <summary>
    /// 映像再生処理コンポーネントクラス
    /// </summary>
    public class PlayComponent : IPlay, ICommand
    {
        #region private変数
        /// <summary>
        /// 現像再生コマンド変換テーブル
        /// </summary>
        private class PlayInfo
        {
            /// <summary>
            /// Carries one request from a public command through InitializeDecideOperation or
            /// DecideOperation into SendPlayCgi. GetFrameDate fills FrameDate, StartGetFrameNo,
            /// StartGetFrameDate and AsFrameDate from the screens, and SendPlayCgi and StatusDecide
            /// read them back. _cmd holds one of the PLAY_CMD_* strings. The non-shared-memory
            /// DecideOperation may overwrite it with BPLAY in place before it resends a jump.
            /// </summary>
            private string _cmd;
            private string _mask;
            /// <summary>
            /// Holds either DEFAULT_TIMEF, meaning no frame time is known, or a 12-digit
            /// yyMMddHHmmss stamp followed by a frame number of at least two digits. SendPlayCgi
            /// builds a start time only when this differs from DEFAULT_TIMEF.
            /// </summary>
            private string _frameDate;
            /// <summary>
            /// GMT target of a date search in yyyy/MM/dd HH:mm:ss form. Only the AsDateTime
            /// constructor sets it. For GOTODATE and GOTOLAST, InitializeDecideOperation copies it
            /// into AsFrameDate, which leaves null there for GOTOLAST.
            /// </summary>
            private string _gotoDateFrameDate;
            private int _frameNo;
            private string _startGetFrameDate;
            /// <summary>
            /// Offset that GetFrameDate adds to each screen's frame time for JUMP or subtracts for
            /// BJUMP. It is zero unless the TimeSpan constructor is used, and no setter exists.
            /// </summary>
            private TimeSpan _interval;
            /// <summary>
            /// Number of frames to advance on a direct skip. The DirectStep setter keeps it within
            /// 1 to 7, and SendPlayCgi caps it again before sending.
            /// </summary>
            private int _directStep;
            /// <summary>
            /// GMT text in yyyy/MM/dd HH:mm:ss form. SendPlayCgi turns it into the Play start time
            /// by inserting "U" after the space. It comes from GetFrameDate or, for GOTODATE and
            /// GOTOLAST, from GotoDateFrameDate.
            /// </summary>
            private string _asFrameDate;
            /// <summary>
            /// Decode mode derived from the first screen's monitor, layout and type by
            /// FrameRateCalculation.GetDecModeForVI. Only the shared-memory command overloads set
            /// it.
            /// </summary>
            private int _decodeType;

            /// <summary>
            /// コマンド
            /// </summary>
            public string Cmd
            {
                get { return _cmd; }
                set { _cmd = value; }
            }
            /// <summary>
            /// 映像を飛ばす時間
            /// </summary>
            public TimeSpan Interval
            {
                get { return _interval; }
            }
            /// <summary>
            /// マスク情報
            /// </summary>
            public string Mask
            {
                get { return _mask; }
                set { _mask = value; }
            }
            /// <summary>
            /// 再生Gmt格納変数
            /// </summary>
            public string FrameDate
            {
                set { _frameDate = value; }
                get { return _frameDate; }
            }
            /// <summary>
            /// 指定日検索時再生GMT時刻（本体指示時刻）
            /// </summary>
            public string GotoDateFrameDate
            {
                get { return _gotoDateFrameDate; }
                set { _gotoDateFrameDate = value; }
            }
            /// <summary>
            /// FrameTimeを加算する回数(UniView映像用)
            /// </summary>
            public int StartGetFrameNo
            {
                get { return _frameNo; }
                set { _frameNo = value; }
            }
            /// <summary>
            /// 表示対象判定用フレーム日時(UniView映像用)
            /// </summary>
            public string StartGetFrameDate
            {
                get { return _startGetFrameDate; }
                set { _startGetFrameDate = value; }
            }
            /// <summary>
            /// ダイレクトスキップ時の送りコマ数
            /// </summary>
            public int DirectStep
            {
                get
                {
                    return _directStep;
                }
                set
                {
                    // Clamps to the range 1..7. For example, 0 or -3 become 1, 9 becomes 7, and 4
                    // stays 4.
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
            /// <summary>
            /// 再生Gmt出力用格納変数
            /// </summary>
            public string AsFrameDate
            {
                set { _asFrameDate = value; }
                get { return _asFrameDate; }
            }
            /// <summary>
            /// VI映像の画面数から取得した、指定日検索時の動画デコード速度の目標値
            /// </summary>
            public int DecodeType
            {
                set { _decodeType = value; }
                get { return _decodeType; }
            }

            /// <summary>
            /// Constructor for commands that carry no time and no interval.
            /// </summary>
            public PlayInfo(string cmd)
            {
                _cmd = cmd;
                // Starting at DEFAULT_TIMEF means SendPlayCgi passes an empty start time unless a
                // later GetFrameDate finds a frame on some screen and replaces FrameDate.
                _frameDate = DEFAULT_TIMEF;
                _interval = new TimeSpan(0, 0, 0);
                _mask = null;
                _directStep = 1;
            }

            public PlayInfo(string cmd, AsDateTime localTime)
            {
                _cmd = cmd;

                // The seventh argument is the literal string "00". The D2 specifier does not apply
                // to strings, so the result is yyyyMMddHHmmss in local time followed by "00", a
                // zero frame number.
                String strLocalTime = string.Format(null, "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}{6:D2}",
                    localTime.LocalTime.Year,
                    localTime.LocalTime.Month,
                    localTime.LocalTime.Day,
                    localTime.LocalTime.Hour,
                    localTime.LocalTime.Minute,
                    localTime.LocalTime.Second,
                    "00");

                // The separators are passed as string arguments, so their D1 specifiers are
                // ignored. The result is the GMT time as yyyy/MM/dd HH:mm:ss, the same layout as
                // CompareDateTime.AsFrameDate.
                _gotoDateFrameDate = string.Format(null, "{0:D4}{1:D1}{2:D2}{3:D1}{4:D2}{5:D1}{6:D2}{7:D1}{8:D2}{9:D1}{10:D2}",
                    localTime.Gmt.Year, "/", localTime.Gmt.Month, "/", localTime.Gmt.Day, " ", localTime.Gmt.Hour, ":", localTime.Gmt.Minute, ":", localTime.Gmt.Second);

                // Removing the first two characters leaves yyMMddHHmmss00, the layout
                // CompareDateTime.FrameDateString produces. FrameDate is therefore not
                // DEFAULT_TIMEF, and SendPlayCgi will build a start time from AsFrameDate.
                _frameDate = strLocalTime.Remove(0, 2);
                _interval = new TimeSpan(0, 0, 0);
                _mask = null;
                _directStep = 1;
            }

            /// <summary>
            /// Constructor used for JUMP and BJUMP. _mask and _gotoDateFrameDate keep their default
            /// null.
            /// </summary>
            public PlayInfo(string cmd, TimeSpan interval)
            {
                _cmd = cmd;
                _interval = interval;
                _frameDate = DEFAULT_TIMEF;
                _directStep = 1;
            }
        }

        // コマンド変換テーブル
        private const int CAMERA_CH = 16;
        /// <summary>
        /// Play and PlayControl return this value on success. The same 0 also marks forward
        /// direction in _playDirection and is the stop case label in StatusDecide's switch on
        /// _playMode.
        /// </summary>
        private const int PLAY_RET_OK = 0; // Play関数正常戻り値
        private const int PLAY_RET_NG = -1;

        #region 再生方向
        /// <summary>
        /// Show modes assigned to the screens, also used as the direction argument of
        /// CompareDateTime.Compare: 1 orders forward, 2 backward. Their values equal REC_MODE_PLAY
        /// and REC_MODE_BPLAY, so StatusDecide can mix both as case labels.
        /// </summary>
        private enum RecorderStatus
        {
            PLAY_MODE = 1,
            B_PLAY_MODE = 2,
        }
        #endregion

        #region 録画状態
        /// <summary>
        /// Values of _playMode that StatusDecide switches on. SendPlayCgi sets -1 on entry and on
        /// failure, and that value falls into the default branch, which stops the screens.
        /// </summary>
        private const int REC_MODE_STOP = 0;
        private const int REC_MODE_PLAY = 1;
        private const int REC_MODE_BPLAY = 2;
        private const int REC_MODE_FF = 3;
        private const int REC_MODE_REW = 4;
        private const int REC_MODE_PAUSE = 5;
        #endregion

        #region 映像デフォルト値
        /// <summary>
        /// Marker meaning no frame time is known. GetFrameDate returns it when no screen has a
        /// frame, and SendPlayCgi compares FrameDate against it.
        /// </summary>
        private const string DEFAULT_TIMEF = "AS60_UNKNOWN";
        #endregion

        #region 再生コマンド定義
        /// <summary>
        /// Command names carried in PlayInfo.Cmd. SendPlayCgi, AxClear, StatusDecide and the
        /// initialization branches all compare against these exact strings.
        /// </summary>
        private const string PLAY_CMD_PLAY = "PLAY";
        private const string PLAY_CMD_BPLAY = "BPLAY";
        private const string PLAY_CMD_FF = "FF";
        private const string PLAY_CMD_REW = "REW";
        private const string PLAY_CMD_NEXTSKIP = "NEXTSKIP";
        private const string PLAY_CMD_PREVSKIP = "PREVSKIP";
        private const string PLAY_CMD_NEXTFRAME = "NEXTFRAME";
        private const string PLAY_CMD_PREVFRAME = "PREVFRAME";
        private const string PLAY_CMD_GOTODATE = "GOTODATE";
        private const string PLAY_CMD_GOTOLAST = "GOTOLAST";
        private const string PLAY_CMD_PAUSE = "PAUSE";
        private const string PLAY_CMD_STOP = "STOP";
        private const string PLAY_CMD_JUMP = "JUMP";
        private const string PLAY_CMD_BJUMP = "BJUMP";
        private const string PLAY_CMD_DIRECT_FF = "DIRECT_FF";
        private const string PLAY_CMD_DIRECT_REW = "DIRECT_REW";
        private const string PLAY_CMD_RECOVERY = "RECOVERY";
        #endregion

        /// <summary>
        /// Set once in the constructor. Logon, status, error reporting, shared-memory keys and all
        /// configuration lookups go through it.
        /// </summary>
        private VIComponent _equipment;     // VIコンポーネント
        /// <summary>
        /// Only StartPlay, StartRecoveryPlay, GoToDate and GoToLast set this. Other commands leave
        /// the previous value, yet SetInterval, SetDecodeMemory, StepUp, StepDown and SendPlayCgi
        /// all read it.
        /// </summary>
        private int _screenNumber;          // 画面分割数

        /// <summary>
        /// Index into _stepCountCollection, starting at 0 so the first timer period uses
        /// StepCount1. StepUp moves it toward 0 and StepDown toward the last entry. StatusDecide
        /// and each timer tick read the entry at this index.
        /// </summary>
        private int _stepIndex = 0;            // ステップ送りのインデックス
        private Collection<int> _stepCountCollection = new Collection<int>();
        /// <summary>
        /// Per-layout timer periods read from configuration in the constructor. SetInterval uses
        /// OneStrokes as the default and divides the multi-screen values by the number of held
        /// screens.
        /// </summary>
        private int _oneStrokes;            // １コマ
        private int _fourStrokes;           // 4画面＝４コマ
        private int _sixStrokes;
        private int _nineStrokes;
        private int _sixteenStrokes;

        /// <summary>
        /// Holds 0 (PLAY_RET_OK) after a forward command and 1 after a backward one. SendPlayCgi
        /// reads it to tell whether BPLAY, FF or REW reverses direction.
        /// GetSkipBlackImageNextFrameDate uses it to pick the earliest or latest date.
        /// </summary>
        private int _playDirection;         // 再生方向
        private const int ONE_STROKES = 1;
        /// <summary>
        /// Milliseconds SendPlayCgi sleeps between zero-timeout attempts to take the shared-memory
        /// mutex.
        /// </summary>
        private const int SLEEP_INTERVAL = 50; // Mutex取得待ち時間
        /// <summary>
        /// Wait-flag values SendPlayCgi writes to shared memory for this equipment around each
        /// screen's setup: WAIT before the control is opened, NO_PROC once its camera information
        /// has been read.
        /// </summary>
        private const int EQUIPMENT_ID_NO_PROC = 0;
        private const int EQUIPMENT_ID_WAIT_PROC = 1;
        /// <summary>
        /// Copied from the CGI result at the end of SendPlayCgi and reset to -1 at its start.
        /// StatusDecide and GetPlayMode interpret it with the REC_MODE_* values.
        /// </summary>
        private int _playMode = -1;           // 再生モード（-1：エラー 0:停止 1:再生,3:FF中 2:逆再生,4:REW中 5:ポーズ）
        /// <summary>
        /// Last command StatusDecide handled. Its pause branch compares against this, so the
        /// realignment runs only on the first of a run of NEXTFRAME or PREVFRAME commands.
        /// </summary>
        private string _oldCmd = "";        // 前回のコマンド
        /// <summary>
        /// Reset to false at the start of every SendPlayCgi. It becomes true only when the last
        /// Play or PlayControl call of that run succeeded. DecideOperation reads it straight after
        /// the call.
        /// </summary>
        private bool _cgiRet = false;      // CGIコール関数実行結果出力
        /// <summary>
        /// The screens every helper acts on. Most public commands clear and refill it, so it
        /// reflects the latest caller's controls. StopPlay does not refresh it, and ForcedPlayStop
        /// and StatusDecide's stop case empty it.
        /// </summary>
        private List<VIVideo> _activeX = new List<VIVideo>();       // VI映像ActiveX格納リスト

        /// <summary>
        /// A Windows Forms timer, so Tick runs on the thread that pumps messages. StatusDecide
        /// enables it, and _playTimer_Tick pauses and re-arms it around each display.
        /// </summary>
        private Timer _playTimer = new Timer();     // タイマコンポーネント
        #endregion

        /// <summary>
        /// 映像計測用
        /// </summary>
        int tick;
        /// <summary>
        /// Environment.TickCount readings used only to log the milliseconds between the end of one
        /// tick and the start of the next. tick is 0 until the first tick finishes, so the first
        /// logged interval is the raw TickCount.
        /// </summary>
        int tick2;

        /// <summary>
        /// Command name checked through PermissionController before getEquipmentModelInfo reads
        /// equipment data.
        /// </summary>
        const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";

        /// <summary>
        /// Path of Equipments.xml in the application's XML folder, built once when the type is
        /// initialized.
        /// </summary>
        private static string _fileName = string.Concat(ConstantManager.GetApplicationXmlPath(), "\\Equipments.xml");


        #region コンストラクタ
        public PlayComponent(IEquipment equipment)
        {
            // All step and stroke settings are read once here. int.Parse throws if a setting is
            // not a valid integer, so a bad configuration fails at construction rather than during
            // playback.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.PlayComponent()");

            #region 引数チェック
            if (equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }
            // The cast throws InvalidCastException for any IEquipment that is not a VIComponent.
            _equipment = (VIComponent)equipment;
            #endregion

            // タイマのイベント作成
            _playTimer.Tick += new EventHandler(_playTimer_Tick);

            // ステップ数を格納
            for (int i = int.Parse(_equipment.EquipmentType.GetInfo("StepCount")), j = 1; j < i + 1; j++)
            {
                // StepCount gives how many entries follow. With StepCount = 3, the loop reads
                // StepCount1, StepCount2 and StepCount3 in that order, so index 0 holds
                // StepCount1. StepCount = 0 leaves the collection empty.
                _stepCountCollection.Add(int.Parse(_equipment.EquipmentType.GetInfo("StepCount" + j.ToString())));
            }

            // １コマ及び、４画面＝４コマを格納
            _oneStrokes = int.Parse(_equipment.EquipmentType.GetInfo("OneStrokes"));
            // These totals are divided by the number of held screens in SetInterval. For example,
            // FourStrokes 400 with four screens gives a 100 ms period.
            _fourStrokes = int.Parse(_equipment.EquipmentType.GetInfo("FourStrokes"));
            _sixStrokes = int.Parse(_equipment.EquipmentType.GetInfo("SixStrokes"));
            _nineStrokes = int.Parse(_equipment.EquipmentType.GetInfo("NineStrokes"));
            _sixteenStrokes = int.Parse(_equipment.EquipmentType.GetInfo("SixteenStrokes"));
        }
        #endregion

        #region 設置モデル情報取得
        /// <summary>
        /// Returns the equipment model only when the EquipmentInfo command comes back non-null with
        /// Normal status and GetEquipmentInfo returns 0. Every other outcome returns null.
        /// </summary>
        private EquipmentModel getEquipmentModelInfo(int equipmentID)
        {
            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Normal)
            {
                EquipmentModel equipmentModel = null;
                // 機器情報の取得
                if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentID, ref equipmentModel) == 0)
                {
                    return equipmentModel;
                }
            }
            return null;
        }
        #endregion

        #region ステップアップ
        /// <summary>
        /// ステップアップ
        /// </summary>
        /// <returns>成功／失敗</returns>
        public bool StepUp()
        {
            // Speed steps only apply to single-screen playback. The index moves one entry toward
            // the start, for example from 2 to 1, and the timer takes the new period at once. At
            // index 0, or with any other screen count, nothing changes and false is returned.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.StepUp()");

            // 再生コマンド実行
            if (_screenNumber == 1)
            {
                if (_stepIndex > 0 && _stepIndex < _stepCountCollection.Count)
                {
                    _stepIndex--;
                    int stepcount = _stepCountCollection[_stepIndex];

                    _playTimer.Interval = SetInterval(stepcount);
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region ステップダウン
        /// <summary>
        /// ステップダウン
        /// </summary>
        /// <returns>成功／失敗</returns>
        public bool StepDown()
        {
            // Mirror of StepUp. The index moves one entry toward the end and stops at Count - 1,
            // so with three entries it goes 0, 1, 2 and the next call returns false.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.StepDown()");

            // 再生コマンド実行
            if (_screenNumber == 1)
            {
                if (_stepIndex >= 0 && _stepIndex < _stepCountCollection.Count - 1)
                {
                    _stepIndex++;
                    int stepcount = _stepCountCollection[_stepIndex];
                    _playTimer.Interval = SetInterval(stepcount);
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 再生開始(通常用)
        /// <summary>
        /// 再生開始(VI開始時)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成功／失敗</returns>
        public bool StartPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // Plain start without shared memory. The given controls replace _activeX,
            // _screenNumber is recorded for the interval and decode-memory calculations, and a
            // PLAY request goes through the full initialization, which logs on with RecorderLogOn
            // directly.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.StartPlay()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion

            // The cast throws InvalidCastException if an element is not a VIVideo. Elements added
            // before the failing one stay in _activeX.
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            _screenNumber = screenNumber;
            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_PLAY);

            return InitializeDecideOperation(playCmdInfo);
        }
        #endregion

        #region 再生開始(指数/重畳再生用)
        /// <summary>
        /// 再生開始(VI開始時/指数/重畳再生用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成功／失敗</returns>
        public bool StartPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, int sdStream, int sdDstType, bool st2 = false)
        {
            // Shared-memory start. The decode mode is computed from the first control's monitor,
            // layout and type, so activeX must hold at least one control or the _activeX[0] access
            // throws ArgumentOutOfRangeException.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.StartPlay()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion

            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            _screenNumber = screenNumber;
            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_PLAY);

            // 機器のモデルから、デコードモードを取得してセットする
            playCmdInfo.DecodeType = FrameRateCalculation.GetDecModeForVI(screenNumber, _activeX[0].Monitor, _activeX[0].LayoutType, _activeX[0].QuoridorType);
            return InitializeDecideOperation(playCmdInfo, shareMemName, areaNo, memMutex);
        }
        #endregion

        #region 復旧再生開始(通常用)
        /// <summary>
        /// 再生開始(VI復旧再生時)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成功／失敗</returns>
        public bool StartRecoveryPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, bool st2 = false)
        {
            // Sends RECOVERY, which SendPlayCgi handles as a fresh Play from the frame time
            // GetFrameDate finds and which records forward direction on success. Otherwise it
            // matches the shared-memory StartPlay.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.StartPlay()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion

            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            _screenNumber = screenNumber;
            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_RECOVERY);
            // 機器のモデルから、デコードモードを取得してセットする
            playCmdInfo.DecodeType = FrameRateCalculation.GetDecModeForVI(screenNumber, _activeX[0].Monitor, _activeX[0].LayoutType, _activeX[0].QuoridorType);

            return InitializeDecideOperation(playCmdInfo, shareMemName, areaNo, memMutex);

        }
        #endregion

        #region 再生停止(画像取得用)
        /// <summary>
        /// 再生停止
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <returns>成功／失敗</returns>
        public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, System.Threading.Mutex memMutex, int screenNumber)
        {
            // _activeX is not refilled here. The STOP is sent to the screens held from the
            // previous command, while the logoff loop in DecideOperation walks the array passed
            // in. DecideOperation only stops the timer when HealthCheckResult is not Enable, so it
            // is stopped here for both cases. This overload never returns true, because
            // DecideOperation excludes STOP from success.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.StopPlay()");

            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion

            // 再生コマンド処理クラス
            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_STOP);

            // 再生タイマストップ
            PlayTimerStop();
            AxClear(playCmdInfo);
            return DecideOperation(activeX, playCmdInfo, networkErrorStatus, shareMemName, procNo, memMutex);
        }
        #endregion

        #region 再生停止(再生一覧用)
        /// <summary>
        /// 再生停止
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="networkErrorStatus">切断要因</param>
        /// <param name="screenNo">画面エリア</param>
        /// <returns>成功／失敗</returns>
        public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, int screenNumber)
        {
            // As in the other StopPlay, _activeX is not refreshed, so SendPlayCgi stops whatever
            // screens the previous command left in the list. The DecideOperation it calls returns
            // false on every path.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.StopPlay()");

            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion

            // 再生コマンド処理クラス
            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_STOP);

            // 再生タイマストップ
            PlayTimerStop();

            AxClear(playCmdInfo);

            return DecideOperation(playCmdInfo, networkErrorStatus);
        }
        #endregion

        #region 日時指定
        /// <summary>
        /// 日時指定
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="asDateTime">ローカル時刻情報格納クラス</param>
        /// <returns>成功／失敗</returns>
        public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, int sdStream, int sdDstType, bool st2 = false)
        {
            // PlayInfo(GOTODATE, asDateTime) already holds the target both as a local
            // yyMMddHHmmss00 stamp and as GMT text. InitializeDecideOperation copies the GMT text
            // into AsFrameDate, so Play starts from the requested time rather than from the
            // screens' current frames.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.GoToDate()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            _screenNumber = screenNumber;

            // Built before the decode mode is set. The DecodeType assignment below changes only
            // that one field.
            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_GOTODATE, asDateTime);

            // 機器のモデルから、デコードモードを取得して、
            // playCmdInfo.DecodeType にフレームレート算出用の係数を設定
            playCmdInfo.DecodeType = FrameRateCalculation.GetDecModeForVI(screenNumber, _activeX[0].Monitor, _activeX[0].LayoutType, _activeX[0].QuoridorType);

            return InitializeDecideOperation(playCmdInfo, shareMemName, areaNo, memMutex);
        }

        /// <summary>
        /// 日時指定
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="asDateTime">ローカル時刻情報格納クラス</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成功／失敗</returns>
        public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            // Same flow as the shared-memory GoToDate, but the recorder must report 32 or 16
            // cameras and logon bypasses shared memory. No decode mode is stored.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.GoToDate()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            _screenNumber = screenNumber;

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_GOTODATE, asDateTime);

            return InitializeDecideOperation(playCmdInfo);
        }
        #endregion

        #region 逆再生
        /// <summary>
        /// 逆再生(画像取得用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <returns>成功／失敗</returns>
        public bool BackPlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, int screenNumber)
        {
            // Unlike the start commands, this does not update _screenNumber; screenNumber only
            // feeds the decode mode. DecideOperation skips validation, decode memory and property
            // setup.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.BackPlay()");

            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_BPLAY);
            playCmdInfo.DecodeType = FrameRateCalculation.GetDecModeForVI(screenNumber, _activeX[0].Monitor, _activeX[0].LayoutType, _activeX[0].QuoridorType);

            return DecideOperation(activeX, playCmdInfo, shareMemName, areaNo, memMutex);
        }

        /// <summary>
        /// 逆再生(再生一覧用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成功／失敗</returns>
        public bool BackPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // DecideOperation(PlayInfo) never returns true, so this overload always returns false.
            // Success shows only through _cgiRet and error events.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.BackPlay()");

            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_BPLAY);

            return DecideOperation(playCmdInfo);
        }
        #endregion

        #region ポーズ
        /// <summary>
        /// ポーズ(画像取得用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="uId">機器UID</param>
        /// <returns>成功／失敗</returns>
        public bool Pause(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
        {
            // SendPlayCgi sends PAUSE to every held screen and leaves the play direction unchanged
            // for this command.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.Pause()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_PAUSE);

            return DecideOperation(activeX, playCmdInfo,  shareMemName, areaNo, memMutex);
        }

        /// <summary>
        /// ポーズ(再生一覧用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成功／失敗</returns>
        public bool Pause(IVideoActiveX[] activeX, int screenNumber)
        {
            // Non-shared-memory pause. It always returns false for the same reason as the other
            // list-view overloads.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.Pause()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }
            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_PAUSE);

            return DecideOperation(playCmdInfo);
        }
        #endregion

        #region 高速再生
        /// <summary>
        /// 高速再生(画像取得用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <returns>成功／失敗</returns>
        public bool FastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, int sdStream, int sdDstType)
        {
            // Sends FF. In SendPlayCgi this restarts at speed TWO when the previous direction was
            // backward. Otherwise it raises each screen's speed by one, stopping at FIVE.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.FastPlay()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_FF);

            // 機器のモデルから、デコードモードを取得してセットする
            playCmdInfo.DecodeType = FrameRateCalculation.GetDecModeForVI(screenNumber, _activeX[0].Monitor, _activeX[0].LayoutType, _activeX[0].QuoridorType);


            return DecideOperation(activeX, playCmdInfo, shareMemName, areaNo, memMutex);
        }

        /// <summary>
        /// 高速再生(再生一覧用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成功／失敗</returns>
        public bool FastPlay(IVideoActiveX[] activeX, int screenNumber, int sdStream, int sdDstType)
        {
            // This overload sends DIRECT_FF with the default DirectStep of 1, so each screen gets
            // PlayControl(FF, 1) rather than the stepped speed increase FF uses.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.FastPlay()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_DIRECT_FF);

            return DecideOperation(playCmdInfo);
        }
        #endregion

        #region 逆高速再生
        /// <summary>
        /// 逆高速再生(画像取得用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <returns>成功／失敗</returns>
        public bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
        {
            // Sends REW, the backward counterpart of FF. It starts at speed TWO after forward play
            // and otherwise steps the speed up to FIVE.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.BackFastPlay()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_REW);
            playCmdInfo.DecodeType = FrameRateCalculation.GetDecModeForVI(screenNumber, _activeX[0].Monitor, _activeX[0].LayoutType, _activeX[0].QuoridorType);

            return DecideOperation(activeX, playCmdInfo, shareMemName, areaNo, memMutex);
        }

        /// <summary>
        /// 逆高速再生(再生一覧用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成功／失敗</returns>
        public bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // Sends DIRECT_REW with DirectStep 1, giving PlayControl(BACKPLAY, 1) on each held
            // screen.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.BackFastPlay()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_DIRECT_REW);

            return DecideOperation(playCmdInfo);
        }
        #endregion

        #region 微速再生
        /// <summary>
        /// 微速再生(画像取得用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <returns>成功／失敗</returns>
        public bool FramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, int screenNumber)
        {
            // Sends NEXTFRAME. SendPlayCgi steps each screen one frame forward, then steps and
            // pauses the screens whose frame time matches the earliest seen.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.FramePlay()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_NEXTFRAME);

            return DecideOperation(activeX, playCmdInfo, shareMemName, areaNo, memMutex);
        }

        /// <summary>
        /// 微速再生(再生一覧用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成功／失敗</returns>
        public bool FramePlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // Non-shared-memory frame step forward. It returns false on every path.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.FramePlay()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_NEXTFRAME);

            return DecideOperation(playCmdInfo);
        }
        #endregion

        #region 逆微速再生
        /// <summary>
        /// 逆微速再生(画像取得用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <returns>成功／失敗</returns>
        public bool BackFramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, int screenNumber)
        {
            // Sends PREVFRAME. It works like FramePlay but toward the start, aligning on the
            // latest frame time seen across the screens.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.BackFramePlay()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_PREVFRAME);

            return DecideOperation(activeX, playCmdInfo, shareMemName, areaNo, memMutex);
        }

        /// <summary>
        /// 逆微速再生(再生一覧用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成功／失敗</returns>
        public bool BackFramePlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // Non-shared-memory frame step backward. It returns false on every path.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.BackFramePlay()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_PREVFRAME);

            return DecideOperation(playCmdInfo);
        }
        #endregion

        #region 次スキップ
        /// <summary>
        /// 次スキップ(画像取得用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <returns>成功／失敗</returns>
        public bool Skip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
        {
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.Skip()");
            return false;
        }

        /// <summary>
        /// 次スキップ(再生一覧用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成功／失敗</returns>
        public bool Skip(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.Skip()");
            return false;
        }
        #endregion

        #region 逆スキップ
        /// <summary>
        /// 逆スキップ(画像取得用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <returns>成功／失敗</returns>
        public bool BackSkip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
        {
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.BackSkip()");
            return false;
        }

        /// <summary>
        /// 逆スキップ(再生一覧用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成功／失敗</returns>
        public bool BackSkip(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.BackSkip()");
            return false;
        }
        #endregion

        #region 時間ジャンプ
        /// <summary>
        /// 時間ジャンプ(画像取得用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="interval">飛ばす時間</param>
        /// <returns>成功／失敗</returns>
        public bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, int screenNumber, int sdStream, int sdDstType, bool st2 = false)
        {
            // In DecideOperation, GetFrameDate adds the interval to the frame time of each screen
            // that has no pending next frame. AxClear then clears the images, and SendPlayCgi
            // restarts play from the shifted time.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.Jump()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            // The interval travels inside PlayInfo. GetFrameDate reads it through the Interval
            // property.
            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_JUMP, interval);
            // 機器のモデルから、デコードモードを取得してセットする
            playCmdInfo.DecodeType = FrameRateCalculation.GetDecModeForVI(screenNumber, _activeX[0].Monitor, _activeX[0].LayoutType, _activeX[0].QuoridorType);

            return DecideOperation(activeX, playCmdInfo, shareMemName, areaNo, memMutex);
        }

        /// <summary>
        /// 時間ジャンプ(再生一覧用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="interval">飛ばす時間</param>
        /// <returns>成功／失敗</returns>
        public bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            // On success, if the first screen's ShowMode is backward, DecideOperation resends the
            // request as BPLAY so playback continues in reverse after the jump.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.Jump()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_JUMP, interval);

            return DecideOperation(playCmdInfo);
        }
        #endregion

        #region 逆時間ジャンプ
        /// <summary>
        /// 逆時間ジャンプ
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="interval">飛ばす時間</param>
        /// <returns>成功／失敗</returns>
        public bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, int screenNumber, int sdStream, int sdDstType, bool st2 = false)
        {
            // Like Jump, but GetFrameDate subtracts the interval, moving every eligible screen
            // back by the same amount before the restart.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.BackJump()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            // BJUMP also clears images in AxClear and is treated like JUMP in SendPlayCgi and
            // StatusDecide.
            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_BJUMP, interval);
            // 機器のモデルから、デコードモードを取得してセットする
            playCmdInfo.DecodeType = FrameRateCalculation.GetDecModeForVI(screenNumber, _activeX[0].Monitor, _activeX[0].LayoutType, _activeX[0].QuoridorType);

            return DecideOperation(activeX, playCmdInfo, shareMemName, areaNo, memMutex);
        }

        /// <summary>
        /// 逆時間ジャンプ
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="interval">飛ばす時間</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成功／失敗</returns>
        public bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            // Non-shared-memory backward jump. It shares the BPLAY resend rule in DecideOperation.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.BackJump()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_BJUMP, interval);

            return DecideOperation(playCmdInfo);
        }
        #endregion

        #region 最終画面送り
        /// <summary>
        /// 最終画面送り(画像取得用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <returns>成功／失敗</returns>
        public bool GoToLast(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName,int areaNo, System.Threading.Mutex memMutex)
        {
            // GOTOLAST starts with FrameDate = DEFAULT_TIMEF and no GotoDateFrameDate.
            // InitializeDecideOperation therefore sets AsFrameDate to null, and SendPlayCgi calls
            // Play with an empty start time.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.GoToLast()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            _screenNumber = screenNumber;

            // _screenNumber is updated above because this goes through the full initialization,
            // which sizes decode memory from it.
            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_GOTOLAST);
            // 機器のモデルから、デコードモードを取得してセットする
            playCmdInfo.DecodeType = FrameRateCalculation.GetDecModeForVI(screenNumber, _activeX[0].Monitor, _activeX[0].LayoutType, _activeX[0].QuoridorType);

            return InitializeDecideOperation(playCmdInfo, shareMemName, areaNo, memMutex);
        }

        /// <summary>
        /// 最終画面送り(再生一覧用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成功／失敗</returns>
        public bool GoToLast(IVideoActiveX[] activeX, int screenNumber)
        {
            // Non-shared-memory GOTOLAST. The same empty start time reaches Play, and the recorder
            // must report 32 or 16 cameras.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.GoToLast()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            _screenNumber = screenNumber;

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_GOTOLAST);

            return InitializeDecideOperation(playCmdInfo);
        }
        #endregion

        #region 指定コマ数送り
        /// <summary>
        /// 指定コマ数送り(画像取得用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="directStep">指定コマ数</param>
        /// <returns>成功／失敗</returns>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, int sdStream, int sdDstType)
        {
            // directStep passes through the DirectStep setter, which clamps it to 1..7.
            // SendPlayCgi caps it again at the FIVE speed value, so a request of 6 is stored as 6
            // but sent as FIVE.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.DirectFastPlay()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_DIRECT_FF);
            // The clamp happens here, before the decode mode is set or anything is sent.
            playCmdInfo.DirectStep = directStep;

            // 機器のモデルから、デコードモードを取得してセットする
            playCmdInfo.DecodeType = FrameRateCalculation.GetDecModeForVI(screenNumber, _activeX[0].Monitor, _activeX[0].LayoutType, _activeX[0].QuoridorType);

            return DecideOperation(activeX, playCmdInfo, shareMemName, areaNo, memMutex);
        }

        /// <summary>
        /// 指定コマ数送り(再生一覧用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="directStep">指定コマ数</param>
        /// <returns>成功／失敗</returns>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, int sdStream, int sdDstType)
        {
            // Non-shared-memory direct forward skip. It uses the same clamping and always returns
            // false.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.DirectFastPlay()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_DIRECT_FF);
            playCmdInfo.DirectStep = directStep;

            return DecideOperation(playCmdInfo);
        }
        #endregion

        #region 逆方向指定コマ数送り
        /// <summary>
        /// 逆方向指定コマ数送り(画像取得用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="directStep">指定コマ数</param>
        /// <returns>成功／失敗</returns>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
        {
            // Backward direct skip. After the same clamping, SendPlayCgi sends BACKPLAY at the
            // clamped step and records backward direction on success.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.DirectBackFastPlay()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_DIRECT_REW);
            playCmdInfo.DirectStep = directStep;

            // 機器のモデルから、デコードモードを取得してセットする
            playCmdInfo.DecodeType = FrameRateCalculation.GetDecModeForVI(screenNumber, _activeX[0].Monitor, _activeX[0].LayoutType, _activeX[0].QuoridorType);

            return DecideOperation(activeX, playCmdInfo, shareMemName, areaNo, memMutex);
        }

        /// <summary>
        /// 逆方向指定コマ数送り(再生一覧用)
        /// </summary>
        /// <param name="activeX">VI活性化格納リスト</param>
        /// <param name="directStep">指定コマ数</param>
        /// <returns>成功／失敗</returns>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber)
        {
            // Non-shared-memory backward direct skip. It always returns false.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.DirectBackFastPlay()");
            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add(((VIVideo)activeX[i]));
            }

            PlayInfo playCmdInfo = new PlayInfo(PLAY_CMD_DIRECT_REW);
            playCmdInfo.DirectStep = directStep;

            return DecideOperation(playCmdInfo);
        }
        #endregion

        #region "指数/重畳再生用"
        /// <summary>
        /// 機器UIDを取得するlogOn
        /// </summary>
        /// <param name="shareMemName"></param>
        /// <param name="areaNo"></param>
        /// <param name="memMutex"></param>
        /// <returns></returns>
        private LogOnResult RecorderLogOnWithInfoShare(SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
        {
            // Shares one recorder logon between areas. Under the mutex, an existing UID for this
            // equipment in shared memory is reused, giving DoubleDisplayLogOn without a new logon.
            // Otherwise RecorderLogOn runs. In both cases this area's slot is then written.
            int uid = 0;
            LogOnResult ret = LogOnResult.Abort;
            bool locked = false;
            try
            {
                // Waits with timeout -1, which blocks until the mutex is obtained. locked records
                // ownership so the catch block releases only a mutex this call holds.
                locked = WaitMutex(memMutex, -1);

                // UID確認
                uid = (int)SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);

                // A search result of zero or less means no area holds a UID for this equipment
                // yet.
                if (uid <= 0)
                {
                    // UID is set to 0 first, then RecorderLogOn runs. Whatever _equipment.UID
                    // holds afterwards is what gets written to this area's slot below.
                    _equipment.UID = 0;
                    ret = _equipment.RecorderLogOn(LogOnCondition.Auto_Network_Error_Recovery);

                }
                else
                {
                    _equipment.UID = uid;
                    ret = LogOnResult.DoubleDisplayLogOn;

                }
                
                // This runs whatever the logon result, so a failed logon also writes this area's
                // slot with the current UID value.
                SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, _equipment.UID);

                // locked is cleared before the release so that, if ReleaseMutex throws, the catch
                // block does not try to release a second time.
                locked = false;
                ReleaseMutex(memMutex);
            }
            catch (Exception ex)
            {
                // The exception goes to ExceptionManager. If that call returns, ret is returned as
                // it stood: Abort if no logon result had been obtained.
                if (locked)
                {
                    ReleaseMutex(memMutex);
                }
                APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.RecorderLogOnWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }

            return ret;
        }

        /// <summary>
        /// 機器UIDのlogOff
        /// </summary>
        /// <param name="networkErrorStatus"></param>
        /// <param name="shareMemName"></param>
        /// <param name="areaNo"></param>
        /// <param name="memMutex"></param>
        private void RecorderLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
        {
            // Releases this area's hold on the shared logon. uid stays 0 and is the value written
            // to clear the slot.
            int uid = 0;
            try
            {
                switch (networkErrorStatus)
                {
                    // The default branch covers every cause not listed below. C# allows default
                    // anywhere in a switch, so its position first does not change matching.
                    default:
                        {
                            WaitMutex(memMutex, -1);

                            // UIDクリア
                            SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, uid);
                            // The search runs after this area's slot is cleared, so it only sees
                            // UIDs that other areas still hold.
                            int uidSearchCnt = (int)SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);

                            ReleaseMutex(memMutex);

                            // With no remaining holder the recorder is logged off fully. Otherwise
                            // the logoff keeps the UID the other areas are using.
                            if (uidSearchCnt <= 0)
                            {
                                _equipment.RecorderLogOff(networkErrorStatus);
                            }
                            else
                            {
                                _equipment.RecorderLogOffNotReleaseUId(networkErrorStatus);
                            }
                        }
                        break;
                    // For these causes no logoff is sent to the recorder.
                    case NetworkErrorStatus.ProcSwitching:          // 映像取得設定変更
                    case NetworkErrorStatus.StatusGetCgi:           // レコーダ状態取得異常(CGI応答異常)
                    case NetworkErrorStatus.AUTO_RECOVER_STOP_GUI:
                    case NetworkErrorStatus.AUTO_RECOVER_STOP:
                        {
                            WaitMutex(memMutex, -1);

                            // The slot is cleared only when more than one area refers to this
                            // equipment, so the last holder keeps its UID in shared memory.
                            if (SharedMemoryComponent.EquipmentIDSearchCount(shareMemName, _equipment.EquipmentId) > 1)
                            {
                                // UIDクリア
                                SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, uid);
                                
                            }

                            ReleaseMutex(memMutex);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.RecorderLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// Mutex取得
        /// </summary>
        /// <param name="mutex"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        private static bool WaitMutex(System.Threading.Mutex mutex, int timeout)
        {
            // Returns true only when the caller now owns the mutex. Timeout 0 tries once without
            // blocking, as SendPlayCgi's retry loops use it, and -1 waits indefinitely. A null
            // mutex returns false.
            try
            {
                if (mutex != null)
                {
                    return mutex.WaitOne(timeout, false);
                }
            }
            catch (System.Threading.AbandonedMutexException ex)
            {
                // AbandonedMutexException means the previous owner ended without releasing. The
                // wait still grants ownership, so true is returned and the caller must release.
                APLog.Print("Program.WaitMutex", APLog.LogLevel.Notice, ex.ToString());
                // An abandoned mutex is still acquired by this thread.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Mutex解放
        /// </summary>
        /// <param name="mutex"></param>
        private static void ReleaseMutex(System.Threading.Mutex mutex)
        {
            // A null mutex is ignored. Only AbandonedMutexException is caught, so any other
            // exception from ReleaseMutex reaches the caller.
            try
            {
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                }
            }
            catch (System.Threading.AbandonedMutexException ex)
            {
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.Notice, ex.ToString());
            }
        }

        /// <summary>
        /// 再生系コマンド動作を振り分ける(通常時)
        /// </summary>
        /// <param name="playInfo">コマンド処理クラス</param>
        private bool InitializeDecideOperation(PlayInfo playInfo, SharedMemoryName shareMemName,int areaNo, System.Threading.Mutex memMutex)
        {
            // Full start path used by the shared-memory StartPlay, StartRecoveryPlay, GoToDate and
            // GoToLast. Validation throws before any state changes. The recorder must report 128
            // or 64 cameras, and each screen must belong to this equipment with a channel from 1
            // to that count, so channel 65 is rejected on a 64-camera recorder.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.InitializeDecideOperation()");
            //開始前にActiveXの状態が映像なしならBreakしておく
            //映像なしの画面にはDisplaySelectで入ることは出来ないので、
            //データが足りない時にはこの状態になることはない
            if (_equipment.MaxCameraCount != 128 && _equipment.MaxCameraCount != 64)
            {
                throw new ArgumentException("レコーダーチャンネル数" + _equipment.MaxCameraCount + "は不正な値です。");
            }

            //ActiveXの個数分繰り返す
            for (int i = 0; i < _activeX.Count; i++)
            {
                if (_equipment.EquipmentId != _activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
                //チャンネル数チェック
                int chNo = _activeX[i].ChannelNo;
                // The upper bound follows the recorder's count, so the same screen set can pass on
                // a 128-camera unit and fail on a 64-camera one.
                if (_equipment.MaxCameraCount == 128)
                {
                    if (chNo <= 0 || chNo > 128)
                    {
                        throw new ArgumentException("ActiveX[" + i + "]のチャンネル番号が" + _activeX[i].ChannelNo + "で不正な値です。");
                    }
                }
                else
                {
                    if (chNo <= 0 || chNo > 64)
                    {
                        throw new ArgumentException("ActiveX[" + i + "]のチャンネル番号が" + _activeX[i].ChannelNo + "で不正な値です。");
                    }
                }
            }


            // All playback work happens only when HealthCheckResult is not Enable. Otherwise the
            // method goes straight to stopping any playing screens and returns false.
            if (_equipment.HealthCheckResult != HealthCheckStatus.Enable)
            {
                // Read while the screens still hold their current frames. Besides the return
                // value, this fills StartGetFrameNo, StartGetFrameDate and AsFrameDate in
                // playInfo.
                string frameDate = GetFrameDate(playInfo);

                // A screen already playing is reused: the timer stops, and images are cleared for
                // jump-type commands. A screen not yet playing first gets decode memory sized for
                // _screenNumber.
                if (_activeX[0].Status == VideoActiveXStatus.Playing)
                {
                    PlayTimerStop();

                    AxClear(playInfo);
                }
                else
                {
                    //デコードメモリ領域作成
                    SetDecodeMemory();
                }

                // GOTODATE and GOTOLAST keep the FrameDate their constructor set and take
                // AsFrameDate from GotoDateFrameDate, overwriting what GetFrameDate just stored.
                // This assignment must therefore stay after the GetFrameDate call.
                if (playInfo.Cmd != PLAY_CMD_GOTODATE &&
                    playInfo.Cmd != PLAY_CMD_GOTOLAST)
                {
                    playInfo.FrameDate = frameDate;
                }
                else
                {
                    playInfo.AsFrameDate = playInfo.GotoDateFrameDate;
                }

                // ログオン(自動復旧以外)
                LogOnResult ret = RecorderLogOnWithInfoShare(shareMemName, areaNo, memMutex);


                // A fresh logon and reuse of another area's UID both count as success. The method
                // then returns true once SendPlayCgi has run, whatever _cgiRet holds. Only the
                // property setup differs between the two branches.
                if (ret == LogOnResult.Succeeded ||
                    ret == LogOnResult.DoubleDisplayLogOn)
                {
                    _equipment.StartStatus(ret, shareMemName, areaNo, memMutex);
                    //ログオン復旧している場合
                    if (_activeX[0].Status != VideoActiveXStatus.Playing)
                    {
                        //プロパティセット
                        PlayPropertySet();

                        // 画像取得とアクティブ解除から再生
                        SendPlayCgi(playInfo, shareMemName, memMutex);
                        return true;
                    }
                    //指数などタイル再生から再生する場合
                    // 再生
                    SendPlayCgi(playInfo, shareMemName, memMutex);
                    return true;
                }
                else
                {
                    // ネットワークエラーレイヤへ通知(VIS->機器のログオンに失敗しました)
                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.StatusGetCgi, ret);

                    // On logon failure the network error is raised first, and StartStatus still
                    // receives the failed result.
                    _equipment.StartStatus(ret, shareMemName, areaNo, memMutex);
                }
            }

            // 映像を開始していない場合はActiveXの映像を解除する
            if (_activeX[0].Status == VideoActiveXStatus.Playing)
            {
                // Reached when HealthCheckResult is Enable or logon failed. If the first screen is
                // marked Playing, every held screen is cleared and closed and the timer stops.
                ActiveXStop();
            }
            return false;
        }

        /// <summary>
        /// 再生系コマンド動作を振り分ける(異常時)
        /// </summary>
        /// <param name="playInfo">コマンド処理クラス</param>
        private bool InitializeDecideOperation(PlayInfo playInfo)
        {
            // Same sequence as the shared-memory overload, with three differences. The recorder
            // must report 32 or CAMERA_CH (16) cameras, with channels checked against that count.
            // Logon goes straight to RecorderLogOn. SendPlayCgi gets no mutex, so it writes no
            // shared-memory wait flags.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.InitializeDecideOperation()");
            //開始前にActiveXの状態が映像なしならBreakしておく
            //映像なしの画面にはDisplaySelectで入ることは出来ないので、
            //データが足りない時にはこの状態になることはない
            if (_equipment.MaxCameraCount != 32 && _equipment.MaxCameraCount != CAMERA_CH)
            {
                throw new ArgumentException("レコーダーチャンネル数" + _equipment.MaxCameraCount + "は不正な値です。");
            }

            //ActiveXの個数分繰り返す
            for (int i = 0; i < _activeX.Count; i++)
            {
                if (_equipment.EquipmentId != _activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
                //チャンネル数チェック
                int chNo = _activeX[i].ChannelNo;
                if (_equipment.MaxCameraCount == 32)
                {
                    if (chNo <= 0 || chNo > 32)
                    {
                        throw new ArgumentException("ActiveX[" + i + "]のチャンネル番号が" + _activeX[i].ChannelNo + "で不正な値です。");
                    }
                }
                else
                {
                    if (chNo <= 0 || chNo > CAMERA_CH)
                    {
                        throw new ArgumentException("ActiveX[" + i + "]のチャンネル番号が" + _activeX[i].ChannelNo + "で不正な値です。");
                    }
                }
            }

            if (_equipment.HealthCheckResult != HealthCheckStatus.Enable)
            {
                // Computed before AxClear and overwritten by GotoDateFrameDate afterwards for
                // GOTODATE and GOTOLAST, just as in the shared-memory overload.
                string frameDate = GetFrameDate(playInfo);  // 機器時計

                if (_activeX[0].Status == VideoActiveXStatus.Playing)
                {
                    PlayTimerStop();

                    AxClear(playInfo);
                }
                else
                {
                    //デコードメモリ領域作成
                    SetDecodeMemory();
                }

                if (playInfo.Cmd != PLAY_CMD_GOTODATE &&
                    playInfo.Cmd != PLAY_CMD_GOTOLAST)
                {
                    playInfo.FrameDate = frameDate; // 機器時計設定
                }
                else
                {
                    playInfo.AsFrameDate = playInfo.GotoDateFrameDate;
                }

                // There is no UID sharing here. Every start logs on through the recorder logon
                // with the network-error-recovery condition.
                LogOnResult ret = _equipment.RecorderLogOn(LogOnCondition.Auto_Network_Error_Recovery);

                // Success returns true right after SendPlayCgi, regardless of _cgiRet. The two
                // branches differ only in whether PlayPropertySet runs first.
                if (ret == LogOnResult.Succeeded ||
                    ret == LogOnResult.DoubleDisplayLogOn)
                {
                    _equipment.StartStatus(ret);
                    //ログオン復旧している場合
                    if (_activeX[0].Status != VideoActiveXStatus.Playing)
                    {
                        //プロパティセット
                        PlayPropertySet();

                        // 画像取得とアクティブ解除から再生
                        SendPlayCgi(playInfo, default(SharedMemoryName), null);
                        return true;
                    }
                    //指数などタイル再生から再生する場合
                    // 再生開始
                    SendPlayCgi(playInfo, default(SharedMemoryName), null);
                    return true;
                }
                else
                {
                    // ネットワークエラーレイヤへ通知(VIS->機器のログオンに失敗しました)
                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.StatusGetCgi, ret);

                    _equipment.StartStatus(ret);
                }
            }

            // 映像を開始していない場合はActiveXの映像を解除する
            if (_activeX[0].Status == VideoActiveXStatus.Playing)
            {
                ActiveXStop();
            }
            return false;
        }



        /// <summary>
        /// 再生系コマンド動作を振り分ける(通常時)
        /// </summary>
        /// <param name="activeX">対象活性化格納リスト</param>
        /// <param name="playInfo">コマンド処理クラス</param>
        private bool DecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
        {
            // Ordinary commands pass OrdinaryDisconnection. The cause only matters for STOP, where
            // it selects the logoff branch in RecorderLogOffWithInfoShare.
            return DecideOperation(activeX, playInfo, NetworkErrorStatus.OrdinaryDisconnection, shareMemName, areaNo, memMutex);
        }

        /// <summary>
        /// 再生系コマンド動作を振り分ける(異常時)
        /// </summary>
        /// <param name="playInfo">コマンド処理クラス</param>
        private bool DecideOperation(PlayInfo playInfo)
        {
            // Non-shared-memory wrapper that passes OrdinaryDisconnection as the cause.
            return DecideOperation(playInfo, NetworkErrorStatus.OrdinaryDisconnection);
        }

        /// <summary>
        /// 再生系コマンド動作を振り分ける(通常時)
        /// </summary>
        /// <param name="activeX">対象活性化格納リスト</param>
        /// <param name="playInfo">コマンド処理クラス</param>
        /// <param name="networkErrorStatus">切断要因</param>
        /// <returns>成功／失敗</returns>
        private bool DecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, System.Threading.Mutex memMutex)
        {
            // Path for screens already set up: no validation, decode memory or property setup. It
            // returns true only when HealthCheckResult is not Enable, logon succeeds, the last
            // call in SendPlayCgi succeeded and the command is not STOP. uid is reused below to
            // hold a shared-memory slot number, not a UID.
            int uid = 0;
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.DecideOperation()");

            if (_equipment.HealthCheckResult != HealthCheckStatus.Enable)
            {
                PlayTimerStop();

                // FrameDate is always replaced with the time of the screens' current frames,
                // shifted by Interval for JUMP and BJUMP. Commands on this path therefore start
                // from where the screens are.
                playInfo.FrameDate = GetFrameDate(playInfo);

                AxClear(playInfo);

                LogOnResult ret = _equipment.RecorderLogOn(LogOnCondition.Auto_Network_Error_Recovery);

                if (ret == LogOnResult.Succeeded ||
                    ret == LogOnResult.DoubleDisplayLogOn)
                {
                    // 再生
                    SendPlayCgi(playInfo, shareMemName, memMutex);

                    // STOP is excluded here, so a successful stop still falls through to the
                    // ActiveXStop check and returns false.
                    if (_cgiRet && playInfo.Cmd != PLAY_CMD_STOP)
                    {
                        return true;
                    };
                }
            }
            else
            {
                // When HealthCheckResult is Enable, only STOP does anything: each passed screen's
                // shared-memory slot is released through RecorderLogOffWithInfoShare.
                if (playInfo.Cmd == PLAY_CMD_STOP)
                {
                    for (int i = 0; i < activeX.Length; i++)
                    {
                        //アクティブ解除プログラムのときはプロセス番号が0できてしまうので、
                        //エラーエリア番号から引数に渡されたプロセスのエリア番号を作り直している
                        uid = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                        // procNo and the screen's Tag are mapped by areaNoToShareMemAreaNo to the
                        // slot number passed as areaNo. The Tag unboxing cast throws if Tag holds
                        // anything other than a boxed int.
                        RecorderLogOffWithInfoShare(networkErrorStatus,  shareMemName, uid, memMutex);
                    }
                }
            }

            // 映像を開始していない場合はActiveXの映像を解除する
            if (_activeX.Count > 0 && _activeX[0].Status == VideoActiveXStatus.Playing)
            {
                // The Count check keeps an emptied _activeX, for example after ForcedPlayStop,
                // from throwing on the [0] access.
                ActiveXStop();
            }

            return false;
        }

        /// <summary>
        /// 再生系コマンド動作を振り分ける(異常時)
        /// </summary>
        /// <param name="playInfo">コマンド処理クラス</param>
        /// <param name="networkErrorStatus">切断要因</param>
        /// <returns>成功／失敗</returns>
        private bool DecideOperation(PlayInfo playInfo, NetworkErrorStatus networkErrorStatus)
        {
            // Returns false on every path. Callers see the outcome only through _cgiRet, _playMode
            // and the error events SendPlayCgi raises.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.DecideOperation()");

            if (_equipment.HealthCheckResult != HealthCheckStatus.Enable)
            {
                PlayTimerStop();

                playInfo.FrameDate = GetFrameDate(playInfo);

                AxClear(playInfo);

                LogOnResult ret = _equipment.RecorderLogOn(LogOnCondition.Auto_Network_Error_Recovery);

                if (ret == LogOnResult.Succeeded ||
                    ret == LogOnResult.DoubleDisplayLogOn)
                {
                    // 再生
                    SendPlayCgi(playInfo, default(SharedMemoryName), null);
                    if (_cgiRet)
                    {
                        // After a successful jump, if the first screen's ShowMode is backward, the
                        // same PlayInfo is resent with Cmd changed in place to BPLAY. BPLAY resets
                        // frame tracking only if the previous direction was forward.
                        if ((playInfo.Cmd == PLAY_CMD_JUMP || playInfo.Cmd == PLAY_CMD_BJUMP) && _activeX[0].ShowMode == (int)RecorderStatus.B_PLAY_MODE)
                        {
                            // 再生にするコマンドを追加して、再送する
                            playInfo.Cmd = PLAY_CMD_BPLAY;
                            SendPlayCgi(playInfo, default(SharedMemoryName), null);
                        }
                    }
                }
            }
            else
            {
                if (playInfo.Cmd == PLAY_CMD_STOP)
                {
                    // With HealthCheckResult Enable, STOP only calls StopStatusCgi on the
                    // equipment's status object. Nothing is sent to the screens.
                    _equipment.Status.StopStatusCgi(null);         // レコーダ状態報告要求
                }
            }

            // 映像を開始していない場合はActiveXの映像を解除する
            if (_activeX.Count > 0 && _activeX[0].Status == VideoActiveXStatus.Playing)
            {
                ActiveXStop();
            }

            return false;
        }

        /// <summary>
        /// 切断要因時に渡されたプロセス番号とエリア番号から、共有メモリ上のエリア番号に変換する。
        /// </summary>
        /// <param name="procNo"></param>
        /// <param name="AreaNo"></param>
        /// <returns></returns>
        public int areaNoToShareMemAreaNo(int procNo, int areaNo)
        {
            // Adds a fixed offset per process number: 0 adds nothing, 1 adds 4, 2 adds 32 and 3
            // adds 36. For example, procNo 2 and area 3 give 35. Any other procNo returns 0.
            int shareMemNo = 0;
            switch (procNo)
            {
                case 0:
                    shareMemNo = areaNo;
                    break;
                case 1:
                    shareMemNo = areaNo + 4;
                    break;
                case 2:
                    shareMemNo = areaNo + 32;
                    break;
                case 3:
                    shareMemNo = areaNo + 36;
                    break;
            }

            return shareMemNo;
        }

        /// <summary>
        /// デコードメモリ領域作成
        /// </summary>
        private void SetDecodeMemory()
        {
            // Starts from the one-screen size and replaces it only for the listed screen counts. A
            // count with no case, such as 8 or 11, keeps the one-screen size. int.Parse throws if
            // the selected setting is not an integer.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.SetDecodeMemory()");

            int decodeSize = int.Parse(_equipment.EquipmentType.GetInfo("OneScreenSetDecodeMemory"));
            switch (_screenNumber)
            {
                case 1:
                    // デフォルトと同じなので、処理しない
                    break;
                case 2:
                    decodeSize = int.Parse(_equipment.EquipmentType.GetInfo("TwoScreenSetDecodeMemory"));
                    break;
                case 3:
                    decodeSize = int.Parse(_equipment.EquipmentType.GetInfo("ThreeScreenSetDecodeMemory"));
                    break;
                case 4:
                    decodeSize = int.Parse(_equipment.EquipmentType.GetInfo("FourScreenSetDecodeMemory"));
                    break;
                case 5:
                    decodeSize = int.Parse(_equipment.EquipmentType.GetInfo("FiveScreenSetDecodeMemory"));
                    break;
                case 6:
                    decodeSize = int.Parse(_equipment.EquipmentType.GetInfo("SixScreenSetDecodeMemory"));
                    break;
                case 7:
                    decodeSize = int.Parse(_equipment.EquipmentType.GetInfo("SevenScreenSetDecodeMemory"));
                    break;
                case 9:
                    decodeSize = int.Parse(_equipment.EquipmentType.GetInfo("NineScreenSetDecodeMemory"));
                    break;
                case 10:
                    decodeSize = int.Parse(_equipment.EquipmentType.GetInfo("TenScreenSetDecodeMemory"));
                    break;
                case 12:
                    decodeSize = int.Parse(_equipment.EquipmentType.GetInfo("TwelveScreenSetDecodeMemory"));
                    break;
                case 13:
                    decodeSize = int.Parse(_equipment.EquipmentType.GetInfo("ThirteenScreenSetDecodeMemory"));
                    break;
                case 16:
                    decodeSize = int.Parse(_equipment.EquipmentType.GetInfo("SixteenScreenSetDecodeMemory"));
                    break;
                case 25:
                    decodeSize = int.Parse(_equipment.EquipmentType.GetInfo("TwentyFiveScreenSetDecodeMemory"));
                    break;
                case 36:
                    decodeSize = int.Parse(_equipment.EquipmentType.GetInfo("ThertySixScreenSetDecodeMemory"));
                    break;
                case 49:
                    decodeSize = int.Parse(_equipment.EquipmentType.GetInfo("FortyNineScreenSetDecodeMemory"));
                    break;
                case 64:
                    decodeSize = int.Parse(_equipment.EquipmentType.GetInfo("SixtyFourScreenSetDecodeMemory"));
                    break;
            }

            // Every held screen gets the same size, with 0 as the second argument.
            for (int i = 0; i < _activeX.Count; i++)
            {
                _activeX[i].SetDecodeMemory(decodeSize, 0);
            }
        }
        #endregion

        #region "共通処理"

        /// <summary>
        /// 再生タイマスタート
        /// </summary>
        private void PlayTimerStart()
        {
            // Enables only a stopped timer. A running timer is left as it is, so its current
            // period is not restarted.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.PlayTimerStart()");

            if (_playTimer != null && _playTimer.Enabled == false)
            {
                _playTimer.Enabled = true;
            }
        }

        /// <summary>
        /// 再生タイマストップ
        /// </summary>
        private void PlayTimerStop()
        {
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.PlayTimerStop()");

            if (_playTimer != null)
            {
                _playTimer.Enabled = false;
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="playInfo">コマンド処理クラス</param>
        private void AxClear(PlayInfo playInfo)
        {
            // Only the skip, jump, GOTODATE and GOTOLAST commands clear the images. For any other
            // command this loop changes nothing.
            for (int i = 0; i < _activeX.Count; i++)
            {
                if (playInfo.Cmd == PLAY_CMD_NEXTSKIP ||
                    playInfo.Cmd == PLAY_CMD_PREVSKIP ||
                    playInfo.Cmd == PLAY_CMD_JUMP ||
                    playInfo.Cmd == PLAY_CMD_BJUMP ||
                    playInfo.Cmd == PLAY_CMD_GOTODATE ||
                    playInfo.Cmd == PLAY_CMD_GOTOLAST)
                {
                    ((UserVIAPI)_activeX[i]).ClearImage();
                }
            }
        }

        /// <summary>
        /// プロパティセットを動作振り分け部に被せて、機器再再生時にも利用出来るようにした。
        /// </summary>
        private void PlayPropertySet()
        {
            // Configures each held screen for streaming: timeout from configuration, the
            // equipment's HTTP port, zoom 1, image format, the camera CGI URL carrying host, Uid
            // and channel number, proxy settings and audio.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.PlayPropertySet()");

            for (int i = 0; i < _activeX.Count; i++)
            {
                VIVideo viVideo = _activeX[i];
                viVideo.HttpTimeout = int.Parse(_equipment.EquipmentType.GetInfo("HttpTimeout"));  // Webサーバとの通信タイムアウト時間
                // 画像ポート番号は機器設置したときに取得したポート番号を利用する
                viVideo.HttpPort = _equipment.HttpPort;
                // ImageFormat is looked up by this screen's CameraId. A value other than 1, 2 or 3
                // throws ArgumentException, leaving this and the later screens unconfigured.
                viVideo.EleZoom = 1;          // 電子ズーム倍率設定
                //画像形式設定
                switch (_equipment.ImageFormat[viVideo.CameraId])
                {
                    // MPEG4
                    case 1: viVideo.ImageFormat = 1; break;

                    // JPEG
                    case 2: viVideo.ImageFormat = 2; break;

                    // H.264
                    case 3: viVideo.ImageFormat = 3; break;
                    //例外
                    default: throw new ArgumentException("CompressType");
                }

                // httpURL
                viVideo.HttpURL = string.Format(null,
                                                    "http://{0}/cgi-bin/camera.cgi?UID={1}&POS={2}",
                                                    _equipment.ConvertedHostName,
                                                    _equipment.Uid,
                                                    _activeX[i].ChannelNo);

                // AccessType 1 is used without a proxy. With a proxy, AccessType is 2 and the
                // converted proxy name and port are copied as well.
                if (!_equipment.ProxySetting)
                {
                    viVideo.AccessType = 1;    // プロキシ使用の有無
                }
                else
                {
                    viVideo.AccessType = 2;    // プロキシ使用の有無
                    viVideo.ProxyName = _equipment.ConvertedProxyName; // プロキシサーバアドレス
                    viVideo.ProxyPort = _equipment.ProxyPort; // プロキシ使用ポート
                }

                // Audio reception is turned on only when the screen allows audio and the
                // equipment's audio setting is on. It is never turned off here.
                if (viVideo.AudioPossibleScreen && _equipment.AudioSetting)
                {
                    ((UserVIAPI)viVideo).AudioRcvEnable = 1;
                }
            }
        }

        /// <summary>
        /// Writes 0 as this equipment's UID through the overload without an area number.
        /// SendPlayCgi calls it only while holding memMutex.
        /// </summary>
        private void UIDClearInfoShare(SharedMemoryName shareMemName)
        {
            int uid = 0;
            try
            {
                SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, uid);
            }
            catch (Exception ex)
            {
                APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.UIDClearInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// Writes the equipment's wait flag (WAIT or NO_PROC) to shared memory. SendPlayCgi calls
        /// it only while holding memMutex. Failures go to ExceptionManager after logging.
        /// </summary>
        private void EquipmentIDProcWaitFlgSetInfoShare(SharedMemoryName shareMemName, int state)
        {

            try
            {
                SharedMemoryComponent.EquipmentIDProcWaitFlgSetInfoShare(shareMemName, _equipment.EquipmentId, state);
            }
            catch (Exception ex)
            {
                APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// 再生CGI送信
        /// </summary>
        /// <param name="playInfo">コマンド処理クラス</param>
        private void SendPlayCgi(PlayInfo playInfo, SharedMemoryName shareMemName, System.Threading.Mutex memMutex)
        {
            // Core of every command. For each held screen it opens the control, picks fast-play,
            // decode and buffer settings, applies search intervals from ConstantManager, then
            // issues the Play or PlayControl calls for playInfo.Cmd. _cgiRet and _playMode start
            // at false and -1 and keep those values unless the loop completes. Nothing is sent
            // when HealthCheckResult is Enable.
            APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() Cmd=" + playInfo.Cmd);

            PlayCgiRet playCgiRet = new PlayCgiRet();
            _cgiRet = false;
            _playMode = -1;

            if (_equipment.HealthCheckResult != HealthCheckStatus.Enable)
            {
                try
                {
                    string tempFrameDate = "";
                    //通常時
                    if (playInfo.FrameDate != DEFAULT_TIMEF)
                    {
                        // AsFrameDate is GMT text in yyyy/MM/dd HH:mm:ss form. "U" is inserted
                        // after the space, giving yyyy/MM/dd UHH:mm:ss, the layout SkipBlackImage
                        // also sends. With no space, IndexOf returns -1 and the U goes at the
                        // front.
                        tempFrameDate = playInfo.AsFrameDate.Substring(0, playInfo.AsFrameDate.IndexOf(" ") + 1);
                        tempFrameDate += "U";
                        tempFrameDate += playInfo.AsFrameDate.Substring(playInfo.AsFrameDate.IndexOf(" ") + 1);
                    }

                    // new DateTime(1, 1, 1) equals DateTime.MinValue, which the frame-step cases
                    // treat as not yet set. The first screen that has a frame initializes it.
                    DateTime targetDateTime = new DateTime(1, 1, 1);    // コマ送り対象時間格納

                    int ret = 0;
                    // Directions are gathered in this local copy and written to _playDirection
                    // only after the loops, so every screen in one call decides against the same
                    // previous direction.
                    int playDirection = _playDirection;
                    for (int i = 0; i < _activeX.Count; i++)
                    {
                        if (memMutex != null)
                        {
                            // The mutex is polled with a zero timeout and a 50 ms sleep between
                            // attempts, so this thread waits until it gets the lock. The lock is
                            // held only for the flag write, not during svOpen.
                            while (true)
                            {
                                // Mutex取得
                                if (WaitMutex(memMutex, 0))
                                {
                                    EquipmentIDProcWaitFlgSetInfoShare(shareMemName, EQUIPMENT_ID_WAIT_PROC);
                                    ReleaseMutex(memMutex);
                                    break;
                                }
                                else
                                {
                                    System.Threading.Thread.Sleep(SLEEP_INTERVAL);
                                }
                            }
                        }



                        // The control used for streaming is taken from UserControl, while
                        // PlayPropertySet and GetFrameDate use the list entry itself.
                        VIVideo vivideo = (VIVideo)_activeX[i].UserControl;

                        // A failed svOpen ends the whole call. Uid is cleared locally and in
                        // shared memory, a UIDGetFailure network error is raised, and the
                        // remaining screens are not processed.
                        if (vivideo.svOpen())
                        {
                            // CameraCh is 1-based, while GetCameraInfo receives the value minus
                            // one.
                            uint ch = vivideo.CameraCh - 1;
                            vivideo.GetNumCamera();
                            CameraInfo cameraInfo = vivideo.GetCameraInfo(ch);
                            if(cameraInfo != null)
                            {
                                //H264カメラ以外は早送りモードを使用する
                                if (cameraInfo.Format == 0)
                                {
                                    // Camera format 0 forces FastPlayMode 1. Other formats derive
                                    // it from the decode mode for this screen's layout and the
                                    // camera's width resolution. When no camera info comes back,
                                    // FastPlayMode keeps its previous value.
                                    vivideo.FastPlayMode = 1;
                                }
                                else
                                {
                                    //モードの取得
                                    int mode = FrameRateCalculation.GetDecModeForVI(_screenNumber, _activeX[i].Monitor, _activeX[i].LayoutType, _activeX[i].QuoridorType);
                                    vivideo.FastPlayMode = FrameRateCalculation.GetFastPlayMode(mode, cameraInfo.WidthResolution);
                                }
                            }
                            // Mutex解放
                            if (memMutex != null)
                            {
                                while (true)
                                {
                                    // Mutex取得
                                    if (WaitMutex(memMutex, 0))
                                    {
                                        EquipmentIDProcWaitFlgSetInfoShare(shareMemName, EQUIPMENT_ID_NO_PROC);
                                        ReleaseMutex(memMutex);
                                        break;
                                    }
                                    else
                                    {
                                        System.Threading.Thread.Sleep(SLEEP_INTERVAL);
                                    }
                                }
                            }
                        }
                        else
                        {
                            //対象取得に失敗した場合は再ログオンを行う
                            _equipment.Uid = string.Empty;
                            if (memMutex != null)
                            {
                                while (true)
                                {
                                    // Mutex取得
                                    if (WaitMutex(memMutex, 0))
                                    {
                                        UIDClearInfoShare(shareMemName);
                                        ReleaseMutex(memMutex);
                                        break;
                                    }
                                    else
                                    {
                                        System.Threading.Thread.Sleep(SLEEP_INTERVAL);
                                    }
                                }
                            }

                             _equipment.FireNetworkErrorEvent(NetworkErrorStatus.StatusGetCgi,  LogOnResult.UIDGetFailure);      // ネットワークエラー通知
                            _cgiRet = false;
                            _playMode = -1;
                            return;
                        }

                        //デコードバッファ数を作成する(ActiveX表示数による)
                        int tempDecodeBufferNum = 0;
                        // Depends only on _screenNumber, so the value is the same for every screen
                        // in the loop.
                        tempDecodeBufferNum = DecodeSizeCalculation.GetDecodeBufferCountForVI(_screenNumber);

                        //機器に設定されている機器数分回転させる
                        foreach (KeyValuePair<int, CameraModel> cm in _equipment.CameraList)
                        {
                            // Only the camera whose CameraId matches this screen is used, and each
                            // branch leaves the foreach once its settings are applied. Hardware
                            // decoding enables receive buffering with twice the buffer count (4
                            // becomes 8) and display by the control.
                            if (cm.Value.CameraId == _activeX[i].CameraId)
                            {
                                //H.264の場合(4分割より大きく９分割以下のとき)はハードウェアデコードON　
                                if (DecodeSizeCalculation.GetH264DecoderType(cm.Value.DispCatalogName, _screenNumber, _activeX[i].LayoutType) == (int)H264DecoderType.Hardware)
                                {
                                    vivideo.HardwareDecoding = true;
                                    vivideo.EnableRecvFrmBuffering = true;
                                    // ハードウェアデコードの場合のバッファサイズは VI表示数 * 2 にする
                                    vivideo.BufferNum = tempDecodeBufferNum * 2;
                                    vivideo.DispMode = 1; // ActiveXで表示
                                    break;
                                }
                                else
                                {
                                    //H.264の場合(４分割以下時)は受信バッファリングをOFFにして表示する。
                                    vivideo.HardwareDecoding = false;

                                    // Without hardware decoding, three cases follow in order. If
                                    // buffering is already on, it stays on with twice the count.
                                    // Otherwise a VMR screen gets the plain count. Otherwise there
                                    // are no buffers and DispMode 0.
                                    if (vivideo.EnableRecvFrmBuffering)
                                    {
                                        // ハードウェアデコード処理ではないがすでに受信バッファリングの設定値を満たしているのでRFBを持続させる
                                        vivideo.BufferNum = tempDecodeBufferNum * 2;
                                        vivideo.DispMode = 1; // ActiveXで表示
                                        break;
                                    }
                                    //VMR再生の場合
                                    if (vivideo.VMREnable == 1)
                                    {
                                        vivideo.BufferNum = tempDecodeBufferNum;
                                        vivideo.DispMode = 1; // ActiveXで表示
                                        break;
                                    }
                                    vivideo.BufferNum = 0;
                                    vivideo.DispMode = 0; // ActiveXで表示しない
                                    break;
                                }
                            }
                        }
                        //通常二倍速用
                        if (vivideo.FastPlayMode == 0)
                        {
                            // FastPlayMode 0 selects the normal search-interval settings. Any
                            // other value selects the VIFastPlay* set. Both sets assign the same
                            // six properties.
                            vivideo.PlaySearchInterval = ConstantManager.Instance.GetAsInt("VIPlaySearchInterval");
                            vivideo.HispeedPlaySearchInterval = ConstantManager.Instance.GetAsInt("VIHispeedPlaySearchInterval");
                            vivideo.FramePlaySearchInterval = ConstantManager.Instance.GetAsInt("VIFramePlaySearchInterval");
                            vivideo.RevPlaySearchInterval = ConstantManager.Instance.GetAsInt("VIRevPlaySearchInterval");
                            vivideo.HispeedRevPlaySearchInterval = ConstantManager.Instance.GetAsInt("VIHispeedRevPlaySearchInterval");
                            vivideo.FrameRevPlaySearchInterval = ConstantManager.Instance.GetAsInt("VIFrameRevPlaySearchInterval");
                        }
                        else
                        {
                            //早送り２倍用
                            vivideo.PlaySearchInterval = ConstantManager.Instance.GetAsInt("VIFastPlayPlaySearchInterval");
                            vivideo.HispeedPlaySearchInterval = ConstantManager.Instance.GetAsInt("VIFastPlayHispeedPlaySearchInterval");
                            vivideo.FramePlaySearchInterval = ConstantManager.Instance.GetAsInt("VIFastPlayFramePlaySearchInterval");
                            vivideo.RevPlaySearchInterval = ConstantManager.Instance.GetAsInt("VIFastPlayRevPlaySearchInterval");
                            vivideo.HispeedRevPlaySearchInterval = ConstantManager.Instance.GetAsInt("VIFastPlayHispeedRevPlaySearchInterval");
                            vivideo.FrameRevPlaySearchInterval = ConstantManager.Instance.GetAsInt("VIFastPlayFrameRevPlaySearchInterval");
                        }
                        // These settings apply regardless of FastPlayMode. SkipRecordGap is always
                        // 0.
                        vivideo.PlayStartFrameThresh = ConstantManager.Instance.GetAsInt("PlayStartFrameThresh");
                        vivideo.HispeedPlayStartFrameThresh = ConstantManager.Instance.GetAsInt("HispeedPlayStartFrameThresh");
                        vivideo.SkipRecordGap = 0; // 記録の無い区間を暗転なしでスキップして再生
                        vivideo.GoToLastGoBackInterval = ConstantManager.Instance.GetAsInt("GoToLastGoBackInterval");

                        // Every case writes its result to ret. ret is overwritten screen by
                        // screen, so after the loop it holds the last call's outcome.
                        switch (playInfo.Cmd)
                        {
                            // Frame tracking is reset and the image cleared before Play restarts
                            // the stream at tempFrameDate. Only a successful Play records forward
                            // direction.
                            case PLAY_CMD_GOTODATE:         // 日時指定
                                {
                                    vivideo.NextFrameDate = null;
                                    vivideo.IsRecordGap = RecordStatus.Normal;
                                    //再生を作り直す前にClearImageを行う
                                    ((UserVIAPI)vivideo).ClearImage();
                                    // Play実行
                                    APLog.Print("VI", APLog.LogLevel.Notice,"■■■PlayComponent.SendPlayCgi() VIVideoCtrl.Play(" + tempFrameDate + ")[" + _activeX[i].CameraId.ToString() + "]");
                                    ret = vivideo.Play(tempFrameDate);

                                    if (ret != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                        APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.Play Error.");
                                    }
                                    else
                                    {
                                        playDirection = PLAY_RET_OK;
                                    }
                                }
                                break;
                            // A playing stream is stopped before Play. Any other state is first
                            // resumed with FF at speed ONE. Play is sent only if that first call
                            // succeeds, and the direction is left as it was.
                            case PLAY_CMD_JUMP:             // 指定時間進める
                            case PLAY_CMD_BJUMP:            // 指定時間戻す
                                {
                                    vivideo.NextFrameDate = null;
                                    vivideo.IsRecordGap = RecordStatus.Normal;

                                    // ストリームのステータスを確認して処理
                                    if (vivideo.PlayStatus == (int)VplayStatus.Play)
                                    {
                                        ret = vivideo.PlayControl((int)VplCmdFuncType.STOP, (int)VplCmdSpeedType.ONE);
                                        if (ret != PLAY_RET_OK)
                                        {
                                            _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                            APLog.Print("VI", APLog.LogLevel.Notice,"■■■PlayComponent.SendPlayCgi() VIVideoCtrl.PlayControl Error.");
                                        }
                                        else
                                        {
                                            APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.Play(" + tempFrameDate + ")[" + _activeX[i].CameraId.ToString() + "]");
                                            ret = vivideo.Play(tempFrameDate);
                                            if (ret != PLAY_RET_OK)
                                            {
                                                _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                                APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.Play Error.");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ret = vivideo.PlayControl((int)VplCmdFuncType.FF, (int)VplCmdSpeedType.ONE);
                                        if (ret != PLAY_RET_OK)
                                        {
                                            _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                            APLog.Print("VI", APLog.LogLevel.Notice,"■■■PlayComponent.SendPlayCgi() VIVideoCtrl.PlayControl Error.");
                                        }
                                        else
                                        {
                                            APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.Play(" + tempFrameDate + ")[" + _activeX[i].CameraId.ToString() + "]");
                                            ret = vivideo.Play(tempFrameDate);

                                            if (ret != PLAY_RET_OK)
                                            {
                                                _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                                APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.Play Error.");
                                            }
                                        }
                                    }

                                }
                                break;
                            // Play receives tempFrameDate, which is empty for GOTOLAST. Frame
                            // tracking is reset and the direction is unchanged.
                            case PLAY_CMD_GOTOLAST:         // 直近の記録まで早送り開始
                                {
                                    vivideo.NextFrameDate = null;
                                    vivideo.IsRecordGap = RecordStatus.Normal;
                                    APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.Play(" + tempFrameDate + ")[" + _activeX[i].CameraId.ToString() + "]");
                                    ret = vivideo.Play(tempFrameDate);

                                    if (ret != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                        APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.Play Error.");
                                    }
                                }
                                break;
                            // A stopped stream is restarted with Play. Otherwise FF at speed ONE
                            // resumes normal forward play from the current position. On failure,
                            // continue skips the direction update for this screen.
                            case PLAY_CMD_PLAY:             // 再生
                                {
                                    if (vivideo.PlayStatus == (int)VplayStatus.Stop)
                                    {
                                        // 再生開始
                                        vivideo.NextFrameDate = null;
                                        vivideo.IsRecordGap = RecordStatus.Normal;

                                        APLog.Print("VI", APLog.LogLevel.Notice,"■■■PlayComponent.SendPlayCgi() VIVideoCtrl.Play(" + tempFrameDate + ")[" + _activeX[i].CameraId.ToString() + "]");
                                        ret = vivideo.Play(tempFrameDate);

                                        if (ret != PLAY_RET_OK)
                                        {
                                            _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                            APLog.Print("VI", APLog.LogLevel.Notice,"■■■PlayComponent.SendPlayCgi() VIVideoCtrl.Play Error.");
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.PlayControl(4, 1)[" + _activeX[i].CameraId.ToString() + "]");
                                        ret = vivideo.PlayControl((int)VplCmdFuncType.FF, (int)VplCmdSpeedType.ONE);
                                        if (ret != PLAY_RET_OK)
                                        {
                                            _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                            APLog.Print("VI", APLog.LogLevel.Notice,"■■■PlayComponent.SendPlayCgi() VIVideoCtrl.PlayControl Error.");
                                            continue;
                                        }
                                    }
                                    playDirection = PLAY_RET_OK;
                                    break;
                                }
                            // Restarts from tempFrameDate like GOTODATE, but without clearing the
                            // image first.
                            case PLAY_CMD_RECOVERY:         // 復旧再生
                                {
                                    vivideo.NextFrameDate = null;
                                    vivideo.IsRecordGap = RecordStatus.Normal;
                                    APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.Play(" + tempFrameDate + ")[" + _activeX[i].CameraId.ToString() + "]");
                                    ret = vivideo.Play(tempFrameDate);

                                    if (ret != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                        APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.Play Error.");
                                    }
                                    else
                                    {
                                        playDirection = PLAY_RET_OK;
                                    }
                                }
                                break;
                            // Frame tracking is reset only when the previous direction was
                            // forward, so repeated BPLAY keeps the pending next frame. Success
                            // records backward direction.
                            case PLAY_CMD_BPLAY:            // 逆再生
                                {
                                    if (_playDirection == PLAY_RET_OK)
                                    {
                                        vivideo.NextFrameDate = null;
                                        vivideo.IsRecordGap = RecordStatus.Normal;
                                    }
                                    APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.PlayControl(5, 1)[" + _activeX[i].CameraId.ToString() + "]");
                                    ret = vivideo.PlayControl((int)VplCmdFuncType.BACKPLAY, (int)VplCmdSpeedType.ONE);
                                    if (ret != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                        APLog.Print("VI", APLog.LogLevel.Notice,"■■■PlayComponent.SendPlayCgi() VIVideoCtrl.PlayControl Error.");
                                    }
                                    else
                                    {
                                        playDirection = 1;
                                    }

                                }
                                break;
                            // STOP and PAUSE send their call at speed ONE and change neither
                            // direction nor frame tracking.
                            case PLAY_CMD_STOP:             // 停止
                                {
                                    APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.PlayControl(0, 1) <STOP>[" + _activeX[i].CameraId.ToString() + "]");
                                    ret = vivideo.PlayControl((int)VplCmdFuncType.STOP, (int)VplCmdSpeedType.ONE);
                                    if (ret != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                        APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.PlayControl Error.<STOP>");
                                    }

                                }
                                break;
                            case PLAY_CMD_PAUSE:            // 一時停止
                                {
                                    APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.PlayControl(3, 1) <PAUSE>[" + _activeX[i].CameraId.ToString() + "]");
                                    ret = vivideo.PlayControl((int)VplCmdFuncType.PAUSE, (int)VplCmdSpeedType.ONE);
                                    if (ret != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                        APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.PlayControl Error.<PAUSE>");
                                    }

                                }
                                break;
                            // After backward play, FF restarts forward at speed TWO with frame
                            // tracking reset. Otherwise the speed changes per screen:
                            // ZERO_POINT_FIVE goes to TWO, values below FIVE go up by one, and
                            // FIVE stays FIVE.
                            case PLAY_CMD_FF:               // 高速再生
                                {
                                    if (_playDirection == 1)
                                    {
                                        vivideo.NextFrameDate = null;
                                        vivideo.IsRecordGap = RecordStatus.Normal;
                                        APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.PlayControl(4, 2) <FF>[" + _activeX[i].CameraId.ToString() + "]");
                                        ret = vivideo.PlayControl((int)VplCmdFuncType.FF, (int)VplCmdSpeedType.TWO);
                                        if (ret != PLAY_RET_OK)
                                        {
                                            _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                            APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.PlayControl Error.<FF>");
                                            continue;
                                        }
                                        else
                                        {
                                            playDirection = PLAY_RET_OK;
                                        }
                                    }
                                    else
                                    {
                                        // In this branch the result of PlayControl is not stored,
                                        // so ret keeps its previous value.
                                        if (vivideo.Speed == (int)VplCmdSpeedType.ZERO_POINT_FIVE)
                                        {
                                            vivideo.PlayControl((int)VplCmdFuncType.FF, (int)VplCmdSpeedType.TWO);
                                        }
                                        else
                                        {
                                            if (vivideo.Speed < (int)VplCmdSpeedType.FIVE)
                                            {
                                                APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.PlayControl(4, " + (vivideo.Speed + 1).ToString() + ") <FF>[" + _activeX[i].CameraId.ToString() + "]");
                                                ret = vivideo.PlayControl((int)VplCmdFuncType.FF, vivideo.Speed + 1);
                                                if (ret != PLAY_RET_OK)
                                                {
                                                    _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                                    APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.PlayControl Error.<FF>");
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.PlayControl(4, " + vivideo.Speed.ToString() + ") <FF>[" + _activeX[i].CameraId.ToString() + "]");
                                                ret = vivideo.PlayControl((int)VplCmdFuncType.FF, vivideo.Speed);
                                                if (ret != PLAY_RET_OK)
                                                {
                                                    _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                                    APLog.Print("VI", APLog.LogLevel.Notice, "■■■PlayComponent.SendPlayCgi() VIVideoCtrl.PlayControl Error.<FF>");
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                    playDirection = PLAY_RET_OK;
                                }
                                break;
                            // Mirror of FF for backward play. Coming from forward direction, it
                            // starts BACKPLAY at TWO. Otherwise it steps the speed up to FIVE, and
                            // backward direction is recorded.
                            case PLAY_CMD_REW:              // 逆高速再生
                                {
                                    if (_playDirection == PLAY_RET_OK)
                                    {
                                        vivideo.NextFrameDate = null;
                                        vivideo.IsRecordGap = RecordStatus.Normal;

                                        ret = vivideo.PlayControl((int)VplCmdFuncType.BACKPLAY, (int)VplCmdSpeedType.TWO);
                                        if (ret != PLAY_RET_OK)
                                        {
                                            _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                            continue;
                                        }
                                        else
                                        {
                                            playDirection = 1;
                                        }
                                    }
                                    else
                                    {
                                        if (vivideo.Speed == (int)VplCmdSpeedType.ZERO_POINT_FIVE)
                                        {
                                            vivideo.PlayControl((int)VplCmdFuncType.BACKPLAY, (int)VplCmdSpeedType.TWO);
                                        }
                                        else
                                        {
                                            if (vivideo.Speed < (int)VplCmdSpeedType.FIVE)
                                            {
                                                ret = vivideo.PlayControl((int)VplCmdFuncType.BACKPLAY, vivideo.Speed + 1);
                                                if (ret != PLAY_RET_OK)
                                                {
                                                    _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                ret = vivideo.PlayControl((int)VplCmdFuncType.BACKPLAY, vivideo.Speed);
                                                if (ret != PLAY_RET_OK)
                                                {
                                                    _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                    playDirection = 1;
                                }
                                break;

                            // A screen with no frame yet is skipped. One whose FrameTime equals
                            // LastFrameTime is not stepped; break here leaves only the switch.
                            // Otherwise its GMT frame time lowers targetDateTime to the earliest
                            // seen, and the screen is stepped one frame.
                            case PLAY_CMD_NEXTFRAME:        // 微速再生
                                {
                                    if (vivideo.FrameDate != null)
                                    {
                                        if (((UserVIAPI)vivideo).FrameTime == vivideo.LastFrameTime)
                                        {
                                            break;
                                        }

                                        DateTime frameDate = vivideo.FrameDate.Gmt;
                                        // Example: with screens at 10:00:01 and 10:00:03,
                                        // targetDateTime ends at 10:00:01.
                                        if (DateTime.MinValue == targetDateTime)
                                        {
                                            targetDateTime = vivideo.FrameDate.Gmt;
                                        }
                                        else
                                        {
                                            if (targetDateTime > frameDate)
                                            {
                                                targetDateTime = frameDate;
                                            }
                                        }

                                        ret = vivideo.PlayControl((int)VplCmdFuncType.PLAYFRAME, (int)VplCmdSpeedType.ONE);
                                        if (ret != PLAY_RET_OK)
                                        {
                                            _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                        }
                                    }
                                }
                                break;
                            // Mirror of NEXTFRAME. It stops at StartFrameTime and raises
                            // targetDateTime to the latest frame time seen.
                            case PLAY_CMD_PREVFRAME:        // 逆微速再生
                                {
                                   if (vivideo.FrameDate != null)
                                    {
                                        if (((UserVIAPI)vivideo).FrameTime == vivideo.StartFrameTime)
                                        {
                                            break;
                                        }

                                         DateTime frameDate = vivideo.FrameDate.Gmt;
                                         if (DateTime.MinValue == targetDateTime)
                                        {
                                            targetDateTime = vivideo.FrameDate.Gmt;
                                        }
                                        else
                                        {
                                            if (targetDateTime < frameDate)
                                            {
                                                targetDateTime = frameDate;
                                            }
                                        }

                                        ret = vivideo.PlayControl((int)VplCmdFuncType.PREVFRAME, (int)VplCmdSpeedType.ONE);
                                        if (ret != PLAY_RET_OK)
                                        { 
                                            _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                        }
                                    }
                                }
                                break;
                            // A paused stream is first resumed with FF at speed ONE. If that
                            // fails, continue skips the SKIP for this screen.
                            case PLAY_CMD_NEXTSKIP:         // 次スキップ
                                {
                                    vivideo.NextFrameDate = null;
                                    vivideo.IsRecordGap = RecordStatus.Normal;

                                    if (vivideo.PlayStatus == (int)VplayStatus.Pause)
                                    {
                                        ret = vivideo.PlayControl((int)VplCmdFuncType.FF, (int)VplCmdSpeedType.ONE);
                                        if (ret != PLAY_RET_OK)
                                        {
                                            _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                            continue;
                                        }
                                    }

                                    ret = vivideo.PlayControl((int)VplCmdFuncType.SKIP, (int)VplCmdSpeedType.ONE);
                                    if (ret != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                    }
                                }
                                break;
                            case PLAY_CMD_PREVSKIP:         // 逆スキップ
                                {
                                    vivideo.NextFrameDate = null;
                                    vivideo.IsRecordGap = RecordStatus.Normal;

                                    if (vivideo.PlayStatus == (int)VplayStatus.Pause)
                                    {
                                        ret = vivideo.PlayControl((int)VplCmdFuncType.FF, (int)VplCmdSpeedType.ONE);
                                        if (ret != PLAY_RET_OK)
                                        {
                                            _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                            continue;
                                        }
                                    }

                                    ret = vivideo.PlayControl((int)VplCmdFuncType.BACKSKIP, (int)VplCmdSpeedType.ONE);
                                    if (ret != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                    }
                                }
                                break;
                            // DirectStep was already clamped to 1..7 and is capped here at FIVE,
                            // then sent as the FF speed. Success records forward direction.
                            case PLAY_CMD_DIRECT_FF:        // 指定コマ数送り
                                {
                                    int directStep = playInfo.DirectStep;
                                    if (directStep > (int)VplCmdSpeedType.FIVE)
                                    {
                                        directStep = (int)VplCmdSpeedType.FIVE;
                                    }

                                    ret = vivideo.PlayControl((int)VplCmdFuncType.FF, directStep);
                                    if (ret != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                    }
                                    else
                                    {
                                        playDirection = PLAY_RET_OK;
                                    }
                                }
                                break;
                            // Same cap as DIRECT_FF, sent with BACKPLAY. Success records backward
                            // direction.
                            case PLAY_CMD_DIRECT_REW:        // 指定コマ数送り(方向：逆)
                                {
                                    int directStep = playInfo.DirectStep;
                                    if (directStep > (int)VplCmdSpeedType.FIVE)
                                    {
                                        directStep = (int)VplCmdSpeedType.FIVE;
                                    }

                                    ret = vivideo.PlayControl((int)VplCmdFuncType.BACKPLAY, directStep);
                                    if (ret != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                    }
                                    else
                                    {
                                        playDirection = 1;
                                    }
                                }
                                break;
                        }

                    }
                    
                    //微速再生後は各画面の一番古いフレームに再生を合わせる
                    if (playInfo.Cmd == (PLAY_CMD_NEXTFRAME))
                    {
                        // Screens whose FrameDate.Gmt, read again now, equals targetDateTime are
                        // stepped once more if paused and then paused. A failed call ends this
                        // loop for all remaining screens, because break here leaves the for loop.
                        for (int i = 0; i < _activeX.Count; i++)
                        {
                            VIVideo vivideo = (VIVideo)_activeX[i].UserControl;
                            if (vivideo.FrameDate != null)
                            {
                                if (vivideo.FrameDate.Gmt == targetDateTime)
                                {
                                    if (vivideo.PlayStatus == (int)VplayStatus.Pause)
                                    {
                                        ret = vivideo.PlayControl((int)VplCmdFuncType.PLAYFRAME, (int)VplCmdSpeedType.ONE);
                                        if (ret != PLAY_RET_OK)
                                        {
                                            _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                            break;
                                        }
                                    }

                                    ret = vivideo.PlayControl((int)VplCmdFuncType.PAUSE, (int)VplCmdSpeedType.ONE);
                                    if (ret != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    //逆微速再生後は各画面の一番新しいフレームに再生を合わせる
                    if (playInfo.Cmd == (PLAY_CMD_PREVFRAME))
                    {
                        // Mirror for PREVFRAME. Screens matching the latest time get one more
                        // backward step if paused, then a pause.
                        for (int i = 0; i < _activeX.Count; i++)
                        {
                            VIVideo vivideo = (VIVideo)_activeX[i].UserControl;
                            if (vivideo.FrameDate != null)
                            {
                                if (vivideo.FrameDate.Gmt == targetDateTime)
                                {
                                    if (vivideo.PlayStatus == (int)VplayStatus.Pause)
                                    {
                                        ret = vivideo.PlayControl((int)VplCmdFuncType.PREVFRAME, (int)VplCmdSpeedType.ONE);
                                        if (ret != PLAY_RET_OK)
                                        {
                                            _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                            break;
                                        }
                                    }

                                    ret = vivideo.PlayControl((int)VplCmdFuncType.PAUSE, (int)VplCmdSpeedType.ONE);
                                    if (ret != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr, _activeX[i].CameraId, false);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Updated even when some screens failed. The value comes from the last screen
                    // whose command changed the local copy.
                    _playDirection = playDirection;

                    APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent ★★ CGI Cmd = " + playInfo.Cmd + "  UID=" + _equipment.Uid);
                    APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent ★★ CGI Timef = " + playInfo.FrameDate + "  UID=" + _equipment.Uid);


                    // 送信関数の戻り値に応じて確認関数に渡す値を決定
                    if (ret == PLAY_RET_OK)
                    {
                        // ret holds the result of the last call made. It starts at 0, so a run
                        // that issued no call, for example with no screens or with every frame
                        // step skipped, also counts as success.
                        playCgiRet.CgiRet = true;
                    }
                    else
                    {
                        playCgiRet.CgiRet = false;
                    }

                    _cgiRet = playCgiRet.CgiRet;
                    _playMode = playCgiRet.PlayMode;
                }
                catch (System.Net.WebException e)
                {
                    // Only WebException is caught here. Any other exception propagates with
                    // _cgiRet false and _playMode -1, as set on entry.
                    APLog.Print("VI", APLog.LogLevel.Warning, "PlayComponent.SendPlayCgi() ★WebException ex=" + e.Message);
                    _cgiRet = false;
                    _playMode = -1;
                }
            }

            playCgiRet = null;
        }


        /// <summary>
        /// リアルタイム再生
        /// </summary>
        /// <param name="playInfo"></param>
        private void StatusDecide(PlayInfo playInfo)
        {
            // Applies the recorder state in _playMode after a command. 0 stops and forgets all
            // screens. Play and backward play start frame fetching, show a first frame and run the
            // timer at the current step. FF and REW do the same with SetInterval(0). Pause handles
            // frame stepping. Any other value, including -1, stops the screens.
            int step;
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.StatusDecide()");

            switch (_playMode)
            {
                // After ActiveXStop the list is emptied, so the Playing loop at the end of this
                // method has nothing to mark.
                case PLAY_RET_OK:
                    ActiveXStop();
                    _activeX.Clear();
                    break;
                // For jump-like commands, fetching starts with no saved comment. Otherwise the
                // comment is StartGetFrameDate plus "#" together with StartGetFrameNo, both filled
                // by GetFrameDate.
                case (int)RecorderStatus.PLAY_MODE:     //再生中
                    for (int i = 0; i < _activeX.Count; i++)
                    {
                        VIVideo vivideo = _activeX[i];
                        vivideo.ShowMode = (int)RecorderStatus.PLAY_MODE;
                        if (playInfo.Cmd == PLAY_CMD_GOTODATE ||
                            playInfo.Cmd == PLAY_CMD_JUMP ||
                            playInfo.Cmd == PLAY_CMD_BJUMP ||
                            playInfo.Cmd == PLAY_CMD_GOTOLAST ||
                            playInfo.Cmd == PLAY_CMD_NEXTSKIP ||
                            playInfo.Cmd == PLAY_CMD_PREVSKIP)
                        {
                            vivideo.StartGetFrame(null, 0);
                        }
                        else
                        {
                            string frameSaveComment = playInfo.StartGetFrameDate + "#";
                            vivideo.StartGetFrame(frameSaveComment,playInfo.StartGetFrameNo);
                        }
                    }
                    // GOTODATE shows the requested GMT time and JUMP or BJUMP show AsFrameDate,
                    // the shifted time; both use frame 0. Other commands show the next frame
                    // chosen across the screens.
                    if (playInfo.Cmd == PLAY_CMD_GOTODATE)
                    {
                        FrameShowImage(playInfo.GotoDateFrameDate);
                    }
                    else if (playInfo.Cmd == PLAY_CMD_JUMP || playInfo.Cmd == PLAY_CMD_BJUMP)
                    {
                        FrameShowImage(playInfo.AsFrameDate);
                    }
                    else
                    {
                         NextFrameShowImage();
                    }

                    // The step comes from the current _stepIndex, so a speed set with StepUp or
                    // StepDown is kept when play restarts.
                    step = _stepCountCollection[_stepIndex];
                    _playTimer.Interval = SetInterval(step);
                    PlayTimerStart();
                    break;
                case (int)RecorderStatus.B_PLAY_MODE:   //逆再生中
                    for (int i = 0; i < _activeX.Count; i++)
                    {
                        VIVideo vivideo = _activeX[i];
                        vivideo.ShowMode = (int)RecorderStatus.B_PLAY_MODE;
                        if (playInfo.Cmd == PLAY_CMD_NEXTSKIP ||
                            playInfo.Cmd == PLAY_CMD_PREVSKIP)
                        {
                            vivideo.StartGetFrame(null, 0);
                        }
                        else
                        {
                            string frameSaveComment = playInfo.StartGetFrameDate + "#";
                            vivideo.StartGetFrame(frameSaveComment, playInfo.StartGetFrameNo);
                        }
                    }
                    if (playInfo.Cmd == PLAY_CMD_GOTODATE)
                    {
                        FrameShowImage(playInfo.GotoDateFrameDate);
                    }
                    else if (playInfo.Cmd == PLAY_CMD_JUMP || playInfo.Cmd == PLAY_CMD_BJUMP)
                    {
                        FrameShowImage(playInfo.AsFrameDate);
                    }
                    else
                    {
                        NextFrameShowImage();
                    }
                    step = _stepCountCollection[_stepIndex];
                    _playTimer.Interval = SetInterval(step);
                    PlayTimerStart();
                    break;
                // In fast modes every screen restarts fetching with no comment. With a single
                // screen, the timer uses OneStrokes regardless of the step list.
                case REC_MODE_FF://早送り中
                    for (int i = 0; i < _activeX.Count; i++)
                    {
                        VIVideo vivideo = ((VIVideo)_activeX[i].UserControl);
                        vivideo.ShowMode = (int)RecorderStatus.PLAY_MODE;
                        vivideo.StartGetFrame(null, 0);
                    }
                    NextFrameShowImage();
                    // SetInterval(0) gives OneStrokes on a single screen, because step 0 is
                    // ignored, and the per-layout value otherwise.
                    _playTimer.Interval = SetInterval(0);
                    PlayTimerStart();
                    break;
                case REC_MODE_REW://逆早送り中
                    for (int i = 0; i < _activeX.Count; i++)
                    {
                        VIVideo vivideo = ((VIVideo)_activeX[i].UserControl);
                        vivideo.ShowMode=(int)RecorderStatus.B_PLAY_MODE;
                        vivideo.StartGetFrame(null, 0);
                    }
                    NextFrameShowImage();
                    _playTimer.Interval = SetInterval(0);
                    PlayTimerStart();
                    break;
                case REC_MODE_PAUSE://ポーズ中
                    // Only frame-step commands do anything while paused. The realignment runs only
                    // on the first NEXTFRAME after a different command, or the PREVFRAME
                    // equivalent. Consecutive steps go straight to AxShowImage.
                    if (playInfo.Cmd == PLAY_CMD_NEXTFRAME ||
                        playInfo.Cmd == PLAY_CMD_PREVFRAME)
                    {
                        // 微速送りコマンドを正常送信し、直前ポーズ処理していない場合
                        if ((_oldCmd != PLAY_CMD_NEXTFRAME && playInfo.Cmd == PLAY_CMD_NEXTFRAME) ||
                            (_oldCmd != PLAY_CMD_PREVFRAME && playInfo.Cmd == PLAY_CMD_PREVFRAME))
                        {
                            //最初の画面の表示モードに全画面合わせるためのFLAGを立てておく
                            bool visetMode = false;
                            // visetMode never resets inside the loop, and compareDateTime is read
                            // only while handling screen 0. When only a later screen needs its
                            // mode changed, compareDateTime stays null and no per-screen ShowImage
                            // is issued.
                            CompareDateTime compareDateTime = null;
                            //取得データを元に画面の更新回数分更新処理を回す
                            for (int i = 0; i < _activeX.Count; i++)
                            {
                                VIVideo vivideo = ((VIVideo)_activeX[i].UserControl);

                                if (playInfo.Cmd == PLAY_CMD_NEXTFRAME)
                                {
                                    // A forward step needs ShowMode PLAY_MODE and a stream not in
                                    // BackPlay. A screen that fails either check is switched and
                                    // sets visetMode.
                                    if (vivideo.ShowMode != (int)RecorderStatus.PLAY_MODE || vivideo.PlayStatus == (int)VplayStatus.BackPlay)
                                    {
                                        vivideo.ShowMode = (int)RecorderStatus.PLAY_MODE;
                                        visetMode = true;
                                    }
                                }
                                else// (PLAY_CMD_PREVFRAME)
                                {
                                    // A backward step needs ShowMode B_PLAY_MODE and a stream not
                                    // in PlayFrame. Otherwise the screen is switched and sets
                                    // visetMode.
                                    if (vivideo.ShowMode != (int)RecorderStatus.B_PLAY_MODE || vivideo.PlayStatus == (int)VplayStatus.PlayFrame)
                                    {
                                        vivideo.ShowMode = (int)RecorderStatus.B_PLAY_MODE;
                                        visetMode = true;
                                    }
                                }
                                // Fetching restarts on every screen with the GetFrameDate comment,
                                // whether or not its mode changed.
                                string frameSaveComment = playInfo.StartGetFrameDate + "#";
                                vivideo.StartGetFrame(frameSaveComment, playInfo.StartGetFrameNo);

                                if (visetMode)
                                {
                                    if (i == 0)
                                    {
                                        //フレーム情報をフレームコントロールに通知する
                                        compareDateTime = GetNextFrameDate();
                                    }

                                    if (compareDateTime != null)
                                    {
                                        APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent ■■ コマ送り処理内 ShowImage():機器ID"
                                                   + _activeX[i].EquipmentId + "/UID=" + _equipment.Uid +
                                                   "/CH:" + _activeX[i].ChannelNo + "/NextFrameDate=" + compareDateTime.NextFrameDateString +
                                                   "/NextFrameNo=" + compareDateTime.FrameNo);
                                        _activeX[i].ShowImage(compareDateTime.NextFrameDateString, compareDateTime.FrameNo);
                                    }
                                }
                            }
                        }
                        //カメラ数分の画像を取得し、表示する
                        AxShowImage();
                    }
                    break;
                default:
                    ActiveXStop();
                    break;
            }

            // After anything but a stop, every held screen is marked Playing. Later commands read
            // this through _activeX[0].Status to choose between reuse and fresh setup.
            if (_playMode != PLAY_RET_OK)
            {
                for (int i = 0; i < _activeX.Count; i++)
                {
                    _activeX[i].Status = VideoActiveXStatus.Playing;
                }
            }

            // Recorded for every _playMode, so the pause branch sees the true previous command
            // even if that command was not a frame step.
            _oldCmd = playInfo.Cmd;
        }


        /// <summary>
        /// 微速一覧再生時、複数の動画画像を取得して表示するために作成
        /// </summary>
        private void AxShowImage()
        {
            // Shows only the screens whose pending next frame, date and frame number, matches the
            // one GetNextFrameDate picks. After a frame step, screens that are ahead or behind
            // keep their current image.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.AxShowImage()");

            CompareDateTime showDate = GetNextFrameDate();

            for (int i = 0; i < _activeX.Count; i++)
            {
                VIVideo vivideo = (VIVideo)_activeX[i].UserControl;
                string nextFrameDate = vivideo.NextFrameDate;

                if (string.IsNullOrEmpty(nextFrameDate) == false)
                {
                    int frameNo = vivideo.NextFrameNo;
                    CompareDateTime frameShow = new CompareDateTime(nextFrameDate, frameNo);

                    // Compared through FrameDateString, so a match needs the same second and the
                    // same frame number.
                    if(showDate.FrameDateString == frameShow.FrameDateString)
                    {
                        APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent ■■コマ送り専用ShowImage():機器ID"
                                       + _activeX[i].EquipmentId + "/UID=" + _equipment.Uid +
                                       "/CH:" + _activeX[i].ChannelNo + "/NextFrameDate=" + nextFrameDate +
                                       "/NextFrameNo=" + frameNo);
                        vivideo.ShowImage(nextFrameDate, frameNo);
                    }
                    frameShow = null;
                }
            }

        }
        #endregion

        #region "通用処理"
        /// <summary>
        /// インターバルを取得
        /// </summary>
        /// <param name="step">ステップ情報</param>
        /// <returns>インターバル</returns>
        private int SetInterval(int step)
        {
            // With a single screen the result is the step value, or OneStrokes when step is 0.
            // Layouts 4, 6, 9 and 16 divide their stroke total by the number of held screens, for
            // example FourStrokes 400 over 4 screens gives 100 by integer division. Any other
            // screen count uses OneStrokes.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.GetInterval()");

            int interval = _oneStrokes;

            switch (_screenNumber)
            {
                case 1:
                    if (step != 0)
                    {
                        interval = step;
                    }
                    break;
                case 4:
                    interval = _fourStrokes / _activeX.Count;
                    break;
                case 6:
                    interval = _sixStrokes / _activeX.Count;
                    break;
                case 9:
                    interval = _nineStrokes / _activeX.Count;
                    break;
                case 16:
                    interval = _sixteenStrokes / _activeX.Count;
                    break;
            }

            return interval;
        }

        /// <summary>
        /// 現在時刻取得
        /// </summary>
        /// <param name="playInfo">コマンド処理クラス</param>
        /// <returns>現在時刻</returns>
        private string GetFrameDate(PlayInfo playInfo)
        {
            // Picks one current frame across the held screens as the restart point. Comparison
            // uses the ShowMode of the first screen with a frame. In PLAY_MODE the latest frame
            // wins, in B_PLAY_MODE the earliest, and in any other mode the first one found.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.GetFrameDate()");

            string frameDate = "";
            int showMode = 0;
            CompareDateTime compareTime = null;

            for (int i = 0; i < _activeX.Count; i++)
            {
                VIVideo vivideo = _activeX[i];
                AsDateTime frameDateTempTmp = vivideo.NowFrameDate;
                AsDateTime frameDateTemp = vivideo.FrameDate;
                int frameNo = vivideo.FrameNo;
                // Screens without a frame date are ignored entirely and do not set the comparison
                // mode.
                if (frameDateTemp != null)
                {
                    APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent ★★機器ID=" + vivideo.EquipmentId + "/UID=" + _equipment.Uid + "/CH="
                            + vivideo.ChannelNo + "/FrameDate=" + frameDateTemp.LocalTime.ToString() + "/FrameNo=" + frameNo.ToString());
                    //ジャンプ再生ならイベント発生時刻にIntervalを設定する
                    if (playInfo.Cmd == PLAY_CMD_JUMP)
                    {
                        // 次フレーム時刻が取得済みの画面は対象外とする
                        if (vivideo.NextFrameDate != null)
                        {
                            continue;
                        }
                        // For JUMP, a new AsDateTime is built from the shifted GMT, keeping time
                        // zone and summer-time flag. A frame at 10:00:00 with a 30-second interval
                        // becomes 10:00:30. Screens that already have a pending next frame are
                        // skipped.
                        frameDateTemp = new AsDateTime(frameDateTemp.Gmt.Add(playInfo.Interval), frameDateTemp.TimeZone, frameDateTemp.Summertime);
                        APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent JumpTime = " + frameDateTemp + "(Interval = " + playInfo.Interval + ")");
                    }
                    //逆ジャンプ再生ならイベント発生時刻にIntervalを設定する
                    else if (playInfo.Cmd == PLAY_CMD_BJUMP)
                    {
                        // 次フレーム時刻が取得済みの画面は対象外とする
                        if (vivideo.NextFrameDate != null)
                        {
                            continue;
                        }
                        frameDateTemp = new AsDateTime(frameDateTemp.Gmt.Subtract(playInfo.Interval), frameDateTemp.TimeZone, frameDateTemp.Summertime);
                        APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent BJumpTime = " + frameDateTemp + "(Interval = " + playInfo.Interval + ")");
                    }

                    // The first eligible screen fixes both the starting candidate and the
                    // direction used for all later comparisons.
                    if (compareTime == null)
                    {
                        compareTime = new CompareDateTime(frameDateTemp, frameNo);
                        showMode = vivideo.ShowMode;
                    }
                    else
                    {
                        CompareDateTime frameTime = new CompareDateTime(frameDateTemp, frameNo);

                        if (CompareDateTime.Compare(compareTime, frameTime, showMode))
                        {
                            compareTime = frameTime;
                        }
                    }
                }
            }
            //現在と同じ時刻で別フレーム時刻
            if (compareTime != null && string.IsNullOrEmpty(compareTime.FrameDateString) == false)
            {
                // When a frame is found, four PlayInfo fields are filled. FrameDate is
                // yyMMddHHmmss plus the frame number, StartGetFrameNo is set, StartGetFrameDate is
                // local yyyy/MM/dd HH:mm:ss, and AsFrameDate is the GMT text SendPlayCgi uses.
                // Otherwise only DEFAULT_TIMEF is returned and those fields keep their old values.
                frameDate = compareTime.FrameDateString;
                playInfo.StartGetFrameNo = compareTime.FrameNo;
                playInfo.StartGetFrameDate = compareTime.NextFrameDateString;
                playInfo.AsFrameDate = compareTime.AsFrameDate;
            }
            else
            {
                frameDate = DEFAULT_TIMEF;
            }

            return frameDate;
        }
        #endregion

        #region 再生タイマイベント
        /// <summary>
        /// 再生タイマイベント(リアルタイム再生用)
        /// </summary>
        /// <param name="sender">イベント発生元のインスタンス</param>
        /// <param name="e">イベント引数</param>
        private void _playTimer_Tick(object sender, EventArgs e)
        {
            // Only acts when HealthCheckResult is not Enable. The timer is paused, the next frame
            // is shown, and the period is recomputed from the current step before the timer
            // restarts. The period therefore counts from after the display, and a StepUp or
            // StepDown takes effect here.
            tick2 = Environment.TickCount;
            int interval = tick2 - tick;
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent._playTimer_Tick() start  _playTimer_TickEvent "
                                                  + _screenNumber + "画　Interval=" + interval);

            // When HealthCheckResult is Enable, the timer keeps its current state and period and
            // nothing is shown.
            if (_equipment.HealthCheckResult != HealthCheckStatus.Enable)
            {
                if (_playTimer != null)
                {
                    _playTimer.Enabled = false;
                }

                // 画像表示
                NextFrameShowImage();

                // The step is read fresh on each tick, so a changed _stepIndex alters the period
                // without restarting playback.
                if (_playTimer != null)
                {
                    int step = _stepCountCollection[_stepIndex];
                    _playTimer.Interval = SetInterval(step);
                    _playTimer.Enabled = true;
                }
            }

            tick = Environment.TickCount;

            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent._playTimer_Tick() end");
        }

        /// <summary>
        /// 再生直後の画像表示処理
        /// </summary>
        /// <param name="frameDate">日時</param>
        private void FrameShowImage(string frameDate)
        {
            // Every held screen is shown the same date with frame 0, and HealthCheckResult is set
            // to Normal for each screen. A null or empty date shows nothing and leaves
            // HealthCheckResult unchanged.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.FrameShowImage()");
            if (string.IsNullOrEmpty(frameDate) == false)
            {
                for (int i = 0; i < _activeX.Count; i++)
                {
                    APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent ■■ ShowImage():機器ID"
                                               + _activeX[i].EquipmentId + "/UID=" + _equipment.Uid +
                                               "/CH:" + _activeX[i].ChannelNo + "/FrameDate=" + frameDate
                                               + "/FrameNo= 0");
                    _activeX[i].ShowImage(frameDate,0);
                    _equipment.HealthCheckResult = HealthCheckStatus.Normal;
                }
            }
        }

        /// <summary>
        /// 次フレーム日時を取得して、画像を表示する
        /// </summary>
        private void NextFrameShowImage()
        {
            // Unlike AxShowImage, every screen is sent the single chosen date and frame, which
            // keeps all screens in step. If no screen has a pending date, nothing happens.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.ExecutShowImage()");

            CompareDateTime frameShow = GetNextFrameDate();

            // 画像表示
            if (frameShow != null)
            {
                for (int i = 0; i < _activeX.Count; i++)
                {
                    APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent ■■ ShowImage():機器ID"
                               + _activeX[i].EquipmentId + "/UID=" + _equipment.Uid +
                               "/CH:" + _activeX[i].ChannelNo + "/NextFrameDate=" + frameShow.NextFrameDateString
                               + "/NextFrameNo=" + frameShow.FrameNo);
                    _activeX[i].ShowImage(frameShow.NextFrameDateString, frameShow.FrameNo);
                    _equipment.HealthCheckResult = HealthCheckStatus.Normal;
                }
            }
        }

        /// <summary>
        /// Chooses the pending next frame to show. Each screen's NextFrameDate and NextFrameNo are
        /// compared using Compare negated, under the direction from GetPlayMode. Screens without a
        /// pending date are ignored, and null means none had one.
        /// </summary>
        private CompareDateTime GetNextFrameDate()
        {
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.GetNextFrameDate()");

            CompareDateTime compareTime = null;

            for (int i = 0; i < _activeX.Count; i++)
            {
                string nextFrameDate = _activeX[i].NextFrameDate;
                if (string.IsNullOrEmpty(nextFrameDate) == false)
                {
                    int frameNo = _activeX[i].NextFrameNo;
                    APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent ◆◆機器ID:" + _activeX[i].EquipmentId + "/UID=" + _equipment.Uid + "/CH:"
                        + _activeX[i].ChannelNo + "/NextFrameDate=" + _activeX[i].NextFrameDate + "/NextFrameNo=" + _activeX[i].NextFrameNo);

                    // 初回処理にフレーム日時を取得し、次フレーム以降で現時刻と比較
                    if (compareTime == null)
                    {
                        compareTime = new CompareDateTime(nextFrameDate, frameNo);
                    }
                    else
                    {
                        CompareDateTime frameTime = new CompareDateTime(nextFrameDate, frameNo);
                        // Forward keeps the earliest pending frame: between 10:00:01 frame 2 and
                        // 10:00:01 frame 5, frame 2 is kept. Backward keeps the latest. Under any
                        // other direction, Compare returns false, so the last screen's frame wins.
                        if (!CompareDateTime.Compare(compareTime, frameTime, GetPlayMode(_activeX[i])))
                        {
                            compareTime = frameTime;
                        }
                    }
                }
            }

            return compareTime;
        }

        /// <summary>
        /// カメラ数分の再生モードに応じて最終再生モードを取得する
        /// </summary>
        /// <param name="viVideo"></param>
        /// <returns></returns>
        private int GetPlayMode(VIVideo viVideo)
        {
            // Maps _playMode to a comparison direction. Play and FF give PLAY_MODE, and pause
            // follows the first screen's ShowMode. Everything else, including stop, REW and -1,
            // gives B_PLAY_MODE.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.GetPlayMode()");

            if (_playMode == (int)RecorderStatus.PLAY_MODE || _playMode == REC_MODE_FF)
            {
                return (int)RecorderStatus.PLAY_MODE;
            }
            else if (_playMode == REC_MODE_PAUSE)
            {
                return _activeX[0].ShowMode;
            }
            else
            {
                return (int)RecorderStatus.B_PLAY_MODE;
            }

        }

        /// <summary>
        /// アクティブXの映像を停止
        /// </summary>
        private void ActiveXStop()
        {
            // Each screen is cleared, closed and marked Stop on its own. An exception on one is
            // logged and the rest are still processed. The list itself is kept.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.ActiveXStop()");
            if (_playTimer != null)
            {
                _playTimer.Enabled = false;
            }

            for (int i = 0; i < _activeX.Count; i++)
            {
                try
                {
                    VIVideo vivideo = _activeX[i];
                    // 映像をクリアする
                    ((UserVIAPI)vivideo).ClearImage();
                    // ソケットを切る
                    vivideo.svClose();
                    vivideo.Status = VideoActiveXStatus.Stop;
                }
                catch(Exception ex)
                {
                    APLog.Print("PlayComponent", APLog.LogLevel.Notice, "ActiveXStop() ★ex="+ex.ToString());

                }
            }
       }

        /// <summary>
        /// 機器再接続ミドル通知画像取得停止
        /// </summary>
        public void ForcedPlayStop()
        {
            // Stops the timer and forgets the screens without clearing or closing them, unlike
            // ActiveXStop. Later helpers see an empty list until a command refills it.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.ForcedPlayStop()");

            if (_playTimer != null)
            {
                _playTimer.Enabled = false;
            }
            _activeX.Clear();
        }
        #endregion

        #region 再生系(イベント再生関連)
        /// <summary>
        /// 画像取得再生処理の開始
        /// </summary>
        /// <param name="activeX">画像取得再生クラスのインスタンス</param>
        public void SkipBlackImage(IVideoActiveX[] activeX)
        {
            // Jumps every screen past a recording gap in one step. The equipment IDs are validated
            // before anything changes, and _activeX is not used or altered.
            APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.SkipBlackImage()");

            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            for (int i = 0; i < activeX.Length; i++)
            {
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
            }

            #endregion

            // Skipping happens only if every screen, checked in order, is in RecordGap. The first
            // screen that is not stops the scan and cancels the skip, and an empty array also
            // means no skip.
            bool isSkipBlackImage = false;
            DateTime skipBlackImageNextFrameDate = new DateTime(1, 1, 1);
            string skipBlackImageFrameDate = null;
            string[] nextFrameDateArray = new string[activeX.Length];

            // 切り出した黒画像の最大・最小のNextFrameTimeを取得
            for (int i = 0; i < activeX.Length; i++)
            {
                VIVideo viVideo = (VIVideo)activeX[i];
                nextFrameDateArray[i] = viVideo.NextFrameDate;

                // Pending dates are stored per screen, even for screens without a date, so the
                // send loop below can use the same index.
                if (viVideo.IsRecordGap == RecordStatus.RecordGap)
                {
                    isSkipBlackImage = true;

                    // 黒画像のデータがすでに取得されている場合のみ処理する。
                    // (画像が取得できていない機器は再生制御しない)
                    if (string.IsNullOrEmpty(nextFrameDateArray[i]) == false)
                    {
                        // Screens in a gap without a pending date do not affect the target and
                        // receive no request below.
                        skipBlackImageNextFrameDate = GetSkipBlackImageNextFrameDate(skipBlackImageNextFrameDate,
                                                                                     nextFrameDateArray[i], 
												     viVideo.NextFrameTimeZone,
                                                                                     viVideo.ShowMode);
                    }
                }
                else
                {
                    // 黒画像でないデータを処理した場合は、最終データなので抜ける
                    isSkipBlackImage = false;
                    break;
                }
            }

            // 切り出した黒画像の範囲を飛ばすために、再生開始要求
            if (isSkipBlackImage)
            {
                // The target is formatted in GMT as yyyy/MM/dd Uhh:mm:ss, the layout SendPlayCgi
                // also builds for Play.
                skipBlackImageFrameDate =
                    string.Format(null, "{0:D4}/{1:D2}/{2:D2} U{3:D2}:{4:D2}:{5:D2}",
                        skipBlackImageNextFrameDate.Year,
                        skipBlackImageNextFrameDate.Month,
                        skipBlackImageNextFrameDate.Day,
                        skipBlackImageNextFrameDate.Hour,
                        skipBlackImageNextFrameDate.Minute,
                        skipBlackImageNextFrameDate.Second,
                        skipBlackImageNextFrameDate.Millisecond);

                // Each screen with a pending date has its gap flag and pending date cleared and is
                // sent PlayControlByTime with the shared target. A failure raises a CGIErr network
                // event without stopping the loop. Fisheye screens first get ImageFitToControl 2
                // if it was 0, then their crop applied.
                for (int i = 0; i < activeX.Length; i++)
                {
                    VIVideo vivideo = (VIVideo)activeX[i];
                    if (string.IsNullOrEmpty(nextFrameDateArray[i]) == false)
                    {
                       //Uniview映像の場合
                        if (activeX[i].FishEyeDecodeEnabled == 1)
                        {
                           if (activeX[i].ImageFitToControl == 0) activeX[i].ImageFitToControl = 2;
                           _equipment.SetFishEyeCrop((VIVideo)activeX[i]);
                        }
                        vivideo.IsRecordGap = RecordStatus.Normal;
                        APLog.Print("Nd400", APLog.LogLevel.Notice, "PlayComponent.SkipBlackImage() webvideo.StartPlay() Start:" + skipBlackImageFrameDate.ToString());
                        vivideo.NextFrameDate = null;
                        if (((UserVIAPI)vivideo).PlayControlByTime(skipBlackImageFrameDate) != PLAY_RET_OK)
                        {
                            _equipment.FireNetworkErrorEvent(NetworkErrorStatus.PlayCgi, LogOnResult.CGIErr);
                        }
                        APLog.Print("Nd400", APLog.LogLevel.Notice, "PlayComponent.SkipBlackImage() webvideo.StartPlay() End");
                        APLog.Print("Nd400", APLog.LogLevel.Notice, "PlayComponent 黒画スキップ用NextFrameDate = "
                                        + skipBlackImageFrameDate + "(機器ID:" + activeX[i].EquipmentId + " CH:" + activeX[i].ChannelNo + ")");
                    }
                }
            }
        }

        private DateTime GetSkipBlackImageNextFrameDate(DateTime compareFrameDate,
                                                        string nextFrameDate,
						        int timeZone,
                                                        int showMode)
        {
            // The pending date is parsed as local time in the given time zone and converted to
            // GMT, so dates from screens in different zones compare on one scale.
            DateTime frameDate = AsDateTime.GetDateTimeFromString(nextFrameDate,false);

	    // 指定したタイムゾーンのローカル日時からGMT日時に変換
            frameDate = ChangeGMT(frameDate, timeZone);
            // MinValue means no target yet, so the first date is taken as is. Later dates keep the
            // earliest while _playDirection is not 1 (forward) and the latest when it is 1
            // (backward).
            if (DateTime.MinValue == compareFrameDate)
            {
                compareFrameDate = frameDate;
            }
            else
            {
                if (_playDirection != 1)
                {
                    if (compareFrameDate > frameDate)
                    {
                        compareFrameDate = frameDate;
                    }
                }
                else
                {
                    if (compareFrameDate < frameDate)
                    {
                        compareFrameDate = frameDate;
                    }
                }
            }

            return compareFrameDate;
        }

        /// <summary>
        /// 指定したタイムゾーンのローカル日時からGMT日時に変換
        /// </summary>
        /// <param name="frameDate">日時</param>
        /// <param name="timeZone">タイムゾーン</param>
        /// <returns>日時</returns>
        private static DateTime ChangeGMT(DateTime frameDate, int timeZone)
        {
            // Interprets frameDate as local time in timeZone, with false passed as the summer-time
            // argument, and returns the GMT equivalent.
            return AsDateTime.FromLocalTime(frameDate, timeZone, false).Gmt;
        }
        #endregion

        /// <summary>
        /// Holds one frame time and frame number, plus the source AsDateTime when built from one.
        /// Only the AsDateTime constructor sets _asFrameDate, so AsFrameDate works only on such
        /// instances. GetFrameDate, its only reader here, always uses that constructor.
        /// </summary>
        private class CompareDateTime
        {
            private DateTime _frameDate;
            private int _frameNo;
            private AsDateTime _asFrameDate;

            public CompareDateTime(DateTime frameDate, int frameNo)
            {
                _frameDate = frameDate;
                _frameNo = frameNo;
              }

            /// <summary>
            /// Text is parsed by AsDateTime.GetDateTimeFromString with true.
            /// GetSkipBlackImageNextFrameDate passes false for the same kind of pending-date text.
            /// </summary>
            public CompareDateTime(string frameDate, int frameNo)
            {
                _frameDate = AsDateTime.GetDateTimeFromString(frameDate,true);
                _frameNo = frameNo;
            }
            public CompareDateTime(AsDateTime frameDate, int frameNo)
            {
                // Local time is stored, so FrameDateString and NextFrameDateString give local time
                // while AsFrameDate gives GMT.
                _frameDate = frameDate.LocalTime;
                _frameNo = frameNo;
		_asFrameDate = frameDate;
            }

            private DateTime FrameDate
            {
                get { return _frameDate; }
            }
            public string NextFrameDateString
            {
                get
                {
                    // Local or parsed time as yyyy/MM/dd HH:mm:ss, without frame number.
                    // StatusDecide and ShowImage calls use it as the display date.
                    return string.Format(null, "{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}",
                        _frameDate.Year, _frameDate.Month, _frameDate.Day, _frameDate.Hour, _frameDate.Minute, _frameDate.Second);
                }
            }
            public string FrameDateString
            {
                get
                {
                    // Two-digit year through seconds, then the frame number padded to at least two
                    // digits. Frame 7 ends in 07 and frame 123 in 123, so equal strings mean the
                    // same second and frame.
                    string frameDate = string.Format(null, "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                        _frameDate.Year, _frameDate.Month, _frameDate.Day, _frameDate.Hour, _frameDate.Minute, _frameDate.Second).Remove(0, 2) + _frameNo.ToString("00");

                    return frameDate;
                }
            }
            /// <summary>
            /// フレーム日時文字列生成処理(年月日時分秒のみ使用)
            /// </summary>
            public string frameDate
            {
                get
                {
                    string frameDate = string.Format(null, "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                _frameDate.Year, _frameDate.Month, _frameDate.Day, _frameDate.Hour, _frameDate.Minute, _frameDate.Second);

                    return frameDate;
                }
            }
            public int FrameNo
            {
                get { return _frameNo; }
            }
            public string AsFrameDate
            {
                get
                {
                    return string.Format(null, "{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}",
                        _asFrameDate.Gmt.Year, _asFrameDate.Gmt.Month, _asFrameDate.Gmt.Day, _asFrameDate.Gmt.Hour, _asFrameDate.Gmt.Minute, _asFrameDate.Gmt.Second);
                }
            }

            /// <summary>
            /// Returns true when left precedes right in the given direction. In PLAY_MODE that
            /// means left is earlier, or the same time with a smaller frame number. In B_PLAY_MODE
            /// it means left is later, or the same time with a larger frame number. Equal values
            /// and any other direction give false. For example, 10:00:00 frame 3 against 10:00:00
            /// frame 5 in PLAY_MODE gives true.
            /// </summary>
            public static bool Compare(CompareDateTime leftText, CompareDateTime rightText, int direction)
            {
                APLog.Print("VI", APLog.LogLevel.Notice, "PlayComponent.Compare()");

                if (direction == (int)RecorderStatus.PLAY_MODE)
                {
                    if (leftText.FrameDate < rightText.FrameDate)
                    {
                        return true;
                    }
                    else if (leftText.FrameDate == rightText.FrameDate)
                    {
                        if (leftText.FrameNo < rightText.FrameNo)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (direction == (int)RecorderStatus.B_PLAY_MODE)
                {
                    if (leftText.FrameDate > rightText.FrameDate)
                    {
                        return true;
                    }
                    else if (leftText.FrameDate == rightText.FrameDate)
                    {
                        if (leftText.FrameNo > rightText.FrameNo)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
