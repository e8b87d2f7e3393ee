/*
 * Fills the operation screen's network error list view from the remote database. Expanding the
 * network error expander reloads the whole list. A caller passing true instead fetches only the
 * logs from the last recorded date up to now and merges them in at the top. Both paths go ahead
 * only when the network error log command returns an Ok status and the database call returns zero.
 * The field _latestLogDate is shared between passes: each non-empty batch sets it from its first
 * record's search date, and that value starts the next incremental fetch.
 */
using System;
using System.Windows;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    /// <summary>
    /// ネットワーク異常一覧コントローラクラス
    /// </summary>
    public class NetworkErrorLogControl : LogCommonControl
    {
        // 最新ログ日付
        private DateTime _latestLogDate = DateTime.Now;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private NetworkErrorLogControl()
        {
        }

        /// <summary>
        /// コンストラクタ：共通情報を初期化しイベントにデリゲートを登録
        /// </summary>
        /// <param name="operationContent">OperationContent</param>
        public NetworkErrorLogControl(OperationContent operationContent) : base(operationContent)
        {
            // Subscribed in the constructor, so every expand triggers a full reload for this
            // instance.
            _operationContent.NetworkErrorExpander.Expanded += NetworkErrorExpander_Expanded;
        }

        /// <summary>
        /// 最新ネットワーク異常情報表示処理
        /// </summary>
        private void NetworkErrorExpander_Expanded(object sender, RoutedEventArgs e)
        {
            // false selects the full reload: the list is cleared and rebuilt from every stored
            // network error log.
            GetNwAlarmNoticeInfo(false);
        }

        /// <summary>
        /// ネットワーク異常情報取得
        /// </summary>
        /// <param name="alarmUpdateFlg">true : イベントによる更新　false : 初回更新</param>
        public void GetNwAlarmNoticeInfo(bool alarmUpdateFlg)
        {
            CommandInfo commandInfo;
            // A null commandInfo or any status other than Ok leaves the list untouched.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_NETWORKERRORLOG, null, out commandInfo);
            if (commandInfo != null)
            {
                if (commandInfo.CommandStatus == CommandStatus.Ok)
                {
                    // ネットワーク異常一覧取得
                    System.Collections.ObjectModel.Collection<LogInfoModel> networkErrorLogInfoList = new System.Collections.ObjectModel.Collection<LogInfoModel>();

                    // Incremental path: the query window runs from _latestLogDate to the current
                    // time, and the list is not cleared, so records already shown are filtered out
                    // later by LogSeq.
                    if (alarmUpdateFlg)
                    {
                        // 更新用ログ一覧を取得する。
                        if (ASDBRemoteObjectManager.Instance.ASDB.GetNetworkErrorLog(false, _latestLogDate, DateTime.Now, ref networkErrorLogInfoList) == 0)
                        {
                            // 更新用ログをネットワーク異常一覧に表示
                            this.SetNwAlarmNoticeInfo(networkErrorLogInfoList, alarmUpdateFlg);
                        }
                    }
                    else
                    {
                        // 一覧をクリア
                        _operationContent.NetworkErrorLogListView.Items.Clear();

                        // 全ログ一覧を取得
                        if (ASDBRemoteObjectManager.Instance.ASDB.GetNetworkErrorLog(false, ref networkErrorLogInfoList) == 0)
                        {
                            // ネットワーク異常情報を表示
                            SetNwAlarmNoticeInfo(networkErrorLogInfoList, alarmUpdateFlg);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ネットワーク異常情報をネットワーク異常一覧に表示
        /// </summary>
        /// <param name="nwAlarmNoticeInfoModels">表示用ログ一覧</param>
        /// <param name="alarmUpdateFlg">true : イベントによる更新　false : 初回更新</param>
        private void SetNwAlarmNoticeInfo(System.Collections.ObjectModel.Collection<LogInfoModel> nwAlarmNoticeInfoModels, bool alarmUpdateFlg)
        {
            // アイテムインデックス
            int index = 0;

            // Only the first record of a batch updates _latestLogDate, so the order the database
            // returns decides the next window start; an empty batch keeps the old date.
            bool isFirst = true;
            foreach (LogInfoModel logInfoModel in nwAlarmNoticeInfoModels)
            {
                // ログ情報の日付を更新する
                if (isFirst)
                {
                    _latestLogDate = logInfoModel.SearchDateTime;
                    isFirst = false;
                }

                // ネットワーク異常情報の発生日時をAsDateTimeに変換
                AsDateTime asDateTime = new AsDateTime(logInfoModel.OutbreakTime, logInfoModel.TimeZone, logInfoModel.SummerTimeFlag);
                // The display column uses '/' as the date separator and ':' as the time separator.
                string disp = _asDateformatter.FormatDateTime(asDateTime, "/", ":");

                // 表示用ログ情報を生成
                ErrorListViewItemViewModel errorLog = new ErrorListViewItemViewModel(
                    asDateTime,
                    logInfoModel.OutbreakTime,
                    disp,
                    GetString(logInfoModel.LogContents, 1),            // ネットワーク異常名
                    logInfoModel.DispEquipmentName,
                    logInfoModel.DispCameraName,
                    logInfoModel.EquipmentId,
                    logInfoModel.CameraId,
                    logInfoModel.LogSeq,
                    false);

                // In update mode index counts the rows inserted so far, so new entries keep their
                // batch order above the older rows; inserting A at 0 and then B at 1 gives A, B,
                // then the older rows.
                if (alarmUpdateFlg)
                {
                   // 001追加(s)
                   if (index > _operationContent.NetworkErrorLogListView.Items.Count)
                   {
                       // Example with a limit of 2 and an empty list: A goes to 0 and B to 1, C
                       // goes to 2 and is removed again as the bottom row, which leaves index 3
                       // above a count of 2, so the next record ends the loop.
                       break;
                   }
                   // 001追加(e)

                    // ログの重複をチェック
                    bool isNewLog = true;
                    foreach (ErrorListViewItemViewModel alreayExistLog in _operationContent.NetworkErrorLogListView.Items)
                    {
                        // LogSeq is the identity used for duplicates; a record already in the list
                        // is skipped and does not advance index.
                        if (alreayExistLog.LogSeq == logInfoModel.LogSeq)
                        {
                            isNewLog = false;
                            break;
                        }
                    }

                    if (isNewLog)
                    {
                        // 先頭に追加
                        _operationContent.NetworkErrorLogListView.Items.Insert(index, errorLog);
                        // Advancing index puts the next new record below this one instead of above
                        // it.
                        index++;
                        // 最大表示数を超えたら
                        if (_maxDispNetworkErrorLog < _operationContent.NetworkErrorLogListView.Items.Count)
                        {
                            // After an insert takes the list past the display limit, the call
                            // drops the bottom row, so the list keeps at most the limit; the rest
                            // of the batch is still processed.
                            _operationContent.NetworkErrorLogListView.Items.RemoveAt(_operationContent.NetworkErrorLogListView.Items.Count - 1);      //001変更後
                        }
                    }
                }
                else
                {
                    // 更新じゃなかったら普通にまとめてAdd
                    _operationContent.NetworkErrorLogListView.Items.Add(errorLog);
                }
            }
        }
    }
}
