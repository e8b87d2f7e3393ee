/*
 * Runs a dialog that edits one user's visibility-enhancement setting while showing a live
 * before/after preview. On load it reads the stored setting for the user number from
 * VisibilityEnhancementDataManager, writes it into the controls and pushes it through the injected
 * delegates, which also start the image feed. Each later change to a correction control is read
 * back from all controls and pushed again. Frames arrive through SetImage, which fits the preview
 * size and places the exclusion rectangle the user drags on the before image. Writes to controls
 * made by code are bracketed by ChangeControlEventState(false) and (true) so they do not re-enter
 * the handlers. OK saves the setting, and on close the feed stops and the stored setting is sent
 * again unless DialogResult is true.
 */
using System;
using MahApps.Metro.Controls;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using System.Windows.Media;
using System.Windows;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Windows.Input;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// VisibilityEnhancement.xaml の相互作用ロジック
    /// </summary>
    public partial class VisibilityEnhancement : MetroWindow
    {
        #region Constant

        /// <summary>
        /// 雪・雨モード時、雪除去モードパラメータ明るさ名
        /// </summary>
        private const string SNOWANDRAIN_SNOWENABLE_LEVEL = "SnowAndRain_SnowEnable_Level";
        /// <summary>
        /// 雪・雨モード時、雪除去モードパラメータモード名
        /// </summary>
        private const string SNOWANDRAIN_SNOWMODE_LEVEL = "SnowAndRain_SnowMode_Level";
        /// <summary>
        /// 雪・雨モード時、雪除去モードパラメータ強度名
        /// </summary>
        private const string SNOWANDRAIN_SNOWLEVEL_LEVEL = "SnowAndRain_SnowLevel_Level";
        /// <summary>
        /// 雪・雨モード時、DTCCモードパラメータ色補正名
        /// </summary>
        private const string SNOWANDRAIN_DTCCENABLE_LEVEL = "SnowAndRain_DtccEnable_Level";
        /// <summary>
        /// 雪・雨モード時、DTCCモードパラメータ素材名
        /// </summary>
        private const string SNOWANDRAIN_DTCCMODE_LEVEL = "SnowAndRain_DtccMode_Level";
        /// <summary>
        /// 雪・雨モード時、DTCCモードパラメータ強度名
        /// </summary>
        private const string SNOWANDRAIN_DTCCLEVEL_LEVEL = "SnowAndRain_DtccLevel_Level";
        /// <summary>
        /// 雪・雨モード時、DTCCモードパラメータ明るさ名
        /// </summary>
        private const string SNOWANDRAIN_DTCCBRIGHTNESS_LEVEL = "SnowAndRain_DtccBrightness_Level";
        /// <summary>
        /// 雪・雨モード時、DTCCモードパラメータ色補正名
        /// </summary>
        private const string SNOWANDRAIN_DTCCCOLORLEVEL_LEVEL = "SnowAndRain_DtccColorLevel_Level";
        /// <summary>
        /// 雪・雨モード時、DTCCモードパラメータ素材サイズ名
        /// </summary>
        private const string SNOWANDRAIN_DTCCSIZE_LEVEL = "SnowAndRain_DtccSize_Level";
        /// <summary>
        /// 雪・雨モード時、映りこみ軽減モードパラメータ自動補正有効名
        /// </summary>
        private const string SNOWANDRAIN_FRMSYNENABLE_LEVEL = "SnowAndRain_FrmsynEnable_Level";
        /// <summary>
        /// 雪・雨モード時、映りこみ軽減モードパラメータ自動補正タイプ名
        /// </summary>
        private const string SNOWANDRAIN_FRMSYNTYPE_LEVEL = "SnowAndRain_FrmsynType_Level";
        /// <summary>
        /// 雪・雨モード時、映りこみ軽減モードパラメータ自動補正精度名
        /// </summary>
        private const string SNOWANDRAIN_FRMSYNPRECISION_LEVEL = "SnowAndRain_FrmsynPrecision_Level";
        /// <summary>
        /// 雪・雨モード時、映りこみ軽減モードパラメータ自動補正範囲名
        /// </summary>
        private const string SNOWANDRAIN_FRMSYNRANGE_LEVEL = "SnowAndRain_FrmsynRange_Level";
        /// <summary>
        /// 雪・雨モード時、映りこみ軽減モードパラメータ被対象検出モード名
        /// </summary>
        private const string SNOWANDRAIN_FRMSYNDETECTMODE_LEVEL = "SnowAndRain_FrmsynDetectMode_Level";
        /// <summary>
        /// 雪・雨モード時、映りこみ軽減モードパラメータ被対象検出レベル名
        /// </summary>
        private const string SNOWANDRAIN_FRMSYNDETECTLEVEL_LEVEL = "SnowAndRain_FrmsynDetectLevel_Level";
        /// <summary>
        /// 雪・雨モード時、映りこみ軽減モードパラメータ残存枠ノイズレベル名
        /// </summary>
        private const string SNOWANDRAIN_FRMSYNNOIZELEVEL_LEVEL = "SnowAndRain_FrmsynNoizeLevel_Level";
        /// <summary>
        /// 霧モード時、雪除去モードパラメータ明るさ名
        /// </summary>
        private const string MIST_SNOWENABLE_LEVEL = "Mist_SnowEnable_Level";
        /// <summary>
        /// 霧モード時、雪除去モードパラメータモード名
        /// </summary>
        private const string MIST_SNOWMODE_LEVEL = "Mist_SnowMode_Level";
        /// <summary>
        /// 霧モード時、雪除去モードパラメータ強度名
        /// </summary>
        private const string MIST_SNOWLEVEL_LEVEL = "Mist_SnowLevel_Level";
        /// <summary>
        /// 霧モード時、DTCCモードパラメータ色補正名
        /// </summary>
        private const string MIST_DTCCENABLE_LEVEL = "Mist_DtccEnable_Level";
        /// <summary>
        /// 霧モード時、DTCCモードパラメータ素材名
        /// </summary>
        private const string MIST_DTCCMODE_LEVEL = "Mist_DtccMode_Level";
        /// <summary>
        /// 霧モード時、DTCCモードパラメータ強度名
        /// </summary>
        private const string MIST_DTCCLEVEL_LEVEL = "Mist_DtccLevel_Level";
        /// <summary>
        /// 霧モード時、DTCCモードパラメータ明るさ名
        /// </summary>
        private const string MIST_DTCCBRIGHTNESS_LEVEL = "Mist_DtccBrightness_Level";
        /// <summary>
        /// 霧モード時、DTCCモードパラメータ色補正名
        /// </summary>
        private const string MIST_DTCCCOLORLEVEL_LEVEL = "Mist_DtccColorLevel_Level";
        /// <summary>
        /// 霧モード時、DTCCモードパラメータ素材サイズ名
        /// </summary>
        private const string MIST_DTCCSIZE_LEVEL = "Mist_DtccSize_Level";
        /// <summary>
        /// 霧モード時、映りこみ軽減モードパラメータ自動補正有効名
        /// </summary>
        private const string MIST_FRMSYNENABLE_LEVEL = "Mist_FrmsynEnable_Level";
        /// <summary>
        /// 霧モード時、映りこみ軽減モードパラメータ自動補正タイプ名
        /// </summary>
        private const string MIST_FRMSYNTYPE_LEVEL = "Mist_FrmsynType_Level";
        /// <summary>
        /// 霧モード時、映りこみ軽減モードパラメータ自動補正精度名
        /// </summary>
        private const string MIST_FRMSYNPRECISION_LEVEL = "Mist_FrmsynPrecision_Level";
        /// <summary>
        /// 霧モード時、映りこみ軽減モードパラメータ自動補正範囲名
        /// </summary>
        private const string MIST_FRMSYNRANGE_LEVEL = "Mist_FrmsynRange_Level";
        /// <summary>
        /// 霧モード時、映りこみ軽減モードパラメータ被対象検出モード名
        /// </summary>
        private const string MIST_FRMSYNDETECTMODE_LEVEL = "Mist_FrmsynDetectMode_Level";
        /// <summary>
        /// 霧モード時、映りこみ軽減モードパラメータ被対象検出レベル名
        /// </summary>
        private const string MIST_FRMSYNDETECTLEVEL_LEVEL = "Mist_FrmsynDetectLevel_Level";
        /// <summary>
        /// 霧モード時、映りこみ軽減モードパラメータ残存枠ノイズレベル名
        /// </summary>
        private const string MIST_FRMSYNNOIZELEVEL_LEVEL = "Mist_FrmsynNoizeLevel_Level";
        /// <summary>
        /// 逆光モード時、雪除去モードパラメータ明るさ名
        /// </summary>
        private const string BACKLIGHT_SNOWENABLE_LEVEL = "Backlight_SnowEnable_Level";
        /// <summary>
        /// 逆光モード時、雪除去モードパラメータモード名
        /// </summary>
        private const string BACKLIGHT_SNOWMODE_LEVEL = "Backlight_SnowMode_Level";
        /// <summary>
        /// 逆光モード時、雪除去モードパラメータ強度名
        /// </summary>
        private const string BACKLIGHT_SNOWLEVEL_LEVEL = "Backlight_SnowLevel_Level";
        /// <summary>
        /// 逆光モード時、DTCCモードパラメータ色補正名
        /// </summary>
        private const string BACKLIGHT_DTCCENABLE_LEVEL = "Backlight_DtccEnable_Level";
        /// <summary>
        /// 逆光モード時、DTCCモードパラメータ素材名
        /// </summary>
        private const string BACKLIGHT_DTCCMODE_LEVEL = "Backlight_DtccMode_Level";
        /// <summary>
        /// 逆光モード時、DTCCモードパラメータ強度名
        /// </summary>
        private const string BACKLIGHT_DTCCLEVEL_LEVEL = "Backlight_DtccLevel_Level";
        /// <summary>
        /// 逆光モード時、DTCCモードパラメータ明るさ名
        /// </summary>
        private const string BACKLIGHT_DTCCBRIGHTNESS_LEVEL = "Backlight_DtccBrightness_Level";
        /// <summary>
        /// 逆光モード時、DTCCモードパラメータ色補正名
        /// </summary>
        private const string BACKLIGHT_DTCCCOLORLEVEL_LEVEL = "Backlight_DtccColorLevel_Level";
        /// <summary>
        /// 逆光モード時、DTCCモードパラメータ素材サイズ名
        /// </summary>
        private const string BACKLIGHT_DTCCSIZE_LEVEL = "Backlight_DtccSize_Level";
        /// <summary>
        /// 逆光モード時、映りこみ軽減モードパラメータ自動補正有効名
        /// </summary>
        private const string BACKLIGHT_FRMSYNENABLE_LEVEL = "Backlight_FrmsynEnable_Level";
        /// <summary>
        /// 逆光モード時、映りこみ軽減モードパラメータ自動補正タイプ名
        /// </summary>
        private const string BACKLIGHT_FRMSYNTYPE_LEVEL = "Backlight_FrmsynType_Level";
        /// <summary>
        /// 逆光モード時、映りこみ軽減モードパラメータ自動補正精度名
        /// </summary>
        private const string BACKLIGHT_FRMSYNPRECISION_LEVEL = "Backlight_FrmsynPrecision_Level";
        /// <summary>
        /// 逆光モード時、映りこみ軽減モードパラメータ自動補正範囲名
        /// </summary>
        private const string BACKLIGHT_FRMSYNRANGE_LEVEL = "Backlight_FrmsynRange_Level";
        /// <summary>
        /// 逆光モード時、映りこみ軽減モードパラメータ被対象検出モード名
        /// </summary>
        private const string BACKLIGHT_FRMSYNDETECTMODE_LEVEL = "Backlight_FrmsynDetectMode_Level";
        /// <summary>
        /// 逆光モード時、映りこみ軽減モードパラメータ被対象検出レベル名
        /// </summary>
        private const string BACKLIGHT_FRMSYNDETECTLEVEL_LEVEL = "Backlight_FrmsynDetectLevel_Level";
        /// <summary>
        /// 逆光モード時、映りこみ軽減モードパラメータ残存枠ノイズレベル名
        /// </summary>
        private const string BACKLIGHT_FRMSYNNOIZELEVEL_LEVEL = "Backlight_FrmsynNoizeLevel_Level";
        /// <summary>
        /// 暗視モード時、雪除去モードパラメータ明るさ名
        /// </summary>
        private const string DARKNESS_SNOWENABLE_LEVEL = "Darkness_SnowEnable_Level";
        /// <summary>
        /// 暗視モード時、雪除去モードパラメータモード名
        /// </summary>
        private const string DARKNESS_SNOWMODE_LEVEL = "Darkness_SnowMode_Level";
        /// <summary>
        /// 暗視モード時、雪除去モードパラメータ強度名
        /// </summary>
        private const string DARKNESS_SNOWLEVEL_LEVEL = "Darkness_SnowLevel_Level";
        /// <summary>
        /// 暗視モード時、DTCCモードパラメータ色補正名
        /// </summary>
        private const string DARKNESS_DTCCENABLE_LEVEL = "Darkness_DtccEnable_Level";
        /// <summary>
        /// 暗視モード時、DTCCモードパラメータ素材名
        /// </summary>
        private const string DARKNESS_DTCCMODE_LEVEL = "Darkness_DtccMode_Level";
        /// <summary>
        /// 暗視モード時、DTCCモードパラメータ強度名
        /// </summary>
        private const string DARKNESS_DTCCLEVEL_LEVEL = "Darkness_DtccLevel_Level";
        /// <summary>
        /// 暗視モード時、DTCCモードパラメータ明るさ名
        /// </summary>
        private const string DARKNESS_DTCCBRIGHTNESS_LEVEL = "Darkness_DtccBrightness_Level";
        /// <summary>
        /// 暗視モード時、DTCCモードパラメータ色補正名
        /// </summary>
        private const string DARKNESS_DTCCCOLORLEVEL_LEVEL = "Darkness_DtccColorLevel_Level";
        /// <summary>
        /// 暗視モード時、DTCCモードパラメータ素材サイズ名
        /// </summary>
        private const string DARKNESS_DTCCSIZE_LEVEL = "Darkness_DtccSize_Level";
        /// <summary>
        /// 暗視モード時、映りこみ軽減モードパラメータ自動補正有効名
        /// </summary>
        private const string DARKNESS_FRMSYNENABLE_LEVEL = "Darkness_FrmsynEnable_Level";
        /// <summary>
        /// 暗視モード時、映りこみ軽減モードパラメータ自動補正タイプ名
        /// </summary>
        private const string DARKNESS_FRMSYNTYPE_LEVEL = "Darkness_FrmsynType_Level";
        /// <summary>
        /// 暗視モード時、映りこみ軽減モードパラメータ自動補正精度名
        /// </summary>
        private const string DARKNESS_FRMSYNPRECISION_LEVEL = "Darkness_FrmsynPrecision_Level";
        /// <summary>
        /// 暗視モード時、映りこみ軽減モードパラメータ自動補正範囲名
        /// </summary>
        private const string DARKNESS_FRMSYNRANGE_LEVEL = "Darkness_FrmsynRange_Level";
        /// <summary>
        /// 暗視モード時、映りこみ軽減モードパラメータ被対象検出モード名
        /// </summary>
        private const string DARKNESS_FRMSYNDETECTMODE_LEVEL = "Darkness_FrmsynDetectMode_Level";
        /// <summary>
        /// 暗視モード時、映りこみ軽減モードパラメータ被対象検出レベル名
        /// </summary>
        private const string DARKNESS_FRMSYNDETECTLEVEL_LEVEL = "Darkness_FrmsynDetectLevel_Level";
        /// <summary>
        /// 暗視モード時、映りこみ軽減モードパラメータ残存枠檠いずレベル名
        /// </summary>
        private const string DARKNESS_FRMSYNNOIZELEVEL_LEVEL = "Darkness_FrmsynNoizeLevel_Level";
        /// <summary>
        /// トラックバー初期値
        /// </summary>
        private const int TRACKBAR_DEFAULT_LEVEL = 4;
        #endregion

        #region Member
        /// <summary>
        /// Number of the user setting this dialog edits; it is the key for every read from and
        /// write to VisibilityEnhancementDataManager, in Load, Closed, SetImage and SetDataSetting.
        /// </summary>
        private int _userNum;
        /// <summary>
        /// Pixel height and width of the last before-image bitmap seen by SetImage. Both stay 0
        /// until the first frame, and while either is 0 a mouse press leaves the mask points at the
        /// origin.
        /// </summary>
        private double _BeforeBitmapSizeHeight = 0;
        private double _BeforeBitmapSizeWidth = 0;
        /// <summary>
        /// Size, in device-independent units, that the before image takes up inside
        /// picBeforeImageGrid after the aspect fit in SetImage; every conversion between mask
        /// points and ratios uses these two values.
        /// </summary>
        private double _ImageWidth = 0;
        private double _ImageHeight = 0;
        /// <summary>
        /// Drag start and end of the mask in picBeforeImage coordinates. After LostMouseCapture the
        /// start holds the smaller X and Y on each axis, so it is the top-left corner.
        /// </summary>
        private Point _sPoint;
        private Point _ePoint;
        /// <summary>
        /// True while a mask rectangle with nonzero width and height exists; SetMaskArea, the mask
        /// radio buttons and the delete button use it to decide whether to send, clear or do
        /// nothing.
        /// </summary>
        private bool _maskMode = false;
        /// <summary>
        /// False until the first resized frame has placed the mask from the stored user setting;
        /// after that, size changes rescale the rectangle the user currently has instead.
        /// </summary>
        private bool _maskSyncFlg = false;
        /// <summary>
        /// Left, top, width and height given to MaskRectangle on its canvas. Left and top are in
        /// picBeforeImageGrid coordinates, so they include the offset of the image inside the grid.
        /// </summary>
        private double _sx;
        private double _sy;
        private double _width;
        private double _height;
        private bool _endFlg = false;
        /// <summary>
        /// Set at the start of the Load handler. Until then ChangeControlEventState does nothing,
        /// so the handlers attached in the constructor stay attached whatever is called earlier.
        /// </summary>
        private bool _isLoad = false;
        #endregion

        #region Delegate
        /// <summary>
        /// Callback signatures for the owner; the dialog changes the preview and the applied
        /// setting only through instances of these passed to the constructor.
        /// </summary>
        public delegate void StartSendImageDelegate();
        public delegate void StopSendImageDelegate();
        /// <summary>
        /// The bool is the set argument of SetDispRevisionInfo: true for a loaded template, the
        /// stored setting or an enable switch, false for a plain parameter change.
        /// </summary>
        public delegate void SetVisibilityEnhancementDelegate(EnhancementInfo ei, bool set);
        public delegate void ClearVisibilityEnhancementDelegate();
        /// <summary>
        /// Both points are in the ratio form produced by GetRatioFromImagePoint, not in screen
        /// units.
        /// </summary>
        public delegate void SetEnhancementExclusionAreaDelegate(Point startRatio, Point endRatio);
        public delegate void ClearEnhancementExclusionAreaDelegate();
        public delegate void SetEnhancementInfoDelegate(EnhancementInfo ei);
        /// <summary>
        /// Used only to marshal SetImages onto the dispatcher thread from SetImage.
        /// </summary>
        private delegate void SetImagesDelegate(ImageSource beforeImage, ImageSource afterImage);

        #endregion
        #region Publicdelegate
        /// <summary>
        /// Public fields holding the constructor's callbacks. They are invoked directly, so each
        /// needs a target before the dialog loads, closes, receives a frame or has a control
        /// changed.
        /// </summary>
        public StartSendImageDelegate StartSendImage;
        public StopSendImageDelegate StopSendImage;
        public SetVisibilityEnhancementDelegate SetVisibilityEnhancement;
        public ClearVisibilityEnhancementDelegate ClearVisibilityEnhancement;
        public SetEnhancementExclusionAreaDelegate SetEnhancementExclusionArea;
        public ClearEnhancementExclusionAreaDelegate ClearEnhancementExclusionArea;
        public SetEnhancementInfoDelegate SetEnhancementInfo;

        #endregion
        #region Properties

        #endregion
        #region Contractor
        /// <summary>
        /// Attaches the window and control handlers, then stores the callbacks and the user number.
        /// The correction-control handlers attached here are exactly the set that
        /// ChangeControlEventState later detaches and reattaches.
        /// </summary>
        public VisibilityEnhancement(StartSendImageDelegate siStart, StopSendImageDelegate siStop, SetVisibilityEnhancementDelegate ei, ClearVisibilityEnhancementDelegate cei, SetEnhancementExclusionAreaDelegate eea, ClearEnhancementExclusionAreaDelegate ceea, SetEnhancementInfoDelegate sei, int settingUserNum)
        {
            this.InitializeComponent();
            // Load fills the controls from the stored setting; Closing tidies the on-screen mask;
            // Closed stops the feed and may restore the stored setting.
            this.Loaded += new RoutedEventHandler(this.VisibilityEnhancement_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.VisibilityEnhancement_Closing);
            this.Closed += new EventHandler(this.VisibilityEnhancement_Closed);
            // One handler per enhancement mode; each loads that mode's template and pushes it with
            // set true.
            this.rbtnSnowAndRain.Checked += new RoutedEventHandler(this.rbtnSnowAndRain_Checked);
            this.rbtnMist.Checked += new RoutedEventHandler(this.rbtnMist_Checked);
            this.rbtnBacklight.Checked += new RoutedEventHandler(this.rbtnBacklight_Checked);
            this.rbtnDarkness.Checked += new RoutedEventHandler(this.rbtnDarkness_Checked);
            this.trkbEnhancement.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.trkbEnhancement_ValueChanged);
            this.rbtnMaskDisable.Checked += new RoutedEventHandler(this.rbtnMaskDisable_Checked);
            this.rbtnMaskEnable.Checked += new RoutedEventHandler(this.rbtnMaskEnable_Checked);
            // Enable/disable pairs use the Restart handler, which pushes with set true and so
            // restarts the image feed; the snow mode and subject-detection pairs, sliders and
            // combo boxes push with set false.
            this.rbtnSnowDisable.Checked += new RoutedEventHandler(this.RadioButtonRestart_CheckedChanged);
            this.rbtnSnowEnable.Checked += new RoutedEventHandler(this.RadioButtonRestart_CheckedChanged);
            this.rbtnSnowBlizzardMode.Checked += new RoutedEventHandler(this.RadioButtonSetOnly_CheckedChanged);
            this.rbtnSnowNormalMode.Checked += new RoutedEventHandler(this.RadioButtonSetOnly_CheckedChanged);
            this.trkbSnowEnhancement.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.TrackBar_ValueChanged);
            this.rbtnDtccDisable.Checked += new RoutedEventHandler(this.RadioButtonRestart_CheckedChanged);
            this.rbtnDtccEnable.Checked += new RoutedEventHandler(this.RadioButtonRestart_CheckedChanged);
            this.cboDtccMode.SelectionChanged += new SelectionChangedEventHandler(this.cboDtccMode_SelectionChanged);
            this.trkbDtccLevel.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.TrackBar_ValueChanged);
            this.trkbDtccBrightness.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.TrackBar_ValueChanged);
            this.trkbDtccColor.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.TrackBar_ValueChanged);
            this.trkbDtccSize.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.TrackBar_ValueChanged);
            this.rbtnFrmsynDiseble.Checked += new RoutedEventHandler(this.RadioButtonRestart_CheckedChanged);
            this.rbtnFrmsynEnable.Checked += new RoutedEventHandler(this.RadioButtonRestart_CheckedChanged);
            // cboDtccMode_SelectionChanged also serves cboFrmsynType; it does not look at which
            // combo box changed.
            this.cboFrmsynType.SelectionChanged += new SelectionChangedEventHandler(this.cboDtccMode_SelectionChanged);
            this.trkblblFrmsynPrecision.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.TrackBar_ValueChanged);
            this.trkbFrmsynRange.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.TrackBar_ValueChanged);
            this.rbtnFrmsynSubjectEnable.Checked += new RoutedEventHandler(this.RadioButtonSetOnly_CheckedChanged);
            this.rbtnFrmsynSubjectDiseble.Checked += new RoutedEventHandler(this.RadioButtonSetOnly_CheckedChanged);
            this.trkbFrmsynDetectLevel.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.TrackBar_ValueChanged);
            this.trkbFrmsynNoiseLevel.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.TrackBar_ValueChanged);

            StartSendImage = siStart;
            StopSendImage = siStop;
            SetVisibilityEnhancement = ei;
            ClearVisibilityEnhancement = cei;
            SetEnhancementExclusionArea = eea;
            ClearEnhancementExclusionArea = ceea;
            SetEnhancementInfo = sei;
            _userNum = settingUserNum;
        }

        /// <summary>
        /// Builds only the visual tree: none of the handlers attached by the other constructor are
        /// attached here, the callbacks stay null and the user number stays 0.
        /// </summary>
        public VisibilityEnhancement()
        {
            this.InitializeComponent();
        }
        #endregion
        private int _EnhancementLevel = -1;
        private bool _enableFlg = true;

        /// <summary>
        /// Mirrors the last value given to ControlEnable; it reads true until ControlEnable is
        /// first called.
        /// </summary>
        public bool ControlEnableFlg
        {
            get { return _enableFlg; }
        }

        #region Event
        /// <summary>
        /// Load処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgs情報</param>
        private void VisibilityEnhancement_Load(object sender, EventArgs e)
        {
            // Load handler; _isLoad must be set before the first ChangeControlEventState call,
            // because that method ignores every call until the flag is true.
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancement.VisibilityEnhancement_Load()");
            _isLoad = true;

            // コントロールのイベント実行停止
            ChangeControlEventState(false);

            // The new object is replaced at once by the stored setting for _userNum.
            EnhancementInfo ei = new EnhancementInfo();
            // With correction events detached, SetDispFromUserSetting can write every control
            // without each write pushing a partial setting; it then pushes the complete setting
            // once with set true, which also starts the image feed.
            ei = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(this._userNum);

            // 画面初期表示
            SetDispFromUserSetting(ei);
            // コントロールのイベント実行再開
            ChangeControlEventState(true);
        }

        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgs情報</param>
        private void VisibilityEnhancement_Closing(object sender, System.EventArgs e)
        {
            // 画面が閉じられる時
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.VisibilityEnhancementForm_FormClosing() _maskMode=" + _maskMode.ToString());
            // Only the on-screen rectangle and the mask flag are reset here; the exclusion area
            // already sent is left for Closed to restore or keep.
            if (_maskMode)
            {
                this.MaskRectangle.Visibility = Visibility.Hidden;
                _maskMode = false;
                _endFlg = true;
            }
        }

        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgs情報</param>
        private void VisibilityEnhancement_Closed(object sender, System.EventArgs e)
        {
            // Stops the feed first. When DialogResult is not true (false or null), the stored
            // setting for _userNum is read again and sent with its mask and info through the
            // callbacks, so the preview returns to what is stored rather than what was last tried
            // in the dialog.
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.VisibilityEnhancementForm_FormClosed()");
            // 映像画送信停止
            StopSendImage.Invoke();
            // DialogResultによって初期値を設定
            if (this.DialogResult != true)
            {
                EnhancementInfo eiUser = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(this._userNum);
                SetVisibilityEnhancement(eiUser, true);
                // IsUse 1 means a stored mask; its stored ratios are converted with
                // DrawingPointToWindows before being sent, the reverse of the conversion
                // SetDataSetting applies on save.
                if (eiUser.ParamMask.IsUse == 1)
                {
                    this.SetEnhancementExclusionArea(VisibilityEnhancementControl.DrawingPointToWindows(eiUser.ParamMask.StartPosRatio), VisibilityEnhancementControl.DrawingPointToWindows(eiUser.ParamMask.EndPosRatio));
                }
                else
                {
                    this.ClearEnhancementExclusionArea();
                }
                this.SetEnhancementInfo(eiUser);
            }
        }

        /// <param name="sender">送信元</param>
        /// <param name="e">RoutedEventArgs情報</param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.btnOK_Click()");
            // Asks for confirmation with Cancel as the default button; on Cancel nothing is saved
            // and the dialog stays open.
            if (MessageBox.Show(
                    MainAPResource.COM_MSG_VISIBILITY_ENHANCEMENT_SAVE_TEXT,
                    MainAPResource.COM_MSG_VISIBILITY_ENHANCEMENT_SAVE_TITLE,
                    MessageBoxButton.OKCancel,
                    MessageBoxImage.Asterisk,
                    MessageBoxResult.Cancel) == MessageBoxResult.OK)
            {
                // The three sub-objects are created first because GetDispEffectParam writes into
                // ParamSnow, ParamDtcc and ParamFrmsyn rather than creating them.
                EnhancementInfo ei = new EnhancementInfo();
                ei.ParamSnow = new EnhancementInfoSnow();
                ei.ParamDtcc = new EnhancementInfoDtcc();
                ei.ParamFrmsyn = new EnhancementInfoFrmsyn();
                GetDispEffectParam(ref ei);
                // ユーザ設定領域に表示設定を保存
                SetDataSetting(ei);
                SetEnhancementInfo(ei);
                // Close runs Closing and then Closed; this handler sets no DialogResult before it.
                this.Close();
            }
        }

        /// <param name="sender">送信元</param>
        /// <param name="e">RoutedEventArgs情報</param>
        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            // This handler sets no DialogResult, so unless something else sets it to true, Closed
            // restores the stored setting.
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.btnCancel_Click()");
            this.Close();
        }

        #region 強調モード
        /// <param name="sender">送信元</param>
        /// <param name="e">RoutedEventArgs情報</param>
        private void rbtnSnowAndRain_Checked(object sender, RoutedEventArgs e)
        {
            // Acts only on a check, not on the other button of the group losing its check.
            if (((RadioButton)sender).IsChecked == true)
            {
                APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.rbtnSnowAndRain_CheckedChanged()");
                // The template is looked up with the main slider's value at the moment the mode
                // changes; TryGetValue assigns ei in every case, so the object built above is
                // replaced.
                EnhancementInfo ei = new EnhancementInfo();
                ei.ParamSnow = new EnhancementInfoSnow();
                ei.ParamDtcc = new EnhancementInfoDtcc();
                ei.ParamFrmsyn = new EnhancementInfoFrmsyn();
                // 補正値の取得
                VisibilityEnhancementDataManager.Instance.EnhancementInfoSnowAndRainTemplateList.TryGetValue
                    (((int)trkbEnhancement.Value), out ei);
                // トラックバーの初期値設定
                trkbEnhancement.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(trkbEnhancement_ValueChanged);
                // The slider is reset to TRACKBAR_DEFAULT_LEVEL with trkbEnhancement_ValueChanged
                // detached, so the reset does not load a second template.
                trkbEnhancement.Value = TRACKBAR_DEFAULT_LEVEL;
                trkbEnhancement.ValueChanged += new RoutedPropertyChangedEventHandler<double>(trkbEnhancement_ValueChanged);

                // 画面表示値の強調モードセット前にイベントメソッドを実行しないように呼び出し元に戻る。
                ChangeControlEventState(false);
                // 画面表示の強調モードセット、補正値を保存
                SetDispRevisionInfo(ref ei, true);
                ChangeControlEventState(true);
                // Sends the exclusion area again, or clears it, after the new settings have been
                // pushed, but only while masking is enabled.
                SetMaskArea();
            }
        }

        /// <param name="sender">送信元</param>
        /// <param name="e">RoutedEventArgs情報</param>
        private void rbtnMist_Checked(object sender, RoutedEventArgs e)
        {
            // Same steps as rbtnSnowAndRain_Checked, using the mist template list.
            if (((RadioButton)sender).IsChecked == true)
            {
                APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.rbtnMist_CheckedChanged()");
                EnhancementInfo ei = new EnhancementInfo();
                ei.ParamSnow = new EnhancementInfoSnow();
                ei.ParamDtcc = new EnhancementInfoDtcc();
                ei.ParamFrmsyn = new EnhancementInfoFrmsyn();
                // 補正値の取得
                VisibilityEnhancementDataManager.Instance.EnhancementInfoMistTemplateList.TryGetValue
                    (((int)trkbEnhancement.Value), out ei);
                // トラックバーの初期値設定
                trkbEnhancement.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(trkbEnhancement_ValueChanged);
                trkbEnhancement.Value = TRACKBAR_DEFAULT_LEVEL;
                trkbEnhancement.ValueChanged += new RoutedPropertyChangedEventHandler<double>(trkbEnhancement_ValueChanged);

                // 画面表示値の強調モードセット前にイベントメソッドを実行しないように呼び出し元に戻る。
                ChangeControlEventState(false);
                // 画面表示の強調モードセット、補正値を保存
                SetDispRevisionInfo(ref ei, true);
                ChangeControlEventState(true);
                  SetMaskArea();
            }
        }

        /// <param name="sender">送信元</param>
        /// <param name="e">RoutedEventArgs情報</param>
        private void rbtnBacklight_Checked(object sender, RoutedEventArgs e)
        {
            // Same steps as rbtnSnowAndRain_Checked, using the backlight template list.
            if (((RadioButton)sender).IsChecked == true)
            {
                APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.rbtnBacklight_CheckedChanged()");
                EnhancementInfo ei = new EnhancementInfo();
                ei.ParamSnow = new EnhancementInfoSnow();
                ei.ParamDtcc = new EnhancementInfoDtcc();
                ei.ParamFrmsyn = new EnhancementInfoFrmsyn();
                // 補正値の取得
                VisibilityEnhancementDataManager.Instance.EnhancementInfoBacklightTemplateList.TryGetValue
                    (((int)trkbEnhancement.Value), out ei);
                // トラックバーの初期値設定
                trkbEnhancement.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(trkbEnhancement_ValueChanged);
                trkbEnhancement.Value = TRACKBAR_DEFAULT_LEVEL;
                trkbEnhancement.ValueChanged += new RoutedPropertyChangedEventHandler<double>(trkbEnhancement_ValueChanged);

                // 画面表示値の強調モードセット前にイベントメソッドを実行しないように呼び出し元に戻る。
                ChangeControlEventState(false);
                // 画面表示の強調モードセット、補正値を保存
                SetDispRevisionInfo(ref ei, true);
                ChangeControlEventState(true);
                 SetMaskArea();
            }
        }

        /// <param name="sender">送信元</param>
        /// <param name="e">RoutedEventArgs情報</param>
        private void rbtnDarkness_Checked(object sender, RoutedEventArgs e)
        {
            // Same steps as rbtnSnowAndRain_Checked, using the darkness template list.
            if (((RadioButton)sender).IsChecked == true)
            {
                APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.rbtnDarkness_CheckedChanged()");
                EnhancementInfo ei = new EnhancementInfo();
                ei.ParamSnow = new EnhancementInfoSnow();
                ei.ParamDtcc = new EnhancementInfoDtcc();
                ei.ParamFrmsyn = new EnhancementInfoFrmsyn();
                // 補正値の取得
                VisibilityEnhancementDataManager.Instance.EnhancementInfoDarknessTemplateList.TryGetValue
                    (((int)trkbEnhancement.Value), out ei);
                // トラックバーの初期値設定
                trkbEnhancement.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(trkbEnhancement_ValueChanged);
                trkbEnhancement.Value = TRACKBAR_DEFAULT_LEVEL;
                trkbEnhancement.ValueChanged += new RoutedPropertyChangedEventHandler<double>(trkbEnhancement_ValueChanged);

                // 画面表示値の強調モードセット前にイベントメソッドを実行しないように呼び出し元に戻る。
                ChangeControlEventState(false);
                // 画面表示の強調モードセット、補正値を保存
                SetDispRevisionInfo(ref ei, true);
                ChangeControlEventState(true);
                  SetMaskArea();
            }
        }
        #endregion

        #region 補正パラメータ
        /// <param name="sender">送信元</param>
        /// <param name="e">RoutedPropertyChangedEventArgs<double>情報</param>
        private void trkbEnhancement_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Only the main enhancement slider uses this handler; it replaces every correction
            // control with a template rather than adjusting one value.
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.trkbEnhancement_ValueChanged() trkbEnhancement.Value=" + trkbEnhancement.Value.ToString()
                + " _EnhancementLevel=" + _EnhancementLevel.ToString());
            // テンプレートの値を設定する
            ChangeControlEventState(false);
            // Loads the template for the checked mode at the new slider value and pushes it with
            // set true; events are detached so the many control writes do not each push a partial
            // setting.
            SetTemplateVisibilityEnhancementData();
            ChangeControlEventState(true);

            // The exclusion area is sent again after the template, as in the mode handlers.
            SetMaskArea();
        }

        /// <param name="sender">送信元</param>
        /// <param name="e">RoutedEventArgs情報</param>
        private void RadioButtonRestart_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // Shared by the snow, DTCC and frame-sync enable/disable pairs; only the newly checked
            // button acts, so one switch gives one push.
            if (((RadioButton)sender).IsChecked == true)
            {
                APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.rbtnSnowDisable_CheckedChanged()");
                // set true re-enables Save and restarts the feed after pushing; the area is then
                // sent again if masking is enabled.
                SetUserVisibilityEnhancementData(true);
                SetMaskArea();
            }
        }

        /// <param name="sender">送信元</param>
        /// <param name="e">RoutedEventArgs情報</param>
        private void RadioButtonSetOnly_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // Shared by the snow mode and subject-detection pairs; only the newly checked button
            // acts.
            if (((RadioButton)sender).IsChecked == true)
            {
                APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.rbtnSnowEnable_CheckedChanged()");
                // Pushes with set false, so the Save button and feed are left alone and no mask
                // update follows.
                SetUserVisibilityEnhancementData(false);
            }
        }

        /// <param name="sender">送信元</param>
        /// <param name="e">RoutedPropertyChangedEventArgs<double>情報</param>
        private void TrackBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.TrackBar_ValueChanged()" + ((Slider)sender).Name + " = " + ((Slider)sender).Value.ToString()
                + " _EnhancementLevel=" + _EnhancementLevel.ToString());
            // Every correction slider shares this handler; the values come from reading all
            // controls again, not from e.NewValue.
            SetUserVisibilityEnhancementData(false);
        }

        /// <param name="sender">送信元</param>
        /// <param name="e">SelectionChangedEventArgs情報</param>
        private void cboDtccMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Handles both cboDtccMode and cboFrmsynType in the same way as a slider change.
            SetUserVisibilityEnhancementData(false);
        }
        #endregion

        #region マスク
        /// <param name="sender">送信元</param>
        /// <param name="e">MouseButtonEventArgs情報</param>
        private void picBeforeImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            UIElement el = sender as UIElement;
            if (el != null)
            {
                // Capture keeps MouseMove and MouseLeftButtonUp coming to this element while the
                // pointer leaves it during a drag.
                el.CaptureMouse();
                // Position relative to picBeforeImage, the coordinate space of _sPoint and
                // _ePoint.
                Point p = e.GetPosition(this.picBeforeImage);
                // Both points start at the origin and move to the press point only once a frame
                // has set the bitmap size. A click without movement therefore leaves start equal
                // to end, which LostMouseCapture treats as deleting an existing mask.
                this._sPoint = new Point();
                this._ePoint = new Point();
                if ((this._BeforeBitmapSizeWidth != 0) && (this._BeforeBitmapSizeHeight != 0))
                {
                    this._sPoint.X = p.X;
                    this._sPoint.Y = p.Y;
                    this._ePoint.X = p.X;
                    this._ePoint.Y = p.Y;
                }

                APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.picBeforeImage_MouseLeftButtonDown() _ImageWidth=" + _ImageWidth.ToString() + " _ImageHeight=" + _ImageHeight.ToString()
                + " e.X=" + p.X.ToString() + " e.Y=" + p.Y.ToString());
            }
        }

        /// <param name="sender">送信元</param>
        /// <param name="e">MouseEventArgs情報</param>
        private void picBeforeImage_MouseMove(object sender, MouseEventArgs e)
        {
            UIElement el = sender as UIElement;
            // Moves are ignored unless this element holds the capture taken on the button press.
            if (el != null && el.IsMouseCaptured)
            {
                Point p = e.GetPosition(this.picBeforeImage);
                // The end point is clamped to the picBeforeImage bounds; example: with width 320,
                // pointer X 350 gives end X 320 and pointer X -5 gives 0.
                if (p.X > picBeforeImage.ActualWidth)
                {
                    this._ePoint.X = picBeforeImage.ActualWidth;
                }
                else if (p.X < 0)
                {
                    this._ePoint.X = 0;
                }
                else
                {
                    this._ePoint.X = p.X;
                }
                if (p.Y > picBeforeImage.ActualHeight)
                {
                    this._ePoint.Y = picBeforeImage.ActualHeight;
                }
                else if (p.Y < 0)
                {
                    this._ePoint.Y = 0;
                }
                else
                {
                    this._ePoint.Y = p.Y;
                }
                // Left or top and size come from whichever point is smaller on each axis, so
                // dragging up or left still gives a positive size; example: start X 200 and end X
                // 80 give left 80 and width 120.
                if (this._sPoint.X < this._ePoint.X)
                {
                    this._sx = this._sPoint.X;
                    this._width = this._ePoint.X - this._sPoint.X;
                }
                else
                {
                    this._sx = this._ePoint.X;
                    this._width = this._sPoint.X - this._ePoint.X;
                }
                if (this._sPoint.Y < this._ePoint.Y)
                {
                    this._sy = this._sPoint.Y;
                    this._height = this._ePoint.Y - this._sPoint.Y;
                }
                else
                {
                    this._sy = this._ePoint.Y;
                    this._height = this._sPoint.Y - this._ePoint.Y;
                }
                // The difference between the pointer's positions in the grid and in the image is
                // the image's offset in the grid; adding it turns left and top into
                // picBeforeImageGrid coordinates for MaskRectangle.
                Vector diff = e.GetPosition(this.picBeforeImageGrid) - p;
                _sx += diff.X;
                _sy += diff.Y;
                Canvas.SetLeft(MaskRectangle, _sx);
                Canvas.SetTop(MaskRectangle, _sy);
                this.MaskRectangle.Width = _width;
                this.MaskRectangle.Height = _height;

                // The rectangle first appears once the drag has nonzero width and height.
                // _maskMode is not cleared here, so shrinking back to a line keeps it until the
                // button is released.
                if ((!this._maskMode) && ((this._sPoint.X != this._ePoint.X) && (this._sPoint.Y != this._ePoint.Y)))
                {
                    this.MaskRectangle.Visibility = Visibility.Visible;
                    this._maskMode = true;
                }
            }
        }

        /// <param name="sender">送信元</param>
        /// <param name="e">MouseButtonEventArgs情報</param>
        private void picBeforeImage_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            UIElement el = sender as UIElement;
            // Releasing capture raises LostMouseCapture, where the drag is finished, so the same
            // finishing steps also run when capture is lost another way.
            if (el != null && el.IsMouseCaptured)
            {
                APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.picBeforeImage_MouseLeftButtonUp()");
                el.ReleaseMouseCapture();
            }
        }

        /// <param name="sender">送信元</param>
        /// <param name="e">MouseEventArgs情報</param>
        private void picBeforeImage_LostMouseCapture(object sender, MouseEventArgs e)
        {
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.picBeforeImage_LostMouseCapture()");
            // Swaps coordinates so the start holds the smaller X and Y before the points are
            // turned into ratios.
            if (this._sPoint.X > this._ePoint.X)
            {
                double tmp = this._sPoint.X;
                this._sPoint.X = this._ePoint.X;
                this._ePoint.X = tmp;

            }
            if (this._sPoint.Y > this._ePoint.Y)
            {
                double tmp = this._sPoint.Y;
                this._sPoint.Y = this._ePoint.Y;
                this._ePoint.Y = tmp;
            }
            // Without a mask nothing needs discarding, but SetMaskArea below still runs.
            if (this._maskMode)
            {
                // A rectangle with zero width or height is discarded and both points return to the
                // origin.
                if ((this._sPoint.X == this._ePoint.X) || (this._sPoint.Y == this._ePoint.Y))
                {
                    this.MaskRectangle.Visibility = Visibility.Hidden;
                    this._maskMode = false;
                    this._sPoint = new Point();
                    this._ePoint = new Point();
                }
            }
            // Sends the finished area, or clears it when none is left, only while Enable is
            // checked.
            SetMaskArea();
        }

        /// <param name="sender">送信元</param>
        /// <param name="e">RoutedEventArgs情報</param>
        private void rbtnMaskEnable_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sends the area only when a mask exists; with none, checking Enable sends nothing
                // until a drag finishes. Any exception is caught and only logged, and the button
                // stays checked.
                if (((RadioButton)sender).IsChecked == true && this._maskMode)
                {
                    // 除外エリアのPointを通知
                    Point sRatio;
                    Point eRatio;
                    this.GetRatioFromMaskAreaPoint(out sRatio, out eRatio);
                    this.SetEnhancementExclusionArea(sRatio, eRatio);
                    APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.rbtnMaskEnable_CheckedChanged() _sPoint.X=" + _sPoint.X.ToString() + " _sPoint.Y=" + _sPoint.Y.ToString() + " _ePoint.X=" + _ePoint.X.ToString() + " _ePoint.Y=" + _ePoint.Y.ToString());
                }
            }
            catch
            {
                APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.rbtnMaskEnable_CheckedChanged()");
            }
        }

        /// <param name="sender">送信元</param>
        /// <param name="e">RoutedEventArgs情報</param>
        private void rbtnMaskDisable_Checked(object sender, RoutedEventArgs e)
        {
            // Clears the sent area only when a mask exists. The rectangle and points stay, so
            // checking Enable again sends the same area.
            if (((RadioButton)sender).IsChecked == true)
            {
                APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.rbtnMaskDisable_CheckedChanged() _maskMode=" + _maskMode.ToString());
                if (_maskMode)
                {
                    this.ClearEnhancementExclusionArea();
                }
            }
        }

        /// <param name="sender">送信元</param>
        /// <param name="e">RoutedEventArgs情報</param>
        private void btnMaskDelete_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.btnMaskDelete_Click() _maskMode=" + _maskMode.ToString());
            // Removes the rectangle and points and clears the sent area whichever mask radio
            // button is checked; with no mask it does nothing.
            if (_maskMode)
            {
                this.MaskRectangle.Visibility = Visibility.Hidden;
                this._maskMode = false;
                this._sPoint = new Point();
                this._ePoint = new Point();
                this.ClearEnhancementExclusionArea();
            }
        }

        /// <summary>
        /// Converts both mask points with the current _ImageWidth and _ImageHeight, so it has to
        /// run before those change; SetImage relies on this when the frame size changes.
        /// </summary>
        private void GetRatioFromMaskAreaPoint(out Point sRatio, out Point eRatio)
        {
            GetRatioFromImagePoint(out sRatio, this._sPoint);
            GetRatioFromImagePoint(out eRatio, this._ePoint);
        }

        /// <summary>
        /// Reverse of GetRatioFromMaskAreaPoint, using the current image size.
        /// </summary>
        private void SetMaskAreaPointFromRatio(Point sRatio, Point eRatio)
        {
            GetImagePointFromRatio(out this._sPoint, sRatio);
            GetImagePointFromRatio(out this._ePoint, eRatio);
        }

        /// <summary>
        /// The ratio is image size times 1000 divided by the coordinate, so it grows as the point
        /// nears the origin; example: width 400 with X 100 gives 4000, and X 400 gives 1000. With
        /// doubles, a zero coordinate gives positive infinity, or NaN when the size is 0 as well.
        /// </summary>
        private void GetRatioFromImagePoint(out Point ratio, Point point)
        {
            ratio = new Point();
            ratio.X = (this._ImageWidth * 1000) / point.X;
            ratio.Y = (this._ImageHeight * 1000) / point.Y;
        }

        /// <summary>
        /// Uses the same formula, which undoes itself: W*1000/(W*1000/x) gives x back. With a new
        /// width it rescales; example: ratio 4000 gives X 100 at width 400 and X 150 at width 600.
        /// </summary>
        private void GetImagePointFromRatio(out Point point, Point ratio)
        {
            point = new Point();
            point.X = (this._ImageWidth * 1000) / ratio.X;
            point.Y = (this._ImageHeight * 1000) / ratio.Y;
        }

        /// <summary>
        /// Does nothing while Disable is checked. With Enable checked it sends the current area
        /// when a mask exists and clears it otherwise.
        /// </summary>
        private void SetMaskArea()
        {
            if (this.rbtnMaskEnable.IsChecked == true)
            {
                if (this._maskMode)
                {
                    Point sRatio;
                    Point eRatio;
                    GetRatioFromMaskAreaPoint(out sRatio, out eRatio);
                    this.SetEnhancementExclusionArea(sRatio, eRatio);
                    APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.SetMaskArea() _sPoint.X=" + _sPoint.X.ToString() + " _sPoint.Y=" + _sPoint.Y.ToString() + " _ePoint.X=" + _ePoint.X.ToString() + " _ePoint.Y=" + _ePoint.Y.ToString());
                }
                else
                {
                    this.ClearEnhancementExclusionArea();
                }
            }
        }
        #endregion
        #endregion
        #region Method
        /// <summary>
        /// Enables or disables the six named groups, the tab and the button panel together, and
        /// records the state for ControlEnableFlg.
        /// </summary>
        public void ControlEnable(bool enable)
        {
            this.groupBox1.IsEnabled = enable;
            this.grpName.IsEnabled = enable;
            this.grpiSetting.IsEnabled = enable;
            this.grpiSelectVisibilityEnhancement.IsEnabled = enable;
            this.tabEnhancement.IsEnabled = enable;
            this.pnlButtons.IsEnabled = enable;
            _enableFlg = enable;
        }

        public void SetImage(byte[] beforeImage, byte[] afterImage)
        {
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.SetImage()");
            try
            {
                // The before frame is decoded first because its pixel size decides whether layout
                // and mask must be recomputed; a frame of the same size as the last one goes
                // straight to display.
                ImageSource beforeTmp = ImageAssistant.ConvertBytesToBitmapImage(beforeImage);
                if ((_BeforeBitmapSizeHeight != beforeTmp.Height) || (_BeforeBitmapSizeWidth != beforeTmp.Width))
                {
                    EnhancementInfo eiTmp;
                    Point sRatio, eRatio;
                    // On the first size change the mask comes from the stored user setting; on
                    // later ones it is the current rectangle, turned into ratios with the old
                    // image size before the size fields are overwritten.
                    if (_maskSyncFlg == false)
                    {
                        eiTmp = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(this._userNum);
                        sRatio = VisibilityEnhancementControl.DrawingPointToWindows(eiTmp.ParamMask.StartPosRatio);
                        eRatio = VisibilityEnhancementControl.DrawingPointToWindows(eiTmp.ParamMask.EndPosRatio);
                    }
                    else
                    {
                        GetRatioFromMaskAreaPoint(out sRatio, out eRatio);
                    }
                    this._BeforeBitmapSizeHeight = beforeTmp.Height;
                    this._BeforeBitmapSizeWidth = beforeTmp.Width;
                    // Fits the bitmap into picBeforeImageGrid keeping its aspect, height first and
                    // width if that overflows; example: 640x480 in a 400x250 grid gives 333.3x250,
                    // while 640x360 in 400x300 first gives 533.3 wide and so becomes 400x225.
                    this._ImageHeight = this.picBeforeImageGrid.ActualHeight;
                    this._ImageWidth = this._BeforeBitmapSizeWidth * (this._ImageHeight / this._BeforeBitmapSizeHeight);
                    if (_ImageWidth > this.picBeforeImageGrid.ActualWidth)
                    {
                        this._ImageWidth = this.picBeforeImageGrid.ActualWidth;
                        this._ImageHeight = this._BeforeBitmapSizeHeight * (this._ImageWidth / this._BeforeBitmapSizeWidth);
                    }
                    // Half the unused space on each axis is taken as the image's offset in the
                    // grid; for the 333.3x250 example that is (400-333.3)/2 = 33.3 on X and 0 on
                    // Y.
                    Vector vImageSpace = new Vector((this.picBeforeImageGrid.ActualWidth - this._ImageWidth) / 2, (this.picBeforeImageGrid.ActualHeight - this._ImageHeight) / 2);
                    // The points are rebuilt from the ratios at the new image size, then the
                    // rectangle is placed with the offset added.
                    SetMaskAreaPointFromRatio(sRatio, eRatio);
                    this._sx = this._sPoint.X + vImageSpace.X;
                    this._sy = this._sPoint.Y + vImageSpace.Y;
                    _width = this._ePoint.X - this._sPoint.X;
                    _height = this._ePoint.Y - this._sPoint.Y;
                    Canvas.SetLeft(this.MaskRectangle, this._sx);
                    Canvas.SetTop(this.MaskRectangle, this._sy);
                    this.MaskRectangle.Width = this._width;
                    this.MaskRectangle.Height = this._height;
                    // Only on the first size change: sends the stored area if Enable is checked
                    // and marks a mask present when it has nonzero width and height. Later size
                    // changes only move the rectangle and send nothing.
                    if (_maskSyncFlg == false)
                    {
                        _maskSyncFlg = true;
                        // 除外エリアのPointを通知
                        if (this.rbtnMaskEnable.IsChecked == true)
                        {
                            this.SetEnhancementExclusionArea(sRatio, eRatio);
                        }
                        // Start equal to end on either axis, as with a stored zero-size mask,
                        // leaves _maskMode false and the rectangle hidden.
                        if ((this._sPoint.X != this._ePoint.X) && (this._sPoint.Y != this._ePoint.Y))
                        {
                            this._maskMode = true;
                            this.MaskRectangle.Visibility = Visibility.Visible;
                        }
                    }
                }
                ImageSource afterTmp = ImageAssistant.ConvertBytesToBitmapImage(afterImage);
                // The images are assigned on the application dispatcher's thread, directly when
                // already on it, otherwise through a synchronous Invoke.
                var dispatcher = Application.Current.Dispatcher;
                if (dispatcher.CheckAccess())
                {
                    this.SetImages(beforeTmp, afterTmp);
                }
                else
                {
                    dispatcher.Invoke(new SetImagesDelegate(this.SetImages), new object[] { beforeTmp, afterTmp });
                }
            }
            catch (Exception ex)
            {
                // Any exception while decoding or laying out is logged and that frame is not
                // shown; nothing reaches the caller.
                APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.SetImage() Error = " + ex.Message + ", StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Also called with true by SetDispRevisionInfo whenever its set flag is true.
        /// </summary>
        public void ChangeSaveButtonEnable(bool enable)
        {
            this.btnOK.IsEnabled = enable;
        }

        #endregion
        #region Internal method
        #region 画面設定
        private void SetDispFromUserSetting(EnhancementInfo ei)
        {
            // Fills the name and all correction controls from ei and pushes ei with set true,
            // which enables Save and starts the image feed.
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.SetDispFromUserSetting()");
            // ユーザ設定名
            this.UserName.Text = ei.ParamName;
            // ユーザ設定の画面表示
            SetDispRevisionInfo(ref ei, true);
            // 除外エリア
            rbtnMaskEnable.Checked -= new RoutedEventHandler(rbtnMaskEnable_Checked);
            // rbtnMaskEnable_Checked is detached while Enable is checked, so no area is sent here;
            // SetImage sends the stored area with the first frame. With IsUse other than 1 neither
            // mask button is changed.
            if (ei.ParamMask.IsUse == 1)
            {
                rbtnMaskEnable.IsChecked = true;
            }
            rbtnMaskEnable.Checked += new RoutedEventHandler(rbtnMaskEnable_Checked);
        }

        private void SetTemplateVisibilityEnhancementData()
        {
            // Picks the template list of the checked mode, using the darkness list when none of
            // the first three is checked, and shows the entry for the current slider value with
            // set true.
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.SetTemplateVisibilityEnhancementData()");
            // TryGetValue below assigns ei in every case, so this object and its sub-objects are
            // replaced.
            EnhancementInfo ei = new EnhancementInfo();
            ei.ParamSnow = new EnhancementInfoSnow();
            ei.ParamDtcc = new EnhancementInfoDtcc();
            ei.ParamFrmsyn = new EnhancementInfoFrmsyn();
            if (this.rbtnSnowAndRain.IsChecked == true)
            {
                VisibilityEnhancementDataManager.Instance.EnhancementInfoSnowAndRainTemplateList.TryGetValue((int)trkbEnhancement.Value, out ei);
            }
            else if (this.rbtnMist.IsChecked == true)
            {
                VisibilityEnhancementDataManager.Instance.EnhancementInfoMistTemplateList.TryGetValue((int)trkbEnhancement.Value, out ei);
            }
            else if (this.rbtnBacklight.IsChecked == true)
            {
                VisibilityEnhancementDataManager.Instance.EnhancementInfoBacklightTemplateList.TryGetValue((int)trkbEnhancement.Value, out ei);
            }
            else
            {
                VisibilityEnhancementDataManager.Instance.EnhancementInfoDarknessTemplateList.TryGetValue((int)trkbEnhancement.Value, out ei);
            }
            SetDispRevisionInfo(ref ei, true);
        }

        private void SetUserVisibilityEnhancementData(bool set)
        {
            // Reads every control into a new EnhancementInfo and writes it straight back through
            // SetDispRevisionInfo, which pushes it. Handlers are still attached here, but a value
            // equal to what was read raises no change event.
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.SetUserVisibilityEnhancementData()");
            EnhancementInfo ei = new EnhancementInfo();
            ei.ParamSnow = new EnhancementInfoSnow();
            ei.ParamDtcc = new EnhancementInfoDtcc();
            ei.ParamFrmsyn = new EnhancementInfoFrmsyn();
            // 画面設定値の取得
            GetDispEffectParam(ref ei);
            // 保存
            SetDispRevisionInfo(ref ei, set);
        }

        private void SetDispRevisionInfo(ref EnhancementInfo ei, bool set)
        {
            // Writes ei into the controls, then pushes ei itself, not the control values, through
            // SetVisibilityEnhancement; set true also enables Save and restarts the feed.
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.SetDispRevisionInfo()");
            if (set)
            {
                this.ChangeSaveButtonEnable(true);
            }
            // 雪除去モードの有効
            if (ei.ParamSnow.IsUse == 0)
            {
                // IsUse 0 selects Disable; any other value selects Enable.
                this.rbtnSnowDisable.IsChecked = true;
            }
            else
            {
                this.rbtnSnowEnable.IsChecked = true;
            }
            // 雪除去モードのモード
            if (ei.ParamSnow.Mode == 0)
            {
                // Mode 0 selects Blizzard; any other value selects Normal.
                this.rbtnSnowBlizzardMode.IsChecked = true;
            }
            else
            {
                this.rbtnSnowNormalMode.IsChecked = true;
            }
            // 雪除去モードの強度
            if (ei.ParamSnow.Level < 1)
            {
                // A level below 1 is shown as 1; ei itself keeps its value.
                trkbSnowEnhancement.Value = 1;
            }
            else
            {
                trkbSnowEnhancement.Value = System.Convert.ToDouble(ei.ParamSnow.Level);
            }
            // DTCCモードの有効
            if (ei.ParamDtcc.IsUse == 0)
            {
                // As with snow, only IsUse 0 selects Disable. The DTCC mode that follows is used
                // directly as a combo box index, so -1 leaves no item selected.
                this.rbtnDtccDisable.IsChecked = true;
            }
            else
            {
                this.rbtnDtccEnable.IsChecked = true;
            }
            // DTCCモードの素材
            this.cboDtccMode.SelectedIndex = ei.ParamDtcc.Mode;
            // DTCCモードの強度
            trkbDtccLevel.Value = System.Convert.ToDouble(ei.ParamDtcc.Level);
            // DTCCモードの明るさ
            trkbDtccBrightness.Value = System.Convert.ToDouble(ei.ParamDtcc.Brightness);
            // DTCCモードの色補正
            trkbDtccColor.Value = System.Convert.ToDouble(ei.ParamDtcc.ColorLevel);
            // DTCCモードの素材サイズ
            trkbDtccSize.Value = System.Convert.ToDouble(ei.ParamDtcc.Size);
            // 映りこみ軽減機能の有効
            if (ei.ParamFrmsyn.IsUse == 0)
            {
                // Only IsUse 0 selects Disable; the frame-sync type that follows is used directly
                // as a combo box index.
                this.rbtnFrmsynDiseble.IsChecked = true;
            }
            else
            {
                this.rbtnFrmsynEnable.IsChecked = true;
            }
            // 映りこみ軽減機能の自動補正タイプ
            this.cboFrmsynType.SelectedIndex = ei.ParamFrmsyn.Type;
            // 映りこみ軽減機能の自動補正精度
            if (ei.ParamFrmsyn.Precision < 1)
            {
                // A precision below 1 is shown as 1; ei keeps its value.
                trkblblFrmsynPrecision.Value = 1;
            }
            else
            {
                trkblblFrmsynPrecision.Value = System.Convert.ToDouble(ei.ParamFrmsyn.Precision);
            }
            // 映りこみ軽減機能の自動補正範囲
            if (ei.ParamFrmsyn.Range < 1)
            {
                // A range below 1 is shown as 1; ei keeps its value.
                trkbFrmsynRange.Value = 1;
            }
            else
            {
                trkbFrmsynRange.Value = System.Convert.ToDouble(ei.ParamFrmsyn.Range);
            }
            // 映りこみ軽減機能の被写体検出モード
            if (ei.ParamFrmsyn.DetectMode == 0)
            {
                // DetectMode 0 maps to the subject Enable button, the reverse of the IsUse pairs
                // where 0 means Disable.
                this.rbtnFrmsynSubjectEnable.IsChecked = true;
            }
            else
            {
                this.rbtnFrmsynSubjectDiseble.IsChecked = true;
            }
            // 映りこみ軽減機能の被写体検出レベル
            trkbFrmsynDetectLevel.Value = System.Convert.ToDouble(ei.ParamFrmsyn.DetectLevel);
            // 映りこみ軽減機能の残存枠ノイズレベル
            trkbFrmsynNoiseLevel.Value = System.Convert.ToDouble(ei.ParamFrmsyn.NoiseLevel);
            // Pushes the ei given, so values raised to 1 above still go out as they were in ei.
            SetVisibilityEnhancement(ei, set);
            if (set)
            {
                // The feed restarts only after the settings have been pushed.
                this.StartSendImage();
            }
        }

        private void GetDispEffectParam(ref EnhancementInfo ei)
        {
            // Fills the existing sub-objects of ei, so ParamSnow, ParamDtcc and ParamFrmsyn must
            // already be set; ParamMask is not touched. Slider values are cast to int, which
            // truncates: 3.7 becomes 3.
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.GetDispEffectParam()");
            // ユーザ設定名
            ei.ParamName = UserName.Text;

            // 雪除去モードの有効
            if (this.rbtnSnowDisable.IsChecked == true)
            {
                // Any state but Disable checked counts as enabled, matching how
                // SetDispRevisionInfo reads IsUse back.
                ei.ParamSnow.IsUse = 0;
            }
            else
            {
                ei.ParamSnow.IsUse = 1;
            }
            // 雪除去モードのモード
            if (this.rbtnSnowBlizzardMode.IsChecked == true)
            {
                // Blizzard checked gives 0 and any other state 1, matching SetDispRevisionInfo.
                ei.ParamSnow.Mode = 0;
            }
            else
            {
                ei.ParamSnow.Mode = 1;
            }
            // 雪除去モードの強度
            ei.ParamSnow.Level = (int)this.trkbSnowEnhancement.Value;
            // DTCCモードの有効
            if (this.rbtnDtccDisable.IsChecked == true)
            {
                // Only Disable checked gives 0.
                ei.ParamDtcc.IsUse = 0;
            }
            else
            {
                ei.ParamDtcc.IsUse = 1;
            }
            // DTCCモードの素材
            ei.ParamDtcc.Mode = this.cboDtccMode.SelectedIndex;
            // DTCCモードの強度
            ei.ParamDtcc.Level = (int)this.trkbDtccLevel.Value;
            // DTCCモードの明るさ
            ei.ParamDtcc.Brightness = (int)this.trkbDtccBrightness.Value;
            // DTCCモードの色補正
            ei.ParamDtcc.ColorLevel = (int)this.trkbDtccColor.Value;
            // DTCCモードの素材サイズ
            ei.ParamDtcc.Size = (int)this.trkbDtccSize.Value;
            // 映りこみ軽減機能の有効
            if (this.rbtnFrmsynDiseble.IsChecked == true)
            {
                // Only Disable checked gives 0.
                ei.ParamFrmsyn.IsUse = 0;
            }
            else
            {
                ei.ParamFrmsyn.IsUse = 1;
            }
            // 映りこみ軽減機能の自動補正タイプ
            ei.ParamFrmsyn.Type = this.cboFrmsynType.SelectedIndex;
            // 映りこみ軽減機能の自動補正精度
            ei.ParamFrmsyn.Precision = (int)this.trkblblFrmsynPrecision.Value;
            // 映りこみ軽減機能の自動補正範囲
            ei.ParamFrmsyn.Range = (int)this.trkbFrmsynRange.Value;
            // 映りこみ軽減機能の被写体検出モード
            if (this.rbtnFrmsynSubjectEnable.IsChecked == true)
            {
                // Subject Enable checked gives 0, matching SetDispRevisionInfo.
                ei.ParamFrmsyn.DetectMode = 0;
            }
            else
            {
                ei.ParamFrmsyn.DetectMode = 1;
            }
            // 映りこみ軽減機能の被写体検出レベル
            ei.ParamFrmsyn.DetectLevel = (int)this.trkbFrmsynDetectLevel.Value;
            // 映りこみ軽減機能の残存枠ノイズレベル
            ei.ParamFrmsyn.NoiseLevel = (int)this.trkbFrmsynNoiseLevel.Value;
        }

        private void ChangeControlEventState(bool enable)
        {
            // Detaches (false) or reattaches (true) the handlers of every correction control, the
            // same set the constructor attaches. Removal works because a new delegate with the
            // same target and method equals the attached one. Calls need to come in false/true
            // pairs, since each true adds one more subscription. Mode buttons, the main slider and
            // mask controls are not in the set.
            if (this._isLoad)
            {
                // コントローラのイベント実行を停止する
                if (enable)
                {
                    this.rbtnSnowDisable.Checked += new RoutedEventHandler(RadioButtonRestart_CheckedChanged);
                    this.rbtnSnowEnable.Checked += new RoutedEventHandler(RadioButtonRestart_CheckedChanged);
                    this.rbtnSnowBlizzardMode.Checked += new RoutedEventHandler(RadioButtonSetOnly_CheckedChanged);
                    this.rbtnSnowNormalMode.Checked += new RoutedEventHandler(RadioButtonSetOnly_CheckedChanged);
                    this.trkbSnowEnhancement.ValueChanged += new RoutedPropertyChangedEventHandler<double>(TrackBar_ValueChanged);
                    this.rbtnDtccDisable.Checked += new RoutedEventHandler(RadioButtonRestart_CheckedChanged);
                    this.rbtnDtccEnable.Checked += new RoutedEventHandler(RadioButtonRestart_CheckedChanged);
                    this.cboDtccMode.SelectionChanged += new SelectionChangedEventHandler(cboDtccMode_SelectionChanged);
                    this.trkbDtccLevel.ValueChanged += new RoutedPropertyChangedEventHandler<double>(TrackBar_ValueChanged);
                    this.trkbDtccBrightness.ValueChanged += new RoutedPropertyChangedEventHandler<double>(TrackBar_ValueChanged);
                    this.trkbDtccColor.ValueChanged += new RoutedPropertyChangedEventHandler<double>(TrackBar_ValueChanged);
                    this.trkbDtccSize.ValueChanged += new RoutedPropertyChangedEventHandler<double>(TrackBar_ValueChanged);
                    this.rbtnFrmsynDiseble.Checked += new RoutedEventHandler(RadioButtonRestart_CheckedChanged);
                    this.rbtnFrmsynEnable.Checked += new RoutedEventHandler(RadioButtonRestart_CheckedChanged);
                    this.cboFrmsynType.SelectionChanged += new SelectionChangedEventHandler(cboDtccMode_SelectionChanged);
                    this.trkblblFrmsynPrecision.ValueChanged += new RoutedPropertyChangedEventHandler<double>(TrackBar_ValueChanged);
                    this.trkbFrmsynRange.ValueChanged += new RoutedPropertyChangedEventHandler<double>(TrackBar_ValueChanged);
                    this.rbtnFrmsynSubjectEnable.Checked += new RoutedEventHandler(RadioButtonSetOnly_CheckedChanged);
                    this.rbtnFrmsynSubjectDiseble.Checked += new RoutedEventHandler(RadioButtonSetOnly_CheckedChanged);
                    this.trkbFrmsynDetectLevel.ValueChanged += new RoutedPropertyChangedEventHandler<double>(TrackBar_ValueChanged);
                    this.trkbFrmsynNoiseLevel.ValueChanged += new RoutedPropertyChangedEventHandler<double>(TrackBar_ValueChanged);
                }
                else
                {
                    this.rbtnSnowDisable.Checked -= new RoutedEventHandler(RadioButtonRestart_CheckedChanged);
                    this.rbtnSnowEnable.Checked -= new RoutedEventHandler(RadioButtonRestart_CheckedChanged);
                    this.rbtnSnowBlizzardMode.Checked -= new RoutedEventHandler(RadioButtonSetOnly_CheckedChanged);
                    this.rbtnSnowNormalMode.Checked -= new RoutedEventHandler(RadioButtonSetOnly_CheckedChanged);
                    this.trkbSnowEnhancement.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(TrackBar_ValueChanged);
                    this.rbtnDtccDisable.Checked -= new RoutedEventHandler(RadioButtonRestart_CheckedChanged);
                    this.rbtnDtccEnable.Checked -= new RoutedEventHandler(RadioButtonRestart_CheckedChanged);
                    this.cboDtccMode.SelectionChanged -= new SelectionChangedEventHandler(cboDtccMode_SelectionChanged);
                    this.trkbDtccLevel.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(TrackBar_ValueChanged);
                    this.trkbDtccBrightness.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(TrackBar_ValueChanged);
                    this.trkbDtccColor.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(TrackBar_ValueChanged);
                    this.trkbDtccSize.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(TrackBar_ValueChanged);
                    this.rbtnFrmsynDiseble.Checked -= new RoutedEventHandler(RadioButtonRestart_CheckedChanged);
                    this.rbtnFrmsynEnable.Checked -= new RoutedEventHandler(RadioButtonRestart_CheckedChanged);
                    this.cboFrmsynType.SelectionChanged -= new SelectionChangedEventHandler(cboDtccMode_SelectionChanged);
                    this.trkblblFrmsynPrecision.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(TrackBar_ValueChanged);
                    this.trkbFrmsynRange.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(TrackBar_ValueChanged);
                    this.rbtnFrmsynSubjectEnable.Checked -= new RoutedEventHandler(RadioButtonSetOnly_CheckedChanged);
                    this.rbtnFrmsynSubjectDiseble.Checked -= new RoutedEventHandler(RadioButtonSetOnly_CheckedChanged);
                    this.trkbFrmsynDetectLevel.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(TrackBar_ValueChanged);
                    this.trkbFrmsynNoiseLevel.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(TrackBar_ValueChanged);
                }
            }
        }

        private void SetDataSetting(EnhancementInfo ei)
        {
            // Completes ei with the mask and writes it for _userNum. Enable checked stores 1,
            // otherwise 0; the ratios are converted by WindowsPointToDrawing and saved even when
            // Enable is not checked, and with no mask they come from points at the origin.
            APLog.Print("VisibilityEnhancement", APLog.LogLevel.Info, "VisibilityEnhancementForm.SetRegistryDataSetting()");
            // マスク設定の決定
            Point sRatio;
            Point eRatio;
            this.GetRatioFromMaskAreaPoint(out sRatio, out eRatio);
            ei.ParamMask.IsUse = Convert.ToInt32(this.rbtnMaskEnable.IsChecked);
            ei.ParamMask.StartPosRatio = VisibilityEnhancementControl.WindowsPointToDrawing(sRatio);
            ei.ParamMask.EndPosRatio = VisibilityEnhancementControl.WindowsPointToDrawing(eRatio);

            // ユーザ設定の書き込み
            VisibilityEnhancementDataManager.Instance.WriteVisibilityEnhancementData(this._userNum, ei);
        }

        /// <param name="beforeImage"></param>
        /// <param name="afterImage"></param>
        private void SetImages(ImageSource beforeImage, ImageSource afterImage)
        {
            // Has to run on the UI thread; SetImage routes it there.
            this.picBeforeImage.Source = beforeImage;
            this.picAfterImage.Source = afterImage;
        }
        #endregion
        #endregion
    }
}
