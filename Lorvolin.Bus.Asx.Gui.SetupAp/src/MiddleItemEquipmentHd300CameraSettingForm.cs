/*
 * Shows the cameras handed in by the caller as up to sixteen rows, each with a name text box and a
 * pan/tilt type combo box, and writes edits back into those same CameraModel objects. On load the
 * form maps rows 1 to 16 to their designer controls, builds the pan/tilt item list, fills each row
 * whose number matches a camera key, and then hooks owner drawing so each combo item shows an
 * icon. The set button checks the user's rights and the names first, then updates each matched
 * camera in place. Nothing is saved here: the caller gets DialogResult.OK and reads the changed
 * models from the list it passed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// HD300接続用のカメラ登録画面クラス
    /// </summary>
    public partial class MiddleItemEquipmentHd300CameraSettingForm : System.Windows.Forms.Form
    {

        private const string CATALOG_NAME_OTHER = "other";
        /// <summary>
        /// Row count used to build control names, so it must match the designer's
        /// txtCameraName01..16 and cboPanTiltType01..16.
        /// </summary>
        private const int DISP_MAX_CAMERA_COUNT = 16;

        #region Fieldパーツ
        EquipmentCatalogSetting _eqCatalogSetting = new EquipmentCatalogSetting();
        /// <summary>
        /// Keyed by row number 1..16; because it is a SortedList, every loop over it visits rows in
        /// ascending order.
        /// </summary>
        SortedList<Int32, ctlCameraInfo> _ctlCameraInfoList = new SortedList<int, ctlCameraInfo>();
        /// <summary>
        /// Holds the caller's list itself, and its keys are matched against row numbers, so a
        /// camera whose key is outside 1..16 is neither shown nor updated.
        /// </summary>
        SortedList<Int32, CameraModel> _cameraInfoList = new SortedList<Int32, CameraModel>();
        /// <summary>
        /// Its order is the display order of every pan/tilt combo, and cboPanTiltType_DrawItem
        /// indexes it by item index to pick the icon.
        /// </summary>
        private PanTiltTypeItem[] _panTiltTypeItems = new PanTiltTypeItem[18];
        private CompressTypeItem[] _compressTypeItems = new CompressTypeItem[2];
        private ResolutionTypeItem[] _resolutionTypeItems = new ResolutionTypeItem[5];
        private FrameRateItem[] _frameRateItems = new FrameRateItem[13];
        private UnknownItem[] _unknownItems = new UnknownItem[1];
        /// <summary>
        /// Message texts shown by btnSet_Click are looked up here by key.
        /// </summary>
        private System.Resources.ResourceManager _resourceManager = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEquipmentCameraSettingForm).Assembly);
        
        SetupEditType _EditType = new SetupEditType();                                  //  追加・編集のどちらの画面かを保持
        int _maxCameraCount = 0;                                                        //　最大カメラ登録数
        /// <summary>
        /// This field and the ones after it are scratch copies of one camera's non-displayed
        /// values, set only by IndependentCameraParameter.
        /// </summary>
        string _dispCatalogName;
        int _getTarget;
        string _ipAddress;
        int _compressType;
        int _resolutionType;
        float _frameRate;
        int _setAlready;
        #endregion
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>呼び出し側で録画機とカメラの関連付けを行っておくこと！</remarks>
        /// <param name="cameraList">編集エリアのカメラ情報リスト（編集エリア番号、カメラオブジェクト）</param>
        /// <param name="type">画面モード</param>
        public MiddleItemEquipmentHd300CameraSettingForm(SortedList<Int32, CameraModel> cameraList, SetupEditType type, int okFlag,int maxCamera)
        {
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentHd300CameraSettingForm.MiddleItemEquipmentHd300CameraSettingForm()");
            
            InitializeComponent();
            // The reference is kept, so btnSet_Click changes the caller's CameraModel objects
            // directly.
            _cameraInfoList = cameraList;
            _EditType = type;
            _setAlready = okFlag;
            _maxCameraCount = maxCamera;
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        private void MiddleItemEquipmentHd300CameraSettingForm_Load(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentHd300CameraSettingForm.MiddleItemEquipmentHd300CameraSettingForm_Load() Start");
            //「処理待ち」カーソルに変更
            Cursor currCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Must run before SetCameraInfoList, which iterates the row map this builds.
            CreateControlList();    //--コントロールのリストを作成（カメラ１→１６の順にする為）

            // Must also run before SetCameraInfoList, because rows bind a clone of
            // _panTiltTypeItems; cloning it earlier would bind an array of nulls.
            CreateSelectItems();    //--コンボボックスデータソース一式作成
            SetCameraInfoList();    //--画面にカメラ情報を表示
            
            foreach (KeyValuePair<Int32, ctlCameraInfo> pair in _ctlCameraInfoList)
            {
                // Hooked after the data sources are set, once per row combo, all sharing one
                // handler.
                pair.Value.PanTiltType.DrawItem += new DrawItemEventHandler(cboPanTiltType_DrawItem);
            }

            //カーソルを元に戻す
            Cursor.Current = currCursor;
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentHd300CameraSettingForm.MiddleItemEquipmentHd300CameraSettingForm_Load() End");
        }

        /// <summary>
        /// 設定ボタン
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentHd300CameraSettingForm.btnSet_Click()");
            //「処理待ち」カーソルに変更
            Cursor currCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //権限をチェック
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                //システム管理者でない場合はアラートを表示して終了
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0);
                // Each early exit puts the cursor back itself before returning.
                Cursor.Current = currCursor;
                return;
            }

            //入力データチェック
            if (!CheckCameraInfo())
            {
                //入力データエラーの場合はアラートを表示して終了
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"), _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                // By now CheckCameraInfo has already marked every failing row red, so the user
                // sees all bad names together.
                Cursor.Current = currCursor;
                return;
            }
            
            ctlCameraInfo ctlCIValue;

            // Walks the cameras rather than the rows, so disabled rows, which have no camera, are
            // never written.
            foreach (KeyValuePair<Int32, CameraModel> pair in _cameraInfoList)//元のカメラ 
            {
                if (_ctlCameraInfoList.TryGetValue(pair.Key, out ctlCIValue)) 
                {
                    //共有エリアのカメラ情報を更新（保存はしていない！！）
                    pair.Value.CameraName              = ctlCIValue.CameraName.Text;                  //--カメラ名称
                    IndependentCameraParameter(pair.Value);                               //--非表示項目はこのカメラの値に戻す
                    pair.Value.DispCatalogName         = _dispCatalogName;                            //--表示カタログ名 非表示
                    // A row with no selection, such as a stored type not in _panTiltTypeItems,
                    // keeps the camera's current type.
                    pair.Value.PanTiltType             = ctlCIValue.PanTiltType.SelectedValue != null ? (int)ctlCIValue.PanTiltType.SelectedValue : pair.Value.PanTiltType;   //--カメラ形式名称(int型に変換 コンボボックスはDomain固定なので長さは確認しない)
                    // These hidden values were just reloaded from this same camera, so the net
                    // change is only the name and the pan/tilt type.
                    pair.Value.GetTarget               = _getTarget;                                  //--映像取得先種別区分
                    pair.Value.IPAddress               = _ipAddress;                                  //--IP ADDRESS
                    pair.Value.CompressType            = _compressType;                               //--映像圧縮形式区分 非表示
                    pair.Value.ResolutionType          = _resolutionType;                             //--映像解像度区分 非表示
                    pair.Value.FrameRate               = _frameRate;                                  //--フレームレート 非表示
                }
            }

            // Signals the caller to take the in-place updates; nothing is persisted here.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;

            //画面を閉じる
            Close();
            
            //カーソルを元に戻す
            Cursor.Current = currCursor;
        }

        /// <summary>
        /// カメラ情報に保持した値を再度、画面表示する
        /// </summary>
        private void SetCameraInfoList()
        {
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentHd300CameraSettingForm.SetCameraInfoList()");

            CameraModel cm;

            foreach (KeyValuePair<Int32, ctlCameraInfo> pair in _ctlCameraInfoList)
            {
                // Rows are joined to cameras by equal keys; a row with no camera is disabled in
                // the else branch.
                if (_cameraInfoList.TryGetValue(pair.Key, out cm))
                {
                    pair.Value.CameraName.Text = pair.Value.CameraName.Equals(null) ? "" : cm.CameraName;//--カメラ名称
                    // Overwrites the form-level hidden parameters on every matched row. After the
                    // loop they hold the values of the highest-numbered camera that has data, so
                    // btnSet_Click reloads them from each camera before writing them back.
                    IndependentCameraParameter(cm);
                    // Each combo gets its own array copy so WinForms binding does not share one
                    // position across combos, which would make selecting in one row change all of
                    // them; the items inside are still shared.
                    pair.Value.PanTiltType.DataSource = _panTiltTypeItems.Clone();//--カメラ形式名称
                    // Matched through ValueMember; a stored type that is not in the list leaves
                    // the combo with no selection.
                    pair.Value.PanTiltType.SelectedValue = cm.PanTiltType;
                }
                else
                {
                    // Disabled rows are skipped by CheckCameraInfo and cannot be edited.
                    pair.Value.CameraName.Enabled = false;
                    pair.Value.PanTiltType.Enabled = false;
                }
            }
        }

        /// <summary>
        /// フォーム上のテキストボックス・コンボボックス名称定義
        /// </summary>
        private void CreateControlList()
        {
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentHd300CameraSettingForm.CreateControlList()");

            // Because ctlCameraInfo is a struct, each Add stores a copy, so reusing this one
            // variable still gives sixteen distinct entries.
            ctlCameraInfo cct = new ctlCameraInfo();

            for (int i = 1; i <= DISP_MAX_CAMERA_COUNT; i++)
            {
                // Pads to two digits, e.g. 7 becomes "07", matching names such as txtCameraName07.
                string no = i.ToString("00;00");
                // If no control has this name, FindControl returns null and the cast keeps it
                // null.
                cct.CameraName = (TextBox)FindControl(this, "txtCameraName" + no);
                cct.PanTiltType = (ComboBox)FindControl(this, "cboPanTiltType" + no);
                _ctlCameraInfoList.Add(i, cct);
            }
        }
        
        /// <summary>
        /// コントロールをツリーから検索して取得するメソッド
        /// </summary>
        /// <param name="parent">Control：親コントロール</param>
        /// <param name="name">String：検索対象の名前</param>
        /// <returns>取得したコントロールを返す</returns>
        public static Control FindControl(Control parent, string name)
        {
            Control child = null;
            if (parent == null)
            {
                throw new ArgumentNullException("MiddleItemEquipmentHd300CameraSettingForm.FindControl");
            }
            // The true argument searches all nested containers, such as the panels inside the
            // table layout; only the first match is used.
            Control[] controls = parent.Controls.Find(name, true);
            if (0 < controls.Length)
            {
                child = controls[0];
            }
            if (child != null)
            {
                return child;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// コンボボックスデータソース一式作成
        /// </summary>
        private void CreateSelectItems()
        {
            // Item order, not value order, decides what the user sees; e.g. index 1 holds value 9
            // and index 4 holds value 6.
            _panTiltTypeItems[0] = new PanTiltTypeItem(1);
            _panTiltTypeItems[1] = new PanTiltTypeItem(9);
            _panTiltTypeItems[2] = new PanTiltTypeItem(10);
            _panTiltTypeItems[3] = new PanTiltTypeItem(11);
            _panTiltTypeItems[4] = new PanTiltTypeItem(6);
            _panTiltTypeItems[5] = new PanTiltTypeItem(8);
            _panTiltTypeItems[6] = new PanTiltTypeItem(13);
            _panTiltTypeItems[7] = new PanTiltTypeItem(12);
            _panTiltTypeItems[8] = new PanTiltTypeItem(17);
            _panTiltTypeItems[9] = new PanTiltTypeItem(18);
            _panTiltTypeItems[10] = new PanTiltTypeItem(24);
            _panTiltTypeItems[11] = new PanTiltTypeItem(2);
            _panTiltTypeItems[12] = new PanTiltTypeItem(4);
            _panTiltTypeItems[13] = new PanTiltTypeItem(5);
            _panTiltTypeItems[14] = new PanTiltTypeItem(19);
            _panTiltTypeItems[15] = new PanTiltTypeItem(20);
            _panTiltTypeItems[16] = new PanTiltTypeItem(200);
            _panTiltTypeItems[17] = new PanTiltTypeItem(201);

            _unknownItems[0] = new UnknownItem(0);

        }

        /// <summary>
        /// 入力エラーチェック
        /// </summary>
        /// <returns>bool：true＝正常、false＝異常</returns>
        private bool CheckCameraInfo()
        {
            bool rtnFlg = true;
            CheckStringName chr;
            foreach (KeyValuePair<Int32, ctlCameraInfo> pair in _ctlCameraInfoList)
            {
                // Only rows that have a camera are enabled, so only those are validated.
                if (pair.Value.CameraName.Enabled)
                {
                    //入力エラーの場合
                    chr = new CheckStringName(pair.Value.CameraName.Text, 1, 16);//--カメラ名称

                    // The loop does not stop at the first failure, so every bad row is coloured
                    // and the result is false if any row fails.
                    if (_cameraInfoList.ContainsKey(pair.Key) && !chr.CheckInputData())//--カメラ情報がある画面のみ
                    {
                        rtnFlg = false;
                        pair.Value.CameraName.BackColor = Color.Red;
                    }
                    else
                    {
                        // Restores the default background only on a row that was marked red
                        // before, once its name passes.
                        if (pair.Value.CameraName.BackColor.Equals(Color.Red))
                        {
                            pair.Value.CameraName.BackColor = SystemColors.Window;
                        }
                    }
                }
            }
            return rtnFlg;
        }

        /// <summary>
        /// Copies one camera's six non-displayed values into the form fields that btnSet_Click
        /// writes back.
        /// </summary>
        private void IndependentCameraParameter(CameraModel cameraInfo)
        {
            _ipAddress = cameraInfo.IPAddress;
            _getTarget = cameraInfo.GetTarget;
            _dispCatalogName = cameraInfo.DispCatalogName;
            _compressType = cameraInfo.CompressType;
            _resolutionType = cameraInfo.ResolutionType;
            _frameRate = cameraInfo.FrameRate;
        }

        /// <summary>
        /// カメラの画像を選択コンボボックスの画像アイコンに変更して表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboPanTiltType_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to draw, for example an empty combo with no
            // selection.
            if (e.Index == -1)
            {
                return;
            }

              
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentHd300CameraSettingForm.cboPanTiltType_DrawItem()");
            
            Image img;

            // Indexing the form's master array is valid because each combo's data source is a
            // clone in the same order.
            int iconNo = IconManager.SerchCameraIconType(_panTiltTypeItems[e.Index].ItemValue);
            img = IconManager.Instance.EquipmentImageList.Images[iconNo];

            //コンボボックスのアイテム描画
            ComboBox cbox = (ComboBox)sender;
            // The icon is ItemHeight minus 2 tall and keeps the image's aspect ratio with integer
            // math; e.g. ItemHeight 18 and a 32x16 image give a 32x16 rectangle.
            Rectangle imageRect = new Rectangle(e.Bounds.Left + 1,
                                            e.Bounds.Top + 1,
                                            ((cbox.ItemHeight - 2) * img.Width / img.Height),
                                            cbox.ItemHeight - 2);
            // The text starts 3 pixels right of the icon and is centred vertically; e.g.
            // ItemHeight 18 and a 12-pixel font give a top offset of (18-12)/2 = 3.
            Rectangle stringRect = new Rectangle(e.Bounds.Left + imageRect.Width + 3,
                                             e.Bounds.Top + (cbox.ItemHeight - e.Font.Height) / 2,
                                             e.Bounds.Width,
                                             e.Bounds.Height);
            e.DrawBackground();
            e.Graphics.DrawImage(img, imageRect);
            e.Graphics.DrawString(cbox.Items[e.Index].ToString(),
                   e.Font, new SolidBrush(e.ForeColor), stringRect);

        }
        
        /// <summary>
        /// Pairs one row's name box and pan/tilt combo; as a value type it is copied wherever it is
        /// stored or read from the list.
        /// </summary>
        private struct ctlCameraInfo
        {
            public TextBox CameraName;
            public ComboBox PanTiltType;
        }
    }
}
