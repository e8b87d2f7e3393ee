/*
 * Turns key, jog-dial, joystick and error events from a Cu950Controller into actions on the main
 * form, a full-screen form, a sequence form and an alarm message form. The constructor wires up
 * the controller events and fills lookup tables that map Cu950Function codes to main-form
 * handlers, filtered by permission category. Assigning a sequence form, or calling
 * FullScreenFormObjectSetting, rebuilds a parallel set of full-screen tables. Each handler checks
 * IsMainEnable, the search screen, the sequence form and JudgmentFlag. It then picks the table of
 * the active form and either posts the handler to a form's UI thread or calls it directly,
 * according to the event's thread status.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.Common;

using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// @file   Cu950ControllerEventManager.cs
	/// @brief  Cu950Controllerイベント処理クラス実装ファイル
	/// @date   2009/11/13
    public class Cu950ControllerEventManager_4K : IDisposable
    {
        #region プライベート定数


        /// @brief  中央座標(X, Y)
        private const int CENTER_COOEDINATES = 0;

        /// @brief  ズーム値（停止）
        private const int ZOOM_STOP = 0;

        /// @brief  最小プリセット番号
        private const int MIN_PRESET_NUMBER = 0;

        /// @brief  最大プリセット番号
        private const int MAX_PRESET_NUMBER = 256;

        /// @brief  cu950操作カテゴリ-タイプ_コントロール
        private const string CATEGORY_TYPE_CONTROL = "control";

        /// @brief  cu950操作カテゴリ-タイプ_再生
        private const string CATEGORY_TYPE_PLAY = "play";

        /// @brief  cu950操作カテゴリ-タイプ_手動録画
        private const string CATEGORY_TYPE_MANUALRECORDING = "manualRecording";

        /// @brief  cu950操作カテゴリ-タイプ_プリセット
        private const string CATEGORY_TYPE_PRESET = "preset";

        /// @brief  cu950操作カテゴリ-タイプ_アラーム解除
        private const string CATEGORY_TYPE_ALARMRESET = "alarmReset";

        /// @brief  早送り1
        private const int FAST_PLAY_FORWARD1 = 1;

        /// @brief  早送り2
        private const int FAST_PLAY_FORWARD2 = 2;

        /// @brief  早送り3
        private const int FAST_PLAY_FORWARD3 = 3;

        /// @brief  早送り4
        private const int FAST_PLAY_FORWARD4 = 4;

        /// @brief  早送り5
        private const int FAST_PLAY_FORWARD5 = 5;

        /// @brief  早送り6
        private const int FAST_PLAY_FORWARD6 = 6;

        /// @brief  早送り7
        private const int FAST_PLAY_FORWARD7 = 7;

        /// @brief  早戻し1
        private const int BACKFAST_PLAY_REWIND1 = 1;

        /// @brief  早戻し2
        private const int BACKFAST_PLAY_REWIND2 = 2;

        /// @brief  早戻し3
        private const int BACKFAST_PLAY_REWIND3 = 3;

        /// @brief  早戻し4
        private const int BACKFAST_PLAY_REWIND4 = 4;

        /// @brief  早戻し5
        private const int BACKFAST_PLAY_REWIND5 = 5;

        /// @brief  早戻し6
        private const int BACKFAST_PLAY_REWIND6 = 6;

        /// @brief  早戻し7
        private const int BACKFAST_PLAY_REWIND7 = 7;

        #endregion

        #region プライベート変数

        /// @brief メインフォーム
        private MainForm_4K _mainForm;

        /// @brief フルスクリーンフォーム
        private FullScreenForm_4K _fullScreenForm;

        /// @brief フルスクリーンフォーム(シーケンス再生時)
        private FullScreenForm_4K _sequenceForm;

        /// @brief アラームメッセージフォーム
        private AlarmMessageForm_4K _alarmMessageForm;

        /// @brief 排他処理(フルスクリーンフォーム排他)
        private object _fullScreenFormLock = new Object();

        /// @brief 排他処理(アラームメッセージフォーム排他)
        private object _alarmMessageFormLock = new Object();

        /// @brief 排他処理(シーケンスフォーム排他)
        private object _sequenceFormLock = new Object();

        /// @brief  Cu950ControllerManager
        private Cu950Controller _cu950Controller = new Cu950Controller();

        /// @brief  判定フラグ
        private bool _judgmentFlag = true;

        #region KeyUpイベントのDictionaryの宣言

        /// @brief  KeyUpの処理が追加されたDictionary
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _keyUpSetEventDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
        #endregion

        #region KeyDownイベントのDictionaryの宣言

        /// @brief  KeyDownの処理が追加されたDictionary
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _keyDownSetEventDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
        #endregion

        #region KeyPressイベントのDictionaryの宣言

        /// @brief  KeyPressの処理が追加されたDictionary
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _keyPressSetEventDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
        #endregion

        #region orgイベントのDictionaryの宣言

        /// @brief  orgイベントの処理が追加されたDictionary
        private Dictionary<Cu950Function, Cu950ControllerOrgEventHandler> _orgEventSetEventDictionary = new Dictionary<Cu950Function, Cu950ControllerOrgEventHandler>();
        #endregion

        #region コマ送りDictionaryの宣言

        /// @brief  早送りの処理が追加されたDictionary
        private Dictionary<Cu950Function, int> _directFastPlayDictionary = new Dictionary<Cu950Function, int>();

        /// @brief  早戻しの処理が追加されたDictionary
        private Dictionary<Cu950Function, int> _directBackFastPlayDictionary = new Dictionary<Cu950Function, int>();
        #endregion

        /// @brief  フルスクリーンKeyPressイベントのDictionaryの宣言
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _fullScreenKeyPressDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();

        /// @brief  フルスクリーンKeyDownのDictionaryの宣言
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _fullScreenKeyDownDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();

        /// @brief  フルスクリーンKeyUpのDictionaryの宣言
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _fullScreenKeyUpDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();

        /// @brief  フルスクリーンOrgのDictionaryの宣言
        private Dictionary<Cu950Function, Cu950ControllerOrgEventHandler> _fullScreenOrgDictionary = new Dictionary<Cu950Function, Cu950ControllerOrgEventHandler>();

        /// @brief  フルスクリーン_早送りの処理が追加されたDictionary
        private Dictionary<Cu950Function, int> _fullScreenDirectFastPlayDictionary = new Dictionary<Cu950Function, int>();

        /// @brief  フルスクリーン_早戻しの処理が追加されたDictionary
        private Dictionary<Cu950Function, int> _fullScreenDirectBackFastPlayDictionary = new Dictionary<Cu950Function, int>();

        /// @brief メイン画面の状態
        private bool _isMainEnable = true;

        #endregion

        #region コンストラクタ/デストラクタ
        /// @brief デフォルトコンストラクタ
        public Cu950ControllerEventManager_4K()
        {
        }

        /// @brief 初期化処理
        /// @param mainForm[in] MainFormのインスタンス
        public Cu950ControllerEventManager_4K( MainForm_4K mainForm )
        {
            // The form reference is stored before the table builders run. The alarm-reset entry in
            // KeyPressDictionaryDataSet binds _mainForm rather than its parameter, so the field
            // must already be set. The parameterless constructor skips all of this: _mainForm
            // stays null, every table stays empty and the controller is never started.
            _mainForm = mainForm;

            // All five subscriptions are made before Start is called at the end of the
            // constructor. Each handler runs on whatever thread the controller raises it on. The
            // handlers then decide, from the event's thread status, whether to queue work on a
            // form with BeginInvoke or to run it in place.
            _cu950Controller.KeyDownEX += Cu950Controller_KeyDownEx;
            _cu950Controller.KeyPressEX += Cu950Controller_KeyPressEx;
            _cu950Controller.KeyUpEX += Cu950Controller_KeyUpEx;
            _cu950Controller.JoystickMove += Cu950Controller_JoystickMove;
            _cu950Controller.Error += Cu950Controller_Error;

            // Both interval values are handed to the controller unchanged, before Start. This
            // class does not read them again, so their effect is defined entirely by the
            // controller.
            _cu950Controller.JoystickInterval = 0;
            _cu950Controller.JogDialInterval = 100;

            // Builds the four main-form tables once. They use Dictionary.Add, so running any of
            // these builders a second time would throw ArgumentException on the first duplicate
            // code. For the same reason, permission categories and the aux-mode constants are
            // sampled only here, when the object is constructed.
            KeyUpDictionaryDataSet(_mainForm);
            KeyDownDictionaryDataSet(_mainForm);
            KeyPressDictionaryDataSet(_mainForm);
            orgEventDictionaryDataSet(_mainForm);

            // The tables are filled even when the CU950 option is absent; only Start is skipped.
            // Without the option, this manager holds populated tables but never starts the
            // controller.
            if( !ConstantManager.OptionList.Contains( OptionFunction.OptCU950 ) )
            {
                return;
            }

            // Start is the last step, after the handlers, the intervals and all four main-form
            // tables are in place.
            _cu950Controller.Start();
        }
        #endregion

        #region プロパティ定義
        /// @brief  フルスクリーンフォームオブジェクトの設定・参照プロパティ(アクセサ)
        /// プロパティオブジェクトの設定（フルスクリーンフォーム格納用）
        public FullScreenForm_4K SetFullScreenFormObject
        {
            get
            {
                // Reads and writes made through this property are serialized on
                // _fullScreenFormLock. The event handlers elsewhere in this class read the
                // _fullScreenForm field directly.
                lock( _fullScreenFormLock )
                {
                    return _fullScreenForm;
                }
            }
            set
            {
                lock( _fullScreenFormLock )
                {
                    // Setting the form here only swaps the reference. Unlike SetSequenceObject, it
                    // does not rebuild the full-screen tables, so those keep the handlers bound to
                    // whatever form FullScreenFormObjectSetting last received.
                    _fullScreenForm = value;
                }
            }
        }

        /// @brief  アラームメッセージフォームオブジェクトの設定プロパティ(アクセサ)
        /// プロパティオブジェクトの設定（アラームメッセージフォーム格納用）
        public AlarmMessageForm_4K SetAlarmMessageFormObject
        {
            set
            {
                lock( _alarmMessageFormLock )
                {
                    // The alarm form is otherwise read only in the AlarmLive and AlarmDisplay
                    // branches of KeyPressEx and in DeleteAlarmMessageForm. All of them take this
                    // same lock, so a replacement made here cannot land between their null check
                    // and their use of the form.
                    _alarmMessageForm = value;
                }
            }
        }

        /// @brief  フルスクリーンフォームオブジェクトの設定・参照プロパティ(アクセサ)
        /// プロパティオブジェクトの設定（フルスクリーンフォーム格納用）
        public FullScreenForm_4K SetSequenceObject
        {
            get
            {
                lock( _sequenceFormLock )
                {
                    // The getter shares _sequenceFormLock with the setter and with the
                    // DisplayScreenSwitching branch of KeyPressEx, which clears the field under
                    // the same lock.
                    return _sequenceForm;
                }
            }
            set
            {
                lock( _sequenceFormLock )
                {
                    // While _sequenceForm is non-null, the joystick handler, KeyDown, KeyUp and
                    // most of KeyPressEx ignore input. They resume once the field is set back to
                    // null, either through this setter or by the DisplayScreenSwitching key.
                    _sequenceForm = value;

                    //　フルスクリーンを表示したらフルスクリーンのスナップショット情報とフォーム情報を設定する
                    if( value != null )
                    {
                        // The sequence form also becomes the current _fullScreenForm here, and
                        // every full-screen table is rebuilt against it. Assigning null skips this
                        // call, so clearing the sequence form leaves _fullScreenForm and the
                        // full-screen tables as they were.
                        FullScreenFormObjectSetting( value );
                    }
                }
            }
        }

        /// @brief  判定フラグのプロパティ(アクセサ)
        /// プロパティ（判定フラグ格納用）
        public bool JudgmentFlag
        {
            get
            {
                // When this flag is false, KeyPressEx still handles Esc, Enter,
                // DisplayScreenSwitching and the first-step direct fast-forward and rewind keys,
                // then returns before any other mapping. KeyDown, KeyUp and joystick handling do
                // not read this flag.
                return _judgmentFlag;
            }
            set
            {
                // The flag is a plain field with no lock. It starts as true, so full key-press
                // handling is active until a caller sets it to false.
                _judgmentFlag = value;
            }
        }

        /// @brief メイン画面の状態保持プロパティ
        public bool IsMainEnable
        {
            // When false, the joystick handler and all three key handlers return at their first
            // check. Cu950Controller_Error does not consult this flag, so error reporting
            // continues while the main screen is disabled.
            get { return _isMainEnable; }
            set { _isMainEnable = value; }
        }

        /// @brief Cu950のデータ初期化フラグを設定する
        public bool DisposeDataMode
        {
            // Write-only pass-through to the controller; this class keeps no copy of the value.
            set { _cu950Controller.DisposeDataMode = value; }
        }

        #endregion

        #region イベント定義

        /// @brief  キーの押下・離上に使用するデリゲート
        /// @param[in] sender   送信元オブジェクト
        /// @param[in] e        マウスイベント引数
        private delegate void Cu950ControllerEventHandler( object sender, MouseEventArgs e );

        /// @brief  キージョグ、ジョイスティック操作に使用するデリゲート
        /// @param[in] sender   送信元オブジェクト
        /// @param[in] e        パン・チルト・ズーム情報イベント引数
        private delegate void Cu950ControllerJoystickEventHandler( object sender, Cu950JoystickEventArgs e );

        /// @brief  キー送信に使用するデリゲート
        /// @param[in] key      送信するキー値
        private delegate void KeyStroke( string key );

        /// @brief  コマ送りに使用するデリゲート
        /// @param[in] key      送信するキー値
        private delegate void Cu950ControllerDirectPlayEventHandler( int directStep );

        /// @brief  CU950のイベントに使用するデリゲート
        /// @param[in] sender   送信元オブジェクト
        /// @param[in] e        キーボード情報イベント引数
        private delegate void Cu950ControllerOrgEventHandler( object sender, Cu950KeyEventArgs e );

        /// @brief  通信異常イベントに使用するデリゲート
        /// @param sender[in] イベントメソッド
        /// @param e[in]      通信エラー情報
        private delegate void Cu950ControllerErrorEventHandler( object sender, NetworkErrorEventArgs e );

        #endregion

        #region イベントメソッド

        /// @brief  CU950エラーイベント
        /// <summary>
        /// CU950エラーイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">エラー情報イベント引数</param>
        private void Cu950Controller_Error( object sender, Cu950ErrorEventArgs e )
        {
            // The three checks below are independent if blocks on the same e.Error value, so at
            // most one of them applies to an event. Error types not named here produce only this
            // trace line.
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.Cu950Controller_ConnectError()" );

            // The timestamp is taken once on entry and shared by whichever NetworkErrorEventArgs
            // is built below.
            AsDateTime timestamp = AsDateTime.FromNow();

            //UDPポートが多重起動していた
            if( e.Error == ErrorType.UdpPortInUse )
            {
                // NW機器エラーログ追加
                LogInfo logInfo = new LogInfo();
                // The port-in-use case writes a network error log entry under
                // NW_LOG_CU_CONNECTION_ERR, with both numeric arguments zero. The same key is then
                // carried in the event args, marked as PermanentFailure.
                logInfo.AddNetworkErrorLog( "NW_LOG_CU_CONNECTION_ERR", 0, 0 );

                NetworkErrorEventArgs nEventArgs = new NetworkErrorEventArgs( 0, 0, "NW_LOG_CU_CONNECTION_ERR", NetworkErrorStatus.PermanentFailure, timestamp, false );
                // The error is posted with BeginInvoke to the full-screen form if one is set,
                // otherwise to the main form. The form's two-argument NetworkErrorEventHandler
                // therefore runs on that form's UI thread, and this handler returns without
                // waiting for it.
                if( _fullScreenForm != null )
                {
                    _fullScreenForm.BeginInvoke( new Cu950ControllerErrorEventHandler( _fullScreenForm.NetworkErrorEventHandler ), new object[] { sender, nEventArgs } );
                }
                else
                {
                    // The main form is the fallback target, so this branch needs _mainForm to have
                    // been set by the form-taking constructor.
                    _mainForm.BeginInvoke( new Cu950ControllerErrorEventHandler( _mainForm.NetworkErrorEventHandler ), new object[] { sender, nEventArgs } );
                }
            }

            //CU950からの受信電文のシーケンス番号が重複した
            if( e.Error == ErrorType.SequenceNumberDuplication )
            {
                // NW機器エラーログ追加
                LogInfo logInfo = new LogInfo();
                logInfo.AddNetworkErrorLog( "NW_LOG_CU_REPEAT_ERR", 0, 0 );
                // In this branch the LogInfo instance is disposed as soon as its entry has been
                // written.
                logInfo.Dispose();
                logInfo = null;

                NetworkErrorEventArgs nEventArgs = new NetworkErrorEventArgs( 0, 0, "NW_LOG_CU_REPEAT_ERR", NetworkErrorStatus.PermanentFailure, timestamp, false );

                // Unlike the port-in-use case, the duplicate-sequence case calls the one-argument
                // NetworkErrorEventHandler overload directly. It runs on the thread that raised
                // the controller event, and this handler waits for it to finish.
                if( _fullScreenForm != null )
                {
                    _fullScreenForm.NetworkErrorEventHandler( nEventArgs );
                }
                else
                {
                    _mainForm.NetworkErrorEventHandler( nEventArgs );
                }
            }

            //xmlファイルのCU受信ポート番号の定義が不正
            if( e.Error == ErrorType.InvalidXml )
            {
                // An invalid port definition is raised as an XmlException on the thread that
                // raised the Error event. Nothing in this class catches it, so it propagates to
                // the code that raised the event.
                throw new XmlException( "xmlファイルのCU受信ポート番号の定義が不正" );
            }
        }

        /// @brief  ジョイスティック・ジョグ・ダイアル移動時
        /// <summary>
        /// ジョイスティック・ジョグ・ダイアル移動時
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">ジョイスティック情報イベント引数</param>
        private void Cu950Controller_JoystickMove( object sender, Cu950JoystickEventArgs e )
        {
            // Only Pan is written to the trace. Tilt and Zoom decide the start or end branch below
            // but are not logged.
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.Cu950Controller_PanTiltMove() Pan = " + e.Pan.ToString() );

            //CU950ボタン設定ウィンドウ表示中はメイン画面の操作を実行しない
            if( _isMainEnable == false )
            {
                APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.Cu950Controller_PanTiltMove() MainForm Enable False" );
                return;
            }

            // Control permission is queried on every move, unlike the tables, which sample
            // permissions once. Any joystick input is dropped while a sequence form is open.
            if( PermissionController.Instance.QueryCommandCategory( CATEGORY_TYPE_CONTROL ) == true && _sequenceForm == null )
            {
                //全てが0の場合、終了通知と判断
                if( e.Pan == 0 && e.Tilt == 0 && e.Zoom == 0 )
                {
                    // Example: Pan 0, Tilt 0, Zoom 0 selects ControllerPanTiltEnd on whichever
                    // form is active. Pan 0, Tilt 0, Zoom 3 takes the start branch instead,
                    // because one non-zero axis is enough to count as movement.
                    Cu950ControllerJoystickEventHandler joystickEvent = null;

                    // フルスクリーンフォームか否か
                    if( _fullScreenForm == null )
                    {
                        //パン・チルト操作イベントの取得
                        joystickEvent = new Cu950ControllerJoystickEventHandler( _mainForm.ControllerPanTiltEnd );
                    }
                    else
                    {
                        // The full-screen form's handler is chosen whenever _fullScreenForm is set
                        // at this moment, regardless of which form started the movement.
                        joystickEvent = new Cu950ControllerJoystickEventHandler( _fullScreenForm.ControllerPanTiltEnd );
                    }

                    if( joystickEvent != null )
                    {
                        // The end notification has no search-screen check. It reaches the form
                        // whenever control permission holds and no sequence form is open.
                        JudgmentThread( sender, e.Thread, joystickEvent, e );
                    }
                }
                //X、Y、Zのいづれかに0以外の数値が入ってきたら操作開始と判断
                else
                {
                    // 検索画面表示中の場合、Cu950_J/S_modeが1以外は無効(多重起動防止)
                    if( MainForm_4K.SearchFormCheck() == false || ConstantManager.Instance.GetAsInt( "Cu950_J/S_mode" ) == 1 )
                    {
                        // Start is suppressed while the search screen is shown, unless the
                        // Cu950_J/S_mode constant is exactly 1; any other value blocks movement
                        // during search.
                        Cu950ControllerJoystickEventHandler joystickEvent = null;

                        // フルスクリーンフォームか否か
                        if( _fullScreenForm == null )
                        {
                            //パン・チルト操作イベントの取得
                            joystickEvent = new Cu950ControllerJoystickEventHandler( _mainForm.ControllerPanTiltStart );
                        }
                        else
                        {
                            // As in the end branch, the target is chosen from _fullScreenForm as
                            // it stands when this event arrives.
                            joystickEvent = new Cu950ControllerJoystickEventHandler( _fullScreenForm.ControllerPanTiltStart );
                        }

                        if( joystickEvent != null )
                        {
                            // The joystick overload of JudgmentThread queues onto _mainForm even
                            // when the delegate belongs to the full-screen form. It passes e
                            // along, so the form receives the axis values.
                            JudgmentThread( sender, e.Thread, joystickEvent, e );
                        }
                    }
                }
            }
        }

        /// @brief  プレスキー
        /// <summary>
        /// プレスキー
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボード情報イベント引数</param>
        private void Cu950Controller_KeyPressEx( object sender, Cu950KeyEventArgs e )
        {
            // Processing order matters. The enable check comes first, then Esc and Enter, then
            // sequence-form closing, then the JudgmentFlag gate, and only after that the
            // search-screen, sequence-form and full-screen dispatch. This is why the first three
            // key groups still work when JudgmentFlag is false.
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.Cu950Controller_KeyPressEx()" );

            // CU950ボタン設定ウィンドウ表示中はメイン画面の操作を実行しない
            if( _isMainEnable == false )
            {
                APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.Cu950Controller_KeyPressEx() MainForm Enable False" );
                // Returning here skips everything, including Esc, Enter and sequence closing,
                // while the button-setting window is open.
                return;
            }

            //フルスクリーンのエスケープ
            if( e.Code == Cu950Function.Esc )
            {
                // Esc and Enter are replayed as ordinary keystrokes with SendKeys.Send. The call
                // is queued through the main form's BeginInvoke so that it runs on that form's UI
                // thread. SendKeys delivers the keystroke to whichever window is active at that
                // moment.
                KeyStroke keyStroke = new KeyStroke( SendKeys.Send );

                _mainForm.BeginInvoke( keyStroke, new object[] { "{ESC}" } );

                if( _fullScreenForm != null )
                {
                    // Once Esc has cleared _fullScreenForm, later keys, joystick moves and errors
                    // are routed to the main form. The full-screen tables stay populated until
                    // FullScreenFormObjectSetting next rebuilds them.
                    _fullScreenForm = null;
                }
            }
            //CRキー押下
            else if( e.Code == Cu950Function.Enter )
            {
                KeyStroke keyStroke = new KeyStroke( SendKeys.Send );

                // Enter has no other effect in this handler; it only forwards the keystroke.
                _mainForm.BeginInvoke( keyStroke, new object[] { "{ENTER}" } );
            }

            //画面切換
            if( e.Code == Cu950Function.DisplayScreenSwitching )
            {
                // Screen switching acts only when a sequence form is open. This check is a
                // separate if rather than part of the Esc/Enter chain, so it is evaluated for
                // every code.
                lock( _sequenceFormLock )
                {
                    if( _sequenceForm != null )
                    {
                        Cu950ControllerEventHandler sequenceEvent = new Cu950ControllerEventHandler( _sequenceForm.mnuCloseToolStripMenuItem_Click );

                        // The close-menu handler receives null for its event args. _sequenceForm
                        // is then cleared while the lock is still held, which re-enables the
                        // joystick, KeyDown, KeyUp and the rest of this handler for the next
                        // event.
                        _sequenceForm.BeginInvoke( sequenceEvent, new object[] { sender, null } );

                        // nullをセット
                        _sequenceForm = null;
                    }
                }
            }

            //アラームを受信していなければ処理をしない
            if( _judgmentFlag == false )
            {
                //検索画面時　シーケンスモード実行時は以下の操作は無効
                if( MainForm_4K.SearchFormCheck() == false && _sequenceForm == null )
                {
                    //ライブモード時はジョグ早送りを行わない
                    if( _mainForm.GetPlayStateTypeObject != ImageAreaUC.PlayStateType.Live || _mainForm.IsPosSearchMonitorDisplay == true )
                    {
                        if( _fullScreenForm == null )
                        {
                            // In this reduced mode only FastPlayStep01 and FastWindBackStep01 are
                            // honoured, and only outside live view, unless the POS search monitor
                            // is shown. Steps 02 to 07 and every other key end at the return
                            // below.
                            if( Cu950Function.FastPlayStep01 == e.Code && _directFastPlayDictionary.ContainsKey( e.Code ) )
                            {
                                Console.WriteLine( "Forward1" );
                                DirectFastPlayExecution( e );
                            }
                            if( Cu950Function.FastWindBackStep01 == e.Code && _directBackFastPlayDictionary.ContainsKey( e.Code ) )
                            {
                                Console.WriteLine( "Rewind1" );
                                DirectBackFastPlayExecution( e );
                            }
                        }
                        else
                        {
                            // The live-view test above reads the main form's play state even when
                            // the step is sent to the full-screen form through its own direct-step
                            // tables.
                            if( Cu950Function.FastPlayStep01 == e.Code && _fullScreenDirectFastPlayDictionary.ContainsKey( e.Code ) )
                            {
                                Console.WriteLine( "Forward1" );
                                FullScreenDirectFastPlayExecution( e );
                            }
                            if( Cu950Function.FastWindBackStep01 == e.Code && _fullScreenDirectBackFastPlayDictionary.ContainsKey( e.Code ) )
                            {
                                Console.WriteLine( "Rewind1" );
                                FullScreenDirectBackFastPlayExecution( e );
                            }
                        }
                    }
                }
                // Returning here means that, while JudgmentFlag is false, alarm keys, key-press
                // table entries and the jog remapping are all skipped.
                Console.WriteLine( "return" );
                return;
            }

            //検索画面表示中以外は以下の操作を行う
            if( MainForm_4K.SearchFormCheck() == false )
            {
                // Nothing inside this block runs while a sequence form is open. The alarm keys
                // further down sit outside it, so they still work in that case as long as the
                // search screen is closed.
                if( _sequenceForm == null )
                {
                    //フルスクリーンフォームではない場合
                    if( _fullScreenForm == null )
                    {
                        //ライブ時、もしくはポーズ時の場合
                        if( _mainForm.GetPlayStateTypeObject == ImageAreaUC.PlayStateType.Live && _mainForm.IsPosSearchMonitorDisplay == false )
                        {
                            //ライブ
                            if( e.Code == Cu950Function.PlayAmount01 )
                            {
                                // The code stored on e is rewritten in place. Every later lookup
                                // in this method, and the handler that finally receives e, sees
                                // CameraUp instead of the jog code. Trace: in live view
                                // PlayAmount01 becomes CameraUp, misses both direct-step tables,
                                // and reaches CuController_CameraSwitching through
                                // OrgEventExecution.
                                e.Code = Cu950Function.CameraUp;
                            }
                            //ポーズ
                            if( e.Code == Cu950Function.RewindPlayAmount01 )
                            {
                                // RewindPlayAmount01 follows the same path as CameraDown. That
                                // code shares the CameraSwitching handler with CameraUp, and the
                                // handler receives the rewritten code in e.
                                e.Code = Cu950Function.CameraDown;
                            }

                            //コマ送りを行うボタンの場合は処理しない
                            if( _directFastPlayDictionary.ContainsKey( e.Code ) || _directBackFastPlayDictionary.ContainsKey( e.Code ) )
                            {
                                // This return leaves the whole handler. In live view, direct-step
                                // keys therefore reach neither the key-press table nor the
                                // direct-step execution below, and the alarm checks are skipped
                                // for them.
                                return;
                            }

                            //ジョグシャトルで行うボタンの場合
                            if( _orgEventSetEventDictionary.ContainsKey( e.Code ) )
                            {
                                // In live view every code in the org table is accepted, including
                                // CameraUp, CameraDown and the aux, wiper, night-mode and
                                // auto-tracking entries that the playback branch filters out.
                                OrgEventExecution( sender, e );

                            }
                        }
                        else
                        {
                            //ライブ
                            if( e.Code == Cu950Function.PlayAmount01 )
                            {
                                // In playback the same jog codes become PlayJump and
                                // PlayReverseJump. These are not org codes, but they are key-press
                                // entries when the play category is granted. Trace: PlayAmount01
                                // becomes PlayJump, fails the org lookup, then matches the
                                // key-press table and runs picJump_MouseClick through
                                // JudgmentThread.
                                e.Code = Cu950Function.PlayJump;
                            }
                            //ポーズ
                            if( e.Code == Cu950Function.RewindPlayAmount01 )
                            {
                                e.Code = Cu950Function.PlayReverseJump;
                            }

                            //上記以外操作の他、ポーズ時に行う操作
                            if( _orgEventSetEventDictionary.ContainsKey( e.Code ) )
                            {
                                // During playback only screen-division changes, camera, group and
                                // sequence number selection, and preset set and call are
                                // forwarded. A code such as PresetAux1On is present in the table
                                // but is ignored here.
                                if( Cu950Function.DisplayScreenChange1 == e.Code
                                    || Cu950Function.DisplayScreenChange2 == e.Code
                                    || Cu950Function.DisplayScreenChange4 == e.Code
                                    || Cu950Function.DisplayScreenChange8 == e.Code
                                    || Cu950Function.DisplayScreenChange9 == e.Code
                                    || Cu950Function.CameraNumberSelect == e.Code
                                    || Cu950Function.GroupNumberSelect == e.Code
                                    || Cu950Function.SeqNumberSelect == e.Code
                                    || Cu950Function.PresetSet1 == e.Code
                                    || Cu950Function.PresetCall1 == e.Code
                                )
                                {
                                    OrgEventExecution( sender, e );
                                }

                            }
                        }

                        //早送りを行うボタンかの判定
                        if( _keyPressSetEventDictionary.ContainsKey( e.Code ) )
                        {
                            // The key-press lookup runs after the org dispatch in both live view
                            // and playback. The builders in this class register no code in both
                            // tables, so one event reaches at most one of the two paths.
                            Cu950ControllerEventHandler keyPressEvent = _keyPressSetEventDictionary[e.Code];

                            // JudgmentThread passes null as the MouseEventArgs, so the click
                            // handlers registered in this table receive a null e.
                            JudgmentThread( sender, e.Thread, keyPressEvent );
                        }

                        //コマ送りするかの判定
                        if( _directFastPlayDictionary.ContainsKey( e.Code ) )
                        {
                            // Direct-step execution is reached only in playback, because the live
                            // branch has already returned for these codes. Trace: FastPlayStep04
                            // looks up 4 and posts picDirectFastPlayForController(4) to the main
                            // form.
                            DirectFastPlayExecution( e );
                        }

                        if( _directBackFastPlayDictionary.ContainsKey( e.Code ) )
                        {
                            // Rewind steps follow the same rule. For example, FastWindBackStep02
                            // posts picDirectBackFastPlayForController(2).
                            DirectBackFastPlayExecution( e );
                        }
                    }
                    else
                    {
                        //ライブ時、もしくはポーズ時の場合
                        if( _fullScreenForm.GetPlayStateTypeObject == ImageAreaUC.PlayStateType.Live )
                        {
                            //ライブ
                            if( e.Code == Cu950Function.PlayAmount01 )
                            {
                                // The full-screen branch mirrors the main-form one using the
                                // full-screen tables. Its live test reads only the full-screen
                                // form's play state and does not check a POS search monitor.
                                e.Code = Cu950Function.CameraUp;
                            }
                            //ポーズ
                            if( e.Code == Cu950Function.RewindPlayAmount01 )
                            {
                                e.Code = Cu950Function.CameraDown;
                            }

                            //コマ送りを行うボタンの場合は処理しない
                            if( _fullScreenDirectFastPlayDictionary.ContainsKey( e.Code ) || _fullScreenDirectBackFastPlayDictionary.ContainsKey( e.Code ) )
                            {
                                // As in the main-form branch, this return ends the whole handler
                                // for direct-step codes in live view.
                                return;
                            }

                            //ジョグシャトルで行うボタンの場合
                            if( _fullScreenOrgDictionary.ContainsKey( e.Code ) )
                            {
                                // OrgEventExecution picks its table from _fullScreenForm again, so
                                // this call uses the full-screen org table as long as the field is
                                // still set.
                                OrgEventExecution( sender, e );

                            }
                        }
                        else
                        {
                            //ライブ
                            if( e.Code == Cu950Function.PlayAmount01 )
                            {
                                // The full-screen form's playback mapping matches the main form's:
                                // PlayJump and PlayReverseJump, which reach the full-screen
                                // key-press table if the play category was granted at the last
                                // rebuild.
                                e.Code = Cu950Function.PlayJump;
                            }
                            //ポーズ
                            if( e.Code == Cu950Function.RewindPlayAmount01 )
                            {
                                e.Code = Cu950Function.PlayReverseJump;
                            }

                            //上記以外操作の他、ポーズ時に行う操作
                            if( _fullScreenOrgDictionary.ContainsKey( e.Code ) )
                            {
                                // This is the same filter as the main-form playback branch,
                                // applied to the full-screen org table.
                                if( Cu950Function.DisplayScreenChange1 == e.Code
                                    || Cu950Function.DisplayScreenChange2 == e.Code
                                    || Cu950Function.DisplayScreenChange4 == e.Code
                                    || Cu950Function.DisplayScreenChange8 == e.Code
                                    || Cu950Function.DisplayScreenChange9 == e.Code
                                    || Cu950Function.CameraNumberSelect == e.Code
                                    || Cu950Function.GroupNumberSelect == e.Code
                                    || Cu950Function.SeqNumberSelect == e.Code
                                    || Cu950Function.PresetSet1 == e.Code
                                    || Cu950Function.PresetCall1 == e.Code
                                )
                                {
                                    OrgEventExecution( sender, e );
                                }

                            }
                        }

                        //早送りを行うボタンかの判定
                        if( _fullScreenKeyPressDictionary.ContainsKey( e.Code ) )
                        {
                            Cu950ControllerEventHandler fullScreenKeyPress = _fullScreenKeyPressDictionary[e.Code];

                            // Full-screen key-press handlers go through FullScreenJudgmentThread,
                            // which queues on _fullScreenForm rather than on the main form.
                            FullScreenJudgmentThread( sender, e.Thread, fullScreenKeyPress );
                        }

                        //コマ送りするかの判定
                        if( _fullScreenDirectFastPlayDictionary.ContainsKey( e.Code ) )
                        {
                            // The full-screen direct-step tables are separate instances from the
                            // main-form ones but hold the same code-to-step pairs.
                            FullScreenDirectFastPlayExecution( e );
                        }

                        if( _fullScreenDirectBackFastPlayDictionary.ContainsKey( e.Code ) )
                        {
                            FullScreenDirectBackFastPlayExecution( e );
                        }
                    }
                }

                //アラーム解除
                if( e.Code == Cu950Function.AlarmLive )
                {
                    // The alarm keys act only when an alarm form is registered and the matching
                    // picture on it is visible. The lock keeps DeleteAlarmMessageForm from
                    // disposing the form between these checks and the post.
                    lock( _alarmMessageFormLock )
                    {
                        if( _alarmMessageForm != null )
                        {
                            if( _alarmMessageForm.PicAlarmLiveVisible == true )
                            {
                                Cu950ControllerEventHandler alarmLiveEvent = new Cu950ControllerEventHandler( _alarmMessageForm.picAlarmLive_MouseClick );

                                // The alarm form's click handler is queued on that form with null
                                // event args, and this handler does not wait for it.
                                _alarmMessageForm.BeginInvoke( alarmLiveEvent, new object[] { sender, null } );
                            }
                        }
                    }
                }

                //アラーム表示
                if( e.Code == Cu950Function.AlarmDisplay )
                {
                    lock( _alarmMessageFormLock )
                    {
                        if( _alarmMessageForm != null )
                        {
                            if( _alarmMessageForm.PicAlarmPlayVisible == true )
                            {
                                Cu950ControllerEventHandler alarmPlayEvent = new Cu950ControllerEventHandler( _alarmMessageForm.picAlarmPlay_MouseClick );

                                // The display key uses the play picture's visibility and click
                                // handler instead of the live one, under the same lock.
                                _alarmMessageForm.BeginInvoke( alarmPlayEvent, new object[] { sender, null } );

                            }
                        }
                    }
                }
            }
        }

        /// @brief  ダウンキー
        /// <summary>
        /// ダウンキー
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボード情報イベント引数</param>
        private void Cu950Controller_KeyDownEx( object sender, Cu950KeyEventArgs e )
        {
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.Cu950Controller_KeyDownEx()" );

            //CU950ボタン設定ウィンドウ表示中はメイン画面の操作を実行しない
            if( _isMainEnable == false )
            {
                APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.Cu950Controller_KeyDownEx() MainForm Enable False" );
                // KeyDown and KeyUp share the same gating: a disabled main screen, an open search
                // screen or an open sequence form drops the event.
                return;
            }

            //検索画面表示中とシーケンスモード実行時は以下の操作は無効
            if( MainForm_4K.SearchFormCheck() == false && _sequenceForm == null )
            {
                //フルスクリーンフォームではない場合
                if( _fullScreenForm == null )
                {
                    //明るさ、フォーカスのキー設定要求がされているかの確認
                    if( _keyDownSetEventDictionary.ContainsKey( e.Code ) )
                    {
                        Cu950ControllerEventHandler keyDownEvent = _keyDownSetEventDictionary[e.Code];

                        // The main-form KeyDown table is populated only with control permission.
                        // Without it, brightness and focus presses do nothing here, while the
                        // matching KeyUp entries still exist.
                        JudgmentThread( sender, e.Thread, keyDownEvent );

                    }
                }
                else
                {
                    if( _fullScreenKeyDownDictionary.ContainsKey( e.Code ) )
                    {
                        Cu950ControllerEventHandler fullScreenKeyDown = _fullScreenKeyDownDictionary[e.Code];

                        // The full-screen KeyDown table is rebuilt for each full-screen form, so
                        // these handlers belong to the form most recently passed to
                        // FullScreenFormObjectSetting.
                        FullScreenJudgmentThread( sender,e.Thread, fullScreenKeyDown);
                    }
                }
            }
        }

        /// @brief  アップキー
        /// <summary>
        /// アップキー
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボード情報イベント引数</param>
        private void Cu950Controller_KeyUpEx( object sender, Cu950KeyEventArgs e )
        {
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.Cu950Controller_KeyUpEx()" );

            //CU950ボタン設定ウィンドウ表示中はメイン画面の操作を実行しない
            if( _isMainEnable == false )
            {
                APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.Cu950Controller_KeyUpEx() MainForm Enable False" );
                return;
            }

            //検索画面表示中とシーケンスモード実行時は以下の操作は無効
            if( MainForm_4K.SearchFormCheck() == false && _sequenceForm == null )
            {
                //フルスクリーンフォームではない場合
                if( _fullScreenForm == null )
                {
                    //明るさ、フォーカスのキー設定要求がされているかの確認
                    if( _keyUpSetEventDictionary.ContainsKey( e.Code ) )
                    {
                        // Both brightness codes share one MouseUp handler and both focus codes
                        // share another, so releasing either key of a pair calls the same method.
                        Cu950ControllerEventHandler keyUpEvent = _keyUpSetEventDictionary[e.Code];

                        JudgmentThread( sender, e.Thread, keyUpEvent );
                    }
                }
                else
                {
                    if( _fullScreenKeyUpDictionary.ContainsKey( e.Code ) )
                    {
                        Cu950ControllerEventHandler fullScreenKeyUp = _fullScreenKeyUpDictionary[e.Code];

                        // The release is dispatched to the full-screen form's handlers only while
                        // _fullScreenForm is set when the event arrives.
                        FullScreenJudgmentThread( sender,e.Thread, fullScreenKeyUp);
                    }
                }
            }
        }

        /// @brief 早送りを即実行する
        /// <summary>
        /// 早送りを即実行する
        /// </summary>
        /// <param name="e">キーボード情報イベント引数</param>
        private void DirectFastPlayExecution( Cu950KeyEventArgs e )
        {
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.DirectFastPlayExecution()" );
            //早送りのNoを取得する

            Cu950ControllerDirectPlayEventHandler directNo = new Cu950ControllerDirectPlayEventHandler( _mainForm.picDirectFastPlayForController );
            // This call always uses BeginInvoke, regardless of e.Thread, unlike JudgmentThread.
            // The indexer throws KeyNotFoundException for a code missing from the table, so each
            // caller checks ContainsKey first. The table is empty unless the play category was
            // granted at construction.
            _mainForm.BeginInvoke( directNo, new object[] { _directFastPlayDictionary[e.Code] } );
        }

        /// @brief 早戻しを即実行する
        /// <summary>
        /// 早戻しを即実行する
        /// </summary>
        /// <param name="e">キーボード情報イベント引数</param>
        private void DirectBackFastPlayExecution( Cu950KeyEventArgs e )
        {
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.DirectBackFastPlayExecution()" );
            //早戻しのNoを取得する

            Cu950ControllerDirectPlayEventHandler directNo = new Cu950ControllerDirectPlayEventHandler( _mainForm.picDirectBackFastPlayForController );
            // Rewind codes FastWindBackStep01 to 07 map to 1 to 7 here as well. For example,
            // FastWindBackStep06 posts picDirectBackFastPlayForController(6).
            _mainForm.BeginInvoke( directNo, new object[] { _directBackFastPlayDictionary[e.Code] } );
        }

        /// @brief メインフォームでの実行の判定
        /// <summary>
        /// メインフォームでの実行の判定
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="getEvent">マウスイベントデリゲート</param>
        private void JudgmentThread( object sender, ThreadStatus thread, Cu950ControllerEventHandler getEvent )
        {
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.JudgmentThread()" );

            //UIスレッドでの実行の場合
            if( thread == ThreadStatus.UiThread )
            {
                // For a UiThread event the handler is queued on the main form's message loop and
                // this method returns at once.
                _mainForm.BeginInvoke( getEvent, new object[] { sender, null } );
            }
            else
            {
                // Any other thread status runs the handler synchronously on the current thread.
                // The MouseEventArgs slot is null in both paths.
                getEvent.Invoke( sender, null );
            }
        }

        /// @brief フルスクリーンフォームでの操作の判定
        /// <summary>
        /// フルスクリーンフォームでの操作の判定
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="getEvent">マウスイベントデリゲート</param>
        private void FullScreenJudgmentThread( object sender, ThreadStatus thread, Cu950ControllerEventHandler getEvent )
        {
            // This mirrors JudgmentThread but queues on _fullScreenForm. It dereferences that
            // field, so callers invoke it only after seeing a non-null full-screen form.
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.FullScreenJudgmentThread()" );

            //UIスレッドでの実行の場合
            if( thread == ThreadStatus.UiThread )
            {
                //フルスクリーンスレッドで実行する
                _fullScreenForm.BeginInvoke( getEvent, new object[] { sender, null } );
            }
            else
            {
                getEvent.Invoke( sender, null );
            }
        }

        /// @brief メインフォームでの実行の判定
        /// <summary>
        /// メインフォームでの実行の判定
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">ジョイスティック情報イベント引数</param>
        private void JudgmentThread( object sender, ThreadStatus thread, Cu950ControllerJoystickEventHandler getEvent, Cu950JoystickEventArgs e )
        {
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.JudgmentThread()" );

            //UIスレッドでの実行の場合
            if( thread == ThreadStatus.UiThread )
            {
                // The joystick args are passed through unchanged. When queued, the target runs
                // later on the main form's thread and receives the same Cu950JoystickEventArgs
                // object.
                _mainForm.BeginInvoke( getEvent, new object[] { sender, e } );
            }
            else
            {
                getEvent.Invoke( sender, e );
            }
        }
        #endregion

        #region メソッド

        /// @brief キー設定DictionaryにKeyUpデータを追加する
        /// <summary>
        ///	キー設定DictionaryにKeyUpデータを追加する。
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        private void KeyUpDictionaryDataSet( MainForm_4K mainForm )
        {
            // There is no permission check here: the four release entries are registered for every
            // user.
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.KeyUpDictionaryDataSet()" );

            //輝度↑とダウンの登録
            Cu950ControllerEventHandler luminosity = new Cu950ControllerEventHandler( mainForm.picLuminosity_MouseUp );

            // One delegate instance serves both brightness codes, and a second serves both focus
            // codes below.
            _keyUpSetEventDictionary.Add( Cu950Function.BrightnessUp, luminosity );
            _keyUpSetEventDictionary.Add( Cu950Function.BrightnessDown, luminosity );

            //近景と遠景の登録
            Cu950ControllerEventHandler focus = new Cu950ControllerEventHandler( mainForm.picFocus_MouseUp );

            _keyUpSetEventDictionary.Add( Cu950Function.FocusNear, focus );
            _keyUpSetEventDictionary.Add( Cu950Function.FocusFar, focus );
        }

        /// @brief キー設定DictionaryにKeyDownデータを追加する
        /// <summary>
        ///	キー設定DictionaryにKeyDownデータを追加する。
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        private void KeyDownDictionaryDataSet( MainForm_4K mainForm )
        {
            // These entries are registered only with control permission. Each of the four codes
            // gets its own MouseDown handler, unlike the shared release handlers.
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.KeyDownDictionaryDataSet()" );

            //カテゴリがコントロールの場合に設定を行う
            if( PermissionController.Instance.QueryCommandCategory( CATEGORY_TYPE_CONTROL ) == true )
            {
                //輝度↑の登録
                Cu950ControllerEventHandler luminosityUp = new Cu950ControllerEventHandler( mainForm.picUpLuminosity_MouseDown );
                _keyDownSetEventDictionary.Add( Cu950Function.BrightnessUp, luminosityUp );

                //輝度↓の登録
                Cu950ControllerEventHandler luminosityDown = new Cu950ControllerEventHandler( mainForm.picDownLuminosity_MouseDown );
                _keyDownSetEventDictionary.Add( Cu950Function.BrightnessDown, luminosityDown );

                //焦点↑の登録
                Cu950ControllerEventHandler focusNear = new Cu950ControllerEventHandler( mainForm.picNearFocus_MouseDown );
                _keyDownSetEventDictionary.Add( Cu950Function.FocusNear, focusNear );

                //焦点↓の登録
                Cu950ControllerEventHandler focusFar = new Cu950ControllerEventHandler( mainForm.picFarFocus_MouseDown );
                _keyDownSetEventDictionary.Add( Cu950Function.FocusFar, focusFar );
            }
        }

        /// @brief キー設定DictionaryにKeyPressデータを追加する
        /// <summary>
        ///	キー設定DictionaryにKeyPressデータを追加する。
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        private void KeyPressDictionaryDataSet( MainForm_4K mainForm )
        {
            // Each permission category adds its own separate block of codes. A user with none of
            // these categories gets an empty key-press table and empty direct-step tables.
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.KeyPressDictionaryDataSet()" );

            if( PermissionController.Instance.QueryCommandCategory( CATEGORY_TYPE_CONTROL ) == true )
            {

                //全権調光開始の登録
                Cu950ControllerEventHandler startautoExposure = new Cu950ControllerEventHandler( mainForm.picStartAuto_MouseClick );
                _keyPressSetEventDictionary.Add( Cu950Function.FullAdjustmentPlay, startautoExposure );

                //全権調光終了の登録
                Cu950ControllerEventHandler endautoExposure = new Cu950ControllerEventHandler( mainForm.picEndAuto_MouseClick );
                _keyPressSetEventDictionary.Add( Cu950Function.FullAdjustmentStop, endautoExposure );

            }

            //カテゴリがプレイの場合に設定を行う
            if( PermissionController.Instance.QueryCommandCategory( CATEGORY_TYPE_PLAY ) == true )
            {

                //再生の登録
                Cu950ControllerEventHandler play = new Cu950ControllerEventHandler( mainForm.picPlay_MouseClick );
                // The play category adds ten playback codes. Two of them, PlayJump and
                // PlayReverseJump, are also the targets of the jog remapping in KeyPressEx during
                // playback.
                _keyPressSetEventDictionary.Add( Cu950Function.PlayNormal, play );

                //停止の登録
                Cu950ControllerEventHandler stop = new Cu950ControllerEventHandler( mainForm.picStop_MouseClick );
                _keyPressSetEventDictionary.Add( Cu950Function.PlayStop, stop );

                //一時停止の登録
                Cu950ControllerEventHandler temporaryStop = new Cu950ControllerEventHandler( mainForm.picTemporaryStop_MouseClick );
                _keyPressSetEventDictionary.Add( Cu950Function.PlayPause, temporaryStop );

                //最新へ移動の登録
                Cu950ControllerEventHandler mostRecently = new Cu950ControllerEventHandler( mainForm.picGoToLast_MouseClick );
                _keyPressSetEventDictionary.Add( Cu950Function.PlayLast, mostRecently );

                //順ジャンプの登録
                Cu950ControllerEventHandler jump = new Cu950ControllerEventHandler( mainForm.picJump_MouseClick );
                _keyPressSetEventDictionary.Add( Cu950Function.PlayJump, jump );

                //逆ジャンプの登録
                Cu950ControllerEventHandler reverseJump = new Cu950ControllerEventHandler( mainForm.picReverseJump_MouseClick );
                _keyPressSetEventDictionary.Add( Cu950Function.PlayReverseJump, reverseJump );

                //順スキップの登録
                Cu950ControllerEventHandler skip = new Cu950ControllerEventHandler( mainForm.picSkip_MouseClick );
                _keyPressSetEventDictionary.Add( Cu950Function.PlaySkipPlay, skip );

                //逆スキップの登録
                Cu950ControllerEventHandler reverseSkip = new Cu950ControllerEventHandler( mainForm.picReverseSkip_MouseClick );
                _keyPressSetEventDictionary.Add( Cu950Function.PlayReverseSkipPlay, reverseSkip );

                //順送りの登録
                Cu950ControllerEventHandler sceneSending = new Cu950ControllerEventHandler( mainForm.picSceneSending_MouseClick );
                _keyPressSetEventDictionary.Add( Cu950Function.PlaySceneSendingPlay, sceneSending );

                //逆送りの登録
                Cu950ControllerEventHandler reverseSceneSending = new Cu950ControllerEventHandler( mainForm.picReverseSceneSending_MouseClick );
                _keyPressSetEventDictionary.Add( Cu950Function.PlayReverseSceneSendingPlay, reverseSceneSending );


                //各早送り・戻しの登録
                DirectFastPlayDictionaryDataSet();
                // The direct-step tables are filled only here, inside the play-category block.
                // This is why the direct-step checks in KeyPressEx find nothing for users without
                // that category.
                DirectBackFastPlayDictionaryDataSet();
            }

            //カテゴリが手動録画の場合に設定を行う
            if( PermissionController.Instance.QueryCommandCategory( CATEGORY_TYPE_MANUALRECORDING ) == true )
            {
                //画面の手動録画開始の登録
                Cu950ControllerEventHandler recStart = new Cu950ControllerEventHandler( mainForm.picRecordingStart_MouseClick );
                // The manual-recording category adds only the start and stop codes.
                _keyPressSetEventDictionary.Add( Cu950Function.RecordingStart, recStart );

                //画面の手動録画停止の登録
                Cu950ControllerEventHandler recStop = new Cu950ControllerEventHandler( mainForm.picRecordingStop_MouseClick );
                _keyPressSetEventDictionary.Add( Cu950Function.RecordingStop, recStop );
            }

            //アラーム解除
            if( PermissionController.Instance.QueryCommandCategory( CATEGORY_TYPE_ALARMRESET ) == true )
            {
                // This entry binds _mainForm rather than the mainForm parameter. The constructor
                // assigns _mainForm first, so both refer to the same form when called from there.
                Cu950ControllerEventHandler alarmReset = new Cu950ControllerEventHandler( _mainForm.picAlarm_MouseClick );
                _keyPressSetEventDictionary.Add( Cu950Function.AlarmReset, alarmReset );
            }
        }

        /// @brief CUのイベント設定DictionaryにCu950データを追加する
        /// <summary>
        /// CUのイベント設定DictionaryにCU950データを追加する
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        private void orgEventDictionaryDataSet( MainForm_4K mainForm )
        {
            // Camera, group, sequence and screen-division entries are registered for every user;
            // the rest depends on the control and preset categories. Like the other builders, this
            // one uses Add and is meant to run once.
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.orgEventDictionaryDataSet()" );

            //カメラの選択
            Cu950ControllerOrgEventHandler cameraSelect = new Cu950ControllerOrgEventHandler( mainForm.CuController_CameraSelect );
            _orgEventSetEventDictionary.Add( Cu950Function.CameraNumberSelect, cameraSelect );

            //カメラの選択と切替
            Cu950ControllerOrgEventHandler upCameraSelect = new Cu950ControllerOrgEventHandler( mainForm.CuController_CameraSwitching );
            // CameraUp and CameraDown are the codes that the live-view jog remapping in KeyPressEx
            // produces, and both resolve to the same switching handler.
            _orgEventSetEventDictionary.Add( Cu950Function.CameraUp, upCameraSelect );
            _orgEventSetEventDictionary.Add( Cu950Function.CameraDown, upCameraSelect );

            //グループの選択
            Cu950ControllerOrgEventHandler groupNoSelect = new Cu950ControllerOrgEventHandler( mainForm.CuController_GroupSelect );
            _orgEventSetEventDictionary.Add( Cu950Function.GroupNumberSelect, groupNoSelect );

            //シーケンスの選択
            Cu950ControllerOrgEventHandler sequenceNoSelect = new Cu950ControllerOrgEventHandler( mainForm.CuController_SequenceSelect );
            _orgEventSetEventDictionary.Add( Cu950Function.SeqNumberSelect, sequenceNoSelect );

            //画面分割切替の登録
            Cu950ControllerOrgEventHandler divisionSwitching = new Cu950ControllerOrgEventHandler( mainForm.CuController_DisplayScreenChange );

            // All five division codes share one handler. The handler receives the specific code
            // through e.
            _orgEventSetEventDictionary.Add( Cu950Function.DisplayScreenChange1, divisionSwitching );
            _orgEventSetEventDictionary.Add( Cu950Function.DisplayScreenChange2, divisionSwitching );
            _orgEventSetEventDictionary.Add( Cu950Function.DisplayScreenChange4, divisionSwitching );
            _orgEventSetEventDictionary.Add( Cu950Function.DisplayScreenChange8, divisionSwitching );
            _orgEventSetEventDictionary.Add( Cu950Function.DisplayScreenChange9, divisionSwitching );

            //カテゴリがコントロールの場合に設定を行う
            if( PermissionController.Instance.QueryCommandCategory( CATEGORY_TYPE_CONTROL ) == true )
            {
                Cu950ControllerOrgEventHandler aux1off;
                Cu950ControllerOrgEventHandler aux1on;
                Cu950ControllerOrgEventHandler aux2off;
                Cu950ControllerOrgEventHandler aux2on;

                // VIDEO-Tec対応モードなら転送された正しい状態を受け入れる
                if( ConstantManager.Instance.GetAsInt( "VideoTecMode" ) == 1 )
                {
                    aux1off = new Cu950ControllerOrgEventHandler( mainForm.picCloseAux1OffForController );
                    aux1on = new Cu950ControllerOrgEventHandler( mainForm.picOpenAux1OnForController );
                    aux2off = new Cu950ControllerOrgEventHandler( mainForm.picCloseAux2OffForController );
                    aux2on = new Cu950ControllerOrgEventHandler( mainForm.picOpenAux2OnForController );
                }
                else
                {
                    // CU950ボタンでの押下による疑似外部出力ONの時は、逆に疑似外部出力OFFの外部出力(状態表示OFF、実行はON)を実行
                    if( ConstantManager.Instance.GetAsInt( "Cu950AuxOnOffMode" ) == 0 )
                    {
                        // ON/OFFを反転して割り当てる
                        aux1off = new Cu950ControllerOrgEventHandler( mainForm.picOpenAux1OnForController );
                        aux1on = new Cu950ControllerOrgEventHandler( mainForm.picCloseAux1OffForController );
                        aux2off = new Cu950ControllerOrgEventHandler( mainForm.picOpenAux2OnForController );
                        aux2on = new Cu950ControllerOrgEventHandler( mainForm.picCloseAux2OffForController );
                    }
                    else
                    {
                        // ON/OFFをそのまま割り当てる
                        aux1off = new Cu950ControllerOrgEventHandler( mainForm.picCloseAux1OffForController );
                        aux1on = new Cu950ControllerOrgEventHandler( mainForm.picOpenAux1OnForController );
                        aux2off = new Cu950ControllerOrgEventHandler( mainForm.picCloseAux2OffForController );
                        aux2on = new Cu950ControllerOrgEventHandler( mainForm.picOpenAux2OnForController );
                    }
                }

                //外部出力状態のON/OFF切替の登録

                Cu950ControllerOrgEventHandler nightModeOn = new Cu950ControllerOrgEventHandler( mainForm.picNightModeOnForController );

                Cu950ControllerOrgEventHandler nightModeOff = new Cu950ControllerOrgEventHandler( mainForm.picNightModeOffForController );

                Cu950ControllerOrgEventHandler wiperOn = new Cu950ControllerOrgEventHandler( mainForm.picWiperOnForController );

                Cu950ControllerOrgEventHandler wiperOff = new Cu950ControllerOrgEventHandler( mainForm.picWiperOffForController );

                // These eight entries, together with preset set and auto-tracking, exist only with
                // control permission. Without it, KeyPressEx does not find these codes and they
                // have no effect.
                _orgEventSetEventDictionary.Add( Cu950Function.PresetAux1Off, aux1off );

                _orgEventSetEventDictionary.Add( Cu950Function.PresetAux1On, aux1on );

                _orgEventSetEventDictionary.Add( Cu950Function.PresetAux2Off, aux2off );

                _orgEventSetEventDictionary.Add( Cu950Function.PresetAux2On, aux2on );

                _orgEventSetEventDictionary.Add( Cu950Function.PresetWiperOn, wiperOn );

                _orgEventSetEventDictionary.Add( Cu950Function.PresetWiperOff, wiperOff );

                _orgEventSetEventDictionary.Add( Cu950Function.PresetNightMode, nightModeOn );

                _orgEventSetEventDictionary.Add( Cu950Function.PresetNightModeOff, nightModeOff );

                //プリセット番号の設定の登録
                Cu950ControllerOrgEventHandler presetSet = new Cu950ControllerOrgEventHandler( mainForm.picSetPresetForController );
                // Preset set is range-checked in OrgEventExecution before its handler runs.
                _orgEventSetEventDictionary.Add( Cu950Function.PresetSet1, presetSet );

                // 自動追尾
                Cu950ControllerOrgEventHandler trackSet = new Cu950ControllerOrgEventHandler( mainForm.CuController_AutoFocusOrAutoTrack );
                // Auto-tracking is accepted in live view only. The playback filter in KeyPressEx
                // does not list it.
                _orgEventSetEventDictionary.Add( Cu950Function.AutoTracking, trackSet );
            }

            //カテゴリがプリセットの場合に設定を行う
            if( PermissionController.Instance.QueryCommandCategory( CATEGORY_TYPE_PRESET ) == true )
            {
                //プリセットの登録
                Cu950ControllerOrgEventHandler preset = new Cu950ControllerOrgEventHandler( mainForm.picRegistrationPresetForController );
                // Preset call needs the preset category, while preset set above needs the control
                // category. Both are range-checked in OrgEventExecution.
                _orgEventSetEventDictionary.Add( Cu950Function.PresetCall1, preset );
            }
        }

        /// @brief 早送りのキー設定 Dictionaryにデータを追加する
        /// <summary>
        ///	早送りのキー設定Dictionaryにデータを追加する。
        /// </summary>
        private void DirectFastPlayDictionaryDataSet()
        {
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.DirectFastPlayDictionaryDataSet()" );

            // Step constants 1 to 7 pair each FastPlayStep code with its position. That integer is
            // what picDirectFastPlayForController receives.
            _directFastPlayDictionary.Add( Cu950Function.FastPlayStep01, FAST_PLAY_FORWARD1 );
            _directFastPlayDictionary.Add( Cu950Function.FastPlayStep02, FAST_PLAY_FORWARD2 );
            _directFastPlayDictionary.Add( Cu950Function.FastPlayStep03, FAST_PLAY_FORWARD3 );
            _directFastPlayDictionary.Add( Cu950Function.FastPlayStep04, FAST_PLAY_FORWARD4 );
            _directFastPlayDictionary.Add( Cu950Function.FastPlayStep05, FAST_PLAY_FORWARD5 );
            _directFastPlayDictionary.Add( Cu950Function.FastPlayStep06, FAST_PLAY_FORWARD6 );
            _directFastPlayDictionary.Add( Cu950Function.FastPlayStep07, FAST_PLAY_FORWARD7 );
        }

        /// @brief 早戻しのキー設定 Dictionaryにデータを追加する
        /// <summary>
        ///	早戻しのキー設定Dictionaryにデータを追加する。
        /// </summary>
        private void DirectBackFastPlayDictionaryDataSet()
        {
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.DirectBackFastPlayDictionaryDataSet()" );

            // This table uses Add and is never cleared, so it is filled exactly once, from the
            // constructor path through KeyPressDictionaryDataSet.
            _directBackFastPlayDictionary.Add( Cu950Function.FastWindBackStep01, BACKFAST_PLAY_REWIND1 );
            _directBackFastPlayDictionary.Add( Cu950Function.FastWindBackStep02, BACKFAST_PLAY_REWIND2 );
            _directBackFastPlayDictionary.Add( Cu950Function.FastWindBackStep03, BACKFAST_PLAY_REWIND3 );
            _directBackFastPlayDictionary.Add( Cu950Function.FastWindBackStep04, BACKFAST_PLAY_REWIND4 );
            _directBackFastPlayDictionary.Add( Cu950Function.FastWindBackStep05, BACKFAST_PLAY_REWIND5 );
            _directBackFastPlayDictionary.Add( Cu950Function.FastWindBackStep06, BACKFAST_PLAY_REWIND6 );
            _directBackFastPlayDictionary.Add( Cu950Function.FastWindBackStep07, BACKFAST_PLAY_REWIND7 );
        }

        /// @brief  Orgイベントの実行
        /// @param sender[in] 送信元オブジェクト
        /// @param e[in] 受信データ
        private void OrgEventExecution( object sender, Cu950KeyEventArgs e )
        {
            // The preset range 0 to 256 is inclusive. For example, e.Number 256 is forwarded,
            // while 257 or -1 returns silently. Other codes skip this check whatever their number.
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.OrgEventExecution()" );

            //プリセット番号設定、プリセット番号呼び出し時
            if( e.Code == Cu950Function.PresetSet1 || e.Code == Cu950Function.PresetCall1 )
            {
                //プリセット番号が0から256の範囲外の場合
                if( MIN_PRESET_NUMBER > e.Number || e.Number > MAX_PRESET_NUMBER )
                {
                    //何もしない
                    return;
                }
            }

            //メインフォームの場合
            if( _fullScreenForm == null )
            {
                //Orgイベントを追加したかの判定
                if( _orgEventSetEventDictionary.ContainsKey( e.Code ) )
                {
                    // The table is chosen by _fullScreenForm at the moment of the call, not by the
                    // branch of KeyPressEx that called in. The event args, including any rewritten
                    // code, are passed to the handler.
                    Cu950ControllerOrgEventHandler get = _orgEventSetEventDictionary[e.Code];

                    //UIThreadでの実行の場合
                    if( e.Thread == ThreadStatus.UiThread )
                    {
                        // A UiThread event is queued on the main form and this method returns at
                        // once. Other events run synchronously on the raising thread.
                        _mainForm.BeginInvoke( get, new object[] { sender, e } );
                    }
                    else
                    {
                        get.Invoke( sender, e );
                    }

                    return;
                }
            }
            else
            {
                //Orgイベントを追加したかの判定
                if( _fullScreenOrgDictionary.ContainsKey( e.Code ) )
                {
                    // In full-screen mode the same thread rule applies, with _fullScreenForm as
                    // the queueing target.
                    Cu950ControllerOrgEventHandler get = _fullScreenOrgDictionary[e.Code];

                    //UIThreadでの実行の場合
                    if( e.Thread == ThreadStatus.UiThread )
                    {
                        _fullScreenForm.BeginInvoke( get, new object[] { sender, e } );
                    }
                    else
                    {
                        get.Invoke( sender, e );
                    }
                }
            }
        }

        /// @brief フルスクリーンフォームとして扱うか、判定する
        /// <summary>
        /// フルスクリーンフォームとして扱うか、判定する
        /// </summary>
        /// <param name="fullScreenForm">フルスクリーンフォーム</param>
        public void FullScreenFormObjectSetting( FullScreenForm_4K fullScreenForm )
        {
            // Order matters here. _fullScreenForm is assigned before the tables are built because
            // FullScreenKeyPressDictionaryDataSet binds most of its handlers through
            // _fullScreenForm, not its parameter. Passing null only clears the reference and
            // leaves the previous full-screen tables in place.
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.FullScreenFormObjectSetting()" );

            _fullScreenForm = fullScreenForm;

            if( fullScreenForm != null )
            {
                // Each builder starts from a new or cleared table, so calling this again for
                // another form does not hit duplicate keys with Add. Handlers bound to the
                // previous form are dropped.
                FullScreenKeyPressDictionaryDataSet( fullScreenForm );
                FullScreenkeyDownDictionaryDataSet( fullScreenForm );
                FullScreenOrgDictionaryDataSet( fullScreenForm );
                FullScreenKeyUpDictionaryDataSet( fullScreenForm );
            }
        }

        /// @brief フルスクリーンフォームのキー設定DictionaryにデータKeyDownを追加する
        /// <summary>
        ///	フルスクリーンフォームのキー設定DictionaryにKeyDownデータを追加する。
        /// </summary>
        /// <param name="fullScreenForm">フルスクリーンフォーム</param>
        private void FullScreenkeyDownDictionaryDataSet( FullScreenForm_4K fullScreenForm )
        {
            // A new dictionary replaces the old one on each call. Entries bound to a previous
            // full-screen form are discarded before the control-permission entries are added
            // again.
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.FullScreenkeyDownDictionaryDataSet()" );

            //各キー設定要求の初期化を行う
            _fullScreenKeyDownDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();

            //カテゴリがコントロールの場合に設定を行う
            if( PermissionController.Instance.QueryCommandCategory( CATEGORY_TYPE_CONTROL ) == true )
            {
                //輝度↑の登録
                Cu950ControllerEventHandler luminosityUp = new Cu950ControllerEventHandler( fullScreenForm.picUpLuminosity_MouseDown );
                _fullScreenKeyDownDictionary.Add( Cu950Function.BrightnessUp, luminosityUp );

                //輝度↓の登録
                Cu950ControllerEventHandler luminosityDown = new Cu950ControllerEventHandler( fullScreenForm.picDownLuminosity_MouseDown );
                _fullScreenKeyDownDictionary.Add( Cu950Function.BrightnessDown, luminosityDown );

                //焦点↑の登録
                Cu950ControllerEventHandler focusNear = new Cu950ControllerEventHandler( fullScreenForm.picNearFocus_MouseDown );
                _fullScreenKeyDownDictionary.Add( Cu950Function.FocusNear, focusNear );

                //焦点↓の登録
                Cu950ControllerEventHandler focusFar = new Cu950ControllerEventHandler( fullScreenForm.picFarFocus_MouseDown );
                _fullScreenKeyDownDictionary.Add( Cu950Function.FocusFar, focusFar );
            }
        }

        /// @brief フルスクリーンフォームのキー設定DictionaryにKeyUpデータを追加する
        /// <summary>
        ///	フルスクリーンフォームのキー設定DictionaryにKeyUpデータを追加する。
        /// </summary>
        /// <param name="fullScreenForm">フルスクリーンフォーム</param>
        private void FullScreenKeyUpDictionaryDataSet( FullScreenForm_4K fullScreenForm )
        {
            // This table is rebuilt from a fresh dictionary on every call and, like the main-form
            // version, without any permission check.
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.FullScreenKeyUpDictionaryDataSet()" );


            //各キー設定要求の初期化を行う
            _fullScreenKeyUpDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();

            //輝度↑とダウンの登録
            Cu950ControllerEventHandler luminosity = new Cu950ControllerEventHandler( fullScreenForm.picLuminosity_MouseUp );

            _fullScreenKeyUpDictionary.Add( Cu950Function.BrightnessUp, luminosity );
            _fullScreenKeyUpDictionary.Add( Cu950Function.BrightnessDown, luminosity );

            //近景と遠景の登録
            Cu950ControllerEventHandler focus = new Cu950ControllerEventHandler( fullScreenForm.picFocus_MouseUp );

            _fullScreenKeyUpDictionary.Add( Cu950Function.FocusNear, focus );
            _fullScreenKeyUpDictionary.Add( Cu950Function.FocusFar, focus );
        }

        /// @brief CUのフルスクリーン時のイベント設定DictionaryにCU950データを追加する
        /// <summary>
        /// CUのフルスクリーン時のイベント設定DictionaryにCU950データを追加する
        /// </summary>
        /// <param name="fullScreenForm">フルスクリーンフォーム</param>
        private void FullScreenOrgDictionaryDataSet( FullScreenForm_4K fullScreenForm )
        {
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.FullScreenOrgDictionaryDataSet()" );

            // This table is emptied in place rather than replaced. For the lookups in this class
            // the effect is the same: no entry from the previous form survives.
            _fullScreenOrgDictionary.Clear();

            //カメラの選択
            Cu950ControllerOrgEventHandler cameraSelect = new Cu950ControllerOrgEventHandler( fullScreenForm.CuController_CameraSelect );
            _fullScreenOrgDictionary.Add( Cu950Function.CameraNumberSelect, cameraSelect );

            //カメラの選択と切替
            Cu950ControllerOrgEventHandler upCameraSelect = new Cu950ControllerOrgEventHandler( fullScreenForm.CuController_CameraSwitching );

            // As in the main table, CameraUp and CameraDown share one switching handler, which is
            // what live-view jog input on the full-screen form reaches.
            _fullScreenOrgDictionary.Add( Cu950Function.CameraUp, upCameraSelect );
            _fullScreenOrgDictionary.Add( Cu950Function.CameraDown, upCameraSelect );

            //グループの選択
            Cu950ControllerOrgEventHandler groupNoSelect = new Cu950ControllerOrgEventHandler( fullScreenForm.CuController_GroupSelect );
            _fullScreenOrgDictionary.Add( Cu950Function.GroupNumberSelect, groupNoSelect );

            //シーケンスの選択
            Cu950ControllerOrgEventHandler sequenceNoSelect = new Cu950ControllerOrgEventHandler( fullScreenForm.CuController_SequenceSelect );
            _fullScreenOrgDictionary.Add( Cu950Function.SeqNumberSelect, sequenceNoSelect );

            //画面分割切替の登録
            Cu950ControllerOrgEventHandler divisionSwitching = new Cu950ControllerOrgEventHandler( fullScreenForm.CuController_DisplayScreenChange );

            _fullScreenOrgDictionary.Add( Cu950Function.DisplayScreenChange1, divisionSwitching );
            _fullScreenOrgDictionary.Add( Cu950Function.DisplayScreenChange2, divisionSwitching );
            _fullScreenOrgDictionary.Add( Cu950Function.DisplayScreenChange4, divisionSwitching );
            _fullScreenOrgDictionary.Add( Cu950Function.DisplayScreenChange8, divisionSwitching );
            _fullScreenOrgDictionary.Add( Cu950Function.DisplayScreenChange9, divisionSwitching );

            //カテゴリがコントロールの場合に設定を行う
            if( PermissionController.Instance.QueryCommandCategory( CATEGORY_TYPE_CONTROL ) == true )
            {
                Cu950ControllerOrgEventHandler aux1off;
                Cu950ControllerOrgEventHandler aux1on;
                Cu950ControllerOrgEventHandler aux2off;
                Cu950ControllerOrgEventHandler aux2on;

                // VIDEO-Tec対応モードなら転送された正しい状態を受け入れる
                if( ConstantManager.Instance.GetAsInt( "VideoTecMode" ) == 1 )
                {
                    aux1off = new Cu950ControllerOrgEventHandler( fullScreenForm.picCloseAux1OffForController );
                    aux1on = new Cu950ControllerOrgEventHandler( fullScreenForm.picOpenAux1OnForController );
                    aux2off = new Cu950ControllerOrgEventHandler( fullScreenForm.picCloseAux2OffForController );
                    aux2on = new Cu950ControllerOrgEventHandler( fullScreenForm.picOpenAux2OnForController );
                }
                else
                {
                    // CU950ボタンでの押下による疑似外部出力ONの時は、逆に疑似外部出力OFFの外部出力(状態表示OFF、実行はON)を実行
                    if( ConstantManager.Instance.GetAsInt( "Cu950AuxOnOffMode" ) == 0 )
                    {
                        // ON/OFFを反転して割り当てる
                        aux1off = new Cu950ControllerOrgEventHandler( fullScreenForm.picOpenAux1OnForController );
                        aux1on = new Cu950ControllerOrgEventHandler( fullScreenForm.picCloseAux1OffForController );
                        aux2off = new Cu950ControllerOrgEventHandler( fullScreenForm.picOpenAux2OnForController );
                        aux2on = new Cu950ControllerOrgEventHandler( fullScreenForm.picCloseAux2OffForController );
                    }
                    else
                    {
                        // ON/OFFをそのまま割り当てる
                        aux1off = new Cu950ControllerOrgEventHandler( fullScreenForm.picCloseAux1OffForController );
                        aux1on = new Cu950ControllerOrgEventHandler( fullScreenForm.picOpenAux1OnForController );
                        aux2off = new Cu950ControllerOrgEventHandler( fullScreenForm.picCloseAux2OffForController );
                        aux2on = new Cu950ControllerOrgEventHandler( fullScreenForm.picOpenAux2OnForController );
                    }
                }

                //外部出力状態のON/OFF切替の登録
                Cu950ControllerOrgEventHandler nightModeOn = new Cu950ControllerOrgEventHandler( fullScreenForm.picNightModeOnForController );

                Cu950ControllerOrgEventHandler nightModeOff = new Cu950ControllerOrgEventHandler( fullScreenForm.picNightModeOffForController );

                Cu950ControllerOrgEventHandler wiperOn = new Cu950ControllerOrgEventHandler( fullScreenForm.picWiperOnForController );

                Cu950ControllerOrgEventHandler wiperOff = new Cu950ControllerOrgEventHandler( fullScreenForm.picWiperOffForController );

                _fullScreenOrgDictionary.Add( Cu950Function.PresetAux1Off, aux1off );

                _fullScreenOrgDictionary.Add( Cu950Function.PresetAux1On, aux1on );

                _fullScreenOrgDictionary.Add( Cu950Function.PresetAux2Off, aux2off );

                _fullScreenOrgDictionary.Add( Cu950Function.PresetAux2On, aux2on );

                _fullScreenOrgDictionary.Add( Cu950Function.PresetWiperOn, wiperOn );

                _fullScreenOrgDictionary.Add( Cu950Function.PresetWiperOff, wiperOff );

                _fullScreenOrgDictionary.Add( Cu950Function.PresetNightMode, nightModeOn );

                _fullScreenOrgDictionary.Add( Cu950Function.PresetNightModeOff, nightModeOff );

                //プリセット番号の設定の登録
                Cu950ControllerOrgEventHandler presetSet = new Cu950ControllerOrgEventHandler( fullScreenForm.picSetPresetForController );
                // Preset set and auto-tracking require control permission here too, while preset
                // call below depends on the preset category.
                _fullScreenOrgDictionary.Add( Cu950Function.PresetSet1, presetSet );

                // 自動追尾
                Cu950ControllerOrgEventHandler trackSet = new Cu950ControllerOrgEventHandler( fullScreenForm.CuController_AutoFocusOrAutoTrack );
                _fullScreenOrgDictionary.Add( Cu950Function.AutoTracking, trackSet );
            }

            //プリセットカテゴリをもっていたらプリセットを押した時の処理を行う。
            if( PermissionController.Instance.QueryCommandCategory( CATEGORY_TYPE_PRESET ) == true )
            {
                //プリセットの登録
                Cu950ControllerOrgEventHandler preset = new Cu950ControllerOrgEventHandler( fullScreenForm.picRegistrationPresetForController );
                _fullScreenOrgDictionary.Add( Cu950Function.PresetCall1, preset );
            }
        }

        /// @brief フルスクリーンフォームのキー設定DictionaryにKeyPressデータを追加する
        /// <summary>
        ///	フルスクリーンフォームのキー設定DictionaryにKeyPressデータを追加する。
        /// </summary>
        /// <param name="fullScreenForm">フルスクリーンフォーム</param>
        private void FullScreenKeyPressDictionaryDataSet( FullScreenForm_4K fullScreenForm )
        {
            // The control entries bind the fullScreenForm parameter, while the later blocks bind
            // _fullScreenForm. FullScreenFormObjectSetting assigns the field first, so when called
            // from there both refer to the same form.
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.FullScreenKeyPressDictionaryDataSet()" );

            //各キー設定要求の初期化を行う
            _fullScreenKeyPressDictionary = new Dictionary<Cu950Function, Cu950ControllerEventHandler>();

            //コントロールカテゴリを持っていたら、調光キーを押した時の処理を行う。
            if( PermissionController.Instance.QueryCommandCategory( CATEGORY_TYPE_CONTROL ) == true )
            {
                //全権調光開始の登録
                Cu950ControllerEventHandler startautoExposure = new Cu950ControllerEventHandler( fullScreenForm.picStartAuto_MouseClick );
                _fullScreenKeyPressDictionary.Add( Cu950Function.FullAdjustmentPlay, startautoExposure );

                //全権調光終了の登録
                Cu950ControllerEventHandler endautoExposure = new Cu950ControllerEventHandler( fullScreenForm.picEndAuto_MouseClick );
                _fullScreenKeyPressDictionary.Add( Cu950Function.FullAdjustmentStop, endautoExposure );

            }

            //動画像のカテゴリを持っていたら動画像のキーを押した時の処理を行う。
            if( PermissionController.Instance.QueryCommandCategory( CATEGORY_TYPE_PLAY ) == true )
            {
                //再生の登録
                Cu950ControllerEventHandler play = new Cu950ControllerEventHandler( _fullScreenForm.picPlay_MouseClick );
                // The ten playback codes match the main-form table, but they are bound to the
                // full-screen form's handlers.
                _fullScreenKeyPressDictionary.Add( Cu950Function.PlayNormal, play );

                //停止の登録
                Cu950ControllerEventHandler stop = new Cu950ControllerEventHandler( _fullScreenForm.picStop_MouseClick );
                _fullScreenKeyPressDictionary.Add( Cu950Function.PlayStop, stop );

                //一時停止の登録
                Cu950ControllerEventHandler temporaryStop = new Cu950ControllerEventHandler( _fullScreenForm.picTemporaryStop_MouseClick );
                _fullScreenKeyPressDictionary.Add( Cu950Function.PlayPause, temporaryStop );

                //最新へ移動の登録
                Cu950ControllerEventHandler mostRecently = new Cu950ControllerEventHandler( _fullScreenForm.picGoToLast_MouseClick );
                _fullScreenKeyPressDictionary.Add( Cu950Function.PlayLast, mostRecently );

                //順ジャンプの登録
                Cu950ControllerEventHandler jump = new Cu950ControllerEventHandler( _fullScreenForm.picJump_MouseClick );
                _fullScreenKeyPressDictionary.Add( Cu950Function.PlayJump, jump );

                //逆ジャンプの登録
                Cu950ControllerEventHandler reverseJump = new Cu950ControllerEventHandler( _fullScreenForm.picReverseJump_MouseClick );
                _fullScreenKeyPressDictionary.Add( Cu950Function.PlayReverseJump, reverseJump );

                //順スキップの登録
                Cu950ControllerEventHandler skip = new Cu950ControllerEventHandler( _fullScreenForm.picSkip_MouseClick );
                _fullScreenKeyPressDictionary.Add( Cu950Function.PlaySkipPlay, skip );

                //逆スキップの登録
                Cu950ControllerEventHandler reverseSkip = new Cu950ControllerEventHandler( _fullScreenForm.picReverseSkip_MouseClick );
                _fullScreenKeyPressDictionary.Add( Cu950Function.PlayReverseSkipPlay, reverseSkip );

                //順送りの登録
                Cu950ControllerEventHandler sceneSending = new Cu950ControllerEventHandler( _fullScreenForm.picSceneSending_MouseClick );
                _fullScreenKeyPressDictionary.Add( Cu950Function.PlaySceneSendingPlay, sceneSending );

                //逆送りの登録
                Cu950ControllerEventHandler reverseSceneSending = new Cu950ControllerEventHandler( _fullScreenForm.picReverseSceneSending_MouseClick );
                _fullScreenKeyPressDictionary.Add( Cu950Function.PlayReverseSceneSendingPlay, reverseSceneSending );

                //各早送り・戻しの登録
                FullScreenDirectFastPlayDictionaryDataSet();
                // The full-screen direct-step tables are recreated only inside this play-category
                // block. Without the category they keep their earlier contents, which are empty
                // unless an earlier rebuild filled them.
                FullScreenDirectBackFastPlayDictionaryDataSet();
            }

            //手動録画カテゴリを持っていたら手動録画のキーを押した時の処理を行う。
            if( PermissionController.Instance.QueryCommandCategory( CATEGORY_TYPE_MANUALRECORDING ) == true )
            {
                //画面の手動録画開始の登録
                Cu950ControllerEventHandler recStart = new Cu950ControllerEventHandler( _fullScreenForm.picRecordingStart_MouseClick );
                // Recording start and stop are bound to the full-screen form's handlers, gated by
                // the manual-recording category as in the main table.
                _fullScreenKeyPressDictionary.Add( Cu950Function.RecordingStart, recStart );

                //画面の手動録画停止の登録
                Cu950ControllerEventHandler recStop = new Cu950ControllerEventHandler( _fullScreenForm.picRecordingStop_MouseClick );
                _fullScreenKeyPressDictionary.Add( Cu950Function.RecordingStop, recStop );
            }

            //アラーム解除カテゴリを持っていたらアラーム解除を押した時の処理を行う。
            if( PermissionController.Instance.QueryCommandCategory( CATEGORY_TYPE_ALARMRESET ) == true )
            {
                // Alarm reset in full screen uses the full-screen form's picAlarm_MouseClick. It
                // is separate from the AlarmLive and AlarmDisplay keys, which target the alarm
                // message form.
                Cu950ControllerEventHandler alarmReset = new Cu950ControllerEventHandler( _fullScreenForm.picAlarm_MouseClick );
                _fullScreenKeyPressDictionary.Add( Cu950Function.AlarmReset, alarmReset );
            }
        }

        /// @brief 早送りのキー設定 Dictionaryにデータを追加する
        /// <summary>
        ///	フルスクリーン用の早送りのキー設定Dictionaryにデータを追加する。
        /// </summary>
        private void FullScreenDirectFastPlayDictionaryDataSet()
        {
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.FullScreenDirectFastPlayDictionaryDataSet()" );

            // A new table is created on each call, so repeated rebuilds do not hit duplicate keys
            // with Add.
            _fullScreenDirectFastPlayDictionary = new Dictionary<Cu950Function, int>();

            _fullScreenDirectFastPlayDictionary.Add( Cu950Function.FastPlayStep01, FAST_PLAY_FORWARD1 );
            _fullScreenDirectFastPlayDictionary.Add( Cu950Function.FastPlayStep02, FAST_PLAY_FORWARD2 );
            _fullScreenDirectFastPlayDictionary.Add( Cu950Function.FastPlayStep03, FAST_PLAY_FORWARD3 );
            _fullScreenDirectFastPlayDictionary.Add( Cu950Function.FastPlayStep04, FAST_PLAY_FORWARD4 );
            _fullScreenDirectFastPlayDictionary.Add( Cu950Function.FastPlayStep05, FAST_PLAY_FORWARD5 );
            _fullScreenDirectFastPlayDictionary.Add( Cu950Function.FastPlayStep06, FAST_PLAY_FORWARD6 );
            _fullScreenDirectFastPlayDictionary.Add( Cu950Function.FastPlayStep07, FAST_PLAY_FORWARD7 );
        }

        /// @brief 早戻しのキー設定 Dictionaryにデータを追加する
        /// <summary>
        ///	フルスクリーン用の早戻しのキー設定Dictionaryにデータを追加する。
        /// </summary>
        private void FullScreenDirectBackFastPlayDictionaryDataSet()
        {
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.FullScreenDirectBackFastPlayDictionaryDataSet()" );

            // Rewind steps map the same way. For example, FastWindBackStep07 later resolves to 7
            // for picDirectBackFastPlayForController.
            _fullScreenDirectBackFastPlayDictionary = new Dictionary<Cu950Function, int>();

            _fullScreenDirectBackFastPlayDictionary.Add( Cu950Function.FastWindBackStep01, BACKFAST_PLAY_REWIND1 );
            _fullScreenDirectBackFastPlayDictionary.Add( Cu950Function.FastWindBackStep02, BACKFAST_PLAY_REWIND2 );
            _fullScreenDirectBackFastPlayDictionary.Add( Cu950Function.FastWindBackStep03, BACKFAST_PLAY_REWIND3 );
            _fullScreenDirectBackFastPlayDictionary.Add( Cu950Function.FastWindBackStep04, BACKFAST_PLAY_REWIND4 );
            _fullScreenDirectBackFastPlayDictionary.Add( Cu950Function.FastWindBackStep05, BACKFAST_PLAY_REWIND5 );
            _fullScreenDirectBackFastPlayDictionary.Add( Cu950Function.FastWindBackStep06, BACKFAST_PLAY_REWIND6 );
            _fullScreenDirectBackFastPlayDictionary.Add( Cu950Function.FastWindBackStep07, BACKFAST_PLAY_REWIND7 );
        }

        /// @brief フルスクリーンフォームから早送りを即実行する
        /// <summary>
        /// フルスクリーンフォームから早送りを即実行する
        /// </summary>
        /// <param name="e">キーボード情報イベント引数</param>
        private void FullScreenDirectFastPlayExecution( Cu950KeyEventArgs e )
        {
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.FullScreenDirectFastPlayExecution()" );

            //早送りのNoを取得する

            Cu950ControllerDirectPlayEventHandler directNo =
                new Cu950ControllerDirectPlayEventHandler( _fullScreenForm.picDirectFastPlayForController );

            // The step number is posted to the full-screen form. Like the main-form version, this
            // ignores e.Thread and always uses BeginInvoke. Example: FastPlayStep02 sends 2 to
            // picDirectFastPlayForController.
            _fullScreenForm.BeginInvoke( directNo, new object[] { _fullScreenDirectFastPlayDictionary[e.Code] } );
        }

        /// @brief フルスクリーンフォームから早戻しを即実行する
        /// <summary>
        /// フルスクリーンフォームから早戻しを即実行する
        /// </summary>
        /// <param name="e">キーボード情報イベント引数</param>
        private void FullScreenDirectBackFastPlayExecution( Cu950KeyEventArgs e )
        {
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.FullScreenDirectBackFastPlayExecution()" );

            //早戻しのNoを取得する

            Cu950ControllerDirectPlayEventHandler directNo =
                new Cu950ControllerDirectPlayEventHandler( _fullScreenForm.picDirectBackFastPlayForController );

            // The indexer requires the code to be in the full-screen rewind table; both callers in
            // KeyPressEx check ContainsKey first.
            _fullScreenForm.BeginInvoke( directNo, new object[] { _fullScreenDirectBackFastPlayDictionary[e.Code] } );

        }

        /// @brief メモリを開放する
        /// <summary>
        /// メモリを開放する
        /// </summary>
        public void Clear()
        {
            // This delegates to the controller's Clear and does not touch the tables or the form
            // references. Clear and Stop both dereference _cu950Controller, which Dispose sets to
            // null, so they belong before Dispose.
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.Clear()" );
            _cu950Controller.Clear();
        }

        /// @brief 通信を行わないようにする
        /// <summary>
        ///通信を行わないようにする
        /// </summary>
        public void Stop()
        {
            // Calls the controller's Clear and then Stop, in that order. This class calls Start
            // only in its constructor, so nothing here restarts communication afterwards.
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "Cu950ControllerEventManager.Stop()" );
            _cu950Controller.Clear();
            _cu950Controller.Stop();
        }

        /// @brief アラームメッセージフォームを削除します。
        /// <summary>
        /// アラームメッセージフォームを削除します。
        /// </summary>
        public void DeleteAlarmMessageForm()
        {
            lock( _alarmMessageFormLock )
            {
                if( _alarmMessageForm != null )
                {
                    // The alarm form is disposed and forgotten under its lock. Later AlarmLive and
                    // AlarmDisplay presses find null and do nothing until a new form is set
                    // through SetAlarmMessageFormObject. A second call finds null and does
                    // nothing.
                    _alarmMessageForm.Dispose();
                    _alarmMessageForm = null;
                }
            }
        }
        #endregion

        #region IDisposable メンバ

        /// @brief  リソースの開放。
        /// <summary>
        ///	リソースの開放。
        /// </summary>
        public void Dispose()
        {
            // Only the disposing path releases anything. SuppressFinalize is called after it,
            // although this class declares no finalizer of its own.
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// @brief  リソースの開放。
        /// <summary>
        /// リソースの開放
        /// </summary>
        /// <param name="disposing">
        /// trueの時（自ら呼び出した時）は管理状態にあるリソースは解放する
        /// falseの時（ファイナライザから呼び出された場合）は管理状態になるリソースは解放しない
        /// </param>
        protected virtual void Dispose( Boolean disposing )
        {
            // With disposing false, nothing is released. The controller is disposed and set to
            // null once, and a later Dispose skips it through the null check.
            if( disposing )
            {
                if( _cu950Controller != null )
                {
                    _cu950Controller.Dispose();
                    _cu950Controller = null;
                }
            }
        }
        #endregion
    }
}
