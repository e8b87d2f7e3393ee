/*
 * Lets the user edit camera channels and writes the edits back into the caller's equipment model.
 * The constructor keeps the caller's model and its camera list. Load pairs each channel number
 * from 1 to 16 with its name box and pan-tilt combo, builds the item arrays, binds each row that
 * has a CameraModel, and then hooks owner-draw. Both sorted lists use the same channel keys.
 * CreateControlList and CreateSelectItems must run before SetCameraInfoList, because binding uses
 * the pairs and clones the filled item array. The set button checks the admin flag, validates the
 * names, copies names, pan-tilt types and both live resolutions into the models, and closes with
 * OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// Dialog that edits the name and pan-tilt type of up to sixteen channels, and the single-view
    /// and four-way live resolution. Edits are written straight into the EquipmentModel passed in,
    /// and only when the set button succeeds.
    /// </summary>
    public class MiddleItemEquipmentHd600CameraSettingForm : Form
    {
        #region private member
        /// <summary>
        /// リソースマネージャ
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEquipmentCameraSettingForm).Assembly);
        /// <summary>
        /// 装置情報
        /// </summary>
        private EquipmentModel _equipmentModel = new EquipmentModel();

        // カメラ情報設定用コントロールコレクション
        /// <summary>
        /// コントロールリスト
        /// </summary>
        private SortedList<int, ctlCameraInfo> _ctlCameraInfoList = new SortedList<int, ctlCameraInfo>();

        // カメラ情報モデル
        /// <summary>
        /// カメラ情報
        /// </summary>
        private SortedList<int, CameraModel> _cameraInfoList = new SortedList<int, CameraModel>();

        /// <summary>
        /// 編集区分
        /// </summary>
        private SetupEditType _EditType;

		#region 作成後に画面を表示する場合の初期値

        /// <summary>
        /// 最大装着可能数
        /// </summary>
        private int _maxCameraCount;

		/// <summary>
		/// 検索元のカタログ名
		/// </summary>
		private string _dispCatalogName;

		/// <summary>
		/// 処理を区別するためのフラグ
		/// </summary>
		private int _getTarget;

		/// <summary>
		/// IPアドレス
		/// </summary>
		private string _ipAddress;		
		
		/// <summary>
		/// 画像圧縮
		/// </summary>
		private int _compressType;
		
		/// <summary>
		/// 配信解像度
		/// </summary>
		private int _resolutionType;
		
		/// <summary>
		/// フレームレート
		/// </summary>
		private float _frameRate;

		/// <summary>
		/// 操作デバイスが設定済みの場合に利用する
		/// </summary>
		private int _setAlready;

		#endregion
		#region メンバー変数定義

        // 表示最大数
        /// <summary>
        /// 表示最大数
        /// </summary>
        private const int DISP_MAX_CAMERA_COUNT = 16;

        //カタログ名定義
		/// <summary>
		/// カタログ名「その他」
		/// </summary>
		private const string CATALOG_NAME_OTHER = "other";

        /// <summary>
        /// ライブ解像度プルダウンのIndex初期化値
        /// </summary>
        private const int DEFAULT_LIVE_RESOLUTION_1 = 0;

        /// <summary>
        /// ライブ解像度プルダウンのIndex初期化値
        /// </summary>
        private const int DEFAULT_LIVE_RESOLUTION_2 = 1;

        // 未定アイテムリスト
        private PanTiltTypeItem[] _panTiltTypeItems = new PanTiltTypeItem[18];
        /// <summary>
        /// Filled with one item at the end of CreateSelectItems.
        /// </summary>
        private UnknownItem[] _unknownItems = new UnknownItem[1];
        /// <summary>
        /// Holds Screen1 at index 0 and Screen4 at index 1. Each live-resolution combo is bound to
        /// its own clone, and the selected index plus one is the value saved on the equipment
        /// model.
        /// </summary>
        private LiveResolutionItem[] _liveResolutionItems = new LiveResolutionItem[2];
        #endregion

        #endregion

        #region コントロール
        /// <summary>
        /// Dispose disposes this container only when it is not null.
        /// </summary>
        private IContainer components;
        private SplitContainer splitContainer1;
        private Label lblTitle;
        private Panel pnlCameraListPage;
        private Button btnSet;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// The header label is in row 0 of column 0, and the channel labels declared after it fill
        /// rows 1 to 16 of that column in declaration order.
        /// </summary>
        private Label lblChannel;
        private Label lblChannel1;
        private Label lblChannel2;
        private Label lblChannel3;
        private Label lblChannel5;
        private Label lblChannel6;
        private Label lblChannel7;
        private Label lblChannel8;
        private Label lblChannel9;
        private Label lblChannel10;
        private Label lblChannel11;
        private Label lblChannel12;
        private Label lblChannel13;
        private Label lblChannel14;
        private Label lblChannel15;
        private Label lblChannel16;
        private Label lblChannel17;
        private Label lblCameraTitlev;
        private Label lblPanTiltType;
        private Panel pnlCameraTitle1;
        /// <summary>
        /// CreateControlList finds these boxes by the two-digit suffix it builds, so renaming one
        /// breaks the lookup for that channel.
        /// </summary>
        private TextBox txtCameraName01;
        private Panel pnlCameraTitle2;
        private TextBox txtCameraName02;
        private Panel pnlCameraTitle3;
        private TextBox txtCameraName03;
        private Panel pnlCameraTitle4;
        private TextBox txtCameraName04;
        private Panel pnlCameraTitle5;
        private TextBox txtCameraName05;
        private Panel pnlCameraTitle6;
        private TextBox txtCameraName06;
        private Panel pnlCameraTitle7;
        private TextBox txtCameraName07;
        private Panel pnlCameraTitle8;
        private TextBox txtCameraName08;
        private Panel pnlCameraTitle9;
        private TextBox txtCameraName09;
        private Panel pnlCameraTitle10;
        private TextBox txtCameraName10;
        private Panel pnlCameraTitle11;
        private TextBox txtCameraName11;
        private Panel pnlCameraTitle12;
        private TextBox txtCameraName12;
        private Panel pnlCameraTitle13;
        private TextBox txtCameraName13;
        private Panel pnlCameraTitle14;
        private TextBox txtCameraName14;
        private Panel pnlCameraTitle15;
        private TextBox txtCameraName15;
        private Panel pnlCameraTitle16;
        private TextBox txtCameraName16;
        /// <summary>
        /// Each pan-tilt combo sits inside its own panel. Only the inner combo's zero-padded name
        /// is looked up, never the panel's.
        /// </summary>
        private Panel panPanTiltType1;
        /// <summary>
        /// The pan-tilt combos are OwnerDrawFixed drop-down lists, and Load attaches
        /// cboPanTiltType_DrawItem to each one.
        /// </summary>
        private ComboBox cboPanTiltType01;
        private Panel panPanTiltType2;
        private ComboBox cboPanTiltType02;
        private Panel panPanTiltType3;
        private ComboBox cboPanTiltType03;
        private Panel panPanTiltType4;
        private ComboBox cboPanTiltType04;
        private Panel panPanTiltType5;
        private ComboBox cboPanTiltType05;
        private Panel panPanTiltType6;
        private ComboBox cboPanTiltType06;
        private Panel panPanTiltType7;
        private ComboBox cboPanTiltType07;
        private Panel panPanTiltType8;
        private ComboBox cboPanTiltType08;
        private Panel panPanTiltType9;
        private ComboBox cboPanTiltType09;
        private Panel panPanTiltType10;
        private ComboBox cboPanTiltType10;
        private Panel panPanTiltType11;
        private ComboBox cboPanTiltType11;
        private Panel panPanTiltType12;
        private ComboBox cboPanTiltType12;
        private Panel panPanTiltType13;
        private ComboBox cboPanTiltType13;
        private Panel panPanTiltType14;
        private ComboBox cboPanTiltType14;
        private Panel panPanTiltType15;
        private ComboBox cboPanTiltType15;
        private Panel panPanTiltType16;
        private ComboBox cboPanTiltType16;
        /// <summary>
        /// Holds the live-resolution rows: label1 and panel1 with cboLiveResolution01 in row 0, and
        /// label2 and panel2 with cboLiveResolution02 in row 1.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel2;
        private Label label1;
        private Label label2;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// Its index plus one is saved as LiveResolutionScreen4.
        /// </summary>
        private ComboBox cboLiveResolution02;
        /// <summary>
        /// Its index plus one is saved as LiveResolutionScreen1.
        /// </summary>
        private ComboBox cboLiveResolution01;
        #endregion

        #region public method
        /// <summary>
        /// 【コンストラクタ】モデルまたは基本情報からプロパティを設定す
        /// </summary>
        /// <param name="equipmentInfo">操作デバイス情報</param>
        /// <param name="type">編集区分</param>
        public MiddleItemEquipmentHd600CameraSettingForm(EquipmentModel equipmentInfo, SetupEditType type, int okFlag, int maxCamera)
        {
            // メソッド呼び出しログ
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG,
                "MiddleItemEquipmentHd600CameraSettingForm.MiddleItemEquipmentHd600CameraSettingForm()");

            // InitializeComponent呼び出し
            InitializeComponent();

            // The camera list is taken from the model passed in, and the set button writes into
            // those same CameraModel objects, so the caller sees the changes without a copy step.
            this._equipmentModel = equipmentInfo;
            // カメラ情報リストの取得
            this._cameraInfoList = equipmentInfo.CameraList;

            this._EditType = type;

			// OK通知
			this._setAlready = okFlag;

			//最大装着可能数
			_maxCameraCount = maxCamera;
        }

        /// <summary>
        /// 読み込みイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MiddleItemEquipmentHd600CameraSettingForm_Load(object sender, EventArgs e)
        {
            // メソッド呼び出しログ
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG,
                "MiddleItemEquipmentHd600CameraSettingForm.MiddleItemEquipmentHd600CameraSettingForm_Load() Start");

            // 処理中カーソル
            Cursor oldCursor = Cursor.Current;
            // The wait cursor covers building the lists and binding all sixteen rows. It is
            // restored at the end of Load.
            Cursor.Current = Cursors.WaitCursor;

            // カメラ情報設定コントロールリストの作成
            CreateControlList();

            // 選択項目の初期化
            CreateSelectItems();

            // カメラ情報リストの値を設定
            SetCameraInfoList();

            // Every row gets the handler, including the rows disabled because their channel has no
            // model.
            foreach (KeyValuePair<int, ctlCameraInfo> ret in _ctlCameraInfoList)
            {
                // This is hooked after the items are bound, so the first owner-draw paint already
                // finds data. The combos are OwnerDrawFixed, so nothing shows text or icons
                // without this handler.
                ret.Value.PanTiltType.DrawItem += new DrawItemEventHandler(cboPanTiltType_DrawItem);
            }

            // カーソルを戻す
            Cursor.Current = oldCursor;

            // メソッド終了ログ
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG,
                "MiddleItemEquipmentHd600CameraSettingForm.MiddleItemEquipmentHd600CameraSettingForm_Load() End");
        }

        /// <summary>
        /// 【設定ボタン】動作設定～設定ボタン押下時の遷移に伴う動作を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // メソッド開始ログ
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG,
                "MiddleItemEquipmentHd600CameraSettingForm.btnSet_Click()");

            // 処理中カーソル
            Cursor oldCursor = Cursor.Current;
            // Each return path below sets the cursor back to oldCursor.
            Cursor.Current = Cursors.WaitCursor;

            // For this admin type nothing is validated or saved and the dialog stays open. The
            // cursor is restored before returning.
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                // Both the message text and the caption come from the Strings resource set that
                // _resourceManager loads.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                             _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                             MessageBoxButtons.OK, MessageBoxIcon.Information);
                Cursor.Current = oldCursor;

                // Returning here skips CheckCameraInfo, so no box is recoloured and DialogResult
                // is left unset.
                return;
            }

            // 現地員はここでチェック実施
            if (!CheckCameraInfo())
            {
                // By now CheckCameraInfo has already painted every failing box red. No model has
                // been changed yet, because the writes come after this check.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                         _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // カーソルを戻す
                Cursor.Current = oldCursor;
                // The dialog stays open, so the user can correct the red boxes and press set
                // again.
                return;
            }

            // カメラ情報設定
            ctlCameraInfo ctlCamera;
            // The loop runs over the models, not the rows. A model whose key has no row (outside 1
            // to 16) is left unchanged, and a row with no model was disabled at load and is never
            // read here.
            foreach (KeyValuePair<int, CameraModel> pair in _cameraInfoList)
            {
                // The lookup matches a model to its row by channel number, the shared key of both
                // sorted lists.
                if (_ctlCameraInfoList.TryGetValue(pair.Key, out ctlCamera))
                {
                    // The name is stored exactly as typed, since CheckCameraInfo accepted it
                    // above.
                    pair.Value.CameraName = ctlCamera.CameraName.Text;
                    // Catalog name, target, IP address, compression, resolution and frame rate
                    // are reloaded from this camera's own model, so each camera keeps its values.
                    IndependentCameraParameter(pair.Value);
                    pair.Value.DispCatalogName = _dispCatalogName;
                    // A row with no selection, such as a stored type not in _panTiltTypeItems,
                    // keeps the camera's current type.
                    pair.Value.PanTiltType = ctlCamera.PanTiltType.SelectedValue != null ? (int)ctlCamera.PanTiltType.SelectedValue : pair.Value.PanTiltType;
					pair.Value.GetTarget = _getTarget;
					pair.Value.IPAddress = _ipAddress;
					pair.Value.CompressType = _compressType;
					pair.Value.ResolutionType = _resolutionType;
					pair.Value.FrameRate = _frameRate;
					
                }
            }
            // The stored resolution value is 1-based, the combo index 0-based. Index 0 saves as 1,
            // index 1 saves as 2.
            _equipmentModel.LiveResolutionScreen1 = cboLiveResolution01.SelectedIndex + 1;
            // This saves the second combo, the four-way view. The first combo is saved on the line
            // above.
            _equipmentModel.LiveResolutionScreen4 = cboLiveResolution02.SelectedIndex + 1;
            // The caller reads OK as the signal that the models have been updated.
            this.DialogResult = DialogResult.OK;
            // Setting DialogResult before Close ends ShowDialog with OK. The cursor line after
            // this still runs once Close returns.
            this.Close();
            
            // カーソルを戻す
            Cursor.Current = oldCursor;
        }

        /// <summary>
        /// コンボボックスにアイコンを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboPanTiltType_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The index is -1 when there is no item to draw, such as an empty or unselected combo.
            // Indexing the item array with it would throw.
            if (e.Index == -1)
            {
                return;
            }

            // メソッド開始ログ
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG,
                "MiddleItemEquipmentHd600CameraSettingForm.cboPanTiltType_DrawItem()");

            Image image;
            // e.Index is looked up in the master item array rather than the combo's own items.
            // This holds only because every pan-tilt combo is bound to a clone of that array in
            // the same order.
            int index = IconManager.SerchCameraIconType(_panTiltTypeItems[e.Index].ItemValue);
            // The icon is read from the shared equipment image list at the position that
            // SerchCameraIconType returns for the item's value.
            image = IconManager.Instance.EquipmentImageList.Images[index];
            // This handler is attached only to the pan-tilt combos in Load, so the sender can be
            // cast to ComboBox.
            ComboBox myComboBox = (ComboBox)sender;
            // The icon is scaled to the item height minus a 1-pixel margin top and bottom, and
            // keeps its aspect ratio. With ItemHeight 18 and a 32x16 image, the rectangle is 32
            // wide and 16 high.
            Rectangle imageRectangle = new Rectangle(e.Bounds.Left + 1,
                                                        e.Bounds.Top + 1,
                                                        (myComboBox.ItemHeight - 2) * image.Width / image.Height,
                                                        myComboBox.ItemHeight - 2);
            // The text starts 3 pixels right of the icon and is centred vertically on the item
            // height.
            Rectangle textRectangle =
                new Rectangle(e.Bounds.Left + imageRectangle.Width + 3,
                              e.Bounds.Top + (myComboBox.ItemHeight - e.Font.Height) / 2,
                              e.Bounds.Width,
                              e.Bounds.Height);

            // The background is drawn first, so the highlight colour of a selected row lies under
            // the icon and text rather than over them.
            e.DrawBackground();
            e.Graphics.DrawImage(image, imageRectangle);
            // The text comes from the item's ToString, not from DisplayMember, so what the list
            // shows depends on how PanTiltTypeItem formats itself.
            e.Graphics.DrawString(
                myComboBox.Items[e.Index].ToString(),
                e.Font,
                new SolidBrush(e.ForeColor),
                textRectangle);

        }
        #endregion

        #region private method
        /// <summary>
        /// カメラ情報表示
        /// </summary>
        /// <returns></returns>
        private void SetCameraInfoList()
        {
            // メソッド呼び出しログ
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG,
                "MiddleItemEquipmentHd600CameraSettingForm.SetCameraInfoList()");

            foreach (KeyValuePair<int, ctlCameraInfo> camera in _ctlCameraInfoList)
            {
                // The pair is looked up by channel number in the camera list taken from the
                // equipment model.
                CameraModel csm;
                // A channel with no CameraModel is disabled. CheckCameraInfo skips disabled boxes,
                // and the save loop never touches them.
                if (_cameraInfoList.TryGetValue(camera.Key, out csm))
                {
                    camera.Value.CameraName.Text = camera.Value.CameraName.Equals(null) ? "" : csm.CameraName;

					//カメラライブ表示解像度の初期化
					IndependentCameraParameter(csm);

                    //パンチルト種別
                    camera.Value.PanTiltType.DataSource = _panTiltTypeItems.Clone();
                    // The model's value must match one of the eighteen item values, or the combo
                    // is left without a selection.
                    camera.Value.PanTiltType.SelectedValue = csm.PanTiltType;
                }
                else
                {
                    // A disabled row gets no data source, so its combo has no items and shows no
                    // selection.
                    camera.Value.CameraName.Enabled = false;
                    camera.Value.PanTiltType.Enabled = false;
                }
            }
        }

        /// <summary>
        /// カメラ情報設定コントロールリストの作成
        /// </summary>
        /// <returns></returns>
        private void CreateControlList()
        {
            // メソッド呼び出しログ
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG,
                "MiddleItemEquipmentHd600CameraSettingForm.CreateControlList()");

            // Both fields are assigned on every pass before Add, so the struct local is fully
            // assigned each time it is stored.
            ctlCameraInfo camera;
            // Keys 1 to 16 become the row keys. They match the camera list's keys, so a model and
            // a row pair up by channel number.
            for (int index = 1; index <= DISP_MAX_CAMERA_COUNT; index++)
            {
                // This gives a two-digit number with no sign, so 1 becomes "01" and 16 becomes
                // "16". The result must match the designer names such as txtCameraName01 and
                // cboPanTiltType16.
                string idx = index.ToString("00;00");
                // Every name from 01 to 16 must exist on the form. A missing one stores null, and
                // the code that later uses these controls has no null check.
                camera.CameraName = (TextBox)FindControl(this, "txtCameraName"  + idx);
                // A control with this name that is not a ComboBox would make this cast throw
                // InvalidCastException. A null result casts to null without an exception.
                camera.PanTiltType = (ComboBox)FindControl(this, "cboPanTiltType" + idx);
                // ctlCameraInfo is a struct, so Add stores a copy. Reusing one variable across
                // iterations does not make the entries share controls.
                _ctlCameraInfoList.Add(index, camera);
            }
        }

        /// <summary>
        /// コンポーネンツより任意のコンポーネントを捜す
        /// </summary>
        /// <param name="parent">捜す範囲の親コンポーネント</param>
        /// <param name="name">検索オブジェクト名</param>
        /// <returns></returns>
        public static Control FindControl(Control parent, string name)
        {
            // パラメータ引数チェック
            if (parent == null)
            {
                // A null parent is rejected with the method name as the parameter name, before any
                // search is made.
                throw new ArgumentNullException("MiddleItemEquipmentHd600CameraSettingForm.FindControl");
            }

            // 戻り値用コントロールと多階層コントロールを作成
            Control control = null;
            // Controls.Find is called with searchAllChildren true because each text box and combo
            // sits inside a panel, inside a table, inside the split container, and not directly on
            // the form.
            Control[] controls;

            // 子コントロールを検索(最下層の子の子の子まで調査)
            controls = parent.Controls.Find(name, true);

            // 制御項目が取得できているかチェック
            if (controls.Length > 0)
            {
                // コントロールリストの先頭コントロールを取得
                control = controls[0];
            }

            // コントロールが見つかっている場合はコントロールを
            if (control != null)
            {
                // コントロールを返す
                return control;
            }

            // Reached only when no control with that name exists anywhere under the parent. When
            // several match, the first one in the result array is returned.
            return null;
        }

        /// <summary>
        /// 選択項目の作成
        /// </summary>
        /// <returns></returns>
        private void CreateSelectItems()
        {
            // メソッド呼び出しログ
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG,
                "MiddleItemEquipmentHd600CameraSettingForm.CreateSelectItems()");

            // This order sets the display order in each combo, and DrawItem relies on the same
            // order when it maps a row index to an icon.
            _panTiltTypeItems[0] = new PanTiltTypeItem((int)PanTiltTypeItem.PanTiltType.Stationary);
            // The index of each entry here is the row index that DrawItem receives for that type,
            // for example index 1 for HCM601.
            _panTiltTypeItems[1] = new PanTiltTypeItem((int)PanTiltTypeItem.PanTiltType.HCM601);
            _panTiltTypeItems[2] = new PanTiltTypeItem((int)PanTiltTypeItem.PanTiltType.HCM581B);
            _panTiltTypeItems[3] = new PanTiltTypeItem((int)PanTiltTypeItem.PanTiltType.HCM581);
            _panTiltTypeItems[4] = new PanTiltTypeItem((int)PanTiltTypeItem.PanTiltType.J300A);
            _panTiltTypeItems[5] = new PanTiltTypeItem((int)PanTiltTypeItem.PanTiltType.HCM280A);
            _panTiltTypeItems[6] = new PanTiltTypeItem((int)PanTiltTypeItem.PanTiltType.C2600v2);
            _panTiltTypeItems[7] = new PanTiltTypeItem((int)PanTiltTypeItem.PanTiltType.AW110);
            _panTiltTypeItems[8] = new PanTiltTypeItem((int)PanTiltTypeItem.PanTiltType.AW610_PowerZoomA12_8mm);
            _panTiltTypeItems[9] = new PanTiltTypeItem((int)PanTiltTypeItem.PanTiltType.AW610_PowerZoomA20_8mm);
            _panTiltTypeItems[10] = new PanTiltTypeItem((int)PanTiltTypeItem.PanTiltType.AW610_MicroNikkor);
            _panTiltTypeItems[11] = new PanTiltTypeItem((int)PanTiltTypeItem.PanTiltType.C2610v2);
            _panTiltTypeItems[12] = new PanTiltTypeItem((int)PanTiltTypeItem.PanTiltType.AW150);
            _panTiltTypeItems[13] = new PanTiltTypeItem((int)PanTiltTypeItem.PanTiltType.AW610_18x);
            _panTiltTypeItems[14] = new PanTiltTypeItem((int)PanTiltTypeItem.PanTiltType.PUS5230);
            _panTiltTypeItems[15] = new PanTiltTypeItem((int)PanTiltTypeItem.PanTiltType.PUS5240);          
            _panTiltTypeItems[16] = new PanTiltTypeItem((int)PanTiltTypeItem.PanTiltType.PUS5246);
            // All eighteen slots are filled, so no null entry reaches a combo's data source or the
            // icon lookup in DrawItem.
            _panTiltTypeItems[17] = new PanTiltTypeItem((int)PanTiltTypeItem.PanTiltType.PUS5247);


			// ライブ解像度
			_liveResolutionItems[0] = new LiveResolutionItem((int)LiveResolutionItem.LiveResolution.Screen1);
			// Screen1 comes first and Screen4 second, so an index plus one gives 1 for Screen1 and
			// 2 for Screen4.
			_liveResolutionItems[1] = new LiveResolutionItem((int)LiveResolutionItem.LiveResolution.Screen4);

			// Each combo gets its own clone, so the two drop-downs do not share one binding
			// position and can hold different selections.
			cboLiveResolution01.DataSource = _liveResolutionItems.Clone();
            // Array.Clone copies the array but not the items, so both combos list the same
            // LiveResolutionItem objects.
            cboLiveResolution02.DataSource = _liveResolutionItems.Clone();
          
            // This reverses the +1 made when saving. A stored 1 selects index 0. A stored 0 gives
            // -1, which leaves nothing selected. Anything above 2 is outside the two items and
            // throws.
            cboLiveResolution01.SelectedIndex = _equipmentModel.LiveResolutionScreen1 - 1;
            // Setting SelectedIndex here overrides whatever the binding selected. For example, a
            // stored LiveResolutionScreen4 of 2 selects index 1, the Screen4 item.
            cboLiveResolution02.SelectedIndex = _equipmentModel.LiveResolutionScreen4 - 1;

            // 未定
            _unknownItems[0] = new UnknownItem((int)UnknownItem.Unknown.DefaultSaveValue);
        }

        /// <summary>
        /// 入力値が適切かチェックする
        /// </summary>
        private bool CheckCameraInfo()
        {
            // メソッド呼び出しログ
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG,
                "MiddleItemEquipmentHd600CameraSettingForm.CheckCameraInfo()");

            // Starts as true and only ever becomes false, so one bad name fails the whole check.
            bool bRslt = true;
            // Rows are visited in channel order, 1 to 16, and every row is visited even after one
            // fails.
            foreach (KeyValuePair<int, ctlCameraInfo> ret in _ctlCameraInfoList)
            {
                // A row disabled at load because its channel has no model is never checked or
                // recoloured.
                if (ret.Value.CameraName.Enabled)
                {
                    // The name is checked against the bounds 1 and 16 passed to CheckStringName.
                    CheckStringName chkIdt = new CheckStringName(ret.Value.CameraName.Text,
                                                                 1,
                                                                 16);
                    // A box fails only if it is enabled, its channel has a model, and the check
                    // rejects its text. A failing box is turned red, and checking goes on so every
                    // bad box is marked in one pass.
                    if (_cameraInfoList.ContainsKey(ret.Key) && !chkIdt.CheckInputData())
                    {
                        bRslt = false;
                        ret.Value.CameraName.BackColor = Color.Red;
                    }
                    else
                    {
                        // Only a box that was marked red is reset, so a passing box keeps any
                        // other background colour it has.
                        if (ret.Value.CameraName.BackColor.Equals(Color.Red))
                        {
                            // SystemColors.Window returns a box that passed after an earlier
                            // failure to the standard text box background.
                            ret.Value.CameraName.BackColor = SystemColors.Window;
                        }
                    }
                }
            }
            // True only when every enabled row that has a model holds an accepted name, and false
            // when at least one failed.
            return bRslt;
        }

		/// <summary>
		/// カメラライブ表示解像度の初期化
		/// </summary>
		/// <param name="cameraInfo">カメラ情報クラス</param>
		private void IndependentCameraParameter(CameraModel cameraInfo)
        {
            // Each call overwrites all six fields, so they hold only the values of the camera
            // passed last. In SetCameraInfoList that is the last bound channel. In the save loop
            // each camera's values are read in and written straight back to the same camera.
            _ipAddress = cameraInfo.IPAddress;
            _getTarget = cameraInfo.GetTarget;
			_dispCatalogName = cameraInfo.DispCatalogName;
			_compressType = cameraInfo.CompressType;
			_resolutionType = cameraInfo.ResolutionType;
			_frameRate = cameraInfo.FrameRate;
        }
        #endregion
        /// <summary>
        /// カメラ情報用構造体
        /// </summary>
        private struct ctlCameraInfo
        {
            /// <summary>
            /// Set in CreateControlList to the designer text box with the same two-digit channel
            /// suffix.
            /// </summary>
            public TextBox CameraName;		       //0 カメラ名
            /// <summary>
            /// Set to the matching owner-drawn combo, which is bound in SetCameraInfoList and drawn
            /// by cboPanTiltType_DrawItem.
            /// </summary>
            public ComboBox PanTiltType;           //1 パンチルトタイプ
		}

		#region IDisposable Support

		/// <summary>
		/// 広域開放
		/// </summary>
		/// <param name="disposing">広域開放フラグ</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container, then the form's own controls through
			// the base class.
			if (disposing && (components != null))
			{
				// Disposes the components held by the designer container.
				components.Dispose();
			}
			// The base Form disposes the child controls added in InitializeComponent, so they need
			// no separate disposal here.
			base.Dispose(disposing);
		}

		#endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 画面部品の初期化
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MiddleItemEquipmentHd600CameraSettingForm));
            this.splitContainer1 = new SplitContainer();
            this.lblTitle = new Label();
            this.pnlCameraListPage = new Panel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.label2 = new Label();
            this.panel2 = new Panel();
            this.cboLiveResolution02 = new ComboBox();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.cboLiveResolution01 = new ComboBox();
            this.btnSet = new Button();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblChannel = new Label();
            this.lblChannel1 = new Label();
            this.lblChannel2 = new Label();
            this.lblChannel3 = new Label();
            this.lblChannel5 = new Label();
            this.lblChannel6 = new Label();
            this.lblChannel7 = new Label();
            this.lblChannel8 = new Label();
            this.lblChannel9 = new Label();
            this.lblChannel10 = new Label();
            this.lblChannel11 = new Label();
            this.lblChannel12 = new Label();
            this.lblChannel13 = new Label();
            this.lblChannel14 = new Label();
            this.lblChannel15 = new Label();
            this.lblChannel16 = new Label();
            this.lblChannel17 = new Label();
            this.lblCameraTitlev = new Label();
            this.lblPanTiltType = new Label();
            this.pnlCameraTitle1 = new Panel();
            this.txtCameraName01 = new TextBox();
            this.pnlCameraTitle2 = new Panel();
            this.txtCameraName02 = new TextBox();
            this.pnlCameraTitle3 = new Panel();
            this.txtCameraName03 = new TextBox();
            this.pnlCameraTitle4 = new Panel();
            this.txtCameraName04 = new TextBox();
            this.pnlCameraTitle5 = new Panel();
            this.txtCameraName05 = new TextBox();
            this.pnlCameraTitle6 = new Panel();
            this.txtCameraName06 = new TextBox();
            this.pnlCameraTitle7 = new Panel();
            this.txtCameraName07 = new TextBox();
            this.pnlCameraTitle8 = new Panel();
            this.txtCameraName08 = new TextBox();
            this.pnlCameraTitle9 = new Panel();
            this.txtCameraName09 = new TextBox();
            this.pnlCameraTitle10 = new Panel();
            this.txtCameraName10 = new TextBox();
            this.pnlCameraTitle11 = new Panel();
            this.txtCameraName11 = new TextBox();
            this.pnlCameraTitle12 = new Panel();
            this.txtCameraName12 = new TextBox();
            this.pnlCameraTitle13 = new Panel();
            this.txtCameraName13 = new TextBox();
            this.pnlCameraTitle14 = new Panel();
            this.txtCameraName14 = new TextBox();
            this.pnlCameraTitle15 = new Panel();
            this.txtCameraName15 = new TextBox();
            this.pnlCameraTitle16 = new Panel();
            this.txtCameraName16 = new TextBox();
            this.panPanTiltType1 = new Panel();
            this.cboPanTiltType01 = new ComboBox();
            this.panPanTiltType2 = new Panel();
            this.cboPanTiltType02 = new ComboBox();
            this.panPanTiltType3 = new Panel();
            this.cboPanTiltType03 = new ComboBox();
            this.panPanTiltType4 = new Panel();
            this.cboPanTiltType04 = new ComboBox();
            this.panPanTiltType5 = new Panel();
            this.cboPanTiltType05 = new ComboBox();
            this.panPanTiltType6 = new Panel();
            this.cboPanTiltType06 = new ComboBox();
            this.panPanTiltType7 = new Panel();
            this.cboPanTiltType07 = new ComboBox();
            this.panPanTiltType8 = new Panel();
            this.cboPanTiltType08 = new ComboBox();
            this.panPanTiltType9 = new Panel();
            this.cboPanTiltType09 = new ComboBox();
            this.panPanTiltType10 = new Panel();
            this.cboPanTiltType10 = new ComboBox();
            this.panPanTiltType11 = new Panel();
            this.cboPanTiltType11 = new ComboBox();
            this.panPanTiltType12 = new Panel();
            this.cboPanTiltType12 = new ComboBox();
            this.panPanTiltType13 = new Panel();
            this.cboPanTiltType13 = new ComboBox();
            this.panPanTiltType14 = new Panel();
            this.cboPanTiltType14 = new ComboBox();
            this.panPanTiltType15 = new Panel();
            this.cboPanTiltType15 = new ComboBox();
            this.panPanTiltType16 = new Panel();
            this.cboPanTiltType16 = new ComboBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlCameraListPage.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlCameraTitle1.SuspendLayout();
            this.pnlCameraTitle2.SuspendLayout();
            this.pnlCameraTitle3.SuspendLayout();
            this.pnlCameraTitle4.SuspendLayout();
            this.pnlCameraTitle5.SuspendLayout();
            this.pnlCameraTitle6.SuspendLayout();
            this.pnlCameraTitle7.SuspendLayout();
            this.pnlCameraTitle8.SuspendLayout();
            this.pnlCameraTitle9.SuspendLayout();
            this.pnlCameraTitle10.SuspendLayout();
            this.pnlCameraTitle11.SuspendLayout();
            this.pnlCameraTitle12.SuspendLayout();
            this.pnlCameraTitle13.SuspendLayout();
            this.pnlCameraTitle14.SuspendLayout();
            this.pnlCameraTitle15.SuspendLayout();
            this.pnlCameraTitle16.SuspendLayout();
            this.panPanTiltType1.SuspendLayout();
            this.panPanTiltType2.SuspendLayout();
            this.panPanTiltType3.SuspendLayout();
            this.panPanTiltType4.SuspendLayout();
            this.panPanTiltType5.SuspendLayout();
            this.panPanTiltType6.SuspendLayout();
            this.panPanTiltType7.SuspendLayout();
            this.panPanTiltType8.SuspendLayout();
            this.panPanTiltType9.SuspendLayout();
            this.panPanTiltType10.SuspendLayout();
            this.panPanTiltType11.SuspendLayout();
            this.panPanTiltType12.SuspendLayout();
            this.panPanTiltType13.SuspendLayout();
            this.panPanTiltType14.SuspendLayout();
            this.panPanTiltType15.SuspendLayout();
            this.panPanTiltType16.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = Color.FromArgb(35, 63, 96);
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.BackColor = Color.FromArgb(35, 63, 96);
            this.splitContainer1.Panel1.Controls.Add(this.lblTitle);
            this.splitContainer1.Panel2.BackgroundImage = Properties.Resources.b_background;
            this.splitContainer1.Panel2.Controls.Add(this.pnlCameraListPage);
            this.splitContainer1.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // pnlCameraListPage
            // 
            this.pnlCameraListPage.BackColor = Color.FromArgb(54, 84, 120);
            this.pnlCameraListPage.Controls.Add(this.tableLayoutPanel2);
            this.pnlCameraListPage.Controls.Add(this.btnSet);
            this.pnlCameraListPage.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.pnlCameraListPage, "pnlCameraListPage");
            this.pnlCameraListPage.Name = "pnlCameraListPage";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = Color.FromArgb(34, 63, 95);
            this.label2.ForeColor = Color.White;
            this.label2.Name = "label2";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(196, 212, 235);
            this.panel2.Controls.Add(this.cboLiveResolution02);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // cboLiveResolution02
            // 
            this.cboLiveResolution02.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboLiveResolution02.FormattingEnabled = true;
            resources.ApplyResources(this.cboLiveResolution02, "cboLiveResolution02");
            this.cboLiveResolution02.Name = "cboLiveResolution02";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.FromArgb(34, 63, 95);
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(196, 212, 235);
            this.panel1.Controls.Add(this.cboLiveResolution01);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cboLiveResolution01
            // 
            this.cboLiveResolution01.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboLiveResolution01.FormattingEnabled = true;
            resources.ApplyResources(this.cboLiveResolution01, "cboLiveResolution01");
            this.cboLiveResolution01.Name = "cboLiveResolution01";
            // 
            // btnSet
            // 
            this.btnSet.BackColor = SystemColors.Control;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblChannel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel6, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel7, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel8, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel9, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel10, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel11, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel12, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel13, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel14, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel15, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel16, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel17, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.lblCameraTitlev, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPanTiltType, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle4, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle5, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle6, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle7, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle8, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle9, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle10, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle11, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle12, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle13, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle14, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle15, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle16, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType3, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType4, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType5, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType6, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType7, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType8, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType9, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType10, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType11, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType12, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType13, 2, 13);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType14, 2, 14);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType15, 2, 15);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType16, 2, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblChannel
            // 
            this.lblChannel.AutoEllipsis = true;
            this.lblChannel.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblChannel, "lblChannel");
            this.lblChannel.ForeColor = Color.White;
            this.lblChannel.Name = "lblChannel";
            // 
            // lblChannel1
            // 
            this.lblChannel1.AutoEllipsis = true;
            this.lblChannel1.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblChannel1, "lblChannel1");
            this.lblChannel1.ForeColor = Color.White;
            this.lblChannel1.Name = "lblChannel1";
            // 
            // lblChannel2
            // 
            this.lblChannel2.AutoEllipsis = true;
            this.lblChannel2.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblChannel2, "lblChannel2");
            this.lblChannel2.ForeColor = Color.White;
            this.lblChannel2.Name = "lblChannel2";
            // 
            // lblChannel3
            // 
            this.lblChannel3.AutoEllipsis = true;
            this.lblChannel3.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblChannel3, "lblChannel3");
            this.lblChannel3.ForeColor = Color.White;
            this.lblChannel3.Name = "lblChannel3";
            // 
            // lblChannel5
            // 
            this.lblChannel5.AutoEllipsis = true;
            this.lblChannel5.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblChannel5, "lblChannel5");
            this.lblChannel5.ForeColor = Color.White;
            this.lblChannel5.Name = "lblChannel5";
            // 
            // lblChannel6
            // 
            this.lblChannel6.AutoEllipsis = true;
            this.lblChannel6.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblChannel6, "lblChannel6");
            this.lblChannel6.ForeColor = Color.White;
            this.lblChannel6.Name = "lblChannel6";
            // 
            // lblChannel7
            // 
            this.lblChannel7.AutoEllipsis = true;
            this.lblChannel7.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblChannel7, "lblChannel7");
            this.lblChannel7.ForeColor = Color.White;
            this.lblChannel7.Name = "lblChannel7";
            // 
            // lblChannel8
            // 
            this.lblChannel8.AutoEllipsis = true;
            this.lblChannel8.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblChannel8, "lblChannel8");
            this.lblChannel8.ForeColor = Color.White;
            this.lblChannel8.Name = "lblChannel8";
            // 
            // lblChannel9
            // 
            this.lblChannel9.AutoEllipsis = true;
            this.lblChannel9.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblChannel9, "lblChannel9");
            this.lblChannel9.ForeColor = Color.White;
            this.lblChannel9.Name = "lblChannel9";
            // 
            // lblChannel10
            // 
            this.lblChannel10.AutoEllipsis = true;
            this.lblChannel10.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblChannel10, "lblChannel10");
            this.lblChannel10.ForeColor = Color.White;
            this.lblChannel10.Name = "lblChannel10";
            // 
            // lblChannel11
            // 
            this.lblChannel11.AutoEllipsis = true;
            this.lblChannel11.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblChannel11, "lblChannel11");
            this.lblChannel11.ForeColor = Color.White;
            this.lblChannel11.Name = "lblChannel11";
            // 
            // lblChannel12
            // 
            this.lblChannel12.AutoEllipsis = true;
            this.lblChannel12.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblChannel12, "lblChannel12");
            this.lblChannel12.ForeColor = Color.White;
            this.lblChannel12.Name = "lblChannel12";
            // 
            // lblChannel13
            // 
            this.lblChannel13.AutoEllipsis = true;
            this.lblChannel13.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblChannel13, "lblChannel13");
            this.lblChannel13.ForeColor = Color.White;
            this.lblChannel13.Name = "lblChannel13";
            // 
            // lblChannel14
            // 
            this.lblChannel14.AutoEllipsis = true;
            this.lblChannel14.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblChannel14, "lblChannel14");
            this.lblChannel14.ForeColor = Color.White;
            this.lblChannel14.Name = "lblChannel14";
            // 
            // lblChannel15
            // 
            this.lblChannel15.AutoEllipsis = true;
            this.lblChannel15.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblChannel15, "lblChannel15");
            this.lblChannel15.ForeColor = Color.White;
            this.lblChannel15.Name = "lblChannel15";
            // 
            // lblChannel16
            // 
            this.lblChannel16.AutoEllipsis = true;
            this.lblChannel16.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblChannel16, "lblChannel16");
            this.lblChannel16.ForeColor = Color.White;
            this.lblChannel16.Name = "lblChannel16";
            // 
            // lblChannel17
            // 
            this.lblChannel17.AutoEllipsis = true;
            this.lblChannel17.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblChannel17, "lblChannel17");
            this.lblChannel17.ForeColor = Color.White;
            this.lblChannel17.Name = "lblChannel17";
            // 
            // lblCameraTitlev
            // 
            this.lblCameraTitlev.AutoEllipsis = true;
            this.lblCameraTitlev.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCameraTitlev, "lblCameraTitlev");
            this.lblCameraTitlev.ForeColor = Color.White;
            this.lblCameraTitlev.Name = "lblCameraTitlev";
            // 
            // lblPanTiltType
            // 
            this.lblPanTiltType.AutoEllipsis = true;
            this.lblPanTiltType.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblPanTiltType, "lblPanTiltType");
            this.lblPanTiltType.ForeColor = Color.White;
            this.lblPanTiltType.Name = "lblPanTiltType";
            // 
            // pnlCameraTitle1
            // 
            this.pnlCameraTitle1.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle1.Controls.Add(this.txtCameraName01);
            resources.ApplyResources(this.pnlCameraTitle1, "pnlCameraTitle1");
            this.pnlCameraTitle1.Name = "pnlCameraTitle1";
            // 
            // txtCameraName01
            // 
            resources.ApplyResources(this.txtCameraName01, "txtCameraName01");
            this.txtCameraName01.Name = "txtCameraName01";
            // 
            // pnlCameraTitle2
            // 
            this.pnlCameraTitle2.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle2.Controls.Add(this.txtCameraName02);
            resources.ApplyResources(this.pnlCameraTitle2, "pnlCameraTitle2");
            this.pnlCameraTitle2.Name = "pnlCameraTitle2";
            // 
            // txtCameraName02
            // 
            resources.ApplyResources(this.txtCameraName02, "txtCameraName02");
            this.txtCameraName02.Name = "txtCameraName02";
            // 
            // pnlCameraTitle3
            // 
            this.pnlCameraTitle3.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle3.Controls.Add(this.txtCameraName03);
            resources.ApplyResources(this.pnlCameraTitle3, "pnlCameraTitle3");
            this.pnlCameraTitle3.Name = "pnlCameraTitle3";
            // 
            // txtCameraName03
            // 
            resources.ApplyResources(this.txtCameraName03, "txtCameraName03");
            this.txtCameraName03.Name = "txtCameraName03";
            // 
            // pnlCameraTitle4
            // 
            this.pnlCameraTitle4.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle4.Controls.Add(this.txtCameraName04);
            resources.ApplyResources(this.pnlCameraTitle4, "pnlCameraTitle4");
            this.pnlCameraTitle4.Name = "pnlCameraTitle4";
            // 
            // txtCameraName04
            // 
            resources.ApplyResources(this.txtCameraName04, "txtCameraName04");
            this.txtCameraName04.Name = "txtCameraName04";
            // 
            // pnlCameraTitle5
            // 
            this.pnlCameraTitle5.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle5.Controls.Add(this.txtCameraName05);
            resources.ApplyResources(this.pnlCameraTitle5, "pnlCameraTitle5");
            this.pnlCameraTitle5.Name = "pnlCameraTitle5";
            // 
            // txtCameraName05
            // 
            resources.ApplyResources(this.txtCameraName05, "txtCameraName05");
            this.txtCameraName05.Name = "txtCameraName05";
            // 
            // pnlCameraTitle6
            // 
            this.pnlCameraTitle6.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle6.Controls.Add(this.txtCameraName06);
            resources.ApplyResources(this.pnlCameraTitle6, "pnlCameraTitle6");
            this.pnlCameraTitle6.Name = "pnlCameraTitle6";
            // 
            // txtCameraName06
            // 
            resources.ApplyResources(this.txtCameraName06, "txtCameraName06");
            this.txtCameraName06.Name = "txtCameraName06";
            // 
            // pnlCameraTitle7
            // 
            this.pnlCameraTitle7.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle7.Controls.Add(this.txtCameraName07);
            resources.ApplyResources(this.pnlCameraTitle7, "pnlCameraTitle7");
            this.pnlCameraTitle7.Name = "pnlCameraTitle7";
            // 
            // txtCameraName07
            // 
            resources.ApplyResources(this.txtCameraName07, "txtCameraName07");
            this.txtCameraName07.Name = "txtCameraName07";
            // 
            // pnlCameraTitle8
            // 
            this.pnlCameraTitle8.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle8.Controls.Add(this.txtCameraName08);
            resources.ApplyResources(this.pnlCameraTitle8, "pnlCameraTitle8");
            this.pnlCameraTitle8.Name = "pnlCameraTitle8";
            // 
            // txtCameraName08
            // 
            resources.ApplyResources(this.txtCameraName08, "txtCameraName08");
            this.txtCameraName08.Name = "txtCameraName08";
            // 
            // pnlCameraTitle9
            // 
            this.pnlCameraTitle9.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle9.Controls.Add(this.txtCameraName09);
            resources.ApplyResources(this.pnlCameraTitle9, "pnlCameraTitle9");
            this.pnlCameraTitle9.Name = "pnlCameraTitle9";
            // 
            // txtCameraName09
            // 
            resources.ApplyResources(this.txtCameraName09, "txtCameraName09");
            this.txtCameraName09.Name = "txtCameraName09";
            // 
            // pnlCameraTitle10
            // 
            this.pnlCameraTitle10.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle10.Controls.Add(this.txtCameraName10);
            resources.ApplyResources(this.pnlCameraTitle10, "pnlCameraTitle10");
            this.pnlCameraTitle10.Name = "pnlCameraTitle10";
            // 
            // txtCameraName10
            // 
            resources.ApplyResources(this.txtCameraName10, "txtCameraName10");
            this.txtCameraName10.Name = "txtCameraName10";
            // 
            // pnlCameraTitle11
            // 
            this.pnlCameraTitle11.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle11.Controls.Add(this.txtCameraName11);
            resources.ApplyResources(this.pnlCameraTitle11, "pnlCameraTitle11");
            this.pnlCameraTitle11.Name = "pnlCameraTitle11";
            // 
            // txtCameraName11
            // 
            resources.ApplyResources(this.txtCameraName11, "txtCameraName11");
            this.txtCameraName11.Name = "txtCameraName11";
            // 
            // pnlCameraTitle12
            // 
            this.pnlCameraTitle12.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle12.Controls.Add(this.txtCameraName12);
            resources.ApplyResources(this.pnlCameraTitle12, "pnlCameraTitle12");
            this.pnlCameraTitle12.Name = "pnlCameraTitle12";
            // 
            // txtCameraName12
            // 
            resources.ApplyResources(this.txtCameraName12, "txtCameraName12");
            this.txtCameraName12.Name = "txtCameraName12";
            // 
            // pnlCameraTitle13
            // 
            this.pnlCameraTitle13.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle13.Controls.Add(this.txtCameraName13);
            resources.ApplyResources(this.pnlCameraTitle13, "pnlCameraTitle13");
            this.pnlCameraTitle13.Name = "pnlCameraTitle13";
            // 
            // txtCameraName13
            // 
            resources.ApplyResources(this.txtCameraName13, "txtCameraName13");
            this.txtCameraName13.Name = "txtCameraName13";
            // 
            // pnlCameraTitle14
            // 
            this.pnlCameraTitle14.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle14.Controls.Add(this.txtCameraName14);
            resources.ApplyResources(this.pnlCameraTitle14, "pnlCameraTitle14");
            this.pnlCameraTitle14.Name = "pnlCameraTitle14";
            // 
            // txtCameraName14
            // 
            resources.ApplyResources(this.txtCameraName14, "txtCameraName14");
            this.txtCameraName14.Name = "txtCameraName14";
            // 
            // pnlCameraTitle15
            // 
            this.pnlCameraTitle15.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle15.Controls.Add(this.txtCameraName15);
            resources.ApplyResources(this.pnlCameraTitle15, "pnlCameraTitle15");
            this.pnlCameraTitle15.Name = "pnlCameraTitle15";
            // 
            // txtCameraName15
            // 
            resources.ApplyResources(this.txtCameraName15, "txtCameraName15");
            this.txtCameraName15.Name = "txtCameraName15";
            // 
            // pnlCameraTitle16
            // 
            this.pnlCameraTitle16.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle16.Controls.Add(this.txtCameraName16);
            resources.ApplyResources(this.pnlCameraTitle16, "pnlCameraTitle16");
            this.pnlCameraTitle16.Name = "pnlCameraTitle16";
            // 
            // txtCameraName16
            // 
            resources.ApplyResources(this.txtCameraName16, "txtCameraName16");
            this.txtCameraName16.Name = "txtCameraName16";
            // 
            // panPanTiltType1
            // 
            this.panPanTiltType1.BackColor = Color.FromArgb(196, 212, 235);
            this.panPanTiltType1.Controls.Add(this.cboPanTiltType01);
            resources.ApplyResources(this.panPanTiltType1, "panPanTiltType1");
            this.panPanTiltType1.Name = "panPanTiltType1";
            // 
            // cboPanTiltType01
            // 
            this.cboPanTiltType01.DisplayMember = "ItemName";
            this.cboPanTiltType01.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboPanTiltType01.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPanTiltType01.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType01, "cboPanTiltType01");
            this.cboPanTiltType01.Name = "cboPanTiltType01";
            this.cboPanTiltType01.ValueMember = "itemValue";
            // 
            // panPanTiltType2
            // 
            this.panPanTiltType2.BackColor = Color.FromArgb(196, 212, 235);
            this.panPanTiltType2.Controls.Add(this.cboPanTiltType02);
            resources.ApplyResources(this.panPanTiltType2, "panPanTiltType2");
            this.panPanTiltType2.Name = "panPanTiltType2";
            // 
            // cboPanTiltType02
            // 
            this.cboPanTiltType02.DisplayMember = "ItemName";
            this.cboPanTiltType02.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboPanTiltType02.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPanTiltType02.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType02, "cboPanTiltType02");
            this.cboPanTiltType02.Name = "cboPanTiltType02";
            this.cboPanTiltType02.ValueMember = "ItemValue";
            // 
            // panPanTiltType3
            // 
            this.panPanTiltType3.BackColor = Color.FromArgb(196, 212, 235);
            this.panPanTiltType3.Controls.Add(this.cboPanTiltType03);
            resources.ApplyResources(this.panPanTiltType3, "panPanTiltType3");
            this.panPanTiltType3.Name = "panPanTiltType3";
            // 
            // cboPanTiltType03
            // 
            this.cboPanTiltType03.DisplayMember = "ItemName";
            this.cboPanTiltType03.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboPanTiltType03.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPanTiltType03.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType03, "cboPanTiltType03");
            this.cboPanTiltType03.Name = "cboPanTiltType03";
            this.cboPanTiltType03.ValueMember = "ItemValue";
            // 
            // panPanTiltType4
            // 
            this.panPanTiltType4.BackColor = Color.FromArgb(196, 212, 235);
            this.panPanTiltType4.Controls.Add(this.cboPanTiltType04);
            resources.ApplyResources(this.panPanTiltType4, "panPanTiltType4");
            this.panPanTiltType4.Name = "panPanTiltType4";
            // 
            // cboPanTiltType04
            // 
            this.cboPanTiltType04.DisplayMember = "ItemName";
            this.cboPanTiltType04.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboPanTiltType04.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPanTiltType04.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType04, "cboPanTiltType04");
            this.cboPanTiltType04.Name = "cboPanTiltType04";
            this.cboPanTiltType04.ValueMember = "ItemValue";
            // 
            // panPanTiltType5
            // 
            this.panPanTiltType5.BackColor = Color.FromArgb(196, 212, 235);
            this.panPanTiltType5.Controls.Add(this.cboPanTiltType05);
            resources.ApplyResources(this.panPanTiltType5, "panPanTiltType5");
            this.panPanTiltType5.Name = "panPanTiltType5";
            // 
            // cboPanTiltType05
            // 
            this.cboPanTiltType05.DisplayMember = "ItemName";
            this.cboPanTiltType05.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboPanTiltType05.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPanTiltType05.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType05, "cboPanTiltType05");
            this.cboPanTiltType05.Name = "cboPanTiltType05";
            this.cboPanTiltType05.ValueMember = "ItemValue";
            // 
            // panPanTiltType6
            // 
            this.panPanTiltType6.BackColor = Color.FromArgb(196, 212, 235);
            this.panPanTiltType6.Controls.Add(this.cboPanTiltType06);
            resources.ApplyResources(this.panPanTiltType6, "panPanTiltType6");
            this.panPanTiltType6.Name = "panPanTiltType6";
            // 
            // cboPanTiltType06
            // 
            this.cboPanTiltType06.DisplayMember = "ItemName";
            this.cboPanTiltType06.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboPanTiltType06.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPanTiltType06.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType06, "cboPanTiltType06");
            this.cboPanTiltType06.Name = "cboPanTiltType06";
            this.cboPanTiltType06.ValueMember = "ItemValue";
            // 
            // panPanTiltType7
            // 
            this.panPanTiltType7.BackColor = Color.FromArgb(196, 212, 235);
            this.panPanTiltType7.Controls.Add(this.cboPanTiltType07);
            resources.ApplyResources(this.panPanTiltType7, "panPanTiltType7");
            this.panPanTiltType7.Name = "panPanTiltType7";
            // 
            // cboPanTiltType07
            // 
            this.cboPanTiltType07.DisplayMember = "ItemName";
            this.cboPanTiltType07.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboPanTiltType07.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPanTiltType07.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType07, "cboPanTiltType07");
            this.cboPanTiltType07.Name = "cboPanTiltType07";
            this.cboPanTiltType07.ValueMember = "ItemValue";
            // 
            // panPanTiltType8
            // 
            this.panPanTiltType8.BackColor = Color.FromArgb(196, 212, 235);
            this.panPanTiltType8.Controls.Add(this.cboPanTiltType08);
            resources.ApplyResources(this.panPanTiltType8, "panPanTiltType8");
            this.panPanTiltType8.Name = "panPanTiltType8";
            // 
            // cboPanTiltType08
            // 
            this.cboPanTiltType08.DisplayMember = "ItemName";
            this.cboPanTiltType08.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboPanTiltType08.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPanTiltType08.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType08, "cboPanTiltType08");
            this.cboPanTiltType08.Name = "cboPanTiltType08";
            this.cboPanTiltType08.ValueMember = "ItemValue";
            // 
            // panPanTiltType9
            // 
            this.panPanTiltType9.BackColor = Color.FromArgb(196, 212, 235);
            this.panPanTiltType9.Controls.Add(this.cboPanTiltType09);
            resources.ApplyResources(this.panPanTiltType9, "panPanTiltType9");
            this.panPanTiltType9.Name = "panPanTiltType9";
            // 
            // cboPanTiltType09
            // 
            this.cboPanTiltType09.DisplayMember = "ItemName";
            this.cboPanTiltType09.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboPanTiltType09.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPanTiltType09.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType09, "cboPanTiltType09");
            this.cboPanTiltType09.Name = "cboPanTiltType09";
            this.cboPanTiltType09.ValueMember = "ItemValue";
            // 
            // panPanTiltType10
            // 
            this.panPanTiltType10.BackColor = Color.FromArgb(196, 212, 235);
            this.panPanTiltType10.Controls.Add(this.cboPanTiltType10);
            resources.ApplyResources(this.panPanTiltType10, "panPanTiltType10");
            this.panPanTiltType10.Name = "panPanTiltType10";
            // 
            // cboPanTiltType10
            // 
            this.cboPanTiltType10.DisplayMember = "ItemName";
            this.cboPanTiltType10.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboPanTiltType10.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPanTiltType10.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType10, "cboPanTiltType10");
            this.cboPanTiltType10.Name = "cboPanTiltType10";
            this.cboPanTiltType10.ValueMember = "ItemValue";
            // 
            // panPanTiltType11
            // 
            this.panPanTiltType11.BackColor = Color.FromArgb(196, 212, 235);
            this.panPanTiltType11.Controls.Add(this.cboPanTiltType11);
            resources.ApplyResources(this.panPanTiltType11, "panPanTiltType11");
            this.panPanTiltType11.Name = "panPanTiltType11";
            // 
            // cboPanTiltType11
            // 
            this.cboPanTiltType11.DisplayMember = "ItemName";
            this.cboPanTiltType11.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboPanTiltType11.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPanTiltType11.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType11, "cboPanTiltType11");
            this.cboPanTiltType11.Name = "cboPanTiltType11";
            this.cboPanTiltType11.ValueMember = "ItemValue";
            // 
            // panPanTiltType12
            // 
            this.panPanTiltType12.BackColor = Color.FromArgb(196, 212, 235);
            this.panPanTiltType12.Controls.Add(this.cboPanTiltType12);
            resources.ApplyResources(this.panPanTiltType12, "panPanTiltType12");
            this.panPanTiltType12.Name = "panPanTiltType12";
            // 
            // cboPanTiltType12
            // 
            this.cboPanTiltType12.DisplayMember = "ItemName";
            this.cboPanTiltType12.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboPanTiltType12.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPanTiltType12.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType12, "cboPanTiltType12");
            this.cboPanTiltType12.Name = "cboPanTiltType12";
            this.cboPanTiltType12.ValueMember = "ItemValue";
            // 
            // panPanTiltType13
            // 
            this.panPanTiltType13.BackColor = Color.FromArgb(196, 212, 235);
            this.panPanTiltType13.Controls.Add(this.cboPanTiltType13);
            resources.ApplyResources(this.panPanTiltType13, "panPanTiltType13");
            this.panPanTiltType13.Name = "panPanTiltType13";
            // 
            // cboPanTiltType13
            // 
            this.cboPanTiltType13.DisplayMember = "ItemName";
            this.cboPanTiltType13.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboPanTiltType13.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPanTiltType13.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType13, "cboPanTiltType13");
            this.cboPanTiltType13.Name = "cboPanTiltType13";
            this.cboPanTiltType13.ValueMember = "ItemValue";
            // 
            // panPanTiltType14
            // 
            this.panPanTiltType14.BackColor = Color.FromArgb(196, 212, 235);
            this.panPanTiltType14.Controls.Add(this.cboPanTiltType14);
            resources.ApplyResources(this.panPanTiltType14, "panPanTiltType14");
            this.panPanTiltType14.Name = "panPanTiltType14";
            // 
            // cboPanTiltType14
            // 
            this.cboPanTiltType14.DisplayMember = "ItemName";
            this.cboPanTiltType14.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboPanTiltType14.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPanTiltType14.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType14, "cboPanTiltType14");
            this.cboPanTiltType14.Name = "cboPanTiltType14";
            this.cboPanTiltType14.ValueMember = "ItemValue";
            // 
            // panPanTiltType15
            // 
            this.panPanTiltType15.BackColor = Color.FromArgb(196, 212, 235);
            this.panPanTiltType15.Controls.Add(this.cboPanTiltType15);
            resources.ApplyResources(this.panPanTiltType15, "panPanTiltType15");
            this.panPanTiltType15.Name = "panPanTiltType15";
            // 
            // cboPanTiltType15
            // 
            this.cboPanTiltType15.DisplayMember = "ItemName";
            this.cboPanTiltType15.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboPanTiltType15.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPanTiltType15.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType15, "cboPanTiltType15");
            this.cboPanTiltType15.Name = "cboPanTiltType15";
            this.cboPanTiltType15.ValueMember = "ItemValue";
            // 
            // panPanTiltType16
            // 
            this.panPanTiltType16.BackColor = Color.FromArgb(196, 212, 235);
            this.panPanTiltType16.Controls.Add(this.cboPanTiltType16);
            resources.ApplyResources(this.panPanTiltType16, "panPanTiltType16");
            this.panPanTiltType16.Name = "panPanTiltType16";
            // 
            // cboPanTiltType16
            // 
            this.cboPanTiltType16.DisplayMember = "ItemName";
            this.cboPanTiltType16.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboPanTiltType16.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPanTiltType16.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType16, "cboPanTiltType16");
            this.cboPanTiltType16.Name = "cboPanTiltType16";
            this.cboPanTiltType16.ValueMember = "ItemValue";
            // 
            // MiddleItemEquipmentHd600CameraSettingForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemEquipmentHd600CameraSettingForm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.MiddleItemEquipmentHd600CameraSettingForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.pnlCameraListPage.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlCameraTitle1.ResumeLayout(false);
            this.pnlCameraTitle1.PerformLayout();
            this.pnlCameraTitle2.ResumeLayout(false);
            this.pnlCameraTitle2.PerformLayout();
            this.pnlCameraTitle3.ResumeLayout(false);
            this.pnlCameraTitle3.PerformLayout();
            this.pnlCameraTitle4.ResumeLayout(false);
            this.pnlCameraTitle4.PerformLayout();
            this.pnlCameraTitle5.ResumeLayout(false);
            this.pnlCameraTitle5.PerformLayout();
            this.pnlCameraTitle6.ResumeLayout(false);
            this.pnlCameraTitle6.PerformLayout();
            this.pnlCameraTitle7.ResumeLayout(false);
            this.pnlCameraTitle7.PerformLayout();
            this.pnlCameraTitle8.ResumeLayout(false);
            this.pnlCameraTitle8.PerformLayout();
            this.pnlCameraTitle9.ResumeLayout(false);
            this.pnlCameraTitle9.PerformLayout();
            this.pnlCameraTitle10.ResumeLayout(false);
            this.pnlCameraTitle10.PerformLayout();
            this.pnlCameraTitle11.ResumeLayout(false);
            this.pnlCameraTitle11.PerformLayout();
            this.pnlCameraTitle12.ResumeLayout(false);
            this.pnlCameraTitle12.PerformLayout();
            this.pnlCameraTitle13.ResumeLayout(false);
            this.pnlCameraTitle13.PerformLayout();
            this.pnlCameraTitle14.ResumeLayout(false);
            this.pnlCameraTitle14.PerformLayout();
            this.pnlCameraTitle15.ResumeLayout(false);
            this.pnlCameraTitle15.PerformLayout();
            this.pnlCameraTitle16.ResumeLayout(false);
            this.pnlCameraTitle16.PerformLayout();
            this.panPanTiltType1.ResumeLayout(false);
            this.panPanTiltType2.ResumeLayout(false);
            this.panPanTiltType3.ResumeLayout(false);
            this.panPanTiltType4.ResumeLayout(false);
            this.panPanTiltType5.ResumeLayout(false);
            this.panPanTiltType6.ResumeLayout(false);
            this.panPanTiltType7.ResumeLayout(false);
            this.panPanTiltType8.ResumeLayout(false);
            this.panPanTiltType9.ResumeLayout(false);
            this.panPanTiltType10.ResumeLayout(false);
            this.panPanTiltType11.ResumeLayout(false);
            this.panPanTiltType12.ResumeLayout(false);
            this.panPanTiltType13.ResumeLayout(false);
            this.panPanTiltType14.ResumeLayout(false);
            this.panPanTiltType15.ResumeLayout(false);
            this.panPanTiltType16.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
	}
}
