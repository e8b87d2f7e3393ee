/*
 * Fills the operation screen's alarm log list view with alarm records fetched through the ASDB
 * remote object, in one of two modes chosen by a flag. Expanding the alarm log Expander triggers a
 * full reload: the list is cleared and every record from GetAlarmLog2 is appended in the returned
 * order. With the flag true, the equipment IDs of the rows already shown go to GetAlarmLog, and
 * only records whose LogSeq is not yet listed are inserted at the top, with the list trimmed to
 * _maxDispAlarmLog. Both paths need the alarm log command permission, and SetAlarmLogInfo decides
 * for each row whether replay is offered.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    /// <summary>
    /// アラームログの処理を行うクラス
    /// </summary>
    public class AlarmLogControl : LogCommonControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private AlarmLogControl()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="operationContent">操作画面</param>
        public AlarmLogControl(OperationContent operationContent)
            : base(operationContent)
        {
            //Designファイルにイベントがなかったので、ここでイベント登録
            //アラームログExpanderの状態が変わったら
            _operationContent.AlarmLogExpander.Expanded += new System.Windows.RoutedEventHandler(this.AlarmLogExpander_Expanded);
        }

        #region メソッド

        /// <summary>
        /// Expanderが展開されたらCall
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void AlarmLogExpander_Expanded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Passing false selects the full reload path, which clears and repopulates the list
            // instead of merging into it.
            GetAlarmLogInfo(false);
        }

        /// <summary>
        /// アラームログ情報取得
        /// </summary>
        /// <param name="alarmUpdateFlg">最新アラームログ情報取得処理判定フラグ</param>
        public void GetAlarmLogInfo(bool alarmUpdateFlg)
        {
            //アラームログの取得オペレーション権限があるかチェック
            // アラームログ取得「CTAlarmLog」権限必要
            CommandInfo commandInfo;
            // QueryCommand returns the command info through the out parameter; when it is null or
            // not Valid, nothing is fetched and the list keeps its current rows.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_ALARMLOG, null, out commandInfo);
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Valid)
            {
                // アラームログ情報取得
                Collection<LogInfoModel> alarmLogInfoModels = new Collection<LogInfoModel>();
                if (alarmUpdateFlg)
                {
                    // Collects the equipment ID of every row currently listed, duplicates
                    // included, to send to GetAlarmLog as an array; an empty list sends an empty
                    // array.
                    List<int> equipmentIdList = new List<int>();

                    if (this._operationContent.AlarmLogListView != null)
                    {
                        for (int count = 0; count < _operationContent.AlarmLogListView.Items.Count; count++)
                        {
                            // The cast relies on every item being an ErrorListViewItemViewModel,
                            // which is the only type SetAlarmLogInfo adds.
                            ErrorListViewItemViewModel alarmLogInfo = (ErrorListViewItemViewModel)_operationContent.AlarmLogListView.Items[count];
                            equipmentIdList.Add(alarmLogInfo.EquipmentID);
                        }
                    }

                    // アラームログ情報取得
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetAlarmLog(equipmentIdList.ToArray(), ref alarmLogInfoModels) == 0)
                    {
                        // アラームログ情報をアラームログ画面に設定
                        SetAlarmLogInfo(alarmLogInfoModels, alarmUpdateFlg);
                    }
                }
                else
                {
                    // リストビューをクリア
                    _operationContent.AlarmLogListView.Items.Clear();

                    // The list has already been cleared, so a nonzero return leaves it empty.
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetAlarmLog2(false, ref alarmLogInfoModels) == 0)
                    {
                        // アラームログ情報をアラームログ画面に設定
                        SetAlarmLogInfo(alarmLogInfoModels, alarmUpdateFlg);
                    }
                }
            }
        }

        /// <summary>
        /// アラームログ情報を設定
        /// </summary>
        /// <param name="alarmLogInfoModels">アラームログ情報</param>
        /// <param name="alarmUpdateFlg">最新アラームログ情報取得処理判定フラグ</param>
        private void SetAlarmLogInfo(Collection<LogInfoModel> alarmLogInfoModels, bool alarmUpdateFlg)
        {
            // Insert position for new rows in merge mode; it advances after each insert so the new
            // alarms keep their returned order at the top. Example: records A, B, C with B already
            // listed gives A at 0, B skipped, C at 1.
            int index = 0;

            foreach (LogInfoModel logInfo in alarmLogInfoModels)
            {
                // 発生日時
                AsDateTime symptomDate = new AsDateTime(logInfo.OutbreakTime, logInfo.TimeZone, logInfo.SummerTimeFlag);

                // 発生日時（YYYY/MM/DD HH:mm）
                string outbreakDateConvert = _asDateformatter.FormatDateTime(symptomDate, "/", ":");

                // Starts as the record's own equipment ID; for servers flagged by CheckFMServerID
                // it is looked up from the camera instead, and a failed lookup yields 0. This ID
                // only drives the replay check, while the row still stores logInfo.EquipmentId.
                int equipmentID = logInfo.EquipmentId;

                // 非表示設定のFMサーバーの場合
                if (FMServerDataManager.Instance.CheckFMServerID(logInfo.EquipmentId))
                {
                    // アラームを発生させたサーバーをカメラから逆引きして取得
                    equipmentID = GetEquipmentID(logInfo.CameraId);
                }

                //一度でも顔検知を行うと、ログメッセージが後方にデータが結合され、連続検知回数が追加された状態になります。
                //ログが肥大化しないように、取得した文言の末尾に顔検知連続検知回数が記載されている場合は、削除してから、Close画面に渡すように修正
                if (logInfo.LogContents.Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg) && logInfo.LogContents.Contains(","))
                {
                    // Keeps only the text before the first comma, so "msg,3" becomes "msg"; the
                    // record is changed in place, so the row shows the trimmed text.
                    logInfo.LogContents = logInfo.LogContents.Split(',')[0];
                }

                // MICの場合はFALSE
                bool isValidRep = false;
                // Replay is offered only when all of these hold: the resolved equipment and camera
                // pass IsValidEquipmentAndCamera, the user has the play category permission, the
                // equipment type is "Recorder", the camera ID is not a network microphone, and the
                // record's RepFlag is set.
                if (IsValidEquipmentAndCamera(equipmentID, logInfo.CameraId)
                    && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY)
                    && "Recorder" == EquipmentManager.Instance.GetInfo(equipmentID, "Type")
                    && !MicInfoManager.Instance.CheckNetworkMic(logInfo.CameraId)
                    && logInfo.RepFlag)
                {
                    isValidRep = true;
                }
                
                // リストビューに表示
                ErrorListViewItemViewModel errorListViewItemViewModel = new ErrorListViewItemViewModel(symptomDate, logInfo.OutbreakTime, outbreakDateConvert, logInfo.LogContents, logInfo.DispEquipmentName,
                                                                                                       logInfo.DispCameraName, logInfo.EquipmentId, logInfo.CameraId, logInfo.LogSeq, isValidRep);

                // Merge mode skips records whose LogSeq is already listed; full reload mode
                // appends everything.
                if (alarmUpdateFlg)
                {
                    try
                    {
                        bool isNew = true;
                        // Linear scan over the existing rows, so each incoming record can cost one
                        // pass over the list.
                        foreach (ErrorListViewItemViewModel item in _operationContent.AlarmLogListView.Items)
                        {
                            if (item.LogSeq == errorListViewItemViewModel.LogSeq)
                            {
                                isNew = false;
                                break;
                            }
                        }

                        //新しいアラームの場合
                        if (isNew)
                        {
                            // Rows inserted at index push older rows down, so when the cap is
                            // exceeded the oldest row at the bottom is the one removed.
                            _operationContent.AlarmLogListView.Items.Insert(index, errorListViewItemViewModel);
                            index++;

                            // The cap is checked only after an insert, and the last item is
                            // dropped as soon as the count exceeds _maxDispAlarmLog, so the list
                            // keeps at most _maxDispAlarmLog rows. The remaining new alarms in
                            // this batch are still processed.
                            if (_operationContent.AlarmLogListView.Items.Count > this._maxDispAlarmLog)
                            {
                                _operationContent.AlarmLogListView.Items.RemoveAt(_operationContent.AlarmLogListView.Items.Count - 1);
                            }
                        }
                    }
                    catch
                    {

                    }
                }
                else
                {
                    // In full reload mode this method applies neither the LogSeq check nor the
                    // _maxDispAlarmLog cap.
                    _operationContent.AlarmLogListView.Items.Add(errorListViewItemViewModel);
                }
            }
        }

        /// <summary>
        /// カメラIDからEquipmentIDを取得する
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>EquipmentID</returns>
        private static int GetEquipmentID(int cameraId)
        {

            // Writes a trace entry on every call.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainFormIP.GetCameraCh()");

            //カメラ権限取得
            // 「CTMainCommand」権限持ってる
            CommandInfo commandInfo;
            // Needs the camera info command permission; without it the method returns 0.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Valid)
            {
                // Filled by GetCameraInfo only when it returns 0; a camera ID of 0 skips the
                // lookup entirely.
                CameraModel cameraModel = null;

                // カメラ情報が指定されていて、カメラ情報の取得に成功したら
                if (cameraId != 0 && ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref cameraModel) == 0)
                {
                    // The equipment that owns the camera, which replaces the FM server ID when
                    // deciding whether replay is offered.
                    return cameraModel.EquipmentId;
                }
            }

            // Fallback for missing permission, a camera ID of 0 or a failed lookup; the replay
            // check then runs with equipment ID 0.
            return 0;
        }

        /// <summary>
        /// 装置ID及びカメラIDが使用できるかチェック
        /// </summary>
        /// <param name="equipmentId">装置ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>使用可否判定フラグ
        ///           true：使用可
        ///           false：使用不可</returns>
        private static bool IsValidEquipmentAndCamera(int equipmentId, int cameraId)
        {
            // The checks short-circuit in order, so the partition lookups run only once the
            // equipment ID is valid and the camera key exists; EnableCameras.Contains takes 0 with
            // the equipment ID and 1 with the camera ID.
            if (EquipmentManager.IsValidEquipmentId(equipmentId)
                && EquipmentManager.GetCameraKeyFromId(equipmentId, cameraId) != null
                && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, equipmentId)
                && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraId))
            {
                // Reached only when every condition holds, which is one of the preconditions for
                // offering replay on a row.
                return true;
            }

            // Any failed check denies replay for that row but the row is still displayed.
            return false;
        }

        #endregion
    }
}
