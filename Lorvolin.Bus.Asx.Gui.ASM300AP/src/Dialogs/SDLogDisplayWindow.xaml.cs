/*
 * Shows a camera's SD memory card log list in a WPF window, pages through it 30 rows at a time,
 * and lets the user open a recording from a row, download checked entries or save the visible rows
 * as CSV. On load the window picks one of two retrieval paths: an FTP-style file list through
 * _downLoadComponent, or, for models that pass the S2/Ambarella capability check, paged HTTP
 * recording-sequence searches through _httpDownLoadComponent. Both paths fill fFileList, and
 * DispFileList turns a 30-row slice of it into the grid rows in _sdlogfileList, the parallel
 * _logAllListInfo entries and the UTC times in _logDispListInfo. Camera clock settings fetched
 * into _dictSetData drive conversions between UTC and camera local time, including summer time
 * rules, in both directions. The Loaded handler must run before any search, since it sets
 * dlProcType and the summary range that unchecked date bounds fall back to.
 */
using System;
using static Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using MahApps.Metro.Controls;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using IComponentConnector = System.Windows.Markup.IComponentConnector;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// SDメモリのログリスト表示画面
    /// </summary>
    public partial class SDLogDisplayWindow : MetroWindow, IComponentConnector
    {
        #region constructor

        /// <summary>
        /// Ties the window to the selected area's camera: the equipment and camera ids come from
        /// the ImageInfo of _commonData._areaInfo[_commonData._selectArea], and the FTP and HTTP
        /// download components are looked up for that equipment. Everything that touches named
        /// controls has to follow InitializeComponent, which creates them. A command that is not
        /// Supported, or whose object fails the ICameraFtpDownload cast, leaves the matching
        /// component field null.
        /// </summary>
        public SDLogDisplayWindow(OperationContentData operationContentData, DownloadCommonControl downloadCommonControl)
        {
            InitializeComponent();
            // The Duration column and SDMemoryStackPanel start hidden, and nothing else in this
            // class makes them visible again.
            this.DurationColumn.Visibility = Visibility.Hidden;
            this.SDMemoryStackPanel.Visibility = Visibility.Hidden;
            _downloadCommonControl = downloadCommonControl;
            _commonData = operationContentData;
            _sdcontrol = SdControl.Instance;

            // _sdlogfileList is a plain List, which raises no change notifications, so the grid
            // shows later Clear and Add calls only after dgvAlarm.Items.Refresh(); that is why
            // each path that rebuilds the list ends with a refresh.
            dgvAlarm.ItemsSource = _sdlogfileList;
            // Fills the four hour and minute combos and selects the current hour and minute, so
            // checked bounds start at the present time.
            SetComboBox();
            FromDatePicker.SelectedDate = DateTime.Now;
            ToDatePicker.SelectedDate = DateTime.Now;
            //カメラ情報取得
            _imageInfo = _commonData._areaInfo[_commonData._selectArea].imageInfo;

            _equipmentId = _imageInfo.equipmentID;
            _cameraId = _imageInfo.cameraID;

            // rbtnStream1 starts selected; dlProcType still holds its default 0 (NEW) here, so
            // rbtnStream1_Checked, if it runs at this point, does not fetch a summary.
            rbtnStream1.IsChecked = true;
            chkAlarmLog.IsChecked = true;
            chkManualLog.IsChecked = true;

            //SD Download Componentを取得のために
            CommandInfo sdCommand = EquipmentManager.Instance.QueryCommand(this._equipmentId, "SDMemoryCardOperation", null);
            if (sdCommand.CommandStatus == CommandStatus.Supported)
            {
                try
                {
                    // A command object that does not implement ICameraFtpDownload throws
                    // InvalidCastException here; it is only logged and _downLoadComponent stays
                    // null.
                    _downLoadComponent = (ICameraFtpDownload)sdCommand.Command;
                }
                catch (Exception ex)
                {
                    APLog.Print("SDLogListDispForm", APLog.LogLevel.DEBUG, "SDLogListDispForm() Exception=" + ex.ToString());
                }
            }

            //SD Download HTTP Componentを取得のために
            CommandInfo sdCgiCommand = EquipmentManager.Instance.QueryCommand(this._equipmentId, "SDMemoryCardCgiOperation", null);
            if (sdCgiCommand.CommandStatus == CommandStatus.Supported)
            {
                try
                {
                    _httpDownLoadComponent = (ICameraFtpDownload)sdCgiCommand.Command;
                }
                catch (Exception ex)
                {
                    APLog.Print("SDLogListDispForm", APLog.LogLevel.DEBUG, "SDLogListDispForm() Exception=" + ex.ToString());
                }
            }

            // Resource strings are copied into fields once; DispFileList maps lEventType codes
            // onto the event labels, and DispErrorMessage picks among the MF_MSG_TEXT strings.
            this.MF_DISP_LOGLIST_NUM = MainAPResource.MF_DISP_LOGLIST_NUM; // 中規モデルログリスト全XXX行
            this.MF_DISP_LOGLIST_EVENT_TYPE1 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE1; // HDD録画ログ
            this.MF_DISP_LOGLIST_EVENT_TYPE2 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE2; // 簡易同期ログ
            this.MF_DISP_LOGLIST_EVENT_TYPE3 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE3; // 起動ログ
            this.MF_DISP_LOGLIST_EVENT_TYPE5 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE5; // RS-485通信
            this.MF_DISP_LOGLIST_EVENT_TYPE6 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE6; // 時刻ログ
            // Type 10 uses a literal label rather than a resource string, so it stays the same
            // whatever MainAPResource supplies.
            this.MF_DISP_LOGLIST_EVENT_TYPE10 = "MAN/SCH"; // 手動記録OFF
            this.MF_DISP_LOGLIST_EVENT_TYPE11 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE11; // 自動復帰OFF
            this.MF_DISP_LOGLIST_EVENT_TYPE12 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE12; // FTP録画
            this.MF_DISP_LOGLIST_EVENT_TYPE13 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE13; // ネットワーク
            this.MF_DISP_LOGLIST_EVENT_TYPE14 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE14; // 端子1
            this.MF_DISP_LOGLIST_EVENT_TYPE15 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE15; // 端子2
            this.MF_DISP_LOGLIST_EVENT_TYPE16 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE16; // 端子3
            this.MF_DISP_LOGLIST_EVENT_TYPE17 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE17; // 画像内動体検知
            this.MF_DISP_LOGLIST_EVENT_TYPE18 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE18; // スマートコーディング
            this.MF_DISP_LOGLIST_EVENT_TYPE19 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE19; // 音声録音
            this.MF_DISP_LOGLIST_EVENT_TYPE20 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE20; // シーン変化検知
            this.MF_DISP_LOGLIST_EVENT_TYPE21 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE21; // インテリジェント画像認識
            this.MF_DISP_LOGLIST_EVENT_TYPE22 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE22; // 指定エリア侵入検知
            this.MF_DISP_LOGLIST_EVENT_TYPE23 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE23; // ラインオーバー検知
            this.MF_DISP_LOGLIST_EVENT_TYPE24 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE24; // 移動物体検知
            this.MF_DISP_LOGLIST_EVENT_TYPE25 = MainAPResource.MF_DISP_LOGLIST_EVENT_TYPE25; // HDμ録画

            this.MF_MSG_TEXT_LOGLIST_USER_ERR = MainAPResource.MF_MSG_TEXT_LOGLIST_USER_ERR; // ユーザー名またはパスワードが一致しません	
            this.MF_MSG_TEXT_LOGLIST_CONNECT_ERR = MainAPResource.MF_MSG_TEXT_LOGLIST_CONNECT_ERR; // ネットワーク設定またはポート番号を確認してください	
            this.MF_MSG_TEXT_LOGLIST_FUNCTION_ERR = MainAPResource.MF_MSG_TEXT_LOGLIST_FUNCTION_ERR; // <カメラ型式>側でネットワーク設定またはFTP設定をしてください	
            this.MF_MSG_TEXT_LOGLIST_OTHER_ERR = MainAPResource.MF_MSG_TEXT_LOGLIST_OTHER_ERR; // ネットワーク設定確認してください	
            this.MF_MSG_CAP_LOGLIST_ERR = MainAPResource.MF_MSG_CAP_LOGLIST_ERR; // ログリストダウンロードエラー

            // The camera name is appended to the XAML title in parentheses so several windows for
            // different cameras can be told apart.
            this.Title += "(" + this._imageInfo.cameraName + ")";

			// Subscribing here, after the initial IsChecked assignments above, means these
			// subscriptions do not write operation log entries for those initial checks.
			this.chkAlarmLog.Checked += new System.Windows.RoutedEventHandler(this.chkAlarmLog_Checked);
			this.chkManualLog.Checked += new System.Windows.RoutedEventHandler(this.chkManualLog_Checked);
        }

        #endregion

        #region event

        /// <summary>
        /// Runs once the window is attached to its HWND: forces software rendering, decides the
        /// retrieval path, prepares the summary range and then starts the first search by calling
        /// SearchStart_Click directly.
        /// </summary>
        private void SDLogDisplayWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // PresentationSource.FromVisual needs the window to be connected to its HWND, which it
            // is by the time Loaded fires; the SoftwareOnly setting applies to this window's
            // HwndTarget.
            HwndSource presentationSource = PresentationSource.FromVisual(this) as HwndSource;

            HwndTarget hwndTarget = presentationSource.CompositionTarget;
            if (hwndTarget.RenderMode != RenderMode.SoftwareOnly)
            {
                hwndTarget.RenderMode = RenderMode.SoftwareOnly;
            }

            //初期化
            bool result = false;

            MainAPResource.MF_DISP_LOGLIST_NUM.Replace("XXX", "0"); // トータル行数

            this.StartDateTime = new DateTime(2005, 1, 1, 0, 0, 0);
            this.LastDateTime = new DateTime(2034, 12, 31, 23, 59, 59);

            //SDストリーム２対応機種か判定
            if (!checkSDStream2())
            {
                rbtnStream2.IsEnabled = false;
            }

            //FARM-Sまたはambarella機種かどうか判定
            if (checkFarmS2Amba() == true)
            {
                // dlProcType selects the retrieval path in wpdSDSearch_DoWork and the summer time
                // handling in DispFileList and the row click handler, and is passed on to
                // EdgeRecording and OldSDDownloadProcess: OLD for models passing
                // CheckS2AmbaFunction, NEW otherwise.
                this.dlProcType = (int)GUI_TYPE.OLD;
            }
            else
            {
                this.dlProcType = (int)GUI_TYPE.NEW;
            }

            // FTP方式用
            if (this.dlProcType == (int)GUI_TYPE.NEW)
            {
                // The FTP path has no recording summary, so the summary range is set to the fixed
                // full range that unchecked search bounds fall back to; a non-zero return code
                // from SetFTPParameta is handed to DispErrorMessage.
                this._sumStartDateTime = new DateTime(2005, 1, 1, 0, 0, 0);
                this._sumLastDateTime = new DateTime(2034, 12, 31, 23, 59, 59);
                {
                    int ret = _downLoadComponent.SetFTPParameta();
                    if (ret != 0)
                    {
                        this.DispErrorMessage(ret);
                    }
                }
            }
            else
            {
                // CGI方式用
                result = this.getRecordingSummery(false);
            }

            SetMarkAtDateTime();

            SetDisplayDateTimeNow();

            //ログリスト取得開始
            this.SearchStart_Click(sender, e);
        }

        /// <summary>
        /// SDストリーム２対応機種かどうか判定
        /// </summary>
        /// <return>ture:対応機種 / false:非対応機種</return>
        private bool checkSDStream2()
        {

            // Only the first entry of the camera list decides the answer, because both branches of
            // the capability check break out of the loop. False also results when the CameraInfo
            // command is not Supported, GetCameraList returns non-zero or the list is empty; in
            // those cases the log line shows an empty catalog name and version.
            bool res = false;
            CommandInfo commandInfo;
            string catalogName = "";
            string versionNo = "";

            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Supported)
            {
                Collection<CameraModel> cameraList = new Collection<CameraModel>();
                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(this._equipmentId, ref cameraList) == 0)
                {
                    foreach (CameraModel cm in cameraList)
                    {
                        catalogName = cm.DispCatalogName;
                        versionNo = cm.VersionNo;
                        //カメラのバージョンがSDストリーム２対応しているかを確認
                        if (!CapabilityInfoCommon.CheckSDStream2(catalogName, versionNo))
                        {
                            break;
                        }
                        else
                        {
                            res = true;
                            break;
                        }
                    }
                }
            }

            if (res == false)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "checkSDStream2() Stream2 Nothing. " + catalogName + ", Version = " + versionNo);
            }
            return (res);
        }

        private bool checkFarmS2Amba()
        {

            // Follows the same first-entry rule as checkSDStream2, but with CheckS2AmbaFunction; a
            // true result makes the Loaded handler choose the CGI (OLD) path instead of the FTP
            // one.
            bool res = false;
            CommandInfo commandInfo;
            string catalogName = "";
            string versionNo = "";

            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Supported)
            {
                Collection<CameraModel> cameraList = new Collection<CameraModel>();
                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(this._equipmentId, ref cameraList) == 0)
                {
                    foreach (CameraModel cm in cameraList)
                    {
                        catalogName = cm.DispCatalogName;
                        versionNo = cm.VersionNo;
                        //カメラのバージョンがFARM-SまたはAmbarella対応しているかを確認
                        if (!CapabilityInfoCommon.CheckS2AmbaFunction(catalogName, versionNo))
                        {
                            break;
                        }
                        else
                        {
                            res = true;
                            break;
                        }
                    }
                }
            }

            if (res == false)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "checkFarmS2Amba() Not S2/Ambarella. " + catalogName + ", Version = " + versionNo);
            }
            return (res);
        }

        internal void DispErrorMessage(int errorNo)
        {
            // Maps a download-component return code onto one of the message strings copied in the
            // constructor: 721 to the user text, 723 to the connection text, 722, 724 and 725 to
            // the function text, and any other code, including negative ones, to the general
            // network text.
            string error = string.Empty;
            string errorMsg = string.Empty;
            switch (errorNo)
            {
                case 721: // ﾕｰｻﾞｰ認証エラー
                    error = this.MF_MSG_TEXT_LOGLIST_USER_ERR;  // ﾕｰｻﾞｰ名またはﾊﾟｽﾜｰﾄﾞが一致しません。
                    break;

                case 723: // 接続エラー
                    error = this.MF_MSG_TEXT_LOGLIST_CONNECT_ERR;

                    break;

                case 722:
                case 724:
                case 725: // ログリストの取得エラー
                    error = this.MF_MSG_TEXT_LOGLIST_FUNCTION_ERR;
                    break;

                default:
                    error = this.MF_MSG_TEXT_LOGLIST_OTHER_ERR;
                    break;
            }
        }

        /// <summary>
        /// 録画サマリ情報の取得
        /// </summary>
        /// <returns></returns>
        private bool getRecordingSummery(bool stream2)
        {
            // Fills _dictSetData from the camera and, through getRecordingSummary for the chosen
            // stream, sets _sumStartDateTime and _sumLastDateTime in camera local time. A bad HTTP
            // status, a 503, an unparsable date or an exception each leave the fixed full range
            // instead. It returns false for a failed settings request, a 503 or an exception; a
            // false getRecordingSummary result or an unparsable date still returns true.
            bool result = true;
            bool isDasta = false;
            HttpStatusCode status;
            status = this._httpDownLoadComponent.GetSetData(ref _dictSetData);
            if (status == HttpStatusCode.OK)
            {
                GetRecordingSummaryInfoCommon summeryInfo = new GetRecordingSummaryInfoCommon();
                try
                {
                    if (this._httpDownLoadComponent.getRecordingSummary(ref summeryInfo, stream2))
                    {
                        if (summeryInfo.StatusCode == HttpStatusCode.ServiceUnavailable) //503なら記録データ無しとはエラーとしない
                        {
                            this._sumStartDateTime = new DateTime(2005, 1, 1, 0, 0, 0);
                            this._sumLastDateTime = new DateTime(2034, 12, 31, 23, 59, 59);
                            result = false;
                        }
                        else
                        {
                            try
                            {
                                // DataFrom and DataTo are read by position: characters 0 to 3 give
                                // the year, 4 to 5 the month, 6 to 7 the day, 9 to 10 the hour, 11
                                // to 12 the minute and 13 to 14 the second, with index 8, the 'T',
                                // skipped; a shorter string or non-digit throws and lands in the
                                // catch below.
                                this._sumStartDateTime = new DateTime(int.Parse(summeryInfo.DataFrom.Substring(0, 4)),
                                int.Parse(summeryInfo.DataFrom.Substring(4, 2)),
                                int.Parse(summeryInfo.DataFrom.Substring(6, 2)),
                                int.Parse(summeryInfo.DataFrom.Substring(9, 2)),
                                int.Parse(summeryInfo.DataFrom.Substring(11, 2)),
                                int.Parse(summeryInfo.DataFrom.Substring(13, 2)));
                                this._sumLastDateTime = new DateTime(int.Parse(summeryInfo.DataTo.Substring(0, 4)),
                                int.Parse(summeryInfo.DataTo.Substring(4, 2)),
                                int.Parse(summeryInfo.DataTo.Substring(6, 2)),
                                int.Parse(summeryInfo.DataTo.Substring(9, 2)),
                                int.Parse(summeryInfo.DataTo.Substring(11, 2)),
                                int.Parse(summeryInfo.DataTo.Substring(13, 2)));
                                isDasta = true;
                            }
                            catch
                            {
                                this._sumStartDateTime = new DateTime(2005, 1, 1, 0, 0, 0);
                                this._sumLastDateTime = new DateTime(2034, 12, 31, 23, 59, 59);
                            }
                        }
                    }
                    else
                    {
                        this._sumStartDateTime = new DateTime(2005, 1, 1, 0, 0, 0);
                        this._sumLastDateTime = new DateTime(2034, 12, 31, 23, 59, 59);
                    }
                }
                catch (Exception e)
                {
                    this._sumStartDateTime = new DateTime(2005, 1, 1, 0, 0, 0);
                    this._sumLastDateTime = new DateTime(2034, 12, 31, 23, 59, 59);
                    result = false;
                }
            }
            else
            {
                APLog.Print("SDLogWindow", APLog.LogLevel.DEBUG, "SDLogListDispPortalCGIForm.getRecordingSummery() CGI送信エラー：" + status.ToString());
                result = false;
                // Clearing the settings on a failed request leaves _dictSetData empty, so the
                // conversion below and later TIMEZONE shifts in this window are skipped.
                if (this._dictSetData != null)
                {
                    this._dictSetData.Clear();
                }
                this._sumStartDateTime = new DateTime(2005, 1, 1, 0, 0, 0);
                this._sumLastDateTime = new DateTime(2034, 12, 31, 23, 59, 59);
            }

            var dft = new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation);
            // Both bounds, including the fixed fallback values, are shifted from UTC to camera
            // local time whenever settings are present; with TIMEZONE 540 outside summer time each
            // bound moves 540 minutes later.
            if (this._dictSetData != null && this._dictSetData.Count > 0)
            {
                this._sumStartDateTime = utcDTToCamLocalDT(this._sumStartDateTime, this._dictSetData);
                var testts1 = new AsDateTime(this._sumStartDateTime, 0, false);

                this._sumLastDateTime = utcDTToCamLocalDT(this._sumLastDateTime, this._dictSetData);
                var testtes2 = new AsDateTime(this._sumLastDateTime, 0, false);

            }

            return result;
        }

        /// <summary>
        /// Finds the nth occurrence of a weekday in a month and adds hours: week indexes DOW (0 is
        /// Sunday, 6 is Saturday) and day is the 1-based occurrence. A day larger than the number
        /// of matches picks the last match, so 5 in a month with four Sundays gives the fourth.
        /// Example: week 0, day 2, hour 2 in a month whose first Sunday is the 3rd gives the 10th
        /// at 02:00. A week outside 0 to 6 or a day below 1 throws.
        /// </summary>
        private DateTime getSpecificDate(int year, int month, int week, int day, int hour)
        {

            DayOfWeek[] DOW = new DayOfWeek[] { DayOfWeek.Sunday, DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday };
            DateTime trimDate;

            List<DateTime> daysMatchingDOW = new List<DateTime>();

            DayOfWeek searchDOW = DOW[week];

            for (DateTime testDate = new DateTime(year, month, 1); testDate.Month == month; testDate = testDate.AddDays(1))
            {
                if (testDate.DayOfWeek == searchDOW)
                {
                    daysMatchingDOW.Add(testDate);
                }
            }

            if (daysMatchingDOW.Count < day)
            {
                trimDate = daysMatchingDOW[daysMatchingDOW.Count - 1];
            }
            else
            {
                trimDate = daysMatchingDOW[day - 1];
            }

            trimDate = trimDate.AddHours(hour);
            return trimDate;
        }
        /// <summary>
        /// サマータイム判定(UTC用)
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        private bool isDSTbyUTC(DateTime dateTime, Dictionary<string, string> dic)
        {
            // Decides summer time for a UTC instant from the camera settings. STIME selects the
            // clock source: 0 never reports summer time, 1 asks Windows about the zone named by
            // PCTIMEZONEID, 2 builds start and end from the STIMES_ and STIMEE_ fields, and any
            // other value returns false. All twelve keys must be present or the answer is false,
            // even in modes 0 and 1.
            bool result = false;

            if (dic != null && dic.ContainsKey("TIMEZONE") &&
                dic.ContainsKey("STIME") &&
                dic.ContainsKey("STIMES_MON") &&
                dic.ContainsKey("STIMES_WEEK") &&
                dic.ContainsKey("STIMES_DOTW") &&
                dic.ContainsKey("STIMES_HOUR") &&
                dic.ContainsKey("STIMES_AMPM") &&
                dic.ContainsKey("STIMEE_MON") &&
                dic.ContainsKey("STIMEE_WEEK") &&
                dic.ContainsKey("STIMEE_DOTW") &&
                dic.ContainsKey("STIMEE_HOUR") &&
                dic.ContainsKey("STIMEE_AMPM"))
            {
                // A non-numeric STIME or rule field makes int.Parse throw FormatException out of
                // this method to its caller.
                int timeMode = int.Parse(dic["STIME"]);
                switch (timeMode)
                {
                    case 0: // サーバ時刻
                        result = false;
                        break;
                    case 1: // PC時刻
                        // SDビューワがサーバ
                        if (dic.ContainsKey("PCTIMEZONEID"))
                        {
                            result = System.TimeZoneInfo.FindSystemTimeZoneById(dic["PCTIMEZONEID"]).IsDaylightSavingTime(dateTime);
                        }
                        else
                        {
                            result = false;
                        }
                        break;
                    case 2: // NTP
                        int month = int.Parse(dic["STIMES_MON"]);
                        int week = int.Parse(dic["STIMES_WEEK"]);
                        int dow = int.Parse(dic["STIMES_DOTW"]);
                        int hour = int.Parse(dic["STIMES_HOUR"]);
                        // Converts the 12-hour fields to 24-hour: PM adds 12 except at 12, so 2 PM
                        // gives 14 and 12 PM stays 12, while 12 AM becomes 0.
                        if (int.Parse(dic["STIMES_AMPM"]) == 1)
                        {// PM
                            if (hour != 12)
                            {
                                hour += 12;
                            }
                        }
                        else
                        {// AM
                            if (hour == 12)
                            {
                                hour = 0;
                            }
                        }
                        int month2 = int.Parse(dic["STIMEE_MON"]);
                        int week2 = int.Parse(dic["STIMEE_WEEK"]);
                        int dow2 = int.Parse(dic["STIMEE_DOTW"]);
                        int hour2 = int.Parse(dic["STIMEE_HOUR"]);
                        if (int.Parse(dic["STIMEE_AMPM"]) == 1)
                        {// PM
                            if (hour2 != 12)
                            {
                                hour2 += 12;
                            }
                        }
                        else
                        {// AM
                            if (hour2 == 12)
                            {
                                hour2 = 0;
                            }
                        }
                        // The weekday field goes in as getSpecificDate's week argument and the
                        // occurrence as its day argument. The start is moved by minus TIMEZONE
                        // minutes into UTC; the end gets the same shift and one hour less. Example
                        // with TIMEZONE 60: a 02:00 local start compares as 01:00, a 03:00 local
                        // end as 01:00 as well.
                        DateTime PA_DstStartAt = getSpecificDate(dateTime.Year, month, dow, week, hour);
                        int timezone = int.Parse(dic["TIMEZONE"]);
                        PA_DstStartAt = PA_DstStartAt.AddMinutes(timezone * -1);
                        int year = dateTime.Year;
                        // A start month after the end month means the period crosses the new year,
                        // so the end is taken in the following year; for start month 10 and end
                        // month 3 the end lies in the next year's March. Both ends of the interval
                        // are exclusive.
                        if (month > month2)
                        {
                            year += 1;
                        }
                        DateTime PA_DstEndAt = getSpecificDate(year, month2, dow2, week2, hour2);
                        PA_DstEndAt = PA_DstEndAt.AddMinutes(timezone * -1);
                        PA_DstEndAt = PA_DstEndAt.AddHours(-1);
                        if (PA_DstStartAt < dateTime && dateTime < PA_DstEndAt)
                        {
                            result = true;
                        }
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// サマータイム判定
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        private bool isDST(DateTime dateTime, Dictionary<string, string> dic)
        {
            // Applies the same settings and modes as isDSTbyUTC to a camera local time, so start
            // and end stay in local time without the TIMEZONE and one-hour shifts; it also checks
            // the period that began in the previous year.
            bool result = false;

            if (dic != null && dic.ContainsKey("TIMEZONE") &&
                dic.ContainsKey("STIME") &&
                dic.ContainsKey("STIMES_MON") &&
                dic.ContainsKey("STIMES_WEEK") &&
                dic.ContainsKey("STIMES_DOTW") &&
                dic.ContainsKey("STIMES_HOUR") &&
                dic.ContainsKey("STIMES_AMPM") &&
                dic.ContainsKey("STIMEE_MON") &&
                dic.ContainsKey("STIMEE_WEEK") &&
                dic.ContainsKey("STIMEE_DOTW") &&
                dic.ContainsKey("STIMEE_HOUR") &&
                dic.ContainsKey("STIMEE_AMPM"))
            {
                int timeMode = int.Parse(dic["STIME"]);
                switch (timeMode)
                {
                    case 0: // サーバ時刻
                        result = false;
                        break;
                    case 1: // PC時刻
                        if (dic.ContainsKey("PCTIMEZONEID"))
                        {
                            result = System.TimeZoneInfo.FindSystemTimeZoneById(dic["PCTIMEZONEID"]).IsDaylightSavingTime(dateTime);
                        }
                        else
                        {
                            result = false;
                        }
                        break;
                    case 2: // NTP
                        int month = int.Parse(dic["STIMES_MON"]);
                        int week = int.Parse(dic["STIMES_WEEK"]);
                        int dow = int.Parse(dic["STIMES_DOTW"]);
                        int hour = int.Parse(dic["STIMES_HOUR"]);
                        if (int.Parse(dic["STIMES_AMPM"]) == 1)
                        {// PM
                            if (hour != 12)
                            {
                                hour += 12;
                            }
                        }
                        else
                        {// AM
                            if (hour == 12)
                            {
                                hour = 0;
                            }
                        }
                        int month2 = int.Parse(dic["STIMEE_MON"]);
                        int week2 = int.Parse(dic["STIMEE_WEEK"]);
                        int dow2 = int.Parse(dic["STIMEE_DOTW"]);
                        int hour2 = int.Parse(dic["STIMEE_HOUR"]);
                        if (int.Parse(dic["STIMEE_AMPM"]) == 1)
                        {// PM
                            if (hour2 != 12)
                            {
                                hour2 += 12;
                            }
                        }
                        else
                        {// AM
                            if (hour2 == 12)
                            {
                                hour2 = 0;
                            }
                        }
                        DateTime PA_DstStartAt = getSpecificDate(dateTime.Year, month, dow, week, hour);
                        int year = dateTime.Year;
                        if (month > month2)
                        {
                            year += 1;
                        }
                        DateTime PA_DstEndAt = getSpecificDate(year, month2, dow2, week2, hour2);
                        if (PA_DstStartAt < dateTime && dateTime < PA_DstEndAt)
                        {
                            result = true;
                        }

						// 年をまたぐサマー期間
						if (month > month2)
						{
							// For a period that crosses the new year, an early-year time belongs
							// to the period that began the year before: with start month 10 and
							// end month 3, a local time in February is tested against the previous
							// year's October start and this year's March end.
							DateTime dst1 = getSpecificDate(dateTime.Year - 1, month, dow, week, hour);
							year = dateTime.Year;
							DateTime dst2 = getSpecificDate(year, month2, dow2, week2, hour2);
							if (dst1 < dateTime && dateTime < dst2)
							{
								result = true;
							}
						}
                        break;
                }
            }
            return result;
        }



        /// <summary>
        /// UTC日時をカメラのローカル時刻に変換
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        private DateTime utcDTToCamLocalDT(DateTime dateTime, Dictionary<string, string> dic)
        {
            // Adds TIMEZONE minutes and then one more hour when isDSTbyUTC reports summer time for
            // the already shifted value. Example: UTC 00:30 with TIMEZONE 540 becomes 09:30, or
            // 10:30 in summer time. A null dictionary or any absent key returns the input
            // unchanged.
            DateTime result = dateTime;

            if (dic != null && dic.ContainsKey("TIMEZONE") &&
                dic.ContainsKey("STIME") &&
                dic.ContainsKey("STIMES_MON") &&
                dic.ContainsKey("STIMES_WEEK") &&
                dic.ContainsKey("STIMES_DOTW") &&
                dic.ContainsKey("STIMES_HOUR") &&
                dic.ContainsKey("STIMES_AMPM") &&
                dic.ContainsKey("STIMEE_MON") &&
                dic.ContainsKey("STIMEE_WEEK") &&
                dic.ContainsKey("STIMEE_DOTW") &&
                dic.ContainsKey("STIMEE_HOUR") &&
                dic.ContainsKey("STIMEE_AMPM"))
            {
                APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraHttpDownloadComponent.utcDTToCamLocalDT() : TIMEZONE = " + dic["TIMEZONE"] + ", STIME = " + dic["STIME"]);
                int timezone = int.Parse(dic["TIMEZONE"]);
                result = result.AddMinutes(timezone);
                if (isDSTbyUTC(result, dic))
                {
                    APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "SDPlayComponent.GoToDate() : SUMMER TIME IN");
                    result = result.AddMinutes(60);
                }
            }
            return result;
        }


        private void SetMarkAtDateTime()
        {
        }

        private void SetDisplayDateTimeNow()
        {
            DateTime localDt = new DateTime(2005, 1, 1, 0, 0, 0);
            DateTime serverDt2 = new DateTime(2034, 12, 31, 23, 59, 59);
        }

        private void SearchStart_Click(object sender, RoutedEventArgs e)
        {
            // Starts a search: disables Download, Save and Search, empties the visible rows and
            // the UTC time list, reads the bounds through SetSearchDateTime and then runs the
            // whole search on the UI thread through GetLogList.
            DownloadButton.IsEnabled = false;
            SaveButton.IsEnabled = false;

            _logDispListInfo.Clear();
            _sdlogfileList.Clear();

            MainAPResource.MF_DISP_LOGLIST_NUM.Replace("XXX", "0"); // トータル行数

            SearchBtn.IsEnabled = false;

            if (SetSearchDateTime() == true)
            {
                // _tmpStartDateTime and _tmpLastDateTime feed only the HTTP search in
                // GetLogFileList_S2_Amba, and are set only when camera settings are present,
                // otherwise keeping their previous values. Converting to UTC can push a bound past
                // the fixed range, for example a start at the range minimum with TIMEZONE 540
                // lands 540 minutes before it, so each bound is clamped back.
                if (_dictSetData != null && _dictSetData.Count > 0)
                {
                    DateTime minDT = new DateTime(2005, 1, 1, 0, 0, 0);
                    DateTime maxDT = new DateTime(2034, 12, 31, 23, 59, 59);
                    this._tmpStartDateTime = camLocalDTToUtcDT(this.StartDateTime, this._dictSetData);
                    this._tmpLastDateTime = camLocalDTToUtcDT(this.LastDateTime, this._dictSetData);
                    // camLocalDTToUtcDT で制限値を超えたときは制限値に合わせる
                    if (this._tmpStartDateTime < minDT)
                    {
                        this._tmpStartDateTime = minDT;
                    }
                    if (this._tmpLastDateTime > maxDT)
                    {
                        this._tmpLastDateTime = maxDT;
                    }
                }
                GetLogList();
            }
            else
            {
                // A checked picker without a date stops here; the grid stays empty and only Search
                // is re-enabled.
                SearchBtn.IsEnabled = true;
            }
        }

        private void GetLogList()
        {
            wpdSDSearch_DoWork();
        }

        private DateTime camLocalDTToUtcDT(DateTime dateTime, Dictionary<string, string> dic)
        {
            DateTime result = dateTime;
            if (dic != null && dic.ContainsKey("TIMEZONE") &&
                dic.ContainsKey("STIME") &&
                dic.ContainsKey("STIMES_MON") &&
                dic.ContainsKey("STIMES_WEEK") &&
                dic.ContainsKey("STIMES_DOTW") &&
                dic.ContainsKey("STIMES_HOUR") &&
                dic.ContainsKey("STIMES_AMPM") &&
                dic.ContainsKey("STIMEE_MON") &&
                dic.ContainsKey("STIMEE_WEEK") &&
                dic.ContainsKey("STIMEE_DOTW") &&
                dic.ContainsKey("STIMEE_HOUR") &&
                dic.ContainsKey("STIMEE_AMPM"))
            {
                APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraHttpDownloadComponent.camLocalDTToUtcDT() : TIMEZONE = " + dic["TIMEZONE"] + ", STIME = " + dic["STIME"]);
                int timezone = int.Parse(dic["TIMEZONE"]);
                result = result.AddMinutes(timezone * -1);

                // サマー時間判定
                if (isDST(dateTime, dic))
                {
                    APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "SDPlayComponent.GoToDate() : SUMMER TIME IN");
                    result = result.AddMinutes(-60);
                }
            }
            return result;
        }

        /// <summary>
        /// Unchecked bounds fall back to the recording summary range, _sumStartDateTime to
        /// _sumLastDateTime. A checked bound is the picker's date plus the hour and minute combo
        /// values. It returns false when a checked picker has no date.
        /// </summary>
        private bool SetSearchDateTime()
        {

            StartDateTime = this._sumStartDateTime;
            LastDateTime = this._sumLastDateTime;

            //開始時間取得
            isCheckStartTime = isCheckEndTime = false;

            if (FromCheckBox.IsChecked == true)
            {
                if (!FromDatePicker.SelectedDate.HasValue)
                {
                    return false;
                }
                StartDateTime = FromDatePicker.SelectedDate.Value;
                // The combos hold int values, 0 to 23 and 0 to 59, read through ToString and
                // Double.Parse; hour 14 and minute 5 add 14 hours and 5 minutes to the picker's
                // date.
                StartDateTime = StartDateTime.AddHours(Double.Parse(FromHourComboBox.SelectedValue.ToString()));
                StartDateTime = StartDateTime.AddMinutes(Double.Parse(FromMinuteComboBox.SelectedValue.ToString()));
                isCheckStartTime = true;
            }

            //検索終了時間取得
            if (ToCheckBox.IsChecked == true)
            {
                if (!ToDatePicker.SelectedDate.HasValue)
                {
                    return false;
                }
                LastDateTime = ToDatePicker.SelectedDate.Value;
                LastDateTime = LastDateTime.AddHours(Double.Parse(ToHourComboBox.SelectedValue.ToString()));
                LastDateTime = LastDateTime.AddMinutes(Double.Parse(ToMinuteComboBox.SelectedValue.ToString()));
                isCheckEndTime = true;
            }

            // Equal bounds, for example both pickers checked with the same date, hour and minute,
            // are widened to the fixed full range; the check flags stay set, so the HTTP search
            // then sends the widened bounds.
            if (StartDateTime == LastDateTime)
            {
                //指定チェック　補正機能
                StartDateTime = new DateTime(2005, 1, 1, 0, 0, 0);
                LastDateTime = new DateTime(2034, 12, 31, 23, 59, 59);
            }
            return true;
        }

        private void wpdSDSearch_DoWork()
        {
            // Runs the path chosen in the Loaded handler; Save becomes available only when the
            // grid ends up with rows, and Search is re-enabled whatever the outcome.
            if (this.dlProcType == (int)GUI_TYPE.NEW)
            {
                GetLogFileList();
            }
            else
            {
                GetLogFileList_S2_Amba();
            }

            if (dgvAlarm.Items.Count > 0)
            {
                SaveButton.IsEnabled = true;
            }

            //検索停止
            SearchBtn.IsEnabled = true;
        }

        /// <summary>
        /// [GetLogFileList]	ログファイルの取得
        /// </summary>
        public void GetLogFileList()
        {

            // Lists log files through the FTP component into fFtpFileList, keeps entries within
            // StartDateTime to LastDateTime, drops an entry whose cAlarmDate equals the previous
            // kept entry's, reformats kept dates with the user's format when camera settings exist
            // and shows the newest page. _lastSearchType records which checkboxes were used for
            // the later save and download.
            int Ret = 0;
            fFtpFileList.Clear();
            fFileList.Clear();
            string OldDate = "";

            if ((chkAlarmLog.IsChecked == true) && (chkManualLog.IsChecked == true))
            {
                //第1ログと第2ログ（手動）を合計

                int AlarmRet = 0;
                int SheduleRet = 0;

                //第1ログ（警報）
                AlarmRet = _downLoadComponent.GetLogFileList(0, ref fFtpFileList);

                //表示は同じ日のものは最新のものを表示
                foreach (FoFtpFileListInfoDisp FtpFileInfoListDisp in fFtpFileList)
                {
                    if (FtpFileInfoListDisp.cAlarmDate != OldDate)
                    {
                        fFileList.Add(FtpFileInfoListDisp);
                        OldDate = FtpFileInfoListDisp.cAlarmDate;
                    }
                }

                // Nothing from the alarm pass remains in fFileList; OldDate still holds the alarm
                // list's last date, and the final loop starts comparing against it.
                fFileList.Clear();

                //第2ログ（手動）
                SheduleRet = _downLoadComponent.GetLogFileList(1, ref fFtpFileList);

                //　両方失敗したらエラーとする
                if (AlarmRet != 0 && SheduleRet != 0)
                {
                    // The combined search counts as failed only when both calls return non-zero; a
                    // failed result skips the display update below, leaving the grid as
                    // SearchStart_Click cleared it.
                    Ret = -1;
                }
                else
                {
                    Ret = 0;
                }

                _lastSearchType = 0;
            }
            else if (chkAlarmLog.IsChecked == true)
            {

                Ret = _downLoadComponent.GetLogFileList(0, ref fFtpFileList);
                _lastSearchType = 1;
            }
            else if (chkManualLog.IsChecked == true)
            {

                Ret = _downLoadComponent.GetLogFileList(1, ref fFtpFileList);
                _lastSearchType = 2;
            }

            //表示は同じ日のものは最新のものを表示
            foreach (FoFtpFileListInfoDisp FtpFileInfoListDisp in fFtpFileList)
            {
                FoFtpFileListInfoDisp res = FtpFileInfoListDisp;
                DateTime dt;
                // An entry whose cAlarmDate parses and lies outside the bounds is skipped; one
                // that does not parse is kept, with dt left at DateTime's default value, which is
                // what gets formatted when camera settings exist.
                if (DateTime.TryParse(FtpFileInfoListDisp.cAlarmDate, out dt)
                    && (dt < this.StartDateTime || dt > this.LastDateTime))
                {
                    continue;
                }
                if (FtpFileInfoListDisp.cAlarmDate != OldDate)
                {
                    OldDate = FtpFileInfoListDisp.cAlarmDate;
                    // Each kept entry retries the settings request while _dictSetData is still
                    // empty, so the fetch happens at most once per search when it succeeds.
                    if (this._dictSetData == null || this._dictSetData.Count == 0)
                    {
                        this._httpDownLoadComponent.GetSetData(ref _dictSetData);
                    }
                    if (this._dictSetData != null && this._dictSetData.Count > 0)
                    {
                        AsDateTime adt = new AsDateTime(dt, 0, false);
                        AsDateFormatter dft = new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation);
                        res.cAlarmDate = dft.FormatDateTime(adt);
                    }
                    fFileList.Add(res);
                }
            }

            // With Ret zero, a non-empty result shows the newest page through DispFileList(0) and
            // an empty one refreshes the already cleared grid.
            if (Ret == 0)
            {
                _logDispListInfo.Clear();

                if (fFileList.Count > 0)
                {
                    DispFileList(0);
                }
                else
                {
                    _sdlogfileList.Clear();
                    dgvAlarm.Items.Refresh();
                }
            }
        }

        public bool GetLogFileList_S2_Amba()
        {
            // Collects recordings through repeated HTTP sequence searches and builds all of
            // fFileList before anything is shown. Each pass asks FindRecordingSeqs for a search
            // token covering start_date to end_date on the selected stream, then fetches that
            // token's results. A page of exactly SEARCH_NUM rows triggers another pass starting
            // just after LatestRecording; a shorter page, an empty token, a 503 or an exception
            // ends the loop, and a 503 or exception also suppresses the display.
            int dispCounter = 0;
            bool okflg = false;

            //検索結果のクリア
            fFileList.Clear();

            string start = "";
            string createdAt = "";
            string dst = "";
            string lastWrittenAt = "";
            string eventTime = "";
            string src = "";
            string metadata = "";

            _logAllListInfo.Clear();

            int ReadCount = SEARCH_NUM;

            string nextSearchDT = "";

            GetRecSeqSearchResultsInfoCommon results = new GetRecSeqSearchResultsInfoCommon();

            string start_date = null;
            string end_date = null;
            bool error = false;
            // Only checked bounds are sent, as UTC text of the form yyyyMMddTHHmmss.<hundredths>Z
            // taken from the _tmp fields; an unchecked bound is passed as null. The hundredths
            // here are not zero padded, so 30 ms is written as .3.
            if (this.isCheckStartTime)
            {
                start_date = this._tmpStartDateTime.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "T" + this._tmpStartDateTime.ToString("HHmmss", CultureInfo.InvariantCulture) + "." + (this._tmpStartDateTime.Millisecond / 10).ToString(CultureInfo.InvariantCulture) + "Z";
            }
            if (this.isCheckEndTime)
            {
                end_date = this._tmpLastDateTime.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "T" + this._tmpLastDateTime.ToString("HHmmss", CultureInfo.InvariantCulture) + "." + (this._tmpLastDateTime.Millisecond / 10).ToString(CultureInfo.InvariantCulture) + "Z";
            }
            if (chkAlarmLog.IsChecked == true && chkManualLog.IsChecked == true)
            {
                this._lastSearchType = 0;
            }
            else if (chkAlarmLog.IsChecked == true)
            {
                this._lastSearchType = 1;
            }
            else if (chkManualLog.IsChecked == true)
            {
                this._lastSearchType = 2;
            }
            //HTTPが要求した件数に満たなくても、没データが存在する可能性があるので、終端の場合以外は全件取得してから画面表示する。
            while (ReadCount == SEARCH_NUM)
            {
                ReadCount = 0;

                //検索
                try
                {
                    FindRecSeqInfoCommon findResult = new FindRecSeqInfoCommon();
                    this._httpDownLoadComponent.FindRecordingSeqs(start_date, end_date, this.rbtnStream2.IsChecked.Value, ref findResult);
                    if (findResult.StatusCode == HttpStatusCode.ServiceUnavailable) //503なら記録データ無しとはエラーとしない
                    {
                        error = true;
                        break;
                    }
                    nextSearchDT = findResult.SearchToken;

                    if (nextSearchDT.Length == 0)
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    error = true;
                    break;
                }

                ReadCount = 0;

                //取得
                try
                {
                    this._httpDownLoadComponent.getRecordingSeqSearchResults(nextSearchDT, true, ref results);
                    if (results.StatusCode == HttpStatusCode.ServiceUnavailable) //503なら記録データ無しとはエラーとしない
                    {
                        error = true;
                        break;
                    }
                    ReadCount += results.StreamNum;

                    //次検索開始時刻
					DateTime dt = CGIDateToDateTime(results.LatestRecording) + new TimeSpan(0, 0, 0, 0, 10);
					// The next pass starts 10 ms, one hundredth, past the newest recording just
					// returned, so it is not fetched again: a LatestRecording ending in .03
					// seconds gives a next start ending in .04.
					start_date = DateTimeToCGIDate(dt);
                }
                catch (Exception ex)
                {
                    error = true;
                    break;
                }

                dispCounter += 10;

                for (int i = 0; i < results.StreamNum; i++)
                {
                    FoFtpFileListInfoDisp FtpFileInfoListDisp = new FoFtpFileListInfoDisp();

                    results.GetRecord(i, ref start, ref createdAt, ref dst, ref lastWrittenAt, ref eventTime, ref metadata, ref src);

                    // With camera settings the UTC start is formatted through AsDateTime using
                    // TIMEZONE and the record's dst flag, where "1" means summer time; without
                    // them CGIDateToDispDate formats it and marks summer time with an asterisk
                    // before the hour. cCreateTD and cLastWriteTD keep the raw start and createdAt
                    // strings.
                    if (this._dictSetData != null && this._dictSetData.Count > 0)
                    {
                        DateTime utc = this.CGIDateToDateTime(start);
                        int timeZone = int.Parse(this._dictSetData["TIMEZONE"]);
                        bool isDst = false;
                        if (!string.IsNullOrEmpty(dst) && dst == "1")
                        {
                            isDst = true;
                        }
                        var test2 = new AsDateTime(utc, timeZone, isDst);
                        var dft = new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation);
                        FtpFileInfoListDisp.cAlarmDate = dft.FormatDateTime(test2);

                    }
                    else
                    {
                        FtpFileInfoListDisp.cAlarmDate = this.CGIDateToDispDate(start, dst);
                    }
                    FtpFileInfoListDisp.cCreateTD = start;
                    FtpFileInfoListDisp.cLastWriteTD = createdAt;

                    // Event codes become the lEventType values that DispFileList turns into
                    // labels; an unrecognised code becomes 0, which DispFileList shows as
                    // "unknown".
                    switch (eventTime)
                    {
                        case "MN/SC": // 手動/スケジュール
                            FtpFileInfoListDisp.lEventType = 11;
                            break;
                        case "FTP": // FTP
                            FtpFileInfoListDisp.lEventType = 12;
                            break;
                        case "NWLST": // ネットワーク
                            FtpFileInfoListDisp.lEventType = 13;
                            break;
                        case "TRM1": // 端子1
                            FtpFileInfoListDisp.lEventType = 14;
                            break;
                        case "TRM2": // 端子2
                            FtpFileInfoListDisp.lEventType = 15;
                            break;
                        case "TRM3": // 端子3
                            FtpFileInfoListDisp.lEventType = 16;
                            break;
                        case "VMD": // 画像内動体検知
                            FtpFileInfoListDisp.lEventType = 17;
                            break;
                        case "COM": // スマートコーディング
                            FtpFileInfoListDisp.lEventType = 18;
                            break;
                        case "AUD": // 音声録音
                            FtpFileInfoListDisp.lEventType = 19;
                            break;
                        case "SCD": // シーン変化
                            FtpFileInfoListDisp.lEventType = 20;
                            break;
                        case "INT": // インテリジェント画像認識
                            FtpFileInfoListDisp.lEventType = 21;
                            break;
                        case "LOI": // 指定エリア侵入検知
                            FtpFileInfoListDisp.lEventType = 22;
                            break;
                        case "DIR": // ラインオーバー検知
                            FtpFileInfoListDisp.lEventType = 23;
                            break;
                        case "OBJ": // 移動物体検知
                            FtpFileInfoListDisp.lEventType = 24;
                            break;
                        case "CLD": // HDμ
                            FtpFileInfoListDisp.lEventType = 25;
                            break;
                        default: // 不明
                            FtpFileInfoListDisp.lEventType = 0;
                            break;
                    }
                    {
                        // A record is skipped when fFileList already holds one with the same
                        // displayed date and event type, across all passes; the check is a linear
                        // scan of fFileList for each record. MN/SC records are then kept only for
                        // search types 0 and 2, every other event only for 0 and 1, matching the
                        // Manual and Alarm checkboxes.
                        bool added = false;
                        foreach (FoFtpFileListInfoDisp x in this.fFileList)
                        {
                            if (x.cAlarmDate == FtpFileInfoListDisp.cAlarmDate
                                && x.lEventType == FtpFileInfoListDisp.lEventType)
                            {
                                added = true;
                                break;
                            }
                        }
                        if (!added)
                        {
                            if (eventTime == "MN/SC")
                            {
                                if (this._lastSearchType == 0
                                    || this._lastSearchType == 2)
                                {
                                    fFileList.Add(FtpFileInfoListDisp);
                                }
                            }
                            else
                            {
                                if (this._lastSearchType == 0
                                    || this._lastSearchType == 1)
                                {
                                    fFileList.Add(FtpFileInfoListDisp);
                                }
                            }
                        }
                    }
                }

                if (dispCounter > SEARCH_NUM)
                {
                    dispCounter = dispCounter % SEARCH_NUM;
                }
            }//　while (ReadCount == SEARCH_NUM)

            //　エラーが出なければ
            if (!error) //404でHDDサマリによる記録無の場合、取得データはある
            {
                //リスト表示
                if (fFileList.Count > 0)
                {
                    // Reached only when no pass hit a 503 or an exception; otherwise the grid
                    // stays as SearchStart_Click cleared it, even if earlier passes collected
                    // rows.
                    _logDispListInfo.Clear();
                    DispFileList(0);
                }
                else
                {
                    _sdlogfileList.Clear();
                    dgvAlarm.Items.Refresh();
                }
            }

            return okflg;
        }

        /// <summary>
        /// [DispFileList]	リストに表示する件数分のファイルをリストに格納する
        /// </summary>
        /// <param name="dir">2,0:最新 1:後へ　-1:戻る -2:最後</param>
        private void DispFileList(int dir)
        {
            // Shows up to 30 entries of fFileList, walking from index end down toward 0, so higher
            // indices appear first. dispAreaStartIdx keeps the highest index shown and
            // dispAreaEndIdx the lowest. dir 2 and 0 jump to the last index, 1 moves 30 up from
            // the current top, capped at the last index, -1 continues below the current lowest,
            // and -2 shows the lowest page. Besides the grid rows it rebuilds _logAllListInfo and
            // the UTC times in _logDispListInfo for the same slice.
            int i;
            int j;
            int start;
            int end = 0;

            _sdlogfileList.Clear();

            try
            {
                if (fFileList.Count == 0)
                {
                    return;
                }
                _logDispListInfo.Clear();
                _logAllListInfo.Clear();

                DateTime previousMaxDT = new DateTime(2034, 12, 31, 23, 59, 59);

                // 表示エリアのスタートと終わりを調整
                if (dispAreaStartIdx == -1)
                {//最初の一覧表示
                    // dispAreaStartIdx is -1 only before the first display, so the first call
                    // starts at the last index whatever dir says.
                    end = fFileList.Count - 1;
                }
                else
                {
                    if (dir == 2)
                    {
                        //最新
                        end = fFileList.Count - 1;
                    }
                    else if (dir == 1)
                    {
                        //後へ
                        start = this.dispAreaStartIdx;
                        if ((start + 30) > fFileList.Count - 1)
                        {
                            end = fFileList.Count - 1;
                        }
                        else
                        {
                            end = start + 30;
                        }
                    }
                    else if (dir == 0)
                    {
                        //最新に行く
                        end = fFileList.Count - 1;
                    }
                    else if (dir == -1)
                    {
                        //戻る
                        if (this.dispAreaEndIdx - 30 < 0)
                        {
                            end = 0;
                            // Near the bottom the page is pinned to indices 29 down to 0, or to
                            // every entry when there are 30 or fewer; the end = 0 above is always
                            // overwritten.
                            if ((fFileList.Count - 30) <= 0)
                            {
                                end = fFileList.Count - 1;
                            }
                            else
                            {
                                end = 29;
                            }
                        }
                        else
                        {
                            end = this.dispAreaEndIdx - 1;
                        }
                    }
                    else if (dir == -2)
                    {
                        //最後
                        if ((fFileList.Count - 30) <= 0)
                        {
                            end = fFileList.Count - 1;
                        }
                        else
                        {
                            end = 29;
                        }
                    }
                }
                // Example with 75 entries: the first display shows 74 down to 45 and stores 45 as
                // the lowest; -1 gives end 44 and shows 44 to 15; -1 again finds 15 minus 30 below
                // zero and shows 29 to 0; 1 from top 29 then gives end 59 and shows 59 to 30.
                dispAreaStartIdx = end;
                j = 0;

                i = end;
                // The loop stops after 30 rows or when i passes 0; afterwards i + 1 is the lowest
                // index shown, stored in dispAreaEndIdx.
                for (; 0 <= i && j < 30; i--, j++)
                {
                    LogListInfo logInfo = new LogListInfo();

                    logInfo.FileName = fFileList[i].cFilePath;
                    logInfo.AlarmDate = fFileList[i].cAlarmDate;
                    logInfo.RecStartDate = fFileList[i].cCreateTD;
                    logInfo.RecEndDate = fFileList[i].cLastWriteTD;
                    switch (fFileList[i].lEventType)
                    {
                        case 1:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE1;
                            break;
                        case 2:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE2;
                            break;
                        case 3:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE3;
                            break;
                        case 5:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE5;
                            break;
                        case 6:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE6;
                            break;
                        case 10:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE10;
                            break;
                        case 11:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE11;
                            break;
                        case 12:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE12; // FTP
                            break;
                        case 13:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE13; // ネットワーク
                            break;
                        case 14:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE14; // 端子1
                            break;
                        case 15:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE15; // 端子2
                            break;
                        case 16:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE16; // 端子3
                            break;
                        case 17:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE17; // 画像内動体検知
                            break;
                        case 18:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE18; // スマートコーディング
                            break;
                        case 19:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE19; // 音声録音
                            break;
                        case 20:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE20; // シーン変化検知
                            break;
                        case 21:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE21; // インテリジェント画像認識
                            break;
                        case 22:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE22; // 指定エリア侵入検知
                            break;
                        case 23:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE23; // ラインオーバー検知
                            break;
                        case 24:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE24; // 移動物体検知
                            break;
                        case 25:
                            logInfo.EventType = this.MF_DISP_LOGLIST_EVENT_TYPE25; // HDμ録画
                            break;
                        default:
                            logInfo.EventType = "unknown";  // 不明
                            break;
                    }


                    // _logAllListInfo and _sdlogfileList receive one entry per row in the same
                    // order, so row n of the grid and entry n of _logAllListInfo describe the same
                    // file.
                    _logAllListInfo.Add(logInfo);
                    var SD = new sdlogfile()
                    {
                        check = false,
                        TimeDate = logInfo.AlarmDate,
                        Duration = logInfo.RecTime,
                        Event = logInfo.EventType
                    };
                    _sdlogfileList.Add(SD);
                    DateTime dt;
                    string s = logInfo.AlarmDate;

                    // サマータイム判定
                    bool isDst = false;
                    // An asterisk in the displayed date marks summer time and is removed before
                    // parsing; on the NEW path with settings, isDST recomputes the flag from the
                    // camera rules instead. The time then goes back to UTC: minus TIMEZONE minutes
                    // only with settings, minus 60 more in summer time. Example: 10:30 marked with
                    // an asterisk and TIMEZONE 540 gives 00:30.
                    if (s.Contains("*"))
                    {
                        s = s.Replace("*", "");
                        isDst = true;
                    }
                    if (DateTime.TryParse(s, out dt))
                    {
                        if (this._dictSetData != null && this._dictSetData.Count > 0)
                        {
                            if (this.dlProcType == (int)GUI_TYPE.NEW)
                            {
                                isDst = isDST(dt, this._dictSetData);
                            }
                            int timezone = int.Parse(this._dictSetData["TIMEZONE"]);
                            dt = dt.AddMinutes(timezone * -1);
                        }
                        if (isDst)
                        {
                            dt = dt.AddMinutes(-60);
                        }
                        // Each distinct UTC time is stored once; the list is later handed to
                        // EdgeRecording together with the clicked row's time.
                        if (!_logDispListInfo.Contains(dt) && !String.IsNullOrEmpty(logInfo.AlarmDate))
                        {
                            _logDispListInfo.Add(dt);
                            APLog.Print("SDLogListDispForm", APLog.LogLevel.DEBUG, "DispFileList() アラームログ " + logInfo.AlarmDate);
                        }
                    }
                }//for end
                dispAreaEndIdx = i + 1;

                int nPage;
                if ((fFileList.Count % 30) == 0)
                {
                    nPage = fFileList.Count / 30;
                }
                else
                {
                    nPage = (fFileList.Count / 30);
                }

                int presPage;
                if ((dispAreaEndIdx % 30) == 0)
                {
                    presPage = dispAreaEndIdx / 30;
                }
                else
                {
                    presPage = dispAreaEndIdx / 30;
                }

            }
            catch
            {
                // Any exception, such as an unparsable TIMEZONE string, ends the fill early and is
                // only logged; the finally block still refreshes the grid so rows already added
                // appear.
                APLog.Print("SDLogListDispForm", APLog.LogLevel.DEBUG, "DispFileList() Error");
            }
            finally
            {
                dgvAlarm.Items.Refresh();
            }
        }//DispFileList end

        private DateTime CGIDateToDateTime(string cgiDate)
        {
            // Parses the 19-character CGI form into a UTC DateTime; the two digits after the dot
            // are hundredths, so .03 becomes 30 ms. Any other length, a null string or a parse
            // failure returns default(DateTime) rather than throwing.
            DateTime dt;
            try
            {
                //"20120830T153032.03Z"
                if (cgiDate != null && cgiDate.Length == 19)
                {
                    int year = 0;
                    int month = 0;
                    int day = 0;
                    int hour = 0;
                    int minute = 0;
                    int second = 0;
                    int millisec = 0;
                    year = int.Parse(cgiDate.Substring(0, 4));
                    month = int.Parse(cgiDate.Substring(4, 2));
                    day = int.Parse(cgiDate.Substring(6, 2));
                    hour = int.Parse(cgiDate.Substring(9, 2));
                    minute = int.Parse(cgiDate.Substring(11, 2));
                    second = int.Parse(cgiDate.Substring(13, 2));
                    if (cgiDate.Substring(11, 1) == "Z")
                    {
                        millisec = int.Parse(cgiDate.Substring(16, 1)) * 10;
                    }
                    else
                    {
                        millisec = int.Parse(cgiDate.Substring(16, 2)) * 10;
                    }
                    dt = new DateTime(year, month, day, hour, minute, second, millisec, System.DateTimeKind.Utc);
                }
                else
                {
                    dt = new DateTime();
                }
            }
            catch (Exception ex)
            {
                dt = new DateTime();
            }

            return dt;
        }

        private string DateTimeToCGIDate(DateTime dt)
        {
            // Inverse of CGIDateToDateTime with zero-padded fields and hundredths from Millisecond
            // / 10, so 45 ms becomes .04 and the last millisecond digit is dropped.
            string result = "";
            result = dt.Year.ToString("D4") + dt.Month.ToString("D2") + dt.Day.ToString("D2") + "T" + dt.Hour.ToString("D2") + dt.Minute.ToString("D2") + dt.Second.ToString("D2") + "." + (dt.Millisecond / 10).ToString("D2") + "Z";
            return result;
        }

        private string CGIDateToDispDate(string cgiDate, string cgiDst)
        {
            // Formats a 19-character CGI time for display when no camera settings are available,
            // ignoring the hundredths. With dst "1" an asterisk goes before the hour, the marker
            // that DispFileList and the row click handler strip and read back. Bad input yields an
            // empty string.
            string result = "";
            try
            {
                //"20120830T153032.03Z"
                if (cgiDate != null && cgiDate.Length == 19)
                {
                    DateTime dt;
                    int year = 0;
                    int month = 0;
                    int day = 0;
                    int hour = 0;
                    int minute = 0;
                    int second = 0;
                    year = int.Parse(cgiDate.Substring(0, 4));
                    month = int.Parse(cgiDate.Substring(4, 2));
                    day = int.Parse(cgiDate.Substring(6, 2));
                    hour = int.Parse(cgiDate.Substring(9, 2));
                    minute = int.Parse(cgiDate.Substring(11, 2));
                    second = int.Parse(cgiDate.Substring(13, 2));
                    dt = new DateTime(year, month, day, hour, minute, second, System.DateTimeKind.Utc);
                    if (!string.IsNullOrEmpty(cgiDst) && cgiDst == "1")
                    {
                        result = (new AsDateTime(dt, 0, true)).LocalTime.ToString("yyyy/MM/dd \\*HH:mm:ss");
                    }
                    else
                    {
                        result = (new AsDateTime(dt, 0, false)).LocalTime.ToString("yyyy/MM/dd HH:mm:ss");
                    }

                }
            }
            catch (Exception ex)
            {
                result = "";
            }
            return result;
        }

        private void dgvAlarm_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Turns the clicked row's displayed time back into UTC and hands it to
            // _sdcontrol.EdgeRecording with the page's UTC list and the selected stream. Here the
            // summer time hour is subtracted only when camera settings are present, and on the NEW
            // path isDST is consulted even without settings, where it returns false. A click off
            // any row, or on a date that does not parse, does nothing.
            APLog.Print("SDLogListDispForm", APLog.LogLevel.DEBUG, "dgvLog_CellClick()");
            sdlogfile sel = dgvAlarm.SelectedItem as sdlogfile;
            if (sel == null)
            {
                return;
            }

            string AlarmDate = sel.TimeDate;
            bool isDst = false;
            if (AlarmDate.Contains("*"))
            {
                AlarmDate = AlarmDate.Replace("*", "");
                isDst = true;
            }
            DateTime dt;
            if (DateTime.TryParse(AlarmDate, out dt))
            {
                if (this.dlProcType == (int)GUI_TYPE.NEW)
                {
                    isDst = isDST(dt, this._dictSetData);
                }
                if (this._dictSetData != null && this._dictSetData.Count > 0)
                {
                    int timezone = int.Parse(this._dictSetData["TIMEZONE"]);
                    dt = dt.AddMinutes(timezone * -1);
                    if (isDst)
                    {
                        dt = dt.AddMinutes(-60);
                    }
                }

                AsDateTime asdt = new AsDateTime(dt, 0, false);
                if (this.rbtnStream2.IsChecked == true)
                {
                    _sdcontrol.EdgeRecording(this._commonData._areaInfo[_commonData._selectArea].imageInfo, asdt, SdSearchStatus.Alarm, _logDispListInfo, StreamIndexInfo.Stream2, this.dlProcType);
                }
                else
                {
                    _sdcontrol.EdgeRecording(this._commonData._areaInfo[_commonData._selectArea].imageInfo, asdt, SdSearchStatus.Alarm, _logDispListInfo, StreamIndexInfo.Stream1, this.dlProcType);
                }
            }
        }

        #endregion

        private void MetroWindow_Closed(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// SDメモリに録画されたログをダウンロードする
        /// </summary>
        private void DownloadButton_Click(object sender, RoutedEventArgs e)
        {
            // Delegates to OldSDDownloadProcess with the grid, the page's LogListInfo list, the
            // raw FTP list and the search type; return values 2 and 3 each raise their own message
            // box, and any other value shows nothing here.
            int ret = 0;

            ret = _downloadCommonControl.OldSDDownloadProcess(this.dgvAlarm, this._logAllListInfo, this.fFtpFileList
                    , this._imageInfo, this.rbtnStream2.IsChecked.Value, this._lastSearchType, this.dlProcType);

            if (ret == 2)
            {
                MessageBox.Show(MainAPResource.MF_MSG_SD_RECORD_CGI_DL_ERR_PLAING,
                    MainAPResource.MF_MSG_SD_RECORD_DOWNLOAD_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else if (ret == 3)
            {
                MessageBox.Show(MainAPResource.MF_MSG_SD_RECORD_CGI_DL_ERR_DOWNLOADING,
                    MainAPResource.MF_MSG_SD_RECORD_DOWNLOAD_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // Repeats the folder dialog until a save starts, an error is shown or the dialog is
            // cancelled; declining the overwrite prompt loops back to the dialog. The chosen
            // folder is remembered in _downloadSelectedPath only once a save starts.
            bool repart = true;
            while (repart)
            {
                System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
                dialog.Description = MainAPResource.MF_ETC_FTPDOWNLOAD_FOLDER;
                dialog.SelectedPath = this._downloadSelectedPath;

                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Collection<string> nameList = new Collection<string>();
                    string logFileName = string.Empty;

                    // ファイル名取得
                    switch (_lastSearchType)
                    {
                        // The file name follows _lastSearchType: 0 for both logs, 1 for alarm, 2
                        // for manual; any other value leaves the name empty.
                        case 0:
                            logFileName = "m_alllog.csv";
                            break;
                        case 1:
                            logFileName = "m_alarm.csv";
                            break;
                        case 2:
                            logFileName = "m_local.csv";
                            break;
                    }
                    nameList.Add(logFileName);

                    //ﾌｧｲﾙ名称ﾁｪｯｸ
                    int count = 0;
                    // A count of 1 means the name already exists in the folder and -1 an error;
                    // any other value saves directly.
                    count = this._downLoadComponent.CheckFileNameINFolder(nameList, dialog.SelectedPath);

                    if (count == 1)
                    {
                        // 同じ名前リストあります
                        MessageBoxResult result = MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_REPETITION_ERR, MainAPResource.MF_MSG_MICSTART_TITLE,
                                    MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
                        if (result == MessageBoxResult.OK)
                        {
                            this.StartFtpLogFileSave(logFileName, dialog.SelectedPath);
                            this._downloadSelectedPath = dialog.SelectedPath;
                            repart = false;
                        }
                    }
                    else if (count == -1) //  エラー
                    {
                        MessageBox.Show(MainAPResource.BURN_FAILES, MainAPResource.MF_MSG_MICSTART_TITLE,
                                MessageBoxButton.OK, MessageBoxImage.Stop, MessageBoxResult.No);

                        repart = false;
                    }
                    else
                    {
                        this.StartFtpLogFileSave(logFileName, dialog.SelectedPath);
                        this._downloadSelectedPath = dialog.SelectedPath;
                        repart = false;
                    }
                }
                else
                {
                    repart = false;
                }
                dialog.Dispose();
                dialog = null;
            }
        }

        private void StartFtpLogFileSave(string strFileName, string path)
        {
            #region OperationLog
            // Writes the rows now in the grid, at most one page of 30, as CSV: a header line from
            // column 1 onward except column 2, then one line per row with TimeDate and Event. The
            // file is opened for overwrite in Shift_JIS and closed both on success and on any
            // exception.
            OperationLogWriter.Write("OPE_LOG_SD_DOWNLOAD_SAVE_LOG", _equipmentId, _cameraId, "OPE_LOG_FORMNAME_MAIN");
            #endregion

            // ダウンロードファイルの書き込みを　shift_jis　に変更する
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            StreamWriter sw = new StreamWriter(path + @"\" + strFileName, false, enc);

            try
            {
                int columnCount = dgvAlarm.Columns.Count;

                int noofcol = columnCount - 1;

                for (int k = 1; k < columnCount; k++)
                {
                    if (k != 2)
                    {
                        string headerText = ((DataGridTextColumn)dgvAlarm.Columns[k]).Header.ToString();

                        // Headers are quoted by the same rule as data fields in Write.
                        if (headerText.IndexOf('"') > -1 || headerText.IndexOf(',') > -1 || headerText.IndexOf('\r') > -1 || headerText.IndexOf('\n') > -1 || headerText.StartsWith(" ") || headerText.StartsWith("\t") || headerText.EndsWith(" ") || headerText.EndsWith("\t"))
                        {
                            if (headerText.IndexOf('"') > -1)
                            {
                                headerText = headerText.Replace("\"", "\"\"");
                            }
                            headerText = "\"" + headerText + "\"";
                        }
                        sw.Write(headerText);

                        // noofcol is the last column index, so a comma follows every written
                        // header except the last column's.
                        if (noofcol > k)
                        {
                            sw.Write(',');
                        }
                    }
                }
                sw.Write("\r\n");

                foreach (sdlogfile dynDataSD in dgvAlarm.Items)
                {
                    Write(dynDataSD.TimeDate, sw);
                    sw.Write(',');
                    Write(dynDataSD.Event, sw);
                    sw.Write("\r\n");
                }
                sw.Close();
            }
            catch (Exception)
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }

        private void Write(String field, StreamWriter streamWriter)
        {
            // Quotes a CSV field when it holds a quote, comma, CR or LF, or starts or ends with a
            // space or tab, and doubles inner quotes: a"b becomes "a""b".
            if ((field.IndexOf('"') > -1) || (field.IndexOf(',') > -1) || (field.IndexOf('\r') > -1)
            || (field.IndexOf('\n') > -1) || field.StartsWith(" ") || field.StartsWith("\t")
            || field.EndsWith(" ") || field.EndsWith("\t"))
            {
                if (field.IndexOf('"') > -1)
                {
                    field = field.Replace("\"", "\"\"");
                }
                field = "\"" + field + "\"";
            }
            streamWriter.Write(field);
        }

        /// <summary>
        /// [SetComboBox]	時刻用コンボボックス設定
        /// </summary>
        private void SetComboBox()
        {
            //From (Hours)
            DataTable dataTable = new DataTable();
            // Each combo gets a DataTable view with a display Text and an int Value; the row index
            // equals the value, so SelectedIndex = DateTime.Now.Hour selects the current hour, and
            // SetSearchDateTime reads SelectedValue as that number.
            dataTable.Columns.Add("Text", typeof(System.String));
            dataTable.Columns.Add("Value", typeof(System.Int32));

            for (int i = 0; i < 24; i++)
            {
                dataTable.Rows.Add(i.ToString(), i);
            }

            FromHourComboBox.DisplayMemberPath = "Text";
            FromHourComboBox.SelectedValuePath = "Value";
            FromHourComboBox.ItemsSource = dataTable.AsDataView();
            FromHourComboBox.SelectedIndex = DateTime.Now.Hour;

            //From (Minutes)
            DataTable dataTable2 = new DataTable();
            dataTable2.Columns.Add("Text", typeof(System.String));
            dataTable2.Columns.Add("Value", typeof(System.Int32));

            for (int i = 0; i < 60; i++)
            {
                dataTable2.Rows.Add(i.ToString(), i);
            }

            FromMinuteComboBox.DisplayMemberPath = "Text";
            FromMinuteComboBox.SelectedValuePath = "Value";
            FromMinuteComboBox.ItemsSource = dataTable2.AsDataView();
            // Minute combos run from 0 to 59, so the current minute is also a valid row index.
            FromMinuteComboBox.SelectedIndex = DateTime.Now.Minute;

            //To (Hours)
            DataTable dataTable3 = new DataTable();
            dataTable3.Columns.Add("Text", typeof(System.String));
            dataTable3.Columns.Add("Value", typeof(System.Int32));

            for (int i = 0; i < 24; i++)
            {
                dataTable3.Rows.Add(i.ToString(), i);
            }

            ToHourComboBox.DisplayMemberPath = "Text";
            ToHourComboBox.SelectedValuePath = "Value";
            ToHourComboBox.ItemsSource = dataTable3.AsDataView();
            ToHourComboBox.SelectedIndex = DateTime.Now.Hour;

            //To (Minutes)
            DataTable dataTable4 = new DataTable();
            dataTable4.Columns.Add("Text", typeof(System.String));
            dataTable4.Columns.Add("Value", typeof(System.Int32));

            for (int i = 0; i < 60; i++)
            {
                dataTable4.Rows.Add(i.ToString(), i);
            }

            ToMinuteComboBox.DisplayMemberPath = "Text";
            ToMinuteComboBox.SelectedValuePath = "Value";
            ToMinuteComboBox.ItemsSource = dataTable4.AsDataView();
            ToMinuteComboBox.SelectedIndex = DateTime.Now.Minute;
        }

        private void rbtnStream1_Checked(object sender, RoutedEventArgs e)
        {
            //SDストリーム２対応機種かつFTP接続以外の場合
            if (this.dlProcType == (int)GUI_TYPE.OLD)
            {
                // On the CGI path, switching stream refetches the settings and summary range for
                // that stream; it does not rerun the search, so the list changes only on the next
                // search.
                this.getRecordingSummery(false);
            }
        }

        private void rbtnStream2_Checked(object sender, RoutedEventArgs e)
        {
            //SDストリーム２対応機種かつFTP接続以外の場合
            if (this.dlProcType == (int)GUI_TYPE.OLD)
            {
                this.getRecordingSummery(true);
            }
        }

        private void TopButton_Click(object sender, RoutedEventArgs e)
        {
            DispFileList(2);
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            DispFileList(1);
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            DispFileList(-1);
        }

        private void BottomButton_Click(object sender, RoutedEventArgs e)
        {
            DispFileList(-2);
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Download is enabled while any grid row is checked; the scan stops at the first
            // checked row.
            bool isChecked = false;

            for (int i = 0; i < dgvAlarm.Items.Count; i++)
            {
                if (((sdlogfile)dgvAlarm.Items[i]).check == true)
                {
                    isChecked = true;
                    break;
                }
            }

            if (isChecked == true)
            {
                DownloadButton.IsEnabled = true;
            }
            else
            {
                DownloadButton.IsEnabled = false;
            }
        }

        private void HeaderCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Checks every row on the current page, the up to 30 rows in the grid, and refreshes
            // so the row checkboxes redraw.
            for (int i = 0; i < dgvAlarm.Items.Count; i++)
            {
                ((sdlogfile)dgvAlarm.Items[i]).check = true;
            }

            DownloadButton.IsEnabled = true;

            dgvAlarm.Items.Refresh();
        }

        private void HeaderCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < dgvAlarm.Items.Count; i++)
            {
                ((sdlogfile)dgvAlarm.Items[i]).check = false;
            }


            DownloadButton.IsEnabled = false;

            dgvAlarm.Items.Refresh();
        }

        private void chkAlarmLog_Checked(object sender, RoutedEventArgs e)
        {
            #region OperationLog
            // Writes an operation log entry only; the checkbox state itself is read at the next
            // search.
            CommonControlEvent.OperationLogWriterLap("OPE_LOG_SD_DOWNLOAD_ALARM_CHECK", false, false, false, this._commonData);
            #endregion
        }

        private void chkManualLog_Checked(object sender, RoutedEventArgs e)
        {
            #region OperationLog
            CommonControlEvent.OperationLogWriterLap("OPE_LOG_SD_DOWNLOAD_MANUAL_CHECK", false, false, false, this._commonData);
            #endregion
        }

        #region Member variables

        /// <summary>
        /// Page size that GetLogFileList_S2_Amba compares with each result count: exactly 100 rows
        /// means another pass.
        /// </summary>
        private const int SEARCH_NUM = 100;

        public enum GUI_TYPE : int
        {
            /// <summary>
            /// NEW selects the FTP list path and OLD the HTTP sequence search; the value is kept as
            /// an int in dlProcType.
            /// </summary>
            NEW = 0,
            OLD = 1,
        }

        // const
        private const int WM_SETREDRAW = 0x0B;
        private const string COMMAND_TYPE_CAMERA_SDDOWNLOAD = "SDMemoryCardOperation";
        private const string COMMAND_TYPE_CAMERA_SDCGIDOWNLOAD = "SDMemoryCardCgiOperation";
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";

        private int _equipmentId;
        private int _cameraId;

        /// <summary>
        /// Starts at the Desktop and afterwards holds the last folder a save started in.
        /// </summary>
        private string _downloadSelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);

        //処理中断
        private bool searchCancel = false;

        //プラットフォームのステータス
        private int dlProcType;

        /// <summary>
        /// _downLoadComponent serves the FTP list, FTP parameters and file-name checks;
        /// _httpDownLoadComponent serves camera settings, summaries and sequence searches. Either
        /// stays null when its command is not Supported.
        /// </summary>
        private ICameraFtpDownload _downLoadComponent;
        private ICameraFtpDownload _httpDownLoadComponent;

        //ログの取得用
        private List<FoFtpFileListInfoDisp> fFileList = new List<FoFtpFileListInfoDisp>();
        /// <summary>
        /// fFtpFileList holds the raw FTP listing, also passed to OldSDDownloadProcess; fFileList
        /// holds the filtered, de-duplicated entries that DispFileList pages through.
        /// </summary>
        private List<FoFtpFileListInfoDisp> fFtpFileList = new List<FoFtpFileListInfoDisp>();

        //表示エリアの最初と終わりの位置
        private int dispAreaStartIdx = -1;
        /// <summary>
        /// -1 means nothing has been shown yet; afterwards dispAreaStartIdx is the highest index on
        /// the page and dispAreaEndIdx the lowest.
        /// </summary>
        private int dispAreaEndIdx = -1;

        // 時、分、秒 文字列
        private const string AM = "AM";
        private const string PM = "PM";

        private string MF_DISP_LOGLIST_NUM; // 中規モデルログリスト全XXX行
        private string MF_DISP_LOGLIST_EVENT_TYPE1; // HDD録画ログ
        private string MF_DISP_LOGLIST_EVENT_TYPE2; // 簡易同期ログ
        private string MF_DISP_LOGLIST_EVENT_TYPE3; // 起動ログ
        private string MF_DISP_LOGLIST_EVENT_TYPE5; // RS-485通信
        private string MF_DISP_LOGLIST_EVENT_TYPE6; // 時刻ログ
        private string MF_DISP_LOGLIST_EVENT_TYPE10; // 手動記録OFF
        private string MF_DISP_LOGLIST_EVENT_TYPE11; // 自動復帰OFF
        private string MF_DISP_LOGLIST_EVENT_TYPE12; // FTP録画
        private string MF_DISP_LOGLIST_EVENT_TYPE13; // ネットワーク
        private string MF_DISP_LOGLIST_EVENT_TYPE14; // 端子1
        private string MF_DISP_LOGLIST_EVENT_TYPE15; // 端子2
        private string MF_DISP_LOGLIST_EVENT_TYPE16; // 端子3
        private string MF_DISP_LOGLIST_EVENT_TYPE17; // 画像内動体検知
        private string MF_DISP_LOGLIST_EVENT_TYPE18; // スマートコーディング
        private string MF_DISP_LOGLIST_EVENT_TYPE19; // 音声録音
        private string MF_DISP_LOGLIST_EVENT_TYPE20; // シーン変化検知
        private string MF_DISP_LOGLIST_EVENT_TYPE21; // インテリジェント画像認識
        private string MF_DISP_LOGLIST_EVENT_TYPE22; // 指定エリア侵入検知
        private string MF_DISP_LOGLIST_EVENT_TYPE23; // ラインオーバー検知
        private string MF_DISP_LOGLIST_EVENT_TYPE24; // 移動物体検知
        private string MF_DISP_LOGLIST_EVENT_TYPE25; // HDμ録画
        private string MF_MSG_TEXT_LOGLIST_USER_ERR;
        private string MF_MSG_TEXT_LOGLIST_CONNECT_ERR;
        private string MF_MSG_TEXT_LOGLIST_FUNCTION_ERR;
        private string MF_MSG_TEXT_LOGLIST_OTHER_ERR;
        private string MF_MSG_CAP_LOGLIST_ERR;

        /// <summary>
        /// _logAllListInfo mirrors the grid rows of the current page; _logDispListInfo holds their
        /// distinct UTC times for EdgeRecording.
        /// </summary>
        private List<LogListInfo> _logAllListInfo = new List<LogListInfo>();
        private List<DateTime> _logDispListInfo = new List<DateTime>();

        // 0:全て 1:アラーム 2:手動
        private int _lastSearchType;

        private ImageInfo _imageInfo;

        /// <summary>
        /// StartDateTime and LastDateTime are search bounds in camera local time, the _sum fields
        /// are the summary range they fall back to, and the _tmp fields are the UTC bounds sent by
        /// the HTTP search.
        /// </summary>
        private DateTime StartDateTime;
        private DateTime LastDateTime;
        private DateTime _sumStartDateTime;
        private DateTime _sumLastDateTime;
        private DateTime _tmpStartDateTime;
        private DateTime _tmpLastDateTime;

        // fromから
        private bool isCheckStartTime = false;
        // toまで
        private bool isCheckEndTime = false;

        /// <summary>
        /// Holds the camera settings strings from GetSetData, TIMEZONE in minutes plus STIME and
        /// the STIMES_ and STIMEE_ rules; while it is empty the TIMEZONE shifts are skipped.
        /// </summary>
        private Dictionary<string, string> _dictSetData = new Dictionary<string, string>();
        private int _sdDstType;

        private WorkProgressDialog wpdSDSearch;

        private SdControl _sdcontrol;
        private List<sdlogfile> _sdlogfileList = new List<sdlogfile>();

        private DownloadCommonControl _downloadCommonControl;

        #endregion Member variables
        /// <summary>
        /// Source of the selected area's ImageInfo and the context passed with operation log
        /// entries.
        /// </summary>
        private OperationContentData _commonData;
    }
}
