/*
 * Drives playback of recorded video from an Asr500 recorder on a set of EvVideo controls. Each
 * public button method copies the controls into _activeX and wraps a command string in a PlayInfo.
 * Start commands go to InitializeDecideOperation, which also validates channels; the rest go to
 * DecideOperation. Both log on and call SendPlayCgi, which opens each control, issues Play or
 * PlayControl calls, and records _cgiRet and _playDirection. Overloads that take a shared memory
 * name and a mutex coordinate logon, logoff and a busy flag with other viewer processes. A Windows
 * Forms timer steps the shown frames at an interval from SetInterval.
 */
using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using CALRIVEX.Lib.EvApi;
using CameraInfo = CALRIVEX.Lib.VIApi.CameraInfo;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Account;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// PlayComponentクラス。
    /// </summary>
    public class PlayComponent : Lorvolin.Bus.Asx.Logic.Equipments.IPlay, Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        //
        // フィールド
        //

        /// <summary>プレイインターバル</summary>
        private System.Windows.Forms.Timer _playTimer = new System.Windows.Forms.Timer();
        /// <summary>ActiveXクラス　リスト</summary>
        private List<EvVideo> _activeX = new List<EvVideo>();
        /// <summary>SetupDataファイル名</summary>
        private static string _fileName = ConstantManager.GetApplicationXmlPath() + "\\Equipments.xml";
        /// <summary>Asr500クラスのインスタンス</summary>
        private Asr500Component _equipment;
        /// <summary>前回のコマンドを保存する変数</summary>
        private string _oldCmd = "";
        /// <summary>スクリーン数</summary>
        private int _screenNumber;
        /// <summary>倍速値のインデックス</summary>
        private int _stepIndex;
        /// <summary>倍速値のコレクション</summary>
        private Collection<int> _stepCountCollection = new Collection<int>();
        /// <summary>1画1倍速値</summary>
        private int _oneStrokes;
        /// <summary>4画1倍速値</summary>
        private int _fourStrokes;
        /// <summary>6画1倍速値</summary>
        private int _sixStrokes;
        /// <summary>9画1倍速値</summary>
        private int _nineStrokes;
        /// <summary>16画1倍速値</summary>
        private int _sixteenStrokes;
        /// <summary>再生の方向</summary>
        private int _playDirection;
        /// <summary>再生モード</summary>
        private int _playMode;
        /// <summary>CGI送信結果</summary>
        private bool _cgiRet;
        /// <summary>タイマー前回処理時刻</summary>
        private int tick;
        /// <summary>タイマー今回処理時刻</summary>
        private int tick2;
        /// <summary>カメラチャンネル数の最大値</summary>
        private const int CAMERA_CH = 16;
        /// <summary>ＣＧＩ受取情報：再生OK</summary>
        private const int PLAY_RET_OK = 0;
        /// <summary>ＣＧＩ受取情報：再生NG</summary>
        private const int PLAY_RET_NG = -1;
        /// <summary>タイマ日時の初期値</summary>
        private const string DEFAULT_TIMEF = "AS60_UNKNOWN";
        /// <summary>現在の動作モード：停止</summary>
        private const int REC_MODE_STOP	= 0;
        /// <summary>現在の動作モード：再生</summary>
        private const int REC_MODE_PLAY	= 1;
        /// <summary>現在の動作モード：逆再生</summary>
        private const int REC_MODE_BPLAY = 2;
        /// <summary>現在の動作モード：早送り</summary>
        private const int REC_MODE_FF = 3;
        /// <summary>現在の動作モード：巻き戻し</summary>
        private const int REC_MODE_REW = 4;
        /// <summary>現在の動作モード：一時停止</summary>
        private const int REC_MODE_PAUSE = 5;
        /// <summary>コマンドタイプ：通常再生</summary>
        private const string PLAY_CMD_PLAY = "PLAY";
        /// <summary>コマンドタイプ：逆再生</summary>
        private const string PLAY_CMD_BPLAY = "BPLAY";
        /// <summary>コマンドタイプ：早送り再生</summary>
        private const string PLAY_CMD_FF = "FF";
        /// <summary>コマンドタイプ：逆戻し再生</summary>
        private const string PLAY_CMD_REW = "REW";
        /// <summary>コマンドタイプ：順方向コマ送り</summary>
        private const string PLAY_CMD_NEXTSKIP = "NEXTSKIP";
        /// <summary>コマンドタイプ：逆方向コマ送り</summary>
        private const string PLAY_CMD_PREVSKIP = "PREVSKIP";
        /// <summary>コマンドタイプ：順方向１マイコマ</summary>
        private const string PLAY_CMD_NEXTFRAME = "NEXTFRAME";
        /// <summary>コマンドタイプ：逆方向１マイコマ</summary>
        private const string PLAY_CMD_PREVFRAME = "PREVFRAME";
        /// <summary>コマンドタイプ：日時指定再生</summary>
        private const string PLAY_CMD_GOTODATE = "GOTODATE";
        /// <summary>コマンドタイプ：最新再生</summary>
        private const string PLAY_CMD_GOTOLAST = "GOTOLAST";
        /// <summary>コマンドタイプ：一時停止</summary>
        private const string PLAY_CMD_PAUSE = "PAUSE";
        /// <summary>コマンドタイプ：再生停止</summary>
        private const string PLAY_CMD_STOP = "STOP";
        /// <summary>コマンドタイプ：時間スキップ順方向</summary>
        private const string PLAY_CMD_JUMP = "JUMP";
        /// <summary>コマンドタイプ：時間スキップ逆方向</summary>
        private const string PLAY_CMD_BJUMP = "BJUMP";
        /// <summary>コマンドタイプ：イベント直接指定　順方向</summary>
        private const string PLAY_CMD_DIRECT_FF = "DIRECT_FF";
        /// <summary>コマンドタイプ：イベント直接指定　逆方向</summary>
        private const string PLAY_CMD_DIRECT_REW = "DIRECT_REW";
        /// <summary>コマンドタイプ：待機復帰再生</summary>
        private const string PLAY_CMD_RECOVERY = "RECOVERY";
        /// <summary>1倍速値</summary>
        private const int ONE_STROKES = 1;
        /// <summary>タイマーループ処理間隔： 50ｍｓ秒Sleep</summary>
        private const int SLEEP_INTERVAL = 50;

        /// <summary>UID・プロセスID情報　要求コマンドタイプ</summary>
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        //識別フラグ
        private const int EQUIPMENT_ID_NO_PROC = 0;
        /// <summary>
        /// Process number 1 in areaNoToShareMemAreaNo, next to EQUIPMENT_ID_NO_PROC for process 0.
        /// These two map to area offsets 0 and 4. Processes 2 and 3 are matched by literal numbers
        /// in the same switch.
        /// </summary>
        private const int EQUIPMENT_ID_WAIT_PROC = 1;

        //
        // コンストラクタ
        //

        /// <summary>
        ///  初期化を行います。
        /// </summary>
		public PlayComponent(IEquipment equipment)
		{
            // The constructor wires the timer handler and reads every speed setting from the
            // equipment type once. Later calls read only the cached fields and the step
            // collection, not the equipment type. Decode memory sizes and HTTP timeouts are the
            // exception: they are parsed again on each use.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.PlayComponent()");

			// The null check runs before the cast. A null argument therefore raises
			// ArgumentNullException instead of being stored.
			if (equipment == null)
			{
				throw new ArgumentNullException("equipment");
			}

            // The cast fixes the concrete recorder type for every later call. A non-null
            // IEquipment of any other class fails here with InvalidCastException, so the component
            // is never built half-configured.
            _equipment = (Asr500Component)equipment;

            // 倍速値コレクションを構築
            _playTimer.Tick += new EventHandler(this._playTimer_Tick);
            // The setup must contain keys StepCount1 through StepCountN, where N is the value of
            // StepCount. A missing or non-numeric value makes int.Parse throw and construction
            // fails.
            int stepCount = int.Parse(_equipment.EquipmentType.GetInfo("StepCount"));
            // With StepCount 3, the keys StepCount1, StepCount2 and StepCount3 fill indices 0, 1
            // and 2. _stepIndex starts at 0, so StepCount1 is the step in use until StepUp or
            // StepDown moves it. A StepCount of 0 leaves the collection empty.
            for (int i = 1; i < stepCount + 1; i++)
            {
                _stepCountCollection.Add(int.Parse(_equipment.EquipmentType.GetInfo("StepCount" + i.ToString())));
            }

            // 1倍速値取得
            _oneStrokes = int.Parse(_equipment.EquipmentType.GetInfo("OneStrokes"));
            // 4倍速値取得
            _fourStrokes = int.Parse(_equipment.EquipmentType.GetInfo("FourStrokes"));
            // 6倍速値取得
            _sixStrokes = int.Parse(_equipment.EquipmentType.GetInfo("SixStrokes"));
            // 9倍速値取得
            _nineStrokes = int.Parse(_equipment.EquipmentType.GetInfo("NineStrokes"));
            // 16倍速値取得
            _sixteenStrokes = int.Parse(_equipment.EquipmentType.GetInfo("SixteenStrokes"));
        }
        /// <summary>
        /// Returns the equipment settings for equipmentID only when the EquipmentInfo command query
        /// ends with NormalEnd and the database lookup returns 0. Every other outcome returns null,
        /// including a null command from the query.
        /// </summary>
        EquipmentModel getEquipmentModelInfo(int equipmentID)
        {
            CommandInfo rtnComInfo;
            // QueryCommand fills rtnComInfo through an out parameter. Only its status is checked
            // here; the command object it carries is never run.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out rtnComInfo);
            if (rtnComInfo != null && rtnComInfo.CommandStatus == CommandStatus.NormalEnd)
            {
                //取得成果時は、機器の設定情報を返却する。
                EquipmentModel equipModelTemp = null;
                // equipModelTemp starts null and is filled by reference. A non-zero result
                // discards whatever was written, and the method falls through to return null.
                int execResult = ASDBRemoteObject.ASDBRemoteObjectWrapper.GetEquipmentInfo(equipmentID, ref equipModelTemp);

                if (execResult == 0)
                {
                    return equipModelTemp;
                }
            }
            return null;
        }

        //
        // パブリックメソッド
        //

        /// <summary>
        /// [ ⇒ ] ボタンを押下します。（交互指定対応）
        /// </summary>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool StepUp()
        {
            // Only the one-screen layout accepts speed changes. The index moves toward the start
            // of the collection. At index 0, or with any other screen count, the call returns
            // false and leaves the timer interval untouched.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.StepUp()");

            // 1画面モード確認
            // 範囲チェック
            if ((_screenNumber == 1) &&
                ((0 < _stepIndex) &&
                (_stepIndex < _stepCountCollection.Count)))
            {
                // 倍速値減算
                _stepIndex--;
                // With steps 100, 200 and 300 and the index at 2, the index becomes 1 and the
                // timer interval is set to 200 ms. For one screen, SetInterval returns any
                // non-zero step unchanged.
                int step = _stepCountCollection[_stepIndex];
                // タイマーをセットする
                _playTimer.Interval = this.SetInterval(step);

                return true;
            }
            return false;
        }

        /// <summary>
        /// [ ⇐ ] ボタンを押下します。（交互指定対応）
        /// </summary>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool StepDown()
        {
            // Mirror of StepUp: the index moves toward the end of the collection. At the last
            // index, Count - 1, the call returns false. With an empty collection the range test
            // fails at once, so nothing is indexed.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.StepDown()");

            // 1画面モード確認
            // 範囲チェック
            if ((this._screenNumber == 1) &&
                ((0 <= this._stepIndex) &&
                (this._stepIndex < this._stepCountCollection.Count - 1)))
            {
                // 倍速値加算
                this._stepIndex++;
                // With steps 100, 200 and 300 and the index at 0, the index becomes 1 and the
                // interval becomes 200 ms. A configured step of 0 would fall back to OneStrokes
                // inside SetInterval.
                int step = this._stepCountCollection[this._stepIndex];
                // タイマーをセットする
                this._playTimer.Interval = this.SetInterval(step);

                return true;
            }
            return false;

        }

        /// <summary>
        /// [ ▶ ] ボタンを押下します。
        /// </summary>
        /// <param name="activeX">再生したい動画の設定が入ったActiveXクラス(複数)</param>
        /// <param name="screenNumber">表示動画数</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <param name="sdStream">sdStream</param>
        /// <param name="sdDstType">sdDstType</param>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool StartPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType, bool st2 = false)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.StartPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // The stored list is replaced, not extended, so the timer, clears and sends that
            // follow act only on these controls. Each element is cast to EvVideo, and any other
            // control type throws InvalidCastException before anything is sent.
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }
            this._screenNumber = screenNumber;
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PLAY);
            // The decode type comes from the first control alone, so an empty array throws here
            // before any logon. SendPlayCgi works out its own decode type per control rather than
            // reading this value.
            playInfo.DecodeType = Common.FrameRateCalculation.GetDecModeForASR500(screenNumber, activeX[0].Monitor, activeX[0].LayoutType, activeX[0].QuoridorType);

            return this.InitializeDecideOperation(playInfo, shareMemName, areaNo, memMutex);
        }

        /// <summary>
        /// Start without shared memory. The controls and screen count are stored as in the overload
        /// above, but no decode type is computed. InitializeDecideOperation then logs on directly
        /// and accepts only 16- or 32-channel recorders.
        /// </summary>
        public bool StartPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.StartPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }
            this._screenNumber = screenNumber;
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PLAY);
            return this.InitializeDecideOperation(playInfo);
        }

        /// <summary>
        /// [ 待機復帰再生（いきなり再生）]
        /// </summary>
        /// <param name="activeX">再生したい動画の設定が入ったActiveXクラス(複数)</param>
        /// <param name="screenNumber">表示動画数</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool StartRecoveryPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, bool st2 = false)
        {
            // RECOVERY goes through the same start path as PLAY. In SendPlayCgi it always calls
            // Play with the current frame date and then PlayControl(4, 1), whereas PLAY calls Play
            // first only for a stopped control.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.StartPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }
            this._screenNumber = screenNumber;
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_RECOVERY);
            playInfo.DecodeType = Common.FrameRateCalculation.GetDecModeForASR500(screenNumber, activeX[0].Monitor, activeX[0].LayoutType, activeX[0].QuoridorType);

            return this.InitializeDecideOperation(playInfo, shareMemName, areaNo, memMutex);
        }
        /// <summary>
        /// [ ■ ] ボタンを押下します。
        /// </summary>
        /// <param name="activeX">再生したい動画の設定が入ったActiveXクラス(複数)</param>
        /// <param name="networkErrorStatus">ネットワークエラーの種類</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="procNo">プロセス番号</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex, int screenNumber)
        {
            // StopPlay does not refill _activeX, so the controls from the previous command are the
            // ones stopped. The array passed in is read only to find the shared-memory areas when
            // the recorder is not initialized.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.StopPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // STOP is built with the single-argument constructor, so its FrameDate starts at
            // DEFAULT_TIMEF. When the recorder is initialized, DecideOperation replaces it with
            // the frame date read from the controls before sending.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_STOP);

            this.PlayTimerStop();
            // AxClear clears images only for skip, jump and date commands, so for STOP it changes
            // nothing. The images are cleared later by ActiveXStop, and only when the first
            // control is still playing.
            this.AxClear(playInfo);

            // DecideOperation excludes STOP from a true result, so this method returns false
            // whether or not the stop command reached the recorder.
            return this.DecideOperation(activeX, playInfo, networkErrorStatus, shareMemName, procNo, memMutex);
        }
        /// <summary>
        /// Stop without shared memory. When the recorder is not initialized, the decide step runs
        /// StopStatusCgi on the equipment status instead of logging off areas through shared
        /// memory.
        /// </summary>
        public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, int screenNumber)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.StopPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_STOP);

            this.PlayTimerStop();
            this.AxClear(playInfo);

            return this.DecideOperation(playInfo, networkErrorStatus);
        }

        /// <summary>
        /// [ ▶ ](日時指定)ボタンを押下します。
        /// </summary>
        /// <param name="activeX">再生したい動画の設定が入ったActiveXクラス(複数)</param>
        /// <param name="asDateTime">移動指定時刻情報クラス</param>
        /// <param name="sdSearch">SD検索フラグ</param>
        /// <param name="screenNumber">表示動画数</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <param name="sdStream">sdStream</param>
        /// <param name="sdDstType">sdDstType</param>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType, bool st2 = false)
        {
            // Date play with shared memory. The requested instant is rebuilt with the machine's
            // base offset and a daylight flag before it is wrapped in a GOTODATE PlayInfo and sent
            // through the start path.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.GoToDate()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // The screen count is stored before the start path runs, so SetDecodeMemory and
            // SetInterval see the new layout on this call.
            this._screenNumber = screenNumber;

            System.TimeZoneInfo timeZoneInfo;
            int timeZone;
            TimeSpan span;
            DateTime dispTime;
            DateTime convert;
            bool Summertime;
            AsDateTime TimeF;
            PlayInfo playInfo;

            timeZoneInfo = System.TimeZoneInfo.Local;
            // The base offset is converted to minutes, and daylight saving is ignored here. For
            // example, +09:00 gives 540, and -03:30 gives -180 + -30 = -210, since Hours and
            // Minutes carry the same sign.
            timeZone = timeZoneInfo.BaseUtcOffset.Hours * 60 + timeZoneInfo.BaseUtcOffset.Minutes;
            // The span repeats the base offset as hours and minutes. Adding it to the GMT time
            // gives standard local time, with no daylight adjustment.
            span = new System.TimeSpan(timeZoneInfo.BaseUtcOffset.Hours, timeZoneInfo.BaseUtcOffset.Minutes, 0);
            // For a GMT time of 01:00 and a base offset of +09:00, this gives 10:00 local.
            dispTime = asDateTime.Gmt + span;
            // ConvertTimeFromUtc applies the zone's full rules, daylight saving included. During
            // daylight saving it is ahead of dispTime, for example 11:00 against 10:00 with a
            // one-hour shift.
            convert = System.TimeZoneInfo.ConvertTimeFromUtc(asDateTime.Gmt, timeZoneInfo);
            Summertime = false;
            // Adding the base offset and converting by the time zone give different results only
            // when daylight saving applies at that instant. That difference sets the Summertime
            // flag.
            if (dispTime.CompareTo(convert) != 0)
            {
                Summertime = true;
            }
            // The new AsDateTime keeps the original GMT instant but carries the offset in minutes
            // and the daylight flag. PlayInfo builds both its local and its GMT strings from it.
            TimeF = new AsDateTime(asDateTime.Gmt, timeZone, Summertime);
            // The date constructor sets FrameDate to a compact local string instead of
            // DEFAULT_TIMEF. It fills GotoDateFrameDate with the GMT string that
            // InitializeDecideOperation later copies into AsFrameDate.
            playInfo = new PlayInfo(PLAY_CMD_GOTODATE, TimeF);
            playInfo.DecodeType = Common.FrameRateCalculation.GetDecModeForASR500(screenNumber, activeX[0].Monitor, activeX[0].LayoutType, activeX[0].QuoridorType);
            return this.InitializeDecideOperation(playInfo, shareMemName, areaNo, memMutex);
        }
        /// <summary>
        /// Date play without shared memory. The AsDateTime is passed to PlayInfo unchanged, without
        /// recomputing the offset or the daylight flag as the shared-memory overload does.
        /// </summary>
        public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch,  int screenNumber, int sdStream, int sdDstType)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.GoToDate()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }
            this._screenNumber = screenNumber;

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_GOTODATE, asDateTime);

            return this.InitializeDecideOperation(playInfo);
        }

        /// <summary>
        /// [ ◀ ] 逆再生ボタンを押下します。
        /// </summary>
        /// <param name="activeX">再生したい動画の設定が入ったActiveXクラス(複数)</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <param name="screenNumber">表示動画数</param>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool BackPlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.BackPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // BackPlay leaves _screenNumber as the last start method set it. Later intervals and
            // decode memory sizes therefore follow that earlier layout.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_BPLAY);
            playInfo.DecodeType = Common.FrameRateCalculation.GetDecModeForASR500(screenNumber, activeX[0].Monitor, activeX[0].LayoutType, activeX[0].QuoridorType);
            // DecideOperation stops the timer, reads the current frame date, logs on and sends.
            // For BPLAY, SendPlayCgi issues PlayControl(5, 1) and records direction 1 on success.
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex);
        }
        /// <summary>
        /// Reverse play without shared memory. The command is sent without a decode type and
        /// without the shared-memory busy flag.
        /// </summary>
        public bool BackPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.BackPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_BPLAY);
            return this.DecideOperation(playInfo);
        }

        /// <summary>
        /// [ || ] ボタンを押下します。
        /// </summary>
        /// <param name="activeX">再生したい動画の設定が入ったActiveXクラス(複数)</param>
        /// <param name="screenNumber">表示動画数</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool Pause(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // PAUSE is sent to each control as PlayControl(3, 1). The recorded play direction is
            // left as it was, so a later FF, REW or BPLAY still sees the direction from before the
            // pause.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.Pause()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PAUSE);
            // 決定動作処理
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex);
        }
        public bool Pause(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.Pause()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PAUSE);
            // 決定動作処理
            return this.DecideOperation(playInfo);
        }

        /// <summary>
        /// [ ≫ ] 早送りボタンを押下します。
        /// </summary>
        /// <param name="activeX">再生したい動画の設定が入ったActiveXクラス(複数)</param>
        /// <param name="screenNumber">表示動画数</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <param name="sdStream">sdStream</param>
        /// <param name="sdDstType">sdDstType</param>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool FastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType)
        {
            // FF ramps the speed per control in SendPlayCgi. Coming from reverse, or from speed 0,
            // it starts at 2; speeds 1 to 4 step up by one, and speed 5 or more is sent again
            // unchanged.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.FastPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_FF);
            playInfo.DecodeType = Common.FrameRateCalculation.GetDecModeForASR500(screenNumber, activeX[0].Monitor, activeX[0].LayoutType, activeX[0].QuoridorType);

            // 決定動作処理
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex);
        }
        /// <summary>
        /// Without shared memory, fast play is sent as DIRECT_FF with the default DirectStep of 1.
        /// Each control therefore gets PlayControl(4, 1) instead of the FF speed ramp.
        /// </summary>
        public bool FastPlay(IVideoActiveX[] activeX, int screenNumber, int sdStream, int sdDstType)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.FastPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_DIRECT_FF);

            // 決定動作処理
            return this.DecideOperation(playInfo);
        }

        /// <summary>
        /// [ ≪ ] 巻き戻しボタンを押下します。
        /// </summary>
        /// <param name="activeX">再生したい動画の設定が入ったActiveXクラス(複数)</param>
        /// <param name="screenNumber">表示動画数</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // REW mirrors FF in SendPlayCgi with command 5. Coming from forward, or from speed 0,
            // it starts at 2, otherwise it steps up, and it records direction 1 unless a call
            // fails.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.BackFastPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_REW);
            playInfo.DecodeType = Common.FrameRateCalculation.GetDecModeForASR500(screenNumber, activeX[0].Monitor, activeX[0].LayoutType, activeX[0].QuoridorType);

            // 決定動作処理
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex);
        }
        /// <summary>
        /// Without shared memory, rewind is sent as DIRECT_REW with DirectStep 1, giving
        /// PlayControl(5, 1) on each control and direction 1 on success.
        /// </summary>
        public bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.BackFastPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_DIRECT_REW);

            // 決定動作処理
            return this.DecideOperation(playInfo);
        }

        /// <summary>
        /// [ ⊿ ] コマ送りボタンを押下します。
        /// </summary>
        /// <param name="activeX">再生したい動画の設定が入ったActiveXクラス(複数)</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <param name="screenNumber">表示動画数</param>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool FramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber)
        {
            // NEXTFRAME runs in two passes. First it sends PlayControl(3, 1) to every control that
            // has a frame and is not at its last one. Then the controls showing the earliest of
            // those frames get PlayControl(6, 1) if paused, followed by PlayControl(3, 1).
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.FramePlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_NEXTFRAME);
            // 決定動作処理
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex);
        }
        public bool FramePlay(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.FramePlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_NEXTFRAME);
            // 決定動作処理
            return this.DecideOperation(playInfo);
        }

        /// <summary>
        /// [ ⊿ ] 逆戻しコマ送りボタンを押下します。
        /// </summary>
        /// <param name="activeX">再生したい動画の設定が入ったActiveXクラス(複数)</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <param name="screenNumber">表示動画数</param>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool BackFramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber)
        {
            // PREVFRAME uses the same two passes, with controls at their first frame left out. The
            // latest frame date is chosen instead of the earliest, and PlayControl(7, 1) takes the
            // place of PlayControl(6, 1).
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.BackFramePlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PREVFRAME);
            // 決定動作処理
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex);
        }
        public bool BackFramePlay(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.BackFramePlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PREVFRAME);
            // 決定動作処理
            return this.DecideOperation(playInfo);
        }

        /// <summary>
        /// [ ⇒ ] スキップ（順再生スキップ）ボタンを押下します。
        /// </summary>
        /// <param name="activeX">再生したい動画の設定が入ったActiveXクラス(複数)</param>
        /// <param name="screenNumber">表示動画数</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool Skip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // NEXTSKIP clears the gap information and sends PlayControl(10, 1). A paused control
            // is first sent PlayControl(4, 1). The recorded direction is left unchanged.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.Skip()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_NEXTSKIP);
            playInfo.DecodeType = Common.FrameRateCalculation.GetDecModeForASR500(screenNumber, activeX[0].Monitor, activeX[0].LayoutType, activeX[0].QuoridorType);

            // 決定動作処理
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex);
        }
        public bool Skip(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.Skip()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_NEXTSKIP);
            // 決定動作処理
            return this.DecideOperation(playInfo);
        }

        /// <summary>
        /// [ ⇐ ] スキップ（逆再生スキップ）ボタンを押下します。
        /// </summary>
        /// <param name="activeX">再生したい動画の設定が入ったActiveXクラス(複数)</param>
        /// <param name="screenNumber">表示動画数</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool BackSkip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // PREVSKIP follows the same steps as NEXTSKIP but with PlayControl(11, 1).
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.BackSkip()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PREVSKIP);
            playInfo.DecodeType = Common.FrameRateCalculation.GetDecModeForASR500(screenNumber, activeX[0].Monitor, activeX[0].LayoutType, activeX[0].QuoridorType);

            // 決定動作処理
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex);
        }
        public bool BackSkip(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.BackSkip()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PREVSKIP);
            // 決定動作処理
            return this.DecideOperation(playInfo);
        }

        /// <summary>
        /// [ →] (順再生)時間指定順方向スキップボタンを押下します。
        /// </summary>
        /// <param name="activeX">再生したい動画の設定が入ったActiveXクラス(複数)</param>
        /// <param name="interval">実行時間</param>
        /// <param name="sdSearch">SD検索判定フラグ</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <param name="screenNumber">表示動画数</param>
        /// <param name="sdStream">sdStream</param>
        /// <param name="sdDstType">sdDstType</param>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber, int sdStream, int sdDstType, bool st2 = false)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.Jump()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_JUMP, interval);
            // The interval travels in PlayInfo. GetFrameDate adds it to the displayed time of
            // controls with no pending frame. SendPlayCgi sends the result through
            // PlayControlByTime to a playing control, or through Play to any other. If every
            // control has a pending frame, no date is found and an empty string is sent.
            playInfo.DecodeType = Common.FrameRateCalculation.GetDecModeForASR500(screenNumber, activeX[0].Monitor, activeX[0].LayoutType, activeX[0].QuoridorType);

            // 決定動作処理
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex);
        }
        public bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.Jump()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_JUMP, interval);
            // 決定動作処理
            return this.DecideOperation(playInfo);
        }

        /// <summary>
        /// [ ←] (逆再生)時間指定逆方向スキップボタンを押下します。
        /// </summary>
        /// <param name="activeX">再生したい動画の設定が入ったActiveXクラス(複数)</param>
        /// <param name="interval">実行時間</param>
        /// <param name="sdSearch">SD検索判定フラグ</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <param name="screenNumber">表示動画数</param>
        /// <param name="sdStream">sdStream</param>
        /// <param name="sdDstType">sdDstType</param>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber, int sdStream, int sdDstType, bool st2 = false)
        {
            // BJUMP subtracts the interval in GetFrameDate; from there on, SendPlayCgi treats it
            // exactly as JUMP.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.BackJump()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_BJUMP, interval);
            playInfo.DecodeType = Common.FrameRateCalculation.GetDecModeForASR500(screenNumber, activeX[0].Monitor, activeX[0].LayoutType, activeX[0].QuoridorType);

            // 決定動作処理
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex);
        }
        public bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.BackJump()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_BJUMP, interval);
            // 決定動作処理
            return this.DecideOperation(playInfo);
        }

        // IPlay is called without the ST2 flag.
        bool IPlay.GoToLast(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            return GoToLast(activeX, screenNumber, shareMemName, areaNo, memMutex, false);
        }

        /// <summary>
        /// 最新再生ボタンを押下します。
        /// </summary>
        /// <param name="activeX">再生したい動画の設定が入ったActiveXクラス(複数)</param>
        /// <param name="screenNumber">表示動画数</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool GoToLast(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, bool st2 = false)
        {
            // GoToLast is a start command: it sets the screen count and goes through logon. Its
            // FrameDate stays DEFAULT_TIMEF, because the start path does not assign the current
            // frame date for it, so SendPlayCgi calls Play with an empty string.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.GoToLast()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            this._screenNumber = screenNumber;

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_GOTOLAST);
            playInfo.DecodeType = Common.FrameRateCalculation.GetDecModeForASR500(screenNumber, activeX[0].Monitor, activeX[0].LayoutType, activeX[0].QuoridorType);

            return this.InitializeDecideOperation(playInfo, shareMemName, areaNo, memMutex);
        }
        public bool GoToLast(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.GoToLast()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            this._screenNumber = screenNumber;

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_GOTOLAST);

            return this.InitializeDecideOperation(playInfo);
        }

        /// <summary>
        /// [ ◀▼ ] 指定倍速早送り再生ボタンを押下します。
        /// </summary>
        /// <param name="activeX">再生したい動画の設定が入ったActiveXクラス(複数)</param>
        /// <param name="directStep">指定値</param>
        /// <param name="screenNumber">表示動画数</param>
        /// <param name="shareMemNme">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <param name="sdStream">sdStream</param>
        /// <param name="sdDstType">sdDstType</param>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemNme, int areaNo, Mutex memMutex, int sdStream, int sdDstType)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.DirectFastPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_DIRECT_FF);
            // For example, a directStep of 3 is stored as 3 and sent as PlayControl(4, 3). A
            // directStep of 6 is stored as 6 and then capped to 5 in SendPlayCgi.
            playInfo.DirectStep = directStep;
            playInfo.DecodeType = Common.FrameRateCalculation.GetDecModeForASR500(screenNumber, activeX[0].Monitor, activeX[0].LayoutType, activeX[0].QuoridorType);

            // 決定動作処理
            return this.DecideOperation(activeX, playInfo, shareMemNme, areaNo, memMutex);
        }
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, int sdStream, int sdDstType)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.DirectFastPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_DIRECT_FF);
            playInfo.DirectStep = directStep;
            // 決定動作処理
            return this.DecideOperation(playInfo);
        }

        /// <summary>
        /// [ ▶◀ ] 指定倍速逆方向戻し再生ボタンを押下します。
        /// </summary>
        /// <param name="activeX">再生したい動画の設定が入ったActiveXクラス(複数)</param>
        /// <param name="directStep">指定値</param>
        /// <param name="screenNumber">表示動画数</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <returns>正常処理が行われた場合はtrue、それ以外の場合はfalse</returns>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.DirectBackFastPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_DIRECT_REW);
            // The same limits apply in reverse: the capped value reaches PlayControl(5, rate), and
            // success records direction 1.
            playInfo.DirectStep = directStep;
            playInfo.DecodeType = Common.FrameRateCalculation.GetDecModeForASR500(screenNumber, activeX[0].Monitor, activeX[0].LayoutType, activeX[0].QuoridorType);
            // 決定動作処理
            return this.DecideOperation(activeX, playInfo, shareMemName, areaNo, memMutex);
        }
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.DirectBackFastPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this._activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                this._activeX.Add((EvVideo)activeX[i]);
            }

            // コマンド情報セット
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_DIRECT_REW);
            playInfo.DirectStep = directStep;
            // 決定動作処理
            return this.DecideOperation(playInfo);
        }

        /// <summary>
        /// レコーダログオン処理
        /// </summary>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <returns>LogOnResult結果</returns>
        private LogOnResult RecorderLogOnWithInfoShare(SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // 共有メモリーから機器IDを検索（他画面、他機器のプロセスによって、ログオン済かどうかを判断するため）
            long findEquipIDProcess = 0;
            // Stays at its default only when neither branch below runs, which happens only when an
            // exception is caught.
            LogOnResult logonRet = default(LogOnResult);
            // Records whether the mutex is held, so the catch block releases it only when this
            // thread owns it.
            bool locked = false;

            try
            {
                // The search and the registration that follows run under one lock. Two viewer
                // processes therefore cannot both find the equipment unregistered and both log on.
                locked = WaitMutex(memMutex, Timeout.Infinite);
                // A null mutex makes WaitMutex return false at once, so the search and
                // registration then run without any lock.
                findEquipIDProcess = SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);
                // A result of zero or less means no other process or area has this equipment ID
                // registered. A fresh logon is made with the UID reset to 0. Otherwise the UID
                // already held in shared memory is reused and no new logon is sent.
                if (findEquipIDProcess <= 0)
                {
                    _equipment.UID = 0;
                    // PLAY_LOGON is the same condition the non-shared paths use. Its result,
                    // failures included, is returned to InitializeDecideOperation, which reports a
                    // failure itself.
                    logonRet = _equipment.RecorderLogOn(LogOnCondition.PLAY_LOGON);
                }
                else
                {
                    _equipment.UID = findEquipIDProcess;
                    logonRet = LogOnResult.AlreadyLogOn;
                }
                //ログオン結果成功時もしくは、ログオン済のステータスの場合は、共有メモリーに登録し返却する。
                SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, _equipment.UID);
                // The registration above runs for every branch, a failed logon included, and
                // writes _equipment.UID as it stands afterwards. locked is cleared before the
                // release, so an exception thrown inside the release does not lead the catch to
                // release a second time.
                locked = false;
                ReleaseMutex(memMutex);
            }
            catch (Exception ex)
            {
                if (locked)
                {
                    ReleaseMutex(memMutex);
                }
                APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.RecorderLogOnWithInfoShare() ★Exception ex=" + ex.ToString());
                // The exception is handed to ExceptionManager. The only statement after the catch
                // returns logonRet.
                ExceptionManager.Instance.ThrowException(ex);
            }

            return logonRet;
        }

        /// <summary>
        /// レコーダログオフ処理
        /// </summary>
        /// <param name="networkErrorStatus">ネットワークエラーの種類</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        private void RecorderLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // Stays 0 for the immediate-logoff statuses, so the area clear in the final block
            // writes 0 for this area.
            long findEquipIDProcess = 0;

            // try: 共有メモリーから機器IDを検索
            // （他画面、他機器のプロセスによって、ログアウト可否を判断するため）
            try
            {
                // The four listed statuses skip the shared-memory search and log off at once.
                // Every other status, including a normal stop, goes through the default branch and
                // returns from there.
                switch (networkErrorStatus)
                {
                    case NetworkErrorStatus.Timeout:                    // ネットワークエラー
                    case NetworkErrorStatus.RecordContinue:             // レコータ記録中途切れ
                    case NetworkErrorStatus.RecordComplete:             // レコータ記録完了
                    case NetworkErrorStatus.OptionalLicenseSettings:    // オプションライセンス（ＩＶＤ／ＶＭＤ／ＶＣＡ）設定変更発生
                        // ロゴフ判定の場合は即ログオフする。
                        break;
                    default:
                        // 停止時もしくは、他の判定の場合は、
                        // 他の画面、他の機器のプロセスによって、ログアウト可否を判断するため、
                        // 他の機器に再接続されていないか、とりあえず共有メモリー検索して調べる。
                        WaitMutex(memMutex, Timeout.Infinite);
                        // findEquipIDProcess is still 0 here, so this clears this area's own entry
                        // first. The search on the next line then sees only other areas or
                        // processes that still use the equipment.
                        SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, findEquipIDProcess);
                        findEquipIDProcess = SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);
                        ReleaseMutex(memMutex);
                        // Only when no other entry remains is the UID released. If another area
                        // still holds it, the status is cleared but the UID is kept, so the other
                        // area stays logged on.
                        if (findEquipIDProcess <= 0)
                        {
                            // UIDをクリアする。
                            _equipment.RecorderLogOff(networkErrorStatus); //カメラInfo,プレイストリームInfo,機器Info
                        }
                        else
                        {
                            // ログオフ処理は実施するが、UIDはクリアしない。
                            _equipment.RecorderLogOffNotReleaseUId(networkErrorStatus); //カメラInfo,プレイストリームInfo,機器Infoのステータス情報クリア
                        }
                        return;
                }
                // This is reached only for the four immediate-logoff statuses. This area's entry
                // is cleared only when more than one entry holds the equipment ID.
                WaitMutex(memMutex, Timeout.Infinite);
                //共有メモリー[該当機器ID|該当プロセスIDクリア]下記においてこの情報をクリアすると、他の画面を表示している場合
                //において影響が出る。
                if (SharedMemoryComponent.EquipmentIDSearchCount(shareMemName, _equipment.EquipmentId) > 1)
                {
                    // 他のプロセスが同じ機器をログオンしているので、
                    // プロセスの共有メモリー情報だけクリアする。
                    SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, findEquipIDProcess);
                }
                // The mutex is released here for both outcomes of the count check. A null mutex
                // makes both the wait and this release do nothing.
                ReleaseMutex(memMutex);
            }
            catch (System.Exception ex)
            {
                APLog.Print("Nd300", APLog.LogLevel.TRACE, "PlayComponent.RecorderLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// ミューテックスの所有権を要求
        /// </summary>
        /// <param name="mutex">ミューテックス</param>
        /// <param name="timeout">タイムアウト</param>
        /// <returns>取得できればtrue、タイムアウトによって取得出来なければfalseを返却</returns>
        private static bool WaitMutex(Mutex mutex, int timeout)
        {
            // Callers pass Timeout.Infinite to block or 0 to poll. The result is false both for a
            // null mutex and for a wait that timed out.
            try
            {
                if (mutex != null)
                {
                    return mutex.WaitOne(timeout, false);
                }
            }
            catch (AbandonedMutexException ex)
            {
                APLog.Print("Program.WaitMutex", APLog.LogLevel.TRACE, ex.ToString());
                // An abandoned mutex is still acquired by this thread.
                return true;
            }

            // ミューテックスが指定されていない場合と取得に失敗した場合
            return false;
        }

        /// <summary>
        /// ミューテックスを開放
        /// </summary>
        /// <param name="mutex">ミューテックス</param>
        private static void ReleaseMutex(Mutex mutex)
        {
            // A null mutex is ignored, as in WaitMutex, so callers may pass the same null mutex to
            // both helpers.
            try
            {
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                }
            }
            catch (AbandonedMutexException ex)
            {
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.TRACE, ex.ToString());
            }
        }

        /// <summary>
        /// 初期処理 + 決定処理 （共有メモリー対応）
        /// </summary>
        /// <param name="playInfo">PlayInfoクラスのインスタンス</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <returns>動画表示処理：true/非表示処理：false</returns>
        private bool InitializeDecideOperation(PlayInfo playInfo, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // Start path shared by StartPlay, StartRecoveryPlay, GoToDate and GoToLast with shared
            // memory. It validates channel numbers, prepares the controls, logs on through shared
            // memory and sends the command. It returns true once logon succeeds.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.InitializeDecideOperation()");
            int maxChannelNo = _equipment.MaxCameraCount;
            // Only recorders with 128 or 64 channels (CAMERA_CH times 8 or 4) are accepted on this
            // shared-memory path. The overload without shared memory accepts only 32 or 16. Any
            // other count throws before anything is sent.
            if (maxChannelNo != CAMERA_CH * 8 && maxChannelNo != CAMERA_CH * 4)
            {
                throw new ArgumentException("レコーダーチャンネル数" + maxChannelNo.ToString() + "は不正な値です。");
            }
            // Each control must belong to this recorder and carry a channel from 1 to the
            // recorder's count. On a 64-channel recorder, channel 0 or 65 throws ArgumentException
            // before any timer, image or logon state changes.
            for (int i = 0; i < _activeX.Count; i++)
            {
                if (_equipment.EquipmentId != _activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
                int channelNo = _activeX[i].ChannelNo;
                if (maxChannelNo == CAMERA_CH * 8)
                {
                    if (channelNo <= 0 || channelNo > CAMERA_CH * 8)
                    {
                        throw new ArgumentException("ActiveX[" + i.ToString() + "]のチャンネル番号が"
                            + _activeX[i].ChannelNo.ToString() + "で不正な値です。");
                    }
                }
                else if (channelNo <= 0 || channelNo > CAMERA_CH * 4)
                {
                    throw new ArgumentException("ActiveX[" + i.ToString() + "]のチャンネル番号が"
                        + _activeX[i].ChannelNo.ToString() + "で不正な値です。");
                }
            }

            // While the health check is still UN_INITIALIZE, no logon or send is attempted.
            // Control drops to the stop step at the end, and false is returned.
            if (_equipment.HealthCheckResult != HealthCheckStatus.UN_INITIALIZE)
            {
                // 現在のFrameDateをセット
                string currentFrameDate = this.GetFrameDate(playInfo);

                // 移動先（アクティブＸ機能）で表示
                if (_activeX[0].Status == VideoActiveXStatus.PLAYING)
                {
                    // Channels already playing have their timer stopped and their images cleared
                    // before the new command. Idle channels instead get their decode memory set
                    // for the current screen count.
                    this.PlayTimerStop();       //スレッドの停止
                    // GetFrameDate has already run, so the frame date was read from the controls
                    // as they stood before this clear.
                    this.AxClear(playInfo);     //Activexクリア
                }
                else
                {
                    // Idle controls get the decode memory for the _screenNumber that the calling
                    // button method stored just before.
                    this.SetDecodeMemory();     // デコードメモリーセット
                }

                // コマンド情報セット
                if (playInfo.Cmd != PLAY_CMD_GOTODATE && playInfo.Cmd != PLAY_CMD_GOTOLAST)
                {
                    // 指定フレームの戻り値を、起動時刻にセット
                    playInfo.FrameDate = currentFrameDate;
                }
                else
                {
                    // On this path AsFrameDate is replaced by the requested GMT date, since
                    // SendPlayCgi builds its date string from AsFrameDate. For GOTOLAST the value
                    // is null, because only the date constructor sets it.
                    playInfo.AsFrameDate = playInfo.GotoDateFrameDate;
                }

                // ログオン処理
                LogOnResult resultLogOn = RecorderLogOnWithInfoShare(shareMemName, areaNo, memMutex);

                // ログオン結果判定
                if (resultLogOn == LogOnResult.Success || resultLogOn == LogOnResult.AlreadyLogOn)
                {
                    // ステータス遷移(プロセスが残っている状態で、機器ひとつのログオフが発生した場合は、ここに来ない。)
                    _equipment.StartStatus(resultLogOn, shareMemName, areaNo, memMutex);

                    // CGI送信
                    if (_activeX[0].Status != VideoActiveXStatus.PLAYING)
                    {
                        // Connection properties are set only when the first control is not yet
                        // playing. A control that is already playing keeps its current settings.
                        PlayPropertySet();
                        // Both branches return true once logon has succeeded, whether or not the
                        // send set _cgiRet. Failures on single channels are reported inside
                        // SendPlayCgi through setErrorInfo or a network error event.
                        SendPlayCgi(playInfo, shareMemName, memMutex);

                        return true;
                    }
                    else
                    {
                        SendPlayCgi(playInfo, shareMemName, memMutex);

                        return true;
                    }
                }
                else
                {
                    // A failed logon is reported as a network timeout carrying the logon result.
                    // StartStatus still runs with that result before the controls are stopped
                    // below.
                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.Timeout, resultLogOn);
                    _equipment.StartStatus(resultLogOn, shareMemName, areaNo, memMutex);
                }
            }

            // Activexクリア
            if (_activeX[0].Status == VideoActiveXStatus.PLAYING)
            {
                // Reached after a failed logon or with an uninitialized recorder. When the first
                // control is playing, all controls are cleared and set back to READY.
                ActiveXStop();
            }
            return false;
        }

        /// <summary>
        /// 初期処理 + 決定処理 （共有メモリー未対応）
        /// </summary>
        /// <param name="playInfo">PlayInfoクラスのインスタンス</param>
        /// <returns>動画表示処理：true/非表示処理：false</returns>
        private bool InitializeDecideOperation(PlayInfo playInfo)
        {
            // Start path without shared memory. The steps match the shared-memory version, except
            // that the recorder must have 16 or 32 channels and logon goes straight to
            // RecorderLogOn. AsFrameDate is also not replaced by the requested date for date
            // commands.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.InitializeDecideOperation()");
            int maxChannelNo = _equipment.MaxCameraCount;
            if (maxChannelNo != CAMERA_CH * 2 && maxChannelNo != CAMERA_CH * 1)
            {
                throw new ArgumentException("レコーダーチャンネル数" + maxChannelNo.ToString() + "は不正な値です。");
            }
            for (int i = 0; i < _activeX.Count; i++)
            {
                if (_equipment.EquipmentId != _activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
                int channelNo = _activeX[i].ChannelNo;
                if (maxChannelNo == CAMERA_CH * 2)
                {
                    if (channelNo <= 0 || channelNo > CAMERA_CH * 2)
                    {
                        throw new ArgumentException("ActiveX[" + i.ToString() + "]のチャンネル番号が"
                            + _activeX[i].ChannelNo.ToString() + "で不正な値です。");
                    }
                }
                else if (channelNo <= 0 || channelNo > CAMERA_CH * 1)
                {
                    throw new ArgumentException("ActiveX[" + i.ToString() + "]のチャンネル番号が"
                        + _activeX[i].ChannelNo.ToString() + "で不正な値です。");
                }
            }

            if (_equipment.HealthCheckResult != HealthCheckStatus.UN_INITIALIZE)
            {
                // 現在のFrameDateをセット
                string currentFrameDate = this.GetFrameDate(playInfo);

                // 移動先（アクティブＸ機能）で表示
                if (_activeX[0].Status == VideoActiveXStatus.PLAYING)
                {
                    this.PlayTimerStop();       //スレッドの停止
                    this.AxClear(playInfo);     //Activexクリア
                }
                else
                {
                    this.SetDecodeMemory();     // デコードメモリーセット
                }

                // コマンド情報セット
                if (playInfo.Cmd != PLAY_CMD_GOTODATE && playInfo.Cmd != PLAY_CMD_GOTOLAST)
                {
                    // 指定フレームの戻り値を、起動時刻にセット
                    playInfo.FrameDate = currentFrameDate;
                }

                // ログオン処理
                LogOnResult resultLogOn = _equipment.RecorderLogOn(LogOnCondition.PLAY_LOGON);

                // ログオン結果判定
                if (resultLogOn == LogOnResult.Success || resultLogOn == LogOnResult.AlreadyLogOn)
                {
                    // ステータス遷移
                    _equipment.StartStatus(resultLogOn);

                    // CGI送信
                    if (_activeX[0].Status != VideoActiveXStatus.PLAYING)
                    {
                        PlayPropertySet();
                        // A default SharedMemoryName and a null mutex make SendPlayCgi skip every
                        // busy-flag and UID-clearing step in shared memory.
                        SendPlayCgi(playInfo, default(SharedMemoryName), null);

                        return true;
                    }
                    else
                    {
                        SendPlayCgi(playInfo, default(SharedMemoryName), null);

                        return true;
                    }
                }
                else
                {
                    // ネットワークエラー処理
                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.Timeout, resultLogOn);
                    // ステータス遷移
                    _equipment.StartStatus(resultLogOn);
                }
            }
            // Activexクリア
            if (_activeX[0].Status == VideoActiveXStatus.PLAYING)
            {
                ActiveXStop();
            }
            return false;
        }

        /// <summary>
        /// 決定処理（共有メモリー対応）
        /// </summary>
        /// <param name="activeX">ActiveXクラスのリスト</param>
        /// <param name="playInfo">PlayInfoクラスのインスタンス</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="areaNo">0:左上、1:右上、2:左下、3:右下</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <returns>動画表示処理：true/非表示処理：false</returns>
        private bool DecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // The shared-memory overloads that take no network status use StopRecord, which logs
            // off through the shared-memory search path.
            return this.DecideOperation(activeX, playInfo, NetworkErrorStatus.StopRecord, shareMemName, areaNo, memMutex);
        }
        /// <summary>
        /// 決定処理（共有メモリー未対応）
        /// </summary>
        /// <param name="playInfo">PlayInfoクラスのインスタンス</param>
        /// <returns>動画表示処理：true/非表示処理：false</returns>
        private bool DecideOperation(PlayInfo playInfo)
        {
            return this.DecideOperation(playInfo, NetworkErrorStatus.StopRecord);
        }
        /// <summary>
        /// 決定処理（共有メモリー対応）
        /// </summary>
        /// <param name="activeX">ActiveXクラスのリスト</param>
        /// <param name="networkErrorStatus">ネットワークエラーの種類</param>
        /// <param name="playInfo">PlayInfoクラスのインスタンス</param>
        /// <param name="shareMemName">機器IDとプロセスを保持している共有メモリー名</param>
        /// <param name="procNo">プロセス番号</param>
        /// <param name="memMutex">共有メモリー用のミューテックス</param>
        /// <returns>動画表示処理：true/非表示処理：false</returns>
        private bool DecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex)
        {
            // Holds the converted shared-memory area for each control in the stop loop. It starts
            // at 0 and is reassigned per control.
            int areaNo = 0;
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.DecideOperation()");
            // Command path for a session already started. The timer stops, the frame date is read,
            // images are cleared for skip, jump and date commands, and the command is sent after a
            // direct logon.
            if (_equipment.HealthCheckResult != HealthCheckStatus.UN_INITIALIZE)
            {
                this.PlayTimerStop();

                // 表示中アクティブＸ画像のFrameDateをセット
                playInfo.FrameDate = this.GetFrameDate(playInfo);

                // クリア処理
                this.AxClear(playInfo);

                // ログオン処理
                LogOnResult resultLogOn = _equipment.RecorderLogOn(LogOnCondition.PLAY_LOGON);
                // This overload logs on through RecorderLogOn directly, not through the
                // shared-memory search, even though a mutex is supplied. In this branch the mutex
                // only guards the busy flag inside SendPlayCgi.
                if (resultLogOn == LogOnResult.Success || resultLogOn == LogOnResult.AlreadyLogOn)
                {
                    // CGI送信
                    this.SendPlayCgi(playInfo, shareMemName, memMutex);

                    // STOP always returns false even when the command succeeds, so the caller
                    // treats the video as no longer shown.
                    if (this._cgiRet && playInfo.Cmd != PLAY_CMD_STOP)
                    {
                        return true;
                    }
                }
            }
            else if (playInfo.Cmd == PLAY_CMD_STOP)
            {
                //Asr500のカメラ数を元にループ処理に変更する。
                for (int i = 0; i < activeX.Length; i++)
                {
                    //共有メモリーの#エリアNｏ#を引数に取る際にプロセスＮｏを加算する。
                    areaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                    // With the recorder uninitialized, STOP logs off every area the controls
                    // occupy. For example, procNo 1 and a Tag of 2 give shared-memory area 6. Each
                    // Tag must hold a boxed int for this cast.
                    this.RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNo, memMutex);
                }


            }

            // The Count check covers a list already emptied by StatusDecide in stop mode or by
            // ForcedPlayStop. With an empty list nothing is stopped.
            if (_activeX.Count > 0 && _activeX[0].Status == VideoActiveXStatus.PLAYING)
            {
                this.ActiveXStop();
            }

            return false;
        }

        /// <summary>
        /// 決定処理（共有メモリー未対応）
        /// </summary>
        /// <param name="playInfo">PlayInfoクラスのインスタンス</param>
        /// <param name="networkErrorStatus">ネットワークエラーの種類</param>
        /// <returns>動画表示処理：true/非表示処理：false</returns>
        private bool DecideOperation(PlayInfo playInfo, NetworkErrorStatus networkErrorStatus)
        {
            // Command path without shared memory. The steps are the same, plus a resend for jumps
            // in reverse show mode. It returns false for every command, whether it succeeded or
            // not.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.DecideOperation()");
            if (_equipment.HealthCheckResult != HealthCheckStatus.UN_INITIALIZE)
            {
                this.PlayTimerStop();

                // 表示中アクティブＸ画像のFrameDateをセット
                playInfo.FrameDate = this.GetFrameDate(playInfo);

                // クリア処理
                this.AxClear(playInfo);

                // ログオン処理
                LogOnResult resultLogOn = _equipment.RecorderLogOn(LogOnCondition.PLAY_LOGON);
                if (resultLogOn == LogOnResult.Success || resultLogOn == LogOnResult.AlreadyLogOn)
                {
                    // CGI送信
                    this.SendPlayCgi(playInfo, default(SharedMemoryName), null);

                    // When a jump is made while the first channel shows in reverse mode, the
                    // command is sent again as BPLAY so that reverse playback resumes from the
                    // jump target.
                    if (this._cgiRet
                    && (playInfo.Cmd == PLAY_CMD_JUMP || playInfo.Cmd == PLAY_CMD_BJUMP)
                    && _activeX[0].ShowMode == (int)RecorderStatus.B_PLAY_MODE)
                    {
                        //ジャンプ逆方向2回目以降は、コマンド情報送信のコマンド情報を"BPLAY"へ強制的に変更後コマンドを送信 
                        playInfo.Cmd = PLAY_CMD_BPLAY;
                        // The second send resets _cgiRet and the direction from the BPLAY result,
                        // so PlayControl(5, 1) success leaves direction 1 recorded.
                        this.SendPlayCgi(playInfo, default(SharedMemoryName), null);
                    }
                }
            }
            else if (playInfo.Cmd == PLAY_CMD_STOP)
            {
                // Without an initialized recorder, STOP only asks the equipment status to run its
                // stop CGI. No logoff is attempted on this path.
                this._equipment.Status.StopStatusCgi(null);
            }

            if (_activeX.Count > 0 && _activeX[0].Status == VideoActiveXStatus.PLAYING)
            {
                this.ActiveXStop();
            }

            return false;
        }

        //プロセスＮｏ＋エリアＮｏを共有メモリーのエリアＮｏに変換
        public int areaNoToShareMemAreaNo(int procNo,int areaNo)
        {
            // Unlisted process numbers leave the result at 0, the same value as area 0 of process
            // 0.
            int shareMemAreaNo = 0;
            switch (procNo)
            {
                case EQUIPMENT_ID_NO_PROC:
                    shareMemAreaNo = areaNo;
                    break;
                case EQUIPMENT_ID_WAIT_PROC:
                    // Shared-memory area numbers are offset by process number: process 0 adds 0,
                    // process 1 adds 4, process 2 adds 32 and process 3 adds 36. For example,
                    // process 2 with area 3 gives 35. Any other process number returns 0.
                    shareMemAreaNo = areaNo + 4;    //プロセスＮｏ＋１のため共有メモリー上は０＋４＝４
                    break;
                case 2:
                    shareMemAreaNo = areaNo + 32;   //プロセスＮｏ＋２のため共有メモリー上は０＋３２＝３２
                    break;
                case 3:
                    shareMemAreaNo = areaNo + 36;   //プロセスＮｏ＋３のため共有メモリー上は０＋３６＝３６
                    break;
            }
            return shareMemAreaNo;
        }

        /// <summary>
        /// デコードメモリーセット処理
        /// </summary>
        private void SetDecodeMemory()
        {
            // The one-screen size is always parsed first, even when a case below replaces it, so
            // that setting must be valid for every layout. Any missing or non-numeric size setting
            // makes int.Parse throw.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.SetDecodeMemory()");

            // 画面分割数を取得する
            int decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("OneScreenSetDecodeMemory"));
            int screenNumber = this._screenNumber;
            // Screen counts that have no case here keep the one-screen decode memory size.
            switch (screenNumber)
            {
                case 4:     // 4画面
                    decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("FourScreenSetDecodeMemory"));
                    break;
                case 6:     // 6画面
                    decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("SixScreenSetDecodeMemory"));
                    break;
                case 9:     // 9画面
                    decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("NineScreenSetDecodeMemory"));
                    break;
                case 12:    // 12画面
                    decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("TwelveScreenSetDecodeMemory"));
                    break;
                case 13:    // 13画面
                    decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("ThirteenScreenSetDecodeMemory"));
                    break;
                case 16:    // 16画面
                    decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("SixteenScreenSetDecodeMemory"));
                    break;
                case 25:    // 25画面
                    decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("TwentyFiveScreenSetDecodeMemory"));
                    break;
                case 3:     // 3画面
                    decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("ThreeScreenSetDecodeMemory"));
                    break;
                case 7:     // 7画面
                    decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("SevenScreenSetDecodeMemory"));
                    break;
                case 10:     // 10画面
                    decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("TenScreenSetDecodeMemory"));
                    break;
                case 36:    // 36画面
                    decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("ThertySixScreenSetDecodeMemory"));
                    break;
                case 49:    // 49画面
                    decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("FortyNineScreenSetDecodeMemory"));
                    break;
                case 64:    // 64画面
                    decodeMemorySize = int.Parse(_equipment.EquipmentType.GetInfo("SixtyFourScreenSetDecodeMemory"));
                    break;
            }

            // デコードメモリーをセットする。
            for (int i = 0; i < _activeX.Count; i++)
            {
                // Every control gets the same size, and the second argument is always 0 here.
                _activeX[i].SetDecodeMemory(decodeMemorySize, 0);
            }
        }

        /// <summary>
        /// PlayTimerスタート
        /// </summary>
        private void PlayTimerStart()
        {
            // Enabling only a disabled timer leaves a running one as it is. Callers set Interval
            // just before calling this, as StatusDecide does.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.PlayTimerStart()");
            if (_playTimer != null && _playTimer.Enabled == false)
            {
                _playTimer.Enabled = true;
            }
        }

        /// <summary>
        /// PlayTimerストップ
        /// </summary>
        private void PlayTimerStop()
        {
            // Disabling a Windows Forms timer stops further Tick events. StepUp and StepDown may
            // still change Interval while it is off.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.PlayTimerStop()");
            if (_playTimer != null)
            {
                _playTimer.Enabled = false;
            }
        }

        /// <summary>
        /// 表示中アクティブＸ情報クリア処理
        /// </summary>
        /// <param name="playInfo">PlayInfo</param>
        private void AxClear(PlayInfo playInfo)
        {
            // クリア判定
            for (int i = 0; i < _activeX.Count; i++)
            {
                // The test depends only on the command, so either every control is cleared or none
                // is. STOP, PLAY, PAUSE and the frame and fast commands keep their images.
                if (playInfo.Cmd == PLAY_CMD_NEXTSKIP
                 || playInfo.Cmd == PLAY_CMD_PREVSKIP
                 || playInfo.Cmd == PLAY_CMD_JUMP
                 || playInfo.Cmd == PLAY_CMD_BJUMP
                 || playInfo.Cmd == PLAY_CMD_GOTODATE
                 || playInfo.Cmd == PLAY_CMD_GOTOLAST)
                {
                    _activeX[i].ClearImage();
                }
            }
        }

        /// <summary>
        /// 再生用プロパティセット処理
        /// </summary>
        private void PlayPropertySet()
        {
            // Called only when the first control is not yet playing, so a control already
            // streaming keeps its connection settings.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.PlayPropertySet()");
            for (int i = 0; i < _activeX.Count; i++)
            {
                EvVideo axButton = _activeX[i];
                // アクティブＸプロパティ設定
                axButton.HttpTimeout = int.Parse(_equipment.EquipmentType.GetInfo("HttpTimeout"));
                axButton.HttpPort = _equipment.HttpPort;
                axButton.EleZoom = 1;
                // The URL always uses http and carries no port, since the port is set through
                // HttpPort. For channel 5 the query ends in POS=5.
                axButton.HttpURL = String.Format("http://{0}/cgi-bin/camera.cgi?UID={1}&POS={2}", _equipment.ConvertedHostName, _equipment.Uid, _activeX[i].ChannelNo);
                // プロキシ有無判定
                if (!_equipment.ProxySetting)
                {
                    // プロキシ無し
                    axButton.AccessType = 1;
                }
                else
                {
                    // プロキシ有り
                    axButton.AccessType = 2;
                    // The proxy name and port are set only in this branch. Without a proxy,
                    // AccessType becomes 1 and any earlier proxy values are left on the control.
                    axButton.ProxyName = _equipment.ConvertedProxyName;
                    axButton.ProxyPort = _equipment.ProxyPort;
                }

                // Audio reception is switched on only when the control allows audio and the
                // equipment enables it. Otherwise AudioRcvEnable keeps its earlier value.
                if (axButton.AudioPossibleScreen && _equipment.AudioSetting)
                {
                    axButton.AudioRcvEnable = 1;
                }
            }
        }

        /// <summary>
        /// UIDを共有メモリーで管理しているのをクリアする。【登録されている機器ＩＤリストのインデックスを次の為に０にクリア】
        /// </summary>
        /// <param name="shareMemName">共有メモリー名</param>
        private void UIDClearInfoShare(SharedMemoryName shareMemName)
        {
            // エリアNoの共有メモリー情報クリア
            long findEquipIDProcess = 0;

            try
            {
                // This three-argument call is the one RecorderLogOnWithInfoShare uses to record
                // the UID. Passing 0 writes 0 where that call writes the UID for this recorder.
                SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, this._equipment.EquipmentId, findEquipIDProcess);
            }
            catch (Exception ex)
            {
                APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.UIDClearInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// 機器制御中識別フラグをセットする。
        /// </summary>
        /// <param name="shareMemName">共有メモリー名</param>
        /// <param name="state">ProcState</param>
        private void EquipmentIDProcWaitFlgSetInfoShare(SharedMemoryName shareMemName, int state)
        {
            // Writes the busy flag for this recorder. SendPlayCgi calls it only while holding the
            // shared-memory mutex: with 1 before svOpen, and with 0 after a successful open.
            try
            {
                SharedMemoryComponent.EquipmentIDProcWaitFlgSetInfoShare(shareMemName, this._equipment.EquipmentId, state);
            }
            catch (Exception ex)
            {
                APLog.Print("ASR500", APLog.LogLevel.TRACE, "PlayComponent.EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// CGI送信処理
        /// </summary>
        /// <param name="playInfo">PlayInfoクラスのインスタンス</param>
        /// <param name="shareMemName">共有メモリー名（未対応時は、既定値)</param>
        /// <param name="memMutex">共有メモリー用のミューテックス（未対応時は、null)</param>
        private void SendPlayCgi(PlayInfo playInfo, SharedMemoryName shareMemName, Mutex memMutex)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() Cmd=" + playInfo.Cmd);

            // PlayCgiRet設定
            PlayCgiRet ret = new PlayCgiRet();
            // Resetting here means every early exit leaves _cgiRet false and _playMode -1. That
            // includes an uninitialized recorder and a failed svOpen.
            _cgiRet = false;
            _playMode = -1;

            if (_equipment.HealthCheckResult != HealthCheckStatus.UN_INITIALIZE)
            {
                try
                {
                    // Stays empty while FrameDate is DEFAULT_TIMEF. That is the case for GOTOLAST
                    // and whenever GetFrameDate found no control with a frame date.
                    String frameDateAsAs = "";

                    //ジャンプの場合事前に何処の日時か見るためにここでデータ作成
                    if (playInfo.FrameDate != DEFAULT_TIMEF)
                        //（カメラ情報ボタン表示処理（表示中アクティブＸ情報クリア処理（デザインＦ表示用のActiveXを全てクリア後アクティブＸの配列をクリア））後の場合はDEFAULT_TIMEF。）
                    {
                        // The string "U" is inserted right after the first space of AsFrameDate.
                        // For example, "yyyy/MM/dd hh:mm:ss" becomes "yyyy/MM/dd Uhh:mm:ss". While
                        // FrameDate is still DEFAULT_TIMEF, frameDateAsAs stays empty and Play
                        // receives an empty string.
                        frameDateAsAs = playInfo.AsFrameDate.Substring(0, playInfo.AsFrameDate.IndexOf(" ") + 1);
                        frameDateAsAs += "U";
                        frameDateAsAs += playInfo.AsFrameDate.Substring(playInfo.AsFrameDate.IndexOf(" ") + 1);
                    }

                    //ジャンプの場合事前に何処の日時か見るためにここまで

                    DateTime nextFrameDateMIN = new DateTime(1, 1, 1);
                    // Starts as success. With no controls, or with a frame command that leaves
                    // every control untouched, _cgiRet therefore ends true.
                    int cmdReturn = PLAY_RET_OK;
                    // _playDirection holds 0 for forward and 1 for reverse, reusing the values of
                    // REC_MODE_STOP and REC_MODE_PLAY. It is left unchanged when a command does
                    // not set dareaplaydir.
                    int dareaplaydir = _playDirection;

                    // Each control is opened, tuned and sent the command in turn. A failed call on
                    // one control is recorded through setErrorInfo and the loop moves on. A failed
                    // svOpen instead ends the method.
                    for (int i = 0; i < _activeX.Count; i++)
                    {
                        // 機器制御識別フラグをセット
                        if (memMutex != null)
                        {
                            // The mutex is polled with a zero timeout every SLEEP_INTERVAL (50 ms)
                            // rather than blocked on. This loop does not end until the mutex is
                            // obtained.
                            while (true)
                            {
                                if (WaitMutex(memMutex, 0))
                                {
                                    break;
                                }
                                Thread.Sleep(SLEEP_INTERVAL);
                            }
                            // The flag is set to 1 while svOpen runs for this channel and reset to
                            // 0 after it succeeds. Other processes can therefore see that the
                            // equipment is being controlled.
                            EquipmentIDProcWaitFlgSetInfoShare(shareMemName, 1);
                            // The mutex is held only while the flag is written, not during svOpen
                            // itself, so other processes are not blocked for the duration of the
                            // open.
                            ReleaseMutex(memMutex);
                        }

                        EvVideo axButton = (EvVideo)_activeX[i].UserControl;
                        if (axButton.svOpen())
                        {
                            // CameraCh minus 1 gives the index GetCameraInfo takes, so channel 1
                            // reads camera index 0.
                            uint ChannelNo = axButton.CameraCh - 1;
                            CameraInfo camerainfo = axButton.GetCameraInfo(ChannelNo);

                            // A null camera info leaves FastPlayMode as it was, and that value
                            // still chooses between the two sets of cache settings below.
                            if (camerainfo != null)
                            {
                                // A camera reporting Format 0 is always given FastPlayMode 1.
                                // Other formats take the mode that follows from the decode type
                                // and the horizontal resolution.
                                if(camerainfo.Format == 0)
                                {
                                    axButton.FastPlayMode = 1;
                                }
                                else
                                {
                                    // The decode type is recomputed from this control's own
                                    // monitor and layout rather than taken from
                                    // PlayInfo.DecodeType.
                                    int decType = Common.FrameRateCalculation.GetDecModeForASR500(_screenNumber, _activeX[i].Monitor, _activeX[i].LayoutType, _activeX[i].QuoridorType);
                                    axButton.FastPlayMode = Common.FrameRateCalculation.GetFastPlayMode(decType, camerainfo.WidthResolution);
                                }
                            }
                            // 機器制御識別フラグをリセット
                            if (memMutex != null)
                            {
                                while (true)
                                {
                                    if (WaitMutex(memMutex, 0))
                                    {
                                        break;
                                    }
                                    Thread.Sleep(SLEEP_INTERVAL);
                                }

                                EquipmentIDProcWaitFlgSetInfoShare(shareMemName, 0);
                                ReleaseMutex(memMutex);
                            }
                        }
                        else
                        {
                            // If svOpen fails on any channel, the UID is cleared here and in
                            // shared memory and a timeout error is raised. The method then returns
                            // at once, so the remaining channels get no command and _cgiRet stays
                            // false.
                            _equipment.Uid = string.Empty;
                            // 機器制御識別フラグをリセット
                            if (memMutex != null)
                            {
                                    while (true)
                                    {
                                        if (WaitMutex(memMutex, 0))
                                        {
                                            break;
                                        }
                                        Thread.Sleep(SLEEP_INTERVAL);
                                    }
                                    UIDClearInfoShare(shareMemName);
                                    ReleaseMutex(memMutex);
                            }
                            _equipment.FireNetworkErrorEvent(NetworkErrorStatus.Timeout, LogOnResult.Unknown);
                            _cgiRet = false;
                            _playMode = -1;
                            return;
                        }

                        // デコード能力確認
                        if (axButton.FastPlayMode == 0)
                        {
                            // 通常再生モード
                            axButton.PlayCacheInterval = ConstantManager.Instance.GetAsInt("PlayCacheInterval");                         // 再生キャッシュインターバルタイム[ms]
                            axButton.HispeedPlayCacheInterval = ConstantManager.Instance.GetAsInt("HispeedPlayCacheInterval");           // 高速再生キャッシュスタートタイム[ms]
                            axButton.FramePlayCacheInterval = ConstantManager.Instance.GetAsInt("FramePlayCacheInterval");               // コマ送り再生キャッシュスタートタイム[ms]
                            axButton.RevPlayCacheInterval = ConstantManager.Instance.GetAsInt("RevPlayCacheInterval");                   // 逆再生キャッシュインターバルタイム[ms]
                            axButton.HispeedRevPlayCacheInterval = ConstantManager.Instance.GetAsInt("HispeedRevPlayCacheInterval");     // 逆再生高速再生キャッシュスタートタイム[ms]
                            axButton.FrameRevPlayCacheInterval = ConstantManager.Instance.GetAsInt("FrameRevPlayCacheInterval");         // 逆再生コマ送り再生キャッシュスタートタイム[ms]
                            axButton.PlaySearchInterval = ConstantManager.Instance.GetAsInt("PlaySearchInterval");                       // 再生サーチインターバルタイム[ms]
                            axButton.HispeedPlaySearchInterval = ConstantManager.Instance.GetAsInt("HispeedPlaySearchInterval");         // 高速再生サーチスタートタイム[ms]
                            axButton.FramePlaySearchInterval = ConstantManager.Instance.GetAsInt("FramePlaySearchInterval");             // コマ送り再生サーチスタートタイム[ms]
                            axButton.RevPlaySearchInterval = ConstantManager.Instance.GetAsInt("RevPlaySearchInterval");                 // 逆再生サーチインターバルタイム[ms]
                            axButton.HispeedRevPlaySearchInterval = ConstantManager.Instance.GetAsInt("HispeedRevPlaySearchInterval");   // 逆再生高速再生サーチスタートタイム[ms]
                            axButton.FrameRevPlaySearchInterval = ConstantManager.Instance.GetAsInt("FrameRevPlaySearchInterval");       // 逆再生コマ送り再生サーチスタートタイム[ms]
                        }
                        else
                        {
                            // 早送り再生モード
                            axButton.PlayCacheInterval = ConstantManager.Instance.GetAsInt("FastPlayPlayCacheInterval");                         // 再生キャッシュインターバルタイム[ms]
                            axButton.HispeedPlayCacheInterval = ConstantManager.Instance.GetAsInt("FastPlayHispeedPlayCacheInterval");           // 高速再生キャッシュインターバルタイム[ms]
                            axButton.FramePlayCacheInterval = ConstantManager.Instance.GetAsInt("FastPlayFramePlayCacheInterval");               // コマ送り再生キャッシュインターバルタイム[ms]
                            axButton.RevPlayCacheInterval = ConstantManager.Instance.GetAsInt("FastPlayRevPlayCacheInterval");                   // 逆再生キャッシュインターバルタイム[ms]
                            axButton.HispeedRevPlayCacheInterval = ConstantManager.Instance.GetAsInt("FastPlayHispeedRevPlayCacheInterval");     // 逆再生高速再生キャッシュインターバルタイム[ms]
                            axButton.FrameRevPlayCacheInterval = ConstantManager.Instance.GetAsInt("FastPlayFrameRevPlayCacheInterval");         // 逆再生コマ送り再生キャッシュインターバルタイム[ms]
                            axButton.PlaySearchInterval = ConstantManager.Instance.GetAsInt("FastPlayPlaySearchInterval");                       // 再生サーチインターバルタイム[ms]
                            axButton.HispeedPlaySearchInterval = ConstantManager.Instance.GetAsInt("FastPlayHispeedPlaySearchInterval");         // 高速再生サーチインターバルタイム[ms]
                            axButton.FramePlaySearchInterval = ConstantManager.Instance.GetAsInt("FastPlayFramePlaySearchInterval");             // コマ送り再生サーチインターバルタイム[ms]
                            axButton.RevPlaySearchInterval = ConstantManager.Instance.GetAsInt("FastPlayRevPlaySearchInterval");                 // 逆再生サーチインターバルタイム[ms]
                            axButton.HispeedRevPlaySearchInterval = ConstantManager.Instance.GetAsInt("FastPlayHispeedRevPlaySearchInterval");   // 逆再生高速再生サーチインターバルタイム[ms]
                            axButton.FrameRevPlaySearchInterval = ConstantManager.Instance.GetAsInt("FastPlayFrameRevPlaySearchInterval");       // 逆再生コマ送り再生サーチインターバルタイム[ms]
                        }

                        // The two start thresholds are set the same way for both decode modes.
                        axButton.PlayStartFrameThresh = ConstantManager.Instance.GetAsInt("PlayStartFrameThresh");
                        axButton.HispeedPlayStartFrameThresh = ConstantManager.Instance.GetAsInt("HispeedPlayStartFrameThresh");

                        int rate;
                        // All seventeen command strings have a case here. A failed call is
                        // recorded through setErrorInfo for that control, and the loop continues
                        // with the next control.
                        switch (playInfo.Cmd)
                        {
                            //----------------ＣＧＩ送信コマンドの判定-----------------------------
                            case PLAY_CMD_GOTODATE:                 // 日時指定再生
                                // ギャップ情報クリア
                                axButton.NextFrameDate = null;
                                // GOTODATE also clears the image here. The start path clears
                                // images only when the first control is already playing.
                                axButton.IsRecordGap = RecordStatus.NORMAL;
                                // 表示データクリア
                                axButton.ClearImage();

                                APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.Play(" + frameDateAsAs + ")["+ _activeX[i].CameraId + "]");
                                cmdReturn = axButton.Play(frameDateAsAs);
                                if (cmdReturn != 0)
                                {
                                    _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.Play Error.");
                                }
                                else
                                {
                                    // A successful date play records direction 0, forward. A
                                    // failed one leaves dareaplaydir as earlier controls set it.
                                    dareaplaydir = REC_MODE_STOP; // dir = 0
                                }

                                break;
                            // GOTOLAST neither clears the image nor changes the direction. Because
                            // its FrameDate stays DEFAULT_TIMEF, the date passed to Play is empty.
                            case PLAY_CMD_GOTOLAST:                 // 最新再生
                                // ギャップ情報クリア
                                axButton.NextFrameDate = null;
                                axButton.IsRecordGap = RecordStatus.NORMAL;
                                APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.Play(" + frameDateAsAs + ")[" + _activeX[i].CameraId + "]");
                                cmdReturn = axButton.Play(frameDateAsAs);
                                if (cmdReturn != 0)
                                {
                                    _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.Play Error.");
                                }
                                break;

                            case PLAY_CMD_RECOVERY:                 // 待機復帰再生
                                // ギャップ情報クリア
                                axButton.NextFrameDate = null;
                                axButton.IsRecordGap = RecordStatus.NORMAL;
                                APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.Play(" + frameDateAsAs + ")[" + _activeX[i].CameraId + "]");
                                cmdReturn = axButton.Play(frameDateAsAs);
                                if (cmdReturn != 0)
                                {
                                    _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.Play Error.");
                                    // Leaves the switch, so the PlayControl call below is skipped
                                    // for a control whose Play failed.
                                    break;
                                }
                                APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.PlayControl(4, 1)[" + _activeX[i].CameraId + "]");
                                cmdReturn = axButton.PlayControl(4, 1);
                                if (cmdReturn != 0)
                                {
                                    _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.PlayControl Error.");
                                }
                                else
                                {
                                    dareaplaydir = REC_MODE_STOP; // dir = 0
                                }
                                break;

                            case PLAY_CMD_NEXTSKIP:                 // 順方向コマ送り
                                // ギャップ情報クリア
                                axButton.NextFrameDate = null;
                                axButton.IsRecordGap = RecordStatus.NORMAL;
                                // A paused control is first sent PlayControl(4, 1). If that fails,
                                // the skip command itself is not sent to this control.
                                if (axButton.PlayStatus == REC_MODE_PAUSE)
                                {
                                    cmdReturn = axButton.PlayControl(4, 1);
                                    if (cmdReturn != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                        break;
                                    }
                                }
                                cmdReturn = axButton.PlayControl(10, 1);
                                if (cmdReturn != PLAY_RET_OK)
                                {
                                    _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                }
                                break;

                            case PLAY_CMD_PREVSKIP:                 // 逆方向コマ送り
                                // ギャップ情報クリア
                                axButton.NextFrameDate = null;
                                axButton.IsRecordGap = RecordStatus.NORMAL;
                                if (axButton.PlayStatus == REC_MODE_PAUSE)
                                {
                                    cmdReturn = axButton.PlayControl(4, 1);
                                    if (cmdReturn != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                        break;
                                    }
                                }
                                cmdReturn = axButton.PlayControl(11, 1);
                                if (cmdReturn != PLAY_RET_OK)
                                {
                                    _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                }
                                break;

                            case PLAY_CMD_JUMP:                     // 時間スキップ順方向
                            case PLAY_CMD_BJUMP:                    // 時間スキップ逆方向
                                // ギャップ情報クリア
                                axButton.NextFrameDate = null;
                                axButton.IsRecordGap = RecordStatus.NORMAL;
                                // A control whose PlayStatus equals REC_MODE_PLAY jumps through
                                // PlayControlByTime. Any other status, pause or stop included, is
                                // sent Play with the jump time instead.
                                if (axButton.PlayStatus == REC_MODE_PLAY)
                                {
                                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.PlayControlByTime(" + frameDateAsAs + ")[" + _activeX[i].CameraId + "]");
                                    cmdReturn = axButton.PlayControlByTime(frameDateAsAs);
                                    if (cmdReturn != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                        APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.PlayControlByTime Error.");
                                    }
                                }
                                else
                                {
                                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.Play(" + frameDateAsAs + ")[" + _activeX[i].CameraId + "]");
                                    cmdReturn = axButton.Play(frameDateAsAs);

                                    if (cmdReturn != 0)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                        APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.Play Error.");
                                    }
                                }
                                break;

                            case PLAY_CMD_PLAY:                     // 通常再生
                                // Only a stopped control gets Play with the frame date first. A
                                // paused or moving control goes straight to PlayControl(4, 1).
                                if (axButton.PlayStatus == REC_MODE_STOP)
                                {
                                    // ギャップ情報クリア
                                    axButton.NextFrameDate = null;
                                    axButton.IsRecordGap = RecordStatus.NORMAL;
                                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.Play(" + frameDateAsAs + ")[" + _activeX[i].CameraId + "]");
                                    cmdReturn = axButton.Play(frameDateAsAs);
                                    if (cmdReturn != 0)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                        APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.Play Error.");
                                        break;
                                    }
                                }
                                APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.PlayControl(4, 1)[" + _activeX[i].CameraId + "]");
                                cmdReturn = axButton.PlayControl(4, 1);
                                if (cmdReturn != 0)
                                {
                                    _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.PlayControl Error.");
                                }
                                else
                                {
                                    dareaplaydir = REC_MODE_STOP; // dir = 0
                                }

                                break;

                            case PLAY_CMD_STOP:                     // 再生停止
                                APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.PlayControl(0, 1) <STOP>[" + _activeX[i].CameraId + "]");
                                // STOP leaves dareaplaydir untouched, so the recorded direction
                                // survives a stop and steers the next FF, REW or BPLAY.
                                cmdReturn = axButton.PlayControl(0, 1);
                                if (cmdReturn != 0)
                                {
                                    _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.PlayControl Error.<STOP>");
                                }
                                break;

                            case PLAY_CMD_BPLAY:                    // 逆再生
                                // ギャップ情報クリア
                                if (_playDirection == REC_MODE_STOP)
                                {
                                    axButton.NextFrameDate = null;
                                    axButton.IsRecordGap = RecordStatus.NORMAL;
                                }
                                APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.PlayControl(5, 1)[" + _activeX[i].CameraId + "]");
                                // The gap information was cleared above only when the previous
                                // direction was 0, forward. A repeated BPLAY keeps it.
                                cmdReturn = axButton.PlayControl(5, 1);
                                if (cmdReturn == PLAY_RET_OK)
                                {
                                    dareaplaydir = REC_MODE_PLAY; // dir = 1
                                }
                                else
                                {
                                    _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.PlayControl Error.");
                                }
                                break;

                            case PLAY_CMD_PAUSE:                    // 一時停止
                                APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.PlayControl(3, 1) <PAUSE>[" + _activeX[i].CameraId + "]");
                                cmdReturn = axButton.PlayControl(3, 1);
                                if (cmdReturn != 0)
                                {
                                    _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.PlayControl Error.<PAUSE>");
                                }
                                break;

                            case PLAY_CMD_FF:                       // 早送り再生
                                // A previous direction of 1 (reverse) restarts fast-forward at
                                // speed 2 and clears the gap information.
                                if (_playDirection == REC_MODE_PLAY)
                                {
                                    // ギャップ情報クリア
                                    axButton.NextFrameDate = null;
                                    axButton.IsRecordGap = RecordStatus.NORMAL;
                                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.PlayControl(4, 2) <FF>[" + _activeX[i].CameraId + "]");
                                    cmdReturn = axButton.PlayControl(4, 2);
                                    if (cmdReturn != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                        APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.PlayControl Error.<FF>");
                                        break;
                                    }
                                }
                                else if (axButton.Speed == 0)
                                {
                                    axButton.PlayControl(4, 2);
                                }
                                else if (axButton.Speed < 5)
                                {
                                    // Speeds 1 through 4 step up by one, so speed 3 is sent as
                                    // PlayControl(4, 4). From speed 5 upward, the current speed is
                                    // sent again.
                                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.PlayControl(4, " + (axButton.Speed + 1).ToString() + ") <FF>[" + _activeX[i].CameraId + "]");
                                    cmdReturn = axButton.PlayControl(4, axButton.Speed + 1);
                                    if (cmdReturn != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                        APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.PlayControl Error.<FF>");
                                        break;
                                    }
                                }
                                else
                                {
                                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.PlayControl(4, " + axButton.Speed.ToString() + ") <FF>[" + _activeX[i].CameraId + "]");
                                    cmdReturn = axButton.PlayControl(4, axButton.Speed);
                                    if (cmdReturn != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                        APLog.Print("Asr500", APLog.LogLevel.TRACE, "■■■PlayComponent.SendPlayCgi() EvVideoCtrl.PlayControl Error.<FF>");
                                        break;
                                    }
                                }
                                // Reached unless a branch above broke out after a failed call. In
                                // that case dareaplaydir keeps the value from earlier controls or
                                // from _playDirection.
                                dareaplaydir = REC_MODE_STOP; // dir = 0
                                break;

                            case PLAY_CMD_REW:                      // 逆戻し再生
                                // Rewind mirrors fast-forward. A previous direction of 0 (forward)
                                // starts reverse at speed 2, and otherwise the speed steps up by
                                // one to a ceiling of 5.
                                if (_playDirection == REC_MODE_STOP)
                                {
                                    // ギャップ情報クリア
                                    axButton.NextFrameDate = null;
                                    axButton.IsRecordGap = RecordStatus.NORMAL;
                                    cmdReturn = axButton.PlayControl(5, 2);
                                    if (cmdReturn != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                        break;
                                    }
                                }
                                else if (axButton.Speed == 0)
                                {
                                    axButton.PlayControl(5, 2);
                                }
                                else if (axButton.Speed < 5)
                                {
                                    // For example, a reverse speed of 2 becomes PlayControl(5, 3).
                                    // Speed 5 or more is repeated unchanged in the branch below.
                                    cmdReturn = axButton.PlayControl(5, axButton.Speed + 1);
                                    if (cmdReturn != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                        break;
                                    }
                                }
                                else
                                {
                                    cmdReturn = axButton.PlayControl(5, axButton.Speed);
                                    if (cmdReturn != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                        break;
                                    }
                                }
                                dareaplaydir = REC_MODE_PLAY; // dir = 1
                                break;

                            // Channels at their last frame are skipped. Among the rest, the
                            // earliest frame date is kept in nextFrameDateMIN, so only the
                            // channels behind the others are stepped in the loop after this
                            // switch.
                            case PLAY_CMD_NEXTFRAME:                // 順方向１マイコマ
                                if ((axButton.FrameDate != null)
                                 && (axButton.FrameTime != axButton.LastFrameTime))
                                {
                                    // Dates are compared in GMT, and the second pass after the
                                    // switch matches controls by the same GMT value.
                                    DateTime nextFrameDate = axButton.FrameDate.Gmt;
                                    // nextFrameDateMIN starts at 0001/01/01, which equals
                                    // DateTime.MinValue, and that value marks "no channel seen
                                    // yet".
                                    if (DateTime.MinValue == nextFrameDateMIN)
                                    {
                                        nextFrameDateMIN = axButton.FrameDate.Gmt;
                                    }
                                    else
                                    {
                                        // 最小の日付を記録する。
                                        if (nextFrameDateMIN > nextFrameDate)
                                        {
                                            nextFrameDateMIN = nextFrameDate;
                                        }
                                    }
                                    // １コマ送り後の画像を表示する。
                                    cmdReturn = axButton.PlayControl(3, 1);
                                    if (cmdReturn != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                    }
                                }
                                break;

                            // The reverse step mirrors the forward step. Channels at their first
                            // frame are skipped, and the latest date is kept, so only the channels
                            // ahead are stepped back.
                            case PLAY_CMD_PREVFRAME:                // 逆方向１マイコマ
                                if ((axButton.FrameDate != null)
                                 && (axButton.FrameTime != axButton.StartFrameTime))
                                {
                                    DateTime nextFrameDate = axButton.FrameDate.Gmt;
                                    if (DateTime.MinValue == nextFrameDateMIN)
                                    {
                                        nextFrameDateMIN = axButton.FrameDate.Gmt;
                                    }
                                    else
                                    {
                                        // 最大の日付を記録する。
                                        if (nextFrameDateMIN < nextFrameDate)
                                        {
                                            nextFrameDateMIN = nextFrameDate;
                                        }
                                    }
                                    // １コマ戻し後の画像を表示する。
                                    cmdReturn = axButton.PlayControl(3, 1);
                                    if (cmdReturn != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                    }
                                }
                                break;

                            case PLAY_CMD_DIRECT_FF:                // イベント直接指定　順方向
                                rate = playInfo.DirectStep;
                                // The DirectStep setter already limits the value to 1 through 7.
                                // This cap then brings it down to at most 5, so PlayControl
                                // receives 1 through 5. For example, a request of 7 is sent as 5.
                                if (rate > ONE_STROKES * 5)
                                {
                                    // 1x〜32xまで可能にしているが、(GosV800API側が5倍速までしかできないため)
                                    // ここでは32倍を指定されたら5倍速で処理するようにしておく。
                                    rate = ONE_STROKES * 5;
                                }
                                // With DirectStep 4 this sends PlayControl(4, 4) and records
                                // forward direction 0 on success.
                                cmdReturn = axButton.PlayControl(4, rate);
                                if (cmdReturn != PLAY_RET_OK)
                                {
                                    _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                }
                                else
                                {
                                    dareaplaydir = REC_MODE_STOP; // dir = 0
                                }
                                break;

                            case PLAY_CMD_DIRECT_REW:               // イベント直接指定　逆方向
                                rate = playInfo.DirectStep;
                                if (rate > ONE_STROKES * 5)
                                {
                                    // 1x〜32xまで可能にしているが、(GosV800API側が5倍速までしかできないため)
                                    // ここでは32倍を指定されたら5倍速で処理するようにしておく。
                                    rate = ONE_STROKES * 5;
                                }
                                // With DirectStep 7 the rate is capped to 5, giving PlayControl(5,
                                // 5), and success records direction 1.
                                cmdReturn = axButton.PlayControl(5, rate);
                                if (cmdReturn != PLAY_RET_OK)
                                {
                                    _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                }
                                else
                                {
                                    dareaplaydir = REC_MODE_PLAY; // dir = 1
                                }
                                break;
                        }
                    }

                    // コマ送りステータスの場合はコマ送り位置から直前に再生した日付の1コマ前を再生する。
                    if (playInfo.Cmd ==PLAY_CMD_NEXTFRAME)
                    {
                        // Second pass for NEXTFRAME: only the controls whose frame equals the
                        // earliest date found above are stepped. With frames at 10:00:01 and
                        // 10:00:03, only the first control moves. If no control qualified, the
                        // minimum stays DateTime.MinValue and nothing matches.
                        for (int i = 0; i < _activeX.Count; i++)
                        {
                            EvVideo axButton = (EvVideo)_activeX[i].UserControl;
                            if (axButton.FrameDate != null)
                            {
                                if (axButton.FrameDate.Gmt == nextFrameDateMIN)
                                {
                                    if (axButton.PlayStatus == REC_MODE_PAUSE)
                                    {
                                        cmdReturn = axButton.PlayControl(6, 1);
                                        if (cmdReturn != PLAY_RET_OK)
                                        {
                                            _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                            // This break leaves the for loop, not only the if, so
                                            // controls after a failed one are not stepped.
                                            break;
                                        }
                                    }
                                    // 一時停止
                                    cmdReturn = axButton.PlayControl(3, 1);
                                    if (cmdReturn != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // コマ送りステータスの場合はコマ送り位置から1コマ戻し後、レートを変更して岸調した位置から最新にしたＧＭＴ日時を再生する。
                    if (playInfo.Cmd == PLAY_CMD_PREVFRAME)
                    {
                        // Second pass for PREVFRAME, matching the latest date. With frames at
                        // 10:00:01 and 10:00:03, only the second control gets PlayControl(7, 1) if
                        // it is paused, followed by PlayControl(3, 1).
                        for (int i = 0; i < _activeX.Count; i++)
                        {
                            EvVideo axButton = (EvVideo)_activeX[i].UserControl;
                            if (axButton.FrameDate != null)
                            {
                                if (axButton.FrameDate.Gmt == nextFrameDateMIN)
                                {
                                    if (axButton.PlayStatus == REC_MODE_PAUSE)
                                    {
                                        cmdReturn = axButton.PlayControl(7, 1);
                                        if (cmdReturn != PLAY_RET_OK)
                                        {
                                            _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                            // As in the forward pass, a failure ends the loop for
                                            // the remaining controls.
                                            break;
                                        }
                                    }
                                    // 一時停止
                                    cmdReturn = axButton.PlayControl(3, 1);
                                    if (cmdReturn != PLAY_RET_OK)
                                    {
                                        _equipment.setErrorInfo(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError, _activeX[i].CameraId, false);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    //_playDirectionを更新
                    _playDirection = dareaplaydir;

                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent ★★ CGI Cmd = " + playInfo.Cmd + "  UID=" + _equipment.Uid);
                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent ★★ CGI Timef = " + playInfo.FrameDate + "  UID=" + _equipment.Uid);
                    // Only the last channel's cmdReturn decides _cgiRet. A failure on an earlier
                    // channel is reported through setErrorInfo only.
                    if (cmdReturn == 0)
                    {
                        ret.CgiRet = true;
                    }
                    else
                    {
                        ret.CgiRet = false;
                    }
                    // ret.PlayMode is never assigned in this method. _playMode is therefore -1
                    // after every send, the same value as the reset at the top.
                    this._cgiRet = ret.CgiRet;
                    this._playMode = ret.PlayMode;
                }
                catch (WebException ex)
                {
                    // A WebException from a control call marks the whole send as failed.
                    // Exceptions of any other type pass on to the caller.
                    APLog.Print("Asr500", APLog.LogLevel.WARN, "PlayComponent.SendPlayCgi() ★WebException ex=" + ex.Message);
                    this._cgiRet = false;
                    this._playMode = -1;
                }
            }
            ret = null;
        }

        /// <summary>
        /// ステータス判定処理（アクティブＸの形態を変化させる）
        /// </summary>
        /// <param name="playInfo">PlayInfo</param>
        private void StatusDecide(PlayInfo playInfo)
        {
            // Switches the controls' show mode for the current _playMode and restarts or stops the
            // frame timer. _oldCmd records the command so that pause stepping can detect a change
            // of direction.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.StatusDecide()");

            int step;
            int mode = _playMode;
            switch (mode)
            {
                // Stop clears the control list as well. Later timer ticks and commands then act on
                // no channel until the list is filled again.
                case REC_MODE_STOP:     // 停止
                    this.ActiveXStop();
                    _activeX.Clear();
                    break;

                case REC_MODE_PLAY:     // 再生
                    for (int i = 0; i < _activeX.Count; i++)
                    {
                        EvVideo axButton = _activeX[i];
                        // In forward show mode, jump, skip and date commands restart frame
                        // fetching with no start point. Other commands resume from the frame date
                        // and number GetFrameDate stored, with a # appended to the date.
                        axButton.ShowMode = (int)RecorderStatus.PLAY_MODE;
                        if (playInfo.Cmd == PLAY_CMD_GOTODATE
                         || playInfo.Cmd == PLAY_CMD_JUMP
                         || playInfo.Cmd == PLAY_CMD_BJUMP
                         || playInfo.Cmd == PLAY_CMD_GOTOLAST
                         || playInfo.Cmd == PLAY_CMD_NEXTSKIP
                         || playInfo.Cmd == PLAY_CMD_PREVSKIP)
                        {
                            axButton.StartGetFrame(null, 0);
                        }
                        else
                        {
                            string startGetFrameDate = playInfo.StartGetFrameDate + "#";
                            axButton.StartGetFrame(startGetFrameDate, playInfo.StartGetFrameNo);
                        }
                    }

                    // GOTODATE shows the requested GMT string and jumps show the shifted
                    // AsFrameDate. Every other command shows the earliest pending frame across the
                    // controls.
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

                    // プレイタイマーにタイマーをセット
                    step = _stepCountCollection[_stepIndex];
                    // The current step sets the interval. For example, step 200 on one screen
                    // gives 200 ms.
                    this._playTimer.Interval = this.SetInterval(step);
                    this.PlayTimerStart();

                    break;

                case REC_MODE_BPLAY:    // 逆再生
                    for (int i = 0; i < _activeX.Count; i++)
                    {
                        EvVideo axButton = _activeX[i];
                        // In reverse, only skips fetch with no start point. Date and jump commands
                        // resume from the stored start frame here, unlike in forward mode.
                        axButton.ShowMode = (int)RecorderStatus.B_PLAY_MODE;
                        if (playInfo.Cmd == PLAY_CMD_NEXTSKIP
                         || playInfo.Cmd == PLAY_CMD_PREVSKIP)
                        {
                            axButton.StartGetFrame(null, 0);
                        }
                        else
                        {
                            string startGetFrameDate = playInfo.StartGetFrameDate + "#";
                            axButton.StartGetFrame(startGetFrameDate, playInfo.StartGetFrameNo);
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

                    // プレイタイマーにタイマーをセット
                    step = _stepCountCollection[_stepIndex];
                    this._playTimer.Interval = this.SetInterval(step);
                    this.PlayTimerStart();

                    break;

                case REC_MODE_FF:       // 早送り

                    // Fast forward fetches every control from no start point in forward show mode.
                    // The timer below uses SetInterval(0), so one screen runs at OneStrokes
                    // whatever the step index is.
                    for (int i = 0; i < _activeX.Count; i++)
                    {
                        EvVideo axButton = (EvVideo)_activeX[i].UserControl;
                        axButton.ShowMode = (int)RecorderStatus.PLAY_MODE;
                        axButton.StartGetFrame(null, 0);
                    }

                    this.NextFrameShowImage();

                    // プレイタイマーにタイマーをセット
                    this._playTimer.Interval = this.SetInterval(0);
                    this.PlayTimerStart();

                    break;

                case REC_MODE_REW:      // 巻き戻し

                    // Rewind does the same as fast forward, but in reverse show mode.
                    for (int i = 0; i < _activeX.Count; i++)
                    {
                        EvVideo axButton = (EvVideo)_activeX[i].UserControl;
                        axButton.ShowMode = (int)RecorderStatus.B_PLAY_MODE;
                        axButton.StartGetFrame(null, 0);
                    }

                    this.NextFrameShowImage();

                    // プレイタイマーにタイマーをセット
                    this._playTimer.Interval = this.SetInterval(0);
                    this.PlayTimerStart();

                    break;

                case REC_MODE_PAUSE:    // 一時停止
                    // In pause mode only the single-frame commands change the display. The first
                    // step after a change of direction switches ShowMode, and the first channel
                    // then chooses the frame shown on all changed channels.
                    if (playInfo.Cmd == PLAY_CMD_NEXTFRAME || playInfo.Cmd == PLAY_CMD_PREVFRAME)
                    {
                        // 直前の動作が順再生コマ送りまたは逆再生コマ送りではない場合
                        if (((this._oldCmd != PLAY_CMD_NEXTFRAME) && (playInfo.Cmd == PLAY_CMD_NEXTFRAME))
                         || ((this._oldCmd != PLAY_CMD_PREVFRAME) && (playInfo.Cmd == PLAY_CMD_PREVFRAME)))
                        {
                            // isModeChg is declared once, outside the loop. After the first
                            // control that changes mode, every later control also shows the chosen
                            // frame.
                            bool isModeChg = false;
                            CompareDateTime nextFrame = null;
                            for (int i = 0; i < _activeX.Count; i++)
                            {
                                EvVideo axButton = (EvVideo)_activeX[i].UserControl;
                                // 出力モードによって、表示・非表示を変更し表示位置を取得する。
                                if (playInfo.Cmd == PLAY_CMD_NEXTFRAME)
                                {
                                    // PlayStatus 3 is the value REC_MODE_FF names. Such a control
                                    // is switched to forward show mode even when it is already in
                                    // it.
                                    if (axButton.ShowMode != (int)RecorderStatus.PLAY_MODE
                                     || axButton.PlayStatus == 3)
                                    {
                                        axButton.ShowMode = (int)RecorderStatus.PLAY_MODE;
                                        isModeChg = true;
                                    }
                                }
                                else
                                {
                                    // Likewise, PlayStatus 4, the REC_MODE_REW value, forces
                                    // reverse show mode.
                                    if (axButton.ShowMode != (int)RecorderStatus.B_PLAY_MODE
                                     || axButton.PlayStatus == 4)
                                    {
                                        axButton.ShowMode = (int)RecorderStatus.B_PLAY_MODE;
                                        isModeChg = true;
                                    }
                                }

                                String startGetFrameDate = playInfo.StartGetFrameDate + "#";
                                axButton.StartGetFrame(startGetFrameDate, playInfo.StartGetFrameNo);
                                if (isModeChg)
                                {
                                    // 表示候補の時刻を取得する
                                    if (i == 0)
                                    {
                                        // The candidate frame is computed once, for index 0, and
                                        // then reused for the remaining channels.
                                        nextFrame = this.GetNextFrameDate();
                                    }
                                    if (nextFrame != null)
                                    {
                                        APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent ■■ コマ送り処理内 ShowImage():機器ID"
                                                + _activeX[i].EquipmentId.ToString() + "/UID=" + _equipment.Uid + "/CH:"
                                                + _activeX[i].ChannelNo.ToString() + "/NextFrameDate="
                                                + nextFrame.NextFrameDateString + "/NextFrameNo="
                                                + nextFrame.FrameNo.ToString());
                                        _activeX[i].ShowImage(nextFrame.NextFrameDateString, nextFrame.FrameNo);
                                    }
                                }
                            }
                        }

                        // 次画像表示処理
                        this.AxShowImage();
                    }
                    break;

                default:
                    // アクティブＸ非表示処理
                    this.ActiveXStop();
                    break;
            }

            // 再生モード判定
            if (_playMode != REC_MODE_STOP)
            {
                // Every mode except stop marks the controls as playing, including -1 after a
                // failed send. For -1 this runs after ActiveXStop.
                for (int i = 0; i < _activeX.Count; i++)
                {
                    // ステータスセット
                    _activeX[i].Status = VideoActiveXStatus.PLAYING;
                }
            }

            // 前回のコマンドを保存する。
            this._oldCmd = playInfo.Cmd;
        }

        /// <summary>
        /// 次画像表示制御
        /// </summary>
        private void AxShowImage()
        {
            // Shows a frame only on controls whose pending next frame, date and number, equals the
            // chosen one across all controls. The other controls keep their current image until a
            // later call.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.AxShowImage()");
            CompareDateTime nextFrame = this.GetNextFrameDate();
            for (int i = 0; i < _activeX.Count; i++)
            {
                EvVideo axButton = (EvVideo)_activeX[i].UserControl;
                String NextFrameDate = axButton.NextFrameDate;
                if (!String.IsNullOrEmpty(NextFrameDate))
                {
                    int NextFrameNo = axButton.NextFrameNo;
                    // FrameDateString includes the two-digit frame number, so two frames in the
                    // same second match only when their numbers are equal too.
                    CompareDateTime compareData = new CompareDateTime(NextFrameDate, NextFrameNo);
                    // 再生日時を比較して、表示制御を行う。
                    if (nextFrame.FrameDateString == compareData.FrameDateString)
                    {
                        APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent ■■コマ送り専用ShowImage():機器ID"
                                + _activeX[i].EquipmentId.ToString() + "/UID=" + _equipment.Uid + "/CH:"
                                + _activeX[i].ChannelNo.ToString() + "/NextFrameDate="
                                + NextFrameDate + "/NextFrameNo="
                                + NextFrameNo.ToString());
                        axButton.ShowImage(NextFrameDate, NextFrameNo);
                    }
                }
            }
        }

        /// <summary>
        /// インターバルセット処理
        /// </summary>
        /// <param name="step">倍速値</param>
        /// <returns>Itnerval</returns>
        private int SetInterval(int step)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.GetInterval()");

            // A single screen uses the step value, or OneStrokes when the step is 0. Multi-screen
            // layouts divide their configured value by the channel count. For example, a
            // FourStrokes value of 400 with 4 channels gives 100 ms. Any other screen count uses
            // OneStrokes.
            int Itnerval = _oneStrokes;
            switch (_screenNumber)
            {
                case 1: // 1画面の場合は倍速値を適用する
                    if (step != 0)
                    {
                        Itnerval = step;
                    }
                    break;
                case 4:
                    // Integer division truncates: a FourStrokes value of 400 with 3 controls gives
                    // 133 ms.
                    Itnerval = _fourStrokes / _activeX.Count;
                    break;
                case 6: // 6画面の場合は6画面の倍速値を適用する
                    Itnerval = _sixStrokes / _activeX.Count;
                    break;
                case 9: // 9画面の場合は9画面の倍速値を適用する
                    Itnerval = _nineStrokes / _activeX.Count;
                    break;
                case 16: // 16画面の場合は16画面の倍速値を適用する
                    Itnerval = _sixteenStrokes / _activeX.Count;
                    break;
            }
            return Itnerval;
        }

        /// <summary>
        /// 有効な表示フレーム日付情報取得処理
        /// </summary>
        /// <param name="playInfo"></param>
        /// <returns>最大値の表示中フレーム日時</returns>
        private string GetFrameDate(PlayInfo playInfo)
        {
            // Finds the frame to resume from across all controls and stores its number and date
            // strings in playInfo. The returned compact string, or DEFAULT_TIMEF, becomes
            // playInfo.FrameDate in the callers.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.GetFrameDate()");
            
            string _defaultFrameDate = DEFAULT_TIMEF;
            
            // 有効な表示フレーム日付状態
            CompareDateTime startFrame = null;
            int maxStatus = 0;

            // 表示日付情報検索処理
            for (int i = 0; i < _activeX.Count; i++)
            {
                EvVideo axButton = _activeX[i];
                AsDateTime dataTime = axButton.FrameDate;
                Int32 dataNo = axButton.FrameNo;
                // The cast to object makes this a plain reference test, bypassing any == overload
                // on AsDateTime.
                if ((object)dataTime != null)
                {
                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent ★★機器ID=" + _activeX[i].EquipmentId.ToString() + "/UID=" + _equipment.Uid + "/CH=" + _activeX[i].ChannelNo.ToString() +
                            "/FrameDate=" + dataTime.LocalTime.ToString() + "/FrameNo=" + dataNo.ToString());
                    // On a jump, a channel that already has a pending next frame is left out. Only
                    // channels with no buffered image get their displayed time shifted by the
                    // interval.
                    if (playInfo.Cmd == PLAY_CMD_JUMP)
                    {
                        // 順方向ジャンプの場合は時間を加算する。
                        if (axButton.NextFrameDate != null)
                        {
                            // 画像が複数取れている場合はJumpした時間と実際の画像との
                            // 乖離があるのでJumpで取得した日時は採用しない。

                            continue;
                        }
                        dataTime = new AsDateTime(dataTime.Gmt.Add(playInfo.Interval), dataTime.TimeZone, dataTime.Summertime);
                        APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent JumpTime = " + dataTime + "(Interval = " + playInfo.Interval.ToString() + ")");
                    }
                    else if (playInfo.Cmd == PLAY_CMD_BJUMP)
                    {
                        // 逆方向ジャンプの場合は時間を減算する。
                        if (axButton.NextFrameDate != null)
                        {
                            // 画像が複数取れている場合はJumpした時間と実際の画像との
                            // 乖離があるのでJumpで取得した日時は採用しない。
                            continue;
                        }
                        dataTime = new AsDateTime(dataTime.Gmt.Subtract(playInfo.Interval), dataTime.TimeZone, dataTime.Summertime);
                        APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent BJumpTime = " + dataTime + "(Interval = " + playInfo.Interval.ToString() + ")");
                    }

                    // 有効な表示フレームデータ情報の判定
                    if (startFrame == null)
                    {
                        // maxStatus is taken from the first control that has a date, and it sets
                        // the direction for every comparison after it.
                        startFrame = new CompareDateTime(dataTime, dataNo);
                        // ステータス設定
                        maxStatus = axButton.ShowMode;
                    }
                    else
                    {
                        // 設定已比較
                        CompareDateTime compareData = new CompareDateTime(dataTime, dataNo);
                        // The result is the latest frame in forward show mode and the earliest in
                        // reverse, judged by the first channel's ShowMode. Frame numbers break
                        // ties when the seconds are equal.
                        if (CompareDateTime.Compare(startFrame, compareData, maxStatus))
                        {
                            startFrame = compareData;
                        }
                    }
                }
            }

            // When no channel has a frame date, DEFAULT_TIMEF is returned and the PlayInfo start
            // fields keep their earlier values.
            if (startFrame != null && !String.IsNullOrEmpty(startFrame.FrameDateString))
            {
                // FrameDateString holds a two-digit year plus the frame number.
                // NextFrameDateString feeds StartGetFrame, and AsFrameDate is the GMT string that
                // SendPlayCgi turns into the U form.
                _defaultFrameDate = startFrame.FrameDateString;
                playInfo.StartGetFrameNo = startFrame.FrameNo;
                playInfo.StartGetFrameDate = startFrame.NextFrameDateString;
                playInfo.AsFrameDate = startFrame.AsFrameDate;
            }
            else
            {
                _defaultFrameDate = DEFAULT_TIMEF;
            }
            return _defaultFrameDate;
        }

        /// <summary>
        /// タイマーイベント処理ハンドラ
        /// </summary>
        /// <param name="sender">_playTimer</param>
        /// <param name="e">System.EventArgs.Empty</param>
        /// <remarks>手動切替ボタンによる次表示映像表示処理</remarks>
        private void _playTimer_Tick(object sender, EventArgs e)
        {
            // 現在時刻の取得
            this.tick2 = Environment.TickCount;
            // The elapsed time since the last tick is used only for logging.
            int diffTime = tick2 - this.tick;
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent._playTimer_Tick() start  _playTimer_TickEvent " + this._screenNumber.ToString() + "画　Interval=" + diffTime.ToString());
            // While the recorder is uninitialized, the tick only records the time, and the timer
            // stays enabled.
            if (_equipment.HealthCheckResult != HealthCheckStatus.UN_INITIALIZE)
            {
                // 二度押し防止
                if (this._playTimer != null)
                {
                    // The timer is disabled while the next image is shown so that no tick runs
                    // again before the display finishes. It is then re-enabled with an interval
                    // recomputed from the current step.
                    this._playTimer.Enabled = false;
                }

                // アクティブＸ次回表示画像の表示切替
                this.NextFrameShowImage();

                // プレイタイマーにタイマーをセット
                if (this._playTimer != null)
                {
                    // The step index may have moved through StepUp or StepDown since the last
                    // tick, so the interval is recomputed on every tick.
                    int step = _stepCountCollection[_stepIndex];
                    this._playTimer.Interval = this.SetInterval(step);
                    this._playTimer.Enabled = true;
                }
            }
            // Taken after the work, so the next tick's logged difference is the gap from the end
            // of this tick to the start of the next one. On the first tick it is measured from 0.
            this.tick = Environment.TickCount;
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent._playTimer_Tick() end");
        }

        /// <summary>
        /// アクティブＸ表示画像の表示切替
        /// </summary>
        /// <param name="frameDate"></param>
        private void FrameShowImage(string frameDate)
        {
            // Shows one date on every control with frame number 0. A null or empty date shows
            // nothing and leaves the health status unchanged.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.FrameShowImage()");
            if (!String.IsNullOrEmpty(frameDate))
            {
                for (int i = 0; i < _activeX.Count; i++)
                {
                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent ■■ ShowImage():機器ID"
                            + _activeX[i].EquipmentId.ToString() + "/UID=" + _equipment.Uid + "/CH:"
                            + _activeX[i].ChannelNo.ToString() + "/FrameDate="
                            + frameDate + "/FrameNo= 0");
                    _activeX[i].ShowImage(frameDate, 0);

                    // 正常処理通過動作
                    this._equipment.HealthCheckResult = HealthCheckStatus.PLAY;
                }
            }
        }
        
        /// <summary>
        /// アクティブＸ次回表示画像の表示切替
        /// </summary>
        private void NextFrameShowImage()
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.ExecutShowImage()");
            // All controls are given the single chosen pending frame. When no control has one,
            // nothing is shown and the health status is not set to PLAY.
            CompareDateTime nextFrame = this.GetNextFrameDate();
            if (nextFrame != null)
            {
                for (int i = 0; i < _activeX.Count; i++)
                {
                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent ■■ ShowImage():機器ID"
                            + _activeX[i].EquipmentId.ToString() + "/UID=" + _equipment.Uid + "/CH:"
                            + _activeX[i].ChannelNo.ToString() + "/NextFrameDate="
                            + nextFrame.NextFrameDateString + "/NextFrameNo="
                            + nextFrame.FrameNo.ToString());
                    _activeX[i].ShowImage(nextFrame.NextFrameDateString, nextFrame.FrameNo);

                    // 正常処理通過動作
                    this._equipment.HealthCheckResult = HealthCheckStatus.PLAY;
                }
            }
        }

        /// <summary>
        /// アクティブＸ次回表示画像の表示切替・処理
        /// </summary>
        /// <returns></returns>
        private CompareDateTime GetNextFrameDate()
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.GetNextFrameDate()");

            // 比較用データ
            CompareDateTime startFrame = null;

            // 次回表示時刻の検索
            for (int i = 0; i < _activeX.Count; i++)
            {
                // GetPlayMode does not depend on the control passed to it, so every comparison in
                // one call uses the same direction.
                EvVideo axButton = _activeX[i];
                String NextFrameDate = axButton.NextFrameDate;

                if (!String.IsNullOrEmpty(NextFrameDate))
                {
                    int NextFrameNo = axButton.NextFrameNo;
                    
                    APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent ◆◆機器ID:" + _activeX[i].EquipmentId.ToString()
                            + "/UID=" + _equipment.Uid + "/CH:"
                            + _activeX[i].ChannelNo.ToString() + "/NextFrameDate="
                            + _activeX[i].NextFrameDate + "/NextFrameNo="
                            + _activeX[i].NextFrameNo.ToString());
                    if (startFrame == null)
                    {
                        startFrame = new CompareDateTime(NextFrameDate, NextFrameNo);
                    }
                    else
                    {
                        CompareDateTime compareData = new CompareDateTime(NextFrameDate, NextFrameNo);
                        // Compare returning false keeps the later candidate in forward mode, so
                        // the earliest pending frame wins. Equal frames replace the current one.
                        if (CompareDateTime.Compare(startFrame, compareData, this.GetPlayMode(_activeX[i])) == false)
                        {
                            startFrame = compareData;
                        }
                    }
                }
            }

            return startFrame;
        }

        /// <summary>
        /// 出力モード取得処理
        /// </summary>
        /// <param name="EvVideo">_activeX[i]のＤＢデータ情報</param>
        /// <returns>再生モードか逆再生モード</returns>
        private int GetPlayMode(EvVideo EvVideo)
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.GetPlayMode()");
            // Play and fast-forward compare as forward, and pause follows the first channel's show
            // mode. Every other mode, including stop and -1, compares as reverse.
            if (_playMode == REC_MODE_PLAY || _playMode == REC_MODE_FF)
            {
                return (int)RecorderStatus.PLAY_MODE;
            }
            else if (_playMode == REC_MODE_PAUSE)
            {
                // In pause, the first control's show mode decides. StatusDecide sets that mode to
                // forward or reverse when frames are stepped.
                return _activeX[0].ShowMode;
            }
            else
            {
                return (int)RecorderStatus.B_PLAY_MODE;
            }
        }

        /// <summary>
        /// アクティブＸ表示画像の非表示処理
        /// </summary>
        private void ActiveXStop()
        {
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.ActiveXStop()");

            // プレイタイマーのプレイインターバルをとめる
            if (this._playTimer != null)
            {
                this._playTimer.Enabled = false;
            }
            // Each control is cleared in its own try, so an exception on one control is logged and
            // the rest are still cleared and set to READY.
            for (int i = 0; i < _activeX.Count; i++)
            {
                try
                {
                    EvVideo axButton = _activeX[i];
                    axButton.ClearImage();
                    axButton.Status = VideoActiveXStatus.READY;
                }
                catch (Exception ex)
                {
                    APLog.Print("PlayComponent", APLog.LogLevel.TRACE, "ActiveXStop() ★ex=" + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Jump処理（アクティブＸ非表示）
        /// 時刻検索不要
        /// </summary>
        public void ForcedPlayStop()
        {
            // After this, timer ticks, frame lookups and stops find no controls until a play
            // method fills the list again.
            APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.ForcedPlayStop()");
            // プレイタイマーのプレイインターバルをとめる
            if (this._playTimer != null)
            {
                this._playTimer.Enabled = false;
            }
            // The control list is emptied without clearing images or changing control status.
            _activeX.Clear();
        }

        /// <summary>
        /// SkipBlackImageを行う
        /// </summary>
        /// <param name="activeX">各chのActiveX</param>
        /// <remarks>機器単位で実行する</remarks>
        public void SkipBlackImage(IVideoActiveX[] activeX)
        {
            // Skips a recording gap by restarting the controls at one common time when all of them
            // report NOT_RECORDED. It works on the array passed in, not on _activeX.
            APLog.Print("ASR500", APLog.LogLevel.TRACE, "PlayComponent.SkipBlackImage()");

            if (activeX == null)
            {
                throw new System.ArgumentNullException("activeX");
            }

            //機器IDと一致するかのチェック
            for (int i = 0; i < activeX.Length; i++)
            {
                // Every control must belong to this recorder. Otherwise ArgumentException is
                // thrown before any control changes.
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new System.ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
            }

            bool skipable = false;
            // new DateTime(1, 1, 1) equals DateTime.MinValue, which GetSkipBlackImageNextFrameDate
            // treats as no time chosen yet.
            DateTime comparedFrameDate = new DateTime(1, 1, 1);
            string startPlayFrameDate = null;
            // The next-frame strings are captured first, because the restart loop below sets each
            // control's NextFrameDate to null.
            string[] NextFrameDate = new string[activeX.Length];

            for (int i = 0; i < activeX.Length; i++)
            {
                EvVideo axButton = (EvVideo)activeX[i];
                NextFrameDate[i] = axButton.NextFrameDate;
                // The skip happens only when every channel is in an unrecorded gap. A single
                // channel with a recording cancels it.
                if (axButton.IsRecordGap == RecordStatus.NOT_RECORDED)
                {

                    skipable = true;
                    if (!String.IsNullOrEmpty(NextFrameDate[i]))
                    {
                        // A gapped control with no pending next frame still allows the skip, but
                        // it adds no candidate time.
                        comparedFrameDate = GetSkipBlackImageNextFrameDate(comparedFrameDate, NextFrameDate[i], axButton.NextFrameTimeZone, axButton.ShowMode);
                    }
                }
                else
                {
                    skipable = false;
                    break;
                }
            }

            if (skipable)
            {
                // Only seconds are kept, in the form "yyyy/MM/dd Uhh:mm:ss". The millisecond
                // argument has no placeholder.
                startPlayFrameDate = String.Format("{0:D4}/{1:D2}/{2:D2} U{3:D2}:{4:D2}:{5:D2}", comparedFrameDate.Year, comparedFrameDate.Month, comparedFrameDate.Day, comparedFrameDate.Hour, comparedFrameDate.Minute, comparedFrameDate.Second, comparedFrameDate.Millisecond);

                // Only controls that had a pending next frame are restarted. The rest keep their
                // state, including the NOT_RECORDED mark.
                for (int i = 0; i < activeX.Length; i++)
                {
                    EvVideo axButton = (EvVideo)activeX[i];
                    if (!String.IsNullOrEmpty(NextFrameDate[i]))
                    {
                        if (activeX[i].FishEyeDecodeEnabled == 1)
                        {
                            if (activeX[i].ImageFitToControl == 0)
                            {
                                // A fisheye channel whose fit setting is 0 is switched to 2 before
                                // the crop is applied.
                                activeX[i].ImageFitToControl = 2;
                            }
                            _equipment.SetFishEyeCrop((EvVideo)activeX[i]);
                        }
                        axButton.IsRecordGap = RecordStatus.NORMAL;
                        APLog.Print("Nd400", APLog.LogLevel.TRACE, "PlayComponent.SkipBlackImage() webvideo.StartPlay() Start:" + startPlayFrameDate.ToString());
                        axButton.NextFrameDate = null;
                        // Each restarted control gets the same time string. A failed call fires a
                        // control error event, and the loop goes on to the next control.
                        if (axButton.PlayControlByTime(startPlayFrameDate)!=PLAY_RET_OK)
                        {
                            this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.PlayingControlError, LogOnResult.CtrlProtocolError);
                        }
                        APLog.Print("Nd400", APLog.LogLevel.TRACE, "PlayComponent.SkipBlackImage() webvideo.StartPlay() End");
                        APLog.Print("Nd400", APLog.LogLevel.TRACE, "PlayComponent 黒画スキップ用NextFrameDate = " + startPlayFrameDate + "(機器ID:" + activeX[i].EquipmentId.ToString() + " CH:" + activeX[i].ChannelNo.ToString() + ")");
                    }
                }
            }

        }

        private DateTime GetSkipBlackImageNextFrameDate(DateTime compareFrameDate, string nextFrameDate, int timeZone, int showMode)
        {
            // The next-frame string is parsed as local time and converted to GMT with the
            // control's own zone, so controls in different zones are compared on one scale.
            DateTime writeDate = AsDateTime.GetDateTimeFromString(nextFrameDate, false);
            writeDate = ChangeGMT(writeDate, timeZone);
            // When playing forward (direction not 1), the earliest next date across the gapped
            // channels is kept. In reverse, the latest is kept.
            if (DateTime.MinValue == compareFrameDate)
            {
                compareFrameDate = writeDate;
            }
            else if (this._playDirection != REC_MODE_PLAY)
            {
                // 一番小さい日付を記録する。
                if (compareFrameDate > writeDate)
                {
                    compareFrameDate = writeDate;
                }
            }
            else
            {
                // 一番大きい日付を記録する
                if (compareFrameDate < writeDate)
                {
                    compareFrameDate = writeDate;
                }
            }
            return compareFrameDate;
        }

        private static DateTime ChangeGMT(DateTime frameDate, int timeZone)
        {
            // Only the GMT part of the converted value is returned.
            return AsDateTime.FromLocalTime(frameDate, timeZone, false).Gmt;
        }


        /// <summary>
        /// プレイ情報クラス
        /// </summary>
        private class PlayInfo
        {
            /// <summary>
            /// コマンド
            /// </summary>
            private string _cmd;
            /// <summary>
            /// マスク、インターバル
            /// </summary>
            private string _mask;
            /// <summary>
            /// フレーム日時
            /// </summary>
            private string _frameDate;
            /// <summary>
            /// 日時設定日時
            /// </summary>
            private string _gotoDateFrameDate;
            /// <summary>
            /// フレーム番号
            /// </summary>
            private Int32 _frameNo;
            /// <summary>
            /// 表示開始フレーム日時
            /// </summary>
            private string _startGetFrameDate;
            /// <summary>
            /// プレイタイマーインターバル
            /// </summary>
            private TimeSpan _interval;
            /// <summary>
            /// ダイレクト倍速値
            /// </summary>
            private int _directStep;
            /// <summary>
            /// 表示中映像のフレーム日時
            /// </summary>
            private String _asFrameDate;
            /// <summary>
            /// デコードメモリーサイズ
            /// </summary>
            private int _decodeType;

            /// <summary>
            /// コマンド
            /// </summary>
            public string Cmd
            {
                set { this._cmd = value; }
                get { return this._cmd; }
            }

            /// <summary>
            ///  インターバル
            /// </summary>
            public TimeSpan Interval
            {
                // Set only by the interval constructor. Every other command carries a zero span,
                // and GetFrameDate applies the span only for jumps.
                get { return this._interval; }
            }
            /// <summary>
            ///  マスク
            /// </summary>
            public string Mask
            {
                set { this._mask = value; }
                get { return this._mask; }
            }

            /// <summary>
            /// フレーム日時
            /// </summary>
            public string FrameDate
            {
                // Starts as DEFAULT_TIMEF, or as the compact local string for a date. Callers
                // overwrite it with GetFrameDate's result, except for GOTODATE and GOTOLAST on the
                // start path. SendPlayCgi builds a date string only when it differs from
                // DEFAULT_TIMEF.
                set { this._frameDate = value; }
                get { return this._frameDate; }
            }

            /// <summary>
            /// 日時設定日時
            /// </summary>
            public string GotoDateFrameDate
            {
                // Set only by the date constructor, so it is null for every other command.
                set { this._gotoDateFrameDate = value; }
                get { return this._gotoDateFrameDate; }
            }

            /// <summary>
            /// 表示開始フレーム番号
            /// </summary>
            public Int32 StartGetFrameNo
            {
                // GetFrameDate fills this with the frame number that StatusDecide later passes to
                // StartGetFrame.
                set { this._frameNo = value; }
                get { return this._frameNo; }
            }
            

            /// <summary>
            /// 表示開始フレーム日時
            /// </summary>
            public string StartGetFrameDate
            {
                // Filled by GetFrameDate with a slash-separated date. StatusDecide appends #
                // before passing it to StartGetFrame.
                set { this._startGetFrameDate = value; }
                get { return this._startGetFrameDate; }
            }

            /// <summary>
            /// ダイレクト倍速値
            /// </summary>
            public int DirectStep
            {
                set
                {
                    // Values of 1 or less become 1 and values of 7 or more become 7. For example,
                    // 0 becomes 1 and 9 becomes 7.
                    if (value <= ONE_STROKES)
                    {
                        this._directStep = ONE_STROKES;
                    }
                    else if (value >= ONE_STROKES*7)
                    {
                        this._directStep = ONE_STROKES*7;
                    }
                    else
                    {
                        this._directStep = value;
                    }
                }
                get { return this._directStep; }
            }

            /// <summary>
            /// 表示中映像のフレーム日時
            /// </summary>
            public String AsFrameDate
            {
                // Holds the GMT string that SendPlayCgi splits at its first space to insert U. The
                // shared-memory start path overwrites it with GotoDateFrameDate for date commands.
                set { this._asFrameDate = value; }
                get { return this._asFrameDate; }
            }

            /// <summary>
            /// デコードタイプ
            /// </summary>
            public int DecodeType
            {
                // Set by the shared-memory button methods. SendPlayCgi computes its own decode
                // type per control instead of reading this.
                set { this._decodeType = value; }
                get { return this._decodeType; }
            }


            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="cmd">コマンド</param>
            public PlayInfo(string cmd)
            {
                // The frame date starts as DEFAULT_TIMEF and the direct step as 1. That step is
                // what DIRECT_FF and DIRECT_REW use when no step is given.
                this._cmd = cmd;
                this._frameDate = DEFAULT_TIMEF;
                this._interval = new System.TimeSpan(0, 0, 0);
                this._mask = null;
                this._directStep = ONE_STROKES;
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="cmd">コマンド</param>
            /// <param name="localTime">日時情報</param>
            public PlayInfo(string cmd, AsDateTime localTime)
            {
                this._cmd = cmd;
                // The last argument is the string 00, which D2 does not change, so a local time of
                // 14:05:09 ends the string in 14050900.
                String FrameDate = String.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}{6:D2}", localTime.LocalTime.Year, localTime.LocalTime.Month, localTime.LocalTime.Day, localTime.LocalTime.Hour, localTime.LocalTime.Minute, localTime.LocalTime.Second, "00");
                // The literal separators are passed as arguments, so the result is "yyyy/MM/dd
                // HH:mm:ss" in GMT. The D1 format has no effect on those strings.
                this._gotoDateFrameDate = String.Format("{0:D4}{1:D1}{2:D2}{3:D1}{4:D2}{5:D1}{6:D2}{7:D1}{8:D2}{9:D1}{10:D2}", localTime.Gmt.Year, "/", localTime.Gmt.Month, "/", localTime.Gmt.Day, " ", localTime.Gmt.Hour, ":", localTime.Gmt.Minute, ":", localTime.Gmt.Second);
                // The first two characters are removed, cutting the four-digit year to two. A
                // 16-character string of date and time plus "00" becomes 14 characters.
                this._frameDate = FrameDate.Remove(0, 2);
                this._interval = new System.TimeSpan(0, 0, 0);
                this._mask = null;
                this._directStep = ONE_STROKES;
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="cmd">コマンド</param>
            /// <param name="interval">実行時間</param>
            public PlayInfo(string cmd, TimeSpan interval)
            {
                // Mask is not assigned here and keeps its default of null, as the other
                // constructors set it.
                this._cmd = cmd;
                this._interval = interval;
                this._frameDate = DEFAULT_TIMEF;
                this._directStep = ONE_STROKES;

            }
        }

        /// <summary>
        /// 比較データクラス
        /// </summary>
        private class CompareDateTime
        {
            /// <summary>
            /// フレーム日時
            /// </summary>
            private DateTime _frameDate;
            /// <summary>
            /// フレーム番号
            /// </summary>
            private Int32 _frameNo;
            /// <summary>
            /// GMT加算日時
            /// </summary>
            private AsDateTime _asFrameDate;

            /// <summary>
            /// Keeps the date as given. AsFrameDate stays unset for objects built this way.
            /// </summary>
            public CompareDateTime(DateTime frameDate, Int32 frameNo)
            {
                this._frameDate = frameDate;
                this._frameNo = frameNo;
            }

            /// <summary>
            /// Parses a next-frame string with the flag true. GetSkipBlackImageNextFrameDate parses
            /// the same kind of string with false.
            /// </summary>
            public CompareDateTime(string frameDate, Int32 frameNo)
            {
                this._frameDate = AsDateTime.GetDateTimeFromString(frameDate, true);
                this._frameNo = frameNo;
            }

            public CompareDateTime(AsDateTime frameDate, Int32 frameNo)
            {
                // This constructor alone keeps the AsDateTime. The AsFrameDate property reads it,
                // so the property works only for objects built this way.
                this._frameDate = frameDate.LocalTime;
                this._frameNo = frameNo;
                this._asFrameDate = frameDate;
            }

            /// <summary>
            /// 表示移動用フレーム日時
            /// </summary>
            private DateTime FrameDate
            {
                // Private, so only Compare reads the stored DateTime directly. Other code uses the
                // string forms below.
                get { return this._frameDate; }
            }

            /// <summary>
            /// 表示移動用文字列
            /// </summary>
            public string NextFrameDateString
            {
                get
                {
                    // Slash form with a four-digit year, and with no U marker, unlike the date
                    // form that SendPlayCgi sends to Play.
                    return String.Format("{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}", this._frameDate.Year, this._frameDate.Month, this._frameDate.Day, this._frameDate.Hour, this._frameDate.Minute, this._frameDate.Second);
                }
            }

            /// <summary>
            /// 表示移動用文字列
            /// </summary>
            public string FrameDateString
            {
                get
                {
                    // The date uses a two-digit year followed by a two-digit frame number. For
                    // example, frame 7 adds "07" and yields 14 characters.
                    return String.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}", this._frameDate.Year, this._frameDate.Month, this._frameDate.Day, 
                        this._frameDate.Hour, this._frameDate.Minute, this._frameDate.Second).Remove(0,2) + 
                        this._frameNo.ToString("00", System.Globalization.DateTimeFormatInfo.CurrentInfo);
                }
            }

            /// <summary>
            /// 表示移動用文字列
            /// </summary>
            public string frameDate
            {
                get
                {
                    // The same digits as FrameDateString, but with the four-digit year kept and no
                    // frame number appended.
                    return String.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}", this._frameDate.Year, this._frameDate.Month, this._frameDate.Day, this._frameDate.Hour, this._frameDate.Minute, this._frameDate.Second);
                }
            }

            /// <summary>
            /// フレーム番号
            /// </summary>
            public Int32 FrameNo
            {
                get
                {
                    return this._frameNo;
                }
            }

            /// <summary>
            /// 表示型フレーム日時
            /// </summary>
            public String AsFrameDate
            {
                get
                {
                    return String.Format("{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}", this._asFrameDate.Gmt.Year, this._asFrameDate.Gmt.Month, this._asFrameDate.Gmt.Day, this._asFrameDate.Gmt.Hour, this._asFrameDate.Gmt.Minute, this._asFrameDate.Gmt.Second);
                }
            }

            /// <summary>
            /// フレーム比較処理
            /// </summary>
            /// <param name="leftText">比較データ1</param>
            /// <param name="rightText">比較データ2</param>
            /// <param name="direction">比較基準</param>
            public static bool Compare(CompareDateTime leftText, CompareDateTime rightText, int direction)
            {
                APLog.Print("Asr500", APLog.LogLevel.TRACE, "PlayComponent.Compare()");
                // 順再生
                if (direction == REC_MODE_PLAY)
                {
                    // The result is true when the left frame comes strictly before the right one
                    // in forward direction, or strictly after it in reverse. For any direction
                    // other than 1 or 2 the result is always false.
                    if (leftText.FrameDate < rightText.FrameDate)
                    {
                        return true;
                    }
                    else if (leftText.FrameDate == rightText.FrameDate)
                    {
                        // When the dates are equal, the frame number decides. Equal dates with
                        // equal numbers give false, so the comparison is strict.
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
                // 逆再生
                else if (direction == REC_MODE_BPLAY)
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
                return false;
            }
        }

        /// <summary>
        /// 現在の動作モード
        /// </summary>
        private enum RecorderStatus
        {
            /// <summary>
            /// The values equal REC_MODE_PLAY and REC_MODE_BPLAY, so ShowMode values and
            /// GetPlayMode results pass straight to Compare as its direction.
            /// </summary>
            PLAY_MODE = REC_MODE_PLAY,
            B_PLAY_MODE = REC_MODE_BPLAY
        }
    }
}
