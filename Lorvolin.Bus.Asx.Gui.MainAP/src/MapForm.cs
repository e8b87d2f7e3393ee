/*
 * Shows one map at a time as the picMap image, with a CameraIconPicture for each permitted camera
 * and a MapIconPicture for each linked map added as picMap's children, built from the MapMonitor
 * and CameraInfo commands that PermissionController returns. A new item in cboSelectMapList, set
 * by the user, SetMapList, a map icon or an alarm auto switch, fires SelectedIndexChanged, and
 * CreateMap then disposes the old icons and builds new ones. Alarm, hardware and network handlers
 * walk the form's controls down to the icons and set CameraStatus. The context menu keeps its
 * source icon in _cameraIconMnueItem for the AUX, reset and POS handlers, and blIconAdjusting
 * blocks icon clicks and map switching.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.IO;
using System.Resources;
using System.Globalization;
using System.Drawing.Imaging;
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// マップフォームクラス
    /// </summary>
    public partial class MapForm : Form
    {
        #region Enum
        /// <summary>
        /// カメラ更新種別
        /// </summary>
        public enum CamreIconResetType
        {
            /// <summary>
            /// カメラアラームの更新
            /// </summary>
            AlarmReset,
            /// <summary>
            /// カメラ故障の更新
            /// </summary>
            ErrorReset,
            /// <summary>
            /// 両方の更新
            /// </summary>
            AllReset
        }
        #endregion

        #region Const Member
        /// <summary>
        /// カメラ状態 通常
        /// </summary>
        private const int CAMERAICON_NORMALLY = 0;
        /// <summary>
        /// カメラ状態 故障
        /// </summary>
        private const int CAMERAICON_ERROR = 1;
        /// <summary>
        /// カメラ状態 アラーム
        /// </summary>
        private const int CAMERAICON_ALARM = 2;

        /// <summary>
        /// コマンド名称：
        /// </summary>
        private const string COMMANDNAME_CAMERAAUX = "CameraAux";

        /// <summary>
        /// コマンドカテゴリ種別
        /// </summary>
        private const string CATEGORY_TYPE_DEFAULT = "default";  // 共通(デフォルトメニュー表示) 
        /// <summary>
        /// CreateMap passes this category to QueryCommandCategory; when it is not granted, camera
        /// icons get no context menu, so the AUX, error reset and POS playback items cannot be
        /// reached from the map.
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";  // 操作
        private const string CATEGORY_TYPE_DOWNLOAD = "download";  // ダウンロード
        private const string CATEGORY_TYPE_PLAY = "play";        // 再生
        private const string CATEGORY_TYPE_ALARMLOG = "alarmLog";       // アラームログ
        private const string CATEGORY_TYPE_HARDWAREERRORLOG = "hardwareErrorLog";  // 機器故障ログ
        private const string CATEGORY_TYPE_NETWORKERRORLOG = "networkErrorLog"; // 通信エラーログ
        private const string CATEGORY_TYPE_ALARMRESET = "alarmReset";   // アラームリセット
        private const string CATEGORY_TYPE_MANUALRECORDING = "manualRecording";  // 手動録画
        private const string CATEGORY_TYPE_PRINT = "print";  // 画像出力
        private const string CATEGORY_TYPE_PRESET = "preset";  // プリセット

        #endregion
        #region Private Fields
        /// <summary>
        /// カメラアイコンのアラーム点滅時間
        /// </summary>
        private int _cameraIconAlarmBlinkTime;
        /// <summary>
        /// カメラアイコンのアラーム点滅間隔
        /// </summary>
        private int _cameraIconAlarmBlinkInterval;
        /// <summary>
        /// マップウィンドウ画面状態
        /// </summary>
        private FormWindowState _mapFormWindowState;
        /// <summary>
        /// リソースマネージャ
        /// </summary>
        private ResourceManager LocRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(MapForm).Assembly);
        /// <summary>
        /// 表示マップ情報
        /// </summary>
        private MapMonitorInfoModel _mapMonitorInfoModel = new MapMonitorInfoModel();

        /// <summary>
        /// カメラ操作メニュー
        /// </summary>
        private CameraIconPicture _cameraIconMnueItem;
        /// <summary>
        /// マップ設定
        /// </summary>
        private MapSetting _mapSetting = new MapSetting();

        /// <summary>
        /// アラーム設定
        /// </summary>
        private AlarmSettingModel _alarmInfo;


        /// <summary>
        /// 位置調整可否
        /// </summary>
        private bool blIconAdjusting = false;
        #endregion

        #region Event
        /// <summary>
        /// カメラアイコンクリックイベントメソッド
        /// </summary>
        public event MainApEquipmentEventHandler CameraIconClick;
        /// <summary>
        /// カメラアイコン補助操作イベントメソッド
        /// </summary>
        public event MainApEquipmentAuxEventHandler CameraIconOperateAux;
        /// <summary>
        ///  カメラアイコンリセットイベントメソッド
        /// </summary>
        public event MainApEquipmentResetIconHandler CameraIconOperateReset;
        /// <summary>
        /// POS再生メニューイベントメソッド
        /// </summary>
        public event MainApEquipmentEventHandler POSPlaybackClick;
        #endregion
        #region Constructors

        /// <summary>
        /// マップフォームのコンストラクタ
        /// </summary>
        public MapForm(AdminType adminFlg)
        {
            //システムで設定したカルチャに変更する。
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);
            // The UI culture is set on the line before because ApplyResources inside
            // InitializeComponent loads texts and layout for the current UI culture; swapping the
            // two lines would localize the controls in the thread's previous culture.
            this.InitializeComponent();
            // AdminType.General hides the adjust button, and its click handler is the only code
            // here that sets blIconAdjusting, so general users can never enter adjust mode.
            if (adminFlg == AdminType.General) { btn_iconAdjust.Visible = false; }

            this.ChageDesigner();

            // ボタン文字列設定
            string btnName = LocRM.GetString("CBN_POS_ADJUST_TEXT");
            btn_iconAdjust.Text = btnName;
            // The bitmap and its Graphics are used only to measure strings in the button font; the
            // button gets the wider of its two captions plus 13 pixels, so its width stays fixed
            // when the caption switches on entering or leaving adjust mode.
            Bitmap canvas = new Bitmap(btn_iconAdjust.Width, btn_iconAdjust.Height);
            Graphics g = Graphics.FromImage(canvas);
            SizeF sizeChara = g.MeasureString(btnName, btn_iconAdjust.Font);
            int width = (int)sizeChara.Width + 13;
            btnName = LocRM.GetString("CBN_POS_ADJUST_COMP_TEXT");
            sizeChara = g.MeasureString(btnName, btn_iconAdjust.Font);
            int width2 = (int)sizeChara.Width + 13;
            // Example: captions measuring 70.4 and 110.9 pixels give 83 and 123, and 123 is kept
            // as the width.
            if (width2 > width) { width = width2; }

            // The width is then clamped to the range 96 to 360: a caption measuring 50.2 pixels
            // gives 63 and is raised to 96, and a very long caption is cut to 360.
            if (width < 96) { width = 96; }
            if (width > 360) { width = 360; }

            btn_iconAdjust.Width = width;

            //マップ画面起動時にカメラアイコンアラーム表示用の情報を取得する
            _cameraIconAlarmBlinkTime = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("MapCameraIconAlarmBlinkTime");
            // Both blink settings must be read before SetMapList, because selecting the first map
            // there builds the camera icons at once and CreateMap copies these two fields into
            // each icon's BlinkTime and BlinkInterval.
            _cameraIconAlarmBlinkInterval = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("MapCameraIconAlarmBlinkInterval");

            //選択可能なマップリストを紐付けする
            this.SetMapList();
            // MapForm_Shown restores the position, size and window state that MapForm_FormClosed
            // saved in MaintenanceData; the first map is already built by then, since SetMapList
            // ran above.
            this.Shown += new EventHandler(MapForm_Shown);

            //画面起動時にフォーカスをコンボボックスに当てる
            this.cboSelectMapList.Focus();
            // POS画面表記追加
            if (this.IsPosSearchMonitorDisplay()) this.Text += " POS Video Search mode";
            //デモラインセンス情報表記追加
            if (ConstantManager.Edition == ConstantManager.EditionType.Demo)
            {
                // The demo suffix is added when the DemoLicenceLogoVisible key is missing or
                // equals 1, and any other value leaves it off; SetMapMonitorPOSMode rebuilds the
                // title with the same rule and the same order of suffixes.
                if (!Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.CheckKey("DemoLicenceLogoVisible")
                    || Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                {
                    this.Text += " [90 days demo version]";
                }
            }

            //アラーム情報取得
            SettingSystemSetting SetSystem = new SettingSystemSetting();
            // _alarmInfo is filled only here, and SetAlarm and AlarmEventHandler read its
            // AutoMapSwitchFlag, so alarms must not reach the form before the constructor has
            // finished; the settings object is disposed right after this single call.
            SetSystem.GetAlarmInfo(out _alarmInfo);
            SetSystem.Dispose();
            SetSystem = null;
            //ディスプレイ設定解像度変更のイベントハンドラを追加する
            SystemEvents.DisplaySettingsChanged += new EventHandler(SystemEvents_DisplaySettingChanged);
        }

        #endregion


        #region イベントメソッド(画面)

        /// <summary>
        /// マップフォーム起動処理を行う
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void MapForm_Load(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.K_DEBUG, "MapForm.MapForm_Load()");
        }
        /// <summary>
        /// 非表示の場所に起動するのを防ぐ
        /// </summary>
        private void MapForm_Shown(object sender, EventArgs e)
        {
            #region 起動位置調整
            //以下はシステムフォームと同じ処理を入れて対応している
            //指定された座標がずれている場合の対応を実装
            int nDiffY, nDiffX;
            // The offset between the rectangle from WindowInfo.GetWindowRectangle and Location is
            // subtracted from the saved point, so the rectangle, not Location, lands on
            // MapFormWindowPoint, which MapForm_FormClosed stored from that same rectangle.
            System.Drawing.Rectangle windowRect = WindowInfo.GetWindowRectangle(this.Handle);
            //スクリーンに対してのメインフォームのずれを計算
            nDiffY = windowRect.Top - this.Location.Y;
            nDiffX = windowRect.Left - this.Location.X;
            APLog.Print("MainForm", APLog.LogLevel.K_DEBUG, "MapForm.MapForm_Shown() Location Diff Top:" + nDiffY + ", Left:" + nDiffX);

            // ずれが20Pix以上の場合は、Diffは問題発生として調整無しで表示する
            if (Math.Abs(nDiffY) >= 20)
            {
                APLog.Print("MainForm", APLog.LogLevel.K_DEBUG, "MapForm.MapForm_Shown() Location Diff Top Zero");
                nDiffY = 0;
            }
            if (Math.Abs(nDiffX) >= 20)
            {
                APLog.Print("MainForm", APLog.LogLevel.K_DEBUG, "MapForm.MapForm_Shown() Location Diff Left Zero");
                nDiffX = 0;
            }
            // Example: a saved point of (300, 200) and a rectangle 7 pixels right of Location and
            // level with it give nDiffX 7 and nDiffY 0, so Location becomes (293, 200) and the
            // rectangle starts at (300, 200); an offset of 25 would have been zeroed above, and
            // Location would equal the saved point.
            Location = new Point(MaintenanceData.Instance.MapFormWindowPoint.X - nDiffX,
                MaintenanceData.Instance.MapFormWindowPoint.Y - nDiffY);

            //画面外になっている場合は左上を合わせる
            if (!WindowInfo.CheckWindowInDisplay(Handle))
            {
                // When WindowInfo.CheckWindowInDisplay reports the window as outside the display,
                // the offset is measured again at the new place, and Location is set to its
                // negation so that the rectangle's top-left sits at screen (0, 0); with an offset
                // of (7, 0), Location becomes (-7, 0).
                windowRect = WindowInfo.GetWindowRectangle(this.Handle);

                //スクリーンに対してのメインフォームのずれを計算
                nDiffY = windowRect.Top - this.Location.Y;
                nDiffX = windowRect.Left - this.Location.X;
                APLog.Print("MainForm", APLog.LogLevel.K_DEBUG, "MapForm.MapForm_Shown() Invalid Location. Diff Top:" + nDiffY + ", Left:" + nDiffX);

                // ずれが20Pix以上の場合は、Diffは問題発生として調整無しで表示する
                if (Math.Abs(nDiffY) >= 20)
                {
                    APLog.Print("MainForm", APLog.LogLevel.K_DEBUG, "MapForm.MapForm_Shown() Location Diff Top Zero");
                    nDiffY = 0;
                }
                if (Math.Abs(nDiffX) >= 20)
                {
                    APLog.Print("MainForm", APLog.LogLevel.K_DEBUG, "MapForm.MapForm_Shown() Location Diff Left Zero");
                    nDiffX = 0;
                }
                this.Location = new Point(-nDiffX, -nDiffY);
            }
            // Size and WindowState are applied after Location, so a saved Maximized state takes
            // effect over the normal bounds just placed, and restoring the window later returns it
            // to them.
            Size = MaintenanceData.Instance.MapFormWindowSize;
            WindowState = MaintenanceData.Instance.MapFormWindowState;
            #endregion
        }
        /// <summary>
        /// フォームクローズ時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //ディスプレイ設定解像度変更のイベントハンドラを削除する
            SystemEvents.DisplaySettingsChanged -= new EventHandler(SystemEvents_DisplaySettingChanged);

            // The state is captured before Normal is forced because Size and the window rectangle
            // are read in Normal state, so the saved bounds are the restored bounds even when the
            // form closes maximized, while the original state is saved separately.
            // DisplaySettingsChanged is a static event, so removing the handler above keeps it
            // from holding this form; a new delegate for the same method and instance matches the
            // one added in the constructor.
            FormWindowState state = WindowState;
            if (state != FormWindowState.Normal)
            {
                WindowState = FormWindowState.Normal;
            }

            MaintenanceData.Instance.MapFormWindowSize = Size;
            Rectangle windowRect = WindowInfo.GetWindowRectangle(this.Handle);
            // The stored point is the rectangle's corner rather than Location; MapForm_Shown turns
            // it back into a Location by subtracting the measured offset.
            MaintenanceData.Instance.MapFormWindowPoint = new Point(windowRect.Left, windowRect.Top);
            MaintenanceData.Instance.MapFormWindowState = state;
        }

        /// <summary>
        /// 画面リサイズ変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapForm_Resize(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.MapForm_Resize()");

            // The icons sit three levels down: the form holds pnlMapImage and pnlMap, their
            // Controls hold picMap, btn_iconAdjust and cboSelectMapList, and only picMap has
            // children, which are the icons. Each icon is given picMap's current size as its
            // BaseSize, and the alarm and error handlers below use the same three-level walk.
            foreach (Control pnlControl in this.Controls)
            {
                foreach (Control pnlControls in pnlControl.Controls)
                {

                    foreach (Control pb in pnlControls.Controls)
                    {
                        if (pb is CameraIconPicture)
                        {
                            ((CameraIconPicture)pb).BaseSize = picMap.Size;
                        }

                        if (pb is MapIconPicture)
                        {
                            ((MapIconPicture)pb).BaseSize = picMap.Size;
                        }
                    }
                }
            }

            // _mapFormWindowState keeps the last state that was not Minimized; the alarm and error
            // handlers assign it to WindowState to bring a minimized map window back as Normal or
            // Maximized. Before the first Resize it holds the enum default, Normal.
            if (this.WindowState != FormWindowState.Minimized)
            {
                this._mapFormWindowState = this.WindowState;
            }
        }

        #endregion

        #region クリックイベント(カメラアイコン、マップアイコン)


        /// <summary>
        /// カメラアイコンをクリックする際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picCameraIcon_MouseClick(object sender, MouseEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.picCameraIcon_Click()");
            // カメラアイコン左クリック時処理
            if (e.Button == MouseButtons.Left && !blIconAdjusting)
            {
                // Only a left click outside adjust mode gets here. The event carries the icon's
                // camera and equipment data, and afterwards only an Alarm status on that camera's
                // icons is cleared, so an Error mark stays until the reset menu item or a
                // Connection event clears it.
                this.Cursor = Cursors.WaitCursor;
                CameraIconPicture cameraIcon = (CameraIconPicture)sender;

                //カメラIDと名前をイベントで送る
                if (CameraIconClick != null)
                {
                    //カメラの名前、ID、機器名、機器IDのセット
                    CameraIconClick(this, new MainApEquipmentEventArgs(cameraIcon.CameraName, cameraIcon.CameraId, cameraIcon.CameraCh, cameraIcon.EquipmentName, cameraIcon.EquipmentId ,cameraIcon.EquipmentType));
                }

                // The operation log is written even when CameraIconClick has no subscribers.
                OperationLogWriter.Write("OPE_LOG_MAP_CLICK_CAM_ICON", cameraIcon.EquipmentId, cameraIcon.CameraId, "OPE_LOG_FORMNAME_MAP");

                //ここで画面上カメラリセット更新
                this.ResetCameraIcon(cameraIcon.CameraId, MapForm.CamreIconResetType.AlarmReset);

                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// マップアイコンを押した場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picMapIcon_MouseClick(object sender, MouseEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.picMapIcon_Click()");
            //マップアイコン左クリック時処理
            if (e.Button == MouseButtons.Left && !blIconAdjusting)
            {
                MapIconPicture mapIcon = (MapIconPicture)sender;
                
                //マップ名をイベントで送ってあげる（次は画面も起動したこととして）
                OperationLogWriter.Write("OPE_LOG_MAP_CLICK_MAP_ICON", 0, 0, "OPE_LOG_FORMNAME_MAP");
                
                // Assigning Text on this DropDownList combo selects the item with that name, and
                // when that is a different map, SelectedIndexChanged rebuilds picMap, so the
                // clicked icon itself is disposed by CreateMap before this handler returns.
                this.Cursor = Cursors.WaitCursor;
                //セレクトボックスのテキストを選択したマップ名にする
                this.cboSelectMapList.Text = mapIcon.MapName;
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// マップ表示用コンボボックスの内容をテキスト変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboSelectMapList_TextChanged(object sender, EventArgs e)
        {
            if (this.cboSelectMapList.SelectedItem != null)
            {
                APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.cboSelectMapList_TextChanged()");
                this.Cursor = Cursors.WaitCursor;
                //マップリストを作成する
                this.CreateMap(this.cboSelectMapList.SelectedItem.ToString());
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// マップ表示用コンボボックスを選択する際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboSelectMapList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This runs for user picks and for every programmatic Text change that selects another
            // item, so SetMapList, map icon clicks and alarm auto switching all reach CreateMap
            // through here; when nothing is selected, the map is not rebuilt.
            if (this.cboSelectMapList.SelectedItem != null)
            {
                APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.cboSelectMapList_TextChanged()");
                this.Cursor = Cursors.WaitCursor;
                //マップリストを作成する
                this.CreateMap(this.cboSelectMapList.SelectedItem.ToString());
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region アラーム表示

        /// <summary>
        /// カメラアイコンにアラームマークを設定する
        /// </summary>
        /// <param name="cameraId">アラーム発生したカメラID</param>
        /// <param name="map">デフォルトのマップに切り替わるかどうか</param>
        public void SetAlarm(int cameraId, bool map)
        {
            // Passing false for map keeps the current map even when automatic switching is on; a
            // switch also needs AutoMapSwitchFlag, adjust mode off, and a map found by
            // CheckCameraInfo.
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.SetAlarm()");

            //  自動切換有りの場合は、該当カメラのマップに変更
            if ((_alarmInfo.AutoMapSwitchFlag == true) && map && (blIconAdjusting == false))
            {
                string AlarmMapName;
                // CheckCameraInfo reads the map list again and returns the first map holding this
                // camera; when none does, the current map stays, and only icons already on it can
                // change.
                if (CheckCameraInfo(cameraId, out AlarmMapName) == true)
                {
                    //マップフォームを表示
                    this.WindowState = _mapFormWindowState;

                    // Changing the combo text selects another map, and SelectedIndexChanged
                    // rebuilds every icon in General status. The icon loop below then runs over
                    // the icons built for the new map.
                    if (this.cboSelectMapList.Text != AlarmMapName)
                    {
                        //コンボボックスのマップ名を変更
                        this.cboSelectMapList.Text = AlarmMapName;
                    }
                }
            }

            // Every CameraIconPicture reached restores WindowState, whether or not its id matches,
            // so the form is brought back from minimized whenever the shown map has any camera
            // icon; a map with no camera icons leaves the window state as it is.
            foreach (Control pnlControl in this.Controls)
            {
                foreach (Control pnlControls in pnlControl.Controls)
                {

                    foreach (Control pb in pnlControls.Controls)
                    {
                        if (pb is CameraIconPicture)
                        {
                            if (((CameraIconPicture)pb).CameraId == cameraId)
                            {

                                //カメラIDが合致すればアラーム出す
                                ((CameraIconPicture)pb).CameraStatus = CameraIconPicture.CameraStatusType.Alaram;
                            }
                            //マップフォームを表示
                            this.WindowState = _mapFormWindowState;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// カメラアイコンに設定していたアラームマークを解除にする
        /// </summary>　　　　　　　　　　　　　　　　　　　　　
        /// <param name="cameraId">アラーム解除するカメラのID</param>
        public void ResetAlarm(int cameraId)
        {
            // Unlike ResetCameraIcon with AlarmReset, this sets General whatever the current
            // status is, so an Error mark on a matching icon is cleared as well; an id not on the
            // current map changes nothing.
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.CancelAlarm()");

            foreach (Control pnlControl in this.Controls)
            {
                foreach (Control pnlControls in pnlControl.Controls)
                {
                    foreach (Control pb in pnlControls.Controls)
                    {
                        if ((pb is CameraIconPicture) && (((CameraIconPicture)pb).CameraId == cameraId))
                        {
                            //カメラ一致したら
                            //カメラIDが合致すればアラーム消す
                            ((CameraIconPicture)pb).CameraStatus = CameraIconPicture.CameraStatusType.General;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カメラアイコンリセット
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="resetType">カメラアイコン種別</param>
        public void ResetCameraIcon(int cameraId, CamreIconResetType resetType)
        {
            // Each reset type clears only its own status: AlarmReset turns Alaram into General and
            // leaves Error, ErrorReset does the reverse, and AllReset sets General from any
            // status. Every icon with a matching CameraId is changed, not just the first.
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.ResetCameraIcon()");

            foreach (Control pnlControl in this.Controls)
            {
                foreach (Control pnlControls in pnlControl.Controls)
                {
                    foreach (Control pb in pnlControls.Controls)
                    {

                        if ((pb is CameraIconPicture) && (((CameraIconPicture)pb).CameraId == cameraId))
                        {
                            switch (resetType)
                            {
                                case MapForm.CamreIconResetType.AlarmReset:
                                    // アラーム状態のみ解除する
                                    if (((CameraIconPicture)pb).CameraStatus == CameraIconPicture.CameraStatusType.Alaram)
                                    {
                                        ((CameraIconPicture)pb).CameraStatus = CameraIconPicture.CameraStatusType.General;
                                    }

                                    break;

                                case MapForm.CamreIconResetType.ErrorReset:

                                    // エラー状態のみ解除する
                                    if (((CameraIconPicture)pb).CameraStatus == CameraIconPicture.CameraStatusType.Error)
                                    {
                                        ((CameraIconPicture)pb).CameraStatus = CameraIconPicture.CameraStatusType.General;
                                    }

                                    break;

                                case MapForm.CamreIconResetType.AllReset:

                                    //カメラIDが合致すれば状態アイコン解除
                                    ((CameraIconPicture)pb).CameraStatus = CameraIconPicture.CameraStatusType.General;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region カメラ操作
        /// <summary>
        /// カメラメニューの開始イベント
        /// カメラ操作メニューの表示前に取得する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnCameraOperation_Opening(object sender, CancelEventArgs e)
        {
            // CreateMap attaches this menu only to camera icons, so SourceControl is cast straight
            // to CameraIconPicture and kept in _cameraIconMnueItem; the AUX, reset and POS
            // handlers read that field, so they always act on the icon that opened the menu last.
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.cmnCameraOperation_Opening()");

            ContextMenuStrip menu = (ContextMenuStrip)sender;
            this._cameraIconMnueItem = (CameraIconPicture)menu.SourceControl;

            // An icon with CameraId 0 hides the separator and the reset item; for any other icon
            // the reset item is shown but enabled only while the icon is in Error status.
            if (this._cameraIconMnueItem.CameraId != 0)
            {
                this.separatorToolStripMenuItem.Visible = true;

                if (this._cameraIconMnueItem.CameraStatus == CameraIconPicture.CameraStatusType.Error)
                {
                    this.iconToolStripMenuItem.Enabled = true;
                    this.iconToolStripMenuItem.Visible = true;
                }
                else
                {
                    this.iconToolStripMenuItem.Enabled = false;
                    this.iconToolStripMenuItem.Visible = true;
                }
            }
            else
            {
                this.separatorToolStripMenuItem.Visible = false;
                this.iconToolStripMenuItem.Enabled = true;
                this.iconToolStripMenuItem.Visible = false;
            }
            //POS画面の場合はPOS再生を表示して、カメラのみを対象とする。
            //こちらの場合はサーバを使用しているためコマンドは気にしない
            if (this.IsPosSearchMonitorDisplay())
            {
                // POS playback appears only while the main form is in POS search display, and
                // there it is enabled only for icons whose EquipmentType is 0; outside that mode
                // it is hidden.
                this.toolPosPlayback.Visible = true;
                if (this._cameraIconMnueItem.EquipmentType == 0)
                {
                    this.toolPosPlayback.Enabled = true;
                }
                else
                {
                    this.toolPosPlayback.Enabled = false;
                }
            }
            else
            {
                this.toolPosPlayback.Visible = false;
            }

        }

        /// <summary>
        /// カメラペガサス状態回復クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without a CameraIconOperateReset subscriber nothing happens, not even the local
            // reset. With one, the event is raised first and then only an Error status is cleared
            // here, so an Alarm mark on the same icon stays.
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.iconToolStripMenuItem_Click()");
            if (this.CameraIconOperateReset != null)
            {
                //マウスカーソルを待ち状態にする
                this.Cursor = Cursors.WaitCursor;
                this.CameraIconOperateReset(this, new MainApEquipmentEventArgs(
                    this._cameraIconMnueItem.CameraName,
                    this._cameraIconMnueItem.CameraId, 
                    this._cameraIconMnueItem.CameraCh, 
                    this._cameraIconMnueItem.EquipmentName, 
                    this._cameraIconMnueItem.EquipmentId, 
                    this._cameraIconMnueItem.EquipmentType));
                //ここで画面上カメラリセット更新
                this.ResetCameraIcon(this._cameraIconMnueItem.CameraId, MapForm.CamreIconResetType.ErrorReset);
                //マウスカーソルを通常モードに戻す
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// AUX-Openのイベント
        /// 画に確認して処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aUX1OpenToolStripMenuItem_Click(object sender, EventArgs e)
	    {
            // The AUX number 1 and true for open follow the six camera fields in
            // MainApEquipmentAuxEventArgs; the close handlers pass false, and the AUX2 and AUX3
            // handlers pass 2 and 3. After the event, only an Alarm status on the icon is cleared.
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.aUX1OpenToolStripMenuItem_Click()");

            // The operation log below is written whether or not CameraIconOperateAux has
            // subscribers, and each AUX handler uses its own log key.
            if (this.CameraIconOperateAux != null)
            {
                //マウスカーソルを待ち状態にする
                this.Cursor = Cursors.WaitCursor;
                this.CameraIconOperateAux(this, new MainApEquipmentAuxEventArgs(
                    this._cameraIconMnueItem.CameraName,
                    this._cameraIconMnueItem.CameraId,
                    this._cameraIconMnueItem.CameraCh,
                    this._cameraIconMnueItem.EquipmentName,
                    this._cameraIconMnueItem.EquipmentId,
                    this._cameraIconMnueItem.EquipmentType,
                    1, true));

                //ここで画面上カメラリセット更新
                this.ResetCameraIcon(this._cameraIconMnueItem.CameraId, MapForm.CamreIconResetType.AlarmReset);
                //マウスカーソルを通常モードに戻す
                this.Cursor = Cursors.Default;
            }

            //OPEログ書き出し
            OperationLogWriter.Write("OPE_LOG_CAM_CLICK_AUX1_OPEN", this._cameraIconMnueItem.EquipmentId,this._cameraIconMnueItem.CameraId, "OPE_LOG_FORMNAME_MAP");
	    }
        /// <summary>
        /// AUX-Closeのイベント
        /// 画に確認して処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aUX1CloseToolStripMenuItem_Click(object sender, EventArgs e)
		{
            // Same flow as the AUX1 open handler, with false as the last event argument and the
            // AUX1 close log key.
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.aUX1CloseToolStripMenuItem_Click()");

            if (this.CameraIconOperateAux != null)
            {
                //マウスカーソルを待ち状態にする
                this.Cursor = Cursors.WaitCursor;
                this.CameraIconOperateAux(this, new MainApEquipmentAuxEventArgs(
                    this._cameraIconMnueItem.CameraName,
                    this._cameraIconMnueItem.CameraId,
                    this._cameraIconMnueItem.CameraCh,
                    this._cameraIconMnueItem.EquipmentName,
                    this._cameraIconMnueItem.EquipmentId,
                    this._cameraIconMnueItem.EquipmentType,
                    1, false));
                //ここで画面上カメラリセット更新
                this.ResetCameraIcon(this._cameraIconMnueItem.CameraId, MapForm.CamreIconResetType.AlarmReset);
                //マウスカーソルを通常モードに戻す
                this.Cursor = Cursors.Default;
            }

            //OPEログ書き出し
            OperationLogWriter.Write("OPE_LOG_CAM_CLICK_AUX1_CLOSE", this._cameraIconMnueItem.EquipmentId,this._cameraIconMnueItem.CameraId, "OPE_LOG_FORMNAME_MAP");
	    }
        /// <summary>
        /// AUX-Openのイベント
        /// 画に確認して処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aUX2OpenToolStripMenuItem_Click(object sender, EventArgs e)
		{
            // Sends AUX number 2 with true; _cameraIconMnueItem was set by
            // cmnCameraOperation_Opening, which runs before any item of the menu can be clicked.
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.aUX2OpenToolStripMenuItem_Click()");

            if (this.CameraIconOperateAux != null)
            {
                //マウスカーソルを待ち状態にする
                this.Cursor = Cursors.WaitCursor;
                this.CameraIconOperateAux(this, new MainApEquipmentAuxEventArgs(
                    this._cameraIconMnueItem.CameraName,
                    this._cameraIconMnueItem.CameraId,
                    this._cameraIconMnueItem.CameraCh,
                    this._cameraIconMnueItem.EquipmentName,
                    this._cameraIconMnueItem.EquipmentId,
                    this._cameraIconMnueItem.EquipmentType,
                    2,true));
                //ここで画面上カメラリセット更新
                this.ResetCameraIcon(this._cameraIconMnueItem.CameraId, MapForm.CamreIconResetType.AlarmReset);
                //マウスカーソルを通常モードに戻す
                this.Cursor = Cursors.Default;
            }

            //OPEログ書き出し
            OperationLogWriter.Write("OPE_LOG_CAM_CLICK_AUX2_OPEN", this._cameraIconMnueItem.EquipmentId, this._cameraIconMnueItem.CameraId, "OPE_LOG_FORMNAME_MAP");

        }
        /// <summary>
        /// AUX-Closeのイベント
        /// 画に確認して処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aUX2CloseToolStripMenuItem_Click(object sender, EventArgs e)
		{
            // Same flow as the AUX2 open handler, with false as the last event argument.
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.aUX2CloseToolStripMenuItem_Click()");

            if (this.CameraIconOperateAux != null)
            {
                //マウスカーソルを待ち状態にする
                this.Cursor = Cursors.WaitCursor;
                this.CameraIconOperateAux(this, new MainApEquipmentAuxEventArgs(
                    this._cameraIconMnueItem.CameraName,
                    this._cameraIconMnueItem.CameraId,
                    this._cameraIconMnueItem.CameraCh,
                    this._cameraIconMnueItem.EquipmentName,
                    this._cameraIconMnueItem.EquipmentId,
                    this._cameraIconMnueItem.EquipmentType,
                    2, false));
                //ここで画面上カメラリセット更新
                this.ResetCameraIcon(this._cameraIconMnueItem.CameraId, MapForm.CamreIconResetType.AlarmReset);
                //マウスカーソルを通常モードに戻す
                this.Cursor = Cursors.Default;
            }

            //OPEログ書き出し
            OperationLogWriter.Write("OPE_LOG_CAM_CLICK_AUX2_CLOSE", this._cameraIconMnueItem.EquipmentId, this._cameraIconMnueItem.CameraId, "OPE_LOG_FORMNAME_MAP");

		}
        /// <summary>
        /// AUX-Openのイベント
        /// 画に確認して処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aUX3OpenToolStripMenuItem_Click(object sender, EventArgs e)
		{
            // Sends AUX number 3 with true, then clears only an Alarm status on the icon from the
            // menu.
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.aUX3OpenToolStripMenuItem_Click()");

            if (this.CameraIconOperateAux != null)
            {
                //マウスカーソルを待ち状態にする
                this.Cursor = Cursors.WaitCursor;
                this.CameraIconOperateAux(this, new MainApEquipmentAuxEventArgs(
                    this._cameraIconMnueItem.CameraName,
                    this._cameraIconMnueItem.CameraId,
                    this._cameraIconMnueItem.CameraCh,
                    this._cameraIconMnueItem.EquipmentName,
                    this._cameraIconMnueItem.EquipmentId,
                    this._cameraIconMnueItem.EquipmentType,
                    3,true));
                //ここで画面上カメラリセット更新
                this.ResetCameraIcon(this._cameraIconMnueItem.CameraId, MapForm.CamreIconResetType.AlarmReset);
                //マウスカーソルを通常モードに戻す
                this.Cursor = Cursors.Default;
            }

            //OPEログ書き出し
            OperationLogWriter.Write("OPE_LOG_CAM_CLICK_AUX3_OPEN", this._cameraIconMnueItem.EquipmentId, this._cameraIconMnueItem.CameraId, "OPE_LOG_FORMNAME_MAP");

        }
        /// <summary>
        /// AUX-Closeのイベント
        /// 画に確認して処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aUX3CloseToolStripMenuItem_Click(object sender, EventArgs e)
		{
            // Same flow as the AUX3 open handler, with false as the last event argument and its
            // own log key.
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.aUX3CloseToolStripMenuItem_Click()");

            if (this.CameraIconOperateAux != null)
            {
                //マウスカーソルを待ち状態にする
                this.Cursor = Cursors.WaitCursor;
                this.CameraIconOperateAux(this, new MainApEquipmentAuxEventArgs(
                    this._cameraIconMnueItem.CameraName,
                    this._cameraIconMnueItem.CameraId,
                    this._cameraIconMnueItem.CameraCh,
                    this._cameraIconMnueItem.EquipmentName,
                    this._cameraIconMnueItem.EquipmentId,
                    this._cameraIconMnueItem.EquipmentType,
                    3,false));

                //ここで画面上カメラリセット更新
                this.ResetCameraIcon(this._cameraIconMnueItem.CameraId, MapForm.CamreIconResetType.AlarmReset);
                //マウスカーソルを通常モードに戻す
                this.Cursor = Cursors.Default;
            }

            //OPEログ書き出し
            OperationLogWriter.Write("OPE_LOG_CAM_CLICK_AUX3_CLOSE", this._cameraIconMnueItem.EquipmentId, this._cameraIconMnueItem.CameraId, "OPE_LOG_FORMNAME_MAP");

		}

        #endregion

        /// <summary>
        /// ディスプレイ設定解像度変更のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemEvents_DisplaySettingChanged(object sender, EventArgs e)
        {
            // Subscribed in the constructor and removed in MapForm_FormClosed. The form is forced
            // to Normal so that its position can be checked and moved, and the saved state is put
            // back at the end, so a maximized window stays maximized after the display change.
            APLog.Print("MainForm", APLog.LogLevel.K_DEBUG, "MapForm.SystemEvents_DisplaySettingChanged()");

            //Locationを設定するためNormalに戻す
            FormWindowState saveState = WindowState;
            WindowState = FormWindowState.Normal;

            //画面外の時は表示位置を調整する
            if (!WindowInfo.CheckWindowInDisplay(Handle))
            {
                // Same placement rule as the off-screen branch of MapForm_Shown: an offset of 20
                // pixels or more on an axis counts as zero, and Location becomes the negated
                // offset so that the window's rectangle starts at screen (0, 0).
                System.Drawing.Rectangle windowRect = WindowInfo.GetWindowRectangle(this.Handle);

                //スクリーンに対してのメインフォームのずれを計算
                int nDiffY = windowRect.Top - this.Location.Y;
                int nDiffX = windowRect.Left - this.Location.X;
                APLog.Print("MainForm", APLog.LogLevel.K_DEBUG, "MapForm.SystemEvents_DisplaySettingChanged() Invalid Location. Diff Top:" + nDiffY + ", Left:" + nDiffX);

                // ずれが20Pix以上の場合は、Diffは問題発生として調整無しで表示する
                if (Math.Abs(nDiffY) >= 20)
                {
                    APLog.Print("MainForm", APLog.LogLevel.K_DEBUG, "MapForm.SystemEvents_DisplaySettingChanged() Location Diff Top Zero");
                    nDiffY = 0;
                }
                if (Math.Abs(nDiffX) >= 20)
                {
                    APLog.Print("MainForm", APLog.LogLevel.K_DEBUG, "MapForm.SystemEvents_DisplaySettingChanged() Location Diff Left Zero");
                    nDiffX = 0;
                }
                this.Location = new Point(-nDiffX, -nDiffY);
            }

            WindowState = saveState;
        }

        #region アラームイベント処理



        #region UI_ALARM イベントハンドラ

        /// <summary>
        /// アラーム ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AlarmEventHandler(object sender, AlarmEventArgs e)
        {
            // A null argument is ignored. The map switch uses the same conditions as SetAlarm,
            // with e.Map as the flag, but here the combo text is assigned without first comparing
            // it to the current text.
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.AlarmEventHandler()");

            if (e == null)
            {
                return;
            }

            //  自動切換有りの場合は、該当カメラのマップに変更
            if ((_alarmInfo.AutoMapSwitchFlag == true) && e.Map && (blIconAdjusting == false))
            {
                string AlarmMapName;
                if (CheckCameraInfo(e.CameraId, out AlarmMapName) == true)
                {
                    // Like SetAlarm, this does not return after switching maps. The loop below
                    // runs over the icons built for the new map.
                    this.cboSelectMapList.Text = AlarmMapName;
                }
            }

            // Unlike SetAlarm, WindowState is restored only when an icon with the event's camera
            // id is found on the shown map.
            foreach (Control pnlControl in this.Controls)
            {
                foreach (Control pnlControls in pnlControl.Controls)
                {
                    foreach (Control pb in pnlControls.Controls)
                    {
                        if ((pb is CameraIconPicture) && (((CameraIconPicture)pb).CameraId == e.CameraId))
                        {
                            ((CameraIconPicture)pb).CameraStatus = CameraIconPicture.CameraStatusType.Alaram;
                            //マップフォームを表示
                            this.WindowState = _mapFormWindowState;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 機器故障ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void HardwareErrorEventHandler(object sender, HardwareErrorEventArgs e)
        {
            // Only Disconnection and Connection are acted on; any other CameraState changes no
            // icon and leaves the window state alone. Connection returns a matching icon to
            // General, which also clears an Alarm mark on it.
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.HardwareErrorEventHandler()");

            if (e == null)
            {
                return;
            }

            foreach (Control pnlControl in this.Controls)
            {
                foreach (Control pnlControls in pnlControl.Controls)
                {

                    foreach (Control pb in pnlControls.Controls)
                    {
                        if (pb is CameraIconPicture)
                        {

                            CameraIconPicture cam = (CameraIconPicture)pb;
                            //切断状態の場合
                            if (e.CameraState == HardwareErrorEventArgs.CameraConnectionState.Disconnection || e.CameraState == HardwareErrorEventArgs.CameraConnectionState.Connection)
                            {
                                // An icon must match both EquipmentId and CameraId to change; for
                                // either handled state, every camera icon reached restores
                                // WindowState, matching or not.
                                if (cam.EquipmentId == e.EquipmentId && cam.CameraId == e.CameraId)
                                {

                                    //カメラのIDが一致している場合、機器故障マークを切断が発生したものにマークする。
                                    if (e.CameraState == HardwareErrorEventArgs.CameraConnectionState.Disconnection)
                                    {
                                        ((CameraIconPicture)pb).CameraStatus = CameraIconPicture.CameraStatusType.Error;
                                    }
                                    else
                                    {
                                        //接続になったので消す
                                        ((CameraIconPicture)pb).CameraStatus = CameraIconPicture.CameraStatusType.General;
                                    }
                                }

                                //マップフォームを表示
                                this.WindowState = _mapFormWindowState;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 通信エラーハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void NetworkErrorEventHandler(object sender, NetworkErrorEventArgs e)
        {
            // Icons are matched by EquipmentId and then by camera. For example, an event with
            // EquipmentId 5 and CameraId 0 changes every icon of equipment 5, while CameraId 3
            // changes only camera 3's icon. NetworkError sets Error and NetworkNormal sets
            // General; any other status changes nothing but still restores the window state for
            // matching icons.
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.NetworkErrorEventHandler()");
            if (e == null)
            {
                return;
            }

            foreach (Control pnlControl in this.Controls)
            {
                foreach (Control pnlControls in pnlControl.Controls)
                {
                    foreach (Control pb in pnlControls.Controls)
                    {
                        if ((pb is CameraIconPicture) && ((CameraIconPicture)pb).EquipmentId == e.EquipmentId)
                        {
                            //通信エラーハンドラのカメラ正常ID　or　カメラ異常IDと同じ場合。また通信エラーハンドラのカメラIDが０の場合（機器毎）
                            if (e.CameraId == 0 || e.CameraId == ((CameraIconPicture)pb).CameraId)
                            {
                                //カメラ通信エラーは問答無用に故障にする
                                if (e.NetworkErrorInfo == NetworkErrorStatus.NetworkError)
                                {
                                    ((CameraIconPicture)pb).CameraStatus = CameraIconPicture.CameraStatusType.Error;
                                }
                                else if(e.NetworkErrorInfo == NetworkErrorStatus.NetworkNormal)
                                {
                                    ((CameraIconPicture)pb).CameraStatus = CameraIconPicture.CameraStatusType.General;
                                }

                                //マップフォームを表示
                                this.WindowState = _mapFormWindowState;
                            }
                        }
                    }
                }
            }
        }

        #endregion
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// カメラ情報から該当マップの情報を取得する
        /// </summary>
        /// <param name="cameraId"></param>
        /// <param name="mapName"></param>
        private bool CheckCameraInfo(int cameraId, out string mapName)
        {
            // Returns true with the name of the first map, in GetMapList order, that holds the
            // camera among the cameras the logged-on user may see, using the same partition checks
            // as CreateMap. When the command is unavailable or no map matches, mapName stays null
            // and false is returned, so callers keep the current map.
            mapName = null;

            CommandInfo command;
            //OPEにマップ情報を依頼
            PermissionController.Instance.QueryCommand("MapMonitor", null, out command);

            if (command != null && command.CommandStatus == CommandStatus.OK)
            {
                IMapMonitor operationMapMonitor = command.Command as IMapMonitor;

                Collection<MapMonitorInfoModel> mapInfo = new Collection<MapMonitorInfoModel>();
                operationMapMonitor.GetMapList(out mapInfo);
                operationMapMonitor = null;

                if (mapInfo.Equals(null))
                {
                    command = null;
                    return false;
                }

                foreach (MapMonitorInfoModel map in mapInfo)
                {

                    // マップ上のカメラ毎に捜索
                    foreach (MapMonitorInfoCameraModel camera in map.MapCameraData)
                    {
                        // The permission test comes before the id test, so a camera outside the
                        // user's partition never triggers a map switch, just as CreateMap gives
                        // such cameras no icon.
                        if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, camera.EquipmentId) &&
                            PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, camera.CameraId))
                        {
                            //マップ上に目的のカメラがあれば該当マップのマップ名を返す
                            if (camera.CameraId ==cameraId)
                            {
                                mapName = map.MapName;

                                command = null;
                                mapInfo = null;

                                return true;
                            }
                        }
                    }
                }
                mapInfo = null;
            }
            command = null;
            return false;
        }
        #endregion

        /// <summary>
        /// Called first by CreateMap: all tooltips are dropped, then every child of picMap is
        /// disposed, so no icon of the previous map remains.
        /// </summary>
        private void ClearIconInMap()
        {
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "ClearIconInMap()");
            toolTip.RemoveAll();

            // The count is taken first and index 0 is used every time because disposing a control
            // removes it from its parent's Controls, so the next icon moves up to index 0;
            // stepping through by i would skip every second icon. The shared cmnCameraOperation is
            // detached from each icon before that icon is disposed.
            var count = this.picMap.Controls.Count;
            for (var i = 0; i < count; i++)
            {
                // 再生メニュー削除
                this.picMap.Controls[0].ContextMenuStrip = null;
                // カメラ・マップアイコン削除
                this.picMap.Controls[0].Dispose();
            }
        }

        /// <summary>
        /// 前回終了したタイミングで生成されていたマップリストを作成
        /// </summary>
        private void SetMapList()
        {
            // Called once from the constructor. Map names are added in GetMapList order, and
            // setting Text to the first one selects it, which fires SelectedIndexChanged and
            // builds that map through CreateMap before the form is shown.
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.MapForm.SetMapList()");
            CommandInfo command;

            //マップリストを紐付け
            PermissionController.Instance.QueryCommand("MapMonitor", null, out command);

            // When the MapMonitor command is not granted or its status is not OK, the combo stays
            // empty and no map is drawn.
            if (command != null && command.CommandStatus == CommandStatus.OK)
            {
                IMapMonitor operationMapMonitor = command.Command as IMapMonitor;
                Collection<MapMonitorInfoModel> mapInfo = new Collection<MapMonitorInfoModel>();

                operationMapMonitor.GetMapList(out mapInfo);

                foreach (MapMonitorInfoModel map in mapInfo)
                {
                    //コンボボックスにマップリストは登録する
                    this.cboSelectMapList.Items.Add(map.MapName);
                }

                //マップリストが1つはあることを保証しているためリストの最初に
                if (this.cboSelectMapList.Items.Count != 0)
                {
                    this.cboSelectMapList.Text = this.cboSelectMapList.Items[0].ToString();
                }
            }
        }

        /// <summary>
        /// マップリストを作成する
        /// </summary>
        /// <param name="selectMap"></param>
        private void CreateMap(string selectMap)
        {
            // Rebuilds picMap in full: the old icons and image are released, the map list is
            // fetched again, and for the map whose name matches the selection, the image, the
            // permitted camera icons and the map icons are added. _mapMonitorInfoModel keeps the
            // matched map, and SetMonitorMapInfo later takes its MapSequence from it.
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.MapForm.CreateMap");

            // いったんアイコンをきれいにする
            this.ClearIconInMap();


            // いったん画像をきれいにする
            if (this.picMap.Image != null)
            {
                // The previous image is disposed before picMap is cleared; when no map matches,
                // picMap stays without an image or icons.
                this.picMap.Image.Dispose();
            }
            this.picMap.Image = null;


            CommandInfo command;

            //OPEにマップ情報を依頼
            PermissionController.Instance.QueryCommand("MapMonitor", null, out command);

            if (command != null && command.CommandStatus == CommandStatus.OK)
            {
                IMapMonitor operationMapMonitor = command.Command as IMapMonitor;

                Collection<MapMonitorInfoModel> mapInfo = new Collection<MapMonitorInfoModel>();
                operationMapMonitor.GetMapList(out mapInfo);

                if (mapInfo.Equals(null))
                {
                    command = null;
                    operationMapMonitor = null;
                    mapInfo = null;
                    return;
                }

                foreach (MapMonitorInfoModel map in mapInfo)
                {
                    // The name compared is the text of SelectedItem; both selection handlers pass
                    // that same text as selectMap.
                    if (this.cboSelectMapList.SelectedItem.ToString() == map.MapName)
                    {
                        //現在選択しているマップ情報を保持しておく
                        this._mapMonitorInfoModel = map;

                        // マップ画像の描画
                        MemoryStream memoryStream = null;

                        try
                        {
                            // A result of 0 is taken as success. On success the stream is not
                            // disposed and only the local reference is dropped, because
                            // Image.FromStream needs its stream for as long as the image is used.
                            if (operationMapMonitor.GetMapImage(map.MapSequence, out memoryStream) == 0)
                            {
                                this.picMap.Image = Image.FromStream(memoryStream);
                            }
                            else
                            {
                                memoryStream.Dispose();
                            }
                            memoryStream = null;
                        }
                        catch
                        {
                            // A failed image load is only logged; the camera and map icons below
                            // are still added over an empty picture.
                            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.MapForm.CreateMap マップ画像読み込みエラー");
                        }

                        // マップ上のカメラの描画
                        // カメラ数だけピクチャボックスを動的に追加します。
                        foreach (MapMonitorInfoCameraModel cameraInfo in map.MapCameraData)
                        {
                            CommandInfo cameraCommand;
                            CameraModel camera;
                            // The CameraInfo command is queried for each camera in turn; when it
                            // is not OK, or when GetCameraInfo returns nonzero, the camera gets no
                            // icon.
                            PermissionController.Instance.QueryCommand("CameraInfo", null, out cameraCommand);

                            if (cameraCommand != null && cameraCommand.CommandStatus == CommandStatus.OK)
                            {
                                ICameraInfo cameraInfoCommand = cameraCommand.Command as ICameraInfo;

                                // カメラ情報取得
                                if (cameraInfoCommand.GetCameraInfo(cameraInfo.CameraId, out camera) != 0)
                                {
                                    camera = null;
                                    cameraCommand = null;
                                    continue;
                                }
                                // ユーザー権限のセット
                                if (!PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(
                                    0, 
                                    camera.EquipmentId))
                                {
                                    // A camera outside the user's partition, by equipment id or by
                                    // camera id, gets no icon, so it cannot be clicked and the
                                    // alarm and error handlers never find it.
                                    camera = null;
                                    cameraCommand = null;
                                    continue;
                                }

                                if (!PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(
                                    1, 
                                    camera.CameraId))
                                {
                                    camera = null;
                                    cameraCommand = null;
                                    continue;
                                }

                                var equipment = new EquipmentInfo();
                                EquipmentModel equipmentModel;
                                equipment.GetEquipmentInfo(camera.EquipmentId, out equipmentModel);

                                // Equipment whose CatalogName is "VI" gets an icon only when the
                                // ValueImage licence option is present.
                                if (equipmentModel.CatalogName == "VI" && 
                                    !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ValueImage))
                                {
                                    continue;
                                }

                                var panTiltType = camera.PanTiltType;
                                // panTiltType chooses the icon files through
                                // GetFileNameOfCameraIconOnMap and is replaced only when
                                // FourStreamMode is 1: with 200 when the equipment's IconType is
                                // FishEyeCamera, or else with 2 for a StreamType 2 camera whose
                                // model passes CheckCroppingModeFunction.
                                if (equipmentModel.FourStreamMode == 1)
                                {
                                    // 魚眼カメラ
                                    if (EquipmentManager.Instance.GetInfo(equipmentModel.EquipmentId, "IconType", null) == "FishEyeCamera")
                                    {
                                        panTiltType = 200;
                                    }
                                    // Multi SG カメラのデジタル ズーム
                                    else if (camera.StreamType == 2 && 
                                        CapabilityInfoCommon.CheckCroppingModeFunction(camera.DispCatalogName, camera.VersionNo))
                                    {
                                        panTiltType = 2;
                                    }
                                }

                                // 上記で取得したカメラ情報を元に描画処理
                                var picCamera = new CameraIconPicture(
                                    camera.EquipmentId,
                                    equipmentModel.EquipmentType,
                                    equipmentModel.EquipmentName,
                                    camera.CameraId,
                                    camera.ChannelId,
                                    camera.CameraName,
                                    cameraInfo.CameraIcon,
                                    cameraInfo.XPosition,
                                    cameraInfo.YPosition,
                                    ConstantManager.Instance.GetFileNameOfCameraIconOnMap(cameraInfo.CameraIcon, panTiltType, 0, ""),
                                    ConstantManager.Instance.GetFileNameOfCameraIconOnMap(cameraInfo.CameraIcon, panTiltType, 1, ""),
                                    ConstantManager.Instance.GetFileNameOfCameraIconOnMap(cameraInfo.CameraIcon, panTiltType, 2, ""));


                                //カメラのイメージ画像を設置する
                                try
                                {
                                    MemoryStream memoryStreamOfCamera;

                                    // When the map holds a custom icon image for this placement,
                                    // keyed by CameraArrangeSeq, its stream is stored on the icon;
                                    // a nonzero result or an exception leaves cameraIconImage null
                                    // and only writes a log line.
                                    if (operationMapMonitor.GetIconImage(cameraInfo.CameraArrangeSeq, out memoryStreamOfCamera) == 0)
                                    {
                                        picCamera.cameraIconImage = memoryStreamOfCamera;
                                    }
                                    else
                                    {
                                        picCamera.cameraIconImage = null;
                                        APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.MapForm.CreateMap Icon画像読み込みエラー");
                                    }
                                }
                                catch
                                {
                                    picCamera.cameraIconImage = null;
                                    APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.MapForm.CreateMap Icon画像読み込みエラー");
                                }

                                // サイズモードの設定
                                picCamera.SizeMode = PictureBoxSizeMode.AutoSize;

                                // クリック時の追加
                                picCamera.MouseClick += new MouseEventHandler(this.picCameraIcon_MouseClick);

                                //カメラのステータスを一般にしておく
                                picCamera.CameraStatus = CameraIconPicture.CameraStatusType.General;

                                //外部に保持するためにカメラアイコンのMemmoryを生成する
                                if (picCamera.cameraIconImage != null)
                                {
                                    // When a custom image was found, it is replaced by a fresh PNG
                                    // encoding of picCamera.Image at this point, after the status
                                    // was set; SetMonitorMapInfo later saves these bytes, and
                                    // icons without a custom image save null.
                                    MemoryStream iconImageStream = new MemoryStream();
                                    picCamera.Image.Save(iconImageStream, System.Drawing.Imaging.ImageFormat.Png);
                                    picCamera.cameraIconImage = iconImageStream;
                                }

                                //カメラアイコンのアラーム点滅時間を設定する
                                picCamera.BlinkTime = this._cameraIconAlarmBlinkTime;
                                //カメラアイコンのアラーム点滅間隔用の処理
                                picCamera.BlinkInterval = this._cameraIconAlarmBlinkInterval;
                                //ピクチャーボックスの描画用にサイズを保持しておく
                                picCamera.BaseSize = this.picMap.Size;
                                // All camera icons share this Name, so code tells them apart by
                                // type and CameraId, never by Name.
                                picCamera.Name = "cameraIconPicture";
                                toolTip.SetToolTip(picCamera, camera.CameraName);

                                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
                                {
                                    picCamera.ContextMenuStrip = this.cmnCameraOperation;
                                }

                                //カメラ情報を描画し終わった時点でベース画像の透明化を実施
                                ((System.Drawing.Bitmap)picCamera.Image).MakeTransparent();

                                // Adding the icon to picMap is what makes it visible to
                                // ClearIconInMap, SetMonitorMapInfo and the three-level status
                                // walks.
                                this.picMap.Controls.Add(picCamera);

                                picCamera = null;
                                // Only the EquipmentInfo helper is disposed here; from now on
                                // picMap.Controls holds the icon and ClearIconInMap disposes it.
                                equipment.Dispose();
                                equipment = null;
                                equipmentModel = null;
                            }

                            camera = null;
                            cameraCommand = null;
                        }

                        foreach (MapIconDataModel mapIconInfo in map.MapIconData)
                        {
                            // マップアイコンの設置
                            var picIcon = new MapIconPicture(
                                mapIconInfo.MapIconSeq,
                                mapIconInfo.ParentMapName,
                                mapIconInfo.MapXPosition,
                                mapIconInfo.MapYPosition,
                                ConstantManager.Instance.GetFileNameOfMapIconOnMap());
                            // サイズモードの設定
                            picIcon.SizeMode = PictureBoxSizeMode.AutoSize;
                            // クリック時の追加
                            picIcon.MouseClick += new MouseEventHandler(this.picMapIcon_MouseClick);
                            //外部に保持するためにマップアイコンの画像を生成する
                            picIcon.Image = Image.FromFile(picIcon.MapIconFileName);
                            //ピクチャーボックスの描画用にサイズを保持しておく
                            picIcon.BaseSize = this.picMap.Size;
                            // Every map icon loads the same file named by
                            // GetFileNameOfMapIconOnMap; Image.FromFile throws when that file is
                            // missing, and the exception leaves CreateMap with the icons added so
                            // far.
                            picIcon.Name = "mapIconPicture";
                            toolTip.SetToolTip(picIcon, mapIconInfo.ParentMapName);
                            this.picMap.Controls.Add(picIcon);

                            picIcon = null;
                        }
                    }
                }
                command = null;
                operationMapMonitor = null;
                mapInfo = null;
            }
        }


        #region 調整モード処理

        /// <summary>
        /// Toggles adjust mode. Entering disables the combo so the map cannot change while
        /// blIconAdjusting is set, and the flag also stops icon clicks and alarm map switching.
        /// Leaving always writes the positions of every icon on the shown map through
        /// MapSetting.UpdateMapSetting, whether or not any icon moved.
        /// </summary>
        private void btn_iconAdjust_Click(object sender, EventArgs e)
        {
            if (blIconAdjusting == false)
            {
                // 調整モードへ
                btn_iconAdjust.Text = LocRM.GetString("CBN_POS_ADJUST_COMP_TEXT");
                blIconAdjusting = true;
                cboSelectMapList.Enabled = false;
            }
            else
            {
                // 調整モード終了
                btn_iconAdjust.Text = LocRM.GetString("CBN_POS_ADJUST_TEXT");
                blIconAdjusting = false;
                cboSelectMapList.Enabled = true;

                // 変更があったら保存
                var tmpInfo = SetMonitorMapInfo();
                // The list has one element, the settings of the map shown now.
                _mapSetting.UpdateMapSetting(new System.Collections.Generic.List<MapSettingModel> { tmpInfo });
            }


            // The new flag is pushed to every icon by exact type match, so camera and map icons
            // know whether adjusting is on.
            var count = this.picMap.Controls.Count;
            for (var i = 0; i < count; i++)
            {
                if (this.picMap.Controls[i].GetType() == typeof(CameraIconPicture))
                {
                    ((CameraIconPicture)this.picMap.Controls[i]).IconAdjusting = blIconAdjusting;
                }
                else if (this.picMap.Controls[i].GetType() == typeof(MapIconPicture))
                {
                    ((MapIconPicture)this.picMap.Controls[i]).IconAdjusting = blIconAdjusting;
                }
            }
        }

        /// <summary>
        /// マップアイコン表示位置を更新
        /// </summary>
        private MapSettingModel SetMonitorMapInfo()
        {
            // Gathers picMap's children into one MapSettingModel for the map kept in
            // _mapMonitorInfoModel: each camera icon gives its CameraId, icon kind, percent X and
            // Y and the PNG bytes made in CreateMap, and each map icon gives its MapID, percent X
            // and Y and a fixed MapIconStatus of 9. MapName is left empty.
            MapSettingModel mapSettingInfo = new MapSettingModel();

            mapSettingInfo.MapSeq = _mapMonitorInfoModel.MapSequence;
            mapSettingInfo.MapName = "";
            foreach (Control ctrl in picMap.Controls)
            {
                if (ctrl is CameraIconPicture)
                {
                    CameraSettingInfoModel model = new CameraSettingInfoModel();

                    model.OriginCameraId = ((CameraIconPicture)ctrl).CameraId;
                    model.CameraIconStatus = ((CameraIconPicture)ctrl).cameraIcon;
                    model.CameraXCoordinates = ((CameraIconPicture)ctrl).xPositionPercent;
                    model.CameraYCoordinates = ((CameraIconPicture)ctrl).yPositionPercent;

                    // A null image stays null; otherwise ToArray copies the whole buffer of the
                    // MemoryStream, whatever its current position.
                    model.CameraIconImage = ((CameraIconPicture)ctrl).cameraIconImage == null ? null : ((CameraIconPicture)ctrl).cameraIconImage.ToArray();

                    mapSettingInfo.CameraSettingInfoCollection.Add(model);
                }
                else if (ctrl is MapIconPicture)
                {
                    MapSettingInfoModel model = new MapSettingInfoModel();
                    model.OriginMapSeq = ((MapIconPicture)ctrl).MapID;
                    model.MapIconStatus = 9;
                    model.MapXCoordinates = ((MapIconPicture)ctrl).xPositionPercent;
                    model.MapYCoordinates = ((MapIconPicture)ctrl).yPositionPercent;

                    mapSettingInfo.MapSettingInfoCollection.Add(model);
                }
            }

            return mapSettingInfo;
        }
        #endregion

        /// <summary>
        /// マップ画面（POS）表示切替
        /// </summary>
        /// <param name="isPosMode"></param>
        public void SetMapMonitorPOSMode(bool isPosMode)
        {
            // Both suffixes are removed and then added back in the constructor's order, so
            // repeated calls never stack them; for example, in a demo edition a title carrying
            // both suffixes, with isPosMode false, ends up with only the demo suffix.
            this.Text = this.Text.Replace(" POS Video Search mode", "");
            this.Text = this.Text.Replace(" [90 days demo version]", "");

            // POS画面表記追加
            if (isPosMode) this.Text += " POS Video Search mode";

            //デモラインセンス情報表記追加
            if (ConstantManager.Edition == ConstantManager.EditionType.Demo)
            {
                if (!Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.CheckKey("DemoLicenceLogoVisible")
                    || Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                {
                    this.Text += " [90 days demo version]";
                }
            }
        }


        private void toolPosPlayback_Click(object sender, EventArgs e)
        {
            // Raises POSPlaybackClick for the icon stored by cmnCameraOperation_Opening; the menu
            // item is enabled only in POS search display and only for EquipmentType 0.
            APLog.Print("TRACE", APLog.LogLevel.K_DEBUG, "MapForm.picCameraIcon_Click()");

            this.Cursor = Cursors.WaitCursor;
            if (this.POSPlaybackClick != null)
            {
                this.POSPlaybackClick(this, new MainApEquipmentEventArgs(this._cameraIconMnueItem.CameraName, this._cameraIconMnueItem.CameraId, this._cameraIconMnueItem.CameraCh, this._cameraIconMnueItem.EquipmentName, this._cameraIconMnueItem.EquipmentId, this._cameraIconMnueItem.EquipmentType));
            }
            this.Cursor = Cursors.Default;
        }

        private bool IsPosSearchMonitorDisplay()
        {
            // Reads the POS flag from the main form that matches the display size setting,
            // MainForm for Normal and MainForm_4K for anything else; with no instance it returns
            // false, so the title suffix and the POS menu item stay off.
            if (SettingData.Instance.UseDisplaySize == SettingData.UseDisplaySizeType.Normal)
            {
                if (MainForm.MainFormInstance != null && MainForm.MainFormInstance.IsPosSearchMonitorDisplay) return true;
            }
            else
            {
                if (MainForm_4K.MainFormInstance != null && MainForm_4K.MainFormInstance.IsPosSearchMonitorDisplay) return true;
            }
            return false;
        }


        #region デザイン変更

        /// <summary>
        /// デザインスタイルを変更する
        /// </summary>
        private void ChageDesigner()
        {
            switch (SettingData.Instance.Design)
            {
                case SettingData.DesignType.Blue:
                    break;

                case SettingData.DesignType.Silver:
                    break;

                case SettingData.DesignType.Black:
                    break;

            }
        }
        #endregion
    }
}
