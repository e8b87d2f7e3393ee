/*
 * Part of the OperationContent border class: helpers for the operation tab that log user
 * operations, flatten checkbox trees, fill the interval and time combo boxes, follow image-area
 * clicks and layout changes, and gate the SD card features. Almost everything reads the shared
 * _commonData, above all _selectArea and the _areaInfo entry it indexes, plus _areaMode and
 * _flgFullScreenForm. SdLogButton_Click calls checkSDPlayCurrentArea first, then logs the click,
 * then uses checkSDLogForm to choose which SD log window to show. Each SD log window is kept in a
 * field until its Closed event clears it, so only one of each is open at a time.
 */
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Data;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using Lorvolin.Bus.Asx.FW.Account;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
    using Lorvolin.Bus.Asx.Gui.GuiLib;
    using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using MessageBox = System.Windows.MessageBox;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;

    /// <summary>
    /// OperationContent
    /// </summary>
    public partial class OperationContent : Border, IDisposable {
        /// <summary>
        /// 操作ログ出力処理
        /// </summary>
        /// <param name="logMasseg">操作内容を表す引数名</param>
        /// <param name="equipment">SEQ情報を記録するか</param>
        /// <param name="camera">CAM情報を記録するか</param>
        /// <param name="allInfo">全SEQ・CAM情報を記録するか</param>
        private void OperationLogWriterLap(string logMasseg, bool equipment, bool camera, bool allInfo) {
            // Both IDs start at 0, and 0 is how later checks tell a missing equipment or camera ID
            // apart from a real one.
            int sequenceNo = 0;
            int cameraNo = 0;
            string formName;

            // The form name passed to the log depends only on whether the full-screen form is
            // active, not on which area is logged.
            if (this._commonData._flgFullScreenForm) {
                // フルスクリーン表示
                formName = "OPE_LOG_FORMNAME_FULLSCREEN";
            }
            else {
                // 通常表示
                formName = "OPE_LOG_FORMNAME_MAIN";
            }

            // With allInfo the method logs every area of the current layout and returns early, so
            // the single-area code below never runs in that case.
            if (allInfo) {
                int[] areaNoList = null;
                // Each layout mode maps to a fixed code passed to GetAreaNo, which returns the
                // area numbers used as indexes into _areaInfo. SCREEN0 logs only the selected
                // area, and an unlisted mode falls back to area 0.
                switch (this._commonData._areaMode) {
                    case AreaModeType.SCREEN0:
                        areaNoList = new int[1];
                        areaNoList[0] = this._commonData._selectArea;
                        break;
                    case AreaModeType.FOCUS_TOP:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(201);
                        break;
                    case AreaModeType.FOCUS_BOTTOM:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(202);
                        break;
                    case AreaModeType.SCREEN4:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(4);
                        break;
                    case AreaModeType.SCREEN1:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(401);
                        break;
                    case AreaModeType.SCREEN2:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(402);
                        break;
                    case AreaModeType.SCREEN3:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(403);
                        break;
                    case AreaModeType.SCREEN4_ONE_PIECE:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(404);
                        break;
                    case AreaModeType.SCREEN5:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(405);
                        break;
                    case AreaModeType.SCREEN6WIDE:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(6);
                        break;
                    case AreaModeType.SCREEN6:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(601);
                        break;
                    case AreaModeType.SCREEN8:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(603);
                        break;
                    case AreaModeType.SCREEN9:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(9);
                        break;
                    case AreaModeType.AUTOGROUP:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(AUTOGROUP_SCREEN_CNT);
                        break;
                    case AreaModeType.RABBIT:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(301);
                        break;
                    case AreaModeType.RABBIT_LEFT:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(302);
                        break;
                    case AreaModeType.RABBIT_RIGHT:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(303);
                        break;
                    case AreaModeType.PENTAGON:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(7);
                        break;
                    case AreaModeType.SCREEN14:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(701);
                        break;
                    case AreaModeType.SCREEN15:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(10);
                        break;
                    case AreaModeType.SCREEN13:
                        areaNoList = this._commonData._screenComponent.GetAreaNo(13);
                        break;
                    default:
                        areaNoList = new int[1];
                        areaNoList[0] = 0;
                        break;
                }

                // sequenceNo and cameraNo are reset on each pass, so a value read for one area
                // never carries over to the next.
                for (int index = 0; index < areaNoList.Length; index++) {
                    sequenceNo = 0;
                    cameraNo = 0;

                    if (equipment) {
                        sequenceNo = this._commonData._areaInfo[areaNoList[index]].imageInfo.equipmentID;
                    }

                    if (camera) {
                        cameraNo = this._commonData._areaInfo[areaNoList[index]].imageInfo.cameraID;
                    }

                    // An entry is written only when both IDs are nonzero. With equipment or camera
                    // false, that ID stays 0, so this branch writes nothing at all.
                    if (sequenceNo != 0 && cameraNo != 0) {
                        OperationLogWriter.Write(logMasseg, sequenceNo, cameraNo, formName);
                    }
                }

                return;
            }

            // In single-area mode the IDs come from the selected area. An equipment ID of 0 is
            // still logged, unlike in the loop above.
            if (equipment) {
                sequenceNo = this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentID;
            }

            if (camera) {
                cameraNo = this._commonData._areaInfo[this._commonData._selectArea].imageInfo.cameraID;

                // A camera ID of 0 aborts the log only when camera logging was asked for. With
                // camera false, the entry is written with a camera number of 0.
                if (cameraNo == 0) {
                    return;
                }            
            }            

            OperationLogWriter.Write(logMasseg, sequenceNo, cameraNo, formName);
        }       
        
        /// <summary>
        /// TreeViewカスタマイズメソッド
        /// </summary>
        /// <param name="items">ItemCollection</param>
        /// <param name="viewItems">List&lt;CheckTreeViewItem&gt;</param>
        /// <returns>List&lt;CheckTreeViewItem&gt;</returns>
        private List<CheckTreeViewItem> GetTreeViewCheckBox(ItemCollection items, List<CheckTreeViewItem> viewItems) {
            // Each child is cast to CheckTreeViewItem, so any other item type in the collection
            // throws InvalidCastException. Nodes with EquipmentID 0, and nodes with children, are
            // descended into and never added themselves. Only childless nodes with a nonzero
            // EquipmentID reach the list.
            foreach (CheckTreeViewItem contents in items) {
                if (contents.EquipmentID == 0) {
                    // A node with EquipmentID 0 and no children adds nothing, because recursing
                    // into its empty Items returns the list unchanged.
                    viewItems = this.GetTreeViewCheckBox(contents.Items, viewItems);
                }
                else if (contents.HasItems) {
                    viewItems = this.GetTreeViewCheckBox(contents.Items, viewItems);
                }
                else {
                    viewItems.Add(contents);
                }
            }

            // The caller's list is filled in place and returned. Passing an empty list in and
            // using the return value gives the leaves in depth-first order.
            return viewItems;
        }
      
        /// <summary>
        /// ComboBox Itemのセット
        /// </summary>
        private void SetComboBoxItems() {
            // Each row pairs a resource label with an integer interval from 3 to 60. The combo
            // boxes bind to the Value column, so SelectedValue yields that integer.
            DataTable tableSequence = new DataTable();
            tableSequence.Columns.Add("Text", typeof(string));
            tableSequence.Columns.Add("Value", typeof(int));
            tableSequence.Rows.Add(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.TAB_OPE_0002_0003_0002, 3);
            tableSequence.Rows.Add(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.TAB_OPE_0002_0003_0003, 5);
            tableSequence.Rows.Add(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.TAB_OPE_0002_0003_0004, 10);
            tableSequence.Rows.Add(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.TAB_OPE_0002_0003_0005, 15);
            tableSequence.Rows.Add(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.TAB_OPE_0002_0003_0006, 20);
            tableSequence.Rows.Add(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.TAB_OPE_0002_0003_0007, 25);
            tableSequence.Rows.Add(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.TAB_OPE_0002_0003_0008, 30);
            tableSequence.Rows.Add(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.TAB_OPE_0002_0003_0009, 35);
            tableSequence.Rows.Add(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.TAB_OPE_0002_0003_0010, 40);
            tableSequence.Rows.Add(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.TAB_OPE_0002_0003_0011, 45);
            tableSequence.Rows.Add(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.TAB_OPE_0002_0003_0012, 50);
            tableSequence.Rows.Add(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.TAB_OPE_0002_0003_0013, 55);
            tableSequence.Rows.Add(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.TAB_OPE_0002_0003_0014, 60);
            this.SequenceIntervalComboBox.DisplayMemberPath = "Text";
            this.SequenceIntervalComboBox.SelectedValuePath = "Value";
            // IListSource.GetList on a DataTable returns its default view, so all five interval
            // combo boxes share the same rows.
            this.SequenceIntervalComboBox.ItemsSource = ((IListSource)tableSequence).GetList();
            // The registry value must equal one of the Value entries (3, 5, 10 … 60). Any other
            // number leaves this combo box with no selection.
            this.SequenceIntervalComboBox.SelectedValue = RegistryAssistant.Instance.OpeData.SequenceInterval;
            LiveMonitorSettingModel liveMonitorSetting = new LiveMonitorSettingModel();
            ASDBRemoteObjectManager.Instance.ASDB.GetLiveMonitorInfo(ref liveMonitorSetting);
            // Integer division drops the remainder: a stored 15000 gives 15 and selects that row,
            // while 15500 also gives 15. A result not in the table, such as 7, leaves the four
            // live combo boxes unselected.
            int sequenceInterval = liveMonitorSetting.SequenceInterval / 1000;
            this.SequenceIntervalComboBoxLive1.DisplayMemberPath = "Text";
            this.SequenceIntervalComboBoxLive1.SelectedValuePath = "Value";
            this.SequenceIntervalComboBoxLive1.ItemsSource = ((IListSource)tableSequence).GetList();
            this.SequenceIntervalComboBoxLive1.SelectedValue = sequenceInterval;
            this.SequenceIntervalComboBoxLive2.DisplayMemberPath = "Text";
            this.SequenceIntervalComboBoxLive2.SelectedValuePath = "Value";
            this.SequenceIntervalComboBoxLive2.ItemsSource = ((IListSource)tableSequence).GetList();
            this.SequenceIntervalComboBoxLive2.SelectedValue = sequenceInterval;
            this.SequenceIntervalComboBoxLive3.DisplayMemberPath = "Text";
            this.SequenceIntervalComboBoxLive3.SelectedValuePath = "Value";
            this.SequenceIntervalComboBoxLive3.ItemsSource = ((IListSource)tableSequence).GetList();
            this.SequenceIntervalComboBoxLive3.SelectedValue = sequenceInterval;
            this.SequenceIntervalComboBoxLive4.DisplayMemberPath = "Text";
            this.SequenceIntervalComboBoxLive4.SelectedValuePath = "Value";
            this.SequenceIntervalComboBoxLive4.ItemsSource = ((IListSource)tableSequence).GetList();
            this.SequenceIntervalComboBoxLive4.SelectedValue = sequenceInterval;

            // DateTime.Now is read once, so the hour, minute and second pickers set at the end all
            // show the same instant, even if a minute boundary passes while the lists are built.
            DateTime now = DateTime.Now;
            List<KeyValuePair<int, string>> listHour = new List<KeyValuePair<int, string>>();            

            // When TimeNotation is true, the labels are the plain hours 0 to 23. Otherwise they
            // take the AM or PM prefix with a 12-hour number.
            if (RegistryAssistant.Instance.TimeNotation) {
                for (int i = 0; i < 24; i++) {
                    listHour.Add(new KeyValuePair<int, string>(i, i.ToString()));
                }
            }
            else {
                for (int i = 0; i < 24; i++) {
                    string text = (i < 12) ? AM : PM;

                    // Hours 0 and 12 have no 12-hour remainder, so they are shown as 12. For
                    // example, i = 0 gives the AM prefix plus "12", and i = 13 gives the PM prefix
                    // plus "1".
                    if (i % 12 == 0) {
                        text += "12";
                    }
                    else {
                        text += (i % 12).ToString();
                    }

                    listHour.Add(new KeyValuePair<int, string>(i, text));
                }
            }

            // Items are ComboBoxItem objects whose Tag holds the integer hour. With
            // SelectedValuePath set to Tag, SelectedValue returns that number rather than the
            // label.
            HourComboBox.DisplayMemberPath = string.Empty;
            HourComboBox.SelectedValuePath = "Tag";
            // The lists are cleared before they are refilled, so calling this method again does
            // not duplicate entries.
            HourComboBox.Items.Clear();
            DLStartHourComboBox.DisplayMemberPath = string.Empty;
            DLStartHourComboBox.SelectedValuePath = "Tag";
            DLStartHourComboBox.Items.Clear();
            DLEndHourComboBox.DisplayMemberPath = string.Empty;
            DLEndHourComboBox.SelectedValuePath = "Tag";
            DLEndHourComboBox.Items.Clear();

            listHour.ForEach(pair => {
                HourComboBox.Items.Add(new ComboBoxItem() { Content = pair.Value, Tag = pair.Key });
                DLStartHourComboBox.Items.Add(new ComboBoxItem() { Content = pair.Value, Tag = pair.Key });
                DLEndHourComboBox.Items.Add(new ComboBoxItem() { Content = pair.Value, Tag = pair.Key });
            });

            List<KeyValuePair<int, string>> listMinute = new List<KeyValuePair<int, string>>();
            for (int i = 0; i < 60; i++) {
                // The "00" format pads to two digits, so 5 is shown as "05" while its Tag stays
                // the integer 5.
                listMinute.Add(new KeyValuePair<int, string>(i, i.ToString("00")));
            }

            MinuteComboBox.DisplayMemberPath = string.Empty;
            MinuteComboBox.SelectedValuePath = "Tag";
            MinuteComboBox.Items.Clear();
            DLStartMinComboBox.DisplayMemberPath = string.Empty;
            DLStartMinComboBox.SelectedValuePath = "Tag";
            DLStartMinComboBox.Items.Clear();
            DLEndMinComboBox.DisplayMemberPath = string.Empty;
            DLEndMinComboBox.SelectedValuePath = "Tag";
            DLEndMinComboBox.Items.Clear();
            listMinute.ForEach(pair => {
                MinuteComboBox.Items.Add(new ComboBoxItem() { Content = pair.Value, Tag = pair.Key });
                DLStartMinComboBox.Items.Add(new ComboBoxItem() { Content = pair.Value, Tag = pair.Key });
                DLEndMinComboBox.Items.Add(new ComboBoxItem() { Content = pair.Value, Tag = pair.Key });
            });

            List<KeyValuePair<int, string>> listSecond = new List<KeyValuePair<int, string>>();
            for (int i = 0; i < 60; i++) {
                listSecond.Add(new KeyValuePair<int, string>(i, i.ToString("00")));
            }

            DLStartSecComboBox.DisplayMemberPath = string.Empty;
            DLStartSecComboBox.SelectedValuePath = "Tag";
            DLStartSecComboBox.Items.Clear();
            DLEndSecComboBox.DisplayMemberPath = string.Empty;
            DLEndSecComboBox.SelectedValuePath = "Tag";
            DLEndSecComboBox.Items.Clear();
            listSecond.ForEach(pair => {
                DLStartSecComboBox.Items.Add(new ComboBoxItem() { Content = pair.Value, Tag = pair.Key });
                DLEndSecComboBox.Items.Add(new ComboBoxItem() { Content = pair.Value, Tag = pair.Key });
            });

            // Selecting by index works because item i was added at position i with Tag i. For
            // example, at 14:07:33 the hour pickers select the item tagged 14 and the second
            // pickers select the one tagged 33.
            HourComboBox.SelectedIndex = now.Hour;
            MinuteComboBox.SelectedIndex = now.Minute;
            DLStartHourComboBox.SelectedIndex = now.Hour;
            DLStartMinComboBox.SelectedIndex = now.Minute;
            DLStartSecComboBox.SelectedIndex = now.Second;
            DLEndHourComboBox.SelectedIndex = now.Hour;
            DLEndMinComboBox.SelectedIndex = now.Minute;
            DLEndSecComboBox.SelectedIndex = now.Second;
            DataTable tableFormatType = new DataTable();
            tableFormatType.Columns.Add("Text", typeof(string));
            tableFormatType.Columns.Add("Value", typeof(int));
            // The Value column stores the EXTENSION as an int, so SelectedValue has to be cast
            // back to EXTENSION.
            tableFormatType.Rows.Add("n3r", (int)Lorvolin.Bus.Asx.Logic.Equipments.EXTENSION.N3R);
            tableFormatType.Rows.Add("mp4", (int)Lorvolin.Bus.Asx.Logic.Equipments.EXTENSION.MP4);
            this.DLFormatTypeComboBox.DisplayMemberPath = "Text";
            this.DLFormatTypeComboBox.SelectedValuePath = "Value";
            this.DLFormatTypeComboBox.ItemsSource = ((IListSource)tableFormatType).GetList();
            // Index 0 is the first row added, so n3r is the default download format.
            this.DLFormatTypeComboBox.SelectedIndex = 0;
        }

        // リアエリアの選択カメラ情報を非表示お知らせ画面画像左下に表示する
        private void imageArea_AreaClick() {
            // BeginInvoke queues the label update on the UI thread. The selected area is read when
            // the delegate runs, not when the click happens.
            Dispatcher.BeginInvoke(new Action(() => {
                // The label is the equipment name and the camera name joined by a space, both
                // looked up from the selected area's image info.
                this.RecorderAndCamNameTextBlock.Text = DisplayControl.GetEquipmentName(this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentID) 
                + " " + DisplayControl.GetCameraName(this._commonData._areaInfo[this._commonData._selectArea].imageInfo.cameraID);
            }));

            // DisplayPartialHddPanel is called right away, so it can run before the queued label
            // update.
            DisplayPartialHddPanel();
        }

        // リアエリアの選択カメラ情報を非表示お知らせ画面画像左下に表示する
        private void imageArea_AreaModeChange(AreaModeType areMode) {
            // The layout change is applied before the label update is queued, so the label reads
            // _selectArea as that call leaves it.
            this._displayControl.ChangeRaiseNumberOfArea(areMode, this._commonData._selectArea);

                this.Dispatcher.BeginInvoke(new Action(() => {
                    this.RecorderAndCamNameTextBlock.Text = DisplayControl.GetEquipmentName(this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentID)
                        + " " + DisplayControl.GetCameraName(this._commonData._areaInfo[this._commonData._selectArea].imageInfo.cameraID);
                }));
            // The HDD panel is refreshed on every mode change, just as on an area click.
            DisplayPartialHddPanel();
        }

        /// <summary>
        /// Each image area is stopped only if it exists. The POS image area is also skipped while
        /// PosGrid is hidden.
        /// </summary>
        private void StopImageAreaReportEntry() {
            // REPORT ENTRYを更新
            if (this._reportEntryForm != null) {
                this._reportEntryForm.StopImageArea();
            }

            if (this._posControl != null && this.PosGrid.IsVisible) {
                this._posControl.StopImageArea();
            }
        }

        /// <summary>
        /// 選択エリアSD再生機能か（ONVIF再生か）
        /// </summary>
        private bool checkSDPlayCurrentArea() {
            bool result = false;

            // 起動スレッド設定（カメラ情報要求）
            CommandInfo commandInfo;
            // The returned flag is not used. Only the commandInfo status decides whether the
            // camera check goes ahead.
            bool ret = PermissionController.Instance.QueryCommand("CameraInfo", null, out commandInfo);

            string dispNameKey = "";
            string version = "";
            // If the command is missing or did not succeed, no camera is checked and the result
            // stays false.
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Success) {
                Collection<CameraModel> list = new Collection<CameraModel>();
                // カメラ一覧を取得する
                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_commonData._areaInfo[_commonData._selectArea].imageInfo.equipmentID, ref list) == 0) {
                    // Both branches break, so only the first camera of the selected equipment
                    // decides the result.
                    foreach (CameraModel model in list) {
                        // 更新したE型名、VersionNOでチェックすること
                        dispNameKey = model.DispCatalogName;
                        version = model.VersionNo;

                        if (!CapabilityInfoCommon.CheckSDPlay(dispNameKey, version)) {
                            break;
                        }
                        else {
                            result = true;
                            break;
                        }
                    }
                }
            }

            if (result == false) {
                // The log carries the last model name and version read, which stay empty strings
                // when no camera was checked.
                APLog.Print("MainForm", APLog.LogLevel.Error, "checkSDPlayCurrentArea() Didn't SD Play. " + dispNameKey + ", Version = " + version);
            }

            return result;
        }

        /// <summary>
        /// 選択エリアSDLog表示フォーム機能か（携帯I/Fによって、FormEと異なった表示が必要な時に使用）
        ///  0:SDLog表示フォーム機能なし
        ///  1:PortalCGI_SDLog表示フォーム
        ///  2:eSD_Record_LIst携帯（eEpS_SDLog_携帯)
        /// </summary>
        private int checkSDLogForm() {
            int result = 0;

            // 起動スレッド設定（カメラ情報要求）
            CommandInfo commandInfo;
            // This runs the same permission query and first-camera lookup as
            // checkSDPlayCurrentArea, but returns CheckSDLogForm's code instead of a yes or no.
            bool ret = PermissionController.Instance.QueryCommand("CameraInfo", null, out commandInfo);

            string dispNameKey = "";
            string version = "";
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Success) {
                Collection<CameraModel> list = new Collection<CameraModel>();
                // カメラ一覧を取得する
                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_commonData._areaInfo[_commonData._selectArea].imageInfo.equipmentID, ref list) == 0) {
                    foreach (CameraModel model in list) {
                        // 更新したE型名、VersionNOでチェックすること
                        dispNameKey = model.DispCatalogName;
                        version = model.VersionNo;
                        // The loop stops after the first camera, so that camera's form code is the
                        // result. An empty list or a failed query keeps 0.
                        result = CapabilityInfoCommon.CheckSDLogForm(dispNameKey, version);
                        break;
                    }
                }
            }

            // A code of 0 is logged as an error, even though SdLogButton_Click treats 0 as a
            // normal choice: the plain SD log window.
            if (result == 0) {
                APLog.Print("MainForm", APLog.LogLevel.Error, "checkSDPlayCurrentArea() Didn't SD Play. " + dispNameKey + ", Version = " + version);
            }

            return result;
        }

        /// <summary>
        /// SD機器リスト画面終了時処理
        /// </summary>
        /// <param name="sender">イベントを発生させたコントロール</param>
        /// <param name="e">イベントデータを格納したオブジェクト</param>
        private void SDLogListDisp_Closed(object sender, EventArgs e) {
            APLog.Print("MainForm", APLog.LogLevel.Error, "frmSDLogListDisp_Closed()");
            // Clearing the window reference lets the next SdLogButton_Click create a new window
            // instead of calling Activate on a closed one.
            if (this._sdLogDisplayPortalCGIWindow != null) {
                this._sdLogDisplayPortalCGIWindow = null;
            }

            if (this._sdLogDisplayEWindow != null) {
                this._sdLogDisplayEWindow = null;
            }
        }

        /// <summary>
        /// SDログ取得ボタン。
        /// </summary>
        /// <param name="sender">SDログ取得ボタン押下</param>
        /// <param name="e">自動的に渡されるイベントのデータ</param>
        private void SdLogButton_Click(object sender, RoutedEventArgs e) {
            APLog.Print("MainForm", APLog.LogLevel.Error, "picList_MouseClick()");
            // Without SD playback on the selected area's first camera, a warning is shown and no
            // window is opened.
            if (!this.checkSDPlayCurrentArea()) {
                string caption = Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.MF_MSG_SD_RECORD_LIST_ERR_TITLE;
                string messageBoxText = Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.MF_MSG_SD_RECORD_LIST_ERR;
                MessageBox.Show(messageBoxText, caption, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
            }
            else {
                try {
                    // 操作ログを出力
                    this.OperationLogWriterLap("OPE_LOG_SD_DOWNLOAD_LIST_CLICK", true, true, false);
                    int ESDLogRecord = this.checkSDLogForm();
                    // The owning window's view model supplies the scale factors and becomes the
                    // new window's DataContext.
                    var window = Window.GetWindow(this).DataContext as AsmWindowViewModel;
                    // Any nonzero form code opens the PortalCGI window, which receives the code
                    // itself. Code 0 opens the plain SD log window.
                    if (ESDLogRecord != 0) {
                        if (this._sdLogDisplayPortalCGIWindow == null) {
                            this._sdLogDisplayPortalCGIWindow = new SDLogDisplayPortalCGIWindow(this._commonData, this._downloadCommonControl, ESDLogRecord);
                            // The window's own size is multiplied by the scale. For example, a
                            // width of 800 with ScaleX 1.25 becomes 1000.
                            this._sdLogDisplayPortalCGIWindow.Width = this._sdLogDisplayPortalCGIWindow.Width * window.ScaleX;
                            this._sdLogDisplayPortalCGIWindow.Height = this._sdLogDisplayPortalCGIWindow.Height * window.ScaleY;
                            this._sdLogDisplayPortalCGIWindow.DataContext = window;
                            // Subscribing to Closed before Show ensures the field is cleared
                            // whenever the window closes.
                            this._sdLogDisplayPortalCGIWindow.Closed += this.SDLogListDisp_Closed;
                            this._sdLogDisplayPortalCGIWindow.Show();
                        }
                        else {
                            // An open window is brought to the front instead of being created
                            // twice.
                            this._sdLogDisplayPortalCGIWindow.Activate();
                        }
                    }
                    else {
                        if (this._sdLogDisplayEWindow == null) {
                            this._sdLogDisplayEWindow = new SDLogDisplayWindow(this._commonData, this._downloadCommonControl);
                            this._sdLogDisplayEWindow.Width = this._sdLogDisplayEWindow.Width * window.ScaleX;
                            this._sdLogDisplayEWindow.Height = this._sdLogDisplayEWindow.Height * window.ScaleY;
                            this._sdLogDisplayEWindow.DataContext = window;
                            this._sdLogDisplayEWindow.Closed += this.SDLogListDisp_Closed;
                            this._sdLogDisplayEWindow.Show();
                        }
                        else {
                            this._sdLogDisplayEWindow.Activate();
                        }
                    }
                }
                catch {
                    throw;
                }
            }
        }

        /// <summary>
        /// SDカード操作チェック処理
        /// </summary>
        /// <returns>操作可否</returns>
        private bool CheckSdOperation() {
            bool result = false;
            // Only equipment of type 1 can pass. Any other type returns false without further
            // queries.
            if (DisplayControl.GetEquipmentType(this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentID) == 1) {
                // Capability情報取得成功の場合
                if ("True" == EquipmentManager.Instance.GetInfo(this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentID, "CapabilityInfo", null)) {
                    // 起動スレッド設定（カメラ情報要求）
                    CommandInfo commandInfo;
                    // As in the other checks, the query's return flag is ignored and only the
                    // command status matters.
                    bool ret = PermissionController.Instance.QueryCommand("CameraInfo", null, out commandInfo);

                    if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Success) {
                        CameraModel model = null;
                        // This check looks up the selected camera directly by its camera ID,
                        // unlike the SD play checks, which take the first camera of the equipment.
                        if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(this._commonData._areaInfo[this._commonData._selectArea].imageInfo.cameraID, ref model) == 0) {
                            // Both the model name and the version must be present. If either is
                            // null, the result stays false.
                            if (model.DispCatalogName != null && model.VersionNo != null) {
                                // 更新したE型名、VersionNOでチェックすること
                                result = CapabilityInfoCommon.CheckSDInfomation(model.DispCatalogName, model.VersionNo);
                            }
                        }
                    }
                }
                else {
                    // Without capability information, the equipment's "SDMemoryCardDownload"
                    // setting decides, and it must also be the exact string "True".
                    if ("True" == EquipmentManager.Instance.GetInfo(this._commonData._areaInfo[this._commonData._selectArea].imageInfo.equipmentID, "SDMemoryCardDownload", null)) {
                        result = true;
                    }
                }
            }

            return result;
        }
    }
}
