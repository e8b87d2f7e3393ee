/*
 * Fills the hardware error log list of an OperationContent from the ASDB remote object. It reloads
 * fully whenever the expander is opened, and merges new rows when an alarm update asks for one.
 * GetTroubleNoticeInfo checks the command permission, picks the fetch by mode and passes a
 * successful result to SetTroubleNoticeInfo. SetTroubleNoticeInfo turns each LogInfoModel into an
 * ErrorListViewItemViewModel with formatted time and error text. It either appends the row, or
 * inserts it at the top, skipping LogSeq duplicates and trimming to the display limit.
 */
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    /// <summary>
    /// ハードウェアエラーログ表示制御を行います
    /// </summary>
    public class HardwareErrorLogControl : LogCommonControl
    {

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private HardwareErrorLogControl() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="operationContent"></param>
        public HardwareErrorLogControl(OperationContent operationContent)
            : base(operationContent)
        {
            // Only Expanded is hooked, so collapsing leaves the rows in place and each expand runs
            // a full reload.
            _operationContent.HardwareErrorExpander.Expanded += new RoutedEventHandler(HardwareErrorExpander_Expanded);
        }

        #endregion

        #region ハードウェアエラーログ

        /// <summary>
        /// ハードウェアエラーログ項目展開イベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void HardwareErrorExpander_Expanded(object sender, RoutedEventArgs e)
        {
            GetTroubleNoticeInfo(false);
        }

        /// <summary>
        /// ハードウェアエラーログ情報を取得し画面に表示します
        /// </summary>
        public void GetTroubleNoticeInfo(bool alarmUpdateFlg)
        {
            CommandInfo commandInfo;
            // Nothing is fetched or changed unless the query yields a CommandInfo whose status is
            // Permission.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_HARDWAREERRORLOG, null, out commandInfo);
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Permission)
            {
                Collection<LogInfoModel> hardwareErrorLogInfoModels = new Collection<LogInfoModel>();
                if (alarmUpdateFlg == true)
                {
                    // Alarm update: the EquipmentIDs of the rows already shown, duplicates
                    // included, select which equipment's logs are requested, and the existing rows
                    // are kept.
                    List<int> hardwareErrorDispEquipmentList = new List<int>();
                    if (_operationContent.HardwareErrorLogListView != null)
                    {
                        for (int count = 0; count < _operationContent.HardwareErrorLogListView.Items.Count; count++)
                        {
                            ErrorListViewItemViewModel errorListViewItemViewModel = (ErrorListViewItemViewModel)_operationContent.HardwareErrorLogListView.Items[count];
                            hardwareErrorDispEquipmentList.Add(errorListViewItemViewModel.EquipmentID);
                        }
                    }
                    // Only a return of 0 counts as success; any other result leaves the list as it
                    // is.
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetHardwareErrorLog(hardwareErrorDispEquipmentList.ToArray(), out hardwareErrorLogInfoModels) == 0)
                    {
                        SetTroubleNoticeInfo(hardwareErrorLogInfoModels, alarmUpdateFlg);
                    }
                }
                else
                {
                    // Full reload: rows are cleared before the fetch, so a failed fetch leaves the
                    // list empty.
                    _operationContent.HardwareErrorLogListView.Items.Clear();
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetHardwareErrorLog(false, out hardwareErrorLogInfoModels) == 0)
                    {
                        SetTroubleNoticeInfo(hardwareErrorLogInfoModels, alarmUpdateFlg);
                    }
                }
            }
        }

        /// <summary>
        /// ハードウェアエラーログ情報を画面に表示します
        /// </summary>
        /// <param name="troubleNoticeInfoModels">ハードウェアエラーログ情報モデルリスト</param>
        private void SetTroubleNoticeInfo(Collection<LogInfoModel> troubleNoticeInfoModels, bool alarmUpdateFlg)
        {
            // Index for the next new row; it grows by one per insert so a batch keeps its own
            // order at the top, e.g. rows [A,B] and batch [X,Y] become [X,Y,A,B].
            int insertCount = 0;    // 挿入カウント保存用
            foreach (LogInfoModel hardwareErrorInfoModel in troubleNoticeInfoModels)
            {
                AsDateTime asDateTime = new AsDateTime(hardwareErrorInfoModel.OutbreakTime, hardwareErrorInfoModel.TimeZone, hardwareErrorInfoModel.SummerTimeFlag);
                string outbreakTime = _asDateformatter.FormatDateTime(asDateTime, "/", ":");    // YYYY年MM月DD日 hh:mm:ss

                // エラーIDからエラー内容を検索
                string errorInfo = FMServerDataManager.Instance.ConvertErrorIDToErrorInfo(hardwareErrorInfoModel.LogContents);
                // nullのときは、元々のログを表示する
                if (errorInfo == null)
                {
                    errorInfo = hardwareErrorInfoModel.LogContents;
                }
                // When the text is still this key after the lookup and fallback, it is replaced by
                // what GetString returns for it.
                if (errorInfo == "NW_LOG_NETWORK_MIC_INVALID_SOUND")
                {
                    errorInfo = GetString("NW_LOG_NETWORK_MIC_INVALID_SOUND", 0);
                }

                // リストビューアイテムを作成
                ErrorListViewItemViewModel errorListViewItemViewModel = new ErrorListViewItemViewModel(asDateTime, hardwareErrorInfoModel.OutbreakTime, outbreakTime, errorInfo, hardwareErrorInfoModel.DispEquipmentName, hardwareErrorInfoModel.DispCameraName, hardwareErrorInfoModel.EquipmentId, hardwareErrorInfoModel.CameraId, hardwareErrorInfoModel.LogSeq, false);

                // リストビューの先頭に挿入
                if (alarmUpdateFlg == true)
                {
                    try
                    {
                        // Keeps Insert from getting an index past the end; trimming can remove
                        // rows of this batch, e.g. with a limit of 0 each new row is removed at
                        // once, insertCount passes Count and the break ends the batch.
                        if (insertCount <= _operationContent.HardwareErrorLogListView.Items.Count)
                        {
                            bool noMatchFlg = true;
                            // A row whose LogSeq is already listed is skipped, so repeated alarm
                            // updates do not add the same entry twice.
                            foreach (ErrorListViewItemViewModel itemModel in _operationContent.HardwareErrorLogListView.Items)
                            {
                                if (itemModel.LogSeq == hardwareErrorInfoModel.LogSeq)
                                {
                                    noMatchFlg = false;
                                    break;
                                }
                            }

                            if (noMatchFlg)
                            {
                                _operationContent.HardwareErrorLogListView.Items.Insert(insertCount, errorListViewItemViewModel);
                                insertCount++;
                                // Once the list exceeds the display limit, the oldest (bottom) row
                                // is dropped; the rest of the batch is still processed.
                                if (_operationContent.HardwareErrorLogListView.Items.Count > _maxDispHardwareErrorLog)
                                {
                                    _operationContent.HardwareErrorLogListView.Items.RemoveAt(_operationContent.HardwareErrorLogListView.Items.Count - 1);
                                }
                            }
                            continue;
                        }
                        break;
                    }
                    catch
                    {
                        // Any exception while placing one row skips only that row; the rest of the
                        // batch is still processed.
                        continue;
                    }
                }
                else
                {
                    // Full reload appends rows in the order the fetch returned them.
                    _operationContent.HardwareErrorLogListView.Items.Add(errorListViewItemViewModel);
                }
            }
        }

        #endregion
    }
}
