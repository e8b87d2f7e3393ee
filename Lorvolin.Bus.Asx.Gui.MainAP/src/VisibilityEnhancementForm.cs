/*
 * Runs a settings dialog for image visibility enhancement. The user picks a condition template
 * (snow and rain, mist, backlight, darkness) and a level, then tunes the Snow, Dtcc and Frmsyn
 * parameters while watching before and after preview images, and may drag an exclusion rectangle
 * on the before image. Preview changes go out through delegates passed to the constructor, and
 * stored settings are read from and written to VisibilityEnhancementDataManager for one user
 * number. Control values are collected into an EnhancementInfo by GetDispEffectParam and written
 * back by SetDispRevisionInfo, with ChangeControlEventState detaching the change handlers while
 * the form sets its own controls. The exclusion rectangle is kept in picture-box coordinates,
 * converted to source-bitmap pixels and then to thousandth-scaled ratios before it leaves the
 * form, and a BackgroundWorker keeps redrawing it while one exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class VisibilityEnhancementForm : Form
    {
        #region 定数

        // レジストリのキー文字列
        private const string SNOWANDRAIN_SNOWENABLE_LEVEL = "SnowAndRain_SnowEnable_Level";
        private const string SNOWANDRAIN_SNOWMODE_LEVEL = "SnowAndRain_SnowMode_Level";
        private const string SNOWANDRAIN_SNOWLEVEL_LEVEL = "SnowAndRain_SnowLevel_Level";
        private const string SNOWANDRAIN_DTCCENABLE_LEVEL = "SnowAndRain_DtccEnable_Level";
        private const string SNOWANDRAIN_DTCCMODE_LEVEL = "SnowAndRain_DtccMode_Level";
        private const string SNOWANDRAIN_DTCCLEVEL_LEVEL = "SnowAndRain_DtccLevel_Level";
        private const string SNOWANDRAIN_DTCCBRIGHTNESS_LEVEL = "SnowAndRain_DtccBrightness_Level";
        private const string SNOWANDRAIN_DTCCCOLORLEVEL_LEVEL = "SnowAndRain_DtccColorLevel_Level";
        private const string SNOWANDRAIN_DTCCSIZE_LEVEL = "SnowAndRain_DtccSize_Level";
        private const string SNOWANDRAIN_FRMSYNENABLE_LEVEL = "SnowAndRain_FrmsynEnable_Level";
        private const string SNOWANDRAIN_FRMSYNTYPE_LEVEL = "SnowAndRain_FrmsynType_Level";
        private const string SNOWANDRAIN_FRMSYNPRECISION_LEVEL = "SnowAndRain_FrmsynPrecision_Level";
        private const string SNOWANDRAIN_FRMSYNRANGE_LEVEL = "SnowAndRain_FrmsynRange_Level";
        private const string SNOWANDRAIN_FRMSYNDETECTMODE_LEVEL = "SnowAndRain_FrmsynDetectMode_Level";
        private const string SNOWANDRAIN_FRMSYNDETECTLEVEL_LEVEL = "SnowAndRain_FrmsynDetectLevel_Level";
        private const string SNOWANDRAIN_FRMSYNNOIZELEVEL_LEVEL = "SnowAndRain_FrmsynNoizeLevel_Level";
        /// <summary>
        /// The same sixteen suffixes (three Snow, six Dtcc, seven Frmsyn) repeat under each of the
        /// four condition prefixes, one prefix per template radio button.
        /// </summary>
        private const string MIST_SNOWENABLE_LEVEL = "Mist_SnowEnable_Level";
        private const string MIST_SNOWMODE_LEVEL = "Mist_SnowMode_Level";
        private const string MIST_SNOWLEVEL_LEVEL = "Mist_SnowLevel_Level";
        private const string MIST_DTCCENABLE_LEVEL = "Mist_DtccEnable_Level";
        private const string MIST_DTCCMODE_LEVEL = "Mist_DtccMode_Level";
        private const string MIST_DTCCLEVEL_LEVEL = "Mist_DtccLevel_Level";
        private const string MIST_DTCCBRIGHTNESS_LEVEL = "Mist_DtccBrightness_Level";
        private const string MIST_DTCCCOLORLEVEL_LEVEL = "Mist_DtccColorLevel_Level";
        private const string MIST_DTCCSIZE_LEVEL = "Mist_DtccSize_Level";
        private const string MIST_FRMSYNENABLE_LEVEL = "Mist_FrmsynEnable_Level";
        private const string MIST_FRMSYNTYPE_LEVEL = "Mist_FrmsynType_Level";
        private const string MIST_FRMSYNPRECISION_LEVEL = "Mist_FrmsynPrecision_Level";
        private const string MIST_FRMSYNRANGE_LEVEL = "Mist_FrmsynRange_Level";
        private const string MIST_FRMSYNDETECTMODE_LEVEL = "Mist_FrmsynDetectMode_Level";
        private const string MIST_FRMSYNDETECTLEVEL_LEVEL = "Mist_FrmsynDetectLevel_Level";
        private const string MIST_FRMSYNNOIZELEVEL_LEVEL = "Mist_FrmsynNoizeLevel_Level";
        private const string BACKLIGHT_SNOWENABLE_LEVEL = "Backlight_SnowEnable_Level";
        private const string BACKLIGHT_SNOWMODE_LEVEL = "Backlight_SnowMode_Level";
        private const string BACKLIGHT_SNOWLEVEL_LEVEL = "Backlight_SnowLevel_Level";
        private const string BACKLIGHT_DTCCENABLE_LEVEL = "Backlight_DtccEnable_Level";
        private const string BACKLIGHT_DTCCMODE_LEVEL = "Backlight_DtccMode_Level";
        private const string BACKLIGHT_DTCCLEVEL_LEVEL = "Backlight_DtccLevel_Level";
        private const string BACKLIGHT_DTCCBRIGHTNESS_LEVEL = "Backlight_DtccBrightness_Level";
        private const string BACKLIGHT_DTCCCOLORLEVEL_LEVEL = "Backlight_DtccColorLevel_Level";
        private const string BACKLIGHT_DTCCSIZE_LEVEL = "Backlight_DtccSize_Level";
        private const string BACKLIGHT_FRMSYNENABLE_LEVEL = "Backlight_FrmsynEnable_Level";
        private const string BACKLIGHT_FRMSYNTYPE_LEVEL = "Backlight_FrmsynType_Level";
        private const string BACKLIGHT_FRMSYNPRECISION_LEVEL = "Backlight_FrmsynPrecision_Level";
        private const string BACKLIGHT_FRMSYNRANGE_LEVEL = "Backlight_FrmsynRange_Level";
        private const string BACKLIGHT_FRMSYNDETECTMODE_LEVEL = "Backlight_FrmsynDetectMode_Level";
        private const string BACKLIGHT_FRMSYNDETECTLEVEL_LEVEL = "Backlight_FrmsynDetectLevel_Level";
        private const string BACKLIGHT_FRMSYNNOIZELEVEL_LEVEL = "Backlight_FrmsynNoizeLevel_Level";
        private const string DARKNESS_SNOWENABLE_LEVEL = "Darkness_SnowEnable_Level";
        private const string DARKNESS_SNOWMODE_LEVEL = "Darkness_SnowMode_Level";
        private const string DARKNESS_SNOWLEVEL_LEVEL = "Darkness_SnowLevel_Level";
        private const string DARKNESS_DTCCENABLE_LEVEL = "Darkness_DtccEnable_Level";
        private const string DARKNESS_DTCCMODE_LEVEL = "Darkness_DtccMode_Level";
        private const string DARKNESS_DTCCLEVEL_LEVEL = "Darkness_DtccLevel_Level";
        private const string DARKNESS_DTCCBRIGHTNESS_LEVEL = "Darkness_DtccBrightness_Level";
        private const string DARKNESS_DTCCCOLORLEVEL_LEVEL = "Darkness_DtccColorLevel_Level";
        private const string DARKNESS_DTCCSIZE_LEVEL = "Darkness_DtccSize_Level";
        private const string DARKNESS_FRMSYNENABLE_LEVEL = "Darkness_FrmsynEnable_Level";
        private const string DARKNESS_FRMSYNTYPE_LEVEL = "Darkness_FrmsynType_Level";
        private const string DARKNESS_FRMSYNPRECISION_LEVEL = "Darkness_FrmsynPrecision_Level";
        private const string DARKNESS_FRMSYNRANGE_LEVEL = "Darkness_FrmsynRange_Level";
        private const string DARKNESS_FRMSYNDETECTMODE_LEVEL = "Darkness_FrmsynDetectMode_Level";
        private const string DARKNESS_FRMSYNDETECTLEVEL_LEVEL = "Darkness_FrmsynDetectLevel_Level";
        private const string DARKNESS_FRMSYNNOIZELEVEL_LEVEL = "Darkness_FrmsynNoizeLevel_Level";

        // トラックバーデフォルト値
        private const int TRACKBAR_DEFAULT_LEVEL = 4;

        #endregion 定数

        #region メンバ変数

        // スレッド処理用ディレゲート
        public delegate void StartSendImageDelegate();
        public delegate void StopSendImageDelegate();
        public delegate void SetVisibilityEnhancementDelegate(EnhancementInfo ei, bool set);
        public delegate void ClearVisibilityEnhancementDelegate();
        public delegate void SetEnhancementExclusionAreaDelegate(Point startRatio, Point endRatio);
        public delegate void ClearEnhancementExclusionAreaDelegate();
        public delegate void SetEnhancementInfoDelegate(EnhancementInfo ei);
        /// <summary>
        /// Used by SetImage to hand both decoded images to SetImages when the call is not already
        /// on the UI thread.
        /// </summary>
        private delegate void SetImagesDelegate(Image beforeImage, Image afterImage);
        /// <summary>
        /// Used by bw_DoWork to run SetImagesRect on the UI thread.
        /// </summary>
        private delegate void SetImagesRectDelegate();

        // 外部に公開するディレゲートインスタンス
        public StartSendImageDelegate StartSendImage = null;
        /// <summary>
        /// The handlers below call these instances without a null check, so every one they use must
        /// be supplied non-null through the constructor.
        /// </summary>
        public StopSendImageDelegate StopSendImage = null;
        public SetVisibilityEnhancementDelegate SetVisibilityEnhancement = null;
        public ClearVisibilityEnhancementDelegate ClearVisibilityEnhancement = null;
        public SetEnhancementExclusionAreaDelegate SetEnhancementExclusionArea = null;
        public ClearEnhancementExclusionAreaDelegate ClearEnhancementExclusionArea = null;
        public SetEnhancementInfoDelegate SetEnhancementInfo = null;
        /// <summary>
        /// Supplies the confirmation text and the combo box item texts, loaded from the assembly
        /// that contains LogOnForm.
        /// </summary>
        private System.Resources.ResourceManager _mainRM =
            new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString",
                                                    Assembly.GetAssembly(typeof(LogOnForm)));
        private int _EnhancementLevel = -1;
        /// <summary>
        /// User slot passed to VisibilityEnhancementDataManager for both reading and saving
        /// settings.
        /// </summary>
        private int _userNum;
        /// <summary>
        /// Pixel size of the last decoded before image; both stay zero until the first SetImage,
        /// and picBeforeImage_MouseDown starts no rectangle until both are positive.
        /// </summary>
        private int _BeforeBitmapSizeHeight;
        private int _BeforeBitmapSizeWidth;
        /// <summary>
        /// Rectangle corners in picBeforeImage client coordinates; while dragging, _sPoint is the
        /// anchor, and after mouse-up the two are ordered so _sPoint is top-left and _ePoint
        /// bottom-right.
        /// </summary>
        private Point _sPoint;
        private Point _ePoint;
        /// <summary>
        /// Left margin of the displayed image inside picBeforeImage, the box width minus the scaled
        /// image width, halved.
        /// </summary>
        private int _ImageOffset;
        /// <summary>
        /// Width of the before image once scaled to the picture box height; X coordinates between
        /// _ImageOffset and _ImageOffset + _ImageWidth lie on the image.
        /// </summary>
        private int _ImageWidth;
        /// <summary>
        /// True while a rectangle with nonzero width and height exists; it is also the loop
        /// condition of bw_DoWork, so clearing it stops the redraw loop.
        /// </summary>
        private bool _maskMode;
        /// <summary>
        /// Stays false until the first SetImage call has loaded the stored mask rectangle for this
        /// user; that load then happens once.
        /// </summary>
        private bool _maskSyncFlg;
        /// <summary>
        /// Runs bw_DoWork, the loop that keeps the exclusion rectangle drawn.
        /// </summary>
        private BackgroundWorker _bkWorker = new BackgroundWorker();
        private bool _enableFlg = true;
        /// <summary>
        /// Set when a close was postponed so bw_RunWorkerCompleted can call Close again once the
        /// worker stops.
        /// </summary>
        private bool _endFlg = false;
        /// <summary>
        /// Ordered rectangle (left, top, width, height) that SetImagesRect draws, recomputed on
        /// each drag step and whenever the display geometry changes.
        /// </summary>
        private int _sx;
        private int _sy;
        private int _width;
        private int _height;
        #endregion 共通変数

        #region プロパティ
        /// <summary>
        /// Reports the value last passed to ControlEnable; true until ControlEnable(false) is
        /// called.
        /// </summary>
        public bool ControlEnableFlg
        {
            get { return _enableFlg; }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 見え方強調機能画面コンストラクタ
        /// </summary>
        public VisibilityEnhancementForm(StartSendImageDelegate siStart,
                                        StopSendImageDelegate siStop,
                                        SetVisibilityEnhancementDelegate ei,
                                        ClearVisibilityEnhancementDelegate cei,
                                        SetEnhancementExclusionAreaDelegate eea,
                                        ClearEnhancementExclusionAreaDelegate ceea,
                                        SetEnhancementInfoDelegate sei,
                                        int settingUserNum)
        {
            InitializeComponent();

            // 外部から渡されたディレゲートインスタンスをローカル変数に設定
            this.StartSendImage = siStart;
            this.StopSendImage = siStop;
            this.SetVisibilityEnhancement = ei;
            this.ClearVisibilityEnhancement = cei;
            this.SetEnhancementExclusionArea = eea;
            this.ClearEnhancementExclusionArea = ceea;
            this.SetEnhancementInfo = sei;

            // 見え方強調情報初期化
            _userNum = settingUserNum;

            // 非同期処理の設定
            _bkWorker.WorkerReportsProgress = true;
            // CancelAsync is called from several handlers, and BackgroundWorker throws
            // InvalidOperationException on CancelAsync unless cancellation support is switched on.
            _bkWorker.WorkerSupportsCancellation = true;
            // DoWork runs on a pool thread; RunWorkerCompleted is raised back on the thread that
            // started the worker, where it may close the form.
            _bkWorker.DoWork += new DoWorkEventHandler(bw_DoWork);
            _bkWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }

        /// <summary>
        /// 見え方強調ウインドウのロード時イベント
        /// </summary>
        private void VisibilityEnhancementForm_Load(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.VisibilityEnhancementForm_Load()");

            // ユーザーの見え方強調設定をすべて読込み情報を更新する
            ChangeControlEventState(false);
            // Items must exist before SetDispRevisionInfo assigns SelectedIndex; a ComboBox
            // rejects an index at or beyond its item count.
            this.SetComboBoxItems();
            EnhancementInfo ei = new EnhancementInfo();
            ei = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(_userNum);
            // Also pushes the stored settings to the preview and starts image sending, because
            // SetDispRevisionInfo is called with set = true.
            this.SetDispFromUserSetting(ei);
            // Reattaches exactly the handlers removed above; calls must stay paired false then
            // true, or each handler would be subscribed twice.
            ChangeControlEventState(true);
        }

        /// <summary>
        /// 見え方強調ウインドウのクローズ時イベント
        /// </summary>
        private void VisibilityEnhancementForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.VisibilityEnhancementForm_FormClosing() _maskMode="
                + _maskMode);
            // While a rectangle exists the worker is still invoking onto this form, so the close
            // is cancelled, the worker is told to stop, and bw_RunWorkerCompleted repeats Close
            // with _maskMode now false.
            if (_maskMode == true)
            {
                _bkWorker.CancelAsync();
                _maskMode = false;
                _endFlg = true;
                e.Cancel = true;
            }
        }

        private void VisibilityEnhancementForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.VisibilityEnhancementForm_FormClosed()");
            // Stops image sending on every close, whether saved or not.
            StopSendImage();
            // On any result other than OK the stored user settings are read again and sent back,
            // so previewed but unsaved changes do not stay active.
            if ((this.DialogResult) != DialogResult.OK)
            {
                EnhancementInfo ei = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser((_userNum));
                SetVisibilityEnhancement(ei, true);
                // IsUse of exactly 1 restores the stored exclusion area; any other value clears
                // it.
                if (ei.ParamMask.IsUse == 1)
                {
                    SetEnhancementExclusionArea(ei.ParamMask.StartPosRatio, ei.ParamMask.EndPosRatio);
                }
                else
                {
                    ClearEnhancementExclusionArea();
                }
                SetEnhancementInfo(ei);
            }
        }

        #endregion コンストラクタ

        #region イベント

        private void btnOK_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.btnOK_Click()");
            // Asks for confirmation with Cancel as the default button; only an explicit OK saves
            // and closes.
            DialogResult kekka =
                MessageBox.Show(_mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_SAVE_TEXT"),
                _mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_SAVE_TITLE"),
                MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
            if (kekka == DialogResult.OK)
            {
                // A fresh EnhancementInfo is filled from the controls rather than from a template,
                // so whatever the user adjusted is what gets saved.
                EnhancementInfo ei = new EnhancementInfo();
                ei.ParamSnow = new EnhancementInfoSnow();
                ei.ParamDtcc = new EnhancementInfoDtcc();
                ei.ParamFrmsyn = new EnhancementInfoFrmsyn();
                // Copies every parameter control into ei; SetDataSetting then adds the user name
                // and mask rectangle and writes the whole record.
                GetDispEffectParam(ref ei);
                this.SetDataSetting(ei);
                // The saved record is passed out before the form closes with OK, which also keeps
                // FormClosed from restoring the previous settings.
                SetEnhancementInfo(ei);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        // OKボタン押下イベント


        private void btnCancel_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.btnCancel_Click()");
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }        // Cancelボタン押下イベント

        private void rbtnSnowAndRain_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the radio being unchecked and the one being checked, so
            // only the newly checked one does any work.
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton.Checked)
            {
                APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.rbtnSnowAndRain_CheckedChanged()");
                EnhancementInfo ei = new EnhancementInfo();
                ei.ParamSnow = new EnhancementInfoSnow();
                ei.ParamDtcc = new EnhancementInfoDtcc();
                ei.ParamFrmsyn = new EnhancementInfoFrmsyn();
                // TryGetValue replaces ei; the template is fetched at the slider's current level,
                // so each list must hold every level the slider allows (1 to 7), otherwise ei
                // comes back null.
                VisibilityEnhancementDataManager.Instance.EnhancementInfoSnowAndRainTemplateList.TryGetValue(trkbEnhancement.Value, out ei);
                // The slider is moved back to level 4 with its handler removed, so this move does
                // not trigger a second template load through trkbEnhancement_ValueChanged.
                trkbEnhancement.ValueChanged -= trkbEnhancement_ValueChanged;
                trkbEnhancement.Value = TRACKBAR_DEFAULT_LEVEL;
                trkbEnhancement.ValueChanged += trkbEnhancement_ValueChanged;
                // Parameter handlers are detached while the template values are written into the
                // controls, then reattached.
                ChangeControlEventState(false);
                SetDispRevisionInfo(ref ei, true);
                ChangeControlEventState(true);
                // Sending the template restarts the preview, so the exclusion area is sent again
                // if masking is on.
                SetMaskArea();
            }
        }

        private void rbtnMist_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton.Checked)
            {
                APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.rbtnMist_CheckedChanged()");
                EnhancementInfo ei = new EnhancementInfo();
                ei.ParamSnow = new EnhancementInfoSnow();
                ei.ParamDtcc = new EnhancementInfoDtcc();
                ei.ParamFrmsyn = new EnhancementInfoFrmsyn();
                // Same sequence as rbtnSnowAndRain_CheckedChanged, reading the Mist template list.
                VisibilityEnhancementDataManager.Instance.EnhancementInfoMistTemplateList.TryGetValue(trkbEnhancement.Value, out ei);
                trkbEnhancement.ValueChanged -= trkbEnhancement_ValueChanged;
                trkbEnhancement.Value = TRACKBAR_DEFAULT_LEVEL;
                trkbEnhancement.ValueChanged += trkbEnhancement_ValueChanged;
                ChangeControlEventState(false);
                SetDispRevisionInfo(ref ei, true);
                ChangeControlEventState(true);
                SetMaskArea();
            }
        }

        private void rbtnBacklight_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton.Checked)
            {
                APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.rbtnBacklight_CheckedChanged()");
                EnhancementInfo ei = new EnhancementInfo();
                ei.ParamSnow = new EnhancementInfoSnow();
                ei.ParamDtcc = new EnhancementInfoDtcc();
                ei.ParamFrmsyn = new EnhancementInfoFrmsyn();
                // Same sequence as rbtnSnowAndRain_CheckedChanged, reading the Backlight template
                // list.
                VisibilityEnhancementDataManager.Instance.EnhancementInfoBacklightTemplateList.TryGetValue(trkbEnhancement.Value, out ei);
                trkbEnhancement.ValueChanged -= trkbEnhancement_ValueChanged;
                trkbEnhancement.Value = TRACKBAR_DEFAULT_LEVEL;
                trkbEnhancement.ValueChanged += trkbEnhancement_ValueChanged;
                ChangeControlEventState(false);
                SetDispRevisionInfo(ref ei, true);
                ChangeControlEventState(true);
                SetMaskArea();
            }
        }

        private void rbtnDarkness_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton.Checked)
            {
                APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.rbtnDarkness_CheckedChanged()");
                EnhancementInfo ei = new EnhancementInfo();
                ei.ParamSnow = new EnhancementInfoSnow();
                ei.ParamDtcc = new EnhancementInfoDtcc();
                ei.ParamFrmsyn = new EnhancementInfoFrmsyn();
                // Same sequence as rbtnSnowAndRain_CheckedChanged, reading the Darkness template
                // list.
                VisibilityEnhancementDataManager.Instance.EnhancementInfoDarknessTemplateList.TryGetValue(trkbEnhancement.Value, out ei);
                trkbEnhancement.ValueChanged -= trkbEnhancement_ValueChanged;
                trkbEnhancement.Value = TRACKBAR_DEFAULT_LEVEL;
                trkbEnhancement.ValueChanged += trkbEnhancement_ValueChanged;
                ChangeControlEventState(false);
                SetDispRevisionInfo(ref ei, true);
                ChangeControlEventState(true);
                SetMaskArea();
            }
        }

        private void trkbEnhancement_ValueChanged(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.trkbEnhancement_ValueChanged() trkbEnhancement.Value="
                + trkbEnhancement.Value + " _EnhancementLevel=" + _EnhancementLevel);
            // Loads the template for the new level of whichever condition is checked, with
            // parameter handlers detached while the controls are rewritten.
            ChangeControlEventState(false);
            SetTemplateVisibilityEnhancementData();
            ChangeControlEventState(true);
            // The template load restarts the preview, so the exclusion area is sent again if
            // masking is on.
            SetMaskArea();
        }

        private void RadioButtonRestart_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton.Checked)
            {
                APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.rbtnSnowDisable_CheckedChanged()");
                // Enable and disable radios use set = true, which re-enables Save, sends the
                // settings and restarts image sending, so the mask area has to be re-sent
                // afterwards.
                SetUserVisibilityEnhancementData(true);
                SetMaskArea();
            }
        }

        private void RadioButtonSetOnly_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton.Checked)
            {
                APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.rbtnSnowEnable_CheckedChanged()");
                // Mode radios only send the settings (set = false); image sending is not
                // restarted.
                SetUserVisibilityEnhancementData(false);
            }
        }

        private void TrackBar_ValueChanged(object sender, EventArgs e)
        {
            TrackBar trackBar = (TrackBar)sender;
            APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.TrackBar_ValueChanged()" + trackBar.Name + " = " 
                + trackBar.Value + " _EnhancementLevel=" + _EnhancementLevel);
            // Every parameter slider goes through here and only sends the changed settings without
            // restarting image sending.
            SetUserVisibilityEnhancementData(false);
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both combo boxes route here; the new SelectedIndex is read back by
            // GetDispEffectParam as the Mode or Type value.
            SetUserVisibilityEnhancementData(false);
        }

        private void picBeforeImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Any left press first discards the previous rectangle, leaving both corners at
                // (0, 0).
                _sPoint = new Point();
                _ePoint = new Point();
                // A rectangle is only anchored once an image has been received and the press lies
                // horizontally on the displayed image; a press in the side margins leaves both
                // corners at (0, 0).
                if ((_BeforeBitmapSizeWidth > 0) &&
                    (_BeforeBitmapSizeHeight > 0) && 
                    (e.X >= _ImageOffset) && (e.X <= (_ImageOffset + _ImageWidth)))
                {
                    _sPoint.X = e.X;
                    _sPoint.Y = e.Y;
                    _ePoint.X = e.X;
                    _ePoint.Y = e.Y;
                }
                APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.picBeforeImage_MouseDown() _ImageWidth=" + _ImageWidth
                    + " _ImageOffset=" + _ImageOffset + " e.X=" + e.X + " e.Y=" + e.Y);
            }
        }

        private void picBeforeImage_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag only counts when the anchor X is at or right of the image's left edge, which
            // is how a press in the left margin is ignored.
            if ((e.Button == MouseButtons.Left) && (_sPoint.X >= _ImageOffset))
            {
                Int32 _ImageRightSide = _ImageOffset + _ImageWidth;
                Graphics g = picBeforeImage.CreateGraphics();
                Pen p = new Pen(Color.White, 3);
                p.DashStyle = DashStyle.Solid;

                // The moving corner is clamped to the displayed image; with _ImageOffset 80 and
                // _ImageWidth 640, a pointer at X 760 becomes 720 and one at X 30 becomes 80.
                if (e.X > _ImageRightSide)
                {
                    _ePoint.X = _ImageRightSide;
                }
                else if (e.X < _ImageOffset)
                {
                    _ePoint.X = _ImageOffset;
                }
                else
                {
                    _ePoint.X = e.X;
                }
                // Vertically the clamp is the full picture box height, since the image is scaled
                // to fill the box height.
                if (e.Y > picBeforeImage.Size.Height)
                {
                    _ePoint.Y = picBeforeImage.Size.Height;
                }
                else if (e.Y < 0)
                {
                    _ePoint.Y = 0;
                }
                else
                {
                    _ePoint.Y = e.Y;
                }
                // Repainting the box erases the previously drawn rectangle before the new size is
                // computed.
                picBeforeImage.Refresh();
                // The rectangle is ordered so the drag may go in any direction; anchor 300 and
                // pointer 200 give _sx 200 and _width 100.
                if (_sPoint.X < _ePoint.X)
                {
                    _sx = _sPoint.X;
                    _width = _ePoint.X - _sPoint.X;
                }
                else
                {
                    _sx = _ePoint.X;
                    _width = _sPoint.X - _ePoint.X;
                }
                if (_sPoint.Y < _ePoint.Y)
                {
                    _sy = _sPoint.Y;
                    _height = _ePoint.Y - _sPoint.Y;
                }
                else
                {
                    _sy = _ePoint.Y;
                    _height = _sPoint.Y - _ePoint.Y;
                }
                // The first drag step with nonzero width and height starts the redraw worker,
                // unless one is still running.
                if ((_maskMode == false) && (_sPoint.X != _ePoint.X) && (_sPoint.Y != _ePoint.Y) && (_bkWorker.IsBusy != true))
                {
                    _bkWorker.RunWorkerAsync();
                    _maskMode = true;
                }
            }
        }

        private void picBeforeImage_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.picBeforeImage_MouseUp()");

                // The corners are swapped into top-left and bottom-right order, which the ratio
                // conversion used later depends on.
                if (_sPoint.X > _ePoint.X)
                {
                    int temp = _sPoint.X;
                    _sPoint.X = _ePoint.X;
                    _ePoint.X = temp;
                }
                if (_sPoint.Y > _ePoint.Y)
                {
                    int temp = _sPoint.Y;
                    _sPoint.Y = _ePoint.Y;
                    _ePoint.Y = temp;
                }
                if (_maskMode == true)
                {
                    // A zero-width or zero-height result counts as no rectangle, so the worker is
                    // stopped and both corners reset.
                    if ((_sPoint.X == _ePoint.X) || (_sPoint.Y == _ePoint.Y))
                    {
                        _bkWorker.CancelAsync();
                        _maskMode = false;
                        _sPoint = new Point(0, 0);
                        _ePoint = new Point(0, 0);
                    }
                }

                // Sends or clears the exclusion area according to the outcome of this drag.
                SetMaskArea();
            }

        }

        private void rbtnMaskEnable_CheckedChanged(object sender, EventArgs e)
        {
            // マスク処理の開始通知
            try
            {
                RadioButton radioButton = (RadioButton)sender;
                // Nothing is sent when masking is switched on without a rectangle; it is sent
                // later when one is drawn.
                if (radioButton.Checked && _maskMode)
                {
                    Point sPoint = new Point();
                    Point ePoint = new Point();
                    Point sRatio = new Point();
                    Point eRatio = new Point();
                    // The on-screen rectangle is converted first to source-bitmap pixels and then
                    // to the thousandth-scaled ratios the delegate expects.
                    changeImagePoint(ref sPoint, ref ePoint);
                    GetRatioFromPoint(sPoint, ePoint, out sRatio, out eRatio);
                    SetEnhancementExclusionArea(sRatio, eRatio);
                    APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.rbtnMaskEnable_CheckedChanged() sPoint.X="
                        + sPoint.X + " sPoint.Y=" + sPoint.Y + " sPoint.X=" + sPoint.X + " sPoint.Y=" + sPoint.Y);
                }
            }
            catch
            {
                // Any exception from the conversion or the delegate is only logged, so switching
                // masking on never fails.
                APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.rbtnMaskEnable_CheckedChanged()");
            }
        }

        private void rbtnMaskDisable_CheckedChanged(object sender, EventArgs e)
        {
            // マスク処理の解除通知
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton.Checked)
            {
                APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.rbtnMaskDisable_CheckedChanged() _maskMode=" + _maskMode);
                // The area is only cleared when a rectangle exists; without one there is nothing
                // applied to clear.
                if (_maskMode)
                {
                    ClearEnhancementExclusionArea();
                }
            }
        }

        private void btnMaskDelete_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.btnMaskDelete_Click() _maskMode=" + _maskMode);
            // Deletes the rectangle: stops the redraw loop, resets the corners and clears the
            // applied area; without a rectangle the click does nothing.
            if (_maskMode)
            {
                _bkWorker.CancelAsync();
                _maskMode = false;
                _sPoint = new Point(0, 0);
                _ePoint = new Point(0, 0);
                ClearEnhancementExclusionArea();
            }
        }

        #endregion イベント

        #region メソッド

        /// <summary>
        /// 表示座標をソース画像の座標に直すメソッド
        /// </summary>
        private void changeImagePoint(ref Point sPoint, ref Point ePoint)
        {
            double dsx;
            double dsy;
            double dex;
            double dey;
            // X is shifted by the left margin and scaled by bitmap width over displayed width; Y
            // is scaled by bitmap height over box height. With a 1920x1080 bitmap shown 640 wide
            // at offset 80 in a 360-high box, (240, 90) becomes (480, 270).
            dsx = (double)_BeforeBitmapSizeWidth / _ImageWidth;
            dsx *= (_sPoint.X - _ImageOffset);
            dsy = (double)_BeforeBitmapSizeHeight / picBeforeImage.Size.Height;
            dsy *= _sPoint.Y;
            dex = (double)_BeforeBitmapSizeWidth / _ImageWidth;
            dex *= (_ePoint.X - _ImageOffset);
            dey = (double)_BeforeBitmapSizeHeight / picBeforeImage.Size.Height;
            dey *= _ePoint.Y;
            // Halves round away from zero, so 2.5 becomes 3 instead of banker's rounding to 2.
            sPoint.X = (int)Math.Round(dsx, MidpointRounding.AwayFromZero);
            sPoint.Y = (int)Math.Round(dsy, MidpointRounding.AwayFromZero);
            ePoint.X = (int)Math.Round(dex, MidpointRounding.AwayFromZero);
            ePoint.Y = (int)Math.Round(dey, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 表示座標をピクチャボックス座標に変換する
        /// </summary>
        private void changePicBoxPoint(Point sImgPoint, Point eImgPoint, ref Point sPoint, ref Point ePoint)
        {
            // Adds the left margin back, turning a position relative to the displayed image into
            // picture box coordinates.
            sPoint.X = sImgPoint.X + _ImageOffset;
            sPoint.Y = sImgPoint.Y;
            ePoint.X = eImgPoint.X + _ImageOffset;
            ePoint.Y = eImgPoint.Y;
        }

        /// <summary>
        /// ソース画像座標から表示画像座標の割合を出すメソッド
        /// </summary>
        private void GetRatioFromPoint(Point sPoint, Point ePoint, out Point sRatio, out Point eRatio)
        {
            sRatio = new Point();
            eRatio = new Point();
            // Each ratio is the bitmap dimension divided by the coordinate, times 1000; with a
            // 1920x1080 bitmap, point (480, 270) gives (4000, 4000), so a corner nearer the origin
            // gets a larger number.
            sRatio.X = (int)Math.Round((double)_BeforeBitmapSizeWidth / sPoint.X * 1000);
            sRatio.Y = (int)Math.Round((double)_BeforeBitmapSizeHeight / sPoint.Y * 1000);
            eRatio.X = (int)Math.Round((double)_BeforeBitmapSizeWidth / ePoint.X * 1000);
            eRatio.Y = (int)Math.Round((double)_BeforeBitmapSizeHeight / ePoint.Y * 1000);
        }

        /// <summary>
        /// 画像座標の割合から座標を出すメソッド
        /// </summary>
        private void GetPointFromRatio(out Point sPoint, out Point ePoint, Point sRatio, Point eRatio)
        {
            sPoint = new Point();
            ePoint = new Point();
            // Inverse of GetRatioFromPoint: 1920 / (4000 / 1000.0) gives 480 again, up to
            // rounding.
            sPoint.X = (int)Math.Round(_BeforeBitmapSizeWidth / (sRatio.X / 1000.0));
            sPoint.Y = (int)Math.Round(_BeforeBitmapSizeHeight / (sRatio.Y / 1000.0));
            ePoint.X = (int)Math.Round(_BeforeBitmapSizeWidth / (eRatio.X / 1000.0));
            ePoint.Y = (int)Math.Round(_BeforeBitmapSizeHeight / (eRatio.Y / 1000.0));
        }

        /// <summary>
        /// ファイルの座標から表示の座標をもとめるメソッド
        /// </summary>
        private void GetDispPointFromRowPoint(out Point sPoint, out Point ePoint, Point sRow, Point eRow)
        {
            sPoint = new Point();
            ePoint = new Point();
            // One factor, box height over bitmap height, scales both axes because the image keeps
            // its aspect ratio; with 360 / 1080, (480, 270) becomes (160, 90) before the margin is
            // added.
            double ratio = (double)picBeforeImage.Size.Height / _BeforeBitmapSizeHeight;
            sPoint.X = (int)Math.Round(sRow.X * ratio);
            sPoint.Y = (int)Math.Round(sRow.Y * ratio);

            ePoint.X = (int)Math.Round(eRow.X * ratio);
            ePoint.Y = (int)Math.Round(eRow.Y * ratio);
        }

        /// <summary>
        /// 画像を再描画する際に、ユーザ別のマスク領域が選択されていた場合に
        /// movingobjectObservationのマスク領域を再設定するメソッド
        /// </summary>
        private void SetMaskArea()
        {
            // マスク処理が必要だったら
            if (rbtnMaskEnable.Checked)
            {
                //スレッド中にマスクがあったら
                if (_maskMode)
                {
                    Point sPoint = new Point();
                    Point ePoint = new Point();
                    Point sRatio = new Point();
                    Point eRatio = new Point();
                    // Recomputes the ratios from the current on-screen rectangle and sends them;
                    // when masking is off this method sends nothing at all.
                    changeImagePoint(ref sPoint, ref ePoint);
                    GetRatioFromPoint(sPoint, ePoint, out sRatio, out eRatio);
                    SetEnhancementExclusionArea(sRatio, eRatio);
                    APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.SetMaskArea() sPoint.X=" + sPoint.X + " sPoint.Y=" + sPoint.Y);
                }
                else
                {
                    // Masking is on but no rectangle exists, so any previously applied area is
                    // cleared.
                    ClearEnhancementExclusionArea();
                }
            }
        }

        #endregion メソッド

        #region public メソッド
        /// <summary>
        /// 本フォーム上のコントロールを使用可能もしくは使用不可に設定
        /// </summary>
        public void ControlEnable(bool enable)
        {
            // Enables or disables every top-level container of the form in one call and records
            // the state for ControlEnableFlg.
            groupBox1.Enabled = enable;
            grpName.Enabled = enable;
            grpiSetting.Enabled = enable;
            grpiSelectVisibilityEnhancement.Enabled = enable;
            tabEnhancement.Enabled = enable;
            pnlButtons.Enabled = enable;
            _enableFlg = enable;
        }
        
        /// <summary>
        /// 見え方強調処理前と処理後の画像を設定
        /// </summary>
        /// <param name="beforeImage"></param>
        /// <param name="afterImage"></param>
        public void SetImage(Byte[] beforeImage, Byte[] afterImage)
        {
            APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.SetImage()");
            Image img = null;
            Image img2 = null;
            try
            {
                // Calls from other threads are re-run synchronously on the UI thread and return
                // here, so everything below executes on the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<Byte[], Byte[]>(SetImage), new object[] { beforeImage, afterImage });
                    return;
                }
                // The streams are left open because an image created by Image.FromStream needs its
                // stream for as long as the image exists.
                MemoryStream st = new MemoryStream(beforeImage);
                img = Image.FromStream(st);
                // The display geometry is only recomputed when the incoming bitmap size differs
                // from the previous one, including the first frame when the stored size is still
                // zero.
                if ((_BeforeBitmapSizeHeight != img.Size.Height) ||
                    (_BeforeBitmapSizeWidth != img.Size.Width))
                {
                    Point sRatio = new Point();
                    Point eRatio = new Point();
                    // The current rectangle is turned into ratios using the old geometry, before
                    // the size fields below are overwritten.
                    if (this._maskMode)
                    {
                        Point sRatioPoint = new Point();
                        Point eRatioPoint = new Point();
                        changeImagePoint(ref sRatioPoint, ref eRatioPoint);
                        GetRatioFromPoint(sRatioPoint, eRatioPoint, out sRatio, out eRatio);
                    }
                    _BeforeBitmapSizeHeight = img.Size.Height;
                    _BeforeBitmapSizeWidth = img.Size.Width;
                    // The bitmap is scaled to the box height; a 1280x720 frame in an 800x360 box
                    // gives _ImageWidth 640 and _ImageOffset (800 - 640) / 2 = 80.
                    _ImageWidth = (int)Math.Round((double)_BeforeBitmapSizeWidth * ((double)picBeforeImage.Size.Height / (double)_BeforeBitmapSizeHeight));
                    _ImageOffset = (picBeforeImage.Size.Width - _ImageWidth) / 2;
                    if (this._maskMode)
                    {
                        Point sDispRowPoint = new Point();
                        Point eDispRowPoint = new Point();
                        Point sPointTemp = new Point();
                        Point ePointTemp = new Point();
                        // The saved ratios are mapped back through the new geometry, so the
                        // rectangle keeps its relative position on the resized image.
                        GetPointFromRatio(out sPointTemp, out ePointTemp, sRatio, eRatio);
                        GetDispPointFromRowPoint(out sDispRowPoint, out eDispRowPoint, sPointTemp, ePointTemp);
                        changePicBoxPoint(sDispRowPoint, eDispRowPoint, ref sPointTemp, ref ePointTemp);
                        _sPoint = sPointTemp;
                        _ePoint = ePointTemp;
                        // Erases the rectangle drawn at the old position; the worker redraws it at
                        // the new one.
                        picBeforeImage.Refresh();
                        _sx = _sPoint.X;
                        _sy = _sPoint.Y;
                        _width = _ePoint.X - _sPoint.X;
                        _height = _ePoint.Y - _sPoint.Y;
                    }
                }
                // On the first frame the stored mask for this user is loaded; this needs the
                // bitmap size set above, which is why it happens here and not in Load.
                if (_maskSyncFlg == false)
                {
                    _maskSyncFlg = true;
                    Point sPoint;
                    Point ePoint;
                    Point sDispRowPoint = new Point();
                    Point eDispRowPoint = new Point();
                    Point sPointTemp = new Point();
                    Point ePointTemp = new Point();
                    EnhancementInfo ei = new EnhancementInfo();
                    ei = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(_userNum);
                    // Stored ratios are turned into bitmap pixels, then display pixels, then
                    // picture box coordinates.
                    GetPointFromRatio(out sPoint, out ePoint, ei.ParamMask.StartPosRatio, ei.ParamMask.EndPosRatio);
                    GetDispPointFromRowPoint(out sDispRowPoint, out eDispRowPoint, sPoint, ePoint);
                    changePicBoxPoint(sDispRowPoint, eDispRowPoint, ref sPointTemp, ref ePointTemp);
                    _sPoint = sPointTemp;
                    _ePoint = ePointTemp;
                    changeImagePoint(ref sPointTemp, ref ePointTemp);
                    // The stored area is only applied when the masking radio is on, which
                    // SetDispFromUserSetting set from the stored IsUse.
                    if (rbtnMaskEnable.Checked)
                    {
                        SetEnhancementExclusionArea(ei.ParamMask.StartPosRatio, ei.ParamMask.EndPosRatio);
                    }
                    _sx = _sPoint.X;
                    _sy = _sPoint.Y;
                    _width = _ePoint.X - _sPoint.X;
                    _height = _ePoint.Y - _sPoint.Y;
                    // A stored rectangle with nonzero width and height starts the redraw worker; a
                    // degenerate one stops it.
                    if (_maskMode == false)
                    {
                        if ((_sPoint.X != _ePoint.X) && (_sPoint.Y != _ePoint.Y))
                        {
                            _maskMode = true;
                            _bkWorker.RunWorkerAsync();
                        }
                    }
                    else
                    {
                        if ((_sPoint.X == _ePoint.X) || (_sPoint.Y == _ePoint.Y))
                        {
                            _maskMode = false;
                            _bkWorker.CancelAsync();
                        }
                    }
                }

                MemoryStream st2 = new MemoryStream(afterImage);
                img2 = Image.FromStream(st2);
                // SetImage may be called from another thread. The whole call is marshalled to
                // the UI thread at its start.
                if (this.InvokeRequired == false)
                {
                    // The old images are taken first so they can be disposed after the new ones
                    // are shown.
                    Image oldBefore = this.picBeforeImage.Image;
                    Image oldAfter = this.picAfterImage.Image;
                    this.picBeforeImage.Image = img;
                    this.picAfterImage.Image = img2;
                    // An old image is disposed only if it is not the one just assigned.
                    if (oldBefore != null && oldBefore != img)
                    {
                        oldBefore.Dispose();
                    }
                    if (oldAfter != null && oldAfter != img2)
                    {
                        oldAfter.Dispose();
                    }
                }
                else
                {
                    SetImagesDelegate dele = new SetImagesDelegate(SetImages);
                    this.Invoke(dele, new object[] { img, img2 });
                }
            }
            catch (Exception e)
            {
                APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE,
                    "VisibilityEnhancementForm.SetImage() Error = " + e.Message + ", StackTrace" + e.StackTrace);
                // On failure only images that did not reach a picture box are disposed; displayed
                // ones stay owned by the controls.
                if (img != null && this.picBeforeImage.Image != img)
                {
                    img.Dispose();
                }
                if (img2 != null && this.picAfterImage.Image != img2)
                {
                    img2.Dispose();
                }
            }
        }

        /// <summary>
        /// 見え方強調ウインドウの保存ボタンを使用可能もしくは使用不可に設定
        /// </summary>
        public void ChangeSaveButtonEnable(bool enable)
        {
            btnOK.Enabled = enable;
        }
        #endregion

        #region 非メソッド

        /// <summary>
        /// レジストリの設定値を見え方強調ウインドウに反映させるメソッド。
        /// </summary>
        private void SetDispFromUserSetting(EnhancementInfo ei)
        {
            APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.SetDispFromUserSetting()");
            // The user name is shown as stored and saved back from this text box in
            // SetDataSetting.
            txtUserName.Text = ei.ParamName;

            SetDispRevisionInfo(ref ei, true);

            // The mask radio is set with its handler removed, so loading does not send an area
            // before any image size is known; SetImage applies it on the first frame.
            rbtnMaskEnable.CheckedChanged -= rbtnMaskEnable_CheckedChanged;
            // Only IsUse 1 checks the enable radio; otherwise the designer default, masking off,
            // stays.
            if (ei.ParamMask.IsUse == 1)
            {
                rbtnMaskEnable.Checked = true;
            }
            rbtnMaskEnable.CheckedChanged += rbtnMaskEnable_CheckedChanged;

        }

        /// <summary>
        /// ComboBoxのアイテムを設定する
        /// </summary>
        private void SetComboBoxItems()
        {
            // Item order defines the stored value: the selected index 0 to 3 is saved as the Dtcc
            // Mode.
            cboDtccMode.Items.Add(_mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_DTCC_00"));
            cboDtccMode.Items.Add(_mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_DTCC_01"));
            cboDtccMode.Items.Add(_mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_DTCC_02"));
            cboDtccMode.Items.Add(_mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_DTCC_03"));

            // The selected index 0 to 4 is saved as the Frmsyn Type; calling this method twice
            // would duplicate every item.
            cboFrmsynType.Items.Add(_mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_FRMSYN_00"));
            cboFrmsynType.Items.Add(_mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_FRMSYN_01"));
            cboFrmsynType.Items.Add(_mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_FRMSYN_02"));
            cboFrmsynType.Items.Add(_mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_FRMSYN_03"));
            cboFrmsynType.Items.Add(_mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_FRMSYN_04"));
        }
        #region 見え方強調情報の設定

        /// <summary>
        /// テンプレートの見え方強調情報を設定する
        /// </summary>
        private void SetTemplateVisibilityEnhancementData()
        {
            APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.SetTemplateVisibilityEnhancementData()");
            EnhancementInfo ei = new EnhancementInfo();
            ei.ParamSnow = new EnhancementInfoSnow();
            ei.ParamDtcc = new EnhancementInfoDtcc();
            ei.ParamFrmsyn = new EnhancementInfoFrmsyn();
            // The checked condition radio selects the template list; the final else covers
            // Darkness.
            if (rbtnSnowAndRain.Checked)
            {
                VisibilityEnhancementDataManager.Instance.EnhancementInfoSnowAndRainTemplateList.TryGetValue(trkbEnhancement.Value, out ei);
            }
            else if (rbtnMist.Checked)
            {
                VisibilityEnhancementDataManager.Instance.EnhancementInfoMistTemplateList.TryGetValue(trkbEnhancement.Value, out ei);
            }
            else if (rbtnBacklight.Checked)
            {
                VisibilityEnhancementDataManager.Instance.EnhancementInfoBacklightTemplateList.TryGetValue(trkbEnhancement.Value, out ei);
            }
            else
            {
                VisibilityEnhancementDataManager.Instance.EnhancementInfoDarknessTemplateList.TryGetValue(trkbEnhancement.Value, out ei);
            }

            SetDispRevisionInfo(ref ei, true);
        }

        /// <summary>
        /// ユーザの見え方強調情報を設定する
        /// </summary>
        private void SetUserVisibilityEnhancementData(Boolean set)
        {
            APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.SetUserVisibilityEnhancementData()");
            // The record is rebuilt from the controls on every change, so it always reflects all
            // parameters, not just the one that changed.
            EnhancementInfo ei = new EnhancementInfo();
            ei.ParamSnow = new EnhancementInfoSnow();
            ei.ParamDtcc = new EnhancementInfoDtcc();
            ei.ParamFrmsyn = new EnhancementInfoFrmsyn();
            GetDispEffectParam(ref ei);

            // Writing back the values just read leaves trackbars and radios unchanged, so their
            // change events do not fire again from inside this call.
            SetDispRevisionInfo(ref ei, set);
        }

        /// <summary>
        /// 見え方強調情報に基づきパラメータを設定する
        /// </summary>
        private void SetDispRevisionInfo(ref EnhancementInfo ei, bool set)
        {
            APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.SetDispRevisionInfo()");
            // Only restarting changes re-enable the Save button.
            if (set)
            {
                this.ChangeSaveButtonEnable(true);
            }
            // 降雪
            if (ei.ParamSnow.IsUse == 0)
            {
                // An IsUse of 0 selects disable and any other value selects enable, so a stored 2
                // reads back as 1 after saving.
                rbtnSnowDisable.Checked = true;
            }
            else
            {
                rbtnSnowEnable.Checked = true;
            }

            // 降雪モード
            if (ei.ParamSnow.Mode == 0)
            {
                // Mode 0 maps to the blizzard radio; any other value maps to normal.
                rbtnSnowBlizzardMode.Checked = true;
            }
            else
            {
                rbtnSnowNormalMode.Checked = true;
            }

            // 降雪強調レベル
            // 降雪強調レベルが範囲外になったら設定値を強制的に直す
            if (ei.ParamSnow.Level < 1)
            {
                // Values below the slider minimum of 1 are raised to 1 rather than thrown out by
                // the TrackBar.
                trkbSnowEnhancement.Value = 1;
            }
            else
            {
                // There is no upper clamp; the TrackBar throws for values above its maximum of 32,
                // as it does for any value outside its range in the assignments below.
                trkbSnowEnhancement.Value = ei.ParamSnow.Level;
            }

            // 映り込み
            if (ei.ParamDtcc.IsUse == 0)
            {
                rbtnDtccDisable.Checked = true;
            }
            else
            {
                rbtnDtccEnable.Checked = true;
            }
            
            // 映り込みモード
            cboDtccMode.SelectedIndex = ei.ParamDtcc.Mode;
            
            // 働き具合
            trkbDtccLevel.Value = ei.ParamDtcc.Level;

            // 明るさ
            trkbDtccBrightness.Value = ei.ParamDtcc.Brightness;

            // 色味
            trkbDtccColor.Value = ei.ParamDtcc.ColorLevel;

            // 広さ
            trkbDtccSize.Value = ei.ParamDtcc.Size;

            // 空間ぶれ補正
            if (ei.ParamFrmsyn.IsUse == 0)
            {
                rbtnFrmsynDiseble.Checked = true;
            }
            else
            {
                rbtnFrmsynEnable.Checked = true;
            }

            // 補正
            cboFrmsynType.SelectedIndex = ei.ParamFrmsyn.Type;

            // 精度
            // 降雪精度が範囲外になったら設定値を強制的に直す
            if (ei.ParamFrmsyn.Precision < 1)
            {
                trkblblFrmsynPrecision.Value = 1;
            }
            else
            {
                trkblblFrmsynPrecision.Value = ei.ParamFrmsyn.Precision;
            }
            // 範囲
            // 降雪範囲が範囲外になったら設定値を強制的に直す
            if (ei.ParamFrmsyn.Range < 1)
            {
                trkbFrmsynRange.Value = 1;
            }
            else
            {
                trkbFrmsynRange.Value = ei.ParamFrmsyn.Range;
            }

            // 動いている被写体のみ
            if (ei.ParamFrmsyn.DetectMode == 0)
            {
                // DetectMode 0 maps to the subject-enable radio and any other value to the disable
                // radio.
                rbtnFrmsynSubjectEnable.Checked = true;
            }
            else
            {
                rbtnFrmsynSubjectDiseble.Checked = true;
            }

            // 検知レベル
            trkbFrmsynDetectLevel.Value = ei.ParamFrmsyn.DetectLevel;

            // ノイズ除去レベル
            trkbFrmsynNoiseLevel.Value = ei.ParamFrmsyn.NoiseLevel;

            // Sends the displayed values to the preview; with set true, image sending is also
            // restarted.
            SetVisibilityEnhancement(ei,set);
            if (set)
            {
                StartSendImage();
            }
        }

        /// <summary>
        /// メインフォーム上で変更された見え方強調の設定を見え方強調情報に反映させる
        /// </summary>
        private void GetDispEffectParam(ref EnhancementInfo ei)
        {
            APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.GetDispEffectParam()");
            // 降雪
            if (rbtnSnowDisable.Checked)
            {
                // Mirrors SetDispRevisionInfo in reverse, so every checked enable radio is saved
                // as exactly 1.
                ei.ParamSnow.IsUse = 0;
            }
            else
            {
                ei.ParamSnow.IsUse = 1;
            }

            // 降雪モード
            if (rbtnSnowBlizzardMode.Checked)
            {
                ei.ParamSnow.Mode = 0;
            }
            else
            {
                ei.ParamSnow.Mode = 1;
            }

            // 降雪強調レベル
            ei.ParamSnow.Level = trkbSnowEnhancement.Value;

            // 映り込み
            if (rbtnDtccDisable.Checked)
            {
                ei.ParamDtcc.IsUse = 0;
            }
            else
            {
                ei.ParamDtcc.IsUse = 1;
            }
            
            // 映り込みモード
            ei.ParamDtcc.Mode = cboDtccMode.SelectedIndex;
            
            // 働き具合
            ei.ParamDtcc.Level = trkbDtccLevel.Value;

            // 明るさ
            ei.ParamDtcc.Brightness = trkbDtccBrightness.Value;

            // 色味
            ei.ParamDtcc.ColorLevel = trkbDtccColor.Value;

            // 広さ
            ei.ParamDtcc.Size = trkbDtccSize.Value;

            // 空間ぶれ補正
            if (rbtnFrmsynDiseble.Checked)
            {
                ei.ParamFrmsyn.IsUse = 0;
            }
            else
            {
                ei.ParamFrmsyn.IsUse = 1;
            }

            // 補正
            ei.ParamFrmsyn.Type = cboFrmsynType.SelectedIndex;

            // 精度
            ei.ParamFrmsyn.Precision = trkblblFrmsynPrecision.Value;

            // 範囲
            ei.ParamFrmsyn.Range = trkbFrmsynRange.Value;

            // 動いている被写体のみ
            if (rbtnFrmsynSubjectEnable.Checked)
            {
                // The subject-enable radio is saved as 0, matching the mapping SetDispRevisionInfo
                // reads.
                ei.ParamFrmsyn.DetectMode = 0;
            }
            else
            {
                ei.ParamFrmsyn.DetectMode = 1;
            }

            // 検知レベル
            ei.ParamFrmsyn.DetectLevel = trkbFrmsynDetectLevel.Value;

            // ノイズ除去レベル
            ei.ParamFrmsyn.NoiseLevel = trkbFrmsynNoiseLevel.Value;
        }

        /// <summary>
        /// 各コントロールのイベント実行の可否を設定する
        /// </summary>
        private void ChangeControlEventState(bool enable)
        {
            // Covers exactly the controls SetDispRevisionInfo writes; the template radios, the
            // level slider and the mask radios are left alone.
            if (enable)
            {
                // 降雪パラメータ
                rbtnSnowDisable.CheckedChanged += new EventHandler(RadioButtonRestart_CheckedChanged);
                rbtnSnowEnable.CheckedChanged += new EventHandler(RadioButtonRestart_CheckedChanged);
                rbtnSnowBlizzardMode.CheckedChanged += new EventHandler(RadioButtonSetOnly_CheckedChanged);
                rbtnSnowNormalMode.CheckedChanged += new EventHandler(RadioButtonSetOnly_CheckedChanged);
                trkbSnowEnhancement.ValueChanged += new EventHandler(TrackBar_ValueChanged);

                // 映り込みパラメータ
                rbtnDtccDisable.CheckedChanged += new EventHandler(RadioButtonRestart_CheckedChanged);
                rbtnDtccEnable.CheckedChanged += new EventHandler(RadioButtonRestart_CheckedChanged);
                cboDtccMode.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
                trkbDtccLevel.ValueChanged += new EventHandler(TrackBar_ValueChanged);
                trkbDtccBrightness.ValueChanged += new EventHandler(TrackBar_ValueChanged);
                trkbDtccColor.ValueChanged += new EventHandler(TrackBar_ValueChanged);
                trkbDtccSize.ValueChanged += new EventHandler(TrackBar_ValueChanged);

                // 空間ぶれ補正パラメータ
                rbtnFrmsynDiseble.CheckedChanged += new EventHandler(RadioButtonRestart_CheckedChanged);
                rbtnFrmsynEnable.CheckedChanged += new EventHandler(RadioButtonRestart_CheckedChanged);
                // The designer wires no handler to cboFrmsynType, so it only gets one here when
                // Load reattaches handlers.
                cboFrmsynType.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
                trkblblFrmsynPrecision.ValueChanged += new EventHandler(TrackBar_ValueChanged);
                trkbFrmsynRange.ValueChanged += new EventHandler(TrackBar_ValueChanged);

                // 動物体パラメータ
                rbtnFrmsynSubjectEnable.CheckedChanged += new EventHandler(RadioButtonSetOnly_CheckedChanged);
                rbtnFrmsynSubjectDiseble.CheckedChanged += new EventHandler(RadioButtonSetOnly_CheckedChanged);
                trkbFrmsynDetectLevel.ValueChanged += new EventHandler(TrackBar_ValueChanged);
                trkbFrmsynNoiseLevel.ValueChanged += new EventHandler(TrackBar_ValueChanged);
            }
            else
            {
                // 降雪パラメータ
                rbtnSnowDisable.CheckedChanged -= RadioButtonRestart_CheckedChanged;
                // Removing a handler that is not attached does nothing, so the detach branch can
                // run even before the first attach.
                rbtnSnowEnable.CheckedChanged -= RadioButtonRestart_CheckedChanged;
                rbtnSnowBlizzardMode.CheckedChanged -= RadioButtonSetOnly_CheckedChanged;
                rbtnSnowNormalMode.CheckedChanged -= RadioButtonSetOnly_CheckedChanged;
                trkbSnowEnhancement.ValueChanged -= TrackBar_ValueChanged;

                // 映り込みパラメータ
                rbtnDtccDisable.CheckedChanged -= RadioButtonRestart_CheckedChanged;
                rbtnDtccEnable.CheckedChanged -= RadioButtonRestart_CheckedChanged;
                cboDtccMode.SelectedIndexChanged -= ComboBox_SelectedIndexChanged;
                trkbDtccLevel.ValueChanged -= TrackBar_ValueChanged;
                trkbDtccBrightness.ValueChanged -= TrackBar_ValueChanged;
                trkbDtccColor.ValueChanged -= TrackBar_ValueChanged;
                trkbDtccSize.ValueChanged -= TrackBar_ValueChanged;

                // 空間ぶれ補正パラメータ
                rbtnFrmsynDiseble.CheckedChanged -= RadioButtonRestart_CheckedChanged;
                rbtnFrmsynEnable.CheckedChanged -= RadioButtonRestart_CheckedChanged;
                cboFrmsynType.SelectedIndexChanged -= ComboBox_SelectedIndexChanged;
                trkblblFrmsynPrecision.ValueChanged -= TrackBar_ValueChanged;
                trkbFrmsynRange.ValueChanged -= TrackBar_ValueChanged;

                // 動物体パラメータ
                rbtnFrmsynSubjectEnable.CheckedChanged -= RadioButtonSetOnly_CheckedChanged;
                rbtnFrmsynSubjectDiseble.CheckedChanged -= RadioButtonSetOnly_CheckedChanged;
                trkbFrmsynDetectLevel.ValueChanged -= TrackBar_ValueChanged;
                trkbFrmsynNoiseLevel.ValueChanged -= TrackBar_ValueChanged;
            }
        }
        #endregion
        #endregion

        #region  マスク処理

        /// <summary>
        /// マスク線を描くスレッド
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread and never touches controls directly; each redraw is handed to
            // the UI thread.
            BackgroundWorker worker = sender as BackgroundWorker;
            APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.bw_DoWork() _maskMode="
                + _maskMode + " worker.CancellationPending=" + worker.CancellationPending);
            try
            {
                // Ends when _maskMode is cleared or cancellation is requested, whichever comes
                // first.
                while (_maskMode)
                {
                    if ((worker.CancellationPending == true))
                    {
                        break;
                    }
                    else
                    {
                        // Invoke blocks until SetImagesRect has run, so the loop paces itself by
                        // the UI thread; any exception, such as after the handle is gone, ends the
                        // loop through the empty catch.
                        this.Invoke(new SetImagesRectDelegate(SetImagesRect));
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// スレッドが終了した時の処理
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after the loop ends, for a cancel as well as for a normal
            // exit.
            APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.bw_RunWorkerCompleted() _endFlg=" + _endFlg);
            if (_endFlg == true)
            {
                // Completes a close postponed by FormClosing; _maskMode is false by now, so this
                // close goes through.
                Close();
            }
        }
        #endregion

        #region レジストリ参照設定

        /// <summary>
        /// 見え方強調情報をファイルに保存する
        /// </summary>
        private void SetDataSetting(EnhancementInfo ei)
        {
            APLog.Print("MainForm", APLog.LogLevel.LV_5_MODULE, "VisibilityEnhancementForm.SetRegistryDataSetting()");

            // The name and mask fields are filled here; the parameters were already copied in by
            // GetDispEffectParam.
            ei.ParamName = txtUserName.Text;
            Point sPoint = new Point();
            Point ePoint = new Point();
            // The rectangle is converted even when masking is off, so the last drawn rectangle is
            // stored together with IsUse 0.
            changeImagePoint(ref sPoint, ref ePoint);
            Point sRatio = new Point();
            Point eRatio = new Point();
            GetRatioFromPoint(sPoint, ePoint, out sRatio, out eRatio);
            // Convert.ToInt32 of a bool gives 1 for on and 0 for off, the same values the loader
            // tests.
            ei.ParamMask.IsUse = Convert.ToInt32(rbtnMaskEnable.Checked);
            ei.ParamMask.StartPosRatio = sRatio;
            ei.ParamMask.EndPosRatio = eRatio;
            // The written record is what FormClosed and the next Load read back for this user.
            VisibilityEnhancementDataManager.Instance.WriteVisibilityEnhancementData(_userNum, ei);

        }

        #endregion

        #region スレッド処理の内容

        /// <summary>
        /// 画像をセットする
        /// </summary>
        /// <param name="beforeImage"></param>
        /// <param name="afterImage"></param>
        internal void SetImages(Image beforeImage, Image afterImage)
        {
            // Assigns the images only and disposes nothing.
            picBeforeImage.Image = beforeImage;
            picAfterImage.Image = afterImage;
        }

        /// <summary>
        /// 画像の矩形描画をする
        /// </summary>
        internal void SetImagesRect()
        {
            if (picBeforeImage != null)
            {
                // Drawing through CreateGraphics is not kept; the next repaint of the box erases
                // it, which is why bw_DoWork keeps calling this.
                Graphics g = picBeforeImage.CreateGraphics();
                Pen p = new Pen(Color.White, 3);
                p.DashStyle = DashStyle.Solid;
                // Draws the ordered rectangle held in _sx, _sy, _width and _height in picture box
                // coordinates, three pixels wide in white.
                g.DrawRectangle(p, _sx, _sy, _width, _height);
                g.Dispose();
            }
        }

        #endregion
    }
}
