/*
 * Turns key, joystick and error events from a CU950 controller into actions on an operation
 * screen's camera, HDD-playback, recording and alarm controls. The constructor subscribes to the
 * controller's events and fills lookup tables that map a function code to a UI handler. Each table
 * is gated by permission checks made once, at that time, and the controller is started only when
 * the licence, tab and option checks pass. Each event handler wraps its work in an Action and
 * hands it to _mainForm.LiveIPAssist.WcfCtl.SetAction. When that action runs, it checks
 * IsMainEnable, looks up e.Code and calls the handler either directly or through the form's
 * Dispatcher, depending on the event's ThreadStatus. JudgmentFlag, the live-or-play state read
 * from _G and codes rewritten on the event args decide which table a key press reaches.
 */
#region Using

using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;


using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using System.Windows.Interop;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using System.Windows.Forms;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using static Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;


#endregion





// ReSharper disable CheckNamespace
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
// ReSharper restore CheckNamespace
{

    /// <summary>
    /// CU950イベントハンドルクラス
    /// </summary>
    public class Cu950ControllerEventManager : IDisposable
    {
        #region Define

        /// <summary>
        /// Signature used by the joystick overload of JudgmentThread, which passes the joystick
        /// args through to the handler.
        /// </summary>
        private delegate void Cu950ControllerJoystickEventHandler(object sender, Cu950JoystickEventArgs e);
        /// <summary>
        /// Matches the (object, RoutedEventArgs) shape of the UI click and mouse handlers stored in
        /// the key tables. JudgmentThread always passes null for the args, so these handlers
        /// receive no event data.
        /// </summary>
        private delegate void Cu950ControllerEventHandler(object sender, RoutedEventArgs e);
        /// <summary>
        /// Takes the speed step (1 to 7) looked up in the direct fast-play or back-fast-play table.
        /// </summary>
        private delegate void Cu950ControllerDirectPlayEventHandler(int directStep);
        private delegate void KeyStroke(string key);
        private delegate void Cu950ControllerErrorEventHandler(object sender, NetworkErrorEventArgs e);
        /// <summary>
        /// Unlike Cu950ControllerEventHandler, this passes the original key args on, so one handler
        /// can serve several codes and read e.Code or e.Number itself.
        /// </summary>
        private delegate void Cu950ControllerOrgEventHandler(object sender, Cu950KeyEventArgs e);

        #endregion

        #region Private Field

        /// <summary>
        /// Set only by the three-argument constructor. Every queued action and every handler table
        /// reads controls from it.
        /// </summary>
        private OperationContent _mainForm;
        private OperationContentData _G;
        private AlarmEventControl _alarmMessageForm;
        private const int CENTER_COOEDINATES = 0;
        private const int ZOOM_STOP = 0;
        /// <summary>
        /// Inclusive bounds for e.Number on SET and BACK in OrgEventExecution: 0 and 256 pass,
        /// while -1 and 257 are ignored.
        /// </summary>
        private const int MIN_PRESET_NUMBER = 0;
        private const int MAX_PRESET_NUMBER = 256;

        private object _fullScreenFormLock = new object();
        /// <summary>
        /// Taken around the BeginInvoke calls for MENUCLOSE and REOPEN. The lock covers only the
        /// queuing, because the queued work runs later on the UI thread.
        /// </summary>
        private object _alarmMessageFormLock = new object();
        /// <summary>
        /// Serialises the sequence-timer check and the ClSequenceCloseNtyEvent call for
        /// SEQUENCE_FORM_CLOSE.
        /// </summary>
        private object _sequenceFormLock = new object();

        /// <summary>
        /// Created with the instance, so Clear, Stop and DisposeDataMode reach a controller even
        /// after the parameterless constructor. Dispose sets this field to null.
        /// </summary>
        private Cu950Controller _cu950Controller = new Cu950Controller();
        /// <summary>
        /// When false, a key press reaches only the direct-play handlers for the two highest-speed
        /// codes; see Cu950Controller_KeyPressEx.
        /// </summary>
        private bool _judgmentFlag = true;

        /// <summary>
        /// Step values stored in _directFastPlayDictionary: REVERSE_CUE_HIGH maps to 1 and each
        /// following code adds one, up to REVERSE_CUE_LOW at 7.
        /// </summary>
        private const int FAST_PLAY_FORWARD1 = 1;
        private const int FAST_PLAY_FORWARD2 = 2;
        private const int FAST_PLAY_FORWARD3 = 3;
        private const int FAST_PLAY_FORWARD4 = 4;
        private const int FAST_PLAY_FORWARD5 = 5;
        private const int FAST_PLAY_FORWARD6 = 6;
        private const int FAST_PLAY_FORWARD7 = 7;

        /// <summary>
        /// The same 1 to 7 steps for _directBackFastPlayDictionary, from REVERSE_REW_HIGH to
        /// REVERSE_REW_LOW.
        /// </summary>
        private const int BACKFAST_PLAY_REWIND1 = 1;
        private const int BACKFAST_PLAY_REWIND2 = 2;
        private const int BACKFAST_PLAY_REWIND3 = 3;
        private const int BACKFAST_PLAY_REWIND4 = 4;
        private const int BACKFAST_PLAY_REWIND5 = 5;
        private const int BACKFAST_PLAY_REWIND6 = 6;
        private const int BACKFAST_PLAY_REWIND7 = 7;

        /// <summary>
        /// Key-up handlers, filled without a permission check. The luminosity and focus key-up
        /// handlers are therefore called even when the matching key-down handlers were not
        /// registered.
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _keyUpSetEventDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
        /// <summary>
        /// Key-down handlers, filled only under the "control" permission.
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _keyDownSetEventDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
        /// <summary>
        /// Key-press handlers, grouped under the "control", "play", "manualRecording" and
        /// "alarmReset" permissions.
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _keyPressSetEventDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
        /// <summary>
        /// Handlers that receive the key args themselves; see OrgEventExecution.
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerOrgEventHandler> _orgEventSetEventDictionary = new Dictionary<Cu950Function, Cu950ControllerOrgEventHandler>();
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _alarmMessageFormSetEventDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();

        /// <summary>
        /// Map a direct-play code to its speed step. Both tables are filled only under the "play"
        /// permission, so without it the direct-play branches never fire.
        /// </summary>
        private Dictionary<Cu950Function, int> _directFastPlayDictionary = new Dictionary<Cu950Function, int>();
        private Dictionary<Cu950Function, int> _directBackFastPlayDictionary = new Dictionary<Cu950Function, int>();

        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _fullScreenKeyPressDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _fullScreenKeyDownDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _fullScreenKeyUpDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
        private Dictionary<Cu950Function, Cu950ControllerOrgEventHandler> _fullScreenOrgDictionary = new Dictionary<Cu950Function, Cu950ControllerOrgEventHandler>();
        private Dictionary<Cu950Function, int> _fullScreenDirectFastPlayDictionary = new Dictionary<Cu950Function, int>();
        private Dictionary<Cu950Function, int> _fullScreenDirectBackFastPlayDictionary = new Dictionary<Cu950Function, int>();
        /// <summary>
        /// When false, every queued key and joystick action returns at its start. The error action
        /// does not check it.
        /// </summary>
        private bool _isMainEnable = true;
        #endregion


        #region Constructors

        /// <summary>
        /// Leaves _mainForm and _G null and attaches no controller events, so no handler or table
        /// is set up.
        /// </summary>
        public Cu950ControllerEventManager() { }

        /// <summary>
        /// 初期化処理。
        /// </summary>
        /// <param name="mainForm"></param>
        /// <param name="operationContentData"></param>
        public Cu950ControllerEventManager(OperationContent mainForm, OperationContentData operationContentData, AlarmEventControl alarmEventControl)
        {
            // These assignments come first because the dictionary builders below and every later
            // action read _mainForm.
            _mainForm = mainForm;
            _G = operationContentData;
            _alarmMessageForm = alarmEventControl;
            // Subscribed before Start, so the controller is never running without these handlers
            // attached.
            _cu950Controller.KeyDownEX += Cu950Controller_KeyDownEx;
            _cu950Controller.KeyPressEX += Cu950Controller_KeyPressEx;
            _cu950Controller.KeyUpEX += Cu950Controller_KeyUpEx;
            _cu950Controller.JoystickMove += Cu950Controller_JoystickMove;
            _cu950Controller.Error += Cu950Controller_Error;
            _cu950Controller.JoystickInterval = 0;
            _cu950Controller.JogDialInterval = 100;
            // The tables are filled before the start checks below, so they exist even when the
            // controller is never started. Each builder uses Dictionary.Add, which throws on a
            // duplicate key, so each builder must run only once.
            KeyUpDictionaryDataSet(_mainForm);
            KeyDownDictionaryDataSet(_mainForm);
            KeyPressDictionaryDataSet(_mainForm);
            orgEventDictionaryDataSet(_mainForm);

            // Bug fix #15139
            if (LicenceKeyManage.Instance.RegistKeyInfoMainRegisted.Category == 4)
            {
                // Returns with the controller not started when the licence category is 4; no
                // controller events are raised then.
                return;
            }

            if (mainForm.TabId != 0)
            {
                // Only the screen whose TabId is 0 starts the controller. Instances for other tabs
                // keep their tables but are never started.
                return;
            }

            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.CU950_LINI_KEYSTROKE))
            {
                // Started only when the keystroke option is in the option list.
                _cu950Controller.Start();
            }
        }

        #endregion


        #region Property

        /// <summary>
        /// Read inside the key-press action when it runs, so a change also affects presses already
        /// queued.
        /// </summary>
        public bool JudgmentFlag
        {
            get { return _judgmentFlag; }
            set { _judgmentFlag = value; }
        }

        /// <summary>
        /// Checked at run time in every key and joystick action, like JudgmentFlag.
        /// </summary>
        public bool IsMainEnable
        {
            get { return _isMainEnable; }
            set { _isMainEnable = value; }
        }

        /// <summary>
        /// Write-only; forwards to the controller, which Dispose sets to null.
        /// </summary>
        public bool DisposeDataMode
        {
            set { _cu950Controller.DisposeDataMode = value; }
        }

        #endregion


        #region Private Method

        /// <summary>
        /// 通信エラー処理
        /// </summary>
        private void Cu950Controller_Error(object sender, Cu950ErrorEventArgs e)
        {

            // Logged on the raising thread before the work is queued.
            APLog.Print("TRACE", APLog.LogLevel.Debug,
                           "Cu950ControllerEventManager.Cu950Controller_ConnectError()");
            Action act = () =>
            {
                // One timestamp is taken per run of the action and shared by both logging
                // branches.
                AsDateTime dateTime = AsDateTime.FromNow();
                // Port and Repeat errors are written as network error log entries, with both
                // numeric arguments 0. XML errors are thrown instead.
                if (e.Error == ErrorType.Port)
                {
                    //ポート定義の競合　※ロギング処理
                    // メインワークのLOG
                    ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog("NW_LOG_CU_CONNECTION_ERR", 0, 0);
                    //イベント # 15924 ND
                    new NetworkErrorEventArgs(0, 0, "NW_LOG_CU_CONNECTION_ERR", NetworkErrorStatus.OFF, dateTime, false);
                }
                if (e.Error == ErrorType.Repeat)
                {
                    //連続イベント　※ロギング処理
                    ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog("NW_LOG_CU_REPEAT_ERR", 0, 0);
                    //イベント # 15924 ND
                    new NetworkErrorEventArgs(0, 0, "NW_LOG_CU_REPEAT_ERR", NetworkErrorStatus.OFF, dateTime, false);
                }
                if (e.Error == ErrorType.XML)
                {
                    // Thrown inside the queued action, so the exception surfaces wherever
                    // SetAction runs it, not in this handler.
                    throw new System.Xml.XmlException("xmlファイルのCU受信ポート番号の定義が不正");
                }
            };
            _mainForm.LiveIPAssist.WcfCtl.SetAction(act);
        }

        /// <summary>
        /// PanTilt操作時のメッセージ設定処理
        /// </summary>
        private void Cu950Controller_JoystickMove(object sender, Cu950JoystickEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug,
                           "Cu950ControllerEventManager.Cu950Controller_PanTiltMove() Pan = " + e.Pan);
            // The "control" permission is checked when the action runs, unlike the key tables,
            // whose permissions were fixed at construction.
            Action act = () =>
            {
                if (_isMainEnable == false)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug,
                                   "Cu950ControllerEventManager.Cu950Controller_PanTiltMove() MainForm Enable False");
                    return;
                }
                //PMコントル権限制御
                if (PermissionController.Instance.QueryCommandCategory("control"))
                {
                    // All three axes at 0 means the stick is at rest and ends pan/tilt/zoom. Any
                    // non-zero axis starts or updates the movement with the same args: for
                    // example, Pan 3 with Tilt and Zoom 0 calls ControllerPanTiltStart.
                    if (e.Pan == 0 && e.Tilt == 0 && e.Zoom == 0)
                    {
                        _mainForm.cu950Control.ControllerPanTiltEnd(sender, e);
                    }
                    else
                    {
                        _mainForm.cu950Control.ControllerPanTiltStart(sender, e);
                    }
                }
            };

            _mainForm.LiveIPAssist.WcfCtl.SetAction(act);
        }

        /// <summary>
        /// KeyPressイベント時のメッセージ設定処理。
        /// </summary>
        /// <param name="e"></param>
        private void Cu950Controller_KeyPressEx(object sender, Cu950KeyEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug,
                           "Cu950ControllerEventManager.Cu950Controller_KeyPressEx()");

            // The whole key-press decision runs later, in the queued action. e.Code may be
            // rewritten inside it, and every later lookup sees the rewritten code.
            Action act = () =>
                {
                    if (_isMainEnable == false)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Debug,
                                       "Cu950ControllerEventManager.Cu950Controller_KeyPressEx() MainForm Enable False");
                        return;
                    }

                    // Bug fix #16180
                    if (e.Code == Cu950Function.MENU_ESC)
                    {
                        // SendWait sends the keystroke to the active window and waits for it to be
                        // processed, so the controller's ESC and ENTER act like keyboard keys.
                        SendKeys.SendWait("{ESC}");

                        // The full-screen check reads WPF window state, so it is queued onto the
                        // form's Dispatcher. In full-screen mode, ESC also closes the sequence.
                        _mainForm.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            if ((Window.GetWindow(_mainForm) as MasterWindow).IsFullscreenMode)
                            {
                                _mainForm.ClSequenceCloseNtyEvent();
                            }
                        }));
                    }
                    else if (e.Code == Cu950Function.MENU_ENTER)
                    {
                        SendKeys.SendWait("{ENTER}");
                    }
                    //bug Fix #16180 ESCキーがメニュー表示中だったらメニューを閉じる

                    if (e.Code == Cu950Function.SEQUENCE_FORM_CLOSE)
                    {
                        lock (_sequenceFormLock)
                        {
                            // Closes only when a sequence timer exists and is running; otherwise
                            // this key does nothing here.
                            if (_mainForm.displayControl.SequenceTimer != null && _mainForm.displayControl.SequenceTimer.IsEnabled == true)
                            {
                                _mainForm.ClSequenceCloseNtyEvent();
                            }
                        }
                    }

                    #region Main All

                    // With the flag off, only REVERSE_CUE_HIGH and REVERSE_REW_HIGH are acted on,
                    // and only during playback. Every other code stops at the return below, after
                    // the ESC, ENTER and sequence-close handling above has already run.
                    if (_judgmentFlag == false)
                    {
                        // Counts as playback when the state is not Live or the POS search monitor
                        // is shown; this is the exact complement of the live test below.
                        if (_G.PlayState != PlayStateType.Live || _G._isPOSSearchMonitorDisplay == true)
                        {
                            if (Cu950Function.REVERSE_CUE_HIGH == e.Code && _directFastPlayDictionary.ContainsKey(e.Code))
                            {
                                Console.WriteLine("Forward1");
                                // The code is looked up in _directFastPlayDictionary, which is
                                // filled only when the "play" permission held at construction.
                                // Without that permission the key is ignored.
                                DirectFastPlayExecution(e);
                            }
                            if (Cu950Function.REVERSE_REW_HIGH == e.Code && _directBackFastPlayDictionary.ContainsKey(e.Code))
                            {
                                Console.WriteLine("Rewind1");
                                // The code is looked up in _directBackFastPlayDictionary, which is
                                // filled only when the "play" permission held at construction.
                                // Without that permission the key is ignored.
                                DirectBackFastPlayExecution(e);
                            }
                        }
                        Console.WriteLine("return");
                        return;
                    }

                    #region ボタン押下的実装ロジック(ショートカットキー+FullScreenModeと通常としての区別)

                    #region Main
                    // In live view, the zoom keys are remapped to camera switching, direct-play
                    // codes are dropped by an early return, and any code in the org table runs.
                    if (_G.PlayState == PlayStateType.Live && _G._isPOSSearchMonitorDisplay == false)
                    {
                        if (e.Code == Cu950Function.ZOOMIN_CAMERA)
                        {
                            // Rewrites the args in place. CameraSwitching and
                            // CameraSwitchingCancel both map to CuController_CameraSwitching,
                            // which tells them apart by e.Code.
                            e.Code = Cu950Function.CameraSwitching;
                        }

                        if (e.Code == Cu950Function.ZOOMOUT_CAMERA)
                        {
                            e.Code = Cu950Function.CameraSwitchingCancel;
                        }
                        if (_directFastPlayDictionary.ContainsKey(e.Code) ||
                            _directBackFastPlayDictionary.ContainsKey(e.Code))
                        {
                            // This return also skips the key-press table and the alarm handling
                            // below for these codes, so direct-play keys do nothing in live view.
                            return;
                        }

                        if (_orgEventSetEventDictionary.ContainsKey(e.Code))
                        {
                            OrgEventExecution(sender, e);
                        }
                    }
                    else //Play
                    {
                        // In playback, the zoom keys become CUE and REV. If "play" was granted,
                        // they then reach picHdJump_MouseClick or picHdReverseJump_MouseClick
                        // through the key-press table.
                        if (e.Code == Cu950Function.ZOOMIN_CAMERA)
                        {
                            e.Code = Cu950Function.CUE;
                        }

                        if (e.Code == Cu950Function.ZOOMOUT_CAMERA)
                        {
                            e.Code = Cu950Function.REV;
                        }
                        if (_orgEventSetEventDictionary.ContainsKey(e.Code))
                        {
                            // In playback, only these codes run their org handler; the
                            // camera-switching, AUX, night, wiper and CAMREG handlers are skipped.
                            if (e.Code == Cu950Function.CameraSelect ||
                            e.Code == Cu950Function.GroupSelect ||
                            e.Code == Cu950Function.SequenceSelect ||
                            e.Code == Cu950Function.DisplayScreenChange ||
                            e.Code == Cu950Function.DisplayScreenReset ||
                            e.Code == Cu950Function.PositionCorrect ||
                            e.Code == Cu950Function.PositionCorrectTrackingSync ||
                            e.Code == Cu950Function.TroubleReset ||
                            e.Code == Cu950Function.SET ||
                            e.Code == Cu950Function.BACK)
                            {
                                OrgEventExecution(sender, e);
                            }
                        }
                    }
                    #endregion

                    #region setActキーリスト
                    // Looked up after the remapping, so a code run above as an org event also runs
                    // a key-press handler if it is in both tables.
                    if (_keyPressSetEventDictionary.ContainsKey(e.Code))
                    {
                        // The handler then goes through JudgmentThread, where e.Thread decides
                        // whether it runs synchronously or through the Dispatcher.
                        Cu950ControllerEventHandler getEvent = _keyPressSetEventDictionary[e.Code];
                        JudgmentThread(sender, e.Thread, getEvent);
                    }

                    #region ダイレクト高速再生
                    // Reached only in playback, because live view returned earlier. For example,
                    // REVERSE_CUE_MID2 looks up step 3.
                    if (_directFastPlayDictionary.ContainsKey(e.Code))
                    {
                        DirectFastPlayExecution(e);
                    }
                    #endregion

                    #region ダイレクト巻戻再生
                    if (_directBackFastPlayDictionary.ContainsKey(e.Code))
                    {
                        DirectBackFastPlayExecution(e);
                    }
                    #endregion

                    #endregion
                    
                    #region アラーム終了
                    // Runs regardless of play state and permission. The alarm control is read from
                    // the application's main window when the queued call runs, and the call is
                    // skipped if the control is null.
                    if (e.Code == Cu950Function.MENUCLOSE)
                    {
                        lock (_alarmMessageFormLock)
                        {
                            _mainForm.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                if (((MasterWindow)(System.Windows.Application.Current.MainWindow)).AlarmEventControl != null)
                                {
                                    ((MasterWindow)(System.Windows.Application.Current.MainWindow)).AlarmEventControl.LiveBtn_Click(sender, null);	//ライブ映像表示
                                }
                            }));
                        }
                    }
                    #endregion

                    #region アラーム再オープン
                    // Same pattern as MENUCLOSE, but presses the alarm control's Play button.
                    if (e.Code == Cu950Function.REOPEN)
                    {
                        lock (_alarmMessageFormLock)
                        {
                            _mainForm.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                if (((MasterWindow)(System.Windows.Application.Current.MainWindow)).AlarmEventControl != null)
                                {
                                    ((MasterWindow)(System.Windows.Application.Current.MainWindow)).AlarmEventControl.PlayBtn_Click(sender, null);	//PLAY表示
                                }
                            }));
                        }
                    }
                    #endregion

                    #endregion

                    #endregion
                };

            _mainForm.LiveIPAssist.WcfCtl.SetAction(act);
        }

        /// <summary>
        /// KeyDownイベント時のメッセージ設定処理
        /// </summary>
        /// <param name="e"></param>
        private void Cu950Controller_KeyDownEx(object sender, Cu950KeyEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug,
                           "Cu950ControllerEventManager.Cu950Controller_KeyDownEx()");

            // Key-down only consults its table, with no remapping and no JudgmentFlag or
            // play-state check.
            Action act = () =>
            {
                if (_isMainEnable == false)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug,
                                   "Cu950ControllerEventManager.Cu950Controller_KeyDownEx() MainForm Enable False");
                    return;
                }
                //押下の実装ロジック
                if (_keyDownSetEventDictionary.ContainsKey(e.Code))
                {
                    Cu950ControllerEventHandler getEvent = _keyDownSetEventDictionary[e.Code];
                    JudgmentThread(sender, e.Thread, getEvent);
                }
            };
            _mainForm.LiveIPAssist.WcfCtl.SetAction(act);
        }

        /// <summary>
        /// KeyUpイベント時のメッセージ設定処理。
        /// </summary>
        /// <param name="e"></param>
        private void Cu950Controller_KeyUpEx(object sender, Cu950KeyEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug,
                           "Cu950ControllerEventManager.Cu950Controller_KeyUpEx()");
            // Same shape as key-down, using the key-up table.
            Action act = () =>
            {
                if (_isMainEnable == false)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug,
                                   "Cu950ControllerEventManager.Cu950Controller_KeyUpEx() MainForm Enable False");
                    return;
                }
                if (_keyUpSetEventDictionary.ContainsKey(e.Code))
                {
                    Cu950ControllerEventHandler getEvent = _keyUpSetEventDictionary[e.Code];
                    JudgmentThread(sender, e.Thread, getEvent);
                }
            };
            _mainForm.LiveIPAssist.WcfCtl.SetAction(act);
        }

        /// <summary>
        /// ダイレクト高速再生実行メソッド
        /// </summary>
        /// <param name="e"></param>
        private void DirectFastPlayExecution(Cu950KeyEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug,
                           "Cu950ControllerEventManager.DirectFastPlayExecution()");
            // The step comes from the table's indexer, so callers check ContainsKey first;
            // otherwise a KeyNotFoundException would be thrown.
            Cu950ControllerDirectPlayEventHandler evt = new Cu950ControllerDirectPlayEventHandler(_mainForm.cu950Control.picDirectFastPlayForController);
            // Always queued onto the form's Dispatcher, whatever e.Thread says, since the handler
            // is a UI control method.
            _mainForm.Dispatcher.BeginInvoke(evt, _directFastPlayDictionary[e.Code]);
        }

        /// <summary>
        /// ダイレクト巻戻再生実行メソッド
        /// </summary>
        /// <param name="e"></param>
        private void DirectBackFastPlayExecution(Cu950KeyEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug,
                           "Cu950ControllerEventManager.DirectBackFastPlayExecution()");
            Cu950ControllerDirectPlayEventHandler evt = new Cu950ControllerDirectPlayEventHandler(_mainForm.cu950Control.picDirectBackFastPlayForController);
            // Mirrors the forward case: for example, REVERSE_REW_LOW passes step 7 to the
            // back-fast-play handler.
            _mainForm.Dispatcher.BeginInvoke(evt, _directBackFastPlayDictionary[e.Code]);
        }

        /// <summary>
        /// イベント実行メソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="thread"></param>
        /// <param name="getEvent"></param>
        private void JudgmentThread(object sender, ThreadStatus thread, Cu950ControllerEventHandler getEvent)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug,
                           "Cu950ControllerEventManager.JudgmentThread()");
            // For ThreadStatus.SUB, the handler is queued asynchronously on the form's Dispatcher
            // and this method returns before it runs. Any other status calls it synchronously on
            // the current thread.
            if (thread == ThreadStatus.SUB)
            {
                _mainForm.Dispatcher.BeginInvoke(getEvent, sender, null);
            }
            else
            {
                // The RoutedEventArgs argument is null in both paths.
                getEvent.Invoke(sender, null);
            }

        }

        /// <summary>
        /// POTイベント実行メソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="thread"></param>
        /// <param name="getEvent"></param>
        /// <param name="e"></param>
        private void JudgmentThread(object sender, ThreadStatus thread, Cu950ControllerJoystickEventHandler getEvent, Cu950JoystickEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug,
                           "Cu950ControllerEventManager.JudgmentThread()");
            // Same dispatch rule as the other overload, but the joystick args are passed through
            // instead of null.
            if (thread == ThreadStatus.SUB)
            {
                _mainForm.Dispatcher.BeginInvoke(getEvent, sender, e);
            }
            else
            {
                getEvent.Invoke(sender, e);
            }
        }

        /// <summary>
        /// KeyUpイベントの定義。
        /// </summary>
        /// <param name="mainForm"></param>
        private void KeyUpDictionaryDataSet(OperationContent mainForm)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug,
                           "Cu950ControllerEventManager.KeyUpDictionaryDataSet()");

            //LUMINOSITY_UP/DOWN
            Cu950ControllerEventHandler evt1 = new Cu950ControllerEventHandler(mainForm.cameraControl.picLuminosity_MouseUp);
            // One MouseUp handler is shared by both luminosity keys, and another below by both
            // focus keys.
            _keyUpSetEventDictionary.Add(Cu950Function.LUMINOSITY_UP, evt1);
            _keyUpSetEventDictionary.Add(Cu950Function.LUMINOSITY_DOWN, evt1);

            //FOCUS_NEAR/FAR
            Cu950ControllerEventHandler evt2 = new Cu950ControllerEventHandler(mainForm.cameraControl.picFocus_MouseUp);
            _keyUpSetEventDictionary.Add(Cu950Function.FOCUS_NEAR, evt2);
            _keyUpSetEventDictionary.Add(Cu950Function.FOCUS_FAR, evt2);
        }

        /// <summary>
        /// KeyDon用Dictionary設定値作成
        /// </summary>
        /// <param name="mainForm"></param>
        private void KeyDownDictionaryDataSet(OperationContent mainForm)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug,
                           "Cu950ControllerEventManager.KeyDownDictionaryDataSet()");

            //権限がない場合、メッセージを表示しないようにする
            if (PermissionController.Instance.QueryCommandCategory("control"))
            {
                //LUMINOSITY_UP/DOWN
                Cu950ControllerEventHandler evt1 = new Cu950ControllerEventHandler(mainForm.cameraControl.picUpLuminosity_MouseDown);
                // Up and down luminosity, and near and far focus, each get their own MouseDown
                // handler, unlike the shared key-up handlers.
                _keyDownSetEventDictionary.Add(Cu950Function.LUMINOSITY_UP, evt1);
                Cu950ControllerEventHandler evt2 = new Cu950ControllerEventHandler(mainForm.cameraControl.picDownLuminosity_MouseDown);
                _keyDownSetEventDictionary.Add(Cu950Function.LUMINOSITY_DOWN, evt2);

                //FOCUS_NEAR/FAR
                Cu950ControllerEventHandler evt3 = new Cu950ControllerEventHandler(mainForm.cameraControl.picNearFocus_MouseDown);
                _keyDownSetEventDictionary.Add(Cu950Function.FOCUS_NEAR, evt3);
                Cu950ControllerEventHandler evt4 = new Cu950ControllerEventHandler(mainForm.cameraControl.picFarFocus_MouseDown);
                _keyDownSetEventDictionary.Add(Cu950Function.FOCUS_FAR, evt4);
            }
        }

        /// <summary>
        /// KeyPressイベントの定義。
        /// </summary>
        /// <param name="mainForm"></param>
        private void KeyPressDictionaryDataSet(OperationContent mainForm)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug,
                           "Cu950ControllerEventManager.KeyPressDictionaryDataSet()");

            //制御
            if (PermissionController.Instance.QueryCommandCategory("control"))
            {
                //オートSTARTSTOP
                Cu950ControllerEventHandler evt1 = new Cu950ControllerEventHandler(mainForm.cameraControl.picStartAuto_MouseClick);
                // AUTO_START and AUTO_STOP get separate click handlers under the "control"
                // permission.
                _keyPressSetEventDictionary.Add(Cu950Function.AUTO_START, evt1);
                Cu950ControllerEventHandler evt2 = new Cu950ControllerEventHandler(mainForm.cameraControl.picEndAuto_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.AUTO_STOP, evt2);
            }

            //再生
            if (PermissionController.Instance.QueryCommandCategory("play"))
            {
                //再生
                Cu950ControllerEventHandler evt1 = new Cu950ControllerEventHandler(mainForm.hddControl.picHdPlay_MouseClick);
                // The ten playback keys and both direct-play tables below all depend on this
                // single "play" check.
                _keyPressSetEventDictionary.Add(Cu950Function.PLAY, evt1);
                //静止
                Cu950ControllerEventHandler evt2 = new Cu950ControllerEventHandler(mainForm.hddControl.picHdStop_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.MENU_STOP, evt2);
                //最下位
                Cu950ControllerEventHandler evt3 = new Cu950ControllerEventHandler(mainForm.hddControl.picTemporaryStop);
                _keyPressSetEventDictionary.Add(Cu950Function.PAUSE, evt3);
                //live
                Cu950ControllerEventHandler evt4 = new Cu950ControllerEventHandler(mainForm.hddControl.picGoToLast);
                _keyPressSetEventDictionary.Add(Cu950Function.LIVE, evt4);
                //ジャンプ送出
                Cu950ControllerEventHandler evt5 = new Cu950ControllerEventHandler(mainForm.hddControl.picHdJump_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.CUE, evt5);
                //戻りジャンプ送出
                Cu950ControllerEventHandler evt6 = new Cu950ControllerEventHandler(mainForm.hddControl.picHdReverseJump_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.REV, evt6);
                //じゃんぷ
                Cu950ControllerEventHandler evt7 = new Cu950ControllerEventHandler(mainForm.hddControl.picSkip);
                _keyPressSetEventDictionary.Add(Cu950Function.FEED_FRM, evt7);
                //戻りじゃんぷ
                Cu950ControllerEventHandler evt8 = new Cu950ControllerEventHandler(mainForm.hddControl.picReverseSkip);
                _keyPressSetEventDictionary.Add(Cu950Function.REV_FRM, evt8);
                //場面送出ボタン
                Cu950ControllerEventHandler evt9 = new Cu950ControllerEventHandler(mainForm.hddControl.picHdSceneSending_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.FEED_SCN, evt9);
                //戻り場面送出
                Cu950ControllerEventHandler evt10 = new Cu950ControllerEventHandler(mainForm.hddControl.picHdReverseSceneSending_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.REV_SCN, evt10);

                //ダイレクト高速再生
                DirectFastPlayDictionaryDataSet();

                //ダイレクト巻戻再生
                DirectBackFastPlayDictionaryDataSet();
            }

            //録画
            if (PermissionController.Instance.QueryCommandCategory("manualRecording"))
            {
                //録画開始
                Cu950ControllerEventHandler evt1 = new Cu950ControllerEventHandler(mainForm.commonControl.picRecordingStart_MouseClick);
                // Recording start and stop are registered only under "manualRecording".
                _keyPressSetEventDictionary.Add(Cu950Function.REC_START, evt1);
                //録画停止
                Cu950ControllerEventHandler evt2 = new Cu950ControllerEventHandler(mainForm.commonControl.picRecordingStop_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.REC_STOP, evt2);
            }

			//アラームリセット
            if (PermissionController.Instance.QueryCommandCategory("alarmReset"))
            {
                //アラーム終了
                Cu950ControllerEventHandler evt1 = new Cu950ControllerEventHandler(((MasterWindow)(System.Windows.Application.Current.MainWindow)).AlarmEventControl.CloseBtn_Click);	//リセット
                // The delegate is bound to the main window's AlarmEventControl as it is at
                // construction, so that control must exist then. A control that replaces it later
                // is not reached by this entry.
                _keyPressSetEventDictionary.Add(Cu950Function.ALARM_RESET, evt1);

            }
        }

        /// <summary>
        /// CU950連動キーストローク追加の時
        /// </summary>
        private void orgEventDictionaryDataSet(OperationContent mainForm)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug,
                           "Cu950ControllerEventManager.orgEventDictionaryDataSet()");

            // These selection entries are added without a permission check, so they are registered
            // regardless of permissions.
            Cu950ControllerOrgEventHandler evt1 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.CuController_CameraSelect);
            _orgEventSetEventDictionary.Add(Cu950Function.CameraSelect, evt1);

            Cu950ControllerOrgEventHandler evt2 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.CuController_CameraSwitching);
            _orgEventSetEventDictionary.Add(Cu950Function.CameraSwitching, evt2);
            _orgEventSetEventDictionary.Add(Cu950Function.CameraSwitchingCancel, evt2);

            Cu950ControllerOrgEventHandler evt3 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.CuController_GroupSelect);
            _orgEventSetEventDictionary.Add(Cu950Function.GroupSelect, evt3);

            Cu950ControllerOrgEventHandler evt4 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.CuController_SequenceSelect);
            _orgEventSetEventDictionary.Add(Cu950Function.SequenceSelect, evt4);

            Cu950ControllerOrgEventHandler evt5 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.CuController_DisplayScreenChange);
            // One handler serves five codes; it receives the key args and tells them apart by
            // e.Code.
            _orgEventSetEventDictionary.Add(Cu950Function.DisplayScreenChange, evt5);
            _orgEventSetEventDictionary.Add(Cu950Function.DisplayScreenReset, evt5);
            _orgEventSetEventDictionary.Add(Cu950Function.PositionCorrect, evt5);
            _orgEventSetEventDictionary.Add(Cu950Function.PositionCorrectTrackingSync, evt5);
            _orgEventSetEventDictionary.Add(Cu950Function.TroubleReset, evt5);

            // The AUX, night, wiper, preset-set and CAMREG handlers require "control" at
            // construction.
            if (PermissionController.Instance.QueryCommandCategory("control"))
            {
                Cu950ControllerOrgEventHandler evt6;
                Cu950ControllerOrgEventHandler evt7;
                Cu950ControllerOrgEventHandler evt8;
                Cu950ControllerOrgEventHandler evt9;

                // VideoTecMode 1 takes precedence over Cu950AuxOnOffMode and keeps the straight
                // mapping, as in normal mode. Otherwise Cu950AuxOnOffMode 0 swaps on and off.
                if (ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
                {
                    //VideoTecModeの場合
                    //AUX1・2の押下状態が反対なので、反転させる
                    evt6 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.picCloseAux1OffForController);
                    evt7 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.picOpenAux1OnForController);
                    evt8 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.picCloseAux2OffForController);
                    evt9 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.picOpenAux2OnForController);
                }
                else if (ConstantManager.Instance.GetAsInt("Cu950AuxOnOffMode") == 0)
                {
                    //AUX1・2のON/OFFを設定で入れ替え
                    evt6 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.picOpenAux1OnForController);
                    evt7 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.picCloseAux1OffForController);
                    evt8 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.picOpenAux2OnForController);
                    evt9 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.picCloseAux2OffForController);
                }
                else
                {
                    //通常(INIの設定と同じならAUXON/OFFのイベント)
                    evt6 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.picCloseAux1OffForController);
                    evt7 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.picOpenAux1OnForController);
                    evt8 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.picCloseAux2OffForController);
                    evt9 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.picOpenAux2OnForController);
                }

                Cu950ControllerOrgEventHandler evt10 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.picNightModeOnForController);
                Cu950ControllerOrgEventHandler evt11 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.picNightModeOffForController);

                Cu950ControllerOrgEventHandler evt12 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.picWiperOnForController);
                Cu950ControllerOrgEventHandler evt13 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.picWiperOffForController);

                // With Cu950AuxOnOffMode 0 (and VideoTecMode not 1), SetAux1 gets the AUX1 on
                // handler; otherwise it gets the AUX1 off handler. ResetAux1 and the AUX2 pair
                // follow the same pattern.
                _orgEventSetEventDictionary.Add(Cu950Function.SetAux1, evt6);
                _orgEventSetEventDictionary.Add(Cu950Function.ResetAux1, evt7);
                _orgEventSetEventDictionary.Add(Cu950Function.SetAux2, evt8);
                _orgEventSetEventDictionary.Add(Cu950Function.ResetAux2, evt9);
                // WiperTimeStart maps to the wiper-on handler and WiperWash to the wiper-off
                // handler.
                _orgEventSetEventDictionary.Add(Cu950Function.WiperTimeStart, evt12);
                _orgEventSetEventDictionary.Add(Cu950Function.Night, evt10);
                _orgEventSetEventDictionary.Add(Cu950Function.NightCancel, evt11);
                _orgEventSetEventDictionary.Add(Cu950Function.WiperWash, evt13);

                Cu950ControllerOrgEventHandler evt14 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.picSetPresetForController);
                // OrgEventExecution limits SET presets to numbers 0 through 256 before this
                // handler is called.
                _orgEventSetEventDictionary.Add(Cu950Function.SET, evt14);
                Cu950ControllerOrgEventHandler evt15 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.CuController_AutoFocusOrAutoTrack);
                _orgEventSetEventDictionary.Add(Cu950Function.CAMREG, evt15);
            }

            if (PermissionController.Instance.QueryCommandCategory("preset"))
            {
                Cu950ControllerOrgEventHandler evt16 = new Cu950ControllerOrgEventHandler(mainForm.cu950Control.picRegistrationPresetForController);
                // BACK is gated by "preset" rather than "control", and it shares the 0 through 256
                // number check with SET.
                _orgEventSetEventDictionary.Add(Cu950Function.BACK, evt16);
            }
        }

        /// <summary>
        /// Dictionary用FastPlayダイレクト値作成
        /// </summary>
        private void DirectFastPlayDictionaryDataSet()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug,
                           "Cu950ControllerEventManager.DirectFastPlayDictionaryDataSet()");

            // Each code maps to the FAST_PLAY_FORWARD constant of matching rank, from HIGH at 1 to
            // LOW at 7.
            _directFastPlayDictionary.Add(Cu950Function.REVERSE_CUE_HIGH, FAST_PLAY_FORWARD1);
            _directFastPlayDictionary.Add(Cu950Function.REVERSE_CUE_MID1, FAST_PLAY_FORWARD2);
            _directFastPlayDictionary.Add(Cu950Function.REVERSE_CUE_MID2, FAST_PLAY_FORWARD3);
            _directFastPlayDictionary.Add(Cu950Function.REVERSE_CUE_MID3, FAST_PLAY_FORWARD4);
            _directFastPlayDictionary.Add(Cu950Function.REVERSE_CUE_MID4, FAST_PLAY_FORWARD5);
            _directFastPlayDictionary.Add(Cu950Function.REVERSE_CUE_MID5, FAST_PLAY_FORWARD6);
            _directFastPlayDictionary.Add(Cu950Function.REVERSE_CUE_LOW, FAST_PLAY_FORWARD7);
        }

        /// <summary>
        /// Dictionary用BackFastPlayダイレクト値作成
        /// </summary>
        private void DirectBackFastPlayDictionaryDataSet()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug,
                           "Cu950ControllerEventManager.DirectBackFastPlayDictionaryDataSet()");

            // Same ranking for the rewind codes, from REVERSE_REW_HIGH at 1 to REVERSE_REW_LOW at
            // 7.
            _directBackFastPlayDictionary.Add(Cu950Function.REVERSE_REW_HIGH, BACKFAST_PLAY_REWIND1);
            _directBackFastPlayDictionary.Add(Cu950Function.REVERSE_REW_MID1, BACKFAST_PLAY_REWIND2);
            _directBackFastPlayDictionary.Add(Cu950Function.REVERSE_REW_MID2, BACKFAST_PLAY_REWIND3);
            _directBackFastPlayDictionary.Add(Cu950Function.REVERSE_REW_MID3, BACKFAST_PLAY_REWIND4);
            _directBackFastPlayDictionary.Add(Cu950Function.REVERSE_REW_MID4, BACKFAST_PLAY_REWIND5);
            _directBackFastPlayDictionary.Add(Cu950Function.REVERSE_REW_MID5, BACKFAST_PLAY_REWIND6);
            _directBackFastPlayDictionary.Add(Cu950Function.REVERSE_REW_LOW, BACKFAST_PLAY_REWIND7);
        }
        /// <summary>
        /// 連動キーストロークイベント
        /// </summary>
        /// <param name="e"></param>
        private void OrgEventExecution(object sender, Cu950KeyEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug,
                           "Cu950ControllerEventManager.OrgEventExecution()");

            // Only SET and BACK carry a preset number that is checked; other codes skip the range
            // test.
            if (e.Code == Cu950Function.SET || e.Code == Cu950Function.BACK)
            {
                // For example, e.Number 257 or -1 returns here without calling the handler, while
                // 0 and 256 pass.
                if (MIN_PRESET_NUMBER > e.Number || e.Number > MAX_PRESET_NUMBER)
                {
                    return;
                }
            }

            //プリセット登録のイベントを実装
            if (_orgEventSetEventDictionary.ContainsKey(e.Code))
            {
                // The table is checked again just above, so a code missing from it is ignored
                // rather than throwing.
                Cu950ControllerOrgEventHandler getEvent = _orgEventSetEventDictionary[e.Code];

                // Same dispatch rule as JudgmentThread, except that the key args are passed to the
                // handler.
                if (e.Thread == ThreadStatus.SUB)
                {
                    _mainForm.Dispatcher.BeginInvoke(getEvent, sender, e);
                }
                else
                {
                    getEvent.Invoke(sender, e);
                }
            }
        }

        /// <summary>
        /// Clear method.
        /// </summary>
        public void Clear()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug,
                           "Cu950ControllerEventManager.Clear()");
            // Forwards to the controller without stopping it.
            _cu950Controller.Clear();
        }

        /// <summary>
        /// Stop method.
        /// </summary>
        public void Stop()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug,
                           "Cu950ControllerEventManager.Stop()");
            // Clears the controller before stopping it. Both calls use the field without a null
            // check, so they must come before Dispose.
            _cu950Controller.Clear();
            _cu950Controller.Stop();
        }

        #endregion


        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            // Suppresses finalization once the managed cleanup below has run.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Setting the field to null makes a second Dispose a no-op. Clear, Stop and
            // DisposeDataMode must not be called afterwards, since they use the field without a
            // check.
            if (disposing && _cu950Controller != null)
            {
                _cu950Controller.Dispose();
                _cu950Controller = null;
            }
        }

        #endregion
    }
}
