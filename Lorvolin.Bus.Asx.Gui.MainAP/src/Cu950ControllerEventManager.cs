/*
 * Routes input from a CU950 controller (keys, jog dial, joystick and error reports) to handler
 * methods on the main form, a full-screen form, a sequence form or an alarm message form. The
 * constructor subscribes to the controller's events, fills dictionaries that map each
 * Cu950Function code to a form method according to the operator's permission categories, and
 * starts the controller only when the CuController licence option is present. Each event is
 * checked against IsMainEnable, the search-form state, the sequence form and the live or playback
 * state. It is then looked up in the main-form or full-screen dictionaries, depending on whether a
 * full-screen form is set. The handler then runs directly or is queued onto a form's UI thread
 * with BeginInvoke, as the event's ThreadStatus decides.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// CU950コントローラのイベント制御クラス。
    /// </summary>
    public class Cu950ControllerEventManager : IDisposable
    {
        #region プライベート定数定義

        /// <summary>
        /// 中心座標
        /// </summary>
        private const int CENTER_COOEDINATES = 0;
        /// <summary>
        /// ズーム停止
        /// </summary>
        private const int ZOOM_STOP = 0;
        /// <summary>
        /// 最小プリセット番号
        /// </summary>
        private const int MIN_PRESET_NUMBER = 0;
        /// <summary>
        /// 最大プリセット番号
        /// </summary>
        private const int MAX_PRESET_NUMBER = 256;
        /// <summary>
        /// 操作権限(コントロール)
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";
        /// <summary>
        /// 操作権限(再生)
        /// </summary>
        private const string CATEGORY_TYPE_PLAY = "play";
        /// <summary>
        /// 操作権限(手動録画)
        /// </summary>
        private const string CATEGORY_TYPE_MANUALRECORDING = "manualRecording";
        /// <summary>
        /// 操作権限(プリセット)
        /// </summary>
        private const string CATEGORY_TYPE_PRESET = "preset";
        /// <summary>
        /// 操作権限(アラームリセット)
        /// </summary>
        private const string CATEGORY_TYPE_ALARMRESET = "alarmReset";
        /// <summary>
        /// 順方向早送り倍速_1
        /// </summary>
        private const int FAST_PLAY_FORWARD1 = 1;
        /// <summary>
        /// 順方向早送り倍速_2
        /// </summary>
        private const int FAST_PLAY_FORWARD2 = 2;
        /// <summary>
        /// 順方向早送り倍速_3
        /// </summary>
        private const int FAST_PLAY_FORWARD3 = 3;
        /// <summary>
        /// 順方向早送り倍速_4
        /// </summary>
        private const int FAST_PLAY_FORWARD4 = 4;
        /// <summary>
        /// 順方向早送り倍速_5
        /// </summary>
        private const int FAST_PLAY_FORWARD5 = 5;
        /// <summary>
        /// 順方向早送り倍速_6
        /// </summary>
        private const int FAST_PLAY_FORWARD6 = 6;
        /// <summary>
        /// 順方向早送り倍速_7
        /// </summary>
        private const int FAST_PLAY_FORWARD7 = 7;
        /// <summary>
        /// 順方向巻き戻し倍速_1
        /// </summary>
        private const int BACKFAST_PLAY_REWIND1 = 1;
        /// <summary>
        /// 順方向巻き戻し倍速_2
        /// </summary>
        private const int BACKFAST_PLAY_REWIND2 = 2;
        /// <summary>
        /// 順方向巻き戻し倍速_3
        /// </summary>
        private const int BACKFAST_PLAY_REWIND3 = 3;
        /// <summary>
        /// 順方向巻き戻し倍速_4
        /// </summary>
        private const int BACKFAST_PLAY_REWIND4 = 4;
        /// <summary>
        /// 順方向巻き戻し倍速_5
        /// </summary>
        private const int BACKFAST_PLAY_REWIND5 = 5;
        /// <summary>
        /// 順方向巻き戻し倍速_6
        /// </summary>
        private const int BACKFAST_PLAY_REWIND6 = 6;
        /// <summary>
        /// 順方向巻き戻し倍速_7
        /// </summary>
        private const int BACKFAST_PLAY_REWIND7 = 7;

        #endregion

        #region プライベート変数定義

        /// <summary>
        /// メインフォーム
        /// </summary>
        private MainForm _mainForm;

        /// <summary>
        /// フルスクリーン画面フォーム
        /// </summary>
        private FullScreenForm _fullScreenForm;

        /// <summary>
        /// シーケンス画面フォーム
        /// </summary>
        private FullScreenForm _sequenceForm;

        /// <summary>
        /// 録画中/各種アラーム受信時メッセージ画面フォーム
        /// </summary>
        private AlarmMessageForm _alarmMessageForm;

        /// <summary>
        /// Monitorクラス排他用オブジェクト
        /// </summary>
        private object _fullScreenFormLock = new object();

        /// <summary>
        /// Monitorクラス排他用オブジェクト
        /// </summary>
        private object _alarmMessageFormLock = new object();

        /// <summary>
        /// Monitorクラス排他用オブジェクト
        /// </summary>
        private object _sequenceFormLock = new object();

        /// <summary>
        /// CU950コントローラクラスオブジェクト
        /// </summary>
        private Cu950Controller _cu950Controller = new Cu950Controller();

        /// <summary>
        /// 検索モードの時にＣＵの操作をしたかのフラグ
        /// </summary>
        private bool _judgmentFlag = true;

        /// <summary>
        /// キーアップ時イベントメソッド設定用辞書
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _keyUpSetEventDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();

        /// <summary>
        /// キーダウン時イベントメソッド設定用辞書
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _keyDownSetEventDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();

        /// <summary>
        /// キープレス時イベントメソッド設定用辞書
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _keyPressSetEventDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();

        /// <summary>
        /// 独自イベント発生時イベントメソッド設定用辞書
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerOrgEventHandler> _orgEventSetEventDictionary = new Dictionary<Cu950Function, Cu950ControllerOrgEventHandler>();

        /// <summary>
        /// 直接早送り設定用辞書
        /// </summary>
        private Dictionary<Cu950Function, int> _directFastPlayDictionary = new Dictionary<Cu950Function, int>();

        /// <summary>
        /// 直接巻戻し設定用辞書
        /// </summary>
        private Dictionary<Cu950Function, int> _directBackFastPlayDictionary = new Dictionary<Cu950Function, int>();

        /// <summary>
        /// フルスクリーン画面キープレスイベントメソッド設定用辞書
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _fullScreenKeyPressDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();

        /// <summary>
        /// フルスクリーン画面キーダウンイベントメソッド設定用辞書
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _fullScreenKeyDownDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();

        /// <summary>
        /// フルスクリーン画面キーアップイベントメソッド設定用辞書
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _fullScreenKeyUpDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();

        /// <summary>
        /// フルスクリーン独自イベント発生時イベントメソッド設定用辞書
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerOrgEventHandler> _fullScreenOrgDictionary = new Dictionary<Cu950Function, Cu950ControllerOrgEventHandler>();

        /// <summary>
        /// フルスクリーン直接早送り設定用辞書
        /// </summary>
        private Dictionary<Cu950Function, int> _fullScreenDirectFastPlayDictionary = new Dictionary<Cu950Function, int>();

        /// <summary>
        /// フルスクリーン直接巻戻し設定用辞書
        /// </summary>
        private Dictionary<Cu950Function, int> _fullScreenDirectBackFastPlayDictionary = new Dictionary<Cu950Function, int>();

        /// <summary>
        /// メインフォーム有効/無効
        /// </summary>
        private bool _isMainEnable = true;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Cu950ControllerEventManager()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Cu950ControllerEventManager(MainForm mainForm)
        {
            // The main form is the fallback target for every routed event: whenever
            // _fullScreenForm is null, keys, joystick and errors go to this form. The main-form
            // dictionaries built below are bound to this instance for the manager's whole
            // lifetime.
            _mainForm = mainForm;             
            // All five controller events are subscribed before the dictionaries are filled. Start
            // is called only at the end of the constructor, after the lookup tables the handlers
            // read have been populated.
            _cu950Controller.KeyDownEX += new EventHandler<Cu950KeyEventArgs>(Cu950Controller_KeyDownEx);           
            _cu950Controller.KeyPressEX += new EventHandler<Cu950KeyEventArgs>(Cu950Controller_KeyPressEx);            
            _cu950Controller.KeyUpEX += new EventHandler<Cu950KeyEventArgs>(Cu950Controller_KeyUpEx); 
            _cu950Controller.JoystickMove += new EventHandler<Cu950JoystickEventArgs>(Cu950Controller_JoystickMove);                         
            _cu950Controller.Error += new EventHandler<Cu950ErrorEventArgs>(Cu950Controller_Error); 
            
            //パンチルト0～100を確保する変更
            _cu950Controller.JoystickInterval = (ushort)0;          

            _cu950Controller.JogDialInterval = (ushort)100;          
            
            // The four main-form dictionaries are filled exactly once, here. Each builder uses
            // Dictionary.Add without clearing first, so calling one again would throw
            // ArgumentException on its first duplicate key. The permission checks inside them are
            // evaluated only at construction: which main-form keys are routed is fixed for this
            // instance.
            KeyUpDictionaryDataSet(_mainForm);
            KeyDownDictionaryDataSet(_mainForm);
            KeyPressDictionaryDataSet(_mainForm);
            orgEventDictionaryDataSet(_mainForm);

            // Without the CuController licence option the manager is still fully built, including
            // every dictionary, but this class never starts the controller. The key, joystick and
            // error handlers are then not driven by controller input.
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.CuController))
            {
                return;
            }
            _cu950Controller.Start();
        }

        #endregion

        #region パブリックプロパティ

        /// <summary>
        /// フルスクリーン画面オブジェクト格納(set/get)
        /// </summary>
        public FullScreenForm SetFullScreenFormObject
        {
            // Stores the reference only. Unlike FullScreenFormObjectSetting, it does not rebuild
            // the full-screen dictionaries, so those keep the bindings made for whichever form was
            // last passed to that method. Setting null returns key and joystick routing to the
            // main form.
            set
            {
                // This lock serialises only this property's own get and set. The event handlers
                // below read and write _fullScreenForm directly.
                lock (_fullScreenFormLock)
                {
                    _fullScreenForm = value;
                }
            }
            get
            {
                lock (_fullScreenFormLock)
                {
                    return _fullScreenForm;
                }
            }
        }

        /// <summary>
        /// 録画中/各種アラーム受信時メッセージ画面オブジェクト格納(set)
        /// </summary>
        public AlarmMessageForm SetAlarmMessageFormObject
        {
            // Write-only. The stored form is read under the same lock by the G and H key handling
            // in Cu950Controller_KeyPressEx, and it is disposed and released by
            // DeleteAlarmMessageForm.
            set
            {
                lock (_alarmMessageFormLock)
                {
                    _alarmMessageForm = value;
                }
            }
        }

        /// <summary>
        /// シーケンス画面オブジェクト格納(set/get)
        /// </summary>
        public FullScreenForm SetSequenceObject
        {
            // A non-null sequence form blocks the joystick, key-down, key-up and dictionary-based
            // key-press routing. Escape, Decide, Key1 (which closes the sequence form) and,
            // outside the search form and with JudgmentFlag set, the G and H alarm keys stay
            // active.
            set
            {
                lock (_sequenceFormLock)
                {
                    _sequenceForm = value;

                    // A non-null sequence form also becomes the full-screen target, and the
                    // full-screen dictionaries are rebuilt against it. Setting null clears only
                    // the sequence reference; _fullScreenForm keeps whatever it held.
                    if (value != null)
                    {
                        FullScreenFormObjectSetting(value);
                    }
                }
            }
            get
            {
                lock (_sequenceFormLock)
                {
                    return _sequenceForm;
                }
            }
        }

        /// <summary>
        /// 検索モードの時にＣＵの操作をしたかのフラグ格納(set/get)
        /// </summary>
        public bool JudgmentFlag
        {
            // Starts true. While false, Cu950Controller_KeyPressEx still handles Escape, Decide
            // and Key1. Beyond those it handles only the plain F and B direct-play keys at step 1,
            // and only in playback or while the POS search monitor is displayed. It then returns
            // without any other routing.
            set
            {
                _judgmentFlag = value;
            }
            get
            {
                return _judgmentFlag;
            }
        }

        /// <summary>
        /// メインフォーム有効/無効(set/get)
        /// </summary>
        public bool IsMainEnable
        {
            // When false, every key and joystick event is dropped right after its trace line.
            // Controller errors are still handled, because Cu950Controller_Error does not test
            // this flag.
            set
            {
                _isMainEnable = value;
            }
            get
            {
                return _isMainEnable;
            }
        }

        /// <summary>
        /// イベント発生時にキューをクリアするフラグ
        /// </summary>
        public bool DisposeDataMode
        {
            // Write-only pass-through to the controller; this class never reads the value back.
            set
            {
                _cu950Controller.DisposeDataMode = value;
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// イベント発生時処理（Cu950コントローラエラー）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">エラー情報イベント</param>
        void Cu950Controller_Error(object sender, Cu950ErrorEventArgs e)
        {
            // The three branches test distinct ErrorType values, so at most one of them runs for
            // each event. Any other ErrorType value produces only this trace line.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.Cu950Controller_ConnectError()");

            // The timestamp is taken once, before branching, and stored in the
            // NetworkErrorEventArgs. The reported time is therefore when the error reached this
            // handler, not when a form later processes the queued call.
            AsDateTime now = AsDateTime.FromNow();
            if (e.Error == ErrorType.Other)
            {
                // Other: a connection error is written to the network error log with 0 for both
                // numeric arguments. The same 0, 0 and message key are then reported to a form
                // with NetworkErrorStatus.Lost.
                LogInfo logInfo = new LogInfo();
                logInfo.AddNetworkErrorLog("NW_LOG_CU_CONNECTION_ERR", 0, 0);                
                NetworkErrorEventArgs ErrorEx = new NetworkErrorEventArgs(0, 0, "NW_LOG_CU_CONNECTION_ERR", NetworkErrorStatus.Lost, now, false);                
                // The full-screen form, when set, takes the report instead of the main form. The
                // check reads _fullScreenForm without its lock.
                if (_fullScreenForm != null)
                {
                    // BeginInvoke queues the form's two-argument NetworkErrorEventHandler onto
                    // that form's UI thread and returns at once. The handler receives the
                    // controller as sender together with the error arguments.
                    Cu950ControllerErrorEventHandler dlg = new Cu950ControllerErrorEventHandler(_fullScreenForm.NetworkErrorEventHandler);
                    _fullScreenForm.BeginInvoke(dlg, new object[] { sender, ErrorEx });
                }
                else
                {
                    Cu950ControllerErrorEventHandler dlg = new Cu950ControllerErrorEventHandler(_mainForm.NetworkErrorEventHandler);
                    _mainForm.BeginInvoke(dlg, new object[] { sender, ErrorEx });
                }
            }
            // Adapter: a repeat error is logged and the LogInfo is disposed immediately after
            // writing.
            if (e.Error == ErrorType.Adapter)
            {
                LogInfo logInfo = new LogInfo();
                logInfo.AddNetworkErrorLog("NW_LOG_CU_REPEAT_ERR", 0, 0);
                logInfo.Dispose();
                logInfo = null;

                // Built like the connection-error arguments but with the repeat-error message key,
                // so a form can tell the two cases apart by that key.
                NetworkErrorEventArgs ErrorEx = new NetworkErrorEventArgs(0, 0, "NW_LOG_CU_REPEAT_ERR", NetworkErrorStatus.Lost, now, false);
                // Here the form's one-argument NetworkErrorEventHandler is called directly, not
                // queued. It runs synchronously on whatever thread raised the controller's Error
                // event.
                if (_fullScreenForm != null)
                {
                    _fullScreenForm.NetworkErrorEventHandler(ErrorEx);
                }
                else
                {
                    _mainForm.NetworkErrorEventHandler(ErrorEx);
                }
            }
            // Define: the exception is thrown inside this event handler. It therefore propagates
            // to the code that raised the Error event, not to any form.
            if (e.Error == ErrorType.Define)
            {
                throw new XmlException("xmlファイルのCU受信ポート番号の定義が不正");
            }
        }

        /// <summary>
        /// イベント発生時処理（ジョイスティック）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">パン値チルト値イベント</param>
        private void Cu950Controller_JoystickMove(object sender, Cu950JoystickEventArgs e)
        {
            // Only the pan value is traced; tilt and zoom are not logged.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.Cu950Controller_PanTiltMove() Pan = " + e.Pan.ToString());

            if (!_isMainEnable)
            {
                APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.Cu950Controller_PanTiltMove() MainForm Enable False");
                return;
            }
            // Joystick input needs the control permission, which is queried again on every event
            // here (unlike the key dictionaries, which are fixed at construction). No sequence
            // form may be shown; otherwise the movement is ignored.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) && _sequenceForm == null)
            {
                // Pan 0, tilt 0 and zoom 0 together mean the stick has returned to rest, so
                // pan/tilt is ended. Any other combination starts or continues it, for example pan
                // 30, tilt 0, zoom 0, or pan 0, tilt 0 with a non-zero zoom.
                if (e.Pan == CENTER_COOEDINATES
                    && e.Tilt == CENTER_COOEDINATES
                    && e.Zoom == ZOOM_STOP)
                {
                    Cu950ControllerJoystickEventHandler dlg = null;
                    // The full-screen form takes the joystick when one is set; otherwise the main
                    // form does.
                    if (_fullScreenForm == null)
                    {
                        dlg = new Cu950ControllerJoystickEventHandler(_mainForm.ControllerPanTiltEnd);
                    }
                    else
                    {
                        dlg = new Cu950ControllerJoystickEventHandler(_fullScreenForm.ControllerPanTiltEnd);
                    }
                    if (dlg != null)
                    {
                        // The joystick overload of JudgmentThread marshals through _mainForm's UI
                        // thread even when the delegate targets the full-screen form.
                        JudgmentThread(sender, e.Thread, dlg, e);
                    }
                }
                else if (!MainForm.SearchFormCheck() || ConstantManager.Instance.GetAsInt("Cu950_J/S_mode") == 1)
                {                        
                    // Unlike the stop case above, starting pan/tilt is refused while the search
                    // form is open, unless the Cu950_J/S_mode setting is 1.
                    Cu950ControllerJoystickEventHandler dlg = null;
                    if (_fullScreenForm == null)
                    {
                        dlg = new Cu950ControllerJoystickEventHandler(_mainForm.ControllerPanTiltStart);
                    }
                    else
                    {
                        dlg = new Cu950ControllerJoystickEventHandler(_fullScreenForm.ControllerPanTiltStart);
                    }
                    if (dlg != null)
                    {
                        JudgmentThread(sender, e.Thread, dlg, e);

                    }
                }
            }
        }

        /// <summary>
        /// イベント発生時処理（キープレス時）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">ボタン番号イベント</param>
        private void Cu950Controller_KeyPressEx(object sender, Cu950KeyEventArgs e)
        {
            // The steps run in a fixed order: the Escape and Decide keystrokes, Key1 closing the
            // sequence form, the JudgmentFlag gate, dictionary routing, and finally the G and H
            // alarm keys. Each step sees changes made by the earlier ones, such as _fullScreenForm
            // cleared by Escape or _sequenceForm cleared by Key1.
            APLog.Print("TRACE", APLog.LogLevel.INFO,"Cu950ControllerEventManager.Cu950Controller_KeyPressEx()");
            if (!_isMainEnable)
            {
                APLog.Print("TRACE", APLog.LogLevel.INFO,"Cu950ControllerEventManager.Cu950Controller_KeyPressEx() MainForm Enable False");
                return;
            }
            // Escape becomes a real {ESC} keystroke sent through SendKeys.Send from the main
            // form's UI thread. The full-screen reference is then dropped, so the rest of this
            // call and later events route to the main form.
            if (e.Code == Cu950Function.Escape)
            {
                KeyStroke dlg = new KeyStroke(SendKeys.Send);
                _mainForm.BeginInvoke(dlg, new object[] { "{ESC}" });
                if (_fullScreenForm != null)
                {
                    _fullScreenForm = null;
                }
            }
            else if (e.Code == Cu950Function.Decide)
            {
                // Decide becomes an {ENTER} keystroke, queued the same way. It changes no routing
                // target, and the code still continues through the steps below.
                KeyStroke dlg = new KeyStroke(SendKeys.Send);
                _mainForm.BeginInvoke(dlg, new object[] { "{ENTER}" });
            }

            // Key1 closes an open sequence form by queuing its close-menu handler with a null
            // event argument. The reference is cleared inside the same lock, so the sequence-form
            // checks later in this call already see no sequence form.
            if (e.Code == Cu950Function.Key1)
            {
                lock (_sequenceFormLock)
                {
                    if (_sequenceForm != null)
                    {
                        Cu950ControllerEventHandler dlg = new Cu950ControllerEventHandler(_sequenceForm.mnuCloseToolStripMenuItem_Click);
                        _sequenceForm.BeginInvoke(dlg, new object[] { sender, null });
                        _sequenceForm = null;
                    }
                }
            }

            // With JudgmentFlag false, only forward step 1 (F) and rewind step 1 (B) can run. This
            // needs the search form closed, no sequence form, playback or the POS search monitor
            // on the main form, and direct-play tables filled (which requires the play permission
            // at build time). The method returns here in every case.
            if (!_judgmentFlag)
            {
                if (!MainForm.SearchFormCheck() && _sequenceForm == null)
                {
                    if (_mainForm.GetPlayStateTypeObject != ImageAreaUC.PlayStateType.Live || _mainForm.IsPosSearchMonitorDisplay)
                    {
                        // The direct-play table is chosen by whether a full-screen form is set.
                        // Example: F pressed during main-form playback looks up 1 and queues
                        // picDirectFastPlayForController(1). B during full-screen playback queues
                        // picDirectBackFastPlayForController(1) on the full-screen form.
                        if (_fullScreenForm == null)
                        {
                            if (Cu950Function.F == e.Code && _directFastPlayDictionary.ContainsKey(e.Code))
                            {
                                Console.WriteLine("Forward1");
                                DirectFastPlayExecution(e);
                            }
                            if (Cu950Function.B == e.Code && _directBackFastPlayDictionary.ContainsKey(e.Code))
                            {
                                Console.WriteLine("Rewind1");
                                DirectBackFastPlayExecution(e);
                            }
                        }
                        else
                        {
                            if (Cu950Function.F == e.Code && _fullScreenDirectFastPlayDictionary.ContainsKey(e.Code))
                            {
                                Console.WriteLine("Forward1");
                                FullScreenDirectFastPlayExecution(e);
                            }
                            if (Cu950Function.B == e.Code && _fullScreenDirectBackFastPlayDictionary.ContainsKey(e.Code))
                            {
                                Console.WriteLine("Rewind1");
                                FullScreenDirectBackFastPlayExecution(e);
                            }
                        }
                    }
                }
                Console.WriteLine("return");
                return;
            }
            // Normal routing runs only while the search form is closed. When it is open, nothing
            // below runs, including the G and H alarm keys.
            if (!MainForm.SearchFormCheck())
            {                
                // A sequence form suppresses the dictionary routing but not the G and H handling
                // further down.
                if (_sequenceForm == null)
                {
                    if (_fullScreenForm == null)
                    {
                        // Main form in live view without the POS search monitor: the jog dial
                        // steps through cameras, JogRight becoming CamUp and JogLeft becoming
                        // CamDown. e.Code is overwritten on the event arguments themselves, so
                        // OrgEventExecution and the org handler receive the remapped code.
                        if (_mainForm.GetPlayStateTypeObject == ImageAreaUC.PlayStateType.Live && !_mainForm.IsPosSearchMonitorDisplay)
                        {
                            if (e.Code == Cu950Function.JogRight)
                            {
                                e.Code = Cu950Function.CamUp;
                            }

                            if (e.Code == Cu950Function.JogLeft)
                            {
                                e.Code = Cu950Function.CamDown;
                            }

                            // Direct fast-play and rewind keys do nothing in live view. The method
                            // returns before the key-press dictionary, the direct-play calls and
                            // the G and H handling below are reached.
                            if (_directFastPlayDictionary.ContainsKey(e.Code) || _directBackFastPlayDictionary.ContainsKey(e.Code))
                            {
                                return;
                            }
                            // In live view, every code present in the org dictionary is forwarded.
                            // This includes camera switching through the remapped jog codes and,
                            // when control permission was granted, the AUX, wiper, IR and
                            // autofocus keys.
                            if (_orgEventSetEventDictionary.ContainsKey(e.Code))
                            {
                                OrgEventExecution(sender, e);
                            }
                        }
                        else
                        {
                            // In playback the jog dial maps instead to FastForward and Rewind.
                            // With the play permission, the key-press dictionary binds those to
                            // picJump_MouseClick and picReverseJump_MouseClick.
                            if (e.Code == Cu950Function.JogRight)
                            {
                                e.Code = Cu950Function.FastForward;
                            }

                            if (e.Code == Cu950Function.JogLeft)
                            {
                                e.Code = Cu950Function.Rewind;
                            }

                            if (_orgEventSetEventDictionary.ContainsKey(e.Code))
                            {
                                // In playback only screen-layout, camera-number, sequence-number,
                                // link and preset keys are forwarded. CamUp, CamDown, AUX, wiper,
                                // IR and autofocus codes are skipped, even though the org
                                // dictionary may contain them.
                                if (e.Code == Cu950Function.Screen1
                                    || e.Code == Cu950Function.Screen2
                                    || e.Code == Cu950Function.Screen3
                                    || e.Code == Cu950Function.Screen4
                                    || e.Code == Cu950Function.Screen9
                                    || e.Code == Cu950Function.PresetNumber
                                    || e.Code == Cu950Function.SequenceNumber
                                    || e.Code == Cu950Function.LINK
                                    || e.Code == Cu950Function.PresetCallForOperation
                                    || e.Code == Cu950Function.PresetRegistration)
                                {
                                    OrgEventExecution(sender, e);
                                }
                            }
                        }

                        // Reached in both live and playback views. The handler runs synchronously
                        // or through the main form's UI thread, as e.Thread decides, and always
                        // receives a null MouseEventArgs.
                        if (_keyPressSetEventDictionary.ContainsKey(e.Code))
                        {
                            Cu950ControllerEventHandler dlg = _keyPressSetEventDictionary[e.Code];
                            JudgmentThread(sender, e.Thread, dlg);
                        }

                        // Reachable for direct-play codes only in playback, since live view
                        // returned above. Example: Key3F maps to FAST_PLAY_FORWARD4, so
                        // picDirectFastPlayForController receives 4; Key6B maps to
                        // BACKFAST_PLAY_REWIND7, so the rewind call receives 7.
                        if (_directFastPlayDictionary.ContainsKey(e.Code))
                        {
                            DirectFastPlayExecution(e);
                        }

                        if (_directBackFastPlayDictionary.ContainsKey(e.Code))
                        {
                            DirectBackFastPlayExecution(e);
                        }
                    }
                    else
                    {
                        // The full-screen branch mirrors the main-form one using the full-screen
                        // dictionaries. Live view is decided by the full-screen form's own play
                        // state alone, without the POS search monitor check.
                        if (_fullScreenForm.GetPlayStateTypeObject == ImageAreaUC.PlayStateType.Live)
                        {
                            if (e.Code == Cu950Function.JogRight)
                            {
                                e.Code = Cu950Function.CamUp;
                            }

                            if (e.Code == Cu950Function.JogLeft)
                            {
                                e.Code = Cu950Function.CamDown;
                            }

                            // As on the main form, direct-play keys are ignored in live
                            // full-screen view, and the method ends here without reaching the G
                            // and H handling.
                            if (_fullScreenDirectFastPlayDictionary.ContainsKey(e.Code) || _fullScreenDirectBackFastPlayDictionary.ContainsKey(e.Code))
                            {
                                return;
                            }
                            // OrgEventExecution selects _fullScreenOrgDictionary itself because
                            // _fullScreenForm is set. The ContainsKey check here and the lookup
                            // there therefore use the same table.
                            if (_fullScreenOrgDictionary.ContainsKey(e.Code))
                            {
                                OrgEventExecution(sender, e);
                            }
                        }
                        else
                        {
                            if (e.Code == Cu950Function.JogRight)
                            {
                                e.Code = Cu950Function.FastForward;
                            }

                            if (e.Code == Cu950Function.JogLeft)
                            {
                                e.Code = Cu950Function.Rewind;
                            }
                            // Same playback filter as the main-form branch: only screen, number,
                            // link and preset codes reach the org handler.
                            if (_fullScreenOrgDictionary.ContainsKey(e.Code))
                            {
                                if (e.Code == Cu950Function.Screen1
                                    || e.Code == Cu950Function.Screen2
                                    || e.Code == Cu950Function.Screen3
                                    || e.Code == Cu950Function.Screen4
                                    || e.Code == Cu950Function.Screen9
                                    || e.Code == Cu950Function.PresetNumber
                                    || e.Code == Cu950Function.SequenceNumber
                                    || e.Code == Cu950Function.LINK
                                    || e.Code == Cu950Function.PresetCallForOperation
                                    || e.Code == Cu950Function.PresetRegistration)
                                {
                                    OrgEventExecution(sender, e);
                                }
                            }
                        }

                        // FullScreenJudgmentThread queues onto the full-screen form's UI thread
                        // rather than the main form's when e.Thread is Contrary.
                        if (_fullScreenKeyPressDictionary.ContainsKey(e.Code))
                        {
                            Cu950ControllerEventHandler dlg = _fullScreenKeyPressDictionary[e.Code];
                            FullScreenJudgmentThread(sender, e.Thread, dlg);
                        }

                        // The full-screen direct-play tables are recreated on every
                        // FullScreenFormObjectSetting, so their steps match the main-form ones
                        // (for example Key2F gives 3).
                        if (_fullScreenDirectFastPlayDictionary.ContainsKey(e.Code))
                        {
                            FullScreenDirectFastPlayExecution(e);
                        }

                        if (_fullScreenDirectBackFastPlayDictionary.ContainsKey(e.Code))
                        {
                            FullScreenDirectBackFastPlayExecution(e);
                        }
                    }

                }

                // G clicks the alarm live-view picture only while that picture is visible. Holding
                // the lock keeps DeleteAlarmMessageForm from disposing the form between the null
                // and visibility checks and the BeginInvoke.
                if (e.Code == Cu950Function.G)
                {
                    lock (_alarmMessageFormLock)
                    {
                        if (_alarmMessageForm != null && _alarmMessageForm.PicAlarmLiveVisible)
                        {
                            Cu950ControllerEventHandler dlg = new Cu950ControllerEventHandler(_alarmMessageForm.picAlarmLive_MouseClick);
                            _alarmMessageForm.BeginInvoke(dlg, new object[] { sender, null });
                        }
                    }
                }

                // H does the same for the alarm playback picture, under the same lock and
                // visibility condition.
                if (e.Code == Cu950Function.H)
                {
                    lock (_alarmMessageFormLock)
                    {
                        if (_alarmMessageForm != null && _alarmMessageForm.PicAlarmPlayVisible)
                        {
                            Cu950ControllerEventHandler dlg = new Cu950ControllerEventHandler(_alarmMessageForm.picAlarmPlay_MouseClick);
                            _alarmMessageForm.BeginInvoke(dlg, new object[] { sender, null });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// イベント発生時処理（キーダウン時）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">ボタン番号イベント</param>
        private void Cu950Controller_KeyDownEx(object sender, Cu950KeyEventArgs e)
        {
            // Key-down routing covers only the focus and luminosity keys, and only if the control
            // permission existed when the relevant dictionary was built. An open search form or
            // sequence form suppresses it.
            APLog.Print("TRACE", APLog.LogLevel.INFO,"Cu950ControllerEventManager.Cu950Controller_KeyDownEx()");

            if (!_isMainEnable)
            {
                APLog.Print("TRACE", APLog.LogLevel.INFO,"Cu950ControllerEventManager.Cu950Controller_KeyDownEx() MainForm Enable False");
                return;
            }

            if (!MainForm.SearchFormCheck() && _sequenceForm == null)
            {
                // The table is chosen by whether a full-screen form is set, so a key held when
                // full screen opens or closes may have its key-down and key-up routed to different
                // forms.
                if (_fullScreenForm == null)
                {
                    if (_keyDownSetEventDictionary.ContainsKey(e.Code))
                    {
                        Cu950ControllerEventHandler dlg = _keyDownSetEventDictionary[e.Code];
                        JudgmentThread(sender, e.Thread, dlg);
                    }
                }
                else
                {
                    if (_fullScreenKeyDownDictionary.ContainsKey(e.Code))
                    {
                        Cu950ControllerEventHandler dlg = _fullScreenKeyDownDictionary[e.Code];
                        FullScreenJudgmentThread(sender, e.Thread, dlg);
                    }
                }
            }
        }

        /// <summary>
        /// イベント発生時処理（キーアップ時）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">ボタン番号イベント</param>
        private void Cu950Controller_KeyUpEx(object sender, Cu950KeyEventArgs e)
        {
            // Key-up dictionaries are filled without any permission check. Releasing a focus or
            // luminosity key therefore reaches the release handler whenever routing is allowed,
            // even if its key-down was not routed.
            APLog.Print("TRACE", APLog.LogLevel.INFO,"Cu950ControllerEventManager.Cu950Controller_KeyUpEx()");

            if (!_isMainEnable)
            {
                APLog.Print("TRACE", APLog.LogLevel.INFO,"Cu950ControllerEventManager.Cu950Controller_KeyUpEx() MainForm Enable False");
                return;
            }

            if (!MainForm.SearchFormCheck() && _sequenceForm == null)
            {
                if (_fullScreenForm == null)
                {
                    if (_keyUpSetEventDictionary.ContainsKey(e.Code))
                    {
                        Cu950ControllerEventHandler dlg = _keyUpSetEventDictionary[e.Code];
                        JudgmentThread(sender, e.Thread, dlg);
                    }
                }
                else
                {
                    if (_fullScreenKeyUpDictionary.ContainsKey(e.Code))
                    {
                        Cu950ControllerEventHandler dlg = _fullScreenKeyUpDictionary[e.Code];
                        FullScreenJudgmentThread(sender, e.Thread, dlg);
                    }
                }
            }
        }

        /// <summary>
        /// 直接実行（早送り）
        /// </summary>
        /// <param name="e">ボタン番号イベント</param>
        private void DirectFastPlayExecution(Cu950KeyEventArgs e)
        {
            // Precondition: e.Code must be a key of _directFastPlayDictionary, otherwise the
            // indexer throws KeyNotFoundException; every caller checks ContainsKey first. The step
            // is read now and passed by value to the call queued on the main form.
            APLog.Print("TRACE", APLog.LogLevel.INFO,"Cu950ControllerEventManager.DirectFastPlayExecution()");

            Cu950ControllerDirectPlayEventHandler dlg = new Cu950ControllerDirectPlayEventHandler(_mainForm.picDirectFastPlayForController);
            _mainForm.BeginInvoke(dlg, new object[] { _directFastPlayDictionary[e.Code] });
        }

        /// <summary>
        /// 直接実行（巻き戻し）
        /// </summary>
        /// <param name="e">ボタン番号イベント</param>
        private void DirectBackFastPlayExecution(Cu950KeyEventArgs e)
        {
            // Same contract for the rewind table. For example, B yields 1 and Key2B yields 3.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.DirectBackFastPlayExecution()");

            Cu950ControllerDirectPlayEventHandler dlg = new Cu950ControllerDirectPlayEventHandler(_mainForm.picDirectBackFastPlayForController);
            _mainForm.BeginInvoke(dlg, new object[] { _directBackFastPlayDictionary[e.Code] });
        }

        /// <summary>
        /// 判定後の処理実行
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="thread">実行スレッド</param>
        /// <param name="getEvent">取得した処理</param>
        private void JudgmentThread(object sender, ThreadStatus thread, Cu950ControllerEventHandler getEvent)
        {
            // ThreadStatus.Contrary queues the handler with BeginInvoke onto the main form's UI
            // thread and returns immediately. Any other status invokes it synchronously on the
            // current thread. Either way the handler receives a null MouseEventArgs.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.JudgmentThread()");

            if (thread == ThreadStatus.Contrary)
            {
                _mainForm.BeginInvoke(getEvent, new object[] { sender, null });
                return;
            }
            getEvent(sender, null);
        }

        /// <summary>
        /// フルスクリーン画面判定後の処理実行
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="thread">実行スレッド</param>
        /// <param name="getEvent">取得した処理</param>
        private void FullScreenJudgmentThread(object sender, ThreadStatus thread, Cu950ControllerEventHandler getEvent)
        {
            // Same rule as JudgmentThread, but it marshals through _fullScreenForm, which must be
            // non-null. Callers reach it only from branches where a full-screen form is set.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.FullScreenJudgmentThread()");

            if (thread == ThreadStatus.Contrary)
            {
                _fullScreenForm.BeginInvoke(getEvent, new object[] { sender, null });
                return;
            }
            getEvent(sender, null);
        }

        /// <summary>
        /// 判定後の処理実行
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="thread">実行スレッド</param>
        /// <param name="getEvent">取得した処理</param>
        /// <param name="e">パン値チルト値イベント</param>
        private void JudgmentThread(object sender, ThreadStatus thread, Cu950ControllerJoystickEventHandler getEvent, Cu950JoystickEventArgs e)
        {
            // Joystick overload: passes the joystick arguments through instead of null, and
            // marshals through the main form whichever form the delegate targets.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.JudgmentThread()");

            if (thread == ThreadStatus.Contrary)
            {
                _mainForm.BeginInvoke(getEvent, new object[] { sender, e });
                return;
            }
            getEvent(sender, e);
        }

        /// <summary>
        /// キーアップ・リリース時コントローライベント設定辞書データ作成メソッド
        /// </summary>
        /// <param name="mainForm">メインフォームオブジェクト</param>
        private void KeyUpDictionaryDataSet(MainForm mainForm)
        {
            // Both luminosity keys share one release handler, and both focus keys share another.
            // Releasing either key of a pair therefore ends the adjustment, whichever direction
            // its key-down started.
            APLog.Print("TRACE", APLog.LogLevel.INFO,"Cu950ControllerEventManager.KeyUpDictionaryDataSet()");

            Cu950ControllerEventHandler dlgLuminosity = new Cu950ControllerEventHandler(mainForm.picLuminosity_MouseUp);
            _keyUpSetEventDictionary.Add(Cu950Function.FocusOrLuminosityUp, dlgLuminosity);
            _keyUpSetEventDictionary.Add(Cu950Function.FocusOrLuminosityDown, dlgLuminosity);
            Cu950ControllerEventHandler dlgFocus = new Cu950ControllerEventHandler(mainForm.picFocus_MouseUp);
            _keyUpSetEventDictionary.Add(Cu950Function.FocusNear, dlgFocus);
            _keyUpSetEventDictionary.Add(Cu950Function.FocusFar, dlgFocus);
        }

        /// <summary>
        /// キーダウン時コントローライベント設定辞書データ作成メソッド
        /// </summary>
        /// <param name="mainForm">メインフォームオブジェクト</param>
        private void KeyDownDictionaryDataSet(MainForm mainForm)
        {
            // Filled only with the control permission. Without it the key-down table stays empty,
            // and no focus or luminosity adjustment can start from the controller on the main
            // form.
            APLog.Print("TRACE", APLog.LogLevel.INFO,"Cu950ControllerEventManager.KeyDownDictionaryDataSet()");

            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
                Cu950ControllerEventHandler dlgNight = new Cu950ControllerEventHandler(mainForm.picUpLuminosity_MouseDown);
                _keyDownSetEventDictionary.Add(Cu950Function.FocusOrLuminosityUp, dlgNight);
                Cu950ControllerEventHandler dlgDay = new Cu950ControllerEventHandler(mainForm.picDownLuminosity_MouseDown);
                _keyDownSetEventDictionary.Add(Cu950Function.FocusOrLuminosityDown, dlgDay);
                Cu950ControllerEventHandler dlgNearFocus = new Cu950ControllerEventHandler (mainForm.picNearFocus_MouseDown);
                _keyDownSetEventDictionary.Add(Cu950Function.FocusNear, dlgNearFocus);
                Cu950ControllerEventHandler dlgFarFocus = new Cu950ControllerEventHandler(mainForm.picFarFocus_MouseDown);
                _keyDownSetEventDictionary.Add(Cu950Function.FocusFar, dlgFarFocus);
            }
        }

        /// <summary>
        /// キープレス時コントローライベント設定辞書データ作成メソッド
        /// </summary>
        /// <param name="mainForm">メインフォームオブジェクト</param>
        private void KeyPressDictionaryDataSet(MainForm mainForm)
        {
            // Each permission category adds its own keys. A denied category leaves its keys
            // unmapped, so presses of those keys fall through silently.
            APLog.Print("TRACE", APLog.LogLevel.INFO,"Cu950ControllerEventManager.KeyPressDictionaryDataSet()");

            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
                Cu950ControllerEventHandler dlgStartAuto = new Cu950ControllerEventHandler(mainForm.picStartAuto_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.AutoStart, dlgStartAuto);
                Cu950ControllerEventHandler dlgEndAuto = new Cu950ControllerEventHandler(mainForm.picEndAuto_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.AutoEnd, dlgEndAuto);
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
            {
                Cu950ControllerEventHandler dlgPlay = new Cu950ControllerEventHandler (mainForm.picPlay_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.PlayOn, dlgPlay);
                Cu950ControllerEventHandler dlgStop = new Cu950ControllerEventHandler(mainForm.picStop_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.PlayStop, dlgStop);
                Cu950ControllerEventHandler dlgTemporaryStop = new Cu950ControllerEventHandler (mainForm.picTemporaryStop_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.Pause, dlgTemporaryStop);
                Cu950ControllerEventHandler dlgGoToLast = new Cu950ControllerEventHandler(mainForm.picGoToLast_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.LatestFrame, dlgGoToLast);
                Cu950ControllerEventHandler dlgJump = new Cu950ControllerEventHandler(mainForm.picJump_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.FastForward, dlgJump);
                Cu950ControllerEventHandler dlgReverseJump = new Cu950ControllerEventHandler(mainForm.picReverseJump_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.Rewind, dlgReverseJump);
                Cu950ControllerEventHandler dlgSkip = new Cu950ControllerEventHandler(mainForm.picSkip_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.FrameAdvance, dlgSkip);
                Cu950ControllerEventHandler dlgReverseSkip = new Cu950ControllerEventHandler(mainForm.picReverseSkip_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.FrameBack, dlgReverseSkip);
                Cu950ControllerEventHandler dlgSceneSending = new Cu950ControllerEventHandler(mainForm.picSceneSending_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.SkipOn, dlgSceneSending);
                Cu950ControllerEventHandler dlgReverseSceneSending = new Cu950ControllerEventHandler(mainForm.picReverseSceneSending_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.SkipBack, dlgReverseSceneSending);
                // The direct fast-play and rewind tables are filled only together with the play
                // permission. Each is filled once, because these builders add entries without
                // clearing first.
                DirectFastPlayDictionaryDataSet();
                DirectBackFastPlayDictionaryDataSet();
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_MANUALRECORDING))
            {
                Cu950ControllerEventHandler dlgRecordingStart = new Cu950ControllerEventHandler(mainForm.picRecordingStart_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.RecOn, dlgRecordingStart);
                Cu950ControllerEventHandler dlgRecordingStop = new Cu950ControllerEventHandler(mainForm.picRecordingStop_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.RecOff, dlgRecordingStop);
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMRESET))
            {
                // Binds through the _mainForm field rather than the mainForm parameter. Both refer
                // to the same form, because the constructor assigns the field before calling this
                // method.
                Cu950ControllerEventHandler dlgAlarm = new Cu950ControllerEventHandler(_mainForm.picAlarm_MouseClick);
                _keyPressSetEventDictionary.Add(Cu950Function.AlarmFilmReset, dlgAlarm);
            }
        }

        /// <summary>
        /// 独自イベント発生時コントローライベント設定辞書データ作成メソッド
        /// </summary>
        /// <param name="mainForm">メインフォームオブジェクト</param>
        private void orgEventDictionaryDataSet(MainForm mainForm)
        {
            // Camera, group, sequence and screen-layout keys are mapped whatever the permissions.
            // Camera-control keys and preset registration are added only with their permission
            // categories.
            APLog.Print("TRACE", APLog.LogLevel.INFO,"Cu950ControllerEventManager.orgEventDictionaryDataSet()");

            Cu950ControllerOrgEventHandler dlgCameraSelect = new Cu950ControllerOrgEventHandler(mainForm.CuController_CameraSelect);
            _orgEventSetEventDictionary.Add(Cu950Function.PresetNumber, dlgCameraSelect);
            Cu950ControllerOrgEventHandler dlgCameraSwitching = new Cu950ControllerOrgEventHandler(mainForm.CuController_CameraSwitching);
            // CamUp and CamDown share one switching handler. The jog dial reaches it in live view
            // through the JogRight and JogLeft remapping in Cu950Controller_KeyPressEx.
            _orgEventSetEventDictionary.Add(Cu950Function.CamUp, dlgCameraSwitching);
            _orgEventSetEventDictionary.Add(Cu950Function.CamDown, dlgCameraSwitching);
            Cu950ControllerOrgEventHandler dlgGroupSelect = new Cu950ControllerOrgEventHandler(mainForm.CuController_GroupSelect);
            _orgEventSetEventDictionary.Add(Cu950Function.SequenceNumber, dlgGroupSelect);
            Cu950ControllerOrgEventHandler dlgSequenceSelect = new Cu950ControllerOrgEventHandler(mainForm.CuController_SequenceSelect);
            _orgEventSetEventDictionary.Add(Cu950Function.LINK, dlgSequenceSelect);
            Cu950ControllerOrgEventHandler dlgDisplayScreenChange = new Cu950ControllerOrgEventHandler(mainForm.CuController_DisplayScreenChange);
            _orgEventSetEventDictionary.Add(Cu950Function.Screen1, dlgDisplayScreenChange);
            _orgEventSetEventDictionary.Add(Cu950Function.Screen2, dlgDisplayScreenChange);
            _orgEventSetEventDictionary.Add(Cu950Function.Screen3, dlgDisplayScreenChange);
            _orgEventSetEventDictionary.Add(Cu950Function.Screen4, dlgDisplayScreenChange );
            _orgEventSetEventDictionary.Add(Cu950Function.Screen9, dlgDisplayScreenChange);
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
                
                Cu950ControllerOrgEventHandler dlgCloseAuxOff;
                Cu950ControllerOrgEventHandler dlgOpenAuxOn;
                Cu950ControllerOrgEventHandler dlgCloseAuxOff2;
                Cu950ControllerOrgEventHandler dlgOpenAuxOn2;
                // AUX binding depends on two settings. With VideoTecMode 1, or with any
                // Cu950AuxOnOffMode other than 0, AUX1 calls the close/off handler and AUX1_OFF
                // the open/on handler. With VideoTecMode not 1 and Cu950AuxOnOffMode 0 the pair is
                // swapped, so AUX1 calls picOpenAux1OnForController. AUX2 follows the same rule.
                if (ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
                {
                    dlgCloseAuxOff = new Cu950ControllerOrgEventHandler(mainForm.picCloseAux1OffForController);
                    dlgOpenAuxOn =  new Cu950ControllerOrgEventHandler(mainForm.picOpenAux1OnForController);
                    dlgCloseAuxOff2 = new Cu950ControllerOrgEventHandler(mainForm.picCloseAux2OffForController);
                    dlgOpenAuxOn2 = new Cu950ControllerOrgEventHandler(mainForm.picOpenAux2OnForController);
                }
                else if (ConstantManager.Instance.GetAsInt("Cu950AuxOnOffMode") == 0)
                {
                    dlgCloseAuxOff = new Cu950ControllerOrgEventHandler(mainForm.picOpenAux1OnForController);
                    dlgOpenAuxOn = new Cu950ControllerOrgEventHandler(mainForm.picCloseAux1OffForController);
                    dlgCloseAuxOff2 = new Cu950ControllerOrgEventHandler(mainForm.picOpenAux2OnForController);
                    dlgOpenAuxOn2 = new Cu950ControllerOrgEventHandler(mainForm.picCloseAux2OffForController);
                }
                else
                {
                    dlgCloseAuxOff = new Cu950ControllerOrgEventHandler(mainForm.picCloseAux1OffForController);
                    dlgOpenAuxOn = new Cu950ControllerOrgEventHandler(mainForm.picOpenAux1OnForController);
                    dlgCloseAuxOff2 = new Cu950ControllerOrgEventHandler(mainForm.picCloseAux2OffForController);
                    dlgOpenAuxOn2 = new Cu950ControllerOrgEventHandler(mainForm.picOpenAux2OnForController);
                }

                Cu950ControllerOrgEventHandler dlgNightModeOn = new Cu950ControllerOrgEventHandler(mainForm.picNightModeOnForController);
                Cu950ControllerOrgEventHandler dlgNightModeOff = new Cu950ControllerOrgEventHandler(mainForm.picNightModeOffForController);
                Cu950ControllerOrgEventHandler dlgWiperOn = new Cu950ControllerOrgEventHandler(mainForm.picWiperOnForController);
                Cu950ControllerOrgEventHandler dlgWiperOff = new Cu950ControllerOrgEventHandler(mainForm.picWiperOffForController);
                _orgEventSetEventDictionary.Add(Cu950Function.AUX1, dlgCloseAuxOff);
                _orgEventSetEventDictionary.Add(Cu950Function.AUX1_OFF, dlgOpenAuxOn);
                _orgEventSetEventDictionary.Add(Cu950Function.AUX2, dlgCloseAuxOff2);
                _orgEventSetEventDictionary.Add(Cu950Function.AUX2_OFF, dlgOpenAuxOn2);
                _orgEventSetEventDictionary.Add(Cu950Function.WiperMove, dlgWiperOn);
                _orgEventSetEventDictionary.Add(Cu950Function.WiperStop, dlgWiperOff);
                _orgEventSetEventDictionary.Add(Cu950Function.IR, dlgNightModeOn);
                _orgEventSetEventDictionary.Add(Cu950Function.NotIR, dlgNightModeOff);
                Cu950ControllerOrgEventHandler dlgSetPreset = new Cu950ControllerOrgEventHandler(mainForm.picSetPresetForController);
                // PresetCallForOperation and, below, PresetRegistration carry a preset number in
                // e.Number. OrgEventExecution checks that number against 0 to 256 before calling
                // these handlers.
                _orgEventSetEventDictionary.Add(Cu950Function.PresetCallForOperation, dlgSetPreset);
                Cu950ControllerOrgEventHandler dlgAutoFocusOrAutoTrack = new Cu950ControllerOrgEventHandler(mainForm.CuController_AutoFocusOrAutoTrack);
                _orgEventSetEventDictionary.Add(Cu950Function.AutoFocusOrAutoTrack, dlgAutoFocusOrAutoTrack);
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PRESET))
            {
                Cu950ControllerOrgEventHandler dlgPresetRegistration = new Cu950ControllerOrgEventHandler(mainForm.picRegistrationPresetForController);
                _orgEventSetEventDictionary.Add(Cu950Function.PresetRegistration, dlgPresetRegistration);
            }
        }

        /// <summary>
        /// 直接早送り設定辞書データ作成メソッド
        /// </summary>
        private void DirectFastPlayDictionaryDataSet()
        {
            // Step values 1 to 7: F is step 1, and Key1F to Key6F are steps 2 to 7. The table is
            // never cleared, so this runs only once, from KeyPressDictionaryDataSet.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.DirectFastPlayDictionaryDataSet()");

            _directFastPlayDictionary.Add(Cu950Function.F, FAST_PLAY_FORWARD1);
            _directFastPlayDictionary.Add(Cu950Function.Key1F, FAST_PLAY_FORWARD2);
            _directFastPlayDictionary.Add(Cu950Function.Key2F, FAST_PLAY_FORWARD3);
            _directFastPlayDictionary.Add(Cu950Function.Key3F, FAST_PLAY_FORWARD4);
            _directFastPlayDictionary.Add(Cu950Function.Key4F, FAST_PLAY_FORWARD5);
            _directFastPlayDictionary.Add(Cu950Function.Key5F, FAST_PLAY_FORWARD6);
            _directFastPlayDictionary.Add(Cu950Function.Key6F, FAST_PLAY_FORWARD7);
        }

        /// <summary>
        /// 直接巻き戻し設定辞書データ作成メソッド
        /// </summary>
        private void DirectBackFastPlayDictionaryDataSet()
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.DirectBackFastPlayDictionaryDataSet()");

            // Mirror of the forward table for rewind: B is step 1, and Key1B to Key6B are steps 2
            // to 7.
            _directBackFastPlayDictionary.Add(Cu950Function.B, BACKFAST_PLAY_REWIND1);
            _directBackFastPlayDictionary.Add(Cu950Function.Key1B, BACKFAST_PLAY_REWIND2);
            _directBackFastPlayDictionary.Add(Cu950Function.Key2B, BACKFAST_PLAY_REWIND3);
            _directBackFastPlayDictionary.Add(Cu950Function.Key3B, BACKFAST_PLAY_REWIND4);
            _directBackFastPlayDictionary.Add(Cu950Function.Key4B, BACKFAST_PLAY_REWIND5);
            _directBackFastPlayDictionary.Add(Cu950Function.Key5B, BACKFAST_PLAY_REWIND6);
            _directBackFastPlayDictionary.Add(Cu950Function.Key6B, BACKFAST_PLAY_REWIND7);
        }

        /// <summary> 
        /// 独自イベント発生時イベント直接実行
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">ボタン番号イベント</param>
        private void OrgEventExecution(object sender, Cu950KeyEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.OrgEventExecution()");

            // The range check covers only the two preset codes, and the test is inclusive. Number
            // 0 and 256 pass, while -1 and 257 make the method return without calling anything.
            if (e.Code == Cu950Function.PresetCallForOperation
                || e.Code == Cu950Function.PresetRegistration)
            {
                if (e.Number < MIN_PRESET_NUMBER || e.Number > MAX_PRESET_NUMBER)
                {
                    return;
                }
            }
            // The target table follows _fullScreenForm at the time of the call. A code absent from
            // that table is ignored without a log line.
            if (_fullScreenForm == null)
            {
                if (_orgEventSetEventDictionary.ContainsKey(e.Code))
                {
                    Cu950ControllerOrgEventHandler getEvent = _orgEventSetEventDictionary[e.Code];
                    // Contrary queues onto the main form's UI thread with the original
                    // Cu950KeyEventArgs, whose Code may already have been remapped from a jog
                    // value. Any other status runs the handler synchronously on the current
                    // thread.
                    if (e.Thread == ThreadStatus.Contrary)
                    {
                        _mainForm.BeginInvoke(getEvent, new object[] { sender, e });
                        return;
                    }
                    getEvent(sender, e);
                }
            }
            else
            {
                if (_fullScreenOrgDictionary.ContainsKey(e.Code))
                {
                    Cu950ControllerOrgEventHandler getEvent = _fullScreenOrgDictionary[e.Code];

                    // Same dispatch rule, marshalled through the full-screen form.
                    if (e.Thread == ThreadStatus.Contrary)
                    {
                        _fullScreenForm.BeginInvoke(getEvent, new object[] { sender, e });
                        return;
                    }
                    getEvent(sender, e);
                }
            }
        }

        /// <summary>
        /// フルスクリーン画面オブジェクト処理設定
        /// </summary>
        /// <param name="fullScreenForm">フルスクリーン画面オブジェクト</param>
        public void FullScreenFormObjectSetting(FullScreenForm fullScreenForm)
        {
            // The form is stored before the builders run, and FullScreenKeyPressDictionaryDataSet
            // reads _fullScreenForm for most of its bindings, so this assignment must stay ahead
            // of those calls. Passing null only clears the target. The previous full-screen tables
            // stay in place but are unused until another form is set.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.FullScreenFormObjectSetting()");
            _fullScreenForm = fullScreenForm;
            if (fullScreenForm != null)
            {
                // Each builder starts from a fresh or cleared table, so this method can be called
                // for successive forms without duplicate-key errors.
                FullScreenKeyPressDictionaryDataSet(fullScreenForm);
                FullScreenkeyDownDictionaryDataSet(fullScreenForm);
                FullScreenOrgDictionaryDataSet(fullScreenForm);
                FullScreenKeyUpDictionaryDataSet(fullScreenForm);
            }
        }

        /// <summary>
        /// フルスクリーン画面キーダウン時イベント設定辞書データ作成メソッド
        /// </summary>
        ///<param name="fullScreenForm">フルスクリーン画面オブジェクト</param>
        private void FullScreenkeyDownDictionaryDataSet(FullScreenForm fullScreenForm)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.FullScreenkeyDownDictionaryDataSet()");

            // Replaced with a new instance rather than cleared. Without the control permission it
            // stays empty, so the full-screen form gets no focus or luminosity key-downs.
            _fullScreenKeyDownDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
                Cu950ControllerEventHandler dlgNight = new Cu950ControllerEventHandler(fullScreenForm.picUpLuminosity_MouseDown);
                _fullScreenKeyDownDictionary.Add(Cu950Function.FocusOrLuminosityUp, dlgNight);
                Cu950ControllerEventHandler dlgDay = new Cu950ControllerEventHandler(fullScreenForm.picDownLuminosity_MouseDown);
                _fullScreenKeyDownDictionary.Add(Cu950Function.FocusOrLuminosityDown, dlgDay);
                Cu950ControllerEventHandler dlgNearFocus = new Cu950ControllerEventHandler(fullScreenForm.picNearFocus_MouseDown);
                _fullScreenKeyDownDictionary.Add(Cu950Function.FocusNear, dlgNearFocus);
                Cu950ControllerEventHandler dlgFarFocus = new Cu950ControllerEventHandler(fullScreenForm.picFarFocus_MouseDown);
                _fullScreenKeyDownDictionary.Add(Cu950Function.FocusFar, dlgFarFocus);
            }
        }

        /// <summary>
        /// フルスクリーン画面キーアップ・リリース時イベント設定辞書データ作成メソッド
        /// </summary>
        ///<param name="fullScreenForm">フルスクリーン画面オブジェクト</param>
        private void FullScreenKeyUpDictionaryDataSet(FullScreenForm fullScreenForm)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.FullScreenKeyUpDictionaryDataSet()");
            // Release handlers are bound without a permission check, as on the main form. Both
            // keys of each pair share one handler.
            _fullScreenKeyUpDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
            Cu950ControllerEventHandler dlgLuminosity = new Cu950ControllerEventHandler(fullScreenForm.picLuminosity_MouseUp);
            _fullScreenKeyUpDictionary.Add(Cu950Function.FocusOrLuminosityUp, dlgLuminosity);
            _fullScreenKeyUpDictionary.Add(Cu950Function.FocusOrLuminosityDown, dlgLuminosity);
            Cu950ControllerEventHandler dlgFocus = new Cu950ControllerEventHandler(fullScreenForm.picFocus_MouseUp);
            _fullScreenKeyUpDictionary.Add(Cu950Function.FocusNear, dlgFocus);
            _fullScreenKeyUpDictionary.Add(Cu950Function.FocusFar, dlgFocus);
        }

        /// <summary>
        /// フルスクリーン独自イベント発生時設定辞書データ作成メソッド
        /// </summary>
        /// <param name="fullScreenForm">フルスクリーン画面オブジェクト</param>
        private void FullScreenOrgDictionaryDataSet(FullScreenForm fullScreenForm)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO,"Cu950ControllerEventManager.FullScreenOrgDictionaryDataSet()");

            // Cleared in place, so the same dictionary instance is reused across full-screen
            // forms.
            _fullScreenOrgDictionary.Clear();
            Cu950ControllerOrgEventHandler dlgCameraSelect = new Cu950ControllerOrgEventHandler(fullScreenForm.CuController_CameraSelect);
            _fullScreenOrgDictionary.Add(Cu950Function.PresetNumber, dlgCameraSelect);
            Cu950ControllerOrgEventHandler dlgCameraSwitching = new Cu950ControllerOrgEventHandler(fullScreenForm.CuController_CameraSwitching);
            _fullScreenOrgDictionary.Add(Cu950Function.CamUp, dlgCameraSwitching);
            _fullScreenOrgDictionary.Add(Cu950Function.CamDown, dlgCameraSwitching);
            Cu950ControllerOrgEventHandler dlgGroupSelect = new Cu950ControllerOrgEventHandler(fullScreenForm.CuController_GroupSelect);
            _fullScreenOrgDictionary.Add(Cu950Function.SequenceNumber, dlgGroupSelect);
            Cu950ControllerOrgEventHandler dlgSequenceSelect = new Cu950ControllerOrgEventHandler(fullScreenForm.CuController_SequenceSelect);
            _fullScreenOrgDictionary.Add(Cu950Function.LINK, dlgSequenceSelect);
            Cu950ControllerOrgEventHandler dlgDisplayScreenChange = new Cu950ControllerOrgEventHandler(fullScreenForm.CuController_DisplayScreenChange);
            _fullScreenOrgDictionary.Add(Cu950Function.Screen1, dlgDisplayScreenChange);
            _fullScreenOrgDictionary.Add(Cu950Function.Screen2, dlgDisplayScreenChange);
            _fullScreenOrgDictionary.Add(Cu950Function.Screen3, dlgDisplayScreenChange);
            _fullScreenOrgDictionary.Add(Cu950Function.Screen4, dlgDisplayScreenChange );
            _fullScreenOrgDictionary.Add(Cu950Function.Screen9, dlgDisplayScreenChange);
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
                
                Cu950ControllerOrgEventHandler dlgCloseAuxOff;
                Cu950ControllerOrgEventHandler dlgOpenAuxOn;
                Cu950ControllerOrgEventHandler dlgCloseAuxOff2;
                Cu950ControllerOrgEventHandler dlgOpenAuxOn2;
                // Same AUX rule as on the main form, with VideoTecMode and Cu950AuxOnOffMode read
                // again on each rebuild. With VideoTecMode not 1 and Cu950AuxOnOffMode 0, AUX1
                // calls the open/on handler.
                if (ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
                {
                    dlgCloseAuxOff = new Cu950ControllerOrgEventHandler(fullScreenForm.picCloseAux1OffForController);
                    dlgOpenAuxOn =  new Cu950ControllerOrgEventHandler(fullScreenForm.picOpenAux1OnForController); 
                    dlgCloseAuxOff2 = new Cu950ControllerOrgEventHandler(fullScreenForm.picCloseAux2OffForController); 
                    dlgOpenAuxOn2 = new Cu950ControllerOrgEventHandler(fullScreenForm.picOpenAux2OnForController);
                }
                else if (ConstantManager.Instance.GetAsInt("Cu950AuxOnOffMode") == 0)
                {
                    dlgCloseAuxOff = new Cu950ControllerOrgEventHandler(fullScreenForm.picOpenAux1OnForController);
                    dlgOpenAuxOn = new Cu950ControllerOrgEventHandler(fullScreenForm.picCloseAux1OffForController);
                    dlgCloseAuxOff2 = new Cu950ControllerOrgEventHandler(fullScreenForm.picOpenAux2OnForController);
                    dlgOpenAuxOn2 = new Cu950ControllerOrgEventHandler(fullScreenForm.picCloseAux2OffForController);
                }
                else
                {
                    dlgCloseAuxOff = new Cu950ControllerOrgEventHandler(fullScreenForm.picCloseAux1OffForController);
                    dlgOpenAuxOn = new Cu950ControllerOrgEventHandler(fullScreenForm.picOpenAux1OnForController);
                    dlgCloseAuxOff2 = new Cu950ControllerOrgEventHandler(fullScreenForm.picCloseAux2OffForController);
                    dlgOpenAuxOn2 = new Cu950ControllerOrgEventHandler(fullScreenForm.picOpenAux2OnForController);
                }

                Cu950ControllerOrgEventHandler dlgNightModeOn = new Cu950ControllerOrgEventHandler(fullScreenForm.picNightModeOnForController);
                Cu950ControllerOrgEventHandler dlgNightModeOff = new Cu950ControllerOrgEventHandler(fullScreenForm.picNightModeOffForController);
                Cu950ControllerOrgEventHandler dlgWiperOn = new Cu950ControllerOrgEventHandler(fullScreenForm.picWiperOnForController);
                Cu950ControllerOrgEventHandler dlgWiperOff = new Cu950ControllerOrgEventHandler(fullScreenForm.picWiperOffForController);
                _fullScreenOrgDictionary.Add(Cu950Function.AUX1, dlgCloseAuxOff);
                _fullScreenOrgDictionary.Add(Cu950Function.AUX1_OFF, dlgOpenAuxOn);
                _fullScreenOrgDictionary.Add(Cu950Function.AUX2, dlgCloseAuxOff2);
                _fullScreenOrgDictionary.Add(Cu950Function.AUX2_OFF, dlgOpenAuxOn2);
                _fullScreenOrgDictionary.Add(Cu950Function.WiperMove, dlgWiperOn);
                _fullScreenOrgDictionary.Add(Cu950Function.WiperStop, dlgWiperOff);
                _fullScreenOrgDictionary.Add(Cu950Function.IR, dlgNightModeOn);
                _fullScreenOrgDictionary.Add(Cu950Function.NotIR, dlgNightModeOff);
                Cu950ControllerOrgEventHandler dlgSetPreset = new Cu950ControllerOrgEventHandler(fullScreenForm.picSetPresetForController);
                _fullScreenOrgDictionary.Add(Cu950Function.PresetCallForOperation, dlgSetPreset);
                Cu950ControllerOrgEventHandler dlgAutoFocusOrAutoTrack = new Cu950ControllerOrgEventHandler(fullScreenForm.CuController_AutoFocusOrAutoTrack);
                _fullScreenOrgDictionary.Add(Cu950Function.AutoFocusOrAutoTrack, dlgAutoFocusOrAutoTrack);
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PRESET))
            {
                Cu950ControllerOrgEventHandler dlgPresetRegistration = new Cu950ControllerOrgEventHandler(fullScreenForm.picRegistrationPresetForController);
                _fullScreenOrgDictionary.Add(Cu950Function.PresetRegistration, dlgPresetRegistration);
            }
        }

        /// <summary>
        /// キープレス時コントローライベント設定辞書データ作成メソッド
        /// </summary>
        /// <param name="fullScreenForm">フルスクリーン画面オブジェクト</param>
        private void FullScreenKeyPressDictionaryDataSet(FullScreenForm fullScreenForm)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO,"Cu950ControllerEventManager.FullScreenKeyPressDictionaryDataSet()");

            // The control bindings use the parameter, while the play, recording and alarm bindings
            // use the _fullScreenForm field. FullScreenFormObjectSetting has already set that
            // field to the same form.
            _fullScreenKeyPressDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
                Cu950ControllerEventHandler dlgStartAuto = new Cu950ControllerEventHandler(fullScreenForm.picStartAuto_MouseClick);
                _fullScreenKeyPressDictionary.Add(Cu950Function.AutoStart, dlgStartAuto);
                Cu950ControllerEventHandler dlgEndAuto = new Cu950ControllerEventHandler(fullScreenForm.picEndAuto_MouseClick);
                _fullScreenKeyPressDictionary.Add(Cu950Function.AutoEnd, dlgEndAuto);
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
            {
                Cu950ControllerEventHandler dlgPlay = new Cu950ControllerEventHandler(_fullScreenForm.picPlay_MouseClick);
                _fullScreenKeyPressDictionary.Add(Cu950Function.PlayOn, dlgPlay);
                Cu950ControllerEventHandler dlgStop = new Cu950ControllerEventHandler(_fullScreenForm.picStop_MouseClick);
                _fullScreenKeyPressDictionary.Add(Cu950Function.PlayStop, dlgStop);
                Cu950ControllerEventHandler dlgTemporaryStop = new Cu950ControllerEventHandler(_fullScreenForm.picTemporaryStop_MouseClick);
                _fullScreenKeyPressDictionary.Add(Cu950Function.Pause, dlgTemporaryStop);
                Cu950ControllerEventHandler dlgGoToLast = new Cu950ControllerEventHandler(_fullScreenForm.picGoToLast_MouseClick);
                _fullScreenKeyPressDictionary.Add(Cu950Function.LatestFrame, dlgGoToLast);
                Cu950ControllerEventHandler dlgJump = new Cu950ControllerEventHandler(_fullScreenForm.picJump_MouseClick);
                _fullScreenKeyPressDictionary.Add(Cu950Function.FastForward, dlgJump);
                Cu950ControllerEventHandler dlgReverseJump = new Cu950ControllerEventHandler(_fullScreenForm.picReverseJump_MouseClick);
                _fullScreenKeyPressDictionary.Add(Cu950Function.Rewind, dlgReverseJump);
                Cu950ControllerEventHandler dlgSkip = new Cu950ControllerEventHandler(_fullScreenForm.picSkip_MouseClick);
                _fullScreenKeyPressDictionary.Add(Cu950Function.FrameAdvance, dlgSkip);
                Cu950ControllerEventHandler dlgReverseSkip = new Cu950ControllerEventHandler(_fullScreenForm.picReverseSkip_MouseClick);
                _fullScreenKeyPressDictionary.Add(Cu950Function.FrameBack, dlgReverseSkip);
                Cu950ControllerEventHandler dlgSceneSending = new Cu950ControllerEventHandler(_fullScreenForm.picSceneSending_MouseClick);
                _fullScreenKeyPressDictionary.Add(Cu950Function.SkipOn, dlgSceneSending);
                Cu950ControllerEventHandler dlgReverseSceneSending = new Cu950ControllerEventHandler(_fullScreenForm.picReverseSceneSending_MouseClick);
                _fullScreenKeyPressDictionary.Add(Cu950Function.SkipBack, dlgReverseSceneSending);
                // Both direct-play tables are recreated here, so rebuilding them is repeat-safe.
                // Without the play permission they keep whatever earlier builds left, which is
                // empty until a build made with that permission.
                FullScreenDirectFastPlayDictionaryDataSet();
                FullScreenDirectBackFastPlayDictionaryDataSet();
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_MANUALRECORDING))
            {
                Cu950ControllerEventHandler dlgRecordingStart = new Cu950ControllerEventHandler(_fullScreenForm.picRecordingStart_MouseClick);
                _fullScreenKeyPressDictionary.Add(Cu950Function.RecOn, dlgRecordingStart);
                Cu950ControllerEventHandler dlgRecordingStop = new Cu950ControllerEventHandler(_fullScreenForm.picRecordingStop_MouseClick);
                _fullScreenKeyPressDictionary.Add(Cu950Function.RecOff, dlgRecordingStop);
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMRESET))
            {
                Cu950ControllerEventHandler dlgAlarm = new Cu950ControllerEventHandler(_fullScreenForm.picAlarm_MouseClick);
                _fullScreenKeyPressDictionary.Add(Cu950Function.AlarmFilmReset, dlgAlarm);
            }
        }

        /// <summary>
        /// フルスクリーン画面直接早送り設定辞書データ作成メソッド
        /// </summary>
        private void FullScreenDirectFastPlayDictionaryDataSet()
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.FullScreenDirectFastPlayDictionaryDataSet()");

            // Same steps as the main-form table: F is 1, rising to 7 for Key6F.
            _fullScreenDirectFastPlayDictionary = new Dictionary<Cu950Function, int>();
            _fullScreenDirectFastPlayDictionary.Add(Cu950Function.F, FAST_PLAY_FORWARD1);
            _fullScreenDirectFastPlayDictionary.Add(Cu950Function.Key1F, FAST_PLAY_FORWARD2);
            _fullScreenDirectFastPlayDictionary.Add(Cu950Function.Key2F, FAST_PLAY_FORWARD3);
            _fullScreenDirectFastPlayDictionary.Add(Cu950Function.Key3F, FAST_PLAY_FORWARD4);
            _fullScreenDirectFastPlayDictionary.Add(Cu950Function.Key4F, FAST_PLAY_FORWARD5);
            _fullScreenDirectFastPlayDictionary.Add(Cu950Function.Key5F, FAST_PLAY_FORWARD6);
            _fullScreenDirectFastPlayDictionary.Add(Cu950Function.Key6F, FAST_PLAY_FORWARD7);
        }

        /// <summary>
        /// フルスクリーン画面直接巻き戻し設定辞書データ作成メソッド
        /// </summary>
        private void FullScreenDirectBackFastPlayDictionaryDataSet()
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.FullScreenDirectBackFastPlayDictionaryDataSet()");

            // Same steps as the main-form rewind table: B is 1, rising to 7 for Key6B.
            _fullScreenDirectBackFastPlayDictionary = new Dictionary<Cu950Function, int>();
            _fullScreenDirectBackFastPlayDictionary.Add(Cu950Function.B, BACKFAST_PLAY_REWIND1);
            _fullScreenDirectBackFastPlayDictionary.Add(Cu950Function.Key1B, BACKFAST_PLAY_REWIND2);
            _fullScreenDirectBackFastPlayDictionary.Add(Cu950Function.Key2B, BACKFAST_PLAY_REWIND3);
            _fullScreenDirectBackFastPlayDictionary.Add(Cu950Function.Key3B, BACKFAST_PLAY_REWIND4);
            _fullScreenDirectBackFastPlayDictionary.Add(Cu950Function.Key4B, BACKFAST_PLAY_REWIND5);
            _fullScreenDirectBackFastPlayDictionary.Add(Cu950Function.Key5B, BACKFAST_PLAY_REWIND6);
            _fullScreenDirectBackFastPlayDictionary.Add(Cu950Function.Key6B, BACKFAST_PLAY_REWIND7);
        }

        /// <summary>
        /// フルスクリーン画面直接早送り実行（早送り）
        /// </summary>
        /// <param name="e">ボタン番号イベント</param>
        private void FullScreenDirectFastPlayExecution(Cu950KeyEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.FullScreenDirectFastPlayExecution()");

            // Requires _fullScreenForm to be set and e.Code to be present in the table; the
            // callers check both. For example, Key1F queues picDirectFastPlayForController(2).
            Cu950ControllerDirectPlayEventHandler dlg = new Cu950ControllerDirectPlayEventHandler(_fullScreenForm.picDirectFastPlayForController);
            _fullScreenForm.BeginInvoke(dlg, new object[] { _fullScreenDirectFastPlayDictionary[e.Code] });
        }

        /// <summary>
        /// 直接実フルスクリーン画面接直接再生早送り実行（巻き戻し）
        /// </summary>
        /// <param name="e">ボタン番号イベント</param>
        private void FullScreenDirectBackFastPlayExecution(Cu950KeyEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.FullScreenDirectBackFastPlayExecution()");

            // Rewind counterpart; for example, Key4B queues picDirectBackFastPlayForController(5)
            // on the full-screen form.
            Cu950ControllerDirectPlayEventHandler dlg = new Cu950ControllerDirectPlayEventHandler(_fullScreenForm.picDirectBackFastPlayForController);
            _fullScreenForm.BeginInvoke(dlg, new object[] { _fullScreenDirectBackFastPlayDictionary[e.Code] });
        }

        /// <summary>
        /// 入力中のキー・ジョイスティック・ジョグダイアルの値を削除する
        /// </summary>
        public void Clear()
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.Clear()");
            // Discards the input the controller is holding but leaves it running, unlike Stop.
            _cu950Controller.Clear();
        }

        /// <summary>
        /// Cu950Controllerを停止する
        /// </summary>
        public void Stop()
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.Stop()");
            // Must not be called after Dispose, which sets _cu950Controller to null.
            _cu950Controller.Clear();
            _cu950Controller.Stop();
        }

        /// <summary>
        /// 録画中/各種アラーム受信時画面メッセージフォームオブジェクトの参照
        /// 解放
        /// </summary>
        public void DeleteAlarmMessageForm()
        {
            // Disposes the alarm form as well as dropping the reference. It holds the lock used by
            // the G and H handling, so that handling cannot check and post to the form while it is
            // being disposed.
            lock (_alarmMessageFormLock)
            {
                if (_alarmMessageForm != null)
                {
                    _alarmMessageForm.Dispose();
                    _alarmMessageForm = null;
                }
            }
        }

        #endregion

        #region IDisposeメンバ

        /// <summary>
        /// オブジェクト破棄メソッド
        /// </summary>
        public void Dispose()
        {
            // Only the controller is released on this path. The forms referenced by this manager
            // are not disposed here; DeleteAlarmMessageForm is the only method in this class that
            // disposes a form.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check and reset make repeated Dispose calls do nothing after the first.
                // Clear and Stop dereference the field, so they must not be used once it is null.
                if (_cu950Controller != null)
                {
                    _cu950Controller.Dispose();
                    _cu950Controller = null;
                }
            }
        }

        #endregion

        #region プライベートデリゲート

        /// <summary>
        /// 直接実行イベントデリゲート
        /// </summary>
        /// <param name="directStep">戻り値のStep</param>
        private delegate void Cu950ControllerDirectPlayEventHandler(int directStep);

        /// <summary>
        /// コントローライベントハンドリングデリゲート
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント</param>
        private delegate void Cu950ControllerEventHandler(object sender, MouseEventArgs e);

        /// <summary>
        /// コントローラジョイスティックイベントハンドリングデリゲート
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント</param>
        private delegate void Cu950ControllerJoystickEventHandler(object sender, Cu950JoystickEventArgs e);

        /// <summary>
        /// コントローラ独自イベントハンドリングデリゲート
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント</param>
        private delegate void Cu950ControllerOrgEventHandler(object sender, Cu950KeyEventArgs e);

        /// <summary>
        /// キー持続イベントデリゲート
        /// </summary>
        /// <param name="key">キー名</param>
        private delegate void KeyStroke(string key);

        /// <summary>
        /// コントローラエラーイベントハンドリングデリゲート
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント</param>
        private delegate void Cu950ControllerErrorEventHandler(object sender, NetworkErrorEventArgs e);
 
        #endregion
    }

}
