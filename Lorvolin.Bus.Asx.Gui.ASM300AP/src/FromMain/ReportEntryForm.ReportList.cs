/*
 * Fills and maintains the alarm-history ListView of the report entry form, copies a chosen row
 * into three single-row entry grids for editing, and writes the edits back to the alarm log
 * database. SetReportListInfoReportTypeZero and SetReportListInfoReportTypeOne build rows from
 * LogInfoModel records, keep the records in _alarmList, and cap the number of rows at
 * _displayMaxAlarmLog. The second builder adds a report type column and blanks any value that the
 * type's lists don't contain. A double click runs SetEntryItem, which fills the grids and their
 * drop-down choices and keeps the row's AsDateTime in _alarmTime. The update button turns the grid
 * texts back into numeric ids through the lookup tables, updates the record when permission
 * allows, re-reads it, and patches both the matching row and _alarmList through UpdateReportList.
 */
#region Using Directives

using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;

#endregion


namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// 発報履歴エントリ録画画面クラス
    /// </summary>
    public partial class ReportEntryForm : Form
    {
        #region Methods
        #region アラーム取得(詳細検索なし)
        /// <summary>
        /// 警報ログ取得
        /// </summary>
        /// <param name="alarmLogInfoModels">警報ログ情報のコレクション</param>
        private void SetReportListInfoReportTypeZero(Collection<LogInfoModel> alarmLogInfoModels)
        {
            // The log text is the same in both list builders, so a log line alone doesn't show
            // which builder ran.
            APLog.Print("ReportEntryForm", APLog.LogLevel.Information, "SetReportListInfo()");

            // アラームリストに記憶
            _alarmList = alarmLogInfoModels;

            // index is the insert position for the next row. It starts at 0 on each call, so rows
            // go in above any rows already in the list, in collection order. It only advances when
            // an insert succeeds.
            int index = 0;
            //配列が多い場合、制限をかける
            int loopLogCount = 0;
            // loopLogCount is the smaller of the record count and _displayMaxAlarmLog. For
            // example, 500 records with a limit of 200 give 200 rows, while 50 records give 50. An
            // empty collection gives 0, and the loop below never runs.
            if (alarmLogInfoModels.Count > _displayMaxAlarmLog)
            {
                // If _displayMaxAlarmLog is zero or less while records exist, one row is still
                // added, because the limit is checked only after the first insert.
                loopLogCount = _displayMaxAlarmLog;
            }
            else
            {
                loopLogCount = alarmLogInfoModels.Count;
            }
            // logCounter counts processed records, failed inserts included, so a failed insert
            // still uses up one slot of the limit.
            int logCounter = 0;
            // Each record becomes one AlarmListItem: its text is the formatted outbreak time and
            // its sub-items are added in a fixed order, and the lvwHdrIdx indices used below refer
            // to positions created by that order. The sorter is detached on every pass because a
            // ListView with a sorter re-sorts as items are added, and the rows would not stay at
            // index.
            foreach (var logInfoModel in alarmLogInfoModels)
            {
                //描画開始
                lvwReportList.ListViewItemSorter = null;

                // date time
                var astDT = new AsDateTime(logInfoModel.OutbreakTime, logInfoModel.TimeZone, logInfoModel.SummerTimeFlag);
                // AsDateTime pairs the outbreak time with its time zone and summer-time flag. The
                // formatter renders it with the separators "/" and ":", and that string becomes
                // the row's first column.
                var dtStr = _asDateformatter.FormatDateTime(astDT, "/", ":");

                // Besides the display columns, the item keeps the camera, channel and equipment
                // ids and the AsDateTime. SetEntryItem later reads that AsDateTime back into
                // _alarmTime.
                var lvi = new AlarmListItem(logInfoModel.CameraId,
                                            logInfoModel.ChannelId,
                                            logInfoModel.DispCameraName, 
                                            logInfoModel.EquipmentId,
                                            logInfoModel.DispEquipmentName, 
                                            astDT);

                //各IDで存在IDかつ録画のPlayボタンが有効なら黒く描画、そうでなければ白色に描画する
                if (IsValidEquipmentAndCamera(logInfoModel.EquipmentId, logInfoModel.CameraId)
                    && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY)
                    && "Recorder" == EquipmentManager.Instance.GetInfo(logInfoModel.EquipmentId, "Type")
                    && !MicInfoManager.Instance.CheckNetworkMic(logInfoModel.CameraId) && logInfoModel.RepFlag)
                {
                    // Image 0 marks a row that can be played back. All of these must hold: the
                    // equipment and camera pass IsValidEquipmentAndCamera, the user may use the
                    // play command category, the equipment's Type is "Recorder", the camera id is
                    // not a network mic, and RepFlag is set. If any one fails, image 1 is used.
                    lvi.ImageIndex = 0;
                }
                else
                {
                    lvi.ImageIndex = 1;
                }

                //列アイテム設定
                lvi.Text = dtStr;

                //日
                lvi.SubItems.Add(DispDayOfWeek(logInfoModel.SearchDayOfWeek));

                //カメラ名称
                lvi.SubItems.Add(logInfoModel.DispCameraName);

                //発報内容
                if ((logInfoModel.ReportId >> 24) == 0
                    && _contentsTable.ContainsKey(DispReportId(logInfoModel.ReportId)))
                {
                    // The upper eight bits of ReportId hold the type id, which the update handler
                    // packs with << 24. The content is shown only when those bits are zero and its
                    // display text is a key of _contentsTable. For example, 0x00000005 can be
                    // shown, while 0x02000005 shifts to 2 and gets SPACE.
                    lvi.SubItems.Add(DispReportId(logInfoModel.ReportId));
                }
                else
                {
                    // SPACE is the blank marker used throughout; the color check below treats it
                    // the same as an empty string.
                    lvi.SubItems.Add(SPACE);
                }
                //性別
                lvi.SubItems.Add(DispSexId(logInfoModel.SexId));
                //年代
                lvi.SubItems.Add(DispAgeId(logInfoModel.AgeId));
                //グループ
                lvi.SubItems.Add(DispGroupId(logInfoModel.GroupId));
                //PlaySearchTime
                lvi.SubItems.Add(logInfoModel.SearchDateTime.ToString("yyyyMMddHHmmss"));
                //logSeq
                lvi.SubItems.Add(logInfoModel.LogSeq.ToString());
                //備考
                lvi.SubItems.Add(logInfoModel.Note);
                //提供文字列
                lvi.SubItems.Add(logInfoModel.LogContents);
                //国籍
                lvi.SubItems.Add(DispCountryId(logInfoModel.CountryId));
                //カテゴリ区分
                lvi.SubItems.Add(logInfoModel.CategoryDiv.ToString());
                //文字列ID
                lvi.SubItems.Add(logInfoModel.MessageId.ToString());
                //判定結果
                lvi.SubItems.Add(DispResultId(logInfoModel.ResultId));

                //ReportIDとResultIDの値が未入力の場合、入力欄をグレーで表示
                if (string.IsNullOrEmpty(lvi.SubItems[lvwHdrIdxReportId].Text)
                    || lvi.SubItems[lvwHdrIdxReportId].Text == SPACE)
                {
                    // Only the report content cell turns gray here, because
                    // UseItemStyleForSubItems must be false for a sub-item's own BackColor to
                    // show. This branch wins over the result check, so a row missing both values
                    // leaves the result cell uncolored.
                    lvi.UseItemStyleForSubItems = false;
                    lvi.SubItems[lvwHdrIdxReportId].BackColor = NOINPUT_BACKCOLOR;   // ReportIDのセル背景をグレーに
                }
                else if (string.IsNullOrEmpty(lvi.SubItems[lvwHdrIdxResultId].Text)
                    || lvi.SubItems[lvwHdrIdxResultId].Text == SPACE)
                {
                    // When content is present but the result is missing, the whole row takes
                    // NOINPUT_RESULT_BACKCOLOR through the item style. A row with both values
                    // keeps the default color, since a new item has no earlier color to reset.
                    lvi.UseItemStyleForSubItems = true;
                    // ReportIDとResultIDのセル背景をグレーに
                    lvi.BackColor = NOINPUT_RESULT_BACKCOLOR;
                }

                // A failed insert is only logged. The row is dropped and index stays where it is,
                // so the next row takes that position.
                try
                {
                    lvwReportList.Items.Insert(index, lvi);
                    index++;
                }
                catch
                {
                    APLog.Print("ReportEntryForm", APLog.LogLevel.Information, "発報履歴リスト挿入で異常");
                }
                logCounter++;
                // Returns once loopLogCount records have been processed. Any remaining records
                // stay in _alarmList but are not shown.
                if (logCounter >= loopLogCount)
                {
                    return;
                }
            }
        }
        #endregion

        #region アラーム取得(詳細検索あり)
        /// <summary>
        /// 警報ログ取得
        /// </summary>
        /// <param name="alarmLogInfoModels">警報ログ情報のコレクション</param>
        /// <param name="allDispFlag">全発報表示フラグ</param>
        private void SetReportListInfoReportTypeOne(Collection<LogInfoModel> 
                                                    alarmLogInfoModels, bool allDispFlag)
        {
            // This builder differs from the plain one in two ways. When allDispFlag is false, only
            // records whose report type name equals the item selected in cbxType become rows. A
            // report type column also sits right after the day column, shifting every later column
            // one place to the right.
            APLog.Print("ReportEntryForm", APLog.LogLevel.Information, "SetReportListInfo()");

            // アラームリストに記憶
            _alarmList = alarmLogInfoModels;

            int index = 0;
            //配列が多い場合、制限をかける
            int loopLogCount = 0;
            // Same cap as the plain builder: the smaller of the record count and
            // _displayMaxAlarmLog.
            if (alarmLogInfoModels.Count > _displayMaxAlarmLog)
            { 
                loopLogCount = _displayMaxAlarmLog;
            }
            else
            {
                loopLogCount = alarmLogInfoModels.Count;
            }
            // Here logCounter grows only for records that pass the filter, so the cap counts shown
            // rows. When fewer records match than the cap, the loop simply runs out.
            int logCounter = 0;
            foreach (var logInfoModel in alarmLogInfoModels)
            {
                // When allDispFlag is false, cbxType needs a selected item, because Equals is
                // called on it. The type name is built from the record's report, equipment,
                // camera, category, message and alarm type values, and the same call fills the
                // type column below.
                if (allDispFlag
                    || cbxType.SelectedItem.Equals(
                    ReportTypeManager.Instance.GetReportTypeName(logInfoModel.ReportId, DispReportId(logInfoModel.ReportId),
                            logInfoModel.EquipmentId, logInfoModel.CameraId, logInfoModel.CategoryDiv, logInfoModel.MessageId, logInfoModel.AlarmType)))
                {
                    //描画開始
                    lvwReportList.ListViewItemSorter = null;

                    // 1 info
                    // date time
                    var astDT = new AsDateTime(logInfoModel.OutbreakTime, logInfoModel.TimeZone, logInfoModel.SummerTimeFlag);
                    // Same date handling as the plain builder; the formatted time becomes the item
                    // text.
                    var dtStr = _asDateformatter.FormatDateTime(astDT, "/", ":");

                    var lvi = new AlarmListItem(logInfoModel.CameraId,
                                                logInfoModel.ChannelId,
                                                logInfoModel.DispCameraName,
                                                logInfoModel.EquipmentId,
                                                logInfoModel.DispEquipmentName,
                                                astDT);

                    //各IDで存在IDかつ録画のPlayボタンが有効なら黒く描画、そうでなければ白色に描画する
                    if (IsValidEquipmentAndCamera(logInfoModel.EquipmentId, logInfoModel.CameraId)
                        && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY)
                        && "Recorder" == EquipmentManager.Instance.GetInfo(logInfoModel.EquipmentId, "Type")
                        && !MicInfoManager.Instance.CheckNetworkMic(logInfoModel.CameraId) && logInfoModel.RepFlag)
                    {
                        // Same playable-row rule as the plain builder: all five conditions select
                        // image 0, otherwise image 1.
                        lvi.ImageIndex = 0;
                    }
                    else
                    {
                        lvi.ImageIndex = 1;
                    }

                    lvi.Text = dtStr;
                    // 2
                    //日
                    lvi.SubItems.Add(DispDayOfWeek(logInfoModel.SearchDayOfWeek));

                    //機能タイプ
                    lvi.SubItems.Add(ReportTypeManager.Instance.GetReportTypeName(logInfoModel.ReportId, DispReportId(logInfoModel.ReportId),
                            logInfoModel.EquipmentId, logInfoModel.CameraId, logInfoModel.CategoryDiv, logInfoModel.MessageId, logInfoModel.AlarmType));


                    // 3
                    //カメラ名称
                    lvi.SubItems.Add(logInfoModel.DispCameraName);

                    // 4
                    if (lvi.SubItems[lvwHdrIdxReportType].Text == SPACE)
                    {
                        // A record whose type name is SPACE gets SPACE for content, sex, age and
                        // group without consulting any list. Country and result below follow the
                        // same rule.
                        lvi.SubItems.Add(SPACE);
                        lvi.SubItems.Add(SPACE);
                        lvi.SubItems.Add(SPACE);
                        lvi.SubItems.Add(SPACE);
                    }
                    else
                    {
                        //発報内容
                        string contentString = DispReportId(logInfoModel.ReportId);
                        // Each value is kept only if it appears in the list that ReportTypeManager
                        // returns for this row's type name; otherwise the cell gets SPACE. For
                        // example, an age text that is not in the type's age list shows blank even
                        // though the record holds an age id.
                        if (ReportTypeManager.Instance.GetReportContentList(lvi.SubItems[lvwHdrIdxReportType].Text).Contains(contentString))
                        {
                            lvi.SubItems.Add(contentString);
                        }
                        else
                        {
                            lvi.SubItems.Add(SPACE);
                        }

                        //性別
                        var sexString = DispSexId(logInfoModel.SexId);
                        if (ReportTypeManager.Instance.GetReportSexList(lvi.SubItems[lvwHdrIdxReportType].Text).Contains(sexString))
                        {
                            lvi.SubItems.Add(sexString);
                        }
                        else
                        {
                            lvi.SubItems.Add(SPACE);
                        }

                        //年代
                        var ageString = DispAgeId(logInfoModel.AgeId);
                        if (ReportTypeManager.Instance.GetReportAgeList(lvi.SubItems[lvwHdrIdxReportType].Text).Contains(ageString))
                        {
                            lvi.SubItems.Add(ageString);
                        }
                        else
                        {
                            lvi.SubItems.Add(SPACE);
                        }

                        //グループ
                        var groupString = DispGroupId(logInfoModel.GroupId);
                        if (ReportTypeManager.Instance.GetReportGroupList(lvi.SubItems[lvwHdrIdxReportType].Text).Contains(groupString))
                        {
                            lvi.SubItems.Add(groupString);
                        }
                        else
                        {
                            lvi.SubItems.Add(SPACE);
                        }
                    }

                    // 6
                    //PlaySearchTime
                    lvi.SubItems.Add(logInfoModel.SearchDateTime.ToString("yyyyMMddHHmmss"));
                    // 7
                    //logSeq
                    lvi.SubItems.Add(logInfoModel.LogSeq.ToString());
                    // 8
                    //備考
                    lvi.SubItems.Add(logInfoModel.Note);
                    // 9
                    //提供文字列
                    lvi.SubItems.Add(logInfoModel.LogContents);

                    // 10
                    if (lvi.SubItems[lvwHdrIdxReportType].Text == SPACE)
                    {
                        // Country follows the same rule: SPACE for a blank type, otherwise the
                        // text only if the type's country list contains it.
                        lvi.SubItems.Add(SPACE);
                    }
                    else
                    {
                        //国籍
                        var countryString = DispCountryId(logInfoModel.CountryId);
                        if (ReportTypeManager.Instance.GetReportCountryList(lvi.SubItems[lvwHdrIdxReportType].Text).Contains(countryString))
                        {
                            lvi.SubItems.Add(countryString);
                        }
                        else
                        {
                            lvi.SubItems.Add(SPACE);
                        }
                    }

                    // 11
                    //カテゴリ区分
                    lvi.SubItems.Add(logInfoModel.CategoryDiv.ToString());

                    // 12
                    //文字列ID
                    lvi.SubItems.Add(logInfoModel.MessageId.ToString());
                    // 13
                    if (lvi.SubItems[lvwHdrIdxReportType].Text == SPACE)
                    {
                        // Result follows the same rule, using the type's result list.
                        lvi.SubItems.Add(SPACE);
                    }
                    else
                    {
                        //結果
                        var resultString = DispResultId(logInfoModel.ResultId);
                        if (ReportTypeManager.Instance.GetReportResultList(lvi.SubItems[lvwHdrIdxReportType].Text).Contains(resultString))
                        {
                            lvi.SubItems.Add(resultString);
                        }
                        else
                        {
                            lvi.SubItems.Add(SPACE);
                        }
                    }

                    //ReportIDとResultIDの値が未入力の場合、入力欄をグレーで表示
                    if (string.IsNullOrEmpty(lvi.SubItems[lvwHdrIdxReportId].Text)
                        || lvi.SubItems[lvwHdrIdxReportId].Text == SPACE)
                    {
                        // Same coloring as the plain builder: a missing content grays only that
                        // cell, while a missing result grays the whole row.
                        lvi.UseItemStyleForSubItems = false;
                        lvi.SubItems[lvwHdrIdxReportId].BackColor = NOINPUT_BACKCOLOR;   // ReportIDのセル背景をグレーに
                    }
                    else if (string.IsNullOrEmpty(lvi.SubItems[lvwHdrIdxResultId].Text)
                        || lvi.SubItems[lvwHdrIdxResultId].Text == SPACE)
                    {
                        lvi.UseItemStyleForSubItems = true;
                        // ReportIDとResultIDのセル背景をグレーに
                        lvi.BackColor = NOINPUT_RESULT_BACKCOLOR;
                    }


                    // As in the plain builder, a failed insert is logged and skipped, and index
                    // does not advance.
                    try
                    {
                        lvwReportList.Items.Insert(index, lvi);
                        index++;
                    }
                    catch
                    {
                        APLog.Print("ReportEntryForm", APLog.LogLevel.Information, "発報履歴リスト挿入で異常");
                    }
                    logCounter++;
                    // Stops once the number of shown rows reaches the cap.
                    if (logCounter >= loopLogCount)
                    {
                        return;
                    }
                }
            }
        }
        #endregion

        #region 発報一覧更新
        /// <summary>
        /// 発報一覧更新ボタンクリックイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスイベント</param>
        private void picReportEntryUpdateData_MouseClick(object sender, MouseEventArgs e)
        {
            // Saves the values in the entry grids to the alarm log record whose LogSeq is in the
            // No cell.
            APLog.Print("ReportEntryForm", APLog.LogLevel.Information, "picReportEntryUpdateData_MouseClick()");
            // A null event argument is accepted as a left click, so the handler can also be called
            // directly with null.
            if (null == e || e.Button == MouseButtons.Left)
            {
                // With no row in the first entry grid there is nothing to save.
                if (dgvEntry1.Rows.Count < 1) 
                { 
                    return;
                }
                // The finally block restores the default cursor on every exit, including the early
                // returns and any exception passed on by the rethrowing catch.
                try
                {
                    //カーソルを待機カーソルにする 
                    Cursor = Cursors.WaitCursor;

                    //************************************
                    //LogSeqを取得
                    //************************************
                    var LogSeq = 0;
                    // LogSeq comes from the No cell of row zero, which SetEntryItem fills from the
                    // list's LogSeq column. A null or non-numeric value leaves result false, and
                    // the method returns without saving.
                    var result = false;
                    if (dgvEntry1[COL_INDEX_NO, DATAGRIDVIEW_INDEX_ZERO].Value != null)
                    {
                        result = int.TryParse(dgvEntry1[COL_INDEX_NO, DATAGRIDVIEW_INDEX_ZERO].Value.ToString(), out LogSeq);
                    }
                    if (!result) return;

                    //**************************************
                    //入力済み機能修正メニューの入力内容を取得
                    //**************************************
                    dgvEntry1.ClearSelection();
                    dgvEntry2.ClearSelection();
                    dgvEntry3.ClearSelection();
                    // EndEdit commits any value still being edited, so the cell values read below
                    // include the user's last change.
                    dgvEntry1.EndEdit();
                    dgvEntry2.EndEdit();
                    dgvEntry3.EndEdit();

                    // ReportId is built from the content cell through _contentsTable. In mode 0
                    // that value is used as is. In the detailed mode, the type id from _typeTable
                    // is packed into the upper eight bits unless the content is SPACE. For
                    // example, content id 5 and type id 2 give 5 | (2 << 24) = 33554437.
                    var ReportId = 0;
                    try
                    {
                        if (_dispReportType == 0)
                        {
                            ReportId = (int)_contentsTable[dgvEntry1[COL_INDEX_CONTENTS, DATAGRIDVIEW_INDEX_ZERO].Value];
                        }
                        else
                        {
                            if (((string)dgvEntry1[COL_INDEX_CONTENTS, DATAGRIDVIEW_INDEX_ZERO].Value).Equals(SPACE))
                            {
                                //発報内容未入力の場合は種別を含めずに更新
                                ReportId = (int)_contentsTable[dgvEntry1[COL_INDEX_CONTENTS, DATAGRIDVIEW_INDEX_ZERO].Value];
                            }
                            else
                            {
                                // Both lookups and casts must succeed. Any exception, such as from
                                // a missing key, a null cell or a non-string value, lands in the
                                // catch.
                                ReportId = (int)_contentsTable[dgvEntry1[COL_INDEX_CONTENTS, DATAGRIDVIEW_INDEX_ZERO].Value] 
                                            | ((int)_typeTable[dgvEntry1[COL_INDEX_TYPE, 0].Value] << 24);
                            }
                            
                        }
                    }
                    catch
                    {
                        // A failure saves 0, which clears both the content and the type bits.
                        ReportId = 0;
                    }
                    // Sex, country, age, group and result follow the same pattern: the display
                    // text in dgvEntry2 is looked up in its own table and cast to int, and any
                    // failure saves 0 for that field alone.
                    var SexId = 0;
                    try
                    {
                        SexId = (int)_sexTable[dgvEntry2[COL_INDEX_SEX, DATAGRIDVIEW_INDEX_ZERO].Value];
                    }
                    catch
                    {
                        SexId = 0;
                    }
                    var CountryId = 0;
                    try
                    {
                        CountryId = (int)_countryTable[dgvEntry2[COL_INDEX_COUNTRY, DATAGRIDVIEW_INDEX_ZERO].Value];
                    }
                    catch
                    {
                        CountryId = 0;
                    }
                    var AgeId = 0;
                    try
                    {
                        AgeId = (int)_ageTable[dgvEntry2[COL_INDEX_AGE, DATAGRIDVIEW_INDEX_ZERO].Value];
                    }
                    catch
                    {
                        AgeId = 0;
                    }
                    var GroupId = 0;
                    try
                    {
                        GroupId = (int)_groupTable[dgvEntry2[COL_INDEX_GROUP, DATAGRIDVIEW_INDEX_ZERO].Value];
                    }
                    catch
                    {
                        GroupId = 0;
                    }
                    var ResultId = 0;
                    try
                    {
                        ResultId = (int)_resultTable[dgvEntry2[COL_INDEX_RESULT, DATAGRIDVIEW_INDEX_ZERO].Value];
                    }
                    catch
                    {
                        ResultId = 0;
                    }
                    var Note = "";
                    try
                    {
                        // A null note cell makes ToString throw, and the catch saves an empty
                        // string instead.
                        Note = dgvEntry3[COL_INDEX_NOTE, DATAGRIDVIEW_INDEX_ZERO].Value.ToString();
                    }
                    catch
                    {
                        Note = string.Empty;
                    }
                    var day = 0;
                    try
                    {
                        // The weekday text from dgvEntry1 is mapped to a number through
                        // _weekdayTable, with 0 on failure.
                        day = (int)_weekdayTable[dgvEntry1[COL_INDEX_WEEDDAY, DATAGRIDVIEW_INDEX_ZERO].Value];
                    }
                    catch
                    {
                        day = 0;
                    }
                    // With no weekday found, the day is taken from the alarm time of the row last
                    // opened by SetEntryItem. DayOfWeek counts Sunday as 0, so adding 1 gives 1
                    // for Sunday through 7 for Saturday; a Wednesday outbreak, for example, yields
                    // 4. If _alarmTime is null, the day stays 0.
                    if ((day == 0) && (_alarmTime != null))
                    {
                        day = (int)_alarmTime.LocalTime.DayOfWeek + 1;
                    }

                    //アラームログ修正権限を取得
                    CommandInfo commandInfo;
                    // QueryCommand fills commandInfo with the status of the alarm log command.
                    // Only Permit leads to the update; any other status leaves the database and
                    // the list untouched.
                    PermissionController.Instance.QueryCommand(COMMAND_TYPE_ALARMLOG, null, out commandInfo);

                    //アラームログ修正権限がある場合のみ更新処理を行う
                    if (commandInfo.CommandStatus == CommandStatus.Permit)
                    {
                        //更新
                        ASDBRemoteObjectManager.Instance.ASDB.UpdateAlarmLog(LogSeq, ReportId, SexId, AgeId, GroupId, Note, CountryId, day, ResultId); 

                        //**************************************
                        //修正したレコードを検索
                        //**************************************
                        //アラームリストを修正
                        var logInfoModels = new Collection<LogInfoModel>();
                        // After the update, the record is read back by LogSeq. Only a return of 0
                        // refreshes the list row and _alarmList and writes the operation log, so
                        // the screen shows the values read back rather than the typed ones.
                        if (ASDBRemoteObjectManager.Instance.ASDB.GetAlarmLog(LogSeq, ref logInfoModels) == 0)
                        {
                            UpdateReportList(logInfoModels);

                            // Records the alarm log update in the operation log under the
                            // OPE_LOG_UPDATE_ALARMLOG key.
                            OperationLogWriterLap("OPE_LOG_UPDATE_ALARMLOG",
                                             false,
                                             false,
                                             false);
                        }
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    //カーソルを元に戻す
                    Cursor = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// 検索リスト更新
        /// </summary>
        /// <param name="logInfoModels">警報ログ情報のコレクション</param>
        private void UpdateReportList(Collection<LogInfoModel> logInfoModels)
        {
            // Patches the rows and cached records that match the given records by LogSeq.
            APLog.Print("ReportEntryForm", APLog.LogLevel.Information, "UpdateReportList()");

            // BeginUpdate holds back repainting until EndUpdate at the end, so all patched rows
            // redraw once.
            lvwReportList.BeginUpdate();
            // The sorter is detached, as the builders do; the next column click attaches it again.
            lvwReportList.ListViewItemSorter = null;

            // For each returned record, rows are matched by comparing the LogSeq column text with
            // the record's LogSeq, and only the first matching row is patched. Every row is cast
            // to AlarmListItem, the type both builders insert.
            foreach (var logInfoModel in logInfoModels)
            { 
                foreach (AlarmListItem lvi in lvwReportList.Items)
                {
                    if (lvi.SubItems[lvwHdrIdxLogSeq] != null)
                    {
                        if (lvi.SubItems[lvwHdrIdxLogSeq].Text == logInfoModel.LogSeq.ToString())
                        {
                            // date time
                            var astDT = new AsDateTime(logInfoModel.OutbreakTime, logInfoModel.TimeZone, logInfoModel.SummerTimeFlag);
                            var dtStr = _asDateformatter.FormatDateTime(astDT, "/", ":");

                            // Cells are rewritten at their lvwHdrIdx positions with plain display
                            // texts. Unlike the detailed builder, the values are not checked
                            // against the type's lists, and the report type column is left
                            // unchanged.
                            lvi.Text = dtStr;
                            //日
                            lvi.SubItems[lvwHdrIdxSearchDayOfWeek].Text = DispDayOfWeek(logInfoModel.SearchDayOfWeek);
                            //カメラ名称
                            lvi.SubItems[lvwHdrIdxDispCameraName].Text = logInfoModel.DispCameraName;
                            //発報内容
                            lvi.SubItems[lvwHdrIdxReportId].Text = DispReportId(logInfoModel.ReportId);
                            //性別
                            lvi.SubItems[lvwHdrIdxSexId].Text = DispSexId(logInfoModel.SexId);
                            //年代
                            lvi.SubItems[lvwHdrIdxAgeId].Text = DispAgeId(logInfoModel.AgeId);
                            //グループ
                            lvi.SubItems[lvwHdrIdxGroupId].Text = DispGroupId(logInfoModel.GroupId);
                            //PlaySearchTime
                            lvi.SubItems[lvwHdrIdxSearchDateTime].Text = logInfoModel.SearchDateTime.ToString("yyyyMMddHHmmss");
                            //logSeq
                            lvi.SubItems[lvwHdrIdxLogSeq].Text = logInfoModel.LogSeq.ToString();
                            //備考
                            lvi.SubItems[lvwHdrIdxNote].Text = logInfoModel.Note;
                            //提供文字列
                            lvi.SubItems[lvwHdrIdxLogContents].Text = logInfoModel.LogContents;
                            //国籍
                            lvi.SubItems[lvwHdrIdxDispCountryId].Text = DispCountryId(logInfoModel.CountryId);
                            //カテゴリ区分
                            lvi.SubItems[lvwHdrIdxCategoryDiv].Text = logInfoModel.CategoryDiv.ToString();
                            //文字列ID
                            lvi.SubItems[lvwHdrIdxMessageId].Text = logInfoModel.MessageId.ToString();
                            //判定結果
                            lvi.SubItems[lvwHdrIdxResultId].Text = DispResultId(logInfoModel.ResultId);


                            //ReportIDとResultIDの値が未入力の場合、入力欄をグレーで表示
                            if (string.IsNullOrEmpty(lvi.SubItems[lvwHdrIdxReportId].Text)
                                || lvi.SubItems[lvwHdrIdxReportId].Text == SPACE)
                            {
                                // A missing content grays only its cell; UseItemStyleForSubItems
                                // must be false for that to show.
                                lvi.UseItemStyleForSubItems = false;
                                lvi.SubItems[lvwHdrIdxReportId].BackColor = NOINPUT_BACKCOLOR;   // ReportIDのセル背景をグレーに
                            }
                            else if (string.IsNullOrEmpty(lvi.SubItems[lvwHdrIdxResultId].Text)
                                || lvi.SubItems[lvwHdrIdxResultId].Text == SPACE)
                            {
                                // Content is present but the result is missing, so the whole row
                                // turns gray.
                                lvi.UseItemStyleForSubItems = true;
                                // ReportIDとResultIDのセル背景をグレーに
                                lvi.BackColor = NOINPUT_RESULT_BACKCOLOR;
                            }
                            else
                            {
                                // A row that now has both values is reset to INPUT_BACKCOLOR,
                                // because it may still carry gray from before. Turning
                                // UseItemStyleForSubItems back on also hides any gray left on the
                                // content cell.
                                lvi.UseItemStyleForSubItems = true;
                                // 通常の背景色
                                lvi.BackColor = INPUT_BACKCOLOR;
                            }
                            // The patched row is selected and the list is focused, so the user
                            // sees the edited record.
                            lvwReportList.Focus();
                            lvi.Selected = true;
                            break;
                        }
                    }
                }
                // The cached record with the same LogSeq is replaced, keeping _alarmList in step
                // with the list. Only the first match is replaced.
                for (int i = 0; i < _alarmList.Count; i++)
                {
                    if (_alarmList[i].LogSeq == logInfoModel.LogSeq)
                    {
                        _alarmList[i] = logInfoModel;
                        break;
                    }
                }
            }
            lvwReportList.EndUpdate();
        }
        #endregion

        #region 発報履歴リストビュークリック（非表示状態）
        /// <summary>
        /// 発報履歴リストビュークリックイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスイベント</param>
        private void lvwReportList_MouseClick(object sender, MouseEventArgs e)
        {
            // A single click only writes a log line.
            APLog.Print("ReportEntryForm", APLog.LogLevel.Information, "lvwReportList_MouseClick()");

        }
        #endregion

        #region 発報履歴リスト選択〔ダブルクリック〕
        /// <summary>
        /// 履歴 ダブルクリックイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスイベント</param>
        private void lvwReportList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // As with the update button, a null argument counts as a left click. Only the left
            // button opens the row.
            if (null == e || e.Button == MouseButtons.Left)
            {
                APLog.Print("ReportEntryForm", APLog.LogLevel.Information, "lvwReportList_MouseDoubleClick()");

                DisplayInputsPlaybackStart(sender);
            }
        }

        /// <summary>
        /// 入力項目の表示と再生開始
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        private void DisplayInputsPlaybackStart(object sender)
        {
            // The finally block restores the default cursor whether the method returns early,
            // completes or throws.
            try
            {
                //カーソルを待機カーソルにする 
                Cursor = Cursors.WaitCursor;

                //Note State = 4(エラーあり入力中)の場合、エントリ選択不可とする。
                if (!CheckPosNotesState_4K())
                {
                    return;
                }

                // sender must be a ListView with a selection, because SelectedItems[0] throws when
                // nothing is selected. The catch rethrows that exception after the finally block
                // has reset the cursor.
                ListViewItem lvi = ((ListView)sender).SelectedItems[0];

                // The entry fields and _alarmTime are set first; the button state methods run
                // after them.
                SetEntryItem(lvi);

                // 検索、再生、停止、一時停止ボタン(画像/テキスト)使用可否設定
                SetAlarmPlayImageInfo();

                // 検索、再生、停止、一時停止ボタン使用可否設定
                SetDispButton();

            }
            catch
            {
                throw;
            }
            finally
            {
                //カーソルを元に戻す
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 入力項目の表示
        /// </summary>
        /// <param name="lvi">listviewItem</param>
        private void SetEntryItem(ListViewItem lvi)
        {
            //初期化
            InitEntryForm();

            //選択行の文字列を入力項目にセット
            dgvEntry1.Rows[DATAGRIDVIEW_INDEX_ZERO].Cells[COL_INDEX_DATE].Value = lvi.Text;
            // Row zero of each grid takes the texts of the selected row's columns, found by the
            // lvwHdrIdx indices. The update handler later reads these same cells back.
            dgvEntry1.Rows[DATAGRIDVIEW_INDEX_ZERO].Cells[COL_INDEX_WEEDDAY].Value = lvi.SubItems[lvwHdrIdxSearchDayOfWeek].Text;
            dgvEntry1.Rows[DATAGRIDVIEW_INDEX_ZERO].Cells[COL_INDEX_TYPE].Value = lvi.SubItems[lvwHdrIdxReportType].Text;
            dgvEntry1.Rows[DATAGRIDVIEW_INDEX_ZERO].Cells[COL_INDEX_CAM_NAME].Value = lvi.SubItems[lvwHdrIdxDispCameraName].Text;
            dgvEntry1.Rows[DATAGRIDVIEW_INDEX_ZERO].Cells[COL_INDEX_CONTENTS].Value = lvi.SubItems[lvwHdrIdxReportId].Text;
            dgvEntry1.Rows[DATAGRIDVIEW_INDEX_ZERO].Cells[COL_INDEX_NO].Value = lvi.SubItems[lvwHdrIdxLogSeq].Text;
            dgvEntry2.Rows[DATAGRIDVIEW_INDEX_ZERO].Cells[COL_INDEX_SEX].Value = lvi.SubItems[lvwHdrIdxSexId].Text;
            dgvEntry2.Rows[DATAGRIDVIEW_INDEX_ZERO].Cells[COL_INDEX_COUNTRY].Value = lvi.SubItems[lvwHdrIdxDispCountryId].Text;
            dgvEntry2.Rows[DATAGRIDVIEW_INDEX_ZERO].Cells[COL_INDEX_AGE].Value = lvi.SubItems[lvwHdrIdxAgeId].Text;
            dgvEntry2.Rows[DATAGRIDVIEW_INDEX_ZERO].Cells[COL_INDEX_GROUP].Value = lvi.SubItems[lvwHdrIdxGroupId].Text;
            dgvEntry2.Rows[DATAGRIDVIEW_INDEX_ZERO].Cells[COL_INDEX_RESULT].Value = lvi.SubItems[lvwHdrIdxResultId].Text;
            dgvEntry3.Rows[DATAGRIDVIEW_INDEX_ZERO].Cells[COL_INDEX_NOTE].Value = lvi.SubItems[lvwHdrIdxNote].Text;

            //プルダウンのコンボボックスを初期化、コンボボックスタイプが空白の行を追加
            clmContents.Items.Clear();
            clmSex.Items.Clear();
            clmCountry.Items.Clear();
            clmAge.Items.Clear();
            clmGroup.Items.Clear();
            clmResult.Items.Clear();

            // After clearing, each combo column gets SPACE as its first choice. This lets a blank
            // text copied from the list match an item, and places the ReportTypeManager choices
            // from index 1 on.
            clmContents.Items.Add(SPACE);
            clmSex.Items.Add(SPACE);
            clmCountry.Items.Add(SPACE);
            clmAge.Items.Add(SPACE);
            clmGroup.Items.Add(SPACE);
            clmResult.Items.Add(SPACE);

            // Every list is assigned in one of the two branches below.
            Collection<string> reportIDList = null;
            Collection<string> reportSexList = null;
            Collection<string> reportCountryList = null;
            Collection<string> reportAgeList = null;
            Collection<string> reportGroupList = null;
            Collection<string> reportResultList = null;

            //詳細検索設定
            if (_dispReportType == 0)
            {
                // In mode 0 every choice of each list is offered.
                reportIDList = ReportTypeManager.Instance.GetReportContentList();
                reportSexList = ReportTypeManager.Instance.GetReportSexList();
                reportCountryList = ReportTypeManager.Instance.GetReportCountryList();
                reportAgeList = ReportTypeManager.Instance.GetReportAgeList();
                reportGroupList = ReportTypeManager.Instance.GetReportGroupList();
                reportResultList = ReportTypeManager.Instance.GetReportResultList();

            }
            else
            {
                //アイテムを取得
                reportIDList = ReportTypeManager.Instance.GetReportContentList(
                                (string)dgvEntry1.Rows[DATAGRIDVIEW_INDEX_ZERO].Cells[COL_INDEX_TYPE].Value);
                // In detailed mode, the choices come from the lists for the report type just
                // copied into the type cell. These are the same lists the detailed builder checks
                // values against.
                reportSexList = ReportTypeManager.Instance.GetReportSexList(
                                (string)dgvEntry1.Rows[DATAGRIDVIEW_INDEX_ZERO].Cells[COL_INDEX_TYPE].Value);
                reportCountryList = ReportTypeManager.Instance.GetReportCountryList(
                                (string)dgvEntry1.Rows[DATAGRIDVIEW_INDEX_ZERO].Cells[COL_INDEX_TYPE].Value);
                reportAgeList = ReportTypeManager.Instance.GetReportAgeList(
                                (string)dgvEntry1.Rows[DATAGRIDVIEW_INDEX_ZERO].Cells[COL_INDEX_TYPE].Value);
                reportGroupList = ReportTypeManager.Instance.GetReportGroupList(
                                (string)dgvEntry1.Rows[DATAGRIDVIEW_INDEX_ZERO].Cells[COL_INDEX_TYPE].Value);
                reportResultList = ReportTypeManager.Instance.GetReportResultList(
                                (string)dgvEntry1.Rows[DATAGRIDVIEW_INDEX_ZERO].Cells[COL_INDEX_TYPE].Value);
            }

            //リストから取得した内容をコンボボックスのアイテムに追加
            for (int j = 0; j < reportIDList.Count; j++)
            {
                // Choices are appended in list order after the SPACE entry.
                clmContents.Items.Add(reportIDList[j]);
            }
            for (int j = 0; j < reportSexList.Count; j++)
            {
                clmSex.Items.Add(reportSexList[j]);
            }
            for (int j = 0; j < reportCountryList.Count; j++)
            {
                clmCountry.Items.Add(reportCountryList[j]);
            }
            for (int j = 0; j < reportAgeList.Count; j++)
            {
                clmAge.Items.Add(reportAgeList[j]);
            }
            for (int j = 0; j < reportGroupList.Count; j++)
            {
                clmGroup.Items.Add(reportGroupList[j]);
            }
            for (int j = 0; j < reportResultList.Count; j++)
            {
                clmResult.Items.Add(reportResultList[j]);
            }


            //文字列の長さに合わせてドロップダウンの幅調整
            clmContents.DropDownWidth = AdjustDropDownWidth(clmContents.Items, dgvEntry1.Font);
            // Each drop-down is widened to fit its longest item. Contents is measured in the first
            // grid's font and the other columns in the second grid's font.
            clmSex.DropDownWidth = AdjustDropDownWidth(clmSex.Items, dgvEntry2.Font);
            clmCountry.DropDownWidth = AdjustDropDownWidth(clmCountry.Items, dgvEntry2.Font);
            clmAge.DropDownWidth = AdjustDropDownWidth(clmAge.Items, dgvEntry2.Font);
            clmGroup.DropDownWidth = AdjustDropDownWidth(clmGroup.Items, dgvEntry2.Font);
            clmResult.DropDownWidth = AdjustDropDownWidth(clmResult.Items, dgvEntry2.Font);

            //国籍欄が空白の場合は、最初の国籍をセット
            if (string.IsNullOrEmpty(lvi.SubItems[lvwHdrIdxDispCountryId].Text)
                || lvi.SubItems[lvwHdrIdxDispCountryId].Text == SPACE)
            {
                // A blank country is replaced by the first real country, Items[1], because
                // Items[0] is SPACE. The check for two items skips this when no countries exist.
                // The value is written to cell 1 of dgvEntry2's row 0.
                if (clmCountry.Items.Count >= 2)
                {
                    dgvEntry2.Rows[0].Cells[1].Value = clmCountry.Items[1];
                }
            }

            //選択されている行の発報時刻を保持する
            var alarmListItem = lvi as AlarmListItem;
            // _alarmTime is updated only for AlarmListItem rows; for other items the previous
            // value stays. The update handler uses it to fill a missing weekday.
            if (alarmListItem != null)
            {
                _alarmTime = alarmListItem.AsDateTime;
            }

            // Selections are cleared after loading, so no cell shows as selected.
            dgvEntry1.ClearSelection();
            dgvEntry2.ClearSelection();
            dgvEntry3.ClearSelection();
        }

        /// <summary>
        /// 文字列の長さに合わせてドロップダウンの幅調整
        /// </summary>
        /// <param name="items">リストのアイテム</param>
        /// <param name="font">フォント</param>
        /// <returns>strMax</returns>
        private int AdjustDropDownWidth(DataGridViewComboBoxCell.ObjectCollection items, Font font)
        {
            // The result is the widest MeasureText width among the items plus 20 pixels. For
            // example, widths 60, 95 and 40 give 115, and an empty collection gives 20. The
            // foreach casts every item to string.
            int strMax = 0;
            foreach (string str in items)
            {
                strMax = Math.Max(strMax, TextRenderer.MeasureText(str, font).Width);
            }
            strMax += 20;
            return strMax;
        }

        /// <summary>
        /// 文字列の長さに合わせてドロップダウンの幅調整
        /// </summary>
        /// <param name="items">リストのアイテム</param>
        /// <param name="font">フォント</param>
        /// <returns>strMax</returns>
        private int AdjustDropDownWidth(ComboBox.ObjectCollection items, Font font)
        {
            // Same calculation as the other overload, but for a ComboBox item collection.
            int strMax = 0;
            foreach (string str in items)
            {
                strMax = Math.Max(strMax, TextRenderer.MeasureText(str, font).Width);
            }
            strMax += 20;
            return strMax;
        }
        #endregion

        #region クエリ日付変更
        /// <summary>
        /// 検索日付アップダウンの値が変更されたときのイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dtpSearchFromDate_ValueChanged(object sender, EventArgs e)
        {
            //検索ボタンの有効、無効を切り替え
            SetEnabledSearch();
        }
        /// <summary>
        /// 検索ボタンの有効、無効を切り替え処理
        /// </summary>
        private void SetEnabledSearch()
        {
            // The search picture and its label are enabled or disabled together.
            if (IsEnableSearch())
            {
                picReportEntrySearch.Enabled = true;
                lblReportEntrySearch.Enabled = true;
            }
            else
            {
                picReportEntrySearch.Enabled = false;
                lblReportEntrySearch.Enabled = false;
            }
        }
        /// <summary>
        /// 検索が可能であるか否かを判定する
        /// </summary>
        /// <returns>操作の可否</returns>
        private bool IsEnableSearch()
        {
            //日付を作成し、比較する
            var startDate = new DateTime(dtpSearchFromDate.Value.Year,
                                         dtpSearchFromDate.Value.Month,
                                         dtpSearchFromDate.Value.Day,
                                         0, 0, 0);
            // Only the calendar days are compared, with both times set to midnight.
            var endDate = new DateTime(dtpSearchToDate.Value.Year,
                                       dtpSearchToDate.Value.Month,
                                       dtpSearchToDate.Value.Day,
                                       0, 0, 0);

            //操作条件が成立するかを判定
            if (startDate > endDate)
            {
                // For example, a from-date of day 10 at 23:00 and a to-date of day 10 at 08:00
                // both become midnight of day 10 and pass, while day 11 to day 10 disables search.
                return false;
            }
            return true;
        }
        #endregion

        #region リストビュークリック時のソート
        /// <summary>
        /// リストビュークリック時のソート
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスイベント</param>
        private void lvwReportList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A null argument does nothing.
            if (null != e)
            {
                APLog.Print("ReportEntryForm", APLog.LogLevel.Information, "lvwEntryReport_ColumnClick()");

                // The sorter gets the column count and a SortColumn one past it before it is
                // attached. Attaching a sorter makes the ListView sort at once, so that first sort
                // runs with this value; with 15 columns, for example, SortColumn is 16.
                _itemSorter.ColumnCount = lvwReportList.Columns.Count;
                //最後に0列目でソートする
                _itemSorter.SortColumn = (lvwReportList.Columns.Count + 1);
                lvwReportList.ListViewItemSorter = _itemSorter;

                // The list is then sorted with Column set to the clicked column.
                _itemSorter.Column = e.Column;
                lvwReportList.Sort();
                // For the Date column, a second sort runs with SortColumn equal to the column
                // count, for example 15.
                if (e.Column == (int)ListHeaderIndex.Date)
                {
                    _itemSorter.SortColumn = lvwReportList.Columns.Count;
                    lvwReportList.Sort();
                }

                // SortColumn is left at the clicked column, the state the sorter keeps until the
                // next click.
                _itemSorter.SortColumn = e.Column;
            }
        }
        #endregion

        #region 配置発報チェックリスト作成
        /// <summary>
        /// 配置発報チェックリスト作成
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void cbxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The place check list is refilled from the keys of the selected type's place list,
            // with every entry checked.
            var reportPlaceList = ReportTypeManager.Instance.GetReportPlaceList((string)cbxType.SelectedItem);
            clbPlace.Items.Clear();
            foreach (var place in reportPlaceList.Keys)
            {
                clbPlace.Items.Add(place, true);
            }

            // The content, country, age and group lists are rebuilt for the selected type with
            // every entry checked, so changing the type starts with all filters on. The result
            // list is rebuilt the same way at the end; sex has no check list here.
            Collection<string> reportIDList = ReportTypeManager.Instance.GetReportContentList((string)cbxType.SelectedItem);
            Collection<string> reportCountryList = ReportTypeManager.Instance.GetReportCountryList((string)cbxType.SelectedItem);
            Collection<string> reportAgeList = ReportTypeManager.Instance.GetReportAgeList((string)cbxType.SelectedItem);
            Collection<string> reportGroupList = ReportTypeManager.Instance.GetReportGroupList((string)cbxType.SelectedItem);
            Collection<string> reportResultList = ReportTypeManager.Instance.GetReportResultList((string)cbxType.SelectedItem);
            clbLogContents.Items.Clear();
            clbCountry.Items.Clear();
            clbAge.Items.Clear();
            clbGroup.Items.Clear();
            clbResult.Items.Clear();

            for (int i = 0; i < reportIDList.Count; i++)
            {
                clbLogContents.Items.Add(reportIDList[i], true);
            }
            for (int i = 0; i < reportCountryList.Count; i++)
            {
                clbCountry.Items.Add(reportCountryList[i], true);
            }
            for (int i = 0; i < reportAgeList.Count; i++)
            {
                clbAge.Items.Add(reportAgeList[i], true);
            }
            for (int i = 0; i < reportGroupList.Count; i++)
            {
                clbGroup.Items.Add(reportGroupList[i], true);
            }
            for (int i = 0; i < reportResultList.Count; i++)
            {
                clbResult.Items.Add(reportResultList[i], true);
            }
        }
        #endregion  
        #endregion
    }
}
