/*
 * Drives the visibility-enhancement feature of the operation screen. It wires the toolbar button
 * to a selection window and, for the four user presets, to a detail window, then sends each
 * enhancement setting, clearance, exclusion area and text-display choice to the live-image process
 * through the WCF controller in LiveIP_Assist.WcfCtl. Init must run after the constructor, because
 * it sets _owner and LiveIP_Assist, and nearly every method dereferences them. The last
 * enhancement and mask sent are kept on the shared VisibilityEnhancementDataManager instance, so
 * SendPrevVisibilityEnhancementSetting can replay them when Init runs again. Most sends are passed
 * as delegates to receiver.SetAction; the text, resolution-change and network-error methods use
 * Task.Run instead.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Drawing;
using Lorvolin.Bus.Asx.FW.Equipments;

using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.ConstantManager;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;

using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Threading;

using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;

using Lorvolin.Bus.Asx.Logic.Equipments;

using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;



namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    /// <summary>
    /// Calls the WcfCall base constructor with three nulls. The live-image assistant and the WCF
    /// controller dictionary are supplied later by Init, so no send works before Init has run.
    /// </summary>
    public class VisibilityEnhancementControl : WcfCall
    {
        private const int SEARCH_NUM = 100;
        private const int WM_SETREDRAW = 0xB;

        private const int DEF_PREALM_TIME = 5;

        private const string COMMAND_TYPE_CAMERA_SDDOWNLOAD = "SDMemoryCardOperation";

        private const string COMMAND_TYPE_CAMERA_SDCGIDOWNLOAD = "SDMemoryCardCgiOperation";

        private const string COMMAND_TYPE_CAMERA_SDLIVE = "Live";

        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";

        /// <summary>
        /// Set only in Init by casting its owner argument. It supplies the toolbar button that is
        /// wired and hidden here, and the jump-interval control read before each send.
        /// </summary>
        private OperationContent _owner;

        /// <summary>
        /// Supplied by the constructor. It is handed to every operation-log write and receives the
        /// image-judgement result in SetJudgeImage.
        /// </summary>
        private OperationContentData _commonData;

        // SD共通処理内で使用するパラメタ(並列用)
        private System.Timers.Timer ipLifeCheckTimer;
        private int ipRestartCount;
        private DateTime firstRestartTime;

        private const string CATEGORY_TYPE_SD = "sdMemoryCardOperation";

        private const string CATEGORY_TYPE_FACEOPERATION = "faceOperation";

        private const string CATEGORY_TYPE_EXTRACTIONAUDIO = "extractionAudio";

        private const string CATEGORY_TYPE_POS = "posSearch";

        private const string CATEGORY_TYPE_PC_MOR = "pcMor";

        private const string CATEGORY_TYPE_KNOWWHO = "particularPersonSearch";

        private const string COMMAND_TYPE_LIVE = "NW";

        private const string COMMAND_TYPE_CAMERAGROUP = "CameraGroup";

        private const string COMMAND_TYPE_SEQUENCELIST = "SequenceList";

        private const string COMMAND_TYPE_STATUS = "Status";

        private const string COMMAND_TYPE_ALARMLOG = "AlarmLog";

        private const string COMMAND_TYPE_HARDWAREERRORLOG = "HardwareErrorLog";

        private const string COMMAND_TYPE_NETWORKERRORLOG = "NetworkErrorLog";

        private const string COMMAND_TYPE_ADDLOGINFO = "AddLogInfo";

        private const string COMMAND_TYPE_MANUALRECORDING = "ManualRecording";

        private const string COMMAND_TYPE_DOWNLOAD = "Download";

        private const string COMMAND_TYPE_HTTP_DOWNLOAD = "HttpDownload";

        private const string COMMAND_TYPE_OPERATINGWINDOW = "OperatingWindow";

        /// <summary>
        /// Starts true and nothing in this class assigns it again. SetVisibilityEnhancement,
        /// ClearVisibilityEnhancement and both exclusion-area methods copy it into settingMode; the
        /// resolution-change and network-error methods hard-code true instead.
        /// </summary>
        private bool ImageEnhanecementSettingMode = true;

        /// <summary>
        /// Every member has an explicit value, and the values run without gaps from 0 to 58, so
        /// reordering the declarations does not change any index.
        /// </summary>
        public enum MainFrmImageIdx
        {
            imgIdxTab01CamOn = 0,
            imgIdxTab01CamOff = 1,
            imgIdxTab02HddOn = 2,
            imgIdxTab02HddOff = 3,
            imgIdxTab02SdOn = 4,
            imgIdxTab02SdOff = 5,
            imgIdxTab01NoneOff = 6,
            imgIdxTab02NoneOff = 7,
            imgIdxOpenpanelOpen = 8,
            imgIdxOpenpanelClose = 9,
            imgIdxTittleAsm200 = 10,
            imgIdxTittleAsm200Demo = 11,
            imgIdxTittleAsm200DemoOption = 12,
            imgIdxT4 = 13,
            imgIdxT16a = 14,
            imgIdx3StaLive = 15,
            imgIdx3StaPlay = 16,
            imgIdx3StaPlay2 = 17,
            imgIdx3StaFf = 18,
            imgIdx3StaFf2 = 19,
            imgIdx3StaPause = 20,
            imgIdxsdPlay = 21,
            imgIdxsdPlay2 = 22,
            imgIdxsdFf = 23,
            imgIdxsdFf2 = 24,
            imgIdxsdPause = 25,
            imgIdx3StaStep0 = 26,
            imgIdx3StaStep1 = 27,
            imgIdx3StaStep2 = 28,
            imgIdx3StaStep3 = 29,
            imgIdx3StaStep4 = 30,
            imgIdx3StaStep5 = 31,
            imgIdx3StaStep6 = 32,
            imgIdx3StaStep7 = 33,
            imgIdx3StaCopyOff = 34,
            imgIdx3StaCopy = 35,
            imgIdx3StaDeleOff = 36,
            imgIdx3StaDele = 37,
            imgIdx3StaRecOff = 38,
            imgIdx3StaRec01 = 39,
            imgIdxALMg = 40,
            imgIdxALM = 41,
            imgIdxERRg = 42,
            imgIdxERR = 43,
            imgIdxSDblue = 44,
            imgIdxSDred = 45,
            imgIdx3Sta = 46,
            imgIdx3DateAm = 47,
            imgIdx3DatePm = 48,
            imgIdxMic = 49,
            imgIdxMicMute = 50,
            imgIdxMicMuteg = 51,
            imgIdxSound = 52,
            imgIdxSoundMute = 53,
            imgIdxSoundMuteg = 54,
            imgIdxT0901 = 55,
            imgIdxT0902 = 56,
            imgIdx3StaBuffOff = 57,
            imgIdx3StaBuff = 58
        }


        public enum SoundState
        {
            On = 0,
            Mute = 1
        }

        public enum FACETAB
        {
            Alarm = 0,
            AlarmSearch = 1,
            FaceSearch = 2,
            Report = 3,
            Knowwho = 4
        }

        /// <summary>
        /// P/Invoke declaration for user32 ShowWindow. The SW_HIDE, SW_SHOW and SW_SHOWNA constants
        /// below are the nCmdShow values that Win32 defines for it.
        /// </summary>
        internal static class NativeMethods
        {
            [DllImport("user32.dll")]
            internal static extern Int32 ShowWindow(IntPtr hwnd, Int32 nCmdShow);
        }
        /// <summary>
        /// A handle value of -1 is the Win32 HWND_TOPMOST insertion-order value. Win32 uses it with
        /// SetWindowPos, together with the no-move and no-size flags in TOPMOST_FLAGS.
        /// </summary>
        private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

        // iSpace VisibilityEnhancement
        public Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs.VisibilityEnhancement _ieForm;
        /// <summary>
        /// The detail window (_ieForm) and the selection window (_ieSelectForm) are null whenever
        /// they are not open. The click handler and the two Closed handlers pass control between
        /// them, so only one normally stays open. The exception is inside
        /// VisibilityEnhancementSelect_Closed, where the detail window is created before the
        /// selection window reference is cleared.
        /// </summary>
        public Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs.VisibilityEnhancementSelect _ieSelectForm;

        /// <summary>
        /// Holds the latest settings. Either the windows push it through the SetEnhancementInfo
        /// callback, or SetVisibilityEnhancementDataBefore loads it from a template or a user
        /// preset.
        /// </summary>
        private EnhancementInfo _enhancementInfo;

        /// <summary>
        /// Written in VisibilityEnhancementSelect_Closed from the selection window's mode and
        /// level, just before the detail window is opened for a user preset.
        /// </summary>
        private int ImageEnhanecementPrevSelect;
        private int ImageEnhanecementPrevLevel;

        /// <summary>
        /// Both are reset to 0 by InitializeStatus.
        /// </summary>
        private int _currentState;
        private int _currentSpeed;

        private const int SMTO_NORMAL = 0x0;
        private const int SMTO_BLOCK = 0x1;
        private const int SMTO_ABORTIFHUNG = 0x2;
        private const int SMTO_NOTIMEOUTIFNOTHUNG = 0x8;
        public const int SEND_MESSAGE_TIMEOUT_TICK = 120000;

        private const int GWL_STYLE = (-16);
        private const int WS_VISIBLE = 0x10000000;
        private const int WS_CLIPSIBLINGS = 0x04000000;
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 5;
        private const int SW_SHOWNA = 8;

        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint TOPMOST_FLAGS = SWP_NOMOVE | SWP_NOSIZE;

        /// <summary>
        /// Stores the shared screen data and publishes this object through the static Instance
        /// property, so the most recently constructed control is the one Instance returns.
        /// </summary>
        public VisibilityEnhancementControl(OperationContentData operationContentData)
            : base(null, null, null)
        {
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.LogDEBUG, "VisibilityEnhancement()");

            _commonData = operationContentData;

            // static変数 _instance にセット
            _instance = this;
        }

        // 初期化
        public void Init(object owner, LiveIpProcessAssistant liveIP_Assist, bool reboot)
        {
            // With reboot true the click handler is not subscribed again; a second subscription
            // would run the open-or-activate logic twice for each click. The previous state is
            // replayed before the licence check, so it is sent even when the option is absent.
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.LogDEBUG, "init()");

            // インスタンスを取得
            _owner = (OperationContent)owner;

            // Must be assigned before any send below, because each of them reaches the controller
            // through LiveIP_Assist.WcfCtl.
            LiveIP_Assist = liveIP_Assist;

            this.ClientWcfCtlDic = liveIP_Assist.WcfCtl;

            if (!reboot)
            {
                // 初期化作業
                _owner.ToolbarVisibilityEnhancement.Click += tbrVisibilityEnhancement_Click;

            }

            // UT500062 start

            SendPrevVisibilityEnhancementSetting();

            // Without the VisibilityEnhancement licence option, the toolbar button is collapsed
            // and Init returns early. In that case the text-display and saved-selection settings
            // are never sent, but the replay above has already been sent.
            if (!Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.VisibilityEnhancement))
            {
                _owner.ToolbarVisibilityEnhancement.Visibility = Visibility.Collapsed;
                return;
            }
            else
            {
                // 表示テキストの設定情報を取得
                SetVisibilityEnhancementText();
            }

            // UT500062 end

            // UT500062

            // 映像補強設定情報の取得
            SetVisibilityEnhancementDataBefore();

        }

        // VisibilityEnhancement


        public void VisibilityEnhancementEventHandler(object sender, Lorvolin.Bus.Asx.Logic.Equipments.VisibilityEnhancementEventArgs e)
        {
            // Before and after images from the live process reach only the detail window. While
            // that window is closed, the images are dropped.
            if (_ieForm != null)
            {
                _ieForm.SetImage(e.VisibilityEnhancementResult.BeforeImage, e.VisibilityEnhancementResult.AfterImage);
            }
        }


        public static System.Windows.Point DrawingPointToWindows(System.Drawing.Point point)
        {
            // Exact conversion, because every int fits in a double.
            return new System.Windows.Point(point.X, point.Y);
        }

        public static System.Drawing.Point WindowsPointToDrawing(System.Windows.Point point)
        {
            // Math.Round uses its default round-half-to-even rule. For example, (10.5, 2.6)
            // becomes (10, 3), and 11.5 becomes 12.
            return new System.Drawing.Point((int)System.Math.Round(point.X), (int)System.Math.Round(point.Y));
        }

        /// <summary>
        /// 保存ボタンの有効無効設定
        /// </summary>
        public void ChangeSaveButtonEnable(bool enable)
        {
            // Does nothing while the detail window is closed.
            if (_ieForm != null)
            {
                // The enable argument is passed on to the detail form.
                _ieForm.ChangeSaveButtonEnable(enable);
            }
        }

        // 全てのコントロールを操作可能状態へ初期化
        public void ControlEnable(bool enable)
        {
            // Each window's ControlEnable is called only when its flag differs from the requested
            // state, which avoids toggling a window that is already in that state. The
            // image-stream start or stop below is not guarded this way, so every call made while
            // the detail window is open sends one of the two notifications.
            if (_ieSelectForm != null)
            {
                if (_ieSelectForm.ControlEnableFlg != enable)
                {
                    _ieSelectForm.ControlEnable(enable);
                }
            }
            if (_ieForm != null)
            {
                if (_ieForm.ControlEnableFlg != enable)
                {
                    _ieForm.ControlEnable(enable);
                }

                // 表示非表示に関わらず映像補強設定でも映像キャプチャ制御を行う
                if (enable == true)
                {
                    StartSendImageForIeForm();
                }
                else
                {
                    StopSendImageForIeForm();
                }
            }
        }

        // 映像補強ボタン押下
        private void tbrVisibilityEnhancement_Click(object sender, RoutedEventArgs e)
        {
            // Three cases. With no window open, a new selection window is created. Otherwise
            // whichever window exists is restored from minimised or maximised and brought to the
            // front. Any exception is logged and swallowed, so a failed click leaves the screen
            // running.
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.LogDEBUG, "tbrVisibilityEnhancement_Click()");

            try
            {

                if (_ieSelectForm == null && _ieForm == null)
                {
                    // The selection window receives six callbacks, so it can send settings, clear
                    // them, store the current info, set or clear the exclusion area and write the
                    // operation log without knowing the WCF controller.
                    _ieSelectForm = new VisibilityEnhancementSelect(SetVisibilityEnhancement, ClearVisibilityEnhancement, SetEnhancementInfo, SetEnhancementExclusionArea, ClearEnhancementExclusionArea, WriteVisibilityEnhancementLog);

                    // The Closed handler decides whether to open the detail window and then clears
                    // _ieSelectForm.
                    _ieSelectForm.Closed += new EventHandler(VisibilityEnhancementSelect_Closed);//To enable AddHandler and RemoveHandler for the event
                    _ieSelectForm.WindowStartupLocation = WindowStartupLocation.CenterScreen;    //画面中央に表示
                    _ieSelectForm.Show();
                }
                else if (_ieSelectForm != null)
                {
                    if (_ieSelectForm.WindowState != WindowState.Normal)
                    {
                        _ieSelectForm.WindowState = WindowState.Normal;
                    }
                    _ieSelectForm.Activate();
                }
                else if (_ieForm != null)
                {
                    if (_ieForm.WindowState != WindowState.Normal)
                    {
                        _ieForm.WindowState = WindowState.Normal;
                    }
                    _ieForm.Activate();
                }
            }
            catch
            {
                APLog.Print("MainForm", APLog.LogLevel.LogDEBUG, "tbrEnhancement_Click() ERROR");
            }
        }

        // VisibilityEnhancementSelectForm Closed
        public void VisibilityEnhancementSelect_Closed(object sender, EventArgs e)
        {
            // Takes its decisions from the closing window (sender) but its level from
            // _ieSelectForm. The detail window opens only when the custom button was pressed and
            // one of User1 to User4 was chosen; in every other case the selection window just
            // closes.
            VisibilityEnhancementSelect frm = (VisibilityEnhancementSelect)sender;
            APLog.Print("MainForm", APLog.LogLevel.LogDEBUG, "VisibilityEnhancementSelectForm_Closed()");

            if (_ieSelectForm != null)
            {
                // CUSUMが押下された時のみ新画面を表示する
                if (frm.CusumbtnClick == true)
                {
                    // 手動・カスタムが選択された時のみ新画面を表示する
                    if ((frm.EnhancementMode == VisibilityEnhancementDataManager.EnhancementSelectMode.User1) ||
                        (frm.EnhancementMode == VisibilityEnhancementDataManager.EnhancementSelectMode.User2) ||
                        (frm.EnhancementMode == VisibilityEnhancementDataManager.EnhancementSelectMode.User3) ||
                        (frm.EnhancementMode == VisibilityEnhancementDataManager.EnhancementSelectMode.User4))
                    {
                        ImageEnhanecementPrevSelect = (int)_ieSelectForm.EnhancementMode;
                        ImageEnhanecementPrevLevel = _ieSelectForm.EnhancementLevel;

                        // Maps the preset to a zero-based slot: User1 to 0 and User4 to 3, so
                        // User3 gives 2. The outer if already limits the mode to these four, so
                        // the default branch only adds a fallback to slot 3.
                        int userIndex = 0;
                        switch (frm.EnhancementMode)
                        {
                            case VisibilityEnhancementDataManager.EnhancementSelectMode.User1:
                                userIndex = 0;
                                break;
                            case VisibilityEnhancementDataManager.EnhancementSelectMode.User2:
                                userIndex = 1;
                                break;
                            case VisibilityEnhancementDataManager.EnhancementSelectMode.User3:
                                userIndex = 2;
                                break;
                            case VisibilityEnhancementDataManager.EnhancementSelectMode.User4:
                            default:
                                userIndex = 3;
                                break;
                        }

                        // A detail window that is already open is left as it is, and no second one
                        // is created.
                        if (_ieForm == null)
                        {
                            // The detail window gets the image-stream start and stop callbacks as
                            // well as the setting callbacks, so it can drive live preview while it
                            // is open.
                            _ieForm = new Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs.VisibilityEnhancement(StartSendImageForIeForm, StopSendImageForIeForm, SetVisibilityEnhancement, ClearVisibilityEnhancement, SetEnhancementExclusionArea, ClearEnhancementExclusionArea, SetEnhancementInfo, userIndex);

                            _ieForm.Closed += new EventHandler(VisibilityEnhancement_Closed);//To enable AddHandler and RemoveHandler for the event

                            // 映像補強確認画面表示
                            if (_ieForm.IsVisible == false)
                            {
                                _ieForm.Show();
                                _ieForm.Activate();
                            }
                            else
                            {
                                _ieForm.Activate();
                            }
                        }
                    }
                }

                // 映像補強選択画面フォームクローズ
                _ieSelectForm.Close();
                // Clearing the reference lets the next toolbar click, or the detail window
                // closing, create a fresh selection window.
                _ieSelectForm = null;
            }
        }

        // VisibilityEnhancement Closed
        public void VisibilityEnhancement_Closed(object sender, EventArgs e)
        {
            // The enable state is captured before the window is closed, so the reopened selection
            // window starts with the same enabled or disabled controls.
            APLog.Print("MainForm", APLog.LogLevel.LogDEBUG, "VisibilityEnhancementForm_Closed()");

            // Defaults to true when no detail window was open.
            bool permission = true;
            if (_ieForm != null)
            {
                permission = _ieForm.ControlEnableFlg;

                _ieForm.Close();
                _ieForm = null;
            }

            // 映像補強選択画面オブジェクト(_ieSelectForm)未実体化かつ、映像補強画面オブジェクト(_ieForm)未実体化かつ映像補強ボタン押下で映像補強画面からの戻りの場合、映像補強選択画面を表示
            if ((_ieSelectForm == null) &&
                (_ieForm == null) &&
                ((sender != null) && (e != null)))
            {
                // Only a real Closed event, with non-null sender and args, reopens the selection
                // window. A direct call with nulls just closes the detail window.
                _ieSelectForm = new VisibilityEnhancementSelect(SetVisibilityEnhancement, ClearVisibilityEnhancement, SetEnhancementInfo, SetEnhancementExclusionArea, ClearEnhancementExclusionArea, WriteVisibilityEnhancementLog);
                _ieSelectForm.ControlEnable(permission);

                _ieSelectForm.Closed += new EventHandler(VisibilityEnhancementSelect_Closed);//To enable AddHandler and RemoveHandler for the event
                _ieSelectForm.WindowStartupLocation = WindowStartupLocation.CenterScreen;    //画面中央に表示
                _ieSelectForm.Show();
                _ieSelectForm.Activate();
            }
        }

        /// <summary>
        /// 映像補強確認画面からのイベントハンドラメソッド
        /// </summary>
        protected void StartSendImageForIeForm()
        {
            // Handed to the detail window as a callback. Unlike StartSendImage, it sends even
            // while _ieForm is null. Exceptions are rethrown to the caller.
            APLog.Print("MainForm", APLog.LogLevel.LogDEBUG, "StartSendImage()");

            try
            {
                ClientWcfCtrl receiver = this.LiveIP_Assist.WcfCtl;
                int jumpInterval = _owner.SdJumpIntervalButton.SelectedIndex;
                
                // The normal-send notification is wrapped in a delegate, and the receiver's
                // SetAction decides when it runs.
                receiver.SetAction(delegate()
                {
                    this.LiveIP_Assist.WcfCtl.ImageSendNty(SvImageSendNtyData.SendType.Normal);
                });
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 映像補強確認画面からのイベントハンドラメソッド
        /// </summary>
        protected void StopSendImageForIeForm()
        {
            // The stop counterpart of StartSendImageForIeForm, with the same lack of a null check
            // on _ieForm.
            APLog.Print("MainForm", APLog.LogLevel.LogDEBUG, "StopSendImage()");

            try
            {
                ClientWcfCtrl receiver = this.LiveIP_Assist.WcfCtl;
                int jumpInterval = _owner.SdJumpIntervalButton.SelectedIndex;
                
                receiver.SetAction(delegate()
                {
                    this.LiveIP_Assist.WcfCtl.ImageSendNty(SvImageSendNtyData.SendType.Stop);
                });
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 映像補強切替プレビューからのイベントハンドラメソッド
        /// </summary>
        public void StartSendImage()
        {
            // Returns without sending anything while the detail window is closed, so preview
            // toggles from elsewhere reach the live process only while the window exists.
            if (_ieForm == null)
            {
                return;
            }
            
            APLog.Print("MainForm", APLog.LogLevel.LogDEBUG, "StartSendImage()");

            try
            {
                ClientWcfCtrl receiver = this.LiveIP_Assist.WcfCtl;
                int jumpInterval = _owner.SdJumpIntervalButton.SelectedIndex;
                
                receiver.SetAction(delegate()
                {
                    this.LiveIP_Assist.WcfCtl.ImageSendNty(SvImageSendNtyData.SendType.Normal);
                });
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 映像補強切替プレビューからのイベントハンドラメソッド
        /// </summary>
        public void StopSendImage()
        {
            // Same detail-window guard as StartSendImage.
            if (_ieForm == null)
            {
                return;
            }
            
            APLog.Print("MainForm", APLog.LogLevel.LogDEBUG, "StopSendImage()");

            try
            {
                ClientWcfCtrl receiver = this.LiveIP_Assist.WcfCtl;
                int jumpInterval = _owner.SdJumpIntervalButton.SelectedIndex;
                
                receiver.SetAction(delegate()
                {
                    this.LiveIP_Assist.WcfCtl.ImageSendNty(SvImageSendNtyData.SendType.Stop);
                });
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 映像補強情報設定イベントハンドラメソッド
        /// </summary>
        /// <param name="ei">映像補強情報</param>
        /// <param name="set">設定/再生</param>
        protected void SetVisibilityEnhancement(EnhancementInfo ei, bool set)
        {

            // All fields are copied from ei inside the delegate, so they are read when the
            // delegate runs, and ei with its ParamSnow, ParamDtcc and ParamFrmsyn must not be null
            // at that point. ImageInfo comes from the saved selection in RegistryAssistant, not
            // from ei. The set argument goes into data.setting.
            try{
                Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.WriteDebugLogForVisibilityEnhancementParam(
                    "MainAp",
                    "SetVisibilityEnhancement() " + "ImageEnhanecementSettingMode = " + ImageEnhanecementSettingMode.ToString(),
                    ei);
            
            
                ClientWcfCtrl receiver = this.LiveIP_Assist.WcfCtl;
                int jumpInterval = _owner.SdJumpIntervalButton.SelectedIndex;
                
                receiver.SetAction(delegate()
                {
                    SvVisibleEnhancementNtyData data = new SvVisibleEnhancementNtyData();
                    data.snowIsUse = ei.ParamSnow.IsUse;
                    data.snowIsMode = ei.ParamSnow.Mode;
                    data.snowIsLevel = ei.ParamSnow.Level;
                    data.dtccIsUse = ei.ParamDtcc.IsUse;
                    data.dtccMode = ei.ParamDtcc.Mode;
                    data.dtccLevel = ei.ParamDtcc.Level;
                    data.dtccBrightness = ei.ParamDtcc.Brightness;
                    data.dtccColorLevel = ei.ParamDtcc.ColorLevel;
                    data.dtccSize = ei.ParamDtcc.Size;
                    data.frmsynIsUse = ei.ParamFrmsyn.IsUse;
                    data.frmsynType = ei.ParamFrmsyn.Type;
                    data.frmsynPrecision = ei.ParamFrmsyn.Precision;
                    data.frmsynRange = ei.ParamFrmsyn.Range;
                    data.frmsynDetectMode = ei.ParamFrmsyn.DetectMode;
                    data.frmsynDetectLevel = ei.ParamFrmsyn.DetectLevel;
                    data.frmsynNoiseLevel = ei.ParamFrmsyn.NoiseLevel;
                    data.setting = set;
                    data.settingMode = ImageEnhanecementSettingMode;
                    data.ImageInfo = RegistryAssistant.Instance.OpeData.VisibilityEnhancementPrevSelect;

                    // These values are recorded inside the delegate, so they are updated only when
                    // the action actually runs. SendPrevVisibilityEnhancementSetting replays them
                    // later.
                    Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode = true;
                    Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo = ei;
                
                    LiveIP_Assist.WcfCtl.VisibleEnhancementNty(SvVisibleEnhancementNtyData.EnhancementType.EnhancementSetting, data);
                });
                
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 映像補強情報クリアイベントハンドラメソッド
        /// </summary>
        public void ClearVisibilityEnhancement()
        {
            // Unlike SetVisibilityEnhancement, the payload is built and the replay flag is cleared
            // on the calling thread before the action is handed over. The payload carries only
            // settingMode.
            APLog.Print("MainForm", APLog.LogLevel.LogDEBUG, "ClearVisibilityEnhancement() " + "ImageEnhanecementSettingMode = " + ImageEnhanecementSettingMode.ToString());
        
            SvVisibleEnhancementNtyData data = new SvVisibleEnhancementNtyData();
            if (ImageEnhanecementSettingMode)
            {
                data.settingMode = true;
            }
            else
            {
                data.settingMode = false;
            }

            // From this point a replay sends a clear instead of the last settings, even if the
            // clear itself later fails.
            Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode = false;

            try
            {
                ClientWcfCtrl receiver = this.LiveIP_Assist.WcfCtl;
                int jumpInterval = _owner.SdJumpIntervalButton.SelectedIndex;
                
                receiver.SetAction(delegate()
                {
                    LiveIP_Assist.WcfCtl.VisibleEnhancementNty(SvVisibleEnhancementNtyData.EnhancementType.EnhancementClear, data);
                });
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 除外エリア設定イベントハンドラメソッド
        /// </summary>
        /// <param name="startRatio">開始位置</param>
        /// <param name="endRatio">終了位置</param>
        protected void SetEnhancementExclusionArea(System.Windows.Point startRatio, System.Windows.Point endRatio)
        {
            // The (int) casts truncate, while the recorded positions below use
            // WindowsPointToDrawing rounding. For example, X = 12.7 is sent as 12 but stored as
            // 13, so a later replay sends 13.
            APLog.Print("MainForm", APLog.LogLevel.LogDEBUG, "SetEnhancementExclusionArea() " + "ImageEnhanecementSettingMode = " + ImageEnhanecementSettingMode.ToString() + " startRatio.X=" + startRatio.X.ToString() + " startRatio.Y=" + startRatio.Y.ToString() + " endRatio.X=" + endRatio.X.ToString() + " endRatio.Y=" + endRatio.Y.ToString());
            SvVisibleEnhancementNtyData data = new SvVisibleEnhancementNtyData();
            data.startRatioX = (int)startRatio.X;
            data.startRatioY = (int)startRatio.Y;
            data.endRatioX = (int)endRatio.X;
            data.endRatioY = (int)endRatio.Y;
            if (ImageEnhanecementSettingMode)
            {
                data.settingMode = true;
            }
            else
            {
                data.settingMode = false;
            }

            try
            {
                ClientWcfCtrl receiver = this.LiveIP_Assist.WcfCtl;
                int jumpInterval = _owner.SdJumpIntervalButton.SelectedIndex;
                
                receiver.SetAction(delegate()
                {
                    LiveIP_Assist.WcfCtl.VisibleEnhancementNty(SvVisibleEnhancementNtyData.EnhancementType.MaskRange, data);
                });
            }
            catch
            {
                throw;
            }

            // Set only after SetAction returns. If that call throws, the rethrow skips these lines
            // and the recorded mask stays unchanged.
            Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendMaskMode = true;
            Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos = VisibilityEnhancementControl.WindowsPointToDrawing(startRatio);
            Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos = VisibilityEnhancementControl.WindowsPointToDrawing(endRatio);
        }

        /// <summary>
        /// 除外エリア削除イベントハンドラメソッド
        /// </summary>
        protected void ClearEnhancementExclusionArea()
        {
            // The payload is built inside the delegate and carries only settingMode. The mask
            // replay flag is cleared after the action is handed over, and a rethrown exception
            // leaves it set.
            APLog.Print("MainForm", APLog.LogLevel.LogDEBUG, "ClearEnhancementExclusionArea() " + "ImageEnhanecementSettingMode = " + ImageEnhanecementSettingMode.ToString());
            try
            {
                ClientWcfCtrl receiver = this.LiveIP_Assist.WcfCtl;
                int jumpInterval = _owner.SdJumpIntervalButton.SelectedIndex;
                
                receiver.SetAction(delegate()
                {
                    SvVisibleEnhancementNtyData data = new SvVisibleEnhancementNtyData();
                    if (ImageEnhanecementSettingMode)
                    {
                        data.settingMode = true;
                    }
                    else
                    {
                        data.settingMode = false;
                    }
                    
                    LiveIP_Assist.WcfCtl.VisibleEnhancementNty(SvVisibleEnhancementNtyData.EnhancementType.MaskClear, data);
                });
            }
            catch
            {
                throw;
            }

            // UT500062
            Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendMaskMode = false;
        }

        /// <summary>
        /// 映像補強情報設定イベントハンドラメソッド
        /// </summary>
        /// <param name="ei">映像補強情報</param>
        protected void SetEnhancementInfo(EnhancementInfo ei)
        {
            // Only logs and stores the info. Nothing is sent; sending is done separately through
            // SetVisibilityEnhancement.
            Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.WriteDebugLogForVisibilityEnhancementParam("MainAp", "SetEnhancementInfo()", ei);

            _enhancementInfo = ei;
        }

        // 映像補強設定情報の取得
        private void SetVisibilityEnhancementDataBefore()
        {
            // Restores the selection saved in RegistryAssistant. The four scene presets take the
            // template for their saved level and clear the mask. User1 to User4 load their stored
            // presets. NoProcess and any unknown value send a clear and skip the second stage.
            APLog.Print("MainForm", APLog.LogLevel.LogDEBUG, "SetVisibilityEnhancementDataBefore()");

            // 各強度にデータが設定されているときは映像補強を行なう
            _enhancementInfo = new EnhancementInfo();
            _enhancementInfo.ParamSnow = new EnhancementInfoSnow();
            _enhancementInfo.ParamDtcc = new EnhancementInfoDtcc();
            _enhancementInfo.ParamFrmsyn = new EnhancementInfoFrmsyn();
            bool sendFlag = true;

            switch ((VisibilityEnhancementDataManager.EnhancementSelectMode)RegistryAssistant.Instance.OpeData.VisibilityEnhancementPrevSelect)
            {
                case VisibilityEnhancementDataManager.EnhancementSelectMode.SnowAndRain:

                    // UT500062
                    Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.EnhancementInfoSnowAndRainTemplateList.TryGetValue(RegistryAssistant.Instance.OpeData.VisibilityEnhancementSnowAndRainPrevLevel, out _enhancementInfo);

                    ClearEnhancementExclusionArea();
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Mist:

                    // UT500062
                    Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.EnhancementInfoMistTemplateList.TryGetValue(RegistryAssistant.Instance.OpeData.VisibilityEnhancementMistPrevLevel, out _enhancementInfo);

                    ClearEnhancementExclusionArea();
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Backlight:

                    // UT500062
                    Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.EnhancementInfoBacklightTemplateList.TryGetValue(RegistryAssistant.Instance.OpeData.VisibilityEnhancementBacklightPrevLevel, out _enhancementInfo);

                    ClearEnhancementExclusionArea();
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Darkness:

                    // UT500062
                    Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.EnhancementInfoDarknessTemplateList.TryGetValue(RegistryAssistant.Instance.OpeData.VisibilityEnhancementDarknessPrevLevel, out _enhancementInfo);

                    ClearEnhancementExclusionArea();
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User1:

                    _enhancementInfo = Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(0);

                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User2:

                    _enhancementInfo = Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(1);

                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User3:

                    _enhancementInfo = Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(2);

                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User4:

                    _enhancementInfo = Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(3);

                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.NoProcess:
                default:

                    ClearVisibilityEnhancement();
                    sendFlag = false;
                    break;
            }

            // The settings are sent first and the mask afterwards. User presets apply their stored
            // mask only when ParamMask.IsUse is exactly 1; any other value sends no mask change.
            // The scene presets send a mask clear here.
            if (sendFlag)
            {
                // 映像補強設定
                SetVisibilityEnhancement(_enhancementInfo, true);

                switch ((VisibilityEnhancementDataManager.EnhancementSelectMode)RegistryAssistant.Instance.OpeData.VisibilityEnhancementPrevSelect)
                {
                    case VisibilityEnhancementDataManager.EnhancementSelectMode.User1:
                    case VisibilityEnhancementDataManager.EnhancementSelectMode.User2:
                    case VisibilityEnhancementDataManager.EnhancementSelectMode.User3:
                    case VisibilityEnhancementDataManager.EnhancementSelectMode.User4:

                        if (_enhancementInfo.ParamMask.IsUse == 1)
                        {
                            //　除外エリア設定
                            SetEnhancementExclusionArea(VisibilityEnhancementControl.DrawingPointToWindows(_enhancementInfo.ParamMask.StartPosRatio), VisibilityEnhancementControl.DrawingPointToWindows(_enhancementInfo.ParamMask.EndPosRatio));
                        }
                        break;
                    default:
                        ClearEnhancementExclusionArea();
                        break;
                }

            }
        }


        // UT500062 ここから
        public void SendPrevVisibilityEnhancementSetting()
        {
            // Replays the last state recorded on the shared manager. It sends the settings or a
            // clear, then the mask or a mask clear, so four notifications may go out, with two
            // always being sent.
            if (Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode)
            {
                SetVisibilityEnhancement(Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo, true);
            }
            else
            {
                ClearVisibilityEnhancement();
            }

            if (Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendMaskMode)
            {
                SetEnhancementExclusionArea(
                    VisibilityEnhancementControl.DrawingPointToWindows(Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos), 
                    VisibilityEnhancementControl.DrawingPointToWindows(Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos));
            }
            else
            {
                ClearEnhancementExclusionArea();
            }
        }
        // UT500062 ここまで

        // 表示テキストの設定情報を取得
        public void SetVisibilityEnhancementText()
        {
            // The display-text flag is fetched from the database on the calling thread and stored
            // into RegistryAssistant before sending. The notification runs on a Task.Run task, so
            // its exceptions stay in that task and never reach the catch below.
            try
            {
                ClientWcfCtrl receiver = this.LiveIP_Assist.WcfCtl;
                int jumpInterval = _owner.SdJumpIntervalButton.SelectedIndex;

                // 表示テキストフラグを取得
                Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.DispTextSettingModel data = new Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.DispTextSettingModel();
                Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetDispTextSetting(ref data);
                RegistryAssistant.Instance.SystemSettingData.CameraTitleUseFlag = data.DispTextFlag;

                SvVisibleEnhancementNtyData tempData = new SvVisibleEnhancementNtyData();
                if (RegistryAssistant.Instance.SystemSettingData.CameraTitleUseFlag)
                {
                    tempData.textDisp = true;
                }
                else
                {
                    tempData.textDisp = false;
                }
                // The caption position is taken from the stored system settings as it is; only the
                // on/off flag is refreshed from the database.
                tempData.pos = RegistryAssistant.Instance.SystemSettingData.CameraTitlePosition;

                Task.Run(() =>
                {
                    LiveIP_Assist.WcfCtl.VisibleEnhancementNty(SvVisibleEnhancementNtyData.EnhancementType.ViewTextDisp, tempData);
                });
            }
            catch
            {
                throw;
            }
        }

        // 映像補強の画像切替操作ログ出力
        protected void WriteVisibilityEnhancementLog(VisibilityEnhancementDataManager.EnhancementSelectMode selectMode)
        {
            // UT500062

            switch (selectMode)
            {
                case VisibilityEnhancementDataManager.EnhancementSelectMode.SnowAndRain:

                    // 操作ログ書き込み
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_SNOW_AND_RAIN", false, false, false, _commonData);

                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Mist:

                    // 操作ログ書き込み
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_MIST", false, false, false, _commonData);

                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Backlight:

                    // 操作ログ書き込み
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_BACKLIGHT", false, false, false, _commonData);

                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Darkness:

                    // 操作ログ書き込み
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_DARKNESS", false, false, false, _commonData);

                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User1:

                    // 操作ログ書き込み
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_USER1", false, false, false, _commonData);

                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User2:

                    // 操作ログ書き込み
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_USER2", false, false, false, _commonData);

                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User3:

                    // 操作ログ書き込み
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_USER3", false, false, false, _commonData);

                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User4:

                    // 操作ログ書き込み
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_USER4", false, false, false, _commonData);

                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.NoProcess:
                default:

                    // 操作ログ書き込み
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_NO_PROCESS", false, false, false, _commonData);

                    break;
            }

            return;
        }


        // 画面を初期状態に戻す
        public void InitializeStatus(bool initMain)
        {
            // Resets the kept state and speed to 0. When initMain is true, it also asks the live
            // process to stop audio extraction, passing an empty setting mode.
            APLog.Print("FullScreenForm", APLog.LogLevel.LogDEBUG, "InitializeStatus()");

            // 状態を保持
            _currentState = 0;
            _currentSpeed = 0;

            if (initMain == true)
            {
                try
                {
                    ClientWcfCtrl receiver = this.LiveIP_Assist.WcfCtl;
                    int jumpInterval = _owner.SdJumpIntervalButton.SelectedIndex;

                    receiver.SetAction(delegate()
                    {
                        SvExtractionAudioNtyData data = new SvExtractionAudioNtyData();
                        data.settingMode = "";
                        LiveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.Stop, data.settingMode);
                    });
                }
                catch
                {
                    throw;
                }
            }
        }


        // UT500088
        /// <summary>
        /// 映像補強情報設定イベントハンドラメソッド
        /// </summary>
        /// <param name="ei">映像補強情報</param>
        public void SetVisibilityEnhancementForResolutionChange(EnhancementInfo ei)
        {
            // Builds the payload on the calling thread and forces settingMode to true whatever the
            // field holds. It sends through Task.Run instead of SetAction, and it records the
            // replay state at once instead of when the send runs.
            Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.WriteDebugLogForVisibilityEnhancementParam(
                "MainAp",
                "SetVisibilityEnhancement() " + "ImageEnhanecementSettingMode = " + ImageEnhanecementSettingMode.ToString(),
                ei);

            SvVisibleEnhancementNtyData data = new SvVisibleEnhancementNtyData();
            data.snowIsUse = ei.ParamSnow.IsUse;
            data.snowIsMode = ei.ParamSnow.Mode;
            data.snowIsLevel = ei.ParamSnow.Level;
            data.dtccIsUse = ei.ParamDtcc.IsUse;
            data.dtccMode = ei.ParamDtcc.Mode;
            data.dtccLevel = ei.ParamDtcc.Level;
            data.dtccBrightness = ei.ParamDtcc.Brightness;
            data.dtccColorLevel = ei.ParamDtcc.ColorLevel;
            data.dtccSize = ei.ParamDtcc.Size;
            data.frmsynIsUse = ei.ParamFrmsyn.IsUse;
            data.frmsynType = ei.ParamFrmsyn.Type;
            data.frmsynPrecision = ei.ParamFrmsyn.Precision;
            data.frmsynRange = ei.ParamFrmsyn.Range;
            data.frmsynDetectMode = ei.ParamFrmsyn.DetectMode;
            data.frmsynDetectLevel = ei.ParamFrmsyn.DetectLevel;
            data.frmsynNoiseLevel = ei.ParamFrmsyn.NoiseLevel;
            data.setting = true;
            data.settingMode = true;
            data.ImageInfo = RegistryAssistant.Instance.OpeData.VisibilityEnhancementPrevSelect;

            Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode = true;
            Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo = ei;

            Task.Run(() =>
            {
                LiveIP_Assist.WcfCtl.VisibleEnhancementNty(SvVisibleEnhancementNtyData.EnhancementType.EnhancementSetting, data);
            });
        }

        /// <summary>
        /// 除外エリア設定イベントハンドラメソッド
        /// </summary>
        /// <param name="startRatio">開始位置</param>
        /// <param name="endRatio">終了位置</param>
        public void SetEnhancementExclusionAreaForResolutionChange(System.Drawing.Point startRatio, System.Drawing.Point endRatio)
        {
            // Takes whole-number Drawing points, so nothing is rounded or truncated. The same
            // values are sent and recorded for replay, and settingMode is forced to true.
            APLog.Print("MainForm", APLog.LogLevel.LogDEBUG, "SetEnhancementExclusionAreaForResolutionChange() " + "ImageEnhanecementSettingMode = " + ImageEnhanecementSettingMode.ToString() + " startRatio.X=" + startRatio.X.ToString() + " startRatio.Y=" + startRatio.Y.ToString() + " endRatio.X=" + endRatio.X.ToString() + " endRatio.Y=" + endRatio.Y.ToString());
            SvVisibleEnhancementNtyData data = new SvVisibleEnhancementNtyData();

            data.startRatioX = startRatio.X;
            data.startRatioY = startRatio.Y;
            data.endRatioX = endRatio.X;
            data.endRatioY = endRatio.Y;

            data.settingMode = true;

            Task.Run(() =>
            {
                LiveIP_Assist.WcfCtl.VisibleEnhancementNty(SvVisibleEnhancementNtyData.EnhancementType.MaskRange, data);
            });

            Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendMaskMode = true;
            Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos = startRatio;
            Lorvolin.Bus.Asx.FW.Equipments.VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos = endRatio;
        }

        /// <summary>
        /// 設定OFFイベントメソッド
        /// </summary>
        public void ClearVisibilityEnhancementForNWError()
        {
            // Sends a MaskClear notification with settingMode forced to true through Task.Run. The
            // replay flags on the shared manager are left untouched.
            APLog.Print("MainForm", APLog.LogLevel.LogDEBUG, "ClearVisibilityEnhancementForNWError()");

            SvVisibleEnhancementNtyData data = new SvVisibleEnhancementNtyData();

            data.settingMode = true;

            Task.Run(() =>
            {
                LiveIP_Assist.WcfCtl.VisibleEnhancementNty(SvVisibleEnhancementNtyData.EnhancementType.MaskClear, data);
            });
        }

        /// <summary>
        /// カメラ映像判定要求の返答の処理
        /// </summary>
        /// <param name="data">カメラ映像判定要求の返答</param>
        private void SetJudgeImage(SvJudgeImaegReqDataRes data)
        {

            // 成功時は以下のように処理
            if (data.result)
            {
                // Updates the shared judgement flag only when the reply reports success. A failed
                // reply leaves the previous value in place.
                if (data.judgeImage)
                {
                    _commonData._JudgeImage = true;
                }
                else
                {
                    _commonData._JudgeImage = false;
                }
            }
        }

        private static VisibilityEnhancementControl _instance;
        /// <summary>
        /// Returns the most recently constructed control, or null if none has been constructed yet.
        /// </summary>
        public static VisibilityEnhancementControl Instance
        {
            get
            {
                return _instance;

            }
        }
    }
}
