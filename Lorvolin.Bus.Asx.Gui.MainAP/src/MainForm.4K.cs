/*
 * Decides which operation panels, tabs and buttons the user may use for the selected image area,
 * writes operation-log entries, converts between screen counts and area layout modes, and drives
 * several timers. DisplayPartialHddPanel reads the selected area's equipment type and camera ID
 * together with the user's command-category permissions. It turns them into a camera, HDD or SD
 * choice that it passes to ChangeOperationPanelVisible, and CheckSdOperation decides whether the
 * SD branch applies to a camera area. Shared state includes _areaInfo indexed by _selectArea,
 * cameraControlPanelPage, and _flgFullScreenForm, which all three log helpers use to pick the
 * form-name key. The status timer pauses itself while it polls and re-arms at the end, while the
 * reset and expiration timers are started and stopped through public methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary;
using Lorvolin.Bus.Asx.Gui.ScalingLibrary;

using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm_4K : Form
    {
        /// <summary>
        /// タブの表示有効無効切替（ＨＤＤ表示のみ可でも）
        /// </summary>
        private void DisplayPartialHddPanel()
        {
            // When called from a worker thread, the method re-runs itself on the thread that owns
            // the form through Invoke and then returns, so every control property below is set on
            // the UI thread only. Invoke blocks the caller until the UI-thread run has finished.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateDisplayPartialHddPanel(DisplayPartialHddPanel));
                return;
            }

            // The go-to-date, go-to-last, manual alarm and recording controls are only touched
            // when the play category is permitted. Without that permission they keep whatever
            // enabled and visible state they already had.
            if ((PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY)) == true)
            {
                // A zero equipment type or a zero camera ID is the same test used below to choose
                // the HDD tab, so only these areas get date navigation. Areas with both values
                // nonzero take the else branch and have it disabled.
                if ((_areaInfo[_selectArea].imageInfo.equipmentType == 0) || (_areaInfo[_selectArea].imageInfo.cameraID == 0))
                {
                    picGoToDate.Enabled = true;
                    lblGoToDate.Enabled = true;

                    // Go-to-last is only switched on here and never switched off in this branch,
                    // so while SD playback is checked it keeps its previous enabled state.
                    if (chkSdPlay.Checked == false)
                    {
                        picGoToLast.Enabled = true;
                        lblGoToLast.Enabled = true;
                    }

                    // The three listed icon types hide the manual alarm button and the timeline's
                    // setup and recording grids, and any other icon type shows them. The
                    // comparisons are exact, case-sensitive string matches.
                    if ((_areaInfo[_selectArea].imageInfo.iconType == "HD300")
                        || (_areaInfo[_selectArea].imageInfo.iconType == "ASR500")
                        || (_areaInfo[_selectArea].imageInfo.iconType == "VI"))
                    {
                        lblManualAlarm.Visible = false;
                        picManualAlarm.Visible = false;
                        TLControl.SetBtnSetupGridBVisible(false);
                        TLControl.SetRecordingGridVisible(false);
                    }
                    else
                    {
                        lblManualAlarm.Visible = true;
                        picManualAlarm.Visible = true;
                        TLControl.SetBtnSetupGridBVisible(true);
                        TLControl.SetRecordingGridVisible(true);
                    }


                    // Recording-button visibility is set only when manual recording is also
                    // permitted, and it uses its own list of icon types, which differs from the
                    // manual-alarm list by one entry. Without the permission the four recording
                    // controls are left as they were.
                    if ((PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_MANUALRECORDING)) == true)
                    {
                        //チューニング要件
                        // 手動録画ボタンの表示制御
                        if ((_areaInfo[_selectArea].imageInfo.iconType == "NV200")
                            || (_areaInfo[_selectArea].imageInfo.iconType == "ASR500") 
                            || (_areaInfo[_selectArea].imageInfo.iconType == "VI"))
                        {
                            lblRecording.Visible = false;
                            picRecordingStart.Visible = false;
                            picRecordingStop.Visible = false;
                            picRecording.Visible = false;
                        }
                        else
                        {
                            lblRecording.Visible = true;
                            picRecordingStart.Visible = true;
                            picRecordingStop.Visible = true;
                            picRecording.Visible = true;
                        }
                    }
                }
                else
                {
                    // Areas with both a nonzero equipment type and a nonzero camera ID cannot use
                    // date or last-position navigation, so both buttons and their labels are
                    // disabled.
                    picGoToDate.Enabled = false;
                    lblGoToDate.Enabled = false;
                    picGoToLast.Enabled = false;
                    lblGoToLast.Enabled = false;
                }
            }

            // Tab selection for the HDD path covers the four combinations of the control and play
            // permissions. Each combination sets the panels and the two tab images, and the images
            // stand for on, off or no-function states.
            if ((_areaInfo[_selectArea].imageInfo.equipmentType == 0) || (_areaInfo[_selectArea].imageInfo.cameraID == 0))
            {
                if (((PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL)) == true)
                    && ((PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY)) == true))
                {
                    // Enabled here is the state left by the previous ChangeOperationPanelVisible
                    // call. So a camera page that is already active, or the mic page (page 2),
                    // keeps the camera tab on when this refresh runs. Otherwise the HDD tab is
                    // selected.
                    if (pnlCamOperation.Enabled || pnlCamOperation2.Enabled || cameraControlPanelPage == 2)
                    {
                        // カメラコントロール操作Ⅰ、Ⅱ、マイク設定が有効な場合はカメラ操作可
                        ChangeOperationPanelVisible(true, false, false);
                        picCamTab.Image = imgTab01CamOn;
                        picHddTab.Image = imgTab02HddOff;
                    }
                    else
                    {
                        ChangeOperationPanelVisible(false, true, false);
                        picCamTab.Image = imgTab01CamOff;
                        picHddTab.Image = imgTab02HddOn;
                    }
                }
                else if (((PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL)) == true)
                    && ((PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY)) == false))
                {
                    // Control without play shows only the camera panel, and the HDD tab gets the
                    // image with no function, so there is no HDD tab to switch to.
                    ChangeOperationPanelVisible(true, false, false);
                    picCamTab.Image = imgTab01CamOn;
                    picHddTab.Image = imgTab02NoneOff;
                }
                else if (((PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL)) == false) 
                    && ((PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY)) == true))
                {
                    // Play without control shows only the HDD panel, and the camera tab gets the
                    // image with no function.
                    ChangeOperationPanelVisible(false, true, false);
                    picCamTab.Image = imgTab01NoneOff;
                    picHddTab.Image = imgTab02HddOn;
                }
                else
                {
                    // With neither permission, every operation panel is hidden and both tab images
                    // are cleared to null.
                    ChangeOperationPanelVisible(false, false, false);
                    picCamTab.Image = null;
                    picHddTab.Image = null;
                }
            }
            else
            {
                // 仕様コード取得(SD有無確認)
                if (CheckSdOperation())
                {
                    // For camera areas, the SD tab replaces the HDD tab only when CheckSdOperation
                    // returned true. The permission pattern matches the HDD path, but it uses the
                    // SD category, and the mic page is not considered when keeping the camera tab
                    // on.
                    if (((PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL)) == true)
                        && ((PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_SD)) == true))
                    {
                        if (pnlCamOperation.Enabled || pnlCamOperation2.Enabled)
                        {
                            // カメラコントロール操作Ⅰ、Ⅱが有効な場合はカメラ操作可
                            ChangeOperationPanelVisible(true, false, false);
                            picCamTab.Image = imgTab01CamOn;
                            picHddTab.Image = imgTab02SdOff;
                        }
                        else
                        {
                            // With no active camera page, the SD panel is shown and its tab is
                            // marked on.
                            ChangeOperationPanelVisible(false, false, true);
                            picCamTab.Image = imgTab01CamOff;
                            picHddTab.Image = imgTab02SdOn;
                        }
                    }
                    else if (((PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL)) == true)
                        && ((PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_SD)) == false))
                    {
                        ChangeOperationPanelVisible(true, false, false);
                        picCamTab.Image = imgTab01CamOn;
                        picHddTab.Image = imgTab02NoneOff;
                    }
                    else if (((PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL)) == false)
                        && ((PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_SD)) == true))
                    {
                        ChangeOperationPanelVisible(false, false, true);
                        picCamTab.Image = imgTab01NoneOff;
                        picHddTab.Image = imgTab02SdOn;
                    }
                    else
                    {
                        ChangeOperationPanelVisible(false, false, false);
                        picCamTab.Image = null;
                        picHddTab.Image = null;
                    }
                }
                else
                {
                    // When SD is not available for this camera, only the camera panel can be
                    // offered, and that depends on the control permission alone.
                    if ((PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL)) == true)
                    {
                        ChangeOperationPanelVisible(true, false, false);
                        picCamTab.Image = imgTab01CamOn;
                        picHddTab.Image = imgTab02NoneOff;
                    }
                    else
                    {
                        ChangeOperationPanelVisible(false, false, false);
                        picCamTab.Image = null;
                        picHddTab.Image = null;
                    }
                }
            }
        }

        /// <summary>
        /// 操作パネル表示有効無効切替
        /// カメラ、HDD、SDのいずれか１つに切り替える
        /// カメラ、HDD、SD、全て無効にもできる
        /// </summary>
        /// <param name="cam">カメラを有効にするか</param>
        /// <param name="hdd">HDDを有効にするか</param>
        /// <param name="sd">SDを有効にするか</param>
        private void ChangeOperationPanelVisible(bool cam, bool hdd, bool sd)
        {
            // When all three flags are false, every operation sub-panel is hidden and disabled,
            // including mic setup. The outer pnlOperation is hidden only when its menu item is
            // checked, and otherwise its state is left unchanged.
            if ((cam == false) && (hdd == false) && (sd == false))
            {
                pnlSDOperation.Visible = false;
                pnlSDOperation.Enabled = false;

                pnlCamOperation.Visible = false;
                pnlCamOperation.Enabled = false;
                pnlCamOperation2.Visible = false;
                pnlCamOperation2.Enabled = false;

                pnlHddOperation.Visible = false;
                pnlHddOperation.Enabled = false;

                pnlMicSetup.Visible = false;
                pnlMicSetup.Enabled = false;

                if (mnuOperationPanel.Checked == true)
                {
                    pnlOperation.Visible = false;
                    pnlOperation.Enabled = false;
                }
            }
            else
            {
                // The outer panel is brought back only while the menu item is checked, so
                // unchecking the menu keeps it hidden even when a sub-panel is turned on below.
                if (mnuOperationPanel.Checked == true)
                {
                    pnlOperation.Visible = true;
                    pnlOperation.Enabled = true;
                }

                // cameraControlPanelPage picks which camera page receives the cam flag. Page 1
                // uses the second camera panel, page 2 the mic setup, and page 3 the mic setup but
                // driven by the hdd flag instead. Any other value uses the first camera panel. The
                // pages not chosen are forced off. Example: page 1 with cam true and hdd false
                // shows pnlCamOperation2 only.
                switch (cameraControlPanelPage)
                {
                    case 1:
                        pnlCamOperation.Visible = false;
                        pnlCamOperation.Enabled = false;
                        pnlCamOperation2.Visible = cam;
                        pnlCamOperation2.Enabled = cam;
                        pnlMicSetup.Visible = false;
                        pnlMicSetup.Enabled = false;
                        break;
                    case 2:
                        pnlCamOperation.Visible = false;
                        pnlCamOperation.Enabled = false;
                        pnlCamOperation2.Visible = false;
                        pnlCamOperation2.Enabled = false;
                        pnlMicSetup.Visible = cam;
                        pnlMicSetup.Enabled = cam;
                        break;
                    case 3:
                        pnlCamOperation.Visible = false;
                        pnlCamOperation.Enabled = false;
                        pnlCamOperation2.Visible = false;
                        pnlCamOperation2.Enabled = false;
                        pnlMicSetup.Visible = hdd;
                        pnlMicSetup.Enabled = hdd;
                        break;
                    default:
                        pnlCamOperation.Visible = cam;
                        pnlCamOperation.Enabled = cam;
                        pnlCamOperation2.Visible = false;
                        pnlCamOperation2.Enabled = false;
                        pnlMicSetup.Visible = false;
                        pnlMicSetup.Enabled = false;
                        break;
                }

                // The HDD and SD panels follow their flags directly, whatever the camera page is.
                pnlHddOperation.Visible = hdd;
                pnlHddOperation.Enabled = hdd;

                pnlSDOperation.Visible = sd;
                pnlSDOperation.Enabled = sd;

                // Only the first true flag, in the order cam, hdd, sd, sets Dock to Fill. For cam
                // this is always pnlCamOperation, even when the page puts the camera controls in
                // pnlCamOperation2 or mic setup. Dock is never reset here, so a panel docked
                // earlier stays docked.
                if (cam)
                {
                    pnlCamOperation.Dock = DockStyle.Fill;
                }
                else if(hdd)
                {
                    pnlHddOperation.Dock = DockStyle.Fill;
                }
                else if (sd)
                {
                    pnlSDOperation.Dock = DockStyle.Fill;
                }
            }
        }

        /// <summary>
        /// SD操作可能であるチェック処理
        /// (本メソッドはSD操作可能でない場合はfalseを返す)
        /// </summary>
        /// <returns>SD操作可能かどうかの判定結果</returns>
        private bool CheckSdOperation()
        {
            // The result starts false and can only become true for areas whose equipment type is
            // 1. Every other type returns false without any query.
            bool ret = false;

            //非カメラは対象外とする
            if (_areaInfo[_selectArea].imageInfo.equipmentType == 1)
            {
                //カメラ情報取得要求が許可されているか
                if ("True" == EquipmentManager.Instance.GetInfo(_areaInfo[_selectArea].imageInfo.equipmentID, "CapabilityInfo"))
                {
                    // The capability path asks PermissionController for the camera-info command.
                    // If the command is null or its status is not Ok, the result stays false. The
                    // SDMemoryCardDownload check is not tried in that case, because it sits in the
                    // else-if of the capability test.
                    CommandInfo commandInfo;
                    PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);
                    //処理可能であった場合
                    if ((commandInfo != null) && (commandInfo.CommandStatus == CommandStatus.Ok))
                    {
                        ICameraInfo cameraInfo = (ICameraInfo)commandInfo.Command;
                        CameraModel cameraModel;
                        // Only the OK error code counts as success. The catalog name and version
                        // number from the returned model are then checked by CheckSDInfomation,
                        // and any other result code leaves the answer false.
                        int result = cameraInfo.GetCameraInfo(_areaInfo[_selectArea].imageInfo.cameraID, out cameraModel);
                        //取得処理で成功した場合
                        if (result == (int)ErrorManager.ErrorCodeLogic.OK)
                        {
                            // 情報と照らし合わせて対象機種かどうかをチェックする
                            ret = Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon.CheckSDInfomation(cameraModel.DispCatalogName, cameraModel.VersionNo);
                        }
                    }
                }
                // SDカードアップロード機能可否が許可されているか
                else if ("True" == EquipmentManager.Instance.GetInfo(_areaInfo[_selectArea].imageInfo.equipmentID, "SDMemoryCardDownload"))
                {
                    // When the capability flag is not the string "True" but the SD download flag
                    // is exactly "True", SD is treated as available without querying the camera.
                    ret = true;
                }
            }

            return ret;
        }

        // GUIチューニング Job11
        /// <summary>
        /// アイコン表示を非表示に設定
        /// </summary>
        private void NonDisplayAudioIcon()
        {
            // All six audio icons are hidden, including the gray variants, and _cameraAudioMode is
            // reset to Off. Later audio handling therefore starts from the Off mode.
            picSound.Visible = false;
            picSoundMute.Visible = false;
            picSoundGray.Visible = false;
            picMic.Visible = false;
            picMicMute.Visible = false;
            picMicGray.Visible = false;
            _cameraAudioMode = CameraAudioMode.Off;
        }

        /// <summary>
        /// サウンドアイコン設定処理
        /// </summary>
        private void SetSoundIcon()
        {
            // Sound on shows the speaker icon; mute shows the mute icon.
            if (_soundState == SoundState.On)
            {
                // Only the speaker and mute icons are switched here. The gray icon keeps whatever
                // visibility it had, and any _soundState other than On takes the mute branch.
                picSound.Visible = true;
                picSoundMute.Visible = false;
            }
            else
            {
                //ミュート音声の場合
                picSound.Visible = false;
                // The mute icon is shown for every non-On state, not just one explicit mute value.
                picSoundMute.Visible = true;
            }
        }

        //ステータスバーを初期値に設定する
        private void InitializeStatusBar()
        {
            // Each status icon is reset to its off or default image. Alarm and error visibility
            // are not changed here, because DisplayPartialStatusBar controls that separately.
            picState.Image = img3Sta;       //３画面ステータス
            picStep.Image = img3StaStep0;   //送りストップ

            picCopy.Image = img3StaCopyOff; //コピーOFF
            picDelete.Image = img3StaDeleOff;//デリートOFF

            // GUIチューニング Job11
            picRec.Image = img3StaRecOff;   //録画OFF
            // The SD backup indicator is hidden rather than given an off image.
            picSdBackup.Visible = false;    //hide

            picAlarm.Image = imgALMg;       //アラームOFF
            picError.Image = imgERRg;       //エラーOFF
        }

        // GUIチューニング Job11
        private void DisplayPartialStatusBar(bool value)
        {
            // Only the alarm and error icons are shown or hidden, and their images are left as
            // they are.
            picAlarm.Visible = value;     //アラーム
            picError.Visible = value;     //エラー
        }

        /// <summary>
        /// 操作ログを出力する
        /// </summary>
        /// <param name="logMasseg">ログメッセージ</param>
        /// <param name="equipmentID">カメラID(0:非カメラ)</param>
        /// <param name="cameraID">カメラNo(0:非カメラ)</param>
        private void OperationLogWriterLap(string logMasseg, int equipmentID, int cameraID)
        {
            //_flgFullScreenFormはフルスクリーン時にtrueになるフラグで、
            //ログの判断に利用
            string logFormName;

            // The form name is passed to the log writer as a key string picked by the full-screen
            // flag. The two IDs are passed through unchanged, zeros included.
            if (_flgFullScreenForm == true)
            {
                logFormName = "OPE_LOG_FORMNAME_FULLSCREEN";
            }
            else
            {
                logFormName = "OPE_LOG_FORMNAME_MAIN";
            }

            //ログ出力
            OperationLogWriter.Write(logMasseg, equipmentID, cameraID, logFormName);
            
        }

        /// <summary>
        /// 操作ログを出力する(エリア番号が選択エリアでないカメラも操作可能な場合はこっち)
        /// 1画面以外でもこっちを使うと、多分つらいです。
        /// </summary>
        /// <param name="logMasseg">ログメッセージ</param>
        /// <param name="equipment">対象エリアのカメラIDを取得したいか</param>
        /// <param name="camera">カメラNoを取得したいか</param>
        /// <param name="allInfo">すべてのエリアで発生したことにするか</param>
        private void OperationLogWriterLap(string logMasseg, bool equipment, bool camera, bool allInfo)
        {
            // Both IDs start at 0, so a false equipment or camera flag results in a 0 in the
            // entry, or in no entry at all in the all-areas branch.
            int equipmentID = 0;
            int cameraID = 0;

            //_flgFullScreenFormはフルスクリーン時にtrueになるフラグで、
            //ログの判断に利用
            string logFormName;

            if (_flgFullScreenForm == true)
            {
                logFormName = "OPE_LOG_FORMNAME_FULLSCREEN";
            }
            else
            {
                logFormName = "OPE_LOG_FORMNAME_MAIN";
            }

            //allinfoがtrueのときは、画面構成上のすべてのエリアに適用
            if (allInfo == true)
            {
                //画面構成をエリアモードからエリア番号に変換。
                int[] areaNos = null;

                // The current layout mode is turned into the list of area indexes to log.
                // One-screen mode uses the selected area only. FourB, FourC and FourD use fixed
                // index sets written in place, and the other listed modes ask
                // _screenComponent.GetAreaNo for their screen count or the three-screen constants.
                // Modes not listed here, such as the 25-screen mode, fall back to area index 0.
                switch (_areaMode)
                {
                    case ImageAreaUC.AreaModeType.OneMode:
                        areaNos = new int[1];
                        areaNos[0] = _selectArea;
                        break;
                    case ImageAreaUC.AreaModeType.FourAMode:
                        areaNos = _screenComponent.GetAreaNo(4);
                        break;
                    case ImageAreaUC.AreaModeType.FourBMode:
                        areaNos = new int[4];
                        areaNos[0] = 2;
                        areaNos[1] = 3;
                        areaNos[2] = 10;
                        areaNos[3] = 11;
                        break;
                    case ImageAreaUC.AreaModeType.FourCMode:
                        areaNos = new int[4];
                        areaNos[0] = 16;
                        areaNos[1] = 17;
                        areaNos[2] = 24;
                        areaNos[3] = 25;
                        break;
                    case ImageAreaUC.AreaModeType.FourDMode:
                        areaNos = new int[4];
                        areaNos[0] = 32;
                        areaNos[1] = 33;
                        areaNos[2] = 48;
                        areaNos[3] = 49;
                        break;
                    case ImageAreaUC.AreaModeType.SixBMode:
                        areaNos = _screenComponent.GetAreaNo(6);
                        break;
                    case ImageAreaUC.AreaModeType.NineMode:
                        areaNos = _screenComponent.GetAreaNo(9);
                        break;
                    case ImageAreaUC.AreaModeType.SixteenMode:
                        areaNos = _screenComponent.GetAreaNo(16);
                        break;
                    case ImageAreaUC.AreaModeType.ThreeAMode:
                        areaNos = _screenComponent.GetAreaNo(THREE_A_SCREEN);
                        break;
                    case ImageAreaUC.AreaModeType.ThreeBMode:
                        areaNos = _screenComponent.GetAreaNo(THREE_B_SCREEN);
                        break;
                    case ImageAreaUC.AreaModeType.SevenMode:
                        areaNos = _screenComponent.GetAreaNo(7);
                        break;
                    case ImageAreaUC.AreaModeType.TenMode:
                        areaNos = _screenComponent.GetAreaNo(10);
                        break;
                    case ImageAreaUC.AreaModeType.ThirteenMode:
                        areaNos = _screenComponent.GetAreaNo(13);
                        break;
                    default:
                        areaNos = new int[1];
                        areaNos[0] = 0;
                        break;
                }

                // In all-areas mode an entry is written only when both IDs are nonzero. Example:
                // equipment true and camera false leaves cameraID at 0 for every area, so nothing
                // is written. The IDs are reset at the start of each pass so that one area's
                // values never leak into the next.
                for (int i = 0; i < areaNos.Length; i++)
                {
                    equipmentID = 0;
                    cameraID = 0;

                    //equipmentがtrueのときはカメラIDを出力
                    if (equipment == true)
                    {
                        equipmentID = _areaInfo[areaNos[i]].imageInfo.equipmentID;
                    }

                    //cameraがtrueのときはカメラNoを出力
                    if (camera == true)
                    {
                        cameraID = _areaInfo[areaNos[i]].imageInfo.cameraID;
                    }

                    // 両方の情報が空でない場合は、ログを出力する
                    if ((equipmentID != 0) && (cameraID != 0))
                    {
                        //ログ出力
                        OperationLogWriter.Write(logMasseg, equipmentID, cameraID, logFormName);
                    }

                }
            }
            //allinfoがfalseのときは選択エリアのみに適用
            else
            {
                //equipmentがtrueのときはカメラID出力
                if (equipment == true)
                {
                    // In selected-area mode, the method returns without writing only when the
                    // camera ID is requested and is 0. If camera is false, it writes with camera
                    // ID 0, and an equipment ID of 0 never stops the write.
                    equipmentID = _areaInfo[_selectArea].imageInfo.equipmentID;
                }

                //cameraがtrueのときはカメラNoのを得取
                if (camera == true)
                {
                    cameraID = _areaInfo[_selectArea].imageInfo.cameraID;
                    //ログ出力(CameraUNITの場合はID=0のため、本メソッドで出力しない)
                    if (cameraID == 0)
                    {
                        return;
                    }
                }
                
                //ログ出力
                OperationLogWriter.Write(logMasseg, equipmentID, cameraID, logFormName);
            }
        }

        /// <summary>
        /// Writes one entry per distinct nonzero equipment ID across all areas, each with camera
        /// number 0, in the order each ID is first met. Example: areas holding 5, 0, 5, 7 produce
        /// entries for 5 and then 7.
        /// </summary>
        private void OperationLogWriterLapForRec(string logMasseg)
        {
            int equipmentID = 0;
            string logFormName;
            List<int> watchEquipmentIDList = new List<int>();
            bool flagForEquipmentID = false;

            //_flgFullScreenFormはフルスクリーン時にtrueになるフラグで、
            //ログの判断に利用
            if (_flgFullScreenForm == true)
            {
                logFormName = "OPE_LOG_FORMNAME_FULLSCREEN";
            }
            else
            {
                logFormName = "OPE_LOG_FORMNAME_MAIN";
            }

            // 画面上のカメラ情報を取得する
            foreach (ImageAreaUC.AreaInfo aInfo in _areaInfo)
            {
                // エリア内のカメラ情報を取得する
                equipmentID = aInfo.imageInfo.equipmentID;

                // カメラが設定されていれば以下の処理を実行
                if (equipmentID != 0)
                {
                    // The empty-list case adds the first ID directly. Later IDs go through a
                    // linear duplicate scan, so the cost grows with the number of distinct IDs
                    // times the number of areas.
                    if (watchEquipmentIDList.Count == 0)
                    {
                        // リスト登録件数が0であれば無条件で追加登録を行う
                        watchEquipmentIDList.Add(equipmentID);
                    }
                    else
                    {
                        // リスト登録件数が0件でなければ、リスト内の情報和同じかを判定する
                        flagForEquipmentID = true;

                        // The flag is set true before each scan and cleared on any match, so an ID
                        // is added only when no earlier entry equals it.
                        for (int j = 0; j < watchEquipmentIDList.Count; j++)
                        {
                            if (watchEquipmentIDList[j] == equipmentID)
                            {
                                flagForEquipmentID = false;
                            }
                        }

                        // リスト内の情報と違うカメラID情報であれば、リストに追加する                        
                        if (flagForEquipmentID == true)
                        {
                            watchEquipmentIDList.Add(equipmentID);
                        }
                    }
                }
            }

            // リスト作成時に登録したIDを利用して、操作ログを作成する
            for (int i = 0; i < watchEquipmentIDList.Count; i++)
            {
                //カメラIDごとにログ出力
                OperationLogWriter.Write(logMasseg, watchEquipmentIDList[i], 0, logFormName);
            }
        }

        /// <summary>
        /// 画面コンポーネントから画面モードを導く
        /// </summary>
        /// <param name="screenCnt">画面コンポーネント</param>
        /// <returns>画面モード</returns>
        private ImageAreaUC.AreaModeType ScreenCntToAreaMode(
                                            int screenCnt)
        {
            // The result starts as OneMode, so any count without a case, such as 0 or a plain 3,
            // maps to one-screen mode. The two three-screen layouts use the codes 301 and 302.
            ImageAreaUC.AreaModeType retAreaMode = ImageAreaUC.AreaModeType.OneMode;

            switch (screenCnt)
            {
                case 1:
                    retAreaMode = ImageAreaUC.AreaModeType.OneMode;
                    break;

                //4画面
                case 4:
                    retAreaMode = ImageAreaUC.AreaModeType.FourAMode;
                    break;

                //6画面
                case 6:
                    retAreaMode = ImageAreaUC.AreaModeType.SixBMode;
                    break;

                //9画面
                case 9:
                    retAreaMode = ImageAreaUC.AreaModeType.NineMode;
                    break;

                //16画面
                case 16:
                    retAreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                    break;

                //25画面
                case 25:
                    retAreaMode = ImageAreaUC.AreaModeType.TwentyFiveMode;
                    break;

                //36画面
                case 36:
                    retAreaMode = ImageAreaUC.AreaModeType.ThirtySixMode;
                    break;

                //49画面
                case 49:
                    retAreaMode = ImageAreaUC.AreaModeType.FortyNineMode;
                    break;

                //64画面
                case 64:
                    retAreaMode = ImageAreaUC.AreaModeType.SixtyFourMode;
                    break;

                //3画面A
                case 301:
                    retAreaMode = ImageAreaUC.AreaModeType.ThreeAMode;
                    break;

                //3画面B
                case 302:
                    retAreaMode = ImageAreaUC.AreaModeType.ThreeBMode;
                    break;

                //7画面
                case 7:
                    retAreaMode = ImageAreaUC.AreaModeType.SevenMode;
                    break;

                //10画面
                case 10:
                    retAreaMode = ImageAreaUC.AreaModeType.TenMode;
                    break;

                //13画面
                case 13:
                    retAreaMode = ImageAreaUC.AreaModeType.ThirteenMode;
                    break;
            }

            // This is not an exact inverse of AreaModeToScreenCnt. FourBMode gives 4 there, which
            // comes back as FourAMode, and ThreeBMode gives 3, which comes back as OneMode.
            return retAreaMode;
        }
        /// <summary>
        /// 画面モードから画面像コンポーネントを導く
        /// </summary>
        /// <param name="areaMode">画面モード</param>
        /// <returns>画面コンポーネント</returns>
        private int AreaModeToScreenCnt(ImageAreaUC.AreaModeType areaMode)
        {
            // Modes without a case return 0. All four four-screen modes return 4, and both
            // three-screen modes return 3, so the screen count alone cannot tell these variants
            // apart.
            int retscreenCnt = 0;

            switch (areaMode)
            {
                //1画面
                case ImageAreaUC.AreaModeType.OneMode:
                    retscreenCnt = 1;
                    break;

                //4画面
                case ImageAreaUC.AreaModeType.FourAMode:
                case ImageAreaUC.AreaModeType.FourBMode:
                case ImageAreaUC.AreaModeType.FourCMode:
                case ImageAreaUC.AreaModeType.FourDMode:
                    retscreenCnt = 4;
                    break;

                //6画面
                case ImageAreaUC.AreaModeType.SixBMode:
                    retscreenCnt = 6;
                    break;

                //9画面
                case ImageAreaUC.AreaModeType.NineMode:
                    retscreenCnt = 9;
                    break;

                //16画面
                case ImageAreaUC.AreaModeType.SixteenMode:
                    retscreenCnt = 16;
                    break;

                //25画面
                case ImageAreaUC.AreaModeType.TwentyFiveMode:
                    retscreenCnt = 25;
                    break;

                //36画面
                case ImageAreaUC.AreaModeType.ThirtySixMode:
                    retscreenCnt = 36;
                    break;

                //49画面
                case ImageAreaUC.AreaModeType.FortyNineMode:
                    retscreenCnt = 49;
                    break;

                //64画面
                case ImageAreaUC.AreaModeType.SixtyFourMode:
                    retscreenCnt = 64;
                    break;

                //3画面A、3画面B
                case ImageAreaUC.AreaModeType.ThreeAMode:
                case ImageAreaUC.AreaModeType.ThreeBMode:
                    retscreenCnt = 3;
                    break;

                //7画面
                case ImageAreaUC.AreaModeType.SevenMode:
                    retscreenCnt = 7;
                    break;

                //10画面
                case ImageAreaUC.AreaModeType.TenMode:
                    retscreenCnt = 10;
                    break;

                //13画面
                case ImageAreaUC.AreaModeType.ThirteenMode:
                    retscreenCnt = 13;
                    break;
            }

            return retscreenCnt;
        }

        /// <summary>
        /// ステータスタイマー処理
        /// </summary>
        private void getStatusTimer_Tick(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "getStatusTimer_Tick() Start");

            //60秒周期だと２重処理が起こるので、一時停止
            tmrStatus.Enabled = false;
            // The timer was disabled just before this call, so a GetStatus that runs longer than
            // the interval cannot overlap with the next tick. It is re-enabled near the end of
            // this handler.
            GetStatus();

            APLog.Print("MEMORY", APLog.LogLevel.Debug, "★ReleaseMemory Before= " + GC.GetTotalMemory(false));
            // A full collection is forced on every tick, and the managed heap size is logged
            // before and after it, without waiting for collection when it is measured.
            GC.Collect();
            APLog.Print("MEMORY", APLog.LogLevel.Debug, "☆ReleaseMemory After= " + GC.GetTotalMemory(false));

            // GUIリソース監視用処理
            // 本処理はUpdateStatusingメソッドに実装すると200毎に呼ばれて遅くなってしまうので、こちらに取り付ける。
            int GDICount = GetGuiResourcesGDICount();
            // The GDI and USER handle counts are only logged, and nothing here acts on them.
            int UserCount = GetGuiResourcesUserCount();
            APLog.Print("MainForm Resource", APLog.LogLevel.Debug, "■GDI Resource:" + GDICount + " ■USER Resource:" + UserCount);


            // The camera time is cleared before the message is sent, so a time left over from an
            // earlier tick is never shown. The value is then copied to a local, and a null means
            // no time was set.
            _CamDateTime = null;
            allIP_SendMessage(WM_MAIN_P_GET_CAM_DATE_TIME, 0, IntPtr.Zero);

            AsDateTime camDateTime = _CamDateTime;
            if (camDateTime != null)
            {
                // In the notation where TimeNotation is true, the formatted time is shown as is,
                // centered, with the AM/PM image hidden. Otherwise the last two characters of the
                // same formatted string are taken as the AM/PM marker, and the rest is shown as
                // text.
                if (SettingData.Instance.TimeNotation)
                {
                    picAmPm.Visible = false;
                    lblDateTimeStatus.TextAlign = ContentAlignment.MiddleCenter;
                    lblDateTimeStatus.Text = _asDateformatter.FormatTimeWithoutSecond(camDateTime);
                }
                else
                {
                    // Example of the split: for a formatted string of seven characters, characters
                    // 5 and 6 become the marker and characters 0 to 4 become the label text. The
                    // formatter is called once for each use.
                    String amPmStr = _asDateformatter.FormatTimeWithoutSecond(camDateTime).Substring(_asDateformatter.FormatTimeWithoutSecond(camDateTime).Length - 2, 2);
                    lblDateTimeStatus.Text = _asDateformatter.FormatTimeWithoutSecond(camDateTime).Substring(0, _asDateformatter.FormatTimeWithoutSecond(camDateTime).Length - 2);

                    // Only an exact match with the AM constant shows the AM image. Any other
                    // two-character tail shows the PM image.
                    if (amPmStr == AM)
                    {
                        picAmPm.Visible = true;
                        picAmPm.Image = img3DateAm;
                    }
                    else
                    {
                        picAmPm.Visible = true;
                        picAmPm.Image = img3DatePm;
                    }
                }
            }
            else
            {
                // Without a camera time, the label is emptied and the AM/PM image is hidden.
                lblDateTimeStatus.Text = "";
                picAmPm.Visible = false;
            }

            //GetStatusで日時が取れて、かつ再生状態で、タイムラインバー表示の場合、
            //シークバーの値を更新する
            if (camDateTime != null && _playState != ImageAreaUC.PlayStateType.Live
                && _systemModel.TimelinePannelDisp == true)
            {
                TLControl.SetSeekBarVisible(true, false);

                //日時指定の直後は、その時にしか来ないアクセス権をもって再生位置等を調べに行くのか、
                //値がまちまちになり、結果非同期が解けない可能性があるので
                //今の値はタイムラインの他クラスの同じ時刻と比べるとタイミングズレがある可能性が高い
                //したがって、つぎの日時比較で古い比較結果にならないように時間を加味する
                if (_goToDate == true)
                {
                    //移動した瞬間の日時の曜日表示を優先する為、表示が合わない場合は強制的に同期移動する
                    if (!TLControl.CheckDateTimeDisplay(camDateTime.Gmt, camDateTime.TimeZone, camDateTime.Summertime))
                    {
                        _forceSyncMove = true;
                    }
                    _goToDate = false;
                }

                TLControl.SetSeekBarPositionFromDateTime(camDateTime.Gmt, camDateTime.TimeZone, camDateTime.Summertime, _forceSyncMove);
                _forceSyncMove = false;
            }
            else
            {
                TLControl.SetSeekBarVisible(false, true);

                //時間によるシンクも止める
                TLControl.SetPlayDateDefault();
            }

            // The status timer is re-armed only after all the work above, so the next interval is
            // counted from the end of this tick.
            tmrStatus.Enabled = true;

            APLog.Print("MainForm", APLog.LogLevel.Debug, "getStatusTimer_Tick() End");
        }

        /// <summary>
        /// アラームログ・通知履歴・NWアラーム発生状況の自動更新
        /// </summary>
        private void alarmUpdateTimer_Tick(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "alarmUpdateTimer_Tick() Start");
            // The wait cursor is always restored in finally, even if a fetch throws.
            // _panelOpenRowNo values 6, 7 and 8 choose the alarm log, the notice history or the
            // network alarm list to refresh. Any other value fetches nothing but still sets and
            // restores the cursor.
            try
            {
                // パネルが表示されているときのみ取得を行う

                this.Cursor = Cursors.WaitCursor;

                if (_panelOpenRowNo == 6)
                {
                    // アラームログ情報を取得する
                    GetAlarmLogInfo(true);
                }
                else if (_panelOpenRowNo == 7)
                {
                    // 通知履歴情報を取得する
                    GetTroubleNoticeInfo(true);
                }
                else if (_panelOpenRowNo == 8)
                {
                    // NWアラーム発生状況情報を取得する
                    GetNwAlarmNoticeInfo(true);
                }
            }
            finally
            {
                // カーソルを通常に戻す
                this.Cursor = Cursors.Default;
            }
            APLog.Print("MainForm", APLog.LogLevel.Debug, "alarmUpdateTimer_Tick() End");
        }

        private void RecButtonMovementTimer_Tick(object sender, EventArgs e)
        {
            // _clickPoint is only read here. The panel's X position is always reset to 5, and each
            // tick moves it by 2 pixels.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "RecButtonMovementTimer_Tick() Start");
            //マウスの位置が上部ならパネルを上に動かす
            //マウスの位置が下部ならパネルを下に動かす
            //それ以外であればタイマを止める

            if (_clickPoint.Y > 0 && _clickPoint.Y < 30)
            {
                //目のある所にパネルが来て、録画、停止の画像が見えなくなるのを防ぐ切り上げも防ぐため、パネルは５０ピクセル以下に行かない。
                Point pntPanelPoint = pnl.Location;
                // The check happens before the move, so the panel can go one step past the limit.
                // Example: at Y 50 it moves to 48 and then stops there.
                if (pntPanelPoint.Y >= 50)
                {
                    pnl.Location = new Point(5, pnl.Location.Y - 2);
                }
            }
            else if (_clickPoint.Y > 136 && _clickPoint.Y < 170)
            {
                //パネルは212ピクセルより下に行かない
                Point pntPanelPoint = pnl.Location;
                // The same check-then-move order lets the panel reach 214 from 212.
                if (pntPanelPoint.Y <= 212)
                {
                    pnl.Location = new Point(5, pnl.Location.Y + 2);
                    
                }
            }
            else
            {
                //マウスが録画ボタンにいないならタイマーを止める。
                RecButtonMovementTimer.Enabled = false;
            }

            APLog.Print("MainForm", APLog.LogLevel.Debug, "RecButtonMovementTimer_Tick() End");
        }

        /// <summary>
        /// 自動再起動タイマー再スタート
        /// </summary>
        public void ResetFrameStart()
        {
            // 両方の拡張オプションが登録されている場合のみ対象
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MultiMonitorExtension)
                && ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ScreenExtension))
            {
                // The screen limits are read only when both extension options are licensed. Each
                // of the four positive maximum-screen settings counts as one live window.
                int liveMaxScreen = SettingData.Instance.LiveMaxScreenNumber;
                int live1MaxScreen = SettingData.Instance.Live1MaxScreenNumber;
                int live2MaxScreen = SettingData.Instance.Live2MaxScreenNumber;
                int live3MaxScreen = SettingData.Instance.Live3MaxScreenNumber;
                int liveWindowCount = 0;

                if (liveMaxScreen > 0)
                {
                    liveWindowCount++;
                }
                if (live1MaxScreen > 0)
                {
                    liveWindowCount++;
                }
                if (live2MaxScreen > 0)
                {
                    liveWindowCount++;
                }
                if (live3MaxScreen > 0)
                {
                    liveWindowCount++;
                }

                // ライブ画面が３つ以上使用されている場合はタイマー開始
                if (liveWindowCount >= 3)
                {
                    // Example: settings of 16, 4, 0 and 9 count three windows, so the timer
                    // starts. With fewer than three windows the timer is not touched at all, so a
                    // timer that was already running keeps running.
                    int resetMinutes = ConstantManager.Instance.GetAsInt("ResetFrameWindow");
                    // A setting of 0 disables the reset timer. The interval is minutes times 60
                    // times 1000 ms, so for example 30 minutes gives 1,800,000 ms.
                    if (resetMinutes != 0)
                    {
                        tmrReset.Interval = resetMinutes * 60 * 1000;
                        tmrReset.Enabled = true;
                    }
                }
            }
        }

        //TTNET対応 Start
        /// <summary>
        /// 自動再起動タイマーストップ
        /// </summary>
        public void ResetFrameStop()
        {
            // Only the Enabled flag is cleared. The interval stays as it was set by
            // ResetFrameStart.
            tmrReset.Enabled = false;
        }
        //TTNET対応 End

        /// <summary>
        /// 使用期限切れタイマー開始
        /// </summary>
        /// <param name="dispLicenceRegistMessageTime">前回使用期限切れメッセージ通知日時</param>
        public void ExpirationStart(DateTime dispLicenceRegistMessageTime)
        {
            // The caller passes in the time of the last notice, and it is stored before the timer
            // starts.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "ExpirationStart");

            // 前回使用期限切れメッセージ通知日時を設定
            _dispLicenceRegistMessageTime = dispLicenceRegistMessageTime;

            // The configured interval is accepted only from 1 to 24. Zero, negative values and
            // values above 24 all become 1, so for example 36 is stored as 1.
            int tmpInterval = ConstantManager.Instance.GetAsInt("DispLicenceRegistMessageTime");

            // ASM200に1H間隔でメッセージを表示
            if ((tmpInterval > 0) && (tmpInterval <= 24))
            {
                this._dispLicenceRegistMessageInterval = tmpInterval;
            }
            else
            {
                this._dispLicenceRegistMessageInterval = 1;
            }

            // 使用期限切れタイマー開始
            if (_expiredStateForFullScreen)
            {
                // When the full-screen expired state is set the timer ticks every 3,600,000 ms,
                // which is one hour, and otherwise every 600,000 ms, which is ten minutes.
                this.tmrExpiration.Interval = 3600000; 
                this.tmrExpiration.Enabled = true;
            }
            else
            {
                this.tmrExpiration.Interval = 600000; //10Minutes
                this.tmrExpiration.Enabled = true;
            }
           
            return;
        }

        /// <summary>
        /// 使用期限切れタイマー停止
        /// </summary>
        public void ExpirationStop()
        {
            // Only the timer is stopped. The stored notice time and interval stay as they are
            // until the next ExpirationStart overwrites them.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "ExpirationStop()");

            // 使用期限切れタイマー停止
            this.tmrExpiration.Enabled = false;

            return;
        }

    }
}
