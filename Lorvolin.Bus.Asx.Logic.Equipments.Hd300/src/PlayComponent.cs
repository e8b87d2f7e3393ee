/*
 * Plays back recorded video from one recorder by sending command requests over HTTP and steering
 * HDVideo controls to fetch and show the frames that come back. Each public command stores its
 * controls in _activeX, wraps the command in a PlayInfo and passes it on. Start, go-to-date and
 * go-to-last go to InitializeDecideOperation; every other command goes to DecideOperation. Both
 * read the current position from the controls, log on and send the request. StatusDecide turns the
 * mode the recorder returns into control directions and arms a WinForms timer whose ticks show the
 * next frame. Shared-memory overloads also record, under a mutex, which screen areas hold the
 * recorder's UID.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Collections.ObjectModel;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// 再生を行うクラスです。
    /// </summary>
    /// <remarks>
    /// 再生時に以下を行っています。
    /// <list type="bullet">
    ///     <item>レコーダにログオンします。</item>
    ///     <item>ActiveXに設定を行い、映像取得を開始します。</item>
    /// </list>
    /// </remarks>
    public class PlayComponent : IPlay, ICommand
    {

        /// <summary>再生チャンネル</summary>
        private const int CAMERA_CH = 16;

        //再生戻り値
        //成功
        private const int PLAY_RET_OK = 0;
        //失敗
        private const int PLAY_RET_NG = -1;
          
        /// <summary>デフォルト時刻</summary>
        private const string DEFAULT_TIMEF = "AS60_UNKNOWN";

        /// <summary>レコーダモード</summary>
        private enum RecorderStatus
        {
            /// <summary>再生</summary>
            PLAY_MODE   = 1,
            /// <summary>リバース再生</summary>
            B_PLAY_MODE = 2,
        }

        /// <summary>レコーダ停止</summary>
        private const int REC_MODE_STOP     = 0;
        /// <summary>レコーダ再生</summary>
        private const int REC_MODE_PLAY     = 1;
        /// <summary>レコーダ逆再生</summary>
        private const int REC_MODE_BPLAY    = 2;
        /// <summary>レコーダ早送り</summary>
        private const int REC_MODE_FF       = 3;
        /// <summary>レコーダ早戻し</summary>
        private const int REC_MODE_REW      = 4;
        /// <summary>レコーダポーズ</summary>
        private const int REC_MODE_PAUSE    = 5;           

        //再生コマンド
        /// <summary>再生コマンド</summary>
        private const string PLAY_CMD_PLAY     = "PLAY";
        /// <summary>
        /// Like PLAY above, these words become playInfo.Cmd. SendPlayCgi sends most of them
        /// unchanged through HD300_PlayCmd_Cgi. GOTODATE, JUMP and BJUMP select
        /// HD300_GoToDateCmd_Cgi instead, and DIRECT_FF and DIRECT_REW are turned back into FF or
        /// REW plus a speed step.
        /// </summary>
        private const string PLAY_CMD_BPLAY    = "BPLAY";
        private const string PLAY_CMD_FF       = "FF";
        private const string PLAY_CMD_REW      = "REW";
        private const string PLAY_CMD_NEXTSKIP = "NEXTSKIP";
        private const string PLAY_CMD_PREVSKIP = "PREVSKIP";
        private const string PLAY_CMD_NEXTFRAME= "NEXTFRAME";
        private const string PLAY_CMD_PREVFRAME= "PREVFRAME";
        private const string PLAY_CMD_GOTODATE = "GOTODATE";
        private const string PLAY_CMD_GOTOLAST = "GOTOLAST";
        private const string PLAY_CMD_PAUSE    = "PAUSE";
        private const string PLAY_CMD_STOP     = "STOP";
        private const string PLAY_CMD_JUMP     = "JUMP";
        private const string PLAY_CMD_BJUMP    = "BJUMP";
        private const string PLAY_CMD_DIRECT_FF = "DIRECT_FF";
        private const string PLAY_CMD_DIRECT_REW = "DIRECT_REW";

        //1周分のストロークの数
        private const int ONE_STROKES = 1;

        private const int SLEEP_INTERVAL = 50;

        /// <summary>機器クラス型</summary>
        private Hd300Component _equipment;

        /// <summary>再生情報</summary>
        private class PlayInfo
        {
            /// <summary>
            /// PlayInfo carries one command from a public method down to the CGI and display code.
            /// The constructor fixes Cmd and may set a target date or jump interval. GetFrameDate
            /// then fills the start-frame fields from the controls, and SendMaskCgi and SendPlayCgi
            /// send Mask and FrameDate. StatusDecide reads the StartGetFrame and display dates.
            /// DecideOperation may rewrite Cmd from JUMP or BJUMP to BPLAY partway through.
            /// </summary>
            private string          _cmd;
            private string          _mask;
            private string          _frameDate;
            private string          _gotoDateFrameDate;
            private int             _frameNo;
            private string          _startGetFrameDate;
            private TimeSpan        _interval;
            private int             _directStep;
            private string          _asFrameDate;


            //再生情報プロパティ
            public string Cmd                       
            {           
                get{ return _cmd; }
                set{ _cmd = value; }
            }
            /// <summary>
            /// Read-only. Only the jump constructor sets a non-zero span, and GetFrameDate adds it
            /// to or subtracts it from the frame time for JUMP and BJUMP.
            /// </summary>
            public TimeSpan Interval                
            {           
                get{ return _interval; }
            }
            /// <summary>
            /// Stays null until InitializeDecideOperation stores the SetMaskPattern result just
            /// before SendMaskCgi, which is the only reader; the DecideOperation paths never send a
            /// mask.
            /// </summary>
            public string Mask                      
            {           
                get{ return _mask; }
                set{ _mask = value; }
            }
            /// <summary>
            /// Holds DEFAULT_TIMEF, the date constructor's value, or GetFrameDate's result:
            /// yyMMddHHmmss followed by a frame number of at least two digits ("00" from the date
            /// constructor). SendPlayCgi skips the go-to-date request while it still equals
            /// DEFAULT_TIMEF.
            /// </summary>
            public string FrameDate                 
            {           
                get{ return _frameDate; }
                set{ _frameDate = value; }
            }
            /// <summary>
            /// Set only by the date constructor, as the GMT time in the form yyyy/MM/dd HH:mm:ss.
            /// StatusDecide passes it to FrameShowImage for GOTODATE in either play direction.
            /// </summary>
            public string GotoDateFrameDate                 
            {           
                get{ return _gotoDateFrameDate; }
                set{ _gotoDateFrameDate = value; }
            }            
            /// <summary>
            /// Frame number within the second chosen by GetFrameDate. StatusDecide hands it, with
            /// StartGetFrameDate, to StartGetFrame when resuming from the current position. It
            /// stays 0 until GetFrameDate finds a frame.
            /// </summary>
            public int StartGetFrameNo              
            {           
                get{ return _frameNo; }
                set{ _frameNo = value; }
            }
            public string StartGetFrameDate         
            {           
                get{ return _startGetFrameDate; }
                set{ _startGetFrameDate = value; }
            }

            /// <summary>
            /// Speed step for DIRECT_FF and DIRECT_REW, which SendPlayCgi sends as text.
            /// </summary>
            public int DirectStep         
            {           
                get{ return _directStep; }
                set
                {
                    // The setter clamps to the range 1 to 7: 0 or -3 becomes 1, 9 becomes 7, and 4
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
            /// The chosen frame time in GMT as yyyy/MM/dd HH:mm:ss, already shifted by the jump
            /// interval; StatusDecide shows it for JUMP and BJUMP.
            /// </summary>
            public string AsFrameDate              
            {           
                get{ return _asFrameDate; }
                set{ _asFrameDate = value; }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <remarks>
            /// 停止コマンド用
            /// </remarks>
            public PlayInfo(string cmd)
            {
                // Used for every command that needs no date or interval, not only STOP. FrameDate
                // starts as the DEFAULT_TIMEF marker so that, unless GetFrameDate finds a frame,
                // SendPlayCgi knows no position is known. GotoDateFrameDate and AsFrameDate stay
                // null.
                _cmd        = cmd;
                _frameDate  = DEFAULT_TIMEF;
                _interval   = new TimeSpan(0,0,0);
                _mask       = null;
                _directStep = 1;
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <remarks>
            /// 日時指定の再生コマンド用
            /// </remarks>
            public PlayInfo(string cmd,  AsDateTime localTime)
            {
                _cmd = cmd;
                // Writes the local time as a four-digit year, then month, day, hour, minute and
                // second in two digits each, then the literal "00". The D2 spec has no effect on a
                // string argument, so the tail is just "00". Dropping the first two characters
                // below leaves fourteen characters, yyMMddHHmmss00, the same shape as
                // CompareDateTime.FrameDateString for frame 0.
                string timeF = string.Format(null, "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}{6:D2}",
                    localTime.LocalTime.Year,
                    localTime.LocalTime.Month,
                    localTime.LocalTime.Day,
                    localTime.LocalTime.Hour,
                    localTime.LocalTime.Minute,
                    localTime.LocalTime.Second,
                    "00");

               // The odd-numbered arguments are separator strings, so their D1 specs have no
               // effect. The result is the GMT time as yyyy/MM/dd HH:mm:ss, the same layout as
               // CompareDateTime.AsFrameDate.
               _gotoDateFrameDate = string.Format(null, "{0:D4}{1:D1}{2:D2}{3:D1}{4:D2}{5:D1}{6:D2}{7:D1}{8:D2}{9:D1}{10:D2}",
                    localTime.Gmt.Year, "/",
                    localTime.Gmt.Month, "/",
                    localTime.Gmt.Day, " ",
                    localTime.Gmt.Hour, ":",
                    localTime.Gmt.Minute, ":",
                    localTime.Gmt.Second);


                //年の上2桁を切り捨てる
                _frameDate  = timeF.Remove(0, 2);
                _interval   = new TimeSpan(0,0,0);
                _mask       = null;
                _directStep = 1;
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <remarks>
            /// ジャンプ系の再生コマンド用
            /// </remarks>
            public PlayInfo(string cmd, TimeSpan interval)
            {
                // Used by JUMP and BJUMP. The interval is not applied here: GetFrameDate later
                // reads the controls' current frame and shifts it by this span. Mask keeps its
                // default of null.
                _cmd        = cmd;
                _interval   = interval;
                _frameDate  = DEFAULT_TIMEF;
                _directStep = 1;
            }
        }

        //レコーダ情報設定（関数側）
        private int                 _screenNumber;                  //画面数
        /// <summary>
        /// Index into _stepCountCollection, starting at 0. Only StepUp and StepDown move it, and
        /// StatusDecide and the timer tick read the entry it points to, so the collection needs at
        /// least one entry before playback starts.
        /// </summary>
        private int                 _stepIndex;                     //ステップコレクションのインデックス    

        /// <summary>
        /// Ticks on the thread that runs the WinForms message loop. The constructor wires
        /// _playTimer_Tick and SetInterval supplies each Interval. PlayTimerStart, PlayTimerStop,
        /// ActiveXStop and ForcedPlayStop switch it on and off.
        /// </summary>
        private System.Windows.Forms.Timer _playTimer          = new System.Windows.Forms.Timer(); //映像取得用タイマー
        
        /// <summary>
        /// Stroke values are read from equipment info in the constructor. SetInterval uses
        /// _oneStrokes as its default interval and divides each multi-screen total by the number of
        /// controls, so the other four fields are totals per layout, not per control.
        /// </summary>
        private int                 _oneStrokes;                    //1周の間隔
        private int                 _fourStrokes;                   //1周の間隔
        private int                 _sixStrokes;                    //1周の間隔
        private int                 _nineStrokes;                   //1周の間隔
        private int                 _sixteenStrokes;                //1周の間隔

        /// <summary>
        /// Controls of the current operation, cast from the caller's IVideoActiveX array. Every
        /// public command except StopPlay refills it, and StatusDecide (on a stop answer) and
        /// ForcedPlayStop empty it. Code that reads _activeX[0] needs at least one entry.
        /// </summary>
        private List<HDVideo>       _activeX                   = new List<HDVideo>();       //ActiveX情報
        /// <summary>
        /// Mode reported in the last CGI answer, or PLAY_RET_NG (-1) after a WebException or while
        /// SendPlayCgi has no answer yet. StatusDecide and GetPlayMode branch on it using the
        /// REC_MODE and RecorderStatus values.
        /// </summary>
        private int                 _playMode;                      //現在の再生モード
        /// <summary>
        /// Command handled by the previous StatusDecide; in pause mode it decides whether a frame
        /// step changes direction.
        /// </summary>
        private string              _oldCmd                    = "";     //以前の再生モード

        /// <summary>
        /// Result of the last SendMaskCgi or SendPlayCgi. Callers read it right after each send, so
        /// any call placed between a send and its check would change what is checked.
        /// </summary>
        private bool                _cgiRet;                        //Cgi   

        /// <summary>機器通信設定コレクション</summary>
        private Collection<int> _stepCountCollection = new Collection<int>();

        /// <summary>
        /// TickCount snapshots used only to log the gap between the end of one timer tick and the
        /// start of the next. tick is 0 before the first tick, so the first logged gap is the raw
        /// TickCount.
        /// </summary>
        private int   tick;
        private int   tick2;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器インスタンス</param>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        public PlayComponent(Lorvolin.Bus.Asx.FW.Equipments.IEquipment equipment)  
        {
            // Reads all timing settings once from the equipment type, so each one must parse as an
            // int. int.Parse throws on a missing or non-numeric value, and the object is then not
            // created.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.PlayComponent()");
            if (equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }
            // The interface argument is cast to Hd300Component; any other implementation throws
            // InvalidCastException here.
            _equipment = (Hd300Component)equipment;

            //カスタムイベントのハンドラの追加
            _playTimer.Tick += new EventHandler(_playTimer_Tick);

            //機器情報取得
            for (int stepCount = int.Parse(_equipment.EquipmentType.GetInfo("StepCount")), count = 1; count < stepCount + 1; count++)
            {
                // StepCount gives the number of entries N, and StepCount1 to StepCountN are read
                // in order, so index 0 holds StepCount1. For N = 3 the loop runs with count 1, 2
                // and 3; for N = 0 the collection stays empty.
                _stepCountCollection.Add(
                    int.Parse(_equipment.EquipmentType.GetInfo(
                    "StepCount" + count.ToString())));
            }

            // These five values are read only here, so changing the equipment info later has no
            // effect on this instance.
            _oneStrokes = int.Parse(_equipment.EquipmentType.GetInfo("OneStrokes"));
            _fourStrokes = int.Parse(_equipment.EquipmentType.GetInfo("FourStrokes"));
            _sixStrokes = int.Parse(_equipment.EquipmentType.GetInfo("SixStrokes"));
            _nineStrokes = int.Parse(_equipment.EquipmentType.GetInfo("NineStrokes"));
            _sixteenStrokes = int.Parse(_equipment.EquipmentType.GetInfo("SixteenStrokes"));
        }

        /// <summary>
        /// ステップ再生のステップアップ
        /// </summary>
        /// <returns>True:成功　Flase:失敗</returns>
        public bool StepUp()
        {
            // StepUp lowers _stepIndex and StepDown raises it. Both act only on a one-screen
            // layout and only while the index stays within the collection. With three entries,
            // StepUp from index 2 goes to 1, then 0, and then returns false.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.StepUp()");

            //1画面（全体再生）
            if (_screenNumber == 1)
            {
                //最初のステップ以外、且つ最後のステップ以外のステップの場合
                if (0 < _stepIndex && _stepIndex < _stepCountCollection.Count)
                {
                    // Decrementing first makes the interval come from the new entry. Only Interval
                    // changes here; the timer is neither started nor stopped.
                    _stepIndex--;
                    int nextInterval = _stepCountCollection[_stepIndex];

                    // For a one-screen layout SetInterval returns the entry itself, unless it is
                    // 0, in which case it returns _oneStrokes.
                    _playTimer.Interval = SetInterval(nextInterval);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// ステップ再生のステップダウン
        /// </summary>
        /// <returns>True:成功　Flase:失敗</returns>
        public bool StepDown()
        {
            
            // Mirror of StepUp, moving toward the last entry. With three entries, index 0 goes to
            // 1 and then 2, and a call at index 2 returns false.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.StepDown()");

            //1画面（全体再生）
            if (_screenNumber == 1)
            {
                //最後のステップ以外の場合
                if (0 <= _stepIndex && _stepIndex < _stepCountCollection.Count-1)
                {    
                    // The bound Count - 1 keeps the incremented index inside the collection; with
                    // an empty collection the test fails and false is returned.
                    _stepIndex++;
                    int nextInterval = _stepCountCollection[_stepIndex];

                    _playTimer.Interval = SetInterval(nextInterval);

                   return true;
                }
            }
            return false;
        }

        /// <overloads>
        /// <summary>画像の取得を行います。</summary>
        /// <remarks>
        /// 取得を行うために、レコーダへのログオン, ActiveXへの設定を行います。
        /// すでに映像取得中の場合は、無駄な通信を起こさないように設定の変更は行われません。
        /// </remarks>
        /// </overloads>
       
        /// <summary>
        /// 画像の取得を行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXのリスト</param>
        /// <param name="screenNumber">画面数</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>       
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        public bool StartPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex, int sdStream, int sdDstType, bool st2 = false)
        {
            // Replaces the stored controls and layout size before starting, because
            // InitializeDecideOperation, SetDecodeMemory and SetInterval all read them.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.StartPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            //リストに再生を要求された機器のActiveXを貯める

            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                // Each element must be an HDVideo. Another IVideoActiveX type throws
                // InvalidCastException and leaves _activeX emptied or only partly filled.
                _activeX.Add( (HDVideo)activeX[i]);
            }
            // Only the start, go-to-date and go-to-last methods store the layout size; the other
            // commands keep the value stored by the last of these.
            _screenNumber = screenNumber;

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PLAY);
            // The PLAY PlayInfo starts with DEFAULT_TIMEF, and InitializeDecideOperation replaces
            // it with the position read from the controls.
            return InitializeDecideOperation(playInfo, shareMemPtr, areaNo, memMutex);
        }

        /// <summary>
        /// 画像の取得を行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        public bool StartPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // Same as the shared-memory overload, but it logs on directly through the equipment
            // without recording an area in shared memory.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.StartPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            //リストに再生を要求された機器のActiveXを貯める

            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }
            _screenNumber = screenNumber;

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PLAY);
            // Routes to the overload that calls _equipment.RecorderLogOn and StartStatus without
            // the shared-memory arguments.
            return InitializeDecideOperation(playInfo);
        }

        /// <overloads>
        /// <summary>画像の取得を終了ます。</summary>
        /// <remarks>
        /// 取得を終了するために、レコーダからのログオフ, ActiveXへの設定を行います。
        /// 
        /// </remarks>
        /// </overloads>
        /// <summary>
        /// 画像の取得を終了します。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="networkErrorStatus">ネットワークエラーの有無</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="procNo">配置アプリの番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        public bool StopPlay(
          IVideoActiveX[] activeX, 
          NetworkErrorStatus networkErrorStatus, 
          SharedMemoryName shareMemPtr, 
          int procNo, 
          Mutex memMutex,
          int screenNumber)
        {
            // When networkErrorStatus is NONE and the stop succeeds, this releases the
            // shared-memory area of every control in the activeX array. That array is used only
            // for the null check and the logoff. The buffers cleared and controls stopped are
            // those stored in _activeX by the previous command.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.StopPlay()");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_STOP);

            // DecideOperation stops the timer and clears the buffers again. For STOP, AxClear
            // empties each stored control's buffer but keeps its picture, because STOP is not one
            // of the repositioning commands.
            PlayTimerStop();                //ストップの前にタイマーを停止させる。
            AxClear(playInfo);              //ストップするために使用バッファのクリア

            // When logging off, procNo is combined with each control's Tag by
            // areaNoToShareMemAreaNo to find that control's shared-memory area.
            return DecideOperation(activeX, playInfo, networkErrorStatus, shareMemPtr, procNo, memMutex);
        }

        /// <summary>
        /// 画像の取得を終了します。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="networkErrorStatus">ネットワークエラーの有無</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        public bool StopPlay(
          IVideoActiveX[] activeX,
          NetworkErrorStatus networkErrorStatus,
          int screenNumber)
        {
            // Without shared memory, a successful stop with status NONE calls
            // _equipment.RecorderLogOff directly, without checking shared memory for other users
            // of the UID.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.StopPlay()");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_STOP);

            PlayTimerStop();                //ストップの前にタイマーを停止させる。
            AxClear(playInfo);              //ストップするために使用バッファのクリア

            // Other status values keep the login, except that DecideOperation still logs off for
            // STOP when the health check is ABNORMAL.
            return DecideOperation(playInfo, networkErrorStatus);
        }



        /// <overloads>
        /// <summary>指定した日時の画像の取得を行います。</summary>
        /// <remarks>
        /// 取得を行うために、レコーダへのログオン, ActiveXへの設定を行います。
        /// すでに映像取得中の場合は、無駄な通信を起こさないように設定の変更は行われません。
        /// 指定の日時のデータの存在チェックを行います。
        /// </remarks>
        /// </overloads>
         
        /// <summary>
        /// 指定した日時の画像の取得を行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="asDateTime">再生を開始する日時を表現したオブジェクト</param>
        /// <param name="sdSearch">SD再生が可能かどうかのチェックを行うか</param>
        /// <param name="screenNumber">画面数</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <param name="sdStream">SDオーバーに使用する</param>
        /// <param name="sdDstType">SDオーバーに使用する</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex, int sdStream, int sdDstType, bool st2 = false)
        {
            // The date is fixed into PlayInfo at construction: a local-time FrameDate for the
            // request and a GMT display date. InitializeDecideOperation leaves FrameDate alone for
            // GOTODATE, so the request asks for the given time, not the controls' current one.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.GoToDate()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            _screenNumber = screenNumber;

            // The date constructor reads asDateTime.LocalTime and Gmt at once, so a null
            // asDateTime throws NullReferenceException here.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_GOTODATE, asDateTime);
            return InitializeDecideOperation(playInfo,shareMemPtr, areaNo, memMutex);
        }

        /// <summary>
        /// 指定した日時の画像の取得を行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="asDateTime">再生を開始する日時を表現したオブジェクト</param>
        /// <param name="sdSearch">SD再生が可能かどうかのチェックを行うか</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            // Same as the shared-memory overload, but it logs on without shared memory.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.GoToDate()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
           
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            _screenNumber = screenNumber;

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_GOTODATE, asDateTime);
            return InitializeDecideOperation(playInfo);
        }


        /// <overloads>
        /// <summary>逆再生を行います。</summary>
        /// <remarks>
        /// 逆再生を行うために、レコーダへのログオン, ActiveXへの設定を行います。
        /// </remarks>
        /// </overloads>
       
        /// <summary>
        /// 逆再生を行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        public bool BackPlay(IVideoActiveX[] activeX, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex,int screenNumber)
        {
            //再生するカメラをActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.BackPlay()");
            // Unlike the start methods, BackPlay does not store screenNumber or check channels.
            // SetInterval keeps the layout of the last start, go-to-date or go-to-last call.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_BPLAY);
            // BPLAY goes through DecideOperation with NOT_LOG_OFF, which calls
            // _equipment.RecorderLogOn directly. The area arguments matter only to the logoff
            // branches, which BPLAY with NOT_LOG_OFF never reaches.
            return DecideOperation(activeX, playInfo, shareMemPtr, areaNo, memMutex);
        }

        /// <summary>
        /// 逆再生を行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        public bool BackPlay(IVideoActiveX[] activeX,int screenNumber)
        {
            //再生するカメラをActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.BackPlay()");
            // Like the shared-memory overload, this sends BPLAY through DecideOperation without
            // storing screenNumber.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_BPLAY);
            return DecideOperation(playInfo);
        }

        /// <overloads>
        /// <summary>一時停止を行います。</summary>
        /// <remarks>
        /// 一時停止を行うために、ActiveXへの設定を行います。
        /// </remarks>
        /// </overloads>

        /// <summary>
        /// 一時停止を行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool Pause(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.Pause()");
            // AxClear skips PAUSE, so neither buffers nor pictures are cleared and the current
            // picture stays on screen.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }
            
            // If the recorder answers in pause mode, StatusDecide leaves the controls alone for
            // PAUSE, and the timer stays off because DecideOperation stopped it.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PAUSE);
            return DecideOperation(activeX, playInfo, shareMemPtr, areaNo, memMutex);
        } 

        /// <summary>
        /// 一時停止を行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool Pause(IVideoActiveX[] activeX, int screenNumber)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.Pause()");
            // Shared-memory-free version of Pause; it sends the same PAUSE request through
            // DecideOperation.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }
  
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PAUSE);
            return DecideOperation(playInfo);           
        }

        /// <overloads>
        /// <summary>早送りを行います。</summary>
        /// <remarks>
        /// 早送りを行うために、レコーダへのログオン, ActiveXへの設定を行います。
        /// </remarks>
        /// </overloads>

        /// <summary>
        /// 早送りを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <param name="sdStream">SDオーバーに使用する</param>
        /// <param name="sdDstType">SDオーバーに使用する</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool FastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex, int sdStream, int sdDstType)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.FastPlay()");
            // FF clears buffers but not pictures. When the recorder answers in fast-forward mode,
            // StatusDecide starts fetching with no start date and runs the timer at the interval
            // SetInterval gives for step 0.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_FF);
            return DecideOperation(activeX,playInfo,shareMemPtr,areaNo,memMutex);
        }

        /// <summary>
        /// 早送りを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool FastPlay(IVideoActiveX[] activeX, int screenNumber, int sdStream, int sdDstType)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.FastPlay()");
            // Same FF request without shared-memory arguments.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_FF);
            return DecideOperation(playInfo);
        }

        /// <overloads>
        /// <summary>早戻しを行います。</summary>
        /// <remarks>
        /// 早戻しを行うために、レコーダへのログオン, ActiveXへの設定を行います。
        /// </remarks>
        /// </overloads>

        /// <summary>
        /// 早戻しを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.BackFastPlay()");
            // REW is the reverse counterpart of FastPlay; when the recorder reports rewind mode,
            // StatusDecide sets reverse show mode on each control.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_REW);
            return DecideOperation(activeX,playInfo,shareMemPtr, areaNo, memMutex);
        }

        /// <summary>
        /// 早戻しを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.BackFastPlay()");
            // Shared-memory-free version of BackFastPlay.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_REW);
            return DecideOperation(playInfo);
        }

        /// <overloads>
        /// <summary>フレームアドバンスを行います。</summary>
        /// <remarks>
        /// BPause中のみフレームアドバンスが可能です。
        /// 他の状態でフレームアドバンスを行うとエラー（400）が発生します。
        /// </remarks>
        /// </overloads>

        /// <summary>
        /// フレームアドバンスを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">ポーズ中以外にフレーム送りを実行した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool FramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex, int screenNumber)
        {
            // AxClear skips NEXTFRAME, so buffers and pictures are kept. StatusDecide acts on it
            // only when the recorder reports pause mode. If the previous command was not
            // NEXTFRAME, controls not already in forward show mode are switched to it before the
            // step.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.FramePlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_NEXTFRAME);
            return DecideOperation(activeX,playInfo,shareMemPtr, areaNo, memMutex);
        }

        /// <summary>
        /// フレームアドバンスを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">ポーズ中以外にフレーム送りを実行した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool FramePlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // Shared-memory-free version of FramePlay.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.FramePlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_NEXTFRAME);
            return DecideOperation(playInfo);
        }

        /// <overloads>
        /// <summary>逆フレームアドバンスを行います。</summary>
        /// <remarks>
        /// Pause中のみ逆フレームアドバンスが可能です。
        /// 他の状態で逆フレームアドバンスを行うとエラー（400）が発生します。
        /// </remarks>
        /// </overloads>       

        /// <summary>
        /// 逆フレームアドバンスを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">ポーズ中以外に逆フレーム送りを実行した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool BackFramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex, int screenNumber)
        {
            // PREVFRAME mirrors FramePlay. Buffers and pictures are kept, and in pause mode a
            // change of direction switches controls to reverse show mode before the step.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.BackFramePlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PREVFRAME);
            return DecideOperation(activeX, playInfo, shareMemPtr, areaNo, memMutex);
        }

        /// <summary>
        /// 逆フレームアドバンスを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">ポーズ中以外に逆フレーム送りを実行した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool BackFramePlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // Shared-memory-free version of BackFramePlay.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.BackFramePlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }
 
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PREVFRAME);
            return DecideOperation(playInfo);
        }

        /// <overloads>
        /// <summary>スキップを行います。</summary>
        /// <remarks>
        /// スキップを行うために、レコーダへのログオン, ActiveXへの設定を行います。
        /// </remarks>
        /// </overloads>

        /// <summary>
        /// スキップを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool Skip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.Skip()");
            // For NEXTSKIP, AxClear clears both buffers and shown pictures. StatusDecide then
            // starts fetching with no start date (null, 0) in either play direction.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_NEXTSKIP);
            return DecideOperation(activeX,playInfo,shareMemPtr,areaNo,memMutex);
        }

        /// <summary>
        /// スキップを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool Skip(IVideoActiveX[] activeX, int screenNumber)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.Skip()");
            // Shared-memory-free version of Skip.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }
 
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_NEXTSKIP);
            return DecideOperation(playInfo);
        }

        /// <overloads>
        /// <summary>逆スキップを行います。</summary>
        /// <remarks>
        /// 逆スキップを行うために、レコーダへのログオン, ActiveXへの設定を行います。
        /// </remarks>
        /// </overloads>

        /// <summary>
        /// 逆スキップを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool BackSkip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.BackSkip()");
            // PREVSKIP is handled exactly like NEXTSKIP on this side; only the command word sent
            // to the recorder differs.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PREVSKIP);
            return DecideOperation(activeX, playInfo, shareMemPtr, areaNo, memMutex);
        }

        /// <summary>
        /// 逆スキップを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool BackSkip(IVideoActiveX[] activeX, int screenNumber)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.BackSkip()");
            // Shared-memory-free version of BackSkip.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }
 
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PREVSKIP);
            return DecideOperation(playInfo);
        }

        /// <overloads>
        /// <summary>ジャンプを行います。</summary>
        /// <remarks>
        /// ジャンプを行うために、レコーダへのログオン, ActiveXへの設定を行います。
        /// </remarks>
        /// </overloads>

        /// <summary>
        /// ジャンプを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="interval">ジャンプする秒数</param>
        /// <param name="sdSearch">SD再生が可能かどうかのチェックを行うか</param>
        /// <param name="screenNumber">画面数</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <param name="sdStream">SDオーバーに使用する</param>
        /// <param name="sdDstType">SDオーバーに使用する</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex, int screenNumber, int sdStream, int sdDstType, bool st2 = false)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.Jump()");
            // The jump target comes from the controls, not from a clock. GetFrameDate takes the
            // furthest-along frame among the controls and adds the interval: a frame at 10:00:05
            // with 30 seconds becomes 10:00:35. SendPlayCgi sends that as a go-to-date request.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            // If the controls report no frame, FrameDate stays DEFAULT_TIMEF, and SendPlayCgi
            // reports plain play mode without sending the jump to the recorder.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_JUMP, interval);
            return DecideOperation(activeX, playInfo, shareMemPtr, areaNo, memMutex);
        }

        /// <summary>
        /// ジャンプを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="interval">ジャンプする秒数</param>
        /// <param name="sdSearch">SD再生が可能かどうかのチェックを行うか</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.Jump()");
            // Shared-memory-free version of Jump.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }
 
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_JUMP, interval);
            return DecideOperation(playInfo);
        }

        /// <overloads>
        /// <summary>逆ジャンプを行います。</summary>
        /// <remarks>
        /// 逆ジャンプを行うために、レコーダへのログオン, ActiveXへの設定を行います。
        /// </remarks>
        /// </overloads>

        /// <summary>
        /// 逆ジャンプを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="interval">ジャンプする秒数</param>
        /// <param name="sdSearch">SD再生が可能かどうかのチェックを行うか</param>
        /// <param name="screenNumber">画面数</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <param name="sdStream">SDオーバーに使用する</param>
        /// <param name="sdDstType">SDオーバーに使用する</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex, int screenNumber, int sdStream, int sdDstType, bool st2 = false)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.BackJump()");
            // BJUMP subtracts the interval from the chosen frame time instead of adding it; with
            // 30 seconds, 10:00:35 becomes 10:00:05.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_BJUMP, interval);
            return DecideOperation(activeX, playInfo, shareMemPtr, areaNo, memMutex);
        }

        /// <summary>
        /// 逆ジャンプを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="interval">ジャンプする秒数</param>
        /// <param name="sdSearch">SD再生が可能かどうかのチェックを行うか</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.BackJump()");
            // Shared-memory-free version of BackJump.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }
 
            //コマンド作成
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_BJUMP, interval);
            return DecideOperation(playInfo);
        }

        /// <overloads>
        /// <summary>最終画像取得を行います。</summary>
        /// <remarks>
        /// 最終画像取得を行うために、レコーダへのログオン, ActiveXへの設定を行います。
        /// </remarks>
        /// </overloads>

        /// <summary>
        /// 最終画像取得を行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool GoToLast(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.GoToLast()");
            // GOTOLAST goes through the start path, which does not overwrite FrameDate for it. The
            // request therefore carries DEFAULT_TIMEF, and SendPlayCgi sends it through
            // HD300_PlayCmd_Cgi as a plain command. If the first control is busy, buffers and
            // pictures are cleared first.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            _screenNumber = screenNumber;

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_GOTOLAST);
            return InitializeDecideOperation(playInfo, shareMemPtr, areaNo, memMutex);
        }

        /// <summary>
        /// 最終画像取得を行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool GoToLast(IVideoActiveX[] activeX, int screenNumber)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.GoToLast()");
            // Shared-memory-free version of GoToLast.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            _screenNumber = screenNumber;

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_GOTOLAST);
            return InitializeDecideOperation(playInfo);
        }

        /// <overloads>
        /// <summary>早送りを行います。</summary>
        /// <remarks>
        /// 早送りを行うために、レコーダへのログオン, ActiveXへの設定を行います。
        /// </remarks>
        /// </overloads>

        /// <summary>
        /// 早送りを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="directStep">直接指定速度の速度</param>
        /// <param name="screenNumber">画面数</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <param name="sdStream">SDオーバーに使用する</param>
        /// <param name="sdDstType">SDオーバーに使用する</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex, int sdStream, int sdDstType)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.DirectFastPlay()");
            // DIRECT_FF carries a speed step instead of a command word. SendPlayCgi sends FF with
            // that step through HD300_PlayCmd_DirectStepCgi. AxClear clears buffers but not
            // pictures.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_DIRECT_FF);
            // The setter clamps directStep to 1..7, so out-of-range input is sent as the nearest
            // bound rather than rejected.
            playInfo.DirectStep = directStep;


            return DecideOperation(activeX, playInfo, shareMemPtr, areaNo, memMutex);
        }

        /// <summary>
        /// 早送りを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="directStep">直接指定速度の速度</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, int sdStream, int sdDstType)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.DirectFastPlay()");
            // Shared-memory-free version of DirectFastPlay.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_DIRECT_FF);
            playInfo.DirectStep = directStep;
            return DecideOperation(playInfo);
        }

        /// <overloads>
        /// <summary>早戻しを行います。</summary>
        /// <remarks>
        /// 早戻しを行うために、レコーダへのログオン, ActiveXへの設定を行います。
        /// </remarks>
        /// </overloads>

        /// <summary>
        /// 早戻しを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="directStep">直接指定速度の速度</param>
        /// <param name="screenNumber">画面数</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.DirectBackFastPlay()");
            // DIRECT_REW is sent as REW with the clamped speed step.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_DIRECT_REW);
            playInfo.DirectStep = directStep;
            return DecideOperation(activeX, playInfo, shareMemPtr, areaNo, memMutex);
        }

        /// <summary>
        /// 早戻しを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="directStep">直接指定速度の速度</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber)
        {
            //カメラ番号をActiveX内に貯める。
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.DirectBackFastPlay()");
            // Shared-memory-free version of DirectBackFastPlay.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            _activeX.Clear();
            for (int i = 0; i < activeX.Length; i++)
            {
                _activeX.Add((HDVideo)activeX[i]);
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_DIRECT_REW);
            playInfo.DirectStep = directStep;
            return DecideOperation(playInfo);
        }

        /// <overloads>
        /// <summary>レコーダリカバリを行います。</summary>
        /// <remarks>
        /// GoToDate(int,int)において、対象日時に存在するのが保存データのみだった場合に呼ばれます。
        /// </remarks>
        /// </overloads>

        /// <summary>
        /// レコーダリカバリを行います。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.InvalidCastException">指定されたインデックスに関連付けられたオブジェクトが DateTime インスタンスでない</exception>
        /// <exception cref="System.Net.WebException">再生日時の映像データのチェック処理に失敗した場合</exception>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.ObjectDisposedException">System.Threading.Mutex オブジェクトが閉じられたか、破棄された</exception>
        /// <exception cref="System.UnauthorizedAccessException">アクセスする権利がない</exception>
        /// <exception cref="System.ArgumentException">システム モーメクスがOSのエラー</exception>
        /// <exception cref="System.UnauthorizedAccessException">Windows 95 で実行しているときに使用する</exception>
        /// <exception cref="System.DllNotFoundException">Dll が存在しない時</exception>
        /// <exception cref="System.AccessViolationException">メモリ保護エラー</exception>
        /// <exception cref="System.OverflowException">12バイト分の空きが無い時</exception>
        public bool StartRecoveryPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex, bool st2 = false)
        {
            // Recovery playback is a plain PLAY start through the shared-memory StartPlay with
            // both SD arguments set to 0, so the stored controls and layout size are replaced as
            // in StartPlay.
            return StartPlay(activeX, screenNumber, shareMemPtr, areaNo, memMutex,0 ,0);
        }

        /// <summary>
        /// レコーダへのログオンを行います。
        /// </summary>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <returns>True:成功　Flase:失敗</returns>
        private LogOnResult RecorderLogOnWithInfoShare(SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex)
        {
            // Returns EXISTS_PRE_IMG when another area already holds a UID for this recorder,
            // borrowing it instead of logging on. Otherwise UID is reset to 0 and RecorderLogOn
            // decides the result. existReg stays 0 unless the search finds a positive UID.
            int existReg = 0;

            LogOnResult ret = LogOnResult.FAIL;

            try
            {
                //デバイスのアプリ間で取り合いの場合、別のアクティブXが情報共有メモリに書いた
                //デバイスのレコーダへのログオン状況を他のアプリがロックしているときにチェックしてしまい
                //後からでてきた方がログオンしなおしてしまっていた。
                //Mutexを排他することで、ログオン状況をチェックするのを排他にした。
                WaitMutex(memMutex);
                // The inner try/finally releases the mutex even when the search, logon or area
                // write throws; the outer catch then passes the exception to ExceptionManager.
                try
                {

                // Another area of the same recorder that holds a UID above zero lends it; a UID
                // of 0 or less means the area holds no login.
                long useUidExists = SharedMemoryComponent.EquipmentIDSearch(shareMemPtr, _equipment.EquipmentId);
                if (useUidExists > 0)
                {
                    existReg = (int)useUidExists;
                }

                //UIDを取得できなかった場合
                if (existReg <= 0)
                {

                    //共有メモリに登録されていない場合
                    _equipment.UID = 0;
                    // UID is zeroed first so that RecorderLogOn starts without a UID. The network
                    // logon runs while the mutex is still held, so any other holder of the same
                    // mutex waits until it finishes.
                    ret = _equipment.RecorderLogOn(LogOnCondition.IMAGE_SHARE);

                }
                else
                {
                    //共有メモリに登録されている場合
                    _equipment.UID = existReg;
                    // No network call is made on this path; callers treat EXISTS_PRE_IMG the same
                    // as SUCCESS.
                    ret = LogOnResult.EXISTS_PRE_IMG;
                }

                // This application's area is always written, whether it logged in or borrowed the
                // UID. This lets later logins and logoffs find it.
                SharedMemoryComponent.EquipmentIDProcPartSet(shareMemPtr, _equipment.EquipmentId, areaNo, _equipment.UID);

                }
                finally
                {
                    // Released only after this area is written, so no other holder of the mutex
                    // can see the recorder as unused between the search and the write.
                    ReleaseMutex(memMutex);
                }

            }
            catch (Exception ex)
            {
                // If ExceptionManager returns instead of throwing, the method returns whatever ret
                // held when the exception occurred, which is FAIL if it came before the logon.
                APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.RecorderLogOnWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
            return ret;
        }

        /// <summary>
        /// レコーダのログオフを行います
        /// </summary>
        /// <param name="networkErrorStatus">ネットワークエラーの有無</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        private void RecorderLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex)
        {
            try
            {
                // Error statuses only tidy the shared table and never contact the recorder. Every
                // other status, NONE included, clears this area and then either logs off fully or
                // logs off while keeping the UID for other areas.
                switch (networkErrorStatus)
                {
                    //ログオフ失敗、ログオン失敗、想定しないネットワークエラー、日時指定リトライエラーの場合
                    case NetworkErrorStatus.LOG_OFF_FAIL:
                    case NetworkErrorStatus.LOG_ON_FAIL:
                    case NetworkErrorStatus.OTHER_NETWORK_ERROR:
                    case NetworkErrorStatus.GOTODATE_RETRY_ERROR:

                        // For the listed errors this area is zeroed only when more than one area
                        // holds the recorder; if it is the last one, its entry is left as it was.
                        WaitMutex(memMutex);
                        try
                        {

                        //他のエリアでも同じ機器のUIDを使用している場合、自エリアのみ初期化する
                        if (SharedMemoryComponent.EquipmentIDSearchCount(shareMemPtr, _equipment.EquipmentId) > 1)
                        {
                            SharedMemoryComponent.EquipmentIDProcPartSet(shareMemPtr, _equipment.EquipmentId, areaNo, 0);
                        }

                        }
                        finally
                        {
                            ReleaseMutex(memMutex);
                        }
                        break;

                    default:

                        // The mutex covers only the table update and search; the logoff request
                        // below runs after it is released.
                        WaitMutex(memMutex);
                        long existReg;
                        try
                        {
                        // Zeroing this area first keeps the search below from finding this
                        // application's own entry.
                        SharedMemoryComponent.EquipmentIDProcPartSet(shareMemPtr, _equipment.EquipmentId, areaNo, 0);
                        // A positive result means some other area still uses the recorder's UID.
                        existReg = SharedMemoryComponent.EquipmentIDSearch(shareMemPtr, _equipment.EquipmentId);

                        }
                        finally
                        {
                            ReleaseMutex(memMutex);
                        }

                        //他に使用しているエリアが無い場合、ログオフする
                        if (existReg <= 0)
                        {
                            // No other area remains, so a full logoff releases the UID.
                            _equipment.RecorderLogOff(networkErrorStatus);
                        }
                        else
                        {
                            // Other areas still hold the UID, so the logoff keeps it.
                            _equipment.RecorderLogOffNotReleaseUId(networkErrorStatus);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from the recorder logoff, is logged and then passed
                // to ExceptionManager.
                APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.RecorderLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// ミューテックスを取得します。
        /// </summary>
        /// <param name="mutex">ミューテックスオブジェクト</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.Threading.AbandonedMutexException">ミューテックスを保持したスレッドが終了した</exception>
        /// <exception cref="System.ObjectDisposedException">mutexが閉じられたか、破棄された</exception>
        private static bool WaitMutex(Mutex mutex)
        {
            // Callers ignore the result and always call ReleaseMutex in a finally block. A null
            // mutex means no locking and returns false.
            try
            {
                if (mutex != null)
                {
                    // WaitOne has no timeout, so this thread waits as long as another holder keeps
                    // the mutex.
                    return mutex.WaitOne();
                }
            }
            catch (AbandonedMutexException ex)
            {
                // 他プロセスの異常終了による
                APLog.Print("Program.WaitMutex", APLog.LogLevel.INFOMATION, ex.ToString());
            }
            // Also reached after AbandonedMutexException. Under .NET's rules the thread then owns
            // the mutex, so the caller's ReleaseMutex still matches this wait.
            return false;
        }

        /// <summary>
        /// ミューテックスを解放します。
        /// </summary>
        /// <param name="mutex">ミューテックスオブジェクト</param>
        /// <exception cref="System.ApplicationException">現在のスレッドがmutexを所有していない</exception>
        /// <exception cref="System.ObjectDisposedException">mutexが閉じられたか、破棄された</exception>
        private static void ReleaseMutex(Mutex mutex)
        {
            // Null means no locking, matching WaitMutex. ApplicationException, thrown when this
            // thread does not own the mutex, is not caught here.
            try
            {
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                }
            }
            catch (AbandonedMutexException ex)
            {
                // 他プロセスの異常終了による
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.INFOMATION, ex.ToString());
            }
        }

        /// <summary>
        /// 初期化, ログオン, 動作を決定する。
        /// </summary>
        /// <param name="playInfo">再生情報</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリア番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        private bool InitializeDecideOperation(
            PlayInfo playInfo,
            SharedMemoryName shareMemPtr,
            int areaNo,
            Mutex memMutex)
        {
            // Start path for start, go-to-date and go-to-last. It validates the controls, reads
            // the current position, resets or prepares the controls, logs on through shared memory
            // and sends the requests. Whether the controls need setting up is judged from
            // _activeX[0] alone.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.InitializeDecideOperation()");

            int maxCameraCount = _equipment.MaxCameraCount;

            // Only 9- and 16-channel recorders are accepted; any other MaxCameraCount throws
            // before any control or network work.
            switch (maxCameraCount)
            {
                case 9:
                case 16:
                    //チャンネル番号のチェック
                    for (int i = 0; i < _activeX.Count; i++)
                    {

                        // Every control must belong to this recorder and use a channel from 1 up
                        // to the recorder's channel count. The first bad control throws
                        // ArgumentException before anything is sent.
                        if (_equipment.EquipmentId != _activeX[i].EquipmentId)
                        {
                            throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                        }

                        int channelNo = _activeX[i].ChannelNo;

                        if (maxCameraCount == 9)
                        {
                            // On a 9-channel recorder channel 10 is rejected; on a 16-channel
                            // recorder channels up to CAMERA_CH pass.
                            if ((channelNo <= 0 || channelNo > 9))
                            {
                                throw new ArgumentException("ActiveX[" + i + "]のチャンネル番号が" + _activeX[i].ChannelNo + "で不正な値です。");
                            }
                        }
                        else
                        {
                            if ((channelNo <= 0 || channelNo > CAMERA_CH))
                            {
                                throw new ArgumentException("ActiveX[" + i + "]のチャンネル番号が" + _activeX[i].ChannelNo + "で不正な値です。");
                            }
                        }
                    }

                    //以下実際の処理
                    if (_equipment.HealthCheckResult != HealthCheckStatus.ABNORMAL)
                    {
                        //機器情報格納
                        string timef = GetFrameDate(playInfo);
                        
                        //AxStop（停止処理すると、いったん再生状態から外れるので、起動処理に流れたときの
                        //バリエーションが減るようにしている）
                        if (_activeX[0].Status == VideoActiveXStatus.BUSYING)
                        {
                            //ストロークコントロールの停止
                            PlayTimerStop();

                            //ストップするために使用バッファのクリア
                            //ついでに使用している画面のクリア
                            AxClear(playInfo);
                        }
                        else //AxInitialize
                        {
                            //デコードメモリ提供画面数設定
                            SetDecodeMemory();
                        }

                        // The first control's status has already chosen between stopping and
                        // clearing busy controls and setting decode memory on idle ones, and timef
                        // was read before that clear. GOTODATE keeps the requested date from its
                        // constructor, GOTOLAST keeps DEFAULT_TIMEF, and PLAY asks for the
                        // controls' current position.
                        if (playInfo.Cmd != PLAY_CMD_GOTODATE && playInfo.Cmd != PLAY_CMD_GOTOLAST)
                        {

                            //取得フレーム日付（GoToDate以外）
                            playInfo.FrameDate = timef;
                        }

                        // The shared-memory logon may borrow another area's UID; StartStatus
                        // receives either success result together with the same area and mutex.
                        LogOnResult ret = RecorderLogOnWithInfoShare(shareMemPtr, areaNo, memMutex);
                        if (ret == LogOnResult.SUCCESS || ret == LogOnResult.EXISTS_PRE_IMG)
                        {
                            _equipment.StartStatus(ret, shareMemPtr, areaNo, memMutex);

                            // Idle controls, which had SetDecodeMemory above, get the mask first
                            // and PlayPropertySet after a successful request. Busy controls were
                            // stopped and cleared above and receive only the new request.
                            if (_activeX[0].Status != VideoActiveXStatus.BUSYING)
                            {
                                //マスクパターン作成
                                playInfo.Mask = SetMaskPattern(_equipment.MaxCameraCount);
                                //マスクパターン送信CGI
                                SendMaskCgi(playInfo);
                                // SendMaskCgi sets _playMode from the mask answer, but SendPlayCgi
                                // overwrites both fields, so StatusDecide sees the play answer.
                                if (_cgiRet == true)
                                {
                                    // 再生要求Cmdを送信
                                    SendPlayCgi(playInfo);
                                    if (_cgiRet == true)
                                    {
                                        //プロパティ設定
                                        PlayPropertySet();

                                        //動作判別
                                        StatusDecide(playInfo);
                                        // true means both requests returned success; StatusDecide
                                        // may still have stopped the controls if the recorder
                                        // reported stop mode.
                                        return true;
                                    }
                                }
                            }
                            else
                            {
                                // 再生要求Cmdを送信
                                SendPlayCgi(playInfo);
                                if (_cgiRet == true)
                                {

                                    //動作判別
                                    StatusDecide(playInfo);
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            // A failed logon is raised as a network error event and still passed
                            // to StartStatus before returning false.
                            _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LOG_ON_FAIL, ret);
                            _equipment.StartStatus(ret, shareMemPtr, areaNo, memMutex);
                        }
                    }

                    //再生ができなかった場合にActiveXが停止しない場合があるので停止させる
                    if (_activeX[0].Status == VideoActiveXStatus.BUSYING)
                    {
                        ActiveXStop();
                    }

                    // false covers an ABNORMAL health check, a failed logon and a rejected mask or
                    // play request; the controls are stopped first if the first one is still busy.
                    return false;

                default:
                    throw new ArgumentException("レコーダーチャンネル数" + maxCameraCount + "は不正な値です。");
            }
        }

       /// <summary>
        /// 初期化, ログオン, 動作を決定する。
        /// </summary>
        /// <param name="playInfo">再生情報</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">通信エラーが発生した場合</exception>
        private bool InitializeDecideOperation(
            PlayInfo playInfo)
        {
            // Same steps as the shared-memory overload except the logon: _equipment.RecorderLogOn
            // is called directly and StartStatus gets only the result, so no area is recorded.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.InitializeDecideOperation()");

            int maxCameraCount = _equipment.MaxCameraCount;

            switch (maxCameraCount)
            {
                case 9:
                case 16:
                    //チャンネル番号のチェック
                    for (int i = 0; i < _activeX.Count; i++)
                    {

                        if (_equipment.EquipmentId != _activeX[i].EquipmentId)
                        {
                            throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                        }

                        int channelNo = _activeX[i].ChannelNo;

                        if (maxCameraCount == 9)
                        {
                            if ((channelNo <= 0 || channelNo > 9))
                            {
                                throw new ArgumentException("ActiveX[" + i + "]のチャンネル番号が" + _activeX[i].ChannelNo + "で不正な値です。");
                            }
                        }
                        else
                        {
                            if ((channelNo <= 0 || channelNo > CAMERA_CH))
                            {
                                throw new ArgumentException("ActiveX[" + i + "]のチャンネル番号が" + _activeX[i].ChannelNo + "で不正な値です。");
                            }
                        }
                    }

                    //以下実際の処理
                    if (_equipment.HealthCheckResult != HealthCheckStatus.ABNORMAL)
                    {
                        //機器情報格納
                        string timef = GetFrameDate(playInfo);

                        //AxStop（停止処理すると、いったん再生状態から外れるので、起動処理に流れたときの
                        //バリエーションが減るようにしている）
                        if (_activeX[0].Status == VideoActiveXStatus.BUSYING)
                        {
                            //ストロークコントロールの停止
                            PlayTimerStop();

                            //ストップするために使用バッファのクリア
                            //ついでに使用している画面のクリア
                            AxClear(playInfo);
                        }
                        else //AxInitialize
                        {
                            //デコードメモリ提供画面数設定
                            SetDecodeMemory();
                        }

                        if (playInfo.Cmd != PLAY_CMD_GOTODATE && playInfo.Cmd != PLAY_CMD_GOTOLAST)
                        {

                            //取得フレーム日付（GoToDate以外）
                            playInfo.FrameDate = timef;
                        }

                        // Logs on directly; no shared-memory search or area write happens on this
                        // path.
                        LogOnResult ret = _equipment.RecorderLogOn(LogOnCondition.IMAGE_SHARE);
                        if (ret == LogOnResult.SUCCESS || ret == LogOnResult.EXISTS_PRE_IMG)
                        {
                            _equipment.StartStatus(ret);

                            if (_activeX[0].Status != VideoActiveXStatus.BUSYING)
                            {
                                //マスクパターン作成
                                playInfo.Mask = SetMaskPattern(_equipment.MaxCameraCount);
                                //マスクパターン送信CGI
                                SendMaskCgi(playInfo);
                                if (_cgiRet == true)
                                {
                                    // 再生要求Cmdを送信
                                    SendPlayCgi(playInfo);
                                    if (_cgiRet == true)
                                    {
                                        //プロパティ設定
                                        PlayPropertySet();

                                        //動作判別
                                        StatusDecide(playInfo);
                                        return true;
                                    }
                                }
                            }
                            else
                            {
                                // 再生要求Cmdを送信
                                SendPlayCgi(playInfo);
                                if (_cgiRet == true)
                                {

                                    //動作判別
                                    StatusDecide(playInfo);
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LOG_ON_FAIL, ret);
                            _equipment.StartStatus(ret);
                        }
                    }

                    //再生ができなかった場合にActiveXが停止しない場合があるので停止させる
                    if (_activeX[0].Status == VideoActiveXStatus.BUSYING)
                    {
                        ActiveXStop();
                    }

                    return false;

                default:
                    throw new ArgumentException("レコーダーチャンネル数" + maxCameraCount + "は不正な値です。");
            }        
        }




        /// <summary>
        /// 動作を決定する。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="playInfo">再生情報</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="areaNo">共有メモリのエリアNo</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">GoToDateでの日時指定再生用のCGI送信の通信処理に失敗した場合</exception>
        private bool DecideOperation(
            IVideoActiveX[] activeX,
            PlayInfo playInfo,
            SharedMemoryName shareMemPtr, int areaNo,
            Mutex memMutex)
        {
            //再生系の操作ではログオフしない
            return DecideOperation(activeX, playInfo, NetworkErrorStatus.NOT_LOG_OFF, shareMemPtr, areaNo, memMutex);
        }

        /// <summary>
        /// 動作を決定する。
        /// </summary>
        /// <param name="playInfo">再生情報</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">GoToDateでの日時指定再生用のCGI送信の通信処理に失敗した場合</exception>
        private bool DecideOperation(PlayInfo playInfo)
        {
            //再生系の操作ではログオフしない
            return DecideOperation(playInfo, NetworkErrorStatus.NOT_LOG_OFF);
        }

        /// <summary>
        /// 動作を決定する。
        /// </summary>
        /// <param name="activeX">対象のActiveXの配列</param>
        /// <param name="playInfo">再生情報</param>
        /// <param name="networkErrorStatus">ネットワークエラーの有無</param>
        /// <param name="shareMemPtr">共有メモリのポインタ</param>
        /// <param name="procNo">配置アプリの番号</param>
        /// <param name="memMutex">共有メモリへの排他を制御するミューテックス</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">GoToDateでの日時指定再生用のCGI送信の通信処理に失敗した場合</exception>
        private bool DecideOperation(
            IVideoActiveX[] activeX,
            PlayInfo playInfo,
            NetworkErrorStatus networkErrorStatus,
            SharedMemoryName shareMemPtr, 
            int procNo,
            Mutex memMutex)
        {
            // Path for every command after a start, and for StopPlay. It stops the timer, reads
            // the position, clears buffers, calls RecorderLogOn and sends the request.
            // Shared-memory logoff happens only after success with status NONE, or for STOP when
            // the health check is ABNORMAL; areaNo is recomputed for each control.
            int areaNo = 0;

            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.DecideOperation()");

            if (_equipment.HealthCheckResult != HealthCheckStatus.ABNORMAL)
            {
                //ストロークコントロールの停止
                PlayTimerStop();

                //機器情報格納
                playInfo.FrameDate = GetFrameDate(playInfo);

                //ストップするために使用バッファのクリア
                //ついでに使用している画面のクリア
                AxClear(playInfo);

                // This overload uses the direct logon, not RecorderLogOnWithInfoShare; the
                // shared-memory arguments serve only the logoff branches.
                LogOnResult ret = _equipment.RecorderLogOn(LogOnCondition.IMAGE_SHARE);
                if (ret == LogOnResult.SUCCESS || ret == LogOnResult.EXISTS_PRE_IMG)
                {
                    // 再生要求Cmdを送信
                    SendPlayCgi(playInfo);
                    if (_cgiRet == true)
					{
                        // After a JUMP or BJUMP request, if the first control is in reverse show
                        // mode, the command is replaced by BPLAY and sent again. StatusDecide then
                        // works on BPLAY, and _cgiRet reflects the second request.
                        if ((playInfo.Cmd == PLAY_CMD_JUMP) || (playInfo.Cmd == PLAY_CMD_BJUMP))
                        {
                            if (_activeX[0].ShowMode == (int)RecorderStatus.B_PLAY_MODE)
                            {
                                //リソースパワーセーブからの復帰の場合、ジャンプしようとしても
                                //内部処理では逆再生モードなので、標準の逆再生コマンドに置き換え
                                playInfo.Cmd = PLAY_CMD_BPLAY;
                                SendPlayCgi(playInfo);
                            }
                        }

                        if(_cgiRet == true)
			            {
                            //動作判別
                            StatusDecide(playInfo);
                            if (_equipment.HealthCheckResult != HealthCheckStatus.ABNORMAL)
                            {
                                // Only StopPlay passes a caller's status here. The play commands
                                // pass NOT_LOG_OFF through the short overloads and never log off
                                // on this path.
                                if (networkErrorStatus == NetworkErrorStatus.NONE)
                                {
                                    //停止の際のログオフ処理
                                    //ActiveXのTagから共有メモリのエリア番号を求め、
                                    //ログオン時と同じエリアに対してログオフ処理を行う
                                    for (int i = 0; i < activeX.Length; i++)
                                    {
                                        // Tag must hold a boxed int area index; any other type
                                        // throws InvalidCastException. With procNo 1 and Tag 2 the
                                        // area is 6.
                                        areaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);

                                        RecorderLogOffWithInfoShare(networkErrorStatus, shareMemPtr, areaNo, memMutex);
                                    }
                                }   
                                // Also reached for a STOP with a status other than NONE: the stop
                                // succeeded but the login is kept.
                                return true; 
                            }
                       }
                   }
                }
            }
            else if (playInfo.Cmd == PLAY_CMD_STOP)
            {
                    // 強制停止
                for (int i = 0; i < activeX.Length; i++)
                {
                    // With the health check ABNORMAL no request is sent, but a STOP still releases
                    // every control's area through RecorderLogOffWithInfoShare with the given
                    // status.
                    areaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                    RecorderLogOffWithInfoShare(networkErrorStatus, shareMemPtr, areaNo, memMutex);
                }
            }

            //再生ができなかった場合にActiveXが停止しない場合があるので停止させる
            if (_activeX[0].Status == VideoActiveXStatus.BUSYING)
            {
                // Reached on every failure. If the first control is busy, all stored controls are
                // stopped and marked FREE.
                ActiveXStop();
            }

            return false;
        }

        /// <summary>
        /// 動作を決定する。
        /// </summary>
        /// <param name="playInfo">再生情報</param>
        /// <param name="networkErrorStatus">ネットワークエラーの有無</param>
        /// <returns>True:成功　Flase:失敗</returns>
        /// <exception cref="System.ArgumentException">機器IDと一致しないActiveXが渡された場合</exception>
        /// <exception cref="System.ArgumentException">レコーダチャンネル数取得時にレコーダチャンネル数が正しく帰ってないか負の値である場合</exception>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        /// <exception cref="System.Net.WebException">GoToDateでの日時指定再生用のCGI送信の通信処理に失敗した場合</exception>
        private bool DecideOperation(
            PlayInfo playInfo,
            NetworkErrorStatus networkErrorStatus)
        {
            // Same as the shared-memory version, except that a successful STOP with NONE, and a
            // STOP with the health check ABNORMAL, call _equipment.RecorderLogOff directly instead
            // of releasing shared-memory areas.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.DecideOperation()");

            if (_equipment.HealthCheckResult != HealthCheckStatus.ABNORMAL)
            {
                //ストロークコントロールの停止
                PlayTimerStop();

                //機器情報格納
                playInfo.FrameDate = GetFrameDate(playInfo);

                //ストップするために使用バッファのクリア
                //ついでに使用している画面のクリア
                AxClear(playInfo);

                LogOnResult ret = _equipment.RecorderLogOn(LogOnCondition.IMAGE_SHARE);
                if (ret == LogOnResult.SUCCESS || ret == LogOnResult.EXISTS_PRE_IMG)
                {
                    // 再生要求Cmdを送信
                    SendPlayCgi(playInfo);
                    if (_cgiRet == true)
                    {
                        // Same BPLAY replacement as the shared-memory overload, decided by the
                        // first control's show mode.
                        if ((playInfo.Cmd == PLAY_CMD_JUMP) || (playInfo.Cmd == PLAY_CMD_BJUMP))
                        {
                            if (_activeX[0].ShowMode == (int)RecorderStatus.B_PLAY_MODE)
                            {
                                //リソースパワーセーブからの復帰の場合、ジャンプしようとしても
                                //内部処理では逆再生モードなので、標準の逆再生コマンドに置き換え
                                playInfo.Cmd = PLAY_CMD_BPLAY;
                                SendPlayCgi(playInfo);
                            }
                        }

                        if (_cgiRet == true)
                        {
                            //動作判別
                            StatusDecide(playInfo);
                            if (_equipment.HealthCheckResult != HealthCheckStatus.ABNORMAL)
                            {
                                if (networkErrorStatus == NetworkErrorStatus.NONE)
                                {
                                    //停止の際のログオフ処理
                                    _equipment.RecorderLogOff(networkErrorStatus);
                                }
                                return true;
                            }
                        }
                    }
                }
            }
            else if (playInfo.Cmd == PLAY_CMD_STOP)
            {
                // 強制停止
                _equipment.RecorderLogOff(networkErrorStatus);
            }

            //再生ができなかった場合にActiveXが停止しない場合があるので停止させる
            if (_activeX[0].Status == VideoActiveXStatus.BUSYING)
            {
                ActiveXStop();
            }

            return false;
        }

        /// <summary>
        /// Maps an application number and a local area index to a slot in the shared table.
        /// Application 0 uses the index as it is, 1 adds 4, 2 adds 32 and 3 adds 36, so procNo 2
        /// with area 1 gives 33. Any other procNo returns 0, whatever the area.
        /// </summary>
        public int areaNoToShareMemAreaNo(int procNo, int areaNo)
        {
            int retShareMemArea = 0;

            switch (procNo)
            {
                //配置AP1
                case 0:        
                    retShareMemArea = areaNo;
                    break;
                //配置AP2
                case 1:
                    retShareMemArea = 4 + areaNo;
                    break;
                //配置AP3
                case 2:
                    retShareMemArea = 32 + areaNo;
                    break;
                //配置AP4
                case 3:
                    retShareMemArea = 36 + areaNo;
                    break;
                default:
                    break;
            }
            return retShareMemArea;
        }

        /// <summary>
        /// 機器で共有するデコードメモリを設定します。
        /// </summary>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        private void SetDecodeMemory()
        {
            // Tells every control how much decode memory to provide for the current layout size.
            // It is called only when the first control is idle, before the first request of a
            // start path.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.SetDecodeMemory()");

            // The one-screen value is the default, so layout size 1 and any size without its own
            // key, such as 2, 5 or 8, keep it.
            int createMemory = int.Parse(_equipment.EquipmentType.GetInfo("OneScreenSetDecodeMemory"));

            //デコードメモリ提供画面数設定
            switch (_screenNumber)
            {
                case 1:
                    break;
                case 3:
                    createMemory = int.Parse(_equipment.EquipmentType.GetInfo("ThreeScreenSetDecodeMemory"));
                    break;
                case 4:
                    createMemory = int.Parse(_equipment.EquipmentType.GetInfo("FourScreenSetDecodeMemory"));
                    break;
                case 6:
                    createMemory = int.Parse(_equipment.EquipmentType.GetInfo("SixScreenSetDecodeMemory"));
                    break;
                case 7:
                    createMemory = int.Parse(_equipment.EquipmentType.GetInfo("SevenScreenSetDecodeMemory"));
                    break;
                case 9:
                    createMemory = int.Parse(_equipment.EquipmentType.GetInfo("NineScreenSetDecodeMemory"));
                    break;
                case 10:
                    createMemory = int.Parse(_equipment.EquipmentType.GetInfo("TenScreenSetDecodeMemory"));
                    break;

                case 12:
                    createMemory = int.Parse(_equipment.EquipmentType.GetInfo("TwelveScreenSetDecodeMemory"));
                    break;

                case 13:
                    createMemory = int.Parse(_equipment.EquipmentType.GetInfo("ThirteenScreenSetDecodeMemory"));
                    break;

                case 16:
                    createMemory = int.Parse(_equipment.EquipmentType.GetInfo("SixteenScreenSetDecodeMemory"));
                    break;

                case 25:
                    createMemory = int.Parse(_equipment.EquipmentType.GetInfo("TwentyFiveScreenSetDecodeMemory"));
                    break;

                case 36:
                    createMemory = int.Parse(_equipment.EquipmentType.GetInfo("ThertySixScreenSetDecodeMemory"));
                    break;

                case 49:
                    createMemory = int.Parse(_equipment.EquipmentType.GetInfo("FortyNineScreenSetDecodeMemory"));
                    break;

                case 64:
                    createMemory = int.Parse(_equipment.EquipmentType.GetInfo("SixtyFourScreenSetDecodeMemory"));
                    break;

                default:
                    break;
            }

            for (int i = 0; i < _activeX.Count; i++)
            {
                // Every control gets the same value, and the second argument is always 0 here.
                _activeX[i].SetDecodeMemory(createMemory, 0);
            }
        }
        

        /// <summary>
        /// タイマーを起動する
        /// </summary>
        private void PlayTimerStart()
        {
            // StatusDecide sets Interval before calling this, so the first tick already uses the
            // new interval.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.PlayTimerStart()");

            if (_playTimer != null && !_playTimer.Enabled)
            {
                _playTimer.Enabled = true;
            }

        }

        /// <summary>
        /// タイマーを停止する
        /// </summary>
        private void PlayTimerStop()
        {
            // Only disables the timer; Interval and _stepIndex are kept, so the next start resumes
            // at the same step.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.PlayTimerStop()");

            if (_playTimer != null)
            {
                _playTimer.Enabled = false;
            }
        }

        

        /// <summary>
        /// ストップ処理するためにバッファのクリアを行う
        /// </summary>
        /// <param name="playInfo"></param>
        private void AxClear(PlayInfo playInfo)
        {
            // ClearBuffer runs for every command except NEXTFRAME, PREVFRAME and PAUSE, so frame
            // stepping and pause keep the buffered frames they step through. ClearImage runs only
            // for commands that move the position: both skips, both jumps, GOTODATE and GOTOLAST.
            for (int i = 0; i < _activeX.Count; i++)
            {
                if ((playInfo.Cmd != PLAY_CMD_NEXTFRAME) &&
                    (playInfo.Cmd != PLAY_CMD_PREVFRAME) &&
                    (playInfo.Cmd != PLAY_CMD_PAUSE))
                {
                    _activeX[i].ClearBuffer();
                }
            }

            //使用している画面も合わせてクリアする
            for (int i = 0; i < _activeX.Count; i++)
            {
                if ((playInfo.Cmd == PLAY_CMD_NEXTSKIP) ||
                    (playInfo.Cmd == PLAY_CMD_PREVSKIP) ||
                    (playInfo.Cmd == PLAY_CMD_JUMP) ||
                    (playInfo.Cmd == PLAY_CMD_BJUMP) ||
                    (playInfo.Cmd == PLAY_CMD_GOTODATE) ||
                    (playInfo.Cmd == PLAY_CMD_GOTOLAST))
                {
                    _activeX[i].ClearImage();
                }
            }
        }

        /// <summary>
        /// ActiveXに再生に必要なプロパティ設定を行います
        /// </summary>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        private void PlayPropertySet()
        {
            // Runs only on controls that were idle at a start, after the play request succeeded,
            // so the address uses _equipment.Uid as it stands after that logon.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.PlayPropertySet()");

            for (int i = 0; i < _activeX.Count; i++)
            {
                HDVideo hDVideo = _activeX[i];

                // Parsed again for each control from equipment info; a non-numeric value throws at
                // this point.
                hDVideo.HttpTimeout = int.Parse(_equipment.EquipmentType.GetInfo("HttpTimeout"));
                hDVideo.HttpPort = _equipment.HttpPort;
                hDVideo.EleZoom = 1;
                // The address names the camera CGI on the converted host name, with the recorder
                // UID and the control's channel as POS, so each control reads its own channel.
                hDVideo.HttpURL = string.Format(
                    null,
                    "http://{0}/cgi-bin/camera.cgi?UID={1}&POS={2}",
                    _equipment.ConvertedHostName,
                    _equipment.Uid,
                    _activeX[i].ChannelNo);

                //プロキシ無効時
                if (!_equipment.ProxySetting)
                {
                    // Access type 1 is a direct connection; type 2 uses the converted proxy name
                    // and port.
                    hDVideo.AccessType = 1;
                }
                else
                {
                    hDVideo.AccessType = 2;
                    hDVideo.ProxyName = _equipment.ConvertedProxyName;
                    hDVideo.ProxyPort = _equipment.ProxyPort;
                }
            }
        }

        /// <summary>
        /// マスクパターンを作成します。
        /// </summary>
        /// <param name="maxCameraCount">レコーダの最大カメラ数</param>
        /// <returns>マスクパターン文字列</returns>
        private string SetMaskPattern(int maxCameraCount)
        {

            // Builds a string of '0' characters, one per recorder channel (16 for a 16-channel
            // recorder, otherwise 9), and sets '1' at each control's channel, with the leftmost
            // character for channel 1.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.SetMaskPattern()");
            string maskPattern = "";

            if (maxCameraCount == CAMERA_CH)
            {
                //一番左がチャンネル1、一番右がチャンネル16
                maskPattern = "0000000000000000";
            }
            else
            {
                maskPattern = "000000000";
            }

            //再生するチャンネルの位置を1にする
            for (int index = 0; index < _activeX.Count; index++)
            {
                // Insert adds a '1' at position ChannelNo - 1, pushing the old character to
                // position ChannelNo, and Remove then drops it, so the length stays fixed. Channel
                // 3 on 000000000 gives 0010000000 after Insert and 001000000 after Remove. A
                // repeated channel just writes '1' again.
                maskPattern = maskPattern.Insert(_activeX[index].ChannelNo - 1, "1");
                maskPattern = maskPattern.Remove(_activeX[index].ChannelNo, 1);
                       
            }

            return maskPattern;
        }

        /// <summary>
        /// 映像の再生に必要なマスクパターンの送信CGIを送信します。
        /// </summary>
        /// <param name="playInfo">再生情報</param>
        private void SendMaskCgi(PlayInfo playInfo)
        {
            // Sends the mask with the frame date and stores the answer in _cgiRet and _playMode.
            // Unlike SendPlayCgi it does not reset them first, so with the health check ABNORMAL
            // they keep their earlier values.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.SendMaskCgi()");

            PlayCgiRet cgiResult = new PlayCgiRet();

            if (_equipment.HealthCheckResult != HealthCheckStatus.ABNORMAL)
            {
                try
                {
                    HttpConnection http =
                        new HttpConnection(
                        _equipment.HostName,
                        _equipment.HttpPort,
                        _equipment.ProxyName,
                        _equipment.ProxyPort,
                        _equipment.ProxySetting);

                    // A new HttpConnection is built for each request from the equipment's host and
                    // proxy settings, and the CgiSender result is cast to PlayCgiRet.
                    cgiResult = (PlayCgiRet)CgiSender.Instance.CallCgi(
                        http,
                        "HD300_SendMask_Cgi",
                        _equipment.Uid,
                            playInfo.Mask,
                            playInfo.FrameDate,
                            CgiSender.GetRandomValue);

                    _cgiRet = cgiResult.CgiRet;
                    _playMode = cgiResult.PlayMode;
                }
                catch (WebException e)
                {
                    APLog.Print("Hd300", APLog.LogLevel.ERROR, "PlayComponent.SendMaskCgi() ★WebException ex=" + e.Message);
                    _cgiRet = false;
                    _playMode = PLAY_RET_NG;
                }
            }
            cgiResult = null;
        }

        /// <summary>
        /// ActiveXの再生に必要な再生コマンドCGIを送信します。
        /// </summary>
        /// <param name="playInfo">再生情報</param>
        private void SendPlayCgi(PlayInfo playInfo)
        {
            // Chooses one of three requests by command and stores the answer in _cgiRet and
            // _playMode for the caller to check right after. Only WebException is caught; other
            // exceptions reach the caller.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.SendPlayCgi()");

            PlayCgiRet cgiResult = new PlayCgiRet();
            // Reset to failure first, so an ABNORMAL health check, which sends nothing, reads as a
            // rejected request.
            _cgiRet = false;
            _playMode = PLAY_RET_NG;

            if (_equipment.HealthCheckResult != HealthCheckStatus.ABNORMAL)
            {
                try
                {
                    HttpConnection http =
                        new HttpConnection(
                        _equipment.HostName,
                        _equipment.HttpPort,
                        _equipment.ProxyName,
                        _equipment.ProxyPort,
                        _equipment.ProxySetting);

                    // GOTODATE, JUMP and BJUMP all become a go-to-date request carrying FrameDate,
                    // which for jumps already holds the shifted time.
                    if (playInfo.Cmd == PLAY_CMD_GOTODATE || playInfo.Cmd == PLAY_CMD_JUMP || playInfo.Cmd == PLAY_CMD_BJUMP)
                    {
                        if (playInfo.FrameDate != DEFAULT_TIMEF)
                        {
                            cgiResult = (PlayCgiRet)CgiSender.Instance.CallCgi(
                                http,
                                "HD300_GoToDateCmd_Cgi",
                                _equipment.Uid,
                                playInfo.FrameDate,
                                CgiSender.GetRandomValue);
                        }
                        else
                        {
                            //フレーム日時が不明な場合は送信せず再生として扱う
                            cgiResult.CgiRet = true;
                            // With no known position the recorder is not asked. The answer is set
                            // to success in normal play mode, so StatusDecide proceeds as if the
                            // recorder had entered play mode.
                            cgiResult.PlayMode = (int)RecorderStatus.PLAY_MODE;
                        }
                    }
                    else if (playInfo.Cmd == PLAY_CMD_DIRECT_FF || playInfo.Cmd == PLAY_CMD_DIRECT_REW)
                    {
                        // The DIRECT commands are sent as FF or REW plus the speed step as a
                        // decimal string, so step 4 gives "4".
                        string cmd = PLAY_CMD_FF;

                        if (playInfo.Cmd == PLAY_CMD_DIRECT_REW)
                        {
                            cmd = PLAY_CMD_REW;
                        }
                        cgiResult = (PlayCgiRet)CgiSender.Instance.CallCgi(
                            http,
                            "HD300_PlayCmd_DirectStepCgi",
                            _equipment.Uid, cmd, Convert.ToString(playInfo.DirectStep, null),
                            playInfo.FrameDate,
                            CgiSender.GetRandomValue);
                    }
                    else
                    {
                        // Every other command word, STOP and PAUSE included, is sent unchanged
                        // with the frame date.
                        cgiResult = (PlayCgiRet)CgiSender.Instance.CallCgi(
                            http,
                            "HD300_PlayCmd_Cgi",
                            _equipment.Uid,
                            playInfo.Cmd,
                            playInfo.FrameDate,
                            CgiSender.GetRandomValue);
                    }

                    APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent ★★ CGI Cmd = " + playInfo.Cmd + "  UID=" + _equipment.Uid);
                    APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent ★★ CGI Timef = " + playInfo.FrameDate + "  UID=" + _equipment.Uid);

                    _cgiRet = cgiResult.CgiRet;
                    _playMode = cgiResult.PlayMode;
                }
                catch (WebException e)
                {
                    APLog.Print("Hd300", APLog.LogLevel.ERROR, "PlayComponent.SendPlayCgi() ★WebException ex=" + e.Message);
                    _cgiRet = false;
                    _playMode = PLAY_RET_NG;
                }
            }
            cgiResult = null;
        }


        /// <summary>
        /// レコーダの再生モードに応じてActiveXの動作を決定します。
        /// </summary>
        /// <param name="playInfo">再生情報</param>
        private void StatusDecide(PlayInfo playInfo)
        {
            // Applies the mode in _playMode to the controls: starts fetching with the right
            // direction and start date, shows a first frame and arms the timer. Stop mode and
            // unknown modes stop the controls. Afterwards, any mode other than 0 marks the
            // remaining controls BUSYING, and the command is kept in _oldCmd.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.StatusDecide()");

            switch(_playMode)
            {
                // Stop mode empties _activeX, so the BUSYING loop below does nothing and later
                // calls must supply controls again.
                case REC_MODE_STOP:
                    ActiveXStop();
                    _activeX.Clear();
                    break;

                case (int)RecorderStatus.PLAY_MODE:
                    // GOTODATE, JUMP, BJUMP, GOTOLAST and both skips start fetching with no start
                    // date (null, 0). Other commands resume from the frame GetFrameDate found,
                    // passing StartGetFrameDate plus '#' and StartGetFrameNo. If no frame was
                    // found, StartGetFrameDate is null and the text sent is just "#".
                    for (int i = 0; i < _activeX.Count; i++)
                    {
                        HDVideo hDVideo = _activeX[i];

                        hDVideo.ShowMode = (int)(RecorderStatus.PLAY_MODE);

                        if (playInfo.Cmd == PLAY_CMD_GOTODATE ||
                            playInfo.Cmd == PLAY_CMD_JUMP ||
                            playInfo.Cmd == PLAY_CMD_BJUMP ||
                            playInfo.Cmd == PLAY_CMD_GOTOLAST ||
                            playInfo.Cmd == PLAY_CMD_NEXTSKIP ||
                            playInfo.Cmd == PLAY_CMD_PREVSKIP)
                        {
                            hDVideo.StartGetFrame(null, 0);
                        }
                        else
                        {
                            string startGetFrameDate = playInfo.StartGetFrameDate + "#";

                            hDVideo.StartGetFrame(startGetFrameDate, playInfo.StartGetFrameNo);
                        
                        }
                    }

                    // The first picture comes from the requested GMT date for GOTODATE and from
                    // the shifted jump time for JUMP and BJUMP. Every other command shows the
                    // nearest next frame among the controls.
                    if (playInfo.Cmd == PLAY_CMD_GOTODATE)
                    {
                        //GOTODATEの場合
                        FrameShowImage(playInfo.GotoDateFrameDate);
                    }
                    else if (playInfo.Cmd == PLAY_CMD_JUMP || playInfo.Cmd == PLAY_CMD_BJUMP)
                    {
                        //ジャンプ再生の場合
                        FrameShowImage(playInfo.AsFrameDate);
                    }
                    else
                    {
                        //GOTODATEではない場合
                        NextFrameShowImage();
                    }

                    // The interval comes from the current step entry, so _stepCountCollection must
                    // not be empty here.
                    int nextInterval = _stepCountCollection[_stepIndex];

                    _playTimer.Interval = SetInterval(nextInterval);
                    PlayTimerStart();
                    break;
            
                // Reverse play differs from forward in its show mode, and in that only the two
                // skips start with no date. GOTODATE, JUMP, BJUMP and GOTOLAST resume from
                // StartGetFrameDate here.
                case (int)RecorderStatus.B_PLAY_MODE:
                    for (int i = 0; i < _activeX.Count; i++)
                    {
                        HDVideo hDVideo = _activeX[i];

                        hDVideo.ShowMode = (int)(RecorderStatus.B_PLAY_MODE);

                        if (playInfo.Cmd == PLAY_CMD_NEXTSKIP || playInfo.Cmd == PLAY_CMD_PREVSKIP)
                        {
                            hDVideo.StartGetFrame(null, 0);
                        }
                        else
                        {
                            string startGetFrameDate = playInfo.StartGetFrameDate + "#";

                            hDVideo.StartGetFrame(startGetFrameDate, playInfo.StartGetFrameNo);
                        }
                    }
                    
                    if (playInfo.Cmd == PLAY_CMD_GOTODATE)
                    {
                        //GOTODATEの場合
                        FrameShowImage(playInfo.GotoDateFrameDate);
                    }
                    else if (playInfo.Cmd == PLAY_CMD_JUMP || playInfo.Cmd == PLAY_CMD_BJUMP)
                    {
                        //ジャンプ再生の場合
                        FrameShowImage(playInfo.AsFrameDate);
                    }
                    else
                    {
                        //GOTODATEではない場合
                        NextFrameShowImage();
                    }

                    int nextInterval2 = _stepCountCollection[_stepIndex];

                    _playTimer.Interval = SetInterval(nextInterval2);
                    PlayTimerStart();
                    break;


                // FF and REW reach each control through AxHost cast to HDVideo. They always start
                // fetching with no date and use SetInterval(0), which gives _oneStrokes on a
                // one-screen layout.
                case REC_MODE_FF:
                    for (int i = 0; i < _activeX.Count; i++)
                    {
                        HDVideo hDVideo = (HDVideo)_activeX[i].AxHost;

                        hDVideo.ShowMode = (int)(RecorderStatus.PLAY_MODE);
                        hDVideo.StartGetFrame(null, 0);
                    }

                    NextFrameShowImage();

                    _playTimer.Interval = SetInterval(0);
                    PlayTimerStart();

                    break;
			
                case REC_MODE_REW:

                    for (int i = 0; i < _activeX.Count; i++)
                    {
                        HDVideo hDVideo = (HDVideo)_activeX[i].AxHost;

                        hDVideo.ShowMode = (int)(RecorderStatus.B_PLAY_MODE);
                        hDVideo.StartGetFrame(null, 0);
                    }
                    
                    NextFrameShowImage();

                    _playTimer.Interval = SetInterval(0);
                    PlayTimerStart();

                    break;

                // In pause mode only frame-step commands act. PAUSE itself and other commands
                // leave the controls as they are, apart from the BUSYING mark below.
                case REC_MODE_PAUSE:

                    if (playInfo.Cmd == PLAY_CMD_NEXTFRAME ||
                        playInfo.Cmd == PLAY_CMD_PREVFRAME)
                    {

                        // The direction check runs only when the last command was not the same
                        // frame step, for example NEXTFRAME after PREVFRAME or after PAUSE.
                        // Repeated NEXTFRAME calls skip it and only call AxShowImage.
                        if ((_oldCmd != PLAY_CMD_NEXTFRAME && playInfo.Cmd == PLAY_CMD_NEXTFRAME) ||
                        (_oldCmd != PLAY_CMD_PREVFRAME && playInfo.Cmd == PLAY_CMD_PREVFRAME))
                        {
                            // Once any control is switched, storeAutogirino stays true for the
                            // rest of the loop. The date is read only on the first control's pass,
                            // so if the first control needed no switch, date stays null and no
                            // picture is shown in this loop.
                            bool storeAutogirino = false;
                            CompareDateTime date = null;
                            //以前と方向が違う場合
                            for (int i = 0; i < _activeX.Count; i++)
                            {
                                HDVideo hDVideo = (HDVideo)_activeX[i].AxHost;

                                if (playInfo.Cmd == PLAY_CMD_NEXTFRAME)
                                {
                                    // A forward step switches a control to forward show mode when
                                    // it is not in that mode or its play status is fast-forward.
                                    // The reverse branch does the same with reverse mode and
                                    // rewind.
                                    if ((hDVideo.ShowMode != (int)(RecorderStatus.PLAY_MODE)) ||
                                        (hDVideo.PlayStatus == REC_MODE_FF))
                                    {
                                        hDVideo.ShowMode = (int)(RecorderStatus.PLAY_MODE);
                                        storeAutogirino = true;
                                    }
                                }
                                else
                                {
                                    if ((hDVideo.ShowMode != (int)(RecorderStatus.B_PLAY_MODE)) ||
                                            (hDVideo.PlayStatus == REC_MODE_REW))
                                    {
                                        hDVideo.ShowMode = (int)(RecorderStatus.B_PLAY_MODE);
                                        storeAutogirino = true;
                                    }
                                }

                                //コマの取得
                                string startGetFrameDate = playInfo.StartGetFrameDate + "#";
                                hDVideo.StartGetFrame(startGetFrameDate, playInfo.StartGetFrameNo);

                                if (storeAutogirino == true)
                                {
                                    if (i == 0)
                                    {
                                        date = GetNextFrameDate();
                                    }

                                    if (date != null)
                                    {
                                        APLog.Print("Hd300", APLog.LogLevel.INFOMATION,
                                                    "PlayComponent ■■ コマ送り処理内 ShowImage():機器ID" + _activeX[i].EquipmentId +
                                                    "/UID=" + _equipment.Uid +
                                                    "/CH:" + _activeX[i].ChannelNo +
                                                    "/NextFrameDate=" + date.NextFrameDateString +
                                                    "/NextFrameNo=" + date.FrameNo);

                                        _activeX[i].ShowImage(date.NextFrameDateString, date.FrameNo);
                                    }
                                }
                            }
                        }

                        // AxShowImage runs for every frame step in pause mode, whether or not the
                        // direction changed.
                        AxShowImage();
                    }
                    break;

                default:
                    // Any other mode, including PLAY_RET_NG, stops the controls; the loop below
                    // then marks them BUSYING again because the mode is not 0.
                    ActiveXStop();
                    break;
            }


            //ActiveXのステータスを変更
            if (_playMode != PLAY_RET_OK)
            {
                for (int i = 0; i < _activeX.Count; i++)
                {
                    _activeX[i].Status = VideoActiveXStatus.BUSYING;
                }
            }
            // Stored even when the answer was stop mode, so the next frame step compares against
            // this command.
            _oldCmd = playInfo.Cmd;
        }

        /// <summary>
        /// ＡｃｔｉｖｅＸを使用してPause中のコマ送り命令
        /// </summary>
        private void AxShowImage()
        {
            // Shows the next frame only on controls whose own next frame matches the one
            // GetNextFrameDate picks, so a frame step advances one frame on the shared timeline.
            // With two channels whose next frames are frames 3 and 5 of the same second in forward
            // mode, only the channel at frame 3 is shown.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.AxShowImage()");

            CompareDateTime date = GetNextFrameDate();

            for (int i = 0; i < _activeX.Count; i++)
            {
                HDVideo hDVideo = (HDVideo)_activeX[i].AxHost;

                string nextFrame = hDVideo.NextFrameDate;

                if (!string.IsNullOrEmpty(nextFrame))
                {
                    int nextFrameNo = hDVideo.NextFrameNo;

                    CompareDateTime nextTest = new CompareDateTime(nextFrame, nextFrameNo);

                    // The match uses FrameDateString, so both the second and the frame number must
                    // be equal.
                    if (date.FrameDateString == nextTest.FrameDateString)
                    {
                        
                        APLog.Print("Hd300", APLog.LogLevel.INFOMATION,
                                    "PlayComponent ■■コマ送り専用ShowImage():機器ID" + _activeX[i].EquipmentId +
                                    "/UID=" + _equipment.Uid +
                                    "/CH:" + _activeX[i].ChannelNo +
                                    "/NextFrameDate=" + nextFrame +
                                    "/NextFrameNo=" + nextFrameNo);

                        hDVideo.ShowImage(nextFrame, nextFrameNo);
                    }
                    
                }

            }
        }
        /// <summary>
        /// ステップ再生のインターバルを取得する
        /// 　インターバルを１周にかかるストローク数で割り、ステップの種類で調整する
        /// </summary>
        /// <param name="step">ステップ間隔</param>
        /// <returns>インターバル</returns>
        private int SetInterval(int step)
        {
            // A one-screen layout uses the step value itself, or _oneStrokes when it is 0. Layouts
            // of 4, 6, 9 and 16 screens divide their stroke total by the control count, so 400
            // with 3 controls gives 133; other layout sizes get _oneStrokes. The division needs at
            // least one control, and a WinForms timer needs a positive Interval.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.GetInterval()");
            int interval = _oneStrokes;

            //1画面、4画面、6画面、9画面、16画面
            switch(_screenNumber)
            {
                case 1:
                    if (step != 0)
                    {
                        interval =  step;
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
        /// フレーム日時を取得する
        /// </summary>
        /// <param name="playInfo">再生情報</param>
        /// <returns>フレーム日付</returns>
        /// <exception cref="System.Runtime.InteropServices.COMException">ActiveXの呼出しで例外が発生した場合</exception>
        private string GetFrameDate(PlayInfo playInfo)
        {
            // Reads each control's current frame time and number, shifts them by the interval for
            // JUMP or BJUMP, and keeps the one furthest along in the first control's show
            // direction. The result is returned as FrameDateString and also written to PlayInfo's
            // start fields. Without any frame it returns DEFAULT_TIMEF and leaves those fields
            // untouched.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.GetFrameDate()");

            string frameDate = "";

            //方向を示す
            int dir = 0;

            CompareDateTime dateTime = null;
            for (int i = 0; i < _activeX.Count; i++)
            {
                HDVideo hDVideo = _activeX[i];

                //取得フレーム位置のタイムスタンプを取得
                //hDVideo.FrameDate()が動作モードによって返してくる値が変わるためそのまま使用しない
                AsDateTime getFrameDate = hDVideo.FrameDate;

                int frameNo = hDVideo.FrameNo;

                // Controls with no frame time yet are skipped, and the direction comes from the
                // first control that has one.
                if (getFrameDate != null)
                {

                    APLog.Print("Hd300", APLog.LogLevel.INFOMATION,
                                "PlayComponent ★★機器ID="+ _activeX[i].EquipmentId +
                                "/UID=" + _equipment.Uid +
                                "/CH="+ _activeX[i].ChannelNo +
                                "/FrameDate=" + getFrameDate.LocalTime.ToString()+
                                "/FrameNo=" + frameNo.ToString());

                    //ジャンプの場合
                    if (playInfo.Cmd == PLAY_CMD_JUMP)
                    {
                        // The shift is done on the GMT value, and a new AsDateTime is built with
                        // the same time zone and summer-time setting; 12:59:50 plus 20 seconds
                        // gives 13:00:10.
                        System.DateTime dt = getFrameDate.Gmt;
                        getFrameDate = new AsDateTime(dt.Add(playInfo.Interval), getFrameDate.TimeZone, getFrameDate.Summertime);

                        APLog.Print("Hd300", APLog.LogLevel.INFOMATION,
                                    "PlayComponent JumpTime = " + getFrameDate + "(Interval = " + playInfo.Interval + ")");
                    }
                    else if (playInfo.Cmd == PLAY_CMD_BJUMP)
                    {
                        System.DateTime dt = getFrameDate.Gmt;
                        getFrameDate = new AsDateTime(dt.Subtract(playInfo.Interval), getFrameDate.TimeZone, getFrameDate.Summertime);

                        APLog.Print("Hd300", APLog.LogLevel.INFOMATION,
                                    "PlayComponent BJumpTime = " + getFrameDate + "(Interval = " + playInfo.Interval + ")");
                    }

                    // If the first control's show mode is neither 1 nor 2, Compare always returns
                    // false and the first frame found is kept.
                    if (dateTime == null)
                    {
                        dateTime = new CompareDateTime(getFrameDate, frameNo);
                        dir = hDVideo.ShowMode;
                    }
                    else
                    {
                        CompareDateTime temp = new CompareDateTime(getFrameDate, frameNo);
                        // temp replaces the kept frame only when it lies further along, so the
                        // latest frame wins in forward mode and the earliest in reverse; on a tie
                        // the earlier control's frame stays.
                        if (CompareDateTime.Compare(dateTime, temp, dir))
                        {
                            //再生方向で進んでいるタイムスタンプを後続処理で使用する
                            dateTime = temp;
                        }
                    }
                }
            }

            if (dateTime != null && !string.IsNullOrEmpty(dateTime.FrameDateString))
            {
                frameDate = dateTime.FrameDateString;

                //コマ送り及びフレーム送りのためのパラメータ
                playInfo.StartGetFrameNo = dateTime.FrameNo;
                // StartGetFrameDate uses the local slash layout and AsFrameDate the GMT slash
                // layout. The returned value is the compact yyMMddHHmmss plus the frame number, so
                // frame 7 gives a string ending in 07.
                playInfo.StartGetFrameDate = dateTime.NextFrameDateString;
                playInfo.AsFrameDate = dateTime.AsFrameDate;
            }
            else
            {
                // DEFAULT_TIMEF tells SendPlayCgi that no position is known.
                frameDate = DEFAULT_TIMEF;
            }

            return frameDate;
        }

        private void _playTimer_Tick(object sender, EventArgs e)
        {
            // Measures the time since the previous tick ended. TickCount wraps around, but the int
            // subtraction still gives the right gap for gaps under about 24 days.
            tick2 = System.Environment.TickCount;
            int tick3 = tick2 - tick;

            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent._playTimer_Tick() start  _playTimer_TickEvent " + _screenNumber + "画　Interval=" + tick3);

            // With the health check ABNORMAL the tick only logs, and the timer stays enabled.
            if (_equipment.HealthCheckResult != HealthCheckStatus.ABNORMAL)
            {
                if (_playTimer != null)
                {
                    //1ストローク実行中にもう一度実行してしまわないように疑似mutex
                    _playTimer.Enabled = false;
                }
                
                //次のコマを表示する
                NextFrameShowImage();
                
                //次のインターバルを設定する
                if (_playTimer != null)
                {
                    // The interval is read again from the current step entry on every tick. The
                    // timer is re-enabled only after the frame has been shown.
                    int nextInterval = _stepCountCollection[_stepIndex];
                    _playTimer.Interval = SetInterval(nextInterval);

                    //疑似Mutex解除
                    _playTimer.Enabled = true;
                }
            }

            tick = System.Environment.TickCount;
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent._playTimer_Tick() end");
        }

        /// <summary>
        /// 現在位置を動かさず、表示する処理
        /// </summary>
        /// <param name="frameDate">フレーム日付</param>
        private void FrameShowImage(string frameDate)
        {
            // Shows one fixed time, with frame number 0, on every control. A null or empty time
            // does nothing, which happens for JUMP and BJUMP when no frame was found.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.FrameShowImage()");

            if (!string.IsNullOrEmpty(frameDate))
            {
                for (int i = 0; i < _activeX.Count; i++)
                {
                    APLog.Print("Hd300", APLog.LogLevel.INFOMATION,
                                "PlayComponent ■■ ShowImage():機器ID" + _activeX[i].EquipmentId +
                                "/UID=" + _equipment.Uid +
                                "/CH:" + _activeX[i].ChannelNo +
                                "/FrameDate=" + frameDate +
                                "/FrameNo= 0");

                    _activeX[i].ShowImage(frameDate, 0);

                    //解像度が合っているか確認するフラグ
                    _equipment.HealthCheckResult = HealthCheckStatus.COMPLETE;

                }
            }
        }

    /// <summary>
    /// 次のコマを表示する処理
    /// </summary>
    private void NextFrameShowImage()
    {
        // Unlike AxShowImage, this sends the same next frame to every control, whether or not the
        // control's own next frame matches. If no control has a next frame, nothing is shown.
        APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.ExecutShowImage()");

        CompareDateTime date = GetNextFrameDate();

        if (date != null)
        {
            for (int i = 0; i < _activeX.Count; i++)
            {

                APLog.Print("Hd300", APLog.LogLevel.INFOMATION,
                            "PlayComponent ■■ ShowImage():機器ID" + _activeX[i].EquipmentId +
                                "/UID=" + _equipment.Uid +
                            "/CH:" + _activeX[i].ChannelNo +
                            "/NextFrameDate=" + date.NextFrameDateString +
                            "/NextFrameNo=" + date.FrameNo);

                _activeX[i].ShowImage(date.NextFrameDateString, date.FrameNo);

                //解像度が合っているか確認するフラグ
                _equipment.HealthCheckResult = HealthCheckStatus.COMPLETE;
            }
        }
    }
        /// <summary>
        /// 次のNextFrameDateを取得する
        /// </summary>
        /// <returns>全ActiveXの中で次に表示するフレーム日時</returns>
        private CompareDateTime GetNextFrameDate()
        {
            // Picks the nearest next frame across the controls: a candidate replaces the kept one
            // unless it lies further along in the direction from GetPlayMode. Forward play
            // therefore keeps the earliest frame and reverse play the latest. Controls with an
            // empty next date are skipped, and null is returned if all are empty.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.GetNextFrameDate()");
            CompareDateTime retTime = null;
            for (int i = 0; i < _activeX.Count; i++)
            {
                string nextFrame = _activeX[i].NextFrameDate;
                if (!string.IsNullOrEmpty(nextFrame))
                {
                    int nextFrameNo = _activeX[i].NextFrameNo;
                    APLog.Print("Hd300", APLog.LogLevel.INFOMATION,
                                "PlayComponent ◆◆機器ID:"+ _activeX[i].EquipmentId+
                                "/UID=" + _equipment.Uid +
                                "/CH:" + _activeX[i].ChannelNo +
                                "/NextFrameDate=" + _activeX[i].NextFrameDate +
                                "/NextFrameNo=" + _activeX[i].NextFrameNo);

                    if (retTime == null)
                    {
                        retTime = new CompareDateTime(nextFrame, nextFrameNo);
                    }
                    else
                    {
                        CompareDateTime temp = new CompareDateTime(nextFrame, nextFrameNo);
                        if (!CompareDateTime.Compare(retTime, temp, GetPlayMode(_activeX[i])))
                        {
                            retTime = temp;
                        }
                    }
                }
            }
            return retTime;
        }

        /// <summary>
        /// 再生方向の取得
        /// </summary>
        /// <param name="hDVideo"></param>
        /// <returns></returns>
        private int GetPlayMode(HDVideo hDVideo)
        {
            // Play and fast-forward count as forward, and pause uses the first control's show
            // mode. Every other value, including rewind, reverse play, stop and PLAY_RET_NG,
            // counts as reverse.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.GetPlayMode()");

            if (_playMode == (int)RecorderStatus.PLAY_MODE || _playMode == REC_MODE_FF)
            {
                return (int)RecorderStatus.PLAY_MODE;
            }
            else if (_playMode == REC_MODE_PAUSE)
            {
                // In pause mode this needs a non-empty _activeX.
                return _activeX[0].ShowMode;
            }
            else
            {
                return (int)RecorderStatus.B_PLAY_MODE;
            }
        }

        /// <summary>
        /// 再生を停止する場合
        /// </summary>
        private void ActiveXStop()
        {
            // Stops the timer and, for every stored control, clears the picture and marks it FREE.
            // The list itself is kept, so later calls can still reach those controls.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.ActiveXStop()");

            if (_playTimer != null)
            {
                _playTimer.Enabled = false;
            }

            for (int i = 0; i < _activeX.Count; i++)
            {
                HDVideo hDVideo = _activeX[i];
                hDVideo.ClearImage();
                hDVideo.Status = VideoActiveXStatus.FREE;
            }
        }

        /// <summary>
        /// ストロークコントロールを強制停止する場合
        /// </summary>
        public void ForcedPlayStop()
        {
            // Only stops the timer and forgets the controls. It sends nothing to the recorder and
            // leaves pictures and control states unchanged.
            APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.ForcedPlayStop()");

            if (_playTimer != null)
            {
                _playTimer.Enabled = false;
            }
            _activeX.Clear();
        }

        /// <summary>
        /// ブラックパネル展開後の再取得
        /// </summary>
        /// <param name="activeX"></param>
        public void SkipBlackImage(IVideoActiveX[] activeX)
        {
        }

        /// <summary>
        /// 制御に必要な情報の比較クラス
        /// </summary>
        private class CompareDateTime
        {
            /// <summary>フレーム日時</summary>
            private DateTime _frameDate;
            /// <summary>フレーム番号</summary>
            private int _frameNo;
            /// <summary>タイムゾーン込みのフレーム日時</summary>
            private AsDateTime _asFrameDate;

            /// <overloads>
            /// 初期化します。
            /// </overloads>

            /// <summary>
            /// 初期化します。
            /// </summary>
            /// <param name="frameDate">フレーム日時</param>
            /// <param name="frameNo">フレーム番号</param>
            public CompareDateTime(DateTime frameDate, int frameNo)
            {
                // Holds a frame time and frame number, used to order frames and to write them in
                // the layouts the recorder and controls use. It can be built from a DateTime, a
                // text date or an AsDateTime; only the AsDateTime form keeps _asFrameDate, which
                // AsFrameDate needs.
                _frameDate = frameDate;
                _frameNo = frameNo;
            }

            /// <summary>
            /// 初期化します。
            /// </summary>
            /// <param name="frameDate">フレーム日時文字列</param>
            /// <param name="frameNo">フレーム番号</param>
            public CompareDateTime(string frameDate, int frameNo)
            {
                // The text is parsed by AsDateTime.GetDateTimeFromString with true as its second
                // argument; here the texts come from the controls' NextFrameDate.
                _frameDate = AsDateTime.GetDateTimeFromString(frameDate, true);
                _frameNo = frameNo;
            }

            /// <summary>
            /// 初期化します。
            /// </summary>
            /// <param name="frameDate">フレーム日時クラス</param>
            /// <param name="frameNo">フレーム番号</param>
            public CompareDateTime(AsDateTime frameDate, int frameNo)
            {
                // The local time is used for ordering and for the string forms, and the original
                // AsDateTime is kept for the GMT form.
                _frameDate = frameDate.LocalTime;
                _frameNo = frameNo;

                _asFrameDate = frameDate;
            }

            /// <summary>
            /// フレーム日時
            /// </summary>
            private DateTime FrameDate
            {
                get { return _frameDate; }
            }

            /// <overloads>
            /// フレーム日時文字列
            /// </overloads>
            public string NextFrameDateString
            {
                get
                {
                    // Gives yyyy/MM/dd HH:mm:ss from the local time, with no frame number.
                    // GetFrameDate stores it as StartGetFrameDate, and the show methods pass it to
                    // ShowImage.
                    return string.Format(null, "{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}",
                        _frameDate.Year,
                        _frameDate.Month,
                        _frameDate.Day,
                        _frameDate.Hour,
                        _frameDate.Minute,
                        _frameDate.Second);
                }
            }

            /// <overloads>
            /// フレーム日時文字列
            /// </overloads>
            public string FrameDateString
            {
                get
                {
                    // Compact key: twelve digits yyMMddHHmmss followed by the frame number with at
                    // least two digits, so frame 7 adds "07" and frame 123 adds "123". SendPlayCgi
                    // sends it as FrameDate, and AxShowImage matches controls by it.
                    string frameDate = string.Format(null, "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                        _frameDate.Year,
                        _frameDate.Month,
                        _frameDate.Day,
                        _frameDate.Hour,
                        _frameDate.Minute,
                        _frameDate.Second);

                    frameDate = frameDate.Remove(0, 2) + _frameNo.ToString("00", null);

                    return frameDate;
                }
            }

            /// <summary>
            /// フレーム日時文字列
            /// </summary>
            public string frameDate
            {
                get
                {
                    string frameDate = string.Format( null, "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                        _frameDate.Year,
                        _frameDate.Month,
                        _frameDate.Day,
                        _frameDate.Hour,
                        _frameDate.Minute,
                        _frameDate.Second);

                    return frameDate;
                }
            }

            /// <overloads>
            /// フレーム番号
            /// </overloads>
            public int FrameNo
            {
                get { return _frameNo; }
            }

            /// <summary>
            /// タイムゾーン込みのフレーム日時文字列
            /// </summary>
            public string AsFrameDate
            {
                get
                {
                    // GMT slash layout from the AsDateTime given to the constructor. Objects built
                    // from a DateTime or a string have no AsDateTime, and reading this on them
                    // throws NullReferenceException.
                    return string.Format(null, "{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}",
                        _asFrameDate.Gmt.Year,
                        _asFrameDate.Gmt.Month,
                        _asFrameDate.Gmt.Day,
                        _asFrameDate.Gmt.Hour,
                        _asFrameDate.Gmt.Minute,
                        _asFrameDate.Gmt.Second);
                }
            }

            /// <summary>
            /// 比較
            /// </summary>
            /// <param name="leftText">比較するフレーム日時情報</param>
            /// <param name="rightText">比較するフレーム日時情報</param>
            /// <param name="direction">レコーダの方向を示す</param>
            /// <returns>
            /// 再生方向でrightTextがleftTextより先の場合はtrue
            /// それ以外の場合はfalse
            /// </returns>
            public static bool Compare(CompareDateTime leftText, CompareDateTime rightText, int direction)
            {
                // Returns true when rightText lies strictly further along than leftText in the
                // given direction. Forward means a later second, or the same second with a higher
                // frame number, and reverse means the opposite. Equal frames and any direction
                // other than 1 or 2 give false. In forward mode, frame 3 against frame 5 of the
                // same second gives true; swapped, it gives false.
                APLog.Print("Hd300", APLog.LogLevel.INFOMATION, "PlayComponent.Compare()");

                //通常視聴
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
                else if (direction == (int)RecorderStatus.B_PLAY_MODE)//逆再生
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
