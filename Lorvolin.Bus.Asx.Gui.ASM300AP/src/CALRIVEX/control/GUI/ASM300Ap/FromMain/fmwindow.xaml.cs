/*
 * A WPF window that hosts the face-matching control uc_Face, passing settings through to it and
 * re-raising its events with the window as sender. The int constructor reads operator settings
 * from RegistryAssistant and category, mail and monitor settings from the ASDB remote object,
 * pushing them into uc_Face and the shared CommonUtil state. Once loaded, a WndProc hook records
 * the window position just before a maximize command, and FMWindow_Loaded restores the saved
 * position and state. Closing is cancelled: Window_Closing saves position, size, state and slider
 * values, then hides the window so a later Show call can reuse it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using CALRIVEX.control.GUI.FMPanel.FaceMatching;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls.UCKnowWhoSearch;
using PersonRegist;
using CALRIVEX.control.GUI.FMPanel.Genetec.Sdk.Entities;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
namespace CALRIVEX.control.GUI.ASM300Ap.FromMain
{
    /// <summary>
    /// FMWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class FMWindow : ucDateTimeContainWindow, IFaceMatchingBase
    {

        /// <summary>
        /// Raised from PageView_VideoControl whenever uc_Face raises its own VideoControl, with
        /// this window as sender and the original arguments.
        /// </summary>
        public event VideoControlEventHandler VideoControl;
        /// <summary>
        /// Raised from uc_Face_FaceMatchingAlarmEvent with this window as sender and a new empty
        /// EventArgs.
        /// </summary>
        public event EventHandler FaceMatchingAlarmEvent;

        /// <summary>
        /// Becomes true only after Window_Closing has saved settings and hidden the window; the int
        /// constructor resets it to false.
        /// </summary>
        private bool _isClose = false;

        /// <summary>
        /// imgSrc and imgNum are not used by this class itself; SetFaceImage passes both to
        /// uc_Face, so they must be set before that call.
        /// </summary>
        public BitmapImage imgSrc { get; set; }
        public int imgNum { get; set; }

        //定数
        private const int WM_SYSCOMMAND = 0x112;
        /// <summary>
        /// Both maximize command values are checked in WndProc, so either one saves the
        /// pre-maximize position.
        /// </summary>
        private const int SC_MAXIMIZE = 0xF030;
        private const int SC_MAXIMIZE2 = 0xF032;

        //frommainでは最大化されてしまうため、最大化時は位置が移動しないように、最後に表示された位置を保持する
        private System.Windows.Point _fmWindowLastPos;

        /// <summary>
        /// This and the following properties keep no state in the window; they read and write
        /// uc_Face directly, so they only work once InitializeComponent has created uc_Face.
        /// </summary>
        public bool AlarmAutoChange
        {
            get
            {
                return uc_Face.AlarmAutoChange;
            }
            set
            {
                uc_Face.AlarmAutoChange = value;
            }
        }

        public bool SimilarityVisibled
        {
            get
            {
                return uc_Face.SimilarityVisibled;
            }
            set
            {
                uc_Face.SimilarityVisibled = value;
            }
        }

        /// <summary>
        /// Read-only here; Window_Closing saves it as FSThumbSlideValue, and the int constructor
        /// loads that value back into CommonUtil.SettingNotifyItem.
        /// </summary>
        public int ThumbSlideValue
        {
            get
            {
                return uc_Face.ThumbSlideValue;
            }
        }

        public bool ReportPageVisibled
        {
            get
            {
                return uc_Face.ReportPageVisibled;
            }
            set
            {
                uc_Face.ReportPageVisibled = value;
            }
        }

        public int StartPage
        {
            get
            {
                return uc_Face.StartPage;
            }
            set
            {
                uc_Face.StartPage = value;
            }
        }

        public bool GetLatestAlarm
        {
            get
            {
                return uc_Face.GetLatestAlarm;
            }
            set
            {
                uc_Face.GetLatestAlarm = value;
            }
        }

        public bool ConfirmAlmDel
        {
            get
            {
                return uc_Face.ConfirmAlmDel;
            }
            set
            {
                uc_Face.ConfirmAlmDel = value;
            }
        }

        /// <summary>
        /// Loaded from FSCompletedDelete (1 means true) in the int constructor and written back as
        /// 1 or 0 in Window_Closing.
        /// </summary>
        public bool IsAlarmDeletePerfectry
        {
            get
            {
                return uc_Face.IsAlarmDeletePerfectry;
            }
            set
            {
                uc_Face.IsAlarmDeletePerfectry = value;
            }
        }

        public event System.EventHandler DeleteAlarmDialogDisableEvent;

        public bool IsClose
        {
            get { return _isClose; }
            set { _isClose = value; }
        }

        #region      コンストラクタ
        /// <summary>
        /// Only wires the uc_Face events; unlike the int constructor it adds no Loaded handler, so
        /// no WndProc hook, no position restore and no settings load happen.
        /// </summary>
        public FMWindow()
        {
            InitializeComponent();

            //ビデオコントロールイベントをハンドルする。
            this.uc_Face.VideoControl += new VideoControlEventHandler(PageView_VideoControl);
            this.uc_Face.FaceMatchingAlarmEvent += new System.EventHandler(uc_Face_FaceMatchingAlarmEvent);
        }

        /// <summary>
        /// 指定したプレビューを初期表示させて、FMウィンドウが呼ばれた歳に渡されているパラメータを引数とする場合のコンストラクタです。
        /// </summary>
        /// <param name="fmwPrev">初期表示するプレビューの名前を渡します。</param>
        public FMWindow(int fmwPrev)
        {
            InitializeComponent();

            //ビデオコントロールイベントをハンドルする。
            this.uc_Face.VideoControl += new VideoControlEventHandler(PageView_VideoControl);
            this.uc_Face.FaceMatchingAlarmEvent += new System.EventHandler(uc_Face_FaceMatchingAlarmEvent);
            // FMWindow_Loaded needs the native window handle, which exists only after load, so the
            // hook and the position restore are deferred to that event.
            this.Loaded += FMWindow_Loaded;

            // Width and height come from the values Window_Closing stored, so the window reopens
            // at its last size.
            this.Width = RegistryAssistant.Instance.OpeData.FSMonitorSizeWidth; ;
            this.Height = RegistryAssistant.Instance.OpeData.FSMonitorSizeHeight; ;

            // fmwPrev picks the tab uc_Face shows first.
            uc_Face.SelectTab(fmwPrev);
            this.uc_Face.SetAgeGenderEnable(RegistryAssistant.Instance.SystemSettingData.FSMAgeGenderEnable);
            this.uc_Face.CautionFaceListEnable = RegistryAssistant.Instance.SystemSettingData.CautionFaceListEnable;

            CommonUtil.SettingNotifyItem.ThumbSlideValue = (double)RegistryAssistant.Instance.OpeData.FSThumbSlideValue;
            this.Title = CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_FMWINDOW_TITLE;

            #region カテゴリの色
            SortedList<int, string> catNonmi = new SortedList<int, string>();
            // カテゴリの色情報（共用）[グループ番号, R, G, B]
            SortedList<int, int[]> catColor = new SortedList<int, int[]>();
            // カテゴリ情報を取得
            ASDBRemoteObjectManager.Instance.ASDB.GetCategorySetting(ref catNonmi, ref catColor);
            // Each entry maps a group number to an [R, G, B] array, so at least three elements are
            // read; e.g. key 2 with {255, 0, 0} registers group 2 as red in CommonUtil.
            foreach (KeyValuePair<int, int[]> kv in catColor)
            {
                CommonUtil.SetCategoryColor(kv.Key, kv.Value[0], kv.Value[1], kv.Value[2]);
            }
            #endregion

            #region 自動モニタ表示系の設定
            // The -1 defaults remain for any value the database call does not set; only fsADOffS
            // is read below.
            int fsMD = -1, fsAD = -1, fsADONS = -1, fsADOffS = -1;
            ASDBRemoteObjectManager.Instance.ASDB.GetAutoFSMonitor(ref fsMD, ref fsAD, ref fsADONS, ref fsADOffS);

            // Only exactly 1 enables the confirmation; 0, -1 or any other value leaves
            // ConfirmAlmDel false.
            this.ConfirmAlmDel = (fsADOffS == 1);
            //アラーム情報の完全削除フラグ取得
            this.IsAlarmDeletePerfectry = RegistryAssistant.Instance.OpeData.FSCompletedDelete == 1;
            #endregion

            #region アラームメール情報
            // Only linkage entries whose action is Mail are used; for each one, camera GUIDs from
            // every key of CamIDList are flattened into one list, the mail addresses are
            // collected, and both are registered with the entry's title and message.
            List<ExDeviceLinkageModel> dataList = new List<ExDeviceLinkageModel>();
            //外部デバイス連動設定テーブルから情報取得
            ASDBRemoteObjectManager.Instance.ASDB.GetExDeviceLinkage(ref dataList);
            foreach (ExDeviceLinkageModel mdl in dataList)
            {
                if (mdl.Action == ExDeviceLinkageModel.ActionType.Mail)
                {
                    //リストの加工
                    List<string> guiList = new List<string>();
                    List<string> addrList = new List<string>();
                    foreach (KeyValuePair<int, System.Collections.ObjectModel.Collection<LinkageCamData>> kv in mdl.CamIDList)
                    {
                        foreach (LinkageCamData dt in kv.Value)
                        {
                            guiList.Add(dt.GUID);
                        }
                    }
                    foreach (MailSettingData dt in mdl.MailSettingList)
                    {
                        addrList.Add(dt.MailAddr);
                    }
                    //アラームIPメッセージを追加
                    CommonUtil.addAlarmMailList(guiList, addrList, mdl.Title, mdl.Message);
                }
            }
            #endregion

            #region アラームメールサーバー情報
            // メールサーバ設定取得
            MailServerSettingModel data = new MailServerSettingModel();
            ASDBRemoteObjectManager.Instance.ASDB.GetMailServerSetting(ref data);
            // If the call leaves data null, the CommonUtil mail settings are left as they were;
            // each flag counts as on only when its stored value is 1.
            if (data != null)
            {
                //送信メソッド
                CommonUtil.IsAutoSendMail = data.TransmissionMethod == 1;
                //アラームIP画像添付
                bool isAlImg = data.AttachedImage == 1;
                bool isSvAuth = data.ServerAuthentication == 1;
                bool isStt = data.Starttls == 1;
                CommonUtil.setMailSetting(data.MailServerIpAddress, data.MailServerPort, data.SendMailName, data.SendMailAddress, isSvAuth, data.LoginName, data.LoginPass, isStt, isAlImg);
            }
            #endregion

            //ロゴをセットする。
            try
            {
                //29703対応
                string logoImage = ConstantManager.Instance.GetFileNameOfFMFormTitle(3, RegistryAssistant.Instance.Logo);

                Image img = Image.FromFile(logoImage);
                // The bitmap is handed to uc_Face first and frozen afterwards, when freezing is
                // possible.
                BitmapImage bitmap = new BitmapImage(new Uri(logoImage, UriKind.RelativeOrAbsolute));
                uc_Face.SetDispLorvolinLogo2(bitmap);
                if (bitmap.CanFreeze) bitmap.Freeze();
            }
            catch (Exception)
            {
                // Any failure while resolving or loading the logo file falls back to the built-in
                // logo, but only when the Logo setting is 1; otherwise no logo is set.
                if (RegistryAssistant.Instance.Logo == 1)
                {
                    uc_Face.SetDispLorvolinLogo();
                }
            }

            // In the DEMO edition the suffix is added when the DemoLicenceLogoVisible key is
            // missing or equals 1; a present key with any other value hides it.
            if (ConstantManager.Edition == ConstantManager.EditionType.DEMO)
            {
                // デモライセンスタブ継続期間
                if (!ConstantManager.Instance.CheckKey("DemoLicenceLogoVisible") ||
                    ConstantManager.Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                {

                    Title = Title + " [90 days demo version]";
                }
            }

            _isClose = false;
        }
        #endregion

        #region "AS PLATFORM コントロールメソッド"


        /// <summary>
        /// Declared with new, so this hides the base method: calls made through a base-class
        /// reference run only the base version and never reach uc_Face.
        /// </summary>
        new public void SetCulture(int langType)
        {
            base.SetCulture(langType);
            uc_Face.SetCulture(langType);
        }

        new public void SetDayFormat(int dayType, int timeType)
        {
            base.SetDayFormat(dayType, timeType);
            uc_Face.SetDayFormat(dayType, timeType);
        }
        #endregion

        public void SetupDataFromXML()
        {
            uc_Face.SetupDataFromXML();
        }

        /// <summary>
        /// GetLatestAlarm is set after uc_Face setup from the CommonUtil key, true only when its
        /// value is 1.
        /// </summary>
        public void SetupDataFromASM200(List<CALRIVEX.control.GUI.FMPanel.Genetec.Sdk.Entities.Entity> _lstEntities)
        {
            uc_Face.SetupDataFromASM200(_lstEntities, this);
            uc_Face.GetLatestAlarm = CommonUtil.GetAsInt("GetLatestAlarm") == 1;
        }

        /// <summary>
        /// Hides the base Show; it checks the connection first, rebuilds the alarm list if
        /// GetLatestAlarm is set, fits the window to the screens, subscribes to display changes and
        /// only then shows.
        /// </summary>
        public void Show()
        {
            uc_Face.ASF900VersionCheck();
            if (GetLatestAlarm)
            {
                this.uc_Face.AlarmListInit();
            }
            AdjustWindowLocationAssistant.AdjustWindowLocation(this, _fmWindowLastPos);

            //ディスプレイ設定変更のイベントをハンドルする
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(SystemEvents_DisplaySettingChanged);
            base.Show();
        }

        /// <summary>
        /// def and settingWidth are not read. A minimized window is restored first; the calendar is
        /// reinitialised when the window was hidden or minimized, the alarm list only when it was
        /// hidden.
        /// </summary>
        public void Show(bool def, int settingWidth)
        {
            //ASF900接続確認(先に確認しないとimageから接続確認を呼んでしまう)
            uc_Face.ASF900VersionCheck();

            bool map = false;
            if (this.WindowState == System.Windows.WindowState.Minimized)
            {
                this.WindowState = System.Windows.WindowState.Normal;
                map = true;
            }

            if (this.Visibility != Visibility.Visible || map)
            {
                //カレンダの表示件数を取得
                this.uc_Face.InitCalendar();
            }
            if (this.Visibility != Visibility.Visible)
            {
                if (GetLatestAlarm)
                {
                    this.uc_Face.AlarmListInit();
                }
            }

            this.Activate();
            this.Visibility = System.Windows.Visibility.Visible;

            AdjustWindowLocationAssistant.AdjustWindowLocation(this, _fmWindowLastPos);

            //ディスプレイ設定変更のイベントをハンドルする
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(SystemEvents_DisplaySettingChanged);
        }

        public void SetWidth(double wd, bool def)
        {
        }

        public void SelectAlarmTab()
        {

        }

        /// <summary>
        /// Disposes only uc_Face; the window itself is left to WPF.
        /// </summary>
        public void Dispose()
        {
            this.uc_Face.Dispose();
        }

        /// <summary>
        /// Exceptions from uc_Face go to ExceptionAfterProc and the event is marked handled, so
        /// they do not travel further up the routing.
        /// </summary>
        public void ThisFaceTo1Click(object sender, TimelineIconContextMenuEventArgs e)
        {
            try
            {
                uc_Face.ThisFaceTo1Click(sender, e);
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same handling as ThisFaceTo1Click, for the second menu action.
        /// </summary>
        public void ThisFaceTo2Click(object sender, TimelineIconContextMenuEventArgs e)
        {
            try
            {
                uc_Face.ThisFaceTo2Click(sender, e);
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }

        #region ウィンドウ状態をセットする
        /// <summary>
        /// ウィンドウ状態をセットします
        /// </summary>
        public void SetWindowState()
        {
            // 0 means maximized and any other value means normal, matching the 0 or 1 that
            // Window_Closing writes.
            int wndSt = RegistryAssistant.Instance.OpeData.FSMonitorStatus;
            if (wndSt == 0)
                this.WindowState = System.Windows.WindowState.Maximized;
            else//1は以前「ウィンドウサイズを15インチモニタあわせる」だったがUI修正で廃止
                this.WindowState = System.Windows.WindowState.Normal;
        }


        #endregion

        /// <summary>
        /// A null e skips everything. If any step throws before e.Cancel is set, the exception is
        /// swallowed and the close goes ahead without saving the later values.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e != null)
            {
                try
                {
                    //ディスプレイ設定変更のイベントを破棄する
                    Microsoft.Win32.SystemEvents.DisplaySettingsChanged -= new EventHandler(SystemEvents_DisplaySettingChanged);

                    //現在のモニタ設定座標を保存する
                    int top = 0;
                    int left = 0;

                    // In normal state the real native rectangle is saved. Otherwise, when
                    // maximized or minimized, the position recorded by WndProc before maximizing
                    // is used, so the window reopens where it was rather than at the maximized
                    // origin.
                    if ((int)this.WindowState == (int)WindowState.Normal) //非最大時
                    {
                        System.Drawing.Rectangle rct = WindowInfo.GetWindowRectangle((PresentationSource.FromVisual(this) as HwndSource).Handle);
                        top = rct.Top;
                        left = rct.Left;
                    }
                    else  //最大化のとき
                    {
                        top = (int)_fmWindowLastPos.Y;
                        left = (int)_fmWindowLastPos.X;
                    }
                    //保存
                    RegistryAssistant.Instance.OpeData.FSMonitorPoiont = new System.Windows.Point(left, top);
                    // Width and Height are saved in every state; when maximized these are the WPF
                    // property values, not the maximized screen size.
                    RegistryAssistant.Instance.OpeData.FSMonitorSizeWidth = this.Width;
                    RegistryAssistant.Instance.OpeData.FSMonitorSizeHeight = this.Height;

                    if (this.WindowState == WindowState.Maximized)
                    {
                        RegistryAssistant.Instance.OpeData.FSMonitorStatus = 0;
                    }
                    else
                    {
                        RegistryAssistant.Instance.OpeData.FSMonitorStatus = 1;
                    }
                    RegistryAssistant.Instance.OpeData.FSThumbSlideValue = this.ThumbSlideValue;      //スライド値の保存
                    RegistryAssistant.Instance.OpeData.FSCompletedDelete = this.IsAlarmDeletePerfectry ? 1 : 0;
                    // Cancelling the close and hiding through OpeClose keeps this window object
                    // alive for later Show calls.
                    e.Cancel = true;
                    OpeClose();
                    _isClose = true;
                }
                catch
                {
                    //何もしない。
                }
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Records the position only on a maximize system command and returns without setting
        /// handled, so every message still goes through normal processing.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {

            if (msg == WM_SYSCOMMAND)
            {
                //最大化ボタンが押された時のみ、最大化する前に位置を保存しておく
                if (wParam.ToInt32() == SC_MAXIMIZE || wParam.ToInt32() == SC_MAXIMIZE2)
                {
                    HwndSource source = (PresentationSource.FromVisual(this) as HwndSource);
                    if (source != null)
                    {
                        System.Drawing.Rectangle rec = WindowInfo.GetWindowRectangle(source.Handle);
                        _fmWindowLastPos.Y = rec.Top;
                        _fmWindowLastPos.X = rec.Left;
                    }
                }
            }

            return IntPtr.Zero;
        }


        private void FMWindow_Loaded(object sender, RoutedEventArgs e)
        {

            // Assumes the window has an HwndSource, which holds after Loaded for a normal
            // top-level window.
            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            source.AddHook(new HwndSourceHook(WndProc));
            System.Drawing.Rectangle rct = WindowInfo.GetWindowRectangle(source.Handle);
            // The offset between the native rectangle and WPF Top/Left is removed from the saved
            // point, e.g. rect.Top 108, Top 100 gives awkTop 8, so a saved Y of 300 sets Top to
            // 292. An offset of 20 or more in either direction is treated as a mismatch and
            // ignored.
            int awkTop = rct.Top - (int)Top; //viewのの余白
            int awkLeft = rct.Left - (int)Left;
            //取得したawkがアンマッチなら一律0にする
            if (Math.Abs(awkTop) >= 20) awkTop = 0;
            if (Math.Abs(awkLeft) >= 20) awkLeft = 0;
            System.Windows.Point pnt = RegistryAssistant.Instance.OpeData.FSMonitorPoiont;
            Top = pnt.Y - awkTop;
            Left = pnt.X - awkLeft;
            // The saved state is applied after the position, and AdjustWindowLocation then
            // corrects the result against the current screens.
            SetWindowState();
            AdjustWindowLocationAssistant.AdjustWindowLocation(this, _fmWindowLastPos);
        }

        /// <summary>
        /// Subscribed in each Show overload and removed in Window_Closing; it refits the window
        /// when the display layout changes.
        /// </summary>
        private void SystemEvents_DisplaySettingChanged(object sender, EventArgs e)
        {
            AdjustWindowLocationAssistant.AdjustWindowLocation(this, _fmWindowLastPos);
        }

        /// <summary>FM画面からのイベントを飛ばすイベントハンドラ</summary>
        /// <returns>なし</returns>  
        private void uc_Face_FaceMatchingAlarmEvent(object sender, EventArgs e)
        {
            // With no subscribers the alarm notification from uc_Face is dropped.
            if (FaceMatchingAlarmEvent != null)
            {
                FaceMatchingAlarmEvent(this, new EventArgs());
            }
        }

        /// <summary>プレビューの操作イベントのイベントハンドラ</summary>
        /// <returns>なし</returns>  
        private void PageView_VideoControl(object sender, clsVideoControlEventArgs e)
        {
            // With no subscribers the video-control request is dropped.
            if (VideoControl != null)
            {
                VideoControl(this, e);
            }
        }


        /// <summary>
        /// Exceptions from uc_Face.OpeClose are caught and discarded, and the finally block hides
        /// the window either way.
        /// </summary>
        private void OpeClose()
        {
            try
            {
                uc_Face.OpeClose();
            }
            catch (Exception ex)
            {
                string exceptionText = ex.ToString();
            }
            finally
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Uses the imgNum and imgSrc properties with an empty string argument; any exception is
        /// turned into a false result instead of being thrown.
        /// </summary>
        public bool SetFaceImage(KnowWhoData data)
        {
            try
            {
                uc_Face.SetFaceImage(imgNum, imgSrc, "", data);
                return true;
            }

            catch
            {
                return false;
            }
        }

        /// <summary>要注意人物検索用画像のセット。TLな場合、OPE画面から検索</summary>
        /// <param name="img">画像</param>
        /// <param name="opeNo">OPE番号</param>
        /// <param name="data">データ</param>
        public void SetKnowWhoImage(BitmapImage img, int opeNo, KnowWhoData data)
        {
            // Passes the image, operator number and data straight to uc_Face without catching
            // errors, unlike SetFaceImage.
            this.uc_Face.SetKnowWhoImage(img, opeNo, data);
        }
    }

}
