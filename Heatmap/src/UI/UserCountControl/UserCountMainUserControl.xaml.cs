/*
 * Runs the line-crossing people-count screen. The user picks a camera and a day range, and a
 * background thread then downloads the count data through the shared CHeatmapOperation. The result
 * is shown both as a graph or list in CsvData and as a drawn image in the hosted PsAPI viewer.
 * Downloads and file exports each run on a worker thread behind a progress MessageWindow, send UI
 * work back through the Dispatcher, and finish in a completion method that sets status messages
 * and re-enables controls. Shared state is the downloaded range (selectStartTime/selectEndTime),
 * the shown slice (displayImageStartTime/displayImageEndTime), displayData and the IsCancel/IsMove
 * flags. UserControl_Loaded must run first, because it obtains the AppManager and operation that
 * most handlers need, and it fills the camera combo before saved settings are restored by index.
 */
using Heatmap.Common;
using Heatmap.Data;
using Heatmap.Manager;
using Heatmap.UI.Common;
using PsAPIWpfLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using static Heatmap.Common.SystemEnum;

namespace Heatmap.UI.UserCountControl
{
    /// <summary>
    /// 人数カウントメインユーザーコントロール クラス
    /// </summary>
    [ComVisible(false)]
    public partial class UserCountMainUserControl : UserControl, IDisposable
    {
        // イメージ、CSV デフォルトファイル名ヘッダー
        private const string DefaultCsvFileNameHedar = "linecount_data";
        /// <summary>
        /// MakeCsvFileName uses this extension. The output dialog and the overwrite check in
        /// CsvData_OutButtonPush both start from a name that ends in it, even when CSV is finally
        /// written.
        /// </summary>
        private const string DefaultCsvFileNameExtension = "xlsx";

        /// <summary>
        /// The image name header and extension are used only by MakeImageFileName. SaveImageData
        /// encodes JPEG whatever extension the chosen path carries.
        /// </summary>
        private const string DefaultImageFileNameHedar = "linecount_image";
        private const string DefaultImageFileNameExtension = "jpg";


        ///// <summary>
        ///// 人数グラフライン色デフォルト（イエロー）
        ///// </summary>
        private readonly SolidColorBrush defaultLineColor = Brushes.Yellow;

        /// <summary>
        /// These are checkpoints on a 0..100 progress bar. A download moves 10, then 10..60 through
        /// GetDataProgressEvent, then 60, CsvData inside 60..70, 70, 80, CsvData inside 80..90,
        /// 90..100 through DisplayDataProgressEvent, and finally 100.
        /// </summary>
        private const int ProgressMax = 100;
        private const int ProgressStart = 10;
        private const int ProgressGetDataComplete = 60;
        private const int ProgressDataReadComplete = 70;
        private const int ProgressGraphDisplayComplete = 80;
        private const int ProgressImagePositionDisplayComplete = 90;
        private const int ProgressImageDisplayComplete = 100;
        /// <summary>
        /// The export checkpoints sit below the download ones on the bar. An export goes 10, 20
        /// once the image is fetched, 30 once it is saved, then the Excel writer reports inside
        /// 30..100.
        /// </summary>
        private const int ProgressGetImageComplete = 20;
        private const int ProgressSaveImageComplete = 30;
        private const int ProgressExcelOutputComplete = 100;


        //// 既定値
        private const int ScaleDefaultValue = 2;

        /// <summary>
        /// Holds the first control created in this process; later instances leave it unchanged, so
        /// Instance always returns that first one.
        /// </summary>
        private static UserCountMainUserControl instance;

        /// <summary>
        /// アプリケーションマネージャークラス
        /// </summary>
        private AppManager app;

        /// <summary>
        /// ヒートマップオペレーント
        /// </summary>
        private CHeatmapOperation operation;

        /// <summary>
        /// 処理中断フラグ
        /// </summary>
        private bool IsCancel { get; set; }
        /// <summary>
        /// 画面、エリア移動フラグ
        /// true:移動可, false:移動不可
        /// </summary>
        private bool IsMove { get; set; }
        /// <summary>
        /// データロード中フラグ
        /// </summary>
        private bool loadingFlag;

        // 表示中の人数カウントデータ
        private GraphData displayData;
        // データ出力用 開始日時
        private DateTime displayImageStartTime = DateTime.MinValue;
        // データ出力用 終了日時
        private DateTime displayImageEndTime = DateTime.MinValue;
        // 保存指定された カレンダー開始日時
        private DateTime selectStartTime = DateTime.MinValue;
        // 保存指定された カレンダー終了日時
        private DateTime selectEndTime = DateTime.MinValue;

        // イメージ、CSV出力パス
        private string imageOutputPath;
        /// <summary>
        /// Set from the output dialog before the export thread starts and read by OutputImage. It
        /// holds the xlsx path even when CSV is written.
        /// </summary>
        private string dataOutputPath;
        // エクセル出力モード
        private bool excelOutPutFlg = true;
        // イメージ、CSV出力フラグ
        private bool imageOutputEnable;
        /// <summary>
        /// Copied from the dialog check boxes. OutputImage skips the image step or the data step
        /// when its flag is false.
        /// </summary>
        private bool dataOutputEnable;

        // 時間単位 (0:24時間, 1:12時間, 2:1時間, 3:15分)
        private int timeIntervalSetting = ScaleDefaultValue;  // スケール変更値

        // データ出力メッセージウィンドウ
        private MessageWindow outputMessageWindow;


        /// <summary>
        /// Taken from the WindowsFormsHost child on first load. Dispose releases it, and
        /// SetPsapiLineDisplay calls Update on it after the lines change.
        /// </summary>
        private PsAPIWpfLib.PsAPIWpfLib psapiCtrl;   // ビューア表示用

        /// <summary>
        /// A new instance is created for every Excel export, so its cancel flag and progress band
        /// start fresh each time.
        /// </summary>
        private ExcelControl excelControl;    // Excelコントロールクラス
        /// <summary>
        /// Both worker thread references are cleared by OutputMessageWindow_Closed when the
        /// progress window closes.
        /// </summary>
        private Thread getDataThread; // データ取得用スレッド情報
        private Thread outputImageThread; // データ取得用スレッド情報

        // PSAPI誤検知防止用
        private object lockThis = new object();

        /// <summary>
        /// Returns the static first-created control, which is not necessarily the object the
        /// property is read on.
        /// </summary>
        public UserCountMainUserControl Instance
        { 
            get { return instance; }
        }

        /// <summary>
        /// InitializeComponent builds the XAML tree, so named controls such as CameraSetComboBox
        /// exist after it. app and operation stay null until the Loaded handler runs.
        /// </summary>
        public UserCountMainUserControl()
        {
            this.InitializeComponent();

            // Only the first constructed control is stored. A second instance never replaces it.
            if (instance == null)
            {
                instance = this;
            }
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        ~UserCountMainUserControl()
        {
            // 他のリソースの破棄
            this.Dispose(false);
        }

        /// <summary>
        /// Standard dispose pattern. The viewer control is released only on an explicit Dispose
        /// call. The finalizer path passes false and touches no managed objects.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // マネージドリソースの破棄
                if (null != this.psapiCtrl)
                {
                    this.psapiCtrl.Dispose();
                }
            }
        }

        /// <summary>
        /// リソースの破棄
        /// </summary>
        public void Dispose()
        {
            // Dispose(bool disposing)を実行
            Dispose(true);

            // 二度実行しないようにGCに対し、ファイナライザが実行する必要がないことを伝える
            System.GC.SuppressFinalize(this);
        }


        /// <summary>
        /// 設定画面モードを設定
        /// </summary>
        /// <param name="flag"></param>
        public void setDisplayMode(bool flag)
        {
            // Passing false disables the list, jump buttons and scale slider while a jump is
            // running. Passing true enables them again.
            this.CsvData.setMode(flag);
            this.JumpDisplayImageCtrl.changeButtonMode(flag);
            this.ScallSelectCtrl.changeScaleSliderMode(flag);
        }

        /// <summary>
        /// CSVファイル名作成
        /// </summary>
        /// <returns></returns>
        private string MakeCsvFileName()
        {
            // Both names use the period currently shown, not the downloaded range, so the file
            // name matches the exported slice.
            DateTime start = this.displayImageStartTime;
            // displayImageEndTime is an inclusive end such as 23:59:59, so the minute printed for
            // the end is 59 rather than 00 of the next day.
            DateTime end = this.displayImageEndTime;
            // The daylight flag is only an out target. Both helper calls write to it, and only the
            // shifted times are used afterwards.
            bool summerFlag = false;

            // Times are shifted by the daylight-saving helper before formatting, so the name shows
            // the adjusted clock time.
            DateTime startTime
                = app.Data.GetSummerDatetime(SystemEnum.ExecutionMode.LineCrossMode, start, out summerFlag);
            // The end time goes through a separate helper for end times and is passed the
            // inclusive end value.
            DateTime endTime
                = app.Data.GetSummerDatetimeForEndtime(SystemEnum.ExecutionMode.LineCrossMode, end, out summerFlag);

            // Example: 2024-01-10 00:00 to 2024-01-10 23:59:59 gives
            // "linecount_data_202401100000_202401102359.xlsx". Seconds are not part of the name.
            string strFileName = string.Format("{0}_{1}{2:00}{3:00}{4:00}{5:00}_{6}{7:00}{8:00}{9:00}{10:00}.{11}",
                DefaultCsvFileNameHedar,
                startTime.Year,
                startTime.Month,
                startTime.Day,
                startTime.Hour,
                startTime.Minute,

                endTime.Year,
                endTime.Month,
                endTime.Day,
                endTime.Hour,
                endTime.Minute,
                DefaultCsvFileNameExtension
                );

            // An empty configured folder falls back to the desktop.
            string outputPath
                = (app.Setting.display.excelOutputFolder != string.Empty) ? app.Setting.display.excelOutputFolder : app.GetDesktopPath();

            // The extension here is always xlsx. SaveCsvData switches it to .csv when Excel cannot
            // be used.
            return string.Format("{0}\\{1}", outputPath, strFileName);
        }

        /// <summary>
        /// ｲﾒｰｼﾞﾌｧｲﾙ名作成
        /// </summary>
        /// <returns></returns>
        private string MakeImageFileName()
        {
            // Uses the same shown period and daylight shift as MakeCsvFileName, so the image and
            // data names from one export share their time part.
            DateTime start = this.displayImageStartTime;
            DateTime end = this.displayImageEndTime;
            bool summerFlag = false;

            DateTime startTime
                = app.Data.GetSummerDatetime(SystemEnum.ExecutionMode.LineCrossMode, start, out summerFlag);
            DateTime endTime
                = app.Data.GetSummerDatetimeForEndtime(SystemEnum.ExecutionMode.LineCrossMode, end, out summerFlag);

            // For the same day as the data example this gives
            // "linecount_image_202401100000_202401102359.jpg".
            string strFileName = string.Format("{0}_{1}{2:00}{3:00}{4:00}{5:00}_{6}{7:00}{8:00}{9:00}{10:00}.{11}",
                    DefaultImageFileNameHedar,
                    startTime.Year,
                    startTime.Month,
                    startTime.Day,
                    startTime.Hour,
                    startTime.Minute,

                    endTime.Year,
                    endTime.Month,
                    endTime.Day,
                    endTime.Hour,
                    endTime.Minute,
                    DefaultImageFileNameExtension
                    );

            // An empty image folder falls back to the desktop. This is decided separately from the
            // data folder, so the two files may go to different places.
            string outputPath
                = (app.Setting.display.imageOutputFolder != string.Empty) ? app.Setting.display.imageOutputFolder : app.GetDesktopPath();

            // The dialog receives this full path as its default. Only the path the dialog returns
            // is used for writing.
            return string.Format("{0}\\{1}", outputPath, strFileName);
        }

        /// <summary>
        /// 人数カウント入力日付から日時変換
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private DateTime ChangeDateTimeFromString(DateTime date)
        {
            // Builds "yyyy/MM/dd 00:00" with the invariant culture, so the time part is dropped
            // and the result is local midnight of the chosen day.
            string strDateTime
                = string.Format("{0} 00:00", date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture));
            DateTime termDate = new DateTime();
            // On a parse failure the result stays default(DateTime), 0001-01-01 00:00. Only a
            // console line is written.
            if (!DateTime.TryParse(strDateTime, CultureInfo.InvariantCulture,
                DateTimeStyles.None, out termDate))
            {
                Console.Write("GetStartDateTime 日付変換に失敗しました");
            }

