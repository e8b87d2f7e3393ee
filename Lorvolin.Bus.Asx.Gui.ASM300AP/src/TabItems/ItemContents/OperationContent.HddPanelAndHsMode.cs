/*
 * Decides which HDD and recording controls to show for a camera based on its equipment catalog
 * prefix and the operator's options and permissions, and fills the device tree's context menu
 * according to the clicked item's device type, operation level and camera state. It also switches
 * the operation screen into its high-speed modes: playback at a stored time, camera monitoring
 * rebuilt from a layout string held by RegistryAssistant, and sequence playback. All of these
 * share _commonData, meaning the area mode, the selected area, a 64-entry _areaInfo array and
 * PlayState. Each mode change is pushed out through LiveIPAssist.WcfCtl notifications. While
 * camera monitoring or a sequence is starting, the controller event manager's DisposeDataMode
 * stays true, and the layout change is sent under AsmMutex.MutexMessage with StopAllAreaNty ahead
 * of ImageInfoNty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;
using PlayStateType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    /// <summary>
    /// OperationContent.xaml の相互作用ロジック
    /// </summary>
    public partial class OperationContent : Border, IDisposable
    {
        /// <summary>
        /// HDDパネル表示･非表示制御
        /// </summary>
        private void SetHddPanelVisibility(int cameraID)
        {
            // The camera record is filled through the ref argument. Its EquipmentId decides
            // whether any panel is touched at all.
            CameraModel camera = new CameraModel();
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraID, ref camera);

            // When a camera has no equipment, the method returns at once and leaves every panel's
            // visibility as it already was.
            if(camera.EquipmentId == 0)
            {
                return;
            }

            // Each panel starts Hidden, and only the checks below can make it Visible. An
            // equipment that matches no case therefore ends with everything hidden except what the
            // option check grants.
            Visibility ManualAlarmHddRecVisibility = Visibility.Hidden;
            Visibility HdTextVisibility            = Visibility.Hidden;
            Visibility HdPlaySpeedVisibility       = Visibility.Hidden;
            Visibility HddRecOnOffVisibility       = Visibility.Hidden;

            // 着信映像オプションキーを持っていれば「手動アラーム表示可能」
            EquipmentModel equipment = new EquipmentModel();
            // The equipment record is loaded only for its CatalogName. The manual-alarm decision
            // just below rests on the global option list, not on this record.
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(camera.EquipmentId, ref equipment);
            if (ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.ManualAlarm))
            {
                ManualAlarmHddRecVisibility = Visibility.Visible;
            }

            // Several checks below take Substring(0, 3) of CatalogName. A catalog name shorter
            // than three characters throws ArgumentOutOfRangeException, and control jumps to the
            // catch with whatever values were set up to that point.
            try
            {
                // The HD3 prefix is also handled in the switch below, which sets the same flag
                // again.
                if (equipment.CatalogName.Substring(0, 3).Equals("HD3"))
                {
                    HdPlaySpeedVisibility = Visibility.Visible;
                }

                // HD4, HD5 は情報レイヤ、再生速度パネルを表示しない
                switch (equipment.CatalogName.Substring(0, 3))
                {
                    // With an HD3 device, play speed and HDD record on/off are shown and manual
                    // alarm is hidden, even when the option key is present. For example, a catalog
                    // starting "HD3" in single-screen mode ends with every panel visible except
                    // ManualAlarmGrid.
                    case "HD3":
                        HdPlaySpeedVisibility  = Visibility.Visible;
                        HddRecOnOffVisibility  = Visibility.Visible;

                        // 手動アラームは非表示
                        ManualAlarmHddRecVisibility       = Visibility.Hidden;
                        break;
                    // These prefixes show only the HDD record on/off control. Play speed stays
                    // hidden, and manual alarm keeps the result of the option check.
                    case "ND2":
                    case "ND3":
                    case "ND4":
                    case "HD6":
                    case "HD7":
                        HddRecOnOffVisibility = Visibility.Visible;
                        break;
                }

                // 1画面表示時は、HD3またはND2/ND3のときだけ表示する
                if (displayControl.AreaModeToScreenCnt(_commonData._areaMode) == 1)
                {
                    switch (equipment.CatalogName.Substring(0, 3))
                    {
                        case "HD3":
                        case "ND2":
                        case "ND3":
                            HdTextVisibility = Visibility.Visible;
                            break;
                    }
                }
            }
            catch (ArgumentOutOfRangeException )
            {
                // VIは手動アラームを非表示にする
                if (equipment.CatalogName.Equals("VI"))
                {
                    // The catch is reached for catalog names shorter than three characters. An
                    // exact "VI" drops manual alarm. Other short names keep the option-based
                    // value, and all remaining flags stay Hidden.
                    ManualAlarmHddRecVisibility = Visibility.Hidden;
                }
            }

            // SetVisibilityAll is given each grid together with its children. A grid that is null
            // is skipped.
            SetVisibilityAll(ManualAlarmGrid, ManualAlarmHddRecVisibility);
            SetVisibilityAll(HdTextGrid     , HdTextVisibility           );
            SetVisibilityAll(HdPlaySpeedGrid, HdPlaySpeedVisibility      );

            // カメラ機能制御パネルの記録の表示制御
            if (PermissionController.Instance.QueryCommandCategory("manualRecording"))
            {
                // The record border appears only when the user holds the "manualRecording" command
                // category. Even then it follows the catalog decision, so an HD6 device shows it
                // and a plain camera equipment with another prefix does not.
                HddRecBorder.Visibility = HddRecOnOffVisibility;
            }
            else
            {
                HddRecBorder.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// 指定要素のVisibilityプロパティをコンテナ含め全ての要素に設定する
        /// </summary>
        /// <param name="elem">設定したいプロパティを持ったPanel</param>
        /// <param name="visibility">設定したい要素のVisibility</param>
        private void SetVisibilityAll(Panel elem, Visibility visibility)
        {
            // A missing panel is ignored, so callers can pass any of the grids without checking
            // them first.
            if (elem == null)
            {
                return;
            }

            // Both the container and each direct child get the same value. Grandchildren are not
            // visited.
            elem.Visibility = visibility;

            foreach (var child in elem.Children)
            {
                UIElement uiE = child as UIElement;
                uiE.Visibility = visibility;
            }
        }

        /// <summary>
        /// The menu items are rebuilt each time the device tree's context menu opens. The tree item
        /// under the mouse pointer decides which entries appear and which are enabled.
        /// </summary>
        private void TreeViewContextMenu_Opening(object sender, RoutedEventArgs e)
        {
            try
            {
                // The mouse position is taken relative to DeviceTreeView, so
                // GetTreeViewItemFromPoint resolves the item under the pointer, not the selected
                // item.
                Point tvPoint = Mouse.GetPosition(this.DeviceTreeView);
                DeviceTreeViewItem selectedTreeItem = TreeViewItemAssistant.GetTreeViewItemFromPoint(this.DeviceTreeView, tvPoint);

                // These two flags record whether the browser group and the reset group are shown.
                // Together they decide the separator's visibility further down.
                bool bStartBrowserChk = false;     //機器起動
                bool bResetAlarmChk   = false;   //機能リセット

                //機器起動
                if (PermissionController.Instance.LogOnUserInfo.OperateLevelInfo.OperateLevel == 1)
                {
                    // Only operation level 1 sees the browser start entry. Other levels keep it
                    // enabled but collapsed.
                    EquipmentStartBrowser.IsEnabled    = true;
                    EquipmentStartBrowser.Visibility   = Visibility.Visible;

                    bStartBrowserChk                   = true;
                }
                else
                {
                    EquipmentStartBrowser.IsEnabled    = true;
                    EquipmentStartBrowser.Visibility   = Visibility.Collapsed;

                    bStartBrowserChk                   = false;
                }

                // When no tree item is under the pointer, the per-item setup is skipped and only
                // the final visible-items check runs.
                if (selectedTreeItem != null)
                {
                    // The icon index stays -1 unless one of the handled device types looks it up.
                    // The recorder check below then compares the image name found for that index.
                    int wkImageIndex = -1;
                    int equipmentID = selectedTreeItem.EquipmentID;
                    int cameraID    = selectedTreeItem.CameraID;

                    /******************************************************/
                    /* リストコントロールのアイテムの機器対応アイコンを取得 */
                    /******************************************************/
                    DBEquipmentType wkEquipmentType = (DBEquipmentType)DisplayControl.GetEquipmentType(equipmentID);
                    // The equipment type picks how the icon is found. Any type not listed goes to
                    // default, which ends the handler early.
                    switch (wkEquipmentType)
                    {
                        case DBEquipmentType.Recorder:   // 録画装置
                        case DBEquipmentType.Other:     // 管理系
                        case DBEquipmentType.IpAccess:   // IPアクセス装置
                            wkImageIndex = IconManager.SerchEquipmentIconType(equipmentID);
                            break;
                        case DBEquipmentType.Camera:   // カメラ
                            // The camera is loaded through the ref argument. A return code of 0 is
                            // treated as success, and the icon is then chosen from its pan/tilt
                            // type.
                            CameraModel camera = null;
                            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraID, ref camera) == 0)
                            {
                                wkImageIndex = IconManager.SerchCameraIconType(camera.PanTiltType);
                            }
                            break;
                        // Item types with no case here return from the handler without reaching
                        // the visible-items check. Only items flagged Talvato and found by
                        // TalvatoDvrManager also have the reset, mic and separator entries
                        // collapsed.
                        default:
                            // SANYODVRが選択された場合は正常/エラー操作とマイクのメニューを表示しない
                            if (selectedTreeItem.Talvato && TalvatoDvrManager.Instance.SearchId(selectedTreeItem.EquipmentID))
                            {
                                this.EquipmentResetIcon.IsEnabled   = false;
                                this.EquipmentResetIcon.Visibility  = Visibility.Collapsed;


                                this.MicStartBrowser.IsEnabled      = false;
                                this.MicStartBrowser.Visibility     = Visibility.Collapsed;
                                EquipmentSeparator.Visibility       = Visibility.Collapsed;
                            }
                            return;
                    }

                    // For a recorder node itself (cameraID 0) whose icon is not the SANYODVR
                    // image, an icon type of ASR500 or VI leaves the browser entry visible but
                    // disabled.
                    if ("SANYODVR" != IconManager.SearchEquipmentImageIndex(wkImageIndex) && wkEquipmentType == DBEquipmentType.Recorder && equipmentID != 0 && cameraID == 0)
                    {
                        string iconType = EquipmentManager.Instance.GetInfo(equipmentID, "IconType");
                        if (iconType == "ASR500" || iconType == "VI")
                        {
                            EquipmentStartBrowser.IsEnabled = false;
                        }
                    }

                    // Nwカメラ右クリックブラウザ起動抑制
                    CameraModel cameraInfo = null;
                    // GetTarget stays 0 unless the camera record loads. It feeds the browser
                    // check, the MicComponent flag and the mic menu branch below.
                    int GetTarget = 0;
                    if (cameraID != 0 && ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraID, ref cameraInfo)== 0)
                    {
                        GetTarget = cameraInfo.GetTarget;

                        var iconType = EquipmentManager.Instance.GetInfo(equipmentID, "IconType");

                        // For camera nodes, ASR500 disables the browser only when GetTarget is 1.
                        // VI disables it in every case.
                        if (iconType == "ASR500" && GetTarget == 1)
                        {
                            EquipmentStartBrowser.IsEnabled = false;
                        }else if(iconType == "VI")
                        {
                            EquipmentStartBrowser.IsEnabled = false;
                        }
                    }

                    // The mic entry is offered only for cameras that MicComponent reports as
                    // linked to a network mic, and the GetTarget==1 flag is passed to it.
                    if (new MicComponent(cameraID, GetTarget==1 ? true : false).CheckNetworkMicLinkageCamera())
                    {
                        // A recorder node with GetTarget 1 keeps the entry collapsed under the
                        // plain browser header. Any other linked case shows the mic header, and
                        // only operation level 1 actually sees and can use it.
                        if ((wkEquipmentType != DBEquipmentType.Recorder || GetTarget != 1))
                        {
                            this.MicStartBrowser.Header = MainAPResource.CMN_BROWSER_MIC;
                            if (PermissionController.Instance.LogOnUserInfo.OperateLevelInfo.OperateLevel == 1)
                            {
                                this.MicStartBrowser.IsEnabled = true;
                                this.MicStartBrowser.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                this.MicStartBrowser.IsEnabled = false;
                                this.MicStartBrowser.Visibility = Visibility.Collapsed;
                            }
                        }
                        else
                        {
                            this.MicStartBrowser.Header = MainAPResource.CMN_BROWSER;
                            this.MicStartBrowser.Visibility = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        this.MicStartBrowser.Header = MainAPResource.CMN_BROWSER;
                        this.MicStartBrowser.Visibility = Visibility.Collapsed;

                    }

                    //機能リセット
                    if (cameraID != 0)
                    {
                        // Camera nodes always show the reset entry. It is enabled only while the
                        // tree item is marked as in error.
                        bResetAlarmChk = true;

                        if (selectedTreeItem.IsError)
                        {
                            // 無応答機器選択時のみ「正常扱いにする」を実行可能にする
                            this.EquipmentResetIcon.IsEnabled   = true;
                            this.EquipmentResetIcon.Visibility  = Visibility.Visible;
                        }
                        else
                        {
                            this.EquipmentResetIcon.IsEnabled   = false;
                            this.EquipmentResetIcon.Visibility  = Visibility.Visible;
                        }
                    }
                    else
                    {
                        // Nodes without a camera, such as recorders, hide the reset entry
                        // completely.
                        this.EquipmentResetIcon.IsEnabled = true;
                        this.EquipmentResetIcon.Visibility = Visibility.Collapsed;

                        bResetAlarmChk = false;
                    }

                    // The separator appears only when both the browser group and the reset group
                    // are present, because it sits between the two.
                    if (!bStartBrowserChk && !bResetAlarmChk)
                    {
                        EquipmentSeparator.Visibility = Visibility.Collapsed;
                        e.Handled = true;
                    }
                    else if (bStartBrowserChk && bResetAlarmChk)
                    {
                        EquipmentSeparator.Visibility = Visibility.Visible;
                        e.Handled = false;
                    }
                    else
                    {
                        EquipmentSeparator.Visibility = Visibility.Collapsed;
                        e.Handled = false;
                    }
                }

                // 有効なコンテキストメニュー部品が存在しない場合は、コンテキストメニューを非表示にする
                if (this.hasVisibleItems())
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception while the menu is being built is logged at INFO level and
                // swallowed, so the opening event never throws to WPF.
                APLog.Print("EquipmentContextMenuControl", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "EquipmentStartBrowser_Click() " + ex.Message);
            }
        }

        /// <summary>
        /// Counts the menu items that are UIElements and not Visible. Items that are not UIElements
        /// are never counted as hidden, so one of them keeps the menu open.
        /// </summary>
        private bool hasVisibleItems()
        {
            // With no menu present, the answer is "nothing visible".
            if (TreeViewContextMenu == null)
            {
                return false;
            }

            int hiddenCount = 0;

            foreach (object item in this.TreeViewContextMenu.Items)
            {
                UIElement ui = item as UIElement;

                if (ui != null && ui.Visibility != Visibility.Visible)
                {
                    hiddenCount++;
                }
            }

            // The menu counts as empty only when every item is hidden. For example, 5 items with 5
            // collapsed gives false, and 5 items with 4 collapsed gives true. An empty menu gives
            // 0 == 0 and so returns false.
            if (hiddenCount == this.TreeViewContextMenu.Items.Count)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        #region IDisposable implementation
        /// <summary>
        /// リソースを解放する
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // ReportEntryのformオブジェクトの解放
            if (disposing)
            {
                // Only the managed path disposes the report entry form. Nulling the field makes a
                // second Dispose call skip it.
                if (_reportEntryForm != null)
                {
                    _reportEntryForm.Dispose();
                    _reportEntryForm = null;
                }
            }
        }


        /// <summary>
        /// リソースを解放する
        /// </summary>
        public void Dispose()
        {
            // 実データのDispose()を呼ぶ
            Dispose(true);

            // ファイナライザの呼び出しを抑止する
            System.GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// ハイスピード操作モードで再生日時操作モード開始
        /// </summary>
        private void StartGotoDateHsMode(bool sdFlag)
        {
            // Starts playback at the time saved for high-speed operation. The SD flag picks
            // between SD edge-recording playback and normal search playback.
            try
            {
                APLog.Print("OperationContent", APLog.LogLevel.DEBUG, "StartGotoDateHsMode()");

                // Image-area report entry is stopped first, so the playback switch does not run
                // alongside it.
                StopImageAreaReportEntry();

                DateTime dateTime;
                // HsOpePlayTime must be exactly 14 digits in year-month-day-hour-minute-second
                // order. A missing or malformed value falls back to the current local time, so
                // playback always has a start time.
                try
                {
                    dateTime = DateTime.ParseExact(RegistryAssistant.Instance.OpeData.HsOpePlayTime, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                }
                catch
                {
                    dateTime = DateTime.Now;
                }

                // 検索再生通知データを作成する
                SvSearchPlayNtyData searchPlayNtyData = new SvSearchPlayNtyData();
                searchPlayNtyData.searchTime = dateTime;

                /***********************/
                /* 再生日時操作モード開始 */
                /***********************/
                //SDリモートから「検索日時変更」が通知されるとき
                if (sdFlag)
                {
                    // SD path: the display switches to SD list mode, PlayState becomes SdPlay, and
                    // EdgeRecording is asked for the selected area's image at the chosen time. No
                    // search-play notification is sent on this path.
                    commonControl.SetDisplaySdPlayMode(SdSearchStatus.LIST);
                    searchPlayNtyData.sdSearchStatus = 1;
                    _commonData.PlayState = PlayStateType.SdPlay;

                    //「検索日時変更」の再生要求が入った場合 
                    SdControl sdpi = SdControl.Instance;

                    // The time is wrapped with 0 and false before it is handed to SdControl.
                    AsDateTime adate = new AsDateTime(searchPlayNtyData.searchTime, 0, false);
                    sdpi.EdgeRecording(_commonData._areaInfo[_commonData._selectArea].imageInfo, adate, SdSearchStatus.LIST, null, 1, 1);
                }
                else
                {
                    // Normal path: the display returns to live SD mode, PlayState becomes
                    // NormalPlay, and a SearchPlay notification carries the time with
                    // sdSearchStatus 0.
                    commonControl.SetDisplaySdPlayMode(SdSearchStatus.LIVE);
                    searchPlayNtyData.sdSearchStatus = 0;
                    _commonData.PlayState = PlayStateType.NormalPlay;

                    // 検索再生を通知する
                    LiveIPAssist.WcfCtl.SearchPlayNty(SvSearchPlayNtyData.SearchPlayType.SearchPlay, searchPlayNtyData);
                }

                // 画面再描画通知
                LiveIPAssist.WcfCtl.AreaImageNty(true);
            }
            catch
            {
                // Exceptions are rethrown unchanged to the caller.
                throw;
            }
        }

        /// <summary>
        /// ハイスピード操作モードでカメラ監視モード開始
        /// </summary>
        /// <returns>設定成功⇒ true ／ 失敗 ⇒ false</returns>
        private bool StartMonitorCameraHsMode()
        {
            // The result turns true only when at least one area gets a valid, permitted camera. A
            // layout that is too large, or one in which every area fails the checks, returns
            // false.
            bool result = false;
            
            try
            {
                APLog.Print("OperationContent", APLog.LogLevel.DEBUG, "StartMonitorCameraHsMode()");
                // DisposeDataMode stays true during the switch and is reset in finally on every
                // exit path, including exceptions.
                _cu950Control.cu950ControllerEventManager.DisposeDataMode = true;

                // The control timer is stopped and report entry ended before the layout is
                // rebuilt.
                _displayControl.StopControlTimer();

                StopImageAreaReportEntry();

                /*********************/
                /* ハイスピード操作 */
                /*********************/
                LiveIPAssist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.Printing, "0");

                // クロッピングを解除して画面を再描画する
                LiveIPAssist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.Clear, "0");
                
                // PTZ操作対象エリア情報を初期化
                _commonData._lastGroupID = 0;

                // ON場合OFFにしてからカメラ監視に遷移
                if ( _commonData.cameraControlPanelPage == 2 || _commonData.cameraControlPanelPage == 3 )
                {
                    commonControl.picMicReturn_MouseClick(null, null);   //現状はcommonControlにしか存在していないイベント
                }

                // Maps an area number to an {equipment, camera} pair.
                Dictionary<int, int[]> areaInfo = new Dictionary<int, int[]>();
                if (Assistants.RegistryAssistant.Instance.OpeData.HsOpeAreaInfo != string.Empty)
                {
                    // 画面情報に文字列から元の情報を取り出す
                    Regex reg = new Regex(@"<(?<area>[0-9]+),(?<equipment>[0-9]+),(?<camera>[0-9]+)>"); 
                    for (Match match = reg.Match(Assistants.RegistryAssistant.Instance.OpeData.HsOpeAreaInfo); match.Success; match = match.NextMatch())
                    { 
                        int area = int.Parse(match.Groups["area"].Value);
                        int equipment = int.Parse(match.Groups["equipment"].Value);
                        int camera = int.Parse(match.Groups["camera"].Value);

                        /* 画面情報の要素に追加 */
                        if (!areaInfo.ContainsKey(area))
                        {
                            int[] idList = new int[] { equipment, camera };

                            areaInfo.Add(area, idList);
                        }
                    }
                }

                /* ハイスピード操作モード情報の画面モードが画面分割機能を超えている場合は現在の画面分割を維持する */
                if (displayControl.AreaModeToScreenCnt((AreaModeType)Assistants.RegistryAssistant.Instance.OpeData.HsOpeAreaMode) <= _commonData._operationMaxScreenNumber)
                {
                    /* エリアをリセット */

                    _commonData._areaMode = (AreaModeType)Assistants.RegistryAssistant.Instance.OpeData.HsOpeAreaMode;
                    // Raises the area count to match the new mode, keeping the current selected
                    // area.
                    _displayControl.ChangeRaiseNumberOfArea(
                        _commonData._areaMode,
                        _commonData._selectArea);

                    // 画面情報の変更
                    _commonData.PlayState = PlayStateType.Live;

                    // Reset the camera display settings.
                    List<Logic.WcfLiveIP.Server.Data.ImageAreaInfoData> imageAreaInfoList = new List<Logic.WcfLiveIP.Server.Data.ImageAreaInfoData>();

                    // All 64 area slots are rewritten, so areas absent from the saved layout are
                    // cleared instead of keeping old cameras.
                    for ( int i = 0; i < 64; i++ )
                    {
                        CameraModel camera = null;

                        // An area is filled only when the equipment ID is valid, the camera record
                        // loads with return code 0, and the logged-on user's camera partition
                        // allows both the recorder and the camera. If any check fails, the slot is
                        // zeroed.
                        if ( areaInfo.ContainsKey(i) &&
                             EquipmentManager.IsValidEquipmentId(areaInfo[i][0]) &&
                             ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(areaInfo[i][1], ref camera) == 0 &&
                             PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(
                                (int)DBEquipmentType.Recorder,
                               areaInfo[i][0]) &&
                             PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(
                                (int)DBEquipmentType.Camera,
                               areaInfo[i][1]) )
                        {
                            _commonData._areaInfo[i].imageInfo.equipmentID = areaInfo[i][0];
                            _commonData._areaInfo[i].imageInfo.equipmentName = DisplayControl.GetEquipmentName(areaInfo[i][0]);
                            _commonData._areaInfo[i].imageInfo.equipmentType = DisplayControl.GetEquipmentType(areaInfo[i][0]);
                            _commonData._areaInfo[i].imageInfo.cameraID = areaInfo[i][1];
                            _commonData._areaInfo[i].imageInfo.cameraCH = DisplayControl.GetCameraCh(areaInfo[i][1]);
                            _commonData._areaInfo[i].imageInfo.cameraName = DisplayControl.GetCameraName(areaInfo[i][1]);
                            _commonData._areaInfo[i].imageInfo.type = "NW";
                            _commonData._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                            _commonData._areaInfo[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(areaInfo[i][0], "IconType");
                            _commonData._areaInfo[i].imageInfo.getTarget = camera.GetTarget;

                            result = true;
                        }
                        else
                        {
                            // A cleared slot also gets zero size and position, so it is drawn as
                            // empty.
                            _commonData._areaInfo[i].width = 0;
                            _commonData._areaInfo[i].height = 0;
                            _commonData._areaInfo[i].locationX = 0;
                            _commonData._areaInfo[i].locationY = 0;

                            _commonData._areaInfo[i].imageInfo.equipmentID = 0;
                            _commonData._areaInfo[i].imageInfo.equipmentName = "";
                            _commonData._areaInfo[i].imageInfo.equipmentType = 0;
                            _commonData._areaInfo[i].imageInfo.cameraID = 0;
                            _commonData._areaInfo[i].imageInfo.cameraCH = 0;
                            _commonData._areaInfo[i].imageInfo.cameraName = "";
                            _commonData._areaInfo[i].imageInfo.type = "";
                            _commonData._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                            _commonData._areaInfo[i].imageInfo.iconType = "";
                            _commonData._areaInfo[i].imageInfo.getTarget = 0;
                        }
                    }


                    // The notification list always ends up with 64 entries, in area order.
                    Logic.WcfLiveIP.Server.Data.ImageAreaInfoData area = new Logic.WcfLiveIP.Server.Data.ImageAreaInfoData();
                    /* 画面モードが1画面の場合、エリア0の画面情報として選択エリアの画面情報を設定する */
                    if (_commonData._areaMode == AreaModeType.ScreenDivision_OneScreen)
                    {
                        // In single-screen mode, slot 0 carries area 0's geometry together with
                        // the camera of the stored selected area. Slots 1 to 63 are sent empty.
                        // For example, a stored selection of 3 shows area 3's camera in area 0's
                        // frame.
                        _commonData._singleAreaMode = true;

                        /* Restore previously selected area. */

                        _commonData._selectArea = Assistants.RegistryAssistant.Instance.OpeData.HsOpeSelectAreaNumber;


                        area.width = _commonData._areaInfo[0].width;
                        area.height = _commonData._areaInfo[0].height;
                        area.locationX = _commonData._areaInfo[0].locationX;
                        area.locationY = _commonData._areaInfo[0].locationY;
                        area.equipmentID = _commonData._areaInfo[_commonData._selectArea].imageInfo.equipmentID;
                        area.cameraID = _commonData._areaInfo[_commonData._selectArea].imageInfo.cameraID;
                        area.getTarget = _commonData._areaInfo[_commonData._selectArea].imageInfo.getTarget;
                        area.type = _commonData._areaInfo[_commonData._selectArea].imageInfo.type;
                        area.alarmMessage = _commonData._areaInfo[_commonData._selectArea].imageInfo.additionImageInfo.alarmMessage;
                        imageAreaInfoList.Add(area);

                        /* ほかの画面は情報なし */
                        for ( int i = 1; i < 64; i++ )
                        {
                            Logic.WcfLiveIP.Server.Data.ImageAreaInfoData f = new Logic.WcfLiveIP.Server.Data.ImageAreaInfoData();
                            f.width = 0;
                            f.height = 0;
                            f.locationX = 0;
                            f.locationY = 0;
                            f.equipmentID = 0;
                            f.cameraID = 0;
                            f.getTarget = 0;
                            f.type = string.Empty;
                            f.alarmMessage = string.Empty;
                            imageAreaInfoList.Add(f);
                        }

                        /* Return to showing the first area in single monitor view. */
                        _commonData._selectArea = 0;
                    }
                    else
                    {
                        // In split-screen mode, each area's own geometry and camera go out as they
                        // are, with the stored selection passed through selectAreaNoCheck.
                        _commonData._singleAreaMode = false;

                        _commonData._selectArea = Assistants.RegistryAssistant.Instance.OpeData.HsOpeSelectAreaNumber;
                        // Ensure that the selected area is within bounds and is mapped to a device.
                        displayControl.selectAreaNoCheck(_commonData._areaMode, ref _commonData._selectArea);

                        /* 1画面表示でない場合は、各エリアの画面情報をそのまま設定する */
                        for ( int i = 0; i < 64; i++ )
                        {
                            Logic.WcfLiveIP.Server.Data.ImageAreaInfoData a = new Logic.WcfLiveIP.Server.Data.ImageAreaInfoData();
                            a.width = _commonData._areaInfo[i].width;
                            a.height = _commonData._areaInfo[i].height;
                            a.locationX = _commonData._areaInfo[i].locationX;
                            a.locationY = _commonData._areaInfo[i].locationY;
                            a.equipmentID = _commonData._areaInfo[i].imageInfo.equipmentID;
                            a.cameraID = _commonData._areaInfo[i].imageInfo.cameraID;
                            a.getTarget = _commonData._areaInfo[i].imageInfo.getTarget;
                            a.type = _commonData._areaInfo[i].imageInfo.type;
                            a.alarmMessage = _commonData._areaInfo[i].imageInfo.additionImageInfo.alarmMessage;
                            imageAreaInfoList.Add(a);
                        }
                    }
                    // The stop-all and image-info notifications are sent under MutexMessage. The
                    // old images are stopped before the new layout is announced.
                    AsmMutex.MutexMessage.WaitOne();
                    Logic.WcfLiveIP.Server.Data.SvImageInfoNtyData imageInfoNtyData = new Logic.WcfLiveIP.Server.Data.SvImageInfoNtyData();
                    imageInfoNtyData.areaMode = (int)_commonData._areaMode;
                    imageInfoNtyData.selectArea = _commonData._selectArea;
                    imageInfoNtyData.area = imageAreaInfoList;

                    LiveIPAssist.WcfCtl.StopAllAreaNty(0);
                    LiveIPAssist.WcfCtl.ImageInfoNty(imageInfoNtyData);

                    AsmMutex.MutexMessage.ReleaseMutex();
                    // After resizing, pop-up messages are sent to the back, then brought to the
                    // front again once the refresh notification has gone out.
                    displayControl.liveMainFormIP_resize();
                    displayControl.popupMsgSendToBack();

                    ((MasterWindow)Application.Current.MainWindow).Dispatcher.BeginInvoke((Action)(() =>
                    {
                        // Posted at Input priority, so the area mode is set again and the stroke
                        // menu switched only after the current dispatcher work finishes.
                        _commonData._areaMode
                            = (AreaModeType)Assistants.RegistryAssistant.Instance.OpeData.HsOpeAreaMode;

                        _displayControl.mnuStrokesSwitch(
                            _commonData._areaMode,
                            true);
                    }), DispatcherPriority.Input);

                    // NTYで画面更新
                    LiveIPAssist.WcfCtl.AreaRefleshNty(true);
                    // Pop-ups come back to the front once the refresh notification has gone out.
                    displayControl.popupMsgBringToFront();

                    // イメージオーサリングNTY送信
                    imageArea_AreaClick();

                    /* タイムラインデータの取得を開始する */
                    _displayControl.StartTimeLineDataGetThread(
                        TimeLine.DisplayDate.AddDays(-1),
                        TimeLine.DisplayDate.AddDays(2).AddSeconds(-1));
                }

                // The timeline fetch covers one day before DisplayDate through one second short of
                // two days after it. A DisplayDate at midnight gives the previous day's 00:00:00
                // to the next day's 23:59:59.
                return result;
            }
            catch
            {
                // Any exception becomes false. The finally block still clears DisposeDataMode.
                return false;
            }
            finally
            {
                _cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
            }   
        }

        /// <summary>
        /// ハイスピード操作モードでシーケンス再生開始
        /// </summary>
        private void StartMonitorSequence()
        {
            // Starts the sequence stored in _startSequenceSeq after the same audio, cropping and
            // control panel reset used by camera monitoring. Unlike that method it has no
            // try/finally, so DisposeDataMode is cleared only when the method ends normally.
            APLog.Print("OperationContent", APLog.LogLevel.DEBUG, "StartMonitorSequence()");
            _cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
            _displayControl.StopControlTimer();

            /*********************/
            /* ハイスピード操作   */
            /*********************/
            LiveIPAssist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.Printing, "0");
            // クロッピングを解除して画面を再描画する
            LiveIPAssist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.Clear, "0");

            // PTZ操作対象エリア情報を初期化
            _commonData._lastGroupID = 0;
            // ON場合OFFにしてからカメラ監視に遷移
            if ( _commonData.cameraControlPanelPage == 2 || _commonData.cameraControlPanelPage == 3 )
            {
                commonControl.picMicReturn_MouseClick(null, null);   //現状はcommonControlにしか存在していないイベント
            }
           
            // After the printing audio is cleared, camera audio extraction is sent with an empty
            // argument.
            LiveIPAssist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.Camera, "");

            // ハイスピード操作モードシーケンス情報取得
            if ((_commonData._startSequenceSeq != 0))
            {
                Collection<SequenceListModel> sequenceList = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetSequenceList(ref sequenceList);

                // The sequence list is searched for the stored number. Only the first match is
                // processed, and the break then ends the loop.
                foreach(SequenceListModel sequence in sequenceList)
                {
                    if (_commonData._startSequenceSeq == sequence.SequenceSeq)
                    {
                        // The fisheye mode is set to single-to-omni before the sequence starts and
                        // returned to normal after it.
                        LiveIPAssist.WcfCtl.FisheyeCtlNty(SvFisheyeCtlNtyData.FisheyeCtlDataType.Mode_SingleToOmni, 0, 0);

                        // 有効期限タイマーを停止する
                        ((MasterWindow)Application.Current.MainWindow).ExpirationTimer.ExpirationStop();

                        // A camera area still in SD playback is stopped with an end command for
                        // the selected area. PlayState then returns to Live, so the sequence
                        // starts from live video.
                        if (this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentType == (int)DBEquipmentType.Camera
                            && this._commonData.PlayState == PlayStateType.SdPlay
                            ) 
                        {
                            // 再生を停止

                            // 区間再生の再生コントロールを生成
                            Logic.WcfLiveIP.Server.Data.SvEdgeRecordingCtlNtyData ERData
                                = new Logic.WcfLiveIP.Server.Data.SvEdgeRecordingCtlNtyData();

                            // エリア番号
                            ERData.areaNo = _commonData._selectArea;

                            // 区間再生制御区分の設定
                            // 0:終了コマンド
                            ERData.ctrlType = 0;

                            // ダイレクトステップ値
                            ERData.directStep = 0;

                            // 区間再生の再生コントロール
                            this.LiveIPAssist.WcfCtl.EdgeRecordingCtlNty(ERData);

                            this._commonData.PlayState = PlayStateType.Live;

                            commonControl.SetDisplaySdPlayMode(SdSearchStatus.LIVE);
                        }

                        /* 画面に一致するシーケンスを起動する */
                        SequenceTreeViewItem treeViewItem
                            = GetSequenceTreeViewItem(
                                SequenceTreeView.Items,
                                _commonData._startSequenceSeq);
                        // The tree item that matches the sequence is found, and the same handler a
                        // left-button press uses is invoked with null event args. If the item is
                        // not in the tree, nothing starts.
                        if (treeViewItem != null)
                        {
                            SequenceListBoxItem_PreviewMouseLeftButtonDown(treeViewItem, null);
                        }
                        LiveIPAssist.WcfCtl.FisheyeCtlNty(SvFisheyeCtlNtyData.FisheyeCtlDataType.Mode_Normal, 0, 0);

                        break;
                    }
                }
            }
            // The flag is cleared whether or not a sequence was found.
            _cu950Control.cu950ControllerEventManager.DisposeDataMode = false;

        }
    }
}
