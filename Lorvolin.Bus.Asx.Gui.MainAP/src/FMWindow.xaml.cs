/*
 * Wraps the face-matching panel uc_Face in a window that passes language, date format, entities
 * and face images down to it and re-raises its video-control and alarm events with the window as
 * sender. The constructor restores size, position and maximized state from MaintenanceData, and
 * closing writes them back. A close is cancelled and turned into a hide, and _isClose records
 * that; Show clears it, so the same instance returns with its panel state. SetFaceImage reads
 * imgNum and imgSrc, so callers must set both before calling it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Imaging;
using CALRIVEX.control.GUI.FMPanel.FaceMatching;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls.UCKnowWhoSearch;
using CALRIVEX.control.GUI.FMPanel.Genetec.Sdk.Entities;
using PersonRegist;
using Lorvolin.Bus.Asx.Gui.MainAP;

namespace CALRIVEX.control.GUI.MainWindow
{
    /// <summary>
    /// 顔照合ウインドウ: the main windows' (009 MainForm, MainForm_4K) window around the
    /// face-matching panel (048 UCFaceMatchingBase). The panel's play requests come out as
    /// VideoControl; closing only hides it, so the main window shows it again with its state.
    /// </summary>
    public partial class FMWindow : ucDateTimeContainWindow, IFaceMatchingBase
    {
        public event VideoControlEventHandler VideoControl;
        public event EventHandler FaceMatchingAlarmEvent;

        private bool _isClose = false;

        /// <summary>顔画像の枠に渡す画像と枠番号（SetFaceImage の前に設定する）</summary>
        public BitmapImage imgSrc { get; set; }
        public int imgNum { get; set; }

        /// <summary>閉じられて（非表示になって）いるか</summary>
        public bool IsClose
        {
            get { return _isClose; }
            set { _isClose = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fmwPrev">初期表示するタブ</param>
        public FMWindow(int fmwPrev)
        {
            InitializeComponent();

            this.uc_Face.VideoControl += new VideoControlEventHandler(PageView_VideoControl);
            this.uc_Face.FaceMatchingAlarmEvent += new EventHandler(uc_Face_FaceMatchingAlarmEvent);

            // 前回の大きさと位置
            MaintenanceData maintenance = MaintenanceData.Instance;
            // Size is restored only when both stored dimensions are positive, so a zero width or
            // height keeps the XAML size, while the stored position is applied in every case.
            if (maintenance.FSMonitorSizeWidth > 0 && maintenance.FSMonitorSizeHeight > 0)
            {
                this.Width = maintenance.FSMonitorSizeWidth;
                this.Height = maintenance.FSMonitorSizeHeight;
            }
            this.WindowStartupLocation = WindowStartupLocation.Manual;
            this.Left = maintenance.FSMonitorPoiont.X;
            this.Top = maintenance.FSMonitorPoiont.Y;
            // A stored 0 means maximized; any other value opens the window in the normal state.
            this.WindowState = maintenance.FSMonitorStatus == 0 ? WindowState.Maximized : WindowState.Normal;

            uc_Face.SelectTab(fmwPrev);
            // Window_Closing writes this back as 1 or 0, so any other stored value turns the
            // option off.
            uc_Face.IsAlarmDeletePerfectry = maintenance.FSCompletedDelete == 1;
            this.Title = CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_FMWINDOW_TITLE;
        }

        new public void SetCulture(int langType)
        {
            // The base window is set first and then the panel, both with the same language number.
            base.SetCulture(langType);
            uc_Face.SetCulture(langType);
        }

        new public void SetDayFormat(int dayType, int timeType)
        {
            base.SetDayFormat(dayType, timeType);
            uc_Face.SetDayFormat(dayType, timeType);
        }

        public void SetupDataFromASM200(List<Entity> entities)
        {
            uc_Face.SetupDataFromASM200(entities, this);
        }

        /// <summary>
        /// 表示する（閉じられていたものも同じウインドウを再表示する）
        /// </summary>
        new public void Show()
        {
            // This works on a window that was closed before, because Window_Closing cancels the
            // close and only hides it.
            _isClose = false;
            base.Show();
            this.Activate();
        }

        /// <summary>
        /// 顔画像を枠（imgNum）にセットする
        /// </summary>
        public bool SetFaceImage(KnowWhoData data)
        {
            try
            {
                // Any exception from the panel is swallowed and reported as false, so callers get
                // no detail of the failure.
                uc_Face.SetFaceImage(imgNum, imgSrc, "", data);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>要注意人物検索用画像のセット</summary>
        public void SetKnowWhoImage(BitmapImage img, int opeNo, KnowWhoData data)
        {
            this.uc_Face.SetKnowWhoImage(img, opeNo, data);
        }

        /// <summary>
        /// 閉じる: 状態を保存して非表示にする
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MaintenanceData maintenance = MaintenanceData.Instance;
            // Bounds are saved only from a normal window, so a maximized or minimized window keeps
            // the last normal bounds for the next restore.
            if (this.WindowState == WindowState.Normal)
            {
                maintenance.FSMonitorPoiont = new System.Drawing.Point((int)this.Left, (int)this.Top);
                maintenance.FSMonitorSizeWidth = this.Width;
                maintenance.FSMonitorSizeHeight = this.Height;
            }
            // A minimized window is saved as 1, so it reopens in the normal state, not minimized.
            maintenance.FSMonitorStatus = this.WindowState == WindowState.Maximized ? 0 : 1;
            maintenance.FSThumbSlideValue = uc_Face.ThumbSlideValue;
            maintenance.FSCompletedDelete = uc_Face.IsAlarmDeletePerfectry ? 1 : 0;

            // 閉じずに非表示にして、次の Show で同じ状態のまま戻す
            e.Cancel = true;
            // The finally block hides the window and sets the flag even when OpeClose throws, and
            // the exception still leaves the handler.
            try
            {
                uc_Face.OpeClose();
            }
            finally
            {
                this.Hide();
                _isClose = true;
            }
        }

        private void uc_Face_FaceMatchingAlarmEvent(object sender, EventArgs e)
        {
            if (FaceMatchingAlarmEvent != null)
            {
                // The panel's sender and arguments are replaced, so listeners see the window and
                // an empty EventArgs.
                FaceMatchingAlarmEvent(this, new EventArgs());
            }
        }

        private void PageView_VideoControl(object sender, clsVideoControlEventArgs e)
        {
            if (VideoControl != null)
            {
                // The panel's arguments are passed on unchanged; only the sender becomes this
                // window.
                VideoControl(this, e);
            }
        }
    }
}
