/*
 * Runs a dialog where an administrator registers or edits one alarm linkage: an alarm type and an
 * alarm source picked from a tree, bound to an action. The action is either a camera-group linkage
 * or a device-style linkage (external device, PTZ preset, sound file or mail). The constructor
 * used decides between add and update mode and copies a stored record into private fields. The
 * tree builders and panel code read those fields once and then reset them to zero or null.
 * Changing either combo box rebuilds the source tree and switches which inner panel is visible,
 * and each input event recomputes whether the Set button is enabled. Set saves through the remote
 * database object, asks before overwriting a duplicate, deletes the stored record of the other
 * kind when the action kind has changed, and closes the dialog.
 */
using MahApps.Metro.Controls;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.FW;
using System.ComponentModel;
using System.Threading.Tasks;


namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// AlarmLinkRegisterWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class AlarmLinkRegisterWindow : MetroWindow, IDisposable
    {
        #region NativeMethods
        /// <summary>
        /// Declares the winmm PlaySound import. The dialog uses it to play the chosen wav file
        /// asynchronously and, by passing a null sound with SND_PURGE, to stop playback when the
        /// action type changes or the dialog saves.
        /// </summary>
        internal static class NativeMethods
        {
            /// <summary>
            /// CharSet.Unicode makes the runtime bind the wide-character entry point, so the sound
            /// path is marshalled as a UTF-16 string.
            /// </summary>
            [DllImport("winmm.dll", CharSet = CharSet.Unicode)]
            internal static extern bool PlaySound(String pszSound, IntPtr hmod, PlaySoundFlags fdwSound);
        }
        #endregion
        #region Flags
        /// <summary>
        /// Holds the Win32 sound flags, combined with bitwise OR. For example, btnBuzzerTest_Click
        /// passes SND_ASYNC | SND_FILENAME, which is 0x0001 | 0x00020000 = 0x00020001.
        /// </summary>
        [Flags]
        public enum PlaySoundFlags : int
        {
            /// <summary>
            /// SND_SYNC is zero, so it is what remains when no other bit is set. HasFlag(SND_SYNC)
            /// is true for every value and cannot be used to test for it.
            /// </summary>
            SND_SYNC = 0x0000,   /* play synchronously (default) */
            SND_ASYNC = 0x0001,   /* play asynchronously */
            SND_NODEFAULT = 0x0002,   /* silence (!default) if sound not found */
            SND_MEMORY = 0x0004,   /* pszSound points to a memory file*/
            SND_LOOP = 0x0008,   /* loop the sound until next sndPlaySound */
            SND_NOSTOP = 0x0010,   /* don't stop any currently playing sound */
            SND_NOWAIT = 0x00002000, /* don't wait if the driver is busy */
            SND_ALIAS = 0x00010000, /* name is a registry alias */
            /// <summary>
            /// SND_ALIAS_ID contains the SND_ALIAS bit (0x00110000 includes 0x00010000), so a
            /// HasFlag test for SND_ALIAS also matches SND_ALIAS_ID.
            /// </summary>
            SND_ALIAS_ID = 0x00110000, /* alias is a predefined id */
            SND_FILENAME = 0x00020000, /* name is file name */
            /// <summary>
            /// SND_RESOURCE contains the SND_MEMORY bit (0x00040004 includes 0x0004), so the two
            /// values overlap in bitwise tests.
            /// </summary>
            SND_RESOURCE = 0x00040004, /* name is resource name or atom */
            /// <summary>
            /// Passed with a null sound name in this dialog to stop a sound started by the test
            /// button.
            /// </summary>
            SND_PURGE = 0x0040,   /* purge non-static events for task */
            SND_APPLICATION = 0x0080   /* look for application specific association */
        }
        #endregion
        #region フィールド
        /*============================================================================*/
        /// <summary>設定情報</summary>
        private AlarmLinkageModel _groupLinkageInfo = new AlarmLinkageModel();
        /// <summary>
        /// Starts as AddType or UpdateType depending on the constructor. btnSet_Click can switch it
        /// to AddType when the stored record is of the other linkage kind, so the save becomes an
        /// insert.
        /// </summary>
        private AlarmLinkRegisterWindow.SetupEditType _editType;
        /// <summary>
        /// ID of the loaded device linkage. GetSelectData copies it into the model it builds, and
        /// it stays 0 for a new registration.
        /// </summary>
        private Int32 _exdLinkageID;
        /// <summary>
        /// Equipment ID to preselect in the device tree. SetDeviceTreeView reads it and then sets
        /// it back to 0, so only the first tree build preselects.
        /// </summary>
        private Int32 _eqID;
        /// <summary>
        /// Camera ID to preselect in the device tree, set from either kind of loaded record and
        /// reset to 0 by SetDeviceTreeView after use.
        /// </summary>
        private Int32 _camID;
        /// <summary>
        /// Category ID to preselect in the category tree. SetCategoryTreeView uses it once and sets
        /// it back to 0.
        /// </summary>
        private Int32 _ctgID;
        /// <summary>
        /// Action type used when cboActionType has no selected value, which happens while its
        /// ItemsSource is replaced. cboActionType_SelectionChanged keeps it up to date.
        /// </summary>
        private ExDeviceLinkageModel.ActionType _actType;
        /// <summary>
        /// Target camera of a loaded PTZ linkage. The PTZ branch of DispActionType passes it to
        /// SetActionCamTree and then sets it to 0.
        /// </summary>
        private Int32 _actTgtID;
        /// <summary>
        /// The loaded device linkage record. A non-null value with a positive ID means that saving
        /// as Group must insert a new group record and delete this one.
        /// </summary>
        private ExDeviceLinkageModel _exdLinkageInfo;
        /// <summary>設定選択用treeView情報</summary>
        private List<TreeViewItemViewModel> _treeViewEquipment;
        /// <summary>
        /// View models of the checkbox tree shown for mail actions. The filter searches this list,
        /// and CheckCurrentSetting scans it for a checked camera.
        /// </summary>
        private List<CheckTreeViewItemViewModel> _treeViewCheckEquipment;
        private List<TreeViewItemViewModel> _treeViewCategory;
        /// <summary>
        /// Holds one of the three FILTERING_TREE constants, recording which tree SetTreeView last
        /// built so the filter searches the matching view-model list.
        /// </summary>
        private string _filteringTree;
        /// <summary>音声ファイル選択用</summary>
        private DataTable _alartTypeItems = new DataTable();
        /// <summary>
        /// Rebuilt whenever the alarm type changes, because the mail choice depends on the selected
        /// alarm.
        /// </summary>
        private DataTable _actionTypeItems = new DataTable();
        /// <summary>
        /// A single instance is reused across clicks, so InitialDirectory keeps the folder of the
        /// last file chosen.
        /// </summary>
        private OpenFileDialog _ofdSoundFileSelect = new OpenFileDialog();
        /// <summary>
        /// Sound file path from the loaded record. The buzzer branch of DispActionType shows it
        /// once and then sets it to null.
        /// </summary>
        private string _filePath;
        /// <summary>
        /// Cameras to pre-check in the mail tree, grouped by equipment ID. SetDeviceCheckTreeView
        /// uses it once and then sets it to null.
        /// </summary>
        Dictionary<int, Collection<LinkageCamData>> _camIDList;
        /*============================================================================*/
        private const string DISPLAY_NAME = "Text";
        private const string VALUE_NAME = "Value";
        private const string TABLE_NAME_ALARM_TYPE = "AlarmTypeTable";
        private const string TABLE_NAME_ACTION_TYPE = "ActionTypeTable";
        /// <summary>
        /// Compared by TreeFilter_FilterButtonClick to choose which view-model list to search.
        /// </summary>
        private const string FILTERING_TREE_EQUIPMENT = "treeEquipment";
        private const string FILTERING_TREE_CHK_EQUIPMENT = "treeChkEquipment";
        private const string FILTERING_TREE_CATEGORY = "treeCategory";
        #endregion
        #region コンストラクタ
        /// <summary>
        /// Opens an empty registration in add mode. SetEvent runs before DispExDeviceLinkage(null),
        /// so selecting index 0 in both combos fires the selection handlers that build the source
        /// tree and show the Group panel.
        /// </summary>
        public AlarmLinkRegisterWindow()
        {
            InitializeComponent();
            _editType = SetupEditType.AddType;
            InitializeSetting();
            // Fills the mail panel before any record is loaded.
            innerMail.DispMailSettings();
            SetEvent();

                      
            // A null record takes the defaults branch: first alarm type, first action (Group),
            // default lighting, buzzer and preset selections.
            DispExDeviceLinkage(null);
            // The Set button starts disabled until a source is picked, and it stays disabled for
            // users who are not Admin.
            btnSet.IsEnabled = CheckCurrentSetting();
        }
        /// <summary>
        /// Opens an existing record in update mode. Handlers are attached only at the end, so the
        /// combo values set while loading do not trigger them. The Disp* methods are called
        /// directly instead.
        /// </summary>
        public AlarmLinkRegisterWindow(object dataObj)
        {
            InitializeComponent();
            // May later switch back to AddType inside btnSet_Click if the record is saved as the
            // other linkage kind.
            _editType = SetupEditType.UpdateType;
            InitializeSetting();

            // A camera-group record always opens with the Group action selected.
            if (dataObj is AlarmLinkageModel)
            {
                // Returns null if the stored alarm type is not in the list; DispAlarmType then
                // skips building the tree.
                var al = DispCameraAlarmLinkage((AlarmLinkageModel)dataObj);
                DispAlarmType(al);

                // The action type is passed explicitly because _actType is not set from a group
                // record.
                DispActionType(ExDeviceLinkageModel.ActionType.Group);
            }
            else if (dataObj is ExDeviceLinkageModel)
            {
                // 更新用に取得したデータのセット
                ExDeviceLinkageModel exLinkage = (ExDeviceLinkageModel)dataObj;
                // Copies the record into the preselection fields before DispAlarmType builds the
                // tree, which uses _camID, _eqID, _ctgID and _camIDList.
                AlarmInfo al = DispExDeviceLinkage(exLinkage);

                // Builds the source tree using the action type already selected in cboActionType
                // by DispExDeviceLinkage.
                DispAlarmType(al);
                // Shows the panel for the stored action. For PTZ this uses _actTgtID, and for
                // buzzer it uses _filePath.
                DispActionType(_actType);     

                // Lighting and buzzer patterns are set after DispActionType has run
                // SetLightingPattern for the device case.
                innerExDeviceDisplay.cboLighting.SelectedValue = (int)exLinkage.LightingType;             
                
                innerExDeviceDisplay.cboBuzzer.SelectedValue = (int)exLinkage.BuzzerType;               
                // Calls the panel's handler directly so that it reacts to the loaded buzzer value
                // as it would to a user selection.
                innerExDeviceDisplay.cboBuzzer_SelectionChanged(innerExDeviceDisplay.cboBuzzer, null);
            }
            else
            {
                // Any other object, including null, leaves the dialog in add mode without loading
                // any values.
                _editType = SetupEditType.AddType;
            }

            // Attaching the handlers last keeps the loading steps above from running the handlers
            // a second time.
            SetEvent();
            btnSet.IsEnabled = CheckCurrentSetting();
        }
        #endregion

        #region イベント
        /// <summary>
        /// Handles a new alarm type. The action list is rebuilt first because the mail action is
        /// offered only for a face-search alarm, and CheckFaceSeachAlarm reads this combo's current
        /// value.
        /// </summary>
        private void cboAlarmType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 共通
            AlarmInfo alarm = (AlarmInfo)((ComboBox)sender).SelectedValue;
            _actionTypeItems = GetActionType();
            cboActionType.ItemsSource = ((IListSource)_actionTypeItems).GetList();
            // Restores the previous action by its int value. If that action is not in the new list
            // (for example Mail after leaving a face-search alarm), the combo is left with no
            // selection.
            cboActionType.SelectedValue = (int)_actType;

            // Rebuilds the source tree and the threshold display for the new alarm.
            DispAlarmType(alarm);

            // 入力チェック
            btnSet.IsEnabled = CheckCurrentSetting();
        }

        /// <summary>
        /// Stops any sound started by the test button, shows the panel for the chosen action and
        /// rebuilds the source tree as a flat list.
        /// </summary>
        private void cboActionType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 共通
            NativeMethods.PlaySound(null, IntPtr.Zero, PlaySoundFlags.SND_PURGE);
            ExDeviceLinkageModel.ActionType actType = _actType;
            // SelectedValue is null while ItemsSource is being replaced. The last stored action is
            // kept in that case.
            if (((ComboBox)sender).SelectedValue != null)
            { 
                actType = (ExDeviceLinkageModel.ActionType)((ComboBox)sender).SelectedValue;
            }

            DispActionType(actType);

            // Stored so that later handlers can fall back to it while the combo is empty.
            _actType = actType;

            // Rebuilding the tree clears the selected alarm source, so changing the action always
            // requires a new source pick.
            SetTreeView(false);

            // 入力チェック
            btnSet.IsEnabled = CheckCurrentSetting();
        }

        /// <summary>
        /// Filters the tree currently on screen with the entered text. A null input does nothing.
        /// </summary>
        private async void TreeFilter_FilterButtonClick(object sender, FilterButtonClickEventArgs e)
        {
            if (e.InputString != null)
            {
                // The search runs on a thread-pool task, and the handler returns to the UI when it
                // finishes.
                await Task.Run(() =>
                {
                    // Only the list that matches _filteringTree is searched, and only if that list
                    // has been built.
                    if (this._filteringTree == FILTERING_TREE_EQUIPMENT && this._treeViewEquipment != null)
                    {
                        TreeViewItemAssistant.SearchTreeViewItem(e.InputString, this._treeViewEquipment);
                    }
                    else if (this._filteringTree == FILTERING_TREE_CHK_EQUIPMENT && this._treeViewCheckEquipment != null)
                    {
                        CheckTreeViewItemAssistant.SearchCheckTreeViewItem(e.InputString, this._treeViewCheckEquipment);
                    }
                    else if (this._filteringTree == FILTERING_TREE_CATEGORY && this._treeViewCategory != null)
                    {
                        TreeViewItemAssistant.SearchTreeViewItem(e.InputString, this._treeViewCategory);
                    }
                });
            }
        }

        /// <summary>
        /// Rebuilds the tree as a flat camera list and clears the selected source.
        /// </summary>
        private void CameraRbtn_Click(object sender, RoutedEventArgs e)
        {
            // 共通
            SetTreeView(false);
        }

        /// <summary>
        /// Rebuilds the tree with isHierarchy true and clears the selected source.
        /// </summary>
        private void FolderRbtn_Click(object sender, RoutedEventArgs e)
        {
            // 共通
            SetTreeView(true);
        }

        /// <summary>
        /// Records the clicked tree node as the alarm source. A device node's Tag holds the node
        /// itself, and a category node's Tag holds its int category ID. GetSelectData and
        /// GetAlarmLinkageInfo tell the two apart by the Tag's type.
        /// </summary>
        private void TreeViewItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // 共通
            if (sender.GetType() == typeof(DeviceTreeViewItem))
            {
                DeviceTreeViewItem item = sender as DeviceTreeViewItem;
                // Stays empty when no alarm is selected, so the Contains checks below are false.
                string alarmName = "";

                if (this.cboAlarmType.SelectedValue != null)
                {
                    alarmName = ((AlarmInfo)this.cboAlarmType.SelectedValue).AlarmName;
                }

                // Uses the stored action type if the combo is momentarily empty.
                ExDeviceLinkageModel.ActionType actType = this._actType;
                if (this.cboActionType.SelectedValue != null)
                {
                    actType = (ExDeviceLinkageModel.ActionType)this.cboActionType.SelectedValue;
                }

                // For the Group action, or for an alarm name containing one of three fixed
                // substrings, only camera nodes are accepted. Clicks on equipment nodes, which
                // have CameraID 0, leave the previous source unchanged.
                if (actType == ExDeviceLinkageModel.ActionType.Group || alarmName.Contains("EMERGENCY REC") || alarmName.Contains("ASR500") || alarmName.Contains("ALL"))
                {
                    if (item.CameraID != 0)
                    {
                        lblAlarmSrc.Text = item.Title;
                        lblAlarmSrc.Tag = item;
                    }
                }
                else
                {
                    // Any other action accepts both equipment and camera nodes as the source.
                    lblAlarmSrc.Text = item.Title;
                    lblAlarmSrc.Tag = item;
                }
            }
            else if (sender.GetType() == typeof(CategoryTreeViewItem))
            {
                CategoryTreeViewItem item = sender as CategoryTreeViewItem;
                lblAlarmSrc.Text = item.Title;
                // The boxed int is unboxed with (int) in GetSelectData to fill Category.
                lblAlarmSrc.Tag = item.CategoryID;
            }

            // 入力チェック
            btnSet.IsEnabled = CheckCurrentSetting();
        }

        /// <summary>
        /// Checkbox changes in the mail tree only affect whether Set is enabled.
        /// </summary>
        private void TreeViewItem_CheckChanged(object sender, RoutedEventArgs e)
        {
            btnSet.IsEnabled = CheckCurrentSetting();
        }

        /// <summary>
        /// Sets the PTZ target camera. Nodes with CameraID 0 are equipment nodes and are ignored.
        /// The Tag gets the int camera ID that GetSelectData reads back.
        /// </summary>
        private void tvwActionCamTree_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // PTZ
            DeviceTreeViewItem targetCamera = sender as DeviceTreeViewItem;
            if ((targetCamera != null) && (targetCamera.CameraID != 0))
            {
                innerPTZPreset.lblActionTargetIP.Text = targetCamera.Title;
                innerPTZPreset.lblActionTargetIP.Tag = targetCamera.CameraID;
            }

            // 入力チェック
            btnSet.IsEnabled = CheckCurrentSetting();
        }

        /// <summary>
        /// Passes the checked state of the mail list header to the mail panel, then checks the
        /// inputs again.
        /// </summary>
        private void MailList_Header_CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // メール
            innerMail.chkMailingList_CheckedChanged(true);

            // 入力チェック
            btnSet.IsEnabled = CheckCurrentSetting();
        }

        /// <summary>
        /// Passes the unchecked state of the mail list header to the mail panel, then checks the
        /// inputs again.
        /// </summary>
        private void MailList_Header_CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // メール
            innerMail.chkMailingList_CheckedChanged(false);

            // 入力チェック
            btnSet.IsEnabled = CheckCurrentSetting();
        }

        /// <summary>
        /// Saves the dialog. A Group action writes an alarm linkage record; every other action
        /// writes a device linkage record. If the opened record was of the other kind, a new record
        /// is inserted and the old one is deleted. A duplicate response leads to an overwrite after
        /// the user confirms.
        /// </summary>
        private void btnSet_Click(object sender, RoutedEventArgs e)
        {
            // アカウント情報取得
            UserDataModel user = null;
            // Reads the logged-on user's account again on each save, so a permission change takes
            // effect without reopening the dialog.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);

            // 閲覧時設定不可
            if (user.AdminFlag == (int)Lorvolin.Bus.Asx.Logic.AsDB.AdminType.General)
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            // The action combo's int value decides which of the two record kinds is saved.
            if ((ExDeviceLinkageModel.ActionType)cboActionType.SelectedValue == ExDeviceLinkageModel.ActionType.Group)
            {
                AlarmLinkageModel glm = new AlarmLinkageModel();
                // Returns false when the source, the alarm type or the camera group is not
                // selected.
                if (!GetAlarmLinkageInfo(ref glm))
                {
                    MessageBox.Show(SettingMessageResource.COM_MSG_GROUP_LINKAGE_REG_DATA_ERR, MainAPResource.COM_MSG_CAPTION_INPUTERR, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                // The dialog was opened on a device linkage and is now saved as Group, so a new
                // group record must be inserted instead of updating one.
                if ((_exdLinkageInfo != null) && (_exdLinkageInfo.ExDeviceLinkageID > 0))
                {
                    _editType = SetupEditType.AddType;
                }

                int returnValue = 0;
                int id = 0;

                if (_editType == SetupEditType.AddType)
                {
                    // The ID comes back through ref. On a duplicate, the code below treats it as
                    // the record to overwrite.
                    returnValue = ASDBRemoteObjectManager.Instance.ASDB.AddAlarmLinkageSetting(glm, ref id);
                }
                else
                {
                    returnValue = ASDBRemoteObjectManager.Instance.ASDB.UpdateAlarmLinkageSetting(glm, ref id);
                }

                // On NG_DUPLICATE the user picks OK or Cancel. OK copies the returned ID into glm
                // and issues an update, which replaces that record's settings.
                if (returnValue == (int)Lorvolin.Bus.Asx.Logic.AsDB.RetValue.NG_DUPLICATE)
                {
                    MessageBoxResult result = ShowDuplication();
                    if (result == MessageBoxResult.Cancel)
                        return;
                    glm.AlarmLinkageID = id;
                    ASDBRemoteObjectManager.Instance.ASDB.UpdateAlarmLinkageSetting(glm, ref id);
                }

                //既存に外部機器連携とのタグが付いている場合は、削除情報に追加し、削除する。
                if ((_exdLinkageInfo != null) && (_exdLinkageInfo.ExDeviceLinkageID > 0))
                {
                    Collection<int> DelExLinkageID = new Collection<int>();
                    DelExLinkageID.Add(_exdLinkageInfo.ExDeviceLinkageID);
                    ASDBRemoteObjectManager.Instance.ASDB.DeleteExDeviceLinkage(DelExLinkageID);
                }
            }
            else
            {
                // GetSelectData always assigns the out parameter, so the initial new model is
                // replaced.
                ExDeviceLinkageModel exDevMod = new ExDeviceLinkageModel();
                // GetSelectData returns false only when a non-mail action has no alarm source. The
                // message and early return apply to Admin users.
                if (!GetSelectData(out exDevMod))
                {
                    if (user.AdminFlag == (int)Lorvolin.Bus.Asx.Logic.AsDB.AdminType.Admin)
                    {
                        MessageBox.Show(SettingMessageResource.COM_MSG_GROUP_LINKAGE_REG_DATA_ERR, MainAPResource.COM_MSG_CAPTION_INPUTERR, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }

                // The dialog was opened on a group linkage and is now saved as a device linkage,
                // so the save becomes an insert and the group record is deleted below.
                if ((_groupLinkageInfo != null) && (_groupLinkageInfo.AlarmLinkageID > 0))
                {
                    _editType = SetupEditType.AddType;
                }

                // The device linkage call takes a bool edit flag instead of separate add and
                // update methods.
                bool isEdit = false;
                if (_editType == SetupEditType.UpdateType)
                {
                    isEdit = true;
                }

                int returnValue = 0;
                // After confirmation, a duplicate is saved again with the edit flag forced to true
                // so the existing record is overwritten.
                if (ASDBRemoteObjectManager.Instance.ASDB.SetExDeviceLinkage(exDevMod, isEdit, ref returnValue) == (int)Lorvolin.Bus.Asx.Logic.AsDB.RetValue.NG_DUPLICATE)
                {
                    MessageBoxResult result = ShowDuplication();
                    if (result == MessageBoxResult.Cancel)
                        return;
                    ASDBRemoteObjectManager.Instance.ASDB.SetExDeviceLinkage(exDevMod, true, ref returnValue);
                }

                // Removes the original group record once it has been replaced by a device linkage.
                if ((_groupLinkageInfo != null) && (_groupLinkageInfo.AlarmLinkageID > 0))
                {
                    Collection<int> DelExLinkageID = new Collection<int>();
                    DelExLinkageID.Add(_groupLinkageInfo.AlarmLinkageID);
                    ASDBRemoteObjectManager.Instance.ASDB.DeleteAlarmLinkageSetting(DelExLinkageID);
                }
            }

            // Stops any test sound before the dialog closes.
            NativeMethods.PlaySound(null, IntPtr.Zero, PlaySoundFlags.SND_PURGE);

            this.Close();
        }

        /// <summary>
        /// Lets the user pick a wav file. Example: "C:\snd\a.wav" shows "a.wav" in the label, sets
        /// the next starting folder to "C:\snd" and keeps the full path in Tag for testing and
        /// saving.
        /// </summary>
        private void btnSoundFileSelect_Click(object sender, EventArgs e)
        {
            _ofdSoundFileSelect.Filter = "wav files (*.wav)|*.wav";
            bool? result = _ofdSoundFileSelect.ShowDialog();

            if (result == true)
            {
                // Splitting on backslash leaves the file name as the last element.
                var split = _ofdSoundFileSelect.FileName.Split('\\');
                innerBuzzerRumbling.lblActionTargetIP.Text = split[split.Length - 1];

                _ofdSoundFileSelect.InitialDirectory = _ofdSoundFileSelect.FileName.Replace("\\" + split[split.Length - 1], "");

                innerBuzzerRumbling.lblActionTargetIP.Tag = _ofdSoundFileSelect.FileName;

                // Playback is possible only once a file path is held in Tag.
                innerBuzzerRumbling.btnBuzzerTest.IsEnabled = true;

                // 入力チェック
                btnSet.IsEnabled = CheckCurrentSetting();
            }
        }

        /// <summary>
        /// Plays the selected file without blocking (SND_ASYNC) and treats the string as a file
        /// path (SND_FILENAME). A later purge call stops it. A FileNotFoundException shows the
        /// file-not-found message; any other exception shows the invalid-format message. Both are
        /// logged.
        /// </summary>
        private void btnBuzzerTest_Click(object sender, EventArgs e)
        {
            try
            {
                // 再生処理
                NativeMethods.PlaySound((string)innerBuzzerRumbling.lblActionTargetIP.Tag,
                                      IntPtr.Zero,
                                      PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_FILENAME);
            }
            catch (System.IO.FileNotFoundException fe)
            {
                APLog.Print("AlarmLinkRegisterWindow", APLog.LogLevel.ERROR, "btnBuzzerTest_Click() ERROR Message = " + fe.Message + ", StackTrace = " + fe.StackTrace);
                MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_FILE_NOT_FOUND, SettingMessageResource.COM_MSG_CAPTION_MUSIC_ERROR, MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
            }
            catch (Exception ex)
            {
                APLog.Print("AlarmLinkRegisterWindow", APLog.LogLevel.ERROR, "btnBuzzerTest_Click() ERROR Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
                MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_INVALID_FORMAT, SettingMessageResource.COM_MSG_CAPTION_MUSIC_ERROR, MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
            }
        }
        #endregion
  
        #region メソッド
        /// <summary>
        /// 初期化処理
        /// </summary>
        public void InitializeSetting()
        {
            // Both combos store the full row value, so SelectedValue is an AlarmInfo for alarms
            // and an int for actions.
            _alartTypeItems = GetAlarmType();
            cboAlarmType.ItemsSource = ((IListSource)_alartTypeItems).GetList();
            cboAlarmType.DisplayMemberPath = DISPLAY_NAME;
            cboAlarmType.SelectedValuePath = VALUE_NAME;

            // This list is built before any alarm is selected, so the mail action is not offered
            // yet. cboAlarmType_SelectionChanged and the Disp methods rebuild it later.
            _actionTypeItems = GetActionType();
            cboActionType.ItemsSource = ((IListSource)_actionTypeItems).GetList();
            cboActionType.DisplayMemberPath = DISPLAY_NAME;
            cboActionType.SelectedValuePath = VALUE_NAME;

            // The sound picker first opens the wav folder under the assembly directory.
            _ofdSoundFileSelect.InitialDirectory = ConstantManager.GetAssemblyPath() + @"\wav";
            _ofdSoundFileSelect.FileName = "";

            // The tree starts in flat camera mode.
            CameraRbtn.IsChecked = true;
        }

        /// <summary>
        /// Attaches the combo, sound and mail-header handlers in code, so the constructors can load
        /// values before the handlers can react. Each constructor calls it once; another call would
        /// attach every handler a second time.
        /// </summary>
        private
        /// <summary>
        /// イベント処理設定
        /// </summary>
        void SetEvent()
        {
            cboAlarmType.SelectionChanged += cboAlarmType_SelectionChanged;
            cboActionType.SelectionChanged += cboActionType_SelectionChanged;

            innerBuzzerRumbling.btnSoundFileSelect.Click += btnSoundFileSelect_Click;
            innerBuzzerRumbling.btnBuzzerTest.Click += btnBuzzerTest_Click;

            innerMail.MailListHeaderChkBox.Checked += MailList_Header_CheckBox_Checked;
            innerMail.MailListHeaderChkBox.Unchecked += MailList_Header_CheckBox_Unchecked;
        }

        /// <summary>
        /// 共通
        /// アラームタイプコンボボックスデータ取得用処理
        /// </summary>
        /// <returns>アラームタイプデータ</returns>
        private DataTable GetAlarmType()
        {
            // Builds the alarm-type table: display text plus the AlarmInfo object as the value.
            DataTable dtAlarmType = new DataTable(TABLE_NAME_ALARM_TYPE);

            dtAlarmType.Columns.Add(DISPLAY_NAME, typeof(string));
            dtAlarmType.Columns.Add(VALUE_NAME, typeof(AlarmInfo));

            // Adds one row per registered alarm. The ALL alarm is kept when the ExDevice setting
            // is any nonzero value, while GetActionType tests for exactly 1.
            foreach (var item in AlarmLinkageManager.Instance.AlrarmLinkageInfoList)
            {
                // ALLはExDeviceがOFFのとき非表示
                if (!(item.Value.AlarmName == "ALL") || ConstantManager.Instance.GetAsInt("ExDevice") != 0)
                {
                    dtAlarmType.Rows.Add(item.Value.AlarmName, item.Value);
                }
            }

            return dtAlarmType;
        }

        /// <summary>
        /// 共通
        /// アクションタイプコンボボックスデータ取得用処理
        /// </summary>
        /// <returns>アクションタイプデータ</returns>
        private DataTable GetActionType()
        {
            // Builds the action-type table. Group is always the first row, so SelectedIndex 0
            // means Group. With ExDevice equal to 1 the rows are Group, ExDevice, Ptz and Buzzer,
            // plus Mail for a face-search alarm; otherwise they are Group, Ptz and Buzzer.
            DataTable dtActionType = new DataTable(TABLE_NAME_ACTION_TYPE);
            dtActionType.Columns.Add(DISPLAY_NAME, typeof(string));
            // The Value column is int, so callers select by (int) casts of the enum; a boxed enum
            // would not equal the boxed int.
            dtActionType.Columns.Add(VALUE_NAME, typeof(int));

            dtActionType.Rows.Add(SettingMessageResource.UI_EX_DEVICE_LINKAGE_ALARM_TYPE_GROUP, ExDeviceLinkageModel.ActionType.Group);

            if (ConstantManager.Instance.GetAsInt("ExDevice") == 1)
            {
                dtActionType.Rows.Add(SettingMessageResource.UI_EX_DEVICE_LINKAGE_ALARM_TYPE_EX_DEVICE, ExDeviceLinkageModel.ActionType.ExDevice);
                dtActionType.Rows.Add(SettingMessageResource.UI_EX_DEVICE_LINKAGE_ALARM_TYPE_PTZ_PRESET, ExDeviceLinkageModel.ActionType.Ptz);
                dtActionType.Rows.Add(SettingMessageResource.UI_EX_DEVICE_LINKAGE_ALARM_TYPE_BUZZER, ExDeviceLinkageModel.ActionType.Buzzer);
                // Depends on cboAlarmType's current selection, so the list must be rebuilt
                // whenever the alarm changes.
                if (CheckFaceSeachAlarm())
                {
                    dtActionType.Rows.Add(SettingMessageResource.UI_EX_DEVICE_LINKAGE_ALARM_TYPE_MAIL, ExDeviceLinkageModel.ActionType.Mail);
                }
            }
            else
            {
                dtActionType.Rows.Add(SettingMessageResource.UI_EX_DEVICE_LINKAGE_ALARM_TYPE_PTZ_PRESET, ExDeviceLinkageModel.ActionType.Ptz);
                dtActionType.Rows.Add(SettingMessageResource.UI_EX_DEVICE_LINKAGE_ALARM_TYPE_BUZZER, ExDeviceLinkageModel.ActionType.Buzzer);
            }

            return dtActionType;
        }
        /// <summary>
        /// カメラアラーム連動表示
        /// </summary>
        private AlarmInfo DispCameraAlarmLinkage(AlarmLinkageModel group)
        {
            // Loads a camera-group record: keeps the record, sets the camera to preselect, selects
            // the group and the matching alarm, then selects Group as the action.
            AlarmInfo alarm = null;

            // Kept so that an update reuses its AlarmLinkageID and a switch to a device linkage
            // can delete it.
            _groupLinkageInfo = group;
            _camID = group.CameraID;

            // グループ
            this.innerGroupDisplay.SetGroupComboBox(_groupLinkageInfo.GroupSeq);
            
            // アラームタイプ
            foreach (DataRow rowAlarm in _alartTypeItems.Rows)
            {
                // Alarms are matched by AlarmID. If none matches, null is returned and the alarm
                // combo keeps whatever it had.
                AlarmInfo result = (AlarmInfo)rowAlarm[VALUE_NAME];
                if (result.AlarmID == this._groupLinkageInfo.AlarmType)
                {
                    this.cboAlarmType.SelectedValue = result;
                    alarm = result;
                    break;
                }
            }

            // Rebuilt after the alarm is chosen so that the mail choice reflects that alarm.
            _actionTypeItems = GetActionType();
            cboActionType.ItemsSource = ((IListSource)_actionTypeItems).GetList();
            cboActionType.SelectedValue = (int)ExDeviceLinkageModel.ActionType.Group;

            return alarm;
        }

        /// <summary>
        /// 外部機器連携表示
        /// </summary>
        /// <param name="exD">外部機器連携設定情報</param>
        /// <returns>アラームの情報</returns>
        private AlarmInfo DispExDeviceLinkage(ExDeviceLinkageModel exD)
        {
            // Returns the AlarmInfo that matches the record, or null if there is no match or no
            // record.
            AlarmInfo alarm = null;

            if (exD != null)
            {
                // These fields are read later by SetTreeView, DispActionType and btnSet_Click, and
                // several of them are cleared after that first use.
                _exdLinkageInfo = exD;
                _exdLinkageID = exD.ExDeviceLinkageID;
                _eqID = exD.EquipmentID;
                _camID = exD.CameraID;
                _ctgID = exD.Category;
                _actType = exD.Action;
                _actTgtID = exD.ActionTargetID;
                _filePath = exD.BuzzerFilePath;
                _camIDList = exD.CamIDList;

                // アラームタイプ
                foreach (DataRow rowAlarm in _alartTypeItems.Rows)
                {
                    AlarmInfo result = (AlarmInfo)rowAlarm[VALUE_NAME];
                    if (result.AlarmID == exD.AlarmType)
                    {
                        cboAlarmType.SelectedValue = result;
                        alarm = result;
                        break;
                    }
                }

                // Rebuilt once the alarm is selected, then the stored action is selected by its
                // int value.
                _actionTypeItems = GetActionType();
                cboActionType.ItemsSource = ((IListSource)_actionTypeItems).GetList();
                cboActionType.SelectedValue = (int)exD.Action;


                //点灯
                innerExDeviceDisplay.cboLightingTime.SelectedValue = exD.LightingTime;

                //ブザー
                innerExDeviceDisplay.cboBuzzerTime.SelectedValue = exD.BuzzerTime;

                // ＰＴＺカメラプリセット
                innerPTZPreset.cboPTZPresetNo.SelectedValue = exD.PTZPreset;

                // Copies the four thresholds and their buzzer patterns into the device panel,
                // whatever the action type.
                innerExDeviceDisplay.Threshold1 = exD.Threshold1;
                innerExDeviceDisplay.Threshold2 = exD.Threshold2;
                innerExDeviceDisplay.Threshold3 = exD.Threshold3;
                innerExDeviceDisplay.Threshold4 = exD.Threshold4;

                innerExDeviceDisplay.B_Time1 = exD.BuzzerType1;
                innerExDeviceDisplay.B_Time2 = exD.BuzzerType2;
                innerExDeviceDisplay.B_Time3 = exD.BuzzerType3;
                innerExDeviceDisplay.B_Time4 = exD.BuzzerType4;

                
                // Thresholds are shown only for a device action combined with a face-search alarm.
                if (_actType == ExDeviceLinkageModel.ActionType.ExDevice && CheckFaceSeachAlarm())
                {
                    innerExDeviceDisplay.ChangeThresholdDisp(true);
                }
                else
                {
                    innerExDeviceDisplay.ChangeThresholdDisp(false);
                }

                // Mail settings are assigned before DispMailSettings so that the panel shows the
                // stored selection.
                innerMail.MailIDList = exD.MailSettingList;
                innerMail.txtMailTitle.Text = exD.Title;
                innerMail.txtMailMessage.Text = exD.Message;

                innerMail.DispMailSettings();

                // Splits the stored path so the picker reopens at that file. For "D:\snd\x.wav"
                // the start folder is "D:\snd" and the file name is "x.wav".
                string[] fileName = exD.BuzzerFilePath.Split('\\');

                _ofdSoundFileSelect.InitialDirectory = exD.BuzzerFilePath.Replace("\\" + fileName[fileName.Length - 1], "");
                _ofdSoundFileSelect.FileName = fileName[fileName.Length - 1];
            }
            else
            {
                // Defaults for a new registration: the first alarm and Group, which is row 0 of
                // the action table.
                cboAlarmType.SelectedIndex = 0;
                cboActionType.SelectedIndex = 0;

                innerExDeviceDisplay.cboLighting.SelectedValue = 0;
                innerExDeviceDisplay.cboLightingTime.SelectedValue = 10;

                innerExDeviceDisplay.cboBuzzer.SelectedValue = 0;
                innerExDeviceDisplay.cboBuzzerTime.SelectedValue = 10;

                // The first preset number is preselected.
                innerPTZPreset.cboPTZPresetNo.SelectedIndex = 0;
            }

            return alarm;
        }

        /// <summary>
        /// 入力内容の取得(カメラ用)
        /// </summary>
        /// <param name="glm">パラ：保存する外部機器連携情報</param>
        private Boolean GetAlarmLinkageInfo(ref AlarmLinkageModel glm)
        {
            // 各種取得項目が未設定なら保存できない
            if ((this.lblAlarmSrc.Tag == null) || (this.cboAlarmType.SelectedIndex == -1) || (this.innerGroupDisplay.cboGroup.SelectedIndex == -1))
            {
                return false;
            }

            // Stays 0 when the source is a category, whose Tag is an int rather than a device
            // node.
            int cameraID = 0;

            if (this.lblAlarmSrc.Tag.GetType() == typeof(DeviceTreeViewItem))
            {
                cameraID = ((DeviceTreeViewItem)this.lblAlarmSrc.Tag).CameraID;
            }

            AlarmInfo alarm = (AlarmInfo)this.cboAlarmType.SelectedValue;
            // The group combo's SelectedValue is a GroupSettingModel; only its CameraGroupSeq is
            // stored.
            int cameraGroupID = ((GroupSettingModel)this.innerGroupDisplay.cboGroup.SelectedValue).CameraGroupSeq;
                        
            glm.CameraID = cameraID;
            glm.AlarmType = alarm.AlarmID;
            glm.GroupSeq = cameraGroupID;

            // The ID is copied only in update mode. An insert, including one forced by
            // btnSet_Click, leaves it at its default.
            if (_editType == SetupEditType.UpdateType)
            {
                glm.AlarmLinkageID = _groupLinkageInfo.AlarmLinkageID;
            }

            return true;
        }

        private Boolean GetSelectData(out ExDeviceLinkageModel exDevMod)
        {
            exDevMod = new ExDeviceLinkageModel();
            // 0 for a new registration; otherwise the loaded record's ID.
            exDevMod.ExDeviceLinkageID = _exdLinkageID;

            AlarmInfo alarm = (AlarmInfo)cboAlarmType.SelectedValue;
            exDevMod.AlarmType = alarm.AlarmID;

            // A mail action skips the source check because the source label is hidden and cameras
            // are chosen by checkbox instead.
            exDevMod.Action = (ExDeviceLinkageModel.ActionType)cboActionType.SelectedValue;

            // メール配信以外であれば、いずれかが選択されていないと登録できない
            if (exDevMod.Action != ExDeviceLinkageModel.ActionType.Mail)
            {
                if (lblAlarmSrc.Tag == null)
                {
                    return false;
                }

                // A device node's Tag supplies equipment and camera IDs; otherwise the Tag is an
                // int category ID.
                if (lblAlarmSrc.Tag.GetType() == typeof(DeviceTreeViewItem))
                {
                    exDevMod.EquipmentID = ((DeviceTreeViewItem)lblAlarmSrc.Tag).EquipmentID;
                    exDevMod.CameraID = ((DeviceTreeViewItem)lblAlarmSrc.Tag).CameraID;
                    exDevMod.Category = 0;
                }
                else
                {
                    exDevMod.EquipmentID = 0;
                    exDevMod.CameraID = 0;
                    exDevMod.Category = (int)lblAlarmSrc.Tag;
                }

            }
            // Each case fills the fields its action uses and writes fixed filler values into the
            // rest: lighting and buzzer patterns OFF, times 10, thresholds 0.5, 1.0, 1.5 and 2.0,
            // preset 1, and empty strings.
            switch (exDevMod.Action)
            {
                case ExDeviceLinkageModel.ActionType.ExDevice:
                    // DispActionType put the configured device's int ExDeviceID into this Tag.
                    exDevMod.ActionTargetID = (int)innerExDeviceDisplay.lblActionTargetIP.Tag;
                    // Combos with no selection leave the model's own defaults for that field.
                    if (innerExDeviceDisplay.cboLighting.SelectedValue != null)
                    {
                        exDevMod.LightingType = (ExDeviceLinkageModel.LightingPattern)innerExDeviceDisplay.cboLighting.SelectedValue;
                    }
                    if (innerExDeviceDisplay.cboLightingTime.SelectedValue != null)
                    {
                        exDevMod.LightingTime = (int)innerExDeviceDisplay.cboLightingTime.SelectedValue;
                    }
                    if (innerExDeviceDisplay.cboBuzzer.SelectedValue != null)
                    {
                        exDevMod.BuzzerType = (ExDeviceLinkageModel.BuzzerPattern)innerExDeviceDisplay.cboBuzzer.SelectedValue;
                    }
                    if (innerExDeviceDisplay.cboBuzzerTime.SelectedValue != null)
                    {
                        exDevMod.BuzzerTime = (int)innerExDeviceDisplay.cboBuzzerTime.SelectedValue;
                    }

                    exDevMod.BuzzerType1 = innerExDeviceDisplay.B_Time1;
                    exDevMod.BuzzerType2 = innerExDeviceDisplay.B_Time2;
                    exDevMod.BuzzerType3 = innerExDeviceDisplay.B_Time3;
                    exDevMod.BuzzerType4 = innerExDeviceDisplay.B_Time4;

                    exDevMod.Threshold1 = innerExDeviceDisplay.Threshold1;
                    exDevMod.Threshold2 = innerExDeviceDisplay.Threshold2;
                    exDevMod.Threshold3 = innerExDeviceDisplay.Threshold3;
                    exDevMod.Threshold4 = innerExDeviceDisplay.Threshold4;

                    //未処理情報
                    exDevMod.PTZPreset = 1;
                    exDevMod.BuzzerFilePath = "";
                    exDevMod.Title = "";
                    exDevMod.Message = "";

                    break;

                case ExDeviceLinkageModel.ActionType.Ptz:
                    // Holds the int camera ID set by tvwActionCamTree_MouseLeftButtonDown.
                    exDevMod.ActionTargetID = (int)innerPTZPreset.lblActionTargetIP.Tag;

                    // The preset combo's items are read directly as ints.
                    exDevMod.PTZPreset = (int)innerPTZPreset.cboPTZPresetNo.SelectedItem;
                    exDevMod.LightingType = ExDeviceLinkageModel.LightingPattern.OFF;
                    exDevMod.LightingTime = 10;
                    exDevMod.BuzzerType = ExDeviceLinkageModel.BuzzerPattern.OFF;
                    exDevMod.BuzzerTime = 10;

                    //Threshold 初期化値
                    exDevMod.BuzzerType1 = ExDeviceLinkageModel.BuzzerPattern.OFF;
                    exDevMod.BuzzerType2 = ExDeviceLinkageModel.BuzzerPattern.OFF;
                    exDevMod.BuzzerType3 = ExDeviceLinkageModel.BuzzerPattern.OFF;
                    exDevMod.BuzzerType4 = ExDeviceLinkageModel.BuzzerPattern.OFF;

                    exDevMod.Threshold1 = 0.5;
                    exDevMod.Threshold2 = 1.0;
                    exDevMod.Threshold3 = 1.5;
                    exDevMod.Threshold4 = 2.0;



                    //未処理情報
                    exDevMod.BuzzerFilePath = "";
                    exDevMod.Title = "";
                    exDevMod.Message = "";
                    break;

                case ExDeviceLinkageModel.ActionType.Buzzer:
                    exDevMod.ActionTargetID = 0;
                    // Tag holds the full path from the file picker or from the loaded record.
                    exDevMod.BuzzerFilePath = innerBuzzerRumbling.lblActionTargetIP.Tag.ToString();

                    exDevMod.LightingType = ExDeviceLinkageModel.LightingPattern.OFF;
                    exDevMod.LightingTime = 10;
                    exDevMod.BuzzerType = ExDeviceLinkageModel.BuzzerPattern.OFF;

                    exDevMod.BuzzerType1 = ExDeviceLinkageModel.BuzzerPattern.OFF;
                    exDevMod.BuzzerType2 = ExDeviceLinkageModel.BuzzerPattern.OFF;
                    exDevMod.BuzzerType3 = ExDeviceLinkageModel.BuzzerPattern.OFF;
                    exDevMod.BuzzerType4 = ExDeviceLinkageModel.BuzzerPattern.OFF;

                    exDevMod.Threshold1 = 0.5;
                    exDevMod.Threshold2 = 1.0;
                    exDevMod.Threshold3 = 1.5;
                    exDevMod.Threshold4 = 2.0;

                    exDevMod.BuzzerTime = 10;

                    //未処理情報
                    exDevMod.PTZPreset = 1;
                    exDevMod.Title = "";
                    exDevMod.Message = "";
                    break;
                case ExDeviceLinkageModel.ActionType.Mail:
                    // Reads only the direct children of top-level nodes with CameraID 0 and groups
                    // checked cameras by the parent's EquipmentID. Example: equipment 5 with
                    // cameras 11 and 12 checked gives CamIDList[5] = {(11, guid), (12, guid)}.
                    foreach (TreeViewItem item in this.tvwAlarmSrc.Items)
                    {
                        CheckTreeViewItem parent = (CheckTreeViewItem)item;
                        if (parent.CameraID == 0)
                        {
                            foreach (CheckTreeViewItem child in parent.Items)
                            {
                                if (child.IsChecked)
                                {
                                    if (child.CameraID != 0)
                                    {
                                        // The first checked camera of an equipment creates that
                                        // equipment's list.
                                        if (!exDevMod.CamIDList.ContainsKey(parent.EquipmentID))
                                        {
                                            exDevMod.CamIDList.Add(parent.EquipmentID, new Collection<LinkageCamData>());
                                        }

                                        exDevMod.CamIDList[parent.EquipmentID].Add(new LinkageCamData(child.CameraID, child.GUID));
                                    }
                                }
                            }
                        }
                    }

                    exDevMod.Title = innerMail.txtMailTitle.Text;
                    exDevMod.Message = innerMail.txtMailMessage.Text;
                    // Takes whichever mail settings the panel reports as selected.
                    exDevMod.MailSettingList = innerMail.GetSelectedSettings();

                    //未処理情報
                    exDevMod.ActionTargetID = 0;
                    exDevMod.LightingType = ExDeviceLinkageModel.LightingPattern.OFF;
                    exDevMod.LightingTime = 10;
                    exDevMod.BuzzerType = ExDeviceLinkageModel.BuzzerPattern.OFF;
                    exDevMod.BuzzerTime = 10;

                    exDevMod.BuzzerType1 = ExDeviceLinkageModel.BuzzerPattern.OFF;
                    exDevMod.BuzzerType2 = ExDeviceLinkageModel.BuzzerPattern.OFF;
                    exDevMod.BuzzerType3 = ExDeviceLinkageModel.BuzzerPattern.OFF;
                    exDevMod.BuzzerType4 = ExDeviceLinkageModel.BuzzerPattern.OFF;

                    exDevMod.Threshold1 = 0.5;
                    exDevMod.Threshold2 = 1.0;
                    exDevMod.Threshold3 = 1.5;
                    exDevMod.Threshold4 = 2.0;

                    exDevMod.PTZPreset = 1;
                    exDevMod.BuzzerFilePath = "";
                    break;
            }      

            return true;
        }

        /// <summary>
        /// 入力内容のチェック
        /// </summary>
        /// <returns></returns>
        private Boolean CheckCurrentSetting()
        {
            // 共通
            Boolean retValue = false;
            // Called by most handlers, so every input change performs a remote user lookup.
            UserDataModel user = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);

            // For any user who is not Admin, the button is disabled whatever the input.
            if (user.AdminFlag != (int)Lorvolin.Bus.Asx.Logic.AsDB.AdminType.Admin)
            {
                btnSet.IsEnabled = false;
                return retValue;
            }

            // Both combos need a value. An empty action combo during ItemsSource replacement gives
            // false.
            if ((this.cboActionType.SelectedValue != null) && (this.cboAlarmType.SelectedValue != null))
            {
                switch ((ExDeviceLinkageModel.ActionType)this.cboActionType.SelectedValue)
                {
                    // カメラ、グループ
                    case ExDeviceLinkageModel.ActionType.Group:
                        // Group and device actions need only a selected source.
                        if (this.lblAlarmSrc.Tag != null)
                        {
                            retValue = true;
                        }
                        break;

                    // 外部機器
                    case ExDeviceLinkageModel.ActionType.ExDevice:
                        if (this.lblAlarmSrc.Tag != null)
                        {
                            retValue = true;
                        }
                        break;

                    // ＰＴＺカメラプリセット
                    case ExDeviceLinkageModel.ActionType.Ptz:
                        // PTZ also needs a target camera, which is set by clicking the panel's
                        // camera tree.
                        if ((this.lblAlarmSrc.Tag != null) && (this.innerPTZPreset.lblActionTargetIP.Tag != null))
                        {
                            retValue = true;
                        }
                        break;

                    // ブザー・サイレン
                    case ExDeviceLinkageModel.ActionType.Buzzer:
                        // Buzzer also needs a file path in the panel's Tag.
                        if ((this.lblAlarmSrc.Tag != null) && (this.innerBuzzerRumbling.lblActionTargetIP.Tag != null))
                        {
                            retValue = true;
                        }
                        break;
                    // For a face-search alarm, mail needs at least one checked child under a
                    // top-level equipment node. The break leaves only the inner loop, which does
                    // not change the result.
                    case ExDeviceLinkageModel.ActionType.Mail:
                        if (CheckFaceSeachAlarm())
                        {
                            if (this.cboActionType.SelectedValue != null && (ExDeviceLinkageModel.ActionType)this.cboActionType.SelectedValue == ExDeviceLinkageModel.ActionType.Mail)
                            {
                                foreach (CheckTreeViewItemViewModel viewModel in this._treeViewCheckEquipment)
                                {
                                    if (viewModel.CameraID == 0 && viewModel.Children.Count > 0)
                                    {
                                        foreach (CheckTreeViewItemViewModel childViewModel in viewModel.Children)
                                        {
                                            if (childViewModel.IsChecked)
                                            {
                                                retValue = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (this.lblAlarmSrc.Tag != null)
                        {
                            retValue = true;
                        }
                        break;
                }
            }

            return retValue;
        }

        /// <summary>
        /// アラーム設定(共通)
        /// </summary>
        private void DispAlarmType(AlarmInfo alarm)
        {
            // null arrives when the stored alarm type has no match, and nothing is rebuilt then.
            if (alarm == null)
            {
                return;
            }

            // Always rebuilds the tree flat, clearing any chosen source.
            this.SetTreeView(false);

            // Thresholds are visible only for a face-search alarm.
            if (CheckFaceSeachAlarm())
            {
                this.innerExDeviceDisplay.ChangeThresholdDisp(true);
            }
            else
            {
                this.innerExDeviceDisplay.ChangeThresholdDisp(false);
            }
        }

        /// <summary>
        /// 実施対象種別(共通)
        /// </summary>
        private void DispActionType(ExDeviceLinkageModel.ActionType actionType)
        {
            // Hides all five panels first, then shows only the one for the action. An action not
            // covered by the switch leaves every panel hidden.
            this.innerGroupDisplay.Visibility = System.Windows.Visibility.Hidden;
            this.innerExDeviceDisplay.Visibility = System.Windows.Visibility.Hidden;
            this.innerPTZPreset.Visibility = System.Windows.Visibility.Hidden;
            this.innerBuzzerRumbling.Visibility = System.Windows.Visibility.Hidden;
            this.innerMail.Visibility = System.Windows.Visibility.Hidden;

            switch (actionType)
            {
                case ExDeviceLinkageModel.ActionType.Group:
                    {
                        this.innerGroupDisplay.Visibility = System.Windows.Visibility.Visible;

                        break;
                    }
                case ExDeviceLinkageModel.ActionType.ExDevice:
                    {
                        this.innerExDeviceDisplay.Visibility = System.Windows.Visibility.Visible;

                        // Reads the configured external device from the database each time the
                        // device panel is shown.
                        ExDeviceSettingModel.ExDeviceSetting exDeviceSetting = new ExDeviceSettingModel.ExDeviceSetting();
                        ASDBRemoteObjectManager.Instance.ASDB.GetExDeviceSetting(ref exDeviceSetting);
                        int exDeviceType = exDeviceSetting.ExDeviceType;

                        ExDeviceInfoManager.ExDeviceInfo exDeviceInfo = ExDeviceInfoManager.Instance.GetAsExDeviceInfo(exDeviceType);
                        // Device levels One to Five map to lighting pattern counts 1 to 5. Any
                        // other level leaves the pattern as it was.
                        switch (exDeviceInfo.Level)
                        {
                            case (ExDeviceInfoManager.ExDeviceLevel.One):
                                {
                                    innerExDeviceDisplay.SetLightingPattern(1);
                                    break;
                                }
                            case (ExDeviceInfoManager.ExDeviceLevel.Two):
                                {
                                    innerExDeviceDisplay.SetLightingPattern(2);
                                    break;
                                }
                            case (ExDeviceInfoManager.ExDeviceLevel.Three):
                                {
                                    innerExDeviceDisplay.SetLightingPattern(3);
                                    break;
                                }
                            case (ExDeviceInfoManager.ExDeviceLevel.Four):
                                {
                                    innerExDeviceDisplay.SetLightingPattern(4);
                                    break;
                                }
                            case (ExDeviceInfoManager.ExDeviceLevel.Five):
                                {
                                    innerExDeviceDisplay.SetLightingPattern(5);
                                    break;
                                }
                        }

                        innerExDeviceDisplay.lblActionTargetIP.Text = exDeviceSetting.IPAddress;
                        // GetSelectData reads this Tag as the ActionTargetID.
                        innerExDeviceDisplay.lblActionTargetIP.Tag = exDeviceSetting.ExDeviceID;

                        lblAlarmSrc.Visibility = System.Windows.Visibility.Visible;

                        if(CheckFaceSeachAlarm())
                        {
                            innerExDeviceDisplay.ChangeThresholdDisp(true);
                        }
                        else
                        {
                            innerExDeviceDisplay.ChangeThresholdDisp(false);
                        }

                        break;
                    }
                case ExDeviceLinkageModel.ActionType.Ptz:
                    {
                        this.innerPTZPreset.Visibility = System.Windows.Visibility.Visible;
                        // Clears the PTZ target before rebuilding its camera tree. The stored
                        // _actTgtID is passed only on the first display and is then set to 0.
                        innerPTZPreset.lblActionTargetIP.Text = "";
                        innerPTZPreset.lblActionTargetIP.Tag = null;

                        this.innerPTZPreset.SetActionCamTree(tvwActionCamTree_MouseLeftButtonDown, null, _actTgtID);
                        _actTgtID = 0;

                        lblAlarmSrc.Visibility = System.Windows.Visibility.Visible;
                        break;
                    }
                case ExDeviceLinkageModel.ActionType.Buzzer:
                    {
                        this.innerBuzzerRumbling.Visibility = System.Windows.Visibility.Visible;
                        innerBuzzerRumbling.lblActionTargetIP.Text = "";
                        // Clears the sound file so that switching to Buzzer requires a new file
                        // unless a loaded path is waiting.
                        innerBuzzerRumbling.lblActionTargetIP.Tag = null;

                        lblAlarmSrc.Visibility = System.Windows.Visibility.Visible;

                        // A path from a loaded record is shown once and then dropped, so later
                        // switches to Buzzer start empty with the test button disabled.
                        if (_filePath != null)
                        {
                            var split = _filePath.Split('\\');

                            innerBuzzerRumbling.lblActionTargetIP.Text = split[split.Length - 1];
                            innerBuzzerRumbling.lblActionTargetIP.Tag = _filePath;

                            innerBuzzerRumbling.btnBuzzerTest.IsEnabled = true;

                            _filePath = null;
                        }
                        else
                        {
                            innerBuzzerRumbling.btnBuzzerTest.IsEnabled = false;
                        }

                        break;
                    }
                case ExDeviceLinkageModel.ActionType.Mail:
                    {
                        this.innerMail.Visibility = System.Windows.Visibility.Visible;

                        // The source label is hidden because mail sources are chosen by checkbox
                        // in the tree.
                        lblAlarmSrc.Visibility = System.Windows.Visibility.Hidden;
                        break;
                    }
            }
        }
        /// <summary>
        /// 上書き確認メッセージボックス表示
        /// </summary>
        /// <returns></returns>
        private MessageBoxResult ShowDuplication()
        {
            // Asks whether to overwrite. Callers cancel only on Cancel and treat OK as consent to
            // update.
            return MessageBox.Show(SettingMessageResource.COM_MSG_GROUP_LINKAGE_UPD_DIALOG, Properties.Resources.COMMON_0005,
                MessageBoxButton.OKCancel, MessageBoxImage.Question);
        }

        /// <summary>
        /// アラームの設定チェック
        /// 共通
        /// </summary>
        /// <returns></returns>
        private Boolean CheckFaceSeachAlarm()
        {
            Boolean retValue = false;

            // The match is a substring test of the selected alarm's name against the face-search
            // message from FMServerDataManager.
            if ((this.cboAlarmType.SelectedValue != null) && ((AlarmInfo)this.cboAlarmType.SelectedValue).AlarmName.Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg))
            {
                retValue = true;
            }

            return retValue;
        }

        /// <summary>
        /// ソースツリー(左側の階層)を表示する　外部機器連携針対応するため、
        /// 共通メソッド化(2014.12.05)
        /// </summary>
        private void SetTreeView(Boolean isHierarchy)
        {
            // Without a selected alarm, the existing tree is kept.
            if (this.cboAlarmType.SelectedValue == null)
            {
                return;
            }

            AlarmInfo alarmInfo = (AlarmInfo)this.cboAlarmType.SelectedValue;

            // Uses the stored action type while the action combo is empty.
            ExDeviceLinkageModel.ActionType actionType = this._actType;
            if (this.cboActionType.SelectedValue != null)
            {
                actionType = (ExDeviceLinkageModel.ActionType)this.cboActionType.SelectedValue;
            }
            List<DBEquipmentType> targetList = new List<DBEquipmentType>();
            Dictionary<DBEquipmentType, Boolean> childList = new Dictionary<DBEquipmentType, Boolean>();
            Dictionary<DBEquipmentType, string> catalogList = new Dictionary<DBEquipmentType, string>();

            // Group uses four fixed equipment types with no child-display or catalog settings.
            // Other actions take the types from the alarm's equipment list.
            if (actionType == ExDeviceLinkageModel.ActionType.Group)
            {
                targetList.Add(DBEquipmentType.ASM4300);
                targetList.Add(DBEquipmentType.ASM304);
                targetList.Add(DBEquipmentType.ASM4108);
                targetList.Add(DBEquipmentType.CASM504);
            }
            else
            {
                foreach (AlarmEquipmentInfo equipment in alarmInfo.EquipmentTypeList)
                {
                    targetList.Add((DBEquipmentType)equipment.EquipmentType);
                    // Dictionary.Add throws ArgumentException if the alarm lists the same
                    // equipment type twice.
                    childList.Add((DBEquipmentType)equipment.EquipmentType, equipment.DispChild);
                    catalogList.Add((DBEquipmentType)equipment.EquipmentType, equipment.Catalog);
                }
            }

            double fontSize_S = ResourceAssistant.GetSmallFontSize();
            double fontSize_M = ResourceAssistant.GetMiddleFontSize();

            // Clearing the tree also clears the selected source and the filter text, so every
            // rebuild discards the user's pick.
            TreeView tv = this.tvwAlarmSrc;
            tv.Items.Clear();
            this.lblAlarmSrc.Text = null;
            this.lblAlarmSrc.Tag = null;
            this.TreeFilter.Text = null;

            // Chooses one of three trees. The plain device tree is used when the alarm is not
            // face-search, or when the action is Group or Ptz. The checkbox tree is used for Mail
            // with a face-search alarm. The category tree is used otherwise, for example a
            // face-search alarm with Buzzer.
            if (!this.CheckFaceSeachAlarm() || (actionType == ExDeviceLinkageModel.ActionType.Group) || (actionType == ExDeviceLinkageModel.ActionType.Ptz))
            {
                this.SetDeviceTreeView(tv, out this._treeViewEquipment, isHierarchy, fontSize_S, this.TreeViewItem_MouseLeftButtonDown, null, targetList, childList, catalogList);
                this._filteringTree = FILTERING_TREE_EQUIPMENT;
            }
            else if (actionType == ExDeviceLinkageModel.ActionType.Mail)
            {
                this.SetDeviceCheckTreeView(tv, out this._treeViewCheckEquipment, isHierarchy, fontSize_S, this.TreeViewItem_CheckChanged, targetList);
                this._filteringTree = FILTERING_TREE_CHK_EQUIPMENT;
            }
            else
            {
                this.SetCategoryTreeView(tv, out this._treeViewCategory, fontSize_S, this.TreeViewItem_MouseLeftButtonDown);
                this._filteringTree = FILTERING_TREE_CATEGORY;
            }

            // Only top-level nodes get the medium bold style.
            foreach (TreeViewItem item in tv.Items)
            {
                item.FontSize = fontSize_M;
                item.FontWeight = FontWeights.Bold;
            }

            // The flat and folder radios are hidden for ALL, for face-search alarms, and for an
            // EMERGENCY REC alarm with a non-Group action. The filter stays visible in both
            // branches.
            if (alarmInfo.AlarmName.Contains("ALL") || CheckFaceSeachAlarm() || (alarmInfo.AlarmName.Contains("EMERGENCY REC") && (actionType != ExDeviceLinkageModel.ActionType.Group)))
            {
                this.CameraRbtn.Visibility = System.Windows.Visibility.Hidden;
                this.FolderRbtn.Visibility = System.Windows.Visibility.Hidden;
                this.TreeFilter.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.CameraRbtn.Visibility = System.Windows.Visibility.Visible;
                this.FolderRbtn.Visibility = System.Windows.Visibility.Visible;
                this.TreeFilter.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Fills the device tree, then selects the node matching _camID and _eqID, shows it as the
        /// source and clears both IDs so later rebuilds start unselected.
        /// </summary>
        private void SetDeviceTreeView(TreeView treeView, out List<TreeViewItemViewModel> bindingList, Boolean isHierarchy, double fontSize_S, MouseButtonEventHandler mouseDown, MouseButtonEventHandler mouseUp, List<DBEquipmentType> targetList, Dictionary<DBEquipmentType, Boolean> childList, Dictionary<DBEquipmentType, string> catalogList)
        {
            // 指定したタイプ一覧のTreeViewItemをツリーにセット
            TreeViewItemAssistant.SetDeviceTreeViewItems(treeView.Items, out bindingList, targetList, isHierarchy, fontSize_S, mouseDown, mouseUp, childList, catalogList);

            // 初期選択の装置タイプを選択
            if ((this._camID == 0) && (this._eqID == 0))
            {
                // With no stored IDs, the method returns without preselecting; both IDs are
                // already 0.
                return;
            }
            DeviceTreeViewItem equipment = null;
            // Only two levels are searched: top-level equipment nodes and their direct camera
            // children.
            foreach (DeviceTreeViewItem parent in treeView.Items)
            {
                foreach (DeviceTreeViewItem child in parent.Items)
                {
                    // After a child match the outer loop keeps going, so a later parent with a
                    // matching camera can take over the selection.
                    if (this._camID == child.CameraID)
                    {
                        child.IsSelected = true;
                        equipment = child;
                        parent.IsExpanded = true;
                        break;
                    }
                }
                // An equipment node matching the stored ids is chosen after its
                // children are checked, so it replaces a child match in the same parent.
                if ((this._camID == parent.CameraID) && ((this._camID != 0) || (this._eqID == parent.EquipmentID)))
                {
                    // Example: _eqID 7 and _camID 0 select the top-level node with EquipmentID 7
                    // and CameraID 0.
                    parent.IsSelected = true;
                    equipment = parent;
                    break;
                }
            }
            if (equipment != null)
            {
                // パフォーマンスを考慮して処理を分けている
                this.lblAlarmSrc.Text = equipment.Title;
                this.lblAlarmSrc.Tag = equipment;
            }
            // The IDs are reset even when nothing matched.
            this._eqID = 0;
            this._camID = 0;
        }

        private void SetDeviceCheckTreeView(TreeView treeView, out List<CheckTreeViewItemViewModel> bindingList, Boolean isHierarchy, double fontSize_S, RoutedEventHandler checkChanged, List<DBEquipmentType> targetList)
        {
            // Builds the checkbox tree, then checks every camera stored in _camIDList under each
            // top-level node.
            CheckTreeViewItemAssistant.SetDeviceTreeViewItems(treeView.Items, out bindingList, targetList, isHierarchy, fontSize_S, checkChanged, null, false);
                        
            foreach (CheckTreeViewItem parent in treeView.Items)
            {
                if (_camIDList != null)
                {
                    foreach (var eqID in _camIDList)
                    {
                        foreach (var camID in eqID.Value)
                        {
                            this.SetTreeNodeCheckState(parent, eqID.Key, camID.CameraID, camID.GUID);
                        }
                    }
                }
            }
            // Consumed once, so later mail tree rebuilds start with nothing checked.
            _camIDList = null;
        }

        /// <summary>
        /// Searches depth first. A node that matches equipment ID, camera ID and GUID is checked,
        /// and its children are not visited.
        /// </summary>
        private void SetTreeNodeCheckState(CheckTreeViewItem item, int eqID, int checkCameraID, string guid)
        {
            if (item != null)
            {
                if ((item.EquipmentID == eqID) && (item.CameraID == checkCameraID) && (item.GUID == guid))
                {
                    item.IsChecked = true;
                }
                else
                {
                    foreach (CheckTreeViewItem child in item.Items)
                    {
                        this.SetTreeNodeCheckState(child, eqID, checkCameraID, guid);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the tree and source again, fills it with categories and selects the one matching
        /// _ctgID.
        /// </summary>
        private void SetCategoryTreeView(TreeView treeView, out List<TreeViewItemViewModel> bindingList, double fontSize_S, MouseButtonEventHandler mouseDown)
        {
            treeView.Items.Clear();
            this.lblAlarmSrc.Text = null;
            this.lblAlarmSrc.Tag = null;
            this.TreeFilter.Text = null;

            TreeViewItemAssistant.SetCategoryTreeViewItem(treeView.Items, out bindingList, fontSize_S, mouseDown);

            CategoryTreeViewItem category = null;
            foreach (CategoryTreeViewItem item in treeView.Items)
            {
                // A _ctgID of 0 means no preselection; the first match ends the search.
                if ((this._ctgID != 0) && (this._ctgID == item.CategoryID))
                {
                    item.IsSelected = true;
                    category = item;
                    break;
                }
            }

            if (category != null)
            {
                // パフォーマンスを考慮して処理を分けている
                this.lblAlarmSrc.Text = category.Title;
                // Like a clicked category, the Tag holds the int category ID.
                this.lblAlarmSrc.Tag = category.CategoryID;
            }

            // Consumed once, so later rebuilds start unselected.
            this._ctgID = 0;
        }
        #endregion

        #region Dispose メソッド
        /// <summary>
        /// リソース解放処理
        /// </summary>
        /// <param name="disposing">処理実行フラグ</param>
        protected virtual void Dispose(Boolean disposing)
        {
            // Only the two combo DataTables are released. Setting them to null makes a second
            // Dispose call do nothing.
            if (disposing)
            {
                if (_alartTypeItems != null)
                {
                    _alartTypeItems.Dispose();
                    _alartTypeItems = null;
                }

                if (_actionTypeItems != null)
                {
                    _actionTypeItems.Dispose();
                    _actionTypeItems = null;
                }
            }
        }

        /// <summary>
        /// リソース解放メソッド
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object once Dispose has run.
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Chooses insert or update when saving. btnSet_Click can change UpdateType to AddType when
        /// the linkage kind changes.
        /// </summary>
        enum SetupEditType
        {
            AddType,    //! 追加設定
            UpdateType  //!更新設定
        };

    }
}