            return termDate;

        }

        /// <summary>
        /// 人数カウント入力日付から日時変換
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private DateTime ChangeDateTimeFromString(DateTime date, int hour)
        {
            // For hour 9 the string is "2024/01/10 9:00". The hour is not zero-padded, and the
            // invariant parse reads it as 09:00.
            string strDateTime
                = string.Format("{0} {1}:00", date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture), hour);
            DateTime termDate = new DateTime();
            // An hour outside 0..23 makes the parse fail. The default value is then returned, with
            // only a console note.
            if (!DateTime.TryParse(strDateTime, CultureInfo.InvariantCulture,
                DateTimeStyles.None, out termDate))
            {
                Console.Write("GetStartDateTime 日付変換に失敗しました");
            }

            return termDate;
        }

        /// <summary>
        /// 日時変換
        /// </summary>
        /// <param name="datetime"></param>
        /// <param name="date"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        private bool ChangeDateTime(string datetime, out DateTime date, out int time)
        {
            // Returns true only when the string parses. On failure both out values hold their
            // defaults, because TryParse writes date even when it fails.
            bool ret = false;

            date = new DateTime();
            time = 0;

            // Used for the saved "yyyy/MM/dd HH:mm:ss" strings. time receives only the hour, and
            // date keeps the full parsed value.
            if (DateTime.TryParse(datetime, CultureInfo.InvariantCulture,
                DateTimeStyles.None, out date))
            {
                // Minutes and seconds do not reach time. The callers in this class use only date,
                // which still carries them.
                time = date.Hour;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// データ復元
        /// </summary>
        private void UpdateSaveData()
        {
            // データロード中フラグON
            loadingFlag = true;

            // カメラNo指定有の場合
            if (app.Setting.display.cameraName != string.Empty)
            {
                // The index i matches the combo box index because UpdateCameraInfo fills the box
                // from the same Values enumeration in the same order.
                HeatmapCameraData[] info = app.Data.CameraSetting.Data.Values.ToArray<HeatmapCameraData>();

                // The search is by the saved CameraId. The saved name only decides whether a
                // search is made at all.
                for (int i = 0; i < info.Count(); i++)
                {
                    HeatmapCameraData data = info[i];

                    if (data.No == app.Setting.display.CameraId)
                    {
                        // 前回選択カメラを選択
                        this.CameraSetComboBox.SelectedIndex = i;

                        // SelectCamera makes this camera the one returned by SelectData, which
                        // UpdateExistsDate and the download read next.
                        app.Data.CameraSetting.SelectCamera(data.No);
                        // 人数カウント管理クラスにカメラ情報を通知
                        this.operation.CameraInfo = app.Data.CameraSetting.SelectData;

                        this.CameraSetComboBox.ToolTip = data.Name;

                        List<DateTime> days = new List<DateTime>();
                        // Queried here only to find out whether the camera has any stored
                        // line-cross days. The day list itself is not used.
                        PsaipResultCode code = operation.GetExistDaysDataList(data.No, (long)SystemEnum.ExecutionMode.LineCrossMode, ref days);
                        // If the camera has stored days the loop stops here and the previous
                        // display stays. Only when it reports NoData is the shown range cleared.
                        if (code != PsaipResultCode.NoData)
                        {
                            break;
                        }

                        // With no stored days, the time label, the viewer drawing, both ranges and
                        // displayData are cleared. UpdateControlEnable then disables the display
                        // and output areas.
                        ClearImageTime();
                        this.operation.LinecrossClearDrawInfo();
                        this.displayImageStartTime = DateTime.MinValue;
                        this.displayImageEndTime = DateTime.MinValue;
                        this.selectStartTime = DateTime.MinValue;
                        this.selectEndTime = DateTime.MinValue;
                        this.displayData = null;

                        UpdateControlEnable();


                        // Leaves the loop after the matching camera, whatever the day check
                        // returned.
                        break;
                    }
                }
            }

            // 有効な名前が選択されていない場合
            if (this.CameraSetComboBox.SelectedIndex < 0 && this.CameraSetComboBox.Items.Count > 0)
            {
                // 先頭データを選択
                this.CameraSetComboBox.SelectedIndex = 0;
                // First() matches index 0 only while Values enumerates in the same order as the
                // combo items.
                HeatmapCameraData data
                    = app.Data.CameraSetting.Data.Values.First<HeatmapCameraData>();

                // The fallback camera is also written to the settings, so it becomes the saved
                // choice for the next restore.
                app.Data.CameraSetting.SelectCamera(data.No);
                this.CameraSetComboBox.ToolTip = data.Name;
                app.Setting.display.cameraName = data.Name;
                app.Setting.display.CameraId = data.No;
            }

            // ロード日付選択可能選択
            UpdateExistsDate();


            // 終了日時指定有の場合
            if (app.Setting.display.endTime != string.Empty)
            {
                // Only the date of the saved end is applied to the picker. A string that does not
                // parse leaves the picker as it was.
                DateTime date;
                int hour = 0;
                if (ChangeDateTime(app.Setting.display.endTime, out date, out hour))
                {
                    // The saved string holds midnight of the chosen day, as written by
                    // EndDateDatePicker_SelectedDateChanged.
                    this.EndDateControl.SelectedDate = date;
                }

            }
            else
            {
                // 終了日時を当日に設定
                this.EndDateControl.SelectedDate = DateTime.Now;
            }

            // The start is restored after the end. With nothing saved, the end becomes today and
            // the start yesterday, for example 2024/01/10 and 2024/01/09.
            if (app.Setting.display.startTime != string.Empty)
            {
                DateTime date;
                int hour = 0;
                if (ChangeDateTime(app.Setting.display.startTime, out date, out hour))
                {
                    this.StartDateControl.SelectedDate = date;
                }
            }
            else
            {
                // 開始日時を終了日時前日に設定
                this.StartDateControl.SelectedDate = DateTime.Now.AddDays(-1);
            }

            // 人数カウント表示種別
            if (app.Setting.display.usercountDisplayKind == SystemEnum.UsercountDisplayKind.List)
            {
                // Both radio buttons are set explicitly. Their Checked handlers return early
                // because loadingFlag is still true, so no viewer redraw happens while restoring.
                this.ListRadioButton.IsChecked = true;
                this.GraphRadioButton.IsChecked = false;

                if (CsvData != null)
                {
                    // Only the list or graph mode of CsvData is switched. No data is loaded here.
                    CsvData.UserCountListDisplay();
                }
            }
            else
            {
                this.ListRadioButton.IsChecked = false;
                this.GraphRadioButton.IsChecked = true;

                if (CsvData != null)
                {
                    CsvData.UserCountGraphDisplay();
                }

            }

            // データ取得中フラグ解除
            loadingFlag = false;
        }

        /// <summary>
        /// イメージ画像データ出力
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="bmp"></param>
        /// <returns></returns>
        private bool SaveImageData(string filepath, System.Drawing.Bitmap bmp)
        {
            try
            {
                // IsCancel is checked once before any file work. A cancel after this point does
                // not stop the save.
                if (IsCancel)
                {
                    // 処理中止
                    return false;
                }

                // 出力ディレクトリ取得
                string outputDir = Path.GetDirectoryName(filepath);
                // カレントディレクトリが存在しない場合、ディレクトリ作成
                if (!Directory.Exists(outputDir))
                {
                    // CreateDirectory also creates any missing parent folders along the path.
                    Directory.CreateDirectory(outputDir);
                }

                // Always encoded as JPEG regardless of the extension in filepath.
                bmp.Save(filepath, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and returned as false. OutputImage turns that into
                // Err_SaveImage.
                app.Log.Write(string.Format("画像データの保存失敗;{0}", ex.ToString()));
                return false;
            }

            return true;

        }

        /// <summary>
        /// Excelファイルデータ出力
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool SaveExcelData(string filepath, GraphData data)
        {
            try
            {
                // Returns false without writing when the user has already confirmed a cancel.
                // OutputImage reports that as Err_SaveExcel, but the completion handler shows the
                // cancel text instead, because IsCancel is set.
                if (IsCancel)
                {
                    // 処理中止
                    return false;
                }

                // 出力ディレクトリ取得
                string outputDir = Path.GetDirectoryName(filepath);
                // カレントディレクトリが存在しない場合、ディレクトリ作成
                if (!Directory.Exists(outputDir))
                {
                    Directory.CreateDirectory(outputDir);
                }

                // Line flags and colors are taken as they are at export time, so the workbook
                // follows the current line settings rather than those at download.
                List<bool> outList = GetOutputLineList();
                // Colors are converted to the 0x00BBGGRR form used by the line API, one entry per
                // output flag.
                List<int> outColorList = GetOutputLineColor(DisplayLineSelectCtrl.GetOutputColorList());
                // The progress window is handed to the Excel writer so it can move the bar and
                // read the user's cancel.
                this.excelControl = new ExcelControl();
                this.excelControl.messageWindow = outputMessageWindow;
                // Excel progress is mapped into the 30..100 part of the bar.
                // ProgressImageDisplayComplete is 100.
                this.excelControl.ProgressMin = ProgressSaveImageComplete;
                this.excelControl.ProgressMax = ProgressImageDisplayComplete;
                this.excelControl.IsCancel = false;
                // A false from the Excel writer is passed up unchanged, and OutputImage reports it
                // as Err_SaveExcel.
                if (!this.excelControl.OutputExcelData(filepath, data, outList, outColorList))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                app.Log.Write(string.Format("エクセルファイルの保存失敗;{0}", ex.ToString()));
                return false;
            }

            return true;
        }

        /// <summary>
        /// CSVファイルデータ出力
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool SaveCsvData(string filepath, GraphData data)
        {
            try
            {
                // データ1行分保持
                string strLine = string.Empty;

                // Like the other savers, this checks the cancel flag once before touching the file
                // system.
                if (IsCancel)
                {
                    // 処理中止
                    return false;
                }

                // CSVファイル名拡張子を.csvに変更
                string strOrgExtension = Path.GetExtension(filepath);
                // The path chosen in the output dialog is the xlsx path, so CSV output reuses it
                // with the extension replaced.
                filepath = filepath.Replace(strOrgExtension, ".csv");

                // 出力ディレクトリ取得
                string outputDir = Path.GetDirectoryName(filepath);
                // カレントディレクトリが存在しない場合、ディレクトリ作成
                if (!Directory.Exists(outputDir))
                {
                    // The folder is created only for the .csv path, after the extension swap.
                    Directory.CreateDirectory(outputDir);
                }


                // シフトJISでCSVファイルを開く
                System.Text.Encoding sjisenc = System.Text.Encoding.GetEncoding("Shift_JIS");
                // Shift_JIS is used so Japanese headers open correctly in Excel. Requires the
                // encoding to be available on the platform.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(filepath, false, sjisenc);

                // These are the same 24 flags used for the header. Title cnt maps to flag cnt-1,
                // while data column datacount maps to flag datacount.
                List<bool> outList = GetOutputLineList();
                // ヘッダー出力
                for (int cnt = 0; cnt < data.TitleList.Count; cnt++)
                {
                    // TitleList[0] is the time column and is always written. Title cnt belongs to
                    // line flag cnt-1.
                    if (cnt == 0)
                    {
                        // The time title starts the line with no leading comma. Each further kept
                        // title is prefixed with a comma.
                        strLine = strLine + data.TitleList[cnt];
                    }
                    else
                    {
                        // Example: titles [time, L1in, L1out] with flags [true, false] give the
                        // header "time,L1in".
                        if (outList[cnt - 1])
                        {
                            strLine = strLine + "," + data.TitleList[cnt];
                        }
                    }
                }

                // The whole file is built in memory and written with one Write call. Lines end
                // with "\n" only.
                strLine = strLine + "\n";

                // 内容を出力
                for (int cnt = 0; cnt < data.DataList.Count; cnt++)
                {
                    // Each row is keyed by its bucket's display start time. The bucket's end time
                    // is not written.
                    DateTime day = data.DataList[cnt].DispStartDateTime;
                    // Example row: "2024/01/10 09:15,12,3". Only columns whose flag is set are
                    // written, matching the header.
                    strLine = strLine + day.Year + "/" + day.Month.ToString("00") + "/" + day.Day.ToString("00") + " " +
                        day.Hour.ToString("00") + ":" + day.Minute.ToString("00");

                    for (int datacount = 0; datacount < data.DataList[cnt].DataList.Count; datacount++)
                    {
                        // Data columns use the same flag list, so a row needs no more values than
                        // there are flags.
                        if (outList[datacount])
                        {
                            strLine = strLine + ",";
                            strLine = strLine + data.DataList[cnt].DataList[datacount].ToString();
                        }
                    }
                    strLine = strLine + "\n";
                }

                // The accumulated text goes out in one call, holding the header and all rows.
                sw.Write(strLine);

                // Close flushes the buffered Shift_JIS text to the file. Dispose after Close has
                // no further effect on the writer.
                sw.Close();
                // StreamWriter を破棄
                sw.Dispose();
            }
            catch (Exception ex)
            {
                // Any error, including a missing Shift_JIS encoding, ends here as false.
                // OutputImage turns that into Err_SaveExcel.
                app.Log.Write(string.Format("CSVファイルの保存失敗;{0}", ex.ToString()));
                return false;
            }

            return true;

        }

        /// <summary>
        /// カメラ情報の更新
        /// </summary>
        /// <param name="setting"></param>
        private void UpdateCameraInfo(CameraSettingData setting)
        {
            // The combo box is rebuilt each time the control loads. Its order must stay identical
            // to CameraSetting.Data.Values because lookups go by index.
            this.CameraSetComboBox.Items.Clear();

            // With no cameras, both selection and download are disabled.
            if (setting.Data.Count == 0)
            {
                // The download button is tied to camera availability here. UpdateControlEnable
                // does not change it.
                this.CameraSetComboBox.IsEnabled = false;
                this.DownLoadButton.IsEnabled = false;

                return;
            }
            else
            {
                this.CameraSetComboBox.IsEnabled = true;
                this.DownLoadButton.IsEnabled = true;
            }

            // Only display names are added. The camera record is found later by position in
            // Values, so items carry no id.
            foreach (HeatmapCameraData data in setting.Data.Values)
            {
                ComboBoxItem item = new ComboBoxItem();

                item.Content = data.Name;
                CameraSetComboBox.Items.Add(item);
            }
        }

        /// <summary>
        /// 指定間のグラフ（画像）をビューアに表示
        /// Psapiドライブ 実行
        /// </summary>
        /// <param name="startDatetime"></param>
        /// <param name="endDatetime"></param>
        /// <returns></returns>
        private PsaipResultCode DisplayImage(DateTime startDatetime, DateTime endDatetime)
        {
            // Logs the raw times before any daylight or label formatting.
            this.app.Log.Write(string.Format("イメージ画像表示 開始日付 = {0}, 終了日付 = {1}", startDatetime, endDatetime));

            // Line visibility and colors must be pushed to the viewer before drawing. Otherwise
            // the image uses the previous line settings.
            if (!SetPsapiLineDisplay(DisplayLineSelectCtrl.GraphDisplayList, DisplayLineSelectCtrl.GetOutputColorListCheackBox()))
            {
                // When the line setup fails, the image is not drawn at all and InternalErr is
                // returned.
                this.app.Log.Write(string.Format("グラフ表示用PSAPI表示ライン設定エラー"));
                return PsaipResultCode.InternalErr;
            }

            // How the drawing result codes become status messages is decided in
            // SetPsapiImageDisplay.
            return this.SetPsapiImageDisplay(startDatetime, endDatetime);
        }

        /// <summary>
        /// 人数カウントライン表示設定
        /// </summary>
        /// <returns></returns>
        private bool SetPsapiLineDisplay()
        {
            // Packs the brush as 0x00BBGGRR. Yellow (R=255, G=255, B=0) becomes 0x0000FFFF =
            // 65535.
            int color = defaultLineColor.Color.B << 16
                            | defaultLineColor.Color.G << 8
                            | defaultLineColor.Color.R;
            // This overload gives all 12 lines the same default yellow on both ends. ret turns
            // false if any line fails, but the loop still finishes all lines.
            PsaipResultCode code = PsaipResultCode.Ok;
            bool ret = true;

            // Line numbers are 1-based, 1 to 12.
            for (int cnt = 1; cnt <= 12; cnt++)
            {


                try
                {
                    // Every line is made visible; errors are reported per line and the loop
                    // continues.
                    code = this.operation.SetLinecrossDisplayArea(cnt, true);
                }
                catch (Exception ex)
                {
                    // Besides the log, the exception text goes to the console and into the status
                    // area with the application error message.
                    Console.Write(ex.ToString());
                    this.app.Log.Write(string.Format("ラインクロスの表示エリア設定エラー LineNo={0}", cnt));
                    code = PsaipResultCode.InternalErr;
                    var msg = ex.ToString();
                    string strErrMsg = Heatmap.Properties.Resources.STR_MSG_003 + "[" + msg + "]";
                    SetStatusMessage(SystemEnum.StatusType.Error, strErrMsg);
                }

                // A non-Ok code from the area call is reported for that line. InternalErr uses the
                // application exception text, and other codes use the PSAPI error text.
                if (code != PsaipResultCode.Ok)
                {
                    if (code == PsaipResultCode.InternalErr)
                    {
                        SetStatusMessage(SystemEnum.StatusType.Error, app.WriteExceptionString(Heatmap.Properties.Resources.STR_MSG_003));
                    }
                    else
                    {
                        SetStatusMessage(SystemEnum.StatusType.Error, operation.WritePsapiExceptionString(Heatmap.Properties.Resources.STR_MSG_062));
                    }
                    ret = false;

                }

                try
                {
                    // The same packed color is passed for both color arguments of the line.
                    code = this.operation.SetLinecrossColor(cnt, color, color);
                }
                catch (Exception ex)
                {
                    this.app.Log.Write(string.Format("ラインクロスの色設定エラー LineNo={0}", cnt));
                    code = PsaipResultCode.InternalErr;
                    var msg = ex.ToString();
                    string strErrMsg = Heatmap.Properties.Resources.STR_MSG_003 + "[" + msg + "]";
                    SetStatusMessage(SystemEnum.StatusType.Error, strErrMsg);
                }


                if (code == PsaipResultCode.InternalErr)
                {
                    if (code != PsaipResultCode.Ok)
                    {
                        if (code == PsaipResultCode.InternalErr)
                        {
                            SetStatusMessage(SystemEnum.StatusType.Error, app.WriteExceptionString(Heatmap.Properties.Resources.STR_MSG_003));
                        }
                        else
                        {
                            SetStatusMessage(SystemEnum.StatusType.Error, operation.WritePsapiExceptionString(Heatmap.Properties.Resources.STR_MSG_062));
                        }
                        ret = false;

                    }
                    ret = false;
                }



            }

            // True only if every line's visibility call returned Ok.
            return ret;
        }

        /// <summary>
        /// 人数カウントライン表示設定
        /// </summary>
        /// <param name="outList"></param>
        /// <param name="colorList"></param>
        /// <returns></returns>
        public bool SetPsapiLineDisplay(List<bool> outList, List<SolidColorBrush> colorList)
        {
            // colorList must hold at least 24 entries: an in/out pair for each of the 12 lines.
            List<int> outColorList = GetOutputLineColor(colorList);

            // Starts as InternalErr, but each line's area call replaces it before it is checked.
            PsaipResultCode code = PsaipResultCode.InternalErr;
            bool ret = true;

            int colorIndex = 0;

            for (int cnt = 1; cnt <= 12; cnt++)
            {
                // Each line owns two flags. Line 1 uses indexes 0 and 1, line 12 uses 22 and 23,
                // so outList needs 24 entries.
                int s = (cnt - 1) * 2;
                int e = s + 1;

                // 出力フラグ、ラインクロス片端点が必ず出力ＯＮにならない
                // 起動時各ラインの最初の片端点が必ず「線本体の表示エリアの指定を行うAPI（LINECROSSSETEXTAREA）」
                // で指定した表示を行わないを指定の場合、ラインクロスの算出処理は実行するが
                // 映像表示のみ行われなくなるためグラフ線のみ表示されなくなるので
                // 入り・出り功一方出力OFFの場合は、その差異を判定しグラフ線を表示
                bool dispflg;
                // The line is hidden only when both directions are off. With one side on, the line
                // stays visible so that its graph line still shows.
                if (!outList[s] && !outList[e])
                {
                    // Both directions of this line are unchecked, so the line is hidden in the
                    // viewer.
                    dispflg = false;
                }
                else
                {
                    dispflg = true;
                }

                try
                {
                    // Errors here are reported and the loop goes on to the next line, so one
                    // failing line does not stop the others.
                    code = this.operation.SetLinecrossDisplayArea(cnt, dispflg);
                }
                catch (Exception ex)
                {
                    this.app.Log.Write(string.Format("ラインクロスの表示エリア設定エラー LineNo={0}", cnt));
                    code = PsaipResultCode.InternalErr;
                    var msg = ex.ToString();
                    string strErrMsg = Heatmap.Properties.Resources.STR_MSG_003 + "[" + msg + "]";
                    SetStatusMessage(SystemEnum.StatusType.Error, strErrMsg);
                }

                // In this overload PsapiErr gets the PSAPI text, and any other non-Ok code gets
                // the application text.
                if (code != PsaipResultCode.Ok)
                {
                    if (code == PsaipResultCode.PsapiErr)
                    {
                        SetStatusMessage(SystemEnum.StatusType.Error, operation.WritePsapiExceptionString(Heatmap.Properties.Resources.STR_MSG_062));
                    }
                    else
                    {
                        SetStatusMessage(SystemEnum.StatusType.Error, app.WriteExceptionString(Heatmap.Properties.Resources.STR_MSG_003));
                    }
                    ret = false;
                }

                // For a hidden line the color call is skipped, so it keeps whatever color it had.
                if (dispflg)
                {
                    try
                    {
                        // Both ends get the color at colorIndex, the first of the pair, so the
                        // second color of each pair is not used here.
                        code = this.operation.SetLinecrossColor(cnt, outColorList[colorIndex], outColorList[colorIndex]);
                    }
                    catch (Exception ex)
                    {
                        this.app.Log.Write(string.Format("ラインクロスの色設定エラー LineNo={0}", cnt));
                        code = PsaipResultCode.InternalErr;
                        var msg = ex.ToString();
                        string strErrMsg = Heatmap.Properties.Resources.STR_MSG_003 + "[" + msg + "]";
                        SetStatusMessage(SystemEnum.StatusType.Error, strErrMsg);
                    }

                    if (code == PsaipResultCode.InternalErr)
                    {
                        if (code != PsaipResultCode.Ok)
                        {
                            if (code== PsaipResultCode.PsapiErr)
                            {
                                SetStatusMessage(SystemEnum.StatusType.Error, operation.WritePsapiExceptionString(Heatmap.Properties.Resources.STR_MSG_062));
                            }
                            else
                            {
                                SetStatusMessage(SystemEnum.StatusType.Error, app.WriteExceptionString(Heatmap.Properties.Resources.STR_MSG_003));
                            }
                            ret = false;
                        }

                        ret = false;
                    }
                }

                // Advances past the pair for this line even when it is hidden, keeping colors
                // aligned with line numbers.
                colorIndex += 2;
            }

            // Repaints the hosted viewer so the new line settings take effect.
            this.psapiCtrl.Update();

            // False if any line failed. DisplayImage then skips drawing and returns InternalErr.
            return ret;
        }

        /// <summary>
        /// 指定日時間の画像をPsapi表示
        /// </summary>
        /// <param name="startDatetime"></param>
        /// <param name="endDatetime"></param>
        /// <returns></returns>
        public PsaipResultCode SetPsapiImageDisplay(DateTime startDatetime, DateTime endDatetime)
        {
            // The code is replaced by the clear and draw calls. It stays InternalErr only on the
            // early return or when an exception is caught.
            PsaipResultCode code = PsaipResultCode.InternalErr;

            try
            {
                // MinValue means no period is selected yet, for example before the first download
                // or after a failed one.
                if (startDatetime == DateTime.MinValue || endDatetime == DateTime.MinValue)
                {
                    // This return happens before the status handling below, so no message is shown
                    // for an unset period.
                    return PsaipResultCode.InternalErr;
                }

                // The label is set before drawing and cleared again below if drawing fails.
                ImageTime.Text = app.Data.GetImageTimeString(SystemEnum.ExecutionMode.LineCrossMode, startDatetime, endDatetime);

                // Previous drawing is cleared first. If the clear fails, drawing is skipped and
                // the clear code is reported instead.
                code = this.operation.LinecrossClearDrawInfo();

                // Only the clear failure is logged. Its code then goes through the same message
                // mapping as a draw failure.
                if (code != PsaipResultCode.Ok)
                {
                    this.app.Log.Write(string.Format("人数カウント画像のクリア失敗 Code={0}", code));
                }
                else
                {
                    //  Psapi実行
                    code = operation.LinecrossDrawImage(startDatetime, endDatetime, app.SelectType);
                    // app.SelectType passes the current scale to the drawing call.
                    if (code != PsaipResultCode.Ok)
                    {
                        this.app.Log.Write(string.Format("人数カウント描画失敗 Code={0}", code));
                    }
                }

                // 不正コードの確認
                if (code != PsaipResultCode.Ok)
                {
                    // NoData and CameraOver are shown as information. The caller still treats them
                    // as a successful display.
                    if (code == PsaipResultCode.NoData)
                    {
                        // NoData gets its own information message and is not treated as an error.
                        SetStatusMessage(SystemEnum.StatusType.Information, Heatmap.Properties.Resources.STR_MSG_043);
                    }
                    else if (code == PsaipResultCode.CameraOver)
                    {
                        SetStatusMessage(SystemEnum.StatusType.Information, Heatmap.Properties.Resources.STR_MSG_044);
                    }
                    else if (code == PsaipResultCode.InternalErr)
                    {
                        SetStatusMessage(SystemEnum.StatusType.Error, app.WriteExceptionString(Heatmap.Properties.Resources.STR_MSG_003));
                    }
                    else if (code == PsaipResultCode.PsapiErr)
                    {
                        SetStatusMessage(SystemEnum.StatusType.Error, operation.WritePsapiExceptionString(Heatmap.Properties.Resources.STR_MSG_062));
                    }

                    // The time label is cleared for every non-Ok code, including NoData and
                    // CameraOver.
                    this.ClearImageTime();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the full text and shown with the application error
                // message. The method then returns InternalErr.
                this.app.Log.Write(string.Format("人数カウント画像表示エラー\n{0}", ex.ToString()));
                // 画面メッセージボックス設定
                string strErrMsg = Heatmap.Properties.Resources.STR_MSG_003 + "[" + ex.ToString() + "]";
                SetStatusMessage(SystemEnum.StatusType.Error, strErrMsg);

                code = PsaipResultCode.InternalErr;
            }

            return code;
        }

        /// <summary>
        /// 表示中日時の画像をPsapi表示
        /// </summary>
        /// <returns></returns>
        public PsaipResultCode SetPsapiImageDisplay()
        {
            // Draws the currently shown slice. Before the first successful download both times are
            // MinValue, so this returns InternalErr without drawing.
            return SetPsapiImageDisplay(displayImageStartTime, displayImageEndTime);
        }

        /// <summary>
        /// LineChack状態取得
        /// </summary>
        /// <returns></returns>
        private List<bool> GetOutputLineList()
        {
            // Returns the control's list itself, 24 in/out flags in line order.
            return DisplayLineSelectCtrl.GraphDisplayList;
        }

        /// <summary>
        /// 人数カウント色取得ＲＧＢを逆、大きい方に切り替え
        /// </summary>
        /// <returns></returns>
        private List<int> GetOutputLineColor(List<SolidColorBrush> displayList)
        {
            List<int> lineList = new List<int>();

            // Order is kept, so entry i of the result matches brush i of the input list.
            foreach (SolidColorBrush color in displayList)
            {
                // Windows-style color value 0x00BBGGRR, e.g. pure red (255, 0, 0) gives 0x000000FF
                // = 255.
                int lineColor = color.Color.B << 16
                                    | color.Color.G << 8 | color.Color.R;
                lineList.Add(lineColor);
            }

            return lineList;

        }


        /// <summary>
        /// カメラの存在するデータを更新
        /// </summary>
        /// <returns></returns>
        private bool UpdateExistsDate()
        {
            // Stays false unless the day query returns Ok, so any other code also clears the
            // picker marks below.
            bool ret = false;

            try
            {
                List<DateTime> days = new List<DateTime>();
                // Restricts the pickers to days with stored line-cross data for the selected
                // camera.
                if (this.operation.GetExistDaysDataList(app.Data.CameraSetting.SelectData.No, (long)SystemEnum.ExecutionMode.LineCrossMode, ref days) == PsaipResultCode.Ok)
                {
                    // Both pickers get the same list. A day missing from it has no stored data for
                    // the selected camera.
                    this.StartDateControl.SetExistsDate(SystemEnum.ExecutionMode.LineCrossMode, days);
                    this.EndDateControl.SetExistsDate(SystemEnum.ExecutionMode.LineCrossMode, days);

                    ret = true;
                }
            }
            catch (Exception ex)
            {
                // An exception, for example with no camera selected, is logged and shown, then
                // handled like any other failure below.
                this.app.Log.Write(string.Format("人数カウントデータ日付リスト更新失敗 {0}", ex.ToString()));

                // 画面メッセージボックス設定
                string strErrMsg = Heatmap.Properties.Resources.STR_MSG_003 + "[" + ex.ToString() + "]";
                SetStatusMessage(SystemEnum.StatusType.Error, strErrMsg);
            }

            // On any failure the pickers get null, which clears the per-day marking.
            if (!ret)
            {
                this.StartDateControl.SetExistsDate(SystemEnum.ExecutionMode.LineCrossMode, null);
                this.EndDateControl.SetExistsDate(SystemEnum.ExecutionMode.LineCrossMode, null);
            }

            return ret;
        }

        /// <summary>
        /// 開始日時取得
        /// </summary>
        /// <returns></returns>
        private DateTime GetStartDateTime()
        {
            // Midnight of the picked start day. For example, a pick of 2024/01/09 gives 2024/01/09
            // 00:00.
            DateTime startDateTime = ChangeDateTimeFromString(this.StartDateControl.SelectedDate);

            return startDateTime;
        }

        /// <summary>
        /// 終了日時取得
        /// </summary>
        /// <returns></returns>
        private DateTime GetEndDateTime()
        {
            DateTime endDateTime = ChangeDateTimeFromString(this.EndDateControl.SelectedDate);
            // Makes the end inclusive up to the last second. A chosen 2024/01/10 gives 2024/01/10
            // 23:59:59.
            DateTime newDateTime = endDateTime.AddDays(1).AddSeconds(-1);

            return newDateTime;
        }

        /// <summary>
        /// 画面エラーメッセージボックスメッセージ設定
        /// </summary>
        /// <param name="message"></param>
        void SetStatusMessage(SystemEnum.StatusType type, string message)
        {
            // Forwards to the status control, which decides how each message type is shown.
            StatusCtrl.SetStatusMessage(type, message);
 
        }

        /// <summary>
        /// 画面エラーメッセージボックスメッセージクリア
        /// </summary>
        void ClearStatusMessage()
        {
            // Clears only the status area. The time label is cleared separately by ClearImageTime.
            StatusCtrl.ClearStatusMessage();
        }


        /// <summary>
        /// 時間単位切替
        /// </summary>
        /// <returns></returns>
        private SystemEnum.TimeIntervalType GetTimeInterval()
        {
            // Any setting outside 0..3 falls back to 15 minutes.
            SystemEnum.TimeIntervalType timeInterval = SystemEnum.TimeIntervalType.min_15;
            // timeIntervalSetting comes from the scale slider in ScallChange and is reset to
            // ScaleDefaultValue (2, the 1-hour scale) when the camera changes.
            switch (this.timeIntervalSetting)
            {
                case 0:
                    timeInterval = SystemEnum.TimeIntervalType.hour_24;
                    break;
                case 1:
                    timeInterval = SystemEnum.TimeIntervalType.hour_12;
                    break;
                case 2:
                    timeInterval = SystemEnum.TimeIntervalType.hour_1;
                    break;
                case 3:
                    timeInterval = SystemEnum.TimeIntervalType.min_15;
                    break;
            }

            return timeInterval;
        }

        /// <summary>
        /// 時間単位数値設定
        /// </summary>
        /// <returns></returns>
        private double GetTimeIntervalValue()
        {
            // result stays 0 for a setting outside 0..3, so a jump by interval would then not
            // move.
            double result = 0;
            int value = 0;
            // The end is inclusive (xx:59:59), so one second is added to get whole minutes.
            // Example: 00:00 to 23:59:59 is 1440 minutes.
            TimeSpan span = this.displayImageEndTime.AddSeconds(1) - this.displayImageStartTime;
            switch (this.timeIntervalSetting)
            {
                case 0:
                    // Rounds down to whole days, with a minimum of one. 1440 minutes gives 24
                    // hours; 2880 gives 48.
                    value = (int)(span.TotalMinutes / (24 * 60));
                    if (value != 0)
                    {
                        result = 24 * value;
                    }
                    else
                    {
                        // A shown span shorter than a day still steps a whole day at this scale.
                        result = 24;
                    }
                    break;
                case 1:
                    // 12-hour steps with a minimum of one step. 1440 minutes gives 24 hours.
                    value = (int)(span.TotalMinutes / (12 * 60));
                    if (value != 0)
                    {
                        result = 12 * value;
                    }
                    else
                    {
                        result = 12;
                    }
                    break;
                case 2:
                    // Whole hours with a minimum of 1. 90 minutes gives 1 hour.
                    value = (int)(span.TotalMinutes / 60);
                    if (value != 0)
                    {
                        result = value;
                    }
                    else
                    {
                        result = 1;
                    }
                    break;
                case 3:
                    // No minimum here. A span under 15 minutes yields 0 and a jump would not move.
                    // 60 minutes gives 1.0 hour.
                    value = (int)(span.TotalMinutes / 15);
                    // The result is in fractional hours for AddHours. For example, 90 minutes
                    // gives 6 quarters, which is 1.5 hours.
                    result = 0.25 * value;
                    break;
            }

            return result;
        }

        /// <summary>
        ///  表示日時を時間単位の区切りに補正
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        private void ChangeDisplayImageTime(ref DateTime start, ref DateTime end)
        {
            // Only the remainder decides whether to realign. For example, 09:20 to 10:05:59 at the
            // 15-minute scale is 46 minutes, remainder 1, so both ends are realigned.
            int result = 0;
            // Same inclusive-end convention. When the span is already a whole multiple of the
            // unit, nothing is changed.
            TimeSpan span = end.AddSeconds(1) - start;
            switch (this.timeIntervalSetting)
            {
                case 0:
                    // The cast truncates, so leftover seconds under one minute do not trigger a
                    // realignment.
                    result = (int)span.TotalMinutes % (24 * 60);
                    break;
                case 1:
                    result = (int)span.TotalMinutes % (12 * 60);
                    break;
                case 2:
                    result = (int)span.TotalMinutes % 60;
                    break;
                case 3:
                    result = (int)span.TotalMinutes % 15;
                    break;
            }

            if (result == 0)
            {
                return;
            }

            switch (this.timeIntervalSetting)
            {
                case 0:
                    // Widens outward to the enclosing unit boundaries. The start rounds down and
                    // the end rounds up to :59:59.
                    start = new DateTime(start.Year, start.Month, start.Day, 0, 0, 0);
                    // The day scale keeps each end's date. For example, 2024/01/10 09:20 to
                    // 2024/01/11 03:00 becomes 01/10 00:00:00 to 01/11 23:59:59.
                    end = new DateTime(end.Year, end.Month, end.Day, 23, 59, 59);
                    break;
                case 1:
                    // Halves of the day: 0–11 maps to 00:00–11:59:59 and 12–23 to 12:00–23:59:59.
                    if (start.Hour >= 0 && start.Hour <= 11)
                    {
                        // The start rounds down to the half-day it falls in.
                        start = new DateTime(start.Year, start.Month, start.Day, 0, 0, 0);
                    }
                    else
                    {
                        start = new DateTime(start.Year, start.Month, start.Day, 12, 0, 0);
                    }

                    // The end rounds up to the end of its own half-day, so 13:05 becomes 23:59:59.
                    if (end.Hour >= 0 && end.Hour <= 11)
                    {
                        end = new DateTime(end.Year, end.Month, end.Day, 11, 59, 59);
                    }
                    else
                    {
                        end = new DateTime(end.Year, end.Month, end.Day, 23, 59, 59);
                    }

                    break;
                case 2:
                    // The hour scale keeps each end's hour, so 09:20 to 10:05 becomes 09:00:00 to
                    // 10:59:59.
                    start = new DateTime(start.Year, start.Month, start.Day, start.Hour, 0, 0);
                    end = new DateTime(end.Year, end.Month, end.Day, end.Hour, 59, 59);
                    break;
                case 3:
                    // Example: start 09:20 becomes 09:15:00, and end 10:05 becomes 10:14:59.
                    if (start.Minute >= 0 && start.Minute <= 14)
                    {
                        // Each start rounds down to the quarter-hour it lies in.
                        start = new DateTime(start.Year, start.Month, start.Day, start.Hour, 0, 0);
                    }
                    else if (start.Minute >= 15 && start.Minute <= 29)
                    {
                        start = new DateTime(start.Year, start.Month, start.Day, start.Hour, 15, 0);
                    }
                    else if (start.Minute >= 30 && start.Minute <= 44)
                    {
                        start = new DateTime(start.Year, start.Month, start.Day, start.Hour, 30, 0);
                    }
                    else if (start.Minute >= 45 && start.Minute <= 59)
                    {
                        start = new DateTime(start.Year, start.Month, start.Day, start.Hour, 45, 0);
                    }

                    if (end.Minute >= 0 && end.Minute <= 14)
                    {
                        // Each end rounds up to the last second of its quarter-hour.
                        end = new DateTime(end.Year, end.Month, end.Day, end.Hour, 14, 59);
                    }
                    else if (end.Minute >= 15 && end.Minute <= 29)
                    {
                        end = new DateTime(end.Year, end.Month, end.Day, end.Hour, 29, 59);
                    }
                    else if (end.Minute >= 30 && end.Minute <= 44)
                    {
                        end = new DateTime(end.Year, end.Month, end.Day, end.Hour, 44, 59);
                    }
                    else if (end.Minute >= 45 && end.Minute <= 59)
                    {
                        end = new DateTime(end.Year, end.Month, end.Day, end.Hour, 59, 59);
                    }
                    break;
            }
        }

        /// <summary>
        /// コントロールの有効状態を更新
        /// </summary>
        private void UpdateControlEnable()
        {
            // Without downloaded data, everything except the download area is disabled and the
            // graph/list is hidden.
            if (this.displayData == null)
            {
                // The areas for choosing and jumping through the shown period are disabled, since
                // there is nothing to move through.
                this.DisplaySelectAreaGrid.IsEnabled = false;
                this.DisplayLineSettingAreaGrid.IsEnabled = false;
                this.CsvData.Visibility = Visibility.Hidden;
                this.ImageSelectAreaGrid.IsEnabled = false;
                // Output needs data, so the button is turned off here as well, before the early
                // return.
                this.OutputButton.IsEnabled = false;

                return;
            }
            else
            {
                this.DisplaySelectAreaGrid.IsEnabled = true;
                this.DisplayLineSettingAreaGrid.IsEnabled = true;
                this.CsvData.Visibility = Visibility.Visible;
                this.ImageSelectAreaGrid.IsEnabled = true;

            }

            // Output also needs a displayed period. Both times are MinValue right after the
            // download starts.
            bool enable = (this.displayImageStartTime != DateTime.MinValue
                                || this.displayImageEndTime != DateTime.MinValue);

            // With || a single set time is enough to enable output. Every assignment in this class
            // sets both times together.
            this.OutputButton.IsEnabled = enable;
        }

        /// <summary>
        /// ライン出力可否を更新
        /// </summary>
        private void UpdateLineEnable()
        {
            // Disables the check boxes for lines the camera reports as unusable.
            List<bool> valueList = this.operation.linecrossGetLineState();
            // The list from the operation replaces the control's enable list as a whole.
            DisplayLineSelectCtrl.GraphEnableList = valueList;
        }

        /// <summary>
        /// 変更有無判定
        /// </summary>
        /// <param name="before"></param>
        /// <param name="after"></param>
        /// <returns></returns>
        private bool IsChange(List<bool> before, List<bool> after)
        {
            // A different length counts as changed.
            if (before.Count != after.Count)
            {
                return true;
            }

            // Compared element by element, returning at the first difference. For example,
            // [true,false] against [true,true] differs at index 1.
            for (int cnt = 0; cnt < before.Count; cnt++)
            {
                if (before[cnt] != after[cnt])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 処理中止確認
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool ProgressCancel(ThreadType type)
        {
            // Cancel is the default, so closing the box any other way leaves the task running.
            MessageBoxResult result = MessageBoxResult.Cancel;

            // The same lock object is handed to the progress window, so this confirmation and the
            // window's own use of it do not interleave.
            lock (lockThis)
            {
                string message = type == ThreadType.GetData ? Heatmap.Properties.Resources.STR_MSG_055 :
                         Heatmap.Properties.Resources.STR_MSG_058;

                // The progress window owns the box, so it appears above that window.
                result = MessageBox.Show(outputMessageWindow,message, Heatmap.Properties.Resources.STR_MSG_070, MessageBoxButton.OKCancel, MessageBoxImage.Warning, MessageBoxResult.Cancel);
                // Only confirming cancels. For a download the running operation is interrupted
                // too. For output only the flags are set, and the save steps check them before
                // starting.
                if (result == MessageBoxResult.OK)
                {
                    if (type == ThreadType.GetData)
                    {
                        // Only a download is interrupted inside the operation. The window text
                        // also changes to show that stopping is in progress.
                        operation.HeatmapDrawCancelInterrupt();
                        outputMessageWindow.Message = Heatmap.Properties.Resources.STR_STATUS_011;
                    }
                    // Both this control's flag and the list control's flag are set. The workers
                    // and completion handlers read them later.
                    IsCancel = true;
                    this.CsvData.IsCancel = true;
                }
            }

            // Returns true when the user confirmed the cancel.
            if (result != MessageBoxResult.OK)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// パラメーターチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckGetDataParameter()
        {
            //入力した日付を取得
            DateTime start
                = DateTime.Parse(string.Format("{0}/{1}/{2}",
                    this.StartDateControl.SelectedDate.Year,
                    this.StartDateControl.SelectedDate.Month,
                    this.StartDateControl.SelectedDate.Day), CultureInfo.InvariantCulture);
            // Both dates are rebuilt from year, month and day, so any time part is dropped before
            // comparing.
            DateTime end
                = DateTime.Parse(string.Format("{0}/{1}/{2}",
                    this.EndDateControl.SelectedDate.Year,
                    this.EndDateControl.SelectedDate.Month,
                    this.EndDateControl.SelectedDate.Day), CultureInfo.InvariantCulture);

            // The end may be at most one month minus a day after the start. Start 2024/01/10
            // allows up to 2024/02/09. Start 2023/01/31 gives Feb 28, so the end may be up to Feb
            // 27.
            DateTime oneMonthAfter = start.AddMonths(1);
            // Example: start 2024/03/31 plus one month is 2024/04/30, so the last allowed end is
            // 2024/04/29.
            DateTime checkDate = oneMonthAfter.AddDays(-1);

            TimeSpan span = end - start;

            // Both pickers are marked; the marks are cleared when either date changes.
            if (start > end)
            {
                // Both pickers are flagged for either error, since the pair as a whole is invalid.
                this.StartDateControl.IsError = true;
                this.EndDateControl.IsError = true;

                SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_041);
                return false;
            }

            //終了日は開始日より1ケ月先の日付超過チェック
            if (end > checkDate)
            {
                this.StartDateControl.IsError = true;
                this.EndDateControl.IsError = true;

                SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_042);
                return false;
            }

            //開始日から終了日の取得間隔警告
            int count=0;
            // count receives the number of days counted for the range. At or above the configured
            // threshold the user must confirm before downloading.
            this.operation.CheckDownloadPeriodWarning(start, end, app.Data.CameraSetting.SelectData.No, ( int)app.Setting.display.heatmapKind, ref count);
            // count is compared with the common CautionLabelPeriodDay setting. For example, a
            // threshold of 7 prompts for a count of 7 or more.
            if (count >= app.Setting.common.CautionLabelPeriodDay)
            {
                // Cancelling this box, or closing it, stops the download before any state changes.
                if (MessageBox.Show(app.CurrentWindow, Heatmap.Properties.Resources.STR_MSG_053, Heatmap.Properties.Resources.STR_STATUS_005, MessageBoxButton.OKCancel, MessageBoxImage.Warning, MessageBoxResult.Cancel)
                    == MessageBoxResult.Cancel)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 日時クリア
        /// </summary>
        private void ClearImageTime()
        {
            // Only the label text is cleared. The drawing and the stored times stay as they are.
            ImageTime.Text = string.Empty;
        }

        /// <summary>
        /// 選択可能な日時取得
        /// </summary>
        /// <returns></returns>
        private GraphData SelectGraphData(DateTime selectStartTime, DateTime selectEndTime, GraphData orgData)
        {

            //データ選択中(開始～終了)を保持するデータ

            GraphData selectData = new GraphData();
            // Titles are shared with the source. Only the rows are filtered.
            selectData.TitleList = orgData.TitleList;
            // The selection keeps the requested range, even if no bucket falls inside it.
            selectData.StartDateTime = selectStartTime;
            selectData.EndDateTime = selectEndTime;
            List<GraphBaseData> selectList = new List<GraphBaseData>();

            foreach (GraphBaseData orgValueData in orgData.DataList)
            {

                // A bucket is included only when it lies entirely inside the range; partly
                // overlapping buckets are dropped.
                if ((selectStartTime <= orgValueData.DispStartDateTime) &&
                     (orgValueData.DispEndDateTime <= selectEndTime))
                {
                    // Example: a range of 09:00 to 09:59:59 with 15-minute buckets keeps the rows
                    // starting at 09:00, 09:15, 09:30 and 09:45.
                    selectList.Add(orgValueData);
                }
            }

            selectData.DataList = selectList;

            return selectData;
        }

        /// <summary>
        /// グラフ更新
        /// </summary>
        public void GrahUpdate()
        {
            // Forwards to CsvData, which redraws from the data it already holds. Nothing is
            // reloaded here.
            CsvData.UpdateLineCountGraph();
        }

        /// <summary>
        /// グラフラインカラー更新
        /// </summary>
        public void GraphLineColor()
        {
            // Only the graph colors are refreshed. The viewer lines are changed through
            // SetPsapiLineDisplay.
            CsvData.UpdateGraphLineColor();
        }

        /// <summary>
        /// グラフデータ描画
        /// </summary>
        private void GetData()
        {
            // Runs on a worker thread, so the culture is set here for this thread as well.
            this.app.SetCulture();

            // Every outcome calls this delegate through the Dispatcher, so GetDataThreadCompleted
            // always runs on the UI thread.
            GetDataThreadCompletedDelegate dele = new GetDataThreadCompletedDelegate(GetDataThreadCompleted);
            // Stays OK unless a step below reports a failure.
            GetDataResult retValue = GetDataResult.OK;
            Heatmap.Common.SystemEnum.PsaipResultCode controllerReult = PsaipResultCode.InternalErr;

            DateTime startDatetime = DateTime.MinValue;
            DateTime endDatetime = DateTime.MinValue;
            bool in_out_flag = false;

            // The pickers can only be read on the UI thread. Wait() blocks the worker until the
            // times are set, so the calls below see them.
            this.Dispatcher.BeginInvoke((Action)(() =>
            {
                // 表示選択 開始日時取得
                startDatetime = this.GetStartDateTime();

                // 表示選択 終了日時取得
                endDatetime = this.GetEndDateTime();

                // The check runs on the requested range before the one-hour extension. The same
                // flag is then passed to the init and download calls.
                in_out_flag = operation.DownloadInOutCheck(startDatetime,endDatetime);
                // When the flag is set, the download end is extended by one hour.
                if (in_out_flag)
                {
                    endDatetime = endDatetime.AddHours(1);
                }
                // The saved range starts as the requested, possibly extended, range. It is
                // adjusted again after the data is read.
                this.selectStartTime = startDatetime;
                this.selectEndTime = endDatetime;
                // The download range is also published in app.Data for other code that reads it.
                this.app.Data.UsercountDownloadStartDate = this.selectStartTime;
                this.app.Data.UsercountDownloadEndDate = this.selectEndTime;

                // Clears the shown period so output stays disabled until the new data is
                // displayed.
                displayImageStartTime = DateTime.MinValue;
                displayImageEndTime = DateTime.MinValue;

                // The download is always done at 15-minute resolution. The chosen scale is applied
                // afterwards via GetLinecrossData.
                operation.interval = Heatmap.Common.SystemEnum.TimeIntervalType.min_15;


              this.app.Log.Write(string.Format("人数カウント 表示ボタン押下 開始時刻={0} 終了時刻={1}", startDatetime, endDatetime));


            })).Wait();


            // データ取得設定
            try
            {
                // カメラ設定
                controllerReult = this.operation.LinecrossInitSetting(startDatetime, endDatetime, in_out_flag);
            }
            catch (Exception ex)
            {
                // The exception text is stored in app so that the completion handler can include
                // it in the message.
                this.app.Log.Write(string.Format("人数カウントカメラ設定エラー\n{0}", ex.ToString()));
                app.SetExceptionString(ex.ToString());
                retValue = GetDataResult.GetImage_InternalErr;
                // Invoke blocks this worker until the completion handler has finished on the UI
                // thread, then the worker returns.
                this.Dispatcher.Invoke(dele, retValue);
                return;
            }

            // A failed init stops the run before any download. Only PSAPI and communication errors
            // keep their own result, and the rest become internal errors.
            if (controllerReult != PsaipResultCode.Ok)
            {

                this.app.Log.Write(string.Format("人数カウントカメラ設定失敗 戻り値={0}", controllerReult));
                // 異常処理
                switch (controllerReult)
                {
                    case PsaipResultCode.PsapiErr:
                        retValue = GetDataResult.GetImage_PsapiErr;
                        break;
                    case PsaipResultCode.CommunicationErr:
                        retValue = GetDataResult.GetImage_CommunicationErr;
                        break;
                    default:
                        retValue = GetDataResult.GetImage_InternalErr;
                        break;
                }
                this.Dispatcher.Invoke(dele, retValue);
                return;
            }

            // CSVファイル出力で指定された開始日、終了日のデータのデータ取得
            try
            {
                // データダウンロード
                controllerReult = this.operation.LinecrossDownLoad(startDatetime, endDatetime, in_out_flag);
                // The actual list data is read only after a successful download. Otherwise the
                // download code itself is checked below.
                if (controllerReult == PsaipResultCode.Ok)
                {
                    // 人数カウントデータの取得
                    controllerReult = this.operation.LinecrossGetListActualData(startDatetime, endDatetime);
                }
            }
            catch (Exception ex)
            {
                this.app.Log.Write(string.Format("人数カウントデータ取得エラー\n{0}", ex.ToString()));
                app.SetExceptionString(ex.ToString());
                retValue = GetDataResult.GetImage_InternalErr;
                this.Dispatcher.Invoke(dele, retValue);
                return;
            }

            // The Closed handler can set the window to null at any time, so each progress update
            // checks it first.
            if (this.outputMessageWindow != null)
            {
                this.outputMessageWindow.ProgressValue = ProgressGetDataComplete;
            }

            if (controllerReult != PsaipResultCode.Ok)
            {
                this.app.Log.Write(string.Format("人数カウントグラフデータ取得失敗(PSAPI管理エラー) 戻り値={0}", controllerReult));

                // 中止 or データ取得失敗（中止の場合はPsaipResultCode.Cancel）
                switch (controllerReult)
                {
                    case PsaipResultCode.CommunicationErr:
                        retValue = GetDataResult.GetImage_CommunicationErr;
                        break;
                    case PsaipResultCode.FileReadErr:
                        retValue = GetDataResult.GetImage_FileReadErr;
                        break;
                    case PsaipResultCode.FileWriteErr:
                        retValue = GetDataResult.GetImage_FileWriteErr;
                        break;
                    // NoData can hide an earlier problem recorded in PsapiErrType. That underlying
                    // cause is reported when one was set.
                    case PsaipResultCode.NoData:
                        // app.PsapiErrType is cleared to Ok at the end of each
                        // GetDataThreadCompleted run.
                        switch (app.PsapiErrType)
                        {
                            case PsaipResultCode.Ok:
                                retValue = GetDataResult.GetImage_NoData;
                                break;
                            case PsaipResultCode.CommunicationErr:
                                retValue = GetDataResult.GetImage_CommunicationErr;
                                break;
                            case PsaipResultCode.FileReadErr:
                                retValue = GetDataResult.GetImage_FileReadErr;
                                break;
                            case PsaipResultCode.FileWriteErr:
                                retValue = GetDataResult.GetImage_FileWriteErr;
                                break;
                            case PsaipResultCode.Busy:
                                retValue = GetDataResult.GetImage_Busy;
                                break;
                            default:
                                retValue = GetDataResult.GetImage_PsapiErr;
                                break;
                        }
                        break;
                    case PsaipResultCode.PsapiErr:
                        retValue = GetDataResult.GetImage_PsapiErr;
                        break;
                    case PsaipResultCode.Busy:
                        retValue = GetDataResult.GetImage_Busy;
                        break;
                    default:
                        retValue = GetDataResult.GetImage_InternalErr;
                        break;
                }

                // Failures hand the result over and end the thread. The success path below goes on
                // to build the display.
                this.Dispatcher.Invoke(dele, retValue);
                return;

            }
            else
            {
                this.app.Log.Write(string.Format("人数カウント描画表示成功"));
            }

            try
            {
                // 表示データ取得
                this.displayData = this.operation.GetLinecrossData(app.SelectType);
                // app.Data receives the same value. It is updated again after the scale-specific
                // fetch on the UI thread.
                this.app.Data.UsercountDisplayData = this.displayData;
                // 保存日付データは、表示最終データとする
                // 1時間単位保存の場合終了時刻をケツに1時間足した時刻まで
                // 保存保存指定しているので、ifで対応
                if (this.displayData.DataList.Count > 0 && this.displayData.DataList[0].SummerTime)
                {
                    // When the first row is flagged SummerTime, the saved range moves back one
                    // hour. For example, 2024/01/10 00:00 to 2024/01/11 00:59:59 becomes
                    // 2024/01/09 23:00 to 2024/01/10 23:59:59.
                    this.selectStartTime = startDatetime.AddHours(-1);
                    this.selectEndTime = endDatetime.AddHours(-1);
                }
                else
                {
                    this.selectStartTime = startDatetime;
                    this.selectEndTime = endDatetime;
                }
            }
            catch (Exception ex)
            {
                // An empty DataList is fine here. Only an exception, such as a null result, ends
                // the run.
                this.app.Log.Write(string.Format("グラフ表示データ取得エラー\n{0}", ex.ToString()));
                app.SetExceptionString(ex.ToString());
                retValue = GetDataResult.GetImage_InternalErr;
                this.Dispatcher.Invoke(dele, retValue);
                return;
            }

            // Graph and viewer updates touch WPF controls, so they run on the UI thread. Wait()
            // keeps the completion call below behind them.
            this.Dispatcher.BeginInvoke((Action)(() =>
            {
                //人数カウントライン有効データ取得
                try
                {
                    // When the operation reports the line-state condition, every check box is
                    // enabled first. UpdateLineEnable then applies the per-line enable list.
                    if (this.operation.linecrossLineStateCheck())
                    {
                        DisplayLineSelectCtrl.UpdateCheckBoxAllEnable();
                    }

                    //ラインチェック可能得性状態取得
                    this.UpdateLineEnable();
                    // 表示データ選択
                    CsvData.messageWindow = this.outputMessageWindow;
                    // CsvData moves the bar inside 60..70 while it reads the rows.
                    CsvData.ProgressMin = ProgressGetDataComplete;
                    CsvData.ProgressMax = ProgressDataReadComplete;
                    // スケール初期値をセット　人数カウントの希望はカメラ切り替え時のみとする。
                    if (this.app.Setting.display.CameraId != this.app.DownloadCameraId)
                    {
                        // カメラ切り替え発生のため、スケールの値を初期化（1時間）
                        this.app.DownloadCameraId = this.app.Setting.display.CameraId;
                        // Unhooked while resetting so that ResetScale does not trigger ScallChange
                        // and reload the data a second time.
                        this.ScallSelectCtrl.OnScallChange -= new ScallSelectControl.ScallChangeEventHandler(ScallChange);
                        this.ScallSelectCtrl.ResetScale(ScaleDefaultValue);
                        this.ScallSelectCtrl.OnScallChange += new ScallSelectControl.ScallChangeEventHandler(ScallChange);
                        // The local setting is set by hand because the event that would normally
                        // set it was unhooked.
                        this.timeIntervalSetting = ScaleDefaultValue;
                    }

                    // The interval is derived from the possibly reset setting before the data is
                    // fetched again.
                    app.SelectType = GetTimeInterval();
                    // Fetched again at the selected scale, replacing the 15-minute data read
                    // above.
                    this.displayData = this.operation.GetLinecrossData(app.SelectType);
                    this.app.Data.UsercountDisplayData = this.displayData;

                    // Reads the saved range at the chosen scale. A false marks a display error,
                    // and the completion still runs after Wait returns.
                    if (!CsvData.ReadLineCountData(this.selectStartTime, this.selectEndTime,
                        app.SelectType, this.displayData))
                    {
                        this.app.Log.Write(string.Format("グラフ読み込みエラー"));
                        retValue = GetDataResult.DispImage_InternalErr;
                    }
                    else
                    {
                        if (this.outputMessageWindow != null)
                        {
                            this.outputMessageWindow.ProgressValue = ProgressDataReadComplete;
                        }

                        // IsChecked is a nullable bool, so anything other than true, including
                        // null, selects the graph.
                        if (this.ListRadioButton.IsChecked == true)
                        {
                            CsvData.UserCountListDisplay();
                        }
                        else
                        {
                            CsvData.UserCountGraphDisplay();
                        }

                        if (this.outputMessageWindow != null)
                        {
                            this.outputMessageWindow.ProgressValue = ProgressGraphDisplayComplete;
                        }

                        // The band is moved to 80..90 for the position update that follows.
                        CsvData.ProgressMin = ProgressGraphDisplayComplete;
                        CsvData.ProgressMax = ProgressImagePositionDisplayComplete;

                        // The whole downloaded range is shown first, which enables output.
                        this.displayImageStartTime = this.selectStartTime;
                        this.displayImageEndTime = this.selectEndTime;

                        // Display updates pass true here and after scale and jump changes, while
                        // DataSelectChange passes false.
                        CsvData.UpdateDataDisplay(this.displayImageStartTime, this.displayImageEndTime, true);

                        if (this.outputMessageWindow != null)
                        {
                            this.outputMessageWindow.ProgressValue = ProgressImagePositionDisplayComplete;
                        }
 
                        // ビューアに画像を表示
                        controllerReult = DisplayImage(this.displayImageStartTime, this.displayImageEndTime);

                        // 画像表示済データ（（データ未取得の場合でも成功データ））
                        if (controllerReult == PsaipResultCode.Ok
                            || controllerReult == PsaipResultCode.CameraOver
                            || controllerReult == PsaipResultCode.NoData)
                        {
                            // selectedDisplay is turned On only when the image step ends in Ok,
                            // CameraOver or NoData.
                            app.Setting.display.selectedDisplay = OnOff.On;

                            if (this.outputMessageWindow != null)
                            {
                                this.outputMessageWindow.ProgressValue = ProgressImageDisplayComplete;
                            }
                        }
                        else
                        {
                            // A failed image step is only logged. retValue stays OK, so the
                            // completion handler reports success.
                            app.Log.Write(string.Format("イメージ画像表示の失敗", controllerReult.ToString()));
                        }

                    }
                }
                catch (Exception ex)
                {
                    this.app.Log.Write(string.Format("人数カウント表示エラー", ex.ToString()));
                    app.SetExceptionString(ex.ToString());
                    // An exception inside the UI step is reported as an internal error once the
                    // completion runs.
                    retValue = GetDataResult.GetImage_InternalErr;
                }
            })).Wait();

            // Completion always runs on the UI thread, including after a cancel.
            this.Dispatcher.Invoke(dele, retValue);
        }

        /// <summary>
        /// Signature used with Dispatcher.Invoke to run GetDataThreadCompleted on the UI thread.
        /// </summary>
        private delegate void GetDataThreadCompletedDelegate(GetDataResult result);
        /// <summary>
        /// Outcome of GetData. The GetImage_* values come from the init, download and read stages,
        /// and DispImage_InternalErr from the graph read. GetDataThreadCompleted maps each value to
        /// a status message.
        /// </summary>
        private enum GetDataResult
        {
            OK,
            GetImage_InternalErr,          // 膨大？
            GetImage_CommunicationErr,    // 取得時 カメラと通信出来ない ※未処理
            GetImage_FileReadErr,              // USBメモリ挿入?
            GetImage_FileWriteErr,          // ディスク容量不足?
            GetImage_NoData,                  // データの取得なし
            GetImage_PsapiErr,  // PsAPIのエラー
            GetImage_Busy,      // PsAPIが非同期APIを実行中

            DispImage_InternalErr,             // 膨大？
        }

        /// <summary>
        /// イメージ、データ出力
        /// </summary>
        private void OutputImage()
        {
            // Worker-thread entry for file export. It sets the thread culture the same way GetData
            // does.
            this.app.SetCulture();
            OutputImageThreadCompletedDelegate dele = new OutputImageThreadCompletedDelegate(OutputImageThreadCompleted);
            OutputResult retValue = OutputResult.OK;

            System.Drawing.Bitmap bmp = null;
            var cuttingClientarea = System.Windows.Rect.Empty;


            PsaipResultCode controllerReult = PsaipResultCode.InternalErr;
            // The image is first written by the camera library to a JPEG work file, then loaded
            // and saved again to the chosen path.
            if (this.imageOutputEnable)
            {
                // The work folder is created if it is missing, before the library writes into it.
                string workFolder = app.GetWorkFolderPath();

                if (!Directory.Exists(workFolder))
                {
                    Directory.CreateDirectory(workFolder);
                }

                // イメージ画像取得
                try
                {
                    // Writes the viewer's current drawing to the work JPEG path that AppManager
                    // provides.
                    controllerReult = this.operation.GetJpegDrawData(this.app.GetWorkJpegFullName());
                }
                catch (Exception ex)
                {
                    this.app.Log.Write(string.Format("イメージ画像取得エラー {0}", ex.ToString()));
                    app.SetExceptionString(ex.ToString());
                    retValue = OutputResult.Err_Internal;
                    this.Dispatcher.Invoke(dele, retValue);
                    return;
                }

                // Only Ok loads a bitmap. InternalErr ends the export at once, and other codes go
                // on with no bitmap.
                if (controllerReult == PsaipResultCode.Ok)
                {
                    // GDI+ keeps the work file open while the bitmap exists. It is disposed in the
                    // finally block below.
                    bmp = new System.Drawing.Bitmap(this.app.GetWorkJpegFullName());
                }
                else if (controllerReult == PsaipResultCode.InternalErr)
                {
                    this.app.Log.Write(string.Format("イメージ画像取得エラー"));
                    retValue = OutputResult.Err_Internal;
                    this.Dispatcher.Invoke(dele, retValue);
                    return;
                }
                else
                {
                    // Any other code leaves bmp null, which is reported as Err_GetImage.
                    bmp = null;
                }


                // イメージ画像出力
                try
                {

                    // 進捗20%完了
                    if (this.outputMessageWindow != null)
                    {
                        // The bar reaches 20 even when no bitmap was obtained.
                        this.outputMessageWindow.ProgressValue = ProgressGetImageComplete;
                    }

                    // A missing bitmap is recorded as Err_GetImage, which later stops the data
                    // step.
                    if (bmp == null)
                    {
                        retValue = OutputResult.Err_GetImage;
                    }
                    else if (!this.SaveImageData(this.imageOutputPath, bmp))
                    {
                        retValue = OutputResult.Err_SaveImage;
                    }
                }
                catch (Exception ex)
                {
                    this.app.Log.Write(string.Format("画像データの保存エラー {0}", ex.ToString()));
                    app.SetExceptionString(ex.ToString());
                    retValue = OutputResult.Err_SaveImage;
                    return;
                }
                finally
                {
                    // Releasing the bitmap lets the work JPEG be written again by the next export.
                    if (bmp != null)
                    {
                        bmp.Dispose();
                    }
                }

            }

            // 進捗30%完了
            if (this.outputMessageWindow != null)
            {
                // The bar reaches 30 even when no image was requested.
                this.outputMessageWindow.ProgressValue = ProgressSaveImageComplete;
            }


            // データ出力
            try
            {
                // Data is written only if the image step succeeded or was skipped.
                if (retValue == OutputResult.OK && this.dataOutputEnable)
                {
                    // Only buckets fully inside the shown slice are exported, so the file matches
                    // the displayed period and its file name.
                    GraphData outputData = SelectGraphData(this.displayImageStartTime, this.displayImageEndTime, this.displayData);

                    // Falls back to CSV when Excel is missing or too old, as decided by the output
                    // button handler.
                    if (!excelOutPutFlg)
                    {
                        // csv出力
                        if (!SaveCsvData(this.dataOutputPath, outputData))
                        {
                            // CSV failures share Err_SaveExcel with Excel failures, so the user
                            // sees the same data-save message for both.
                            retValue = OutputResult.Err_SaveExcel;
                        }
                    }
                    else
                    {
                        if (!this.SaveExcelData(this.dataOutputPath, outputData))
                        {
                            retValue = OutputResult.Err_SaveExcel;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors in the data step are reported as internal errors and still reach the
                // completion call below.
                this.app.Log.Write(string.Format("画像データの保存エラー {0}", ex.ToString()));
                app.SetExceptionString(ex.ToString());
                retValue = OutputResult.Err_Internal;
            }

            // 進捗100%完了
            if (this.outputMessageWindow != null)
            {
                // The bar is set to 100 whatever the outcome.
                this.outputMessageWindow.ProgressValue = ProgressExcelOutputComplete;
            }

            // Invoke runs the completion on the UI thread and blocks until it has finished.
            this.Dispatcher.Invoke(dele, retValue);
        }

        /// <summary>
        /// Signature used with Dispatcher.Invoke to run OutputImageThreadCompleted on the UI
        /// thread.
        /// </summary>
        private delegate void OutputImageThreadCompletedDelegate(OutputResult result);
        /// <summary>
        /// Outcome of OutputImage, mapped to status messages in OutputImageThreadCompleted. Image
        /// and data failures have separate values.
        /// </summary>
        private enum OutputResult
        {
            OK,
            Err_GetImage,      // 取得時 イメージデータ
            Err_SaveImage,    // 書き込み　イメージデータ
            Err_SaveExcel,     // 書き込み　エクセルデータ
            Err_Internal,      // 膨大？
            Err_Psapi,          // PsAPI
        }

        /// <summary>
        /// Chooses the cancel prompt text, and whether the running download is interrupted.
        /// </summary>
        private enum ThreadType
        {
            GetData,
            OutputData,
        }

        /// <summary>
        /// グラフデータ描画スレッド終了後
        /// </summary>
        /// <param name="result"></param>
        private void GetDataThreadCompleted(GetDataResult result)
        {
            // Cleared before the window's buttons change, so closing the window is no longer
            // treated as a cancel.
            this.IsMove = false;

            // 進捗100%完了
            if (this.outputMessageWindow != null)
            {
                // The bar is forced to 100 before the final message is set.
                this.outputMessageWindow.ProgressValue = ProgressImageDisplayComplete;
            }

            // A confirmed cancel takes the else branch, which clears the data whatever the result.
            if (!this.IsCancel)
            {
                if (result != GetDataResult.OK)
                {
                    // Both the result and the connection error type are logged before the message
                    // is chosen.
                    this.app.Log.Write(string.Format("人数カウントデータ取得失敗 戻り値={0}", result));
                    this.app.Log.Write(string.Format("人数カウントデータ取得失敗 ErrorType={0}", app.ErrType));

                    // Connection errors recorded in ErrType take precedence over the result code
                    // for the message.
                    if (app.ErrType != ErrorType.None)
                    {
                        // ErrorType values not listed here add no status message at all.
                        switch (app.ErrType)
                        {
                            case ErrorType.ConnErr_PsApiOpen:
                            case ErrorType.ConnErr_Common:
                                this.SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_004);
                                break;
                            case ErrorType.ConnErr_Unauthorized:
                                this.SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_078);
                                break;
                            case ErrorType.ConnErr_CertificateErrors:
                                this.SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_081);
                                break;
                            case ErrorType.ConnErr_ExpiredDate:
                                this.SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_082);
                                break;
                            case ErrorType.ConnErr_NameMismatch:
                                this.SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_083);
                                break;
                            case ErrorType.ConnErr_HttpsConnectionRefused:
                                this.SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_084);
                                break;
                        }
                    }
                    else
                    {
                        // Without a connection error type, the result code alone picks the
                        // message.
                        if (result == GetDataResult.GetImage_InternalErr)
                        {
                            SetStatusMessage(SystemEnum.StatusType.Error, app.WriteExceptionString(Heatmap.Properties.Resources.STR_MSG_003));
                        }
                        else if (result == GetDataResult.GetImage_PsapiErr)
                        {
                            SetStatusMessage(SystemEnum.StatusType.Error, operation.WritePsapiExceptionString(Heatmap.Properties.Resources.STR_MSG_062));
                        }
                        else if (result == GetDataResult.GetImage_FileReadErr)
                        {
                            this.SetStatusMessage(SystemEnum.StatusType.Error, Heatmap.Properties.Resources.STR_MSG_040); // ＵＳＢメモリ挿入メッセージ
                        }
                        else if (result == GetDataResult.GetImage_FileWriteErr)
                        {
                            this.SetStatusMessage(SystemEnum.StatusType.Error, Heatmap.Properties.Resources.STR_MSG_039);
                        }
                        else if (result == GetDataResult.GetImage_CommunicationErr)
                        {
                            this.SetStatusMessage(SystemEnum.StatusType.Error, Heatmap.Properties.Resources.STR_MSG_004);
                        }
                        else if (result == GetDataResult.GetImage_NoData)
                        {
                            this.SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_005);
                        }
                        else if (result == GetDataResult.GetImage_Busy)
                        {
                            this.SetStatusMessage(SystemEnum.StatusType.Error, Heatmap.Properties.Resources.STR_MSG_054);
                        }
                        else if (result == GetDataResult.DispImage_InternalErr)
                        {
                            this.SetStatusMessage(SystemEnum.StatusType.Error, Heatmap.Properties.Resources.STR_MSG_003);
                        }
                    }

                    // The window stays open with only an OK button, so the user sees the failure
                    // note.
                    if (this.outputMessageWindow != null)
                    {
                        this.outputMessageWindow.Message = Heatmap.Properties.Resources.STR_MSG_085;
                        this.outputMessageWindow.Type = MessageWindow.ButtonType.Ok;
                    }

                    // After a failure or cancel the data and drawing are cleared, so the display
                    // controls become disabled below.
                    this.displayData = null;
                    // The copy in app.Data is cleared too, so no code reading it sees failed data.
                    this.app.Data.UsercountDisplayData = null;
                    // Removes the partial drawing from the viewer. A failing clear only adds a
                    // status message.
                    var code = this.operation.LinecrossClearDrawInfo();
                    if (code == PsaipResultCode.PsapiErr)
                    {
                        SetStatusMessage(SystemEnum.StatusType.Error, operation.WritePsapiExceptionString(Heatmap.Properties.Resources.STR_MSG_063));
                    }
                    else if (code == PsaipResultCode.InternalErr)
                    {
                        SetStatusMessage(SystemEnum.StatusType.Error, app.WriteExceptionString(Heatmap.Properties.Resources.STR_MSG_003));
                    }
                    this.ClearImageTime();

                }
                else
                {
                    // Even on success a connection error type can be set, and it is shown as a
                    // warning.
                    if (app.ErrType != ErrorType.None)
                    {
                        switch (app.ErrType)
                        {
                            case ErrorType.ConnErr_PsApiOpen:
                            case ErrorType.ConnErr_Common:
                                this.SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_004);
                                break;
                            case ErrorType.ConnErr_Unauthorized:
                                this.SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_078);
                                break;
                            case ErrorType.ConnErr_CertificateErrors:
                                this.SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_081);
                                break;
                            case ErrorType.ConnErr_ExpiredDate:
                                this.SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_082);
                                break;
                            case ErrorType.ConnErr_NameMismatch:
                                this.SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_083);
                                break;
                            case ErrorType.ConnErr_HttpsConnectionRefused:
                                this.SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_084);
                                break;
                        }
                    }
                    else
                    {
                        // A successful download can still carry a PSAPI warning, which is shown
                        // here.
                        switch (app.PsapiErrType)
                        {
                            // PSAPI warnings recorded during the download are shown as warnings,
                            // not errors, because the data arrived.
                            case PsaipResultCode.CommunicationErr:
                                this.SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_004);
                                break;
                            case PsaipResultCode.FileReadErr:
                                this.SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_040);
                                break;
                            case PsaipResultCode.FileWriteErr:
                                this.SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_039);
                                break;
                            case PsaipResultCode.Busy:
                                this.SetStatusMessage(SystemEnum.StatusType.Warning, Heatmap.Properties.Resources.STR_MSG_054);
                                break;
                            case PsaipResultCode.Ok:
                                break;
                            default:
                                this.SetStatusMessage(SystemEnum.StatusType.Warning, operation.WritePsapiExceptionString(Heatmap.Properties.Resources.STR_MSG_063));
                                break;
                        }
                    }

                    // On success the window also switches to an OK-only state with the completion
                    // text.
                    if (this.outputMessageWindow != null)
                    {
                        this.outputMessageWindow.Message = Heatmap.Properties.Resources.STR_MSG_056;
                        this.outputMessageWindow.Type = MessageWindow.ButtonType.Ok;
                    }
                }
            }
            else
            {
                // The cancel branch repeats the failure cleanup, but uses a different message key
                // for the PSAPI text.
                this.displayData = null;
                this.app.Data.UsercountDisplayData = null;
                var code = this.operation.LinecrossClearDrawInfo();
                if (code == PsaipResultCode.PsapiErr)
                {
                    SetStatusMessage(SystemEnum.StatusType.Error, operation.WritePsapiExceptionString(Heatmap.Properties.Resources.STR_MSG_062));
                }
                else if (code == PsaipResultCode.InternalErr)
                {
                    SetStatusMessage(SystemEnum.StatusType.Error, app.WriteExceptionString(Heatmap.Properties.Resources.STR_MSG_003));
                }
                this.ClearImageTime();

                if (this.outputMessageWindow != null)
                {
                    this.outputMessageWindow.Message = Heatmap.Properties.Resources.STR_MSG_057;
                    this.outputMessageWindow.Type = MessageWindow.ButtonType.Ok;
                }
            }

            // Both error states are reset so the next operation starts without a stale error.
            app.ErrType = ErrorType.None;
            // Both error states are cleared after any outcome, so the next download starts fresh.
            app.PsapiErrType = PsaipResultCode.Ok;

            // データは状態取得可能日付よみ直し
            this.UpdateExistsDate();

            // Runs after displayData is final, so the display and output controls match the
            // outcome.
            this.UpdateControlEnable();
        }

        /// <summary>
        /// データ出力スレッド終了後
        /// </summary>
        /// <param name="result"></param>
        private void OutputImageThreadCompleted(OutputResult result)
        {
            // IsMove is cleared first, so the window's Closing handler lets it close without a
            // cancel prompt.
            this.IsMove = false;
            // 進捗100%完了
            if (this.outputMessageWindow != null)
            {
                this.outputMessageWindow.ProgressValue = ProgressImageDisplayComplete;
            }

            // After a confirmed cancel the result is not examined. Only the cancel text is shown.
            if (!this.IsCancel)
            {
                if (result != OutputResult.OK)
                {
                    this.app.Log.Write(string.Format("人数カウントデータ出力失敗 戻り値={0}", result));

                    // Image fetch and image save failures both show the same image message.
                    if (result == OutputResult.Err_GetImage)
                    {
                        this.SetStatusMessage(SystemEnum.StatusType.Error, Heatmap.Properties.Resources.STR_MSG_010); // 画像出力問題
                    }
                    else if (result == OutputResult.Err_SaveImage)
                    {
                        this.SetStatusMessage(SystemEnum.StatusType.Error, Heatmap.Properties.Resources.STR_MSG_010);
                    }
                    else if (result == OutputResult.Err_SaveExcel)
                    {
                        this.SetStatusMessage(SystemEnum.StatusType.Error, Heatmap.Properties.Resources.STR_MSG_011);
                    }
                    else if (result == OutputResult.Err_Internal)
                    {
                        SetStatusMessage(SystemEnum.StatusType.Error, app.WriteExceptionString(Heatmap.Properties.Resources.STR_MSG_003));
                    }
                    else if (result == OutputResult.Err_Psapi)
                    {
                        SetStatusMessage(SystemEnum.StatusType.Error, operation.WritePsapiExceptionString(Heatmap.Properties.Resources.STR_MSG_063));
                    }

                    // On output failure the window is closed; the message goes to the status area
                    // instead.
                    if (this.outputMessageWindow != null)
                    {
                        // Closing triggers OutputMessageWindow_Closed, which drops the window
                        // reference and clears the thread fields.
                        this.outputMessageWindow.Close();
                    }
                }

                //ファイル出力は無条件で「ファイル出力に成功しました。」表示ＯＫボタンのみ表示
                else 
                {
                    // The window stays open with an OK button to report the successful output.
                    if (this.outputMessageWindow != null)
                    {
                        this.outputMessageWindow.Message = Heatmap.Properties.Resources.STR_MSG_008;
                        this.outputMessageWindow.Type = MessageWindow.ButtonType.Ok;
                    }
                }
            }
            else
            {
                // The cancel text replaces any result message.
                if (this.outputMessageWindow != null)
                {
                    this.outputMessageWindow.Message = Heatmap.Properties.Resources.STR_MSG_079;
                    this.outputMessageWindow.Type = MessageWindow.ButtonType.Ok;
                }
            }
        }

        /// <summary>
        /// プログレス中止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetDataCancel(object sender, RoutedEventArgs e)
        {
            this.app.Log.Write(string.Format("データ取得中にキャンセルボタン押下"));
            // The return value is ignored here. The flags set inside ProgressCancel carry the
            // outcome.
            this.ProgressCancel(ThreadType.GetData);
        }

        /// <summary>
        /// プログレス中止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutputImageCancel(object sender, RoutedEventArgs e)
        {
            this.app.Log.Write(string.Format("イメージ出力中にキャンセルボタン押下"));
            // For an export only the flags are set. The output thread keeps running until its next
            // check.
            this.ProgressCancel(ThreadType.OutputData);
        }

        /// <summary>
        /// 進捗率を表示するメッセージ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetDataProgressEvent(object sender, SetProgressValueEventArgs e)
        {
            // Each progress event is logged before the bar moves.
            this.app.Log.Write(string.Format("データ取得プログレス設定イベント 進捗率={0}", e.percent));
            if (this.outputMessageWindow != null)
            {
                // Maps the download's 0..100 percent into 10..60. Example: 50% gives
                // (60-10)/100*50+10 = 35.
                int progressValue = (int)((ProgressGetDataComplete - ProgressStart) / 100d * e.percent) + ProgressStart;
                // The cast truncates, so a 99% event gives 59 rather than 60.
                this.outputMessageWindow.ProgressValue = progressValue;
            }
        }

        /// <summary>
        /// 進捗率を表示するメッセージ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DisplayDataProgressEvent(object sender, SetProgressValueEventArgs e)
        {
            this.app.Log.Write(string.Format("データ表示プログレス設定イベント 進捗率={0}", e.percent));
            if (this.outputMessageWindow != null)
            {
                // Maps 0..100 percent into 90..100. Example: 50% gives 95.
                int progressValue = (int)((ProgressImageDisplayComplete - ProgressImagePositionDisplayComplete) / 100d * e.percent) + ProgressImagePositionDisplayComplete;
                // The cast truncates, so a 99% event gives 99.
                this.outputMessageWindow.ProgressValue = progressValue;
            }
        }

        /// <summary>
        /// ウィンドウを閉じる直前に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetDataOutputMessageWindow_Closing(object sender, CancelEventArgs e)
        {
            this.app.Log.Write(string.Format("データ取得プログレス終了可否イベント"));
            // While a task runs, closing turns into a cancel prompt and the window stays open.
            if (this.IsMove)
            {
                this.ProgressCancel(ThreadType.GetData);
                // Setting Cancel keeps the window open while the prompt result is applied.
                e.Cancel = true;
            }
            else
            {
                // Once the task has finished, the window closes normally.
                e.Cancel = false;
            }
        }

        /// <summary>
        /// ウィンドウを閉じる直前に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutDataOutputMessageWindow_Closing(object sender, CancelEventArgs e)
        {
            this.app.Log.Write(string.Format("データ出力プログレス終了可否イベント"));
            if (this.IsMove)
            {
                // The export window uses the output cancel type, so the download is not
                // interrupted.
                this.ProgressCancel(ThreadType.OutputData);
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// ウィンドウを閉じる直後に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutputMessageWindow_Closed(object sender, EventArgs e)
        {
            // Shared by both progress windows, so it clears the state of whichever task owned the
            // window.
            this.app.Log.Write(string.Format("プログレスウィンドウクローズイベント"));
            // Dropping the window here lets later progress updates be skipped through their null
            // checks.
            if (this.outputMessageWindow != null)
            {
                this.outputMessageWindow = null;
            }
            // Clears the application-wide busy flag as well as this control's, whether or not the
            // task finished.
            app.IsMove = false;
            IsMove = false;
            // Both thread fields are cleared. The threads are background threads and are not
            // joined.
            this.getDataThread = null;
            this.outputImageThread = null;

        }

        /// <summary>
        /// ユーザーコントロールがロードされた
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The first load does the one-time wiring. Later loads, when returning to this screen,
            // only restore the mode.
            if (app == null)
            {
                // The manager is read from the Instance of a new AppManager object and then kept
                // for the life of this control.
                app = (new AppManager()).Instance;
                if (app != null && app.Setting != null)
                {
                    // selectedDisplay starts Off, and GetData turns it On after a successful image
                    // display.
                    app.Setting.display.selectedDisplay = OnOff.Off;

                    // The same viewer object is given to the operation through UsercountOperation,
                    // so drawing calls render into this host.
                    this.psapiCtrl = (PsAPIWpfLib.PsAPIWpfLib)this.PsApiWindowsFormsHost.Child;
                    app.UsercountOperation.PsapiCtrl = (PsAPIWpfLib.PsAPIWpfLib)this.PsApiWindowsFormsHost.Child;

                    operation = app.UsercountOperation.Instance;
                    // Operation progress events are mapped into the download band 10..60 and the
                    // display band 90..100.
                    this.operation.OnGetDataProgressEvent += new CHeatmapOperation.SetProgressValueEventHandler(GetDataProgressEvent); 
                    this.operation.OnDisplayDataProgressEvent += new CHeatmapOperation.SetProgressValueEventHandler(DisplayDataProgressEvent);                   
                    // Both pickers use the date format from app.Data.
                    this.StartDateControl.Format = app.Data.GetDateFormat();
                    this.EndDateControl.Format = app.Data.GetDateFormat();

                    // Each date change is saved to settings at once through these handlers.
                    this.StartDateControl.SelectedDateChangedEvent += new InputDateControl.SelectedDateChangedEventHandler(this.StartDateDatePicker_SelectedDateChanged);
                    this.EndDateControl.SelectedDateChangedEvent += new InputDateControl.SelectedDateChangedEventHandler(this.EndDateDatePicker_SelectedDateChanged);
                    // ScallChange is hooked once here. GetData unhooks it and hooks it again
                    // around a scale reset.
                    this.ScallSelectCtrl.OnScallChange += new ScallSelectControl.ScallChangeEventHandler(this.ScallChange);
                    JumpDisplayImageCtrl.OnJumpButtonClick += new JumpDisplayImageControl.JumpButtonClickEventHandler(this.JumpButtonClick);

                    // Done on first load only, after which the control shows the no-data state.
                    ClearStatusMessage();
                    UpdateControlEnable();

                }

                // The list control's selection event is hooked once on the first load, and it
                // drives DataSelectChange.
                if (CsvData != null)
                {
                    CsvData.OnDataSelectChange += new CsvDataUserControl.DataSelectChangeEventHandler(this.DataSelectChange);
                }
            }
            else
            {
                //ヒートマップ（線＋面更新）当画面に戻り時ヒートマップに戻る為
                //モード情報書き直し
                app.Data.NowMode = SystemEnum.ExecutionMode.LineCrossMode;
            }
            // Reassigned on every load so the scale control reports to this screen and not the
            // heat map.
            ScallSelectCtrl.UserCountObject = this;
            // Clearing the heat map link makes the scale control report only to this object.
            ScallSelectCtrl.HeatmapObject = null;
            try
            {
                if (app != null && app.Data != null)
                {
                    // Order matters: the combo must be filled before UpdateSaveData selects by
                    // index.
                    this.UpdateCameraInfo(app.Data.CameraSetting);
                    // Also called inside UpdateSaveData after the camera is chosen, so the picker
                    // marks follow the final camera.
                    this.UpdateExistsDate();
                    // loadingFlag is set inside, so the picker and radio handlers ignore the
                    // changes it makes.
                    this.UpdateSaveData();
                }
            }
            catch (Exception ex)
            {
                // app can still be null here if the manager was not obtained, so the log is
                // guarded.
                if (app != null)
                {
                    this.app.Log.Write(string.Format("設定値復帰エラー\n{0}", ex.ToString()));
                }
                // 画面メッセージボックス設定
                string strErrMsg = Heatmap.Properties.Resources.STR_MSG_003 + "[" + ex.ToString() + "]";
                SetStatusMessage(SystemEnum.StatusType.Error, strErrMsg);
            }
        }

        /// <summary>
        /// カメラ情報を選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CameraSetComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignored before the first load, while app is still null.
            if (app == null)
            {
                return;
            }

            ComboBox cb = sender as ComboBox;
            if (cb == null)
            {
                return;
            }

            // Skipped while UpdateSaveData restores the selection, because that method selects the
            // camera itself.
            if (loadingFlag)
            {
                return;
            }

            // Clearing the items resets the index to -1, which is ignored here.
            if (cb.SelectedIndex < 0)
            {
                return;
            }

            // 選択中のカメラ情報をメモリに展開
            try
            {
                // Looks the camera up by combo index in Values order, the same order used to fill
                // the box.
                HeatmapCameraData data
                    = app.Data.CameraSetting.Data.Values.ToArray<HeatmapCameraData>()[cb.SelectedIndex];
                app.Data.CameraSetting.SelectCamera(data.No);
                this.CameraSetComboBox.ToolTip = data.Name;
                app.Setting.display.cameraName = data.Name;
                app.Setting.display.CameraId = data.No;

                // Refreshes the picker marks for the newly selected camera. Downloaded data is not
                // cleared.
                UpdateExistsDate();
            }
            catch (Exception ex)
            {
                this.app.Log.Write(string.Format("選択値保存エラー\n{0}", ex.ToString()));
                // Only the start picker's marks are cleared on failure here.
                this.StartDateControl.SetExistsDate(SystemEnum.ExecutionMode.LineCrossMode, null);

                // 画面メッセージボックス設定
                string strErrMsg = Heatmap.Properties.Resources.STR_MSG_003 + "[" + ex.ToString() + "]";
                SetStatusMessage(SystemEnum.StatusType.Error, strErrMsg);
            }
        }

        /// <summary>
        /// 開始日時を選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StartDateDatePicker_SelectedDateChanged(object sender, SelectedDateChangedEventArgs e)
        {
            // Date changes before the first load are not saved.
            if (app == null)
            {
                return;
            }

            if (loadingFlag)
            {
                return;
            }

            try
            {
                // Error marks set by CheckGetDataParameter are removed on any date change.
                this.StartDateControl.IsError = false;
                this.EndDateControl.IsError = false;
                // The time part is dropped, so the saved start is midnight of the picked day.
                DateTime startDate = ChangeDateTimeFromString(this.StartDateControl.SelectedDate);
                // Stored in the same invariant format that UpdateSaveData parses back.
                app.Setting.display.startTime = startDate.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                this.app.Log.Write(string.Format("開始日付判定エラー\n{0}", ex.ToString()));
                // 画面メッセージボックス設定
                string strErrMsg = Heatmap.Properties.Resources.STR_MSG_003 + "[" + ex.ToString() + "]";
                SetStatusMessage(SystemEnum.StatusType.Error, strErrMsg);
            }
        }

        /// <summary>
        /// 終了日時を選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EndDateDatePicker_SelectedDateChanged(object sender, SelectedDateChangedEventArgs e)
        {
            if (app == null)
            {
                return;
            }

            if (loadingFlag)
            {
                return;
            }

            try
            {
                this.StartDateControl.IsError = false;
                this.EndDateControl.IsError = false;
                // Saved as midnight of the picked end day. The 23:59:59 end is added later by
                // GetEndDateTime.
                DateTime startDate = ChangeDateTimeFromString(this.EndDateControl.SelectedDate);
                app.Setting.display.endTime = startDate.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                this.app.Log.Write(string.Format("終了日付判定エラー\n{0}", ex.ToString()));
                // 画面メッセージボックス設定
                string strErrMsg = Heatmap.Properties.Resources.STR_MSG_003 + "[" + ex.ToString() + "]";
                SetStatusMessage(SystemEnum.StatusType.Error, strErrMsg);
            }
        }

        /// <summary>
        /// リスト表示選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            if (app == null)
            {
                return;
            }

            if (loadingFlag)
            {
                return;
            }

            try
            {
                if (CsvData != null)
                {
                    // Switching view also redraws the viewer for the shown slice with the current
                    // line settings.
                    CsvData.UserCountListDisplay();

                    // 座標で、入り・出り数のラインを変更
                    DisplayImage(this.displayImageStartTime, this.displayImageEndTime);
                }

                // The setting is saved even when CsvData is null.
                app.Setting.display.usercountDisplayKind = SystemEnum.UsercountDisplayKind.List;
            }
            catch (Exception ex)
            {
                this.app.Log.Write(string.Format("人数カウントリスト表示エラー\n{0}", ex.ToString()));
                // 画面メッセージボックス設定
                string strErrMsg = Heatmap.Properties.Resources.STR_MSG_003 + "[" + ex.ToString() + "]";
                SetStatusMessage(SystemEnum.StatusType.Error, strErrMsg);
            }
        }

        /// <summary>
        /// グラフ表示選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GraphRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            if (app == null)
            {
                return;
            }

            if (loadingFlag)
            {
                return;
            }

            try
            {
                if (CsvData != null)
                {
                    CsvData.UserCountGraphDisplay();
                    // Redraws the viewer for the shown slice. Before any download both times are
                    // MinValue, so no image is drawn.
                    DisplayImage(this.displayImageStartTime, this.displayImageEndTime);
                }
                // Saved so that UpdateSaveData restores the graph view next time.
                app.Setting.display.usercountDisplayKind = SystemEnum.UsercountDisplayKind.Graph;
            }
            catch (Exception ex)
            {
                this.app.Log.Write(string.Format("人数カウントグラフ表示エラー\n{0}", ex.ToString()));
                // 画面メッセージボックス設定
                string strErrMsg = Heatmap.Properties.Resources.STR_MSG_003 + "[" + ex.ToString() + "]";
                SetStatusMessage(SystemEnum.StatusType.Error, strErrMsg);
            }
        }

        /// <summary>
        /// 表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Old status messages are cleared before the range is checked.
                ClearStatusMessage();

                if (CsvData != null)
                {
                    // パラメーターチェック
                    if (!this.CheckGetDataParameter())
                    {
                        // A failed check, or a declined warning, leaves all state untouched.
                        return;
                    }

                    // The busy flags are set before the worker starts, so the progress window's
                    // Closing handler treats a close as a cancel request.
                    app.IsMove = true;
                    this.IsMove = true;
                    // The operation receives the selected camera before the download thread reads
                    // it.
                    this.operation.CameraInfo = app.Data.CameraSetting.SelectData;
                    this.IsCancel = false;
                    // Both cancel flags are reset for the new download.
                    this.CsvData.IsCancel = false;

                    // データ取得中表示
                    this.outputMessageWindow = new MessageWindow(Heatmap.Properties.Resources.STR_STATUS_005,Heatmap.Properties.Resources.STR_STATUS_006);
                    this.outputMessageWindow.ProgressDisplay = true;
                    this.outputMessageWindow.ProgressMax = 100;
                    this.outputMessageWindow.ProgressMin = 0;
                    // The bar starts at 10, which matches the bottom of the band used by
                    // GetDataProgressEvent.
                    this.outputMessageWindow.ProgressValue = ProgressStart;
                    this.outputMessageWindow.OnCancelClick += new MessageWindow.CancelClickEventHandler(this.GetDataCancel);
                    // The owner is set before ShowDialog, so the window stays above this screen.
                    this.outputMessageWindow.Owner = Window.GetWindow(this);
                    this.outputMessageWindow.Closing
                        += new System.ComponentModel.CancelEventHandler(this.GetDataOutputMessageWindow_Closing);  // ウィンドウを閉じる直前に発生するイベント
                    // The Closed handler releases the window reference and the thread fields.
                    this.outputMessageWindow.Closed += new EventHandler(OutputMessageWindow_Closed);
                    // Gives the window the same lock that ProgressCancel takes.
                    this.outputMessageWindow.LockThis = this.lockThis;

                    // The thread is a background thread, so it does not keep the process alive on
                    // exit.
                    this.getDataThread = new Thread(this.GetData);
                    this.getDataThread.IsBackground = true;
                    this.getDataThread.Start();
                    // Modal: this blocks until the window is closed, while the worker thread
                    // reports progress into it.
                    this.outputMessageWindow.ShowDialog();
                    // Runs only after the download window has closed.
                    if (operation.LinecrossLineStateMessageCheck())
                    {
                        // This box has no owner window, unlike the cancel prompt.
                        MessageBox.Show(Heatmap.Properties.Resources.STR_MSG_075, Heatmap.Properties.Resources.STR_MSG_070, MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);
                    }

                }


            }
            catch (Exception ex)
            {
                // A failure while starting clears the busy flags so that later windows can close
                // normally.
                app.IsMove = false;
                this.IsMove = false;

                this.app.Log.Write(string.Format("人数カウントデータ表示エラー\n{0}", ex.ToString()));

                // 画面メッセージボックス設定
                string strErrMsg = Heatmap.Properties.Resources.STR_MSG_003 + "[" + ex.ToString() + "]";
                SetStatusMessage(SystemEnum.StatusType.Error, strErrMsg);
            }
        }

        /// <summary>
        /// Excel、イメージ出力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CsvData_OutButtonPush(object sender, RoutedEventArgs e)
        {
            try
            {
                ClearStatusMessage();

                // The dialog is owned by this screen's window and starts from the saved output
                // choices.
                OutputWindows outputWindow = new OutputWindows();
                outputWindow.Owner = Window.GetWindow(this);

                // The default names come from the shown slice, and the dialog can change them.
                outputWindow.CsvFileFullName = this.MakeCsvFileName();
                outputWindow.ImageFileFullName = this.MakeImageFileName();
                outputWindow.CsvOutput = app.Setting.display.excelOutputEnable;
                outputWindow.ImageOutput = app.Setting.display.imageOutputEnable;

                bool? result = outputWindow.ShowDialog();
                if (result == true)
                {
                    // With both outputs unchecked, OK does nothing.
                    if (outputWindow.CsvOutput || outputWindow.ImageOutput)
                    {
                        // The folders and enable flags are saved as new defaults even if the
                        // overwrite prompt is then cancelled.
                        app.Setting.display.excelOutputFolder = System.IO.Path.GetDirectoryName(outputWindow.CsvFileFullName);
                        app.Setting.display.imageOutputFolder = System.IO.Path.GetDirectoryName(outputWindow.ImageFileFullName);
                        app.Setting.display.excelOutputEnable = outputWindow.CsvOutput;
                        app.Setting.display.imageOutputEnable = outputWindow.ImageOutput;

                        //カレントディレクトリに既存のファイルが存在する場合は「確認画面を表示」する
                        var isOutputFile = false;
                        // One prompt covers both files. Cancelling stops the whole output.
                        if ((outputWindow.ImageOutput && System.IO.File.Exists(outputWindow.ImageFileFullName))
                             || (outputWindow.CsvOutput && (System.IO.File.Exists(outputWindow.CsvFileFullName)
                                 || System.IO.File.Exists(System.IO.Path.ChangeExtension(outputWindow.CsvFileFullName, ".csv")))))
                        {
                            // A single prompt covers an existing image, xlsx or csv file.
                            MessageBoxResult resultFile = MessageBox.Show(Heatmap.Properties.Resources.STR_MSG_015,Heatmap.Properties.Resources.STR_MSG_071, MessageBoxButton.OKCancel, MessageBoxImage.Warning, MessageBoxResult.Cancel);
                            if (resultFile == MessageBoxResult.Cancel)
                            {
                                return;
                            }
                        }

                        // Reset on every export. The checks below may turn it off again.
                        excelOutPutFlg = true;

                        // Excelが簡単に開かないことがあるので、状態値を取得
                        var type = Type.GetTypeFromProgID(@"Excel.Application");
                        // Type.GetTypeFromProgID returns null when the ProgID is not registered,
                        // so CSV is used.
                        if (type == null)
                        {
                            excelOutPutFlg = false;
                            if (outputWindow.CsvOutput)
                            {
                                MessageBox.Show(Heatmap.Properties.Resources.STR_MSG_072,Heatmap.Properties.Resources.STR_MSG_070, MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);
                            }
                        }
                        else
                        {
                            // インスタンスの作成
                            var instance = Activator.CreateInstance(type);
                            // The Excel version is read through late-bound COM. Versions 11 and
                            // below also fall back to CSV.
                            if (double.Parse(instance.GetType().InvokeMember(("Version"),
                                BindingFlags.GetProperty, null, instance, null).ToString(),
                                NumberStyles.Any, NumberFormatInfo.InvariantInfo) <= 11)
                            {
                                // The notice appears only when data output was requested, since
                                // the image step does not depend on Excel.
                                excelOutPutFlg = false;
                                if (outputWindow.CsvOutput)
                                {
                                    MessageBox.Show(Heatmap.Properties.Resources.STR_MSG_072, Heatmap.Properties.Resources.STR_MSG_070, MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);
                                }
                                // Vertion 11 以下は、エクセル読み込みモードに出来ないので。
                            }
                        }

                        // The busy flags make a close of the export window turn into a cancel
                        // prompt.
                        app.IsMove = true;

                        this.IsMove = true;
                        this.IsCancel = false;
                        // The paths are copied into fields for the worker thread, which reads them
                        // after this handler returns.
                        this.imageOutputPath = outputWindow.ImageFileFullName;
                        this.dataOutputPath = outputWindow.CsvFileFullName;
                        this.imageOutputEnable = outputWindow.ImageOutput;
                        this.dataOutputEnable = outputWindow.CsvOutput;

                        if (this.imageOutputEnable)
                        {
                            app.Log.Write(string.Format("イメージ画像出力 イメージ = {0}", this.imageOutputPath));
                        }

                        if (this.dataOutputEnable)
                        {
                            app.Log.Write(string.Format("CSVデータ出力 CSV = {0}", this.dataOutputPath));
                        }

                        //進捗度は合計100にしたいので以下のように仮計算する
                        int progressCount = 1;
                        if (this.imageOutputEnable) { progressCount = progressCount + 2; } // イメージ出力用の進度バーの最大値は40
                        if (this.dataOutputEnable) { progressCount++; }  // csv出力用の進度バーの最大値は30

                        // データ・イメージ出力中表示
                        this.outputMessageWindow = new MessageWindow(Heatmap.Properties.Resources.STR_MSG_018,Heatmap.Properties.Resources.STR_STATUS_008);
                        // Progress is shown as a bar from 0 to ProgressMax.
                        this.outputMessageWindow.ProgressDisplay = true;

                        //一旦、出力する仕様が決まるまで、進捗度は100割として実施
                        this.outputMessageWindow.ProgressMax = ProgressMax; // 100（完成時maxは画像30＝エクセル70）
                        this.outputMessageWindow.ProgressMin = 0;
                        // The start value is set both before and after Show.
                        this.outputMessageWindow.ProgressValue = ProgressStart;
                        // Not modal, unlike the download. The handler returns while the output
                        // thread runs, and completion is shown in this window.
                        this.outputMessageWindow.Show();
                        this.outputMessageWindow.ProgressValue = ProgressStart;
                        // The handlers are attached after Show, while the window is already
                        // visible.
                        this.outputMessageWindow.OnCancelClick += new MessageWindow.CancelClickEventHandler(this.OutputImageCancel);
                        this.outputMessageWindow.Owner = Window.GetWindow(this);
                        this.outputMessageWindow.Closing
                            += new System.ComponentModel.CancelEventHandler(this.OutDataOutputMessageWindow_Closing);  // ウィンドウを閉じる直前に発生するイベント
                        this.outputMessageWindow.Closed += new EventHandler(OutputMessageWindow_Closed);
                        // The lock is shared with this window as it is with the download window.
                        this.outputMessageWindow.LockThis = this.lockThis;

                        // The click handler returns after starting the thread.
                        // OutputImageThreadCompleted later updates the still-open window.
                        this.outputImageThread = new Thread(this.OutputImage);
                        this.outputImageThread.IsBackground = true;
                        this.outputImageThread.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure before the thread starts clears the busy flags.
                app.IsMove = false;
                this.IsMove = false;

                this.app.Log.Write(string.Format("人数カウントデータ出力エラー\n{0}", ex.ToString()));
                // 画面メッセージボックス設定
                string strErrMsg = Heatmap.Properties.Resources.STR_MSG_003 + "[" + ex.ToString() + "]";
                SetStatusMessage(SystemEnum.StatusType.Error, strErrMsg);
            }
        }

        /// <summary>
        /// 表示データ選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataSelectChange(object sender, DataSelectChangeEventArgs e)
        {
            try
            {
                this.app.Log.Write(string.Format("表示データ選択変更 選択開始時刻={0}、選択終了時刻={1}", e.SelectStartDatetime, e.SelectEndDatetime));

                ClearStatusMessage();

                // The slice chosen in the list becomes the shown period, which jumps, output names
                // and export all use.
                this.displayImageStartTime = e.SelectStartDatetime;
                this.displayImageEndTime = e.SelectEndDatetime;
                // The drawing result is not checked here. SetPsapiImageDisplay has already shown
                // any message.
                DisplayImage(e.SelectStartDatetime, e.SelectEndDatetime);

                CsvData.UpdateDataDisplay(this.displayImageStartTime, this.displayImageEndTime, false);
                // Re-evaluated because the new slice may enable the output button.
                this.UpdateControlEnable();

            }
            catch (Exception ex)
            {
                this.app.Log.Write(string.Format("表示データ選択変更エラー\n{0}", ex.ToString()));
                // 画面メッセージボックス設定
                string strErrMsg = Heatmap.Properties.Resources.STR_MSG_003 + "[" + ex.ToString() + "]";
                SetStatusMessage(SystemEnum.StatusType.Error, strErrMsg);
            }
        }


        /// <summary>
        /// スケール変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScallChange(object sender, ScallChangeEventArgs e)
        {
            // Disabled during the reload to prevent re-entry. Re-enabled in finally after the
            // queued events are processed.
            this.IsEnabled = false;

            try
            {


                // Any earlier scale message is closed before a new one opens, so only one is
                // shown.
                app.ScaleChangeMassageClose();
                app.ScaleChangeMessageOpen(this, Heatmap.Properties.Resources.STR_STATUS_010);

                ClearStatusMessage();

                this.app.Log.Write(string.Format("スケール変更 変更値={0}", e.Scall));
                // Values 0..3 map to 24h, 12h, 1h and 15min in GetTimeInterval.
                this.timeIntervalSetting = e.Scall;
                // Maps the slider value to the interval type used for fetching and for the display
                // period.
                SystemEnum.TimeIntervalType tType = GetTimeInterval();

                app.SelectType = tType;
                // The data is fetched again from the operation at the new scale, without
                // downloading again.
                this.displayData = this.operation.GetLinecrossData(app.SelectType);
                this.app.Data.UsercountDisplayData = this.displayData;
                // The display period follows the new interval before the rows are read.
                CsvData.ChangeDisplayPeriodPeriod(tType);

                // The downloaded range is re-read at the new scale, then the view returns to the
                // previously shown start.
                if (!CsvData.ReadLineCountData(this.selectStartTime, this.selectEndTime, tType, this.displayData))
                {
                    this.app.Log.Write(string.Format("グラフデータ読み込みエラー"));
                }
                else
                {
                    // The scroll position is set from the shown start before the display is
                    // updated.
                    CsvData.SetHorizontalScrollPositionFromDate(this.displayImageStartTime);
                    CsvData.UpdateDataDisplay(this.displayImageStartTime, this.displayImageEndTime, true);
                }

                // Re-evaluated in case the read changed what is shown.
                this.UpdateControlEnable();
            }
            catch (Exception ex)
            {
                this.app.Log.Write(string.Format("スケール変更エラー \n{0}", ex.ToString()));
                // 画面メッセージボックス設定
                string strErrMsg = Heatmap.Properties.Resources.STR_MSG_003 + "[" + ex.ToString() + "]";
                SetStatusMessage(SystemEnum.StatusType.Error, strErrMsg);
            }
            finally
            {
                // Drains queued UI work while the control is still disabled, then enables it.
                this.DoEvents();
                this.IsEnabled = true;
                // Also re-enables the list, jump buttons and slider in case a jump left them
                // disabled.
                this.setDisplayMode(true);
                app.ScaleChangeMassageClose();
            }
        }

        /// <summary>
        /// ジャンプボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JumpButtonClick(object sender, JumpButtonClickEventArgs e)
        {
            try
            {
                // The wait cursor and disabled state last until the finally block.
                this.Cursor = System.Windows.Input.Cursors.Wait;
                this.IsEnabled = false;

                this.setDisplayMode(false);

                ClearStatusMessage();


                this.app.Log.Write(string.Format("ジャンプボタンクリック ボタン={0}", e.JumpButtonType));
                // Start from the shown period. An unknown button type keeps it unchanged.
                DateTime start = this.displayImageStartTime;
                DateTime end = this.displayImageEndTime;

                switch (e.JumpButtonType)
                {
                    case SystemEnum.JumpButtonType.JumpBefore:

                        // The step follows the current scale. A whole day shown at the 1-hour
                        // scale moves 24 hours.
                        start = this.displayImageStartTime.AddHours(-GetTimeIntervalValue());
                        // GetTimeIntervalValue is read twice, and both reads use the unchanged
                        // shown period, so they agree.
                        end = this.displayImageEndTime.AddHours(-GetTimeIntervalValue());
                        break;
                    case SystemEnum.JumpButtonType.JumpDayBefore:
                        // Day and week jumps ignore the scale and move by whole days.
                        start = this.displayImageStartTime.AddDays(-1);
                        end = this.displayImageEndTime.AddDays(-1);
                        break;

                    case SystemEnum.JumpButtonType.JumpWeekBefore:
                        start = this.displayImageStartTime.AddDays(-7);
                        end = this.displayImageEndTime.AddDays(-7);
                        break;

                    case SystemEnum.JumpButtonType.JumpLater:

                        // Forward jumps use the same interval as backward ones, with the opposite
                        // sign.
                        start = this.displayImageStartTime.AddHours(GetTimeIntervalValue());
                        end = this.displayImageEndTime.AddHours(GetTimeIntervalValue());

                        break;

                    case SystemEnum.JumpButtonType.JumpDayLater:
                        start = this.displayImageStartTime.AddDays(1);
                        end = this.displayImageEndTime.AddDays(1);
                        break;

                    case SystemEnum.JumpButtonType.JumpWeekLater:
                        start = this.displayImageStartTime.AddDays(7);
                        end = this.displayImageEndTime.AddDays(7);
                        break;
                }

                // Moves that would leave the downloaded range are rejected, and the shown period
                // stays as it was.
                if (start < this.selectStartTime || this.selectEndTime < end)
                {
                    // Example: with 2024/01/10 shown and 2024/01/09 to 01/10 downloaded, a
                    // next-day jump gives 01/11, which is refused.
                    SetStatusMessage(SystemEnum.StatusType.Information, Heatmap.Properties.Resources.STR_MSG_047);
                    // The finally block still restores the cursor and controls after this return.
                    return;
                }
                else
                {
                    // The new period is stored before the redraw, so MakeCsvFileName and export
                    // see it.
                    this.displayImageStartTime = start;
                    this.displayImageEndTime = end;
                    // The display update runs both before and after the viewer redraw.
                    this.CsvData.UpdateDataDisplay(start, end, true);
                    this.CsvData.SetHorizontalScrollPositionFromDate(start);
                    // The drawing result is not checked here, since the status message is set
                    // inside.
                    DisplayImage(this.displayImageStartTime, this.displayImageEndTime);
                    CsvData.UpdateDataDisplay(this.displayImageStartTime, this.displayImageEndTime, true);

                    this.UpdateControlEnable();
                }
            }
            catch (Exception ex)
            {
                this.app.Log.Write(string.Format("ジャンプボタンクリックエラー \n{0}", ex.ToString()));
                // 画面メッセージボックス設定
                string strErrMsg = Heatmap.Properties.Resources.STR_MSG_003 + "[" + ex.ToString() + "]";
                SetStatusMessage(SystemEnum.StatusType.Error, strErrMsg);
            }
            finally
            {
                // A null cursor returns the control to its inherited cursor.
                this.Cursor = null;
                this.DoEvents();
                this.IsEnabled = true;
                this.setDisplayMode(true);
            }
        }

        /// <summary>
        /// 指定フレーム処理。
        /// 強制的にイベントキュー内のメッセージをすべて取り出して処理します。
        /// </summary>
        private void DoEvents()
        {
            // Runs a nested message loop until all queued work above Background priority is
            // processed. This lets pending updates finish before the control is enabled again.
            DispatcherFrame frame = new DispatcherFrame();
            // The callback stops the nested frame once the dispatcher reaches Background priority.
            DispatcherOperationCallback callback =
                new DispatcherOperationCallback(delegate (Object obj)
                {
                    ((DispatcherFrame)obj).Continue = false;
                    return null;
                });
            // Uses the current thread's dispatcher. Both callers here are UI event handlers.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, callback, frame);
            // PushFrame returns when the callback sets Continue to false.
            Dispatcher.PushFrame(frame);
        }

    }
}
