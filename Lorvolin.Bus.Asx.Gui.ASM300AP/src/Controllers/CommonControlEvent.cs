/*
 * Handles command results and user events for the main operation screen of a video monitoring
 * client. ReturnEventHandlerWcf receives each result from the live-view side and picks a private
 * handler by ReturnInfo.Type. Those handlers update the shared _owner._commonData state, the
 * cropping and mic controls, and message boxes, often by queuing work on the Dispatcher so it runs
 * on the UI thread. The play methods rewrite all 64 area records so that only area 0 holds the
 * chosen camera, send the stop-all and the new layout as one mutex-guarded pair, then start search
 * or SD playback and reload the timeline. Face-matching code builds the server and camera entity
 * list, opens or reactivates the face monitor, and routes detected faces to its face or KnowWho
 * slots, while the static OperationLogWriterLap helpers turn the current layout into operation log
 * lines.
 */
using System;
using System.Windows;
using System.Threading;
using System.Timers;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.ServiceModel;
using System.Diagnostics;
using System.Collections;
using System.Linq;
using System.Windows.Input;
using MahApps.Metro.Controls;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using CALRIVEX.control.GUI.ASM300Ap.FromMain;
using CALRIVEX.control.GUI.FMPanel.FaceMatching;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Server;
using UCKnowWhoSearch = CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls.UCKnowWhoSearch;
using Camera = CALRIVEX.control.GUI.FMPanel.Genetec.Sdk.Entities.Camera;
using CommonUtil = PersonRegist.CommonUtil;
using JsonUtil = PersonRegist.JsonUtil;
using UCRegistFaceImage = PersonRegist.UCRegistFaceImage;
using XmlConfig = PersonRegist.XmlConfig;
using static Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    /// <summary>
    /// イベント処理用クラス
    /// </summary>
    public partial class CommonControlEvent : WcfCall 
    {
        #region "メンバ変数"

        //=================================================================
        // 定数宣言
        //=================================================================

        /// <summary>
        /// メッセージ送信でタイムアウトになるまでのTick数(2分間)
        /// </summary>
        public const int SEND_MESSAGE_TIMEOUT_TICK = 2 * 60 * 1000;

        /// <summary>
        /// Read and written by the play methods, ReturnChangeCroppingType and SpecificAreaClear.
        /// OneStrokePlay and OneStrokePlayForSearch index its _areaInfo from 0 to 63, so that array
        /// must hold at least 64 entries before either is called.
        /// </summary>
        public OperationContentData _G;

        public const string CATEGORY_TYPE_POS = "posSearch";

        /// <summary>
        /// プロセス数
        /// </summary>
        public const int MAX_PROCESS = 4;

        /// <summary>
        /// 1画面
        /// </summary>
        public const int ONE_SCREEN = 1;
        /// <summary>
        /// 2画面
        /// </summary>
        public const int TWO_SCREEN = 2;
        /// <summary>
        /// 3画面
        /// </summary>
        public const int THREE_SCREEN = 3;
        /// <summary>
        /// 4画面
        /// </summary>
        public const int FOUR_SCREEN = 4;
        /// <summary>
        /// 5画面
        /// </summary>
        public const int FIVE_SCREEN = 5;
        /// <summary>
        /// 6画面
        /// </summary>
        public const int SIX_SCREEN = 6;
        /// <summary>
        /// 7画面
        /// </summary>
        public const int SEVEN_SCREEN = 7;
        /// <summary>
        /// 9画面
        /// </summary>
        public const int NINE_SCREEN = 9;
        /// <summary>
        /// 10画面
        /// </summary>
        public const int TEN_SCREEN = 10;
        /// <summary>
        /// 13画面
        /// </summary>
        public const int THIRTEEN_SCREEN = 13;
        /// <summary>
        /// 16画面
        /// </summary>
        public const int SIXTEEN_SCREEN = 16;
        /// <summary>
        /// 25画面
        /// </summary>
        public const int TWENTYFIVE_SCREEN = 25;
        /// <summary>
        /// 36画面
        /// </summary>
        public const int THRTYSIX_SCREEN = 36;
        /// <summary>
        /// 49画面
        /// </summary>
        public const int FORTYNINE_SCREEN = 49;
        /// <summary>
        /// 64画面
        /// </summary>
        public const int SIXTY_FOUR_SCREEN = 64;
        /// <summary>
        /// 3A画面
        /// </summary>
        public const int THREE_A_SCREEN = 301;
        /// <summary>
        /// 3B画面
        /// </summary>
        public const int THREE_B_SCREEN = 302;
        /// <summary>
        /// 顔画像閾値の最小値
        /// </summary>
        public const float MIN_FACE_IMAGE_THRESHOLD = 0.0f;
        /// <summary>
        /// 3.0の顔画像定数
        /// </summary>
        public const float MAX_FACE_IMAGE_THRESHOLD = 3.0f;
        /// <summary>
        /// 顔画像閾値の初期値
        /// </summary>
        public const float DEFAULT_FACE_IMAGE_THRESHOLD = 0.0f;


        //=================================================================
        // コマンド文字列
        //=================================================================

        /// <summary>
        /// コマンド文字列 リアルタイム映像取得
        /// </summary>
        public const string COMMAND_TYPE_LIVE                = "NW";
        /// <summary>
        /// コマンド文字列
        /// </summary>
        public const string COMMAND_TYPE_EQUIPMENTINFO       = "EquipmentInfo";
        /// <summary>
        /// コマンド文字列
        /// </summary>
        public const string COMMAND_TYPE_CAMERAINFO          = "CameraInfo";
        /// <summary>
        /// コマンド文字列
        /// </summary>
        public const string COMMAND_TYPE_CAMERAGROUP         = "CameraGroup";
        /// <summary>
        /// コマンド文字列
        /// </summary>
        public const string COMMAND_TYPE_SEQUENCELIST        = "SequenceList";
        /// <summary>
        /// コマンド文字列 
        /// </summary>
        public const string COMMAND_TYPE_STATUS              = "Status";
        /// <summary>
        /// コマンド文字列
        /// </summary>
        public const string COMMAND_TYPE_ALARMLOG            = "AlarmLog";
        /// <summary>
        /// コマンド文字列
        /// </summary>
        public const string COMMAND_TYPE_HARDWAREERRORLOG    = "HardwareErrorLog";
        /// <summary>
        /// コマンド文字列
        /// </summary>
        public const string COMMAND_TYPE_NETWORKERRORLOG     = "NetworkErrorLog";
        /// <summary>
        /// コマンド文字列
        /// </summary>
        public const string COMMAND_TYPE_ADDLOGINFO          = "AddLogInfo";
        /// <summary>
        /// コマンド文字列
        /// </summary>
        public const string COMMAND_TYPE_MANUALRECORDING     = "ManualRecording";
        /// <summary>
        /// コマンド文字列
        /// </summary>
        public const string COMMAND_TYPE_DOWNLOAD            = "Download";
        /// <summary>
        /// コマンド文字列
        /// </summary>
        public const string COMMAND_TYPE_HTTP_DOWNLOAD       = "HttpDownload";
        /// <summary>
        /// コマンド文字列
        /// </summary>
        public const string COMMAND_TYPE_OPERATINGWINDOW     = "OperatingWindow";

        /// <summary>
        /// Permission category names given to PermissionController.QueryCommandCategory. In this
        /// file the face-operation name gates the face frame and the automatic face monitor, the
        /// extraction-audio name gates the always-shown audio icon, and the PC-MOR name decides
        /// whether the MOR menu is offered.
        /// </summary>
        public const string CATEGORY_TYPE_FACEOPERATION = "faceOperation";
        public const string CATEGORY_TYPE_EXTRACTIONAUDIO = "extractionAudio";
        public const string CATEGORY_TYPE_PC_MOR = "pcMor";
        public const string CATEGORY_TYPE_KNOWWHO = "particularPersonSearch";

        /// <summary>
        /// 機器ID 
        /// </summary>
        public const int EQUIPMENT_ID_WAIT_PROC = 1;

        /// <summary>
        /// 再生カテゴリ
        /// </summary>
        public const string CATEGORY_TYPE_PLAY = "play";

        public const int FIRST_AUX = 1;
        public const int SECOND_AUX = 2;

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread, so any
        /// handler that touches controls has to go through the Dispatcher.
        /// </summary>
        public System.Timers.Timer ipLifeCheckTimer;

        /// <summary>
        /// カメラ日時
        /// </summary>
        public AsDateTime _CamDateTime;

        /// <summary>
        /// In this file _displayControl switches layouts through mnuStrokesSwitch, stops the
        /// control timer before play or clear, starts live for drops and swaps, and keeps
        /// PrevAreaMode, which several handlers save and restore around layout changes.
        /// </summary>
        public DisplayControl _displayControl;
        public CameraControl _cameraControl;
        public HddControl _hddControl;
        public SdControl _sdControl;
        public CU950Control _cu950Control;

        public VisibilityEnhancement _ieForm;

        public MORControl _morControl;

        /// <summary>
        /// IPライフチェック障害判定時間
        /// </summary>
        public int _ipRestartProcTimeout = SEND_MESSAGE_TIMEOUT_TICK;

        /// <summary>
        /// サマータイム種別
        /// </summary>
        int _sdDstType;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CommonControlEvent()
            : base(null, null, null)
        {
        }

        #region "PCモード・モード関連処理"
        /// <summary>
        /// PC-MOR矩形編集画面から、メイン画面に戻る際の処理
        /// </summary>
        private void ReturnMainFormFromPcMorRectEditForm()
        {
        }

        /// <summary>
        ///  XML情報にIntでリクエストしたKeyが存在する場合はTrueを返す
        /// </summary>
        /// <param name="xmlKeyName">XML情報のKey名称</param>
        /// <returns>存在するか</returns>
        public bool CheckXMLIntDataExist(string xmlKeyName)
        {
            // True only when the key exists and its value parses as an int. For example, "12"
            // gives true, while "1.5" or "" give false.
            bool ret = false;

            //XML情報のKeyが存在するか
            if (ConstantManager.Instance.CheckKey(xmlKeyName))
            {
                // GetAsString is reached only after CheckKey succeeds, so the lookup never runs
                // for a missing key, and a missing key simply yields false.
                string xmlString = ConstantManager.Instance.GetAsString(xmlKeyName);
                int    xmlInt    = 0;

                //XML情報の値が正しいInt（ParseIntしても例外発生しない）か
                if (int.TryParse(xmlString, out xmlInt))
                {
                    // int.TryParse with its default style accepts leading and trailing spaces and
                    // a leading sign, so " -3 " counts as present. A value beyond the Int32 range,
                    // such as "3000000000", fails to parse and counts as absent.
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 顔カット画像用コールバック
        /// </summary>
        /// <param name="dctImage"></param>
        /// <param name="regImage"></param>
        public void GetFaceThumbCompleted(System.Drawing.Image dctImage, bool dctResult, System.Drawing.Image regImage, bool regResult)
        {
            APLog.Print(
                "CommonControlEvent",
                APLog.LogLevel.TRACE,
                "GetFaceThumbCompleted()"
            );

            // The callback may arrive off the UI thread, so the thumbnails are set through the
            // dispatcher.
            this.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    // Window.GetWindow returns null when _owner is not hosted in any window, and
                    // the as-cast gives null when the host is not a MasterWindow. In either case
                    // the two thumbnails and their result flags are dropped without any message.
                    MasterWindow mainWindow = Window.GetWindow(_owner) as MasterWindow;
                    if (mainWindow != null)
                    {
                        mainWindow.AlarmEventControl.SetDctAndRegFaceThumb(dctImage, dctResult, regImage, regResult);
                    }
                }
            ));
        }

        /// <summary>
        /// VisibilityEnhancementコマンドの戻り値取得イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">戻り値引数</param>
        private void ReturnVisibilityEnhancement(Object sender, Logic.Equipments.ReturnEventArgs e)
        {
            // The error check, the message boxes and the cropping-button update all run inside
            // this one queued callback, in that order. The owner controls are therefore only
            // touched on the UI thread, and the log line is written after any message box has
            // closed.
            this.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    //戻り値がエラーだったらSaveボタンの状態を変更してモードをリセットする
                    if ((e.ReturnInfo.ReturnValue != 0) &&
                        (e.ReturnInfo.ReturnValue != -6))
                    {

                        // Only 0 and -6 leave Save enabled and the enhancement state intact. Every
                        // other value, including positive ones, disables Save and clears the
                        // enhancement before the switch below picks a message.
                        _owner.visibilityEnhancementControl.ChangeSaveButtonEnable(false);
                        _owner.visibilityEnhancementControl.ClearVisibilityEnhancement();
                    }

                    int returnValue = e.ReturnInfo.ReturnValue;

                    // Codes that share a case share one message pair. For example, -1054 and -5020
                    // both show message 06, while -53, -1053, -2053 and -5053 all show message 05.
                    // Zero, -6, positive values and any unlisted negative code fall to default and
                    // show nothing, though any of them other than 0 and -6 has already cleared the
                    // enhancement above.
                    switch (returnValue)
                    {
                        case -2:
                        case -4:
                        case -5:
                        case -10:
                        case -20:
                        case -22:
                        case -30:
                        case -40:
                        case -41:
                        case -60:
                        case -96:
                        case -97:
                        case -1010:
                        case -1020:
                        case -1021:
                        case -1022:
                        case -1054:
                        case -1060:
                        case -2010:
                        case -2020:
                        case -2021:
                        case -2022:
                        case -2054:
                        case -2060:
                        case -5010:
                        case -5020:
                        case -5021:
                        case -5022:
                        case -5054:
                        case -5060:
                            // MessageBox.Show with this as owner is modal, so the callback waits
                            // here until the user closes the box. Only then does the
                            // cropping-button check below run.
                            MessageBox.Show(
                                this,
                                MainAPResource.COM_MSG_VISIBILITY_ENHANCEMENT_ERR_06,
                                MainAPResource.COM_MSG_VISIBILITY_ENHANCEMENT_ERR_TITLE_06,
                                MessageBoxButton.OK,
                                MessageBoxImage.Exclamation
                            );
                            break;
                        case -1:
                            MessageBox.Show(
                                this,
                                MainAPResource.COM_MSG_VISIBILITY_ENHANCEMENT_ERR_01,
                                MainAPResource.COM_MSG_VISIBILITY_ENHANCEMENT_ERR_TITLE_01,
                                MessageBoxButton.OK,
                                MessageBoxImage.Exclamation
                            );
                            break;
                        case -3:
                            MessageBox.Show(
                                this,
                                MainAPResource.COM_MSG_VISIBILITY_ENHANCEMENT_ERR_02,
                                MainAPResource.COM_MSG_VISIBILITY_ENHANCEMENT_ERR_TITLE_02,
                                MessageBoxButton.OK,
                                MessageBoxImage.Exclamation
                            );
                            break;
                        case -50:
                        case -52:
                            MessageBox.Show(
                                this,
                                MainAPResource.COM_MSG_VISIBILITY_ENHANCEMENT_ERR_03,
                                MainAPResource.COM_MSG_VISIBILITY_ENHANCEMENT_ERR_TITLE_03,
                                MessageBoxButton.OK,
                                MessageBoxImage.Exclamation
                            );
                            break;
                        case -51:
                            MessageBox.Show(
                                this,
                                MainAPResource.COM_MSG_VISIBILITY_ENHANCEMENT_ERR_04,
                                MainAPResource.COM_MSG_VISIBILITY_ENHANCEMENT_ERR_TITLE_04,
                                MessageBoxButton.OK,
                                MessageBoxImage.Exclamation
                            );
                            break;
                        case -53:
                        case -1053:
                        case -2053:
                        case -5053:
                            MessageBox.Show(
                                this,
                                MainAPResource.COM_MSG_VISIBILITY_ENHANCEMENT_ERR_05,
                                MainAPResource.COM_MSG_VISIBILITY_ENHANCEMENT_ERR_TITLE_05,
                                MessageBoxButton.OK,
                                MessageBoxImage.Exclamation
                            );
                            break;
                        default:
                            break;
                    }

                    // Whenever VisibilityEnhancementPrevSelect is not 8, the cropping buttons are
                    // disabled whatever the return value was.
                    if (RegistryAssistant.Instance.OpeData.VisibilityEnhancementPrevSelect != 8)
                    {
                        // These are the same two buttons that ReturnCropping enables and disables.
                        // Setting them here depends only on the stored previous selection, not on
                        // the return value.
                        _owner.ToolbarCropping05.IsEnabled = false;
                        _owner.ToolbarCropping01.IsEnabled = false;
                    }
                    APLog.Print("CommonControlEvent", APLog.LogLevel.DEBUG, "ReturnEventHandler() VisibilityEnhancement ReturnValue = " + e.ReturnInfo.ReturnValue);
                }
            ));
        }
        /// <summary>
        /// Maskコマンドの戻り値取得イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">戻り値引数</param>
        private void ReturnMask(Object sender, Logic.Equipments.ReturnEventArgs e)
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.DEBUG, "ReturnEventHandler() Mask ReturnValue = " + e.ReturnInfo.ReturnValue);
        }

        /// <summary>
        /// ExtractionAudioコマンドの戻り値取得イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">戻り値引数</param>
        private void ReturnExtractionAudio(Object sender, Logic.Equipments.ReturnEventArgs e)
        {
            // ReturnValue 1 is the only result treated as success. Zero, negative and any other
            // value disable the mic setup controls and close the mic panel.
            int retValue = e.ReturnInfo.ReturnValue;

            switch (retValue)
            {
                case 1:
                    _owner.MicSetupControlEnable(true);
                    // While the mic settings panel is open, the value is sent to it; otherwise the
                    // icon is refreshed only in always-show mode. A non-1 result closes the panel.
                    if (_owner.MicSetGrid.Visibility == Visibility.Visible)
                    {
                        // The panel-open path sends "1" on AudioType.VALUE, the same channel
                        // ChangeExtractionAudioIconDisplay uses for its icon values, and skips the
                        // icon refresh.
                        LiveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.VALUE, "1");
                    }
                    else
                    {
                        if (_owner._commonData._exAudioIconAlwaysDispleayMode)
                        {
                            ChangeExtractionAudioIconDisplay();
                        }
                    }
                    break;
                default:
                    // MicSetupPanelClose is called with the original sender and a null event
                    // argument, so it has to work without reading its second parameter. The
                    // controls are disabled first, so the panel closes with them already off.
                    _owner.MicSetupControlEnable(false);
                    _owner.MicSetupPanelClose(sender, null);
                    break;
            }

            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "ReturnEventHandler() ExtractionAudio ReturnValue = " + e.ReturnInfo.ReturnValue);
        }

        /// <summary>
        /// VoiceClearコマンドの戻り値取得イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">戻り値引数</param>
        private void ReturnVoiceClear(Object sender, Logic.Equipments.ReturnEventArgs e)
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "ReturnEventHandler() VoiceClear ReturnValue = " + e.ReturnInfo.ReturnValue);
        }

        /// <summary>
        /// Shows the touch-panel error with an empty caption for every result routed here, whatever
        /// ReturnValue holds. The value only appears in the debug log, which is written after the
        /// modal box is closed.
        /// </summary>
        private void ReturnErrTouchPanel(Object sender, Logic.Equipments.ReturnEventArgs e)
        {

            MessageBox.Show(
                    this,
                    MainAPResource.COM_MSG_ERROR_TOUCH_PANEL,
                    "",
                    MessageBoxButton.OK,
                    MessageBoxImage.Exclamation
            );

            APLog.Print("CommonControlEvent", APLog.LogLevel.DEBUG, "ReturnEventHandler() ErrTouchPanel ReturnValue = " + e.ReturnInfo.ReturnValue);
        }

        /// <summary>
        /// NoiseReductionコマンドの戻り値取得イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">戻り値引数</param>
        private void ReturnNoiseReduction(Object sender, Logic.Equipments.ReturnEventArgs e)
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "ReturnEventHandler() NoiseReduction ReturnValue = " + e.ReturnInfo.ReturnValue);
        }

        /// <summary>
        /// MicVolumeコマンドの戻り値取得イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">戻り値引数</param>
        private void ReturnMicVolume(Object sender, Logic.Equipments.ReturnEventArgs e)
        {
            // The return value is taken as the volume itself and stored unchanged in the shared
            // data, replacing the previous mic volume; nothing else is updated.
            _owner._commonData._micVolume = e.ReturnInfo.ReturnValue;
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "ReturnEventHandler() MicVolume ReturnValue = " + e.ReturnInfo.ReturnValue);
        }

        /// <summary>
        /// Croppingコマンドの戻り値取得イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">戻り値引数</param>
        private void ReturnCropping(Object sender, Logic.Equipments.ReturnEventArgs e)
        {
            // Every case only adjusts the two cropping buttons, sends cropping notifies or stores
            // types. After the switch, the MOR/VE check may queue a disable that overrides an
            // enable queued here, and the enhancement availability is recomputed from the shared
            // judged mode.
            switch (e.ReturnInfo.ReturnValue)
            {
                case (int)CroppingErrorCode.NOT_CROPPING_MONITOR:
                case (int)CroppingErrorCode.CROPPING_MONITOR:
                    this.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            _owner.ToolbarCropping01.IsEnabled = false;
                            _owner.ToolbarCropping05.IsEnabled = false;
                        }
                    ));
                    // Cropping in a single-area layout is turned off and the layout error is
                    // shown. In multi-area layouts, only the buttons are disabled.
                    if (e.ReturnInfo.ReturnValue == (int)CroppingErrorCode.CROPPING_MONITOR && _owner._commonData._areaMode == AreaModeType.VALUE_0)
                    {
                        // The NONE notify is sent straight from the handler's thread, while the
                        // message box is queued on the dispatcher. The live view is therefore told
                        // to stop cropping before the user sees the layout error.
                        LiveIP_Assist.WcfCtl.CroppingNty(
                            SvCroppingNtyData.CroppingAreaType.VALUE_0,
                            ((int)CroppingComponent.CroppingType.NONE).ToString()
                        );
                        this.Dispatcher.BeginInvoke(
                            new Action(() => {
                                MessageBox.Show(
                                    MainAPResource.COM_MSG_ERROR_CROPPING_LAYOUT,
                                    MainAPResource.MF_MSG_CROPPING_LAYOUT_ERROR_TITLE,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Exclamation
                                );
                            }
                        ));
                    }
                    break;
                // PARAMETER_ERROR re-enables the buttons only when no POS search monitor is shown
                // and the selected area's icon type is not "VI". In that case, single view with
                // VisibilityEnhancementPrevSelect at 8 also looks up and resends the camera's
                // stored cropping type. When the guard fails, the buttons are disabled instead.
                case (int)CroppingErrorCode.PARAMETER_ERROR:
                    if (_owner._commonData._isPOSSearchMonitorDisplay == false && _owner._commonData._areaInfo[_owner._commonData._selectArea].imageInfo.iconType != "VI")
                    {
                        this.Dispatcher.BeginInvoke(
                            new Action(() =>
                            {
                                _owner.ToolbarCropping01.IsEnabled = true;
                                _owner.ToolbarCropping05.IsEnabled = true;
                            }
                        ));
                        if (_owner._commonData._areaMode == AreaModeType.VALUE_0 && RegistryAssistant.Instance.OpeData.VisibilityEnhancementPrevSelect == 8)
                        {
                            int value = -1;
                            // A stored type of 0 maps to 3x3 and 1 maps to 4x4; any other stored
                            // value means NONE. If the lookup fails, the current _croppingMode is
                            // sent unchanged.
                            if (ASDBRemoteObjectManager.Instance.ASDB.JudgeAndGetCroppingType(_owner._commonData._areaInfo[_owner._commonData._selectArea].imageInfo.cameraID, ref value))
                            {
                                if (value == 0)
                                {
                                    _owner._commonData._croppingMode = CroppingComponent.CroppingType.AREA_3X3;
                                }
                                else if (value == 1)
                                {
                                    _owner._commonData._croppingMode = CroppingComponent.CroppingType.AREA_4X4;
                                }
                                else
                                {
                                    _owner._commonData._croppingMode = CroppingComponent.CroppingType.NONE;
                                }
                            }
                            LiveIP_Assist.WcfCtl.CroppingNty(
                                SvCroppingNtyData.CroppingAreaType.VALUE_0,
                                ((int)_owner._commonData._croppingMode).ToString()
                            );
                        }
                    }
                    else
                    {
                        this.Dispatcher.BeginInvoke(
                            new Action(() =>
                            {
                                _owner.ToolbarCropping01.IsEnabled = false;
                                _owner.ToolbarCropping05.IsEnabled = false;
                            }
                        ));
                    }
                    break;
                // CHANGE_CAMERA applies the same POS and "VI" guard as PARAMETER_ERROR. Unlike it,
                // CHANGE_CAMERA resets cropping in any layout, not only in single view.
                case (int)CroppingErrorCode.CHANGE_CAMERA:
                    if (_owner._commonData._isPOSSearchMonitorDisplay == false && _owner._commonData._areaInfo[_owner._commonData._selectArea].imageInfo.iconType != "VI")
                    {
                        this.Dispatcher.BeginInvoke(
                            new Action(() =>
                            {
                                _owner.ToolbarCropping01.IsEnabled = true;
                                _owner.ToolbarCropping05.IsEnabled = true;
                            }
                        ));
                        int value = -1;
                        Logic.AsDB.CroppingResolution cr = new Logic.AsDB.CroppingResolution();
                        // The camera's stored cropping type is read first, the live view is then
                        // told NONE, and the stored value is written back. The saved per-camera
                        // setting therefore outlives this forced NONE.
                        ASDBRemoteObjectManager.Instance.ASDB.JudgeAndGetCroppingType(_owner._commonData._areaInfo[_owner._commonData._selectArea].imageInfo.cameraID, ref value);
                        //クロッピング不可を設定する
                        _owner._commonData._croppingMode = CroppingComponent.CroppingType.NONE;
                        LiveIP_Assist.WcfCtl.CroppingNty(
                            SvCroppingNtyData.CroppingAreaType.VALUE_0,
                            ((int)_owner._commonData._croppingMode).ToString()
                            );

                        // value starts at -1, so when JudgeAndGetCroppingType leaves it untouched,
                        // -1 is what gets written back for the selected camera.
                        CroppingResolutionModel crcr = new CroppingResolutionModel();
                        crcr.CameraID = _owner._commonData._areaInfo[_owner._commonData._selectArea].imageInfo.cameraID;
                        crcr.CroppingType = value;
                        ASDBRemoteObjectManager.Instance.ASDB.SetCroppingType(crcr);
                    }
                    else
                    {
                        this.Dispatcher.BeginInvoke(
                            new Action(() =>
                            {
                                _owner.ToolbarCropping01.IsEnabled = false;
                                _owner.ToolbarCropping05.IsEnabled = false;
                            }
                        ));
                    }
                    break;
                // DISABLE_FORCING disables nothing in this case. It only enables the buttons, and
                // only when VisibilityEnhancementPrevSelect is 8; otherwise the buttons keep their
                // state until the check below.
                case (int)CroppingErrorCode.DISABLE_FORCING:
                    if (RegistryAssistant.Instance.OpeData.VisibilityEnhancementPrevSelect == 8)
                    {
                        this.Dispatcher.BeginInvoke(
                            new Action(() =>
                            {
                                _owner.ToolbarCropping01.IsEnabled = true;
                                _owner.ToolbarCropping05.IsEnabled = true;
                            }
                        ));
                    }
                    break;
                default:
                    break;
            }

            //MOR/VE切り替え制御
            if ((RegistryAssistant.Instance.OpeData.VisibilityEnhancementPrevSelect != 8) ||
                (_owner._commonData._pcMorCheckFlag && PCMORComponent.Instance.GetPCMOREnable( _owner._commonData._areaInfo[ _owner._commonData._selectArea].imageInfo.cameraID ) ) )
            {
                // This disable is queued after any enable queued in the switch above, and
                // callbacks queued at the same priority run in order. When either condition holds,
                // the buttons end up disabled whatever the case decided.
                this.Dispatcher.BeginInvoke(
                    new Action(() =>
                    {
                        _owner.ToolbarCropping01.IsEnabled = false;
                        _owner.ToolbarCropping05.IsEnabled = false;
                    }
                ));
            }

            // The enhancement switch is touched only when the Visibility_Enhancement option is
            // licensed. The decision reads _judgeCroppingMode from shared state, not this result,
            // so it reflects whatever the last judgement stored.
            if (ConstantManager.OptionList.Contains(OptionFunction.Visibility_Enhancement))
            {
                // Enhancement is offered only while the judged cropping mode is ENABLE_FORCING;
                // any other mode turns it off.
                if (_owner._commonData._judgeCroppingMode == (int)CroppingErrorCode.ENABLE_FORCING)
                {
                    _owner.commonControl.ChangeEnhancementEnable(true, _owner._commonData._areaMode, _owner._commonData._selectArea);
                }
                else
                {
                    _owner.commonControl.ChangeEnhancementEnable(false, _owner._commonData._areaMode, _owner._commonData._selectArea);
                }
            }

            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "ReturnEventHandler() Cropping ReturnValue = " + e.ReturnInfo.ReturnValue);
        }

        /// <summary>
        /// クロッピング矩形表示設定コマンドの戻り値取得イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">戻り値引数</param>
        private void ReturnCroppingRectDisplayMode(Object sender, Logic.Equipments.ReturnEventArgs e)
        {
            // Any non-zero return value turns the display mode on; 0 turns it off.
            bool mode = Convert.ToBoolean(e.ReturnInfo.ReturnValue);
            _owner._commonData._croppingRectDisplayMode = mode;
        }

        /// <summary>
        /// 撮像方向表示機能コマンドの戻り値取得イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">戻り値引数</param>
        private void ReturnChangeCroppingType(Object sender, Logic.Equipments.ReturnEventArgs e)
        {
            // Convert.ToInt32 on an int returns it unchanged, so the reported number is stored as
            // the cropping type without mapping. ReturnCropping, by contrast, maps a stored 0 or 1
            // to a crop mode.
            int cType = Convert.ToInt32(e.ReturnInfo.ReturnValue);

            // Only the first area number in the result is used to find the camera.
            int areaNo = e.ReturnInfo.AreaNo[0];

            //DBへの登録
            CroppingResolutionModel crModel = new CroppingResolutionModel();
            // areaNo must be a valid index into _G._areaInfo, and the camera ID found there is the
            // one the new type is stored against. An empty AreaNo array has already thrown at the
            // index read above.
            crModel.CameraID = _G._areaInfo[areaNo].imageInfo.cameraID;
            crModel.CroppingType = cType;
            ASDBRemoteObjectManager.Instance.ASDB.SetCroppingType(crModel);
                    
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "ReturnEventHandler() CroppingType ReturnValue = " + e.ReturnInfo.ReturnValue);
        }

        /// <summary>
        /// アクティブXの状態耳PC-MOR関連ボタンの状態を返す
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">戻り値引数</param>
        private void ReturnActiveXStatePcMor(Object sender, Logic.Equipments.ReturnEventArgs e)
        {
            // PrevAreaMode is saved and restored around the MOR state step, so that step cannot
            // change where a double click returns to.
            AreaModeType areaMode = _displayControl.PrevAreaMode;
            _owner._commonData._morStateExec = true;

            _owner._commonData._morStateExec = false;

            _displayControl.PrevAreaMode = areaMode;
        }

        /// <summary>
        /// 魚眼MODEをを返す(通知だが戻り値受け取る)
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">戻り値引数</param>
        private void ReturnFishEyeMode(Object sender, Logic.Equipments.ReturnEventArgs e)
        {
            // The mode is stored before the PC-MOR menu is refreshed, so anything
            // SetPCMORMenuEnable reads from _fishEyeMode during that refresh already sees this
            // result.
            _owner._commonData._fishEyeMode = e.ReturnInfo.ReturnValue;
            _owner.morControl.SetPCMORMenuEnable();
        }

        /// <summary>
        /// 特定エリアクリアコマンドの戻り値取得イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">戻り値引数</param>
        private void ReturnClearArea(Object sender, Logic.Equipments.ReturnEventArgs e)
        {
            // AreaNo lists the area indices to clear. SpecificAreaClear walks them in the order
            // given, and each must be a valid index into _areaInfo.
            int[] areaNo = e.ReturnInfo.AreaNo;
            AreaModeType areaMode = _owner._commonData._areaMode;

            areaMode = _owner._commonData._areaMode;
            // Areas are cleared for every result except a resolution error in single-area mode. In
            // that case the area stays as it is and only the message below is shown.
            if ((e.ReturnInfo.ReturnValue != (int)MORErrorCode.IMAGE_COMPRESS_RESOLUTION_ERROR) || (areaMode != AreaModeType.VALUE_0))
            {
                SpecificAreaClear(areaNo);
            }
            
            // Each message is queued on the dispatcher, so by the time the user sees the box the
            // areas have already been cleared, or left in place in the single-view resolution
            // case. Codes other than these three MOR errors, including success, show nothing.
            switch (e.ReturnInfo.ReturnValue)
            {
                case (int)MORErrorCode.OTHER_ERROR:
                    if (_owner._commonData._morErrorMessageDisplayEnable[0] == false)
                    {
                        this.Dispatcher.BeginInvoke(
                            new Action(() =>
                            {
                                // The flag is set before the modal MessageBox and cleared after it
                                // closes. While one box is open, the same error code does not open
                                // a second one. Each error kind has its own slot in the array: 0,
                                // 1 and 2.
                                _owner._commonData._morErrorMessageDisplayEnable[0] = true;
                                MessageBox.Show(
                                         MainAPResource.COM_MSG_ERROR_PC_MOR_SET,
                                         MainAPResource.MF_MSG_PC_MOR_SET_ERROR_TITLE,
                                         MessageBoxButton.OK,
                                         MessageBoxImage.Exclamation
                                );
                                _owner._commonData._morErrorMessageDisplayEnable[0] = false;
                            }
                        ));
                    }
                    break;
                case (int)MORErrorCode.IMAGE_COMPRESS_FORMAT_ERROR:
                    if (_owner._commonData._morErrorMessageDisplayEnable[1] == false)
                    {
                        this.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            _owner._commonData._morErrorMessageDisplayEnable[1] = true;
                            MessageBox.Show(
                                MainAPResource.COM_MSG_ERROR_PC_MOR_IMAGEFORMAT,
                                MainAPResource.MF_MSG_PC_MOR_IMAGEFORMAT_ERROR_TITLE,
                                MessageBoxButton.OK,
                                MessageBoxImage.Exclamation
                            );
                            _owner._commonData._morErrorMessageDisplayEnable[1] = false;
                        }
                        ));
                    }
                    break;
                // The resolution error has one title and two texts: one for single view and one
                // for every other layout. The layout comes from areaMode, which is read at the top
                // of the handler, not when the box opens.
                case (int)MORErrorCode.IMAGE_COMPRESS_RESOLUTION_ERROR:
                    if (_owner._commonData._morErrorMessageDisplayEnable[2] == false)
                    {
                        if (areaMode == AreaModeType.VALUE_0)
                        {
                            this.Dispatcher.BeginInvoke
                            (
                                new Action(() =>
                                {
                                    _owner._commonData._morErrorMessageDisplayEnable[2] = true;
                                    MessageBox.Show(
                                        MainAPResource.COM_MSG_ERROR_PC_MOR_ONE_AREA_RESOLUTION,
                                        MainAPResource.MF_MSG_PC_MOR_IMAGEFORMAT_ERROR_TITLE,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Exclamation
                                    );
                                    _owner._commonData._morErrorMessageDisplayEnable[2] = false;
                                }
                            ));
                        }
                        else
                        {
                            this.Dispatcher.BeginInvoke(
                                new Action(() =>
                                {
                                    _owner._commonData._morErrorMessageDisplayEnable[2] = true;
                                    MessageBox.Show(
                                        MainAPResource.COM_MSG_ERROR_PC_MOR_MULTI_AREA_RESOLUTION,
                                        MainAPResource.MF_MSG_PC_MOR_IMAGEFORMAT_ERROR_TITLE,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Exclamation
                                    );
                                    _owner._commonData._morErrorMessageDisplayEnable[2] = false;
                                }
                            ));
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ドラッグ&ドロップ、逆ドラッグ&ドロップ機能コマンドの戻り値の取得イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">戻り値引数</param>
        private void ReturnDragDropDropSwap(Object sender, Logic.Equipments.ReturnEventArgs e)
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "ReturnEventHandler() DragDrop Position = " + e.ReturnInfo.ReturnValue + ", LiveIP = " + e.ReturnInfo.LiveIP);
            // The position is the drop target inside the current layout. For example, in VALUE_3 a
            // reported position 1 becomes area 17, and in VALUE_2 position 3 becomes area 5.
            int position = e.ReturnInfo.ReturnValue;
            AreaModeType mode = _owner._commonData._areaMode;

            switch (mode)
            {
                case AreaModeType.VALUE_2:
                    // The live-view side reports a position relative to the active layout, and the
                    // offset turns it into an index into _areaInfo. These offsets (2, 16, 18)
                    // match the first area numbers that OperationLogWriterLap lists for VALUE_2,
                    // VALUE_3 and VALUE_4, so both must change together.
                    position = position + 2;
                    break;
                case AreaModeType.VALUE_3:
                    position = position + SIXTEEN_SCREEN;
                    break;
                case AreaModeType.VALUE_4:
                    position = position + 18;
                    break;
                case AreaModeType.VALUE_19: //POSSearch(4x5)
                case AreaModeType.VALUE_20: //POSSearch(5x4)
                    // In the POS search layouts, LiveIP says which block the drop landed in, and
                    // each block's first area number is added. Block 0 is the text area and keeps
                    // the raw position.
                    switch (e.ReturnInfo.LiveIP)
                    {
                        case 0:
                            //posSearchテキストエリア
                            break;
                        // The block starts for the 4x5 and 5x4 POS layouts are 3, 24 and 27. For
                        // example, in VALUE_19 a drop at position 2 in block 2 becomes area 26,
                        // and a drop in block 0 keeps its raw position. A LiveIP value above 3
                        // matches no case and also keeps the raw position.
                        case 1:
                            position = position + 3;
                            break;
                        case 2:
                            position = position + 24;
                            break;
                        case 3:
                            position = position + 27;
                            break;
                    }
                    break;
                case AreaModeType.VALUE_21:
                case AreaModeType.VALUE_22:
                    // VALUE_21 and VALUE_22 use block starts 4, 32 and 36, so position 0 in block
                    // 3 is area 36. A LiveIP outside 0 to 3 falls to default and keeps the raw
                    // position.
                    switch (e.ReturnInfo.LiveIP)
                    {
                        case 0:
                            //posSearchテキストエリア
                            break;
                        case 1:
                            position = position + 4;
                            break;
                        case 2:
                            position = position + 32;
                            break;
                        case 3:
                            position = position + THRTYSIX_SCREEN;
                            break;
                        default:
                            break;
                    }
                    break;
                // Every other layout, including single view, uses the reported position as the
                // area index directly.
                default:
                    break;
            }
            // DROP_SWAP is the only other type routed here, so any result that is not DRAG_N_DROP
            // is treated as a swap. Both calls receive the reported equipment and the adjusted
            // position.
            if (e.ReturnInfo.Type == (int)Type.DRAG_N_DROP)
            {
                _displayControl.StartLiveForEquipmentAndPosition(e.ReturnInfo.Equipment, position);
            }
            else
            {
                _displayControl.StartLiveForSwap(e.ReturnInfo.Equipment, position);
            }
        }

        /// <summary>
        /// ダブルクリック機能コマンドの戻り値取得イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">戻り値引数</param>
        private void ReturnDoubleClick(Object sender, Logic.Equipments.ReturnEventArgs e)
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "ReturnEventHandler() DoubleClick Position = " + e.ReturnInfo.ReturnValue);

            // The whole handler runs on the dispatcher. Outside the OPE tab, on any other lineup,
            // or in full-screen mode, a double click does nothing.
            this.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    if (_owner.TabName == OperationContent.TabNameType.OPE)
                    {
                        if (ConstantManager.Lineup == Lineup.ASM300)
                        {
                            //300のみ
                            //フルスクリーンの場合はダブルクリック無効
                            if (((MasterWindow)(Application.Current.MainWindow)).IsFullscreenMode)
                            {
                                return;
                            }

                            // From any multi-area layout, the double click writes a log line using
                            // _G and drops to single view. From single view, it returns to
                            // PrevAreaMode.
                            if (_owner._commonData._areaMode != AreaModeType.VALUE_0)
                            {
                                CommonControlEvent.OperationLogWriterLap("OPE_LOG_SINGLESCREEN_DOUBLE_CLICK", false, false, false, _G);

                                // PrevAreaMode is kept across the switch to single view, so the
                                // next double click returns to the layout the user came from.
                                AreaModeType prevAreaMode = _displayControl.PrevAreaMode;

                                // The switch into single view passes false and the way back passes
                                // true. Apart from the target mode, that second argument is the
                                // only difference between the two mnuStrokesSwitch calls.
                                _displayControl.mnuStrokesSwitch(AreaModeType.VALUE_0, false);  //isMenuDisplayModeChange = false

                                _displayControl.PrevAreaMode = prevAreaMode;
                            }
                            else
                            {
                                // PrevAreaMode is read when the double click arrives, so it must
                                // still hold the layout saved on the way into single view.
                                // ReturnActiveXStatePcMor also restores it after its MOR step.
                                _displayControl.mnuStrokesSwitch(_displayControl.PrevAreaMode, true);
                            }
                        }
                    }
                }
            ));
        }



        //・・・・・・・・・・・・・・・・・・・・・・・
        //・WCF：ここから
        //・・・・・・・・・・・・・・・・・・・・・・・

        /// <summary>
        /// 戻り値取得イベントハンドラ
        /// </summary>
        public void ReturnEventHandlerWcf(object sender, Logic.Equipments.ReturnEventArgs e)
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "ReturnEventHandler()");
            // A Type with no case falls to default and is dropped; only the entry trace is logged.
            // DRAG_N_DROP and DROP_SWAP share one handler, which reads Type again to choose
            // between drop and swap.
            switch (e.ReturnInfo.Type)
            {
                case (int)Type.VISIBILITY_ENHANCEMENT:  //VisibilityEnhancement
                    this.ReturnVisibilityEnhancement(sender, e);
                    break;
                case (int)Type.MASK:                    //Mask
                    this.ReturnMask(sender, e);
                    break;
                case (int)Type.EXTRACTION_AUDIO:        //ExtractionAudio
                    this.ReturnExtractionAudio(sender, e);
                    break;
                case (int)Type.VOICE_CLEAR:             //VoiceClear
                    this.ReturnVoiceClear(sender, e);
                    break;
                case (int)Type.ERROR_TOUCH_PANEL:       //ErrTouchPanel
                    this.ReturnErrTouchPanel(sender, e);
                    break;
                case (int)Type.NOISE_RECUCTION:         //NoiseReduction
                    this.ReturnNoiseReduction(sender, e);
                    break;
                case (int)Type.MIC_VOLUME:              //MicVolume
                    this.ReturnMicVolume(sender, e);
                    break;
                case (int)Type.CROPPING:                //Cropping
                    this.ReturnCropping(sender, e);
                    break;
                case (int)Type.CROPPING_RECT_DISPLAY_MODE:      //クロッピング矩形表示設定
                    this.ReturnCroppingRectDisplayMode(sender, e);
                    break;
                case (int)Type.CHANGE_CROPPING_TYPE:    //撮像方向表示機能
                    this.ReturnChangeCroppingType(sender, e);
                    break;
                case (int)Type.MOR_PC:                  //MorPc
                    this.ReturnActiveXStatePcMor(sender, e);
                    break;
                case (int)Type.FISHEYE_CTL:             //FishEye
                    this.ReturnFishEyeMode(sender, e);
                    break;
                case (int)Type.CLEARAREA:               //ClearArea
                    this.ReturnClearArea(sender, e);
                    break;
                case (int)Type.DRAG_N_DROP:             //DragDrop
                case (int)Type.DROP_SWAP:               //DragDrop Reverse
                    this.ReturnDragDropDropSwap(sender, e);
                    break;
                case (int)Type.DOUBLE_CLICK:            //DoubleClick
                    this.ReturnDoubleClick(sender, e);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Applies the cropping choice taken from the display mode. It moves to single view when
        /// needed, sets _croppingMode, notifies the live view only when the view was already
        /// single, saves the type for the selected camera, turns enhancement off while cropping,
        /// and logs the 3x3 and 4x4 choices.
        /// </summary>
        public void tbrCroppingArea_ClickWcf(object sender, EventArgs e)
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "tbrCroppingArea_Click()");

            // The display mode is read before any mode change below, so the chosen cropping type
            // follows what was selected, not the layout after switching.
            int dispMode = _displayControl.DisplayMode;
            bool exitSingleLiveMode = false;

            //モード変更
            if (_owner._commonData._areaMode != AreaModeType.VALUE_0) 
            {
                //マルチ画面時はシングルライブ画面に移行
                exitSingleLiveMode = true;

                // imageArea_AreaModeChange runs after mnuStrokesSwitch, so it receives whatever
                // _areaMode holds once the switch to VALUE_0 has been requested.
                _displayControl.mnuStrokesSwitch(AreaModeType.VALUE_0, true);
                _displayControl.imageArea_AreaModeChange(_owner._commonData._areaMode);
            }
            else
            {
                // When the view is already single, no layout change happens, so only the control
                // timer is stopped before the cropping mode changes.
                _displayControl.StopControlTimer();
            }

            // Any display mode other than the two crop modes clears cropping to NONE, which is
            // then saved for the camera below. For example, CROP_AREA_4X4 stores AREA_4X4, while
            // any other mode stores NONE.
            switch (dispMode)
            {
                case DisplayMode.CROP_AREA_3X3:
                    _owner._commonData._croppingMode = CroppingComponent.CroppingType.AREA_3X3;
                    break;
                case DisplayMode.CROP_AREA_4X4:
                    _owner._commonData._croppingMode = CroppingComponent.CroppingType.AREA_4X4;
                    break;
                default:
                    _owner._commonData._croppingMode = CroppingComponent.CroppingType.NONE;
                    break;
            }

            // When the layout was multi-area, the switch to single view handles the cropping
            // change itself. The notify is sent only when the view was already single.
            if (exitSingleLiveMode == false)
            {
                //クロッピングモードの切り替え
                WcfCtlCall(new Action<SvCroppingNtyData.CroppingAreaType, string>(LiveIP_Assist.WcfCtl.CroppingNty),
                    SvCroppingNtyData.CroppingAreaType.VALUE_0,
                    ((int)_owner._commonData._croppingMode).ToString()
                );
            }

            //DBに登録
            CroppingResolutionModel crModel = new CroppingResolutionModel();
            // The type is stored as the integer value of the CroppingType enum, against the camera
            // in _selectArea as it stands after any layout switch above.
            crModel.CameraID = _owner._commonData._areaInfo[_owner._commonData._selectArea].imageInfo.cameraID;
            crModel.CroppingType = (int)_owner._commonData._croppingMode;
            ASDBRemoteObjectManager.Instance.ASDB.SetCroppingType(crModel);

            //クロッピング中はVEを無効にする
            if (_owner._commonData._croppingMode != CroppingComponent.CroppingType.NONE &&
                ConstantManager.OptionList.Contains(OptionFunction.Visibility_Enhancement) == true)
            {
                // Enhancement is only switched off here. Choosing NONE does not switch it back on
                // in this method; ReturnCropping can do that when the judged mode is
                // ENABLE_FORCING.
                _owner.commonControl.ChangeEnhancementEnable(false, _owner._commonData._areaMode, _owner._commonData._selectArea);
            }

            // The 3x3 mode logs under OPE_LOG_FIVE_CROPPING and the 4x4 mode under
            // OPE_LOG_ONE_CROPPING, each with the selected area's equipment and camera. NONE
            // writes no log, and a selected area with camera ID 0 writes nothing either.
            switch (dispMode)
            {
                case DisplayMode.CROP_AREA_3X3:
                    OperationLogWriterLap("OPE_LOG_FIVE_CROPPING", true, true, false, _owner._commonData);
                    break;
                case DisplayMode.CROP_AREA_4X4:
                    OperationLogWriterLap("OPE_LOG_ONE_CROPPING", true, true, false, _owner._commonData);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Closes the mic or PC-MOR page. It sends the stop or always-show audio value, swaps the
        /// operation panels, resets the page to Empty and redraws the audio icon.
        /// </summary>
        public void picMicReturn_MouseClickWcf(object sender, MouseEventArgs e)
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "picMicReturn_MouseClickWcf()");

            string soundValue;
            // Stops the audio, or returns it to the always-shown icon state when that mode is on.
            if (_owner._commonData._exAudioIconAlwaysDispleayMode == false) soundValue = "0";
            else soundValue = "2";
            //マイク制御
            WcfCtlCall(new Action<SvExtractionAudioNtyData.AudioType, string>(LiveIP_Assist.WcfCtl.ExtractionAudioNty),
                SvExtractionAudioNtyData.AudioType.VALUE,
                soundValue
            );

            //操作パネルの表示切替
            if (_owner._commonData.cameraControlPanelPage == (int)CameraControlPageType.VoiceClip)
            {
                // The panel choice reads cameraControlPanelPage before it is reset below. A
                // voice-clip page gives (true, false, true), and any other page, such as PC-MOR,
                // gives (false, true, true).
                _owner.ChangeOperationPanelVisible(true, false, true);
            }
            else
            {
                _owner.ChangeOperationPanelVisible(false, true, true);
            }
            // The page is cleared only after the panels are switched and before the icon redraw,
            // so ChangeExtractionAudioIconDisplay runs with the page already Empty.
            _owner._commonData.cameraControlPanelPage = (int)CameraControlPageType.Empty;

            // 音声クリップアイコンの表示
            ChangeExtractionAudioIconDisplay();
        }

        public void ipLifeCheckTimer_ElapsedWcf(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 顔照合メニュー押下
        /// </summary>
        public void mnuFaceMatching_ClickWcf(object sender, EventArgs e)
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "mnuFaceMatching_Click()");
        }

        /// <summary>
        /// Plays the camera picked in the face window. It finds the camera by server equipment ID
        /// and GUID, rejects equipment whose type is not 0, computes the start time from PlayTime
        /// minus the configured pre-roll, and plays it in single view through OneStrokePlay. Any
        /// exception is caught and only traced.
        /// </summary>
        public void FaceMatchingForm_VideoControlWcf(object sender, clsVideoControlEventArgs e)
        {
            // imageInfo is filled only on a GUID match, and bCamera records whether any match
            // happened. With no match, only the "no camera" trace line is written.
            bool bCamera = false;
            ImageInfo imageInfo = new ImageInfo();
            try
            {
                // 操作ログ生成
                OperationLogWriter.Write("OPE_LOG_FACEMATCHING_CLICK_PLAY", 0, 0, "OPE_LOG_FORMNAME_FACEWINDOW");

                APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE,
                    "FaceMatchingForm_VideoControl()\r\n" +
                    "StackTrace=\r\n" + Environment.StackTrace + "\r\n" +
                    "EquipmentId=" + e.EquipmentId + "\r\n" +
                    "Guid=" + e.GuId + "\r\n" +
                    "PlayTime=" + e.PlayTime + "\r\n" +
                    "CamId=" + e.CamId + "\r\n"
                );

                // The outer loop keeps scanning after a match; break only leaves the camera loop.
                // If several servers hold the same GUID, the last match wins.
                foreach (FMServerDataManager.FMSERVER_INFO_INTERFACE x in FMServerDataManager.Instance.GetFMServerInfo())
                {
                    if (e.EquipmentId == x.EquipmentID)
                    {
                        foreach (FMServerDataManager.FMSERVER_CAM_INFO_INTERFACE fmcamera in FMServerDataManager.Instance.GetFMServerCameraInfo(x.EquipmentID))
                        {
                            if (e.GuId == fmcamera.GUID)
                            {
                                imageInfo.equipmentID = fmcamera.EquipmentID;
                                imageInfo.equipmentName = fmcamera.EquipmentName;
                                imageInfo.equipmentType = fmcamera.EquipmentType;
                                imageInfo.cameraCH = fmcamera.ChannelID;
                                imageInfo.cameraID = fmcamera.CameraID;
                                imageInfo.cameraName = fmcamera.CameraName;
                                imageInfo.type = COMMAND_TYPE_LIVE;
                                // IconType is looked up with the camera's own equipment ID, not
                                // the face server's ID from the outer loop.
                                imageInfo.iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(fmcamera.EquipmentID, "IconType", null);
                                imageInfo.additionImageInfo.alarmMessage = "";
                                imageInfo.getTarget = 0;
                                bCamera = true;
                                break;
                            }
                        }
                    }
                }

                if (bCamera)
                {
                    // Playback from the face window is only allowed on equipment type 0. Any other
                    // type shows the not-recorder message and stops.
                    if (imageInfo.equipmentType != 0) //レコーダーでない
                    {
                        APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE,
                             "FaceMatchingForm_VideoControl() ★再生失敗(レコーダーでない)"
                        );
                        System.Windows.MessageBox.Show(
                            MainAPResource.COM_MSG_NOT_RECORDER,
                            MainAPResource.COM_MSG_NOT_RECORDER_TITLE
                        );
                        return;
                    }

                    AsDateTime summer = null;
                    DateTime deltaTime = DateTime.Now;
                    if(e.PlayTime.HasValue)
                    {
                        // GetAsInt reads the pre-roll in seconds, since it feeds AddSeconds below.
                        // Any exception it raises ends in the catch below without playback.
                        int iPreTime = ConstantManager.Instance.GetAsInt("FaceMatchingPrePlayTime");

                        // The pre-roll is only accepted in the range 0 to 86400 seconds (one day);
                        // anything outside falls back to 5 seconds. For example, a PlayTime of
                        // 10:00:00 with a pre-roll of 5 starts playback at 09:59:55.
                        if (iPreTime < 0 || iPreTime > 24 * 60 * 60) 
                        {
                            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE,
                                 "FaceMatchingForm_VideoControl() ★再生開始時間範囲外エラー"
                            );
                            iPreTime = 5;
                        }

                        deltaTime = e.PlayTime.Value;
                        // A negative AddSeconds moves the start earlier. A pre-roll of 0 plays
                        // from PlayTime exactly, and the fallback of 5 plays from five seconds
                        // before it.
                        deltaTime = deltaTime.AddSeconds(iPreTime * (-1));

                        // サマータイム情報を作成(判定時間用)
                        summer = EquipmentManager.ToAsDateTime(imageInfo.equipmentID, deltaTime);
                        // If the summer-time conversion fails, playback is not started.
                        if (summer == null)
                        {
                            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE,
                                "FaceMatchingForm_VideoControl()  ★サマータイム取得失敗 dtTemp = " + deltaTime +
                                " equipmentID = " + imageInfo.equipmentID
                            );
                            return;
                        }
                    }
                    else
                    {
                        // Without a PlayTime, playback starts at the current local time.
                        summer = new AsDateTime(deltaTime);
                    }

                    // Area image updates are suspended during the play sequence and resumed right
                    // after it.
                    LiveIP_Assist.WcfCtl.AreaImageNty(false);

                    // 映像再生
                    OneStrokePlay(imageInfo, summer, SdSearchStatus.SD_STATUS_LIVE, 0);
                    // OneStrokePlay already turns area images back on at its end, so this second
                    // call leaves them on. It also runs when OneStrokePlay did nothing for lack of
                    // play permission.
                    LiveIP_Assist.WcfCtl.AreaImageNty(true);

                    // The video control timer is started only after the play commands are sent, so
                    // its first tick comes after playback has been requested.
                    _owner._commonData.m_VideoControlTimer.Interval = 500;
                    _owner._commonData.m_VideoControlTimer.Enabled = true;
                    _owner._commonData.m_VideoControlTimer.Tick += m_VideoControlTimer_TickWcf;
                }
                else
                {
                    APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE,
                         "FaceMatchingForm_VideoControl() ★再生失敗(該当カメラ無し)"
                    );
                }
            }
            catch
            {
                // Any exception in the lookup, the configuration read or the play sequence ends
                // here with only this trace line. No message is shown, and notifies already sent
                // to the live view are not undone.
                APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE,
                     "FaceMatchingForm_VideoControl() ★再生失敗(例外発生)"
                );
            }
        }

        public void m_VideoControlTimer_TickWcf(object sender, EventArgs e)
        {
        }

        private void FMWindow_ClosedWcf(object sender, EventArgs e)
        {
            // Clearing _bFMWinShow makes the next FM_Show take its first-show branch, which
            // reshows the existing window through Show(true, 1024).
            _owner._commonData._bFMWinShow = false;
        }



        /// <summary>
        /// 拡張イベントモードの有効無効変更
        /// </summary>
        public void mnuEvMode_CheckedChangedWcf(object sender, EventArgs e)
        {
            // The VALUE_7 audio notify goes out first. Then every area is restarted in the current
            // PlayState, passed as its integer value, and area images are switched on. SetEvMode
            // and ResetEvMode call this with null arguments, so it must not read sender or e.
            LiveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.VALUE_7, "1");

            LiveIP_Assist.WcfCtl.RestartAllAreaNty((int)_owner._commonData.PlayState);
            LiveIP_Assist.WcfCtl.AreaImageNty(true);
        }



        #endregion



        /// <summary>
        /// 音声アイコンの表示切り替えを行う。
        /// </summary>
        private void ChangeExtractionAudioIconDisplay()
        {
            //音声アイコンの表示（設定画面表示中以外の時）
            if (_owner._commonData._exAudioIconAlwaysDispleayMode == true && _owner.MicSetGrid.Visibility != Visibility.Visible)
            {
                // The "2" icon state is sent only when stopped, or when playing at 1x speed; any
                // other playback sends "3" and then "0".
                if (_owner._commonData._currentState == 0 ||
                   (_owner._commonData._currentState == 1 && _owner._commonData._currentSpeed == 1))  // －停止(STATE_STATUS_STOP) または －1倍速再生(STATE_STATUS_PLAY かつ speed1)の場合
                {
                    // For example, when stopped (state 0) it sends "2", and when playing at speed
                    // 2 (state 1, speed 2) it sends "3" then "0". Nothing is sent while the mic
                    // panel is visible or always-show mode is off.
                    LiveIP_Assist.WcfCtl.ExtractionAudioNty(
                        SvExtractionAudioNtyData.AudioType.VALUE, "2"
                    );
                }
                else
                {
                    LiveIP_Assist.WcfCtl.ExtractionAudioNty(
                        SvExtractionAudioNtyData.AudioType.VALUE, "3"
                    );
                    LiveIP_Assist.WcfCtl.ExtractionAudioNty(
                        SvExtractionAudioNtyData.AudioType.VALUE, "0"
                    );
                }
            }
        }

        /// <summary>
        /// Releases the listed areas. It stops audio and cropping for the whole view, closes an
        /// open voice-clip or PC-MOR panel, and restores the stored cropping type in single view.
        /// It then releases and blanks each area, returns to live status and reloads the timeline
        /// range.
        /// </summary>
        private void SpecificAreaClear(int[] areaNo)
        {
            APLog.Print(
                "CommonControlEvent",
                APLog.LogLevel.TRACE,
                "SpecificAreaClear()"
            );

            // DisposeDataMode brackets the whole clear and is set back to false at the end. An
            // exception in between leaves it true.
            _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
            // The control timer is stopped before any notify goes out, in the same order the play
            // methods use.
            _displayControl.StopControlTimer();

            //音声取得停止
            LiveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.VALUE_10, "0");

            //クロッピング無し指定（全体）
            LiveIP_Assist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.VALUE_3, "0");

            // The last group ID is reset to 0 before the areas are released, as the play methods
            // also do.
            _owner._commonData._lastGroupID = 0;     // グループIDクリア
            if (_owner._commonData.cameraControlPanelPage == (int)CameraControlPageType.VoiceClip || _owner._commonData.cameraControlPanelPage == (int)CameraControlPageType.PCMOR)
            {
                // An open voice-clip or PC-MOR panel is closed first, so its state is reset before
                // the areas go.
                _owner.commonControl.picMicReturn_MouseClick(null, null);
            }

            foreach (int item in areaNo)
            {
                // The cropping restore is checked for each area but reads the camera of
                // _G._selectArea. Once it has set _croppingMode to NONE, the condition fails for
                // every later area in the same list, so it runs at most once per call.
                if ((_owner._commonData._areaMode == AreaModeType.VALUE_0)
                     && (_owner._commonData._croppingMode != CroppingComponent.CroppingType.NONE))
                {
                    int value = -1;
                    if (ASDBRemoteObjectManager.Instance.ASDB.JudgeAndGetCroppingType(_G._areaInfo[_G._selectArea].imageInfo.cameraID, ref value))
                    {
                        // Cropping Mode初期化
                        _owner._commonData._croppingMode = CroppingComponent.CroppingType.NONE;
                        LiveIP_Assist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.VALUE_0, ((int)_owner._commonData._croppingMode).ToString());

                        CroppingResolutionModel crModel = new CroppingResolutionModel();
                        crModel.CameraID = _owner._commonData._areaInfo[item].imageInfo.cameraID;
                        crModel.CroppingType = value;
                        ASDBRemoteObjectManager.Instance.ASDB.SetCroppingType(crModel);
                    }
                }
                // The fish-eye reset is sent once for each cleared area, with both extra arguments
                // 0, before that area's release notify.
                LiveIP_Assist.WcfCtl.FisheyeCtlNty(SvFisheyeCtlNtyData.FisheyeCtlDataType.VALUE_4, 0, 0);


                // 画像エリア解放指示
                LiveIP_Assist.WcfCtl.AreaClearNty(item);

                // エリア解放時に画像情報をクリアしておく。
                _owner._commonData._areaInfo[item].imageInfo.equipmentID = 0;
                // Blanking uses the same empty values as the non-selected branch of OneStrokePlay,
                // except type, which is "" here but COMMAND_TYPE_LIVE there.
                _owner._commonData._areaInfo[item].imageInfo.equipmentName = "";
                _owner._commonData._areaInfo[item].imageInfo.equipmentType = 0;
                _owner._commonData._areaInfo[item].imageInfo.cameraID = 0;
                _owner._commonData._areaInfo[item].imageInfo.cameraName = "";
                _owner._commonData._areaInfo[item].imageInfo.cameraCH = 0;
                _owner._commonData._areaInfo[item].imageInfo.getTarget = 0;
                _owner._commonData._areaInfo[item].imageInfo.iconType = "";
                _owner._commonData._areaInfo[item].imageInfo.type = "";
                _owner._commonData._areaInfo[item].imageInfo.additionImageInfo.alarmMessage = "";
            }

            // cu950 ---
            _owner.cu950Control.cu950ControllerEventManager.Clear();
            // --- cu950

            _owner.DisplayPartialHddPanel();
            // The clear always ends in LIVE, while the play methods set STOP or PLAY.
            // SetDisplaySdPlayMode then shows the top toolbar unless the window is in full screen.
            _owner._commonData.PlayState = PlayStateType.LIVE;

            SetDisplaySdPlayMode(SdSearchStatus.SD_STATUS_LIVE);

            // The timeline data range runs from one day before DisplayDate to two days after,
            // minus one second. For a DisplayDate of day D at 00:00, that is D-1 00:00:00 to D+1
            // 23:59:59.
            _owner.displayControl.StartTimeLineDataGetThread(_owner.TimeLine.DisplayDate.AddDays(-1), _owner.TimeLine.DisplayDate.AddDays(2).AddSeconds(-1));

            //シングルライブ表示を判定後に強制再生させるため
            if (_G != null)
            {
                // _forceSyncMove is raised only after the areas are blanked and live status is
                // set.
                _G._forceSyncMove = true;
            }

            _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
        }
        
        /// <summary>
        /// 音声抽出アイコン非表示
        /// </summary>
        public void NonDisplayAudioIcon()
        {
        }

        /// <summary>
        /// 顔検索実行 
        /// </summary>
        private void knowWho_Click(System.Windows.Media.Imaging.BitmapImage img, int value, CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls.UCKnowWhoSearch.KnowWhoData data)
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "knowWho_Click()");

            // The face-matching log line is written only when the window is first opened or
            // reopened after a close, not on every click.
            if (!_owner._commonData._bFMWinShow || _owner.FaceMonitor.IsClose)
            { // 初回起動もしくはFM画面を使用していない状態
              // 照合操作ログ生成
                OperationLogWriterLap("OPE_LOG_FORMNAME_FACEMATCHING", false, false, false, _owner._commonData);
            }

            // FM_Show catches and logs its own failures, so this catch mostly logs, under the
            // menu-click name, exceptions raised while placing the image.
            try
            {
                //FacevricWindowをクリックデータに更新
                FM_Show();

                int pTab;
                // Maps the menu value to a monitor tab: 1→7, 2→5, 3→6, 4→1, 5→2, anything else→0.
                // Tab 0 changes nothing; 1 and 2 go to the face image slots; every other tab goes
                // to the KnowWho slots.
                switch (value)
                {
                    case 1:
                        pTab = 7;
                        break;
                    case 2:
                        pTab = 5;
                        break;
                    case 3:
                        pTab = 6;
                        break;
                    case 4:
                        pTab = 1;
                        break;
                    case 5:
                        pTab = 2;
                        break;
                    default:
                        pTab = 0;
                        break;
                }

                switch (pTab)
                {
                    case 0:
                        break;
                    case 1:
                    case 2:
                        _owner.FaceMonitor.imgNum = pTab;
                        _owner.FaceMonitor.imgSrc = img;
                        _owner.FaceMonitor.SetFaceImage(data);
                        break;
                    default:
                        // Tabs 5, 6 and 7 pass their own number as the KnowWho slot. For example,
                        // menu value 2 maps to tab 5 and goes to SetKnowWhoImage with slot 5,
                        // while menu value 4 maps to tab 1 and fills face image slot 1.
                        _owner.FaceMonitor.SetKnowWhoImage(img, pTab, data);
                        break;
                }
            }
            catch
            {
                APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE,
                    "mnuFaceMatching_Click() : FM_Show() Error"
                );
            }
        }

        /// <summary>
        /// Opens the face monitor. On first use it creates the window, attaches FMWindow_Closed,
        /// runs the FM setup and init calls, and shows it. If the window exists but _bFMWinShow is
        /// false, it reshows it; if the window is shown but marked closed, it reshows it and clears
        /// IsClose. Each path ends by activating the window, and any exception is only traced.
        /// </summary>
        private void FM_Show()
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "FM_Show()");

            try
            {
                // 初回起動もしくはFM画面を使用していない状態
                if (!_owner._commonData._bFMWinShow)
                {
                    //FacevricWindowが生成されていない場合は生成
                    if (null == _owner.FaceMonitor)
                    {
                        _owner.FaceMonitor = new FMWindow(_owner.FmWinPrevTab);
                        // FM_SetupEvent and FM_InitialSetup run after the Closed handler is
                        // attached and before the first Show, so the window is wired and set up
                        // before it appears.
                        _owner.FaceMonitor.Closed += FMWindow_Closed;

                        // FmSetupEventHandler
                        _owner.FM_SetupEvent();
                        // FmInitHandler
                        _owner.FM_InitialSetup();

                        // Lets a WPF window opened from a Windows Forms host receive keyboard
                        // input while it is modeless.
                        System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(_owner.FaceMonitor);

                        _owner.FaceMonitor.Show();
                    }
                    else
                    {
                        // An existing window is reshown with Show(true, 1024) rather than the
                        // plain Show used for a new one. The IsClose branch below uses the same
                        // call.
                        _owner.FaceMonitor.Show(true, 1024);
                    }

                    // _bFMWinShow is set only after a successful show; FMWindow_Closed clears it
                    // again.
                    _owner._commonData._bFMWinShow = true;

                    //キーボード・ジョイスティック対策に利用
                    _owner.FaceMonitor.SetWindowState();
                }
                else if (null != _owner.FaceMonitor && _owner.FaceMonitor.IsClose)
                {
                    _owner.FaceMonitor.Show(true, 1024);
                    // IsClose is cleared only after the reshow. Callers that test IsClose, such as
                    // knowWho_Click and UCRegistFaceImageCall, treat the monitor as open from then
                    // on.
                    _owner.FaceMonitor.IsClose = false;

                    //キーボード・ジョイスティック対策に利用
                    _owner.FaceMonitor.SetWindowState();
                }
                // Both show paths end here. When the window is already shown, it is only brought
                // to the front.
                _owner.FaceMonitor.Activate();
            }
            catch
            {
                APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "FM_Show() ★起動失敗");
            }
        }


        /// <summary>
        /// 顔照合サーバ情報を設定する処理
        /// </summary>
        public void XMLServerSetup()
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "XMLServerSetup()");
            // The entity list is rebuilt from scratch, so calling this again does not add
            // duplicates.
            _owner._commonData.m_lstEntities.Clear();

            foreach (FMServerDataManager.FMSERVER_INFO_INTERFACE fmserver in FMServerDataManager.Instance.GetFMServerInfo())
            {
                // XmlConfig is shared, so it is cleared and refilled for each server.
                XmlConfig.Clear(); // 要素を消去

                // XMLへ格納
                XmlConfig.ASM200_Protocol = fmserver.Protocol;
                XmlConfig.ASM200_SessionID = fmserver.GetSessionID;
                XmlConfig.ASM200_ParamInfo = fmserver.GetParam;
                XmlConfig.ASM200_CameraInfo = fmserver.GetCamera;
                XmlConfig.ASM200_Agent = fmserver.Agent;
                XmlConfig.ASM200_Timeout = fmserver.Timeout.ToString();

                // System.Guid accepts 32 hex digits with no hyphens, so the decimal equipment ID
                // is left-padded with zeros to that width. For example, ID 12 gives the Guid
                // 00000000-0000-0000-0000-000000000012, with the decimal digits read as hex.
                FMUnit wFMUnit = new FMUnit()
                {
                    Guid = new System.Guid(fmserver.EquipmentID.ToString().PadLeft(32, '0')),
                    IPAddr = fmserver.IPAddress,
                    Port = fmserver.Port.ToString(),
                    Name = fmserver.FMServerName,
                    Description = "",
                    LogicalId = fmserver.EquipmentID,                       // LinkID
                    KnowWhoServerName = fmserver.KnowWhoServerName,
                };
                // Each server unit is added before its cameras, so in m_lstEntities every server
                // is followed by its own cameras. The unit's HierarchicalChildren collects their
                // GUIDs as the inner loop runs.
                _owner._commonData.m_lstEntities.Add(wFMUnit);

                JsonUtil.SetCheckKey(fmserver.IPAddress);

                foreach (FMServerDataManager.FMSERVER_CAM_INFO_INTERFACE fmcamera in FMServerDataManager.Instance.GetFMServerCameraInfo(fmserver.EquipmentID))
                {
                    // Cameraリンク
                    Camera camera = new Camera()
                    {
                        Guid = new System.Guid(fmcamera.GUID),
                        Name = fmcamera.CameraName,
                    };
                    // ASR500 devices store their time zone in a different form, so it is converted
                    // before use; other devices use the value as it is.
                    if (Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(fmcamera.EquipmentID, "IconType", null) != "ASR500")
                    {
                        camera.TimeZone = fmcamera.EquipmentTimeZone;
                    }
                    else
                    {
                        camera.TimeZone = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.GetEquipmentTimeZoneASR500(fmcamera.EquipmentTimeZone);
                    }
                    // ServerEquipmentId takes the outer server's ID and RecorderEquipmentId the
                    // camera's own equipment ID; the two can differ.
                    camera.ServerEquipmentId = fmserver.EquipmentID;
                    camera.RecorderEquipmentId = fmcamera.EquipmentID;
                    camera.PanTiltType = fmcamera.PanTiltType;
                    camera.LogicalId = fmcamera.CameraID;
                    camera.DispNumber = fmcamera.ServerChannel;
                    camera.EquipmentType = fmcamera.EquipmentType;
                    // The unit records only the camera's GUID as a child; the Camera object itself
                    // is added to the flat entity list right after. fmcamera.GUID must be a string
                    // that System.Guid can parse, or the construction above throws.
                    wFMUnit.HierarchicalChildren.Add(camera.Guid);
                    _owner._commonData.m_lstEntities.Add(camera);
                }
            }
        }

        /// <summary>
        /// 再生モードに応じたツールバー表示設定
        /// </summary>
        /// <param name="sdMode"></param>
        public void SetDisplaySdPlayMode(SdSearchStatus sdMode)
        {
            // Search status hides the top toolbar. Other statuses show it, except in full screen,
            // where it is left as it is.
            this.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    // 検索時
                    if (sdMode == SdSearchStatus.SD_STATUS_SEARCH)
                    {
                        _owner.TopToolBarTray.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        //フルスクリーン時以外は表示
                        if (!((MasterWindow)(Application.Current.MainWindow)).IsFullscreenMode)
                        {
                            _owner.TopToolBarTray.Visibility = Visibility.Visible;
                        }
                    }
                }
            ));
        }

        /// <summary>
        /// 指定された一部のエリアに対して、ライブ表示機能コマンド
        /// </summary>
        /// <param name="imageInfo">映像情報</param>
        public void OneStrokePlay(ImageInfo imageInfo, AsDateTime playTime, SdSearchStatus sdSearchStatus, int sdStream)
        {
            // Without play permission nothing happens at all: there is no audio stop, and
            // DisposeDataMode is left as it was.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY) == true)
            {
                // DisposeDataMode is held true for the whole sequence and set false on the last
                // line of this block, the same bracketing SpecificAreaClear uses.
                _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
                _displayControl.StopControlTimer();

                // 音声取得停止
                LiveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.VALUE_10, "0");

                // クロッピング無し指定（全体）
                LiveIP_Assist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.VALUE_3, "0");
                _owner._commonData._lastGroupID = 0;     // グループIDクリア

                if (_owner._commonData.cameraControlPanelPage == (int)CameraControlPageType.VoiceClip || _owner._commonData.cameraControlPanelPage == (int)CameraControlPageType.PCMOR)
                {
                    _owner.commonControl.picMicReturn_MouseClick(null, null);    // 音声クリップセットアップ画面が起動していた場合は閉じてステータスを戻す。
                }

                if (sdSearchStatus == SdSearchStatus.SD_STATUS_SEARCH)
                {
                    SetDisplaySdPlayMode(SdSearchStatus.SD_STATUS_SEARCH);
                }
                else
                {
                    SetDisplaySdPlayMode(SdSearchStatus.SD_STATUS_LIVE);
                }

                // The selection moves to area 0 before the loop, so the loop writes the requested
                // camera into area 0 and blanks the other 63.
                _G._selectArea = 0;
                _G._areaMode = AreaModeType.VALUE_0;  //ライブ表示機能コマンドを送ったら単写になるのでローカル側に持つ選択エリア情報初期化

                // This runs after _selectArea is reset to 0, so it checks area 0's old equipment
                // type. Type 1 is the Edge path (see the recording handlers). If that device was
                // playing from SD, it is sent a stop first.
                if (_G.PlayState == PlayStateType.PLAY &&
                     _G._areaInfo[_G._selectArea].imageInfo.equipmentType == 1)
                {
                    // The stop message is built for area 0, the selection just set, with -1, -1
                    // and null as its remaining arguments. It is sent before area 0 is overwritten
                    // with the new camera.
                    LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(Logic.Equipments.Common.EdgeCommonManager.Instance.
                        GetCameraSDPlayControlMessage2(_G._selectArea, EdgeCommonManager.CameraSDPalyModeType.STOP, -1, -1, null));
                }

                CameraModel instance;

                //画面エリアごと初期化
                for (int looper = 0; looper < SIXTY_FOUR_SCREEN; looper++)
                {
                    // Only area 0 receives the new camera. Its names, type and channel are looked
                    // up again from the IDs through DisplayControl instead of being copied from
                    // imageInfo.
                    if (looper == _G._selectArea)
                    {
                        // 画面エリア毎で保持する情報(選択中のみ)
                        instance = null;

                        _G._areaInfo[looper].imageInfo.equipmentID = imageInfo.equipmentID;
                        _G._areaInfo[looper].imageInfo.equipmentName = DisplayControl.GetEquipmentName(imageInfo.equipmentID);
                        _G._areaInfo[looper].imageInfo.equipmentType = DisplayControl.GetEquipmentType(imageInfo.equipmentID);
                        _G._areaInfo[looper].imageInfo.cameraID = imageInfo.cameraID;
                        _G._areaInfo[looper].imageInfo.cameraCH = DisplayControl.GetCameraCh(imageInfo.cameraID);
                        _G._areaInfo[looper].imageInfo.cameraName = DisplayControl.GetCameraName(imageInfo.cameraID);
                        _G._areaInfo[looper].imageInfo.type = COMMAND_TYPE_LIVE;
                        _G._areaInfo[looper].imageInfo.additionImageInfo.alarmMessage = "";
                        _G._areaInfo[looper].imageInfo.getTarget = 0;

                        // Equipment ID 0 leaves the icon type blank and skips the DB lookup, so
                        // getTarget stays 0 for an empty selection.
                        if (imageInfo.equipmentID == 0)
                        {
                            _G._areaInfo[looper].imageInfo.iconType = "";
                        }
                        else
                        {
                            _G._areaInfo[looper].imageInfo.iconType = EquipmentManager.Instance.GetInfo(imageInfo.equipmentID, "IconType", null);
                            // getTarget keeps 0 unless the DB lookup returns 0 (success).
                            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(_G._areaInfo[looper].imageInfo.cameraID, ref instance) == 0)
                            {
                                _G._areaInfo[looper].imageInfo.getTarget = instance.GetTarget;
                            }
                        }
                    }
                    else
                    {
                        // Every other area is blanked, but its type stays COMMAND_TYPE_LIVE, so
                        // the layout message below still carries that type for it.
                        _G._areaInfo[looper].imageInfo.equipmentID = 0;
                        _G._areaInfo[looper].imageInfo.equipmentName = "";
                        _G._areaInfo[looper].imageInfo.equipmentType = 0;
                        _G._areaInfo[looper].imageInfo.cameraID = 0;
                        _G._areaInfo[looper].imageInfo.cameraCH = 0;
                        _G._areaInfo[looper].imageInfo.cameraName = "";
                        _G._areaInfo[looper].imageInfo.type = COMMAND_TYPE_LIVE;
                        _G._areaInfo[looper].imageInfo.additionImageInfo.alarmMessage = "";
                        _G._areaInfo[looper].imageInfo.iconType = "";
                        _G._areaInfo[looper].imageInfo.getTarget = 0;
                    }
                }

                //再生エリアはシングルエリアにあるデータからの再生となるのでシングル情報を送る。
                List<ImageAreaInfoData> areaArray = new List<ImageAreaInfoData>();
                // The layout message carries all 64 areas, not only the selected one, each with
                // the geometry already stored in _areaInfo.
                for (int looper = 0; looper < SIXTY_FOUR_SCREEN; looper++)
                {
                    ImageAreaInfoData data = new ImageAreaInfoData();
                    data.width = _G._areaInfo[looper].width;
                    data.height = _G._areaInfo[looper].height;
                    data.locationX = _G._areaInfo[looper].locationX;
                    data.locationY = _G._areaInfo[looper].locationY;
                    data.equipmentID = _G._areaInfo[looper].imageInfo.equipmentID;
                    data.cameraID = _G._areaInfo[looper].imageInfo.cameraID;
                    data.cameraCH = _G._areaInfo[looper].imageInfo.cameraCH;
                    data.getTarget = _G._areaInfo[looper].imageInfo.getTarget;
                    data.type = _G._areaInfo[looper].imageInfo.type;
                    data.alarmMessage = _G._areaInfo[looper].imageInfo.additionImageInfo.alarmMessage;
                    areaArray.Add(data);
                }

                // The stop-all and the new layout must go out as one pair under the message mutex,
                // so no other sender can slip a command between them. The wait is unbounded (-1),
                // so ReleaseMutex must be reached on every path after this point.
                AsmMutex.WaitMutex(AsmMutex.MutexMessage, -1);
                SvImageInfoNtyData areaData = new SvImageInfoNtyData();
                areaData.areaMode = (int)(_G._areaMode);
                areaData.selectArea = _G._selectArea;
                areaData.area = areaArray;
                LiveIP_Assist.WcfCtl.StopAllAreaNty(0);     //再生前に停止モードにしておく
                LiveIP_Assist.WcfCtl.ImageInfoNty(areaData);
                AsmMutex.ReleaseMutex(AsmMutex.MutexMessage);

                //サマータイム情報（マイナスで初期化しておく）
                int summerTime = -1;
                // Equipment type 1 plays through the camera's SD recording; every other type goes
                // through the recorder search-play command.
                if (imageInfo.equipmentType != 1)
                {
                    // Summertime maps true to 1 and false to 0 in both branches, so the -1
                    // starting value is always overwritten before it is sent.
                    if (playTime.Summertime == true)
                    {
                        summerTime = 1;
                    }
                    else
                    {
                        summerTime = 0;
                    }

                    //カメラ検索
                    SvSearchPlayNtyData info = new SvSearchPlayNtyData();
                    info.equipmentID = imageInfo.equipmentID;
                    info.cameraCH = imageInfo.cameraCH;
                    info.cameraID = imageInfo.cameraID;
                    info.searchTime = playTime.Gmt;
                    info.TimeZone = playTime.TimeZone;
                    info.summertime = summerTime;
                    info.sdSearchStatus = (int)sdSearchStatus;

                    LiveIP_Assist.WcfCtl.SearchPlayNty(SvSearchPlayNtyData.SearchPlayType.VALUE_0, info);

                    // Only the search-play path resizes the live form; the SD path does not call
                    // liveMainFormIP_resize.
                    _owner.displayControl.liveMainFormIP_resize();
                }
                else
                {
                    // The SD path branches on imageInfo.equipmentType from the caller, not on the
                    // type just looked up for area 0. It also sends sdStream and _sdDstType, which
                    // the search path never carries.
                    if (playTime.Summertime == true)
                    {
                        summerTime = 1;
                    }
                    else
                    {
                        summerTime = 0;
                    }

                    // カメラSD再生
                    LiveIP_Assist.WcfCtl.SdgeRecordingNty(imageInfo.equipmentID, imageInfo.cameraCH, imageInfo.cameraID, playTime.Gmt, playTime.TimeZone, summerTime, (int)sdSearchStatus, sdStream, _sdDstType);
                }

                // Area images are turned on after either play path, whichever one was taken.
                LiveIP_Assist.WcfCtl.AreaImageNty(true);

                // Starting at live status leaves PlayState STOP; any other status is playback and
                // sets PLAY.
                if (sdSearchStatus.Equals(SdSearchStatus.SD_STATUS_LIVE))
                {
                    _G.PlayState = PlayStateType.STOP;
                }
                else
                {
                    _G.PlayState = PlayStateType.PLAY;
                }

                // The name text is queued, so it runs after this method returns and reads area 0's
                // IDs at that time.
                this.Dispatcher.BeginInvoke(
                    new Action(() =>
                    {
                        _owner.RecorderAndCamNameTextBlock.Text =
                            DisplayControl.GetEquipmentName(_G._areaInfo[_G._selectArea].imageInfo.equipmentID) +
                            " " + DisplayControl.GetCameraName(_G._areaInfo[_G._selectArea].imageInfo.cameraID);
                    }
                ));
                _owner.displayControl.StartTimeLineDataGetThread(_owner.TimeLine.DisplayDate.AddDays(-1), _owner.TimeLine.DisplayDate.AddDays(2).AddSeconds(-1));

                //シングルライブ表示を判定後に強制再生させるため
                _G._forceSyncMove = true;

                _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
            }
        }

        /// <summary>
        /// 指定された一部のエリアに対して、ライブ表示機能コマンド
        /// </summary>
        /// <param name="imageInfo">映像情報</param>
        public void OneStrokePlayForSearch(ImageInfo imageInfo, AsDateTime playTime, SdSearchStatus sdSearchStatus, bool writeLog)
        {
            // Runs the same sequence as OneStrokePlay, with these differences: no Edge SD stop and
            // no SD branch, area images suspended around the layout send, streamType forwarded,
            // the partial HDD panel refreshed, and an optional operation log at the end.
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "★★★★★ OneStrokePlayForSearch()");

            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY) == true)
            {
                _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
                _displayControl.StopControlTimer();

                LiveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.VALUE_10, "0");
                LiveIP_Assist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.VALUE_3, "0");
                // This variant reads the group ID and the panel page from _G, where OneStrokePlay
                // reads them from _owner._commonData.
                _G._lastGroupID = 0;     // グループIDクリア

                if (_G.cameraControlPanelPage == (int)CameraControlPageType.VoiceClip || _G.cameraControlPanelPage == (int)CameraControlPageType.PCMOR)
                {
                    _owner.commonControl.picMicReturn_MouseClick(null, null);    // 音声クリップセットアップ画面が起動していた場合は閉じてステータスを戻す。
                }

                if (sdSearchStatus == SdSearchStatus.SD_STATUS_SEARCH)
                {
                    SetDisplaySdPlayMode(SdSearchStatus.SD_STATUS_SEARCH);
                }
                else
                {
                    SetDisplaySdPlayMode(SdSearchStatus.SD_STATUS_LIVE);
                }

                _G._selectArea = 0;
                _G._areaMode = AreaModeType.VALUE_0;  //ライブ表示機能コマンドを送ったら単写になるのでローカル側に持つ選択エリア情報初期化

                // 画面エリアごと初期化
                for (int looper = 0; looper < SIXTY_FOUR_SCREEN; looper++)
                {
                    if (looper == _G._selectArea)
                    {
                        // instance stays null when GetCameraInfo fails and is only dereferenced
                        // after a 0 result, so a failed lookup leaves getTarget at 0.
                        CameraModel instance = null;
                        _G._areaInfo[looper].imageInfo.equipmentID = imageInfo.equipmentID;
                        _G._areaInfo[looper].imageInfo.equipmentName = DisplayControl.GetEquipmentName(imageInfo.equipmentID);
                        _G._areaInfo[looper].imageInfo.equipmentType = DisplayControl.GetEquipmentType(imageInfo.equipmentID);
                        _G._areaInfo[looper].imageInfo.cameraID = imageInfo.cameraID;
                        _G._areaInfo[looper].imageInfo.cameraCH = DisplayControl.GetCameraCh(imageInfo.cameraID);
                        _G._areaInfo[looper].imageInfo.cameraName = DisplayControl.GetCameraName(imageInfo.cameraID);
                        _G._areaInfo[looper].imageInfo.type = COMMAND_TYPE_LIVE;
                        _G._areaInfo[looper].imageInfo.additionImageInfo.alarmMessage = "";
                        _G._areaInfo[looper].imageInfo.getTarget = 0;

                        if (imageInfo.equipmentID == 0)
                        {
                            _G._areaInfo[looper].imageInfo.iconType = "";
                        }
                        else
                        {
                            _G._areaInfo[looper].imageInfo.iconType = EquipmentManager.Instance.GetInfo(imageInfo.equipmentID, "IconType", null);
                            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(_G._areaInfo[looper].imageInfo.cameraID, ref instance) == 0)
                            {
                                _G._areaInfo[looper].imageInfo.getTarget = instance.GetTarget;
                            }
                        }
                    }
                    else
                    {
                        _G._areaInfo[looper].imageInfo.equipmentID = 0;
                        _G._areaInfo[looper].imageInfo.equipmentName = "";
                        _G._areaInfo[looper].imageInfo.equipmentType = 0;
                        _G._areaInfo[looper].imageInfo.cameraID = 0;
                        _G._areaInfo[looper].imageInfo.cameraCH = 0;
                        _G._areaInfo[looper].imageInfo.cameraName = "";
                        _G._areaInfo[looper].imageInfo.type = COMMAND_TYPE_LIVE;
                        _G._areaInfo[looper].imageInfo.additionImageInfo.alarmMessage = "";
                        _G._areaInfo[looper].imageInfo.iconType = "";
                        _G._areaInfo[looper].imageInfo.getTarget = 0;
                    }
                }

                //再生エリアはシングルエリアにあるデータからの再生となるのでシングル情報を送る。
                List<ImageAreaInfoData> areaArray = new List<ImageAreaInfoData>();
                for (int looper = 0; looper < SIXTY_FOUR_SCREEN; looper++)
                {
                    ImageAreaInfoData data = new ImageAreaInfoData();
                    data.width = _G._areaInfo[looper].width;
                    data.height = _G._areaInfo[looper].height;
                    data.locationX = _G._areaInfo[looper].locationX;
                    data.locationY = _G._areaInfo[looper].locationY;
                    data.equipmentID = _G._areaInfo[looper].imageInfo.equipmentID;
                    data.cameraID = _G._areaInfo[looper].imageInfo.cameraID;
                    data.cameraCH = _G._areaInfo[looper].imageInfo.cameraCH;
                    data.getTarget = _G._areaInfo[looper].imageInfo.getTarget;
                    data.type = _G._areaInfo[looper].imageInfo.type;
                    data.alarmMessage = _G._areaInfo[looper].imageInfo.additionImageInfo.alarmMessage;
                    areaArray.Add(data);
                }
                // Area images are suspended while the layout and play commands are sent, and
                // re-enabled after.
                LiveIP_Assist.WcfCtl.AreaImageNty(false);
                AsmMutex.WaitMutex(AsmMutex.MutexMessage, -1);
                SvImageInfoNtyData areaData = new SvImageInfoNtyData();
                areaData.areaMode = (int)(_G._areaMode);
                areaData.selectArea = _G._selectArea;
                areaData.area = areaArray;
                LiveIP_Assist.WcfCtl.StopAllAreaNty(0);    //再生前に停止モードにしておく
                LiveIP_Assist.WcfCtl.ImageInfoNty(areaData);
                AsmMutex.ReleaseMutex(AsmMutex.MutexMessage);

                //サマータイム情報（マイナスで初期化しておく）
                int summerTime = -1;
                if (playTime.Summertime == true)
                {
                    summerTime = 1;
                }
                else
                {
                    summerTime = 0;
                }
                //カメラ検索
                SvSearchPlayNtyData info = new SvSearchPlayNtyData();
                info.equipmentID = imageInfo.equipmentID;
                info.cameraCH = imageInfo.cameraCH;
                info.cameraID = imageInfo.cameraID;
                info.searchTime = playTime.Gmt;
                info.TimeZone = playTime.TimeZone;
                info.summertime = summerTime;
                info.sdSearchStatus = (int)sdSearchStatus;
                // Only the search variant forwards the stream type, and it always uses
                // search-play, with no SD branch.
                info.sdSteramType = imageInfo.streamType;

                LiveIP_Assist.WcfCtl.SearchPlayNty(SvSearchPlayNtyData.SearchPlayType.VALUE_0, info);

                _owner.displayControl.liveMainFormIP_resize();

                LiveIP_Assist.WcfCtl.AreaImageNty(true);

                if (sdSearchStatus.Equals(SdSearchStatus.SD_STATUS_LIVE))
                {
                    _G.PlayState = PlayStateType.STOP;
                }
                else
                {
                    _G.PlayState = PlayStateType.PLAY;
                }

                // This variant refreshes the partial HDD panel after PlayState is set;
                // OneStrokePlay does not.
                _owner.DisplayPartialHddPanel();

                this.Dispatcher.BeginInvoke(
                    new Action(() =>
                    {
                        _owner.RecorderAndCamNameTextBlock.Text =
                            DisplayControl.GetEquipmentName(_G._areaInfo[_G._selectArea].imageInfo.equipmentID) +
                            " " + DisplayControl.GetCameraName(_G._areaInfo[_G._selectArea].imageInfo.cameraID);
                    }
                ));
                _owner.displayControl.StartTimeLineDataGetThread(_owner.TimeLine.DisplayDate.AddDays(-1), _owner.TimeLine.DisplayDate.AddDays(2).AddSeconds(-1));

                //シングルライブ表示を判定後に強制再生させるため
                _G._forceSyncMove = true;

                _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;

                // The operation log is written only after the play commands are sent, and only
                // when the caller asks for it.
                if (writeLog == true)
                {
                    //操作ログ書き込み
                    OperationLogWriterLap("OPE_LOG_SEARCH_RET_CLICK_PLAY", imageInfo.equipmentID, imageInfo.cameraID, false);
                }
            }
            // The end trace is written even when permission is denied and nothing else ran.
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "☆☆☆☆☆ OneStrokePlayForSearch()");
        }

        /// <summary>
        /// Copies the face-server category list into the static CommonUtil.CategoryList, replacing
        /// the earlier reference, so the next reader sees this list.
        /// </summary>
        public void SetCategoryList()
        {
            CommonUtil.CategoryList = FMServerDataManager.Instance.GetCategoryList();
        }

        /// <summary>
        /// Converts the registry culture, date format and time notation into FM panel codes
        /// returned through out parameters. The defaults are Japanese, DMonY and THREE_HOURS.
        /// </summary>
        public void Get_FM_InitialSetup( out int LangType, out int dayType, out int timeType )
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "Get_FM_InitialSetup()");
            // Defaults are assigned first, so every out parameter holds a value even when no
            // branch below matches. For example, a date format with no case here keeps DMonY, and
            // a culture such as "en-US" falls to Japanese because only exact strings match.
            LangType = (int)FMPanelLanguageType.JA;
            dayType = (int)FMPanelDateFormatType.DMonY;
            timeType = (int)FMPanelTimeFormatType.THREE_HOURS;

            //--------------------
            // 言語
            string culture = RegistryAssistant.Instance.Culture;
            // Unknown cultures fall back to Japanese.
            if ( culture == "en" )
            {
                LangType = (int)FMPanelLanguageType.EN;
            }
            else if ( culture == "zh-CN" )
            {
                LangType = (int)FMPanelLanguageType.ZH;
            }
            else if ( culture == "ja" )
            {
                LangType = (int)FMPanelLanguageType.JA;
            }
            else if ( culture == "de" )
            {
                LangType = (int)FMPanelLanguageType.DE;
            }
            else if ( culture == "es" )
            {
                LangType = (int)FMPanelLanguageType.ES;
            }
            else if ( culture == "fr" )
            {
                LangType = (int)FMPanelLanguageType.FR;
            }
            else if ( culture == "it" )
            {
                LangType = (int)FMPanelLanguageType.IT;
            }
            else if ( culture == "ru" )
            {
                LangType = (int)FMPanelLanguageType.RU;
            }
            else if ( culture == "th" )
            {
                LangType = (int)FMPanelLanguageType.TH;
            }
            else
            {
                LangType = (int)FMPanelLanguageType.JA;
            }

            //--------------------
            // 日付/時刻
            if ( RegistryAssistant.Instance.DateFormat == AsDateFormat.MMDDYYYY )
            {
                dayType = (int)FMPanelDateFormatType.MDY;
            }
            else if ( RegistryAssistant.Instance.DateFormat == AsDateFormat.YYYYMMDD )
            {
                dayType = (int)FMPanelDateFormatType.YMD;
            }
            else if ( RegistryAssistant.Instance.DateFormat == AsDateFormat.YYYYDDMM )
            {
                dayType = (int)FMPanelDateFormatType.YDM;
            }
            else if ( RegistryAssistant.Instance.DateFormat == AsDateFormat.DDMMYYYY )

            {
                dayType = (int)FMPanelDateFormatType.DMY;
            }
            else if ( RegistryAssistant.Instance.DateFormat == AsDateFormat.DDMMMYY )
            {
                dayType = (int)FMPanelDateFormatType.DMonY;
            }

            if ( RegistryAssistant.Instance.TimeNotation )
            {
                timeType = (int)FMPanelTimeFormatType.TWENTY_FOUR;
            }
            else
            {
                timeType = (int)FMPanelTimeFormatType.THREE_HOURS;
            }
        }

        /// <summary>
        /// 顔枠表示設定
        /// </summary>
        public void SetFaceFrame()
        {
            // オプションOFF or 権限なし
            if (!(ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.FACE_MATCHING) && Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) == true))
            {
                // 設定値がONであっても、オプションが無い場合、権限が無い場合はOFFにする。
                _displayControl.FaceFrameValid = Assistants.RegistryAssistant.Instance.OpeData.OpeFaceFrameDisplay;
                // FaceFrameValid still takes the registry value, but the live view is told 0, so
                // no frame is drawn without the option and permission.
                LiveIP_Assist.WcfCtl.FaceflameCheckNty(0);
                return;
            }
            // With the option and permission present, the registry value is stored and the menu
            // check is set between DisplayFaceFrame_CheckChanged_Disable and _Enable, so whatever
            // those calls switch off stays off while IsChecked changes. A value equal to
            // FaceFrameDisplay.TRUE checks the item, and any other value unchecks it.
            _displayControl.FaceFrameValid = Assistants.RegistryAssistant.Instance.OpeData.OpeFaceFrameDisplay;
            ((MasterWindow)(Application.Current.MainWindow)).systemMenuControl.DisplayFaceFrame_CheckChanged_Disable();

            //顔枠表示の有効、無効
            if (Assistants.RegistryAssistant.Instance.OpeData.OpeFaceFrameDisplay == (int)RegistryAssistant.FaceFrameDisplay.TRUE)
            {
                ((MasterWindow)(Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout.DisplayFaceFrame.IsChecked = true;
            }
            else
            {
                ((MasterWindow)(Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout.DisplayFaceFrame.IsChecked = false;
            }

            ((MasterWindow)(Application.Current.MainWindow)).systemMenuControl.DisplayFaceFrame_CheckChanged_Enable();

            // The stored registry value itself is sent as the frame flag, after the menu has been
            // updated.
            LiveIP_Assist.WcfCtl.FaceflameCheckNty(Assistants.RegistryAssistant.Instance.OpeData.OpeFaceFrameDisplay);
        }



        /// <summary>
        /// 顔枠表示設定
        /// </summary>
        public void ResetFaceFrame()
        {
            // オプションOFF or 権限なし
            if (!(ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.FACE_MATCHING) && Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) == true))
            {
                // 設定値がONであっても、オプションが無い場合、権限が無い場合はOFFにする。
                WcfCtlCall(new Action<int>(LiveIP_Assist.WcfCtl.FaceflameCheckNty), (int)SvFaceflameCheckNtyData.FaceframeCheckType.OFF);
                // Without the option or permission, OFF is sent and FaceFrameValid is left as
                // SetFaceFrame stored it.
                return;
            }

            // The cached FaceFrameValid is resent without re-reading the registry, and through
            // WcfCtlCall instead of the direct call SetFaceFrame makes.
            WcfCtlCall(new Action<int>(LiveIP_Assist.WcfCtl.FaceflameCheckNty), _displayControl.FaceFrameValid);
        }

        /// <summary>
        /// 拡張イベントモードの有効無効
        /// </summary>
        public void SetEvMode()
        {
            // _evModeValid is copied from the registry before any check, so it holds the registry
            // value even when the mode is forced off below.
            _owner._commonData._evModeValid = Assistants.RegistryAssistant.Instance.OpeData.OpeEvModeDisplay;

            // Packs the OS version into one decimal number. For example, Major 6 and Minor 1 give
            // 61, which becomes 6.1; Major 10 and Minor 0 give 100, which becomes 10.0. Anything
            // below 6.1 forces extended event mode off.
            double osVersion = double.Parse((System.Environment.OSVersion.Version.Major * 10 + System.Environment.OSVersion.Version.Minor).ToString()) / 10;

            //XMLにkeyがあり０でない &&
            //DotByDot以外 &&
            //osが6.1以上でなければOFFの通知を行う
            if (!(ConstantManager.Instance.CheckKey("EvMode") && ConstantManager.Instance.GetAsInt("EvMode") != 0 && RegistryAssistant.Instance.ImageDisplayMethod != RegistryAssistant.ImageDisplayMethodType.DotByDot) || osVersion < 6.1)
            {
                // Any failed condition sends MODE with 0 and returns. Only when all conditions
                // pass does the same notify sequence as the menu toggle run.
                LiveIP_Assist.WcfCtl.EvmodeCheckNty(SvEvmodeCheckNtyData.EvmodeCheckType.MODE, 0);
                return;
            }

            mnuEvMode_CheckedChangedWcf(null, null);
        }


        /// <summary>
        /// 拡張イベントモードの有効無効
        /// </summary>
        private void ResetEvMode()
        {
            // ResetEvMode runs the same steps as SetEvMode; the two bodies differ only in access
            // level.
            _owner._commonData._evModeValid = Assistants.RegistryAssistant.Instance.OpeData.OpeEvModeDisplay;
            // For example, Major 6 and Minor 0 give 60, which becomes 6.0. That is below 6.1, so
            // the mode is sent as off.
            double osVersion = double.Parse((System.Environment.OSVersion.Version.Major * 10 + System.Environment.OSVersion.Version.Minor).ToString()) / 10;

            //XMLにkeyがあり０でない &&
            //DotByDot以外 &&
            //osが6.1以上でなければOFFの通知を行う
            if (!(ConstantManager.Instance.CheckKey("EvMode") && ConstantManager.Instance.GetAsInt("EvMode") != 0 && RegistryAssistant.Instance.ImageDisplayMethod != RegistryAssistant.ImageDisplayMethodType.DotByDot) || osVersion < 6.1)
            {
                LiveIP_Assist.WcfCtl.EvmodeCheckNty(SvEvmodeCheckNtyData.EvmodeCheckType.MODE, 0);
                return;
            }

            mnuEvMode_CheckedChangedWcf(null, null);
        }



        /// <summary>
        /// クロッピング矩形表示
        /// </summary>
        public void SetCroppingRectDisplayMode()
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "SetCroppingRectDisplayMode()");

            // The flag is copied from the registry and the menu check mirrors it. Unlike
            // SetFaceFrame, nothing is sent to the live view here.
            _owner._commonData._croppingRectDisplayMode = Assistants.RegistryAssistant.Instance.OpeData.CroppingRectDisplayMode;

            if (_owner._commonData._croppingRectDisplayMode == true)
            {
                ((MasterWindow)(Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout.DisplayCroppingFrame.IsChecked = true;
            }
            else
            {
                ((MasterWindow)(Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout.DisplayCroppingFrame.IsChecked = false;
            }
        }


        /// <summary>
        /// 音声クリップ 信号検出アイコンの表示設定
        /// </summary>
        public void SetExtractionAudioIconMode()
        {
            // The body is queued on _owner's dispatcher, so the flag changes after this method
            // returns. Code that reads _exAudioIconAlwaysDispleayMode right after the call still
            // sees the old value.
            _owner.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_EXTRACTIONAUDIO) == true)
                    {
                        // The always-show setting only applies with extraction-audio permission;
                        // otherwise it is forced off.
                        _owner._commonData._exAudioIconAlwaysDispleayMode = Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants.RegistryAssistant.Instance.OpeData.ExtractionAudioIconMode;
                    }
                    else
                    {
                        _owner._commonData._exAudioIconAlwaysDispleayMode = false;
                    }

                    if (_owner._commonData._exAudioIconAlwaysDispleayMode)
                    {
                        ((MasterWindow)(Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout.SoundCollectionPosition.IsChecked = true;
                    }
                    else
                    {
                        ((MasterWindow)(Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout.SoundCollectionPosition.IsChecked = false;
                    }
                }
            ));
        }

        /// <summary>
        /// PCMORの初期表示ステータスを制御
        /// </summary>
        public void SetDefaultPCMORMenuEnableMode()
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "SetDefaultPCMORMenuEnableMode()");

            // Without PC-MOR permission, the flag is set true, the menu is hidden, and audio
            // capture is stopped. With permission, it starts unchecked and off.
            if (ConstantManager.OptionList.Contains(OptionFunction.Metadata_Extraction_PC_MOR))
            {
                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PC_MOR))
                {
                    // The menu items are touched only when the flyout exists; the flag and the MOR
                    // notify are sent either way.
                    if (((MasterWindow)(Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout != null)
                    {
                        ((MasterWindow)(Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout.DisplayMorFrame.Visibility = Visibility.Visible;
                        ((MasterWindow)(Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout.DisplayMorFrame.IsChecked = false;
                        ((MasterWindow)(Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout.MorText.Visibility = Visibility.Visible;
                    }
                    _owner._commonData._pcMorCheckFlag = false;

                    SvMorPcNtyData areaData = new SvMorPcNtyData();
                    areaData.pcMorFlag = false;
                    LiveIP_Assist.WcfCtl.MorPcNty(SvMorPcNtyData.MorPcType.VALUE, areaData);

                }
                else
                {
                    if (((MasterWindow)(Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout != null)
                    {
                        ((MasterWindow)(Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout.DisplayMorFrame.Visibility = Visibility.Collapsed;
                        ((MasterWindow)(Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout.DisplayMorFrame.IsChecked = true;
                        ((MasterWindow)(Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout.MorText.Visibility = Visibility.Collapsed;
                    }
                    // A true _pcMorCheckFlag is what ReturnCropping tests, together with the
                    // camera's PC-MOR state, when deciding whether to disable the cropping
                    // buttons.
                    _owner._commonData._pcMorCheckFlag = true;

                    SvMorPcNtyData areaData = new SvMorPcNtyData();
                    areaData.pcMorFlag = true;
                    LiveIP_Assist.WcfCtl.MorPcNty(SvMorPcNtyData.MorPcType.VALUE, areaData);
                    LiveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.VALUE_10, "0"); // 音声取得停止
                }
            }
            else
            {
                // Without the option, the item is hidden and unchecked and the flag is false. The
                // no-permission case differs: it hides the item but leaves it checked, sets the
                // flag true and stops audio capture.
                if (((MasterWindow)(Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout != null)
                {
                    ((MasterWindow)(Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout.DisplayMorFrame.Visibility = Visibility.Collapsed;
                    ((MasterWindow)(Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout.DisplayMorFrame.IsChecked = false;
                    ((MasterWindow)(Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout.MorText.Visibility = Visibility.Collapsed;
                }
                _owner._commonData._pcMorCheckFlag = false;
                SvMorPcNtyData areaData = new SvMorPcNtyData();
                areaData.pcMorFlag = false;
                LiveIP_Assist.WcfCtl.MorPcNty(SvMorPcNtyData.MorPcType.VALUE, areaData);
            }
        }

        private void m_VideoControlTimer_Tick(object sender, EventArgs e)
        {
            if (_owner._commonData.m_VideoControlTimer != null)
            {
                _owner._commonData.m_VideoControlTimer.Enabled = false;

                // The face video timer fires once: it is disabled and the window activated on the
                // first tick.
                this.Activate();
            }
        }

        /// <summary>
        /// Thumbnail-list callback that places a face. It returns false for a null image, a number
        /// outside 1 to 7, a failed SetFaceImage or any exception, and true otherwise.
        /// </summary>
        public bool UCSetFaceImageCall(ImageSource imageSource, int face_x, int face_y, int face_w, int face_h, int imageNumber)
        {
            try
            {

                if (imageSource == null) return false;
                // Only image numbers 1 to 7 are accepted. 1, 2 and 3 are remapped to 3, 1 and 2; 4
                // to 7 pass through unchanged. After remapping, 1 and 2 fill the face image slots
                // and the rest go to KnowWho.
                if (imageNumber < 1 || imageNumber > 7) return false;

                int tmpImageNumber;

                switch (imageNumber)
                {
                    case 1:
                        tmpImageNumber = 3;
                        break;
                    case 2:
                        tmpImageNumber = 1;
                        break;
                    case 3:
                        tmpImageNumber = 2;
                        break;
                    default:
                        tmpImageNumber = imageNumber;
                        break;
                }

                // The face box is passed to KnowWhoData as decimal strings built from the four
                // integers.
                UCKnowWhoSearch.KnowWhoData data = new UCKnowWhoSearch.KnowWhoData(face_x.ToString(), face_y.ToString(), face_w.ToString(), face_h.ToString());
                //KnowWho以外
                if (tmpImageNumber == 1 ||
                    tmpImageNumber == 2)
                {
                    // The cast to BitmapImage throws InvalidCastException for any other
                    // ImageSource type, and the catch turns that into false. A null FaceMonitor
                    // ends the same way.
                    _owner.FaceMonitor.imgSrc = (BitmapImage)imageSource;
                    _owner.FaceMonitor.imgNum = tmpImageNumber;
                    if (_owner.FaceMonitor.SetFaceImage(data))
                    {
                        return true;
                    }
                    return false;
                }

                // Remapped slots 3 to 7 go to KnowWho with their own number. For example, input 1
                // becomes slot 3, while input 5 stays slot 5.
                _owner.FaceMonitor.SetKnowWhoImage((BitmapImage)imageSource, tmpImageNumber, data);
                return true;
            }
            catch
            {
                return false;
            }
        }
        private void FMWindow_Closed(object sender, EventArgs e)
        {
            //閉じました（実際には非表示にしている）
            _owner._commonData._bFMWinShow = false;
        }

        /// <summary>
        /// FM自動起動
        /// </summary>
        protected void AutoFSMonitorShow(int equipmentID, int cameraID, System.DateTime gmtTime, string DCTPath)
        {
            // All six conditions must hold: the face-matching option, face-operation permission, a
            // non-zero camera, the camera in the user's enabled partition, CheckFMServerID true
            // for equipmentID, and a non-zero equipment ID mapped from cameraID.
            if (ConstantManager.OptionList.Contains(OptionFunction.FACE_MATCHING) == true &&
                Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) &&
                cameraID != 0 &&
                PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraID) == true &&
                FMServerDataManager.Instance.CheckFMServerID(equipmentID) == true &&
                FMServerDataManager.Instance.GetEquipmentID(cameraID) != 0)
            {
                // With auto switching on, a monitor that is absent or closed opens on tab 0 next
                // time.
                if (RegistryAssistant.Instance.SystemSettingData.AutoFSMonitorSwitchFlg)
                {
                    if (_owner.FaceMonitor == null || _owner.FaceMonitor.IsClose)
                    {
                        _owner._commonData._fmWinPrevTab = 0;
                    }
                }

                // Alarm entries are only built while the monitor is open.
                if (_owner.FaceMonitor != null && !_owner.FaceMonitor.IsClose)
                {
                    ArrayList wScAlList = new ArrayList();
                    string wGuid = FMServerDataManager.Instance.GetGuidFromEqIdAndCamId(equipmentID, cameraID);

                    // The capture time is formatted with the invariant culture in a year/month/day
                    // hour:minute:second pattern, so its separators and digits do not follow the
                    // user's locale.
                    wScAlList.Add(new CALRIVEX.control.GUI.FMPanel.FaceMatching.Server.ClsRTAlarmListner.RTAlarm(
                                equipmentID.ToString(), //装置ID
                                wGuid,                                              //GUID
                                gmtTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture), //撮影日付
                                DCTPath));                                          //DCTPath
                }
            }
        }

        /// <summary>
        /// 登録処理
        /// </summary>
        /// <param name="imageSource"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <param name="btnNo"></param>
        /// <returns></returns>
        public bool UCRegistFaceImageCall(ImageSource imageSource, int x, int y, int w, int h, int btnNo)
        {
            // Button 0 opens the evaluation screen and first closes any earlier registration
            // window. Other buttons open the face-select screen.
            if (btnNo == 0) //None用
            {
                if (_owner._commonData.m_frmRfi != null)
                {
                    _owner._commonData.m_frmRfi.Close();
                    _owner._commonData.m_frmRfi = null;
                }


                _owner._commonData.m_frmRfi = new UCRegistFaceImage();
                _owner._commonData.m_frmRfi.screenClass = (int)EvaluationType.SCREEN_0;
                _owner._commonData.m_frmRfi.imgSrc = imageSource;
                // initializeWindow runs after screenClass and imgSrc are set. The evaluation flag
                // and the face box are assigned after it, before Show.
                _owner._commonData.m_frmRfi.initializeWindow();

                //顔登録評価画面分岐：評価画面
                _owner._commonData.m_frmRfi.evaluation = true;

                _owner._commonData.m_frmRfi.facePos_x = x;
                _owner._commonData.m_frmRfi.facePos_y = y;
                _owner._commonData.m_frmRfi.facePos_w = w;
                _owner._commonData.m_frmRfi.facePos_h = h;

                _owner._commonData.m_frmRfi.Show();
            }
            else
            {
                _owner._commonData.m_frmRfi = new UCRegistFaceImage();
                _owner._commonData.m_frmRfi.screenClass = (UCRegistFaceImage.REGIST_CLASS)EvaluationType.SCREEN_3;
                _owner._commonData.m_frmRfi.imgSrc = imageSource;
                _owner._commonData.m_frmRfi.bFaceSelectList = true;
                _owner._commonData.m_frmRfi.initializeWindow();
                // The face-select window is centred on its owner and has bFaceSelectList set
                // before initializeWindow, unlike the evaluation window.
                _owner._commonData.m_frmRfi.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;

                _owner._commonData.m_frmRfi.facePos_x = x;
                _owner._commonData.m_frmRfi.facePos_y = y;
                _owner._commonData.m_frmRfi.facePos_w = w;
                _owner._commonData.m_frmRfi.facePos_h = h;
                _owner._commonData.m_frmRfi.Show();

            }


            // When the face monitor is open, only a trace line is written here. The method returns
            // true on every path that does not throw.
            if (null != _owner.FaceMonitor && !_owner.FaceMonitor.IsClose)
            {
                APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "UCRegistFaceImageCall() CautionFaceUpdate");
            }
            return true;
        }

        public void VisibilityEnhancementEventHandler(object sender, Logic.Equipments.VisibilityEnhancementEventArgs e)
        {
        }

        public void FaceTrackEventHandler(object sender, FaceTrackEventArgs e)
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "FaceTrackEventHandler start:" + Environment.TickCount);

            // The main window is re-enabled and input through the cu950 controller is allowed
            // again once the face result arrives.
            Window.GetWindow(this._owner).IsEnabled = true;
            _owner.cu950Control.cu950ControllerEventManager.IsMainEnable = true;
            // Focus is requested only after the main window is re-enabled, because WPF does not
            // give focus to an element inside a disabled window.
            this.Focus();

            if (e != null)
            {
                // The six collections are filled in step, so index i in each refers to the same
                // detection, and ThumbnailListWindow receives them in that matching order.
                System.Collections.ObjectModel.Collection<byte[]> attrImage = new System.Collections.ObjectModel.Collection<byte[]>();
                System.Collections.ObjectModel.Collection<float> score = new System.Collections.ObjectModel.Collection<float>();

                System.Collections.ObjectModel.Collection<int> face_x = new System.Collections.ObjectModel.Collection<int>();
                System.Collections.ObjectModel.Collection<int> face_y = new System.Collections.ObjectModel.Collection<int>();
                System.Collections.ObjectModel.Collection<int> face_w = new System.Collections.ObjectModel.Collection<int>();
                System.Collections.ObjectModel.Collection<int> face_h = new System.Collections.ObjectModel.Collection<int>();
                float detectScore = 0;

                foreach ( DetectResult_asm result in e.DetectResult)
                {
                    detectScore = result.GetDetectScore();

                    //通常の顔検出では閾値未満を除外する
                    if (e.ParticularPersonMenuSelect == (int)FmSearch.Normal && detectScore < _owner._commonData._faceImageThreshold) continue;

                    // For example, with a threshold of 0.5 in normal mode, detections scoring 0.7,
                    // 0.3 and 0.9 keep the first and third; a particular-person search keeps all
                    // three.
                    attrImage.Add(result.BytesImage);
                    score.Add(detectScore);

                    face_x.Add(result.FacePos_x);
                    face_y.Add(result.FacePos_y);
                    face_w.Add(result.FacePos_w);
                    face_h.Add(result.FacePos_h);
                }

                //通常の顔検出押下
                if (e.ParticularPersonMenuSelect == (int)FmSearch.Normal)
                {
                    // Only one thumbnail list is kept; the previous one is closed before a new one
                    // is built. When no face passes the threshold, no window is shown.
                    if (_owner._commonData.m_frmTlw != null)
                    {
                        _owner._commonData.m_frmTlw.Close();
                        _owner._commonData.m_frmTlw = null;
                    }

                    if (attrImage.Count > 0)
                    {
                        // The window is built with _searchMode as it was before this event. The
                        // mode changes to RESULT_CAUTION_IMAGE_VIEW only after the window is
                        // shown.
                        _owner._commonData.m_frmTlw = new ThumbnailListWindow(attrImage, score, face_x, face_y, face_w, face_h, _owner._commonData._searchMode);
                        // Both callbacks point back at this class, so registration and KnowWho
                        // updates from the thumbnail window run UCRegistFaceImageCall and
                        // UCSetFaceImageCall here.
                        _owner._commonData.m_frmTlw.UCRegistFaceImageCall = new UCRegistFaceImageCallDelegate(UCRegistFaceImageCall);

                        //顔サムネイル画像からKnowWho画像更新用のコールバック
                        _owner._commonData.m_frmTlw.UCSetFaceImageCall = new UCSetFaceImageCallDelegate(UCSetFaceImageCall);

                        _owner._commonData.m_frmTlw.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                        _owner._commonData.m_frmTlw.Show();

                        // Setting Topmost on and then straight off brings the window to the front
                        // without pinning it above other windows.
                        _owner._commonData.m_frmTlw.Topmost = true;                     //一番前に表示
                        _owner._commonData.m_frmTlw.Topmost = false;

                        //検出結果顔画像表示中
                        _owner._commonData._searchMode = (int)FaceMatchingSearchMode.RESULT_CAUTION_IMAGE_VIEW;
                    }
                }
                else if (attrImage.Count > 0)
                {
                    int searchMode;

                    // Maps the menu selection to a search mode: 1→5, 2→6, 3→7, 4→2, 5→3. Anything
                    // else becomes RESULT_CAUTION_IMAGE_VIEW.
                    switch (e.ParticularPersonMenuSelect)
                    {
                        case 1:
                            searchMode = 5;
                            break;
                        case 2:
                            searchMode = 6;
                            break;
                        case 3:
                            searchMode = 7;
                            break;
                        case 4:
                            searchMode = 2;
                            break;
                        case 5:
                            searchMode = 3;
                            break;
                        default:
                            searchMode = (int)FaceMatchingSearchMode.RESULT_CAUTION_IMAGE_VIEW;
                            break;
                    }
                    _owner._commonData._searchMode = searchMode;

                    BitmapImage image = new BitmapImage();
                    // Particular-person searches use only the first detection's image and face
                    // box.
                    System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(attrImage[0]);
                    // BeginInit and EndInit load the image from the byte stream. Freeze, when
                    // possible, makes it read-only and usable from other threads.
                    image.BeginInit();
                    image.StreamSource = memoryStream;
                    image.EndInit();
                    if (image.CanFreeze)
                    { // メモリリークを防ぐ
                        image.Freeze();
                    }

                    // The face box comes from e.DetectResult[0], and attrImage[0] is that same
                    // detection, because no threshold filtering applies outside normal mode.
                    UCKnowWhoSearch.KnowWhoData data = new UCKnowWhoSearch.KnowWhoData(
                                                                                                e.DetectResult[0].FacePos_x.ToString(),
                                                                                                e.DetectResult[0].FacePos_y.ToString(),
                                                                                                e.DetectResult[0].FacePos_w.ToString(),
                                                                                                e.DetectResult[0].FacePos_h.ToString()
                                                                                            );
                    // The raw menu selection, not the mapped search mode, is passed on, and
                    // knowWho_Click maps it to a monitor tab itself.
                    knowWho_Click(image, e.ParticularPersonMenuSelect, data);

                }

            }
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "FaceTrackEventHandler end:" + Environment.TickCount);

        }


        public void AlarmDeleteEventHandler(object sender, AlarmDeleteEventArgs e)
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "AlarmDeleteEventHandler() Start");
            // A null event is ignored apart from the two trace lines.
            if (e != null)
            {
                FaceAlarmDelete(e);
            }
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "AlarmDeleteEventHandler() End");
        }

        public void FaceAlarmDelete(AlarmDeleteEventArgs e)
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "FaceAlarmDelete() MessageID=" + e.MessageId);

            // MessageId is a space-separated list of key=value tokens. For example, "SVID=3
            // ALID=15" gives EquipmentIndex "3" and SeqId "15". If a key appears more than once,
            // the later token wins, and a key missing from the message leaves its value as "".
            string[] Alarmins = e.MessageId.Split(' ');
            string EquipmentIndex = "";
            string SeqId = "";

            foreach (string alarmin in Alarmins)
            {
                if (alarmin.Contains("SVID"))  //SVIDで入っているのはEquipmentID
                {
                    // Split('=')[1] takes the text between the first and second '='. Contains
                    // matches the key anywhere in the token, so a token such as "XSVID=4" is also
                    // read, and a matching token with no '=' throws IndexOutOfRangeException.
                    EquipmentIndex = alarmin.Split('=')[1];
                }
                if (alarmin.Contains("ALID"))   //ALIDで入っているのはSeqID
                {
                    SeqId = alarmin.Split('=')[1];
                }
            }

            ArrayList scAlList = new ArrayList();
            // The delete entry is built whether or not the monitor is open; when the monitor is
            // absent or closed, it is simply dropped.
            scAlList.Add(new CALRIVEX.control.GUI.FMPanel.FaceMatching.Server.ClsRTAlarmListner.RTAlarmDel(EquipmentIndex, SeqId));

            // FM表示中
            if (null != _owner.FaceMonitor && !_owner.FaceMonitor.IsClose)
            {
                _owner.FaceMonitor.uc_Face.RTAlarmDeleteReceived(this, new RTAlarmEventArgs(scAlList));
            }
        }

        /// <summary>
        /// 録画開始ボタンを押されたとき
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時の状態</param>
        public void picRecordingStart_MouseClick(object sender, RoutedEventArgs e)
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "picRecordingStart_MouseClick()");

            try
            {
                // Controller input is blocked while the command is sent. The finally block
                // restores the flag and the cursor even when the call throws.
                _owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;

                this.Cursor = Cursors.Wait;

                // Equipment type 1 records through the camera SD path; every other type goes
                // through the recorder HDD command and is logged per equipment.
                if (_owner._commonData._areaInfo[_owner._commonData._selectArea].imageInfo.equipmentType != 1)
                {//その他

                    // The start log is written before the HDD command, one line per distinct
                    // non-zero equipment across all areas, not only the selected one.
                    CommonControlEvent.OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_START", _owner._commonData);

                    LiveIP_Assist.WcfCtl.HddCommandNty(SvHddCommandNtyData.CommandType.VALUE_16, IntPtr.Zero);
                }
                else
                {//Edge
                    // Equipment type 1 is handed to the SD control's start handler with a null
                    // sender and null arguments, and this path writes no operation log here.
                    _owner.sdControl.picSDRecordingStart_MouseClick(null, null);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
                _owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// 録画停止ボタンを押されたとき
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時の状態</param>
        public void picRecordingStop_MouseClick(object sender, RoutedEventArgs e)
        {
            APLog.Print("CommonControlEvent", APLog.LogLevel.TRACE, "picRecordingStop_MouseClick()");

            try
            {
                // Uses the same guard as the start handler: controller input is blocked and the
                // cursor set to Wait, and the finally block restores both.
                _owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;

                this.Cursor = Cursors.Wait;

                if (_owner._commonData._areaInfo[_owner._commonData._selectArea].imageInfo.equipmentType != 1)
                {
                    CommonControlEvent.OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_STOP", _owner._commonData);
                    // VALUE_17 is sent where the start handler sends VALUE_16, again with
                    // IntPtr.Zero as data, after the stop log.
                    LiveIP_Assist.WcfCtl.HddCommandNty(SvHddCommandNtyData.CommandType.VALUE_17, IntPtr.Zero);
                }
                else
                {
                    _owner.sdControl.picSDRecordingStop_MouseClick(null, null);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
                _owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// 操作ログを記載するメソッド
        /// </summary>
        /// <param name="logMasseg">記述するログメッセージのキー分字列</param>
        /// <param name="equipmentID">機器ID</param>
        /// <param name="cameraID">カメラID</param>
        /// <param name="flgFullScreenForm">フルスクリーン画面のフラグ</param>
        public static void OperationLogWriterLap(string logMasseg, int equipmentID = 0, int cameraID = 0, bool flgFullScreenForm = false)
        {
            // Only the form name depends on the full-screen flag; the IDs are written exactly as
            // given, zeros included.
            string formName;

            if (flgFullScreenForm)
            {
                formName = "OPE_LOG_FORMNAME_FULLSCREEN";
            }
            else
            {
                formName = "OPE_LOG_FORMNAME_MAIN";
            }

            OperationLogWriter.Write(logMasseg, equipmentID, cameraID, formName);
        }


        /// <summary>
        /// 操作ログを記載するメソッド
        /// </summary>
        /// <param name="logMasseg">記述するログメッセージのキー分字列</param>
        /// <param name="equipment">機器IDを記載する場合にtrueとする</param>
        /// <param name="camera">カメラIDを記載する場合にtrueとする</param>
        /// <param name="allInfo">全エリアの機器IDとカメラIDを記載する場合にtrueとする</param>
        /// <param name="data">操作データクラスに格納されている値を使用する</param>
        public static void OperationLogWriterLap(string logMasseg, bool equipment, bool camera, bool allInfo, OperationContentData data)
        {
            int equipmentID = 0, cameraID = 0;
            string formName;
            // areaNos is replaced in every branch of the switch. The default covers any mode
            // without its own case by logging area 0 only.
            int[] areaNos = {};

            if (data._flgFullScreenForm)
            {
                formName = "OPE_LOG_FORMNAME_FULLSCREEN";
            }
            else
            {
                formName = "OPE_LOG_FORMNAME_MAIN";
            }

            if (allInfo)
            {
                switch (data._areaMode)
                {
                    case AreaModeType.VALUE_0:
                        areaNos = new int[1];
                        areaNos[0] = data._selectArea;
                        break;
                    case AreaModeType.VALUE_1:
                        // Layouts with their own area sets ask _screenComponent by screen count.
                        // VALUE_13 passes 999, and the 3A and 3B layouts pass 301 and 302.
                        areaNos = data._screenComponent.GetAreaNo(FOUR_SCREEN);
                        break;
                    case AreaModeType.VALUE_2:
                        // Fixed area sets for the 4-area layouts. Their first entries (2, 16, 18)
                        // are the same offsets ReturnDragDropDropSwap adds for these modes.
                        areaNos = new int[4];
                        areaNos[0] = 2;
                        areaNos[1] = 3;
                        areaNos[2] = 10;
                        areaNos[3] = 11;
                        break;
                    case AreaModeType.VALUE_3:
                        areaNos = new int[4];
                        areaNos[0] = 16;
                        areaNos[1] = 17;
                        areaNos[2] = 24;
                        areaNos[3] = 25;
                        break;
                    case AreaModeType.VALUE_4:
                        areaNos = new int[4];
                        areaNos[0] = 18;
                        areaNos[1] = 19;
                        areaNos[2] = 26;
                        areaNos[3] = 27;
                        break;
                    case AreaModeType.VALUE_7:
                        areaNos = data._screenComponent.GetAreaNo(SIX_SCREEN);
                        break;
                    case AreaModeType.VALUE_12:
                        areaNos = data._screenComponent.GetAreaNo(NINE_SCREEN);
                        break;
                    case AreaModeType.VALUE_13:
                        areaNos = data._screenComponent.GetAreaNo(999);
                        break;
                    case AreaModeType.VALUE_18:
                        areaNos = data._screenComponent.GetAreaNo(SIXTEEN_SCREEN);
                        break;
                    case AreaModeType.VALUE_28:
                        areaNos = data._screenComponent.GetAreaNo(THREE_A_SCREEN);
                        break;
                    case AreaModeType.VALUE_29:
                        areaNos = data._screenComponent.GetAreaNo(THREE_B_SCREEN);
                        break;
                    case AreaModeType.VALUE_30:
                        areaNos = data._screenComponent.GetAreaNo(SEVEN_SCREEN);
                        break;
                    case AreaModeType.VALUE_31:
                        areaNos = data._screenComponent.GetAreaNo(TEN_SCREEN);
                        break;
                    case AreaModeType.VALUE_32:
                        areaNos = data._screenComponent.GetAreaNo(THIRTEEN_SCREEN);
                        break;
                    default:
                        areaNos = new int[1];
                        areaNos[0] = 0;
                        break;
                }
                // Each area number must be a valid index into data._areaInfo, and areas with a
                // zero ID are skipped one by one.
                foreach (int item in areaNos)
                {
                    equipmentID = 0;
                    cameraID = 0;
                    if (equipment)
                    {
                        equipmentID = data._areaInfo[item].imageInfo.equipmentID;
                    }

                    if (camera)
                    {
                        cameraID = data._areaInfo[item].imageInfo.cameraID;
                    }
                    // In the all-areas path, a line is written only when both IDs are non-zero. A
                    // call with equipment or camera set to false therefore writes nothing here.
                    if (equipmentID != 0 && cameraID != 0)
                    {
                        OperationLogWriter.Write(logMasseg, equipmentID, cameraID, formName);
                    }
                }
                return;
            }

            // This is the single-area path, reached when allInfo is false. Requesting equipment
            // only writes camera 0, requesting camera with camera ID 0 writes nothing, and
            // requesting neither writes the key with 0 and 0.
            if (equipment)
            {
                equipmentID = data._areaInfo[data._selectArea].imageInfo.equipmentID;
            }

            if (camera)
            {
                cameraID = data._areaInfo[data._selectArea].imageInfo.cameraID;

                //カメラ未割当の場合は記載しない
                if (cameraID == 0)
                {
                    return; 
                }
            }

            OperationLogWriter.Write(logMasseg, equipmentID, cameraID, formName);
        }

        /// <summary>
        /// 操作ログを記載するメソッド
        /// </summary>
        /// <param name="logMasseg">記述するログメッセージのキー分字列</param>
        public static void OperationLogWriterLapForRec(string logMasseg, OperationContentData data)
        {
            int equipmentID = 0;
            string formName;
            List<int> equipmentlist = new List<int>();
            bool isMatching = false;

            if (data._flgFullScreenForm)
            {
                formName = "OPE_LOG_FORMNAME_FULLSCREEN";
            }
            else
            {
                formName = "OPE_LOG_FORMNAME_MAIN";
            }

            // Collects each non-zero equipment ID once, in first-seen order. For example, areas
            // holding 5, 0, 5, 7 log 5 and then 7, each with camera 0.
            foreach (AreaInfo item in data._areaInfo)
            {
                equipmentID = item.imageInfo.equipmentID;

                if (equipmentID != 0)
                {
                    if (equipmentlist.Count == 0)
                    {
                        equipmentlist.Add(equipmentID);
                    }
                    else
                    {
                        // isMatching starts true for each ID and is cleared by any equal entry, so
                        // a new ID is added only when no stored entry matched. The search does not
                        // stop at the first match.
                        isMatching = true;
                        for (int i = 0; i < equipmentlist.Count; i++)
                        {
                            if (equipmentlist[i] == equipmentID)
                            {
                                isMatching = false;
                            }
                        }
                        if (isMatching)
                        {
                            equipmentlist.Add(equipmentID);
                        }
                    }
                }
            }

            for (int i = 0; i < equipmentlist.Count; i++)
            {
                // The camera ID is always 0 in these lines, and the lines follow the order of
                // first appearance in _areaInfo.
                OperationLogWriter.Write(logMasseg, equipmentlist[i], 0, formName);
            }
        }
    }
}
