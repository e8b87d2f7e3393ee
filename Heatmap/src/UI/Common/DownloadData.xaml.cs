/*
 * Downloads analytics source files from a camera through a hosted ActiveX control and turns the
 * control's numeric result into a SystemEnum.PsaipResultCode. The window hides itself on load,
 * builds the control, copies CameraInfo into it, runs DownLoad synchronously and then disposes the
 * control. Because of that, CameraInfo, CsvType, Path, GetTime, TimeZone, SummerTime and DTSpan
 * must be set before the window loads. The control's OnError event fills psapi_ErrCode and
 * psapi_ErrMessage, and DownLoad logs that message on failure. The outcome is left in ReturnCode
 * and psapi_ex_errno and is also copied to the shared AppManager's PsapiErrType.
 */
using System;

using System.Windows;
using System.Windows.Controls;

using Heatmap.Data;
using Heatmap.UI;
using Heatmap.Manager;
using Heatmap.Common;

namespace Heatmap.UI.Common
{
    /// <summary>
    /// DownloadDataWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class DownloadDataWindow : Window
    {
        /// <summary>
        /// Shared application manager, taken from AppManager().Instance in Window_Loaded. DownLoad
        /// uses it for logging and for the ErrType check, so DownLoad cannot run before the window
        /// has loaded.
        /// </summary>
        private AppManager app;

        /// <summary>
        /// Non-null only while Window_Loaded runs; Initialize and DownLoad dereference it and would
        /// throw NullReferenceException if called outside that span.
        /// </summary>
        private AxDrareRix.AxipropsapiCtrl psapiCtrl = null;

        /// <summary>
        /// Supplies the address, port, credentials and SSL flag that Initialize copies into the
        /// control; must be non-null when the window loads.
        /// </summary>
        public HeatmapCameraData CameraInfo { get; set; }
        public int CsvType { get; set; }
        public string Path { get; set; }
        /// <summary>
        /// Start time of the request. DownLoad formats it as year/MM/dd HH:mm:ss:000, with the year
        /// unpadded, the hour in 24-hour form and a fixed ":000" millisecond part.
        /// </summary>
        public DateTime GetTime { get; set; }
        public int TimeZone { get; set; }
        public int SummerTime { get; set; }

        /// <summary>
        /// Set to Ok at the start of each DownLoad and left as Ok only when the control returns 0.
        /// </summary>
        public SystemEnum.PsaipResultCode ReturnCode { get; set; }
        /// <summary>
        /// Empty after a success; after any non-zero result it holds that result as decimal text.
        /// </summary>
        public string psapi_ex_errno { get; set; }

        /// <summary>
        /// Last error code reported through OnError; long.MinValue means the event has not fired on
        /// this instance.
        /// </summary>
        public long psapi_ErrCode = long.MinValue;
        /// <summary>
        /// Last OnError text, written to the log by DownLoad when the result is non-zero; DownLoad
        /// does not clear it.
        /// </summary>
        public string psapi_ErrMessage = string.Empty;

        /// <summary>
        /// When null, DownLoad requests one file set at GetTime; when set, it requests a span of
        /// whole hours starting at GetTime.
        /// </summary>
        public DateTimeSpan DTSpan { get; set; }

        public DownloadDataWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Requires psapiCtrl to exist and CameraInfo to be set. DeviceType is fixed at 2, and
        /// SecureCommunicationMode is 1 for SSL and 0 otherwise.
        /// </summary>
        public void Initialize()
        {
            this.psapiCtrl.IPAddr = this.CameraInfo.IpAddress;
            this.psapiCtrl.HttpPort = this.CameraInfo.Port;
            this.psapiCtrl.UserName = this.CameraInfo.User;
            this.psapiCtrl.Password = this.CameraInfo.Pass;
            this.psapiCtrl.SecureCommunicationMode = this.CameraInfo.Ssl ? 1 : 0;
            this.psapiCtrl.DeviceType = 2;
        }

        public void DownLoad()
        {
            // CSVファイル取得
            long psaipResult = 0;

            // Both outputs are reset so that a result from a previous call does not survive a
            // success.
            this.ReturnCode = SystemEnum.PsaipResultCode.Ok;
            this.psapi_ex_errno = string.Empty;

            string targetDateTime = GetTime.Year + "/" + GetTime.Month.ToString("00") + "/" + GetTime.Day.ToString("00")
                                           + " " + GetTime.Hour.ToString("00") + ":" + GetTime.Minute.ToString("00") + ":" + GetTime.Second.ToString("00") + ":000";

            try
            {
                // The trailing 1 in the log is the same fixed value passed as the last argument of
                // GetAnalyticsSrcFiles.
                this.app.Log.Write(String.Format("PS-API:CSVファイル及びJPEG取得開始,CSV種別:{0},パス:{1},取得時刻:{2},タイムゾーン:{3},サマータイム{4},取得間隔:{5}",
                                                                   this.CsvType.ToString(), this.Path, targetDateTime, this.TimeZone.ToString(), this.SummerTime.ToString(),1));

                if (this.DTSpan == null)
                {
                    // If the app recorded an open failure for the control, no request is made.
                    // Instead, the base code of this range is substituted, and the mapping below
                    // turns it into CommunicationErr (offset 0).
                    if (this.app.ErrType == ErrorType.ConnErr_PsApiOpen)
                    {
                        this.app.Log.Write(String.Format("PS-API:Openエラーの為ダウンロード無し"));
                        psaipResult = -22442701;
                    }
                    else
                    {
                        psaipResult = this.psapiCtrl.GetAnalyticsSrcFiles(this.CsvType, this.Path, targetDateTime, this.TimeZone, this.SummerTime, 1);
                    }
                }
                else
                {
                    // The cast truncates toward zero: a span of 1 h 59 min gives 1 and anything
                    // under an hour gives 0. If End precedes Start the count is negative and is
                    // passed on unchanged.
                    int hours = (int)(this.DTSpan.End - this.DTSpan.Start).TotalHours;

                    this.app.Log.Write(String.Format("PS-API:時間指定取得開始,時間(H):{0}", hours));
                    if (this.app.ErrType == ErrorType.ConnErr_PsApiOpen)
                    {
                        this.app.Log.Write(String.Format("PS-API:Openエラーの為ダウンロード無し"));
                        // Same substitution as the single-fetch path but with the other range's
                        // base, so this also maps to CommunicationErr.
                        psaipResult = -22490701;
                    }
                    else
                    {
                        psaipResult = this.psapiCtrl.GetAnalyticsSrcFilesByHours(this.CsvType, this.Path, targetDateTime, this.TimeZone, this.SummerTime, hours);
                    }
                }

                // Logged before classification, so the raw code appears in the log whatever
                // category it maps to.
                this.app.Log.Write(String.Format("PS-API:CSVファイル及びJPEG取得終了:{0}", psaipResult.ToString()));

                // Zero is success and leaves ReturnCode at Ok; any other value, positive ones
                // included, is classified below.
                if (psaipResult != 0)
                {
                    this.app.Log.Write(String.Format(this.psapi_ErrMessage));

                    // The more negative range must be tested first. Every value at or below
                    // -22490701 also satisfies the later <= -22442701 test and would otherwise
                    // reach the wrong switch.
                    if (psaipResult <= -22490656)
                    {
                        // Values at or below the base are shifted by adding 22490701, so the
                        // switch sees offsets counting down from 0. For example, -22490708 gives
                        // -7 (Busy) and -22490774 gives -73 (FileWriteErr).
                        if (psaipResult <= -22490701)
                        {
                            //22490701...
                            switch (psaipResult + 22490701)
                            {
                                case -77:
                                case -70:
                                case -68:
                                case -67:
                                    this.ReturnCode = SystemEnum.PsaipResultCode.FileReadErr;
                                    break;
                                case -73:
                                case -72:
                                    this.ReturnCode = SystemEnum.PsaipResultCode.FileWriteErr;
                                    break;
                                case -74:
                                case -9:
                                case -8:
                                case -5:
                                case -3:
                                case -2:
                                case -1:
                                case 0:
                                    this.ReturnCode = SystemEnum.PsaipResultCode.CommunicationErr;
                                    break;
                                case -7:
                                case -6:
                                    this.ReturnCode = SystemEnum.PsaipResultCode.Busy;
                                    break;
                                // Offsets not listed become PsapiErr, including every value more
                                // than 77 below the base.
                                default:
                                    this.ReturnCode = SystemEnum.PsaipResultCode.PsapiErr;
                                    break;
                            }
                        }
                        else if (psaipResult == -22490657 || psaipResult == -22490656)
                        {
                            //-- 22490656,22490657
                            this.ReturnCode = SystemEnum.PsaipResultCode.FileReadErr;
                        }
                        else
                        {
                            // Values from -22490700 to -22490658 land here.
                            this.ReturnCode = SystemEnum.PsaipResultCode.PsapiErr;
                        }
                    }
                    else if (psaipResult <= -22442701)
                    {
                        //22442701...
                        switch (psaipResult + 22442701)
                        {
                            // This band holds values from -22490655 up to -22442701, shifted by
                            // adding 22442701 and mapped with the same table as the first range;
                            // for example, -22442702 gives -1, which is CommunicationErr.
                            case -77:
                            case -70:
                            case -68:
                            case -67:
                                this.ReturnCode = SystemEnum.PsaipResultCode.FileReadErr;
                                break;
                            case -73:
                            case -72:
                                this.ReturnCode = SystemEnum.PsaipResultCode.FileWriteErr;
                                break;
                            case -74:
                            case -9:
                            case -8:
                            case -5:
                            case -3:
                            case -2:
                            case -1:
                            case 0:
                                this.ReturnCode = SystemEnum.PsaipResultCode.CommunicationErr;
                                break;
                            case -7:
                            case -6:
                                this.ReturnCode = SystemEnum.PsaipResultCode.Busy;
                                break;
                            default:
                                this.ReturnCode = SystemEnum.PsaipResultCode.PsapiErr;
                                break;
                        }
                    }
                    else if (psaipResult == -22442657 || psaipResult == -22442656)
                    {
                        //-- 22442656,22442657
                        this.ReturnCode = SystemEnum.PsaipResultCode.FileReadErr;
                    }
                    else
                    {
                        // Values from -22442700 to -22442658, and anything above -22442656
                        // including positive results, land here.
                        this.ReturnCode = SystemEnum.PsaipResultCode.PsapiErr;
                    }

                    // Set for every non-zero result whatever its category, so callers keep the raw
                    // code next to ReturnCode.
                    this.psapi_ex_errno = psaipResult.ToString();
                }
            }
            catch (Exception e)
            {
                this.app.Log.Write(String.Format("PS-API:CSV及びJPEGファイル登録エラー:{0}", e.ToString()));
                // Reached when the control call or logging throws; psapi_ex_errno keeps whatever
                // it held at that moment.
                this.ReturnCode = SystemEnum.PsaipResultCode.InternalErr;
            }

            // Runs after the try block or its handler, so the shared manager receives Ok as well
            // as failures.
            this.app.PsapiErrType = ReturnCode;
        }


        private void psapiCtrl_OnError(object sender, AxDrareRix._IipropsapiCtrlEvents_OnErrorEvent e)
        {
            // Both fields are only overwritten here, so they describe the latest OnError since the
            // window was created.
            this.psapi_ErrCode = e.errorCode;
            this.psapi_ErrMessage = "[PS-API OnError] errorCode[" + e.errorCode.ToString() + "] description[" + e.description + "]";
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The window is only a host for the control: it is hidden first, and the whole
            // download runs inside this handler.
            this.Hide();
            this.app = new AppManager().Instance;

            this.psapiCtrl = new AxDrareRix.AxipropsapiCtrl();
            // Hosting happens before Initialize and DownLoad, which both use the control.
            this.PsApiWindowsFormsHost.Child = this.psapiCtrl;
            this.psapiCtrl.OnError += new AxDrareRix._IipropsapiCtrlEvents_OnErrorEventHandler(psapiCtrl_OnError);

            // ペルソナ初期化
            this.Initialize();

            //ペルソナより取得(マルチスレッドがDLL古くてNG)
            this.DownLoad();

            // A new delegate instance removes the earlier subscription, because delegates wrapping
            // the same method on the same target compare equal.
            this.psapiCtrl.OnError -= new AxDrareRix._IipropsapiCtrlEvents_OnErrorEventHandler(psapiCtrl_OnError);
            // After disposal the field is nulled and the host emptied, so each control instance
            // serves exactly one download.
            this.psapiCtrl.Dispose();
            this.psapiCtrl = null;
            this.PsApiWindowsFormsHost.Child = null;
        }
    }
}
