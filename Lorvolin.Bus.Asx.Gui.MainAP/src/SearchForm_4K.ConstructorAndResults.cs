/*
 * Builds the event search form and turns recorder search text into result items. The constructor
 * sets the UI culture, builds and sizes the controls, hooks the progress-cancel and search-start
 * events, and stores the caller's playback delegates and equipment and camera collections in
 * fields. SearchResultOrganization parses the result text line by line. It converts each record
 * into a SearchResultItem whose time is tied to the equipment's time zone and daylight-saving
 * state, and it appends to shared result fields until the maximum count is reached. The error
 * handler treats the no-result code as completion: it releases the search API, updates the count
 * and progress, and reports completion to the search manager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl;
using Lorvolin.Bus.Asx.Gui.ScalingLibrary.DatePickerControl;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using EquipmentManager = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// ASR500専用イベント検索フォームクラス。
    /// </summary>
    public partial class SearchForm_4K : Form
    {
        //----------
        #region [コンストラクタ]

        
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="releasesSdPlayMode">SD再生モード解除処理メソッド。</param>
        /// <param name="oneStrokePlay">１ストローク再生処理メソッド。</param>
        /// <param name="stopPlayAllArea">全エリア再生処理停止処理メソッド。</param>
        /// <param name="stopReportEntry">レポート処理停止処理メソッド。</param>
        public SearchForm_4K(SetDisplaySdPlayMode releasesSdPlayMode, OneStrokePlay oneStrokePlay, StopPlayAllArea stopPlayAllArea, ClearImageArea clearOperationMonitorImageArea,
                            Collection<int> healthCheckNgEquipmentIdCollection, Collection<int> disconnectedCameraIdCollection, ResearchInfomation searchInfo,
                            StopReportEntry stopReportEntry)
        {
            // The UI culture comes from the application settings and is set before
            // InitializeComponent. Resource managers read the current UI culture, so the designer
            // resources and those read later in DealIndividualy come from that culture's resource
            // set.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);
            InitializeComponent();
            // Runs after InitializeComponent because it reconfigures controls created there and
            // copies sizes from the companion EH controls.
            DealIndividualy();

            // Searchイベントハンドラアタッチ
            this.workProgressEventDialog.Cancel += new EventHandler(this.SearchCancel);

            // デザイン変更
            this.ChageDesigner();

            //　処理委譲を受けたデリゲート型をフィールドに設定しておく
            this.searchManager.ASR500SearchStart += new EventHandler<ASR500StartSearchEventArgs>(searchMgr_SearchStart);

            // Each passed delegate is wrapped in a new delegate of the same type and kept in a
            // property. This lets the form later call back into the caller's SD-mode, playback,
            // image-clearing and report-stop routines.
            this.ReleasesSdPlayMode = new SetDisplaySdPlayMode(releasesSdPlayMode);
            this.StartPlay = new OneStrokePlay(oneStrokePlay);
            this.StopPlay = new StopPlayAllArea(stopPlayAllArea);
            this.ClearOperationMonitorImageArea = new ClearImageArea(clearOperationMonitorImageArea);
            this.StopElseImageArea = new StopReportEntry(stopReportEntry);

            // The collections and the search info are stored by reference, not copied, so later
            // changes the caller makes to them are seen by the form.
            this._healthCheckNgEquipmentIdCollection = healthCheckNgEquipmentIdCollection;
            this._disconnectedCameraIdCollection = disconnectedCameraIdCollection;
            this._researchInfo = searchInfo;
            // Esc is bound to the cancel button of the tab selected at this moment. The binding is
            // not revisited here when the tab changes, and a selected index other than 0 or 1
            // leaves CancelButton unset.
            this.rboEventSearchRecorderUnit.Focus();

            //ESC退避キーをタブ別で使用するボタンに設定する。
            if (tabSearch.SelectedIndex == 0)
                this.CancelButton = btnEventSearchCancel;
            else if (tabSearch.SelectedIndex == 1)
                this.CancelButton = btnVmdSearchCancel;

            // Starts empty. SearchResultOrganization adds one entry per converted result, and the
            // error handler reports its Count on completion.
            _resultItemRecordNoList = new Collection<string>();
           
        }

        #endregion
        //----------
        #region [メソッド]
        //----------
        #region [private method]

        /// <summary>
        /// 検索結果を設定する。
        /// </summary>
        /// <param name="source">検索結果テキスト</param>
        private void SearchResultOrganization(String source)
        {
            // Works in two passes over the text: the first splits it at CRLF and parses each line
            // into a VISearchResultItem, and the second converts those into SearchResultItem
            // objects. The first line is cut out here before the loop. Because start is 0,
            // Substring(start, end) takes exactly end characters, so for "A\r\nB" end is 1 and
            // destination is "A". An empty source leaves destination empty, so neither pass runs
            // and the match count becomes 0.
            string destination = "";
            int start = 0;
            int end = 0;
            SearchResultItem resultItem = new SearchResultItem();
            VISearchResultItem temp = new VISearchResultItem();
            Asr500SearchResultCollection ASR500_ResultItems = new Asr500SearchResultCollection();

            end = source.IndexOf("\r\n");
            if (end >= 0)
            {
                destination = source.Substring(start, end);
            }
            else
            {
                if (start < source.Length)
                {
                    destination = source.Substring(start);
                }
            }

            // The loop stops at the first empty destination, so an empty line in the middle of the
            // text also ends parsing and the lines after it are not read.
            while (destination.Length > 0)
            {
                temp = new VISearchResultItem();

                int resultstart = 0;
                int resultend = 0;

                //カンマ区切りで検索結果のステータスを格納
                resultend = destination.IndexOf(",");
                // A line holds seven fields in this order: camera index, start time, end time,
                // type, audio, time zone and time mode. Each of the first six ends at a comma, and
                // each next field begins one character past that comma.
                String unit = destination.Substring(0, resultend);

                // An empty camera-index field gives camera index 0 instead of being parsed.
                if (unit.Length > 0)
                {
                    temp.CameraIdx = int.Parse(unit);
                }
                else
                {
                    temp.CameraIdx = 0;
                }

                resultstart = resultend + 1;
                resultend = destination.IndexOf(",", resultstart);

                unit = destination.Substring(resultstart, resultend - resultstart);
                temp.StartTimeDate = unit;

                resultstart = resultend + 1;
                resultend = destination.IndexOf(",", resultstart);

                unit = destination.Substring(resultstart, resultend - resultstart);
                temp.EndTimeDate = unit;

                resultstart = resultend + 1;
                resultend = destination.IndexOf(",", resultstart);

                unit = destination.Substring(resultstart, resultend - resultstart);
                temp.Type = unit;

                resultstart = resultend + 1;
                resultend = destination.IndexOf(",", resultstart);

                unit = destination.Substring(resultstart, resultend - resultstart);
                // Only audio and time mode are parsed as integers; the start and end times, type
                // and time zone are kept as text.
                temp.Audio = int.Parse(unit);

                resultstart = resultend + 1;
                resultend = destination.IndexOf(",", resultstart);

                unit = destination.Substring(resultstart, resultend - resultstart);
                temp.TimeZone = unit;

                resultstart = resultend + 1;
                // The last field has no trailing comma, so it is the rest of the line after the
                // sixth comma.
                unit = destination.Substring(resultstart);
                temp.TimeMode = int.Parse(unit);

                ASR500_ResultItems.Add(temp);

                //スタート、及びエンドページ格納変数入替
                start = (end >= 0) ? end + 2 : source.Length;

                // The next line begins two characters past the CRLF just used. When the current
                // line had no CRLF, start moves to source.Length and destination becomes empty.
                // For "A\r\nB": after "A", start is 3 and no CRLF follows, so "B" is taken whole;
                // after "B", start is 4 and the loop ends.
                end = source.IndexOf("\r\n", start);
                if (end >= 0)
                {
                    // Now that start is past 0, the length is end - start.
                    destination = source.Substring(start, end - start);
                }
                else
                {
                    if (start < source.Length)
                    {
                        destination = source.Substring(start);
                    }
                    else
                    {
                        // Also reached when the text ends with CRLF, because start then equals
                        // source.Length.
                        destination = "";
                    }
                }
            }

            // Second pass: each parsed record becomes a SearchResultItem appended to the shared
            // result fields. The pass can stop before the last record when the maximum count is
            // reached.
            foreach (VISearchResultItem ASR500Item in ASR500_ResultItems)
            {
                resultItem = new SearchResultItem();
                DateTime currentTime = new DateTime();
                // Only the start time becomes the record time; the parsed end time, audio,
                // time-zone text and time mode are not copied into the result item. DateTime.Parse
                // reads the text with the thread's current culture and throws FormatException on
                // text it cannot read.
                currentTime = DateTime.Parse(ASR500Item.StartTimeDate);

                // The local time zone is the fallback when the equipment model lookup returns null
                // or when no entry in timeZoneInfos has a RegistIdx equal to the model's TimeZone.
                TimeZoneInfo timeZoneInfo = TimeZoneInfo.Local;

                // The equipment model is queried again for every record, always for the same
                // target equipment.
                EquipmentModel equipmentModel = getEquipmentModelInfo(this._ASR500_SearchTargetEquipmentInfo.EquipmentId);

                if (equipmentModel != null)
                {
                    for (int i = 0; i < this.timeZoneInfos.Length; i++)
                    {
                        if (this.timeZoneInfos[i].RegistIdx == equipmentModel.TimeZone)
                        {
                            String timeZoneId = this.timeZoneInfos[i].TimeZoneID;
                            // The first entry whose RegistIdx matches wins, and its TimeZoneID is
                            // looked up among the system time zones.
                            timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
                            break;
                        }
                    }
                }

                // -------------------------------------------------------------
                // 標準時刻 = 記録時刻 + 基本UTCオフセット
                DateTime adjustTime = currentTime + new TimeSpan(timeZoneInfo.BaseUtcOffset.Hours, timeZoneInfo.BaseUtcOffset.Minutes, 0);

                // DST -> ローカル時刻
                // 記録時刻をUtcとしてタイムゾーンの時刻に変換する
                DateTime currentToUtcTime = TimeZoneInfo.ConvertTimeFromUtc(currentTime, timeZoneInfo);

                // タイムゾーン設定で DST設定＝ 使用しているかを判別する　 使用している:true 使用していない:false
                bool useDST = false;
                // The recorded time is treated as UTC. adjustTime adds only the base offset, while
                // ConvertTimeFromUtc also applies the zone's daylight-saving rule, so the two
                // differ only when daylight saving is in effect at that instant. Example: with a
                // base offset of +1:00, a summer instant under a one-hour shift converts to 2
                // hours ahead against adjustTime's 1 hour, so useDST is true; a winter instant
                // gives 1 hour in both, so it stays false.
                if ((adjustTime.CompareTo(currentToUtcTime) != 0))
                {
                    useDST = true;
                }
                // -------------------------------------------------------------

                // 機器が所属しているタイムゾーンでの時間を取得する
                int offset = timeZoneInfo.BaseUtcOffset.Hours * 60 + timeZoneInfo.BaseUtcOffset.Minutes;
                // The offset is in minutes. For example, +9:00 gives 540, and -3:30 gives -210
                // because Hours and Minutes both carry the sign. AsDateTime receives the
                // unconverted recorded time together with this offset and the daylight-saving
                // flag.
                AsDateTime temp_time = new AsDateTime(currentTime, offset, useDST);

                // Channels are one-based: camera index 0 is channel 1. That channel number, not
                // the raw index, is used to look up the camera key of the target equipment.
                resultItem.ChannelId = ASR500Item.CameraIdx + 1;
                resultItem.CameraId = EquipmentManager.GetCameraKeyFromChannel(_ASR500_SearchTargetEquipmentInfo.EquipmentId, ASR500Item.CameraIdx + 1).CameraId;
                resultItem.EquipmentId = _ASR500_SearchTargetEquipmentInfo.EquipmentId;
                // This search yields no file name, frame, record number or text flag, so these get
                // fixed empty or zero values. The trigger keeps the raw type text from the line.
                resultItem.FileName = "";
                resultItem.FrameNo = 0;
                resultItem.RecordDateTime = temp_time;
                resultItem.RecordNo = "";
                resultItem.RecordTrigger = ASR500Item.Type;
                resultItem.TextExistence = 0;

                // _tempSearchResultItems is not cleared in this method, so its Count includes
                // items added before this call. The record-number list gets one empty string per
                // item converted here.
                this._tempSearchResultItems.Add(resultItem);
                this._resultItemRecordNoList.Add(resultItem.RecordNo);

                // Once the total reaches the maximum, the status records that the limit was hit
                // and the remaining parsed records are dropped. For example, with a maximum of 100
                // and 98 items already held, two more are added and the loop then breaks.
                if (this._tempSearchResultItems.Count >= this._ASR500_MaxSearchNums)
                {
                    this._outerStatus = SearchProcessStatus.MaxResultReach;
                    break;
                }
            }

            // This is the number of parsed records, not the number converted, so it can exceed the
            // items actually added when the limit stops the loop.
            this._searchMatchCount = ASR500_ResultItems.Count;

        }
        /// <summary>
        /// 機器情報を取得する。
        /// </summary>
        /// <returns>機器情報を返却する。</returns>
        private EquipmentModel getEquipmentModelInfo(int equipmentID)
        {
            // Returns null when the command query gives no command, when its status is not
            // Success, or when GetEquipmentInfo returns a nonzero value. In each of these cases
            // SearchResultOrganization falls back to the local time zone.
            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);
            if ((commandInfo != null) && (commandInfo.CommandStatus == CommandStatus.Success))
            {
                IEquipmentInfo equipmentInfo = (IEquipmentInfo)commandInfo.Command;
                EquipmentModel eqModel;

                if (equipmentInfo.GetEquipmentInfo(equipmentID, out eqModel) == 0)
                    return eqModel;
                else
                    return null;

            }
            else
                return null;
        }

        /// <summary>
        /// EvApi - Error時イベント処理。
        /// </summary>
        /// <param name="sender">イベント送信者。</param>
        /// <param name="e">エラー引数。</param>
        private void EvApiControl_Error(object sender, CALRIVEX.Lib.VIApi.ErrorArgs e)
        {
            // 該当イベントなしで検索終了
            if (e.ErrorCode == -13)
            {
                // Only this error code is handled here; other codes pass without action. The
                // status is set before the API is released, so the completion arguments carry
                // NoneOfResult.
                _outerStatus = SearchProcessStatus.NoneOfResult;
                if (_Opened)
                {
                    // _Opened makes close, unsubscribe and dispose happen only once. Both handlers
                    // are removed before Dispose, so the object's later status and error events no
                    // longer reach this form.
                    _evAPI.Close();
                    _Opened = false;

                    _evAPI.evSearchStatus -= new EventHandler<CALRIVEX.Lib.VIApi.SearchStatus>(
                        this.evSearchStatusComplete);
                    _evAPI.evError -= new EventHandler<CALRIVEX.Lib.VIApi.ErrorArgs> (this.EvApiControl_Error);
                    _evAPI.Dispose();
                }

                // The label shows the items already in the list view, so results listed before
                // this error are still counted.
                this.lblEventSearchResultCount.Text =
                    this.lvwEventSearchResult.Items.Count.ToString();

                // Progress goes straight to 100, with the list item count passed as the user
                // state.
                this.workProgressEventDialog.ReportProgress(100, lvwEventSearchResult.Items.Count);

                // 検索正常完了
                SearchCompleteEventArgs args = new SearchCompleteEventArgs(this._ASR500_SearchTargetEquipmentInfo, this._searchMatchCount, this._resultItemRecordNoList.Count, this._outerStatus);
                // The arguments carry the target equipment, the parsed match count, the number of
                // record numbers collected and the NoneOfResult status.
                searchManager.SearchComplete(args);
            }
        }

        #endregion

        /// <summary>
        /// Sets up the date pickers and check boxes in code. Each control takes its width and
        /// height from a companion EH control and its font and text from the resource entries under
        /// that EH name.
        /// </summary>
        private void DealIndividualy()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm_4K));

            // MinDate and MaxDate are set before Value because a Value outside the picker's range
            // throws ArgumentOutOfRangeException. ValueChanged is attached after Value, so setting
            // the initial value does not run ChangedSearchDateTime.
            this.dtpEventSearchToDate.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpEventSearchToDate.MaxDate = new System.DateTime(2034, 12, 31, 23, 59, 59, 0);
            this.dtpEventSearchToDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this.dtpEventSearchToDate.Name = "dtpEventSearchToDate";
            this.dtpEventSearchToDate.Value = new System.DateTime(2006, 8, 18, 0, 0, 0, 0);
            this.dtpEventSearchToDate.ValueChanged += new System.EventHandler(this.ChangedSearchDateTime);
            this.dtpEventSearchToDate.Width = EHEventSearchToDate.Width;
            this.dtpEventSearchToDate.Height = EHEventSearchToDate.Height;
            this.dtpEventSearchToDate.Font = (System.Drawing.Font)(resources.GetObject("EHEventSearchToDate.Font"));

            this.dtpEventSearchFromDate.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpEventSearchFromDate.MaxDate = new System.DateTime(2034, 12, 31, 23, 59, 59, 0);
            this.dtpEventSearchFromDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this.dtpEventSearchFromDate.Name = "dtpEventSearchFromDate";
            this.dtpEventSearchFromDate.Value = new System.DateTime(2006, 8, 18, 0, 0, 0, 0);
            this.dtpEventSearchFromDate.ValueChanged += new System.EventHandler(this.ChangedSearchDateTime);
            this.dtpEventSearchFromDate.Width = EHEventSearchFromDate.Width;
            this.dtpEventSearchFromDate.Height = EHEventSearchFromDate.Height;
            this.dtpEventSearchFromDate.Font = (System.Drawing.Font)(resources.GetObject("EHEventSearchFromDate.Font"));

            // The two VMD pickers use a later lower bound and a later initial value than the two
            // event pickers.
            this.dtpVmdSearchToDate.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpVmdSearchToDate.MaxDate = new System.DateTime(2034, 12, 31, 23, 59, 59, 0);
            this.dtpVmdSearchToDate.MinDate = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.dtpVmdSearchToDate.Name = "dtpVmdSearchToDate";
            this.dtpVmdSearchToDate.Value = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.dtpVmdSearchToDate.ValueChanged += new System.EventHandler(this.ChangedSearchDateTime);
            this.dtpVmdSearchToDate.Width = EHVmdSearchToDate.Width;
            this.dtpVmdSearchToDate.Height = EHVmdSearchToDate.Height;
            this.dtpVmdSearchToDate.Font = (System.Drawing.Font)(resources.GetObject("EHVmdSearchToDate.Font"));

            this.dtpVmdSearchFromDate.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpVmdSearchFromDate.MaxDate = new System.DateTime(2034, 12, 31, 23, 59, 59, 0);
            this.dtpVmdSearchFromDate.MinDate = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.dtpVmdSearchFromDate.Name = "dtpVmdSearchFromDate";
            this.dtpVmdSearchFromDate.Value = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.dtpVmdSearchFromDate.ValueChanged += new System.EventHandler(this.ChangedSearchDateTime);
            this.dtpVmdSearchFromDate.Width = EHVmdSearchFromDate.Width;
            this.dtpVmdSearchFromDate.Height = EHVmdSearchFromDate.Height;
            this.dtpVmdSearchFromDate.Font = (System.Drawing.Font)(resources.GetObject("EHVmdSearchFromDate.Font"));

            // This and the next five boxes raise StandardCheckedChanged into
            // chkiVMDEvent_CheckedChanged, and each has a distinct Tag string within this group.
            // Checked is set before the handler is attached, so the initial check does not call
            // that handler.
            this.chkRetentionDetect.Checked = true;
            this.chkRetentionDetect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRetentionDetect.Name = "chkRetentionDetect";
            this.chkRetentionDetect.Tag = "5";
            this.chkRetentionDetect.StandardCheckedChanged += new System.EventHandler(this.chkiVMDEvent_CheckedChanged);
            this.chkRetentionDetect.Text = resources.GetString("EHRetentionDetect.Text");
            this.chkRetentionDetect.Width = EHRetentionDetect.Width;
            this.chkRetentionDetect.Height = EHRetentionDetect.Height;
            this.chkRetentionDetect.Font = (System.Drawing.Font)(resources.GetObject("EHRetentionDetect.Font"));

            this.chkMotionDetect.Checked = true;
            this.chkMotionDetect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMotionDetect.Name = "chkMotionDetect";
            this.chkMotionDetect.Tag = "4";
            this.chkMotionDetect.StandardCheckedChanged += new System.EventHandler(this.chkiVMDEvent_CheckedChanged);
            this.chkMotionDetect.Text = resources.GetString("EHMotionDetect.Text");
            this.chkMotionDetect.Width = EHMotionDetect.Width;
            this.chkMotionDetect.Height = EHMotionDetect.Height;
            this.chkMotionDetect.Font = (System.Drawing.Font)(resources.GetObject("EHMotionDetect.Font"));

            this.chkInterferenceDetect.Checked = true;
            this.chkInterferenceDetect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInterferenceDetect.Name = "chkInterferenceDetect";
            this.chkInterferenceDetect.Tag = "3";
            this.chkInterferenceDetect.StandardCheckedChanged += new System.EventHandler(this.chkiVMDEvent_CheckedChanged);
            this.chkInterferenceDetect.Text = resources.GetString("EHInterferenceDetect.Text");
            this.chkInterferenceDetect.Width = EHInterferenceDetect.Width;
            this.chkInterferenceDetect.Height = EHInterferenceDetect.Height;
            this.chkInterferenceDetect.Font = (System.Drawing.Font)(resources.GetObject("EHInterferenceDetect.Font"));

            this.chkDirectionDetect.Checked = true;
            this.chkDirectionDetect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDirectionDetect.Name = "chkDirectionDetect";
            this.chkDirectionDetect.Tag = "2";
            this.chkDirectionDetect.StandardCheckedChanged += new System.EventHandler(this.chkiVMDEvent_CheckedChanged);
            this.chkDirectionDetect.Text = resources.GetString("EHDirectionDetect.Text");
            this.chkDirectionDetect.Width = EHDirectionDetect.Width;
            this.chkDirectionDetect.Height = EHDirectionDetect.Height;
            this.chkDirectionDetect.Font = (System.Drawing.Font)(resources.GetObject("EHDirectionDetect.Font"));

            this.chkLeftDetect.Checked = true;
            this.chkLeftDetect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLeftDetect.Name = "chkLeftDetect";
            this.chkLeftDetect.Tag = "1";
            this.chkLeftDetect.StandardCheckedChanged += new System.EventHandler(this.chkiVMDEvent_CheckedChanged);
            this.chkLeftDetect.Text = resources.GetString("EHLeftDetect.Text");
            this.chkLeftDetect.Width = EHLeftDetect.Width;
            this.chkLeftDetect.Height = EHLeftDetect.Height;
            this.chkLeftDetect.Font = (System.Drawing.Font)(resources.GetObject("EHLeftDetect.Font"));

            this.chkiVMDTerminalAlarm.Checked = true;
            this.chkiVMDTerminalAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkiVMDTerminalAlarm.Name = "chkiVMDTerminalAlarm";
            this.chkiVMDTerminalAlarm.Tag = "0";
            this.chkiVMDTerminalAlarm.StandardCheckedChanged += new System.EventHandler(this.chkiVMDEvent_CheckedChanged);
            this.chkiVMDTerminalAlarm.Text = resources.GetString("EHiVMDTerminalAlarm.Text");
            this.chkiVMDTerminalAlarm.Width = EHiVMDTerminalAlarm.Width;
            this.chkiVMDTerminalAlarm.Height = EHiVMDTerminalAlarm.Height;
            this.chkiVMDTerminalAlarm.Font = (System.Drawing.Font)(resources.GetObject("EHiVMDTerminalAlarm.Font"));


            // The check boxes from here on use CheckedChanged with chkEvent_CheckedChanged. Their
            // Tag strings are distinct within this group but form a separate set from the group
            // above, so "1" appears on both chkSchedule and chkLeftDetect.
            this.chkEVL.Checked = true;
            this.chkEVL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEVL.Name = "chkEVL";
            this.chkEVL.Tag = "9";
            this.chkEVL.CheckedChanged += new CheckBoxControlEventHandler(this.chkEvent_CheckedChanged);
            this.chkEVL.Text = resources.GetString("EHEVL.Text");
            this.chkEVL.Width = EHEVL.Width;
            this.chkEVL.Height = EHEVL.Height;
            this.chkEVL.Font = (System.Drawing.Font)(resources.GetObject("EHEVL.Font"));

            this.chkLoss.Checked = true;
            this.chkLoss.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLoss.Name = "chkLoss";
            this.chkLoss.Tag = "7";
            this.chkLoss.CheckedChanged += new CheckBoxControlEventHandler(this.chkEvent_CheckedChanged);
            this.chkLoss.Text = resources.GetString("EHLoss.Text");
            this.chkLoss.Width = EHLoss.Width;
            this.chkLoss.Height = EHLoss.Height;
            this.chkLoss.Font = (System.Drawing.Font)(resources.GetObject("EHLoss.Font"));

            this.chkVmd.Checked = true;
            this.chkVmd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVmd.Name = "chkVmd";
            this.chkVmd.Tag = "6";
            this.chkVmd.CheckedChanged += new CheckBoxControlEventHandler(this.chkEvent_CheckedChanged);
            this.chkVmd.Text = resources.GetString("EHVmd.Text");
            this.chkVmd.Width = EHVmd.Width;
            this.chkVmd.Height = EHVmd.Height;
            this.chkVmd.Font = (System.Drawing.Font)(resources.GetObject("EHVmd.Font"));

            this.chkSchedule.Checked = true;
            this.chkSchedule.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSchedule.Name = "chkSchedule";
            this.chkSchedule.Tag = "1";
            this.chkSchedule.CheckedChanged += new CheckBoxControlEventHandler(this.chkEvent_CheckedChanged);
            this.chkSchedule.Text = resources.GetString("EHSchedule.Text");
            this.chkSchedule.Width = EHSchedule.Width;
            this.chkSchedule.Height = EHSchedule.Height;
            this.chkSchedule.Font = (System.Drawing.Font)(resources.GetObject("EHSchedule.Font"));

            this.chkManual.Checked = true;
            this.chkManual.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkManual.Name = "chkManual";
            this.chkManual.Tag = "0";
            this.chkManual.CheckedChanged += new CheckBoxControlEventHandler(this.chkEvent_CheckedChanged);
            this.chkManual.Text = resources.GetString("EHManual.Text");
            this.chkManual.Width = EHManual.Width;
            this.chkManual.Height = EHManual.Height;
            this.chkManual.Font = (System.Drawing.Font)(resources.GetObject("EHManual.Font"));

            this.chkEmergency.Checked = true;
            this.chkEmergency.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEmergency.Name = "chkEmergency";
            this.chkEmergency.Tag = "2";
            this.chkEmergency.CheckedChanged += new CheckBoxControlEventHandler(this.chkEvent_CheckedChanged);
            this.chkEmergency.Text = resources.GetString("EHEmergency.Text");
            this.chkEmergency.Width = EHEmergency.Width;
            this.chkEmergency.Height = EHEmergency.Height;
            this.chkEmergency.Font = (System.Drawing.Font)(resources.GetObject("EHEmergency.Font"));

            this.chkCommandAlarm.Checked = true;
            this.chkCommandAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCommandAlarm.Name = "chkCommandAlarm";
            this.chkCommandAlarm.Tag = "5";
            this.chkCommandAlarm.CheckedChanged += new CheckBoxControlEventHandler(this.chkEvent_CheckedChanged);
            this.chkCommandAlarm.Text = resources.GetString("EHCommandAlarm.Text");
            this.chkCommandAlarm.Width = EHCommandAlarm.Width;
            this.chkCommandAlarm.Height = EHCommandAlarm.Height;
            this.chkCommandAlarm.Font = (System.Drawing.Font)(resources.GetObject("EHCommandAlarm.Font"));

            this.chkTerminalAlarm.Checked = true;
            this.chkTerminalAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTerminalAlarm.Name = "chkTerminalAlarm";
            this.chkTerminalAlarm.Tag = "4";
            this.chkTerminalAlarm.CheckedChanged += new CheckBoxControlEventHandler(this.chkEvent_CheckedChanged);
            this.chkTerminalAlarm.Text = resources.GetString("EHTerminalAlarm.Text");
            this.chkTerminalAlarm.Width = EHTerminalAlarm.Width;
            this.chkTerminalAlarm.Height = EHTerminalAlarm.Height;
            this.chkTerminalAlarm.Font = (System.Drawing.Font)(resources.GetObject("EHTerminalAlarm.Font"));

            // This is the only check box here whose Checked state is not set, so it keeps whatever
            // InitializeComponent gave it.
            this.chkSdMemory.Name = "chkSdMemory";
            this.chkSdMemory.Tag = "8";
            this.chkSdMemory.CheckedChanged += new CheckBoxControlEventHandler(this.chkEvent_CheckedChanged);
            this.chkSdMemory.Text = resources.GetString("EHSdMemory.Text");
            this.chkSdMemory.Width = EHSdMemory.Width;
            this.chkSdMemory.Height = EHSdMemory.Height;
            this.chkSdMemory.Font = (System.Drawing.Font)(resources.GetObject("EHSdMemory.Font"));

            this.chkSiteAlarm.Checked = true;
            this.chkSiteAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSiteAlarm.Name = "chkSiteAlarm";
            this.chkSiteAlarm.Tag = "3";
            this.chkSiteAlarm.CheckedChanged += new CheckBoxControlEventHandler(this.chkEvent_CheckedChanged);
            this.chkSiteAlarm.Text = resources.GetString("EHSiteAlarm.Text");
            this.chkSiteAlarm.Width = EHSiteAlarm.Width;
            this.chkSiteAlarm.Height = EHSiteAlarm.Height;
            this.chkSiteAlarm.Font = (System.Drawing.Font)(resources.GetObject("EHSiteAlarm.Font"));

            // The recorder-unit option is selected last, after all the check boxes are configured.
            this.rboEventSearchRecorderUnit.Checked = true;
            
        }

        #endregion
    }
}
