/*
 * Fetches heatmap (move and retention) and line-crossing CSV data plus matching JPEG frames from a
 * camera through the PS-API control, caches them per camera on disk, and turns the cache into
 * bucketed tables, chart series and overlay drawings. Callers first run an init step that learns
 * the camera's time zone and DST rules, then a download that fetches each type day by day and
 * prunes old files, then a list or chart build, then drawing. Shared fields such as time_zone,
 * isdst, dicCameraTimeZoneInfo, dic_csv_path and the bucket tables carry state between these
 * calls, so their order matters. Long loops poll a cancel flag and report progress through fixed
 * percentage bands.
 */
using Heatmap.Common;
using Heatmap.Data;
using Heatmap.UI.Common;
using PsAPIWpfLib;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows;
using System.Xml.Serialization;

namespace Heatmap.Manager
{
  public class CHeatmapOperation
  {
    /// <summary>
    /// Move-data progress bands, read together with MoveMapProgressTotal and indexed by
    /// GetDataPragressFuncEnum. During Get (index 0), DownloadData reports 0 + 20 × day/days, so
    /// 0–20%. During Move (index 1), MoveCsvFileAndJpegFile reports 20 + 20 × file/files, so
    /// 20–40%. The Ratio entry is the band width and the Total entry is its base.
    /// </summary>
    private static int[] MoveMapProgressRatio = new int[2]
    {
      20,
      20
    };
    private static int[] MoveMapProgressTotal = new int[2]
    {
      0,
      20
    };
    /// <summary>
    /// Retention bands: Get runs from 40% and Move from 60%, each 20 wide. HeatmapDownLoad sets the
    /// bar to 40 before this type starts, so retention follows move without a jump.
    /// </summary>
    private static int[] RetentionMapProgressRatio = new int[2]
    {
      20,
      20
    };
    private static int[] RetentionMapProgressTotal = new int[2]
    {
      40,
      60
    };
    /// <summary>
    /// Line-crossing bands: Get covers 0–20% and Move covers 40–80%, so the Move band is twice as
    /// wide as the Get band.
    /// </summary>
    private static int[] LinecrossProgressRatio = new int[2]
    {
      20,
      40
    };
    private static int[] LinecrossMapProgressTotal = new int[2]
    {
      0,
      40
    };
    /// <summary>
    /// Pruning bands for DataSaveInterval, indexed by type folder 0 to 3. Each is 5 wide and starts
    /// at 80, 85, 90 or 95, so folder 2 reports between 90% and 95%.
    /// </summary>
    private static int[] SaveIntervalProgressRatio = new int[4]
    {
      5,
      5,
      5,
      5
    };
    private static int[] SaveIntervalProgressTotal = new int[4]
    {
      80,
      85,
      90,
      95
    };
    /// <summary>
    /// Bands for SetProgressBar, indexed by PragressEnum together with ProgressTotal. For End
    /// (index 15) the ratio is 0 and the base is 100, so a call with End reports 100% whatever its
    /// numerator.
    /// </summary>
    private static int[] ProgressRatio = new int[16]
    {
      0,
      15,
      15,
      30,
      20,
      50,
      5,
      5,
      5,
      5,
      70,
      15,
      15,
      50,
      50,
      0
    };
    private static int[] ProgressTotal = new int[16]
    {
      0,
      0,
      15,
      0,
      30,
      50,
      50,
      55,
      60,
      65,
      70,
      70,
      80,
      0,
      50,
      100
    };
    /// <summary>
    /// Last percentage sent. It is static, so every instance shares it. Both progress methods
    /// compare the truncated new value with it and skip the event when they are equal, so a loop of
    /// small steps fires at most once per whole percent.
    /// </summary>
    private static int OldProgressValue = 0;
    private AppManager app;
    /// <summary>
    /// Set to this object by the constructor and exposed through Instance.
    /// </summary>
    private CHeatmapOperation instance;
    /// <summary>
    /// Text of the last error the PS-API control raised through OnError. It is only overwritten by
    /// the handler, so failure paths log whatever message was stored last.
    /// </summary>
    private String psapi_ErrMessage = String.Empty;
    /// <summary>
    /// Error code from the OnError handler. Callers set it to 0 before a control call and treat a
    /// non-zero value afterwards as a PS-API failure raised during that call.
    /// </summary>
    private long psapi_ErrCode;
    private PsAPIWpfLib.PsAPIWpfLib psapiCtrl;
    /// <summary>
    /// 64 × 64 area mask read by GetCsvFileDataResult: a heatmap CSV cell is summed only where the
    /// mask holds 1. HeatmapDrawDisplay replaces it with the caller's array.
    /// </summary>
    private char[,] map_area = new char[64, 64];
    /// <summary>
    /// Camera time-zone and DST rule values, keyed by names such as TIMEZONE and STIMES_MON.
    /// InitSetting fills it from the camera's setdata reply and SetLocalCameraSetting fills it from
    /// the saved Camera.xml. ResearchSummerTime evaluates DST from it, so download and list results
    /// depend on it having been filled.
    /// </summary>
    private Dictionary<string, string> dicCameraTimeZoneInfo = new Dictionary<string, string>();
    /// <summary>
    /// Camera offset from UTC, in minutes. LocalTimeToUtcConvert subtracts it and
    /// UtcTimeToLocalConvert adds it, so every local/UTC conversion here depends on it having been
    /// set by InitSetting, SetLocalCameraSetting or GetExistDaysDataList.
    /// </summary>
    private double time_zone;
    /// <summary>
    /// 1 when the requested start time falls in the camera's DST period, else 0. The download
    /// methods and CheckLackData set it. The list builders and DownloadPeriodCheck read it to apply
    /// the same one-hour shift.
    /// </summary>
    private long isdst;
    /// <summary>
    /// Cancel request set by HeatmapDrawCancelInterrupt. Each long loop checks it, clears it and
    /// returns DrawCancel, so one request stops one operation.
    /// </summary>
    private bool draw_cancel_flg;
    /// <summary>
    /// Frame path last drawn by HeatmapDrawImage or LinecrossDrawImage. Empty means no drawing is
    /// current, which HeatmapSlidebarUpdate reports as NoData.
    /// </summary>
    private string updata_jpeg_path = String.Empty;
    /// <summary>
    /// Maps a local chart-slot start to the CSV paths that fall in that slot. GetSdCametraData
    /// clears it, ChartDataCreate fills it, and SetDrawInfo registers the paths of the slots it
    /// needs.
    /// </summary>
    private Dictionary<DateTime, List<string>> dic_csv_path = new Dictionary<DateTime, List<string>>();
    /// <summary>
    /// Error number of the last PS-API or download-window failure. WritePsapiExceptionString
    /// inserts it into messages.
    /// </summary>
    private String psapi_ex_errno = String.Empty;
    private String summertime_id = String.Empty;
    /// <summary>
    /// Bucket tables for move data at 15-minute, 1-hour, 12-hour and 24-hour sizes; the next eight
    /// fields hold the same sets for retention and line-crossing. The GetListActualData methods
    /// rebuild them, and the draw methods read them through GetHeatmapManagerData and
    /// GetLinecrossData.
    /// </summary>
    private GraphData move_manager_file_15m = new GraphData();
    private GraphData move_manager_file_1h = new GraphData();
    private GraphData move_manager_file_12h = new GraphData();
    private GraphData move_manager_file_24h = new GraphData();
    private GraphData retention_manager_file_15m = new GraphData();
    private GraphData retention_manager_file_1h = new GraphData();
    private GraphData retention_manager_file_12h = new GraphData();
    private GraphData retention_manager_file_24h = new GraphData();
    private GraphData linecross_manager_file_15m = new GraphData();
    private GraphData linecross_manager_file_1h = new GraphData();
    private GraphData linecross_manager_file_12h = new GraphData();
    private GraphData linecross_manager_file_24h = new GraphData();
    /// <summary>
    /// Two flags per line, A→B then B→A, appended while reading the last line-crossing file of a
    /// range. A line whose first four fields are all zero gets false. LinecrossGetListActualData
    /// empties the list before rebuilding.
    /// </summary>
    private List<bool> linecross_line_flag = new List<bool>();
    /// <summary>
    /// Set by linecrossLineStateCheck. It is true only when that call found no active line and
    /// turned every flag on.
    /// </summary>
    private bool linecrossLineStateMessageCheck;
    /// <summary>
    /// Local display time of the first non-DST 1-hour bucket when the range starts in DST,
    /// otherwise MinValue. The SummerTimeConvert methods shift 12-hour and 24-hour buckets at or
    /// after it.
    /// </summary>
    private DateTime InOutTime = DateTime.MinValue;
    /// <summary>
    /// Kind passed to the previous HeatmapSlidebarUpdate call. A redraw happens only when the next
    /// call passes the same kind.
    /// </summary>
    private SystemEnum.HeatmapKind slider_image_type;
    private HeatmapCameraData cameraInfo = new HeatmapCameraData();
    /// <summary>
    /// Span handed to the download window for a gap fetch; null for a whole-day fetch.
    /// </summary>
    private DateTimeSpan _dts;
    /// <summary>
    /// Arguments and result passed between SetPsApiToCsvFileReg and GetData across the STA thread.
    /// They are written before the thread starts and read after Join.
    /// </summary>
    private int Param_CsvType = int.MinValue;
    private string Param_GetPath = string.Empty;
    private DateTime Param_GetTime = DateTime.MinValue;
    private SystemEnum.PsaipResultCode Param_ReturnCode;

    /// <summary>
    /// The PS-API control used for every open, fetch, registration and drawing call.
    /// </summary>
    public PsAPIWpfLib.PsAPIWpfLib PsapiCtrl
    {
      get
      {
        return this.psapiCtrl;
      }
      set
      {
        this.psapiCtrl = value;
        // Each assignment adds this object's error handler to the control, which is how
        // psapi_ErrCode and psapi_ErrMessage get filled.
        this.psapiCtrl.OnError += new EventHandler<OnErrorArgs>(this.psapiCtrl_OnError);
      }
    }

    /// <summary>
    /// Chart bucket size used by ChartDataCreate, SetChartParameter and SetDrawInfo when flooring
    /// times into slots.
    /// </summary>
    public SystemEnum.TimeIntervalType interval { get; set; }

    /// <summary>
    /// Retention period in days. DataSaveInterval deletes cached files whose start stamp is older
    /// than UTC now minus this many days.
    /// </summary>
    public long file_period { get; set; }

    /// <summary>
    /// Heatmap scale maximum applied before building a cumulative chart, which is any graph_type
    /// other than 0.
    /// </summary>
    public long rgbMaxValue_Accumulation { get; set; }

    /// <summary>
    /// Heatmap scale maximum applied before building a per-interval chart (graph_type 0).
    /// </summary>
    public long rgbMaxValue_Everytime { get; set; }

    public HeatmapCameraData CameraInfo
    {
      get
      {
        return this.cameraInfo;
      }
      set
      {
        this.cameraInfo = value;
      }
    }

    /// <summary>
    /// Returns the object itself, as set by the constructor.
    /// </summary>
    public CHeatmapOperation Instance
    {
      get
      {
        return this.instance;
      }
    }

    /// <summary>
    /// Raised with whole percentages while data is fetched, moved and pruned, and with 100 when
    /// HeatmapDrawDisplay fails.
    /// </summary>
    public event CHeatmapOperation.SetProgressValueEventHandler OnGetDataProgressEvent;

    /// <summary>
    /// Raised by SetProgressBar for the DisplayData operation type.
    /// </summary>
    public event CHeatmapOperation.SetProgressValueEventHandler OnDisplayDataProgressEvent;

    /// <summary>
    /// instance is null in every new object, so the check always passes and the field ends up
    /// referring to this object.
    /// </summary>
    public CHeatmapOperation()
    {
      if (this.instance != null)
        return;
      this.instance = this;
    }

    /// <summary>
    /// Fills the {0} placeholder of str with the stored error number. For example, "Error {0}" with
    /// a stored "123" gives "Error 123".
    /// </summary>
    public string WritePsapiExceptionString(string str)
    {
      return string.Format(str, (object) this.psapi_ex_errno);
    }

    /// <summary>
    /// Stores str as the error number that WritePsapiExceptionString shows. Callers pass PS-API
    /// return codes or the download window's error text.
    /// </summary>
    public void SetPsapiExceptionString(string str)
    {
      this.psapi_ex_errno = string.Empty;
      this.psapi_ex_errno = str.ToString();
    }

    /// <summary>
    /// Returns the live table for the data kind and bucket size, not a copy, so callers see later
    /// rebuilds. csv_type 0 selects move and 1 selects retention. An unknown kind or size is logged
    /// and yields a new empty table.
    /// </summary>
    public GraphData GetHeatmapManagerData(long csv_type, SystemEnum.TimeIntervalType scale)
    {
      GraphData graphData = new GraphData();
      if (csv_type == 0L)
      {
        switch (scale)
        {
          case SystemEnum.TimeIntervalType.min_15:
            graphData = this.move_manager_file_15m;
            break;
          case SystemEnum.TimeIntervalType.hour_1:
            graphData = this.move_manager_file_1h;
            break;
          case SystemEnum.TimeIntervalType.hour_12:
            graphData = this.move_manager_file_12h;
            break;
          case SystemEnum.TimeIntervalType.hour_24:
            graphData = this.move_manager_file_24h;
            break;
          default:
            this.app.Log.Write(string.Format("表示間隔エラー:{0}", scale.ToString()));
            break;
        }
      }
      else if (csv_type == 1L)
      {
        switch (scale)
        {
          case SystemEnum.TimeIntervalType.min_15:
            graphData = this.retention_manager_file_15m;
            break;
          case SystemEnum.TimeIntervalType.hour_1:
            graphData = this.retention_manager_file_1h;
            break;
          case SystemEnum.TimeIntervalType.hour_12:
            graphData = this.retention_manager_file_12h;
            break;
          case SystemEnum.TimeIntervalType.hour_24:
            graphData = this.retention_manager_file_24h;
            break;
          default:
            this.app.Log.Write(string.Format("表示間隔エラー:{0}", scale.ToString()));
            break;
        }
      }
      else
        this.app.Log.Write(string.Format("CSVファイル種別エラー:{0}", csv_type.ToString()));
      return graphData;
    }

    /// <summary>
    /// Returns the live line-crossing table for the given size. An unknown size is logged and
    /// yields a new empty table.
    /// </summary>
    public GraphData GetLinecrossData(SystemEnum.TimeIntervalType scale)
    {
      GraphData graphData = new GraphData();
      switch (scale)
      {
        case SystemEnum.TimeIntervalType.min_15:
          graphData = this.linecross_manager_file_15m;
          break;
        case SystemEnum.TimeIntervalType.hour_1:
          graphData = this.linecross_manager_file_1h;
          break;
        case SystemEnum.TimeIntervalType.hour_12:
          graphData = this.linecross_manager_file_12h;
          break;
        case SystemEnum.TimeIntervalType.hour_24:
          graphData = this.linecross_manager_file_24h;
          break;
        default:
          this.app.Log.Write(string.Format("表示間隔エラー:{0}", scale.ToString()));
          break;
      }
      return graphData;
    }

    /// <summary>
    /// Returns the flag list itself, so changes made through it affect later checks.
    /// </summary>
    public List<bool> linecrossGetLineState()
    {
      return this.linecross_line_flag;
    }

    /// <summary>
    /// Returns false as soon as any line is active. When none is, including when the list is empty,
    /// every flag is turned on and true is returned, so an immediate second call returns false.
    /// </summary>
    public bool linecrossLineStateCheck()
    {
      this.linecrossLineStateMessageCheck = false;
      for (int index = 0; index < this.linecross_line_flag.Count; ++index)
      {
        if (this.linecross_line_flag[index])
          return false;
      }
      for (int index = 0; index < this.linecross_line_flag.Count; ++index)
        this.linecross_line_flag[index] = true;
      this.linecrossLineStateMessageCheck = true;
      return true;
    }

    public bool LinecrossLineStateMessageCheck()
    {
      return this.linecrossLineStateMessageCheck;
    }

    /// <summary>
    /// Path of the frame last drawn, or empty when nothing is drawn.
    /// </summary>
    public string GetJpegDataFullPath()
    {
      return this.updata_jpeg_path;
    }

