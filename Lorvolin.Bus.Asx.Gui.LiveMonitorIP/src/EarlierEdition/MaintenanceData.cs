/*
 * Keeps one shared set of per-monitor display switches and the position of the wide-angle pan-tilt
 * control form, loaded from and saved to registry folders chosen by a monitor number. Callers
 * obtain the single object through Instance, call ReadMaintenanceData with their monitor number,
 * then read the getters, which return cached values without touching the registry again. Monitor
 * numbers 10 and 11 select the form-position values, 1 to 3 select numbered live-monitor folders,
 * and every other number uses the plain live-monitor folder. Only the form position is written
 * back, through FishEyeFormWindowPoint followed by WriteMaintenanceData.
 */
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 保守データを格納するクラス
    /// </summary>
    class MaintenanceData
    {
        /// <summary>
        /// シングルトン
        /// </summary>
        private static MaintenanceData instance;

        /// <summary>
        /// フレームの表示／非表示
        /// </summary>
        private int _liveFrameDisplay;

        /// <summary>
        /// トレースの表示／非表示
        /// </summary>
        private int _liveTraceDisplay;

        /// <summary>
        /// フレームの表示／非表示
        /// </summary>
        private int _opeFrameDisplay;

        /// <summary>
        /// トレースの表示／非表示
        /// </summary>
        private int _opeTraceDisplay;

        /// <summary>
        /// 顔フレームの表示／非表示
        /// </summary>
        private int _liveFaceFrameDisplay;

        /// <summary>
        /// 顔フレームの表示／非表示
        /// </summary>
        private int _opeFaceFrameDisplay;

        /// <summary>
        /// EVモードの表示／非表示
        /// </summary>
        private int _liveEvModeDisplay;

        /// <summary>
        /// EVモードの表示／非表示
        /// </summary>
        private int _opeEvModeDisplay;

        #region "広角パンチルトレンズコントロールフォーム"

        /// <summary>
        /// フォームの表示X座標
        /// </summary>
        private int _fishEyeFormPointX;

        /// <summary>
        /// フォームの表示Y座標
        /// </summary>
        private int _fishEyeFormPointY;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private MaintenanceData()
        {
        }

        /// <summary>
        /// Singletonプロパティ
        /// </summary>
        public static MaintenanceData Instance
        {
            // Creates the object on first access and returns that same object afterwards, so every
            // caller shares the values loaded by whichever caller last read or set them.
            get
            {
                if (instance == null)
                {
                    instance = new MaintenanceData();
                }

                return instance;
            }
        }

        /// <summary>
        /// 保守データを読みだす
        /// </summary>
        public void ReadMaintenanceData(int monitorNo)
        {
            // The monitor number is appended right after the method name with no separator, so
            // monitor 2 logs as ...ReadMaintenanceData()2.
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MaintenanceData.ReadMaintenanceData()" + monitorNo);
            //# RegistryValueKind.Binaryは使用しない

            #region 広角パンチルトレンズコントロールフォーム

            switch(monitorNo)
            {
                // Numbers 10 and 11 read only the form coordinates; the frame, trace, face-frame
                // and EV-mode fields keep whatever an earlier call loaded, or 0 if none has run.
                case 10:
                case 11:
                    // Each assignment fetches the folder key again through GetKey; X and Y come
                    // from the same folder that WriteMaintenanceData later writes to.
                    _fishEyeFormPointX =
                        RegistryFolder.Instance.GetKey(RegistryFolder.Folders.ASM200_LiveMonitorIP).GetIntValue(
                            RegistryFolder.Values.LiveMonitorIP.FishEyeControlDisplayX);
                    // Y uses the same folder as X; together they form the position returned by
                    // FishEyeFormWindowPoint.
                    _fishEyeFormPointY =
                        RegistryFolder.Instance.GetKey(RegistryFolder.Folders.ASM200_LiveMonitorIP).GetIntValue(
                            RegistryFolder.Values.LiveMonitorIP.FishEyeControlDisplayY);
                    break;

                #region モニタ1

                // Monitors 1 to 3 each have their own folder and value names ending in the monitor
                // number; these cases leave the form coordinates untouched.
                case 1:
                    _liveFrameDisplay =
                        RegistryFolder.Instance.GetKey(
                            RegistryFolder.Folders.ASM200_LiveMonitor1).GetIntValue(RegistryFolder.Values.LiveMonitor.
                                                                                        LiveFrameDisplay1);
                    _liveTraceDisplay =
                        RegistryFolder.Instance.GetKey(
                            RegistryFolder.Folders.ASM200_LiveMonitor1).GetIntValue(RegistryFolder.Values.LiveMonitor.
                                                                                        LiveTraceDisplay1);
                    _liveFaceFrameDisplay =
                        RegistryFolder.Instance.GetKey(
                            RegistryFolder.Folders.ASM200_LiveMonitor1).GetIntValue(RegistryFolder.Values.LiveMonitor.
                                                                                        LiveFaceFrameDisplay1);
                    _liveEvModeDisplay =
                        RegistryFolder.Instance.GetKey(
                            RegistryFolder.Folders.ASM200_LiveMonitor1).GetIntValue(RegistryFolder.Values.LiveMonitor.
                                                                                        LiveEvModeDisplay1);
                    break;

                #endregion

                #region モニタ2

                // Same four values as monitor 1, taken from the folder and names ending in 2.
                case 2:
                    _liveFrameDisplay =
                        RegistryFolder.Instance.GetKey(
                            RegistryFolder.Folders.ASM200_LiveMonitor2).GetIntValue(RegistryFolder.Values.LiveMonitor.
                                                                                        LiveFrameDisplay2);
                    _liveTraceDisplay =
                        RegistryFolder.Instance.GetKey(
                            RegistryFolder.Folders.ASM200_LiveMonitor2).GetIntValue(RegistryFolder.Values.LiveMonitor.
                                                                                        LiveTraceDisplay2);
                    _liveFaceFrameDisplay =
                        RegistryFolder.Instance.GetKey(
                            RegistryFolder.Folders.ASM200_LiveMonitor2).GetIntValue(RegistryFolder.Values.LiveMonitor.
                                                                                        LiveFaceFrameDisplay2);
                    _liveEvModeDisplay =
                        RegistryFolder.Instance.GetKey(
                            RegistryFolder.Folders.ASM200_LiveMonitor2).GetIntValue(RegistryFolder.Values.LiveMonitor.
                                                                                        LiveEvModeDisplay2);
                    break;

                #endregion

                #region モニタ3

                // Same four values, taken from the folder and names ending in 3.
                case 3:
                    _liveFrameDisplay =
                        RegistryFolder.Instance.GetKey(
                            RegistryFolder.Folders.ASM200_LiveMonitor3).GetIntValue(RegistryFolder.Values.LiveMonitor.
                                                                                        LiveFrameDisplay3);
                    _liveTraceDisplay =
                        RegistryFolder.Instance.GetKey(
                            RegistryFolder.Folders.ASM200_LiveMonitor3).GetIntValue(RegistryFolder.Values.LiveMonitor.
                                                                                        LiveTraceDisplay3);
                    _liveFaceFrameDisplay =
                        RegistryFolder.Instance.GetKey(
                            RegistryFolder.Folders.ASM200_LiveMonitor3).GetIntValue(RegistryFolder.Values.LiveMonitor.
                                                                                        LiveFaceFrameDisplay3);
                    _liveEvModeDisplay =
                        RegistryFolder.Instance.GetKey(
                            RegistryFolder.Folders.ASM200_LiveMonitor3).GetIntValue(RegistryFolder.Values.LiveMonitor.
                                                                                        LiveEvModeDisplay3);
                    break;

                #endregion

                #region ライブモニタ

                // Any number not matched above, such as 0, 4 or a negative value, reads the
                // unnumbered live-monitor folder and value names, so an unlisted monitor number
                // still loads settings rather than failing.
                default:
                    _liveFrameDisplay =
                        RegistryFolder.Instance.GetKey(
                            RegistryFolder.Folders.ASM200_LiveMonitor).GetIntValue(RegistryFolder.Values.LiveMonitor.
                                                                                       LiveFrameDisplay);
                    _liveTraceDisplay =
                        RegistryFolder.Instance.GetKey(
                            RegistryFolder.Folders.ASM200_LiveMonitor).GetIntValue(RegistryFolder.Values.LiveMonitor.
                                                                                       LiveTraceDisplay);
                    _liveFaceFrameDisplay =
                        RegistryFolder.Instance.GetKey(
                            RegistryFolder.Folders.ASM200_LiveMonitor).GetIntValue(RegistryFolder.Values.LiveMonitor.
                                                                                       LiveFaceFrameDisplay);
                    _liveEvModeDisplay =
                        RegistryFolder.Instance.GetKey(
                            RegistryFolder.Folders.ASM200_LiveMonitor).GetIntValue(RegistryFolder.Values.LiveMonitor.
                                                                                       LiveEvModeDisplay);
                    break;

                #endregion
            }

            #endregion
        }

        /// <summary>
        /// 保守データを格納
        /// </summary>
        public void WriteMaintenanceData(int monitorNo)
        {
            // Unlike the read path, the trace line omits the monitor number.
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MaintenanceData.WriteMaintenanceData()");
            switch(monitorNo)
            {
                // Only 10 and 11 persist anything: the coordinates last loaded by
                // ReadMaintenanceData or last assigned through FishEyeFormWindowPoint, or 0 and 0
                // if neither has happened.
                case 10:
                case 11:
                    RegistryFolder.Instance.GetKey(RegistryFolder.Folders.ASM200_LiveMonitorIP).SetIntValue(RegistryFolder.Values.LiveMonitorIP.FishEyeControlDisplayX, _fishEyeFormPointX);
                    RegistryFolder.Instance.GetKey(RegistryFolder.Folders.ASM200_LiveMonitorIP).SetIntValue(RegistryFolder.Values.LiveMonitorIP.FishEyeControlDisplayY, _fishEyeFormPointY);
                    break;
                // Every other monitor number is a no-op; the display switches are only read here
                // and never written back.
                default:
                    break;
            }
        }

        #region プロパティ

        /// <summary>
        /// プロパティ：LiveFrameDisplay 1～3
        /// </summary>
        public int LiveFrameDisplay
        {
            // Returns the value cached by the last ReadMaintenanceData call with a monitor number
            // other than 10 or 11; before any such call it is 0.
            get { return _liveFrameDisplay; }
        }

        /// <summary>
        /// プロパティ：LiveTraceDisplay 1～2
        /// </summary>
        public int LiveTraceDisplay
        {
            get { return _liveTraceDisplay; }
        }

        /// <summary>
        /// プロパティ：OpeFrameDisplay
        /// </summary>
        public int OpeFrameDisplay
        {
            get { return _opeFrameDisplay; }
        }

        /// <summary>
        /// プロパティ：OpeTraceDisplay 1～2
        /// </summary>
        public int OpeTraceDisplay
        {
            get { return _opeTraceDisplay; }
        }

        /// <summary>
        /// プロパティ：LiveFaceFrameDisplay 1～3
        /// </summary>
        public int LiveFaceFrameDisplay
        {
            get { return _liveFaceFrameDisplay; }
        }

        /// <summary>
        /// プロパティ：OpeFaceFrameDisplay
        /// </summary>
        public int OpeFaceFrameDisplay
        {
            get { return _opeFaceFrameDisplay; }
        }

        /// <summary>
        /// プロパティ：LiveEvModeDisplay 1～3
        /// </summary>
        public int LiveEvModeDisplay
        {
            get { return _liveEvModeDisplay; }
        }

        /// <summary>
        /// プロパティ：OpeEvModeDisplay
        /// </summary>
        public int OpeEvModeDisplay
        {
            get { return _opeEvModeDisplay; }
        }

        /// <summary>
        /// プロパティ：FishEyeFormWindowPoint
        /// </summary>
        public Point FishEyeFormWindowPoint
        {
            // Builds a new Point from the two cached integers on each read, so changing the
            // returned Point does not alter the stored position; assign the property instead.
            get { return new Point(_fishEyeFormPointX, _fishEyeFormPointY); }
            set
            {
                // Stores the coordinates in memory only; they reach the registry when
                // WriteMaintenanceData is called with 10 or 11.
                _fishEyeFormPointX = value.X;
                _fishEyeFormPointY = value.Y;
            }
        }

        #endregion
    }
}
