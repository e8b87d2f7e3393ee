/*
 * Handles alarm, hardware-fault and network-error notifications for the operation window. Each
 * handler refreshes the matching log panel in the first OperationTabItem, shows or updates a
 * stacked notification mini window, and sounds a buzzer through winmm PlaySound. Alarms can also
 * trigger external-device and PTZ preset linkage, map camera icons, the face-matching monitor and
 * alarm image forms. The LIVE and PLAY buttons store the chosen action in _playType, and the
 * Closed handler later queues a live or playback switch through WcfCtl.SetAction. Network errors
 * are handled one at a time under the MutexMessage mutex and turned into WCF notifications before
 * a shared-memory wait flag is written. SetLocation stacks the expiration, alarm and hardware
 * windows from the top using their Order values, and SetCameraIconDelegate must register the map
 * callbacks before the map paths of AlarmEventHandler run.
 */
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Server;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using static Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;
using Drawing = System.Drawing;
using NetworkMic = Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers {
    public partial class AlarmEventControl {
        /// <summary>
        /// AlarmMapミニ通知窓コールバック処理デリゲート
        /// </summary>
        /// <param name="cameraId">カメラID (削除デリゲートに注意。cameraIdは使用しないものだが何も渡さないとエラーが出るので削除不可 (使用しないなら定数でも可))</param>
        /// <param name="map">マップから通知かどうか (削除デリゲートに注意。mapは使用しないものだが何も渡さないとエラーが出るので削除不可 (使用しないなら定数でも可))</param>
        /// <param name="autoMapChange">自動マップ切評価フラグ</param>
        private delegate void SetAlarmMapCameraIconDelegate(int cameraId, bool map, bool autoMapChange);
        /// <summary>
        /// AlarmEventHandler invokes this directly on both map paths, so SetCameraIconDelegate must
        /// bind it to a map tab's SetAlarm before such an alarm arrives. The handler passes the
        /// alarm's camera ID, its Map flag and either the configured auto-switch flag or true.
        /// </summary>
        private SetAlarmMapCameraIconDelegate SetAlarmMapCameraIcon;
        /// <summary>
        /// AlarmMapミニ通知窓累積アラーム処理削除コールバック処理デリゲート
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        private delegate void ResetAlarmMapCameraIconDelegate(int cameraId);
        /// <summary>
        /// SetCameraIconDelegate binds this to the map tab's ResetAlarm together with
        /// SetAlarmMapCameraIcon, so registering again replaces both callbacks at once.
        /// </summary>
        private ResetAlarmMapCameraIconDelegate ResetAlarmMapCameraIcon;

        #region Enum
        /// <summary> アラーム発生時アラームサウンドとして鳴動するサウンドの種類を定義する定数。</summary>
        private const int ALARM_SOUND = 0;

        /// <summary> 故障発生時アラームサウンドとして鳴動するサウンドの種類を定義する定数。</summary>
        private const int TROUBLE_SOUND = 1;

        /// <summary> コマンド種別:カメラ情報取得 </summary>
        public const String COMMAND_TYPE_CAMERAINFO = "CameraInfo";
        
        /// <summary>
        /// COMMAND CategoryType 
        /// </summary>
        private const String CATEGORY_TYPE_ALARMLOG = "alarmLog";

        /// <summary> アラームログに表示するかどうかを判定する定数。 </summary>
        private const int ALARMNOTICE_PANEL_ROWNO = 6;

        /// <summary> カテゴリ値（故障履歴） </summary>
        private const int TROUBLENOTICE_PANEL_ROWNO = 7;

        /// <summary> カテゴリ値（故障履歴） </summary>
        private const string CATEGORY_TYPE_HARDWAREERRORLOG = "hardwareErrorLog";

        /// <summary> 装置IDを未設定を表す定数</summary>
        public const int EQUIPMENT_ID_NO_PROC = 0;
        #endregion // End of Enum

        #region Private Members
        /// <summary> メインウィンドウオブジェクト</summary>
        private OperationContentData _contentData;

        /// <summary>メインウィンドウコントローラー</summary>
        private MasterWindow _masterWindow;

        /// <summary> アラーム発生時の通知ミニウィンドウオブジェクト</summary>
        private NotificationWindow _alarmDialog;

        /// <summary> 故障発生時の通知ミニウィンドウオブジェクト</summary>
        private NotificationWindow _hardwareDialog;

        /// <summary> 使用期間超過時の通知ミニウィンドウオブジェクト</summary>
        private NotificationWindow _expirationDialog;

        /// <summary> アラームミニウィンドウで表示する装置ID </summary>
        private int _equipmentId;

        /// <summary> アラームミニウィンドウで表示するカメラID</summary>
        private int _cameraId;

        /// <summary> アラームミニウィンドウで表示する発生日時</summary>
        private AsDateTime _recordDateTime;

        /// <summary> アラームミニウィンドウ「LIVEボタン」,「PLAYボタン」操作状態を格納</summary>
        private Type _playType;

        /// <summary> アラームミニバインド用表示名</summary>
        private string _alarmEquipmentName;

        /// <summary> アラームタイプフラグ </summary>
        private AlarmType alarmTypeFlag;

        /// <summary>
        /// Holds the most recently created alarm image form. Each new form replaces the reference
        /// while earlier forms stay open, and all of them share the one FormClosed handler that
        /// lowers the counter below.
        /// </summary>
        private AlarmImageForm _alarmImageForm;
        /// <summary>
        /// Counts open alarm image forms that reported Viewing when shown. ShowPopUpAlarmMessage
        /// compares it with the AlarmImageDisplayNumberLimit constant, and each FormClosed lowers
        /// it, stopping at 0.
        /// </summary>
        private int _alarmImageFormCount;
        /// <summary>
        /// The single message box shown once the image form limit is reached. MessageBoxOutDisplay
        /// creates it, and its own FormClosed handler disposes and clears it.
        /// </summary>
        private MessageBoxForm _messageBoxForm;
        /// <summary>
        /// True while the limit message box is on screen. It decides whether MessageBoxOutDisplay
        /// creates a new box or only activates the existing one, and whether closing an image form
        /// also closes the box.
        /// </summary>
        private bool _messageBoxOutFlag;
        #endregion // End of Private Members

        #region Public Properties
        /// <summary>
        /// アラームミニウィンドウ  「LIVEボタン」,「PLAYボタン」操作状態プロパティ
        /// </summary>
        public Type PlayType {
            // The Close, PLAY and LIVE button handlers write this value and the Closed handler
            // reads it. It keeps its last value between alarms until one of those buttons sets it
            // again.
            get {
                return this._playType;
            }
        }

        /// <summary>
        /// アラームミニウィンドウ  装置IDプロパティ
        /// </summary>
        public int EquipmentId {
            // AlarmEventHandler overwrites this each time an alarm pops up. AlarmLiveStart and
            // AlarmPlayStart read it only when their deferred actions run, so a later popup alarm
            // changes which equipment they target.
            get {
                return this._equipmentId;
            }
            set{
                this._equipmentId = value;
            }
        }
        /// <summary>
        /// アラームミニウィンドウ  カメラIDプロパティ
        /// </summary>
        public int CameraId {
            // Set together with the equipment ID, and only on the popup path, so an alarm without
            // a popup leaves the previous camera as the LIVE or PLAY target.
            get {
                return this._cameraId;
            }
        }

        /// <summary>
        /// アラームミニウィンドウ  発生日時プロパティ
        /// </summary>
        public AsDateTime RecordDateTime {
            // AlarmPlayStart starts playback five seconds before this time, keeping its time zone
            // and summer-time settings.
            get {
                return this._recordDateTime;
            }
        }

        /// <summary>
        /// アラームミニバインド用表示名プロパティ
        /// </summary>
        public string AlarmEquipmentName {
            // AlarmLiveStart uses this as the equipment name in the stream info it builds; it is
            // set only on the popup path, like the IDs.
            get { return this._alarmEquipmentName; }
        }
        #endregion // End of Public Members

        /// <summary>
        /// アラーム通知受信処理
        /// </summary>
        /// <param name="sender">EquipmentManager</param>
        /// <param name="e">アラーム発生イベント通知内容</param>
        public void AlarmEventHandler(object sender, AlarmEventArgs e) {

            // Logged with Environment.TickCount here and again at the end, so the two log lines
            // give the elapsed milliseconds for one alarm.
            APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "AlarmEventHandler start:" + Environment.TickCount);
            // A null argument is still forwarded to the live monitor handler. The early return
            // stops any later line from dereferencing it, so everything below may assume a
            // non-null e.
            if (e == null) {
                //eがnull。
                this._masterWindow.LiveMonitorAlarmEventControl.AlarmEventHandler(sender, e);
                return;
            }

            APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "AlarmEventHandler EquipmentId=" + e.EquipmentId + ", CameraId=" + e.CameraId + ", message=" + e.Message);

            // Linkage runs before the display-flag check, so lamp, buzzer-device and PTZ preset
            // actions still happen when alarm display is turned off in the system settings.
            ExDeviceLinkage(e);

            // Everything in this block depends on AlarmDispFlag: the log refresh, map icons,
            // face-matching display and mini window. The buzzer step after the block depends only
            // on e.Popup.
            if (RegistryAssistant.Instance.SystemSettingData.AlarmDispFlag == true) {
                // The alarm log is refreshed only when the user's permissions include the alarmLog
                // command category. Only the first OperationTabItem is refreshed, because the loop
                // breaks after it.
                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMLOG) == true) {
                    //アラームログ情報取得処理を呼出
                    foreach (Object item in this._masterWindow.Tab_Dragablez.Items) {
                        if (item is OperationTabItem) {
                            (item as OperationTabItem).OperationTabItemContent.AlarmLogControl.GetAlarmLogInfo(true);
                            break;
                        }
                    }
                }

                // If the map is already visible, the icon callback gets the configured
                // AutoMapSwitchFlag. Otherwise, when auto map monitoring is 1 and the camera is in
                // _mapIconCameraList, the map tab is opened first and the callback gets true. If
                // neither applies, the map is left alone.
                if (MapContent.IsMapShown) {
                    //マップ表示中：CameraIcon表示切替処理にアラーム通知
                    this.SetAlarmMapCameraIcon(e.CameraId, e.Map, _alarmInfo.AutoMapSwitchFlag);
                } else if (this._contentData._alaramAutoMapMonitor == 1 &&  //対処時モニタ機能:ON  マップ未表示  アラームのカメラがマップに配置されている
                    _contentData._mapIconCameraList.Contains(e.CameraId)) {
                    //イベント再生情報取得処理 要求した再生イベントが返却される
                    this._masterWindow.MapTabButton_Click(this, null);
                    this.SetAlarmMapCameraIcon(e.CameraId, e.Map, true);
                }

                //2016/06/30 追加
                //DCTやREGの画像を表示
                if (e.FMAlarmData != null) {
                    // Only alarms carrying face-matching data reach the automatic face monitor,
                    // which receives the GMT alarm time and the DCT image path.
                    this.AutoFSMonitorShow(e.EquipmentId, e.CameraId, e.Date.Gmt, e.FMAlarmData.DctPath);
                }

                //2016/06/23 added to get thumbnail instantly 
                if (e.Message.Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg)) {
                    // For face search alarms the message is cut at the first comma, so "msg,extra"
                    // becomes "msg". The change is made on e itself, so the mini window text, the
                    // sound-file lookup and the live monitor handler all see the shortened
                    // message.
                    if (e.Message.Contains(",")) {
                        e.Message = e.Message.Split(',')[0];
                    }
                    if (e.FMAlarmData != null) {
                        // The thumbnail thread starts only when face-matching data is attached,
                        // even when the message test above has already matched.
                        FaceThumbThreadManager.Instance.StartFaceThumbThread(e.FMAlarmData);
                    }
                }

                #region Alarm Notification
                //2013/06/05 アラーム表示改修 追加
                string alarmEquipmentName = DisplayControl.GetEquipmentName(e.EquipmentId);
                // Camera name and IP stay empty unless the CameraInfo command query succeeds and
                // the database finds the camera. The equipment name above is resolved in every
                // case.
                string alarmCameraName = "";
                string alarmCameraIP = "";
                CommandInfo cmdInfo;
                PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cmdInfo);
                //カメラ情報取得できているかチェック
                if (cmdInfo != null && cmdInfo.CommandStatus == CommandStatus.Success) 
                {

                    CameraModel cameraModelTmp = null;

                    // A camera ID of 0 (EQUIPMENT_ID_NO_PROC) skips the lookup. A return of 0 from
                    // GetCameraInfo counts as success, and the model is also stored in the shared
                    // content data as the current alarm camera.
                    if (e.CameraId != EQUIPMENT_ID_NO_PROC && ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(e.CameraId, ref cameraModelTmp) == 0) {
                        this._contentData._alarmCameraInfo = cameraModelTmp;
                        //カメラ名指定
                        alarmCameraName = cameraModelTmp.CameraName;
                        //IPアドレスの指定
                        alarmCameraIP = cameraModelTmp.IPAddress;
                    }

                }

                //ポップアップメッセージ
                this._contentData._fullScreenPopupMessageFlg = false;
                //アラーム受信時にポップアップ表示
                if (e.Popup) {

                    // The alarm mini window is created once and reused. The first popup builds it
                    // with Count 1; each later popup while it is open replaces its texts and
                    // increments Count, so three alarms before closing show 3.
                    if (this._alarmDialog == null) {
                        // Whether the message contains the face search text decides the window
                        // mode. The same test on the reuse path switches an existing window
                        // between the two visuals.
                        if (e.Message.Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg)) {
                            this._alarmDialog = new NotificationWindow(this._masterWindow, NotificationWindow.NotificationMode.FaceMatching);
                        } else {
                            this._alarmDialog = new NotificationWindow(this._masterWindow, NotificationWindow.NotificationMode.Alarm);
                        }

                        this._alarmDialog.OutlineText = e.Message;
                        this._alarmDialog.TopDetailText = e.Date.LocalTime.ToString();
                        this._alarmDialog.MidDetailText = alarmEquipmentName;
                        this._alarmDialog.BotDetailText = alarmCameraName;

                        // Order records which window appeared first: the alarm window becomes
                        // Second only if a hardware window is already open. SetLocation reads
                        // Order to stack the two windows, and each close handler promotes the
                        // remaining window to First.
                        if (this._hardwareDialog != null) {
                            this._alarmDialog.Order = NotificationWindow.PopupOrder.Second;
                        } else {
                            //基本は、アラーム通知 : 1画面目
                            this._alarmDialog.Order = NotificationWindow.PopupOrder.First;
                        }

                        this._alarmDialog.Count = 1;
                        // Handlers are attached only when the window is created, so reusing it for
                        // later alarms does not attach them a second time.
                        this._alarmDialog.CloseBtn.Click += CloseBtn_Click;
                        this._alarmDialog.Closed += Closed;
                        this._alarmDialog.LiveBtn.Click += LiveBtn_Click;
                        this._alarmDialog.PlayBtn.Click += PlayBtn_Click;
                        this._alarmDialog.Show();
                    } else {
                        if (e.Message.Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg)) {
                            this._alarmDialog.SetModeVisual(NotificationWindow.NotificationMode.FaceMatching);
                        } else {
                            this._alarmDialog.SetModeVisual(NotificationWindow.NotificationMode.Alarm);
                        }
                        this._alarmDialog.OutlineText = e.Message;
                        this._alarmDialog.TopDetailText = e.Date.LocalTime.ToString();
                        this._alarmDialog.MidDetailText = alarmEquipmentName;
                        this._alarmDialog.BotDetailText = alarmCameraName;
                        this._alarmDialog.Count++;
                    }

                    // Positions are recalculated after the texts change, so the window stack
                    // matches the current sizes.
                    this.SetLocation();

                    //アラーム表示時に「LIVE」・「PLAY」ボタンの表示を切り替える　→switch文でLIVE・PLAYの表示を切り替えるメソッドを呼び出す
                    this._alarmDialog.SetLivePlayButtonVisible(e.EquipmentId,e.CameraId,e.IsFourStreamMatch);

                    //アラーム表示情報更新
                    //アラームON LIVE・PLAY時に使用
                    this._equipmentId = e.EquipmentId;
                    // The LIVE and PLAY buttons act on these values, so they are overwritten only
                    // when a popup is shown.
                    this._cameraId = e.CameraId;
                    this._recordDateTime = e.Date;
                    this._alarmEquipmentName = alarmEquipmentName;

                    // This call always passes INI as the alarm type. The image-form path therefore
                    // depends only on the MonitoringSupport option, the equipment and camera
                    // checks, and the picout flag.
                    this.ShowPopUpAlarmMessage(e.EquipmentId, e.CameraId, alarmEquipmentName, alarmCameraName, e.Message, e.Date, (int)AlarmEventControl.AlarmType.INI, alarmCameraIP, e.Picout);
                }

                #endregion

            }

            // A sound file from an external-device buzzer rule takes priority. Without a rule, the
            // registry lookup by message is used, and SoundBuzzer falls back to the default alarm
            // file when the chosen path does not exist.
            if (e.Popup) {

                //アラーム受信時にブザーを鳴らす
                //ブザーを既定のファイルに設定しているときは、デフォルトのブザーで鳴らす
                string soundFile = ExDeviceBuzzer(e);
                if (soundFile == null) {
                    soundFile = RegistryAssistant.Instance.GetSoundFile(e.Message);
                }
                SoundBuzzer(AlarmEventControl.ALARM_SOUND, soundFile);
            }

            // Cycles a counter from 1 up to the configured number and back to 0. With the number
            // set to 3, the stored count goes 1, 2, 0, 1, 2, 0. A setting of 0 or below leaves the
            // counter untouched.
            if (0 < _contentData._numberOfUpdateMainPerAlarmReceived) {
                if (_contentData._numberOfUpdateMainPerAlarmReceived <= ++_contentData._countOfUpdateMainPerAlarmReceived) {
                    _contentData._countOfUpdateMainPerAlarmReceived = 0;
                }
            }

            //デルリグ後のMainFormにあるアラーム情報のアラーム発生カメラID,アラーム発生装置IDは未使用のため、ここでは考慮対象外。
            APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "AlarmEventHandler end:" + Environment.TickCount);

            //2016/11/30 added LiveMonitor
            this._masterWindow.LiveMonitorAlarmEventControl.AlarmEventHandler(sender, e);
        }

        /// <summary>
        /// Acts only while the alarm window exists in face-matching mode. Each Image is copied into
        /// a new Bitmap and converted to a JPG BitmapImage, and the LIVE, PLAY and close buttons
        /// are made visible.
        /// </summary>
        public void SetDctAndRegFaceThumb(Image dctImage, bool dctResult,Image regImage,bool regResult) {
            if (this._alarmDialog != null && this._alarmDialog.Mode == NotificationWindow.NotificationMode.FaceMatching) {
                this._alarmDialog.SearchFaceImage = ImageAssistant.ConvertBitmapToBitmapImage(new Drawing.Bitmap(regImage), ImageAssistant.ConvertImageFormat.JPG);
                this._alarmDialog.RegistFaceImage = ImageAssistant.ConvertBitmapToBitmapImage(new Drawing.Bitmap(dctImage), ImageAssistant.ConvertImageFormat.JPG);
                this._alarmDialog.LiveBtn.Visibility = Visibility.Visible;
                this._alarmDialog.PlayBtn.Visibility = Visibility.Visible;
                this._alarmDialog.CloseBtn.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Category and score default to 0 and 0.0 when the alarm has no face-matching data, so
        /// rules keyed on a category see 0 for ordinary alarms.
        /// </summary>
        protected void ExDeviceLinkage(AlarmEventArgs e) {
            int category = 0;
            double score = 0.0;
            if (e.FMAlarmData != null) {
                category = e.FMAlarmData.Category;
                score = e.FMAlarmData.Score;
            }

            //外部機器連動処理
            if (_contentData.m_ExDeviceSetting.ExDeviceUse && ConstantManager.Instance.GetAsInt("ExDevice") == 1) {
                ExDeviceLinkageModel model = this._contentData.m_ExDeviceInfoModule.GetExDeviceAlarmInfo(e.EquipmentId, e.CameraId, e.Message, category);
                if (model != null) {
                    _contentData.m_ExDeviceControl.Init(model, score);
                    if (_contentData.m_ExDeviceControl.ExDeviceControlOn() == false) {
                        APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "ExDeviceControlOn() ランプ＆ブザー設定OFF");
                    }
                }
            }
            //PTZプリセット連動処理
            ExDeviceLinkageModel PTZPresetlModel = this._contentData.m_ExDeviceInfoModule.GetPTZPresetAlarmInfo(e.EquipmentId, e.CameraId, e.Message, category);
            // PTZ preset linkage is checked regardless of the external-device setting.
            // ActionTargetID is treated as a camera ID, from which the equipment ID and channel
            // are derived. The request goes out through the WCF control of the first
            // OperationTabItem.
            if (PTZPresetlModel != null) {
                OperationTabItem opeTab = null;
                foreach (Object item in this._masterWindow.Tab_Dragablez.Items) {
                    if (item is OperationTabItem) {
                        opeTab = item as OperationTabItem;
                        break;
                    }
                }
                SvPresetLinkageNtyData preset = new SvPresetLinkageNtyData();
                preset.equipmentID = DisplayControl.GetEquipmentID(PTZPresetlModel.ActionTargetID);
                preset.cameraID = PTZPresetlModel.ActionTargetID;
                preset.cameraCh = DisplayControl.GetCameraCh(PTZPresetlModel.ActionTargetID);
                preset.ptzPreset = PTZPresetlModel.PTZPreset;
                opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.PresetLinkageNty(DisplayControl.GetEquipmentID(PTZPresetlModel.ActionTargetID), PTZPresetlModel.ActionTargetID, DisplayControl.GetCameraCh(PTZPresetlModel.ActionTargetID), PTZPresetlModel.PTZPreset);
            }
        }

        /// <summary>
        /// 故障通知受信処理
        /// </summary>
        /// <param name="e">故障発生イベント通知内容</param>
        /// <param name="cameraState">カメラ通信状態</param>
        public void HardwareErrorEventHandler(HardwareErrorEventArgs e, HardwareErrorEventArgs.CameraConnectionState cameraState) {

            // opeTab is assigned only inside the log-refresh loop. The camera icon update at the
            // end therefore needs trouble display on, the hardwareErrorLog permission, and an
            // existing OperationTabItem.
            OperationTabItem opeTab = null;
            APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "HardwareErrorEventHandler() Start");
            if (e != null) {
                APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "HardwareErrorEventHandler() EquipmentId=" + e.EquipmentId + ", CameraId=" + e.CameraId + ", message=" + e.Message);

                // The mini window depends on TroubleDispFlag, while the trouble buzzer below
                // sounds for every non-null event.
                if (RegistryAssistant.Instance.SystemSettingData.TroubleDispFlag == true) {
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG) == true) {
                        //故障ログ情報取得処理を呼出
                        foreach (Object item in this._masterWindow.Tab_Dragablez.Items) {
                            if (item is OperationTabItem) {
                                opeTab = item as OperationTabItem;
                                opeTab.OperationTabItemContent.HardwareErrorLogControl.GetTroubleNoticeInfo(true);
                                break;
                            }
                        }
                    }
                    #region Hardware Notification
                    //2013/06/05 アラーム表示改修 追加
                    String alarmEquipmentName = DisplayControl.GetEquipmentName(e.EquipmentId);
                    String alarmCameraName = DisplayControl.GetCameraName(e.CameraId);

                    //ポップアップメッセージ
                    this._contentData._fullScreenPopupMessageFlg = false;
                    //ErrInfo変換
                    string msg;
                    // Messages from face-matching server equipment carry an error ID, which is
                    // converted to display text. Messages from other equipment are shown as
                    // received.
                    if (FMServerDataManager.Instance.CheckFMServerID(e.EquipmentId)){
                        msg = FMServerDataManager.Instance.ConvertErrorIDToErrorInfo(e.Message);
                    }else{
                        msg = e.Message;
                    }

                    // The flag is set before the window is shown because HardwareClosed reads it
                    // to choose the expander. Network errors write the same field, so the most
                    // recent event kind decides.
                    alarmTypeFlag = AlarmType.HARDWARE;
                    this.ShowHardwareDialog(msg, e.Date, alarmEquipmentName, alarmCameraName);

                    #endregion
                }
                //故障発生時にブザーを鳴らす
                SoundBuzzer(TROUBLE_SOUND, null);

                // The gate reads the cameraState argument, while the icon is set from
                // e.CameraState. A state of None leaves the icon unchanged.
                if (cameraState != HardwareErrorEventArgs.CameraConnectionState.None && opeTab != null) {
                    _masterWindow.SetCameraIcon(e.CameraState, e.EquipmentId, e.CameraId);
                }
            }
            APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "HardwareErrorEventHandler() End");
        }

        /// <summary>
        /// 故障通知受信処理
        /// </summary>
        /// <param name="sender">EquipmentManager</param>
        /// <param name="e">故障発生イベント通知内容</param>
        public void HardwareErrorEvent2Handler(object sender, HardwareErrorEventArgs e) {

            // Follows the same steps as the two-argument handler, but takes the connection state
            // from e.CameraState for both the gate and the icon. It writes the same log texts, so
            // the log does not show which of the two ran.
            OperationTabItem opeTab = null;
            APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "HardwareErrorEventHandler() Start");
            if (e != null) {
                APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "HardwareErrorEventHandler() EquipmentId=" + e.EquipmentId + ", CameraId=" + e.CameraId + ", message=" + e.Message);

                if (RegistryAssistant.Instance.SystemSettingData.TroubleDispFlag == true) {
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG) == true) {
                        //故障ログ情報取得処理を呼出
                        foreach (Object item in this._masterWindow.Tab_Dragablez.Items) {
                            if (item is OperationTabItem) {
                                opeTab = item as OperationTabItem;
                                opeTab.OperationTabItemContent.HardwareErrorLogControl.GetTroubleNoticeInfo(true);
                                break;
                            }
                        }
                    }
                    #region Hardware Notification
                    //2013/06/05 アラーム表示改修 追加
                    String alarmEquipmentName = DisplayControl.GetEquipmentName(e.EquipmentId);
                    String alarmCameraName = DisplayControl.GetCameraName(e.CameraId);

                    //ポップアップメッセージ
                    this._contentData._fullScreenPopupMessageFlg = false;
                    //ErrInfo変換
                    string msg;
                    if (FMServerDataManager.Instance.CheckFMServerID(e.EquipmentId)){
                        msg = FMServerDataManager.Instance.ConvertErrorIDToErrorInfo(e.Message);
                    }else{
                        msg = e.Message;
                    }

                    alarmTypeFlag = AlarmType.HARDWARE;
                    this.ShowHardwareDialog(msg, e.Date, alarmEquipmentName, alarmCameraName);

                    #endregion
                }
                //故障発生時にブザーを鳴らす
                SoundBuzzer(TROUBLE_SOUND, null);

                if (e.CameraState != HardwareErrorEventArgs.CameraConnectionState.None && opeTab != null) {
                    _masterWindow.SetCameraIcon(e.CameraState, e.EquipmentId, e.CameraId);
                }
            }
            APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "HardwareErrorEventHandler() End");
        }

        /// <summary>
        /// ネットワーク通知受信処理
        /// </summary>
        /// <param name="sender">イベント通知元</param>
        /// <param name="e">NetworkErrorEventArgs</param>
        public void NetworkErrorEventHandler(object sender, NetworkErrorEventArgs e) {
            // Event-signature wrapper; all the work happens in the single-argument overload.
            NetworkErrorEventHandler(e);
        }

        /// <summary>
        /// ネットワーク通知受信処理
        /// </summary>
        /// <param name="e">NetworkErrorEventArgs</param>
        public void NetworkErrorEventHandler(NetworkErrorEventArgs e) {
            // MutexMessage is taken below and released on both exits: the early return and the end
            // of the method. Any new return path must release it too, or later network
            // notifications would wait on it.
            APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "NetworkErrorEventHandler() Start");

            // NET通知スレッド用排他制御
            AsmMutex.WaitMutex(AsmMutex.MutexMessage, -1);
       
            // A null argument skips all processing and goes straight to the release at the end.
            if (e != null) {
                APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "NetworkErrorEventHandler() EquipmentId=" + e.EquipmentId + ", CameraId=" + e.CameraId + ", ErrInfo=" + e.NetworkErrorInfo + ", MessageId=" + e.MessageId);

                OperationTabItem opeTab = null;
                foreach (Object item in this._masterWindow.Tab_Dragablez.Items) {
                    if (item is OperationTabItem) {
                        opeTab = item as OperationTabItem;
                        break;
                    }
                }
                // Without a reachable WCF control nothing can be notified. The mutex is released
                // and the method returns before the shared-memory flag, dialog, buzzer and icon
                // steps.
                if (opeTab == null || opeTab.OperationTabItemContent == null || opeTab.OperationTabItemContent.LiveIPAssist == null || opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl == null) {
                    AsmMutex.ReleaseMutex(AsmMutex.MutexMessage);
                    return;
                }

                // ネットワーク異常時に遅延対抗を有効にするため、装置の遅延対抗を強制的に0にしておく。
                if (e.NetworkErrorInfo == NetworkErrorStatus.Error) {
                    // This check runs before the status chain below. An Error status therefore
                    // also reaches the encoder restart branch further down when
                    // ApplicationExecutionStatus is false.
                    opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.HealthCheckNty(SvHealthCheckNtyData.HealthCheckSetType.Replay, e.EquipmentId);
                } else if (e.NetworkErrorInfo == NetworkErrorStatus.Stop) {
                    opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.HealthCheckNty(SvHealthCheckNtyData.HealthCheckSetType.Stop, e.EquipmentId);
                }

                // A restart status deletes and restarts the stream for the equipment and camera,
                // then mutes the extraction audio so the microphone is stopped on reconnection.
                if (e.NetworkErrorInfo == NetworkErrorStatus.NogoodEncoderStopRestart) {
                    APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "NetworkErrorEventHandler() Restart " + e.NetworkErrorInfo);
                    opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.DelAndRestartNty(e.EquipmentId, e.CameraId);

                    // 再接続ならばマイクを止める
                    opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.RestartMute, "0");

                } else if (e.NetworkErrorInfo == NetworkErrorStatus.NogoodEncoderRestartEnd) {
                    //処理なし
                } else if (e.NetworkErrorInfo == NetworkErrorStatus.LiveRestart) {
                    // After a live restart the fisheye view is restarted. The method then finds
                    // which area counts as the single fixed area for the current layout, so audio
                    // can be muted if that area shows this camera.
                    opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.FisheyeCtlNty(SvFisheyeCtlNtyData.FisheyeCtlDataType.Restart, e.EquipmentId, e.CameraId);

                    // The area mode is converted to a screen count, adjusted by GetScreenCount,
                    // and used to fetch the list of area numbers. Only the first entry is used, by
                    // the composite layouts below.
                    int areaMode = opeTab.OperationTabItemContent.displayControl.AreaModeToScreenCnt(this._contentData._areaMode);
                    areaMode = DisplayControl.GetScreenCount(areaMode, this._contentData._areaMode);
                    int[] areaList = this._contentData._screenComponent.GetAreaNo(areaMode);
                    //シーケンス表示中は強制的に0に復帰させる

                    //1画面固定のエリア確認
                    int area = 0;
                    // AreaFull uses the selected area. The double, quadruple and nine-division
                    // modes use the fixed indices 2, 16 and 18. Each composite layout uses the
                    // first entry of areaList, and any other mode uses 0.
                    switch (this._contentData._areaMode) {
                        case AreaModeType.AreaFull: //エリア拡大表示 アラームの時は表示中エリアに置き換え
                            area = this._contentData._selectArea;
                            break;
                        case AreaModeType.AreaDouble:
                            area = 2;
                            break;
                        case AreaModeType.AreaQuadruple:
                            area = 16;
                            break;
                        case AreaModeType.AreaNineDivision:
                            area = 18;
                            break;
                        case AreaModeType.Area4Plus1:
                        case AreaModeType.Area9Plus1:
                        case AreaModeType.Area16Plus1:
                        case AreaModeType.Area25Plus1:
                        case AreaModeType.Area36Plus1:
                        case AreaModeType.Area49Plus1:
                        case AreaModeType.Area64Plus1:
                        case AreaModeType.Area4Plus4:
                        case AreaModeType.Area2Plus4Lan2Plus5:
                        case AreaModeType.Area1Plus4Lan1Plus5:
                        case AreaModeType.Area8Lan8Plus27:
                        case AreaModeType.Area8Lan8Plus17:
                        case AreaModeType.Area8Lan8Plus15:
                        case AreaModeType.Area8Lan8Plus10:
                        case AreaModeType.Area8Lan6Plus9:
                        case AreaModeType.Area8LanAPlus4:
                        case AreaModeType.Area8Lan7Plus1:
                        case AreaModeType.Area8Lan6Plus1:
                        case AreaModeType.Area8Lan5Plus1:
                        case AreaModeType.Area8Lan4Plus1:
                        case AreaModeType.Area8Lan3Plus1:
                        case AreaModeType.Area8Lan2Plus1:
                        case AreaModeType.Area8Lan1Plus1:
                        case AreaModeType.AreaLayout1:
                        case AreaModeType.AreaLayout2:
                        case AreaModeType.AreaLayout3:
                        case AreaModeType.AreaLayout4:
                        //2013-12-11 add areaLayout5,6
                        case AreaModeType.AreaLayout5:
                        case AreaModeType.AreaLayout6:
                        //2014-08-26 add 3+4
                        case AreaModeType.Area3Plus4:
                            area = areaList[0];
                            break;
                        default:
                            area = 0;
                            break;
                    }

                    // Audio is muted with LiveMute "1" only if the chosen area's camera matches
                    // the restarted camera.
                    if (this._contentData._areaInfo[area].imageInfo.cameraID == e.CameraId) {
                        opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.LiveMute, "1");
                    }

                    // With the visibility enhancement option present, the last enhancement and
                    // exclusion-area settings are sent again so the restarted stream keeps them.
                    if (ConstantManager.OptionList.Contains(OptionFunction.VisibilityEnhancement)) {
                        //視認性向上表示の再通知必要な場合は再送する
                        if (VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode) {
                            VisibilityEnhancementControl.Instance.SetVisibilityEnhancementForResolutionChange(VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo);
                        }
                        if (VisibilityEnhancementDataManager.Instance.PrevSendMaskMode) {
                            VisibilityEnhancementControl.Instance.SetEnhancementExclusionAreaForResolutionChange(VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos, VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos);
                        }
                    }

                    // Cropping is stopped for every display method except DotByDot.
                    if (RegistryAssistant.Instance.ImageDisplayMethod != RegistryAssistant.ImageDisplayMethodType.DotByDot) {
                        opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.OtherStop, "0");
                    }

                    //PCMOR機能
                    if (ConstantManager.OptionList.Contains(OptionFunction.VmonitorPcMor) && _contentData._pcMorCheckFlag) {
                        // Both notifications carry the same data and are sent in this order: the
                        // before-MOR time first, then the recalculation.
                        var pcMorData = new SvMorPcNtyData();
                        pcMorData.cameraId = e.CameraId; //※単位は秒

                        opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.MorPcNty(SvMorPcNtyData.MorPcType.BeforeMorTime, pcMorData);
                        opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.MorPcNty(SvMorPcNtyData.MorPcType.TimeRecalc, pcMorData);
                    }
                } else if (e.NetworkErrorInfo == NetworkErrorStatus.ReplayEnd) {
                    //処理なし
                } else if (e.NetworkErrorInfo == NetworkErrorStatus.Replay) {
                    // For Replay the area is computed only when playback is paused. This switch
                    // has no AreaFull case, so full-screen mode falls to area 0.
                    int areaMode = opeTab.OperationTabItemContent.displayControl.AreaModeToScreenCnt(this._contentData._areaMode);
                    areaMode = DisplayControl.GetScreenCount(areaMode, this._contentData._areaMode);
                    int[] areaList = this._contentData._screenComponent.GetAreaNo(areaMode);

                    if (this._contentData.PlayState == PlayStateType.pause) {
                        //1画面固定のエリア確認
                        int area = 0;
                        switch (this._contentData._areaMode) {
                            case AreaModeType.AreaDouble:
                                area = 2;
                                break;
                            case AreaModeType.AreaQuadruple:
                                area = 16;
                                break;
                            case AreaModeType.AreaNineDivision:
                                area = 18;
                                break;
                            case AreaModeType.Area4Plus1:
                            case AreaModeType.Area9Plus1:
                            case AreaModeType.Area16Plus1:
                            case AreaModeType.Area25Plus1:
                            case AreaModeType.Area36Plus1:
                            case AreaModeType.Area49Plus1:
                            case AreaModeType.Area64Plus1:
                            case AreaModeType.Area4Plus4:
                            case AreaModeType.Area2Plus4Lan2Plus5:
                            case AreaModeType.Area1Plus4Lan1Plus5:
                            case AreaModeType.Area8Lan8Plus27:
                            case AreaModeType.Area8Lan8Plus17:
                            case AreaModeType.Area8Lan8Plus15:
                            case AreaModeType.Area8Lan8Plus10:
                            case AreaModeType.Area8Lan6Plus9:
                            case AreaModeType.Area8LanAPlus4:
                            case AreaModeType.Area8Lan7Plus1:
                            case AreaModeType.Area8Lan6Plus1:
                            case AreaModeType.Area8Lan5Plus1:
                            case AreaModeType.Area8Lan4Plus1:
                            case AreaModeType.Area8Lan3Plus1:
                            case AreaModeType.Area8Lan2Plus1:
                            case AreaModeType.Area8Lan1Plus1:
                            case AreaModeType.AreaLayout1:
                            case AreaModeType.AreaLayout2:
                            case AreaModeType.AreaLayout3:
                            case AreaModeType.AreaLayout4:
                            case AreaModeType.AreaLayout5:
                            case AreaModeType.AreaLayout6:
                            case AreaModeType.Area3Plus4:
                                area = areaList[0];
                                break;
                            default:
                                area = 0;
                                break;
                        }

                        if (this._contentData._areaInfo[area].imageInfo.cameraID == e.CameraId) {
                            opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.LiveMute, "1");
                        }
                    }
                } else if (e.NetworkErrorInfo == NetworkErrorStatus.NogoodReplay) {
                    new ReturnInfo(ReturnInfo.PROCESS_TYPE_NOGOOD_REPLAY_ALARMNOTIFY);
                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject")) {
                    }
                } else if (e.NetworkErrorInfo == NetworkErrorStatus.LimitOver) {
                    //処理なし
                } else if (e.NetworkErrorInfo == NetworkErrorStatus.Return) {
                    // Return and Cancel send the same text notification when the PCMOR display
                    // flag is set. They differ only in txtType: 1 for the countdown here, 0 for
                    // blank text in the Cancel branch.
                    if (RegistryAssistant.Instance.SystemSettingData.PcMorDispTextFlag) {
                        SvMorPcNtyData morData = new SvMorPcNtyData();
                        morData.txtType = 1;//カウントダウン
                        morData.cameraId = e.CameraId; //※単位は秒
                        morData.txtPosition = RegistryAssistant.Instance.SystemSettingData.PcMorDispTextPosition;

                        //PCMOR時間表示文字通知
                        opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.MorPcNty(SvMorPcNtyData.MorPcType.TextMessage, morData);
                    }
                } else if (e.NetworkErrorInfo == NetworkErrorStatus.Cancel) {
                    if (RegistryAssistant.Instance.SystemSettingData.PcMorDispTextFlag) {
                        SvMorPcNtyData morData = new SvMorPcNtyData();
                        morData.txtType = 0;//空白
                        morData.cameraId = e.CameraId; //※単位は秒
                        morData.txtPosition = RegistryAssistant.Instance.SystemSettingData.PcMorDispTextPosition;

                        //PCMOR時間表示文字通知
                        opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.MorPcNty(SvMorPcNtyData.MorPcType.TextMessage, morData);
                    }
                } else if (e.NetworkErrorInfo == NetworkErrorStatus.PasswordCipherDisp) {
                    #region エリア識別
                    // The password prompt needs two conditions: no running sequence timer (seqNow
                    // stays true), and the camera in area 0 or an AreaFull layout. area is the
                    // first index showing the camera, or 0 if none does.
                    int area = 0;
                    bool cipher = true;
                    bool seqNow = true;
                    if (opeTab.OperationTabItemContent.displayControl.SequenceTimer != null && opeTab.OperationTabItemContent.displayControl.SequenceTimer.IsEnabled == true) {
                        seqNow = false;
                    }
                    for (int i = 0; i < this._contentData._areaInfo.Length; ++i) {
                        if (this._contentData._areaInfo[i].imageInfo.cameraID == e.CameraId) {
                            area = i;
                            break;
                        }
                    }
                    if (this._contentData._areaMode != AreaModeType.AreaFull && area > 0) {
                        //complexの場合で、選択AREAO以外は映像ソースとしては表示していない
                        cipher = false;
                    }
                    #endregion

                    if (seqNow && cipher) {
                        // The new thread only posts the dialog to the tab's dispatcher, so the
                        // modal dialog runs later on the UI thread, after this handler has
                        // released its mutex. The lambda captures opeTab, area and e. The password
                        // is sent only when the dialog returns true.
                        Thread thread = new Thread(() => {
                            opeTab.Dispatcher.BeginInvoke((Action)(() => {
                                CipherConfirmDialog ccd = new CipherConfirmDialog(this._masterWindow);
                                if (ccd.ShowDialog() == true) {
                                    opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.SetCipherKeyNty(e.CameraId, ccd.Pass1.Password, area);
                                }
                            }));
                        });
                        thread.Start();
                    }
                } else if (!e.ApplicationExecutionStatus) {
                    //通信異常 NetworkErrorInfo.Error
                    //暗号化エラー NetworkErrorInfo.StopEncrypt
                    //エンコードエラー NetworkErrorInfo.StopEncode
                    if (e.NetworkErrorInfo == NetworkErrorStatus.Error
                        || e.NetworkErrorInfo == NetworkErrorStatus.StopEncrypt
                        || e.NetworkErrorInfo == NetworkErrorStatus.StopEncode) {
                        //エンコーダーの再起動
                        APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "NetworkErrorEventHandler() RestartNoGood " + e.NetworkErrorInfo );

                        // For the network mic OK message, the CameraId field holds a mic ID. It is
                        // mapped to its camera and that camera's equipment before the restart;
                        // other messages use the IDs as received.
                        int eqid = e.EquipmentId;
                        int cmid = e.CameraId;
                        if(e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK"){
                            //CameraIDで送られてくるため、NetMicで戻して、装置IDも求める
                            NetworkMic.MicHealthStateManager.Instance.GetCamID(e.CameraId, out cmid);
                            eqid = DisplayControl.GetEquipmentID(cmid);
                        }

                        // Visibility enhancement is resent only when the selected area belongs to
                        // this equipment and either shows this camera or the camera ID is 0. A
                        // zero camera ID applies the event to the whole equipment.
                        if (ConstantManager.OptionList.Contains(OptionFunction.VisibilityEnhancement) && _contentData._areaInfo[_contentData._selectArea].imageInfo.equipmentID == eqid) {
                            if (_contentData._areaInfo[_contentData._selectArea].imageInfo.cameraID == cmid || cmid == EQUIPMENT_ID_NO_PROC) {
                                //視認性向上表示の再通知必要な場合は再送する
                                if (VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode) {
                                    VisibilityEnhancementControl.Instance.SetVisibilityEnhancementForResolutionChange(VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo);
                                }
                                if (VisibilityEnhancementDataManager.Instance.PrevSendMaskMode) {
                                    VisibilityEnhancementControl.Instance.SetEnhancementExclusionAreaForResolutionChange(VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos, VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos);
                                }
                            }
                        }

                        // The restart request is followed by an extraction-audio mute, the same as
                        // in the restart branch above.
                        opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.RestartNogoodNty(eqid, cmid);

                        // 再起動したならマイクを止める
                        opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.RestartMute, "0");


                        // Health flags are updated only for IDs already in the dictionaries;
                        // unknown IDs are not added. These flags feed the execution check near the
                        // end of the method.
                        if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK") {
                            if (NetworkMic.MicHealthStateManager.Instance.MicHealth.ContainsKey(e.CameraId)) {
                                NetworkMic.MicHealthStateManager.Instance.MicHealth[e.CameraId] = true;
                            }
                        } else if (e.MessageId == "NW_LOG_HEALTH_CAMERA_OK") {
                            if (NetworkMic.MicHealthStateManager.Instance.CamHealth.ContainsKey(e.CameraId)) {
                                NetworkMic.MicHealthStateManager.Instance.CamHealth[e.CameraId] = true;
                            }

                        }

                    } else {
                        //異常時のエリア状態遷移は、
                        //切断中、もしくは、再生中の場合は、映像消し・アイコン表示。
                        //詳細は、
                        //映像エリア表示状態0 : "通常画面状態"  ※映像消ししない可能性あり
                        //映像エリア表示状態1 : "再生中"  ※停止する機能なし
                        //映像エリア表示状態2 : "停止中" 映像消し・アイコン表示
                        //映像エリア表示状態3 : "切断中" 映像消し・アイコン表示
                        APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "NetworkErrorEventHandler() StopArea " + e.NetworkErrorInfo);

                        // In the stop path, enhancement is cleared under the same equipment and
                        // camera match that the resend path uses.
                        if (ConstantManager.OptionList.Contains(OptionFunction.VisibilityEnhancement) && _contentData._areaInfo[_contentData._selectArea].imageInfo.equipmentID == e.EquipmentId) {
                            if (_contentData._areaInfo[_contentData._selectArea].imageInfo.cameraID == e.CameraId || e.CameraId == EQUIPMENT_ID_NO_PROC) {
                                //視認性向上表示を解除する
                                if (VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode) {
                                    VisibilityEnhancementControl.Instance.ClearVisibilityEnhancementForNWError();
                                }
                            }
                        }

                        // Playback is stopped only when the selected area holds a VIBOX in play
                        // state and the event names exactly that equipment and camera. PlayState
                        // is then reset to none.
                        if (this._contentData._areaInfo[this._contentData._selectArea].imageInfo.equipmentType == (int)EquipmentManager.EquipIDTypes.VIBOX &&
                            this._contentData.PlayState == ImageAreaUC.PlayStateType.play &&
                            e.EquipmentId == this._contentData._areaInfo[this._contentData._selectArea].imageInfo.equipmentID &&
                            e.CameraId == this._contentData._areaInfo[this._contentData._selectArea].imageInfo.cameraID) {
                            //VIBOX再生領域通信異常の場合、停止を送る
                            opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.EdgeRecordingCtlNty(EdgeCommonManager.Instance.GetCameraSDPlayControlMessage2(this._contentData._selectArea, EdgeCommonManager.CameraSDPalyModeType.ExitPlayback, -1, -1, null));
                            this._contentData.PlayState = ImageAreaUC.PlayStateType.none;
                        }

                        // Pan-tilt close and area stop are sent for every stop case. The stop
                        // request carries the status as an int.
                        opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.ASR500PantiltCloseNty();

                        opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.StopAreaNty(e.EquipmentId, e.CameraId, (int)(e.NetworkErrorInfo), true);

                        // This switch maps only the double, quadruple and nine-division modes to
                        // the fixed indices 2, 16 and 18. Every other mode, including the
                        // composite layouts, checks area 0.
                        int areaMode = 0;
                        switch (this._contentData._areaMode) {
                            case AreaModeType.AreaDouble:
                                areaMode = 2;
                                break;
                            case AreaModeType.AreaQuadruple:
                                areaMode = 16;
                                break;
                            case AreaModeType.AreaNineDivision:
                                areaMode = 18;
                                break;
                            default:
                                areaMode = 0;
                                break;
                        }
                        // Audio is muted only when the checked area shows this camera and the
                        // camera control panel is on page 2 or 3.
                        if (this._contentData._areaInfo[areaMode].imageInfo.cameraID == e.CameraId) {
                            //2画面以上での選択（アラームの時は0）の場合、音声は消音状態
                            //2014-12-02 FourStream対応
                            //FourStream使わない時は、いままでどおり
                            if (this._contentData.cameraControlPanelPage == 2 || this._contentData.cameraControlPanelPage == 3) {
                                opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.StopMute, "1");
                            }
                        }
                        // The NG messages mark the mic or camera unhealthy, again only for IDs
                        // already present.
                        if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_NG") {
                            if (NetworkMic.MicHealthStateManager.Instance.MicHealth.ContainsKey(e.CameraId)) {
                                NetworkMic.MicHealthStateManager.Instance.MicHealth[e.CameraId] = false;
                            }
                        } else if (e.MessageId == "NW_LOG_HEALTH_CAMERA_NG") {
                            if (NetworkMic.MicHealthStateManager.Instance.CamHealth.ContainsKey(e.CameraId)) {
                                NetworkMic.MicHealthStateManager.Instance.CamHealth[e.CameraId] = false;
                            }
                        }

                    }
                }
                // The shared-memory write is guarded by a second mutex taken while MutexMessage is
                // still held, so the lock order is MutexMessage then Mutex. It runs for every
                // non-null event that passed the WCF check, whatever its status.
                AsmMutex.WaitMutex(AsmMutex.Mutex, -1);
                EquipmentIDProcWaitFlgSetInfoShare(e.EquipmentId, (int)EquipmentIDProcWaitStates.R_NETWORK_ProcWait);
                AsmMutex.ReleaseMutex(AsmMutex.Mutex);

                // An empty message ID or the camera UID OK message causes no log refresh, dialog,
                // buzzer or icon change.
                if (e.MessageId != "" && e.MessageId != "NW_LOG_CAMERAUID_OK") {
                    // With trouble display on, the network log is refreshed and the hardware mini
                    // window shows the message text. A non-null ChangeEquipmentName replaces the
                    // looked-up equipment name. The buzzer below sounds regardless of this flag.
                    if (RegistryAssistant.Instance.SystemSettingData.TroubleDispFlag) {
                        if (opeTab != null) {
                            opeTab.OperationTabItemContent.NetworkErrorLogControl.GetNwAlarmNoticeInfo(true);
                        }
                        //2013/06/05 アラーム表示改修 追加
                        String tEquipmentName = "";
                        if (e.ChangeEquipmentName == null) {
                            tEquipmentName = DisplayControl.GetEquipmentName(e.EquipmentId);
                        } else {
                            tEquipmentName = e.ChangeEquipmentName;
                        }
                        String slmearmCameraName = DisplayControl.GetCameraName(e.CameraId);

                        String message = opeTab.OperationTabItemContent.NetworkErrorLogControl.GetString(e.MessageId, 0);

                        alarmTypeFlag = AlarmType.NETWORK;
                        this.ShowHardwareDialog(message, e.RiseNetworkErrorTime, tEquipmentName, slmearmCameraName);
                    }

                    SoundBuzzer(TROUBLE_SOUND, null);

                    //マイクミュートの場合は条件を付加
                    //PCMORの「TSネット」ではマイクはNGになるので
                    bool execution = true;
                    // The icon update is skipped when the partner device is unhealthy. A camera OK
                    // counts only if its paired mic is healthy, and a mic OK only if its paired
                    // camera is healthy. For example, camera OK while the paired mic is flagged
                    // false leaves the icon as it was; without a pairing, execution stays true.
                    if (e.MessageId == "NW_LOG_HEALTH_CAMERA_OK") {
                        int micEqId;
                        if (NetworkMic.MicHealthStateManager.Instance.GetMicID(e.CameraId, out micEqId)) {
                            execution = NetworkMic.MicHealthStateManager.Instance.MicHealth[micEqId];
                        }
                    } else if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK") {
                        int cameraId;
                        NetworkMic.MicHealthStateManager.Instance.GetCamID(e.CameraId, out cameraId);
                        if (NetworkMic.MicHealthStateManager.Instance.CamHealth.ContainsKey(cameraId)) {
                            execution = NetworkMic.MicHealthStateManager.Instance.CamHealth[cameraId];
                        }
                    }

                    if (execution) {
                        // Mic messages carry a mic ID here too, so the camera and equipment IDs
                        // are derived before the icon is updated.
                        int eqId = e.EquipmentId;
                        int cmId = e.CameraId;
                        if (e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_NG" || e.MessageId == "NW_LOG_HEALTH_NETWORK_MIC_OK") {
                            //CameraIDで送られてくるため、NetMicで戻して、装置IDも求める
                            NetworkMic.MicHealthStateManager.Instance.GetCamID(e.CameraId, out cmId);
                            eqId = DisplayControl.GetEquipmentID(cmId);
                        }

                        // OK messages set the camera icon to Internal_Good and NG messages set it
                        // to Internal_Bad. Any other message ID leaves the icon unchanged.
                        switch (e.MessageId) {
                            case "NW_LOG_HEALTH_OK":
                            case "NW_LOG_HEALTH_ENCODER_OK":
                            case "NW_LOG_HEALTH_CAMERA_OK":
                            case "NW_LOG_HEALTH_NETWORK_MIC_OK":
                                _masterWindow.SetCameraIcon(HardwareErrorEventArgs.CameraConnectionState.Internal_Good, eqId, cmId);
                                break;
                            case "NW_LOG_HEALTH_NG":
                            case "NW_LOG_HEALTH_ENCODER_NG":
                            case "NW_LOG_HEALTH_CAMERA_NG":
                            case "NW_LOG_HEALTH_NETWORK_MIC_NG":
                                _masterWindow.SetCameraIcon(HardwareErrorEventArgs.CameraConnectionState.Internal_Bad, eqId, cmId);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            //マルチスレッド排他の物理的解除はEndが1回も動作しないと成功しないようにして
            //新→旧のイベントが突き抜けないようにする                                        固まったらわかるはず。
            AsmMutex.ReleaseMutex(AsmMutex.MutexMessage);

            APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "NetworkErrorEventHandler() end");
        }

        /// <summary>
        /// 使用期間超過ダイアログ表示処理
        /// </summary>
        public void ShowExpirationDialog() {
            // The expiration window is created once and reused; repeated calls reset the same
            // texts and increment Count. SetLocation is called before Show so the window appears
            // in place. SetLocation measures it first, so it always takes the top slot.
            if (this._expirationDialog == null) {
                this._expirationDialog = new NotificationWindow(this._masterWindow, NotificationWindow.NotificationMode.Demo);
                this._expirationDialog.OutlineText = MainAPResource.AF_ETC_LICENCEREGIST_MESSAGE;
                this._expirationDialog.TopDetailText = MainAPResource.LR_POPUP_MEGGASE;
                this._expirationDialog.MidDetailText = "";
                this._expirationDialog.BotDetailText = "";
                this.SetLocation();
                this._expirationDialog.Count = 1;
                this._expirationDialog.CloseBtn.Click += this.ExpirationCloseBtn_Click;
                // Nothing happens on Closed; the close button handler does the cleanup.
                this._expirationDialog.Closed += this.ExpirationClosed;
                this._expirationDialog.Show();
            } else {
                this._expirationDialog.OutlineText = MainAPResource.AF_ETC_LICENCEREGIST_MESSAGE;
                this._expirationDialog.TopDetailText = MainAPResource.LR_POPUP_MEGGASE;
                this._expirationDialog.MidDetailText = "";
                this._expirationDialog.BotDetailText = "";
                this.SetLocation();
                this._expirationDialog.Count++;

            }
        }

        /// <summary>
        /// 使用期間超過ダイアログClosedイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ExpirationClosed(object sender, System.EventArgs e) {
        }

        /// <summary>
        /// 使用期間超過ダイアログ閉じるボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ExpirationCloseBtn_Click(object sender, RoutedEventArgs e) {
            // The field is cleared before SetLocation so the alarm and hardware windows move up
            // into the freed space.
            this._expirationDialog.Close();
            this._expirationDialog = null;
            this.SetLocation();
        }

        /// <summary>
        /// ミニウィンドウ表示位置計算
        /// </summary>
        public void SetLocation() {

            // Windows are stacked from the top: each AdjustSize call gets the running offset,
            // which then grows by that window's height. The expiration window goes first. With
            // both other windows open, the hardware window comes next if its Order is Second,
            // otherwise the alarm window does. For example, an expiration window 120 high and a
            // hardware window 150 high with Order Second give offsets 0, 120 and 270.
            bool fullmode = this._masterWindow.IsFullscreenMode;
            double scaleX = (this._masterWindow.DataContext as AsmWindowViewModel).ScaleX;
            double addtopHight = 0;
            if (this._expirationDialog != null) {
                //使用期間超過通知ダイアログ
                this._expirationDialog.AdjustSize(scaleX, addtopHight, fullmode);
                addtopHight += this._expirationDialog.Height;
            }

            NotificationWindow temFirst = this._alarmDialog;
            NotificationWindow temSecond = this._hardwareDialog;

            //temFirstに優先度を上げるように変更
            if (temFirst == null) {
                // With no alarm window, the hardware window moves into the first slot alone and is
                // placed by the single-window branch below.
                temFirst = temSecond;
                temSecond = null;
            }
            
            if (temFirst != null) {
                if (temSecond != null) {
                    //どちらも表示状態
                    if (temSecond.Order == NotificationWindow.PopupOrder.Second) {
                        //アラームが２画面目
                        temSecond.AdjustSize(scaleX, addtopHight, fullmode);

                        //高さ加算
                        addtopHight += temSecond.Height;

                        temFirst.AdjustSize(scaleX, addtopHight, fullmode);

                    } else {
                        //故障が２画面目
                        temFirst.AdjustSize(scaleX, addtopHight, fullmode);

                        //高さ加算
                        addtopHight += temFirst.Height;

                        temSecond.AdjustSize(scaleX, addtopHight, fullmode);
                    }
                }else{
                    //どちらか一方
                    temFirst.AdjustSize(scaleX, addtopHight, fullmode);
                }
            }
        }

          /// <summary>
          /// Replaces the settings loaded by the constructor. The alarm handler reads
          /// AutoMapSwitchFlag from the current settings on the map-shown path.
          /// </summary>
          public void SetAlarmInformation(AlarmSettingModel newAlarmInfo)
        {
            this._alarmInfo = newAlarmInfo;
        }

        /// <summary>アラーム設定</summary>
        private AlarmSettingModel _alarmInfo = new AlarmSettingModel();

        /// <summary>コンストラクタ</summary>
        private AlarmEventControl() { }

        /// <summary>コンストラクタ</summary>
        /// <param name="masterWindow">メインウィンドウ</param>
        /// <param name="operationContentData">操作画面データ</param>
        public AlarmEventControl(MasterWindow masterWindow, OperationContentData operationContentData) {
            // The content data and main window are stored first, then the settings object is
            // filled from the database through a ref argument. The instance made by the field
            // initializer is what gets passed in.
            this._masterWindow = masterWindow;
            this._contentData = operationContentData;
            ASDBRemoteObjectManager.Instance.ASDB.GetAlarmInfoSetting(ref this._alarmInfo);
        }

        /// <summary>
        /// アラームミニウィンドウ　  「閉じるボタン」ボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">RoutedEventArgs</param>
        public void CloseBtn_Click(object sender, RoutedEventArgs e) {
            // Setting Close first makes the Closed handler skip live and playback and only
            // relayout. The hardware window then becomes First and the click is logged. The field
            // is cleared before SetLocation so the remaining windows move up.
            this._playType = Type.Close;
            if (this._alarmDialog != null) {
                this._alarmDialog.Close();
                //基本は、故障通知 : ２画面目
                if (this._hardwareDialog != null) {
                    this._hardwareDialog.Order = NotificationWindow.PopupOrder.First;
                }
            }

            CommonControlEvent.OperationLogWriterLap("OPE_LOG_STATUS_CLICK_ALARM", true, false, false, this._contentData);
            this._alarmDialog = null;
            this.SetLocation();
        }

        /// <summary>
        /// アラームミニウィンドウ  PLAYボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">RoutedEventArgs</param>
        public void PlayBtn_Click(object sender, RoutedEventArgs e) {

            // The work is posted to the main window's dispatcher. PlayType must be set before
            // Close, because the Closed handler reads it in its queued action to start playback.
            // Positioning is left to that queued action.
            this._masterWindow.Dispatcher.BeginInvoke((Action)(() =>
            {

                this._playType = Type.PLAY;
                //アラームダイアログが未表示の場合、実行しない
                if (this._alarmDialog != null) {
                    this._alarmDialog.Close();
                }

                this._alarmDialog = null;

            }));

        }

        /// <summary>
        /// アラームミニウィンドウ　LIVEボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">System.Windows.RoutedEventArgs</param>
        public void LiveBtn_Click(object sender, RoutedEventArgs e) {

            // Same sequence as the PLAY button but with LIVE as the chosen action, so the queued
            // Closed action starts live display instead.
            this._masterWindow.Dispatcher.BeginInvoke((Action)(() =>
            {

                this._playType = Type.LIVE;
                //アラームダイアログが未表示の場合、実行しない
                if (this._alarmDialog != null) {
                    this._alarmDialog.Close();
                }

                this._alarmDialog = null;

            }));

        }
        /// <summary>
        /// アラームミニウィンドウClsedイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Closed(object sender, System.EventArgs e) {
            // Only the first OperationTabItem is used. Its alarm log expander opens at once, while
            // the PLAY or LIVE start and tab selection are posted to the dispatcher. They
            // therefore run after the button handler has cleared the alarm window field, and
            // SetLocation runs for every action type.
            foreach (Object item in this._masterWindow.Tab_Dragablez.Items) {
                if (item is OperationTabItem) {
                    OperationTabItem opeTab = (OperationTabItem)item;
                    opeTab.OperationTabItemContent.userLevelResourceControl.AlarmLogExpanderHeaderOpen(opeTab);
                    this._masterWindow.Dispatcher.BeginInvoke((Action)(() =>
                    {
                        if (this.PlayType == Type.PLAY) {
                            //イベント再生処理
                            this.AlarmPlayStart(opeTab);
                            opeTab.IsSelected = true;
                        } else if (this.PlayType == Type.LIVE) {
                            //ライブ表示処理
                            this.AlarmLiveStart(opeTab);
                            opeTab.IsSelected = true;
                        }
                        this.SetLocation();
                    }));
                    break;
                }
            }
        }

        /// <summary>
        /// アラームライブ表示処理処理
        /// </summary>
        /// <param name="opeTab">OperationTabItemオブジェクト</param>
        private void AlarmLiveStart(OperationTabItem opeTab) {

            // The live switch is wrapped in an action handed to the WCF control's SetAction, which
            // decides when it runs. EquipmentId, CameraId and AlarmEquipmentName are read at that
            // moment, not when the button was pressed.
            Action action = new Action(() =>
            {
                // DisposeDataMode stays true during the whole switch and is set back to false near
                // the end of the action.
                opeTab.OperationTabItemContent.cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
                //ALARM時の処理追加
                //LIVE設定変更
                opeTab.OperationTabItemContent.displayControl.StopControlTimer();
                opeTab.OperationTabItemContent.displayControl.StopImageAreaReportEntry();
                //画面切り替え時にマイクは停止しておく
                opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.RestartMute, "0");
                opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.Live, "0");


                //画面切替時に、PTZパネルの表示状態を初期化
                this._contentData._lastGroupID = 0;
                // On camera control panel pages 2 and 3, the mic return click is simulated with
                // null arguments to leave that page.
                if (this._contentData.cameraControlPanelPage == 2 || this._contentData.cameraControlPanelPage == 3) {
                    opeTab.OperationTabItemContent.commonControl.picMicReturn_MouseClick(null, null);
                }

                //ＬＩＶＥボタン⇒アラーム時のボタン操作ログ書込み
                OperationLogWriter.Write("OPE_LOG_ALARM_CLICK_LIVE_START", this.EquipmentId, this.CameraId, "OPE_LOG_FORMNAME_ALARM");

                //FM2対応
                //2016/04/25
                int equipmentID = this.EquipmentId;
                // For face-matching server equipment, the real equipment ID is looked up from the
                // camera. The same mapping is repeated for area 0 below.
                if (FMServerDataManager.Instance.CheckFMServerID(this.EquipmentId)) {
                    equipmentID = FMServerDataManager.Instance.GetEquipmentID(this.CameraId);
                }

                ImageAreaUC.ImageInfo[] streamInfo = new ImageAreaUC.ImageInfo[1];
                streamInfo[0].equipmentID = equipmentID;
                streamInfo[0].equipmentName = this.AlarmEquipmentName;
                streamInfo[0].equipmentType = DisplayControl.GetEquipmentType(equipmentID) ;
                streamInfo[0].cameraID = this.CameraId;
                streamInfo[0].cameraCH = DisplayControl.GetCameraCh(this.CameraId);
                streamInfo[0].cameraName = DisplayControl.GetCameraName(this.CameraId);
                streamInfo[0].type = "NW";
                streamInfo[0].iconType = EquipmentManager.Instance.GetInfo(equipmentID, "IconType", null);
                _contentData.PlayState = PlayStateType.none;


                // liveType 1 and tmpAreaMode 0 make area 0 the target of the live start and of the
                // area info rewrite below.
                int liveType = 1;
                int tmpAreaMode = 0;
                // Area image updates are turned off around the layout change and live start, and
                // turned back on after LiveStartNty.
                opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.AreaImageNty(false);

                //画面切替時は必ず単画面に戻す
                this._contentData._areaMode = AreaModeType.AreaFull;
                // The layout is forced to a single full area with area 0 selected before resizing.
                this._contentData._selectArea = 0;
                opeTab.OperationTabItemContent.displayControl.liveMainFormIP_resize();
                //全エリアのカメラ停止
                //LIVE画面切替要求を送る前に、すべての再生を終了させて画面を残さないようにする
                //とくにFHDでは原因不明のAreaNotRecvされる。エンコーダを疑い
                opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.StopAllAreaNty(0);
                opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.RestartMute, "0");


                //LIVE画面切替要求
                //Alarmからの戻りは、基本、複数画面の状態で戻る。
                opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.LiveStartNty(SvLiveStartNtyData.LiveType.NotSwitchMainUltra, liveType, tmpAreaMode, equipmentID, this.CameraId, "");


                opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.AreaImageNty(true);

                int i;
                CameraModel tmpCameraModel;
                // Rewrites 64 area entries, so _areaInfo must hold at least 64. Entry 0 gets the
                // alarm camera; every other entry is cleared to IDs of 0 and empty names, with
                // type "NW".
                for (i = 0; i < 64; i++) {

                    if (i == tmpAreaMode) {

                        tmpCameraModel = null;
                        equipmentID = this.EquipmentId;
                        if (FMServerDataManager.Instance.CheckFMServerID(this.EquipmentId)) {
                            equipmentID = FMServerDataManager.Instance.GetEquipmentID(this.CameraId);
                        }

                        this._contentData._areaInfo[i].imageInfo.equipmentID = equipmentID;
                        this._contentData._areaInfo[i].imageInfo.equipmentName = DisplayControl.GetEquipmentName(equipmentID);
                        this._contentData._areaInfo[i].imageInfo.equipmentType = DisplayControl.GetEquipmentType(equipmentID);
                        this._contentData._areaInfo[i].imageInfo.cameraID = this.CameraId;
                        this._contentData._areaInfo[i].imageInfo.cameraCH = DisplayControl.GetCameraCh(this.CameraId);
                        this._contentData._areaInfo[i].imageInfo.cameraName = DisplayControl.GetCameraName(this.CameraId);
                        this._contentData._areaInfo[i].imageInfo.type = "NW";
                        this._contentData._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                        this._contentData._areaInfo[i].imageInfo.getTarget = 0;

                        // With an equipment ID of 0, the icon type stays empty and getTarget keeps
                        // 0. Otherwise the icon type comes from the equipment manager, and
                        // getTarget from the camera record when the lookup returns 0.
                        if (this._contentData._areaInfo[i].imageInfo.equipmentID == EQUIPMENT_ID_NO_PROC) {
                            //装置IDが未確定なので、そのまま
                            this._contentData._areaInfo[i].imageInfo.iconType = "";
                        } else {
                            this._contentData._areaInfo[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(equipmentID, "IconType", null);

                            //診断エンコードでの表示
                            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(
                                this._contentData._areaInfo[i].imageInfo.cameraID, ref tmpCameraModel) == 0) {
                                this._contentData._areaInfo[i].imageInfo.getTarget = tmpCameraModel.GetTarget;
                            }
                        }

                    } else {
                        //0を空に設定(InitManualValue)
                        this._contentData._areaInfo[i].imageInfo.equipmentID = 0;
                        this._contentData._areaInfo[i].imageInfo.equipmentName = "";
                        this._contentData._areaInfo[i].imageInfo.equipmentType = 0;
                        this._contentData._areaInfo[i].imageInfo.cameraID = 0;
                        this._contentData._areaInfo[i].imageInfo.cameraCH = 0;
                        this._contentData._areaInfo[i].imageInfo.cameraName = "";
                        this._contentData._areaInfo[i].imageInfo.type = "NW";
                        this._contentData._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                        this._contentData._areaInfo[i].imageInfo.iconType = "";
                        this._contentData._areaInfo[i].imageInfo.getTarget = 0;
                    }
                }

                // After the layout change, timeline data is requested from one day before the
                // timeline's display date to one second before two days after it. With a display
                // date at midnight, that covers the previous day through the end of the next day.
                opeTab.OperationTabItemContent.displayControl.imageArea_AreaModeChange(AreaModeType.AreaFull);

                //整合性確認用合成映像の作成要求
                opeTab.OperationTabItemContent.displayControl.StartTimeLineDataGetThread(opeTab.OperationTabItemContent.TimeLine.DisplayDate.AddDays(-1), opeTab.OperationTabItemContent.TimeLine.DisplayDate.AddDays(2).AddSeconds(-1));

                opeTab.OperationTabItemContent.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;

                // For face-matching server equipment, the face monitor opens with previous tab 0
                // after the live switch.
                if (FMServerDataManager.Instance.CheckFMServerID(this.EquipmentId)) {
                    opeTab.OperationTabItemContent.FmWinPrevTab = 0;
                    opeTab.OperationTabItemContent.FM_Show();
                }
            });
            opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.SetAction(action);
        }

        /// <summary>
        /// アラームPlay表示処理処理
        /// </summary>
        /// <param name="opeTab">OperationTabItemオブジェクト</param>
        private void AlarmPlayStart(OperationTabItem opeTab) {

            // As with live display, the playback steps are deferred through SetAction and read the
            // alarm fields when they run.
            Action action = new Action(() =>
            {
                //FM2対応
                //2016/04/25
                int equipmentID = this.EquipmentId;
                if (FMServerDataManager.Instance.CheckFMServerID(this.EquipmentId)) {
                    equipmentID = FMServerDataManager.Instance.GetEquipmentID(this.CameraId);
                }

                // The stream info describes one non-live stream with stream type 0 and getTarget
                // 0. IDs are mapped the same way as in AlarmLiveStart.
                ImageAreaUC.ImageInfo streamInfo = new ImageAreaUC.ImageInfo();
                streamInfo.equipmentID = equipmentID;
                streamInfo.equipmentName = DisplayControl.GetEquipmentName(equipmentID);
                streamInfo.equipmentType = DisplayControl.GetEquipmentType(equipmentID);
                streamInfo.cameraCH = DisplayControl.GetCameraCh(this.CameraId);
                streamInfo.cameraID = this.CameraId;
                streamInfo.cameraName = DisplayControl.GetCameraName(this.CameraId);
                streamInfo.type = "NW";
                streamInfo.iconType = EquipmentManager.Instance.GetInfo(equipmentID, "IconType", null);
                streamInfo.additionImageInfo.alarmMessage = "";
                streamInfo.getTarget = 0;
                streamInfo.streamType = 0;
                streamInfo.isLive = false;

                // After logging, the start time is set five seconds before the alarm. An alarm at
                // 12:00:05 GMT starts playback at 12:00:00 GMT with the alarm's time zone and
                // summer-time flag.
                OperationLogWriter.Write("OPE_LOG_ALARM_CLICK_PLAY_START", streamInfo.equipmentID, streamInfo.cameraID, "OPE_LOG_FORMNAME_MAIN");

                // 再生要求5秒前からとする
                AsDateTime start = new AsDateTime(this.RecordDateTime.Gmt.AddSeconds(-5), this.RecordDateTime.TimeZone, this.RecordDateTime.Summertime);

                //Search_Play ⇒ OneStrokePlayForSearchEvent
                this._masterWindow.Search_OneStrokePlayForSearchEvent(streamInfo, start, SdSearchStatus.NONE, false);

                // For face-matching server equipment, the face monitor opens with previous tab 0
                // after playback starts.
                if (FMServerDataManager.Instance.CheckFMServerID(this.EquipmentId)) {
                    opeTab.OperationTabItemContent.FmWinPrevTab = 0;
                    opeTab.OperationTabItemContent.FM_Show();
                }
            });
            opeTab.OperationTabItemContent.LiveIPAssist.WcfCtl.SetAction(action);
        }

        /// <summary>
        /// アラームを受信時にブザーを鳴らす
        /// </summary>
        /// <param name="e">AlarmEventArgs</param>
        /// <returns>指定ファイル,null (null は、デフォルトのファイルを使用する)</returns>
        private string ExDeviceBuzzer(AlarmEventArgs e) {

            // Returns the BuzzerFilePath of a matching buzzer rule, or null when none matches;
            // null makes the caller fall back to the registry lookup. The category is 0 without
            // face-matching data.
            string defaultSoundFile = null;

            int category = 0;
            if (e.FMAlarmData != null) {
                category = e.FMAlarmData.Category;
            }

            //指定ファイルがあるか
            ExDeviceLinkageModel model = this._contentData.m_ExDeviceInfoModule.GetBuzzerAlarmInfo(e.EquipmentId, e.CameraId, e.Message, category);
            if (model != null) {
                defaultSoundFile = model.BuzzerFilePath;
            }

            return defaultSoundFile;
        }

        /// <summary>
        /// ブザーを鳴らす
        /// </summary>
        /// <param name="soundType">アラーム種類 緊急アラームを鳴らす場合:AlarmId / 標準アラームを鳴らす場合:"" / エラーアラームを鳴らす場合:ErrorId</param>
        /// <param name="file">ブザーファイル</param>
        private void SoundBuzzer(int soundType, string file) {
            // The whole body sits inside a catch-all, so a failure in the file check, settings
            // reads or PlaySound is swallowed and never interrupts the calling notification
            // handlers.
            try {
                APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "SoundBuzzer()");
                string soundFile = "";

                switch (soundType) {
                    // File.Exists is false for a null, empty or missing path, so any of these
                    // plays the default alarm buzzer file instead.
                    case AlarmEventControl.ALARM_SOUND:
                        //AlarmIDからサウンドファイルを取得する
                        //アラーム用のサウンドファイル
                        if (File.Exists(file)) {
                            //指定ファイルがある場合
                            soundFile = file;
                        } else {
                            //デフォルトのファイルを取得
                            soundFile = RegistryAssistant.Instance.AlarmBuzzerFilePath;
                        }

                        //--------------------------------------------------------------
                        //アラーム音鳴動設定が「鳴動しない(0)」と「繰り返し鳴動(2)」以外の時は通常の処理に行く
                        //「鳴動しない(0)」と「繰り返し鳴動(2)」の時は、例外処理で鳴動を制御する
                        switch (RegistryAssistant.Instance.SystemSettingData.AlarmSoundOutStatus) {
                            // Status 1 plays once asynchronously. Status 2 adds SND_LOOP, so the
                            // sound repeats until StopBuzzer purges it or another PlaySound call
                            // replaces it. Status 0 and any unknown value play nothing.
                            case 0: // 鳴動しない
                                //確定操作までアラーム音を鳴動させない＝「一度だけ鳴動」でもNGなので何もしない
                                break;
                            case 1: // 一度だけ鳴動
                                NativeMethods.PlaySound(soundFile, (IntPtr)0, PlaySoundFlags.SND_FILENAME | PlaySoundFlags.SND_ASYNC);
                                break;
                            case 2: // 繰り返し鳴動
                                //音鳴動継続の場合は必ず非同期で動かす必要あり
                                NativeMethods.PlaySound(soundFile, (IntPtr)0, PlaySoundFlags.SND_FILENAME | PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_LOOP);
                                break;
                            default:
                                break;
                        }
                        break;
                    // The trouble sound always uses the registry's error buzzer file, whatever
                    // file argument is passed. The silent, once and repeat choices come from
                    // TroubleSoundOutStatus.
                    case AlarmEventControl.TROUBLE_SOUND:
                        soundFile = RegistryAssistant.Instance.ErrorBuzzerFilePath;

                        switch (RegistryAssistant.Instance.SystemSettingData.TroubleSoundOutStatus) {
                            case (int)TroubleSoundOutStatus.NoSoundOut: //鳴動しない
                                break;
                            case (int)TroubleSoundOutStatus.SoundOutOnce: // 一度だけ鳴動
                                NativeMethods.PlaySound(soundFile, (IntPtr)0, PlaySoundFlags.SND_FILENAME | PlaySoundFlags.SND_ASYNC);
                                break;
                            case (int)TroubleSoundOutStatus.SoundOutRepeatedly: //繰り返し鳴動
                                NativeMethods.PlaySound(soundFile, (IntPtr)0, PlaySoundFlags.SND_FILENAME | PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_LOOP);
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        //何も鳴らさない
                        break;
                }
            } catch { }
        }

        /// <summary>
        /// 排他用動作状態設定共有メモリにスレッド動作状態のフラグを書き込む
        /// </summary>
        private void EquipmentIDProcWaitFlgSetInfoShare(int eqipId, int state) {
            // Exceptions are logged and not rethrown, so the network handler still releases its
            // mutex when the shared-memory write fails.
            try {
                SharedMemoryComponent.EquipmentIDProcWaitFlgSetInfoShare(SharedMemoryName.SM_MainServerStateShare, eqipId, state);
            } catch (Exception ex) {
                APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
            }

        }

        /// <summary>
        /// 故障発生時の通知ミニウィンドウを表示する
        /// </summary>
        /// <param name="message">表示メッセージ</param>
        /// <param name="date"> 発生日時</param>
        /// <param name="alarmEquipmentName">表示名</param>
        /// <param name="alarmCameraName">表示カメラ</param>
        private void ShowHardwareDialog(String message, AsDateTime date, String alarmEquipmentName, String alarmCameraName) {

            // Shared by hardware faults and network errors: created once with Count 1, while later
            // calls replace its texts and increment Count. Its Order is Second only when the alarm
            // window is already open, the same rule the alarm window follows.
            if (this._hardwareDialog == null) {
                this._hardwareDialog = new NotificationWindow(this._masterWindow, NotificationWindow.NotificationMode.Event);
                this._hardwareDialog.OutlineText = message;
                this._hardwareDialog.TopDetailText = date.LocalTime.ToString();
                this._hardwareDialog.MidDetailText = alarmEquipmentName;
                this._hardwareDialog.BotDetailText = alarmCameraName;

                if (this._alarmDialog != null) {
                    this._hardwareDialog.Order = NotificationWindow.PopupOrder.Second;
                } else {
                    //基本は、故障通知 : ２画面目
                    this._hardwareDialog.Order = NotificationWindow.PopupOrder.First;
                }
                // SetLocation runs before Show, so the new window appears in its stacked slot.
                this.SetLocation();
                this._hardwareDialog.Count = 1;
                this._hardwareDialog.CloseBtn.Click += this.HardwareCloseBtn_Click;
                this._hardwareDialog.Closed += this.HardwareClosed;
                this._hardwareDialog.Show();
            } else {
                this._hardwareDialog.OutlineText = message;
                this._hardwareDialog.TopDetailText = date.LocalTime.ToString();
                this._hardwareDialog.MidDetailText = alarmEquipmentName;
                this._hardwareDialog.BotDetailText = alarmCameraName;
                this.SetLocation();
                this._hardwareDialog.Count++;
            }
        }

        /// <summary>
        /// AlarmMapミニ通知窓コールバック処理登録
        /// </summary>
        /// <param name="mapTabItem">MAPタブコントローラ</param>
        public void SetCameraIconDelegate(MapTabItem mapTabItem) {
            // Both callbacks are bound to the given map tab's content; calling this again with
            // another tab replaces them.
            this.ResetAlarmMapCameraIcon = new AlarmEventControl.ResetAlarmMapCameraIconDelegate(mapTabItem.MapTabItemContent.ResetAlarm);
            this.SetAlarmMapCameraIcon = new AlarmEventControl.SetAlarmMapCameraIconDelegate(mapTabItem.MapTabItemContent.SetAlarm);
        }

        /// <summary>
        /// RemoteObject使用禁止⇒ローカルで使用するように修正
        /// ブザーを手動停止
        /// </summary>
        public void StopBuzzer() {
            try {
                APLog.Print("MainForm", APLog.LogLevel.CONFIRM, "StopBuzzer()");
                // PlaySound with a null sound and SND_PURGE stops the sound that is playing, which
                // ends a looping buzzer; errors are swallowed.
                NativeMethods.PlaySound(null, (IntPtr)0, PlaySoundFlags.SND_PURGE);
            } catch { }
        }

        /// <summary>
        /// ミニウィンドウの位置を修正
        /// </summary>
        private void HardwareClosed(object sender, System.EventArgs e) {
            // Opens the hardware or network error expander in the first OperationTabItem,
            // depending on the most recent event kind. If the flag is still INI, nothing opens.
            foreach (Object item in this._masterWindow.Tab_Dragablez.Items) {
                if (item is OperationTabItem) {
                    OperationTabItem opeTab = (OperationTabItem)item;
                    if (this.alarmTypeFlag == AlarmType.HARDWARE) {
                        opeTab.OperationTabItemContent.userLevelResourceControl.HardwareErrorExpanderOpen(opeTab);
                        break;
                    }else if (this.alarmTypeFlag == AlarmType.NETWORK) {
                        opeTab.OperationTabItemContent.userLevelResourceControl.NetworkErrorExpanderOpen(opeTab);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// ミニウィンドウを消す
        /// </summary>
        private void HardwareCloseBtn_Click(object sender, RoutedEventArgs e) {
            // An open alarm window becomes First. The field is cleared before SetLocation so the
            // alarm window moves up.
            this._hardwareDialog.Close();
            if (this._alarmDialog != null) {
                this._alarmDialog.Order = NotificationWindow.PopupOrder.First;
            }
            this._hardwareDialog = null;
            this.SetLocation();
        }

        /// <summary>
        /// 必要に応じてマルチモニター表示状態にする
        /// </summary>
        /// <param name="equipmentID"></param>
        /// <param name="cameraID"></param>
        /// <param name="gmtTime"></param>
        /// <param name="DCTPath"></param>
        private void AutoFSMonitorShow(int equipmentID, int cameraID, DateTime gmtTime, string DCTPath) {

            // Forwarding requires the FaceMatching option and the face-matching command
            // permission. It also needs a non-zero camera the user may view, a face-matching
            // server equipment ID, and a non-zero mapped equipment ID. Any failed check ends the
            // method silently.
            if (ConstantManager.OptionList.Contains(OptionFunction.FaceMatching)) {
                if (PermissionController.Instance.QueryCommandCategory(FMServerDataManager.FM_COMMAND_CHECK) == true) {
                    if (cameraID != 0
                        && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraID)) {

                        if (FMServerDataManager.Instance.CheckFMServerID(equipmentID)
                            && FMServerDataManager.Instance.GetEquipmentID(cameraID) != 0) {

                            //OpeTab取得
                            OperationTabItem opeTab = null;
                            foreach (Object item in this._masterWindow.Tab_Dragablez.Items) {
                                if (item is OperationTabItem) {
                                    opeTab = item as OperationTabItem;
                                    break;
                                }
                            }

                            if (opeTab != null) {

                                int autoFsmControl = 0;
                                int tabKind = 0;
                                int displayMethod = 0;
                                int tabNumber = 0;
                                // Four settings are read; only the auto control flag and the tab
                                // number are used here.
                                ASDBRemoteObjectManager.Instance.ASDB.GetAutoFSMonitor(ref autoFsmControl, ref tabKind, ref displayMethod, ref tabNumber);

                                // With automatic display set to 1, a missing or closed face
                                // monitor is opened on the configured tab.
                                if (autoFsmControl == 1) {//自動表示する
                                    if (opeTab.OperationTabItemContent.FaceMonitor == null || opeTab.OperationTabItemContent.FaceMonitor.IsClose) {
                                        opeTab.OperationTabItemContent.FmWinPrevTab = tabNumber;
                                        opeTab.OperationTabItemContent.FM_Show();
                                    }
                                }

                                // A visible monitor, whether just opened or already open, receives
                                // one real-time alarm entry. The entry holds the equipment ID, the
                                // camera's GUID, the GMT time in RTA_DATE_FORMAT and the DCT path;
                                // a closed monitor gets nothing.
                                if (opeTab.OperationTabItemContent.FaceMonitor != null && !opeTab.OperationTabItemContent.FaceMonitor.IsClose) {
                                    string guid = FMServerDataManager.Instance.GetGuidFromEqIdAndCamId(equipmentID, cameraID);
                                    System.Collections.ArrayList alarmDataList = new System.Collections.ArrayList();
                                    alarmDataList.Add(new CALRIVEX.control.GUI.FMPanel.FaceMatching.Server.ClsRTAlarmListner.RTAlarm(equipmentID.ToString(),
                                                                                                                                    guid,
                                                                                                                                    gmtTime.ToString(CommConstants.RTA_DATE_FORMAT),
                                                                                                                                    DCTPath));

                                    opeTab.OperationTabItemContent.FaceMonitor.uc_Face.RTAlarmReceived(this, new CALRIVEX.control.GUI.FMPanel.FaceMatching.Server.RTAlarmEventArgs(alarmDataList));
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Image forms appear only with the MonitoringSupport option, an INI type, a valid and
        /// permitted equipment and camera, and picout true. In that case the alarm window's LIVE
        /// and PLAY buttons are hidden; the caller runs this right after showing the alarm window.
        /// </summary>
        private void ShowPopUpAlarmMessage(int equipmentId, int cameraId, string equipmentName, string cameraName, string alarmMessageId, AsDateTime alarmGenerationDate, int alarmType, string cameraIPAdd, bool picout) {

            //ダイアログ表示するか
            if (ConstantManager.OptionList.Contains(OptionFunction.MonitoringSupport) && alarmType == (int)AlarmType.INI) {

                if (AlarmEventControl.IsValidEquipmentAndCamera(equipmentId, cameraId)) {

                    if (picout == true) {
                        this._alarmDialog.PlayBtn.Visibility = Visibility.Hidden;
                        this._alarmDialog.LiveBtn.Visibility = Visibility.Hidden;

                        // Below the display limit, a form is built from the camera record and its
                        // equipment record. At or above the limit, the single message box is shown
                        // instead.
                        if (this._alarmImageFormCount < ConstantManager.Instance.GetAsInt("AlarmImageDisplayNumberLimit")) {
                            CameraModel alarmCameraModel = new CameraModel();
                            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref alarmCameraModel) == 0) {

                                EquipmentModel alarmEquipmentModel = new EquipmentModel();
                                if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(alarmCameraModel.EquipmentId, ref alarmEquipmentModel) == 0) {

                                    // The equipment type picks the constructor. VIBOX uses no
                                    // channel, and VIP passes the encoder channel as two digits (7
                                    // becomes "07"). ASX_ENC passes the channel only when it is
                                    // non-zero and four-stream mode is off. Any other type returns
                                    // without a form.
                                    if (alarmEquipmentModel.EquipmentType == (int)EquipmentManager.EquipIDTypes.VIBOX) {
                                        _alarmImageForm = new AlarmImageForm(alarmGenerationDate, cameraIPAdd, equipmentName, cameraName);
                                    } else if (alarmEquipmentModel.EquipmentType == (int)EquipmentManager.EquipIDTypes.VIP) {
                                        _alarmImageForm = new AlarmImageForm(alarmCameraModel.EncChannelId.ToString("d2"), alarmGenerationDate, cameraIPAdd, equipmentName, cameraName);
                                    } else if (alarmEquipmentModel.EquipmentType == (int)EquipmentManager.EquipIDTypes.ASX_ENC) {
                                        //2画面実装対応
                                        if (alarmCameraModel.EncChannelId != 0 && alarmCameraModel.FourStreamMode==(int)FourStreamModeType.off)
                                        {
                                            _alarmImageForm = new AlarmImageForm(alarmCameraModel.EncChannelId.ToString("d2"), alarmGenerationDate, cameraIPAdd, equipmentName, cameraName);
                                        }
                                        else
                                        {
                                            _alarmImageForm = new AlarmImageForm(alarmGenerationDate, cameraIPAdd, equipmentName, cameraName);
                                        }
                                    } else {
                                        return;
                                    }
                                    // The counter rises only if the form reports Viewing after
                                    // Show, while the close handler lowers it for each closed
                                    // form, stopping at 0.
                                    _alarmImageForm.Show(this._masterWindow);
                                    _alarmImageForm.FormClosed += this._alarmImageForm_FormClosed;

                                    if (_alarmImageForm.Viewing) {
                                        _alarmImageFormCount ++;
                                    }
                                }
                            }
                        } else {
                            MessageBoxOutDisplay();
                        }
                    }
                }
            }
        }
        void _alarmImageForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {

            // Closing an image form frees a slot and also closes the limit message box, whose own
            // handler then disposes it and clears the flag.
            if (_alarmImageFormCount > 0) {
                _alarmImageFormCount --;
            }
            if(this._messageBoxOutFlag == true)
            {
                _messageBoxForm.Close();
            }
        }
        private int AlarmImageFormDisplayCount() {

            return _alarmImageFormCount;
        }
        private void AlarmImageFormDisplayCountAdd() {
            _alarmImageFormCount++;
        }

        private void MessageBoxOutDisplay() {
            // Only one message box exists at a time: the first call disposes any leftover instance
            // and creates a new one, and later calls just activate it. Setting TopMost true then
            // false brings it to the front without keeping it above other windows.
            if (this._messageBoxOutFlag == false) {
                this._messageBoxOutFlag = true;
                if (_messageBoxForm != null) {
                    _messageBoxForm.Dispose();
                    _messageBoxForm = null;
                }
                _messageBoxForm = new MessageBoxForm();
                _messageBoxForm.FormClosed += this._messageBoxForm_FormClosed;
                this._messageBoxForm.Show();

            } else {
                this._messageBoxForm.Activate();
            }
            this._messageBoxForm.TopMost = true;
            this._messageBoxForm.TopMost = false;
        }

        void _messageBoxForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
            // Disposing and clearing here lets the next overflow create a fresh box.
            this._messageBoxForm.Dispose();
            this._messageBoxForm = null;
            this._messageBoxOutFlag = false;
        }

        /// <summary>
        /// All four checks must pass. The equipment ID must be valid and have a key for this
        /// camera, and the logged-on user's partition must allow the equipment (first argument 0)
        /// and the camera (first argument 1).
        /// </summary>
        private static bool IsValidEquipmentAndCamera(int equipmentId, int cameraId) {
            //アラーム報知対象の装置が装置管理から削除されていたら、処理を行わない

            if (EquipmentManager.IsValidEquipmentId(equipmentId)
                && EquipmentManager.GetCameraKeyFromId(equipmentId, cameraId) != null
                && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, equipmentId) == true
                && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraId) == true) {

                return true;
            }
            return false;
        }

        internal static class NativeMethods {
            /// <summary>
            /// Imports PlaySound from winmm.dll with Unicode strings; the callers here ignore the
            /// bool result.
            /// </summary>
            [DllImport("winmm.dll", CharSet = CharSet.Unicode)]
            internal static extern bool PlaySound(String pszSound, IntPtr hmod, PlaySoundFlags fdwSound);
        }

        /// <summary>
        /// Flag values are combined with bitwise OR, as in SND_FILENAME | SND_ASYNC | SND_LOOP. The
        /// members used in this class are SND_FILENAME, SND_ASYNC, SND_LOOP and SND_PURGE.
        /// </summary>
        [Flags]
        public enum PlaySoundFlags {//sndPlaySoundFlags
            SND_SYNC = 0x000,
            SND_ASYNC = 0x001,
            SND_NODEFAULT = 0x002,
            SND_MEMORY = 0x004,
            SND_LOOP = 0x008,
            SND_NOSTOP = 0x010,
            SND_NOWAIT = 0x2000,
            SND_ALIAS = 0x10000,
            SND_ALIAS_ID = 0x110000,
            SND_FILENAME = 0x20000,
            SND_RESOURCE = 0x40004,
            SND_PURGE = 0x0040,
            SND_APPLICATION = 0x0080
        }

        /// <summary>
        /// 動作種別の定義
        /// </summary>
        public enum Type {
            /// <summary> Live押下</summary>
            LIVE,
            /// <summary> Play押下</summary>
            PLAY,
            /// <summary> Close押下</summary>
            Close
        }

        /// <summary>
        /// 動作種別の定義
        /// </summary>
        public enum AlarmType
        {
            /// <summary> Init</summary>
            INI,
            /// <summary> 故障ダイアログ処理</summary>
            HARDWARE,
            /// <summary> ネットワークエラー処理</summary>
            NETWORK
        }
    }
}