    /// <summary>
    /// Counts, through count, the days in the requested local range that would need a download; the
    /// return value is always Ok. Yesterday and today are counted without looking at the cache.
    /// Earlier days count only when GetExistDaysDataList reports no cached CSV for them. For
    /// example, with today as day 10 and a range of day 5 to day 10, count starts at 2 for days 9
    /// and 10. A day 6 with no cached file then raises it to 3.
    /// </summary>
    public SystemEnum.PsaipResultCode CheckDownloadPeriodWarning(DateTime start_time, DateTime end_time, long camera_id, long csv_type, ref int count)
    {
      List<DateTime> display_time_list = new List<DateTime>();
      count = 0;
      DateTime now = DateTime.Now;
      // Subtracting the hour, minute and second leaves today's local midnight. One day back gives
      // yesterday's midnight, the first day that is counted as always needing a fetch.
      DateTime hourCleared = now.AddHours((double) -now.Hour);
      DateTime minuteCleared = hourCleared.AddMinutes((double) -hourCleared.Minute);
      DateTime yesterday = minuteCleared.AddSeconds((double) -minuteCleared.Second).AddDays(-1.0);
      DateTime endNextDay = end_time.AddDays(1.0);
      DateTime day = start_time;
      List<DateTime> yesterdayAndToday = new List<DateTime>();
      yesterdayAndToday.Add(yesterday);
      yesterdayAndToday.Add(yesterday.AddDays(1.0));
      DateTime countEnd = endNextDay;
      if (yesterdayAndToday[0] <= start_time)
      {
        // end_time is treated as an inclusive date, so 1 day is added. For example, the range
        // yesterday..today gives 2.
        count = (int) (endNextDay - start_time).TotalDays;
        return SystemEnum.PsaipResultCode.Ok;
      }
      // A range ending on yesterday or later counts yesterday, and a range ending today also
      // counts today. The older days are then checked only up to yesterday's midnight.
      if (yesterdayAndToday[0] <= endNextDay)
      {
        count = 1;
        countEnd = yesterdayAndToday[0];
      }
      if (yesterdayAndToday[1] < endNextDay)
      {
        count = 2;
        countEnd = yesterdayAndToday[0];
      }
      // Fills the list with the local midnights of days that have at least one cached CSV. This
      // also loads the camera's saved time zone into time_zone.
      this.GetExistDaysDataList(camera_id, csv_type, ref display_time_list);
      while (day < countEnd.AddMinutes(-1.0))
      {
        bool dayHasData = false;
        for (int index = 0; index < display_time_list.Count; ++index)
        {
          // A day has data when a listed midnight lies in [day, day + 1 day) and is not after
          // countEnd.
          if (day <= display_time_list[index] && day.AddDays(1.0) > display_time_list[index] && display_time_list[index] <= countEnd)
          {
            dayHasData = true;
            break;
          }
        }
        if (!dayHasData)
          ++count;
        day = day.AddDays(1.0);
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// True when the start lies inside the camera's DST period and the end does not, so the range
    /// runs across the end of DST. The in_out_flag parameters elsewhere in this class take such a
    /// value.
    /// </summary>
    public bool DownloadInOutCheck(DateTime start_time, DateTime end_time)
    {
      bool startInSummerTime = this.ResearchSummerTime(start_time);
      bool endInSummerTime = this.ResearchSummerTime(end_time);
      return startInSummerTime && !endInSummerTime;
    }

    /// <summary>
    /// Clears the drawn-frame path and prepares heatmap downloads. Type 0 here makes InitSetting
    /// also check retention data, because both kinds are fetched together.
    /// </summary>
    public SystemEnum.PsaipResultCode HeatmapInitSetting(DateTime start_time, DateTime end_time, bool in_out_flag = false)
    {
      this.updata_jpeg_path = string.Empty;
      return this.InitSetting(start_time, end_time, 0L, in_out_flag);
    }

    /// <summary>
    /// Downloads move data, then retention data, then prunes old files, stopping at the first
    /// non-Ok result. It relies on the time_zone and DST rules loaded by an earlier
    /// HeatmapInitSetting, and it leaves isdst set for HeatmapGetListActualData.
    /// </summary>
    public SystemEnum.PsaipResultCode HeatmapDownLoad(DateTime start_time, DateTime end_time, bool in_out_flag)
    {
      this.updata_jpeg_path = string.Empty;
      this.draw_cancel_flg = false;
      DateTime utcStart = this.LocalTimeToUtcConvert(start_time);
      DateTime utcEnd = this.LocalTimeToUtcConvert(end_time);
      // The DST decision uses the camera's rule at the start time only. The whole range is shifted
      // back one more hour, so 10:00 local at +540 during DST becomes 00:00 UTC rather than 01:00.
      if (this.ResearchSummerTime(start_time))
      {
        this.isdst = 1L;
        utcStart = utcStart.AddMinutes(-60.0);
        utcEnd = utcEnd.AddMinutes(-60.0);
      }
      else
        this.isdst = 0L;
      this.app.Log.Write(string.Format("UTC開始時刻:{0},UTC終了時刻:{1}", utcStart.ToString(), utcEnd.ToString()));
      // Progress starts at 0. The move download fills 0–40%, retention fills 40–80% and pruning
      // fills 80–100%.
      this.UpdateProgressBar(0.0, 0.0, 0, 0);
      SystemEnum.PsaipResultCode moveResult = this.DownloadData(utcStart, utcEnd, 0L, in_out_flag);
      if (moveResult != SystemEnum.PsaipResultCode.Ok)
        return moveResult;
      this.UpdateProgressBar(0.0, 0.0, 0, 40);
      SystemEnum.PsaipResultCode retentionResult = this.DownloadData(utcStart, utcEnd, 1L, in_out_flag);
      if (retentionResult != SystemEnum.PsaipResultCode.Ok)
        return retentionResult;
      this.UpdateProgressBar(0.0, 0.0, 0, 80);
      // Pruning runs only after both downloads succeed, so a failed or cancelled download leaves
      // older files in place.
      SystemEnum.PsaipResultCode saveIntervalResult = this.DataSaveInterval(this.CameraInfo);
      if (saveIntervalResult != SystemEnum.PsaipResultCode.Ok)
        return saveIntervalResult;
      this.UpdateProgressBar(0.0, 0.0, 0, 100);
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Rebuilds all eight heatmap tables for the local range and fills them from the cache. The
    /// move CSVs are placed before the retention tables are built. A NoData from the move search
    /// stops the call before retention is touched. After both kinds are filled, every table is
    /// written to the log.
    /// </summary>
    public SystemEnum.PsaipResultCode HeatmapGetListActualData(DateTime start_time, DateTime end_time)
    {
      DateTime utcStart = this.LocalTimeToUtcConvert(start_time);
      DateTime utcEnd = this.LocalTimeToUtcConvert(end_time);
      // isdst was set by the last download or CheckLackData call, so this shift matches the UTC
      // window used when the files were fetched. Calling this first would use a stale or default
      // isdst.
      if (this.isdst == 1L)
      {
        utcStart = utcStart.AddHours(-1.0);
        utcEnd = utcEnd.AddHours(-1.0);
      }
      // The interval argument counts 15-minute slots: 1, 4, 48 and 96 give 15 min, 1 h, 12 h and
      // 24 h buckets. Each table is rebuilt from scratch over the same UTC window.
      this.HeatmapManageDataManageInit(utcStart, utcEnd, 1, this.move_manager_file_15m);
      this.HeatmapManageDataManageInit(utcStart, utcEnd, 4, this.move_manager_file_1h);
      this.HeatmapManageDataManageInit(utcStart, utcEnd, 48, this.move_manager_file_12h);
      this.HeatmapManageDataManageInit(utcStart, utcEnd, 96, this.move_manager_file_24h);
      // InOutTime must come from the 1-hour table before the 12 h and 24 h tables are shifted,
      // because the conversion below reads it.
      this.HeatmapGetInOutTime(this.move_manager_file_1h);
      this.HeatmapSummerTimeConvert(ref this.move_manager_file_12h);
      this.HeatmapSummerTimeConvert(ref this.move_manager_file_24h);
      // Places every cached move CSV in range into the four move tables and gives each bucket its
      // state.
      SystemEnum.PsaipResultCode moveResult = this.HeatmapManagerDataSetting(utcStart, utcEnd, SystemEnum.CameraDataType.heatmap_Move);
      if (moveResult != SystemEnum.PsaipResultCode.Ok)
        return moveResult;
      this.HeatmapManageDataManageInit(utcStart, utcEnd, 1, this.retention_manager_file_15m);
      this.HeatmapManageDataManageInit(utcStart, utcEnd, 4, this.retention_manager_file_1h);
      this.HeatmapManageDataManageInit(utcStart, utcEnd, 48, this.retention_manager_file_12h);
      this.HeatmapManageDataManageInit(utcStart, utcEnd, 96, this.retention_manager_file_24h);
      this.HeatmapSummerTimeConvert(ref this.retention_manager_file_12h);
      this.HeatmapSummerTimeConvert(ref this.retention_manager_file_24h);
      SystemEnum.PsaipResultCode retentionResult = this.HeatmapManagerDataSetting(utcStart, utcEnd, SystemEnum.CameraDataType.heatmap_Retention);
      if (retentionResult != SystemEnum.PsaipResultCode.Ok)
        return retentionResult;
      // The tables are logged only after both kinds were filled successfully.
      this.HeatmapCsvManagerDataOutPut(this.move_manager_file_15m, SystemEnum.CameraDataType.heatmap_Move, SystemEnum.TimeIntervalType.min_15);
      this.HeatmapCsvManagerDataOutPut(this.move_manager_file_1h, SystemEnum.CameraDataType.heatmap_Move, SystemEnum.TimeIntervalType.hour_1);
      this.HeatmapCsvManagerDataOutPut(this.move_manager_file_12h, SystemEnum.CameraDataType.heatmap_Move, SystemEnum.TimeIntervalType.hour_12);
      this.HeatmapCsvManagerDataOutPut(this.move_manager_file_24h, SystemEnum.CameraDataType.heatmap_Move, SystemEnum.TimeIntervalType.hour_24);
      this.HeatmapCsvManagerDataOutPut(this.retention_manager_file_15m, SystemEnum.CameraDataType.heatmap_Retention, SystemEnum.TimeIntervalType.min_15);
      this.HeatmapCsvManagerDataOutPut(this.retention_manager_file_1h, SystemEnum.CameraDataType.heatmap_Retention, SystemEnum.TimeIntervalType.hour_1);
      this.HeatmapCsvManagerDataOutPut(this.retention_manager_file_12h, SystemEnum.CameraDataType.heatmap_Retention, SystemEnum.TimeIntervalType.hour_12);
      this.HeatmapCsvManagerDataOutPut(this.retention_manager_file_24h, SystemEnum.CameraDataType.heatmap_Retention, SystemEnum.TimeIntervalType.hour_24);
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Registers with the PS-API control the CSVs of every filled bucket whose UTC start lies in
    /// the converted range, then draws the frame of the last such bucket. Empty, missing-data and
    /// frameless buckets are skipped. An OverData bucket ends the call with CameraOver, and no
    /// filled bucket at all gives NoData. The drawn frame's path is kept for slider redraws.
    /// </summary>
    public SystemEnum.PsaipResultCode HeatmapDrawImage(DateTime start_time, DateTime end_time, long csv_type, SystemEnum.TimeIntervalType scale)
    {
      int addResult = -1;
      string jpegPath = string.Empty;
      this.updata_jpeg_path = string.Empty;
      DateTime utcStart = this.LocalTimeToUtcConvert(start_time);
      DateTime utcEnd = this.LocalTimeToUtcConvert(end_time);
      this.app.Log.Write(string.Format("UTC開始時刻:{0},UTC終了時刻:{1},スケール:{2}", utcStart.ToString(), utcEnd.ToString(), scale.ToString()));
      long csvTypeToMode = this.GetCsvTypeToMode(csv_type);
      GraphData heatmapManagerData = this.GetHeatmapManagerData(csv_type, scale);
      for (int index = 0; index < heatmapManagerData.DataList.Count; ++index)
      {
        // Both ends of the window are inclusive.
        if (heatmapManagerData.DataList[index].UtcStartDateTime >= utcStart && heatmapManagerData.DataList[index].UtcStartDateTime <= utcEnd)
        {
          switch (heatmapManagerData.DataList[index].CsvState)
          {
            case SystemEnum.CsvManagerState.InitData:
            case SystemEnum.CsvManagerState.NonData:
            case SystemEnum.CsvManagerState.InvalidData:
              continue;
            case SystemEnum.CsvManagerState.OverData:
              return SystemEnum.PsaipResultCode.CameraOver;
            default:
              this.app.Log.Write(string.Format("CSVファイル登録開始,モード:{0},登録数:{1}", csvTypeToMode.ToString(), heatmapManagerData.DataList[index].CsvPathList.Count.ToString()));
              for (int pathIndex = 0; pathIndex < heatmapManagerData.DataList[index].CsvPathList.Count; ++pathIndex)
              {
                try
                {
                  // csvTypeToMode is 0 for both heatmap kinds, so move and retention files
                  // register under the same mode.
                  addResult = this.psapiCtrl.AddAnalyticsTargetFile((int) csvTypeToMode, heatmapManagerData.DataList[index].CsvPathList[pathIndex]);
                }
                catch (Exception ex)
                {
                  this.app.Log.Write(string.Format("CSVファイル登録例外発生:{0},パス:{1}", ex.ToString(), heatmapManagerData.DataList[index].CsvPathList[pathIndex]));
                  this.app.SetExceptionString(ex.ToString());
                  return SystemEnum.PsaipResultCode.InternalErr;
                }
                if (addResult != 0)
                {
                  // A non-zero return is a PS-API error. The message logged is the one stored by
                  // the OnError handler, and the return code becomes the error number.
                  this.app.Log.Write(string.Format(this.psapi_ErrMessage));
                  this.SetPsapiExceptionString(addResult.ToString());
                  return SystemEnum.PsaipResultCode.PsapiErr;
                }
              }
              this.app.Log.Write(string.Format("CSVファイル登録終了"));
              // Overwritten for each filled bucket, so after the loop it holds the frame of the
              // latest filled bucket in list order.
              jpegPath = heatmapManagerData.DataList[index].JpegPath;
              continue;
          }
        }
      }
      if (jpegPath != string.Empty)
      {
        SystemEnum.PsaipResultCode ret = this.SetDrawDisplay(csvTypeToMode, jpegPath);
        if (ret != SystemEnum.PsaipResultCode.Ok)
          return ret;
        this.updata_jpeg_path = jpegPath;
      }
      else
        return SystemEnum.PsaipResultCode.NoData;
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Clears the drawn image, then unregisters every heatmap CSV (mode 0). A PS-API error during
    /// either step returns PsapiErr with the code as the error number; an exception returns
    /// InternalErr.
    /// </summary>
    public SystemEnum.PsaipResultCode HeatmapClearDrawInfo()
    {
      long clearResult = 0;
      long csvTypeToMode = this.GetCsvTypeToMode(0L);
      try
      {
        // ClearImage gives no return code here, so an error shows up only through the OnError
        // handler setting psapi_ErrCode during the call.
        this.psapi_ErrCode = 0L;
        this.app.Log.Write(string.Format("ヒートマップ描画画像クリア開始"));
        this.psapiCtrl.ClearImage();
        this.app.Log.Write(string.Format("ヒートマップ描画画像クリア開始"));
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("ヒートマップ描画画像クリアエラー:{0}", ex.ToString()));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      if (this.psapi_ErrCode != 0L)
      {
        this.app.Log.Write(string.Format(this.psapi_ErrMessage));
        this.SetPsapiExceptionString(this.psapi_ErrCode.ToString());
        return SystemEnum.PsaipResultCode.PsapiErr;
      }
      try
      {
        this.app.Log.Write(string.Format("ヒートマップ描画情報クリア開始,モード:{0}", csvTypeToMode.ToString()));
        clearResult = (long) this.psapiCtrl.ClearAnalyticsTargetFile((int) csvTypeToMode);
        this.app.Log.Write(string.Format("ヒートマップ描画情報クリア終了,結果:{0}", clearResult.ToString()));
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("ヒートマップ描画情報クリアエラー:{0}", ex.ToString()));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      if (clearResult != 0L)
      {
        this.app.Log.Write(string.Format(this.psapi_ErrMessage));
        this.SetPsapiExceptionString(clearResult.ToString());
        return SystemEnum.PsaipResultCode.PsapiErr;
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Applies the new scale maximum to the control, then redraws the current frame when type
    /// matches the type of the previous call. A call with a different type only records it, so the
    /// redraw happens on the next call with that type. With no current frame, the result is NoData
    /// after the maximum has been set.
    /// </summary>
    public SystemEnum.PsaipResultCode HeatmapSlidebarUpdate(long value, SystemEnum.HeatmapKind type)
    {
      SystemEnum.PsaipResultCode ret = SystemEnum.PsaipResultCode.InternalErr;
      this.SetChartMapRGBMaxValue(value, 0L);
      if (this.updata_jpeg_path == string.Empty)
        return SystemEnum.PsaipResultCode.NoData;
      if (type == this.slider_image_type)
      {
        ret = this.SetDrawDisplay(this.GetCsvTypeToMode(0L), this.updata_jpeg_path);
        if (ret != SystemEnum.PsaipResultCode.Ok)
          return ret;
      }
      this.slider_image_type = type;
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Writes the camera settings to Camera.xml in the folder GetDataPath returns for Id.
    /// </summary>
    public SystemEnum.PsaipResultCode HeatmapCameDateWrite(int Id, HeatmapCameraData cameraInfo)
    {
      string filename = this.app.GetDataPath((long) Id) + "\\Camera.xml";
      return this.SetCameraSettingFileWrite(filename, cameraInfo);
    }

    /// <summary>
    /// Reads Camera.xml for Id. The read's result code is dropped, so a failed read returns a new
    /// default HeatmapCameraData.
    /// </summary>
    public HeatmapCameraData HeatmapCameDateRead(int Id)
    {
      HeatmapCameraData data = new HeatmapCameraData();
      this.SetCameraSettingFileRead(this.app.GetDataPath((long) Id) + "\\Camera.xml", ref data);
      return data;
    }

    /// <summary>
    /// Shifts 12-hour and 24-hour buckets when DST ends inside the range. Start and end are checked
    /// separately, so a bucket that starts before InOutTime but ends after it only gets its end
    /// moved. For example, a bucket 00:00–23:59:59 with InOutTime 03:00 becomes 00:00 to 00:59:59
    /// of the next day, 25 hours long, and the following bucket starts at 01:00.
    /// </summary>
    private void HeatmapSummerTimeConvert(ref GraphData work_data)
    {
      if (this.InOutTime == DateTime.MinValue)
        return;
      for (int index = 0; index < work_data.DataList.Count; ++index)
      {
        if (work_data.DataList[index].DispStartDateTime >= this.InOutTime)
        {
          work_data.DataList[index].UtcStartDateTime = work_data.DataList[index].UtcStartDateTime.AddHours(1.0);
          work_data.DataList[index].DispStartDateTime = work_data.DataList[index].DispStartDateTime.AddHours(1.0);
        }
        if (work_data.DataList[index].DispEndDateTime >= this.InOutTime)
        {
          work_data.DataList[index].UtcEndDateTime = work_data.DataList[index].UtcEndDateTime.AddHours(1.0);
          work_data.DataList[index].DispEndDateTime = work_data.DataList[index].DispEndDateTime.AddHours(1.0);
        }
      }
      // After the shift the last bucket runs past the requested range, so it is dropped. This
      // assumes the list is non-empty; an empty table would throw here.
      work_data.DataList.Remove(work_data.DataList[work_data.DataList.Count - 1]);
    }

    /// <summary>
    /// Finds where DST stops in the 1-hour table. If the first bucket is not in DST, InOutTime
    /// stays MinValue and nothing is shifted. Otherwise it becomes the local start of the first
    /// non-DST bucket, or stays MinValue if DST lasts to the end. An empty table throws on the
    /// first read.
    /// </summary>
    private void HeatmapGetInOutTime(GraphData work_data)
    {
      bool summerTime = work_data.DataList[0].SummerTime;
      this.InOutTime = DateTime.MinValue;
      if (!summerTime)
        return;
      for (int index = 0; index < work_data.DataList.Count; ++index)
      {
        if (!work_data.DataList[index].SummerTime)
        {
          this.InOutTime = work_data.DataList[index].DispStartDateTime;
          break;
        }
      }
    }

    /// <summary>
    /// Prepares line-crossing downloads. Only line-crossing data is checked against the cache.
    /// </summary>
    public SystemEnum.PsaipResultCode LinecrossInitSetting(DateTime start_time, DateTime end_time, bool in_out_flag = false)
    {
      return this.InitSetting(start_time, end_time, 2L, in_out_flag);
    }

    /// <summary>
    /// Same flow as HeatmapDownLoad for the single line-crossing type: the download fills 0–80% and
    /// pruning fills 80–100%. It does not clear the drawn-frame path.
    /// </summary>
    public SystemEnum.PsaipResultCode LinecrossDownLoad(DateTime start_time, DateTime end_time, bool in_out_flag)
    {
      this.draw_cancel_flg = false;
      DateTime utcStart = this.LocalTimeToUtcConvert(start_time);
      DateTime utcEnd = this.LocalTimeToUtcConvert(end_time);
      if (this.ResearchSummerTime(start_time))
      {
        this.isdst = 1L;
        utcStart = utcStart.AddMinutes(-60.0);
        utcEnd = utcEnd.AddMinutes(-60.0);
      }
      else
        this.isdst = 0L;
      this.app.Log.Write(string.Format("UTC開始時刻:{0},UTC終了時刻:{1}", utcStart.ToString(), utcEnd.ToString()));
      this.UpdateProgressBar(0.0, 0.0, 0, 0);
      SystemEnum.PsaipResultCode downloadResult = this.DownloadData(utcStart, utcEnd, 2L, in_out_flag);
      if (downloadResult != SystemEnum.PsaipResultCode.Ok)
        return downloadResult;
      this.UpdateProgressBar(0.0, 0.0, 0, 80);
      SystemEnum.PsaipResultCode saveIntervalResult = this.DataSaveInterval(this.CameraInfo);
      if (saveIntervalResult != SystemEnum.PsaipResultCode.Ok)
        return saveIntervalResult;
      this.UpdateProgressBar(0.0, 0.0, 0, 100);
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Rebuilds the four line-crossing tables, fills them with per-line counts from the cache, then
    /// logs each table.
    /// </summary>
    public SystemEnum.PsaipResultCode LinecrossGetListActualData(DateTime start_time, DateTime end_time)
    {
      // LinecrossCsvFileRead appends flags for the last file in range, so the list is emptied
      // first to hold only this range's lines.
      this.linecross_line_flag.Clear();
      DateTime utcStart = this.LocalTimeToUtcConvert(start_time);
      DateTime utcEnd = this.LocalTimeToUtcConvert(end_time);
      if (this.isdst == 1L)
      {
        utcStart = utcStart.AddHours(-1.0);
        utcEnd = utcEnd.AddHours(-1.0);
      }
      this.linecrossManageDataManageInit(utcStart, utcEnd, 1, this.linecross_manager_file_15m);
      this.linecrossManageDataManageInit(utcStart, utcEnd, 4, this.linecross_manager_file_1h);
      this.linecrossManageDataManageInit(utcStart, utcEnd, 48, this.linecross_manager_file_12h);
      this.linecrossManageDataManageInit(utcStart, utcEnd, 96, this.linecross_manager_file_24h);
      this.LinecrossGetInOutTime(this.linecross_manager_file_1h);
      this.LinecrossSummerTimeConvert(ref this.linecross_manager_file_12h);
      this.LinecrossSummerTimeConvert(ref this.linecross_manager_file_24h);
      SystemEnum.PsaipResultCode settingResult = this.LinecrossManagerDataSetting(utcStart, utcEnd);
      if (settingResult != SystemEnum.PsaipResultCode.Ok)
        return settingResult;
      this.LinecrossCsvManagerDataOutPut(this.linecross_manager_file_15m, SystemEnum.CameraDataType.heatmap_Move, SystemEnum.TimeIntervalType.min_15);
      this.LinecrossCsvManagerDataOutPut(this.linecross_manager_file_1h, SystemEnum.CameraDataType.heatmap_Move, SystemEnum.TimeIntervalType.hour_1);
      this.LinecrossCsvManagerDataOutPut(this.linecross_manager_file_12h, SystemEnum.CameraDataType.heatmap_Move, SystemEnum.TimeIntervalType.hour_12);
      this.LinecrossCsvManagerDataOutPut(this.linecross_manager_file_24h, SystemEnum.CameraDataType.heatmap_Move, SystemEnum.TimeIntervalType.hour_24);
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Line-crossing form of HeatmapDrawImage: CSVs are registered under mode 1 and the frame of
    /// the latest filled bucket is drawn.
    /// </summary>
    public SystemEnum.PsaipResultCode LinecrossDrawImage(DateTime start_time, DateTime end_time, SystemEnum.TimeIntervalType scale)
    {
      int addResult = -1;
      string jpegPath = string.Empty;
      this.updata_jpeg_path = string.Empty;
      DateTime utcStart = this.LocalTimeToUtcConvert(start_time);
      DateTime utcEnd = this.LocalTimeToUtcConvert(end_time);
      this.app.Log.Write(string.Format("UTC開始時刻:{0},UTC終了時刻:{1},スケール:{2}", utcStart.ToString(), utcEnd.ToString(), scale.ToString()));
      long csvTypeToMode = this.GetCsvTypeToMode(2L);
      GraphData linecrossData = this.GetLinecrossData(scale);
      for (int index = 0; index < linecrossData.DataList.Count; ++index)
      {
        if (linecrossData.DataList[index].UtcStartDateTime >= utcStart && linecrossData.DataList[index].UtcStartDateTime <= utcEnd)
        {
          switch (linecrossData.DataList[index].CsvState)
          {
            case SystemEnum.CsvManagerState.InitData:
            case SystemEnum.CsvManagerState.NonData:
            case SystemEnum.CsvManagerState.InvalidData:
              continue;
            case SystemEnum.CsvManagerState.OverData:
              return SystemEnum.PsaipResultCode.CameraOver;
            default:
              this.app.Log.Write(string.Format("CSVファイル登録開始,モード:{0},登録数:{1}", csvTypeToMode.ToString(), linecrossData.DataList[index].CsvPathList.Count.ToString()));
              for (int pathIndex = 0; pathIndex < linecrossData.DataList[index].CsvPathList.Count; ++pathIndex)
              {
                try
                {
                  addResult = this.psapiCtrl.AddAnalyticsTargetFile((int) csvTypeToMode, linecrossData.DataList[index].CsvPathList[pathIndex]);
                }
                catch (Exception ex)
                {
                  this.app.Log.Write(string.Format("CSVファイル登録例外発生:{0},パス:{1}", ex.ToString(), linecrossData.DataList[index].CsvPathList[pathIndex]));
                  this.app.SetExceptionString(ex.ToString());
                  return SystemEnum.PsaipResultCode.InternalErr;
                }
                if (addResult != 0)
                {
                  this.app.Log.Write(string.Format(this.psapi_ErrMessage));
                  this.SetPsapiExceptionString(addResult.ToString());
                  return SystemEnum.PsaipResultCode.PsapiErr;
                }
              }
              this.app.Log.Write(string.Format("CSVファイル登録終了"));
              jpegPath = linecrossData.DataList[index].JpegPath;
              continue;
          }
        }
      }
      if (jpegPath != string.Empty)
      {
        SystemEnum.PsaipResultCode ret = this.SetDrawDisplay(csvTypeToMode, jpegPath);
        if (ret != SystemEnum.PsaipResultCode.Ok)
          return ret;
        this.updata_jpeg_path = jpegPath;
      }
      else
        return SystemEnum.PsaipResultCode.NoData;
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Clears the drawn image and unregisters line-crossing CSVs (mode 1). An exception or a
    /// non-zero unregister return ends the call early.
    /// </summary>
    public SystemEnum.PsaipResultCode LinecrossClearDrawInfo()
    {
      long clearResult = 0;
      long csvTypeToMode = this.GetCsvTypeToMode(2L);
      try
      {
        this.app.Log.Write(string.Format("ラインクロス描画画像クリア開始"));
        this.psapiCtrl.ClearImage();
        this.app.Log.Write(string.Format("ラインクロス描画画像クリア開始"));
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("ラインクロス描画画像クリアエラー:{0}", ex.ToString()));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      if (clearResult != 0L)
      {
        this.app.Log.Write(string.Format(this.psapi_ErrMessage));
        this.SetPsapiExceptionString(clearResult.ToString());
        return SystemEnum.PsaipResultCode.PsapiErr;
      }
      try
      {
        this.app.Log.Write(string.Format("ラインクロス描画情報クリア開始,モード:{0}", csvTypeToMode.ToString()));
        clearResult = (long) this.psapiCtrl.ClearAnalyticsTargetFile((int) csvTypeToMode);
        this.app.Log.Write(string.Format("ラインクロス描画情報クリア終了,結果:{0}", clearResult.ToString()));
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("ラインクロス描画情報クリアエラー:{0}", ex.ToString()));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      if (clearResult != 0L)
      {
        this.app.Log.Write(string.Format(this.psapi_ErrMessage));
        this.SetPsapiExceptionString(clearResult.ToString());
        return SystemEnum.PsaipResultCode.PsapiErr;
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Line-crossing copy of HeatmapSummerTimeConvert, with the same separate start and end shift
    /// and the same removal of the last bucket.
    /// </summary>
    private void LinecrossSummerTimeConvert(ref GraphData work_data)
    {
      if (this.InOutTime == DateTime.MinValue)
        return;
      for (int index = 0; index < work_data.DataList.Count; ++index)
      {
        if (work_data.DataList[index].DispStartDateTime >= this.InOutTime)
        {
          work_data.DataList[index].UtcStartDateTime = work_data.DataList[index].UtcStartDateTime.AddHours(1.0);
          work_data.DataList[index].DispStartDateTime = work_data.DataList[index].DispStartDateTime.AddHours(1.0);
        }
        if (work_data.DataList[index].DispEndDateTime >= this.InOutTime)
        {
          work_data.DataList[index].UtcEndDateTime = work_data.DataList[index].UtcEndDateTime.AddHours(1.0);
          work_data.DataList[index].DispEndDateTime = work_data.DataList[index].DispEndDateTime.AddHours(1.0);
        }
      }
      work_data.DataList.Remove(work_data.DataList[work_data.DataList.Count - 1]);
    }

    /// <summary>
    /// Line-crossing copy of HeatmapGetInOutTime. It writes the same InOutTime field.
    /// </summary>
    private void LinecrossGetInOutTime(GraphData work_data)
    {
      bool summerTime = work_data.DataList[0].SummerTime;
      this.InOutTime = DateTime.MinValue;
      if (!summerTime)
        return;
      for (int index = 0; index < work_data.DataList.Count; ++index)
      {
        if (!work_data.DataList[index].SummerTime)
        {
          this.InOutTime = work_data.DataList[index].DispStartDateTime;
          break;
        }
      }
    }

    /// <summary>
    /// Connects to the camera to learn its time zone and DST rules, or skips the camera when the
    /// cache is already complete. Every failure path first tries SetLocalCameraSetting, and if the
    /// saved Camera.xml supplies the rules the call returns Ok. Otherwise the result is
    /// CommunicationErr, PsapiErr or InternalErr, with app.ErrType set for connection failures. The
    /// finally block closes the camera whenever it was opened.
    /// </summary>
    private SystemEnum.PsaipResultCode InitSetting(DateTime start_time, DateTime end_time, long csv_type, bool in_out_flag = false)
    {
      int openResult = -1;
      string devTimeZone = string.Empty;
      // Connection settings come from cameraInfo. Device type and error reporting are set to fixed
      // values, the latter so that the control raises OnError.
      this.psapiCtrl.IPAddr = this.cameraInfo.IpAddress;
      this.psapiCtrl.HttpPort = this.cameraInfo.Port;
      this.psapiCtrl.UserName = this.cameraInfo.User;
      this.psapiCtrl.Password = this.cameraInfo.Pass;
      this.psapiCtrl.DeviceType = 2;
      this.psapiCtrl.SecureCommMode = this.cameraInfo.Ssl ? 1 : 0;
      this.psapiCtrl.OnErrorEnable = 1;
      // The password is written as asterisks in the log.
      this.app.Log.Write(string.Format("カメラ設定,IP:{0},ポート:{1},ユーザ名:{2},パスワード:{3},デバイスタイプ:{4},エラー有効:{5},SSL:{6}", this.psapiCtrl.IPAddr.ToString(), this.psapiCtrl.HttpPort.ToString(), this.psapiCtrl.UserName.ToString(), "********", this.psapiCtrl.DeviceType.ToString(), this.psapiCtrl.OnErrorEnable.ToString(), this.psapiCtrl.SecureCommMode.ToString()));
      CHeatmapOperation.GetPsApiDataState psApiDataState = this.CheckLackData(start_time, end_time, csv_type, in_out_flag);
      // Heatmap move and retention data are downloaded together, so both must be complete to skip
      // the camera. Line-crossing only checks its own type.
      if (psApiDataState == CHeatmapOperation.GetPsApiDataState.Data && (csv_type == 0L ? this.CheckLackData(start_time, end_time, 1L, in_out_flag) : (csv_type == 1L ? this.CheckLackData(start_time, end_time, 0L, in_out_flag) : CHeatmapOperation.GetPsApiDataState.Data)) == CHeatmapOperation.GetPsApiDataState.Data)
      {
        // If the saved settings cannot be loaded, the camera is contacted even though the cache is
        // complete.
        SystemEnum.PsaipResultCode localCameraSetting = this.SetLocalCameraSetting();
        if (localCameraSetting == SystemEnum.PsaipResultCode.Ok)
          return localCameraSetting;
      }
      bool isOpened = false;
      try
      {
        this.psapi_ErrCode = 0L;
        this.app.Log.Write(string.Format("カメラOpen開始"));
        openResult = this.psapiCtrl.Open();
        this.app.Log.Write(string.Format("カメラOpen完了,結果:{0}", (object) openResult));
        // Open reports failure as -1. The connection error type is recorded before the saved
        // settings are tried.
        if (openResult == -1)
        {
          this.app.ErrType = ErrorType.ConnErr_PsApiOpen;
          SystemEnum.PsaipResultCode localCameraSetting = this.SetLocalCameraSetting();
          if (localCameraSetting == SystemEnum.PsaipResultCode.Ok)
            return localCameraSetting;
          return SystemEnum.PsaipResultCode.CommunicationErr;
        }
        // This is set only after a successful Open, so the finally block closes only what was
        // opened.
        isOpened = true;
        this.psapi_ErrCode = 0L;
        this.app.Log.Write(string.Format("PS-API:タイムゾーン及びサマータイムの取得開始"));
        // Read now but parsed only after the CGI reply, so a CGI failure returns before the time
        // zone is used.
        devTimeZone = this.psapiCtrl.GetDevTimeZone();
        this.app.Log.Write(string.Format("PS-API:タイムゾーン及びサマータイムの取得終了,結果:{0}", devTimeZone));
        this.app.Log.Write(string.Format("カメラSetDataCGI送信開始"));
        HttpStatusCode statusCode;
        // The setdata CGI reply is parsed into key/value pairs, and it replaces the stored DST
        // rules before its status is checked.
        this.dicCameraTimeZoneInfo = CgiSender.Analyze(CgiSender.SendCgi(this.CameraInfo.IpAddress, this.CameraInfo.Port, "cgi-bin/setdata", this.CameraInfo.User, this.CameraInfo.Pass, this.CameraInfo.Ssl, out statusCode));
        this.app.Log.Write(string.Format("カメラSetDataCGI送信終了 Status Code : " + ((int) statusCode).ToString() + " " + statusCode.ToString()));
        // A status other than OK picks an error type: Unauthorized comes from the status itself,
        // certificate-related types come from CgiSender's SSL policy code, and anything else
        // becomes a common connection error.
        if (statusCode != HttpStatusCode.OK)
        {
          if (statusCode == HttpStatusCode.Unauthorized)
            this.app.ErrType = ErrorType.ConnErr_Unauthorized;
          else if (CgiSender.CustomSslPolicyError == 1)
            this.app.ErrType = ErrorType.ConnErr_CertificateErrors;
          else if (CgiSender.CustomSslPolicyError == 2)
            this.app.ErrType = ErrorType.ConnErr_ExpiredDate;
          else if (CgiSender.CustomSslPolicyError == 4)
            this.app.ErrType = ErrorType.ConnErr_NameMismatch;
          else if (CgiSender.CustomSslPolicyError == 16)
            this.app.ErrType = ErrorType.ConnErr_HttpsConnectionRefused;
          else
            this.app.ErrType = ErrorType.ConnErr_Common;
          SystemEnum.PsaipResultCode localCameraSetting = this.SetLocalCameraSetting();
          if (localCameraSetting == SystemEnum.PsaipResultCode.Ok)
            return localCameraSetting;
          return SystemEnum.PsaipResultCode.CommunicationErr;
        }
        // These keys are required. A reply missing any of them throws KeyNotFoundException, which
        // goes to the catch block and falls back to saved settings.
        this.cameraInfo.CgiTimezone = this.dicCameraTimeZoneInfo["TIMEZONE"];
        this.cameraInfo.CgiStime = this.dicCameraTimeZoneInfo["STIME"];
        this.cameraInfo.CgiStimesMon = this.dicCameraTimeZoneInfo["STIMES_MON"];
        this.cameraInfo.CgiStimesWeek = this.dicCameraTimeZoneInfo["STIMES_WEEK"];
        this.cameraInfo.CgiStimesDotw = this.dicCameraTimeZoneInfo["STIMES_DOTW"];
        this.cameraInfo.CgiStimesHour = this.dicCameraTimeZoneInfo["STIMES_HOUR"];
        this.cameraInfo.CgiStimesAmpm = this.dicCameraTimeZoneInfo["STIMES_AMPM"];
        this.cameraInfo.CgiStimeeMon = this.dicCameraTimeZoneInfo["STIMEE_MON"];
        this.cameraInfo.CgiStimeeWeek = this.dicCameraTimeZoneInfo["STIMEE_WEEK"];
        this.cameraInfo.CgiStimeeDotw = this.dicCameraTimeZoneInfo["STIMEE_DOTW"];
        this.cameraInfo.CgiStimeeHour = this.dicCameraTimeZoneInfo["STIMEE_HOUR"];
        this.cameraInfo.CgiStimeeAmpm = this.dicCameraTimeZoneInfo["STIMEE_AMPM"];
        // A PS-API error raised during GetDevTimeZone is reported here, after the CGI values have
        // been copied.
        if (this.psapi_ErrCode != 0L)
        {
          this.app.Log.Write(string.Format(this.psapi_ErrMessage));
          SystemEnum.PsaipResultCode localCameraSetting = this.SetLocalCameraSetting();
          if (localCameraSetting == SystemEnum.PsaipResultCode.Ok)
            return localCameraSetting;
          this.SetPsapiExceptionString(this.psapi_ErrCode.ToString());
          return SystemEnum.PsaipResultCode.PsapiErr;
        }
        // GetDevTimeZone returns "zone,dst". Only the zone is parsed here. The DST part must be
        // non-empty but is not used, because DST comes from the CGI rules.
        string[] timeZoneParts = devTimeZone.Split(',');
        if (timeZoneParts[0] == "")
        {
          this.app.Log.Write(string.Format("タイムゾーン取得エラー"));
          return SystemEnum.PsaipResultCode.InternalErr;
        }
        if (timeZoneParts[1] == "")
        {
          this.app.Log.Write(string.Format("サマータイム取得エラー"));
          return SystemEnum.PsaipResultCode.InternalErr;
        }
        // The zone part, such as "540", becomes time_zone in minutes, and every later time
        // conversion uses it.
        this.time_zone = double.Parse(timeZoneParts[0], NumberStyles.Any, CultureInfo.InvariantCulture);
      }
      catch (Exception ex)
      {
        // Any exception, including a missing CGI key or a bad zone number, falls back first to the
        // saved settings, then to a pending PS-API error, then to InternalErr.
        SystemEnum.PsaipResultCode localCameraSetting = this.SetLocalCameraSetting();
        if (localCameraSetting == SystemEnum.PsaipResultCode.Ok)
          return localCameraSetting;
        if (this.psapi_ErrCode != 0L)
        {
          this.app.Log.Write(string.Format(this.psapi_ErrMessage));
          this.SetPsapiExceptionString(this.psapi_ErrCode.ToString());
          return SystemEnum.PsaipResultCode.PsapiErr;
        }
        this.app.Log.Write("Message : " + ex.Message.ToString() + ", StackTrace : " + ex.StackTrace);
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      finally
      {
        try
        {
          if (isOpened)
          {
            this.psapi_ErrCode = 0L;
            this.app.Log.Write(string.Format("カメラClose開始"));
            this.psapiCtrl.Close();
            this.app.Log.Write(string.Format("カメラClose完了"));
          }
        }
        catch (Exception ex)
        {
          // A Close failure is only logged; the result decided above stands.
          this.app.Log.Write("Close失敗 Message : " + ex.Message.ToString() + ", StackTrace : " + ex.StackTrace);
        }
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Asks CgiSender whether time falls in the camera's DST period according to the stored rules.
    /// </summary>
    private bool ResearchSummerTime(DateTime time)
    {
      return CgiSender.CalSummerTime(this.dicCameraTimeZoneInfo, time);
    }

    /// <summary>
    /// Fetches one data type for every day from start_time up to end_time, both in UTC. Each day is
    /// checked against the cache and then skipped, fetched whole, or fetched only in its gaps
    /// through the download window. Fetched files collect in a fresh work folder and are moved into
    /// the camera cache at the end, on cancel and on a fetch failure. Progress covers this type's
    /// Get band.
    /// </summary>
    private SystemEnum.PsaipResultCode DownloadData(DateTime start_time, DateTime end_time, long csv_type, bool in_out_flag = false)
    {
      List<DateTime> dayStarts = new List<DateTime>();
      List<DateTime> dayEnds = new List<DateTime>();
      FileListData jpegFileList = new FileListData();
      FileListData csvFileList = new FileListData();
      SystemEnum.PsaipResultCode jpegSearchResult = SystemEnum.PsaipResultCode.InternalErr;
      List<int> progress_val_list = new List<int>();
      this.app.GetDataPath((long) this.cameraInfo.No, csv_type);
      string workFolder;
      try
      {
        switch (csv_type)
        {
          case 0:
            workFolder = this.app.GetPsApiHeatmapMovInfo();
            break;
          case 1:
            workFolder = this.app.GetPsApiHeatmapLoiInfo();
            break;
          case 2:
            workFolder = this.app.GetPsApiMovObjCnt();
            break;
          default:
            this.app.Log.Write(string.Format("CSVファイル種別不正:{0}", csv_type.ToString()));
            return SystemEnum.PsaipResultCode.InternalErr;
        }
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("作業フォルダ生成エラー:{0}", ex.ToString()));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      // The work folder is deleted and recreated, so leftovers from an earlier or cancelled run
      // never get moved into the cache.
      this.DeleteDirectoryData(workFolder);
      try
      {
        Directory.CreateDirectory(workFolder);
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("作業フォルダ生成エラー:{0}", ex.ToString()));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      // Makes sure the camera, frame and data-type folders exist, and rewrites Camera.xml with the
      // current time zone.
      CHeatmapOperation.FileCreateResult fileCreateResult = this.CameraFolderCreate(csv_type);
      if (fileCreateResult == CHeatmapOperation.FileCreateResult.Err)
        return SystemEnum.PsaipResultCode.InternalErr;
      this.app.GetDataPath((long) this.cameraInfo.No, csv_type);
      // Each day spans [day, day + 1 day - 1 minute], which matches the inclusive end used by
      // FileSearchList.
      for (DateTime dayStart = start_time; dayStart < end_time; dayStart = dayStart.AddDays(1.0))
      {
        dayStarts.Add(dayStart);
        DateTime nextDayStart = dayStart.AddDays(1.0);
        DateTime dayEnd = nextDayStart.AddMinutes(-1.0);
        dayEnds.Add(dayEnd);
      }
      // When a DST switch falls inside the range, the last day's start is moved one hour later.
      // This throws if the range covered no whole day, leaving the list empty.
      if (in_out_flag)
      {
        DateTime dateTime = dayStarts[dayStarts.Count - 1];
        dayStarts.RemoveAt(dayStarts.Count - 1);
        dayStarts.Add(dateTime.AddHours(1.0));
      }
      // Band for this type's Get step, for example 0 and 20 for move data.
      this.GetProgressValue((int) csv_type, CHeatmapOperation.GetDataPragressFuncEnum.Get, out progress_val_list);
      for (int index = 0; index < dayStarts.Count; ++index)
      {
        if (this.draw_cancel_flg)
        {
          this.draw_cancel_flg = false;
          // On cancel, files already fetched are kept by moving them into the cache before the
          // work folder is deleted.
          this.MoveCsvFileAndJpegFile(workFolder, csv_type);
          this.DeleteDirectoryData(workFolder);
          this.app.Log.Write(string.Format("キャンセル発生,種別:{0}", csv_type.ToString()));
          return SystemEnum.PsaipResultCode.DrawCancel;
        }
        // The frame and CSV lists are refilled for each day; DownloadDataCheck reads them to find
        // what is missing.
        jpegFileList.Clear();
        jpegSearchResult = this.FileSearchList(3L, dayStarts[index], dayEnds[index], out jpegFileList);
        if (jpegSearchResult != SystemEnum.PsaipResultCode.Ok)
          return jpegSearchResult;
        csvFileList.Clear();
        SystemEnum.PsaipResultCode csvResult = this.FileSearchList(csv_type, dayStarts[index], dayEnds[index], out csvFileList);
        if (csvResult != SystemEnum.PsaipResultCode.Ok)
          return csvResult;
        List<DateTimeSpan> lackdateList;
        // lackdateList is filled only for the Lack states. For Csv and CsvAndJpeg the whole day is
        // fetched.
        CHeatmapOperation.GetPsApiDataState psApiDataState = this.DownloadDataCheck(dayStarts[index], dayEnds[index], csv_type, ref jpegFileList, ref csvFileList, out lackdateList);
        long requestType = csv_type;
        // The day start is converted back to local time before it is handed to the download
        // window.
        DateTime time = this.UtcTimeToLocalConvert(dayStarts[index]);
        switch (psApiDataState)
        {
          case CHeatmapOperation.GetPsApiDataState.Csv:
            // Adding 10 to the type code appears to ask the download window for CSV only. For a
            // full-day fetch, only type 1 gets it, so types 0 and 2 fetch CSVs and frames.
            requestType += 10L;
            csvResult = this.SetPsApiToCsvFileReg(requestType, workFolder, time);
            // A failed fetch ends the loop early. The files fetched so far are moved into the
            // cache and the error is returned.
            if (csvResult != SystemEnum.PsaipResultCode.Ok)
            {
              this.MoveCsvFileAndJpegFile(workFolder, csv_type);
              this.DeleteDirectoryData(workFolder);
              return csvResult;
            }
            break;
          case CHeatmapOperation.GetPsApiDataState.CsvAndJpeg:
            if (csv_type == 1L)
              requestType += 10L;
            csvResult = this.SetPsApiToCsvFileReg(requestType, workFolder, time);
            if (csvResult != SystemEnum.PsaipResultCode.Ok)
            {
              this.MoveCsvFileAndJpegFile(workFolder, csv_type);
              this.DeleteDirectoryData(workFolder);
              return csvResult;
            }
            break;
          case CHeatmapOperation.GetPsApiDataState.LackCsv:
          case CHeatmapOperation.GetPsApiDataState.LackJpeg:
          case CHeatmapOperation.GetPsApiDataState.LackCsvAndJpeg:
            // DateTimeSpan is assigned by reference here, so editing a copy edits the list entry.
            // The start is floored to the hour and converted to local time. An end not on the hour
            // is rounded up to the next hour, then converted to local.
            foreach (DateTimeSpan dateTimeSpan in lackdateList)
            {
              DateTimeSpan spanForStart = dateTimeSpan;
              spanForStart.Start = this.UtcTimeToLocalConvert(dateTimeSpan.Start.AddMinutes((double) (-1 * dateTimeSpan.Start.Minute)));
              if (dateTimeSpan.End.Minute != 0)
              {
                DateTimeSpan spanForEnd = dateTimeSpan;
                spanForEnd.End = dateTimeSpan.End.AddMinutes((double) (60 - dateTimeSpan.End.Minute));
              }
              dateTimeSpan.End = this.UtcTimeToLocalConvert(dateTimeSpan.End);
            }
            List<DateTimeSpan> dateTimeSpanList = new List<DateTimeSpan>();
            // Overlapping or touching spans are merged, so each stretch is fetched once. Spans
            // that do not overlap any stored span are kept as new entries.
            foreach (DateTimeSpan lackSpan in lackdateList)
            {
              bool isNewSpan = true;
              foreach (DateTimeSpan mergedSpan in dateTimeSpanList)
              {
                if (lackSpan.Start >= mergedSpan.Start && lackSpan.Start <= mergedSpan.End)
                {
                  if (lackSpan.End > mergedSpan.End)
                    mergedSpan.End = lackSpan.End;
                  isNewSpan = false;
                }
                else if (lackSpan.End >= mergedSpan.Start && lackSpan.End <= mergedSpan.End)
                {
                  if (lackSpan.Start < mergedSpan.Start)
                    mergedSpan.Start = lackSpan.Start;
                  isNewSpan = false;
                }
                else if (lackSpan.Start <= mergedSpan.Start && lackSpan.End >= mergedSpan.End)
                {
                  mergedSpan.Start = lackSpan.Start;
                  mergedSpan.End = lackSpan.End;
                  isNewSpan = false;
                }
              }
              if (isNewSpan)
                dateTimeSpanList.Add(lackSpan);
            }
            // Each merged gap is fetched with its own local start and span, using the plain type
            // code without the +10 offset.
            foreach (DateTimeSpan dateTimeSpan in dateTimeSpanList)
            {
              this.app.Log.Write(string.Format("欠損データ取得期間:Start[{0}]～End[{1}]", dateTimeSpan.Start.ToString(), dateTimeSpan.End.ToString()));
              csvResult = this.SetPsApiToCsvFileReg(requestType, workFolder, dateTimeSpan.Start, dateTimeSpan);
              if (csvResult != SystemEnum.PsaipResultCode.Ok)
              {
                this.MoveCsvFileAndJpegFile(workFolder, csv_type);
                this.DeleteDirectoryData(workFolder);
                return csvResult;
              }
            }
            break;
          case CHeatmapOperation.GetPsApiDataState.Data:
            break;
        }
        // Progress moves through this type's band. For example, move data (ratio 20, base 0) on
        // day 3 of 10 reports 6%.
        this.UpdateProgressBar((double) index, (double) dayStarts.Count, progress_val_list[0], progress_val_list[1]);
      }
      // Reached after the last day. The cancel flag is checked again afterwards because it may
      // have been set during the last day's fetch, after that day's check.
      this.MoveCsvFileAndJpegFile(workFolder, csv_type);
      this.DeleteDirectoryData(workFolder);
      if (this.draw_cancel_flg)
      {
        this.app.Log.Write(string.Format("キャンセル発生,種別:{0}", csv_type.ToString()));
        return SystemEnum.PsaipResultCode.DrawCancel;
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Compares one UTC day with the frames and CSVs cached for it and returns what must be
    /// fetched. Frame file names define the covered time, and each frame needs a CSV with the same
    /// start and end stamps in the cache folder; csv_file_list is only tested for emptiness. With
    /// hourly metadata the gaps are listed in lackdateList. Without it the answer is a whole-day
    /// fetch (CsvAndJpeg), a CSV refetch (Csv) or nothing (Data).
    /// </summary>
    private CHeatmapOperation.GetPsApiDataState DownloadDataCheck(DateTime start_time, DateTime end_time, long csv_type, ref FileListData jpeg_file_list, ref FileListData csv_file_list, out List<DateTimeSpan> lackdateList)
    {
      CHeatmapOperation.GetPsApiDataState psApiDataState = CHeatmapOperation.GetPsApiDataState.Init;
      DateTime fileStart = new DateTime();
      DateTime fileEnd = new DateTime();
      DateTime nextFileStart = new DateTime();
      lackdateList = new List<DateTimeSpan>();
      // The return value of this call is discarded.
      this.DownloadPeriodCheck();
      bool hourlyMetaDataEnabled = false;
      // The hourly-metadata setting comes from the selected camera's settings: the heatmap flag
      // for types 0 and 1 and the people-count flag for type 2. Any other type leaves it off.
      switch (csv_type)
      {
        case 0:
        case 1:
          hourlyMetaDataEnabled = this.app.Data.CameraSetting.SelectData.HeatmapMetaDataHourEnable;
          break;
        case 2:
          hourlyMetaDataEnabled = this.app.Data.CameraSetting.SelectData.PeopleCountMetaDataHourEnable;
          break;
      }
      if (hourlyMetaDataEnabled)
      {
        // With no frames or no CSVs for the day, the whole day is one gap.
        if (csv_file_list.DataList.Count == 0 || jpeg_file_list.DataList.Count == 0)
        {
          DateTimeSpan dateTimeSpan = new DateTimeSpan(start_time, end_time);
          lackdateList.Add(dateTimeSpan);
          psApiDataState = CHeatmapOperation.GetPsApiDataState.LackCsvAndJpeg;
          this.app.Log.Write(string.Format("欠損時刻:Start[{0}]～End[{1}]", start_time.ToString(), end_time.ToString()));
        }
        else
        {
          // The first frame's stamps give the covered start; a day that starts before it has a
          // leading gap.
          this.GetFileNameInDataTime(jpeg_file_list.DataList[0].FilePath, ref fileStart, CHeatmapOperation.GetStartOrEndTime.Start);
          this.GetFileNameInDataTime(jpeg_file_list.DataList[0].FilePath, ref fileEnd, CHeatmapOperation.GetStartOrEndTime.End);
          if (start_time < fileStart)
          {
            DateTimeSpan dateTimeSpan = new DateTimeSpan(start_time, fileStart);
            lackdateList.Add(dateTimeSpan);
            psApiDataState = CHeatmapOperation.GetPsApiDataState.LackCsvAndJpeg;
            this.app.Log.Write(string.Format("欠損時刻:Start[{0}]～End[{1}]", start_time.ToString(), fileStart.ToString()));
          }
          if (!this.CsvFilePathCheck(fileStart, fileEnd, csv_type))
          {
            DateTimeSpan dateTimeSpan = new DateTimeSpan(fileStart, fileEnd);
            lackdateList.Add(dateTimeSpan);
            psApiDataState = CHeatmapOperation.GetPsApiDataState.LackJpeg;
            this.app.Log.Write(string.Format("欠損時刻:Start[{0}]～End[{1}]", fileStart.ToString(), fileEnd.ToString()));
          }
          // For example, for a day starting at 00:00, frames 00:00–12:00 and 13:00–23:59 with both
          // CSVs present give one gap, 12:00–13:00, and the state LackCsvAndJpeg.
          if (jpeg_file_list.DataList.Count > 1)
          {
            for (int index = 0; index < jpeg_file_list.DataList.Count - 1; ++index)
            {
              this.GetFileNameInDataTime(jpeg_file_list.DataList[index].FilePath, ref fileEnd, CHeatmapOperation.GetStartOrEndTime.End);
              this.GetFileNameInDataTime(jpeg_file_list.DataList[index + 1].FilePath, ref nextFileStart, CHeatmapOperation.GetStartOrEndTime.Start);
              // If a frame does not end where the next one starts, the interval between them is a
              // gap. If the frames are contiguous, the earlier frame still needs its paired CSV.
              if (fileEnd != nextFileStart)
              {
                DateTimeSpan dateTimeSpan = new DateTimeSpan(fileEnd, nextFileStart);
                lackdateList.Add(dateTimeSpan);
                psApiDataState = CHeatmapOperation.GetPsApiDataState.LackCsvAndJpeg;
                this.app.Log.Write(string.Format("欠損時刻:Start[{0}]～End[{1}]", fileEnd.ToString(), nextFileStart.ToString()));
              }
              else
              {
                this.GetFileNameInDataTime(jpeg_file_list.DataList[index].FilePath, ref fileStart, CHeatmapOperation.GetStartOrEndTime.Start);
                if (!this.CsvFilePathCheck(fileStart, fileEnd, csv_type))
                {
                  psApiDataState = CHeatmapOperation.GetPsApiDataState.LackJpeg;
                  DateTimeSpan dateTimeSpan = new DateTimeSpan(fileStart, fileEnd);
                  lackdateList.Add(dateTimeSpan);
                  this.app.Log.Write(string.Format("欠損時刻:Start[{0}]～End[{1}]", fileStart.ToString(), fileEnd.ToString()));
                }
              }
            }
          }
          // The last frame's end gives the covered end. Anything after it up to end_time is a
          // trailing gap, and the last frame also needs its own CSV.
          this.GetFileNameInDataTime(jpeg_file_list.DataList[jpeg_file_list.DataList.Count - 1].FilePath, ref fileStart, CHeatmapOperation.GetStartOrEndTime.Start);
          this.GetFileNameInDataTime(jpeg_file_list.DataList[jpeg_file_list.DataList.Count - 1].FilePath, ref fileEnd, CHeatmapOperation.GetStartOrEndTime.End);
          if (end_time > fileEnd)
          {
            DateTimeSpan dateTimeSpan = new DateTimeSpan(fileEnd, end_time);
            lackdateList.Add(dateTimeSpan);
            psApiDataState = CHeatmapOperation.GetPsApiDataState.LackCsvAndJpeg;
            this.app.Log.Write(string.Format("欠損時刻:Start[{0}]～End[{1}]", fileEnd.ToString(), end_time.ToString()));
          }
          if (!this.CsvFilePathCheck(fileStart, fileEnd, csv_type))
          {
            DateTimeSpan dateTimeSpan = new DateTimeSpan(fileStart, fileEnd);
            lackdateList.Add(dateTimeSpan);
            psApiDataState = CHeatmapOperation.GetPsApiDataState.LackJpeg;
            this.app.Log.Write(string.Format("欠損時刻:Start[{0}]～End[{1}]", fileStart.ToString(), fileEnd.ToString()));
          }
        }
        // lackdateList decides the result. psApiDataState holds whichever Lack state was set last,
        // so the state reports only the most recent kind of gap.
        if (lackdateList.Count != 0)
          return psApiDataState;
        return CHeatmapOperation.GetPsApiDataState.Data;
      }
      // Without hourly metadata, any gap at the start, the middle or the end means re-downloading
      // the whole day. A frame missing only its CSV downgrades the state to Csv, unless a full-day
      // reason appears later.
      if (jpeg_file_list.DataList.Count == 0)
        return CHeatmapOperation.GetPsApiDataState.CsvAndJpeg;
      // Without hourly metadata the first frame decides the leading check: a missing CSV only
      // marks Csv, while a late first frame forces a whole-day fetch.
      this.GetFileNameInDataTime(jpeg_file_list.DataList[0].FilePath, ref fileStart, CHeatmapOperation.GetStartOrEndTime.Start);
      this.GetFileNameInDataTime(jpeg_file_list.DataList[0].FilePath, ref fileEnd, CHeatmapOperation.GetStartOrEndTime.End);
      if (!this.CsvFilePathCheck(fileStart, fileEnd, csv_type))
        psApiDataState = CHeatmapOperation.GetPsApiDataState.Csv;
      if (start_time < fileStart)
        return CHeatmapOperation.GetPsApiDataState.CsvAndJpeg;
      if (jpeg_file_list.DataList.Count > 1)
      {
        for (int index = 0; index < jpeg_file_list.DataList.Count - 1; ++index)
        {
          this.GetFileNameInDataTime(jpeg_file_list.DataList[index].FilePath, ref fileEnd, CHeatmapOperation.GetStartOrEndTime.End);
          this.GetFileNameInDataTime(jpeg_file_list.DataList[index + 1].FilePath, ref nextFileStart, CHeatmapOperation.GetStartOrEndTime.Start);
          if (fileEnd != nextFileStart)
            return CHeatmapOperation.GetPsApiDataState.CsvAndJpeg;
          this.GetFileNameInDataTime(jpeg_file_list.DataList[index].FilePath, ref fileStart, CHeatmapOperation.GetStartOrEndTime.Start);
          if (!this.CsvFilePathCheck(fileStart, fileEnd, csv_type))
            psApiDataState = CHeatmapOperation.GetPsApiDataState.Csv;
        }
      }
      this.GetFileNameInDataTime(jpeg_file_list.DataList[jpeg_file_list.DataList.Count - 1].FilePath, ref fileStart, CHeatmapOperation.GetStartOrEndTime.Start);
      this.GetFileNameInDataTime(jpeg_file_list.DataList[jpeg_file_list.DataList.Count - 1].FilePath, ref fileEnd, CHeatmapOperation.GetStartOrEndTime.End);
      if (end_time > fileEnd)
        return CHeatmapOperation.GetPsApiDataState.CsvAndJpeg;
      if (!this.CsvFilePathCheck(fileStart, fileEnd, csv_type))
        psApiDataState = CHeatmapOperation.GetPsApiDataState.Csv;
      // Init surviving to here means every frame was contiguous, covered the day and had its CSV.
      if (psApiDataState == CHeatmapOperation.GetPsApiDataState.Init)
        psApiDataState = CHeatmapOperation.GetPsApiDataState.Data;
      return psApiDataState;
    }

    /// <summary>
    /// Computes one minute before local midnight of yesterday, converted to UTC, and one hour
    /// earlier again when isdst is 1. For example, with time_zone 540 and a local now of 10:00,
    /// local midnight is 00:00, which is 15:00 UTC on the previous day. Going back one day and one
    /// minute then gives 14:59 UTC two days before today.
    /// </summary>
    private DateTime DownloadPeriodCheck()
    {
      DateTime utcNow = DateTime.UtcNow;
      DateTime localNow = this.UtcTimeToLocalConvert(utcNow);
      DateTime hourCleared = localNow.AddHours((double) -localNow.Hour);
      DateTime minuteCleared = hourCleared.AddMinutes((double) -hourCleared.Minute);
      DateTime localMidnight = minuteCleared.AddSeconds((double) -minuteCleared.Second);
      DateTime utcMidnight = this.LocalTimeToUtcConvert(localMidnight);
      DateTime utcYesterdayMidnight = utcMidnight.AddDays(-1.0);
      DateTime time = utcYesterdayMidnight.AddMinutes(-1.0);
      if (this.isdst == 1L)
        time = time.AddHours(-1.0);
      return time;
    }

    /// <summary>
    /// Clears work_data and fills it with empty InitData buckets of interval × 15 minutes, starting
    /// at start_time, while the bucket start is before end_time. Each bucket stores its UTC start
    /// and end, its local start and end from time_zone, whether its local start is in DST, and
    /// time_zone. For example, UTC 00:00 to 02:00 with interval 4 gives 00:00–00:59:59 and
    /// 01:00–01:59:59. A range that is not a multiple of the bucket size gets a last bucket running
    /// past end_time.
    /// </summary>
    private SystemEnum.PsaipResultCode HeatmapManageDataManageInit(DateTime start_time, DateTime end_time, int interval, GraphData work_data)
    {
      DateTime dateTime = start_time;
      work_data.ClearData();
      while (dateTime < end_time)
      {
        try
        {
          DateTime nextUtcStart = dateTime.AddMinutes((double) (interval * 15));
          List<int> intList = new List<int>();
          List<string> csvPathList = new List<string>();
          DateTime localNextStart = this.UtcTimeToLocalConvert(dateTime);
          DateTime localStart = localNextStart;
          bool isSummerTime = this.ResearchSummerTime(localStart);
          localNextStart = localStart.AddMinutes((double) (interval * 15));
          // The end is one second before the next start, so adjacent buckets never overlap.
          DateTime localEnd = localNextStart.AddSeconds(-1.0);
          SystemEnum.CsvManagerState state = SystemEnum.CsvManagerState.InitData;
          work_data.AddData(dateTime, nextUtcStart.AddSeconds(-1.0), localStart, localEnd, isSummerTime, this.time_zone, string.Empty, intList, csvPathList, state);
          dateTime = nextUtcStart;
        }
        catch (Exception ex)
        {
          this.app.Log.Write(string.Format("管理情報初期化失敗:{0},表示間隔:{1}", ex.ToString(), interval.ToString()));
          this.app.SetExceptionString(ex.ToString());
          return SystemEnum.PsaipResultCode.InternalErr;
        }
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    private SystemEnum.PsaipResultCode linecrossManageDataManageInit(DateTime start_time, DateTime end_time, int interval, GraphData work_data)
    {
      DateTime dateTime = start_time;
      work_data.ClearData();
      work_data.TitleList.Add("Date");
      for (int index = 1; index <= 12; ++index)
      {
        work_data.TitleList.Add("L" + index.ToString() + " A→B");
        work_data.TitleList.Add("L" + index.ToString() + " B→A");
      }
      while (dateTime < end_time)
      {
        try
        {
          DateTime nextUtcStart = dateTime.AddMinutes((double) (interval * 15));
          List<int> intList = new List<int>();
          for (int index = 0; index < 24; ++index)
            intList.Add(0);
          List<string> csvPathList = new List<string>();
          DateTime localNextStart = this.UtcTimeToLocalConvert(dateTime);
          DateTime localStart = localNextStart;
          bool isSummerTime = this.ResearchSummerTime(localStart);
          localNextStart = localStart.AddMinutes((double) (interval * 15));
          DateTime localEnd = localNextStart.AddSeconds(-1.0);
          SystemEnum.CsvManagerState state = SystemEnum.CsvManagerState.InitData;
          work_data.AddData(dateTime, nextUtcStart.AddSeconds(-1.0), localStart, localEnd, isSummerTime, this.time_zone, string.Empty, intList, csvPathList, state);
          dateTime = nextUtcStart;
        }
        catch (Exception ex)
        {
          this.app.Log.Write(string.Format("管理情報初期化失敗:{0},表示間隔:{1}", ex.ToString(), interval.ToString()));
          this.app.SetExceptionString(ex.ToString());
          return SystemEnum.PsaipResultCode.InternalErr;
        }
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Reads the time zone and DST flag from a CSV header split on commas; field 4 is stored as the
    /// interval. Field 5 is a signed offset such as "+09:00": characters 1–2 are the hours and
    /// characters from 4 on are the minutes, so it gives 540, and "-05:30" gives -330. Field 6 must
    /// be IN or OUT, giving Dtr true or false. Any other sign or flag is logged and returns
    /// InternalErr.
    /// </summary>
    private SystemEnum.PsaipResultCode GetCameraFileInfo(string[] split_data, string file_path, out TimeZoneAndDtr timezone_and_dtr)
    {
      timezone_and_dtr = new TimeZoneAndDtr();
      int offsetHours = 0;
      int offsetMinutes = 0;
      timezone_and_dtr.Interval = split_data[4];
      if (split_data[5][0].ToString() == "+")
      {
        offsetHours = int.Parse(split_data[5].Substring(1, 2));
        offsetMinutes = int.Parse(split_data[5].Substring(4));
        timezone_and_dtr.TimeZone = offsetHours * 60 + offsetMinutes;
      }
      else if (split_data[5][0].ToString() == "-")
      {
        offsetHours = -int.Parse(split_data[5].Substring(1, 2));
        offsetMinutes = -int.Parse(split_data[5].Substring(4));
        timezone_and_dtr.TimeZone = offsetHours * 60 + offsetMinutes;
      }
      else
      {
        this.app.Log.Write(string.Format("タイムゾーン不正:{0},ファイルパス:{1}", split_data[5].ToString(), file_path));
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      if (split_data[6] == "IN")
      {
        timezone_and_dtr.Dtr = true;
      }
      else
      {
        if (!(split_data[6] == "OUT"))
        {
          this.app.Log.Write(string.Format("サマータイム不正:{0},ファイルパス:{1}", split_data[6].ToString(), file_path));
          return SystemEnum.PsaipResultCode.InternalErr;
        }
        timezone_and_dtr.Dtr = false;
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Builds the frame path index_&lt;start&gt;_&lt;end&gt;.jpg, with both stamps as yyyyMMddHHmm,
    /// in the frame folder (type 3). It returns InternalErr when that file does not exist, but the
    /// path is returned either way.
    /// </summary>
    private SystemEnum.PsaipResultCode JpegFilePathCheck(DateTime utc_start_time, DateTime utc_end_time, out string jpeg_file_path)
    {
      jpeg_file_path = string.Empty;
      string startText = utc_start_time.ToString("yyyyMMddHHmm", CultureInfo.InvariantCulture);
      string endText = utc_end_time.ToString("yyyyMMddHHmm", CultureInfo.InvariantCulture);
      string dataFolder = this.app.GetDataPath((long) this.cameraInfo.No, 3L) + "\\";
      jpeg_file_path = dataFolder + "index_" + startText + "_" + endText + ".jpg";
      if (!File.Exists(jpeg_file_path))
        return SystemEnum.PsaipResultCode.InternalErr;
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// True only when the cache holds a CSV with the data type's prefix whose name carries exactly
    /// these start and end stamps.
    /// </summary>
    private bool CsvFilePathCheck(DateTime utc_start_time, DateTime utc_end_time, long csv_type)
    {
      string startText = utc_start_time.ToString("yyyyMMddHHmm", CultureInfo.InvariantCulture);
      string endText = utc_end_time.ToString("yyyyMMddHHmm", CultureInfo.InvariantCulture);
      string csvPathPrefix = this.app.GetDataPath((long) this.cameraInfo.No, csv_type) + "\\";
      switch (csv_type)
      {
        case 0:
          csvPathPrefix += "heatmap_mov_info";
          break;
        case 1:
          csvPathPrefix += "heatmap_loi_info";
          break;
        case 2:
          csvPathPrefix += "mov_obj_cnt";
          break;
        default:
          this.app.Log.Write(string.Format("CSV種別エラー:種別:{0}", csv_type.ToString()));
          break;
      }
      string csvPath = csvPathPrefix + "_" + startText + "_" + endText + ".csv";
      if (!File.Exists(csvPath))
        return false;
      return true;
    }

    /// <summary>
    /// Finds the cached CSVs of one heatmap type whose start stamp lies in the UTC range and places
    /// each one into that type's four tables. No file gives NoData, and a cancel request returns
    /// DrawCancel between files.
    /// </summary>
    private SystemEnum.PsaipResultCode HeatmapManagerDataSetting(DateTime start_time, DateTime end_time, SystemEnum.CameraDataType csv_type)
    {
      FileListData out_list = new FileListData();
      this.app.GetDataPath((long) this.cameraInfo.No, (long) csv_type);
      SystemEnum.PsaipResultCode searchResult = this.FileSearchList((int) csv_type, start_time, end_time, out out_list);
      if (searchResult != SystemEnum.PsaipResultCode.Ok)
        return searchResult;
      if (out_list.DataList.Count == 0)
        return SystemEnum.PsaipResultCode.NoData;
      for (int index = 0; index < out_list.DataList.Count; ++index)
      {
        if (this.draw_cancel_flg)
        {
          this.draw_cancel_flg = false;
          this.app.Log.Write(string.Format("表示キャンセル"));
          return SystemEnum.PsaipResultCode.DrawCancel;
        }
        string filePath = out_list.DataList[index].FilePath;
        // Only the header line is read, for the time zone and DST flag. Start and end come from
        // the file name, and the values themselves are not read here.
        StreamReader streamReader = new StreamReader(filePath, Encoding.GetEncoding("Shift_JIS"));
        string[] split = streamReader.ReadLine().Split(',');
        TimeZoneAndDtr timezone_and_dtr;
        SystemEnum.PsaipResultCode fileInfoResult = this.GetCameraFileInfo(split, out_list.DataList[index].FilePath, out timezone_and_dtr);
        if (fileInfoResult != SystemEnum.PsaipResultCode.Ok)
        {
          streamReader.Close();
          streamReader.Dispose();
          return fileInfoResult;
        }
        streamReader.Close();
        streamReader.Dispose();
        DateTime utc_start_time = new DateTime();
        if (this.GetFileNameInDataTime(filePath, ref utc_start_time, CHeatmapOperation.GetStartOrEndTime.Start) != SystemEnum.PsaipResultCode.Ok)
          return SystemEnum.PsaipResultCode.InternalErr;
        DateTime utc_end_time = new DateTime();
        if (this.GetFileNameInDataTime(filePath, ref utc_end_time, CHeatmapOperation.GetStartOrEndTime.End) != SystemEnum.PsaipResultCode.Ok)
          return SystemEnum.PsaipResultCode.InternalErr;
        // Type value 0 fills the move tables; any other value fills the retention tables.
        if (csv_type == 0)
          this.HeatmapManageMoveReadDataSetting(utc_start_time, utc_end_time, filePath, timezone_and_dtr);
        else
          this.HeatmapManageRetentionReadDataSetting(utc_start_time, utc_end_time, filePath, timezone_and_dtr);
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Places one move file into each of the four move tables.
    /// </summary>
    private void HeatmapManageMoveReadDataSetting(DateTime utc_start_time, DateTime utc_end_time, string file_path, TimeZoneAndDtr timezone_and_dtr)
    {
      this.HeatmapManageReadDataSetting(utc_start_time, utc_end_time, file_path, this.move_manager_file_15m, timezone_and_dtr);
      this.HeatmapManageReadDataSetting(utc_start_time, utc_end_time, file_path, this.move_manager_file_1h, timezone_and_dtr);
      this.HeatmapManageReadDataSetting(utc_start_time, utc_end_time, file_path, this.move_manager_file_12h, timezone_and_dtr);
      this.HeatmapManageReadDataSetting(utc_start_time, utc_end_time, file_path, this.move_manager_file_24h, timezone_and_dtr);
    }

    private void HeatmapManageRetentionReadDataSetting(DateTime utc_start_time, DateTime utc_end_time, string file_path, TimeZoneAndDtr timezone_and_dtr)
    {
      this.HeatmapManageReadDataSetting(utc_start_time, utc_end_time, file_path, this.retention_manager_file_15m, timezone_and_dtr);
      this.HeatmapManageReadDataSetting(utc_start_time, utc_end_time, file_path, this.retention_manager_file_1h, timezone_and_dtr);
      this.HeatmapManageReadDataSetting(utc_start_time, utc_end_time, file_path, this.retention_manager_file_12h, timezone_and_dtr);
      this.HeatmapManageReadDataSetting(utc_start_time, utc_end_time, file_path, this.retention_manager_file_24h, timezone_and_dtr);
    }

    /// <summary>
    /// Places one line-crossing file and its 24 counts into each of the four line-crossing tables.
    /// </summary>
    private void LinecrossReadDataSetting(DateTime utc_start_time, DateTime utc_end_time, string file_path, TimeZoneAndDtr timezone_and_dtr, List<int> value_data)
    {
      this.LinecrossManageReadDataSetting(utc_start_time, utc_end_time, file_path, this.linecross_manager_file_15m, timezone_and_dtr, value_data);
      this.LinecrossManageReadDataSetting(utc_start_time, utc_end_time, file_path, this.linecross_manager_file_1h, timezone_and_dtr, value_data);
      this.LinecrossManageReadDataSetting(utc_start_time, utc_end_time, file_path, this.linecross_manager_file_12h, timezone_and_dtr, value_data);
      this.LinecrossManageReadDataSetting(utc_start_time, utc_end_time, file_path, this.linecross_manager_file_24h, timezone_and_dtr, value_data);
    }

    /// <summary>
    /// Finds the bucket whose UTC span contains the file's start, records the file there and moves
    /// the table's cursor forward. Buckets passed on the way get their final state, and when the
    /// scan reaches the last bucket that bucket is settled too. A file whose start lies before the
    /// cursor's bucket is never matched, so files must arrive in start order.
    /// </summary>
    private void HeatmapManageReadDataSetting(DateTime utc_start_time, DateTime utc_end_time, string file_path, GraphData work_data, TimeZoneAndDtr timezone_and_dtr)
    {
      int dataIndex = work_data.dataListIndex;
      for (; dataIndex < work_data.DataList.Count; ++dataIndex)
      {
        // A file belongs to the bucket whose UTC span contains the file's start stamp.
        if (work_data.DataList[dataIndex].UtcStartDateTime <= utc_start_time && work_data.DataList[dataIndex].UtcEndDateTime >= utc_start_time)
        {
          // This compares the bucket length (end + 1 minute - start) with the file length. A file
          // longer than the bucket, such as a 1-hour CSV against 15-minute buckets, cannot be
          // split, so every bucket it covers is marked OverData.
          TimeSpan bucketLength = work_data.DataList[dataIndex].UtcEndDateTime.AddMinutes(1.0) - work_data.DataList[dataIndex].UtcStartDateTime;
          // For a 15-minute bucket 00:00–00:14:59 the bucket length is 15:59, so a 15-minute file
          // (15:00) fits and a 1-hour file (60:00) does not. A 1-hour bucket gives 60:59, so
          // several 15-minute files fit in it.
          TimeSpan fileLength = utc_end_time - utc_start_time;
          string jpeg_file_path = string.Empty;
          // A file without its frame marks the bucket InvalidData and adds no path, but the cursor
          // still moves to this bucket.
          if (this.JpegFilePathCheck(utc_start_time, utc_end_time, out jpeg_file_path) != SystemEnum.PsaipResultCode.Ok)
          {
            work_data.DataList[dataIndex].CsvState = SystemEnum.CsvManagerState.InvalidData;
          }
          else if (bucketLength < fileLength)
          {
            // The loop marks consecutive buckets until one ends at or after the file end, or the
            // table runs out. The bound check guards the index after ++dataIndex.
            for (DateTime dateTime = work_data.DataList[dataIndex].UtcEndDateTime; dateTime < utc_end_time && dataIndex < work_data.DataList.Count; dateTime = work_data.DataList[dataIndex].UtcEndDateTime)
            {
              // For a 1-hour file 00:00–01:00 on 15-minute buckets, the buckets ending 00:14:59,
              // 00:29:59, 00:44:59 and 00:59:59 are marked. The loop stops at the bucket ending
              // 01:14:59, and the cursor is left there.
              work_data.DataList[dataIndex].CsvPathList.Add(file_path);
              work_data.DataList[dataIndex].JpegPath = jpeg_file_path;
              work_data.DataList[dataIndex].CsvState = SystemEnum.CsvManagerState.OverData;
              ++dataIndex;
              if (dataIndex >= work_data.DataList.Count)
                break;
            }
          }
          else if (work_data.DataList[dataIndex].CsvPathList.Count == 0)
          {
            // The first file of a bucket and every later file are handled alike: the path is
            // appended, the frame path replaced and the state set to OkData.
            work_data.DataList[dataIndex].CsvPathList.Add(file_path);
            work_data.DataList[dataIndex].JpegPath = jpeg_file_path;
            work_data.DataList[dataIndex].CsvState = SystemEnum.CsvManagerState.OkData;
          }
          else
          {
            work_data.DataList[dataIndex].CsvPathList.Add(file_path);
            work_data.DataList[dataIndex].JpegPath = jpeg_file_path;
            work_data.DataList[dataIndex].CsvState = SystemEnum.CsvManagerState.OkData;
          }
          // Saving the cursor here lets the next file start its scan at this bucket.
          work_data.dataListIndex = dataIndex;
          break;
        }
        // Buckets passed over without a matching file become NonData if they are empty. Otherwise
        // they are checked for gaps, but that check reads dataListIndex, which still points at the
        // last matched bucket and not at dataIndex.
        if (work_data.DataList[dataIndex].CsvPathList.Count == 0)
          work_data.DataList[dataIndex].CsvState = SystemEnum.CsvManagerState.NonData;
        else
          this.HeatmapManageReadDataDeficitCheck(ref work_data);
      }
      // When the scan reaches the last bucket, the cursor is parked there and the final bucket's
      // state is settled, because no later file will visit it.
      if (dataIndex < work_data.DataList.Count - 1)
        return;
      int index = work_data.DataList.Count - 1;
      work_data.dataListIndex = index;
      if (work_data.DataList[index].CsvPathList.Count == 0)
        work_data.DataList[index].CsvState = SystemEnum.CsvManagerState.NonData;
      else
        this.HeatmapManageReadDataDeficitCheck(ref work_data);
    }

    /// <summary>
    /// Line-crossing form of HeatmapManageReadDataSetting that also stores the per-line counts in
    /// the bucket.
    /// </summary>
    private void LinecrossManageReadDataSetting(DateTime utc_start_time, DateTime utc_end_time, string file_path, GraphData work_data, TimeZoneAndDtr timezone_and_dtr, List<int> value_data)
    {
      int dataIndex = work_data.dataListIndex;
      for (; dataIndex < work_data.DataList.Count; ++dataIndex)
      {
        if (work_data.DataList[dataIndex].UtcStartDateTime <= utc_start_time && work_data.DataList[dataIndex].UtcEndDateTime >= utc_start_time)
        {
          TimeSpan bucketLength = work_data.DataList[dataIndex].UtcEndDateTime.AddMinutes(1.0) - work_data.DataList[dataIndex].UtcStartDateTime;
          TimeSpan fileLength = utc_end_time - utc_start_time;
          string jpeg_file_path = string.Empty;
          if (this.JpegFilePathCheck(utc_start_time, utc_end_time, out jpeg_file_path) != SystemEnum.PsaipResultCode.Ok)
          {
            work_data.DataList[dataIndex].CsvState = SystemEnum.CsvManagerState.InvalidData;
          }
          else if (bucketLength < fileLength)
          {
            for (DateTime dateTime = work_data.DataList[dataIndex].UtcEndDateTime; dateTime < utc_end_time && dataIndex < work_data.DataList.Count; dateTime = work_data.DataList[dataIndex].UtcEndDateTime)
            {
              work_data.DataList[dataIndex].CsvPathList.Add(file_path);
              work_data.DataList[dataIndex].JpegPath = jpeg_file_path;
              work_data.DataList[dataIndex].CsvState = SystemEnum.CsvManagerState.OverData;
              // An oversized file's counts replace each covered bucket's counts unchanged, so
              // every covered bucket shows the whole file's totals.
              work_data.DataList[dataIndex].DataList.Clear();
              for (int index = 0; index < value_data.Count; ++index)
                work_data.DataList[dataIndex].DataList.Add(value_data[index]);
              ++dataIndex;
              if (dataIndex >= work_data.DataList.Count)
                break;
            }
          }
          else if (work_data.DataList[dataIndex].CsvPathList.Count == 0)
          {
            work_data.DataList[dataIndex].CsvPathList.Add(file_path);
            work_data.DataList[dataIndex].JpegPath = jpeg_file_path;
            work_data.DataList[dataIndex].CsvState = SystemEnum.CsvManagerState.OkData;
            // The first file of a bucket replaces the 24 zeros with its own counts.
            work_data.DataList[dataIndex].DataList.Clear();
            for (int index = 0; index < value_data.Count; ++index)
              work_data.DataList[dataIndex].DataList.Add(value_data[index]);
          }
          else
          {
            work_data.DataList[dataIndex].CsvPathList.Add(file_path);
            work_data.DataList[dataIndex].JpegPath = jpeg_file_path;
            work_data.DataList[dataIndex].CsvState = SystemEnum.CsvManagerState.OkData;
            // This relies on value_data having at least as many entries as the bucket. Both are
            // 24, from LinecrossCsvFileRead and linecrossManageDataManageInit.
            for (int index = 0; index < work_data.DataList[dataIndex].DataList.Count; ++index)
              work_data.DataList[dataIndex].DataList[index] += value_data[index];
          }
          work_data.dataListIndex = dataIndex;
          break;
        }
        if (work_data.DataList[dataIndex].CsvPathList.Count == 0)
          work_data.DataList[dataIndex].CsvState = SystemEnum.CsvManagerState.NonData;
        else
          this.HeatmapManageReadDataDeficitCheck(ref work_data);
      }
      if (dataIndex < work_data.DataList.Count - 1)
        return;
      int lastIndex = work_data.DataList.Count - 1;
      work_data.dataListIndex = lastIndex;
      if (work_data.DataList[lastIndex].CsvPathList.Count == 0)
        work_data.DataList[lastIndex].CsvState = SystemEnum.CsvManagerState.NonData;
      else
        this.HeatmapManageReadDataDeficitCheck(ref work_data);
    }

    /// <summary>
    /// Grades the bucket at the table cursor from the stamps in its CSV names. It only ever assigns
    /// DeficitData or OverData, so a bucket that passes every test keeps its earlier state. For
    /// example, a 1-hour bucket 00:00–00:59:59 with files 00:00–00:15, 00:15–00:30 and 00:45–01:00
    /// has a break at 00:30 and becomes DeficitData.
    /// </summary>
    private void HeatmapManageReadDataDeficitCheck(ref GraphData work_data)
    {
      int index = work_data.dataListIndex;
      DateTime fileStart = new DateTime();
      DateTime fileEnd = new DateTime();
      this.GetFileNameInDataTime(work_data.DataList[index].CsvPathList[0], ref fileStart, CHeatmapOperation.GetStartOrEndTime.Start);
      this.GetFileNameInDataTime(work_data.DataList[index].CsvPathList[0], ref fileEnd, CHeatmapOperation.GetStartOrEndTime.End);
      // When the first file starts after the bucket start, the bucket becomes DeficitData if that
      // file ends by one minute past the bucket end, and OverData otherwise. For a bucket
      // 00:00–00:59:59, a file 00:15–00:30 gives DeficitData.
      if (work_data.DataList[index].UtcStartDateTime < fileStart)
        work_data.DataList[index].CsvState = work_data.DataList[index].UtcEndDateTime.AddMinutes(1.0) >= fileEnd ? SystemEnum.CsvManagerState.DeficitData : SystemEnum.CsvManagerState.OverData;
      // Consecutive files must meet exactly, with the end stamp of one equal to the start stamp of
      // the next. The first break makes the bucket DeficitData.
      if (work_data.DataList[index].CsvPathList.Count > 1)
      {
        for (int pathIndex = 0; pathIndex < work_data.DataList[index].CsvPathList.Count - 1; ++pathIndex)
        {
          this.GetFileNameInDataTime(work_data.DataList[index].CsvPathList[pathIndex], ref fileEnd, CHeatmapOperation.GetStartOrEndTime.End);
          this.GetFileNameInDataTime(work_data.DataList[index].CsvPathList[pathIndex + 1], ref fileStart, CHeatmapOperation.GetStartOrEndTime.Start);
          if (fileEnd != fileStart)
          {
            work_data.DataList[index].CsvState = SystemEnum.CsvManagerState.DeficitData;
            break;
          }
        }
      }
      this.GetFileNameInDataTime(work_data.DataList[index].CsvPathList[work_data.DataList[index].CsvPathList.Count - 1], ref fileEnd, CHeatmapOperation.GetStartOrEndTime.End);
      // UtcEndDateTime is hh:mm:59, so adding one second reaches the next bucket start. A file
      // ending exactly there covers the bucket fully.
      if (work_data.DataList[index].UtcEndDateTime.AddSeconds(1.0) <= fileEnd)
        return;
      work_data.DataList[index].CsvState = SystemEnum.CsvManagerState.DeficitData;
    }

    /// <summary>
    /// Finds the cached line-crossing CSVs whose start stamp lies in the UTC range, reads each
    /// file's counts and places them into the four tables. No file gives NoData, and a cancel
    /// request returns DrawCancel between files.
    /// </summary>
    private SystemEnum.PsaipResultCode LinecrossManagerDataSetting(DateTime start_time, DateTime end_time)
    {
      FileListData out_list = new FileListData();
      TimeZoneAndDtr timezone_and_dtr = new TimeZoneAndDtr();
      this.app.GetDataPath((long) this.cameraInfo.No, 2L);
      SystemEnum.PsaipResultCode searchResult = this.FileSearchList(2L, start_time, end_time, out out_list);
      if (searchResult != SystemEnum.PsaipResultCode.Ok)
        return searchResult;
      if (out_list.DataList.Count == 0)
        return SystemEnum.PsaipResultCode.NoData;
      for (int index = 0; index < out_list.DataList.Count; ++index)
      {
        if (this.draw_cancel_flg)
        {
          this.draw_cancel_flg = false;
          this.app.Log.Write(string.Format("表示キャンセル"));
          return SystemEnum.PsaipResultCode.DrawCancel;
        }
        string filePath = out_list.DataList[index].FilePath;
        DateTime utc_start_time = new DateTime();
        if (this.GetFileNameInDataTime(filePath, ref utc_start_time, CHeatmapOperation.GetStartOrEndTime.Start) != SystemEnum.PsaipResultCode.Ok)
          return SystemEnum.PsaipResultCode.InternalErr;
        DateTime utc_end_time = new DateTime();
        if (this.GetFileNameInDataTime(filePath, ref utc_end_time, CHeatmapOperation.GetStartOrEndTime.End) != SystemEnum.PsaipResultCode.Ok)
          return SystemEnum.PsaipResultCode.InternalErr;
        List<int> value_list = new List<int>();
        // The file index and the last index are passed so that only the final file in the list
        // sets the line flags.
        this.LinecrossCsvFileRead(filePath, index, out value_list, out timezone_and_dtr, out_list.DataList.Count - 1);
        this.LinecrossReadDataSetting(utc_start_time, utc_end_time, filePath, timezone_and_dtr, value_list);
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Reads a line-crossing CSV into 24 counts. After the header, data row n (counted from 1)
    /// supplies A→B in field 4 and B→A in field 5, stored at entries 2(n−1) and 2(n−1)+1. For
    /// example, row 3 ending ",7,2" sets entries 4 and 5 to 7 and 2. A row without exactly six
    /// fields, an unparsable count or a thirteenth row returns InternalErr.
    /// </summary>
    private SystemEnum.PsaipResultCode LinecrossCsvFileRead(string file_path, int file_cnt, out List<int> line_list, out TimeZoneAndDtr timezone_and_dtr, int last_cnt)
    {
      line_list = new List<int>();
      timezone_and_dtr = new TimeZoneAndDtr();
      int index = 0;
      StreamReader streamReader = new StreamReader(file_path, Encoding.GetEncoding("Shift_JIS"));
      for (int hour = 0; hour < 24; ++hour)
        line_list.Add(0);
      while (streamReader.Peek() >= 0)
      {
        string s = "";
        try
        {
          s = streamReader.ReadLine();
        }
        catch (Exception ex)
        {
          this.app.Log.Write(string.Format("ファイ読み込みエラー:{0},ファイルパス:{1}", ex.ToString(), file_path));
          this.app.SetExceptionString(ex.ToString());
          return SystemEnum.PsaipResultCode.InternalErr;
        }
        string[] fields = s.Split(',');
        // The header line gives the time zone and DST flag in the same format that
        // GetCameraFileInfo parses.
        if (index == 0)
        {
          int offsetHours = 0;
          int offsetMinutes = 0;
          if (fields[5][0].ToString() == "+")
          {
            offsetHours = int.Parse(fields[5].Substring(1, 2));
            offsetMinutes = int.Parse(fields[5].Substring(4));
            timezone_and_dtr.TimeZone = offsetHours * 60 + offsetMinutes;
          }
          else if (fields[5][0].ToString() == "-")
          {
            offsetHours = -int.Parse(fields[5].Substring(1, 2));
            offsetMinutes = -int.Parse(fields[5].Substring(4));
            timezone_and_dtr.TimeZone = offsetHours * 60 + offsetMinutes;
          }
          else
          {
            this.app.Log.Write(string.Format("タイムゾーン不正:{0},ファイルパス:{1}", fields[5].ToString(), file_path));
            return SystemEnum.PsaipResultCode.InternalErr;
          }
          if (fields[6] == "IN")
          {
            timezone_and_dtr.Dtr = true;
          }
          else
          {
            if (!(fields[6] == "OUT"))
            {
              this.app.Log.Write(string.Format("サマータイム不正:{0},ファイルパス:{1}", fields[6].ToString(), file_path));
              return SystemEnum.PsaipResultCode.InternalErr;
            }
            timezone_and_dtr.Dtr = false;
          }
        }
        else
        {
          if (fields.Length != 6)
          {
            this.app.Log.Write(string.Format("ラインクロスCSVファイルデータ不正:6→{0},ファイルパス:{1}", fields.Length.ToString(), file_path));
            return SystemEnum.PsaipResultCode.InternalErr;
          }
          try
          {
            // Only the last file in the range decides which lines are active: two flags are added
            // per line. Fields 0 to 3 all zero means the line is not set up.
            if (file_cnt == last_cnt)
            {
              if (int.Parse(fields[0]) == 0 && int.Parse(fields[1]) == 0 && int.Parse(fields[2]) == 0 && int.Parse(fields[3]) == 0)
              {
                this.linecross_line_flag.Add(false);
                this.linecross_line_flag.Add(false);
              }
              else
              {
                this.linecross_line_flag.Add(true);
                this.linecross_line_flag.Add(true);
              }
            }
            line_list[(index - 1) * 2] = int.Parse(fields[4]);
            line_list[(index - 1) * 2 + 1] = int.Parse(fields[5]);
          }
          catch (Exception ex)
          {
            this.app.Log.Write(string.Format("ラインクロスCSVファイルデータ不正{0},A→B:{1},B→A:{2},ファイルパス:{3}", ex.ToString(), fields[4].ToString(), fields[5].ToString(), file_path));
            this.app.SetExceptionString(ex.ToString());
            return SystemEnum.PsaipResultCode.InternalErr;
          }
        }
        ++index;
      }
      try
      {
        streamReader.Close();
        streamReader.Dispose();
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("ファイルクローズエラー:{0},ファイルパス:{1}", ex.ToString(), file_path));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Reports total when denominator is 0, else numerator / denominator × ratio + total, truncated
    /// to a whole percent. For example, day 5 of 10 in the retention Get band (ratio 20, total 40)
    /// gives 50. Nothing is sent when the value equals the last one sent or when no handler is
    /// attached.
    /// </summary>
    private void UpdateProgressBar(double numerator, double denominator, int ratio, int total)
    {
      double progress = 0.0;
      if (denominator == 0.0)
        progress = (double) total;
      else
        progress = numerator / denominator * (double) ratio + (double) total;
      if ((int) progress == CHeatmapOperation.OldProgressValue)
        return;
      CHeatmapOperation.OldProgressValue = (int) progress;
      if (this.OnGetDataProgressEvent == null)
        return;
      this.OnGetDataProgressEvent(this, new SetProgressValueEventArgs((int) progress));
      this.app.Log.Write(string.Format("データ取得プログレスバー表示進捗率{0}%,割合:{1},合計:{2}\n", (object) progress, (object) ratio, (object) total));
    }

    /// <summary>
    /// Logs a table as comma-separated rows under a header row. Each row holds the UTC and local
    /// span, DST flag, time zone, state, frame path and first CSV path. Further CSV paths go on
    /// continuation rows padded with commas so that each path lines up under the CSV column.
    /// </summary>
    private void HeatmapCsvManagerDataOutPut(GraphData work_data, SystemEnum.CameraDataType csv_type, SystemEnum.TimeIntervalType scale)
    {
      this.app.Log.Write(string.Format(",CSV管理情報開始,CSV種別:{0},スケール:{1}", csv_type.ToString(), scale.ToString()));
      this.app.Log.Write(string.Format(",UTC開始時刻,UTC終了時刻,LOCAL開始時刻,LOCAL終了時刻,夏時刻,タイムゾーン,状態,JPEGファイルパス,CSVファイル"));
      for (int index = 0; index < work_data.DataList.Count; ++index)
      {
        string logLine = ",";
        logLine = logLine + work_data.DataList[index].UtcStartDateTime.ToString() + ",";
        logLine = logLine + work_data.DataList[index].UtcEndDateTime.ToString() + ",";
        logLine = logLine + work_data.DataList[index].DispStartDateTime.ToString() + ",";
        logLine = logLine + work_data.DataList[index].DispEndDateTime.ToString() + ",";
        logLine = logLine + work_data.DataList[index].SummerTime.ToString() + ",";
        logLine = logLine + work_data.DataList[index].TimezoneForMinute.ToString() + ",";
        logLine = logLine + work_data.DataList[index].CsvState.ToString() + ",";
        logLine = logLine + work_data.DataList[index].JpegPath.ToString() + ",";
        if (work_data.DataList[index].CsvPathList.Count != 0)
        {
          logLine += work_data.DataList[index].CsvPathList[0];
          this.app.Log.Write(string.Format(logLine));
          for (int pathIndex = 1; pathIndex < work_data.DataList[index].CsvPathList.Count; ++pathIndex)
            this.app.Log.Write(string.Format(",,,,,,,,,{0}", work_data.DataList[index].CsvPathList[pathIndex]));
        }
        else
          this.app.Log.Write(string.Format(logLine));
      }
    }

    /// <summary>
    /// Line-crossing form of HeatmapCsvManagerDataOutPut that adds each bucket's 24 counts between
    /// the frame path and the CSV path.
    /// </summary>
    private void LinecrossCsvManagerDataOutPut(GraphData work_data, SystemEnum.CameraDataType csv_type, SystemEnum.TimeIntervalType scale)
    {
      this.app.Log.Write(string.Format(",CSV管理情報開始,CSV種別:{0},スケール:{1}", csv_type.ToString(), scale.ToString()));
      this.app.Log.Write(string.Format(",UTC開始時刻,UTC終了時刻,LOCAL開始時刻,LOCAL終了時刻,夏時刻,タイムゾーン,状態,JPEGファイルパス,AB1,BA1,AB2,BA2,AB3,BA3,AB4,BA4,AB5,BA5,AB6,BA6,AB7,BA7,AB8,BA8,AB9,BA9,AB10,BA10,AB11,BA11,AB12,BA12,CSVファイル"));
      for (int index = 0; index < work_data.DataList.Count; ++index)
      {
        string logLine = ",";
        logLine = logLine + work_data.DataList[index].UtcStartDateTime.ToString() + ",";
        logLine = logLine + work_data.DataList[index].UtcEndDateTime.ToString() + ",";
        logLine = logLine + work_data.DataList[index].DispStartDateTime.ToString() + ",";
        logLine = logLine + work_data.DataList[index].DispEndDateTime.ToString() + ",";
        logLine = logLine + work_data.DataList[index].SummerTime.ToString() + ",";
        logLine = logLine + work_data.DataList[index].TimezoneForMinute.ToString() + ",";
        logLine = logLine + work_data.DataList[index].CsvState.ToString() + ",";
        logLine += work_data.DataList[index].JpegPath.ToString();
        for (int valueIndex = 0; valueIndex < work_data.DataList[index].DataList.Count; ++valueIndex)
          logLine = logLine + "," + work_data.DataList[index].DataList[valueIndex].ToString();
        logLine += ",";
        if (work_data.DataList[index].CsvPathList.Count != 0)
        {
          logLine += work_data.DataList[index].CsvPathList[0];
          this.app.Log.Write(string.Format(logLine));
          for (int pathIndex = 1; pathIndex < work_data.DataList[index].CsvPathList.Count; ++pathIndex)
            this.app.Log.Write(string.Format(",,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,{0}", work_data.DataList[index].CsvPathList[pathIndex]));
        }
        else
          this.app.Log.Write(string.Format(logLine));
      }
    }

    /// <summary>
    /// Returns [ratio, base] of the progress band for a data type and step. For example, type 1
    /// with Move gives 20 and 60. An unknown type is logged and returns an empty list.
    /// </summary>
    private void GetProgressValue(int type, CHeatmapOperation.GetDataPragressFuncEnum func, out List<int> value)
    {
      value = new List<int>();
      switch (type)
      {
        case 0:
          value.Add(CHeatmapOperation.MoveMapProgressRatio[(int) func]);
          value.Add(CHeatmapOperation.MoveMapProgressTotal[(int) func]);
          break;
        case 1:
          value.Add(CHeatmapOperation.RetentionMapProgressRatio[(int) func]);
          value.Add(CHeatmapOperation.RetentionMapProgressTotal[(int) func]);
          break;
        case 2:
          value.Add(CHeatmapOperation.LinecrossProgressRatio[(int) func]);
          value.Add(CHeatmapOperation.LinecrossMapProgressTotal[(int) func]);
          break;
        default:
          this.app.Log.Write(string.Format("進捗種別取得エラー:種別:{0},機能:{1}", type.ToString(), func.ToString()));
          break;
      }
    }

    /// <summary>
    /// Sets app from AppManager when it is not yet set and makes sure the data root folder exists.
    /// Nearly every other method uses app, so this must run first.
    /// </summary>
    public void Initialize()
    {
      if (this.app == null)
        this.app = new AppManager().Instance;
      string dataPath = this.app.GetDataPath();
      if (Directory.Exists(dataPath))
        return;
      Directory.CreateDirectory(dataPath);
    }

    /// <summary>
    /// Builds a heatmap chart for the local range. It applies the scale maximum for the chart kind,
    /// then runs GetSdCametraData for fetching, pruning and the chart build. On any non-Ok result
    /// the fetch progress is forced to 100%.
    /// </summary>
    public SystemEnum.PsaipResultCode HeatmapDrawDisplay(DateTime start_time, DateTime end_time, long csv_type, long graph_type, char[,] map_area, out GraphData graph_data, out FileListData file_list)
    {
      graph_data = new GraphData();
      file_list = new FileListData();
      // The mask array is stored, not copied, and GetCsvFileDataResult reads it while summing
      // cells.
      this.map_area = map_area;
      this.draw_cancel_flg = false;
      if (this.psapiCtrl == null)
      {
        this.app.Log.Write(string.Format("psapiCtrl : null"));
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      // graph_type 0 is the per-interval chart and uses rgbMaxValue_Everytime. Any other value is
      // cumulative and uses rgbMaxValue_Accumulation.
      if (graph_type == 0L)
        this.SetChartMapRGBMaxValue(this.rgbMaxValue_Everytime, graph_type);
      else
        this.SetChartMapRGBMaxValue(this.rgbMaxValue_Accumulation, graph_type);
      SystemEnum.PsaipResultCode sdCametraData = this.GetSdCametraData(start_time, end_time, csv_type, graph_type, out graph_data, out file_list);
      if (sdCametraData != SystemEnum.PsaipResultCode.Ok)
        this.SetProgressBar(0.0, 0.0, CHeatmapOperation.PragressEnum.End, CHeatmapOperation.OperationType.GetData);
      return sdCametraData;
    }

    /// <summary>
    /// Builds a per-interval line-crossing chart (type 2) for the local range without touching the
    /// scale maximum.
    /// </summary>
    public SystemEnum.PsaipResultCode LinecrossDrawDisplay(DateTime start_time, DateTime end_time, out GraphData graph_data, out FileListData file_list)
    {
      graph_data = new GraphData();
      file_list = new FileListData();
      this.draw_cancel_flg = false;
      if (this.psapiCtrl != null)
        return this.GetSdCametraData(start_time, end_time, 2L, 0L, out graph_data, out file_list);
      this.app.Log.Write(string.Format("psapiCtrl : null"));
      return SystemEnum.PsaipResultCode.InternalErr;
    }

    /// <summary>
    /// Redraws the overlay for display_time from the slot paths collected by the last chart build:
    /// clear, register, then draw.
    /// </summary>
    public SystemEnum.PsaipResultCode HeatmapTimeChange(DateTime start_time, DateTime display_time, string jpg_path, long csv_type, long graph_type)
    {
      if (this.psapiCtrl != null)
        return this.SetTimeDraw(start_time, display_time, jpg_path, csv_type, graph_type);
      this.app.Log.Write(string.Format("psapiCtrl : null"));
      return SystemEnum.PsaipResultCode.InternalErr;
    }

    /// <summary>
    /// Line-crossing form of HeatmapTimeChange, using type 2 and graph type 0.
    /// </summary>
    public SystemEnum.PsaipResultCode LinecrossTimeChange(DateTime start_time, DateTime display_time, string jpg_path)
    {
      if (this.psapiCtrl != null)
        return this.SetTimeDraw(start_time, display_time, jpg_path, 2L, 0L);
      this.app.Log.Write(string.Format("psapiCtrl : null"));
      return SystemEnum.PsaipResultCode.InternalErr;
    }

    /// <summary>
    /// Lists the cameras saved under the data root: each subfolder with a readable Camera.xml adds
    /// one entry. A failed folder listing returns InternalErr, and unreadable files are skipped.
    /// </summary>
    public SystemEnum.PsaipResultCode GetFolderCameraList(out List<HeatmapCameraData> camera_list)
    {
      string[] cameraFolders = new string[0];
      camera_list = new List<HeatmapCameraData>();
      HeatmapCameraData data = new HeatmapCameraData();
      try
      {
        cameraFolders = Directory.GetDirectories(this.app.GetDataPath(), "*");
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("フォルダリスト作成エラー:{0}", ex.ToString()));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      for (int index = 0; index < cameraFolders.Length; ++index)
      {
        string path = cameraFolders[index] + "\\Camera.xml";
        // Each successful read replaces data with a newly deserialized object, so the list entries
        // are distinct.
        if (File.Exists(path) && this.SetCameraSettingFileRead(path, ref data) == SystemEnum.PsaipResultCode.Ok)
          camera_list.Add(data);
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Appends to display_time_list the local midnight of each day that has at least one cached CSV
    /// of the type for the camera. A missing camera folder, Camera.xml or CSV gives NoData. The
    /// camera's saved time zone is loaded into time_zone first, so the conversion uses that
    /// camera's offset, and later calls see it too.
    /// </summary>
    public SystemEnum.PsaipResultCode GetExistDaysDataList(long camera_id, long csv_type, ref List<DateTime> display_time_list)
    {
      Dictionary<DateTime, DateTime> existDays = new Dictionary<DateTime, DateTime>();
      string[] csvFiles = new string[0];
      DateTime fileStart = new DateTime();
      try
      {
        if (!Directory.Exists(this.app.GetDataPath(camera_id)))
          return SystemEnum.PsaipResultCode.NoData;
        string path = this.app.GetDataPath((long) (int) camera_id) + "\\Camera.xml";
        if (!File.Exists(path))
          return SystemEnum.PsaipResultCode.NoData;
        HeatmapCameraData data = new HeatmapCameraData();
        this.SetCameraSettingFileRead(path, ref data);
        this.time_zone = data.Timezone;
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("フォルダ有無確認エラー:{0},カメラID:{1}", ex.ToString(), camera_id.ToString()));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      SystemEnum.PsaipResultCode listResult = this.GetFileList(this.app.GetDataPath(camera_id, csv_type), "*.csv", out csvFiles);
      if (listResult != SystemEnum.PsaipResultCode.Ok)
        return listResult;
      if (csvFiles.Length == 0)
        return SystemEnum.PsaipResultCode.NoData;
      for (int index = 0; index < csvFiles.Length; ++index)
      {
        SystemEnum.PsaipResultCode timeResult = this.GetFileNameInDataTime(csvFiles[index], ref fileStart, CHeatmapOperation.GetStartOrEndTime.Start);
        if (timeResult != SystemEnum.PsaipResultCode.Ok)
          return timeResult;
        // For example, with time_zone 540 a file starting at 16:30 UTC is 01:30 local on the next
        // day, so that day's midnight becomes the key. The dictionary keeps each day only once.
        DateTime localStart = this.UtcTimeToLocalConvert(fileStart);
        DateTime hourCleared = localStart.AddHours((double) -localStart.Hour);
        DateTime minuteCleared = hourCleared.AddMinutes((double) -hourCleared.Minute);
        DateTime key = minuteCleared.AddSeconds((double) -minuteCleared.Second);
        if (!existDays.ContainsKey(key))
          existDays.Add(key, key);
      }
      foreach (DateTime day in existDays.Values)
        display_time_list.Add(day);
      return listResult;
    }

    /// <summary>
    /// Only sets the flag. The running loop notices it at its next check, clears it and returns
    /// DrawCancel.
    /// </summary>
    public void HeatmapDrawCancelInterrupt()
    {
      this.draw_cancel_flg = true;
    }

    /// <summary>
    /// Deletes the camera's whole data folder, including the cached files and Camera.xml.
    /// </summary>
    public SystemEnum.PsaipResultCode ResetChartSaveData(long camera_id)
    {
      return this.DeleteDirectoryData(this.app.GetDataPath(camera_id));
    }

    /// <summary>
    /// Deletes the whole data root, for every camera.
    /// </summary>
    public SystemEnum.PsaipResultCode ResetChartSaveData()
    {
      return this.DeleteDirectoryData(this.app.GetDataPath());
    }

    /// <summary>
    /// Deletes cached files older than file_period days from the camera's four type folders (0–2
    /// for CSVs, 3 for frames). In each folder, files are checked in listed order and the scan
    /// stops at the first file that is not older than the cutoff. A folder with no files is
    /// deleted, and when no type folder remains the camera folder is removed. Progress runs through
    /// the 80–100% pruning bands.
    /// </summary>
    public SystemEnum.PsaipResultCode DataSaveInterval(HeatmapCameraData cameraData)
    {
      DateTime fileStart = new DateTime();
      string[] file_list = new string[0];
      DateTime utcNow = DateTime.UtcNow;
      // The cutoff is in UTC, as are the file-name stamps. With file_period 30, a file that
      // started 31 days ago is deleted.
      DateTime oldestKept = utcNow.AddDays((double) -this.file_period);
      for (int typeIndex = 0; typeIndex < 4; ++typeIndex)
      {
        if (this.draw_cancel_flg)
        {
          this.draw_cancel_flg = false;
          this.app.Log.Write(string.Format("表示キャンセル"));
          return SystemEnum.PsaipResultCode.DrawCancel;
        }
        SystemEnum.PsaipResultCode fileList = this.GetFileList(this.app.GetDataPath((long) cameraData.No, (long) typeIndex), "*.*", out file_list);
        // NoData means the folder does not exist, so there is nothing to prune.
        if (fileList == SystemEnum.PsaipResultCode.NoData)
          continue;
        if (fileList == SystemEnum.PsaipResultCode.InternalErr)
          return fileList;
        if (file_list.Length == 0)
        {
          this.DeleteDirectoryData(this.app.GetDataPath((long) cameraData.No, (long) typeIndex));
          this.UpdateProgressBar(0.0, 0.0, CHeatmapOperation.SaveIntervalProgressRatio[typeIndex], CHeatmapOperation.SaveIntervalProgressTotal[typeIndex]);
        }
        else
        {
          // The first file's start is read before the loop. Each later start is read only after
          // the file before it has been deleted.
          SystemEnum.PsaipResultCode timeResult = this.GetFileNameInDataTime(file_list[0], ref fileStart, CHeatmapOperation.GetStartOrEndTime.Start);
          if (timeResult != SystemEnum.PsaipResultCode.Ok)
            return timeResult;
          for (int fileIndex = 0; fileIndex < file_list.Length; ++fileIndex)
          {
            if (this.draw_cancel_flg)
            {
              this.draw_cancel_flg = false;
              this.app.Log.Write(string.Format("表示キャンセル"));
              return SystemEnum.PsaipResultCode.DrawCancel;
            }
            // fileStart is the start stamp of the next file, read only after the current one was
            // deleted. A delete failure is logged and the loop continues.
            if (fileStart < oldestKept)
            {
              try
              {
                File.Delete(file_list[fileIndex]);
                if (fileIndex + 1 < file_list.Length)
                  timeResult = this.GetFileNameInDataTime(file_list[fileIndex + 1], ref fileStart, CHeatmapOperation.GetStartOrEndTime.Start);
              }
              catch (Exception ex)
              {
                this.app.Log.Write(string.Format("ファイル削除エラー:{0},削除ファイル:{1}", ex.ToString(), file_list[fileIndex]));
                this.app.SetExceptionString(ex.ToString());
              }
              this.UpdateProgressBar((double) fileIndex, (double) file_list.Length, CHeatmapOperation.SaveIntervalProgressRatio[typeIndex], CHeatmapOperation.SaveIntervalProgressTotal[typeIndex]);
            }
            else
              break;
          }
        }
      }
      try
      {
        string dataPath = this.app.GetDataPath((long) cameraData.No);
        // When every type folder is gone, the camera folder itself is deleted.
        if (Directory.Exists(dataPath) && Directory.GetDirectories(dataPath, "*").Length == 0)
          this.ResetChartSaveData((long) cameraData.No);
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("フォルダリストエラー:{0}", ex.ToString()));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Saves the drawn image under path through the PS-API control. A non-zero return is PsapiErr.
    /// </summary>
    public SystemEnum.PsaipResultCode GetJpegDrawData(string path)
    {
      long saveResult = -1;
      try
      {
        this.app.Log.Write(string.Format("スナップショット開始,フォルダパス:{0}", path));
        saveResult = this.psapiCtrl.SaveJpegImage(path);
        this.app.Log.Write(string.Format("スナップショット終了,結果:{0}", saveResult.ToString()));
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("スナップショット例外発生エラー:{0}", ex.ToString()));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      if (saveResult == 0L)
        return SystemEnum.PsaipResultCode.Ok;
      this.app.Log.Write(string.Format(this.psapi_ErrMessage));
      this.SetPsapiExceptionString(saveResult.ToString());
      return SystemEnum.PsaipResultCode.PsapiErr;
    }

    /// <summary>
    /// Sets the control's heatmap range to the value; graph_type is only logged.
    /// </summary>
    public void SetChartMapRGBMaxValue(long heatmap_max_val, long graph_type)
    {
      this.app.Log.Write(string.Format("ヒートマップ最大値設定開始,値:{0},種別:{1}", heatmap_max_val.ToString(), (object) graph_type));
      this.psapiCtrl.HMRange = (int) heatmap_max_val;
      this.app.Log.Write(string.Format("ヒートマップ最大値設定終了"));
    }

    /// <summary>
    /// Sends the 64 × 64 mask to the control as one string of cell values, row by row, each written
    /// as a decimal number. Cells holding 0 and 1 give a 4096-character string such as "0110…". A
    /// cell holding a larger value adds more digits.
    /// </summary>
    public SystemEnum.PsaipResultCode SetHeatmapDisplayArea(char[,] mask)
    {
      int maskResult = 0;
      string maskText = "";
      for (int row = 0; row < 64; ++row)
      {
        for (int column = 0; column < 64; ++column)
        {
          int cellValue = (int) mask[row, column];
          maskText += cellValue.ToString("d");
        }
      }
      try
      {
        this.app.Log.Write(string.Format("ヒートマップエリア設定開始,エリア:{0}", maskText));
        maskResult = this.psapiCtrl.SetHMMask(maskText);
        this.app.Log.Write(string.Format("ヒートマップエリア設定終了,結果:{0}", maskResult.ToString()));
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("ヒートマップエリア設定エラー:{0}", ex.ToString()));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      if (maskResult == 0)
        return SystemEnum.PsaipResultCode.Ok;
      this.app.Log.Write(string.Format(this.psapi_ErrMessage));
      this.SetPsapiExceptionString(maskResult.ToString());
      return SystemEnum.PsaipResultCode.PsapiErr;
    }

    /// <summary>
    /// Sets one line's line color and text color through the control. A non-zero return is
    /// PsapiErr.
    /// </summary>
    public SystemEnum.PsaipResultCode SetLinecrossColor(long line_no, long line_color, long font_color)
    {
      long colorResult = 0;
      try
      {
        this.app.Log.Write(string.Format("ラインクロス色設定開始,ラインNo:{0},ライン色:{1},文字色:{2}", line_no.ToString(), line_color.ToString(), font_color.ToString()));
        colorResult = (long) this.psapiCtrl.SetPCColor((int) line_no, (int) line_color, (int) font_color);
        this.app.Log.Write(string.Format("ライン色設定終了,結果:{0}", colorResult.ToString()));
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("ラインクロス色設定エラー:{0}", ex.ToString()));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      if (colorResult == 0L)
        return SystemEnum.PsaipResultCode.Ok;
      this.app.Log.Write(string.Format(this.psapi_ErrMessage));
      this.SetPsapiExceptionString(colorResult.ToString());
      return SystemEnum.PsaipResultCode.PsapiErr;
    }

    /// <summary>
    /// Shows or hides one line through the control, with 1 for visible and 0 for hidden. The
    /// control call is outside any try, so an exception reaches the caller.
    /// </summary>
    public SystemEnum.PsaipResultCode SetLinecrossDisplayArea(long line_no, bool mode)
    {
      int visibleValue = 0;
      if (mode)
        visibleValue = 1;
      this.app.Log.Write(string.Format("ラインクロス表示エリア設定開始,ラインNo:{0},モード色:{1}", line_no.ToString(), mode.ToString()));
      int enableResult = this.psapiCtrl.SetPCVisibleEnable((int) line_no, visibleValue);
      this.app.Log.Write(string.Format("ラインクロス表示エリア設定終了,結果:{0}", enableResult.ToString()));
      if (enableResult == 0)
        return SystemEnum.PsaipResultCode.Ok;
      this.app.Log.Write(string.Format(this.psapi_ErrMessage));
      this.SetPsapiExceptionString(enableResult.ToString());
      return SystemEnum.PsaipResultCode.PsapiErr;
    }

    /// <summary>
    /// Records the error for the methods that check psapi_ErrCode. One specific code is ignored and
    /// leaves the stored error as it was.
    /// </summary>
    private void psapiCtrl_OnError(object sender, OnErrorArgs e)
    {
      if (e.errorCode == -22171239L)
        return;
      this.psapi_ErrCode = e.errorCode;
      this.psapi_ErrMessage = "[PS-API OnError] errorCode[" + e.errorCode.ToString() + "] description[" + e.description + "]";
    }

    /// <summary>
    /// Runs the chart pipeline in three steps: fetch missing data, prune old files, build the
    /// chart. start_time and end_time are converted to UTC in step 0, and step 2 uses them in that
    /// form. A failure in any step returns at once, and a cancel is checked after every step.
    /// </summary>
    private SystemEnum.PsaipResultCode GetSdCametraData(DateTime start_time, DateTime end_time, long csv_type, long graph_type, out GraphData graph_data, out FileListData file_list)
    {
      SystemEnum.PsaipResultCode psaipResultCode = SystemEnum.PsaipResultCode.InternalErr;
      graph_data = new GraphData();
      file_list = new FileListData();
      this.dic_csv_path.Clear();
      for (int index = 0; index < 3; ++index)
      {
        switch (index)
        {
          case 0:
            // With an address set, missing data is fetched from the camera. With an empty address,
            // only the cache is listed.
            if (this.cameraInfo.IpAddress != string.Empty)
            {
              this.CameraSet();
              // The PC branch returns Ok without changing time_zone, so the value saved by earlier
              // calls is used for conversion.
              psaipResultCode = this.GetTimeZoneAndIsDest(CHeatmapOperation.GetTimeZoenId.Pc);
              if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
                return psaipResultCode;
              start_time = this.LocalTimeToUtcConvert(start_time);
              end_time = this.LocalTimeToUtcConvert(end_time);
              // Fetches whatever the cache lacks for the UTC range.
              SystemEnum.PsaipResultCode csvFileaAndJpeg = this.GetCsvFileaAndJpeg(start_time, end_time, csv_type);
              if (csvFileaAndJpeg != SystemEnum.PsaipResultCode.Ok)
                return csvFileaAndJpeg;
            }
            else
            {
              psaipResultCode = this.GetTimeZoneAndIsDest(CHeatmapOperation.GetTimeZoenId.Pc);
              if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
                return psaipResultCode;
              start_time = this.LocalTimeToUtcConvert(start_time);
              end_time = this.LocalTimeToUtcConvert(end_time);
              FileListData csv_file_list = new FileListData();
              FileListData jpeg_file_list = new FileListData();
              List<DateTime> invaild_list = new List<DateTime>();
              List<DateTime> actual_list = new List<DateTime>();
              psaipResultCode = this.GetCsvAndJpegFileList(csv_type, start_time, end_time, ref csv_file_list, ref jpeg_file_list);
              if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
                return psaipResultCode;
              psaipResultCode = this.GetInvalidCsvDataDateDay(csv_file_list, jpeg_file_list, out invaild_list, out actual_list);
              if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
                return psaipResultCode;
            }
            break;
          case 1:
            // Pruning runs before the chart is built, so deleted files do not appear in it.
            psaipResultCode = this.DataSaveInterval(this.CameraInfo);
            if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
              return psaipResultCode;
            break;
          case 2:
            psaipResultCode = this.ChartDataCreate(start_time, end_time, csv_type, graph_type, out graph_data, out file_list);
            if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
              return psaipResultCode;
            break;
        }
        if (this.draw_cancel_flg)
        {
          this.draw_cancel_flg = false;
          this.app.Log.Write(string.Format("表示キャンセル"));
          return SystemEnum.PsaipResultCode.DrawCancel;
        }
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Redraws the overlay in three steps: unregister the mode's CSVs, register the CSVs for the
    /// slots the chart point needs, then draw jpg_path. Each step's time is logged, and the first
    /// failure is returned.
    /// </summary>
    private SystemEnum.PsaipResultCode SetTimeDraw(DateTime start_time, DateTime end_time, string jpg_path, long csv_type, long graph_type)
    {
      SystemEnum.PsaipResultCode psaipResultCode = SystemEnum.PsaipResultCode.InternalErr;
      long csvTypeToMode = this.GetCsvTypeToMode(csv_type);
      Stopwatch stopwatch = new Stopwatch();
      // An unknown type has mode -1 and stops before the control is touched.
      if (csvTypeToMode < 0L)
        return SystemEnum.PsaipResultCode.InternalErr;
      for (int index = 0; index < 3; ++index)
      {
        switch (index)
        {
          case 0:
            stopwatch.Restart();
            psaipResultCode = this.ClearDrawInfo(csvTypeToMode);
            stopwatch.Stop();
            this.app.Log.Write(string.Format("[処理時間] ClearDrawInfo = {0}", (object) stopwatch.ElapsedMilliseconds));
            if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
              return psaipResultCode;
            break;
          case 1:
            stopwatch.Restart();
            psaipResultCode = this.SetDrawInfo(start_time, end_time, csv_type, graph_type, csvTypeToMode);
            stopwatch.Stop();
            this.app.Log.Write(string.Format("[処理時間] SetDrawInfo = {0}", (object) stopwatch.ElapsedMilliseconds));
            if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
              return psaipResultCode;
            break;
          case 2:
            stopwatch.Restart();
            psaipResultCode = this.SetDrawDisplay(csvTypeToMode, jpg_path);
            stopwatch.Stop();
            this.app.Log.Write(string.Format("[処理時間] SetDrawDisplay = {0}", (object) stopwatch.ElapsedMilliseconds));
            if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
              return psaipResultCode;
            break;
        }
      }
      if (this.draw_cancel_flg)
      {
        this.draw_cancel_flg = false;
        this.app.Log.Write(string.Format("表示キャンセル"));
        return SystemEnum.PsaipResultCode.DrawCancel;
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Copies the connection settings to the control without opening a connection. The password is
    /// masked in the log.
    /// </summary>
    private void CameraSet()
    {
      this.psapiCtrl.IPAddr = this.cameraInfo.IpAddress;
      this.psapiCtrl.HttpPort = this.cameraInfo.Port;
      this.psapiCtrl.UserName = this.cameraInfo.User;
      this.psapiCtrl.Password = this.cameraInfo.Pass;
      this.psapiCtrl.SecureCommMode = this.cameraInfo.Ssl ? 1 : 0;
      this.psapiCtrl.DeviceType = 2;
      this.psapiCtrl.OnErrorEnable = 1;
      this.app.Log.Write(string.Format("カメラ設定,IP:{0},ポート:{1},ユーザ名:{2},パスワード:{3},デバイスタイプ:{4},エラー有効:{5},SSL:{6}", this.psapiCtrl.IPAddr.ToString(), this.psapiCtrl.HttpPort.ToString(), this.psapiCtrl.UserName.ToString(), "********", this.psapiCtrl.DeviceType.ToString(), this.psapiCtrl.OnErrorEnable.ToString(), this.psapiCtrl.SecureCommMode.ToString()));
    }

    /// <summary>
    /// For Cam, reads "zone,dst" from the camera and stores the zone in time_zone and the dst value
    /// in isdst, both parsed as integers. For Pc, it only checks that the local time zone can be
    /// read and returns Ok, leaving time_zone and isdst unchanged.
    /// </summary>
    private SystemEnum.PsaipResultCode GetTimeZoneAndIsDest(CHeatmapOperation.GetTimeZoenId time_zoen_id)
    {
      string devTimeZone = "540,0";
      if (time_zoen_id == CHeatmapOperation.GetTimeZoenId.Pc)
      {
        try
        {
          TimeZoneInfo local = TimeZoneInfo.Local;
        }
        catch (Exception ex)
        {
          this.app.Log.Write(string.Format("PCタイムゾーン取得エラー:{0}", ex.ToString()));
          this.app.SetExceptionString(ex.ToString());
          return SystemEnum.PsaipResultCode.InternalErr;
        }
      }
      else
      {
        try
        {
          this.app.Log.Write(string.Format("タイムゾーン及びサマータイムの取得開始"));
          devTimeZone = this.psapiCtrl.GetDevTimeZone();
          this.app.Log.Write(string.Format("タイムゾーン及びサマータイムの取得終了,結果:{0}", devTimeZone));
        }
        catch (Exception ex)
        {
          this.app.Log.Write(string.Format("PS-API:タイムゾーン&サマータイム取得エラー:{0}", ex.ToString()));
          this.app.SetExceptionString(ex.ToString());
          return SystemEnum.PsaipResultCode.InternalErr;
        }
        if (this.psapi_ErrCode != 0L)
        {
          this.app.Log.Write(string.Format(this.psapi_ErrMessage));
          this.SetPsapiExceptionString(this.psapi_ErrCode.ToString());
          return SystemEnum.PsaipResultCode.PsapiErr;
        }
        // The first part becomes time_zone in minutes and the second becomes isdst. Empty parts or
        // non-numbers give InternalErr.
        string[] timeZoneParts = devTimeZone.Split(',');
        try
        {
          if (timeZoneParts[0] == "")
          {
            this.app.Log.Write(string.Format("タイムゾーン取得エラー"));
            return SystemEnum.PsaipResultCode.InternalErr;
          }
          if (timeZoneParts[1] == "")
          {
            this.app.Log.Write(string.Format("サマータイム取得エラー"));
            return SystemEnum.PsaipResultCode.InternalErr;
          }
          this.time_zone = (double) int.Parse(timeZoneParts[0]);
          this.isdst = (long) int.Parse(timeZoneParts[1]);
        }
        catch (Exception ex)
        {
          this.app.Log.Write(string.Format("タイムゾーンまたはサマータイム取得エラー:{0}", ex.ToString()));
          this.app.SetExceptionString(ex.ToString());
          return SystemEnum.PsaipResultCode.InternalErr;
        }
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Fetches CSVs and frames for a UTC range into the work folder and moves them into the cache.
    /// When the cache already holds both CSVs and frames, it refetches only days with frameless
    /// CSVs and the day slots that contain gaps; otherwise it fetches every day slot. A cancel
    /// deletes the work folder and returns DrawCancel, and a fetch failure returns at once.
    /// </summary>
    private SystemEnum.PsaipResultCode GetCsvFileaAndJpeg(DateTime start_time, DateTime end_time, long csv_type)
    {
      FileListData csv_file_list = new FileListData();
      FileListData jpeg_file_list = new FileListData();
      List<DateTime> end_time_list = new List<DateTime>();
      List<DateTime> display_time_list = new List<DateTime>();
      List<DateTime> invaild_list = new List<DateTime>();
      List<int> progress_val_list = new List<int>();
      SystemEnum.PsaipResultCode psaipResultCode = SystemEnum.PsaipResultCode.Ok;
      CHeatmapOperation.FileCreateResult fileCreateResult = CHeatmapOperation.FileCreateResult.Err;
      string workPsApiFullName = this.app.GetWorkPsApiFullName();
      try
      {
        Directory.CreateDirectory(workPsApiFullName);
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("作業フォルダ生成エラー:{0}", ex.ToString()));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      this.app.GetDataPath((long) this.cameraInfo.No, csv_type);
      this.GetProgressValue((int) csv_type, CHeatmapOperation.GetDataPragressFuncEnum.Get, out progress_val_list);
      // Day slots from start_time, 24 hours apart and not floored, up to and including end_time.
      psaipResultCode = this.GetStartTimeAndEndTimeList(start_time, end_time, SystemEnum.TimeIntervalType.hour_24, out end_time_list, false);
      if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
        return psaipResultCode;
      psaipResultCode = this.GetCsvAndJpegFileList(csv_type, start_time, end_time, ref csv_file_list, ref jpeg_file_list);
      if (psaipResultCode == SystemEnum.PsaipResultCode.InternalErr)
        return psaipResultCode;
      fileCreateResult = this.CameraFolderCreate(csv_type);
      // Both lists being non-empty means the cache is partial, so only the gaps are fetched.
      if (fileCreateResult == CHeatmapOperation.FileCreateResult.Ok && csv_file_list.DataList.Count > 0 && jpeg_file_list.DataList.Count > 0)
      {
        psaipResultCode = this.GetInvalidCsvDataDateDay(csv_file_list, jpeg_file_list, out invaild_list, out display_time_list);
        if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
          return SystemEnum.PsaipResultCode.InternalErr;
        // Each listed day that has frameless CSVs is fetched again.
        for (int index = 0; index < invaild_list.Count; ++index)
        {
          if (this.draw_cancel_flg)
          {
            this.draw_cancel_flg = false;
            psaipResultCode = this.DeleteDirectoryData(workPsApiFullName);
            this.app.Log.Write(string.Format("表示キャンセル"));
            return SystemEnum.PsaipResultCode.DrawCancel;
          }
          psaipResultCode = this.SetPsApiToCsvFileReg(csv_type, workPsApiFullName, invaild_list[index]);
          if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
            return psaipResultCode;
          this.UpdateProgressBar((double) index, (double) csv_file_list.DataList.Count, progress_val_list[0], progress_val_list[1]);
        }
        // Gaps between and around the cached CSVs are mapped to the day slots that contain them,
        // and each such slot is fetched.
        Dictionary<DateTime, int> lackSlots = this.CsvCheckResult(start_time, end_time, csv_file_list, end_time_list);
        int keyIndex = 0;
        foreach (DateTime key in lackSlots.Keys)
        {
          end_time_list.Add(key);
          if (this.draw_cancel_flg)
          {
            this.draw_cancel_flg = false;
            psaipResultCode = this.DeleteDirectoryData(workPsApiFullName);
            this.app.Log.Write(string.Format("表示キャンセル"));
            return SystemEnum.PsaipResultCode.DrawCancel;
          }
          psaipResultCode = this.SetPsApiToCsvFileReg(csv_type, workPsApiFullName, key);
          if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
            return psaipResultCode;
          this.UpdateProgressBar((double) keyIndex, (double) lackSlots.Count, progress_val_list[0], progress_val_list[1]);
          ++keyIndex;
        }
      }
      else
      {
        if (fileCreateResult == CHeatmapOperation.FileCreateResult.Err)
          return SystemEnum.PsaipResultCode.InternalErr;
        // With nothing cached, every day slot is fetched.
        for (int index = 0; index < end_time_list.Count; ++index)
        {
          if (this.draw_cancel_flg)
          {
            this.draw_cancel_flg = false;
            psaipResultCode = this.DeleteDirectoryData(workPsApiFullName);
            this.app.Log.Write(string.Format("表示キャンセル"));
            return SystemEnum.PsaipResultCode.DrawCancel;
          }
          this.UpdateProgressBar((double) index, (double) end_time_list.Count, progress_val_list[0], progress_val_list[1]);
          psaipResultCode = this.SetPsApiToCsvFileReg(csv_type, workPsApiFullName, end_time_list[index]);
          if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
            return psaipResultCode;
        }
      }
      // A move failure deletes the work folder and returns the move's code. Otherwise the folder
      // is deleted and the delete's result is returned.
      psaipResultCode = this.MoveCsvFileAndJpegFile(workPsApiFullName, csv_type);
      if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
      {
        this.DeleteDirectoryData(workPsApiFullName);
        return psaipResultCode;
      }
      psaipResultCode = this.DeleteDirectoryData(workPsApiFullName);
      return psaipResultCode;
    }

    /// <summary>
    /// Creates the camera's root, frame (type 3) and data-type folders when they are missing. It
    /// then rewrites Camera.xml from cameraInfo, with the saved color values and the current
    /// time_zone. Any exception gives Err.
    /// </summary>
    private CHeatmapOperation.FileCreateResult CameraFolderCreate(long csv_type)
    {
      try
      {
        if (!Directory.Exists(this.app.GetDataPath((long) this.CameraInfo.No)))
          Directory.CreateDirectory(this.app.GetDataPath((long) this.CameraInfo.No));
        if (!Directory.Exists(this.app.GetDataPath((long) this.CameraInfo.No, 3L)))
          Directory.CreateDirectory(this.app.GetDataPath((long) this.CameraInfo.No, 3L));
        if (!Directory.Exists(this.app.GetDataPath((long) this.CameraInfo.No, csv_type)))
          Directory.CreateDirectory(this.app.GetDataPath((long) this.CameraInfo.No, csv_type));
        // The two color values are taken from the saved file, so this rewrite keeps them instead
        // of writing cameraInfo's values.
        HeatmapCameraData heatmapCameraData = this.HeatmapCameDateRead(this.CameraInfo.No);
        this.cameraInfo.heatmapRetentionColorValue = heatmapCameraData.heatmapRetentionColorValue;
        this.cameraInfo.heatmapCountColorValue = heatmapCameraData.heatmapCountColorValue;
        // Storing time_zone here lets SetLocalCameraSetting restore it when the camera cannot be
        // reached.
        this.cameraInfo.Timezone = this.time_zone;
        this.SetCameraSettingFileWrite(this.app.GetDataPath((long) this.CameraInfo.No) + "\\Camera.xml", this.cameraInfo);
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("フォルダ作成エラー:{0}", ex.ToString()));
        this.app.SetExceptionString(ex.ToString());
        return CHeatmapOperation.FileCreateResult.Err;
      }
      return CHeatmapOperation.FileCreateResult.Ok;
    }

    /// <summary>
    /// Splits the cached CSVs by whether a frame has the same start time. Frameless CSVs yield day
    /// keys in invaild_list, and matched CSVs yield local times in actual_list. Two frames with the
    /// same start give InternalErr.
    /// </summary>
    private SystemEnum.PsaipResultCode GetInvalidCsvDataDateDay(FileListData csv_file_list, FileListData jpeg_file_list, out List<DateTime> invaild_list, out List<DateTime> actual_list)
    {
      DateTime fileTime = new DateTime();
      Dictionary<DateTime, int> jpegTimes = new Dictionary<DateTime, int>();
      Dictionary<DateTime, int> invalidDays = new Dictionary<DateTime, int>();
      invaild_list = new List<DateTime>();
      actual_list = new List<DateTime>();
      for (int index = 0; index < jpeg_file_list.DataList.Count; ++index)
      {
        fileTime = jpeg_file_list.DataList[index].DateTime;
        if (jpegTimes.ContainsKey(fileTime))
          return SystemEnum.PsaipResultCode.InternalErr;
        jpegTimes.Add(fileTime, 0);
      }
      for (int index = 0; index < csv_file_list.DataList.Count; ++index)
      {
        fileTime = csv_file_list.DataList[index].DateTime;
        if (!jpegTimes.ContainsKey(fileTime))
        {
          try
          {
            // Only the hour is removed, so a CSV at 13:45 yields 00:45 of its day. Several
            // frameless CSVs with the same key collapse to one, because the ArgumentException from
            // the duplicate add is swallowed.
            DateTime key = fileTime.AddHours((double) -fileTime.Hour);
            invalidDays.Add(key, 0);
          }
          catch (ArgumentException)
          {
          }
          catch (Exception ex)
          {
            this.app.Log.Write(string.Format("不正ファイル保持エラー:{0}", ex.ToString()));
            this.app.SetExceptionString(ex.ToString());
            return SystemEnum.PsaipResultCode.InternalErr;
          }
        }
        else
        {
          // Matched CSVs are listed in local time.
          DateTime localTime = this.UtcTimeToLocalConvert(fileTime);
          actual_list.Add(localTime);
        }
      }
      foreach (DateTime key in invalidDays.Keys)
        invaild_list.Add(key);
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Collects gap times in the cached CSVs and returns, as keys, the display slots that contain
    /// them. A gap is the start of any file that does not begin where the previous one ended, each
    /// day from start_time up to the first file, or each day from the last file's end up to
    /// end_time. It needs at least one CSV.
    /// </summary>
    private Dictionary<DateTime, int> CsvCheckResult(DateTime start_time, DateTime end_time, FileListData csv_file_list, List<DateTime> display_time_list)
    {
      List<DateTime> dateTimeList = new List<DateTime>();
      // When there are at least two slots and end_time lies after the last one, end_time is
      // appended to the caller's list as a closing bound, so the last slot has an upper edge.
      if (display_time_list.Count > 1 && display_time_list[display_time_list.Count - 1] < end_time)
        display_time_list.Add(end_time);
      for (int index = 0; index < csv_file_list.DataList.Count - 1; ++index)
      {
        DateTime nextFileStart = new DateTime();
        DateTime fileEnd = new DateTime();
        this.GetFileNameInDataTime(csv_file_list.DataList[index + 1].FilePath, ref nextFileStart, CHeatmapOperation.GetStartOrEndTime.Start);
        this.GetFileNameInDataTime(csv_file_list.DataList[index].FilePath, ref fileEnd, CHeatmapOperation.GetStartOrEndTime.End);
        if (nextFileStart != fileEnd)
        {
          dateTimeList.Add(nextFileStart);
          this.app.Log.Write(string.Format("再取得対象のCSVファイル:{0},{1}", csv_file_list.DataList[index].FilePath, csv_file_list.DataList[index + 1].FilePath));
        }
      }
      if (csv_file_list.DataList[0].DateTime > start_time)
      {
        for (DateTime dateTime = start_time; csv_file_list.DataList[0].DateTime > dateTime; dateTime = dateTime.AddDays(1.0))
          dateTimeList.Add(dateTime);
      }
      DateTime lastFileEnd = new DateTime();
      this.GetFileNameInDataTime(csv_file_list.DataList[csv_file_list.DataList.Count - 1].FilePath, ref lastFileEnd, CHeatmapOperation.GetStartOrEndTime.End);
      if (lastFileEnd < end_time)
      {
        for (DateTime dateTime = lastFileEnd; dateTime < end_time; dateTime = dateTime.AddDays(1.0))
          dateTimeList.Add(dateTime);
      }
      Dictionary<DateTime, int> lackSlots = new Dictionary<DateTime, int>();
      for (int timeIndex = 0; timeIndex < dateTimeList.Count; ++timeIndex)
      {
        // Slot i contains a gap time when that time lies between slot i and slot i + 1, both
        // inclusive, so a time on a shared edge selects both slots. With a single slot, every gap
        // maps to it. For example, slots at 00:00 on day 1, 00:00 on day 2 and end_time, with a
        // gap at 14:00 on day 1, give the key 00:00 on day 1.
        for (int displayIndex = 0; displayIndex < (display_time_list.Count == 1 ? 1 : display_time_list.Count - 1); ++displayIndex)
        {
          if (display_time_list.Count == 1)
          {
            lackSlots[display_time_list[displayIndex]] = 0;
          }
          else
          {
            if (display_time_list[displayIndex] <= dateTimeList[timeIndex] && display_time_list[displayIndex + 1] >= dateTimeList[timeIndex])
              lackSlots[display_time_list[displayIndex]] = 0;
          }
        }
      }
      return lackSlots;
    }

    /// <summary>
    /// The download window must run on its own STA thread as a modal dialog. Join blocks the caller
    /// until it closes, so the Param_ fields must not change during the call, and the return code
    /// is read after Join.
    /// </summary>
    private SystemEnum.PsaipResultCode SetPsApiToCsvFileReg(long csv_type, string get_path, DateTime display_time, DateTimeSpan dts = null)
    {
      this.Param_CsvType = (int) csv_type;
      this.Param_GetPath = get_path;
      this.Param_GetTime = display_time;
      this._dts = dts;
      Thread thread = new Thread(new ThreadStart(this.GetData));
      // A background thread does not keep the process alive if the application exits while the
      // window is open.
      thread.IsBackground = true;
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
      thread.Join();
      return this.Param_ReturnCode;
    }

    /// <summary>
    /// Runs on the STA thread. It shows the download window with values copied from the Param_
    /// fields and time_zone as whole minutes, then reads back the window's return code and error
    /// number.
    /// </summary>
    private void GetData()
    {
      DownloadDataWindow downloadDataWindow = new DownloadDataWindow();
      downloadDataWindow.CameraInfo = this.cameraInfo;
      downloadDataWindow.CsvType = this.Param_CsvType;
      downloadDataWindow.Path = this.Param_GetPath;
      downloadDataWindow.GetTime = this.Param_GetTime;
      downloadDataWindow.TimeZone = (int) this.time_zone;
      // SummerTime is always passed as 0. The DST shift has already been applied to the times
      // given.
      downloadDataWindow.SummerTime = 0;
      downloadDataWindow.DTSpan = this._dts;
      // ShowDialog blocks this thread until the window closes.
      downloadDataWindow.ShowDialog();
      this.Param_ReturnCode = downloadDataWindow.ReturnCode;
      this.SetPsapiExceptionString(downloadDataWindow.psapi_ex_errno);
      downloadDataWindow.Close();
    }

    /// <summary>
    /// Moves each file in the work folder into the cache, keeping its name: .csv files go to the
    /// data-type folder and .jpg files to the frame folder. Other files are logged and left in
    /// place. A missing work folder returns NoData. Progress covers this type's Move band.
    /// </summary>
    private SystemEnum.PsaipResultCode MoveCsvFileAndJpegFile(string get_path, long csv_type)
    {
      string[] file_list = new string[0];
      string targetFolder = "";
      string fileName = "";
      List<int> progress_val_list = new List<int>();
      SystemEnum.PsaipResultCode fileList = this.GetFileList(get_path, "*.*", out file_list);
      if (fileList != SystemEnum.PsaipResultCode.Ok)
        return fileList;
      this.GetProgressValue((int) csv_type, CHeatmapOperation.GetDataPragressFuncEnum.Move, out progress_val_list);
      for (int index = 0; index < file_list.Length; ++index)
      {
        try
        {
          // Removing the work-folder prefix leaves "\name.ext", which is added to the target
          // folder.
          fileName = file_list[index].Replace(get_path, "");
          targetFolder = "";
          if (file_list[index].IndexOf(".csv") > 0)
          {
            targetFolder = this.app.GetDataPath((long) this.cameraInfo.No, csv_type);
          }
          else
          {
            if (file_list[index].IndexOf(".jpg") <= 0)
            {
              this.app.Log.Write(string.Format("ファイル名拡張子不正:{0}", file_list[index]));
              continue;
            }
            targetFolder = this.app.GetDataPath((long) this.cameraInfo.No, 3L);
          }
        }
        catch (Exception ex)
        {
          this.app.Log.Write(string.Format("ファイル中ファイル名エラー:{0},移動ファイルパス：{1},", ex.ToString(), get_path));
        }
        try
        {
          // An IOException, such as an existing target file, is only logged and the file stays in
          // the work folder. Any other exception ends the move with InternalErr.
          File.Move(file_list[index], targetFolder + fileName);
        }
        catch (IOException)
        {
          this.app.Log.Write(string.Format("存在するファイルを移動:{0}", file_list[index]));
        }
        catch (Exception ex)
        {
          this.app.Log.Write(string.Format("ファイル移動エラー:{0}", ex.ToString()));
          this.app.SetExceptionString(ex.ToString());
          return SystemEnum.PsaipResultCode.InternalErr;
        }
        this.UpdateProgressBar((double) index, (double) file_list.Length, progress_val_list[0], progress_val_list[1]);
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Builds chart series from the cached CSVs in a UTC range. Each file's values are added into
    /// local slots of the chart interval, and its path is recorded in dic_csv_path.
    /// SetChartParameter then fills every display slot, and the newest frame of each filled slot
    /// goes into file_list. No CSV gives NoData, and a cancel gives DrawCancel.
    /// </summary>
    private SystemEnum.PsaipResultCode ChartDataCreate(DateTime start_time, DateTime end_time, long csv_type, long graph_type, out GraphData graph_data, out FileListData file_list)
    {
      graph_data = new GraphData();
      file_list = new FileListData();
      FileListData csvFileList = new FileListData();
      FileListData jpegFileList = new FileListData();
      GraphData work_data = new GraphData();
      List<int> value_list = new List<int>();
      List<int> total_list = new List<int>();
      List<DateTime> displayTimeList = new List<DateTime>();
      List<DateTime> slotEndList = new List<DateTime>();
      Dictionary<DateTime, int> seenSlots = new Dictionary<DateTime, int>();
      DateTime fileStart = new DateTime();
      DateTime file_end_time;
      TimeZoneAndDtr timezone_and_dtr = new TimeZoneAndDtr();
      SystemEnum.PsaipResultCode psaipResultCode = SystemEnum.PsaipResultCode.InternalErr;
      long csvTypeToMode;
      // A heatmap has one value per point and line-crossing has 24.
      if ((csvTypeToMode = this.GetCsvTypeToMode(csv_type)) == 0L)
        total_list.Add(0);
      else
        total_list.AddRange(new int[24]);
      this.app.GetDataPath((long) this.cameraInfo.No, csv_type);
      psaipResultCode = this.FileSearchList(csv_type, start_time, end_time, out csvFileList);
      if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
        return psaipResultCode;
      if (csvFileList.DataList.Count == 0)
        return SystemEnum.PsaipResultCode.NoData;
      for (int index = 0; index < csvFileList.DataList.Count; ++index)
      {
        if (this.draw_cancel_flg)
        {
          this.draw_cancel_flg = false;
          this.app.Log.Write(string.Format("表示キャンセル"));
          return SystemEnum.PsaipResultCode.DrawCancel;
        }
        value_list.Clear();
        psaipResultCode = this.GetCsvFileDataResult(csvTypeToMode, csvFileList.DataList[index].FilePath, out value_list, out file_end_time, out timezone_and_dtr);
        if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
          return psaipResultCode;
        psaipResultCode = this.GetFileNameInDataTime(csvFileList.DataList[index].FilePath, ref fileStart, CHeatmapOperation.GetStartOrEndTime.Start);
        if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
          return psaipResultCode;
        DateTime localFileStart = this.UtcTimeToLocalConvert(fileStart);
        // The file's local start is floored to the chart interval. For hour_1, a file at 10:45
        // local goes into the 10:00 slot.
        DateTime slotStart = this.NowTimeToFloorConvert(this.interval, localFileStart);
        string logPrefix = "CSVファイル取得データ(UTC,LOCAL,CONVERT,VALUE),";
        string valueLogLine = (logPrefix + fileStart.ToString() + "," + this.UtcTimeToLocalConvert(slotStart).ToString()) + "," + slotStart.ToString();
        for (int valueIndex = 0; valueIndex < value_list.Count; ++valueIndex)
          valueLogLine = valueLogLine + "," + value_list[valueIndex].ToString();
        this.app.Log.Write(string.Format(valueLogLine));
        DateTime localFileEnd = this.UtcTimeToLocalConvert(file_end_time);
        // The floored end slot of each new bucket goes into slotEndList for SetChartParameter.
        DateTime slotEnd = this.NowTimeToFloorConvert(this.interval, localFileEnd);
        switch (csv_type)
        {
          case 0:
          case 1:
            total_list[0] += value_list[0];
            break;
          case 2:
            for (int valueIndex = 0; valueIndex < 24; ++valueIndex)
              total_list[valueIndex] += value_list[valueIndex];
            break;
          default:
            this.app.Log.Write(string.Format("CSVファイル種別エラー:{0}", csv_type.ToString()));
            return SystemEnum.PsaipResultCode.InternalErr;
        }
        List<string> slotPaths = new List<string>();
        // This writes the running total, which includes every earlier file. In per-interval mode
        // (graph_type 0), the total restarts at the first file of each bucket, so the bucket ends
        // up as the sum of its own files.
        if (seenSlots.ContainsKey(slotStart))
        {
          for (int valueIndex = 0; valueIndex < value_list.Count; ++valueIndex)
            work_data.DataList[work_data.DataList.Count - 1].DataList[valueIndex] = total_list[valueIndex];
          this.dic_csv_path[slotStart].Add(csvFileList.DataList[index].FilePath);
        }
        else
        {
          // For example, in per-interval mode, files of 5 and 3 in one slot and 4 in the next give
          // a running total of 5, then 8, which is written into the first slot; the total restarts
          // at 4 for the next slot.
          seenSlots.Add(slotStart, 0);
          slotPaths.Add(csvFileList.DataList[index].FilePath);
          this.dic_csv_path.Add(slotStart, slotPaths);
          slotEndList.Add(slotEnd);
          if (graph_type == 0L)
          {
            work_data.AddData(slotStart, value_list, timezone_and_dtr.Dtr, timezone_and_dtr.TimeZone);
            for (int valueIndex = 0; valueIndex < value_list.Count; ++valueIndex)
              total_list[valueIndex] = value_list[valueIndex];
          }
          else
            work_data.AddData(slotStart, total_list, timezone_and_dtr.Dtr, timezone_and_dtr.TimeZone);
        }
      }
      // Display slots run from the floored local start to the local end, one per interval.
      psaipResultCode = this.GetStartTimeAndEndTimeList(this.UtcTimeToLocalConvert(start_time), this.UtcTimeToLocalConvert(end_time), this.interval, out displayTimeList, true);
      if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
        return SystemEnum.PsaipResultCode.InternalErr;
      List<DateTime> display_time_index_list = new List<DateTime>();
      psaipResultCode = this.SetChartParameter(csvTypeToMode, displayTimeList, graph_type, work_data, out graph_data, slotEndList, ref display_time_index_list);
      if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
        return psaipResultCode;
      Dictionary<DateTime, int> displaySlots = new Dictionary<DateTime, int>();
      Dictionary<DateTime, int> jpegSlots = new Dictionary<DateTime, int>();
      for (int index = 0; index < display_time_index_list.Count; ++index)
        displaySlots.Add(display_time_index_list[index], 0);
      psaipResultCode = this.FileSearchList(3L, start_time, end_time, out jpegFileList);
      if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
        return psaipResultCode;
      for (int index = 0; index < jpegFileList.DataList.Count; ++index)
      {
        DateTime jpegTime = jpegFileList.DataList[index].DateTime;
        DateTime localJpegTime = this.UtcTimeToLocalConvert(jpegTime);
        // Frames are grouped into the same floored local slots as the CSVs, and only slots that
        // received chart data are kept.
        DateTime key = this.NowTimeToFloorConvert(this.interval, localJpegTime);
        if (displaySlots.ContainsKey(key))
        {
          // When several frames fall in one bucket, later frames replace earlier ones, so the
          // newest frame is used for display.
          if (jpegSlots.ContainsKey(key))
          {
            file_list.DataList[file_list.DataList.Count - 1].FilePath = jpegFileList.DataList[index].FilePath;
          }
          else
          {
            jpegSlots.Add(key, 0);
            file_list.AddData(key, jpegFileList.DataList[index].FilePath);
          }
        }
      }
      this.app.Log.Write(string.Format("グラフデータ生成"));
      for (int index = 0; index < graph_data.DataList.Count; ++index)
      {
        if (this.draw_cancel_flg)
        {
          this.draw_cancel_flg = false;
          this.app.Log.Write(string.Format("表示キャンセル"));
          return SystemEnum.PsaipResultCode.DrawCancel;
        }
        string graphLogLine = graph_data.DataList[index].UtcStartDateTime.ToString();
        for (int valueIndex = 0; valueIndex < graph_data.DataList[index].DataList.Count; ++valueIndex)
          graphLogLine = graphLogLine + "," + graph_data.DataList[index].DataList[valueIndex].ToString();
        this.app.Log.Write(string.Format((graphLogLine + "," + graph_data.DataList[index].SummerTime.ToString()) + "," + graph_data.DataList[index].TimezoneForMinute.ToString()));
      }
      this.app.Log.Write(string.Format("JPEGファイルリスト"));
      for (int index = 0; index < file_list.DataList.Count; ++index)
      {
        string format = string.Empty + (object) file_list.DataList[index].DateTime + "," + file_list.DataList[index].FilePath;
        this.app.Log.Write(string.Format(format));
      }
      return psaipResultCode;
    }

    /// <summary>
    /// Produces one chart point per display slot. A slot equal to the next data entry takes that
    /// entry's values and advances to the next entry. Slots before the first entry get zero values.
    /// Later empty slots carry the last values in cumulative charts. In per-interval charts they
    /// get zeros, unless the next entry's end slot lies after the slot but before the following
    /// slot. Column titles are added for the mode.
    /// </summary>
    private SystemEnum.PsaipResultCode SetChartParameter(long execution_mode, List<DateTime> display_time_list, long graph_type, GraphData local_graph_data, out GraphData graph_data, List<DateTime> end_time_list, ref List<DateTime> csv_time_index_list)
    {
      graph_data = new GraphData();
      int dataIndex = 0;
      double timeZone = this.time_zone;
      List<int> zero_list = new List<int>();
      List<int> last_list = new List<int>();
      // local_graph_data must have at least one entry. ChartDataCreate returns NoData before
      // calling this when no files exist.
      DateTime utcStartDateTime = local_graph_data.DataList[dataIndex].UtcStartDateTime;
      if (execution_mode == 0L)
      {
        zero_list.Add(0);
        last_list.Add(0);
      }
      else
      {
        zero_list.AddRange(new int[24]);
        last_list.AddRange(new int[24]);
      }
      for (int displayIndex = 0; displayIndex < display_time_list.Count; ++displayIndex)
      {
        if (this.draw_cancel_flg)
        {
          this.draw_cancel_flg = false;
          this.app.Log.Write(string.Format("表示キャンセル"));
          return SystemEnum.PsaipResultCode.DrawCancel;
        }
        // Display slots and entries are compared for exact equality, so both must be floored to
        // the same interval.
        if (display_time_list[displayIndex] == local_graph_data.DataList[dataIndex].UtcStartDateTime)
        {
          graph_data.AddData(display_time_list[displayIndex], local_graph_data.DataList[dataIndex].DataList, local_graph_data.DataList[dataIndex].SummerTime, local_graph_data.DataList[dataIndex].TimezoneForMinute);
          last_list = local_graph_data.DataList[dataIndex].DataList;
          timeZone = local_graph_data.DataList[dataIndex].TimezoneForMinute;
          csv_time_index_list.Add(local_graph_data.DataList[dataIndex].UtcStartDateTime);
          // The index stops on the last entry, so later display times keep comparing against it
          // instead of reading past the list.
          if (dataIndex < local_graph_data.DataList.Count - 1)
            ++dataIndex;
        }
        else if (display_time_list[displayIndex] < utcStartDateTime)
        {
          if (execution_mode == 0L && graph_type == 0L)
            graph_data.AddData(display_time_list[displayIndex], zero_list, false, this.time_zone);
          else
            graph_data.AddData(display_time_list[displayIndex], last_list, false, timeZone);
        }
        else if (end_time_list[dataIndex] > display_time_list[displayIndex] && dataIndex < local_graph_data.DataList.Count)
        {
          DateTime dateTime = new DateTime();
          switch (this.interval)
          {
            case SystemEnum.TimeIntervalType.min_15:
              dateTime = display_time_list[displayIndex].AddMinutes(15.0);
              break;
            case SystemEnum.TimeIntervalType.hour_1:
              dateTime = display_time_list[displayIndex].AddHours(1.0);
              break;
            case SystemEnum.TimeIntervalType.hour_12:
              dateTime = display_time_list[displayIndex].AddHours(12.0);
              break;
            case SystemEnum.TimeIntervalType.hour_24:
              dateTime = display_time_list[displayIndex].AddDays(1.0);
              break;
            default:
              this.app.Log.Write(string.Format("インターバル時刻不正", this.interval.ToString()));
              break;
          }
          if (end_time_list[dataIndex] < dateTime)
            graph_data.AddData(display_time_list[displayIndex], last_list, false, timeZone);
          else if (graph_type == 0L)
            graph_data.AddData(display_time_list[displayIndex], zero_list, false, this.time_zone);
          else
            graph_data.AddData(display_time_list[displayIndex], last_list, false, timeZone);
        }
        else if (graph_type == 0L)
          graph_data.AddData(display_time_list[displayIndex], zero_list, false, this.time_zone);
        else
          graph_data.AddData(display_time_list[displayIndex], last_list, false, timeZone);
      }
      graph_data.TitleList.Add("Date");
      switch (execution_mode)
      {
        case 0:
          graph_data.TitleList.Add("Heatmap");
          return SystemEnum.PsaipResultCode.Ok;
        case 1:
          for (int lineNo = 1; lineNo <= 12; ++lineNo)
          {
            graph_data.TitleList.Add("L" + lineNo.ToString() + " A→B");
            graph_data.TitleList.Add("L" + lineNo.ToString() + " B→A");
          }
          return SystemEnum.PsaipResultCode.Ok;
        default:
          this.app.Log.Write(string.Format("実行モードエラー:{0}", execution_mode.ToString()));
          return SystemEnum.PsaipResultCode.InternalErr;
      }
    }

    /// <summary>
    /// Reads one cached CSV into the values for the chart. Mode 0 (heatmap) sums into a single
    /// total the cells of data rows with 64 fields whose entry in map_area is 1. Mode 1
    /// (line-crossing) fills 24 counts as LinecrossCsvFileRead does. The header gives the time zone
    /// and DST flag, and file_end_time comes from the end stamp in the name.
    /// </summary>
    private SystemEnum.PsaipResultCode GetCsvFileDataResult(long execution_mode, string file_path, out List<int> line_list, out DateTime file_end_time, out TimeZoneAndDtr timezone_and_dtr)
    {
      line_list = new List<int>();
      timezone_and_dtr = new TimeZoneAndDtr();
      file_end_time = new DateTime();
      int lineNo = 0;
      // The end stamp is read from the name first, so a badly named file fails before it is
      // opened.
      SystemEnum.PsaipResultCode psaipResultCode = this.GetFileNameInDataTime(file_path, ref file_end_time, CHeatmapOperation.GetStartOrEndTime.End);
      if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
        return SystemEnum.PsaipResultCode.InternalErr;
      StreamReader streamReader = new StreamReader(file_path, Encoding.GetEncoding("Shift_JIS"));
      if (execution_mode == 0L)
        line_list.Add(0);
      else
        line_list.AddRange(new int[24]);
      while (streamReader.Peek() >= 0)
      {
        string s = "";
        try
        {
          s = streamReader.ReadLine();
        }
        catch (Exception ex)
        {
          this.app.Log.Write(string.Format("ファイ読み込みエラー:{0},ファイルパス:{1}", ex.ToString(), file_path));
          this.app.SetExceptionString(ex.ToString());
          return SystemEnum.PsaipResultCode.InternalErr;
        }
        string[] fields = s.Split(',');
        int index = 0;
        if (lineNo == 0)
        {
          int offsetHours = 0;
          int offsetMinutes = 0;
          if (fields[5][0].ToString() == "+")
          {
            offsetHours = int.Parse(fields[5].Substring(1, 2));
            offsetMinutes = int.Parse(fields[5].Substring(4));
            timezone_and_dtr.TimeZone = offsetHours * 60 + offsetMinutes;
          }
          else if (fields[5][0].ToString() == "-")
          {
            offsetHours = -int.Parse(fields[5].Substring(1, 2));
            offsetMinutes = -int.Parse(fields[5].Substring(4));
            timezone_and_dtr.TimeZone = offsetHours * 60 + offsetMinutes;
          }
          else
          {
            this.app.Log.Write(string.Format("タイムゾーン不正:{0},ファイルパス:{1}", fields[5].ToString(), file_path));
            return SystemEnum.PsaipResultCode.InternalErr;
          }
          if (fields[6] == "IN")
          {
            timezone_and_dtr.Dtr = true;
          }
          else
          {
            if (!(fields[6] == "OUT"))
            {
              this.app.Log.Write(string.Format("サマータイム不正:{0},ファイルパス:{1}", fields[6].ToString(), file_path));
              return SystemEnum.PsaipResultCode.InternalErr;
            }
            timezone_and_dtr.Dtr = false;
          }
        }
        else
        {
          if (execution_mode != 0L)
          {
            if (execution_mode != 1L)
            {
              this.app.Log.Write(string.Format("実行モード不正{0}", execution_mode.ToString()));
              return SystemEnum.PsaipResultCode.InternalErr;
            }
            if (fields.Length != 6)
            {
              this.app.Log.Write(string.Format("ラインクロスCSVファイルデータ不正:6→{0},ファイルパス:{1}", fields.Length.ToString(), file_path));
              return SystemEnum.PsaipResultCode.InternalErr;
            }
            try
            {
              // Data row n fills entries 2(n−1) and 2(n−1)+1, as in LinecrossCsvFileRead.
              line_list[(lineNo - 1) * 2] = int.Parse(fields[4]);
              line_list[(lineNo - 1) * 2 + 1] = int.Parse(fields[5]);
            }
            catch (Exception ex)
            {
              this.app.Log.Write(string.Format("ラインクロスCSVファイルデータ不正{0},A→B:{1},B→A:{2},ファイルパス:{3}", ex.ToString(), fields[4].ToString(), fields[5].ToString(), file_path));
              this.app.SetExceptionString(ex.ToString());
              return SystemEnum.PsaipResultCode.InternalErr;
            }
          }
          else
          {
            if (fields.Length != 64)
            {
              this.app.Log.Write(string.Format("ヒートマップCSVファイルデータ不正:64→{0},ファイルパス:{1}", fields.Length.ToString(), file_path));
              return SystemEnum.PsaipResultCode.InternalErr;
            }
            try
            {
              // For example, if the mask's first row holds 1 only at column 2 and the first data
              // row has 7 in field 2, that row adds 7 to the total.
              for (index = 0; index < fields.Length; ++index)
              {
                // Cells are compared with the number 1, not the character '1', so the mask must
                // hold raw 0/1 values. More than 64 data rows overflow map_area and return
                // InternalErr.
                if ((int) this.map_area[lineNo - 1, index] == 1)
                  line_list[0] += int.Parse(fields[index]);
              }
            }
            catch (Exception ex)
            {
              this.app.Log.Write(string.Format("ヒートマップCSVファイルデータ不正:{0},不正箇所:{1},ファイルパス:{2}", ex.ToString(), index.ToString(), file_path));
              this.app.SetExceptionString(ex.ToString());
              return SystemEnum.PsaipResultCode.InternalErr;
            }
          }
        }
        ++lineNo;
      }
      try
      {
        streamReader.Close();
        streamReader.Dispose();
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("ファイルクローズエラー:{0},ファイルパス:{1}", ex.ToString(), file_path));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Unregisters every CSV for the mode from the control. A non-zero return is PsapiErr.
    /// </summary>
    private SystemEnum.PsaipResultCode ClearDrawInfo(long mode)
    {
      long clearResult = 0;
      try
      {
        this.app.Log.Write(string.Format("描画情報クリア開始,モード:{0}", mode.ToString()));
        clearResult = (long) this.psapiCtrl.ClearAnalyticsTargetFile((int) mode);
        this.app.Log.Write(string.Format("描画情報クリア終了,結果:{0}", clearResult.ToString()));
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("描画情報クリアエラー:{0}", ex.ToString()));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      if (clearResult == 0L)
        return SystemEnum.PsaipResultCode.Ok;
      this.app.Log.Write(string.Format(this.psapi_ErrMessage));
      this.SetPsapiExceptionString(clearResult.ToString());
      return SystemEnum.PsaipResultCode.PsapiErr;
    }

    /// <summary>
    /// Registers the CSVs for the chart point at display_time. Per-interval (graph type 0) uses
    /// only the slot containing display_time; cumulative uses every slot from start_time's slot
    /// through display_time's slot. For example, with hour_1 and display_time 10:20, per-interval
    /// registers the 10:00 slot, and cumulative from 08:40 registers 08:00, 09:00 and 10:00. Slots
    /// absent from dic_csv_path are skipped.
    /// </summary>
    private SystemEnum.PsaipResultCode SetDrawInfo(DateTime start_time, DateTime display_time, long csv_type, long grah_type, long execution_mode)
    {
      int addResult = -1;
      List<DateTime> dateTimeList = new List<DateTime>();
      DateTime startTime = DateTime.Now;
      DateTime endTime = DateTime.Now;
      Stopwatch stopwatch = new Stopwatch();
      if (grah_type == 0L)
      {
        startTime = this.NowTimeToFloorConvert(this.interval, display_time);
        endTime = this.NowTimeToEndtimeConvert(this.interval, display_time);
      }
      else
      {
        startTime = this.NowTimeToFloorConvert(this.interval, start_time);
        endTime = this.NowTimeToEndtimeConvert(this.interval, display_time);
      }
      stopwatch.Restart();
      this.GetStartTimeAndEndTimeList(startTime, endTime, this.interval, out dateTimeList, true);
      stopwatch.Stop();
      this.app.Log.Write(string.Format("[処理時間] GetStartTimeAndEndTimeList = {0}", (object) stopwatch.ElapsedMilliseconds));
      int addCount = 0;
      for (int index = 0; index < dateTimeList.Count; ++index)
      {
        DateTime key = dateTimeList[index];
        // The keys of dic_csv_path are the local slot starts set by ChartDataCreate, so the times
        // floored here must use the same interval.
        if (this.dic_csv_path.ContainsKey(key))
        {
          int count = this.dic_csv_path[key].Count;
          for (int pathIndex = 0; pathIndex < count; ++pathIndex)
          {
            if (this.draw_cancel_flg)
            {
              this.draw_cancel_flg = false;
              this.app.Log.Write(string.Format("表示キャンセル"));
              return SystemEnum.PsaipResultCode.DrawCancel;
            }
            try
            {
              stopwatch.Restart();
              addResult = this.psapiCtrl.AddAnalyticsTargetFile((int) execution_mode, this.dic_csv_path[key][pathIndex]);
              stopwatch.Stop();
              this.app.Log.Write(string.Format("[処理時間] psapiCtrl.AddAnalyticsTargetFile {0}回目 = {1}", (object) addCount, (object) stopwatch.ElapsedMilliseconds));
            }
            catch (Exception ex)
            {
              this.app.Log.Write(string.Format("PS-API:描画情報設定エラー:{0}", ex.ToString()));
              this.app.SetExceptionString(ex.ToString());
              return SystemEnum.PsaipResultCode.InternalErr;
            }
            if (addResult != 0)
            {
              this.app.Log.Write(string.Format(this.psapi_ErrMessage));
              this.SetPsapiExceptionString(addResult.ToString());
              return SystemEnum.PsaipResultCode.PsapiErr;
            }
            stopwatch.Restart();
            stopwatch.Stop();
            this.app.Log.Write(string.Format("[処理時間] SetProgressVer {0}回目 = {1}", (object) addCount++, (object) stopwatch.ElapsedMilliseconds));
          }
        }
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Draws the frame with the registered CSVs overlaid for the mode. A non-zero return is
    /// PsapiErr.
    /// </summary>
    private SystemEnum.PsaipResultCode SetDrawDisplay(long execution_mode, string jpg_path)
    {
      long drawResult = 0;
      try
      {
        this.app.Log.Write(string.Format("JPEG画像描画開始,モード:{0},ファイルパス:{1}", execution_mode.ToString(), jpg_path));
        drawResult = (long) this.psapiCtrl.DrawAnalyticsImage((int) execution_mode, jpg_path);
        this.app.Log.Write(string.Format("JPEG画像描画終了,結果:{0}", drawResult.ToString()));
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("PS-API:重畳画像描画エラー:{0}", ex.ToString()));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      if (drawResult == 0L)
        return SystemEnum.PsaipResultCode.Ok;
      this.app.Log.Write(string.Format(this.psapi_ErrMessage));
      this.SetPsapiExceptionString(drawResult.ToString());
      return SystemEnum.PsaipResultCode.PsapiErr;
    }

    /// <summary>
    /// Deletes a folder and everything in it. A missing folder is Ok, and an exception gives
    /// InternalErr.
    /// </summary>
    private SystemEnum.PsaipResultCode DeleteDirectoryData(string path)
    {
      try
      {
        if (Directory.Exists(path))
          Directory.Delete(path, true);
      }
      catch (Exception ex)
      {
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Writes data to filename as XML, keeping the old file as TmpCamera.xml until the new one has
    /// been written. After a successful write the backup is deleted; after a failure it stays so
    /// that SetCameraSettingFileRead can restore it. The backup rename runs before the try, so an
    /// error there reaches the caller.
    /// </summary>
    private SystemEnum.PsaipResultCode SetCameraSettingFileWrite(string filename, HeatmapCameraData data)
    {
      string destFileName = filename.Replace("\\Camera.xml", "\\TmpCamera.xml");
      if (File.Exists(filename))
      {
        if (File.Exists(destFileName))
          File.Delete(destFileName);
        File.Move(filename, destFileName);
      }
      try
      {
        FileStream fileStream = new FileStream(filename, FileMode.Create);
        new XmlSerializer(typeof (HeatmapCameraData)).Serialize(fileStream, data);
        this.app.Log.Write(string.Format("カメラ設定ファイル書き込み:ファイル名:{0}", filename));
        fileStream.Close();
        fileStream.Dispose();
        if (File.Exists(destFileName))
          File.Delete(destFileName);
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("カメラ設定ファイル書き込みエラー:{0},ファイル名:{1}", ex.ToString(), filename));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Reads Camera.xml with exclusive access. If it cannot be deserialized, it is deleted, and
    /// TmpCamera.xml, when present and readable, is loaded and renamed back to Camera.xml;
    /// otherwise the result is InternalErr. A backup left beside a good file is deleted.
    /// </summary>
    private SystemEnum.PsaipResultCode SetCameraSettingFileRead(string filename, ref HeatmapCameraData data)
    {
      try
      {
        bool isLoaded = false;
        string destFileName = filename.Replace("\\Camera.xml", "\\TmpCamera.xml");
        FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.None);
        try
        {
          data = (HeatmapCameraData) new XmlSerializer(typeof (HeatmapCameraData)).Deserialize(fileStream);
          isLoaded = true;
        }
        catch (Exception ex)
        {
          this.app.Log.Write(string.Format("カメラ設定ファイル読み込みエラー:{0},ファイル名:{1}", ex.ToString(), filename));
          this.app.SetExceptionString(ex.ToString());
        }
        finally
        {
          fileStream.Close();
          fileStream.Dispose();
        }
        if (!isLoaded)
        {
          File.Delete(filename);
          if (File.Exists(destFileName))
          {
            FileStream tmpFileStream = new FileStream(destFileName, FileMode.Open, FileAccess.Read, FileShare.None);
            try
            {
              data = (HeatmapCameraData) new XmlSerializer(typeof (HeatmapCameraData)).Deserialize(tmpFileStream);
              isLoaded = true;
            }
            catch (Exception ex)
            {
              this.app.Log.Write(string.Format("カメラ設定ファイル読み込みエラー:{0},ファイル名:{1}", ex.ToString(), filename));
              this.app.SetExceptionString(ex.ToString());
              isLoaded = false;
            }
            finally
            {
              tmpFileStream.Close();
              tmpFileStream.Dispose();
            }
            if (!isLoaded)
              return SystemEnum.PsaipResultCode.InternalErr;
            // The restored backup becomes the main file again.
            File.Move(destFileName, filename);
          }
          else
            return SystemEnum.PsaipResultCode.InternalErr;
        }
        if (File.Exists(destFileName))
          File.Delete(destFileName);
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("カメラ設定ファイル読み込みエラー:{0},ファイル名:{1}", ex.ToString(), filename));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Lists slot starts from start_time, floored when time_cut_ope is true, stepping by the
    /// interval while the slot is not after end_time. For example, 10:20 to 12:00 with hour_1 and
    /// flooring gives 10:00, 11:00 and 12:00. An unknown interval returns InternalErr with only the
    /// first slot in the list.
    /// </summary>
    private SystemEnum.PsaipResultCode GetStartTimeAndEndTimeList(DateTime start_time, DateTime end_time, SystemEnum.TimeIntervalType interval, out List<DateTime> display_time_list, bool time_cut_ope = true)
    {
      display_time_list = new List<DateTime>();
      DateTime firstSlot = start_time;
      if (time_cut_ope)
        firstSlot = this.NowTimeToFloorConvert(interval, firstSlot);
      DateTime slot = firstSlot;
      while (slot <= end_time)
      {
        display_time_list.Add(slot);
        switch (interval)
        {
          case SystemEnum.TimeIntervalType.min_15:
            slot = slot.AddMinutes(15.0);
            break;
          case SystemEnum.TimeIntervalType.hour_1:
            slot = slot.AddHours(1.0);
            break;
          case SystemEnum.TimeIntervalType.hour_12:
            slot = slot.AddHours(12.0);
            break;
          case SystemEnum.TimeIntervalType.hour_24:
            slot = slot.AddDays(1.0);
            break;
          default:
            this.app.Log.Write(string.Format("表示期間エラー:{0}", interval.ToString()));
            return SystemEnum.PsaipResultCode.InternalErr;
        }
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Lists the cached CSVs of the type and the frames whose start stamps fall in the range. The
    /// first failure is returned.
    /// </summary>
    private SystemEnum.PsaipResultCode GetCsvAndJpegFileList(long csv_type, DateTime start_time, DateTime end_time, ref FileListData csv_file_list, ref FileListData jpeg_file_list)
    {
      SystemEnum.PsaipResultCode searchResult = this.FileSearchList(csv_type, start_time, end_time, out csv_file_list);
      if (searchResult != SystemEnum.PsaipResultCode.Ok)
        return searchResult;
      return this.FileSearchList(3L, start_time, end_time, out jpeg_file_list);
    }

    /// <summary>
    /// Lists the files of one type (0–2 for CSVs, 3 for frames) from the camera's cache whose start
    /// stamp lies in the range, in the order Directory.GetFiles returns them. A missing folder
    /// gives NoData, and a name without a readable stamp gives InternalErr.
    /// </summary>
    private SystemEnum.PsaipResultCode FileSearchList(long get_type, DateTime start_time, DateTime end_time, out FileListData out_list)
    {
      string[] file_list = new string[0];
      out_list = new FileListData();
      string path = this.app.GetDataPath((long) this.cameraInfo.No, get_type);
      string searchPattern;
      switch ((int) get_type)
      {
        case 0:
        case 1:
        case 2:
          searchPattern = "*.csv";
          break;
        case 3:
          searchPattern = "*.jpg";
          break;
        default:
          this.app.Log.Write(string.Format("CSVファイル種別エラー:{0}", get_type.ToString()));
          return SystemEnum.PsaipResultCode.InternalErr;
      }
      SystemEnum.PsaipResultCode psaipResultCode = this.GetFileList(path, searchPattern, out file_list);
      if (psaipResultCode != SystemEnum.PsaipResultCode.Ok)
        return psaipResultCode;
      for (int index = 0; index < file_list.Length; ++index)
      {
        DateTime time = new DateTime();
        SystemEnum.PsaipResultCode timeResult = this.GetFileNameInDataTime(file_list[index], ref time, CHeatmapOperation.GetStartOrEndTime.Start);
        if (timeResult != SystemEnum.PsaipResultCode.Ok)
          return SystemEnum.PsaipResultCode.InternalErr;
        // Both ends of the range are inclusive.
        if (!(time < start_time) && !(time > end_time))
          out_list.AddData(time, file_list[index]);
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Returns the top-level files of path that match the pattern. A missing folder gives NoData,
    /// an exception gives InternalErr, and otherwise the result is Ok with a possibly empty array.
    /// </summary>
    private SystemEnum.PsaipResultCode GetFileList(string path, string @extension, out string[] file_list)
    {
      file_list = new string[0];
      try
      {
        if (!Directory.Exists(path))
          return SystemEnum.PsaipResultCode.NoData;
        file_list = Directory.GetFiles(path, extension, SearchOption.TopDirectoryOnly);
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("ファイルリストエラー:{0},ファイルパス:{1},拡張子{2}", ex.ToString(), path, extension));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Reads the start or end stamp from a cache file name into get_time. On failure, get_time is
    /// left unchanged.
    /// </summary>
    private SystemEnum.PsaipResultCode GetFileNameInDataTime(string file_full_path, ref DateTime get_time, CHeatmapOperation.GetStartOrEndTime type)
    {
      try
      {
        // Cached file names end in a fixed 29-character tail "yyyyMMddHHmm_yyyyMMddHHmm.ext": the
        // start stamp is at offset 0 and the end stamp at offset 13. Any name shorter than 29
        // characters throws, which is logged and reported as InternalErr.
        string stampTail = file_full_path.Substring(file_full_path.Length - 29, 29);
        string s = type != CHeatmapOperation.GetStartOrEndTime.Start ? stampTail.Substring(13, 12) : stampTail.Substring(0, 12);
        // This turns "202401021530" into "2024/01/02 15:30" so DateTime.Parse with the invariant
        // culture reads it without depending on the PC's regional format.
        s = s.Insert(4, "/");
        s = s.Insert(7, "/");
        s = s.Insert(10, " ");
        s = s.Insert(13, ":");
        get_time = DateTime.Parse(s, CultureInfo.InvariantCulture);
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("ファイル名内時刻取得エラー:{0},ファイルパス:{1},取得種別:{2}", ex.ToString(), file_full_path, (object) type));
        this.app.SetExceptionString(ex.ToString());
        return SystemEnum.PsaipResultCode.InternalErr;
      }
      return SystemEnum.PsaipResultCode.Ok;
    }

    /// <summary>
    /// Like UpdateProgressBar, but it takes its band from ProgressRatio and ProgressTotal by
    /// PragressEnum, and it raises the fetch event or the display event according to the operation
    /// type.
    /// </summary>
    private void SetProgressBar(double numerator, double denominator, CHeatmapOperation.PragressEnum num, CHeatmapOperation.OperationType type)
    {
      double progress = 0.0;
      if (denominator == 0.0)
        progress = (double) CHeatmapOperation.ProgressTotal[(int) num];
      else
        progress = numerator / denominator * (double) CHeatmapOperation.ProgressRatio[(int) num] + (double) CHeatmapOperation.ProgressTotal[(int) num];
      if ((int) progress == CHeatmapOperation.OldProgressValue)
        return;
      CHeatmapOperation.OldProgressValue = (int) progress;
      if (type == CHeatmapOperation.OperationType.GetData)
      {
        if (this.OnGetDataProgressEvent == null)
          return;
        this.OnGetDataProgressEvent(this, new SetProgressValueEventArgs((int) progress));
        this.app.Log.Write(string.Format("データ取得プログレスバー表示進捗率{0}%,割合:{1},合計:{2},種別:{3}\n", (object) progress, (object) CHeatmapOperation.ProgressRatio[(int) num], (object) CHeatmapOperation.ProgressTotal[(int) num], (object) num));
      }
      else
      {
        if (this.OnDisplayDataProgressEvent == null)
          return;
        this.OnDisplayDataProgressEvent(this, new SetProgressValueEventArgs((int) progress));
        this.app.Log.Write(string.Format("データ表示プログレスバー表示進捗率{0}%,割合:{1},合計:{2},種別:{3}\n", (object) progress, (object) CHeatmapOperation.ProgressRatio[(int) num], (object) CHeatmapOperation.ProgressTotal[(int) num], (object) num));
      }
    }

    /// <summary>
    /// Maps a data type to a PS-API mode: types 0 and 1 (heatmap) give 0 and type 2 (line-crossing)
    /// gives 1. Anything else is logged and gives -1.
    /// </summary>
    private long GetCsvTypeToMode(long csv_type)
    {
      long mode = -1;
      switch (csv_type)
      {
        case 0:
        case 1:
          mode = 0L;
          break;
        case 2:
          mode = 1L;
          break;
        default:
          this.app.Log.Write(string.Format("CSVファイル種別エラー:{0}", csv_type.ToString()));
          break;
      }
      return mode;
    }

    /// <summary>
    /// Subtracts time_zone minutes, so with 540 the local time 19:00 becomes 10:00 UTC. No DST
    /// shift is applied here; callers apply the extra hour themselves.
    /// </summary>
    private DateTime LocalTimeToUtcConvert(DateTime time)
    {
      time = time.AddMinutes(-this.time_zone);
      return time;
    }

    /// <summary>
    /// Adds time_zone minutes, so with 540 the UTC time 10:00 becomes 19:00 local.
    /// </summary>
    private DateTime UtcTimeToLocalConvert(DateTime time)
    {
      time = time.AddMinutes(this.time_zone);
      return time;
    }

    /// <summary>
    /// Floors a time to the start of its slot. Seconds are removed first; then 15-minute slots go
    /// to :00, :15, :30 or :45, hour slots to :00, 12-hour slots to 00:00 or 12:00, and day slots
    /// to 00:00. For example, 10:37:42 becomes 10:30 for min_15, and 13:05 becomes 12:00 for
    /// hour_12. An unknown interval is logged and the time is returned without its seconds.
    /// </summary>
    private DateTime NowTimeToFloorConvert(SystemEnum.TimeIntervalType interval, DateTime now_time)
    {
      DateTime dateTime = now_time;
      DateTime time = dateTime.AddSeconds((double) -dateTime.Second);
      switch (interval)
      {
        case SystemEnum.TimeIntervalType.min_15:
          if (time.Minute >= 0 && time.Minute <= 14)
          {
            time = time.AddMinutes((double) -time.Minute);
            break;
          }
          if (time.Minute >= 15 && time.Minute <= 29)
          {
            time = time.AddMinutes((double) (15 - time.Minute));
            break;
          }
          if (time.Minute >= 30 && time.Minute <= 44)
          {
            time = time.AddMinutes((double) (30 - time.Minute));
            break;
          }
          if (time.Minute >= 45 && time.Minute <= 59)
          {
            time = time.AddMinutes((double) (45 - time.Minute));
            break;
          }
          break;
        case SystemEnum.TimeIntervalType.hour_1:
          time = time.AddMinutes((double) -time.Minute);
          break;
        case SystemEnum.TimeIntervalType.hour_12:
          time = time.AddMinutes((double) -time.Minute);
          if (time.Hour >= 0 && time.Hour <= 11)
          {
            time = time.AddHours((double) -time.Hour);
            break;
          }
          if (time.Hour >= 12 && time.Hour <= 23)
          {
            time = time.AddHours((double) (12 - time.Hour));
            break;
          }
          break;
        case SystemEnum.TimeIntervalType.hour_24:
          time = time.AddMinutes((double) -time.Minute);
          time = time.AddHours((double) -time.Hour);
          break;
        default:
          this.app.Log.Write(string.Format("開始時刻変換フォーマットエラー:{0}", interval.ToString()));
          break;
      }
      return time;
    }

    /// <summary>
    /// Gives the last minute of the slot that contains the time: the floored start plus 14 minutes,
    /// 59 minutes, 11:59 or 23:59. For example, 10:37 gives 10:44 for min_15.
    /// </summary>
    private DateTime NowTimeToEndtimeConvert(SystemEnum.TimeIntervalType interval, DateTime now_time)
    {
      DateTime dateTime = this.NowTimeToFloorConvert(interval, now_time);
      DateTime time = dateTime;
      switch (interval)
      {
        case SystemEnum.TimeIntervalType.min_15:
          time = dateTime.AddMinutes(14.0);
          break;
        case SystemEnum.TimeIntervalType.hour_1:
          time = dateTime.AddMinutes(59.0);
          break;
        case SystemEnum.TimeIntervalType.hour_12:
          time = dateTime.AddHours(11.0);
          time = time.AddMinutes(59.0);
          break;
        case SystemEnum.TimeIntervalType.hour_24:
          time = dateTime.AddHours(23.0);
          time = time.AddMinutes(59.0);
          break;
        default:
          this.app.Log.Write(string.Format("終了時刻変換フォーマットエラー:{0}", interval.ToString()));
          break;
      }
      return time;
    }

    /// <summary>
    /// Returns both the floored slot start and its last minute.
    /// </summary>
    private void NowTimeToStartEndConvert(SystemEnum.TimeIntervalType interval, DateTime now_time, out DateTime startTime, out DateTime endTime)
    {
      startTime = this.NowTimeToFloorConvert(interval, now_time);
      endTime = this.NowTimeToEndtimeConvert(interval, now_time);
    }

    /// <summary>
    /// Checks whether the cache already covers the local range for one type, using the same UTC day
    /// split and DownloadDataCheck as DownloadData. It returns the first state other than Data,
    /// Data when every day is covered, and Init when setup fails or the range yields no day. It
    /// also recreates the work folder and moves anything in it into the cache.
    /// </summary>
    private CHeatmapOperation.GetPsApiDataState CheckLackData(DateTime start_time, DateTime end_time, long csv_type, bool in_out_flag = false)
    {
      CHeatmapOperation.GetPsApiDataState psApiDataState = CHeatmapOperation.GetPsApiDataState.Init;
      List<DateTime> dayStarts = new List<DateTime>();
      List<DateTime> dayEnds = new List<DateTime>();
      FileListData jpeg_file_list = new FileListData();
      FileListData csv_file_list = new FileListData();
      string workFolder = string.Empty;
      DateTime utcStart = this.LocalTimeToUtcConvert(start_time);
      DateTime utcEnd = this.LocalTimeToUtcConvert(end_time);
      // This sets isdst as a side effect, and the later list builders rely on it.
      if (this.ResearchSummerTime(start_time))
      {
        this.isdst = 1L;
        utcStart = utcStart.AddMinutes(-60.0);
        utcEnd = utcEnd.AddMinutes(-60.0);
      }
      else
        this.isdst = 0L;
      this.app.GetDataPath((long) this.cameraInfo.No, csv_type);
      try
      {
        switch (csv_type)
        {
          case 0:
            workFolder = this.app.GetPsApiHeatmapMovInfo();
            break;
          case 1:
            workFolder = this.app.GetPsApiHeatmapLoiInfo();
            break;
          case 2:
            workFolder = this.app.GetPsApiMovObjCnt();
            break;
          default:
            this.app.Log.Write(string.Format("CSVファイル種別不正:{0}", csv_type.ToString()));
            return psApiDataState;
        }
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("作業フォルダ生成エラー:{0}", ex.ToString()));
        this.app.SetExceptionString(ex.ToString());
        return psApiDataState;
      }
      this.DeleteDirectoryData(workFolder);
      try
      {
        Directory.CreateDirectory(workFolder);
      }
      catch (Exception ex)
      {
        this.app.Log.Write(string.Format("作業フォルダ生成エラー:{0}", ex.ToString()));
        this.app.SetExceptionString(ex.ToString());
        return psApiDataState;
      }
      // This also rewrites Camera.xml with the current time_zone.
      if (this.CameraFolderCreate(csv_type) == CHeatmapOperation.FileCreateResult.Err)
        return psApiDataState;
      this.app.GetDataPath((long) this.cameraInfo.No, csv_type);
      for (DateTime dayStart = utcStart; dayStart < utcEnd; dayStart = dayStart.AddDays(1.0))
      {
        dayStarts.Add(dayStart);
        DateTime nextDayStart = dayStart.AddDays(1.0);
        DateTime dayEnd = nextDayStart.AddMinutes(-1.0);
        dayEnds.Add(dayEnd);
      }
      if (in_out_flag)
      {
        DateTime lastDayStart = dayStarts[dayStarts.Count - 1];
        dayStarts.RemoveAt(dayStarts.Count - 1);
        dayStarts.Add(lastDayStart.AddHours(1.0));
      }
      for (int index = 0; index < dayStarts.Count; ++index)
      {
        jpeg_file_list.Clear();
        if (this.FileSearchList(3L, dayStarts[index], dayEnds[index], out jpeg_file_list) != SystemEnum.PsaipResultCode.Ok)
          break;
        csv_file_list.Clear();
        if (this.FileSearchList(csv_type, dayStarts[index], dayEnds[index], out csv_file_list) != SystemEnum.PsaipResultCode.Ok)
          break;
        List<DateTimeSpan> lackdateList;
        psApiDataState = this.DownloadDataCheck(dayStarts[index], dayEnds[index], csv_type, ref jpeg_file_list, ref csv_file_list, out lackdateList);
        if (psApiDataState != CHeatmapOperation.GetPsApiDataState.Data)
          return psApiDataState;
      }
      // Anything left in the work folder is moved into the cache before the folder is removed.
      this.MoveCsvFileAndJpegFile(workFolder, csv_type);
      this.DeleteDirectoryData(workFolder);
      return psApiDataState;
    }

    /// <summary>
    /// Loads the saved Camera.xml and restores time_zone and the DST rules from it. It returns Ok
    /// only when the file loads and holds a saved CGI time zone. Otherwise it returns NoData, with
    /// the rules dictionary already cleared if the file loaded.
    /// </summary>
    private SystemEnum.PsaipResultCode SetLocalCameraSetting()
    {
      try
      {
        HeatmapCameraData data = new HeatmapCameraData();
        if (this.SetCameraSettingFileRead(this.app.GetDataPath((long) this.CameraInfo.No) + "\\Camera.xml", ref data) != SystemEnum.PsaipResultCode.InternalErr)
        {
          this.time_zone = data.Timezone;
          this.dicCameraTimeZoneInfo.Clear();
          if (data.CgiTimezone != string.Empty)
          {
            this.app.Log.Write(string.Format("前回カメラ設定ファイルでダウンロード"));
            this.dicCameraTimeZoneInfo["TIMEZONE"] = data.CgiTimezone;
            this.dicCameraTimeZoneInfo["STIME"] = data.CgiStime;
            this.dicCameraTimeZoneInfo["STIMES_MON"] = data.CgiStimesMon;
            this.dicCameraTimeZoneInfo["STIMES_WEEK"] = data.CgiStimesWeek;
            this.dicCameraTimeZoneInfo["STIMES_DOTW"] = data.CgiStimesDotw;
            this.dicCameraTimeZoneInfo["STIMES_HOUR"] = data.CgiStimesHour;
            this.dicCameraTimeZoneInfo["STIMES_AMPM"] = data.CgiStimesAmpm;
            this.dicCameraTimeZoneInfo["STIMEE_MON"] = data.CgiStimeeMon;
            this.dicCameraTimeZoneInfo["STIMEE_WEEK"] = data.CgiStimeeWeek;
            this.dicCameraTimeZoneInfo["STIMEE_DOTW"] = data.CgiStimeeDotw;
            this.dicCameraTimeZoneInfo["STIMEE_HOUR"] = data.CgiStimeeHour;
            this.dicCameraTimeZoneInfo["STIMEE_AMPM"] = data.CgiStimeeAmpm;
            return SystemEnum.PsaipResultCode.Ok;
          }
        }
      }
      catch
      {
        this.app.Log.Write(string.Format("カメラ設定ファイルにエラー"));
      }
      return SystemEnum.PsaipResultCode.NoData;
    }

    /// <summary>
    /// Per-day results of the cache check. Data means nothing to fetch, Csv means some frames lack
    /// their CSV, and CsvAndJpeg means fetch the whole day. The Lack states mean fetch the gaps
    /// listed by DownloadDataCheck. Init is the starting value, which CheckLackData returns when it
    /// cannot check.
    /// </summary>
    private enum GetPsApiDataState
    {
      Init,
      Data,
      Csv,
      CsvAndJpeg,
      LackCsvAndJpeg,
      LackCsv,
      LackJpeg,
    }

    /// <summary>
    /// Source for GetTimeZoneAndIsDest: the PC's own time zone or the camera's.
    /// </summary>
    private enum GetTimeZoenId
    {
      Pc,
      Cam,
    }

    /// <summary>
    /// Names the three steps of GetSdCametraData in the order its loop runs them.
    /// </summary>
    private enum GetSdCametraDataEnum
    {
      GetCsvFileaAndJpeg,
      DataSaveInterval,
      ChartDataCreate,
      Max,
    }

    /// <summary>
    /// Names the three steps of SetTimeDraw in the order its loop runs them.
    /// </summary>
    private enum SetTimeDrawEnum
    {
      ClearDrawInfo,
      SetDrawInfo,
      SetDrawDisplay,
      Max,
    }

    /// <summary>
    /// Indexes ProgressRatio and ProgressTotal. End maps to 100%.
    /// </summary>
    private enum PragressEnum
    {
      Start,
      ConnectCameraDataInvalid,
      ConnecCameraDataGet,
      ConnecCameraNoDataGet,
      ConnecDataMove,
      DataSaveIntervalStart,
      HeatmapLoi,
      HeatmapMov,
      LineCrossMov,
      JpegIndex,
      FileGet,
      ChartResult,
      ChartDataCreateStart,
      SetDrawInfo,
      SetDrawDisplay,
      End,
      Max,
    }

    /// <summary>
    /// Result of CameraFolderCreate, which returns only Ok or Err.
    /// </summary>
    private enum FileCreateResult
    {
      Ok,
      Err,
      Create,
    }

    /// <summary>
    /// Selects which stamp GetFileNameInDataTime reads from a file name.
    /// </summary>
    private enum GetStartOrEndTime
    {
      Start,
      End,
    }

    /// <summary>
    /// Selects which event SetProgressBar raises.
    /// </summary>
    private enum OperationType
    {
      GetData,
      DisplayData,
    }

    /// <summary>
    /// Indexes the per-type progress arrays: Get for fetching and Move for moving files into the
    /// cache.
    /// </summary>
    private enum GetDataPragressFuncEnum
    {
      Get,
      Move,
    }

    /// <summary>
    /// Handler for the progress events. The argument carries a whole percentage.
    /// </summary>
    public delegate void SetProgressValueEventHandler(object sender, SetProgressValueEventArgs e);
  }
}
