/*
 * Runs the heatmap screen: it restores the saved camera, dates, heatmap kind, colour range and
 * area preset into the controls, downloads heatmap data on a background thread behind a modal
 * progress window, and draws images through the shared CHeatmapOperation object for ranges picked
 * on the timeline. A second background thread saves the drawn image as a JPEG file. Workers read
 * controls inside Dispatcher blocks and report through completion delegates that run on the UI
 * thread. IsMove, IsCancel, outputMessageWindow, displayData and the display and selection times
 * are shared by handlers and workers. UserControl_Loaded must run first, because most handlers
 * return while app is null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Threading;
using Heatmap.Common;
using static Heatmap.Common.SystemEnum;
using Heatmap.Data;
using Heatmap.Manager;
using Heatmap.Properties;
using Heatmap.UI.Common;
using System.Windows.Threading;


namespace Heatmap.UI.HeatmapControl
{
    /// <summary>
    /// HeatmapMainUserControl.xaml の相互作用ロジック
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public partial class HeatmapMainUserControl : global::System.Windows.Controls.UserControl, global::System.IDisposable, global::System.Windows.Markup.IComponentConnector
    {
        #region 定数
        private const string DefaultCsvFileNameHedar = "heatmap_data";              //!<初期保存ファイル名(ヘッダー部)
        private const string DefaultCsvFileNameExtension = "xlsx";                  //!<初期保存ファイル名(拡張子)
        private const string DefaultImageFileNameHedar = "heatmap_image";           //!<初期保存ファイル名(イメージファイル)-ヘッダー部
        private const string DefaultImageFileNameExtension = "jpg";                 //!<初期保存ファイル名(イメージファイル)-拡張子
        /// <summary>
        /// ProgressMax is the top of the progress bar and also the divisor in both progress-band
        /// mappings, so a percent of 100 from the operation lands on the top of each band.
        /// </summary>
        private const int ProgressMax = 100;                                        //!<Max値
        /// <summary>
        /// Shown as soon as a download or export window opens. It is also the bottom of the drawing
        /// band in DisplayDataProgressEvent, so 0 percent there shows 10.
        /// </summary>
        private const int ProgressStart = 10;                                       //!<プログレスバー開始値
        /// <summary>
        /// GetData sets this once the area has been set. GetDataProgressEvent adds the download's
        /// mapped percent to this value, so a download starts from 20 on the bar.
        /// </summary>
        private const int ProgressAreaSetComplete = 20;                             //!<エリア設定完了時プログレス値
        /// <summary>
        /// Equals the top of the download band, 20 + 60, which GetDataProgressEvent reaches when
        /// the operation reports 100 percent.
        /// </summary>
        private const int ProgressGetDataComplete = 80;                             //!<データ取得完了
        /// <summary>
        /// GetData sets this after the download and list calls return, whether they succeeded or
        /// failed, and before the result code is examined.
        /// </summary>
        private const int ProgressMakeGraphDataComplete = 90;                       //!<グラフデータ作成完了
        /// <summary>
        /// Set inside the last UI-thread block of GetData, after the timeline has been given the
        /// new series and updated.
        /// </summary>
        private const int ProgressDisplayTimelineComplete = 100;                    //!<タイムライン表示完了
        /// <summary>
        /// OutputImage sets this once the work JPEG has been requested, before the bitmap is saved
        /// to the chosen path.
        /// </summary>
        private const int ProgressGetImageComplete = 50;                            //!<イメージ取得完了
        /// <summary>
        /// Set by OutputImage after the save attempt, including when saving failed or was skipped
        /// because of a cancel.
        /// </summary>
        private const int ProgressSaveImageComplete = 100;                          //!<ヒートマップ イメージ出力完了
        /// <summary>
        /// SetColorValue rejects typed colour values below this limit and puts the stored value
        /// back into the text box.
        /// </summary>
        private const int LimitOverMinValue = 3;                                    //!<色の範囲の制限値 最小値
        /// <summary>
        /// SetColorValue rejects values above this limit. The text box MaxLength of 5 set in Loaded
        /// matches the five digits of this value.
        /// </summary>
        private const int LimitOverMaxValue = 65535;                                //!<色の範囲の制限値 最大値
        /// <summary>
        /// In GetTimeInterval the index 2 selects hour_1. Used as the starting scale, and restored
        /// whenever a download is for a different camera than the previous one.
        /// </summary>
        private const int ScaleDefaultValue = 2;                                    //!<スケール 初期値
        #endregion
        #region 列挙型
        /// <summary>データ取得スレッド結果</summary>
        private enum GetDataResult
        {
            /// <summary>
            /// GetData keeps this value only when camera setup, area setup, download, list
            /// retrieval, the first data fetch and the timeline update all succeed.
            /// </summary>
            OK,                                                                     //!< データ取得OK
            GetImage_InternalErr,                                                   //!< データ取得内部エラー
            GetImage_CommunicationErr,                                              //!< データ取得通信エラー
            GetImage_FileReadErr,                                                   //!< データ取得ファイル読込エラー
            GetImage_FileWriteErr,                                                  //!< データ取得ファイル書込エラー
            /// <summary>
            /// GetData reports this only when the list call returns NoData and no PSAPI error type
            /// was recorded, so it means the range is really empty.
            /// </summary>
            GetImage_NoData,                                                        //!< データ取得データ無し
            GetImage_PsapiErr,                                                      //!< データ取得PSAPIエラー
            /// <summary>
            /// Comes from a Busy result, either returned by the list call itself or recorded as the
            /// PSAPI error type behind a NoData result.
            /// </summary>
            GetImage_Busy,                                                          //!< データ取得処理中エラー
            DispImage_InternalErr,                                                  //!< 画像表示内部エラー
        }
        /// <summary>データ出力スレッド結果</summary>
        private enum OutputResult
        {
            /// <summary>
            /// OutputImage keeps this value only when a bitmap was loaded and SaveImageData
            /// returned true.
            /// </summary>
            OK,                                                                     //!< 出力OK
            /// <summary>
            /// Sent when the work JPEG could not be produced with a code other than InternalErr. In
            /// that case no bitmap is loaded and nothing is saved.
            /// </summary>
            Err_GetImage,                                                           //!< エリア設定エラー
            /// <summary>
            /// Sent when SaveImageData returns false or throws. A cancel requested before saving
            /// also ends here, but the completion handler then shows the cancel text.
            /// </summary>
            Err_SaveImage,                                                          //!< 画像保存エラー
            Err_SaveExcel,                                                          //!< Excelファイル書き込みエラー
            Err_Internal,                                                           //!< 内部エラー
            Err_Psapi                                                               //!< Psapiエラー
        }
        /// <summary>スレッド種別</summary>
        private enum ThreadType
        {
            /// <summary>
            /// ProgressCancel uses this type to choose the confirmation text and to decide whether
            /// the operation's drawing is interrupted.
            /// </summary>
            GetData,                                                                //!< データ取得スレッド
            /// <summary>
            /// For an export, ProgressCancel only sets IsCancel, and SaveImageData checks it before
            /// writing the file.
            /// </summary>
            OutputData                                                              //!< データ出力スレッド
        }
        #endregion
        #region デリゲート
        /// <summary>データ取得スレッド終了通知デリゲート</summary>
        /// <param name="result">データ取得結果</param>
        private delegate void GetDataThreadCompletedDelegate(GetDataResult result);
        /// <summary>データ出力スレッド終了通知デリゲート</summary>
        /// <param name="result">データ出力結果</param>
        private delegate void OutputImageThreadCompletedDelegate(OutputResult result);
        #endregion
        #region Public メンバ
        /// <summary>インスタンス</summary>
        public HeatmapMainUserControl Instance
        {
            // Returns the static field set by the first control constructed, which need not be the
            // object whose property is read.
            get
            {
                return instance;
            }
        }
        #endregion
        #region Private メンバ
        /// <summary>
        /// Static, so every instance shares it. The constructor assigns it only while it is still
        /// null.
        /// </summary>
        private static HeatmapMainUserControl instance;                                                                 //!< インスタンス
        /// <summary>
        /// Cleared at the start of each download and export, set by ProgressCancel when the user
        /// confirms, and read by SaveImageData and both completion handlers.
        /// </summary>
        private bool IsCancel { get; set;                       }                     //!< 中断フラグ
        /// <summary>
        /// True while a worker runs. Both Closing handlers refuse to close the progress window
        /// while it is set. The completion handlers, the Closed handler and start failures clear
        /// it.
        /// </summary>
        private bool IsMove { get; set;                         }                     //!< 処理中フラグ
        /// <summary>
        /// Null until the first Loaded event, and handlers that start with an app check return at
        /// once until then.
        /// </summary>
        private AppManager app;                                                       //!< アプリケーション参照
        /// <summary>
        /// Taken from app.HeatmapOperation.Instance in Loaded. Downloads, drawing, colour updates
        /// and the JPEG export all go through this object.
        /// </summary>
        private CHeatmapOperation operation;                                          //!< 操作管理情報
        /// <summary>
        /// True only while UpdateSaveData restores settings into the controls. The camera and date
        /// handlers check it, but the radio button handlers do not.
        /// </summary>
        private bool loadingFlag;                                                     //!< ユーザコントロール ロード中フラグ
        /// <summary>
        /// Series from the most recent fetch. It is set to null after a failed or cancelled
        /// download, and UpdateControlEnable then disables the view controls.
        /// </summary>
        private GraphData displayData;                                                //!< 表示データ
        /// <summary>
        /// Full path chosen in the export dialog. The export thread reads it, so it is assigned
        /// before that thread starts.
        /// </summary>
        private string imageOutputPath;                                               //!< 出力イメージ 保存パス
        /// <summary>
        /// Keys 0 to 4 equal the area combo indexes. UpdateAreaInfo fills it, and the area handler
        /// reads the tooltip text from it.
        /// </summary>
        private Dictionary<int, string> areaNameList                                  //!< エリア名管理用ディクショナリ
            = new Dictionary<int, string>();

        /// <summary>
        /// Holds the progress window of whichever download or export is running. Its Closed handler
        /// sets it to null, and every later progress or message write first checks for null.
        /// </summary>
        private MessageWindow outputMessageWindow;                                      //!< 実行中表示用メッセージ

        /// <summary>
        /// Dispose(true) disposes this only when it is non-null.
        /// </summary>
        private PsAPIWpfLib.PsAPIWpfLib psapiCtrl;          //!< psapiコントロール(WindowsFormsHost用)


        /// <summary>
        /// Scale index from 0 to 3 given by the scale control. GetTimeInterval,
        /// GetTimeIntervalValue and ChangeDisplayImageTime all switch on it.
        /// </summary>
        int timeIntervalSetting = ScaleDefaultValue;                                    //!< タイムインターバル設定値

        /// <summary>
        /// Start of the range currently drawn. MinValue means nothing has been drawn yet, and the
        /// area handler checks for that before redrawing.
        /// </summary>
        DateTime displayImageStartTime = DateTime.MinValue;                         //!< 表示している画像の開始日時
        /// <summary>
        /// Inclusive end of the range currently drawn, usually at xx:59:59, which is why the
        /// interval calculations add one second.
        /// </summary>
        DateTime displayImageEndTime = DateTime.MinValue;                           //!< 表示している画像の終了日時
        /// <summary>
        /// Start of the downloaded range. The summer-time check in GetData moves it back one hour,
        /// and jumps must stay within this start and selectEndTime.
        /// </summary>
        DateTime selectStartTime = DateTime.MinValue;                               //!< データ取得で選択された開始時刻
        /// <summary>
        /// Inclusive end of the downloaded range. It is pushed one hour later in the in/out case
        /// and moved back one hour under summer time.
        /// </summary>
        DateTime selectEndTime = DateTime.MinValue;                                 //!< データ取得で選択された終了時刻
        /// <summary>
        /// Searched by GetImagePath for the file whose time is nearest a requested time.
        /// </summary>
        FileListData fileListData;                                                  //!< ファイルリストのデータ
        /// <summary>
        /// Only the reference is kept. The Closed handler drops it without stopping the thread.
        /// </summary>
        private Thread getDataThread;                                               //!< データ取得Tread
        private Thread outputImageThread;                                           //!< 出力イメージThread
        /// <summary>
        /// Handed to each progress window as LockThis, and locked by ProgressCancel while it asks
        /// for confirmation and sets the cancel flag.
        /// </summary>
        private object lockThis = new object();                                     //!< 排他制御用オブジェクト
        /// <summary>
        /// ScallChange shows a wait message when the 15-minute scale is active and the downloaded
        /// range spans at least this many days.
        /// </summary>
        private int ScallChangeInterval = 7;                                        //!< スケール変更メッセージを表示する日数
        #endregion
        #region ヒートマップ
        /// <summary>
        /// ヒートマップメインユーザコントロールコンストラクタ
        /// </summary>
        public HeatmapMainUserControl()
        {
            // Builds the XAML element tree, so the named controls used by every handler exist once
            // the constructor returns.
            InitializeComponent();

            // Only the first control created becomes the static instance. Later instances do not
            // replace it.
            if (instance == null)
            {
                instance = this;
            }
        }
        /// <summary>ヒートマップメインユーザコントロール(デストラクタ)</summary>
        ~HeatmapMainUserControl()
        {
            // Passes false, so the PSAPI control is not touched while the object is being
            // finalised.
            Dispose(false);
        }
        /// <summary>リソースの解放</summary>
        /// <param name="disposing">C#の破棄演算子(~)で破棄を行った場合はfalse</param>
        protected virtual void Dispose(bool disposing)
        {
            // The PSAPI control is disposed only on an explicit Dispose. The finalizer path does
            // not touch managed objects.
            if( disposing && (psapiCtrl != null) )
            {
                psapiCtrl.Dispose();
            }
        }
        /// <summary>リソースの破棄</summary>
        public void Dispose()
        {
            // リソースの解放
            Dispose(true);

            // ファイナライザの実行を抑制
            GC.SuppressFinalize(this);
        }
        /// <summary>モード変更時の設定</summary>
        public void setDisplayMode(bool flag)
        {
            //  表示モードを変更
            JumpDisplayImageCtrl.changeButtonMode(flag);
            // The scale slider follows the same flag as the jump buttons. Jumps pass false while
            // they redraw, and jumps and scale changes pass true in their finally blocks.
            ScallSelectCtrl.changeScaleSliderMode(flag);
        }
        /// <summary>
        /// 画像ファイル名の作成
        /// </summary>
        /// <returns>ファイル名文字列</returns>
        private string MakeImageFileName()
        {
            // Uses the drawn range rather than the downloaded range, so the suggested name matches
            // the image currently on screen.
            System.DateTime dtTemp = this.displayImageStartTime;
            System.DateTime dtTemp2 = this.displayImageEndTime;
            bool isSummerTime = false;
            // The start goes through the start-time summer-time conversion and the end through the
            // end-time conversion, both in heatmap mode, before the digits are formatted.
            System.DateTime dtTemp3 = this.app.Data.GetSummerDatetime(ExecutionMode.HeatmapMode, dtTemp, out isSummerTime);
            System.DateTime dtTemp4 = this.app.Data.GetSummerDatetimeForEndtime(ExecutionMode.HeatmapMode, dtTemp2, out isSummerTime);
            // The file name is built from the displayed start and end times after the
            // daylight-saving adjustment, plus the current colour value. For example,
            // heatmap_image_202401020900_202401021759_50.jpg.
            string message = string.Format("{0}_{1}{2:00}{3:00}{4:00}{5:00}_{6}{7:00}{8:00}{9:00}{10:00}_{11}.{12}", new object[]
            {
            "heatmap_image",
            dtTemp3.Year,
            dtTemp3.Month,
            dtTemp3.Day,
            dtTemp3.Hour,
            dtTemp3.Minute,
            dtTemp4.Year,
            dtTemp4.Month,
            dtTemp4.Day,
            dtTemp4.Hour,
            dtTemp4.Minute,
            this.ColorValueTextBox.Text,
            "jpg"
            });
            // An empty output-folder setting falls back to the desktop.
            string outputFolder = (this.app.Setting.display.imageOutputFolder != string.Empty) ? this.app.Setting.display.imageOutputFolder : this.app.GetDesktopPath();
            // The folder and name are joined with a backslash. The export dialog starts with this
            // full path filled in.
            return string.Format("{0}\\{1}", outputFolder, message);
        }
        /// <summary>文字列形式の日付をDateTimeに変更</summary>
        private DateTime ChangeDateTimeFromString(DateTime date)
        {
            // Formats only the date and parses it back, which drops the time of day. A parse
            // failure returns DateTime.MinValue after logging.
            string dateString = String.Format("{0} 00:00", date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture));
            DateTime getTime = new DateTime();
            getTime = DateTime.MinValue;
            // The string uses a fixed yyyy/MM/dd 00:00 form parsed with the invariant culture, so
            // the result does not depend on the user's date format.
            if (!DateTime.TryParse(dateString, CultureInfo.InvariantCulture, DateTimeStyles.None, out getTime))
            {
                // Failure is logged only. The caller gets the out value TryParse left, which is
                // DateTime.MinValue.
                this.app.Log.Write(String.Format("GetStartDateTime 日付変換に失敗しました"));
            }
            return getTime;
        }
        /// <summary>文字列形式の日付をDateTimeに変更</summary>
        private bool ChangeDateTime(string datetime, out DateTime date, out int time)
        {
            // Parses a saved setting such as 2024/01/02 00:00:00 with the invariant culture and
            // also returns its hour. On failure the date is MinValue, the hour is 0 and the result
            // is false.
            bool result = false;
            date = new DateTime();
            time = 0;
            if (DateTime.TryParse(datetime, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                time = date.Hour;
                result = true;
            }
            return result;
        }
        /// <summary>更新データ保存</summary>
        private void UpdateSaveData()
        {
            // While the flag is set, the selection and date handlers return early. This stops
            // restored values from being written back to the settings halfway through the restore.
            loadingFlag = true;
            // 表示カメラ周り
            if (app.Setting.display.cameraName != string.Empty)
            {
                // Takes the dictionary values as an array, and the loop index is used as the combo
                // index. This matches because UpdateCameraInfo filled the combo in the same value
                // order.
                HeatmapCameraData[] cameraList = app.Data.CameraSetting.Data.Values.ToArray();
                for (int cameraIndex = 0; cameraIndex < cameraList.Count(); cameraIndex++)
                {
                    HeatmapCameraData item = cameraList[cameraIndex];
                    // カメラ情報の選択インデックス更新
                    if (app.Setting.display.CameraId == item.No)
                    {
                        CameraSetComboBox.SelectedIndex = cameraIndex;

                        // Selects the camera in the shared setting, then gives the operation that
                        // same selection as its current camera info.
                        app.Data.CameraSetting.SelectCamera(item.No);
                        operation.CameraInfo = app.Data.CameraSetting.SelectData;
                        CameraSetComboBox.ToolTip = item.Name;

                        // 装置の選択日時リストを取得
                        List<DateTime> d = new List<DateTime>();
                        // A camera with no stored days clears the current view, but its time-zone
                        // data is still copied below.
                        if (operation.GetExistDaysDataList(item.No, 0, ref d) == PsaipResultCode.NoData)
                        {
                            ClearImageTime();
                            // 画像情報表示をクリア
                            operation.HeatmapClearDrawInfo();
                            displayImageStartTime = DateTime.MinValue;
                            displayImageEndTime = DateTime.MinValue;
                            selectStartTime = DateTime.MinValue;
                            selectEndTime = DateTime.MinValue;
                            displayData = null;

                            UpdateControlEnable();
                        }

                        // Reads the camera's stored record and copies its time-zone and
                        // summer-time fields one by one onto the operation's camera info. The
                        // other fields stay as SelectData supplied them.
                        HeatmapCameraData m_Data = operation.HeatmapCameDateRead(item.No);
                        operation.CameraInfo.CgiTimezone = m_Data.CgiTimezone;
                        operation.CameraInfo.CgiStime = m_Data.CgiStime;
                        operation.CameraInfo.CgiStimesMon = m_Data.CgiStimesMon;
                        operation.CameraInfo.CgiStimesWeek = m_Data.CgiStimesWeek;
                        operation.CameraInfo.CgiStimesDotw = m_Data.CgiStimesDotw;
                        operation.CameraInfo.CgiStimesHour = m_Data.CgiStimesHour;
                        operation.CameraInfo.CgiStimesAmpm = m_Data.CgiStimesAmpm;
                        operation.CameraInfo.CgiStimeeMon = m_Data.CgiStimeeMon;
                        operation.CameraInfo.CgiStimeeWeek = m_Data.CgiStimeeWeek;
                        operation.CameraInfo.CgiStimeeDotw = m_Data.CgiStimeeDotw;
                        operation.CameraInfo.CgiStimeeHour = m_Data.CgiStimeeHour;
                        operation.CameraInfo.CgiStimeeAmpm = m_Data.CgiStimeeAmpm;
                        operation.CameraInfo.Timezone = m_Data.Timezone;
                        // Stops at the first camera whose number matches the saved camera number.
                        break;
                    }
                }
            }
            // When the saved camera is not found, the first camera is chosen and saved. With no
            // cameras, downloading is disabled.
            if (CameraSetComboBox.SelectedIndex < 0)
            {
                if (CameraSetComboBox.Items.Count > 0)
                {
                    CameraSetComboBox.SelectedIndex = 0;
                    // Takes the first dictionary value, which is the camera shown at combo index
                    // 0.
                    HeatmapCameraData item = app.Data.CameraSetting.Data.Values.First();
                    app.Data.CameraSetting.SelectCamera(item.No);
                    CameraSetComboBox.ToolTip = item.Name;
                    app.Setting.display.cameraName = item.Name;
                    app.Setting.display.CameraId = item.No;
                }
                else
                {
                    DownLoadButton.IsEnabled = false;
                }
            }
            // 表示開始・終了日付
            UpdateExistsDate();
            // A saved end date is applied only when it parses. An unreadable value leaves the
            // picker as it was.
            if (app.Setting.display.endTime != string.Empty)
            {
                DateTime result;
                int resultHour = 0;
                if (ChangeDateTime(app.Setting.display.endTime, out result, out resultHour))
                {
                    EndDateControl.SelectedDate = result;
                }
            }
            else
            {
                // With no saved end date the range ends today. With no saved start date it begins
                // yesterday, a two-day span.
                EndDateControl.SelectedDate = DateTime.Now;
            }
            if (app.Setting.display.startTime != string.Empty)
            {
                DateTime result;
                int resultHour = 0;
                if (ChangeDateTime(app.Setting.display.startTime, out result, out resultHour))
                {
                    StartDateControl.SelectedDate = result;
                }
            }
            else
            {
                StartDateControl.SelectedDate = DateTime.Now.AddDays(-1);
            }
            // ヒートマップ種別
            RetentionRadioButton.IsChecked = (app.Setting.display.heatmapKind == HeatmapKind.Retention);
            // Both buttons are set, and the Checked handler redraws using the current display
            // times.
            CountRadioButton.IsChecked = (app.Setting.display.heatmapKind == HeatmapKind.Usercount);
            // 色の範囲
            app.SensitivityChangeText = true;
            // The slider gets the converted position of the stored value for the current kind,
            // while the exact value stays in the settings.
            ColorValueSlider.Value = (app.Setting.display.heatmapKind == HeatmapKind.Usercount)
                ? app.SetColorConvertYValue(app.Setting.display.heatmapCountColorValue)
                : app.SetColorConvertYValue(app.Setting.display.heatmapRetentionColorValue);
            // エリア設定
            AreaSetComboBox.SelectedIndex = (int)app.Setting.display.heatmapAreaType;
            loadingFlag = false;
        }
        /// <summary>画像データの保存</summary>
        /// <param name="filepath">保存パス</param>
        /// <param name="bmp">保存画像イメージ</param>
        /// <returns>true:保存成功 false:保存失敗</returns>
        private bool SaveImageData(string filepath, Bitmap bmp)
        {
            try
            {
                // Checks for a cancel requested during image retrieval before anything is written.
                if (IsCancel)
                {
                    // Returning false makes OutputImage report Err_SaveImage. Because IsCancel is
                    // set, OutputImageThreadCompleted then shows the cancel text instead of an
                    // error.
                    return false;
                }

                // GetDirectoryName takes the folder part of the chosen path, and CreateDirectory
                // also creates any missing parent folders.
                string folder = Path.GetDirectoryName(filepath);
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                // ".jpg" is appended only when that text appears nowhere in the path, so the file
                // is always saved as JPEG.
                if (filepath.LastIndexOf(".jpg") < 0)
                {
                    filepath += ".jpg";
                }
                // The caller owns the bitmap and disposes it after this returns, whether or not
                // the save succeeded.
                bmp.Save(filepath, ImageFormat.Jpeg);
            }
            catch (Exception e)
            {
                app.Log.Write(string.Format("画像データの保存失敗;{0}", e.ToString()));
                // Every failure, whether from creating the folder or from encoding, is logged and
                // reported as false rather than thrown.
                return false;
            }
            return true;
        }
        /// <summary>カメラ情報更新</summary>
        private void UpdateCameraInfo(CameraSettingData setting)
        {
            // Runs on every Loaded event, so the items are cleared before the combo is refilled
            // from the current settings.
            CameraSetComboBox.Items.Clear();
            // With no cameras the whole control is disabled, and only the status message explains
            // why.
            if (setting.Data.Count == 0)
            {
                IsEnabled = false;
                this.StatusCtrl.LoadedFlag = false;
                    SetStatusMessage(StatusType.Error, Properties.Resources.STR_MSG_038);
                return;
            }
            // Items follow the dictionary's value order. The selection handler and UpdateSaveData
            // both turn a combo index back into a camera by that same order.
            CameraSetComboBox.IsEnabled = true;
            foreach (HeatmapCameraData cameraItem in setting.Data.Values)
            {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = cameraItem.Name;
                CameraSetComboBox.Items.Add(item);
            }
            return;
        }
        /// <summary>エリア情報更新</summary>
        private void UpdateAreaInfo()
        {
            // The combo and the tooltip dictionary are cleared and rebuilt together so their
            // indexes stay equal.
            AreaSetComboBox.Items.Clear();
            areaNameList.Clear();
            ComboBoxItem item = new ComboBoxItem();
            // Index 0 is the whole-area entry. Indexes 1 to 4 show each preset's saved name, or a
            // default resource string when that name is empty.
            item.Content = Properties.Resources.STR_DISP_006;
            // The key is the item count before the item is added, so each key equals that item's
            // combo index.
            areaNameList.Add(AreaSetComboBox.Items.Count, item.Content.ToString());
            AreaSetComboBox.Items.Add(item);
            item = new ComboBoxItem();
            item.Content = (app.Setting.heatmap.preset1.Name == string.Empty) ? Properties.Resources.STR_DISP_007 : app.Setting.heatmap.preset1.Name;
            areaNameList.Add(AreaSetComboBox.Items.Count, item.Content.ToString());
            AreaSetComboBox.Items.Add(item);
            item = new ComboBoxItem();
            item.Content = (app.Setting.heatmap.preset2.Name == string.Empty) ? Properties.Resources.STR_DISP_008 : app.Setting.heatmap.preset2.Name;
            areaNameList.Add(AreaSetComboBox.Items.Count, item.Content.ToString());
            AreaSetComboBox.Items.Add(item);
            item = new ComboBoxItem();
            item.Content = (app.Setting.heatmap.preset3.Name == string.Empty) ? Properties.Resources.STR_DISP_009 : app.Setting.heatmap.preset3.Name;
            areaNameList.Add(AreaSetComboBox.Items.Count, item.Content.ToString());
            AreaSetComboBox.Items.Add(item);
            item = new ComboBoxItem();
            item.Content = (app.Setting.heatmap.preset4.Name == string.Empty) ? Properties.Resources.STR_DISP_010 : app.Setting.heatmap.preset4.Name;
            areaNameList.Add(AreaSetComboBox.Items.Count, item.Content.ToString());
            AreaSetComboBox.Items.Add(item);
        }
        /// <summary>日付範囲が一か月を超えていないかチェック</summary>
        /// <param name="startDatetime">開始日時</param>
        /// <param name="endDatetime">終了日時</param>
        /// <returns></returns>
        private bool CheckSelectPeriod(DateTime startDatetime, DateTime endDatetime)
        {
            // AddMonths clamps to the month's last day. For example, a start of Jan 31 gives Feb
            // 29 (Feb 28 in a non-leap year), so the latest allowed end is Feb 28 (Feb 27).
            DateTime monCheckStart = startDatetime.AddMonths(1); // 開始日から一か月後
            // For a start of Mar 15, monCheckStart is Apr 15 and the last allowed end is Apr 14,
            // so Apr 15 or later fails.
            DateTime monCheckEnd = monCheckStart.AddDays(-1);   // 開始日から一か月後の前日
            if (endDatetime > monCheckEnd)
            {
                // Moves the end picker to the last allowed day before reporting failure.
                EndDateControl.SelectedDate = monCheckEnd;
                return false;
            }
            return true;
        }
        /// <summary>データ取得パラメータのチェック</summary>
        /// <returns>チェック結果</returns>
        /// <remarks>処理完了でデータを取得する為必ずtrueを返します。データ表示をしない場合はチェック条件を付ける必要があります。</remarks>
        private bool CheckGetDataParameter()
        {
            // 日付部のみで検索する為時刻情報を削除 00:00:00
            DateTime startDatetime = DateTime.Parse(string.Format("{0}/{1}/{2}", StartDateControl.SelectedDate.Year, StartDateControl.SelectedDate.Month, StartDateControl.SelectedDate.Day), CultureInfo.InvariantCulture);
            // 日付部のみで検索する為時刻情報を削除 00:00:00
            DateTime endDatetime = DateTime.Parse(string.Format("{0}/{1}/{2}", EndDateControl.SelectedDate.Year, EndDateControl.SelectedDate.Month, EndDateControl.SelectedDate.Day), CultureInfo.InvariantCulture);
            // 一月加算加減
            DateTime nextMonth = startDatetime.AddMonths(1);
            // The same one-month rule as CheckSelectPeriod. For example, a start of Jan 15 allows
            // ends up to Feb 14.
            DateTime lastMonth = nextMonth.AddDays(-1);

            // A reversed range marks both pickers as errors and shows a warning. Changing either
            // date clears both marks again.
            if (startDatetime > endDatetime)
            {
                StartDateControl.IsError = true;
                EndDateControl.IsError = true;
                SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_041);
                return false;
            }
            else if (endDatetime > lastMonth)
            {
                StartDateControl.IsError = true;
                EndDateControl.IsError = true;
                SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_042);
                return false;
            }
            // The operation fills this with the download period for the chosen camera and heatmap
            // kind, and it is compared with the caution threshold from the common settings.
            int intPeriod = 0;
            operation.CheckDownloadPeriodWarning(startDatetime, endDatetime, app.Data.CameraSetting.SelectData.No
                , (int)(app.Setting.display.heatmapKind), ref intPeriod);
            // Ranges whose reported download period reaches the configured number of days ask for
            // confirmation. Cancel, the default, aborts the download.
            if (intPeriod >= app.Setting.common.CautionLabelPeriodDay)
            {
                if (MessageBox.Show(app.CurrentWindow, Properties.Resources.STR_MSG_053
                , Properties.Resources.STR_STATUS_001, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation
                , MessageBoxResult.Cancel) == MessageBoxResult.Cancel)
                {
                    return false;
                }
            }
            // Reached only when the range is valid and any large-period warning was confirmed with
            // OK.
            return true;
        }
        /// <summary>画像表示時刻のクリア</summary>
        private void ClearImageTime()
        {
            ImageTime.Text = string.Empty;
        }
        /// <summary>画像表示</summary>
        /// <param name="startDatetime">開始日時</param>
        /// <param name="endDatetime">終了日時</param>
        /// <returns>結果</returns>
        private Heatmap.Common.SystemEnum.PsaipResultCode DisplayImage(DateTime startDatetime, DateTime endDatetime)
        {
            // Every handler that redraws, including kind changes, area changes, timeline
            // selections and jumps, passes through here.
            app.Log.Write(string.Format("イメージ画像表示 開始日付 = {0}, 終了日付 = {1}", startDatetime, endDatetime));
            // The control is disabled during drawing and re-enabled in finally, whatever the
            // outcome.
            this.IsEnabled = false;

            // Stored before drawing, so a failed draw still leaves these as the current range that
            // jumps, redraws and the export name use.
            displayImageStartTime = startDatetime;
            displayImageEndTime = endDatetime;

            // PSAPI expects 0 for user count and 1 for retention.
            long heatmapKind = (app.Setting.display.heatmapKind == HeatmapKind.Retention) ? 1 : 0;   // ヒートマップの種類(0 = ユーザーカウント数, 1 = 滞留率)
            TimeIntervalType timeSpanKind = GetTimeInterval();   // 時間間隔の種類。使用できない値なら最小時間間隔
            // Reads the area from the combo on each call, so every redraw uses the preset
            // currently selected.
            HeatmapAreaType areaType = (HeatmapAreaType)(this.FindName("AreaSetComboBox") as System.Windows.Controls.ComboBox).SelectedIndex;
            char[,] areaData = GetAreaData(areaType);
            // Shows the converted time range before drawing. It is cleared again below if drawing
            // fails.
            ImageTime.Text = app.Data.GetImageTimeString(ExecutionMode.HeatmapMode, startDatetime, endDatetime);     // 画像表示時刻の更新

            PsaipResultCode result = PsaipResultCode.InternalErr;
            try
            {
                // Drawing is done in order: clear, set the area, draw. Each step runs only when
                // the one before returned Ok, and the first failure code is the one reported.
                result = operation.HeatmapClearDrawInfo();
                if (result != PsaipResultCode.Ok)
                {
                    app.Log.Write(string.Format("ヒートマップ画像のクリア失敗 Code={0}", result));
                }
                else
                {
                    result = app.HeatmapOperation.SetHeatmapDisplayArea(areaData);
                    if (result != PsaipResultCode.Ok)
                    {
                        app.Log.Write(string.Format("エリア設定失敗 Code={0}", result));
                    }
                    else
                    {
                        result = operation.HeatmapDrawImage(startDatetime, endDatetime, heatmapKind, timeSpanKind);
                        if (result != PsaipResultCode.Ok)
                        {
                            app.Log.Write(string.Format("ヒートマップ描画失敗 Code={0}", result));
                        }
                    }
                }
                // NoData and CameraOver are informational. PSAPI failures and other failures are
                // errors, with details appended by the matching helper.
                if (result != PsaipResultCode.Ok)
                {
                    if (result == PsaipResultCode.NoData)
                    {
                        SetStatusMessage(StatusType.Information, Properties.Resources.STR_MSG_043);
                    }
                    else if (result == PsaipResultCode.CameraOver)
                    {
                        SetStatusMessage(StatusType.Information, Properties.Resources.STR_MSG_044);
                    }
                    else if (result == PsaipResultCode.PsapiErr)
                    {
                        SetStatusMessage(StatusType.Error, operation.WritePsapiExceptionString(Properties.Resources.STR_MSG_062));
                    }
                    else
                    {
                        SetStatusMessage(StatusType.Error, app.WriteExceptionString(Properties.Resources.STR_MSG_003));
                    }
                    ClearImageTime();
                }
            }
            catch (Exception e)
            {
                app.Log.Write(string.Format("ヒートマップ画像表示エラー\n{0}", e.ToString()));
                // An exception is logged only. No status message is set for it here, unlike the
                // result codes above.
                result = PsaipResultCode.InternalErr;
            }
            finally
            {
                this.IsEnabled = true;
            }
            // Callers in this control ignore the returned code, because the status bar already
            // carries any message.
            return result;
        }

        /// <summary>出力対象一覧を返す</summary>
        private List<bool> GetOutputLineList()
        {
            List<bool> outDispLine = new List<bool>();
            // Builds one flag per entry in the first series. It requires displayData to hold at
            // least one series.
            for (int j = 0; j < displayData.DataList.First().DataList.Count; j++)
            {
                outDispLine.Add(true);
            }
            return outDispLine;
        }

        /// <summary>日付リスト更新</summary>
        private bool UpdateExistsDate()
        {
            // Returns true only when a camera is selected and its day list came back Ok.
            bool result = false;
            try
            {
                List<DateTime> displayList = new List<DateTime>();
                // Needs a selected camera. Without one, or when the day list call does not return
                // Ok, both pickers are given null below.
                if (app.Data.CameraSetting.SelectData != null
                    && operation.GetExistDaysDataList(
                        app.Data.CameraSetting.SelectData.No, 0, ref displayList) == PsaipResultCode.Ok)
                {
                    // Both pickers receive the same list of days that have stored data for this
                    // camera.
                    StartDateControl.SetExistsDate(ExecutionMode.HeatmapMode, displayList);
                    EndDateControl.SetExistsDate(ExecutionMode.HeatmapMode, displayList);
                    result = true;
                }
            }
            catch (Exception e)
            {
                app.Log.Write(string.Format("ヒートマップデータ日付リスト更新失敗 {0}", e.ToString()));
                string exceptionMessage = e.ToString();
                string errMessage = Properties.Resources.STR_MSG_003 + "[" + exceptionMessage + "]";
                this.SetStatusMessage(StatusType.Error, errMessage);
            }
            // Also reached after an exception, so the pickers do not keep the previous camera's
            // days.
            if (!result)
            {
                StartDateControl.SetExistsDate(ExecutionMode.HeatmapMode, null);
                EndDateControl.SetExistsDate(ExecutionMode.HeatmapMode, null);
            }
            return result;
        }
        /// <summary>DatePickerのSelectedDateから開始時刻を取得</summary>
        /// <returns>開始時刻</returns>
        private DateTime GetStartDateTime()
        {
            // Returns midnight of the chosen start day, or MinValue when the reformatted date does
            // not parse.
            return ChangeDateTimeFromString(StartDateControl.SelectedDate);
        }
        /// <summary>DatePickerのSelectedDateから終了時刻を取得</summary>
        /// <returns>終了時刻</returns>
        private DateTime GetEndDateTime()
        {
            DateTime endTime = ChangeDateTimeFromString(EndDateControl.SelectedDate);
            // Makes the end inclusive through the last second of the chosen day. For example,
            // 2024/01/02 becomes 2024/01/02 23:59:59.
            endTime = endTime.AddDays(1).AddSeconds(-1);
            return endTime;
        }
        /// <summary>
        /// ステータスメッセージ設定
        /// </summary>
        /// <param name="type">メッセージ種別</param>
        /// <param name="message">メッセージ</param>
        private void SetStatusMessage(StatusType type, string message)
        {
            // Every status message in this control goes through here to the status control at the
            // bottom of the screen.
            StatusCtrl.SetStatusMessage(type, message);
        }
        /// <summary>
        /// ステータスメッセージをクリア
        /// </summary>
        private void ClearStatusMessage()
        {
            StatusCtrl.ClearStatusMessage();
        }
        /// <summary>指定した日時に近い画像パスを返す</summary>
        /// <param name="datetime">指定日時</param>
        /// <returns>ファイルパス</returns>
        private string GetImagePath(DateTime datetime)
        {
            string imagePath = string.Empty;
            // Starting from the largest span lets the first file win the first comparison. Later
            // files replace it only when strictly nearer.
            TimeSpan abstime = TimeSpan.MaxValue;
            TimeSpan dataSpan;
            foreach (FileBaseData item in fileListData.DataList)
            {
                // Absolute distance to the target time. On a tie the earlier file in the list
                // wins, and an empty list returns an empty string.
                dataSpan = item.DateTime > datetime ? item.DateTime - datetime : datetime - item.DateTime;
                if (abstime > dataSpan)
                {
                    abstime = dataSpan;
                    imagePath = item.FilePath;
                }
            }
            return imagePath;
        }
        /// <summary>時刻スケールの設定値に応じて、時刻スケールを返す</summary>
        /// <returns>時刻の間隔</returns>
        private TimeIntervalType GetTimeInterval()
        {
            // Any setting outside 0–3 falls back to the finest scale, 15 minutes.
            TimeIntervalType typeSpan = TimeIntervalType.min_15;
            // Index 0 is the coarsest scale, 24 hours, and index 3 the finest, 15 minutes.
            switch (timeIntervalSetting)
            {
                case 0:
                    typeSpan = TimeIntervalType.hour_24;
                    break;
                case 1:
                    typeSpan = TimeIntervalType.hour_12;
                    break;
                case 2:
                    typeSpan = TimeIntervalType.hour_1;
                    break;
                case 3:
                    typeSpan = TimeIntervalType.min_15;
                    break;
            }
            return typeSpan;
        }
        /// <summary>現在選択中の時刻スケールから、送り量を返す（送り量は時間単位で計算)</summary>
        /// <returns>時刻間隔(時間)</returns>
        private double GetTimeIntervalValue()
        {
            // Stays 0 when the scale index is outside 0–3, so a jump by this step would leave the
            // range where it is.
            double timeSpance = 0;
            int fullMinute = 0;
            // Adds one second because the displayed end time is inclusive (xx:59:59). Without it a
            // full day would count as 1439 minutes instead of 1440. For example, 00:00:00–23:59:59
            // gives 1440 minutes, so at the 24-hour scale the step is 24 hours.
            TimeSpan selectSpan = displayImageEndTime.AddSeconds(1) - displayImageStartTime;
            switch (timeIntervalSetting)
            {
                case 0:
                    // Integer division counts whole 24-hour blocks. A span of two days steps 48
                    // hours, and a span shorter than one day falls back to one block of 24 hours.
                    fullMinute = ((int)selectSpan.TotalMinutes) / 1440;
                    if (fullMinute != 0)
                    {
                        timeSpance = 24 * fullMinute;
                    }
                    else
                    {
                        timeSpance = 24;
                    }
                    break;
                case 1:
                    // Counts whole 12-hour blocks in the span, with a minimum of one block when
                    // the span is shorter.
                    fullMinute = ((int)selectSpan.TotalMinutes) / 720;
                    if (fullMinute != 0)
                    {
                        timeSpance = 12 * fullMinute;
                    }
                    else
                    {
                        timeSpance = 12;
                    }
                    break;
                case 2:
                    // Counts whole hours in the span, with a minimum of one hour when the span is
                    // shorter.
                    fullMinute = ((int)selectSpan.TotalMinutes) / 60;
                    if (fullMinute != 0)
                    {
                        // For example, 10:00–12:59:59 is 180 minutes, so each jump at the 1-hour
                        // scale moves the range 3 hours.
                        timeSpance = fullMinute;
                    }
                    else
                    {
                        timeSpance = 1;
                    }
                    break;
                case 3:
                    // Counts whole 15-minute blocks, at 0.25 hours each. For example, a one-hour
                    // span gives 4 × 0.25 = 1.0 hour.
                    fullMinute = ((int)selectSpan.TotalMinutes) / 15;
                    // This scale has no minimum step, so a drawn span under 15 minutes gives a
                    // step of 0.
                    timeSpance = 0.25 * fullMinute;
                    break;
            }
            return timeSpance;
        }
        /// <summary>指定した時間間隔に合わせ、指定された開始日時終了日時を指定間隔の最初と最後の日時に変更する</summary>
        /// <param name="start">開始日時</param>
        /// <param name="end">終了日時</param>
        private void ChangeDisplayImageTime(ref DateTime start, ref DateTime end)
        {
            // Stays 0 for an index outside 0–3, so the range is returned unchanged below.
            int minute = 0;
            // Uses the same inclusive-end adjustment as GetTimeIntervalValue, so a range that
            // already covers whole intervals has a remainder of 0.
            TimeSpan selectSpan = end.AddSeconds(1) - start;
            switch (timeIntervalSetting)
            {
                case 0:
                    // A non-zero remainder means the range does not fit the scale. For example,
                    // 10:00–13:59:59 at the 24-hour scale is 240 minutes, and 240 % 1440 ≠ 0.
                    minute = ((int)selectSpan.TotalMinutes) % 1440;
                    break;
                case 1:
                    minute = ((int)selectSpan.TotalMinutes) % 720;
                    break;
                case 2:
                    minute = ((int)selectSpan.TotalMinutes) % 60;
                    break;
                case 3:
                    minute = ((int)selectSpan.TotalMinutes) % 15;
                    break;
            }
            // A range already aligned to the scale is returned unchanged. Otherwise both ends are
            // widened outward to interval boundaries below.
            if (minute == 0)
            {
                return;
            }
            switch (timeIntervalSetting)
            {
                case 0:
                    // Widens both ends to whole days. For example, 10:00–13:59:59 becomes
                    // 00:00:00–23:59:59 of the same day.
                    start = new DateTime(start.Year, start.Month, start.Day, 0, 0, 0);
                    end = new DateTime(end.Year, end.Month, end.Day, 23, 59, 59);
                    break;
                case 1:
                    // Snaps to the half day that contains each end: 00:00–11:59:59 or
                    // 12:00–23:59:59.
                    if (0 <= start.Hour && start.Hour <= 11)
                        start = new DateTime(start.Year, start.Month, start.Day, 0, 0, 0);
                    else
                        start = new DateTime(start.Year, start.Month, start.Day, 12, 0, 0);
                    if (0 <= end.Hour && end.Hour <= 11)
                        end = new DateTime(end.Year, end.Month, end.Day, 11, 59, 59);
                    else
                        end = new DateTime(end.Year, end.Month, end.Day, 23, 59, 59);
                    break;
                case 2:
                    // Rounds the start down to the hour and the end up to hh:59:59. For example,
                    // 10:20–12:05 becomes 10:00:00–12:59:59.
                    start = new DateTime(start.Year, start.Month, start.Day, start.Hour, 0, 0);
                    end = new DateTime(end.Year, end.Month, end.Day, end.Hour, 59, 59);
                    break;
                case 3:
                    // Rounds the start down to the quarter hour that contains it. For example,
                    // 10:37 becomes 10:30:00.
                    if (0 <= start.Minute && start.Minute <= 14)
                        start = new DateTime(start.Year, start.Month, start.Day, start.Hour, 0, 0);
                    else if (15 <= start.Minute && start.Minute <= 29)
                        start = new DateTime(start.Year, start.Month, start.Day, start.Hour, 15, 0);
                    else if (30 <= start.Minute && start.Minute <= 44)
                        start = new DateTime(start.Year, start.Month, start.Day, start.Hour, 30, 0);
                    else if (45 <= start.Minute && start.Minute <= 59)
                        start = new DateTime(start.Year, start.Month, start.Day, start.Hour, 45, 0);
                    // Extends the end to the last second of its quarter hour. For example, 10:37
                    // becomes 10:44:59.
                    if (0 <= end.Minute && end.Minute <= 14)
                        end = new DateTime(end.Year, end.Month, end.Day, end.Hour, 14, 59);
                    else if (15 <= end.Minute && end.Minute <= 29)
                        end = new DateTime(end.Year, end.Month, end.Day, end.Hour, 29, 59);
                    else if (30 <= end.Minute && end.Minute <= 44)
                        end = new DateTime(end.Year, end.Month, end.Day, end.Hour, 44, 59);
                    else if (45 <= end.Minute && end.Minute <= 59)
                        end = new DateTime(end.Year, end.Month, end.Day, end.Hour, 59, 59);
                    break;
            }
            return;
        }
        /// <summary>表示データの有無に応じて、コントロールの有効無効を更新する</summary>
        private void UpdateControlEnable()
        {
            // With no data, every view control is disabled and the timeline is hidden. The output
            // button is left in its current state.
            if (displayData == null || displayData.DataList.Count == 0)
            {
                // Each grid is disabled as a whole, which also disables the controls inside it.
                DisplaySelectAreaGrid.IsEnabled = false;
                AdjustRgbValieGrid.IsEnabled = false;
                TimeLineBarGrid.Visibility = System.Windows.Visibility.Hidden;
                ImageSelectAreaGrid.IsEnabled = false;
                return;
            }
            // With data present, the grids are enabled and the timeline is shown again before the
            // output button is decided.
            DisplaySelectAreaGrid.IsEnabled = true;
            AdjustRgbValieGrid.IsEnabled = true;
            TimeLineBarGrid.Visibility = System.Windows.Visibility.Visible;
            ImageSelectAreaGrid.IsEnabled = true;
            // 出力イメージがある場合のみ出力ボタンを有効にする
            bool outputEnable = false;
            // The output button is enabled only when the operation reports a drawn JPEG path.
            if (operation != null && operation.GetJpegDataFullPath() != string.Empty)
            {
                // A non-empty path from the operation means a drawn JPEG exists to export.
                outputEnable = true;
            }
            OutputButton.IsEnabled = outputEnable;
        }
        /// <summary>プログレスダイアログ中断可能か聞いて、可能なら描画を中断する。そして、キャンセルしたかどうかのフラグを返す</summary>
        /// <param name="type">何の処理をしているかのタイプ</param>
        /// <returns>キャンセルしたかどうかのフラグ</returns>
        private bool ProgressCancel(ThreadType type)
        {
            // Starts as OK but is always replaced by the dialog's answer inside the lock.
            MessageBoxResult result = MessageBoxResult.OK;
            // The same lock object is passed to the message window as LockThis. This keeps the
            // confirmation and the cancel flag consistent with the window's own handling.
            lock (lockThis)
            {
                string message = (type == ThreadType.GetData) ? Properties.Resources.STR_MSG_055 : Properties.Resources.STR_MSG_058;
                // The prompt is owned by the progress window so it appears above it. Its default
                // button is Cancel, so pressing Enter keeps the work running.
                result = MessageBox.Show(this.outputMessageWindow, message, Properties.Resources.STR_MSG_070, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation, MessageBoxResult.Cancel);
                if (result == MessageBoxResult.OK)
                {
                    if (type == ThreadType.GetData)
                    {
                        // Only a data download is interrupted at the operation level. An export is
                        // stopped only through IsCancel, which SaveImageData checks before
                        // writing.
                        operation.HeatmapDrawCancelInterrupt();
                        // After the interrupt request, the progress window's message is replaced
                        // with another status resource.
                        outputMessageWindow.Message = Properties.Resources.STR_STATUS_011;
                    }
                    // Set for both kinds of work. Each worker's completion handler then shows its
                    // cancel text whatever result it received.
                    IsCancel = true;
                }
            }
            if (result != MessageBoxResult.OK)
            {
                // Declining leaves IsCancel unchanged and the worker running.
                return false;
            }
            return true;
        }
        /// <summary>入力された値を色の範囲の値に代入してそれに合わせた表示をする</summary>
        private void SetColorValue()
        {
            int getValue;
            // Accepts only integers from 3 to 65535. Anything else restores the stored value for
            // the current kind and shows an error.
            if ((!int.TryParse(this.ColorValueTextBox.Text, out getValue)) || getValue < LimitOverMinValue || LimitOverMaxValue < getValue)
            {
                ColorValueTextBox.Text = (app.Setting.display.heatmapKind == HeatmapKind.Usercount)
                ? app.Setting.display.heatmapCountColorValue.ToString()
                : app.Setting.display.heatmapRetentionColorValue.ToString();
                SetStatusMessage(StatusType.Error, Properties.Resources.STR_MSG_045);
                return;
            }
            // An unchanged value is skipped so that re-entering the same number does not move the
            // slider.
            if (getValue != app.SensitivityValue)
            {
                // Stored first so that the slider handler, which copies the setting back into
                // SensitivityValue, agrees with the typed number.
                app.SensitivityValue = getValue;
                // Set before the slider moves so the slider handler keeps this typed value and
                // does not round it through the slider's 0–99 scale.
                app.SensitivityChangeText = true;
                if (app.Setting.display.heatmapKind == HeatmapKind.Usercount)
                {
                    // Only the value for the current kind changes. The other kind keeps its own
                    // stored value until it is selected.
                    app.Setting.display.heatmapCountColorValue = app.SensitivityValue;
                }
                else
                {
                    app.Setting.display.heatmapRetentionColorValue = app.SensitivityValue;
                }
                // Moving the slider raises its ValueChanged handler, which writes the camera's
                // colour data and updates the drawing. If the converted position equals the
                // current one, WPF raises no change.
                ColorValueSlider.Value = app.SetColorConvertYValue(getValue);
            }
        }
        #endregion ヒートマップ
        #region スレッド用メソッド
        /// <summary>
        /// データ取得スレッド向けメソッドです
        /// </summary>
        private void GetData()
        {
            //カルチャ設定
            app.SetCulture();

            // Each return below first sends a result through this delegate with Dispatcher.Invoke,
            // so GetDataThreadCompleted runs on the UI thread.
            GetDataThreadCompletedDelegate dele = new GetDataThreadCompletedDelegate(GetDataThreadCompleted);
            // データ取得の結果
            GetDataResult retValue = GetDataResult.OK;
            // データ取得関連
            PsaipResultCode resultCode = PsaipResultCode.InternalErr;
            // These locals are filled inside the UI-thread block below, and the Wait after that
            // block holds the worker until they are set.
            DateTime startDatetime = DateTime.MinValue;
            DateTime endDatetime = DateTime.MinValue;
            long heatmapKind = 0;
            long totalKind = 0;
            // This 64×64 default is replaced inside the UI block by the array for the chosen area.
            char[,] setAreaData = new char[64, 64];
            bool in_out_flag = false;
            // データ取得条件設定
            Dispatcher.BeginInvoke((Action)((() =>
            {
                // データ取得情報の判定
                startDatetime = GetStartDateTime();
                endDatetime = GetEndDateTime();
                // The operation decides from the range whether the in/out case applies. The same
                // flag is passed later to camera setup and to the download.
                in_out_flag = operation.DownloadInOutCheck(startDatetime, endDatetime);
                if (in_out_flag)
                {
                    // When the operation reports the in/out condition, the end is pushed out by
                    // one hour. The pushed value is what gets stored as the selected range and the
                    // timeline limits.
                    endDatetime = endDatetime.AddHours(1);
                }
                selectStartTime = startDatetime;
                selectEndTime = endDatetime;

                // ヒートマップ表示選択のデータ保管
                app.Data.HeatmapDownloadStartDate = this.selectStartTime;
                app.Data.HeatmapDownloadEndDate = this.selectEndTime;
                // ヒートマップ表者区分(Psapi用)
                heatmapKind = app.Setting.display.heatmapKind == HeatmapKind.Usercount ? 0 : 1;
                //ヒートマップ集計区分(Psapi用)
                totalKind = 0;
                // Data is always fetched at the finest 15-minute interval. Coarser scales are
                // built from it later through GetHeatmapManagerData.
                operation.interval = TimeIntervalType.min_15;
                //　データ取得ボタン処理
                app.Log.Write(string.Format("ヒートマップ 表示ボタン押下 開始時刻={0} 終了時刻={1} ファイル種別={2} 累積種別={3}"
                    , startDatetime, endDatetime, "人数カウント", totalKind == 0 ? "時間毎" : "累積"));
                // データ取得
                // エリア設定
                HeatmapAreaType type = (HeatmapAreaType)(this.FindName("AreaSetComboBox") as System.Windows.Controls.ComboBox).SelectedIndex;
                setAreaData = GetAreaData(type);
            }))).Wait();
            #region 解析・保存メイン処理
            // ヒートマップカメラ設定
            // 対象カメラ設定
            try
            {
                // Camera setup runs first. If it throws or fails, the worker reports and returns
                // before the area is set.
                resultCode = operation.HeatmapInitSetting(startDatetime, endDatetime, in_out_flag);
            }
            catch (Exception e)
            {
                app.Log.Write(string.Format("ヒートマップカメラ設定エラー\n{0}", e.ToString()));
                app.SetExceptionString(e.ToString());
                retValue = GetDataResult.GetImage_InternalErr;
                Dispatcher.Invoke(dele, retValue);
                return;
            }
            // Only PSAPI and communication failures get their own result codes here. Any other
            // code is reported as internal.
            if (resultCode != PsaipResultCode.Ok)
            {
                app.Log.Write(string.Format("ヒートマップカメラ設定失敗 戻り値={0}", resultCode));
                if (resultCode == PsaipResultCode.PsapiErr)
                {
                    retValue = GetDataResult.GetImage_PsapiErr;
                }
                else if (resultCode == PsaipResultCode.CommunicationErr)
                {
                    retValue = GetDataResult.GetImage_CommunicationErr;
                }
                else
                {
                    retValue = GetDataResult.GetImage_InternalErr;
                }
                Dispatcher.Invoke(dele, retValue);
                return;
            }
            // エリア設定
            try
            {
                resultCode = app.HeatmapOperation.SetHeatmapDisplayArea(setAreaData);
            }
            catch (Exception e)
            {
                app.Log.Write(string.Format("ヒートマップエリア設定エラー\n{0}", e.ToString()));
                app.SetExceptionString(e.ToString());
                retValue = GetDataResult.GetImage_InternalErr;
                Dispatcher.Invoke(dele, retValue);
                return;
            }
            if (resultCode != PsaipResultCode.Ok)
            {
                app.Log.Write(string.Format("エリア設定失敗(PSAPI管理エラー) 戻り値={0}", resultCode));
                // An area failure does not return early. It skips the download and falls through
                // to the single completion call at the end.
                retValue = GetDataResult.GetImage_InternalErr;
            }
            else
            {
                if (this.outputMessageWindow != null)
                {
                    // Progress is written directly from this worker thread, so ProgressValue must
                    // tolerate cross-thread calls.
                    this.outputMessageWindow.ProgressValue = ProgressAreaSetComplete;
                }
                // Resets the result so that an exception thrown before the assignment cannot leave
                // an earlier Ok value in place.
                resultCode = PsaipResultCode.InternalErr;
                // データをダウンロード
                try
                {
                    // The list of actual data is read only after the download itself returned Ok.
                    resultCode = operation.HeatmapDownLoad(startDatetime, endDatetime, in_out_flag);
                    if (resultCode == PsaipResultCode.Ok)
                    {
                        resultCode = operation.HeatmapGetListActualData(startDatetime, endDatetime);
                    }
                }
                catch (Exception e)
                {
                    app.Log.Write(string.Format("ヒートマップデータ取得エラー\n{0}", e.ToString()));
                    app.SetExceptionString(e.ToString());
                    retValue = GetDataResult.GetImage_InternalErr;
                    Dispatcher.Invoke(dele, retValue);
                    return;
                }
                if (this.outputMessageWindow != null)
                {
                    // Set before the result is checked, so a failed download still shows 90 until
                    // the completion handler sets 100.
                    outputMessageWindow.ProgressValue = ProgressMakeGraphDataComplete;
                }
                if (resultCode != PsaipResultCode.Ok)
                {
                    app.Log.Write(string.Format("ヒートマップグラフデータ取得失敗(PSAPI管理エラー) 戻り値={0}", resultCode));
                    // Each PSAPI code maps to the matching result code. Codes without a case
                    // become internal errors.
                    switch (resultCode)
                    {
                        case PsaipResultCode.PsapiErr:
                            retValue = GetDataResult.GetImage_PsapiErr;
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
                        case PsaipResultCode.NoData:
                            // A plain NoData result is refined by the recorded PSAPI error type.
                            // Only when no error was recorded is it reported as genuinely empty.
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
                        case PsaipResultCode.Busy:
                            retValue = GetDataResult.GetImage_Busy;
                            break;
                        default:
                            retValue = GetDataResult.GetImage_InternalErr;
                            break;
                    }
                }
                else
                {
                    // Resets the colour range to the values stored for the camera.
                    // SensitivityChangeText is set before the slider moves so the slider handler
                    // keeps the stored value instead of recomputing it from the slider position.
                    Dispatcher.BeginInvoke((Action)((() =>
                    {
                        int value = 0;
                        // 色の範囲を初期設定値に戻す
                        HeatmapCameraData selectCamera = operation.HeatmapCameDateRead(operation.CameraInfo.No);
                        app.Setting.display.heatmapRetentionColorValue = selectCamera.heatmapRetentionColorValue;
                        app.Setting.display.heatmapCountColorValue = selectCamera.heatmapCountColorValue;
                        if (app.Setting.display.heatmapKind == HeatmapKind.Usercount)
                        {
                            value = selectCamera.heatmapCountColorValue;
                        }
                        else
                        {
                            value = selectCamera.heatmapRetentionColorValue;
                        }
                        app.SensitivityChangeText = true;
                        // The value passed in is the stored value for the current kind, converted
                        // to a slider position.
                        ColorValueSlider.Value = (int)app.SetColorConvertYValue(value);
                    }))).Wait();
                    app.Log.Write(string.Format("ヒートマップ描画表示成功"));
                    // タイムライン表示
                    // データ取得
                    try
                    {
                        // This first fetch uses the scale selected before the download and only
                        // checks the daylight-saving flag. The data is fetched again on the UI
                        // thread once the scale has been settled.
                        displayData = operation.GetHeatmapManagerData((int)app.Setting.display.heatmapKind, app.SelectType);
                        // Also stored in app.Data so the shared copy matches this control's field.
                        app.Data.HeatmapDisplayData = displayData;
                        // タイムライン判定用のサマータイム判定
                        if (displayData.DataList[0].SummerTime)
                        {
                            // Under summer time both ends of the selected range move back one
                            // hour, and the timeline limits set below use the shifted values.
                            selectStartTime = selectStartTime.AddHours(-1);
                            selectEndTime = selectEndTime.AddHours(-1);
                        }
                    }
                    catch (Exception e)
                    {
                        app.Log.Write(string.Format("グラフ表示データ取得エラー\n{0}", e.ToString()));
                        app.SetExceptionString(e.ToString());
                        retValue = GetDataResult.GetImage_InternalErr;
                        Dispatcher.Invoke(dele, retValue);
                        return;
                    }
            #endregion
                    // データ取得終了後、表示処理開始
            #region 表示処理
                    Dispatcher.BeginInvoke((Action)((() =>
                    {
                        // UI更新
                        this.TimeLineBarGrid.Visibility = System.Windows.Visibility.Visible;
                        // The timeline's limits are the downloaded range, after the in/out and
                        // summer-time adjustments.
                        this.TimelineBar.StartTime = this.selectStartTime;
                        this.TimelineBar.EndTime = this.selectEndTime;
                        // 表示カメラが変更になる場合 スケールを初期値に戻す
                        if (app.Setting.display.CameraId != app.DownloadCameraId)
                        {
                            // Records which camera's data is now loaded, so the next download for
                            // the same camera keeps the user's scale.
                            app.DownloadCameraId = app.Setting.display.CameraId;
                            // The handler is detached while the scale is reset, so any change
                            // event from ResetScale is not handled by ScallChange during this
                            // update.
                            ScallSelectCtrl.OnScallChange -= new ScallSelectControl.ScallChangeEventHandler(ScallChange);
                            ScallSelectCtrl.ResetScale(ScaleDefaultValue);
                            ScallSelectCtrl.OnScallChange += new ScallSelectControl.ScallChangeEventHandler(ScallChange);
                            timeIntervalSetting = ScaleDefaultValue;
                        }
                        // SelectType must be recomputed before the data is fetched, because both
                        // the timeline and later redraws use the interval stored in the app.
                        app.SelectType = GetTimeInterval();
                        displayData = operation.GetHeatmapManagerData((int)app.Setting.display.heatmapKind, app.SelectType);
                        app.Data.HeatmapDisplayData = displayData;
                        this.TimelineBar.DataList = displayData;
                        try
                        {
                            // Passes false here, while scale changes and jumps pass true.
                            this.TimelineBar.Update(false);
                        }
                        catch (Exception e)
                        {
                            app.Log.Write(string.Format("タイムライン更新エラー\n{0}", e.ToString()));
                            app.SetExceptionString(e.ToString());
                            // A timeline failure only changes the result code. The data fetched so
                            // far stays in displayData.
                            retValue = GetDataResult.GetImage_InternalErr;
                        }
                        if (this.outputMessageWindow != null)
                        {
                            this.outputMessageWindow.ProgressValue = ProgressDisplayTimelineComplete;
                        }
                    }))).Wait();
            #endregion
                }
            }
            // Completion is sent to the UI thread, where the dialog's message loop is still
            // running because of ShowDialog.
            this.Dispatcher.Invoke(dele, retValue);
            return;
        }
        /// <summary>
        /// データ出力スレッド向けメソッドです
        /// </summary>
        private void OutputImage()
        {
            //カルチャ設定
            app.SetCulture();

            // Each return below first sends a result through this delegate with Dispatcher.Invoke,
            // so OutputImageThreadCompleted runs on the UI thread.
            OutputImageThreadCompletedDelegate dele = new OutputImageThreadCompletedDelegate(OutputImageThreadCompleted);
            // データ取得の結果
            OutputResult retValue = OutputResult.OK;
            // イメージ
            Bitmap bmp = null;
            PsaipResultCode resultCode = PsaipResultCode.InternalErr;
            // The work folder holds the JPEG the operation writes. That file is then loaded and
            // saved again to the user's chosen path.
            string workFolderPath = app.GetWorkFolderPath();

            if (!Directory.Exists(workFolderPath))
            {
                Directory.CreateDirectory(workFolderPath);
            }
            // 出力処理開始
            // イメージファイルをダウンロード
            try
            {
                // Asks the operation to write the current drawing as a JPEG to the work file path.
                resultCode = operation.GetJpegDrawData(app.GetWorkJpegFullName());
            }
            catch (Exception e)
            {
                app.Log.Write(string.Format("イメージ画像取得エラー {0}", e.ToString()));
                app.SetExceptionString(e.ToString());
                retValue = OutputResult.Err_Internal;
                Dispatcher.Invoke(dele, retValue);
                return;
            }
            if (resultCode == PsaipResultCode.Ok)
            {
                // Bitmap loaded from a path keeps that file open until Dispose, which the finally
                // block below guarantees.
                bmp = new Bitmap(app.GetWorkJpegFullName());
            }
            else
            {
                // Only InternalErr ends the export at once. Any other failed code continues with a
                // null bitmap and becomes Err_GetImage below.
                if (resultCode == PsaipResultCode.InternalErr)
                {
                    app.Log.Write(string.Format("イメージ画像取得エラー"));
                    retValue = OutputResult.Err_Internal;
                    Dispatcher.Invoke(dele, retValue);
                    return;
                }
                else
                {
                    bmp = null;
                }
            }
            try
            {
                if (this.outputMessageWindow != null)
                {
                    // Written from the worker thread, like the other progress updates in this
                    // method.
                    this.outputMessageWindow.ProgressValue = ProgressGetImageComplete;
                }
                if (bmp == null)
                {
                    retValue = OutputResult.Err_GetImage;
                }
                else if (!SaveImageData(imageOutputPath, bmp))
                {
                    retValue = OutputResult.Err_SaveImage;
                }

            }
            catch (Exception e)
            {
                app.Log.Write(string.Format("画像データの保存エラー {0}", e.ToString()));
                app.SetExceptionString(e.ToString());
                retValue = OutputResult.Err_SaveImage;
            }
            finally
            {
                // The bitmap is released even when saving fails, so the work JPEG is unlocked for
                // the next export.
                if (bmp != null)
                {
                    bmp.Dispose();
                }
            }
            // Reached after success, failure or cancel, so the bar always shows full before the
            // completion handler runs.
            if (this.outputMessageWindow != null)
            {
                outputMessageWindow.ProgressValue = ProgressSaveImageComplete;
            }
            this.Dispatcher.Invoke(dele, retValue);
            return;
        }
        /// <summary>エリア設定値の保存データを取得して返す</summary>
        /// <param name="type">選択したエリアの番号</param>
        /// <returns>選択したエリアのエリアデータ</returns>
        private char[,] GetAreaData(HeatmapAreaType type)
        {
            // Any area type not matched below, including the first combo entry, falls back to the
            // full mask.
            char[,] getData = null;
            // Preset arrays come from the saved settings, and their size is whatever GetDataArray
            // returns.
            if (type == HeatmapAreaType.Preset1)
            {
                getData = app.Setting.heatmap.preset1.GetDataArray();
            }
            else if (type == HeatmapAreaType.Preset2)
            {
                getData = app.Setting.heatmap.preset2.GetDataArray();
            }
            else if (type == HeatmapAreaType.Preset3)
            {
                getData = app.Setting.heatmap.preset3.GetDataArray();
            }
            else if (type == HeatmapAreaType.Preset4)
            {
                getData = app.Setting.heatmap.preset4.GetDataArray();
            }
            else
            {
                // 全エリアにする
                getData = new char[64, 64];
                // Sets every cell of the 64×64 array to 1, so the whole area is included.
                for (int getx = 0; getx < 64; getx++)
                {
                    for (int gety = 0; gety < 64; gety++)
                    {
                        getData[getx, gety] = (char)1;
                    }
                }
            }
            return getData;
        }
        #endregion スレッド用メソッド
        #region 終了メソッド
        /// <summary>
        /// データ取得スレッド終了通知
        /// </summary>
        /// <param name="result">終了結果</param>
        /// <remarks>「GetListActualData」実行後に呼称される想定</remarks>
        private void GetDataThreadCompleted(GetDataResult result)
        {
            // IsMove is cleared first so that the window's Closing handler allows the user to
            // close it after the final message.
            IsMove = false;
            // The window may already be closed and null. In that case only the status bar and the
            // controls are updated.
            if(this.outputMessageWindow != null)
            {
                this.outputMessageWindow.ProgressValue = ProgressMax;
            }

            // After a cancel, any partial data is dropped and the drawing is cleared, whatever
            // result the worker sent.
            if (!IsCancel)
            {
                if (result != GetDataResult.OK)
                {
                    app.Log.Write(string.Format("ヒートマップデータ取得失敗 戻り値={0}", result));
                    app.Log.Write(string.Format("ヒートマップデータ取得失敗 ErrorType={0}", app.ErrType));
                    // A recorded connection error type takes priority over the worker result for
                    // choosing the status message.
                    if (app.ErrType != ErrorType.None)
                    {
                        // Connection error types with no case below leave the status bar
                        // unchanged.
                        switch (app.ErrType)
                        {
                            case ErrorType.ConnErr_Common:
                            case ErrorType.ConnErr_PsApiOpen:
                                SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_004);
                                break;
                            case ErrorType.ConnErr_Unauthorized:
                                SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_078);
                                break;
                            case ErrorType.ConnErr_CertificateErrors:
                                SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_081);
                                break;
                            case ErrorType.ConnErr_ExpiredDate:
                                SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_082);
                                break;
                            case ErrorType.ConnErr_NameMismatch:
                                SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_083);
                                break;
                            case ErrorType.ConnErr_HttpsConnectionRefused:
                                SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_084);
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Each result code maps to its own resource message. Internal and PSAPI
                        // errors have details appended by their helper methods.
                        if (result == GetDataResult.GetImage_InternalErr)
                        {
                            // 通常エラー
                            SetStatusMessage(StatusType.Error, app.WriteExceptionString(Properties.Resources.STR_MSG_003));
                        }
                        else if (result == GetDataResult.GetImage_PsapiErr)
                        {
                            // PSAPIエラー
                            SetStatusMessage(StatusType.Error, operation.WritePsapiExceptionString(Properties.Resources.STR_MSG_063));
                        }
                        else if (result == GetDataResult.GetImage_FileReadErr)
                        {
                            // ファイル読込エラー
                            SetStatusMessage(StatusType.Error, Properties.Resources.STR_MSG_040);
                        }
                        else if (result == GetDataResult.GetImage_FileWriteErr)
                        {
                            // ファイル書込エラー
                            SetStatusMessage(StatusType.Error, Properties.Resources.STR_MSG_039);
                        }
                        else if (result == GetDataResult.GetImage_CommunicationErr)
                        {
                            // 通信エラー
                            SetStatusMessage(StatusType.Error, Properties.Resources.STR_MSG_004);
                        }
                        else if (result == GetDataResult.GetImage_NoData)
                        {
                            // データなしエラー
                            SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_005);
                        }
                        else if (result == GetDataResult.DispImage_InternalErr)
                        {
                            SetStatusMessage(StatusType.Error, Properties.Resources.STR_MSG_003);
                        }
                        else if (result == GetDataResult.GetImage_Busy)
                        {
                            SetStatusMessage(StatusType.Error, Properties.Resources.STR_MSG_054);
                        }
                    }
                    // The progress window stays open with an OK button and a failure message, and
                    // closing it runs the Closed handler.
                    if (this.outputMessageWindow != null)
                    {
                        this.outputMessageWindow.Message = Properties.Resources.STR_MSG_085;
                        this.outputMessageWindow.Type = MessageWindow.ButtonType.Ok;
                    }

                    // A failed download leaves nothing to display. Clearing it here makes
                    // UpdateControlEnable below disable the view controls.
                    displayData = null;
                    app.Data.HeatmapDisplayData = displayData;

                    // Only PSAPI and internal errors from clearing replace the status message
                    // already set above.
                    PsaipResultCode resultCode = operation.HeatmapClearDrawInfo();
                    if (resultCode == PsaipResultCode.PsapiErr)
                    {
                        SetStatusMessage(StatusType.Error, operation.WritePsapiExceptionString(Properties.Resources.STR_MSG_062));
                    }
                    else if (resultCode == PsaipResultCode.InternalErr)
                    {
                        SetStatusMessage(StatusType.Error, app.WriteExceptionString(Properties.Resources.STR_MSG_003));
                    }
                    ClearImageTime();
                }
                else
                {
                    // Even on success a recorded connection or PSAPI error is still shown as a
                    // warning.
                    if (app.ErrType != ErrorType.None)
                    {
                        switch (app.ErrType)
                        {
                            case ErrorType.ConnErr_Common:
                            case ErrorType.ConnErr_PsApiOpen:
                                SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_004);
                                break;
                            case ErrorType.ConnErr_Unauthorized:
                                SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_078);
                                break;
                            case ErrorType.ConnErr_CertificateErrors:
                                SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_081);
                                break;
                            case ErrorType.ConnErr_ExpiredDate:
                                SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_082);
                                break;
                            case ErrorType.ConnErr_NameMismatch:
                                SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_083);
                                break;
                            case ErrorType.ConnErr_HttpsConnectionRefused:
                                SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_084);
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // PSAPIエラー
                        switch (app.PsapiErrType)
                        {
                            case PsaipResultCode.CommunicationErr:
                                SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_004);
                                break;
                            case PsaipResultCode.FileReadErr:
                                SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_040);
                                break;
                            case PsaipResultCode.FileWriteErr:
                                SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_039);
                                break;
                            case PsaipResultCode.Busy:
                                SetStatusMessage(StatusType.Warning, Properties.Resources.STR_MSG_054);
                                break;
                            // Ok means no PSAPI error was recorded, so the status bar is left as
                            // it is.
                            case PsaipResultCode.Ok:
                                break;
                            default:
                                SetStatusMessage(StatusType.Warning, operation.WritePsapiExceptionString(Properties.Resources.STR_MSG_063));
                                break;
                        }
                    }
                    if (this.outputMessageWindow != null)
                    {
                        // The progress window shows the success text and an OK button, and the
                        // user closes it.
                        this.outputMessageWindow.Message = Properties.Resources.STR_MSG_056;
                        this.outputMessageWindow.Type = MessageWindow.ButtonType.Ok;
                    }
                }
            }
            else
            {
                if (this.outputMessageWindow != null)
                {
                    // The cancel text replaces any result the worker sent.
                    this.outputMessageWindow.Message = Properties.Resources.STR_MSG_057;
                    this.outputMessageWindow.Type = MessageWindow.ButtonType.Ok;
                }
                displayData = null;
                app.Data.HeatmapDisplayData = displayData;

                PsaipResultCode resultCode = operation.HeatmapClearDrawInfo();
                if (resultCode == PsaipResultCode.PsapiErr)
                {
                    SetStatusMessage(StatusType.Error, operation.WritePsapiExceptionString(Properties.Resources.STR_MSG_062));
                }
                else if (resultCode == PsaipResultCode.InternalErr)
                {
                    SetStatusMessage(StatusType.Error, app.WriteExceptionString(Properties.Resources.STR_MSG_003));
                }
                ClearImageTime();
            }
            // Resets the shared error state so the next download starts clean.
            app.ErrType = ErrorType.None;
            // Both error fields are reset even after success, so warnings from this download are
            // not shown again next time.
            app.PsapiErrType = PsaipResultCode.Ok;

            // Refreshes the available-date markings, because a download may have added days.
            UpdateExistsDate();
            UpdateControlEnable();   // 有効無効コントロールを更新
            return;
        }
        /// <summary>
        /// データ出力スレッド終了通知
        /// </summary>
        /// <param name="result">終了結果</param>
        private void OutputImageThreadCompleted(OutputResult result)
        {
            // Cleared first so that the Close call below passes the Closing check and is not
            // turned into a cancel prompt.
            IsMove = false;
            if (this.outputMessageWindow != null)
            {
                this.outputMessageWindow.ProgressValue = ProgressMax;
            }
            if (!IsCancel)
            {
                if (result != OutputResult.OK)
                {
                    if (result == OutputResult.Err_GetImage)
                    {
                        // A fetch failure and a save failure show the same resource message.
                        SetStatusMessage(StatusType.Error, Properties.Resources.STR_MSG_010);
                    }
                    else if (result == OutputResult.Err_SaveImage)
                    {
                        SetStatusMessage(StatusType.Error, Properties.Resources.STR_MSG_010);
                    }
                    else if (result == OutputResult.Err_SaveExcel)
                    {
                        SetStatusMessage(StatusType.Error, Properties.Resources.STR_MSG_011);
                    }
                    else if (result == OutputResult.Err_Internal)
                    {
                        SetStatusMessage(StatusType.Error, app.WriteExceptionString(Properties.Resources.STR_MSG_003));
                    }
                    else if (result == OutputResult.Err_Psapi)
                    {
                        SetStatusMessage(StatusType.Error, operation.WritePsapiExceptionString(Properties.Resources.STR_MSG_063));
                    }
                    // On an export failure the progress window is closed, and the status bar
                    // carries the message.
                    if (this.outputMessageWindow != null)
                    {
                        this.outputMessageWindow.Close();
                    }
                }
                else
                {
                    if (this.outputMessageWindow != null)
                    {
                        this.outputMessageWindow.Message = Properties.Resources.STR_MSG_008;
                        this.outputMessageWindow.Type = MessageWindow.ButtonType.Ok;
                    }
                    // Success is reported both in the window and in the status bar.
                    SetStatusMessage(StatusType.Information, Properties.Resources.STR_MSG_008);
                }
            }
            else
            {
                if (this.outputMessageWindow != null)
                {
                    // A cancelled export only changes the window text. No status message is set.
                    this.outputMessageWindow.Message = Properties.Resources.STR_MSG_080;
                    this.outputMessageWindow.Type = MessageWindow.ButtonType.Ok;
                }
            }
            return;
        }
        #endregion
        #region イベント
        #region スレッド系
        /// <summary>
        /// データ取得キャンセル処理開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetDataCancel(object sender, RoutedEventArgs e)
        {
            app.Log.Write(string.Format("データ取得中にキャンセルボタン押下"));
            // The returned flag is not needed here, because ProgressCancel itself sets IsCancel
            // when confirmed.
            ProgressCancel(ThreadType.GetData);
        }
        /// <summary>
        /// イメージ出力キャンセル処理開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutputImageCancel(object sender, RoutedEventArgs e)
        {
            app.Log.Write(string.Format("イメージ出力中にキャンセルボタン押下"));
            // As with downloads, a confirmed cancel only sets IsCancel for an export. The
            // operation is not interrupted.
            ProgressCancel(ThreadType.OutputData);
        }
        /// <summary>プログレスバーの進行状態を更新するイベント</summary>
        private void GetDataProgressEvent(object sender, SetProgressValueEventArgs e)
        {
            app.Log.Write(string.Format("データ取得プログレス設定イベント 進捗率={0}", e.percent));
            if (this.outputMessageWindow != null)
            {
                // Maps the download's 0–100 percent onto the 20–80 band of the progress bar,
                // between area setup (20) and graph data (80). For example, 50 percent gives (60 /
                // 100) × 50 + 20 = 50.
                int intAdd = (int)((60d / ProgressMax) * e.percent) + ProgressAreaSetComplete;
                // At 100 percent this gives 60 + 20 = 80, the top of the band, before GetData sets
                // 90 after the list call.
                this.outputMessageWindow.ProgressValue = intAdd;
                app.Log.Write(string.Format("データ取得プログレス設定値 Value={0}", intAdd));
            }
        }
        /// <summary>プログレスバーの進行状態を更新するイベント</summary>
        private void DisplayDataProgressEvent(object sender, SetProgressValueEventArgs e)
        {
            app.Log.Write(string.Format("データ表示プログレス設定イベント 進捗率={0}", e.percent));
            if (this.outputMessageWindow != null)
            {
                // Maps the drawing step's 0–100 percent onto the 10–50 band of the progress bar.
                // For example, 25 percent gives (40 / 100) × 25 + 10 = 20, and 100 percent gives
                // 50.
                int intAdd = (int)((40d / ProgressMax) * e.percent) + ProgressStart;
                this.outputMessageWindow.ProgressValue = intAdd;
                app.Log.Write(string.Format("データ表示プログレス設定値 Value={0}", intAdd));
            }
        }

        /// <summary>データ取得メッセージボックスが閉じられそうなとき処理</summary>
        private void GetDataOutputMessageWindow_Closing(object sender, CancelEventArgs e)
        {
            app.Log.Write(string.Format("データ取得プログレス終了可否イベント"));
            // While a worker is running, closing the window turns into a cancel request. The
            // window stays open until the completion handler clears IsMove.
            if (IsMove)
            {
                // Asks for confirmation and may request a cancel. The worker keeps running until
                // it reaches its completion call.
                ProgressCancel(ThreadType.GetData);
                // 処理中はウィンドウを閉じさせない
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
        }
        /// <summary>出力データメッセージボックスが閉じられそうなとき処理</summary>
        private void OutDataOutputMessageWindow_Closing(object sender, CancelEventArgs e)
        {
            app.Log.Write(string.Format("データ出力プログレス終了可否イベント"));
            // Uses the same rule as the download window: closing is refused while the export
            // thread is running and is turned into a cancel request.
            if (IsMove)
            {
                ProgressCancel(ThreadType.OutputData);

                // 処理中はウィンドウを閉じさせない
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
        }

        /// <summary>
        /// Shared by the download and export windows. It runs when the user closes the window after
        /// the final message, or when the export fails and closes its window.
        /// </summary>
        private void OutputMessageWindow_Closed(object sender, EventArgs e)
        {
            app.Log.Write(string.Format("プログレスウィンドウクローズイベント"));
            if (this.outputMessageWindow != null)
            {
                // Clearing the window reference makes the worker's later null checks skip progress
                // updates after the window has closed.
                this.outputMessageWindow = null;
            }
            // app.IsMove is set true when each run starts and cleared here and on start failures.
            app.IsMove = false;
            IsMove = false;
            // Drops the thread references only. Background threads still running are not stopped
            // here.
            getDataThread = null;
            outputImageThread = null;
        }
        #endregion スレッド系
        #region 初期化
        /// <summary>ヒートマップデータ画面ロードイベント</summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Initialisation runs only on the first Loaded event. Later loads only refresh the
            // lists and saved settings below.
            if (app == null)
            {
                // Takes the application object through a new AppManager's Instance property. If
                // that or its settings are null, the rest of the first-load setup is skipped.
                app = (new AppManager()).Instance;
                if (app != null && app.Setting != null)
                {
                    // Sets the selected-display setting to Off when this screen first loads.
                    app.Setting.display.selectedDisplay = OnOff.Off;
                    // The PSAPI control hosted in the WindowsFormsHost is handed to the shared
                    // operation before the operation instance is taken.
                    this.app.HeatmapOperation.PsapiCtrl = (PsAPIWpfLib.PsAPIWpfLib)this.PsApiWindowsFormsHost.Child;
                    // The PSAPI control from the WindowsFormsHost is assigned before the instance
                    // is taken, so the operation holds it before any call.
                    this.operation = this.app.HeatmapOperation.Instance;
                    // Progress events are subscribed only once, because this block runs only while
                    // app is still null.
                    this.operation.OnGetDataProgressEvent += new CHeatmapOperation.SetProgressValueEventHandler(this.GetDataProgressEvent);
                    this.operation.OnDisplayDataProgressEvent += new CHeatmapOperation.SetProgressValueEventHandler(this.DisplayDataProgressEvent);

                    // 対象カメラとしてカメラマスタの内容を一時格納
                    app.Data.CameraSettingDataUpdate();

                    // Both pickers use the date format that app.Data supplies.
                    this.StartDateControl.Format = app.Data.GetDateFormat();
                    this.EndDateControl.Format = app.Data.GetDateFormat();

                    // Handlers are attached only on the first load, so repeated Loaded events do
                    // not subscribe them twice.
                    this.StartDateControl.SelectedDateChangedEvent += new InputDateControl.SelectedDateChangedEventHandler(this.StartDateDatePicker_SelectedDateChanged);
                    this.EndDateControl.SelectedDateChangedEvent += new InputDateControl.SelectedDateChangedEventHandler(this.EndDateDatePicker_SelectedDateChanged);
                    this.TimelineBar.OnDataSelectChange += new TimelineControl.DataSelectChangeEventHandler(this.DataSelectChange);
                    this.ScallSelectCtrl.OnScallChange += new ScallSelectControl.ScallChangeEventHandler(this.ScallChange);
                    JumpDisplayImageCtrl.OnJumpButtonClick += new JumpDisplayImageControl.JumpButtonClickEventHandler(this.JumpButtonClick);

                    // Five characters is the width of the largest allowed value, 65535.
                    ColorValueTextBox.MaxLength = 5;
                    // Together with the maximum of 99, this gives the slider 100 positions.
                    ColorValueSlider.Minimum = 0;
                    // A slider range of 0–99 matches the gradient mapping, which divides by 99.
                    ColorValueSlider.Maximum = 99;
                    this.ClearStatusMessage();
                    UpdateControlEnable();
                }
            }

            //　ヒートマップを親オブジェクトの割り当て
            this.ScallSelectCtrl.HeatmapObject = this;
            this.ScallSelectCtrl.UserCountObject = null;
            #region 設定値の判定
            try
            {
                if (app != null && app.Data != null)
                {
                    // Puts the shared data into heatmap mode before the camera, area and date
                    // lists are refreshed.
                    app.Data.NowMode = ExecutionMode.HeatmapMode;
                    // Refilling the camera list also disables the whole control when there are no
                    // cameras.
                    UpdateCameraInfo(app.Data.CameraSetting);
                    UpdateAreaInfo();
                    UpdateExistsDate();
                    // Saved selections are restored only when at least one camera exists.
                    if (app.Data.CameraSetting.Data.Count != 0)
                    {
                        UpdateSaveData();
                    }
                }
            }
            catch (Exception exce)
            {
                app.Log.Write(string.Format("設定値復帰エラー\n{0}", exce.ToString()));
                string exceptionMessage = exce.ToString();
                string errMessage = Properties.Resources.STR_MSG_003 + "[" + exceptionMessage + "]";
                this.SetStatusMessage(StatusType.Error, errMessage);
            }
            #endregion
        }
        #endregion

        #region 検索条件GroupBox
        /// <summary>カメラ検索条件変更イベント</summary>
        private void CameraSetComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes that arrive before the first load are ignored.
            if (app == null)
                return;
            ComboBox cmb = sender as ComboBox;
            if (cmb == null)
                return;
            // Restoring settings changes the selection. That change must not overwrite the saved
            // camera.
            if (loadingFlag)
                return;
            if (cmb.SelectedIndex < 0)
            {
                return;
            }
            try
            {
                // The combo index is used on the dictionary's value order, which is the order
                // UpdateCameraInfo filled the combo.
                HeatmapCameraData item = app.Data.CameraSetting.Data.Values.ToArray()[cmb.SelectedIndex];
                // Updates the shared selection and the saved camera name and number.
                // operation.CameraInfo is not changed here, because SetButton_Click copies
                // SelectData into it before each download.
                app.Data.CameraSetting.SelectCamera(item.No);
                CameraSetComboBox.ToolTip = item.Name;
                app.Setting.display.cameraName = item.Name;
                app.Setting.display.CameraId = item.No;
                // Reloads the pickers' available dates for the newly chosen camera.
                UpdateExistsDate();
            }
            catch (Exception exce)
            {
                app.Log.Write(string.Format("選択値保存エラー\n{0}", exce.ToString()));
                string exceptionMessage = exce.ToString();
                string errMessage = Properties.Resources.STR_MSG_003 + "[" + exceptionMessage + "]";
                this.SetStatusMessage(StatusType.Error, errMessage);
            }
        }
        /// <summary>開始日変更イベント</summary>
        private void StartDateDatePicker_SelectedDateChanged(object sender, Heatmap.UI.Common.SelectedDateChangedEventArgs e)
        {
            if (app == null)
                return;
            if (loadingFlag)
                return;
            try
            {
                // Any date change clears the error marks set by CheckGetDataParameter.
                StartDateControl.IsError = false;
                EndDateControl.IsError = false;
                DateTime startDateString = ChangeDateTimeFromString(StartDateControl.SelectedDate);
                // Saved as midnight of the chosen day in yyyy/MM/dd HH:mm:ss form, the form
                // ChangeDateTime parses on the next load.
                this.app.Setting.display.startTime = startDateString.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            catch (Exception exce)
            {
                app.Log.Write(string.Format("開始日付判定エラー\n{0}", exce.ToString()));
                string exceptionMessage = exce.ToString();
                string errMessage = Properties.Resources.STR_MSG_003 + "[" + exceptionMessage + "]";
                this.SetStatusMessage(StatusType.Error, errMessage);
            }
        }
        /// <summary>終了日変更イベント</summary>
        private void EndDateDatePicker_SelectedDateChanged(object sender, Heatmap.UI.Common.SelectedDateChangedEventArgs e)
        {
            if (app == null)
                return;
            if (loadingFlag)
                return;
            try
            {
                StartDateControl.IsError = false;
                EndDateControl.IsError = false;
                // The end is also saved as midnight. GetEndDateTime adds the rest of the day only
                // when a download starts.
                DateTime endDate = ChangeDateTimeFromString(EndDateControl.SelectedDate);
                this.app.Setting.display.endTime = endDate.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            catch (Exception exce)
            {
                app.Log.Write(string.Format("終了日付判定エラー\n{0}", exce.ToString()));
                string exceptionMessage = exce.ToString();
                string errMessage = Properties.Resources.STR_MSG_003 + "[" + exceptionMessage + "]";
                this.SetStatusMessage(StatusType.Error, errMessage);
            }
        }
        /// <summary>表示ボタン押下処理</summary>
        private void SetButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // メッセージ削除
                ClearStatusMessage();
                // Validation failures and a declined large-period warning return before any busy
                // flag is set.
                if (!CheckGetDataParameter())
                {
                    return;
                }

                // Both busy flags are set before the window opens, so closing it counts as a
                // cancel request from this point on.
                app.IsMove = true;
                IsMove = true;
                // カメラ情報の対象カメラ選択
                this.operation.CameraInfo = app.Data.CameraSetting.SelectData;
                {
                    // Cleared before the thread starts, so a cancel from an earlier run does not
                    // affect this one.
                    IsCancel = false;

                    // データ取得は一つ目のプログレスウィンドウを表示
                    this.outputMessageWindow = new MessageWindow(Properties.Resources.STR_STATUS_001, Properties.Resources.STR_STATUS_002);
                    // プログレスバーを表示
                    this.outputMessageWindow.ProgressDisplay = true;
                    // プログレスバーの最整備設定
                    this.outputMessageWindow.ProgressMax = ProgressMax;
                    this.outputMessageWindow.ProgressMin = 0;
                    this.outputMessageWindow.ProgressValue = ProgressStart;
                    // Both the Cancel button and an attempt to close the window lead to
                    // ProgressCancel with the download type.
                    this.outputMessageWindow.OnCancelClick += new MessageWindow.CancelClickEventHandler(GetDataCancel);
                    // Owner is set before ShowDialog. ShowDialog blocks here until the window
                    // closes, and the worker thread is started just before it so the dialog's
                    // message loop can run the worker's Dispatcher calls.
                    this.outputMessageWindow.Owner = Window.GetWindow(this);
                    this.outputMessageWindow.Closing += new CancelEventHandler(GetDataOutputMessageWindow_Closing);
                    this.outputMessageWindow.Closed += new EventHandler(OutputMessageWindow_Closed);
                    // The window and ProgressCancel share one lock object for the cancel
                    // confirmation.
                    this.outputMessageWindow.LockThis = lockThis;
                    this.outputMessageWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                    //スレッド開始
                    getDataThread = new Thread(new ThreadStart(GetData));
                    // A background thread does not keep the process alive if the application exits
                    // during a download.
                    getDataThread.IsBackground = true;
                    getDataThread.Start();
                    this.outputMessageWindow.ShowDialog();
                }
            }
            catch (Exception exce)
            {
                // A start failure clears both busy flags, so the screen can be used again and the
                // window can close.
                app.IsMove = false;
                IsMove = false;
                app.Log.Write(string.Format("ヒートマップデータ表示エラー\n{0}", exce.ToString()));
                string exceptionMessage = exce.ToString();
                string errMessage = Properties.Resources.STR_MSG_003 + "[" + exceptionMessage + "]";
                this.SetStatusMessage(StatusType.Error, errMessage);
            }
        }
        /// <summary>保存ボタン押下処理</summary>
        private void CsvData_OutButtonPush(object sender, RoutedEventArgs e)
        {
            try
            {
                ClearStatusMessage();
                // The export settings dialog is modal and owned by the window that contains this
                // control.
                HeatmapDataOutWindow dlg = new HeatmapDataOutWindow();
                dlg.Owner = Window.GetWindow(this);
                // Fills the dialog with a name built from the drawn range and the current colour
                // value.
                dlg.ImageFileFullName = this.MakeImageFileName();
                bool? result = dlg.ShowDialog();
                // Only an OK result from the dialog starts an export. Cancel or closing the dialog
                // does nothing.
                if (result == true)
                {
                    // ダイアログ情報取得
                    string imageOutputFolderPath = Path.GetDirectoryName(dlg.ImageFileFullName);
                    // フォルダパスチェック
                    if (imageOutputFolderPath == null)
                    {
                        // フォルダパスなし。エラー表示
                        System.Windows.MessageBox.Show(app.CurrentWindow, Properties.Resources.STR_MSG_010, Properties.Resources.STR_MSG_007, MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
                        // A path without a folder part is rejected before any setting changes.
                        return;
                    }
                    string dlgFileName = Path.GetFileName(dlg.ImageFileFullName);
                    // A path that ends in a separator has no file name and is rejected.
                    if (dlgFileName == "")
                    {
                        // ファイル名なし。エラー表示
                        System.Windows.MessageBox.Show(app.CurrentWindow, Properties.Resources.STR_MSG_010, Properties.Resources.STR_MSG_007, MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
                        return;
                    }
                    this.app.Setting.display.imageOutputFolder = imageOutputFolderPath;
                    // The chosen folder has already been stored in the settings, even if the user
                    // then declines to overwrite the file.
                    if (File.Exists(dlg.ImageFileFullName)
                                && System.Windows.MessageBox.Show(app.CurrentWindow, Properties.Resources.STR_MSG_015
                                    , Properties.Resources.STR_MSG_014, MessageBoxButton.OKCancel
                                    , MessageBoxImage.Exclamation, MessageBoxResult.Cancel) == MessageBoxResult.Cancel)
                    {
                        return;
                    }
                    // ファイル名情報
                    imageOutputPath = dlg.ImageFileFullName;
                    // The path is logged before the export thread starts.
                    app.Log.Write(string.Format("イメージ画像出力 イメージ = {0}", imageOutputPath));
                    // 処理開始
                    app.IsMove = true;
                    IsMove = true;
                    IsCancel = false;
                    // A new progress window is created for each export, with its own title and
                    // message resources.
                    this.outputMessageWindow = new MessageWindow(Properties.Resources.STR_STATUS_003, Properties.Resources.STR_STATUS_004);
                    this.outputMessageWindow.ProgressDisplay = true;
                    this.outputMessageWindow.ProgressMax = ProgressMax;
                    this.outputMessageWindow.ProgressMin = 0;
                    this.outputMessageWindow.ProgressValue = ProgressStart;
                    // The export window is shown without a modal loop, so this handler returns and
                    // the UI thread stays free for the worker's Dispatcher.Invoke.
                    this.outputMessageWindow.Show();
                    this.outputMessageWindow.ProgressValue = ProgressStart;
                    // These handlers are attached after Show, while the window is already visible.
                    this.outputMessageWindow.OnCancelClick += new MessageWindow.CancelClickEventHandler(OutputImageCancel);
                    this.outputMessageWindow.Owner = Window.GetWindow(this);
                    this.outputMessageWindow.Closing += new CancelEventHandler(OutDataOutputMessageWindow_Closing);
                    this.outputMessageWindow.Closed += new EventHandler(OutputMessageWindow_Closed);
                    this.outputMessageWindow.LockThis = lockThis;

                    // The export thread reads imageOutputPath, which is assigned above before the
                    // thread starts.
                    outputImageThread = new Thread(new ThreadStart(OutputImage));
                    outputImageThread.IsBackground = true;
                    outputImageThread.Start();
                }
            }
            catch (Exception exce)
            {
                // A start failure clears both busy flags so the screen is usable again.
                app.IsMove = false;
                IsMove = false;
                app.Log.Write(string.Format("ヒートマップデータ出力エラー\n{0}", exce.ToString()));
                string exceptionMessage = exce.ToString();
                string errMessage = Properties.Resources.STR_MSG_003 + "[" + exceptionMessage + "]";
                this.SetStatusMessage(StatusType.Error, errMessage);
            }
        }
        #endregion 検索条件GroupBox
        #region 表示選択検索GroupBox
        /// <summary>滞留率ラジオボタンチェックイベント</summary>
        private void RetentionRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // Also fires during UpdateSaveData when the saved kind is retention, because
            // loadingFlag is not checked here.
            if (app == null)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.Wait;
                this.IsEnabled = false;

                // The kind is saved first, because the slider handler reads it and the data fetch
                // below is given it.
                this.app.Setting.display.heatmapKind = HeatmapKind.Retention;
                // Fetches the series for the new kind at the current scale, then gives it to the
                // timeline.
                displayData = this.operation.GetHeatmapManagerData((int)(this.app.Setting.display.heatmapKind), this.app.SelectType);
                app.Data.HeatmapDisplayData = displayData;
                this.TimelineBar.DataList = displayData;
                this.TimelineBar.Update(false);

                app.SensitivityChangeText = true;
                this.ColorValueSlider.Value = app.SetColorConvertYValue(this.app.Setting.display.heatmapRetentionColorValue);
                // Sends the stored retention colour value to the operation before the image is
                // redrawn.
                operation.SetChartMapRGBMaxValue(this.app.Setting.display.heatmapRetentionColorValue, 0);
                // Redraws the same display range with the new kind.
                this.DisplayImage(this.displayImageStartTime, this.displayImageEndTime);
            }
            catch (Exception exce)
            {
                app.Log.Write(string.Format("選択値保存エラー\n{0}", exce.ToString()));
                string exceptionMessage = exce.ToString();
                string errMessage = Properties.Resources.STR_MSG_003 + "[" + exceptionMessage + "]";
                this.SetStatusMessage(StatusType.Error, errMessage);
            }
            finally
            {
                // Restores the default cursor before pending events run and the control is
                // re-enabled.
                this.Cursor = null;
                // Lets queued rendering and input run before the control is re-enabled.
                DoEvents();
                this.IsEnabled = true;
            }
        }
        /// <summary>ユーザーカウントラジオボタンチェックイベント</summary>
        private void CountRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            if (app == null)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.Wait;
                this.IsEnabled = false;

                // Works like the retention handler, but for user count, using the count colour
                // value.
                this.app.Setting.display.heatmapKind = HeatmapKind.Usercount;
                displayData = this.operation.GetHeatmapManagerData((int)(this.app.Setting.display.heatmapKind), this.app.SelectType);
                app.Data.HeatmapDisplayData = displayData;
                this.TimelineBar.DataList = displayData;
                this.TimelineBar.Update(false);

                app.SensitivityChangeText = true;
                this.ColorValueSlider.Value = app.SetColorConvertYValue(this.app.Setting.display.heatmapCountColorValue);
                operation.SetChartMapRGBMaxValue(this.app.Setting.display.heatmapCountColorValue, 0);
                this.DisplayImage(this.displayImageStartTime, this.displayImageEndTime);
            }
            catch (Exception exce)
            {
                app.Log.Write(string.Format("選択値保存エラー\n{0}", exce.ToString()));
                string exceptionMessage = exce.ToString();
                string errMessage = Properties.Resources.STR_MSG_003 + "[" + exceptionMessage + "]";
                this.SetStatusMessage(StatusType.Error, errMessage);
            }
            finally
            {
                this.Cursor = null;
                DoEvents();
                this.IsEnabled = true;
            }
        }
        /// <summary>エリア設定変更イベント</summary>
        private void AreaSetComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (app == null)
                return;
            ComboBox cmb = sender as ComboBox;
            if (cmb == null || cmb.SelectedIndex < 0)
                return;
            try
            {
                // Saved as the enum value equal to the combo index, matching how UpdateSaveData
                // restores it.
                this.app.Setting.display.heatmapAreaType = (HeatmapAreaType)(cmb.SelectedIndex);
                // Tooltip lookup by index requires UpdateAreaInfo to have filled areaNameList
                // first.
                this.AreaSetComboBox.ToolTip = areaNameList[cmb.SelectedIndex];
                // Redraws only once an image range exists. MinValue means nothing has been
                // displayed yet.
                if (displayImageStartTime != DateTime.MinValue)
                {
                    DisplayImage(displayImageStartTime, displayImageEndTime);
                    UpdateControlEnable();
                }

            }
            catch (Exception exce)
            {
                app.Log.Write(string.Format("エリア設定値変更エラー\n{0}", exce.ToString()));
                string exceptionMessage = exce.ToString();
                string errMessage = Properties.Resources.STR_MSG_003 + "[" + exceptionMessage + "]";
                this.SetStatusMessage(StatusType.Error, errMessage);
            }
        }
        #endregion
        #region 数値保存
        /// <summary>色の範囲テキストボックスの入力キー制限</summary>
        private void HeatmapColorValueTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return applies the value. All other keys except digits, Back, Delete and Tab are
                // swallowed, and so is any key held with Ctrl, which blocks pasting.
                if (Key.Return == e.Key)
                {
                    SetColorValue();
                }
                else if (!(((Key.D0 <= e.Key) && (e.Key <= Key.D9))
                        || ((Key.NumPad0 <= e.Key) && (e.Key <= Key.NumPad9))
                        || Key.Back == e.Key
                        || Key.Delete == e.Key
                        || Key.Tab == e.Key)
                        || ((Keyboard.Modifiers & ModifierKeys.Control) > 0))
                {
                    e.Handled = true;
                }
                else
                {
                    this.ClearStatusMessage();
                }
                // After filtering, the same event arguments are also passed to the UserControl's
                // own OnKeyDown.
                base.OnKeyDown(e);
            }
            catch (Exception exce)
            {
                app.Log.Write(string.Format("入力キー制限エラー\n{0}", exce.ToString()));
                string exceptionMessage = exce.ToString();
                string errMessage = Properties.Resources.STR_MSG_003 + "[" + exceptionMessage + "]";
                this.SetStatusMessage(StatusType.Error, errMessage);
            }

        }
        /// <summary>色の範囲テキストボックスからフォーカスが外れた時、入力値を反映する処理</summary>
        private void HeatmapColorValueTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txtb = sender as TextBox;
            if (txtb == null)
                return;
            try
            {
                // Focus has moved back in, for example because a message box stole it. The value
                // is not applied until the box really loses focus.
                if (txtb.IsFocused)
                    return;
                // Applies the value just as pressing Return does.
                SetColorValue();
            }
            catch (Exception exce)
            {
                app.Log.Write(string.Format("ヒートマップ色範囲上限値変換エラー\n{0}", exce.ToString()));
                string exceptionMessage = exce.ToString();
                string errMessage = Properties.Resources.STR_MSG_003 + "[" + exceptionMessage + "]";
                this.SetStatusMessage(StatusType.Error, errMessage);
            }
        }
        /// <summary>フォーカスがテキストボックスに入った時、全範囲選択状態にする処理</summary>
        /// <param name="o">発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        public void TextBoxGotFocus(object o, RoutedEventArgs e)
        {
            TextBox tx = e.Source as TextBox;
            if (tx == null)
            {
                return;
            }
            try
            {
                // Selecting the whole text on focus lets a newly typed number replace the old one.
                tx.Focus();
                tx.SelectAll();
            }
            catch (Exception exce)
            {
                app.Log.Write(string.Format("テキスト選択状態変更エラー\n{0}", exce.ToString()));
                string exceptionMessage = exce.ToString();
                string errMessage = Properties.Resources.STR_MSG_003 + "[" + exceptionMessage + "]";
                this.SetStatusMessage(StatusType.Error, errMessage);
            }
        }
        /// <summary>マウス単クリックでもテキスト全文を選択状態にする処理</summary>
        /// <param name="o">発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        public void TextBoxPreMouseUp(object o, RoutedEventArgs e)
        {
            TextBox tx = e.Source as TextBox;
            if (tx == null)
            {
                return;
            }
            try
            {
                tx.Focus();
                tx.SelectAll();
                // (単クリック)マウスのデフォルトイベント(キャレットの位置を変える)をキャンセル
                e.Handled = true;
            }
            catch (Exception exce)
            {
                app.Log.Write(string.Format("テキスト選択状態変更エラー\n{0}", exce.ToString()));
                string exceptionMessage = exce.ToString();
                string errMessage = Properties.Resources.STR_MSG_003 + "[" + exceptionMessage + "]";
                this.SetStatusMessage(StatusType.Error, errMessage);
            }
        }
        #endregion
        #region ヒートマップ系
        /// <summary>色の帯スライド時に、テキストボックスの数字表示の位置を変える処理</summary>
        private void ColorValueSlider_ValueChanged(object sender,
                                  RoutedPropertyChangedEventArgs<double> e)
        {
            // The whole handler is skipped while the text box has not been created yet.
            if (this.ColorValueTextBox != null)
            {
                System.Windows.Thickness th;
                th = new System.Windows.Thickness();
                // Places the text box next to the slider thumb. For example, with a 200-pixel
                // slider, value 50 and a 30-pixel box: (100 − 50) × 200 / 100 − 10 = 90, × 0.95 =
                // 85.5 pixels from the top.
                int maximum = (int)(this.ColorValueSlider.Maximum + 1);     // ←のスライダー数字のMaxValue
                int value = (int)(this.ColorValueSlider.Value);
                double sliderTotalValue = maximum - this.ColorValueSlider.Minimum;
                double actualOneMoveWidth = this.ColorValueSlider.ActualHeight / sliderTotalValue;

                double trueMargin = (((maximum - value) * actualOneMoveWidth)
                                     - (this.ColorValueTextBox.ActualHeight / 3));
                // The 0.95 factor pulls the box slightly up toward the slider's top.
                trueMargin *= .95;

                // Clamps the box so it stays within the slider's height at both ends.
                th.Top = (trueMargin < 0) ? 0 : ((trueMargin + this.ColorValueTextBox.ActualHeight) > this.ColorValueSlider.ActualHeight)
                                        ? this.ColorValueSlider.ActualHeight - this.ColorValueTextBox.ActualHeight
                                        : trueMargin;
                // MaxからMin移動したらタイルに偏りなく表示されるはず
                this.ColorValueTextBox.Margin = th;

                //情報の更新
                operation.CameraInfo.heatmapCountColorValue = app.Setting.display.heatmapCountColorValue;
                // Copies both kinds' saved values into the camera info first, so the record
                // written below carries the current pair.
                operation.CameraInfo.heatmapRetentionColorValue = app.Setting.display.heatmapRetentionColorValue;
                // The converted slider value is used for the PSAPI update below, even when the
                // exact typed value is kept in the settings.
                double convertValue = app.SetColorConvertXValue(value);
                if (app.Setting.display.heatmapKind == HeatmapKind.Usercount)
                {
                    // When the change came from the text box or a kind switch, the stored exact
                    // value is kept. Otherwise the slider position is converted to a colour value.
                    if (app.SensitivityChangeText)
                    {
                        app.Setting.display.heatmapCountColorValue = app.Setting.display.heatmapCountColorValue;
                        operation.CameraInfo.heatmapCountColorValue = app.Setting.display.heatmapCountColorValue;
                        app.SensitivityValue = app.Setting.display.heatmapCountColorValue;
                    }
                    else
                    {
                        app.Setting.display.heatmapCountColorValue = (int)convertValue;
                        operation.CameraInfo.heatmapCountColorValue = (int)convertValue;
                    }
                }
                else
                {
                    if (app.SensitivityChangeText)
                    {
                        app.Setting.display.heatmapRetentionColorValue = app.Setting.display.heatmapRetentionColorValue;
                        operation.CameraInfo.heatmapRetentionColorValue = app.Setting.display.heatmapRetentionColorValue;
                        app.SensitivityValue = app.Setting.display.heatmapRetentionColorValue;
                    }
                    else
                    {
                        app.Setting.display.heatmapRetentionColorValue = (int)convertValue;
                        operation.CameraInfo.heatmapRetentionColorValue = (int)convertValue;
                    }
                }

                // Every slider move writes the camera's colour settings and updates the PSAPI
                // drawing.
                operation.HeatmapCameDateWrite(operation.CameraInfo.No, operation.CameraInfo);
                // The drawing is updated with the converted slider value and the current kind on
                // every move.
                operation.HeatmapSlidebarUpdate((long)(convertValue), app.Setting.display.heatmapKind);

                // グラデーションの調整
                double gradationOffSet = value / 99d;
                gradationOffSet = (gradationOffSet < .03) ? (double).03 : gradationOffSet;
                RedColorPos.Offset = 1 - gradationOffSet;
                // Green sits halfway between red and the end. For example, value 50 gives 50/99 ≈
                // 0.505, red ≈ 0.495 and green ≈ 0.495 + 0.505/2 ≈ 0.747.
                GreenColorPos.Offset = RedColorPos.Offset + ((1 - RedColorPos.Offset) / 2);
            }
        }
        #endregion ヒートマップ系
        #region タイムバーとスケールに関するイベント
        /// <summary>タイムバー変更イベント</summary>
        private void DataSelectChange(object sender, DataSelectChangeEventArgs e)
        {
            try
            {
                app.Log.Write(string.Format("表示データ選択変更 選択開始時刻={0}、選択終了時刻={1}", e.SelectStartDatetime, e.SelectEndDatetime));
                // ステータスメッセージクリア
                this.ClearStatusMessage();
                // 画像を表示
                displayImageStartTime = e.SelectStartDatetime;
                // Stored before drawing, so later jumps, redraws and the export file name all use
                // the timeline's selection.
                displayImageEndTime = e.SelectEndDatetime;
                DisplayImage(e.SelectStartDatetime, e.SelectEndDatetime);
                UpdateControlEnable();
            }
            catch (Exception exce)
            {
                app.Log.Write(string.Format("表示データ選択変更エラー\n{0}", exce.ToString()));
                string exceptionMessage = exce.ToString();
                string errMessage = Properties.Resources.STR_MSG_003 + "[" + exceptionMessage + "]";
                this.SetStatusMessage(StatusType.Error, errMessage);
            }
        }
        /// <summary>スケール方法変更イベント</summary>
        private void ScallChange(object sender, ScallChangeEventArgs e)
        {
            // The control is disabled while the series is rebuilt and re-enabled in finally.
            this.IsEnabled = false;
            try
            {
                // Adds the inclusive-end second. For example, 2024/01/01 00:00 to 01/07 23:59:59
                // gives exactly 7 days, which reaches the message threshold.
                TimeSpan selectSpan = selectEndTime.AddSeconds(1) - selectStartTime;
                // At the 15-minute scale over 7 or more days, a wait message is shown during the
                // rebuild and closed in finally.
                if (this.app.SelectType == TimeIntervalType.min_15 && selectSpan.TotalDays >= this.ScallChangeInterval)
                {
                    // Closes any wait message still open before opening a new one.
                    this.app.ScaleChangeMassageClose();
                    this.app.ScaleChangeMessageOpen(this, Properties.Resources.STR_STATUS_010);
                }
                this.ClearStatusMessage();

                app.Log.Write(string.Format("スケール変更 変更値={0}", e.Scall));
                // The scale index must be stored before GetTimeInterval so the new interval is
                // used for the fetch.
                timeIntervalSetting = e.Scall;
                // The fetch and the timeline both use the interval stored in the app, so it is
                // updated first.
                app.SelectType = GetTimeInterval();
                displayData = operation.GetHeatmapManagerData((int)(app.Setting.display.heatmapKind), app.SelectType);
                app.Data.HeatmapDisplayData = displayData;
                this.TimelineBar.DataList = displayData;
                // Passes true here, while the first update after a download passes false.
                this.TimelineBar.Update(true);
            }
            catch (Exception exce)
            {
                app.Log.Write(string.Format("スケール変更エラー \n{0}", exce.ToString()));
                string exceptionMessage = exce.ToString();
                string errMessage = Properties.Resources.STR_MSG_003 + "[" + exceptionMessage + "]";
                this.SetStatusMessage(StatusType.Error, errMessage);
            }
            finally
            {
                DoEvents();
                this.IsEnabled = true;
                // Re-enables the jump buttons and the slider whether or not this handler disabled
                // them.
                setDisplayMode(true);
                this.app.ScaleChangeMassageClose();
            }
        }
        /// <summary>ジャンプボタンが押されたときの処理</summary>
        private void JumpButtonClick(object sender, JumpButtonClickEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.Wait;
                this.IsEnabled = false;
                // Jump buttons and the scale slider stay locked until finally, so a second jump
                // cannot start during the redraw.
                setDisplayMode(false);
                this.ClearStatusMessage();

                app.Log.Write(string.Format("ジャンプボタンクリック ボタン={0}", e.JumpButtonType));
                // Starts from the current range, so a button type with no case redraws the same
                // range.
                DateTime beforeStart = displayImageStartTime;
                DateTime beforeEnd = displayImageEndTime;
                switch (e.JumpButtonType)
                {
                    case JumpButtonType.JumpBefore:           //  ひとつ前
                        // Each jump moves both ends by the same amount, so the width of the
                        // displayed range stays fixed.
                        beforeStart = displayImageStartTime.AddHours(-GetTimeIntervalValue());
                        beforeEnd = displayImageEndTime.AddHours(-GetTimeIntervalValue());
                        break;
                    case JumpButtonType.JumpDayBefore:        //  一日前
                        // Day and week jumps use fixed calendar offsets whatever the scale. Only
                        // the one-step jumps use GetTimeIntervalValue.
                        beforeStart = displayImageStartTime.AddDays(-1);
                        beforeEnd = displayImageEndTime.AddDays(-1);
                        break;
                    case JumpButtonType.JumpWeekBefore:       //  一週間前
                        beforeStart = displayImageStartTime.AddDays(-7);
                        beforeEnd = displayImageEndTime.AddDays(-7);
                        break;
                    case JumpButtonType.JumpLater:            //  ひとつ後
                        beforeStart = displayImageStartTime.AddHours(GetTimeIntervalValue());
                        beforeEnd = displayImageEndTime.AddHours(GetTimeIntervalValue());
                        break;
                    case JumpButtonType.JumpDayLater:         //  一日後
                        beforeStart = displayImageStartTime.AddDays(1);
                        beforeEnd = displayImageEndTime.AddDays(1);
                        break;
                    case JumpButtonType.JumpWeekLater:        //  一週間後
                        beforeStart = displayImageStartTime.AddDays(7);
                        beforeEnd = displayImageEndTime.AddDays(7);
                        break;
                }
                // A jump outside the downloaded range is refused with a message, and the view
                // stays where it is.
                if (beforeStart < selectStartTime || selectEndTime < beforeEnd)
                {
                    SetStatusMessage(StatusType.Information, Properties.Resources.STR_MSG_046);
                }
                else
                {
                    displayImageStartTime = beforeStart;
                    displayImageEndTime = beforeEnd;
                    // The timeline selection is moved to match before it is updated and the image
                    // redrawn.
                    this.TimelineBar.SelectStartDatetime = displayImageStartTime;
                    this.TimelineBar.SelectEndDatetime = displayImageEndTime;
                    this.TimelineBar.Update(true);
                    // Any drawing failure is reported in the status bar by DisplayImage itself.
                    DisplayImage(displayImageStartTime, displayImageEndTime);
                    UpdateControlEnable();
                }
            }
            catch (Exception exce)
            {
                app.Log.Write(string.Format("ジャンプボタンクリックエラー \n{0}", exce.ToString()));
                string exceptionMessage = exce.ToString();
                string errMessage = Properties.Resources.STR_MSG_003 + "[" + exceptionMessage + "]";
                this.SetStatusMessage(StatusType.Error, errMessage);
            }
            finally
            {
                this.Cursor = null;
                DoEvents();
                this.IsEnabled = true;
                setDisplayMode(true);
            }
        }
        #endregion
        #region DoEvents
        /// <summary>更新処理を画面に反映させる</summary>
        /// <remarks>擬似DoEventウエイト</remarks>
        private void DoEvents()
        {
            // Dispatcherフレームの作成
            DispatcherFrame frame = new DispatcherFrame();
            // FrameのContinueプロパティがfalseになるまで処理を行わせる
            DispatcherOperationCallback exitFrameOperation = new DispatcherOperationCallback(
                                                             delegate (object obj)
                                                             {
                                                                 ((DispatcherFrame)obj).Continue = false;
                                                                 return null;
                                                             });
            // イベントキューの最後にイベント追加
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background,
                                                     exitFrameOperation, frame);
            // イベントキューのイベントを処理するまで待機(ブロック)する
            Dispatcher.PushFrame(frame);
        }
        #endregion
        #endregion
    }
}
