/*
 * Lets the user draw, select, move, reshape and delete non-mask and mask polygons on top of a
 * camera still. The user works on a deep copy of the caller's list until the shapes are
 * registered. The still comes from the equipment's CameraImage command and is fitted into
 * imageArea with centred black borders. While the window is open, every vertex is kept in canvas
 * coordinates that include those border offsets, and it is turned back into image-relative
 * coordinates when the window closes. A gesture runs in three steps: a mouse press starts it, a
 * mouse-move handler hooked for that gesture redraws a preview, and losing mouse capture commits
 * the outline, the vertex edit or the move. A shape being edited lives in _selectTarget and stays
 * out of _pcMORInfoList until a mode button, another selection or registration puts it back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using MahApps.Metro.Controls;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// MORSettingWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MORSettingWindow : MetroWindow, IDisposable
    {
        // メンバー変数用インスタンス //
        private readonly List<PCMORSettingModel> ORIGINAL_PC_MOR_LIST;
        /// <summary>
        /// Command name looked up on the equipment entries; SetCameraImage uses it both to test
        /// whether an entry supports the command and to create that command.
        /// </summary>
        private const string COMMANDNAME_CAMERAIMAGE = "CameraImage";
        /// <summary>
        /// Per-type limit checked by MouseDown and SetControlEnableForState: up to eight non-mask
        /// and eight mask shapes, counted separately.
        /// </summary>
        private const int MAX_MASK_COUNT = 8;
        /// <summary>
        /// Vertex cap for a drawn polygon. Reaching it registers the outline automatically, and
        /// registration pads every polygon with (-1,-1) entries up to this count.
        /// </summary>
        private const int MAX_POLYGON_VERTEX = 16;
        /// <summary>
        /// Minimum interval between camera fetches triggered by the update button.
        /// </summary>
        private readonly TimeSpan GET_IMAGE_SPAN = new TimeSpan(0, 0, 1);
        /// <summary>
        /// Pixel threshold used on release: a rectangle needs both sides at least this long, and a
        /// new polygon vertex must be more than this far from the previous one.
        /// </summary>
        private const int MINIMUM_LENGTH = 3;
        //デバイスの種類
        private string _equipmentType;
        //機器番号
        private int _chNumber;
        // カタログ名
        private string _catalogName;
        //画像の黒枠サイズ
        private int _imageWidth;
        /// <summary>
        /// Displayed size of the fitted image. Both are zero while no image is loaded, and the
        /// mouse handlers and state checks use that to ignore input.
        /// </summary>
        private int _imageHeight;
        // 黒枠のX、YAXIS
        private int _halfBlackWidth;
        /// <summary>
        /// Offsets from the canvas edge to the fitted image. They are added to vertices after
        /// loading, and subtracted on close or before a rescale.
        /// </summary>
        private int _halfBlackHeight;
        // 一時登録用 座標リスト
        private List<System.Drawing.Point> _tempList;
        //編集モードか確認用フラグ
        private bool _isEdit;
        // 編集中のデータ
        private PCMORSettingModel _selectTarget;
        // 非マスク、マスク判断用タイプ
        private PCMORSettingModel.MaskCategoryType _type;
        // 現在の編集モードを確認用
        private int _mode = -1;
        // 編集中のノードのインデックス
        private int _editIndex = -1;
        //取得した最終画像描画時間
        private DateTime _lastGetImageTime = DateTime.Now;
        //HttpConnection
        private HttpConnection _conn;
        #region 描画色情報
        // 非マスク線の色
        private System.Drawing.Color _unMaskLineColor;
        // 非マスク描画色
        private System.Drawing.Brush _unMaskBrush;
        // マスク線の色
        private System.Drawing.Color _maskLineColor;
        // マスク描画色
        private System.Drawing.Brush _maskBrush;
        /// <summary>
        /// Shown in lblEquipmentName once an image is loaded; on a failed fetch the label shows
        /// "--" instead.
        /// </summary>
        private string _equipmentName;
        #endregion
        // 線の太さ
        private int _lineSize;
        // 現在選択中のマスク描画モードボタン
        private System.Windows.Controls.RadioButton _selectedControl;
        // 画面編集処理フラグ
        private bool _screenProcessing;
        // 新規登録、編集の選択座標
        private System.Drawing.Point _selectPoint;
        // 移動したポリゴンのリスト
        private List<System.Drawing.Point> _movedTarget;

        // JPEG画像
        private BitmapSource _originalImage;
        // 映像の現在座標が取れないので、キャッシュする
        private System.Drawing.Bitmap _originalBitmap;
        /// <summary>
        /// Working copy of the shapes. After the window has closed, its polygons hold
        /// image-relative vertices, and after registration each one is padded to sixteen points.
        /// </summary>
        public List<PCMORSettingModel> PCMORInfoList
        {
            get
            {
                return _pcMORInfoList;
            }
            set
            {
                _pcMORInfoList= value;
            }
        }

        private List<PCMORSettingModel> _pcMORInfoList = new List<PCMORSettingModel>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pcMORInfoList"></param>
        public MORSettingWindow(List<PCMORSettingModel> pcMORInfoList,string type, int ch, string catalogName, HttpConnection conn, string cameraName)
        {
            InitializeComponent();

            // Only the reference is kept here. All drawing works on the deep copy built next, so
            // closing without registering leaves the caller's models and points unchanged.
            ORIGINAL_PC_MOR_LIST = pcMORInfoList;
            // キャンセルの場合、破棄するインスタンスのDeepCopyを取る
            _pcMORInfoList = new List<PCMORSettingModel>();
            if (pcMORInfoList != null)
            {
                foreach (var data in pcMORInfoList)
                {
                    // Besides MaskType, the reference image size and CameraID, each vertex is
                    // rebuilt as a new Point in the new model's Polygon list, so later in-place
                    // edits never reach the caller's lists.
                    var temp = new PCMORSettingModel
                    {
                        MaskType = data.MaskType,
                        ImageWidth = data.ImageWidth,
                        ImageHeight = data.ImageHeight,
                        CameraID = data.CameraID
                    };
                    foreach (var source in data.Polygon)
                    {
                        temp.Polygon.Add(new System.Drawing.Point(source.X, source.Y));
                    }
                    _pcMORInfoList.Add(temp);
                }
            }

            this._equipmentType = type;
            this._chNumber = ch;
            this._catalogName = catalogName;
            this._conn = conn;
            // 機器名
            this._equipmentName = cameraName;

            #region 描画色指定
            // Line width is read from PcMorInfoManager and accepted only from 1 to 10; any other
            // value, or a read failure, gives 3. The same value sets the vertex handle radius and
            // the hit-test tolerance for vertices, edges and closing a polygon.
            try
            {
                // 線の太さ
                if ((PcMorInfoManager.Instance.GetValueToInt("PCMORLineSize") >= 1)
                    && (PcMorInfoManager.Instance.GetValueToInt("PCMORLineSize") <= 10))
                {
                    _lineSize = PcMorInfoManager.Instance.GetValueToInt("PCMORLineSize");
                }
                else
                {
                    _lineSize = 3;
                }
            }
            catch
            {
                _lineSize = 3;
            }

            // 非マスク枠色
            try
            {
                // Each colour setting is a hexadecimal string parsed by Convert with base 16,
                // which accepts a 0x prefix. A missing or malformed value throws and falls into
                // the catch, which uses the fixed fallback. Convert.ToInt32 with base 16 reads
                // values above 0x7FFFFFFF as negative two's-complement numbers, so all 32 bits
                // reach Color.FromArgb as alpha, red, green and blue.
                if ((Convert.ToUInt32(PcMorInfoManager.Instance.GetValueToString("SettingNonMaskFlameColor"), 16) >= Convert.ToUInt32("0x00000000", 16))
                    && (Convert.ToUInt32(PcMorInfoManager.Instance.GetValueToString("SettingNonMaskFlameColor"), 16) <= Convert.ToUInt32("0xFFFFFFFF", 16)))
                {

                    var cr = Convert.ToInt32(PcMorInfoManager.Instance.GetValueToString("SettingNonMaskFlameColor"), 16);
                    _unMaskLineColor = System.Drawing.Color.FromArgb(cr);
                }
                else
                {
                    _unMaskLineColor = System.Drawing.Color.FromArgb(Convert.ToInt32("0xFFFFFFFF", 16));
                }
            }
            catch
            {
                _unMaskLineColor = System.Drawing.Color.FromArgb(Convert.ToInt32("0xFFFFFFFF", 16));
            }

            //非マスク枠内表示色
            try
            {
                if ((Convert.ToUInt32(PcMorInfoManager.Instance.GetValueToString("SettingNonMaskFlameInsideCentorColor"), 16) >= Convert.ToUInt32("0x00000000", 16))
                    && (Convert.ToUInt32(PcMorInfoManager.Instance.GetValueToString("SettingNonMaskFlameInsideCentorColor"), 16) <= Convert.ToUInt32("0xFFFFFFFF", 16)))
                {
                    var cr = Convert.ToInt32(PcMorInfoManager.Instance.GetValueToString("SettingNonMaskFlameInsideCentorColor"), 16);
                    // Fill brush for non-mask shapes; it is released in Dispose(bool), together
                    // with the mask brush.
                    _unMaskBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(cr));
                }
                else
                {
                    _unMaskBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(Convert.ToInt32("0x00000000", 16)));
                }
            }
            catch
            {
                _unMaskBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(Convert.ToInt32("0x00000000", 16)));
            }

            // マスク枠色
            try
            {
                if ((Convert.ToUInt32(PcMorInfoManager.Instance.GetValueToString("SettingFixedMaskFlameColor"), 16) >= Convert.ToUInt32("0x00000000", 16))
                    && (Convert.ToUInt32(PcMorInfoManager.Instance.GetValueToString("SettingFixedMaskFlameColor"), 16) <= Convert.ToUInt32("0xFFFFFFFF", 16)))
                {
                    var cr = Convert.ToInt32(PcMorInfoManager.Instance.GetValueToString("SettingFixedMaskFlameColor"), 16);
                    _maskLineColor = System.Drawing.Color.FromArgb(cr);
                }
                else
                {
                    _maskLineColor = System.Drawing.Color.FromArgb(Convert.ToInt32("0xFFFFFFFF", 16));
                }
            }
            catch
            {
                _maskLineColor = System.Drawing.Color.FromArgb(Convert.ToInt32("0xFFFFFFFF", 16));
            }

            // マスク枠内表示色
            try
            {
                if ((Convert.ToUInt32(PcMorInfoManager.Instance.GetValueToString("SettingFixedMaskFlameInsideCentorColor"), 16) >= Convert.ToUInt32("0x00000000", 16))
                    && (Convert.ToUInt32(PcMorInfoManager.Instance.GetValueToString("SettingFixedMaskFlameInsideCentorColor"), 16) <= Convert.ToUInt32("0xFFFFFFFF", 16)))
                {
                    var cr = Convert.ToInt32(PcMorInfoManager.Instance.GetValueToString("SettingFixedMaskFlameInsideCentorColor"), 16);
                    // Fill brush for mask shapes. Fills use these brushes while outlines use the
                    // line colours, so a shape's outline and interior can differ.
                    _maskBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(cr));
                }
                else
                {
                    _maskBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(Convert.ToInt32("0x4C808080", 16)));
                }
            }
            catch
            {
                _maskBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(Convert.ToInt32("0x4C808080", 16)));
            }

            #endregion

            // 権限による制御追加
            UserDataModel userInfo = null;
            // GetUserInfo fills userInfo by reference for the logged-on user. Unless AdminFlag is
            // 1, btnSet is disabled, so the user can still edit shapes on screen but cannot
            // register them.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            {
                if (userInfo.AdminFlag != 1)
                {
                    this.btnSet.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// ウィンドウロード
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void MORSettingWindow_Loaded(object sender, RoutedEventArgs e)
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.Trace, "MORSettingWindow.MORSettingWindow_Loaded()"); /* #3.39既設#1-2 */
            // Fetches the still, then converts the copied shapes into canvas coordinates at the
            // new scale. If the fetch failed, the image is null and SetCameraImageInfo shows a
            // warning and zeroes every size.
            Bitmap image = SetCameraImage();

            bool ret = this.SetCameraImageInfo(image);
            // Runs after SetCameraImageInfo so the shapes are already in canvas coordinates when
            // drawn. It strips the padding points even when the fetch failed; only the drawing
            // depends on ret.
            this.SetLastTimeMask(ret);

            // 機能ボタンの活性状態制御
            this.SetControlEnable(ret);

            if (ret)
            {
                SetControlEnableForState();
                // A simulated click, so that mode, type, radio state and _selectedControl all
                // start as non-mask rectangle, exactly as if the user had chosen it.
                this.btnUnMaskSquare_Click(picUnMaskSquare, null);
            }
        }

        /// <summary>
        /// ウィンドウ画面クローズ前のイベント
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void MiddleItemEquipmentPCMORSettingForm_FormClosing(object sender, CancelEventArgs e)
        {
            // 登録データの座標調整
            foreach (var pc in _pcMORInfoList)
            {
                // Converts every real vertex back to image-relative coordinates by removing the
                // border offsets; (-1,-1) padding is skipped. This runs on every close, registered
                // or not, so after closing, PCMORInfoList holds image coordinates.
                for (int i = 0; i < pc.Polygon.Count; i++)
                {
                    if (pc.Polygon[i].X != -1 && pc.Polygon[i].Y != -1)
                    {
                        pc.Polygon[i] = new System.Drawing.Point(pc.Polygon[i].X - this._halfBlackWidth, pc.Polygon[i].Y - this._halfBlackHeight);
                    }
                }
            }

            // 正しく登録した場合は、以下のイベントに入らない
            if (DialogResult != true && this._screenProcessing == true)
            {
                // Only a close without registration, after a change that set _screenProcessing,
                // asks for confirmation. Answering Cancel adds the offsets back and keeps the
                // window open, so editing continues in canvas coordinates.
                if (System.Windows.Forms.MessageBox.Show(SettingMessageResource.COM_MSG_PCMOR_SETTING_CLOSE,
                SettingMessageResource.COM_MSG_CAPTION_CONFIRM,
                System.Windows.Forms.MessageBoxButtons.OKCancel,
                System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.OK)
                {
                    // 座標値を戻す
                    foreach (var pc in _pcMORInfoList)
                    {
                        for (int i = 0; i < pc.Polygon.Count; i++)
                        {
                            if (pc.Polygon[i].X != -1 && pc.Polygon[i].Y != -1)
                            {
                                pc.Polygon[i] = new System.Drawing.Point(pc.Polygon[i].X + this._halfBlackWidth, pc.Polygon[i].Y + this._halfBlackHeight);
                            }
                        }
                    }

                    // キャンセル処理
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 登録ボタン押下処理
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentPCMORSettingForm.btnSet_Click()"); /* #3.39既設#1-2 */

            // まだ更新していない場合、登録する
            if (this._selectTarget != null)
            {
                // A shape still under edit is outside _pcMORInfoList because DrawEditPolygon
                // removed it, so it is put back before saving; otherwise it would be lost.
                _pcMORInfoList.Add(this._selectTarget);
                _selectTarget = null;
            }

            // デバイスの性能に依らず、PolyLineの格納数を16に指定する
            foreach (var info in _pcMORInfoList)
            {
                // Pads each polygon to sixteen entries with (-1,-1); for example, a four-point
                // rectangle gets twelve padding points. The closing handler skips such points and
                // SetLastTimeMask removes them again.
                for (int i = info.Polygon.Count; i < MAX_POLYGON_VERTEX; i++)
                {
                    var empty = new System.Drawing.Point(-1, -1);
                    info.Polygon.Add(empty);
                }
            }

            // With DialogResult already true, the closing handler skips the unsaved-changes prompt
            // but still converts the coordinates.
            DialogResult = true;
            Close();
        }

        #region ユーザー操作系処理

        /// <summary>
        /// 非マスク_四角ボタン処理
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnUnMaskSquare_Click(object sender, EventArgs e)
        {

            APLog.Print("ASM300Ap", APLog.LogLevel.Trace, "MORSettingWindow.btnUnMaskSquare_Click()"); /* #3.39既設#1-2 */
            // 編集前の状態で、別ボタンを押された場合の対応
            if (_tempList != null && _tempList.Count < 3)
            {
                _tempList = null;
            }
            this.DrawPolygonImage(ref _tempList, ref _pcMORInfoList);
            // Mode 0 is rectangle drawing, 1 is polygon drawing and 2 is selection; MouseDown,
            // both preview handlers, the capture handler and GetGraphic all switch on it.
            this._mode = 0;
            this._isEdit = false;
            this._type = PCMORSettingModel.MaskCategoryType.UnMask;
            // 編集中の場合、編集を解除する
            if (this._selectTarget != null)
            {
                // Handing back the edited shape restores the rule that every finished shape is in
                // _pcMORInfoList; the redraw then shows it solid instead of dashed.
                _pcMORInfoList.Add(this._selectTarget);
                this._selectTarget = null;
                // 画像の再描画を伴う
                this.picMaskImage.Source = GetGraphic(_tempList, _pcMORInfoList);
            }
            this.SetControlEnableForState();
            // The radio button is checked only if the per-type limit still leaves it enabled.
            // _selectedControl is set regardless, which stops btnUpdateImage from selecting a
            // default mode later.
            if (picUnMaskSquare.IsEnabled)
            {
                this.picUnMaskSquare.IsChecked = true;
            }
            this._selectedControl = this.picUnMaskSquare;
        }

        /// <summary>
        /// 非マスク_多角形ボタン処理
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnUnMaskPolygon_Click(object sender, EventArgs e)
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.Trace, "MORSettingWindow.btnUnMaskPolygon_Click()"); /* #3.39既設#1-2 */
            // 編集前の状態で、別ボタンを押された場合の対応
            if (_tempList != null && _tempList.Count < 3)
            {
                _tempList = null;
            }
            this.DrawPolygonImage(ref _tempList, ref _pcMORInfoList);
            // Same steps as the non-mask rectangle button; only the mode differs, which switches
            // the preview and release handling to polygon drawing.
            this._mode = 1;
            this._isEdit = false;
            this._type = PCMORSettingModel.MaskCategoryType.UnMask;
            if (this._selectTarget != null)
            {
                _pcMORInfoList.Add(this._selectTarget);
                this._selectTarget = null;
                this.picMaskImage.Source = GetGraphic(_tempList, _pcMORInfoList);
            }
            this.SetControlEnableForState();
            if (picUnMaskPolygon.IsEnabled)
            {
                this.picUnMaskPolygon.IsChecked = true;
            }
            this._selectedControl = this.picUnMaskPolygon;
        }

        /// <summary>
        /// 非マスク_選択モードボタン処理
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnUnMaskSelect_Click(object sender, EventArgs e)
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.Trace, "MORSettingWindow.btnUnMaskSelect_Click()"); /* #3.39既設#1-2 */
            // 編集前の状態で、別ボタンを押された場合の対応
            if (_tempList != null && _tempList.Count < 3)
            {
                _tempList = null;
            }
            this.DrawPolygonImage(ref _tempList, ref _pcMORInfoList);
            // Selection mode: the next press hit-tests shapes of the current type instead of
            // starting an outline.
            this._mode = 2;
            this._isEdit = false;
            this._type = PCMORSettingModel.MaskCategoryType.UnMask;
            if (this._selectTarget != null)
            {
                _pcMORInfoList.Add(this._selectTarget);
                this._selectTarget = null;
                this.picMaskImage.Source = GetGraphic(_tempList, _pcMORInfoList);
                // With nothing selected after the hand-back, the delete-selection button has
                // nothing to act on; SetControlEnableForState below recomputes it from
                // _selectTarget and _tempList.
                this.btnDeleteSelectImage.IsEnabled = false;
            }
            this.SetControlEnableForState();
            if (picUnMaskSelect.IsEnabled)
            {
                this.picUnMaskSelect.IsChecked = true;
            }
            this._selectedControl = this.picUnMaskSelect;
        }

        /// <summary>
        /// マスク_四角ボタン処理
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnMaskSquare_Click(object sender, EventArgs e)
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.Trace, "MORSettingWindow.btnMaskSquare_Click()"); /* #3.39既設#1-2 */
            // This is the same rule as the non-mask buttons: an unfinished outline with fewer
            // than three points is discarded.
            if (_tempList != null && _tempList.Count < 3)
            {
                _tempList = null;
            }
            this.DrawPolygonImage(ref _tempList, ref _pcMORInfoList);
            this._mode = 0;
            this._isEdit = false;
            // Only _type differs from the non-mask rectangle button. It decides the preview
            // colour, which limit MouseDown checks, and the type stored when the outline is
            // registered.
            this._type = PCMORSettingModel.MaskCategoryType.Mask;
            if (this._selectTarget != null)
            {
                _pcMORInfoList.Add(this._selectTarget);
                this._selectTarget = null;
                this.picMaskImage.Source = GetGraphic(_tempList, _pcMORInfoList);
            }
            this.SetControlEnableForState();
            if (picMaskSquare.IsEnabled)
            {
                this.picMaskSquare.IsChecked = true;
            }
            this._selectedControl = this.picMaskSquare;
        }

        /// <summary>
        /// マスク_多角形ボタン処理
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnMaskPolygon_Click(object sender, EventArgs e)
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.Trace, "MORSettingWindow.btnMaskPolygon_Click()"); /* #3.39既設#1-2 */
            // 編集前の状態で、別ボタンを押された場合の対応
            if (_tempList != null && _tempList.Count < 3)
            {
                _tempList = null;
            }
            this.DrawPolygonImage(ref _tempList, ref _pcMORInfoList);
            // Mask polygon drawing: polygon mode with the mask type, so presses add vertices until
            // the outline is closed or reaches sixteen points.
            this._mode = 1;
            this._isEdit = false;
            this._type = PCMORSettingModel.MaskCategoryType.Mask;
            if (this._selectTarget != null)
            {
                _pcMORInfoList.Add(this._selectTarget);
                this._selectTarget = null;
                this.picMaskImage.Source = GetGraphic(_tempList, _pcMORInfoList);
            }
            this.SetControlEnableForState();
            if (picMaskPolygon.IsEnabled)
            {
                this.picMaskPolygon.IsChecked = true;
            }
            this._selectedControl = this.picMaskPolygon;
        }

        /// <summary>
        /// マスク_選択モードボタン処理
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnMaskSelect_Click(object sender, EventArgs e)
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.Trace, "MORSettingWindow.btnMaskSelect_Click()"); /* #3.39既設#1-2 */
            // 編集前の状態で、別ボタンを押された場合の対応
            if (_tempList != null && _tempList.Count < 3)
            {
                _tempList = null;
            }
            this.DrawPolygonImage(ref _tempList, ref _pcMORInfoList);
            this._mode = 2;
            this._isEdit = false;
            // In selection mode _type also filters hit-testing: GetMORData returns only shapes of
            // this type, so a mask shape cannot be selected from the non-mask select button.
            this._type = PCMORSettingModel.MaskCategoryType.Mask;
            if (this._selectTarget != null)
            {
                _pcMORInfoList.Add(this._selectTarget);
                this._selectTarget = null;
                this.picMaskImage.Source = GetGraphic(_tempList, _pcMORInfoList);
            }
            this.SetControlEnableForState();
            if (picMaskSelect.IsEnabled)
            {
                this.picMaskSelect.IsChecked = true;
            }
            this._selectedControl = this.picMaskSelect;
        }

        /// <summary>
        /// 選択画像削除ボタン処理
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnDeleteSelectImage_Click(object sender, EventArgs e)
        {
            // The edited shape is already outside _pcMORInfoList, so dropping _selectTarget
            // deletes it, and dropping _tempList discards an unfinished outline. Either counts as
            // a change for the close prompt. With neither present, nothing is redrawn.
            this._isEdit = false;
            if (this._selectTarget != null || this._tempList != null)
            {
                this._selectTarget = null;
                this._tempList = null;
                this._screenProcessing = true;
                this.picMaskImage.Source = GetGraphic(_tempList, _pcMORInfoList);
            }
            this.SetControlEnableForState();
        }

        /// <summary>
        /// 全画像削除ボタン処理
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnDeleteImageAll_Click(object sender, EventArgs e)
        {
            // 確認ダイアログを表示する
            if (System.Windows.Forms.MessageBox.Show(SettingMessageResource.COM_MSG_PCMOR_SETTING_FIGURE_DELETE,
                SettingMessageResource.COM_MSG_CAPTION_CONFIRM,
                System.Windows.Forms.MessageBoxButtons.OKCancel,
                System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // Runs only after OK in the confirmation dialog, and marks the window as changed so a
            // later close without registration asks again.
            this._screenProcessing = true;
            this._isEdit = false;
            // 黒枠は残しておく
            if (picMaskImage.Source != null)
            {
                // The overlay is set to the cached camera image rather than to a redrawn overlay;
                // the next drawing action rebuilds it from the lists.
                this.picMaskImage.Source = this._originalImage;
            }

            // Clearing the list and both in-progress references removes every shape, including the
            // one under edit and any unfinished outline.
            this._pcMORInfoList.Clear();
            this._selectTarget = null;
            this._tempList = null;
            this.SetControlEnableForState();
        }

        /// <summary>
        /// 更新ボタン処理
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnUpdateImage_Click(object sender, EventArgs e)
        {
            // 画像取得1秒ルール取り入れ
            if (DateTime.Now - _lastGetImageTime >= GET_IMAGE_SPAN)
            {
                // Clicks less than a second after the previous fetch do nothing. For example,
                // after a fetch at 5.3 s, a click at 6.0 s is ignored and one at 6.3 s fetches.
                // The timer starts at construction, so a click within the first second after
                // opening is also ignored.
                _lastGetImageTime = DateTime.Now;
                var image = SetCameraImage();
                // SetCameraImageInfo rescales the shapes in _pcMORInfoList to the new image size;
                // the shape under edit is outside that list while selected.
                bool ret = this.SetCameraImageInfo(image);
                // 機能ボタンの活性状態制御
                this.SetControlEnable(ret);
                if (ret)
                {
                    this.SetControlEnableForState();
                    if (this._selectTarget != null)
                    {
                        // With a selection, the overlay is redrawn with that shape dashed;
                        // otherwise SetLastTimeMask strips padding and draws the plain overlay.
                        this.DrawEditPolygon(_selectTarget, ref _pcMORInfoList);
                    }
                    else
                    {
                        SetLastTimeMask(ret);
                    }
                    // 描画モードが未選択の場合は非マスク_四角を選択する
                    if (this._selectedControl == null)
                    {
                        // If no mode was ever chosen, for example because the first fetch failed,
                        // the first successful update selects non-mask rectangle.
                        this.btnUnMaskSquare_Click(this.picUnMaskSquare, null);
                    }
                }
            }
        }
        #endregion
        #region サイズ変更用処理

        /// <summary>
        /// マウスダウン座標取得
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void picMaskImage_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Positions come in picMaskImage coordinates and are truncated to whole pixels, so the
            // canvas, the overlay bitmap and the stored vertices share one integer grid.
            var i = e.GetPosition(picMaskImage);
            // Int型に変換
            var point = new System.Drawing.Point((int)i.X, (int)i.Y);
            // 仮想黒枠にかかった場合
            if (i.X <= this._halfBlackWidth || i.X >= this._halfBlackWidth + this._imageWidth || i.Y <= this._halfBlackHeight || i.Y >= this._halfBlackHeight + this._imageHeight
                || e.LeftButton != System.Windows.Input.MouseButtonState.Pressed || (this._imageWidth == 0 && this._imageHeight == 0))
            {
                // Presses on or beyond the border, presses that are not left-button, and presses
                // with no image loaded do nothing. The bounds are exclusive; for example, with a
                // border of 60 and height 360, Y of 60 or 420 is ignored and Y of 61 is accepted.
                return;
            }


            switch (_mode)
            {
                // 四角のみ
                case 0:
                // 多角形
                case 1:
                    // 最大登録数処理
                    bool isAdd = false;
                    // Counts registered shapes of each type. A new outline may start only while
                    // its type has fewer than eight; at eight the press does nothing, and the
                    // buttons are disabled as well.
                    int maskUnCnt = 0;
                    int pointMaskCnt = 0;
                    foreach (var info in this._pcMORInfoList)
                    {
                        if (info.MaskType == PCMORSettingModel.MaskCategoryType.UnMask)
                        {
                            ++maskUnCnt;
                        }
                        if(info.MaskType == PCMORSettingModel.MaskCategoryType.Mask)
                        {
                            ++pointMaskCnt;
                        }
                    }
                    if (this._type == PCMORSettingModel.MaskCategoryType.UnMask)
                    {
                        isAdd = maskUnCnt < MAX_MASK_COUNT;
                    }
                    else if (this._type == PCMORSettingModel.MaskCategoryType.Mask)
                    {
                        isAdd = pointMaskCnt < MAX_MASK_COUNT;
                    }
                    if (isAdd)
                    {
                        this._screenProcessing = true;
                        // The first press starts the outline at the press point. Later presses in
                        // polygon mode append the point only for this preview and then remove it;
                        // the capture handler decides whether it becomes a vertex.
                        if (_tempList == null)
                        {
                            _tempList = new List<System.Drawing.Point>();
                            _tempList.Add(point);
                            this.picMaskImage.Source = GetGraphic(_tempList, _pcMORInfoList);
                        }
                        else
                        {
                            _tempList.Add(point);
                            this.picMaskImage.Source = GetGraphic(_tempList, _pcMORInfoList);
                            _tempList.RemoveAt(_tempList.Count - 1);
                        }
                        // Capture keeps move events coming while the button is held, even outside
                        // the image. The add-preview handler stays hooked until capture is lost,
                        // and the capture handler then detaches it.
                        picMaskImage.CaptureMouse();
                        this.picMaskImage.MouseMove += picMaskImage_Add_MouseMove;
                    }
                    break;
                case 2:
                    // First press in selection mode: GetMORData picks the first shape of the
                    // current type, in list order, that contains the point. DrawEditPolygon then
                    // removes it from the list and draws it dashed with handles; a press on empty
                    // space selects nothing.
                    if (!_isEdit)
                    {
                        _selectTarget = null;
                        _selectTarget = GetMORData(point, _type, _pcMORInfoList);
                        if (_selectTarget != null)
                        {
                            DrawEditPolygon(_selectTarget, ref _pcMORInfoList);
                            _isEdit = true;
                        }
                        if (_imageWidth != 0 && _imageHeight != 0)
                        {
                            this.SetControlEnableForState();
                        }
                    }
                    else
                    {
                        // While a shape is selected, a press within _lineSize of a vertex drags
                        // that vertex. Otherwise a press near an edge drags the whole shape, and
                        // otherwise a press inside another shape of the same type switches the
                        // selection. Vertices are checked first.
                        _editIndex = GetCornorPointIndex(point, _selectTarget.Polygon);
                        var ret = CheckLineMouseOver(point, _selectTarget.Polygon);
                        // ノード編集処理
                        if (_editIndex != -1)
                        {
                            picMaskImage.CaptureMouse();
                            this.picMaskImage.MouseMove += picMaskImage_Edit_MouseMove;
                        }
                        else if (ret)
                        {
                            picMaskImage.CaptureMouse();
                            // The press point is the fixed origin of a move. Each move event
                            // computes its offset from here against the unchanged polygon.
                            this._selectPoint = point;
                            this.picMaskImage.MouseMove += picMaskImage_Move_MouseMove;
                        }
                        else
                        {
                            PCMORSettingModel newTarget = null;
                            newTarget = GetMORData(point, _type, _pcMORInfoList);
                            // Switching puts the previous shape back into the list before
                            // DrawEditPolygon removes the new one. A press on empty space, or
                            // inside the already selected shape, keeps the current selection.
                            if (newTarget != null && _selectTarget != newTarget)
                            {
                                _screenProcessing = true;
                                _pcMORInfoList.Add(_selectTarget);
                                _selectTarget = newTarget;
                                DrawEditPolygon(_selectTarget, ref _pcMORInfoList);
                                _isEdit = true;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// ポイント追加処理時のマウスムーブ処理
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void picMaskImage_Add_MouseMove(object sender, MouseEventArgs e)
        {
            var i = e.GetPosition(this.picMaskImage);
            System.Drawing.Point point = new System.Drawing.Point((int)i.X, (int)i.Y);
            // Clamps the cursor to the image rectangle, the same rule as ConvertPointForImageSize,
            // so previews never reach into the border.
            if (i.X <= this._halfBlackWidth)
            {
                point.X = this._halfBlackWidth;
            }
            else if (i.X >= this._halfBlackWidth + this._imageWidth)
            {
                point.X = this._halfBlackWidth + this._imageWidth;
            }
            if (i.Y <= this._halfBlackHeight)
            {
                point.Y = this._halfBlackHeight;
            }
            else if (i.Y >= this._halfBlackHeight + this._imageHeight)
            {
                point.Y = this._halfBlackHeight + this._imageHeight;
            }

            switch (this._mode)
            {
                // 四角
                case 0:
                    // Rectangle preview. With the start at (10,20) and the cursor at (50,60), the
                    // list becomes start, (10,60), (50,60), (50,20), (10,20), drawn as a closed,
                    // unfilled polygon.
                    int startX = _tempList[0].X;
                    int startY = _tempList[0].Y;
                    int endX = point.X;
                    int endY = point.Y;
                    System.Drawing.Point[] points = new System.Drawing.Point[4] {new System.Drawing.Point(startX, endY),
                        new System.Drawing.Point(endX, endY),new System.Drawing.Point(endX, startY),new System.Drawing.Point(startX, startY), };
                    foreach (System.Drawing.Point p in points)
                    {
                        this._tempList.Add(p);
                    }
                    _screenProcessing = true;
                    this.picMaskImage.Source = GetGraphic(_tempList, _pcMORInfoList);
                   
                    // Removes entries from the end Count-1 times, leaving only the start point;
                    // with the five points above, that is four removals.
                    for (int j = this._tempList.Count - 1; 0 < j; j--)
                    {
                        _tempList.RemoveAt(_tempList.Count - 1);
                    }
                    break;
                // 多角形
                case 1:
                    // Polygon preview appends the cursor as a rubber-band end point, draws, then
                    // removes it, so _tempList keeps only committed vertices.
                    this._tempList.Add(point);
                    _screenProcessing = true;
                    this.picMaskImage.Source = GetGraphic(_tempList, _pcMORInfoList);
                    this._tempList.RemoveAt(_tempList.Count - 1);
                    break;
            }
        }

        /// <summary>
        /// ノード編集処理のマウスムーブイベント
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void picMaskImage_Edit_MouseMove(object sender, MouseEventArgs e)
        {
            var mousePos = e.GetPosition(this.picMaskImage);
            // Int型に変換
            var i = new System.Drawing.Point((int)mousePos.X, (int)mousePos.Y);
            // Clamping keeps a dragged vertex inside the image area.
            System.Drawing.Point point = ConvertPointForImageSize(i);

            // 再描画
            Bitmap bitImage = new Bitmap((int)imageArea.Width, (int)imageArea.Height);
            Graphics g = Graphics.FromImage(bitImage);

            // Overwrites the vertex in place on every move, so the shape changes live; release has
            // nothing further to commit for this gesture.
            _selectTarget.Polygon[_editIndex] = point;

            _screenProcessing = true;
            // The edited shape is drawn dashed with handles, then the registered shapes solid.
            // Since _selectTarget is not in _pcMORInfoList, it is drawn only once.
            SetPolygon(g, _selectTarget.MaskType == PCMORSettingModel.MaskCategoryType.UnMask ? this._unMaskLineColor : this._maskLineColor, _lineSize, _selectTarget.MaskType == PCMORSettingModel.MaskCategoryType.UnMask ? this._unMaskBrush : this._maskBrush, System.Drawing.Drawing2D.DashStyle.Dash, _selectTarget.Polygon);
            SetEllipse(g, _selectTarget.Polygon);
            foreach (var info in _pcMORInfoList)
            {
                var maskColor = this._unMaskLineColor;
                var maskBrush = this._unMaskBrush;
                if (info.MaskType == PCMORSettingModel.MaskCategoryType.UnMask)
                {
                    maskColor = this._unMaskLineColor;
                    maskBrush = this._unMaskBrush;
                }
                else
                {
                    maskColor = this._maskLineColor;
                    maskBrush = this._maskBrush;
                }
                SetPolygon(g, maskColor, _lineSize, maskBrush, System.Drawing.Drawing2D.DashStyle.Solid, info.Polygon);
            }

            g.Dispose();

            // GetHbitmap creates a new GDI bitmap on each call; DeleteObject frees it once WPF has
            // copied the pixels into the BitmapSource.
            var hBitmap = bitImage.GetHbitmap();
            BitmapSource source = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            NativeMethods.DeleteObject(hBitmap);
            bitImage.Dispose();
            picMaskImage.Source = source;
        }

        /// <summary>
        /// Drags the whole selected shape. The offset from _selectPoint is limited so that the
        /// shape's bounding box stays inside the image, and the shifted copy is drawn and kept in
        /// _movedTarget for the capture handler to commit.
        /// </summary>
        private void picMaskImage_Move_MouseMove(object sender, MouseEventArgs e)
        {
            var mousePos = e.GetPosition(this.picMaskImage);
            // Int型に変換
            var i = new System.Drawing.Point((int)mousePos.X, (int)mousePos.Y);
            System.Drawing.Point point = ConvertPointForImageSize(i);

            // 再描画
            Bitmap bitImage = new Bitmap((int)imageArea.Width, (int)imageArea.Height);
            Graphics g = Graphics.FromImage(bitImage);

            // マウス移動量を更新する
            int xDiff = point.X - _selectPoint.X;
            int yDiff = point.Y - _selectPoint.Y;

            // ポリゴンの最大値、最少値の取得
            int maxX = GetMaxOrMinPoint(_selectTarget.Polygon, true, true);
            int maxY = GetMaxOrMinPoint(_selectTarget.Polygon, true, false);
            int minX = GetMaxOrMinPoint(_selectTarget.Polygon, false, true);
            int minY = GetMaxOrMinPoint(_selectTarget.Polygon, false, false);

            // 仮想画像サイズ隅多角形の頂点がかかっていた場合、編集を後退さす
            if (maxX + xDiff > (int)this.picMaskImage.Source.Width - this._halfBlackWidth)
            {
                xDiff = (int)this.picMaskImage.Source.Width - this._halfBlackWidth - maxX;
            }
            if (maxY + yDiff > (int)this.picMaskImage.Source.Height - this._halfBlackHeight)
            {
                yDiff = (int)this.picMaskImage.Source.Height - this._halfBlackHeight - maxY;
            }
            if (minX + xDiff < this._halfBlackWidth)
            {
                xDiff = this._halfBlackWidth - minX;
            }
            if (minY + yDiff < this._halfBlackHeight)
            {
                yDiff = this._halfBlackHeight - minY;
            }
            List<System.Drawing.Point> polygon = new List<System.Drawing.Point>();
            foreach (var polyPoint in _selectTarget.Polygon)
            {
                // Each shifted vertex is also clamped to the image rectangle.
                var polyPos = ConvertPointForImageSize(new System.Drawing.Point(polyPoint.X + xDiff, polyPoint.Y + yDiff));
                polygon.Add(polyPos);
            }

            // Holds the latest preview; MouseCaptureChanged copies it into the selected shape when
            // the drag ends.
            _movedTarget = polygon;
            _screenProcessing = true;
            SetPolygon(g, _selectTarget.MaskType == PCMORSettingModel.MaskCategoryType.UnMask ? this._unMaskLineColor : this._maskLineColor, _lineSize, _selectTarget.MaskType == PCMORSettingModel.MaskCategoryType.UnMask ? this._unMaskBrush : this._maskBrush, System.Drawing.Drawing2D.DashStyle.Dash, polygon);
            SetEllipse(g, polygon);
            foreach (var info in _pcMORInfoList)
            {
                var maskColor = this._unMaskLineColor;
                var maskBrush = this._unMaskBrush;
                if (info.MaskType == PCMORSettingModel.MaskCategoryType.UnMask)
                {
                    maskColor = this._unMaskLineColor;
                    maskBrush = this._unMaskBrush;
                }
                else
                {
                    maskColor = this._maskLineColor;
                    maskBrush = this._maskBrush;
                }
                SetPolygon(g, maskColor, _lineSize, maskBrush, System.Drawing.Drawing2D.DashStyle.Solid, info.Polygon);
            }

            g.Dispose();

            var hBitmap = bitImage.GetHbitmap();
            BitmapSource source = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            NativeMethods.DeleteObject(hBitmap);
            bitImage.Dispose();
            picMaskImage.Source = source;
        }

        /// <summary>
        /// マウスアップ処理
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void picMaskImage_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Releasing capture raises the capture-change handler, which ends the gesture; the
            // check confirms the left button is no longer down.
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                picMaskImage.ReleaseMouseCapture();
            }
        }

        /// <summary>
        /// マウスキャプチャ解除処理
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void picMaskImage_MouseCaptureChanged(object sender, MouseEventArgs e)
        {
            // Every gesture ends here, however capture was lost. All three move handlers are
            // detached, and detaching one that is not attached has no effect, so each press leaves
            // at most one handler attached.
            this.picMaskImage.MouseMove -= picMaskImage_Add_MouseMove;
            this.picMaskImage.MouseMove -= picMaskImage_Edit_MouseMove;
            this.picMaskImage.MouseMove -= picMaskImage_Move_MouseMove;
            var i = e.GetPosition(this.picMaskImage);
            // Int型に変換
            var point = new System.Drawing.Point((int)i.X, (int)i.Y);
            // The release point is clamped the same way as during the drag.
            System.Drawing.Point target = ConvertPointForImageSize(point);

            switch (_mode)
            {
                // 四角
                case 0:
                    if (_tempList != null)
                    {
                        // A rectangle is registered only if both sides are at least three pixels.
                        // For example, a press at (120,80) and a release at (121,200) give a width
                        // of 1, and the outline is dropped.
                        double xDiffPolygon = _tempList[0].X - target.X;
                        double yDiffPolygon = _tempList[0].Y - target.Y;
                        bool isReg = true;
                        // 四角を数比較しても仕方ないので、マウスボタンのダウンアップでの座標比較へ。
                        if (Math.Abs(xDiffPolygon) < MINIMUM_LENGTH)
                        {
                            isReg = false;
                        }
                        if (Math.Abs(yDiffPolygon) < MINIMUM_LENGTH)
                        {
                            isReg = false;
                        }

                        if (isReg)
                        {
                            int startX = _tempList[0].X;
                            int startY = _tempList[0].Y;
                            int endX = target.X;
                            int endY = target.Y;
                            // Completes the four corners in order: start, (startX,endY),
                            // (endX,endY), (endX,startY). The edge back to the start is implied
                            // when the polygon is drawn or hit-tested.
                            System.Drawing.Point[] points = new System.Drawing.Point[3] {new System.Drawing.Point(startX, endY),
                        new System.Drawing.Point(endX, endY),new System.Drawing.Point(endX, startY)};
                            foreach (System.Drawing.Point p in points)
                            {
                                this._tempList.Add(p);
                            }

                            // The new model takes the current display size as its reference size,
                            // which SetCameraImageInfo later uses to compute scale ratios.
                            this._pcMORInfoList.Add(new PCMORSettingModel
                            { ImageWidth = this._imageWidth, ImageHeight = this._imageHeight, MaskType = this._type, Polygon = _tempList });
                        }
                        // Registered or dropped, the rectangle outline ends on release; the next
                        // press starts a new one.
                        this._tempList = null;

                        this._screenProcessing = true;
                        this.picMaskImage.Source = GetGraphic(this._tempList, _pcMORInfoList);
                    }
                    break;
                case 1:
                    if (_tempList != null)
                    {
                        // Polygon mode measures from the last committed vertex. The first release
                        // after the opening press is usually at that same point, distance 0, so
                        // nothing more is added. A release 3 px away gives a distance of exactly 3
                        // and is also skipped; 4 px is added.
                        double xDiffPolygon = target.X - _tempList[_tempList.Count - 1].X;
                        double yDiffPolygon = target.Y - _tempList[_tempList.Count - 1].Y;
                        bool isReg = true;
                        // 同座標のポイント取得を新規で動作させないいため
                        if (xDiffPolygon == 0 && yDiffPolygon == 0)
                        {
                            isReg = false;
                        }
                        // 三平方の定理で差分取得
                        else if (Math.Sqrt(xDiffPolygon * xDiffPolygon + yDiffPolygon * yDiffPolygon) <= MINIMUM_LENGTH)
                        {
                            isReg = false;
                        }
                        // ポイントに寄せた場合に自動登録させる
                        if (_tempList[0].X - _lineSize <= target.X && _tempList[0].X + _lineSize >= target.X &&
                            _tempList[0].Y - _lineSize <= target.Y && _tempList[0].Y + _lineSize >= target.Y)
                        {
                            // ポイントが合計で三つ以上の場合登録処理
                            if (_tempList.Count > 2)
                            {
                                // Releasing within _lineSize of the first vertex closes and
                                // registers the outline if it has at least three vertices; the
                                // release point itself is not added. With fewer vertices,
                                // releasing there does nothing.
                                DrawPolygonImage(ref _tempList, ref _pcMORInfoList);
                            }
                        }
                        else
                        {
                            if (isReg)
                            {
                                this._tempList.Add(target);
                            }
                            // Reaching sixteen vertices registers the polygon automatically; below
                            // that, the open outline is redrawn and the next press continues it.
                            if (_tempList.Count >= MAX_POLYGON_VERTEX)
                            {
                                DrawPolygonImage(ref _tempList, ref _pcMORInfoList);
                            }
                            else
                            {
                                this.picMaskImage.Source = GetGraphic(_tempList, _pcMORInfoList);
                            }
                        }
                        this._screenProcessing = true;
                    }
                    break;
                case 2:
                    // Commits a whole-shape move. A vertex drag has already changed the polygon in
                    // place and leaves _movedTarget null.
                    if (this._selectTarget != null && this._movedTarget != null)
                    {
                        _selectTarget.Polygon = _movedTarget;
                        _movedTarget = null;
                    }
                    break;
            }
            if (_imageWidth != 0 && _imageHeight != 0)
            {
                this.SetControlEnableForState();
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// カメラ画像を取得する
        /// </summary>
        private Bitmap SetCameraImage()
        {
            Bitmap image = null;
            // 該当機器の取得　（インスタンス取得では負荷が掛かる恐れがあるため）
            var system = EquipmentManager.Instance.FindEquipmentTypeCollection(this._equipmentType);
            // 目的機器の抽出
            ICameraImage cameraImage = null;
            for (int i = 0; i < system.Count; i++)
            {
                if (system[i].CatalogName == this._catalogName && system[i].ContainsTypeCommandName(COMMANDNAME_CAMERAIMAGE))
                {
                    cameraImage = (ICameraImage)system[i].NewTypeCommand(COMMANDNAME_CAMERAIMAGE);
                    break;
                }
            }
            if (cameraImage != null)
            {
                image = cameraImage.GetCameraImage(this._conn, this._chNumber);
            }
            return image;
        }

        /// <summary>
        /// 画像情報を取得する
        /// </summary>
        /// <param name="image">画像</param>
        /// <returns>取得した結果</returns>
        private bool SetCameraImageInfo(Bitmap image)
        {
            bool ret = false;

            // Removes the current border offsets first, so vertices are image-relative before the
            // rescale. On the first load the offsets are still zero and the copied coordinates
            // pass through unchanged. If the fetch then fails, the offsets are zeroed, so vertices
            // stay image-relative.
            foreach (var pc in _pcMORInfoList)
            {
                for (int i = 0; i < pc.Polygon.Count; i++)
                {
                    if (pc.Polygon[i].X != -1 && pc.Polygon[i].Y != -1)
                    {
                        pc.Polygon[i] = new System.Drawing.Point(pc.Polygon[i].X - this._halfBlackWidth, pc.Polygon[i].Y - this._halfBlackHeight);
                    }
                }
            }

            if (image != null)
            {
                // Bitmapのまま処理を行うと、ImageSourceのほうの画像のポインター初期化で重くなる対応としてHBITMAPからデータを取得する
                this._originalBitmap = image;
                var ptr = image.GetHbitmap();
                _originalImage = Imaging.CreateBitmapSourceFromHBitmap(ptr, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                NativeMethods.DeleteObject(ptr);
                this.CameraPicMaskImage.Source = _originalImage;
                this.lblEquipmentName.Text = _equipmentName;
                // Fits the still into imageArea. For example, imageArea 640x480 and a 1280x720
                // image give 640x360, so _halfBlackWidth is 0 and _halfBlackHeight is (480-360)/2
                // = 60.
                GetDisplaySize((int)this.CameraPicMaskImage.Source.Width, (int)(this.CameraPicMaskImage.Source.Height), out int width, out int height);
                this._imageWidth = width;
                this._imageHeight = height;
                this._halfBlackWidth = (int)(this.imageArea.Width - this._imageWidth) / 2;
                this._halfBlackHeight = (int)(this.imageArea.Height - this._imageHeight) / 2;
                // サイズ変更時に、追記する
                foreach (var model in this._pcMORInfoList)
                {
                    // 以前の情報から求めた倍率を乗算し、プラス表示用に黒枠分を乗算する
                    // 切り捨て現象による誤差を防ぐために、包括して最後に値を詰め込む
                    var changeXRatio = (double)this._imageWidth / (double)model.ImageWidth;
                    var changeYRatio = (double)this._imageHeight / model.ImageHeight;
                    for (int i = 0; i < model.Polygon.Count; i++)
                    {
                        if (model.Polygon[i].X != -1 && model.Polygon[i].Y != -1)
                        {
                            model.Polygon[i] = new System.Drawing.Point(
                            (int)Math.Round(model.Polygon[i].X * changeXRatio) + this._halfBlackWidth,
                            (int)Math.Round(model.Polygon[i].Y * changeYRatio) + this._halfBlackHeight);
                        }
                    }
                    // Updating the reference size means the next fetch computes its ratio from
                    // this display size, not from the original one.
                    model.ImageWidth = this._imageWidth;
                    model.ImageHeight = this._imageHeight;
                }
                ret = true;
            }
            else
            {
                // 画像取得失敗時のダイアログを表示
                System.Windows.Forms.MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_GETTING_IMAGE_ERROR,
                    SettingMessageResource.COM_MSG_CAPTION_GETTING_IMAGE_ERROR,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                // On failure the overlay and camera image are cleared and all sizes zeroed; the
                // mouse handlers then ignore presses until a fetch succeeds.
                this.picMaskImage.Source = null;
                this.CameraPicMaskImage.Source = null;
                this._imageWidth = 0;
                this._imageHeight = 0;
                this._halfBlackWidth = 0;
                this._halfBlackHeight = 0;
                this.lblEquipmentName.Text = "--";
            }
            return ret;
        }

        /// <summary>
        /// 画像サイズを求める
        /// </summary>
        /// <param name="imageWidth">画像ピクセル数幅</param>
        /// <param name="imageHeight">画像高さ</param>
        /// <param name="displayWidth">描画サイズ幅</param>
        /// <param name="displayHeight">描画サイズ高さ</param>
        private void GetDisplaySize(int imageWidth, int imageHeight, out int displayWidth, out int displayHeight)
        {
            // Uses one scale for both dimensions, the smaller of the two ratios, so the whole
            // image fits inside imageArea without distortion. The truncation to int can leave the
            // result a pixel short of the area.
            double hScale = this.imageArea.Width / imageWidth;
            double vScale = this.imageArea.Height / imageHeight;
            if (hScale < vScale)
            {
                displayWidth = (int)(imageWidth * hScale);
                displayHeight = (int)(imageHeight * hScale);
            }
            else
            {
                displayWidth = (int)(imageWidth * vScale);
                displayHeight = (int)(imageHeight * vScale);
            }
        }

        /// <summary>
        /// 機能ボタンの活性状態制御
        /// </summary>
        /// <param name="ret">取得処理可能フラグ</param>
        private void SetControlEnable(bool ret)
        {
            // Switches every drawing, selection and delete control on or off together; when an
            // image is present, SetControlEnableForState refines them afterwards.
            if (ret)
            {
                this.picUnMaskSquare.IsEnabled = true;
                this.picUnMaskPolygon.IsEnabled = true;
                this.picUnMaskSelect.IsEnabled = true;
                this.picMaskSquare.IsEnabled = true;
                this.picMaskPolygon.IsEnabled = true;
                this.picMaskSelect.IsEnabled = true;
                this.btnDeleteSelectImage.IsEnabled = true;
                this.btnDeleteImageAll.IsEnabled = true;
            }
            else
            {
                this.picUnMaskSquare.IsEnabled = false;
                this.picUnMaskPolygon.IsEnabled = false;
                this.picUnMaskSelect.IsEnabled = false;
                this.picMaskSquare.IsEnabled = false;
                this.picMaskPolygon.IsEnabled = false;
                this.picMaskSelect.IsEnabled = false;
                this.btnDeleteSelectImage.IsEnabled = false;
                this.btnDeleteImageAll.IsEnabled = false;
            }
        }

        /// <summary>
        /// 操作状態によって、ボタンの活性状態を制御
        /// </summary>
        private void SetControlEnableForState()
        {
            // The counts include the shape under edit, because it is outside _pcMORInfoList while
            // selected. With eight non-mask shapes, both non-mask drawing buttons are disabled
            // while the non-mask select button stays enabled.
            int maskUnCnt = 0;
            bool existUnMask = false;
            int pointMaskCnt = 0;
            bool existMask = false;
            // 編集中のマスクが存在する場合
            if (this._selectTarget != null)
            {
                if (this._selectTarget.MaskType == PCMORSettingModel.MaskCategoryType.UnMask)
                {
                    existUnMask = true;
                    ++maskUnCnt;
                }
                else if (this._selectTarget.MaskType == PCMORSettingModel.MaskCategoryType.Mask)
                {
                    existMask = true;
                    ++pointMaskCnt;
                }
            }
            foreach (var info in this._pcMORInfoList)
            {
                if (info.MaskType == PCMORSettingModel.MaskCategoryType.UnMask)
                {
                    existUnMask = true;
                    ++maskUnCnt;
                }
                else if (info.MaskType == PCMORSettingModel.MaskCategoryType.Mask)
                {
                    existMask = true;
                    ++pointMaskCnt;
                }
            }
            // 登録数による条件演算
            this.picUnMaskSquare.IsEnabled = maskUnCnt < MAX_MASK_COUNT;
            this.picUnMaskPolygon.IsEnabled = maskUnCnt < MAX_MASK_COUNT;
            this.picMaskSquare.IsEnabled = pointMaskCnt < MAX_MASK_COUNT;
            this.picMaskPolygon.IsEnabled = pointMaskCnt < MAX_MASK_COUNT;
            // 非マスク、マスクの種類別制御
            this.picUnMaskSelect.IsEnabled = existUnMask;
            this.picMaskSelect.IsEnabled = existMask;
            // 非マスク情報が存在しない場合、非活性になるイベントでなっていた場合は戻す
            if (!this.picUnMaskSelect.IsEnabled && this.picUnMaskSelect.IsChecked == true)
            {
                // A select button disabled because its type has no shapes is also unchecked, so no
                // disabled radio button stays checked.
                this.picUnMaskSelect.IsChecked = false;
            }
            if (!this.picMaskSelect.IsEnabled && this.picMaskSelect.IsChecked == true)
            {
                this.picMaskSelect.IsChecked = false;
            }
            if (this._selectTarget != null || this._tempList != null)
            {
                // Delete-selection is available while a shape is selected or an outline is in
                // progress; delete-all is available while any shape exists, selected or not.
                this.btnDeleteSelectImage.IsEnabled = true;
            }
            else
            {
                this.btnDeleteSelectImage.IsEnabled = false;
            }

            if (this._pcMORInfoList.Count > 0 || this._selectTarget != null)
            {
                btnDeleteImageAll.IsEnabled = true;
            }
            else
            {
                btnDeleteImageAll.IsEnabled = false;
            }
        }

        /// <summary>
        /// 最終のマスク情報を取得する
        /// </summary>
        /// <param name="ret">取得した結果</param>
        private void SetLastTimeMask(bool ret)
        {
            // 不正値処理
            if (_pcMORInfoList.Count != 0 && _pcMORInfoList != null)
            {
                // Keeps only vertices with both coordinates non-negative, which removes the
                // (-1,-1) padding added at registration. A model whose points were all padding is
                // left with an empty polygon.
                foreach (var info in _pcMORInfoList)
                {
                    var addList = new List<System.Drawing.Point>();
                    foreach (var p in info.Polygon)
                    {
                        // 取得した値で、不正値の可能性が有る値はスキップ処理（画像サイズ）
                        // 下限という条件が足りていないが、下限は不正値が発生しにくいため
                        if (p.X >= 0 && p.Y >= 0)
                        {
                            addList.Add(p);
                        }
                    }
                    info.Polygon = addList;
                }
            }

            if (ret)
            {
                // Draws only when the image was fetched; after a failure the overlay stays
                // cleared.
                this.picMaskImage.Source = GetGraphic(_tempList, _pcMORInfoList);
            }
        }

        /// <summary>
        /// 作図処理
        /// </summary>
        /// <param name="pList">頂点リスト</param>
        /// <param name="morList">ステータスが登録されたMORリスト</param>
        /// <param name="style">作図の破線等の引き方</param>
        private BitmapSource GetGraphic(List<System.Drawing.Point> pList, List<PCMORSettingModel> morList, System.Drawing.Drawing2D.DashStyle style = System.Drawing.Drawing2D.DashStyle.Solid)
        {
            // 再描画
            System.Drawing.Bitmap bitImage = new System.Drawing.Bitmap((int)imageArea.Width, (int)imageArea.Height);
            // The overlay covers the whole imageArea, border included, and is a new 32-bit ARGB
            // bitmap that starts transparent. The camera still is shown separately in
            // CameraPicMaskImage beneath it.
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitImage);
            // Registered shapes are drawn solid, with the line colour and fill brush of their own
            // type, whatever the current _type is.
            foreach (var info in morList)
            {
                var maskColor = this._unMaskLineColor;
                var maskBrush = this._unMaskBrush;
                if (info.MaskType == PCMORSettingModel.MaskCategoryType.UnMask)
                {
                    maskColor = this._unMaskLineColor;
                    maskBrush = this._unMaskBrush;
                }
                else
                {
                    maskColor = this._maskLineColor;
                    maskBrush = this._maskBrush;
                }
                SetPolygon(g, maskColor, _lineSize, maskBrush, System.Drawing.Drawing2D.DashStyle.Solid, info.Polygon);
            }
            // テンポラリ情報を整理する場合は、ターゲットになるデータが無い場合か、選択済みになっている状態
            if (pList != null)
            {
                // An outline is drawn only from two points on: in rectangle mode as a closed,
                // unfilled polygon, in polygon mode as an open polyline. A single point shows only
                // its handle.
                if (pList.Count > 1)
                {
                    var maskColor = this._unMaskLineColor;
                    if (this._type == PCMORSettingModel.MaskCategoryType.UnMask)
                    {
                        maskColor = this._unMaskLineColor;
                    }
                    else
                    {
                        maskColor = this._maskLineColor;
                    }

                    switch (this._mode)
                    {
                        // 四角
                        case 0:
                            SetPolygon(g, maskColor, _lineSize, System.Drawing.Brushes.Transparent, style, pList);
                            break;
                        // 多角形
                        case 1:
                            SetLines(g, maskColor, _lineSize, style, pList);
                            break;
                    }
                }
                SetEllipse(g, pList);
            }

            g.Dispose();

            var hBitmap = bitImage.GetHbitmap();
            var source = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            NativeMethods.DeleteObject(hBitmap);
            bitImage.Dispose();
            return source;
        }

        /// <summary>
        /// ノードのドラック判定
        /// </summary>
        /// <param name="target">マウス座標</param>
        /// <param name="pList">マスク情報のポイント座標</param>
        private int GetCornorPointIndex(System.Drawing.Point target, List<System.Drawing.Point> pList)
        {
            foreach (var point in pList)
            {
                // The hit box is a square of plus or minus _lineSize around each vertex; with
                // _lineSize 3, vertex (50,50) is hit from (47,47) to (53,53). IndexOf returns the
                // first equal point, so of two vertices at the same spot the earlier one is
                // dragged.
                if (point.X - _lineSize <= target.X && point.X + _lineSize >= target.X && point.Y - _lineSize <= target.Y &&
                    point.Y + _lineSize >= target.Y)
                {
                    return pList.IndexOf(point);
                }
            }
            return -1;
        }

        /// <summary>
        /// ポリゴンの座標の最大値取得の汎用性を持たせた処理
        /// </summary>
        /// <param name="pList">取得対象のポリゴンリスト</param>
        /// <param name="isMax">取得値が最大か最小か</param>
        /// <param name="isX">取得値がY軸かの判定値</param>
        /// <returns>汎用的に取得した最大値、最小値の判定結果</returns>
        private int GetMaxOrMinPoint(List<System.Drawing.Point> pList, bool isMax, bool isX)
        {
            // Starts from the first point's coordinate and then compares every point. An empty
            // list leaves result null, and the cast at the end throws InvalidOperationException.
            int? result = null;
            foreach (var point in pList)
            {
                // 初期セットを行う
                if (result == null)
                {
                    if (isX)
                    {
                        result = point.X;
                    }
                    else
                    {
                        result = point.Y;
                    }
                }
                // 最大値を取りたい時の処理
                if (isMax)
                {
                    if (isX)
                    {
                        if (point.X > result)
                        {
                            result = point.X;
                        }
                    }
                    else
                    {
                        if (point.Y > result)
                        {
                            result = point.Y;
                        }
                    }
                }
                // 最少値を取りたい時の処理
                else
                {
                    if (isX)
                    {
                        if (point.X < result)
                        {
                            result = point.X;
                        }
                    }
                    else
                    {
                        if (point.Y < result)
                        {
                            result = point.Y;
                        }
                    }
                }
            }
            return (int)result;
        }

        /// <summary>
        /// 選択中のマスク情報の取得
        /// </summary>
        /// <param name="mousePos">トリガーのマウス情報</param>
        /// <param name="type">検索対象のマスク種類</param>
        /// <param name="morList">監視対象のマスク情報リスト</param>
        private PCMORSettingModel GetMORData(System.Drawing.Point mousePos, PCMORSettingModel.MaskCategoryType type, List<PCMORSettingModel> morList)
        {
            foreach (var list in morList)
            {
                // Returns the first shape in list order whose outline contains the point and whose
                // type matches, or null if there is none.
                if (CheckInside(mousePos, list.Polygon) && list.MaskType == type)
                {
                    return list;
                }
            }
            return null;
        }

        /// <summary>
        /// 直線の作図
        /// </summary>
        /// <param name="g">描画オブジェクト</param>
        /// <param name="border">描画色</param>
        /// <param name="line">描画線の種類</param>
        /// <param name="style">描画の点線の指定方法</param>
        /// <param name="pList">作図頂点リスト</param>
        private void SetLines(System.Drawing.Graphics g, System.Drawing.Color border, float line, System.Drawing.Drawing2D.DashStyle style, List<System.Drawing.Point> pList)
        {
            try
            {
                // DrawLines needs at least two points, and GetGraphic calls this only with two or
                // more. Any drawing exception is logged and this drawing is skipped.
                System.Drawing.Pen pen = new System.Drawing.Pen(border, line)
                {
                    DashStyle = style
                };
                g.DrawLines(pen, pList.ToArray());
                pen.Dispose();
            }
            catch (Exception e)
            {
                APLog.Print("ASM300Ap", APLog.LogLevel.Trace, "MORSettingWindow.SetLines() ex=" + e.ToString()); /* #3.39既設#1-2 */
            }
        }

        /// <summary>
        /// ノードの頂点の描画
        /// </summary>
        /// <param name="g">描画オブジェクト</param>
        /// <param name="pList">描画のノート頂点リスト</param>
        private void SetEllipse(System.Drawing.Graphics g, List<System.Drawing.Point> pList)
        {
            try
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.White) { Alignment = System.Drawing.Drawing2D.PenAlignment.Inset };
                foreach (var point in pList)
                {
                    // Each handle is a white circle of diameter 2×_lineSize centred on the vertex;
                    // with _lineSize 3, vertex (40,30) gets a 6×6 circle at (37,27).
                    g.FillEllipse(System.Drawing.Brushes.White, point.X - _lineSize, point.Y - _lineSize, _lineSize * 2, _lineSize * 2);
                    g.DrawEllipse(pen, point.X - _lineSize, point.Y - _lineSize, _lineSize * 2, _lineSize * 2);
                }
                pen.Dispose();
            }
            catch (Exception e)
            {
                APLog.Print("ASM300Ap", APLog.LogLevel.Trace, "MORSettingWindow.SetEllipse() ex=" + e.ToString()); /* #3.39既設#1-2 */
            }
        }

        /// <summary>
        /// ポリラインの作図
        /// </summary>
        /// <param name="g">描画オブジェクト</param>
        /// <param name="border">描画色</param>
        /// <param name="line">描画線の種類</param>
        /// <param name="background">塗りの指定</param>
        /// <param name="style">描画の点線の指定方法</param>
        /// <param name="pList">作図頂点リスト</param>
        private void SetPolygon(System.Drawing.Graphics g, System.Drawing.Color border, float line, System.Drawing.Brush background, System.Drawing.Drawing2D.DashStyle style, List<System.Drawing.Point> pList)
        {
            try
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(border, line)
                {
                    DashStyle = style,
                    Alignment = System.Drawing.Drawing2D.PenAlignment.Center,
                    LineJoin = System.Drawing.Drawing2D.LineJoin.Round
                };
                var pForImageSize = new List<System.Drawing.Point>();
                foreach (var p in pList)
                {
                    var point = new System.Drawing.Point(p.X, p.Y);
                    // Vertices whose X equals the overlay width plus the horizontal offset, or
                    // whose Y equals the height plus the vertical offset, are pulled back one
                    // pixel for the outline only; the fill uses the original points.
                    if (p.X == (int)this.picMaskImage.Source.Width + this._halfBlackWidth)
                    {
                        point.X = p.X - 1;
                    }
                    if (p.Y == (int)this.picMaskImage.Source.Height + this._halfBlackHeight)
                    {
                        point.Y = p.Y - 1;
                    }
                    pForImageSize.Add(point);
                }
                // Winding mode fills every region with a nonzero winding count, so a self-crossing
                // polygon is filled without holes. A polygon with too few points throws here, and
                // the catch logs it and skips the shape.
                g.FillPolygon(background, pList.ToArray(), System.Drawing.Drawing2D.FillMode.Winding);
                g.DrawPolygon(pen, pForImageSize.ToArray());
                pen.Dispose();
            }
            catch (Exception e)
            {
                APLog.Print("ASM300Ap", APLog.LogLevel.Trace, "MORSettingWindow.SetPolygon() ex=" + e.ToString()); /* #3.39既設#1-2 */
            }
        }

        /// <summary>
        /// 編集状態の画像を作成する処理
        /// </summary>
        /// <param name="selectTarget">現在の編集が反映されるマスク情報</param>
        /// <param name="morList">マスク情報リスト</param>
        private void DrawEditPolygon(PCMORSettingModel selectTarget, ref List<PCMORSettingModel> morList)
        {
            try
            {
                // Removing the target here is what takes the selected shape out of the registered
                // list, and every path that ends the selection adds it back. When the target is
                // already out, for example on a redraw after an image update, IndexOf gives -1 and
                // nothing is removed.
                var index = morList.IndexOf(selectTarget);
                if (index >= 0)
                {
                    morList.RemoveAt(index);
                }
                Bitmap bitImage = new Bitmap((int)imageArea.Width, (int)imageArea.Height);
                Graphics g = Graphics.FromImage(bitImage);

                var maskColor = this._unMaskLineColor;
                var maskBrush = this._unMaskBrush;
                foreach (var mask in morList)
                {
                    var drawingColor = this._unMaskLineColor;
                    var drawingBrush = this._unMaskBrush;
                    if (mask.MaskType == PCMORSettingModel.MaskCategoryType.UnMask)
                    {
                        drawingColor = this._unMaskLineColor;
                        drawingBrush = this._unMaskBrush;
                    }
                    else
                    {
                        drawingColor = this._maskLineColor;
                        drawingBrush = this._maskBrush;
                    }
                    SetPolygon(g, drawingColor, _lineSize, drawingBrush, System.Drawing.Drawing2D.DashStyle.Solid, mask.Polygon);
                }
                if (selectTarget.MaskType == PCMORSettingModel.MaskCategoryType.UnMask)
                {
                    maskColor = this._unMaskLineColor;
                    maskBrush = this._unMaskBrush;
                }
                else
                {
                    maskColor = this._maskLineColor;
                    maskBrush = this._maskBrush;
                }
                // Other shapes are drawn solid first, then the target dashed on top with its
                // vertex handles.
                SetPolygon(g, maskColor, _lineSize, maskBrush, System.Drawing.Drawing2D.DashStyle.Dash, selectTarget.Polygon);
                SetEllipse(g, selectTarget.Polygon);

                g.Dispose();

                var hBitmap = bitImage.GetHbitmap();
                BitmapSource source = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                NativeMethods.DeleteObject(hBitmap);
                bitImage.Dispose();
                picMaskImage.Source = source;
            }
            catch (Exception e)
            {
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentPCMORSettingForm.DrawEditPolygon() ex=" + e.ToString()); /* #3.39既設#1-2 */
            }
        }

        /// <summary>
        /// 登録処理に繋げる処理
        /// </summary>
        /// <param name="tempList">ポリゴン生成のための座標リスト</param>
        /// <param name="morList">登録されているマスク情報</param>
        private void DrawPolygonImage(ref List<System.Drawing.Point> tempList, ref List<PCMORSettingModel> morList)
        {
            try
            {
                // Registers the outline held in _tempList as a new shape of the current _type with
                // the current display size. Callers pass _tempList by reference, so setting
                // tempList to null clears that field too. The overlay is then redrawn without an
                // outline. Callers discard outlines under three points before calling.
                if (tempList != null)
                {
                    this._pcMORInfoList.Add(new PCMORSettingModel
                    { ImageWidth = this._imageWidth, ImageHeight = this._imageHeight, MaskType = this._type, Polygon = _tempList });
                }
                tempList = null;

                picMaskImage.Source = GetGraphic(tempList, morList);
            }
            catch (Exception e)
            {
                APLog.Print("ASM300Ap", APLog.LogLevel.Trace, "MORSettingWindow.DrawPolygonImage() ex=" + e.ToString()); /* #3.39既設#1-2 */
            }
        }

        /// <summary>
        /// 頂点マスク情報の中に、対象の座標が含まれるか判定する
        /// </summary>
        /// <param name="target">検索対象</param>
        /// <param name="pList">検索対象の頂点リスト</param>
        private bool CheckInside(System.Drawing.Point target, List<System.Drawing.Point> pList)
        {
            // Winding-number test with a ray from the target towards positive X. Each edge that
            // crosses the target's Y at or right of the target adds +1 or -1 by direction, and a
            // nonzero total means inside. For a square (0,0),(10,0),(10,10),(0,10) and target
            // (5,5), only the edge at X=10 counts, giving 1. The list must not be empty.
            int winding = 0;
            var pointOld = pList[0];
            bool isUpOld = target.X <= pointOld.X;
            bool isInsideOld = target.Y <= pointOld.Y;

            for (int i = 1; i < pList.Count + 1; i++)
            {
                var pointNew = pList[i % pList.Count];
                bool isUpNew = target.X <= pointNew.X;
                bool isInsideNew = target.Y <= pointNew.Y;

                if (isInsideOld != isInsideNew)
                {
                    if (isUpOld == isUpNew)
                    {
                        if (isUpOld)
                        {
                            winding += (isInsideOld ? -1 : 1);
                        }
                    }
                    else
                    {
                        // The crossing X on a straddling edge is computed in integer arithmetic,
                        // so the division truncates; the two vertices differ in the Y test here,
                        // so the divisor is never zero.
                        if (target.X <= pointOld.X + (pointNew.X - pointOld.X) * (target.Y - pointOld.Y) / (pointNew.Y - pointOld.Y))
                        {
                            winding += (isInsideOld ? -1 : 1);
                        }
                    }
                }
                pointOld = pointNew;
                isUpOld = isUpNew;
                isInsideOld = isInsideNew;
            }
            if (winding != 0) { return true; }

            return false;
        }

        /// <summary>
        /// 線の描画上をクリックしているか判定する
        /// </summary>
        /// <param name="target">検索対象</param>
        /// <param name="pList">検索対象のポリゴン線のリスト</param>
        /// <returns></returns>
        private bool CheckLineMouseOver(System.Drawing.Point target, List<System.Drawing.Point> pList)
        {
            // Tests every edge, including the closing one from the last vertex back to the first,
            // and returns at the first edge within _lineSize of the target.
            for (int i = 1; i <= pList.Count; i++)
            {
                var pointOld = pList[i - 1];
                System.Drawing.Point pointNew;
                if (pList.Count > i)
                {
                    pointNew = pList[i];
                }
                else
                {
                    pointNew = pList[0];
                }

                int minX = Math.Min(pointOld.X, pointNew.X);
                int minY = Math.Min(pointOld.Y, pointNew.Y);
                int maxX = Math.Max(pointOld.X, pointNew.X);
                int maxY = Math.Max(pointOld.Y, pointNew.Y);
                int xDiff = pointNew.X - pointOld.X;
                int yDiff = pointNew.Y - pointOld.Y;
                // 垂直　傾き無限大の対応
                if (xDiff == 0)
                {
                    // 指定xの補正を超えてないか判定
                    if (minY < target.Y && maxY > target.Y && minX - _lineSize <= target.X && minX + _lineSize >= target.X)
                    {
                        return true;
                    }
                }
                // 水平線　傾き0の対応
                else if (yDiff == 0)
                {
                    if (minX < target.X && maxX > target.X && minY - _lineSize <= target.Y && minY + _lineSize >= target.Y)
                    {
                        return true;
                    }
                }
                else
                {
                    // 同じ座標軸にのっているか
                    if (minY <= target.Y && maxY >= target.Y && minX <= target.X && maxX >= target.X)
                    {
                        // 傾きと切片を求める
                        double ratio = (((double)pointNew.Y - (double)pointOld.Y) / ((double)pointNew.X - (double)pointOld.X));
                        double n = pointOld.Y - ratio * pointOld.X;

                        // Sloped edges require the target inside the edge's bounding box, with no
                        // margin, and then compare along the axis with the larger extent. For edge
                        // (0,0)-(10,5) and target (4,3): ratio 0.5, n 0, the edge is wider than
                        // tall, and the line Y at X=4 is 2, so |3-2| = 1 ≤ 3 is a hit.
                        if (maxX - minX >= maxY - minY)
                        {
                            // ターゲットの座標を入れて求めたい場所の座標取得
                            double diff = ratio * target.X + n;
                            // 指定xの補正を超えてないか判定
                            if (Math.Abs(target.Y - diff) <= _lineSize)
                            {
                                return true;
                            }
                        }
                        else
                        {
                            double diff = (target.Y - n) / ratio;
                            // 指定xの補正を超えてないか判定
                            if (Math.Abs(target.X - diff) <= _lineSize)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 画像サイズの枠内に収まっているか
        /// </summary>
        /// <param name="p">判定するポイント</param>
        private System.Drawing.Point ConvertPointForImageSize(System.Drawing.Point p)
        {
            // Clamps to the image rectangle, both edges included. For example, with an offset of
            // 60 and a height of 360, Y=10 becomes 60 and Y=500 becomes 420.
            var point = p;
            if (p.X <= this._halfBlackWidth)
            {
                point.X = this._halfBlackWidth;
            }
            else if (p.X >= this._halfBlackWidth + this._imageWidth)
            {
                point.X = this._halfBlackWidth + this._imageWidth;
            }
            if (p.Y <= this._halfBlackHeight)
            {
                point.Y = this._halfBlackHeight;
            }
            else if (p.Y >= this._halfBlackHeight + this._imageHeight)
            {
                point.Y = this._halfBlackHeight + this._imageHeight;
            }
            return point;
        }
        #endregion

        /// <summary>
        /// P/Invoke to gdi32 DeleteObject, used after each Bitmap.GetHbitmap to free the GDI bitmap
        /// once WPF has copied it.
        /// </summary>
        internal static class NativeMethods
        {
            [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
            internal static extern bool DeleteObject(IntPtr hObject);
        }

        #region 破棄処理
        /// <summary>
        /// Releases the two fill brushes and the cached camera bitmap. Pens are released where they
        /// are created, and the line colours are value types that need no release.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this._unMaskBrush != null)
                {
                    this._unMaskBrush.Dispose();
                }
                if (this._maskBrush != null)
                {
                    this._maskBrush.Dispose();
                }
                if (this._originalBitmap != null)
                {
                    this._originalBitmap.Dispose();
                }
            }
        }

        public void Dispose()
        {
            // Standard dispose pattern: releases managed resources, then tells the garbage
            // collector that no finalizer run is needed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
