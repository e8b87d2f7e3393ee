/*
 * Shared state for the screens: the settings manager, the camera master, and each mode's display
 * data, file list and data dates. Initialize must run first, because the app reference,
 * SettingManager and CameraSetting stay null until then. Times are formatted by the camera
 * master's date format and 24-hour flag, and both fall back to year-first and 24-hour when
 * HeatmapData is null. The mode picks the heatmap data for HeatmapMode and the user-count data for
 * every other mode. A time is moved one hour later when the display slot holding it is flagged as
 * summer time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Heatmap.Common;
using Heatmap.Data;

namespace Heatmap.Manager
{
    /// <summary>
    /// 画面間で共有するデータ管理クラス
    /// </summary>
    /// <remarks>
    /// Holds the settings, the camera master, the data each tab shows, and turns times into the text
    /// the screens show, in the date format and clock format the main application hands over.
    /// </remarks>
    public class DataManager
    {
        private AppManager app;

        /// <summary>設定管理</summary>
        public SettingManager SettingManager { get; private set; }

        /// <summary>カメラマスタ</summary>
        public CameraSettingData CameraSetting { get; private set; }

        /// <summary>表示中のタブの動作モード</summary>
        public SystemEnum.ExecutionMode NowMode { get; set; }

        /// <summary>ヒートマップ表示データ</summary>
        public GraphData HeatmapDisplayData { get; set; }
        /// <summary>人数カウント表示データ</summary>
        public GraphData UsercountDisplayData { get; set; }

        /// <summary>ヒートマップ画像ファイル一覧</summary>
        public FileListData HeatmapFileList { get; set; }
        /// <summary>人数カウント画像ファイル一覧</summary>
        public FileListData UsercountFileList { get; set; }

        /// <summary>ヒートマップ データのある日</summary>
        public List<DateTime> HeatmapNowCameraDataList { get; set; }
        /// <summary>人数カウント データのある日</summary>
        public List<DateTime> UsercountNowCameraDataList { get; set; }

        public DateTime HeatmapDownloadStartDate { get; set; }
        public DateTime HeatmapDownloadEndDate { get; set; }
        public DateTime UsercountDownloadStartDate { get; set; }
        public DateTime UsercountDownloadEndDate { get; set; }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <remarks>設定は初期値で作り、カメラマスタは読み込む。設定ファイルはSettingLoadで読む</remarks>
        public void Initialize()
        {
            // The app reference set here is used by CameraSettingDataUpdate, so calling that
            // method before Initialize dereferences null.
            app = new AppManager().Instance;
            SettingManager = new SettingManager(app.GetConfigFullName(), app.TmpGetConfigFullName());
            CameraSetting = new CameraSettingData();
            // The camera master is loaded at once and the load result is discarded; a failed load
            // is not reported by Initialize.
            CameraSettingDataUpdate();
        }

        public bool SettingSave()
        {
            return SettingManager.Save();
        }

        public bool SettingLoad()
        {
            return SettingManager.Load();
        }

        /// <summary>
        /// カメラマスタ再読み込み
        /// </summary>
        public bool CameraSettingDataUpdate()
        {
            return CameraSetting.Load(app.GetCameraConfigFullName());
        }

        /// <summary>
        /// 日付書式
        /// </summary>
        /// <returns>本体アプリケーションの日付表示形式に合わせた書式(例:yyyy/MM/dd)</returns>
        public string GetDateFormat()
        {
            // DateFormat is stored as a number and cast to the enum; with no HeatmapData the
            // year-first format is used.
            SystemEnum.DateFormatType type = CameraSetting.HeatmapData != null
                ? (SystemEnum.DateFormatType)CameraSetting.HeatmapData.DateFormat
                : SystemEnum.DateFormatType.yyyy_MM_dd;
            // Every value not listed, including yyyy_MM_dd and any number outside the enum, falls
            // to the year-first default.
            switch (type)
            {
                case SystemEnum.DateFormatType.MM_dd_yyyy:
                    return "MM/dd/yyyy";
                case SystemEnum.DateFormatType.MMM_dd_yyyy:
                    // With the invariant culture, MMM gives the English month abbreviation, so 31
                    // January 2024 prints as "Jan/31/2024".
                    return "MMM/dd/yyyy";
                case SystemEnum.DateFormatType.dd_MM_yyyy:
                    return "dd/MM/yyyy";
                case SystemEnum.DateFormatType.dd_MMM_yyyy:
                    return "dd/MMM/yyyy";
                default:
                    return "yyyy/MM/dd";
            }
        }

        /// <summary>24時間表示か(カメラマスタ未読込時は24時間表示)</summary>
        private bool Hour24
        {
            get { return CameraSetting.HeatmapData == null || CameraSetting.HeatmapData.Hour24Format; }
        }

        /// <summary>
        /// 日付文字列
        /// </summary>
        public string GetGraphDateString(DateTime dateTime)
        {
            return dateTime.ToString(GetDateFormat(), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 時刻文字列
        /// </summary>
        /// <param name="pm">12時間表示のときam/pm、24時間表示のとき空</param>
        public string GetGraphTimeString(SystemEnum.ExecutionMode mode, DateTime dateTime, out string pm)
        {
            if (Hour24)
            {
                pm = string.Empty;
                return dateTime.ToString("HH:mm", CultureInfo.InvariantCulture);
            }
            // In 12-hour form, 13:05 gives "01:05" with "pm", and 00:30 gives "12:30" with "am",
            // because hh prints midnight and noon as 12.
            pm = dateTime.Hour < 12 ? "am" : "pm";
            return dateTime.ToString("hh:mm", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 日時文字列
        /// </summary>
        /// <remarks>
        /// Date, then "*" for summer time or a blank, a blank and the time, then " am"/" pm" in the 12-hour
        /// format: "2024/01/31  09:00", "31/01/2024* 09:00 pm". AppManager.ConvertTableDatetime reads
        /// the list form back.
        /// </remarks>
        public string GetDisplayDateTimeString(SystemEnum.DatetimeStringType type, DateTime dateTime, bool summertime)
        {
            string pm;
            // The time part always follows the current NowMode's clock setting, which is shared by
            // both modes since it comes from the camera master.
            string time = GetGraphTimeString(NowMode, dateTime, out pm);
            if (pm != string.Empty)
            {
                time += " " + pm;
            }
            return GetGraphDateString(dateTime) + (summertime ? "*" : " ") + " " + time;
        }

        /// <summary>
        /// 表示時刻(夏時間補正前)から表示データを取得
        /// </summary>
        public bool GetGraphBaseData(SystemEnum.ExecutionMode mode, DateTime dateTime, out GraphBaseData data)
        {
            data = null;
            GraphData display = GetDisplayData(mode);
            if (display == null)
            {
                return false;
            }
            // This is a linear search for an exact match on DispStartDateTime; the first matching
            // slot wins, and a time between slot starts finds nothing.
            foreach (GraphBaseData item in display.DataList)
            {
                if (item.DispStartDateTime == dateTime)
                {
                    data = item;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 夏時間補正後の開始時刻
        /// </summary>
        /// <param name="summerFlag">時刻を含む枠が夏時間ならtrue</param>
        /// <returns>夏時間なら1時間後の時刻</returns>
        public DateTime GetSummerDatetime(SystemEnum.ExecutionMode mode, DateTime dateTime, out bool summerFlag)
        {
            // Example: if the slot 02:00 to 02:59:59 is flagged as summer time, a start of 02:00
            // returns 03:00 with the flag set to true.
            summerFlag = FindSummerTime(mode, dateTime, false);
            return summerFlag ? dateTime.AddHours(1) : dateTime;
        }

        /// <summary>
        /// 夏時間補正後の終了時刻
        /// </summary>
        /// <remarks>終了時刻は次の枠の開始と同じこともあるので、その直前の枠で判定する</remarks>
        public DateTime GetSummerDatetimeForEndtime(SystemEnum.ExecutionMode mode, DateTime dateTime, out bool summerFlag)
        {
            // With the same slot, an end of 03:00 matches it (02:00 < 03:00 <= 02:59:59 plus one
            // second), so it returns 04:00 with the flag true instead of testing the slot that
            // begins at 03:00.
            summerFlag = FindSummerTime(mode, dateTime, true);
            return summerFlag ? dateTime.AddHours(1) : dateTime;
        }

        /// <summary>
        /// 画像の表示期間文字列
        /// </summary>
        public string GetImageTimeString(SystemEnum.ExecutionMode mode, DateTime startDatetime, DateTime endDatetime)
        {
            bool startSummer;
            bool endSummer;
            // The start and the end are each tested against their own slot, so a period that
            // crosses a summer-time boundary can show a "*" on only one side.
            DateTime start = GetSummerDatetime(mode, startDatetime, out startSummer);
            DateTime end = GetSummerDatetimeForEndtime(mode, endDatetime, out endSummer);
            return GetDisplayDateTimeString(SystemEnum.DatetimeStringType.Graph, start, startSummer)
                + " - " + GetDisplayDateTimeString(SystemEnum.DatetimeStringType.Graph, end, endSummer);
        }

        /// <summary>
        /// 時刻の目盛りを表示するか(表示データの期間内だけ)
        /// </summary>
        public bool CheckGraphTimeDisplay(SystemEnum.ExecutionMode mode, DateTime dateTime)
        {
            return InDisplayRange(mode, dateTime);
        }

        /// <summary>
        /// 日付の目盛りを表示するか(表示データの期間内だけ)
        /// </summary>
        public bool CheckGraphDateDisplay(SystemEnum.ExecutionMode mode, DateTime dateTime)
        {
            return InDisplayRange(mode, dateTime);
        }

        /// <summary>
        /// Any mode other than HeatmapMode selects the user-count data.
        /// </summary>
        private GraphData GetDisplayData(SystemEnum.ExecutionMode mode)
        {
            return mode == SystemEnum.ExecutionMode.HeatmapMode ? HeatmapDisplayData : UsercountDisplayData;
        }

        private bool InDisplayRange(SystemEnum.ExecutionMode mode, DateTime dateTime)
        {
            GraphData display = GetDisplayData(mode);
            // No display data, or an empty list, means no tick is shown.
            if (display == null || display.DataList.Count == 0)
            {
                return false;
            }
            // Only the first slot's start and the last slot's end are compared, so the list is
            // taken to be in time order; both bounds are inclusive.
            return display.DataList[0].DispStartDateTime <= dateTime
                && dateTime <= display.DataList[display.DataList.Count - 1].DispEndDateTime;
        }

        private bool FindSummerTime(SystemEnum.ExecutionMode mode, DateTime dateTime, bool isEnd)
        {
            GraphData display = GetDisplayData(mode);
            if (display == null)
            {
                return false;
            }
            foreach (GraphBaseData item in display.DataList)
            {
                // For an end time, the start of the slot is exclusive and its end is extended by
                // one second, so a time equal to the next slot's start falls in the slot before
                // it.
                bool inSlot = isEnd
                    ? item.DispStartDateTime < dateTime && dateTime <= item.DispEndDateTime.AddSeconds(1)
                    : item.DispStartDateTime <= dateTime && dateTime <= item.DispEndDateTime;
                if (inSlot)
                {
                    // The first slot that contains the time decides the result; a time that lies
                    // in no slot is treated as not summer time.
                    return item.SummerTime;
                }
            }
            return false;
        }
    }
}
