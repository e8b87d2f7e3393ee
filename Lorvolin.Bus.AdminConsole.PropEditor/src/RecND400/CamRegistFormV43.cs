/*
 * Builds a paged editor for a recorder's registered cameras. The Load handler reads every camera
 * entry from MainApp.PropRec into a RegistCamInfoV43 array and clones a hidden template row
 * sixteen times to make the visible grid. The page links call ChangeItemPage, which validates the
 * rows on screen with CheckProperties and stores them with SaveProperties, then refills the same
 * sixteen rows from the next slice of the array. The array is therefore the one store shared by
 * all pages, and the rows only ever show one page of it. Maker, model and compression choices
 * cascade through lookup tables built once at load, and the top "all" row copies a value into
 * every enabled row on screen. Saving validates and stores the current page, sets DialogResult to
 * OK, and RegistCamInfos then exposes the array.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.PropEditorNV;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using static Lorvolin.Bus.AdminConsole.AcDocument.RecProperties;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// 録画機編集:カメラ登録画面 フォーム
    /// </summary>
    public partial class CamRegistFormV43 : CommonForm
    {
        /// <summary>単語ＩＤ値の定義</summary>
        protected enum WordIds
        {
            /// <summary>ダミー</summary>
            Dummy           = 0,
            /// <summary> 登録カメラ編集 </summary>
            WinTitle        = 2251001,
            /// <summary>設定保存</summary>
            Save            = 3000003,
            /// <summary>キャンセル</summary>
            Cancel          = 110200041,
            /// <summary>カメラ</summary>
            Camera          = 111310004,
            /// <summary>メーカー</summary>
            Manufacturer    = 2251003,
            /// <summary>カメラ品番</summary>
            Model           = 2251004,
            /// <summary>圧縮方式</summary>
            Compression     = 2251011,
            /// <summary>アドレス</summary>
            Address         = 2251005,
            /// <summary>ポート番号</summary>
            Port            = 2251006,
            /// <summary>グループ</summary>
            Group           = 2251007,
            /// <summary>カメラタイトル</summary>
            CameraTitle     = 2251008,
            /// <summary>ユーザー名</summary>
            User            = 2251009,
            /// <summary>パスワード</summary>
            lblPassword     = 110213003,
            /// <summary>タイムゾーン</summary>
            TimeZone        = 111120005,
            /// <summary>レート</summary>
            Rate            = 2235000,
            /// <summary>解像度</summary>
            Resolve         = 2221007,
            /// <summary>画質</summary>
            Quality         = 2235001,
            /// <summary>マイク連携</summary>
            PairingCam      = 4200097,
        }

        /// <summary>件数・数値の定義</summary>
        protected enum NumDefines
        {
            /// <summary>カメラ件数(一度に表示する件数：行数)</summary>
            CamRowNum = 16,
            /// <summary>メーカー初期値</summary>
            DefaultMaker = 0,
        }

        /// <summary>現在のページ番号</summary>
        private int m_curPageNo;
        /// <summary>入力フォーム(1行分)の配列</summary>
        private FormItemInfoV43[] m_FormItemInfos;
        /// <summary>ページ切り替えリンク</summary>
        private LinkLabel[] m_LnkLabels;
        /// <summary>メーカーごとのモデル候補</summary>
        private Object[][] m_CmbItemMakerModels;
        /// <summary>モデルごとの圧縮方式候補</summary>
        private System.Collections.Hashtable m_CmbItemModelComps;
        /// <summary>登録カメラ情報</summary>
        private RegistCamInfoV43[] m_RegistCamInfos;
        /// <summary>初回表示かどうか</summary>
        private bool m_showFirstTime = true;

        /// <summary>
        /// 登録カメラ情報配列へのアクセサ
        /// </summary>
        /// <value>登録カメラ情報 配列</value>
        public RegistCamInfoV43[] RegistCamInfos {
            // Returns the live store, not a copy. It is null until the Load handler has run, and
            // it holds only the pages that SaveProperties has written back, plus the values read
            // from the property file.
            get {
                return this.m_RegistCamInfos;
            }
        }

        /// <summary>
        /// ペアリングカメラ(474)を持つ版か: Ver.4.3から。CamRegistFormV32 (Ver.3.2-4.1) は持たない
        /// </summary>
        protected virtual bool HasPairingCam
        {
            // This class returns true. The flag decides whether the pairing header shows, whether
            // the pairing combos get their options, whether each row's pairing column is visible,
            // whether the value is read at load and whether the pairing rule runs in
            // CheckProperties.
            get { return true; }
        }

        /// <summary>
        /// CamRegistFormのコンストラクタ
        /// </summary>
        public CamRegistFormV43()
        {
            // Must run first, because every statement below uses the designer-created controls.
            InitializeComponent();

            // リンク初期化
            this.m_LnkLabels = new LinkLabel[]{
                this.linkLabelPage1,
                this.linkLabelPage2,
                this.linkLabelPage3,
                this.linkLabelPage4
            };
            // Each link's Tag is set to its zero-based position, and ClickedLinkLabel passes that
            // Tag to ChangeItemPage as the page number. For example, the "33 - 48" link gets Tag
            // 2.
            for (int i = 0; i < this.m_LnkLabels.Length; i++) {
                this.m_LnkLabels[i].LinkClicked += new LinkLabelLinkClickedEventHandler(this.ClickedLinkLabel);
                this.m_LnkLabels[i].Tag = i;
            }

            // panelCtls and its children act only as a template. Load clones each child into a new
            // row panel and uses panelCtls' location and size to stack the rows, so the template
            // itself is never shown or filled with data.
            this.panelCtls.Visible = false;    // 雛形用のコントロールランプを非表示

            // 単語確定
            CommonControl.SetTextProperty(PropKind.MKV_ADDRESS, this.txtAddr);
            CommonControl.SetTextProperty(PropKind.MKV_PORT, this.txtPortNo);
            CommonControl.SetTextProperty(PropKind.MKV_PORT, this.txtPortNoAll);
            CommonControl.SetTextProperty(PropKind.MKV_NAME, this.txtCamTitle);
            CommonControl.SetTextProperty(PropKind.MKV_USER, this.txtUser);
            CommonControl.SetTextProperty(PropKind.MKV_USER, this.txtUserAll);
            CommonControl.SetTextProperty(PropKind.MKV_PASS, this.txtPass);
            CommonControl.SetTextProperty(PropKind.MKV_PASS, this.txtPassAll);

            // 単語の取得
            this.Text = MainApp.WordCtrl.GetWord((int)WordIds.WinTitle);                     // 登録カメラ編集 
            // Every caption is replaced with a word looked up by WordIds, so the Japanese text set
            // in the designer only matters if a lookup returns it unchanged.
            this.labelCh.Text = MainApp.WordCtrl.GetWord((int)WordIds.Camera);               // カメラ
            this.labelMaker.Text = MainApp.WordCtrl.GetWord((int)WordIds.Manufacturer);      // メーカー
            this.labelModel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Model);             // カメラ品番
            this.labelComp.Text = MainApp.WordCtrl.GetWord((int)WordIds.Compression);        // 圧縮方式
            this.labelAddr.Text = MainApp.WordCtrl.GetWord((int)WordIds.Address);            // アドレス
            this.labelPortNo.Text = MainApp.WordCtrl.GetWord((int)WordIds.Port);             // ポート番号
            this.labelGroup.Text = MainApp.WordCtrl.GetWord((int)WordIds.Group);             // グループ
            this.labelCamTitle.Text = MainApp.WordCtrl.GetWord((int)WordIds.CameraTitle);    // カメラタイトル
            this.labelUser.Text = MainApp.WordCtrl.GetWord((int)WordIds.User);               // ユーザー名
            this.labelPass.Text = MainApp.WordCtrl.GetWord((int)WordIds.lblPassword);        // パスワード
            this.labelTmZone.Text = MainApp.WordCtrl.GetWord((int)WordIds.TimeZone);         // タイムゾーン
            this.btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.Save);                 // 設定保存
            this.btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Cancel);             // キャンセル
            this.labelRate.Text = MainApp.WordCtrl.GetWord((int)WordIds.Rate);
            this.labelResolve.Text = MainApp.WordCtrl.GetWord((int)WordIds.Resolve);
            this.labelQuality.Text = MainApp.WordCtrl.GetWord((int)WordIds.Quality);
            this.labelPairingCam.Text = MainApp.WordCtrl.GetWord((int)WordIds.PairingCam);
            // When a subclass reports no pairing support, the pairing column header is hidden.
            // Load also hides each row's pairing panel in the same way.
            this.labelPairingCam.Visible = this.HasPairingCam;
        }

        /// <summary>
        /// 画面閉じるボタンをクリックした時に呼ばれるハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without calling SaveProperties. Edits from pages that were left earlier have
            // already been written into m_RegistCamInfos by ChangeItemPage, so that array can
            // still differ from the property file after a cancel.
            this.DialogResult = DialogResult.Cancel;
            return;
        }
        /// <summary>
        /// Combo生成(数値を扱うのでInternal参照で生成する所)
        /// </summary>
        /// <param name="kind">プロパティ種別</param>
        /// <param name="comb">コンボ</param>
        private void SetupComboItemByOpt(int kind, ComboBoxExt comb)
        {
            // GetOption fills optHiIndexes with the candidate codes for the property kind. Each
            // code is added together with its display string, so the combo's internal values are
            // the codes themselves and not list positions.
            int[] optHiIndexes = null;
            MainApp.PropRec.GetOption(kind, ref optHiIndexes);             // コード値の候補を取得。
            // An empty option array leaves the combo with no entries.
            for (int i = 0; i < optHiIndexes.Length; i++)
            {
                comb.Add(optHiIndexes[i], MainApp.PropRec.GetString(kind, optHiIndexes[i]));
            }
        }
        /// <summary>
        /// Combo生成(rateのみ)
        /// </summary>
        /// <param name="kind">プロパティ種別</param>
        /// <param name="comb">コンボ</param>
        private void SetupComboItemByOptRate(int kind, ComboBoxExt comb)
        {
            // Works like SetupComboItemByOpt, but only the display text is changed: an entry whose
            // text is exactly "All" is shown as "30ips", while its stored code stays the same.
            int[] optHiIndexes = null;
            MainApp.PropRec.GetOption(kind, ref optHiIndexes);             // コード値の候補を取得。
            for (int i = 0; i < optHiIndexes.Length; i++)
            {
                string chkString = MainApp.PropRec.GetString(kind, optHiIndexes[i]);
                // This is an ordinary case-sensitive string comparison, so a different spelling
                // such as "ALL" is added unchanged.
                if (chkString == "All")
                {
                    chkString = "30ips";
                }
                comb.Add(optHiIndexes[i], chkString);
            }
        }

        /// <summary>
        /// 前景色、背景色、フォントを各コントロールに設定する
        /// </summary>
        protected override void ApplyStandardFormProperty()
        {
            // The base settings are applied first, so the smaller fonts below override them and
            // are not overwritten afterwards.
            base.ApplyStandardFormProperty();

            //タイトル項目フォント小さめ
            if (AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.Chinese
                || AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.ChineseTraditional)
            {
                // For both Chinese variants, only the user-name header is shrunk, to one point
                // below the shared standard size. For example, a standard size of 9.75 gives 8.75.
                labelUser.Font = new System.Drawing.Font(AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize - 1);      //ユーザー名
            }

            //タイトル項目フォント小さめ　日本語
            if (AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.Japanese)
            {
                // In Japanese, the port-number header gets the same one-point reduction instead.
                labelPortNo.Font = new System.Drawing.Font(AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize - 1);         //ポート番号
            }
        }
        /// <summary>
        /// カメラ登録テーブルを作る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CamRegistFormV43_Load(object sender, EventArgs e)
        {
            // Runs in this order: it builds the maker-to-model and model-to-compression lookup
            // tables, fills the template combos and the "all" row, clones sixteen rows, reads
            // every stored camera into m_RegistCamInfos, and then shows page 0.
            int cmbidx;

            // 取得３次元配列用
            int[] optHiIndexes;
            optHiIndexes = null;
            // The MKV_TYPE options are the maker codes. Their count sets the outer length of
            // m_CmbItemMakerModels, and position cmbidx in that array corresponds to the cmbidx-th
            // maker option.
            MainApp.PropRec.GetOption(PropKind.MKV_TYPE, ref optHiIndexes);             // コード値の候補を取得。

            this.m_CmbItemMakerModels = new Object[optHiIndexes.Length][];
            // Maps a model code to the collection of its compression items. CreateCompressByModel
            // and ChangeItemPage read it later, and ChangeItemPage can add entries for models that
            // were not listed under any maker.
            this.m_CmbItemModelComps = new System.Collections.Hashtable();

            // メーカー、モデル、圧縮方式情報の取得
            for (cmbidx = 0; cmbidx < optHiIndexes.Length; cmbidx++)
            {
                // メーカー
                this.comboMaker.Add(optHiIndexes[cmbidx], MainApp.PropRec.GetString(PropKind.TYPE_NAME, optHiIndexes[cmbidx])); // 内部コードのインデックス取得
                // モデル
                int[] optHiIndexesM;
                optHiIndexesM = null;
                // Models are looked up by the current UI language and by this maker's code, so the
                // lists can differ between languages.
                MainApp.PropRec.GetOption(PropKind.OEM_MODEL_NAME, (int)AcCommon.SharedInstance.Language, optHiIndexes[cmbidx], ref optHiIndexesM);    // コード値の候補を取得。

                this.m_CmbItemMakerModels[cmbidx] = new Object[optHiIndexesM.Length];
                // The template model combo is emptied for each maker, so Items[modelIndex] below
                // is the entry that was just added for this maker.
                this.comboModel.Clear();
                for (int modelIndex = 0; modelIndex < optHiIndexesM.Length; modelIndex++)
                {
                    this.comboModel.Add(optHiIndexesM[modelIndex], MainApp.PropRec.GetString(PropKind.OEM_MODEL_NAME, optHiIndexesM[modelIndex])); // 内部コードのインデックス取得
                    // Stores the item object that ComboBoxExt.Add created. Later the rows receive
                    // these same objects through the object overload of Add, not through new code
                    // and text pairs.
                    this.m_CmbItemMakerModels[cmbidx][modelIndex] = this.comboModel.Items[modelIndex];

                    // 圧縮方式
                    int[] optHiIndexesC;
                    optHiIndexesC = null;
                    // Compression candidates are fetched per model code.
                    MainApp.PropRec.GetOption(PropKind.MKV_COMP_TYPE, optHiIndexesM[modelIndex], ref optHiIndexesC);
                    // A new collection is created for each model. The template compression combo
                    // is cleared and refilled so that its newly created items can be copied into
                    // that collection.
                    System.Windows.Forms.ComboBox.ObjectCollection cmbItemc = new System.Windows.Forms.ComboBox.ObjectCollection(this.comboComp);
                    this.comboComp.Clear();
                    for (int compIndex = 0; compIndex < optHiIndexesC.Length; compIndex++)
                    {
                        this.comboComp.Add(optHiIndexesC[compIndex], MainApp.PropRec.GetString(PropKind.MKV_COMP_TYPE, optHiIndexesC[compIndex])); // 内部コードのインデックス取得
                        cmbItemc.Add(this.comboComp.Items[compIndex]);
                    }
                    // If a model code appears under more than one maker, only the first collection
                    // is kept; later duplicates are ignored, not merged.
                    if (!this.m_CmbItemModelComps.ContainsKey(optHiIndexesM[modelIndex]))
                    {
                        this.m_CmbItemModelComps.Add(optHiIndexesM[modelIndex], cmbItemc);
                    }
                }

            }

            // 先頭のメーカーのモデルを作る
            this.comboMaker.SetInternalVal((int)NumDefines.DefaultMaker);

            // The template model combo now holds the last maker's models from the loop, so it is
            // rebuilt with the default maker's models, taken from slot 0 of the lookup.
            this.comboModel.Clear();

            // DefaultMaker is 0, so this reads m_CmbItemMakerModels[0], the models of the first
            // MKV_TYPE option.
            for (int j = 0; j < this.m_CmbItemMakerModels[(int)NumDefines.DefaultMaker].Length; j++)
            {
                this.comboModel.Add(this.m_CmbItemMakerModels[(int)NumDefines.DefaultMaker][j]);
            }

            // グループ
            this.SetupComboItemByOpt(PropKind.MKV_GROUP_NO, this.comboGroup);
            // タイムゾーン
            this.SetupComboItemByOpt(PropKind.MKV_TIMEZONE, this.comboTmZone);
            // レート
            this.SetupComboItemByOptRate(PropKind.MKV_RATE, this.comboRate);
            //  解像度
            if (MainApp.DevInfo.IdxModelVer < DevInfo.ModelVer.V22 && MainApp.DevInfo.ModelString.Contains("ND400"))
            {
                // Older firmware on a device whose model string contains the tested text gets the
                // original resolution list. CheckProperties uses the same condition, so the list
                // offered here and the value checked there come from the same property kind.
                this.SetupComboItemByOpt(PropKind.MKV_RESOLVE, this.comboResolve);
            }
            else
            {
                // Every other device gets the MKV_RESOLVE_V22 list.
                this.SetupComboItemByOpt(PropKind.MKV_RESOLVE_V22, this.comboResolve);
            }
            // 画質
            this.SetupComboItemByOpt(PropKind.MKV_QUALITY, this.comboQuality);
            // マイク連携
            if (this.HasPairingCam)
            {
                // When pairing is not supported, comboPairingCam stays empty, and so do the clones
                // made from it.
                this.SetupComboItemByOpt(PropKind.MKV_PAIRINGCAM, this.comboPairingCam);
            }

            // 左下のメーカー、モデル、圧縮方式
            EventHandler eventCompCb = new EventHandler(this.CompComboBox_SelectedIndexChanged);
            // The same three handler instances are attached to all sixteen rows. Each handler
            // tells the rows apart only by the combo's Tag, which ChangeItemPage sets.
            EventHandler eventMakerCb = new EventHandler(this.MakerComboBox_SelectedIndexChanged);
            EventHandler eventModelCb = new EventHandler(this.ModelComboBox_SelectedIndexChanged);

            // 統一 メーカー
            optHiIndexes = null;
            // The maker options are fetched again for the "all" maker combo. Its entries are
            // created separately from those in the row combos.
            MainApp.PropRec.GetOption(PropKind.MKV_TYPE, ref optHiIndexes);             // コード値の候補を取得。
            for (int i = 0; i < optHiIndexes.Length; i++)
            {
                this.comboMakerAll.Add(optHiIndexes[i], MainApp.PropRec.GetString(PropKind.TYPE_NAME, optHiIndexes[i])); // 内部コードのインデックス取得
            }

            // The selection is set before the handler is attached further down, so this initial
            // choice does not get copied into the rows.
            this.comboMakerAll.SetInternalVal((int)NumDefines.DefaultMaker);
            // 統一 モデル
            for (int i = 0; i < this.m_CmbItemMakerModels[0].Length; i++)
            {
                // Uses slot 0 of the lookup, which matches the default maker selected just above.
                this.comboModelAll.Add(this.m_CmbItemMakerModels[0][i]);
            }
            // Also set before the handler is attached, so it does not overwrite the rows' models.
            this.comboModelAll.SelectedIndex = 0;

            // 統一 圧縮方式
            {
                // Starts with a single entry, code 0. comboModelAll_SelectedIndexChanged replaces
                // the list with the chosen model's real compression options.
                this.comboCompAll.Add(0, MainApp.PropRec.GetString(PropKind.MKV_COMP_TYPE, 0)); // 内部コードのインデックス取得
                this.comboCompAll.SetInternalVal(0);
            }

            // 統一タイムゾーン
            this.SetupComboItemByOpt(PropKind.MKV_TIMEZONE, this.comboTmZoneAll);
            // The first timezone is a placeholder. Near the end of Load it is replaced with the
            // timezone of the last camera read.
            this.comboTmZoneAll.SelectedIndex = 0;
            // 統一レート
            this.SetupComboItemByOptRate(PropKind.MKV_RATE, this.comboRateAll);
            // Index 4 is preselected and the combo is disabled. comboCompAll_SelectedIndexChanged
            // enables it only when the all-row model is CAM91 and the compression is the MKV
            // value.
            this.comboRateAll.SelectedIndex = 4;
            this.comboRateAll.Enabled = false;
            //統一解像度
            if (MainApp.DevInfo.IdxModelVer < DevInfo.ModelVer.V22 && MainApp.DevInfo.ModelString.Contains("ND400"))
            {
                this.SetupComboItemByOpt(PropKind.MKV_RESOLVE, this.comboResolveAll);
            }
            else
            {
                this.SetupComboItemByOpt(PropKind.MKV_RESOLVE_V22, this.comboResolveAll);
            }
            // Index 1 is preselected, and the combo stays disabled until
            // comboCompAll_SelectedIndexChanged enables it for the CAM91 model.
            this.comboResolveAll.SelectedIndex = 1;
            this.comboResolveAll.Enabled = false;
            //統一画質
            this.SetupComboItemByOpt(PropKind.MKV_QUALITY, this.comboQualityAll);
            // Index 1 is preselected, and the combo is enabled together with the all-row
            // resolution combo.
            this.comboQualityAll.SelectedIndex = 1;
            this.comboQualityAll.Enabled = false;
            // 統一 メーカー、モデル、圧縮方式段にイベントをつっこむ
            this.comboMakerAll.SelectedIndexChanged += new EventHandler(this.comboMakerAll_SelectedIndexChanged);
            // All "all" handlers are attached only now, after every initial selection has been
            // made, so none of those assignments spread into the rows.
            this.comboModelAll.SelectedIndexChanged
                += new EventHandler(this.comboModelAll_SelectedIndexChanged);
            this.txtUserAll.TextChanged += new EventHandler(this.txtUserAll_TextChanged);
            this.txtPassAll.TextChanged += new EventHandler(this.txtPassAll_TextChanged);
            this.txtPortNoAll.TextChanged += new EventHandler(this.txtPortNoAll_TextChanged);
            this.comboCompAll.SelectedIndexChanged
                += new EventHandler(this.comboCompAll_SelectedIndexChanged);
            this.comboTmZoneAll.SelectedIndexChanged
                += new EventHandler(this.comboTmZoneAll_SelectedIndexChanged);
            this.comboRateAll.SelectedIndexChanged
                += new EventHandler(this.comboRateAll_SelectedIndexChanged);
            this.comboResolveAll.SelectedIndexChanged
                += new EventHandler(this.comboResolveAll_SelectedIndexChanged);
            this.comboQualityAll.SelectedIndexChanged
                += new EventHandler(this.comboQualityAll_SelectedIndexChanged);


            // 登録カメラ16個分の入力フォーム初期化
            this.m_FormItemInfos = new FormItemInfoV43[(int)NumDefines.CamRowNum];

            // Builds CamRowNum (16) identical rows. Pages reuse these same controls, so no
            // controls are created or destroyed when the page changes.
            for (cmbidx = 0; cmbidx < (int)NumDefines.CamRowNum; cmbidx++)
            {
                // 登録カメラ１つ分
                this.m_FormItemInfos[cmbidx] = new FormItemInfoV43();

                // カメラ列 ---------
                Panel camLine;
                camLine = new Panel();
                // Rows are stacked one template height apart. With panelCtls at Y 81 and 30 pixels
                // high, row 0 sits at 81 and row 5 at 81 + 5 × 30 = 231.
                camLine.Location = new Point(
                    this.panelCtls.Location.X,
                    this.panelCtls.Location.Y + cmbidx * this.panelCtls.Height
                );
                camLine.Size = new Size(
                    this.panelCtls.Width, this.panelCtls.Height
                );
                camLine.BorderStyle = this.panelCtls.BorderStyle;

                Panel pnlWrap;
                pnlWrap = null;

                // The channel-number label is cloned from the template. ChangeItemPage sets its
                // text to the camera's 1-based number.
                this.m_FormItemInfos[cmbidx].LabelCh = this.labelChNo.Clone();
                camLine.Controls.Add(this.m_FormItemInfos[cmbidx].LabelCh);

                // カメラ番号ラベル
                pnlWrap = this.ClonePanel(this.panelMaker);
                // メーカーのリストボックス
                this.m_FormItemInfos[cmbidx].ComboMaker = this.comboMaker.Clone();
                // Each field follows the same pattern: clone the template's coloured wrapper
                // panel, clone the template control into it, and add the wrapper to the row. The
                // clone is kept in FormItemInfoV43 so the rest of the code can reach it by row
                // index.
                pnlWrap.Controls.Add(this.m_FormItemInfos[cmbidx].ComboMaker);
                camLine.Controls.Add(pnlWrap);
                // A maker change rebuilds this row's model list through CreateModelByMaker.
                this.m_FormItemInfos[cmbidx].ComboMaker.SelectedIndexChanged += eventMakerCb;

                // 機種
                pnlWrap = this.ClonePanel(this.panelModel);
                // モデルのリストボックス
                this.m_FormItemInfos[cmbidx].ComboModel = this.comboModel.Clone();
                pnlWrap.Controls.Add(this.m_FormItemInfos[cmbidx].ComboModel);
                camLine.Controls.Add(pnlWrap);
                // A model change rebuilds this row's compression list and updates whether the port
                // and pairing controls are enabled.
                this.m_FormItemInfos[cmbidx].ComboModel.SelectedIndexChanged += eventModelCb;
                // The autocomplete settings are set again on the clone, on top of the designer
                // values already on the template.
                this.m_FormItemInfos[cmbidx].ComboModel.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                this.m_FormItemInfos[cmbidx].ComboModel.AutoCompleteSource = AutoCompleteSource.ListItems;

                // 方式
                pnlWrap = this.ClonePanel(this.panelComp);
                // 圧縮方式のリストボックス
                this.m_FormItemInfos[cmbidx].ComboComp = this.comboComp.Clone();
                pnlWrap.Controls.Add(this.m_FormItemInfos[cmbidx].ComboComp);
                camLine.Controls.Add(pnlWrap);
                // A compression change switches the enabled state of the rate, resolution and
                // quality combos for this row.
                this.m_FormItemInfos[cmbidx].ComboComp.SelectedIndexChanged += eventCompCb;

                // アドレス
                pnlWrap = this.ClonePanel(this.panelAddr);
                // アドレスのテキストボックス
                this.m_FormItemInfos[cmbidx].TxtAddr = this.txtAddr.Clone();
                pnlWrap.Controls.Add(this.m_FormItemInfos[cmbidx].TxtAddr);
                camLine.Controls.Add(pnlWrap);

                // ポート番号
                pnlWrap = this.ClonePanel(this.panelPortNo);
                // ポート番号のテキストボックス
                this.m_FormItemInfos[cmbidx].TxtPortNo = this.txtPortNo.Clone();
                pnlWrap.Controls.Add(this.m_FormItemInfos[cmbidx].TxtPortNo);
                camLine.Controls.Add(pnlWrap);

                // 分割
                pnlWrap = this.ClonePanel(this.panelGroup);
                this.m_FormItemInfos[cmbidx].ComboGroup = this.comboGroup.Clone();
                pnlWrap.Controls.Add(this.m_FormItemInfos[cmbidx].ComboGroup);
                camLine.Controls.Add(pnlWrap);

                // カメラタイトル
                pnlWrap = this.ClonePanel(this.panelCamTitle);
                this.m_FormItemInfos[cmbidx].TxtCamTitle = this.txtCamTitle.Clone();
                pnlWrap.Controls.Add(this.m_FormItemInfos[cmbidx].TxtCamTitle);
                camLine.Controls.Add(pnlWrap);

                // ユーザー名
                pnlWrap = this.ClonePanel(this.panelUser);
                this.m_FormItemInfos[cmbidx].TxtUser = this.txtUser.Clone();
                pnlWrap.Controls.Add(this.m_FormItemInfos[cmbidx].TxtUser);
                camLine.Controls.Add(pnlWrap);

                // パスワード
                pnlWrap = this.ClonePanel(this.panelPass);
                this.m_FormItemInfos[cmbidx].TxtPass = this.txtPass.Clone();
                pnlWrap.Controls.Add(this.m_FormItemInfos[cmbidx].TxtPass);
                camLine.Controls.Add(pnlWrap);

                // タイムゾーン
                pnlWrap = this.ClonePanel(this.panelTmZone);
                this.m_FormItemInfos[cmbidx].ComboTmZone = this.comboTmZone.Clone();
                pnlWrap.Controls.Add(this.m_FormItemInfos[cmbidx].ComboTmZone);
                camLine.Controls.Add(pnlWrap);
                // レート
                pnlWrap = this.ClonePanel(this.panelRate);
                this.m_FormItemInfos[cmbidx].ComboRate = this.comboRate.Clone();
                pnlWrap.Controls.Add(this.m_FormItemInfos[cmbidx].ComboRate);
                camLine.Controls.Add(pnlWrap);
                // 解像度
                pnlWrap = this.ClonePanel(this.panelResolve);
                this.m_FormItemInfos[cmbidx].ComboResolve = this.comboResolve.Clone();
                pnlWrap.Controls.Add(this.m_FormItemInfos[cmbidx].ComboResolve);
                camLine.Controls.Add(pnlWrap);
                // 画質
                pnlWrap = this.ClonePanel(this.panelQuality);
                this.m_FormItemInfos[cmbidx].ComboQuality = this.comboQuality.Clone();
                pnlWrap.Controls.Add(this.m_FormItemInfos[cmbidx].ComboQuality);
                camLine.Controls.Add(pnlWrap);
                // マイク連携
                pnlWrap = this.ClonePanel(this.panelPairingCam);
                this.m_FormItemInfos[cmbidx].ComboPairingCam = this.comboPairingCam.Clone();
                pnlWrap.Controls.Add(this.m_FormItemInfos[cmbidx].ComboPairingCam);
                camLine.Controls.Add(pnlWrap);
                // The pairing column is always built, so every row has the same fields, but it is
                // hidden when pairing is not supported. SaveProperties still reads the hidden
                // combo's value.
                pnlWrap.Visible = this.HasPairingCam;

                // The row is added to the scrolling table panel next to the header labels.
                this.panelRegCamTbl.Controls.Add(camLine);
                // ---------
            }

            // Prop-File内(※)のCAM-RECセクション 内の件数を取得
            int camArrayLength = 0;
            // The number of camera entries in the property file sets the size of m_RegistCamInfos.
            // ChangeItemPage reads entries pageIndex*16 through pageIndex*16+15, so the count has
            // to cover every page that is opened.
            int errCode = MainApp.PropRec.GetArrayLength(
                  PropKind.MKV_MODEL,
                  ref camArrayLength
            );
            if (errCode != PropFile.ErrorCode.NormalEnd) {
                // If the count cannot be read, the form stops loading with an exception and no
                // grid is filled.
                throw new PropEditorException(ErorrIndex.Camera);         // プロパティフォルダが不正です。
            }

            // 登録内容の一時ストアを作成し取得
            this.m_RegistCamInfos = new RegistCamInfoV43[camArrayLength];
            int optHiIndex = 0;
            int timeZone = 0;
            // Each slot is read by its index from the property file; the index is the zero-based
            // camera number.
            for (cmbidx = 0; cmbidx < camArrayLength; cmbidx++) {
                this.m_RegistCamInfos[cmbidx] = new RegistCamInfoV43();

                // メーカー
                optHiIndex = 0;
                // Stores the maker code read for this slot. ChangeItemPage later uses it as the
                // index into m_CmbItemMakerModels.
                MainApp.PropRec.GetValue(PropKind.MKV_TYPE, cmbidx, ref optHiIndex);                           // 定義番号での値から、メーカー値の取得
                this.m_RegistCamInfos[cmbidx].Maker = optHiIndex;

                // 機種
                optHiIndex = 0;
                MainApp.PropRec.GetValue(PropKind.OEM_MODEL_NAME, cmbidx, ref optHiIndex);              // 定義番号での値から、
                String CamModel = String.Empty;
                // An empty model display string marks a slot with no camera. Only a few fields are
                // read for such a slot, and the rest keep RegistCamInfoV43's own defaults.
                CamModel = MainApp.PropRec.GetString(PropKind.OEM_MODEL_NAME, optHiIndex);

                if (string.IsNullOrEmpty(CamModel))
                {
                    // Model and compression are forced to 0 for an empty slot, the values
                    // CheckProperties treats as "no model" and "no compression".
                    this.m_RegistCamInfos[cmbidx].Model = 0;   // カメラモデルの取得
                    this.m_RegistCamInfos[cmbidx].Compress = 0;   // 圧縮方式の取得

                    // The title becomes the slot's 1-based number: slot 0 gets "1" and slot 17
                    // gets "18".
                    int no = cmbidx + 1;
                    this.m_RegistCamInfos[cmbidx].CamTitle = no.ToString();  // カメラタイトルの取得

                    optHiIndex = 0;
                    MainApp.PropRec.GetValue(PropKind.MKV_PORT, cmbidx, ref optHiIndex);                          // 定義番号での値から、ポート番号の取得
                    this.m_RegistCamInfos[cmbidx].PortNo = optHiIndex;

                    optHiIndex = 0;
                    MainApp.PropRec.GetValue(PropKind.MKV_GROUP_NO, cmbidx, ref optHiIndex);                      // 定義番号での値から、グループの取得
                    this.m_RegistCamInfos[cmbidx].Group = optHiIndex;

                    optHiIndex = 0;
                    MainApp.PropRec.GetValue(PropKind.MKV_TIMEZONE, cmbidx, ref optHiIndex);                      // 定義番号での値から、タイムゾーンの取得
                    this.m_RegistCamInfos[cmbidx].TimeZone = optHiIndex;

                    // timeZone is overwritten on every pass, so after the loop it holds the last
                    // slot's timezone. That value seeds the "all" timezone combo.
                    timeZone = optHiIndex;
                }
                else
                {
                    // For a registered camera, the model code read above is kept and the full set
                    // of fields is read.
                    this.m_RegistCamInfos[cmbidx].Model = optHiIndex;   // カメラモデルの取得

                    optHiIndex = 0;
                    MainApp.PropRec.GetValue(PropKind.MKV_COMP_TYPE, cmbidx, ref optHiIndex);                       // 定義番号での値から、圧縮方式値の取得
                    // The stored compression value is a code. ChangeItemPage shows it by
                    // SetInternalVal only after the row's compression list has been rebuilt for
                    // the model.
                    this.m_RegistCamInfos[cmbidx].Compress = optHiIndex;

                    String values = String.Empty;
                    MainApp.PropRec.GetValue(PropKind.MKV_ADDRESS, cmbidx, ref values);                   // 定義番号での値から、アドレスの取得
                    this.m_RegistCamInfos[cmbidx].Addr = values;

                    optHiIndex = 0;
                    MainApp.PropRec.GetValue(PropKind.MKV_PORT, cmbidx, ref optHiIndex);                   // 定義番号での値から、ポート番号の取得
                    this.m_RegistCamInfos[cmbidx].PortNo = optHiIndex;

                    optHiIndex = 0;
                    MainApp.PropRec.GetValue(PropKind.MKV_GROUP_NO, cmbidx, ref optHiIndex);                   // 定義番号での値から、グループの取得
                    this.m_RegistCamInfos[cmbidx].Group = optHiIndex;

                    values = String.Empty;
                    MainApp.PropRec.GetValue(PropKind.MKV_NAME, cmbidx, ref values);                           // 定義番号での値から、カメラタイトルの取得
                    this.m_RegistCamInfos[cmbidx].CamTitle = values;

                    values = String.Empty;
                    MainApp.PropRec.GetValue(PropKind.MKV_USER, cmbidx, ref values);                           // 定義番号での値から、ユーザーの取得
                    this.m_RegistCamInfos[cmbidx].User = values;

                    values = String.Empty;
                    MainApp.PropRec.GetValue(PropKind.MKV_PASS, cmbidx, ref values);                           // 定義番号での値から、パスの取得
                    this.m_RegistCamInfos[cmbidx].Pass = values;

                    optHiIndex = 0;
                    MainApp.PropRec.GetValue(PropKind.MKV_TIMEZONE, cmbidx, ref optHiIndex);                       // 定義番号での値から、タイムゾーンの取得
                    this.m_RegistCamInfos[cmbidx].TimeZone = optHiIndex;

                    // Same tracking as for empty slots, so the last slot's timezone wins whether
                    // or not that slot is registered.
                    timeZone = optHiIndex;

                    // レート
                    optHiIndex = 0;
                    MainApp.PropRec.GetValue(PropKind.MKV_RATE, cmbidx, ref optHiIndex);                       // 定義番号での値から、レートの取得
                    this.m_RegistCamInfos[cmbidx].Rate = optHiIndex;

                    // 解像度
                    optHiIndex = 0;
                    // Always read with MKV_RESOLVE, even when the device uses the V22 list. The
                    // row combo then selects the code only if it exists in the list built earlier.
                    MainApp.PropRec.GetValue(PropKind.MKV_RESOLVE, cmbidx, ref optHiIndex);                    // 定義番号での値から、解像度の取得
                    this.m_RegistCamInfos[cmbidx].Resolve = optHiIndex;

                    // 画質
                    optHiIndex = 0;
                    MainApp.PropRec.GetValue(PropKind.MKV_QUALITY, cmbidx, ref optHiIndex);                    // 定義番号での値から、画質の取得
                    this.m_RegistCamInfos[cmbidx].Quality = optHiIndex;

                    // マイク連携
                    if (this.HasPairingCam)
                    {
                        optHiIndex = 0;
                        // Only read when pairing is supported; otherwise PairingCam keeps its
                        // default.
                        MainApp.PropRec.GetValue(PropKind.MKV_PAIRINGCAM, cmbidx, ref optHiIndex);                    // 定義番号での値から、マイク連携の取得
                        this.m_RegistCamInfos[cmbidx].PairingCam = optHiIndex;
                    }
                }
            }

            // 統一タイムゾーン初期値
            this.comboTmZoneAll.SelectedIndexChanged -= this.comboTmZoneAll_SelectedIndexChanged;
            // The handler is detached while the index is set. Otherwise it would copy this
            // timezone into all sixteen rows and into the current page's stored entries before
            // they are shown. Note that the timezone code is used as a list position here. The
            // first ChangeItemPage call that follows runs with m_curPageNo 0 and m_showFirstTime
            // still true, so no validation or store happens before the rows are filled.
            this.comboTmZoneAll.SelectedIndex = timeZone;
            this.comboTmZoneAll.SelectedIndexChanged += this.comboTmZoneAll_SelectedIndexChanged;

            //ページ設定
            this.ChangeItemPage(this.m_curPageNo);

            return;
        }

        /// <summary>
        /// ページ切り替えリンク:クリック時の挙動
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void ClickedLinkLabel(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Every link shares this handler; the page number comes from the Tag set in the
            // constructor.
            LinkLabel lnk = (LinkLabel)sender;

            int pageIndex = (int)lnk.Tag;
            // The page changes only if the current page passes CheckProperties; otherwise the same
            // page stays on screen.
            this.ChangeItemPage(pageIndex);

            return;
        }

        /// <summary>
        /// メーカー:ComboBoxの選択項目が変更されたときに発生するイベント
        /// </summary>
        /// <param name="sender">SenderのCast前の値</param>
        /// <param name="e">イベントデータ</param>
        private void MakerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tag holds the absolute camera index, not the row number. ChangeItemPage writes it
            // before it sets any value.
            ComboBoxExt cmbx = (ComboBoxExt)sender;
            int maker = cmbx.GetInternalVal();
            int ch = (int)cmbx.Tag;

            // Rebuilds this row's model list for the new maker. It keeps the previous model if the
            // new list contains it and otherwise falls back to the first entry.
            this.CreateModelByMaker(ch, maker);
            return;
        }

        /// <summary>
        /// モデル:ComboBoxの選択項目が変更されたときに発生するイベント
        /// </summary>
        /// <param name="sender">SenderのCast前の値</param>
        /// <param name="e">イベントデータ</param>
        private void ModelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles a model selection in one of the sixteen rows.
            ComboBoxExt cmbx = (ComboBoxExt)sender;
            int model = cmbx.GetInternalVal();
            int ch = (int)cmbx.Tag;

            // Rebuilds the compression list from the lookup table. If the model has no entry
            // there, the existing list is left as it is.
            this.CreateCompressByModel(ch, model);

            // This is ch modulo 16: for ch 37, 37 / 16 = 2 and 37 − 32 = 5, so row 5 on screen.
            // The row's port box is then enabled or disabled according to what PropRec reports for
            // this model code.
            int comboIndex = ch - ((ch / (int)NumDefines.CamRowNum) * (int)NumDefines.CamRowNum);

            // ポート番号の設定可否
            this.m_FormItemInfos[comboIndex].TxtPortNo.Enabled = MainApp.PropRec.IsSettableCamNetPort((RecRegstCam)model);

            // マイク連携
            if (model != MainApp.CameraModelVal.PANA_BB_SL100_FP)
            {
                // The pairing combo is enabled only for the single model constant tested here.
                // CheckProperties applies its pairing rule to the same model only.
                this.m_FormItemInfos[comboIndex].ComboPairingCam.Enabled = false;
            }
            else
            {
                this.m_FormItemInfos[comboIndex].ComboPairingCam.Enabled = true;
            }
            return;
        }

        /// <summary>
        /// 圧縮方式:ComboBoxの選択項目が変更されたときに発生するイベント
        /// </summary>
        /// <param name="sender">SenderのCast前の値</param>
        /// <param name="e">イベントデータ</param>
        private void CompComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected compression code is compared with the MKV constant below.
            ComboBoxExt cmbx = (ComboBoxExt)sender;
            int compIndex = cmbx.GetInternalVal();
            int ch = 0;
            int comboIndex = 0;

            // A combo with no Tag is treated as camera 0, that is, row 0.
            if (cmbx.Tag != null)
            {
                ch = (int)cmbx.Tag;
            }
            // The same modulo 16 as in the other handlers. For example, ch 20 maps to row 4, and
            // ch below 16 is used as it is.
            if (ch >= (int)NumDefines.CamRowNum)
            {
                comboIndex = ch - ((ch / (int)NumDefines.CamRowNum) * (int)NumDefines.CamRowNum);
            }
            else
            {
                comboIndex = ch;
            }

            // The row's current model is read because the enabled states depend on both model and
            // compression.
            int selectCode = this.m_FormItemInfos[comboIndex].ComboModel.GetInternalVal();

            // Resolution and quality can only be edited for the CAM91 model, and rate additionally
            // needs the MKV compression.
            if (selectCode == MainApp.CameraModelVal.CAM91)
            {
                this.m_FormItemInfos[comboIndex].ComboResolve.Enabled = true;
                this.m_FormItemInfos[comboIndex].ComboQuality.Enabled = true;
                // For CAM91, rate is editable only when the compression is the MKV value.
                if (compIndex == CamModelCompress.Camera_Model_Compress_MKV)
                {
                    this.m_FormItemInfos[comboIndex].ComboRate.Enabled = true;
                }
                else
                {
                    this.m_FormItemInfos[comboIndex].ComboRate.Enabled = false;
                }
            }
            else
            {
                // For any other model all three stay disabled, and their current values are still
                // saved by SaveProperties.
                this.m_FormItemInfos[comboIndex].ComboResolve.Enabled = false;
                this.m_FormItemInfos[comboIndex].ComboQuality.Enabled = false;
                this.m_FormItemInfos[comboIndex].ComboRate.Enabled = false;
            }

            return;
        }

        /// <summary>
        /// 各項目コンポーネントの再構築
        /// </summary>
        /// <param name="pageIndex">ページ番号</param>
        private void ChangeItemPage(int pageIndex)
        {
            // 入力チェックとストア
            if (!this.m_showFirstTime)
            {
                // On every call except the first, the page being left is validated. A failure
                // returns here with m_curPageNo, the links and the rows unchanged.
                if (!this.CheckProperties())
                {
                    return;
                }
                // Writes the page being left into m_RegistCamInfos before the rows are reused for
                // the new page.
                this.SaveProperties();
            }

            // ラベル再設定
            for (int i = 0; i < this.m_FormItemInfos.Length; i++)
            {
                // Tags and labels are rewritten before any value is set, because the
                // SetInternalVal calls further down fire the selection handlers, and those
                // handlers read the Tag. For page 2, row 3 gets Tag 35.
                this.m_FormItemInfos[i].ComboMaker.Tag = (pageIndex * (int)NumDefines.CamRowNum) + i;
                this.m_FormItemInfos[i].ComboModel.Tag = (pageIndex * (int)NumDefines.CamRowNum) + i;
                this.m_FormItemInfos[i].ComboComp.Tag = (pageIndex * (int)NumDefines.CamRowNum) + i;
                // Shows a 1-based number: page 2, row 3 displays "36".
                this.m_FormItemInfos[i].LabelCh.Text = ((pageIndex * (int)NumDefines.CamRowNum) + i + 1).ToString();
            }

            // リンク
            for (int pLinkNo = 0; pLinkNo < this.m_LnkLabels.Length; pLinkNo++)
            {
                // Re-enables every link first and then disables the one for the page being shown,
                // so only one link is inactive at a time.
                for (int j = 0; j < this.m_LnkLabels[pLinkNo].Links.Count; j++)
                {
                    this.m_LnkLabels[pLinkNo].Links[j].Enabled = true;
                }
                this.m_LnkLabels[pLinkNo].TabStop = true;
                this.m_LnkLabels[pLinkNo].LinkBehavior = System.Windows.Forms.LinkBehavior.SystemDefault;
            }
            // The current page's link gets disabled link areas, no tab stop and no underline.
            for (int j = 0; j < this.m_LnkLabels[pageIndex].Links.Count; j++)
            {
                this.m_LnkLabels[pageIndex].Links[j].Enabled = false;
            }
            this.m_LnkLabels[pageIndex].TabStop = false;
            this.m_LnkLabels[pageIndex].LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;

            // Updated before the rows are filled, so a later CheckProperties or SaveProperties
            // works on the new page range.
            this.m_curPageNo = pageIndex;

            // コントロールに値をセット
            int targetIndex = pageIndex * (int)NumDefines.CamRowNum;
            int formIndex = 0;
            // Copies sixteen store entries, targetIndex from pageIndex*16, into rows formIndex 0
            // to 15.
            while (targetIndex < (pageIndex + 1) * (int)NumDefines.CamRowNum) {

                // メーカー
                this.m_FormItemInfos[formIndex].ComboMaker.SetInternalVal(this.m_RegistCamInfos[targetIndex].Maker);
                // Rebuilds the row's model list for the stored maker before the model is selected.
                // The maker code is used directly as the index into m_CmbItemMakerModels.
                this.CreateModelByMaker(targetIndex, this.m_RegistCamInfos[targetIndex].Maker);

                // 機種
                // 過去にレコードに登録したカメラの場合は
                //　レコードから機種名化けを回避した属性値をもらう
                if (this.IsDiscontinuedCamera(this.m_RegistCamInfos[targetIndex].Model))
                {
                    // A model in IsDiscontinuedCamera's list may be missing from the maker's list,
                    // so it is added to this row explicitly, with its name taken from PropRec.
                    int nModelvalue = this.m_RegistCamInfos[targetIndex].Model;

                    this.m_FormItemInfos[formIndex].ComboModel.Add(nModelvalue, MainApp.PropRec.GetString(PropKind.OEM_MODEL_NAME, nModelvalue));

                    // 方式コンボボックスの初期化
                    int[] optHiIndexesC = null;
                    // Registers the compression options of the added model in the lookup table,
                    // using the template combo as the item source in the same way as Load.
                    MainApp.PropRec.GetOption(PropKind.MKV_COMP_TYPE, nModelvalue, ref optHiIndexesC);
                    System.Windows.Forms.ComboBox.ObjectCollection cmbItemc = new System.Windows.Forms.ComboBox.ObjectCollection(this.comboComp);
                    this.comboComp.Clear();
                    for (int compIndex = 0; compIndex < optHiIndexesC.Length; compIndex++)
                    {
                        this.comboComp.Add(optHiIndexesC[compIndex], MainApp.PropRec.GetString(PropKind.MKV_COMP_TYPE, optHiIndexesC[compIndex])); // 内部コードのインデックス取得
                        cmbItemc.Add(this.comboComp.Items[compIndex]);
                    }
                    // A model that already has a compression entry keeps it.
                    if (!this.m_CmbItemModelComps.ContainsKey(nModelvalue))
                    {
                        this.m_CmbItemModelComps.Add(nModelvalue, cmbItemc);
                    }
                }

                // 固定256ｃｈはマーカーやモデル、圧縮があれば既定の値設定しなおし使用不可にする
                // ※もともと未接続時は固定256はまだメーカー、機種、圧縮方式が判別できない設計からの対策
                if (this.m_RegistCamInfos[targetIndex].Model == MainApp.SpCameraModelVal.ALLCH)
                {
                    // The fixed all-channel model is added to the list and maker, model and
                    // compression are locked. SaveProperties skips those three fields for such
                    // entries, so they keep their loaded values.
                    this.m_FormItemInfos[formIndex].ComboModel.Add(this.m_RegistCamInfos[targetIndex].Model, MainApp.PropRec.GetString(PropKind.OEM_MODEL_NAME, this.m_RegistCamInfos[targetIndex].Model));
                    this.m_FormItemInfos[formIndex].ComboMaker.Enabled = false;
                    this.m_FormItemInfos[formIndex].ComboModel.Enabled = false;
                    this.m_FormItemInfos[formIndex].ComboComp.Enabled = false;
                }
                else
                {
                    // Any other entry unlocks the three combos. This matters because the same row
                    // can hold a locked entry on another page.
                    this.m_FormItemInfos[formIndex].ComboMaker.Enabled = true;
                    this.m_FormItemInfos[formIndex].ComboModel.Enabled = true;
                    this.m_FormItemInfos[formIndex].ComboComp.Enabled = true;
                }

                // SetInternalVal returns false when the code is not in the list. In that case the
                // model is added to this row's list, and if selection then succeeds its
                // compression options are registered.
                if (!this.m_FormItemInfos[formIndex].ComboModel.SetInternalVal(this.m_RegistCamInfos[targetIndex].Model))
                {
                    // 該当メーカー内にカメラ品番が見つからない場合はあらためて候補一覧を読み込む
                    // 主にオートチャンネルで期待する
                    this.m_FormItemInfos[formIndex].ComboModel.Add(
                        this.m_RegistCamInfos[targetIndex].Model, MainApp.PropRec.GetString(PropKind.OEM_MODEL_NAME, this.m_RegistCamInfos[targetIndex].Model)
                    ); // 内部コードのインデックス取得
                    // The retry succeeds only if the Add above created an entry with that code.
                    if (this.m_FormItemInfos[formIndex].ComboModel.SetInternalVal(this.m_RegistCamInfos[targetIndex].Model))
                    {
                        // 圧縮方式コンボボックスの初期化
                        int[] optHiIndexesC = null;
                        MainApp.PropRec.GetOption(PropKind.MKV_COMP_TYPE, this.m_RegistCamInfos[targetIndex].Model, ref optHiIndexesC);
                        System.Windows.Forms.ComboBox.ObjectCollection cmbItemc = new System.Windows.Forms.ComboBox.ObjectCollection(this.comboComp);
                        this.comboComp.Clear();
                        for (int compIndex = 0; compIndex < optHiIndexesC.Length; compIndex++)
                        {
                            this.comboComp.Add(optHiIndexesC[compIndex], MainApp.PropRec.GetString(PropKind.MKV_COMP_TYPE, optHiIndexesC[compIndex])); // 内部コードのインデックス取得
                            cmbItemc.Add(this.comboComp.Items[compIndex]);
                        }
                        if (!this.m_CmbItemModelComps.ContainsKey(this.m_RegistCamInfos[targetIndex].Model))
                        {
                            this.m_CmbItemModelComps.Add(this.m_RegistCamInfos[targetIndex].Model, cmbItemc);
                        }
                    }
                }
                // Rebuilds the compression list for the stored model, then selects the stored
                // compression code.
                this.CreateCompressByModel(targetIndex, this.m_RegistCamInfos[targetIndex].Model);

                this.m_FormItemInfos[formIndex].ComboComp.SetInternalVal(this.m_RegistCamInfos[targetIndex].Compress);

                this.m_FormItemInfos[formIndex].TxtAddr.Text = this.m_RegistCamInfos[targetIndex].Addr;
                // The stored integer port is shown as text. CheckProperties and SaveProperties
                // parse it back.
                this.m_FormItemInfos[formIndex].TxtPortNo.Text = this.m_RegistCamInfos[targetIndex].PortNo.ToString();
                this.m_FormItemInfos[formIndex].ComboGroup.SetInternalVal(this.m_RegistCamInfos[targetIndex].Group);
                this.m_FormItemInfos[formIndex].TxtCamTitle.Text = this.m_RegistCamInfos[targetIndex].CamTitle;
                this.m_FormItemInfos[formIndex].TxtUser.Text = this.m_RegistCamInfos[targetIndex].User;
                this.m_FormItemInfos[formIndex].TxtPass.Text = this.m_RegistCamInfos[targetIndex].Pass;
                this.m_FormItemInfos[formIndex].ComboTmZone.SetInternalVal(this.m_RegistCamInfos[targetIndex].TimeZone);
                this.m_FormItemInfos[formIndex].ComboRate.SetInternalVal(this.m_RegistCamInfos[targetIndex].Rate);
                this.m_FormItemInfos[formIndex].ComboResolve.SetInternalVal(this.m_RegistCamInfos[targetIndex].Resolve);
                this.m_FormItemInfos[formIndex].ComboQuality.SetInternalVal(this.m_RegistCamInfos[targetIndex].Quality);
                // The stored value is selected even when the pairing column is hidden.
                this.m_FormItemInfos[formIndex].ComboPairingCam.SetInternalVal(this.m_RegistCamInfos[targetIndex].PairingCam);
                targetIndex++;
                formIndex++;
            }

            // From now on, every page change validates and stores the page being left.
            this.m_showFirstTime = false;

            // 「設定保存」ボタンにフォーカスを当てる
            this.btnSave.Focus();
            // Focus goes to the save button on each page change.
            this.ActiveControl = this.btnSave;
        }

        /// <summary>
        /// フォームに入力された値が正しいことを確認する
        /// </summary>
        /// <returns>無いとfalse、あるとtrue</returns>
        protected bool CheckProperties()
        {
            // 入力値チェック
            int targetIndex = this.m_curPageNo * (int)NumDefines.CamRowNum;
            // Only the sixteen entries of the current page are validated, from m_curPageNo*16 up
            // to that value plus 16. The first failure shows an error on its control and returns
            // false.
            int targetEndIndex = targetIndex + (int)NumDefines.CamRowNum;
            int errCode;
            int loop = targetIndex;
            int formLoop = 0;

            int pairingIndex = 0;

            // loop is the absolute camera index used with m_RegistCamInfos; formLoop is the row on
            // screen.
            while (loop < targetEndIndex)
            {
                // A row with no address is skipped entirely. None of its other fields are checked,
                // including pairing.
                if (this.m_FormItemInfos[formLoop].TxtAddr.Text == "")
                {
                    loop++;
                    formLoop++;
                    continue;
                }


                // メーカー
                errCode = MainApp.PropRec.CheckValue(PropKind.MKV_TYPE,
                    this.m_FormItemInfos[formLoop].ComboMaker.GetInternalVal());
                // The maker code must be a valid MKV_TYPE value.
                if (errCode != PropFile.ErrorCode.NormalEnd) {
                    CommonControl.Error(this, this.m_FormItemInfos[formLoop].ComboMaker, errCode);
                    return false;
                }

                //モデル品番があり、圧縮値が無い場合は
                //モデル品番を初期化する処理
                if (this.m_FormItemInfos[formLoop].ComboModel.GetInternalVal() != 0 && this.m_FormItemInfos[formLoop].ComboComp.GetInternalVal() == 0)
                {
                    // A model without a compression is reset to model 0 before any further checks.
                    this.m_FormItemInfos[formLoop].ComboModel.SetInternalVal(0);
                }
                //モデル品番が無く、圧縮値が存在する場合は
                //入力エラーとするの処理
                if (this.m_FormItemInfos[formLoop].ComboModel.GetInternalVal() == 0 && this.m_FormItemInfos[formLoop].ComboComp.GetInternalVal() != 0)
                {
                    // A compression without a model is rejected. errCode still holds the result of
                    // the maker check at this point.
                    CommonControl.Error(this, this.m_FormItemInfos[formLoop].ComboModel, errCode);
                    return false;
                }
                //モデル品番が未選択の場合は
                //初期値にするの処理
                if (this.m_FormItemInfos[formLoop].ComboModel.GetInternalVal() == -1 || this.m_FormItemInfos[formLoop].ComboModel.Text == "")
                {
                    // A model that resolves to −1 or shows empty text is treated as model 0.
                    this.m_FormItemInfos[formLoop].ComboModel.SetInternalVal(0);
                }

                // カメラ品番
                errCode = MainApp.PropRec.CheckValue(
                      PropKind.OEM_MODEL_NAME,
                      (int)AcCommon.SharedInstance.Language,
                      this.m_FormItemInfos[formLoop].ComboMaker.GetInternalVal(),
                      this.m_FormItemInfos[formLoop].ComboModel.GetInternalVal());
                // The model must belong to the maker in the current language. A failure is
                // forgiven for models in IsDiscontinuedCamera's list, or when the same pair is
                // valid under InvertedLanguage.
                if (errCode != PropFile.ErrorCode.NormalEnd)
                {
                    //廃番処理を行う機種だった場合
                    if (this.IsDiscontinuedCamera(this.m_FormItemInfos[formLoop].ComboModel.GetInternalVal()))
                    {
                        // A model in IsDiscontinuedCamera's list passes without any further
                        // language check.
                        errCode = PropFile.ErrorCode.NormalEnd;
                    }
                    else
                    {
                        // For example, with Chinese selected, the pair is checked again as
                        // English.
                        if (MainApp.PropRec.CheckValue(
                            PropKind.OEM_MODEL_NAME,
                            this.InvertedLanguage((int)AcCommon.SharedInstance.Language),
                            this.m_FormItemInfos[formLoop].ComboMaker.GetInternalVal(),
                            this.m_FormItemInfos[formLoop].ComboModel.GetInternalVal())
                            == PropFile.ErrorCode.NormalEnd)
                        {
                            errCode = PropFile.ErrorCode.NormalEnd;
                        }
                    }
                }

                // The error is reported only if neither of the fallbacks accepted the pair.
                if (errCode != PropFile.ErrorCode.NormalEnd)
                {
                    CommonControl.Error(this, this.m_FormItemInfos[formLoop].ComboModel, errCode);
                    return false;
                }

                // 圧縮方式
                errCode = MainApp.PropRec.CheckValue(PropKind.MKV_COMP_TYPE,
                    this.m_FormItemInfos[formLoop].ComboModel.GetInternalVal(),
                    this.m_FormItemInfos[formLoop].ComboComp.GetInternalVal());

                // The compression must be one that PropRec accepts for this model.
                if (errCode != PropFile.ErrorCode.NormalEnd)
                {
                    CommonControl.Error(this, this.m_FormItemInfos[formLoop].ComboComp, errCode);
                    return false;
                }

                // カメラ品番/圧縮方式
                int camModelCmp
                    = MainApp.PropRec.ConvertCamModelCompress(
                        this.m_FormItemInfos[formLoop].ComboModel.GetInternalVal(),
                        this.m_FormItemInfos[formLoop].ComboComp.GetInternalVal());
                // A negative result from ConvertCamModelCompress is passed to CommonControl.Error
                // as the error code.
                if (camModelCmp < 0) {
                    CommonControl.Error(this, this.m_FormItemInfos[formLoop].ComboModel, camModelCmp);
                    return false;
                }

                // アドレス
                errCode = 1;
                // Whether the row is the fixed all-channel model is judged from the stored model,
                // not from the row's combo.
                bool isFixCh = false;
                if (this.m_RegistCamInfos[loop].Model == MainApp.SpCameraModelVal.ALLCH)
                {
                    // For this model, only the address format is checked.
                    isFixCh = true;
                }
                if (!String.IsNullOrEmpty(this.m_FormItemInfos[formLoop].TxtAddr.Text)) {
                    if (isFixCh)
                    {
                        // The address check happens here for the fixed all-channel model.
                        errCode = MainApp.PropRec.CheckValue(PropKind.MKV_ADDRESS,
                            this.m_FormItemInfos[formLoop].TxtAddr.Text);
                    }
                    else if (this.m_FormItemInfos[formLoop].ComboModel.GetInternalVal() == 0 && this.m_FormItemInfos[formLoop].ComboComp.GetInternalVal() == 0)
                    {
                        // Model 0 with compression 0 clears the address and accepts the row. After
                        // this, SaveProperties stores an empty address for it.
                        this.m_FormItemInfos[formLoop].TxtAddr.Text = "";
                        errCode = PropFile.ErrorCode.NormalEnd;
                    }
                    else
                    {
                        // With only one of model and compression set, the missing one is reported
                        // before the address is checked.
                        if (this.m_FormItemInfos[formLoop].ComboModel.GetInternalVal() == 0)
                        {
                            CommonControl.Error(this, this.m_FormItemInfos[formLoop].ComboModel, errCode);
                            return false;
                        }
                        if (this.m_FormItemInfos[formLoop].ComboComp.GetInternalVal() == 0)
                        {
                            CommonControl.Error(this, this.m_FormItemInfos[formLoop].ComboComp, errCode);
                            return false;
                        }
                        // An address is checked against PropRec only when both model and
                        // compression are set.
                        errCode = MainApp.PropRec.CheckValue(PropKind.MKV_ADDRESS, this.m_FormItemInfos[formLoop].TxtAddr.Text);
                    }
                }
                else if (this.m_FormItemInfos[formLoop].ComboModel.GetInternalVal() == 0 && this.m_FormItemInfos[formLoop].ComboComp.GetInternalVal() == 0)
                {
                    errCode = PropFile.ErrorCode.NormalEnd;
                }
                // errCode starts at 1 and is only replaced in the branches above.
                if (errCode != PropFile.ErrorCode.NormalEnd) {
                    CommonControl.Error(this, this.m_FormItemInfos[formLoop].TxtAddr, errCode);
                    return false;
                }

                // ポート番号
                errCode = 1;

                // An empty port box skips CheckValue and leaves errCode at its initial 1, which
                // the next test then reports against the port box.
                if (!String.IsNullOrEmpty(this.m_FormItemInfos[formLoop].TxtPortNo.Text))
                {
                    errCode = MainApp.PropRec.CheckValue(PropKind.MKV_PORT,
                      this.m_FormItemInfos[formLoop].TxtPortNo.Text);
                }
                if (errCode != PropFile.ErrorCode.NormalEnd) {
                    CommonControl.Error(this, this.m_FormItemInfos[formLoop].TxtPortNo, errCode);
                    return false;
                }

                // グループ
                if (this.m_FormItemInfos[formLoop].ComboGroup.SelectedIndex >= 0)
                {
                    // A group is checked only when an entry is selected; with no selection, the
                    // group is not validated.
                    errCode = MainApp.PropRec.CheckValue(PropKind.MKV_GROUP_NO,
                      this.m_FormItemInfos[formLoop].ComboGroup.GetInternalVal());
                    if (errCode != PropFile.ErrorCode.NormalEnd) {
                        CommonControl.Error(this, this.m_FormItemInfos[formLoop].ComboGroup, errCode);
                        return false;
                    }
                }

                // カメラタイトル
                errCode = 1;
                
                // The title uses the same pattern as the port: empty text keeps errCode at 1.
                if (!String.IsNullOrEmpty(this.m_FormItemInfos[formLoop].TxtCamTitle.Text))
                {
                    errCode = MainApp.PropRec.CheckValue(PropKind.MKV_NAME,
                      this.m_FormItemInfos[formLoop].TxtCamTitle.Text);
                }

                if (errCode != PropFile.ErrorCode.NormalEnd) {
                    CommonControl.Error(this, this.m_FormItemInfos[formLoop].TxtCamTitle, errCode);
                    return false;
                }

                // ユーザー名
                errCode = MainApp.PropRec.CheckValue(PropKind.MKV_USER,
                    this.m_FormItemInfos[formLoop].TxtUser.Text);
                // The user name is checked even when empty, so PropRec decides whether an empty
                // value is allowed.
                if (errCode != PropFile.ErrorCode.NormalEnd) {
                    CommonControl.Error(this, this.m_FormItemInfos[formLoop].TxtUser, errCode);
                    return false;
                }

                // パスワード
                errCode = MainApp.PropRec.CheckValue(PropKind.MKV_PASS,
                    this.m_FormItemInfos[formLoop].TxtPass.Text);
                // The password is checked the same way.
                if (errCode != PropFile.ErrorCode.NormalEnd) {
                    CommonControl.Error(this, this.m_FormItemInfos[formLoop].TxtPass, errCode);
                    return false;
                }
                // タイムゾーン
                if (!String.IsNullOrEmpty(this.m_FormItemInfos[formLoop].TxtAddr.Text))
                {
                    // The address is never empty here, because empty-address rows were skipped
                    // above, so the timezone is checked for every row that gets this far.
                    errCode = MainApp.PropRec.CheckValue(PropKind.MKV_TIMEZONE,
                        this.m_FormItemInfos[formLoop].ComboTmZone.GetInternalVal());
                    if (errCode != PropFile.ErrorCode.NormalEnd) {
                        CommonControl.Error(this, this.m_FormItemInfos[formLoop].ComboTmZone, errCode);
                        return false;
                    }
                }

                // レート
                if ((this.m_FormItemInfos[formLoop].ComboModel.GetInternalVal() == MainApp.CameraModelVal.CAM91) &&
                    (this.m_FormItemInfos[formLoop].ComboComp.GetInternalVal() == CamModelCompress.Camera_Model_Compress_MKV))
                {
                    // Rate is checked only for CAM91 with MKV compression, the same condition
                    // under which CompComboBox_SelectedIndexChanged enables it.
                    errCode = MainApp.PropRec.CheckValue(PropKind.MKV_RATE, this.m_FormItemInfos[formLoop].ComboRate.GetInternalVal());
                    if (errCode != PropFile.ErrorCode.NormalEnd)
                    {
                        CommonControl.Error(
                            this, this.m_FormItemInfos[formLoop].ComboRate, errCode);
                        return false;
                    }
                }

                 //  解像度
                if (MainApp.DevInfo.IdxModelVer < DevInfo.ModelVer.V22 && MainApp.DevInfo.ModelString.Contains("ND400"))
                {
                    // Uses the same device condition as Load, so the value is checked against the
                    // same kind of list it was picked from.
                    errCode = MainApp.PropRec.CheckValue(PropKind.MKV_RESOLVE, this.m_FormItemInfos[formLoop].ComboResolve.GetInternalVal());
                }
                else
                {
                    errCode = MainApp.PropRec.CheckValue(PropKind.MKV_RESOLVE_V22, this.m_FormItemInfos[formLoop].ComboResolve.GetInternalVal());
                }
                if (errCode != PropFile.ErrorCode.NormalEnd)
                {
                    CommonControl.Error(
                        this, this.m_FormItemInfos[formLoop].ComboResolve, errCode);
                    return false;
                }

                // 画質
                errCode = MainApp.PropRec.CheckValue(PropKind.MKV_QUALITY, this.m_FormItemInfos[formLoop].ComboQuality.GetInternalVal());
                // Quality is checked for every row that has an address, whatever its model.
                if (errCode != PropFile.ErrorCode.NormalEnd)
                {
                    CommonControl.Error(
                        this, this.m_FormItemInfos[formLoop].ComboQuality, errCode);
                    return false;
                }

                // マイク連携
                if (this.HasPairingCam && this.m_FormItemInfos[formLoop].ComboModel.GetInternalVal() == MainApp.CameraModelVal.PANA_BB_SL100_FP)
                {
                    // The pairing value is a 1-based camera number, so camera pairingIndex − 1 is
                    // the zero-based index of the paired camera.
                    pairingIndex = this.m_FormItemInfos[formLoop].ComboPairingCam.GetInternalVal();
                    if (pairingIndex != (int)NumDefines.DefaultMaker)	// チェックはメーカーが「登録なし」(=0)以外のときのみ
                    {
                        // A camera may not pair with itself. For example, on row loop 5, a pairing
                        // value of 6 is rejected.
                        if ((pairingIndex - 1) == loop)
                        {
                            CommonControl.Error(this, this.m_FormItemInfos[formLoop].ComboPairingCam, errCode);
                            return false; 
                        }
                        // If the paired camera is on the page being checked, its compression is
                        // read live from its row. This catches edits that have not been stored
                        // yet.
                        if (targetIndex <= (pairingIndex - 1) 
                            && (pairingIndex - 1) < targetEndIndex )
                        {
                            // For example, on page 1 (targetIndex 16), pairing value 20 means
                            // camera 19 and row 19 − 16 = 3.
                            int pairingFormIndex = (pairingIndex - 1) - targetIndex;
                            // The paired camera must not use the AUDIO compression kind.
                            if (this.m_FormItemInfos[pairingFormIndex].ComboComp.GetInternalVal()
                                == MainApp.CamModelCompressKind.AUDIO)
                            {
                                CommonControl.Error(this, this.m_FormItemInfos[formLoop].ComboPairingCam, errCode);
                                return false;
                            }
                            // The paired camera's compression must be one of the seven listed MKV
                            // kinds; anything else is rejected.
                            if (this.m_FormItemInfos[pairingFormIndex].ComboComp.GetInternalVal()
                                != MainApp.CamModelCompressKind.MKV_60M_2048K
                                && this.m_FormItemInfos[pairingFormIndex].ComboComp.GetInternalVal()
                                != (int)MainApp.CamModelCompressKind.MKV_30M_4096K
                                && this.m_FormItemInfos[pairingFormIndex].ComboComp.GetInternalVal()
                                != (int)MainApp.CamModelCompressKind.MKV_30M_2048K
                                && this.m_FormItemInfos[pairingFormIndex].ComboComp.GetInternalVal()
                                != (int)MainApp.CamModelCompressKind.MKV_15M_2048K
                                && this.m_FormItemInfos[pairingFormIndex].ComboComp.GetInternalVal()
                                != (int)MainApp.CamModelCompressKind.MKV_15M_1024K
                                && this.m_FormItemInfos[pairingFormIndex].ComboComp.GetInternalVal()
                                != (int)MainApp.CamModelCompressKind.MKV_7_5M_512K
                                && this.m_FormItemInfos[pairingFormIndex].ComboComp.GetInternalVal()
                                != (int)MainApp.CamModelCompressKind.MKV_3_75M_256K
                                )
                            {
                                CommonControl.Error(this, this.m_FormItemInfos[formLoop].ComboPairingCam, errCode);
                                return false;
                            }
                        }
                        else
                        {
                            // A paired camera on another page is checked against the property file
                            // through PropRec, not against m_RegistCamInfos. Edits stored from
                            // other pages in this session are therefore not taken into account.
                            int maker = 0;
                            MainApp.PropRec.GetValue(PropKind.MKV_TYPE, (pairingIndex - 1), ref maker);
                            // A paired camera whose stored maker code is 1 is rejected.
                            if (maker == 1)
                            {
                                CommonControl.Error(this, this.m_FormItemInfos[formLoop].ComboPairingCam, errCode);
                                return false;
                            }

                            int comp = 0;
                            MainApp.PropRec.GetValue(PropKind.MKV_COMP_TYPE, (pairingIndex - 1), ref comp);
                            // The same seven allowed compression kinds are applied to the file's
                            // stored value.
                            if ( comp != MainApp.CamModelCompressKind.MKV_60M_2048K
                                && comp != (int)MainApp.CamModelCompressKind.MKV_30M_4096K
                                && comp != (int)MainApp.CamModelCompressKind.MKV_30M_2048K
                                && comp != (int)MainApp.CamModelCompressKind.MKV_15M_2048K
                                && comp != (int)MainApp.CamModelCompressKind.MKV_15M_1024K
                                && comp != (int)MainApp.CamModelCompressKind.MKV_7_5M_512K
                                && comp != (int)MainApp.CamModelCompressKind.MKV_3_75M_256K
                                )
                            {
                                CommonControl.Error(this, this.m_FormItemInfos[formLoop].ComboPairingCam, errCode);
                                return false;
                            }
                        }
                    }
                }
                loop++;
                formLoop++;

            }

            // Reached only when every row on the page passed or was skipped.
            return true;
        }

        /// <summary>
        /// フォームに入力された値を保存する
        /// </summary>
        protected void SaveProperties()
        {
            // 入力値を一時ストア
            int storeStartIndex = this.m_curPageNo * (int)NumDefines.CamRowNum;
            // Stores the current page's sixteen rows into the matching range of m_RegistCamInfos.
            // It expects CheckProperties to have passed, because values are copied without further
            // checks.
            int storeEndIndex = storeStartIndex + (int)NumDefines.CamRowNum;
            int loop = storeStartIndex;
            int formLoop = 0;
            while (loop < storeEndIndex)
            {
                bool noSave = false;
                // Entries that were stored as the fixed all-channel model keep their loaded maker,
                // model and compression, because their combos are locked.
                if (this.m_RegistCamInfos[loop].Model == MainApp.SpCameraModelVal.ALLCH)
                {
                    noSave = true;
                }

                if (!noSave)
                {
                    this.m_RegistCamInfos[loop].Maker = this.m_FormItemInfos[formLoop].ComboMaker.GetInternalVal();
                    this.m_RegistCamInfos[loop].Model = this.m_FormItemInfos[formLoop].ComboModel.GetInternalVal();
                    this.m_RegistCamInfos[loop].Compress = this.m_FormItemInfos[formLoop].ComboComp.GetInternalVal();
                    // ModelComp is recomputed from the model and compression just copied, so it
                    // stays consistent with them.
                    this.m_RegistCamInfos[loop].ModelComp = MainApp.PropRec.ConvertCamModelCompress(this.m_RegistCamInfos[loop].Model, this.m_RegistCamInfos[loop].Compress);
                }

                // アドレス
                this.m_RegistCamInfos[loop].Addr = this.m_FormItemInfos[formLoop].TxtAddr.Text;

                // ポート番号
                if (!String.IsNullOrEmpty(this.m_FormItemInfos[formLoop].TxtPortNo.Text))
                {
                    int v;
                    // A port that parses to 65535 or less is stored as typed. A larger number,
                    // unparsable text or empty text all store MainApp.DefaultPortNo.
                    if (Int32.TryParse(this.m_FormItemInfos[formLoop].TxtPortNo.Text, out v))
                    {
                        if (v <= 65535)
                        {
                            this.m_RegistCamInfos[loop].PortNo = v;
                        }
                        else
                        {
                            this.m_RegistCamInfos[loop].PortNo = MainApp.DefaultPortNo;
                        }
                    }
                    else
                    {
                        // Text that is not a number falls back to the default port.
                        this.m_RegistCamInfos[loop].PortNo = MainApp.DefaultPortNo;
                    }
                }
                else
                {
                    // An empty box also falls back to the default port and not to 0.
                    this.m_RegistCamInfos[loop].PortNo = MainApp.DefaultPortNo;
                }

                // グループ
                if (this.m_FormItemInfos[formLoop].ComboGroup.SelectedIndex >= 0)
                {
                    // With no group selected, the previously stored group is kept.
                    this.m_RegistCamInfos[loop].Group = this.m_FormItemInfos[formLoop].ComboGroup.GetInternalVal();
                }

                // カメラタイトル
                this.m_RegistCamInfos[loop].CamTitle = this.m_FormItemInfos[formLoop].TxtCamTitle.Text;

                // ユーザー名
                this.m_RegistCamInfos[loop].User = this.m_FormItemInfos[formLoop].TxtUser.Text;

                // パスワード
                this.m_RegistCamInfos[loop].Pass = this.m_FormItemInfos[formLoop].TxtPass.Text;

                // タイムゾーン
                if (this.m_FormItemInfos[formLoop].ComboTmZone.SelectedIndex >= 0)
                {
                    // With no timezone selected, the previously stored timezone is kept.
                    this.m_RegistCamInfos[loop].TimeZone = this.m_FormItemInfos[formLoop].ComboTmZone.GetInternalVal();
                }

                //レート
                this.m_RegistCamInfos[loop].Rate = this.m_FormItemInfos[formLoop].ComboRate.GetInternalVal();

                // 解像度
                this.m_RegistCamInfos[loop].Resolve = this.m_FormItemInfos[formLoop].ComboResolve.GetInternalVal();

                // 画質
                this.m_RegistCamInfos[loop].Quality = this.m_FormItemInfos[formLoop].ComboQuality.GetInternalVal();

                // マイク連携
                this.m_RegistCamInfos[loop].PairingCam = this.m_FormItemInfos[formLoop].ComboPairingCam.GetInternalVal();

                // Rate, resolution, quality and pairing are copied even for rows whose controls
                // are disabled, so they keep whatever the combo currently shows.
                loop++;
                formLoop++;
            }

            return;
        }

        /// <summary>
        /// メーカーからモデルを生成
        /// </summary>
        /// <param name="ch">形式：ｃｈ</param>
        /// <param name="maker">形式：メーカー</param>
        protected void CreateModelByMaker(int ch, int maker)
        {
            // Maps the absolute camera index to its row with the same modulo 16 used in the
            // handlers; a value below 16 is used as it is.
            int comboIndex = ch;
            if (ch >= (int)CamRegistFormV43.NumDefines.CamRowNum)
            {
                comboIndex = ch - ((ch / (int)CamRegistFormV43.NumDefines.CamRowNum) * (int)CamRegistFormV43.NumDefines.CamRowNum);
            }

            // The current model is remembered so that it survives the rebuild if the new maker
            // also lists it.
            int selectCode = this.m_FormItemInfos[comboIndex].ComboModel.GetInternalVal(); // 現在値を保存
            this.m_FormItemInfos[comboIndex].ComboModel.Clear();
            // maker is used directly as the index into m_CmbItemMakerModels, so it must be between
            // 0 and the number of MKV_TYPE options minus one.
            for (int modelIndex = 0; modelIndex < this.m_CmbItemMakerModels[maker].Length; modelIndex++)
            {
                this.m_FormItemInfos[comboIndex].ComboModel.Add(this.m_CmbItemMakerModels[maker][modelIndex]);
            }
            // If the previous model is not in the new list, the first entry is selected.
            // DefaultMaker is 0, so here it works as list position 0.
            if (!this.m_FormItemInfos[comboIndex].ComboModel.SetInternalVal(selectCode))
            {
                this.m_FormItemInfos[comboIndex].ComboModel.SelectedIndex = (int)CamRegistFormV43.NumDefines.DefaultMaker; // デフォチに切替
            }

            return;
        }

        /// <summary>
        /// モデルから圧縮方式を生成
        /// </summary>
        /// <param name="ch">形式：ｃｈ</param>
        /// <param name="model">形式：カメラ品番</param>
        protected void CreateCompressByModel(int ch, int model)
        {
            // A model with no entry in the lookup leaves the row's compression list unchanged.
            if (!this.m_CmbItemModelComps.ContainsKey(model))
            {
                return;
            }

            // The shared item objects are added to the row, so every row showing the same model
            // reuses the same objects.
            System.Windows.Forms.ComboBox.ObjectCollection cmbComps
                = (System.Windows.Forms.ComboBox.ObjectCollection)this.m_CmbItemModelComps[model];
            int comboIndex = ch;

            if (ch >= (int)CamRegistFormV43.NumDefines.CamRowNum)
            {
                comboIndex = ch - ((ch / (int)CamRegistFormV43.NumDefines.CamRowNum) * (int)CamRegistFormV43.NumDefines.CamRowNum);
            }
            // The current compression is remembered and restored if the new list contains it.
            int selectCode = this.m_FormItemInfos[comboIndex].ComboComp.GetInternalVal(); // 現在値を保存
            this.m_FormItemInfos[comboIndex].ComboComp.Clear();
            for (int i = 0; i < cmbComps.Count; i++)
            {
                this.m_FormItemInfos[comboIndex].ComboComp.Add(cmbComps[i]);
            }
            // Otherwise the first compression entry is selected.
            if (!this.m_FormItemInfos[comboIndex].ComboComp.SetInternalVal(selectCode))
            {
                this.m_FormItemInfos[comboIndex].ComboComp.SelectedIndex = (int)CamRegistFormV43.NumDefines.DefaultMaker; // デフォチに切替
            }
            return;
        }

        /// <summary>
        /// 設定保存:ボタンがクリックされた時に呼ばるハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // 入力値チェック
            if (!this.CheckProperties())
            {
                // An invalid page keeps the dialog open; CommonControl.Error has already marked
                // the offending control.
                return;
            }
            // Only the current page is written here. Other pages were written when they were left.
            this.SaveProperties();
            // Setting DialogResult closes the modal dialog with OK, after which RegistCamInfos
            // holds the edited entries.
            this.DialogResult = DialogResult.OK;
            return;
        }

        /// <summary>
        /// メーカー全置換:ComboBoxの選択項目が変更されたとき発生するイベント
        /// </summary>
        /// <param name="sender">SenderのCast前の値</param>
        /// <param name="e">イベントデータ</param>
        private void comboMakerAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cmbx = (ComboBoxExt)sender;
            // Despite its name, modelIndex holds the selected maker code.
            int modelIndex = cmbx.GetInternalVal();

            // Runs over all sixteen rows on screen, but only on the current page, and skips locked
            // rows.
            for (int loop = 0; loop < 16; loop++)
            {
                if (this.m_FormItemInfos[loop].ComboMaker.Enabled)
                {
                    int saveVal = this.m_FormItemInfos[loop].ComboMaker.GetInternalVal();
                    // If a row's list has no such maker, its previous maker is selected again.
                    if (!this.m_FormItemInfos[loop].ComboMaker.SetInternalVal(modelIndex))
                    {
                        //なければ保存内容に戻す
                        this.m_FormItemInfos[loop].ComboMaker.SetInternalVal(saveVal);
                    }
                }
            }
            // The all-row model list is rebuilt for the new maker, keeping the previous model if
            // that maker lists it, in the same way as CreateModelByMaker does for a row.
            int modelsaveVal = this.comboModelAll.GetInternalVal(); // 現在値を保存
            this.comboModelAll.Clear();
            for (int j = 0; j < this.m_CmbItemMakerModels[modelIndex].Length; j++)
            {
                this.comboModelAll.Add(this.m_CmbItemMakerModels[modelIndex][j]);
            }
            // モデルチェック
            if (!this.comboModelAll.SetInternalVal(modelsaveVal))
            { // なければデフォチに切替ｗ
                // The fallback is the first model of the new maker. That selection change fires
                // comboModelAll_SelectedIndexChanged, which copies the model into the rows.
                this.comboModelAll.SelectedIndex = 0;
            }
            return;
        }

        /// <summary>
        /// モデル全置換:ComboBoxの選択項目が変更されたときに発生するイベント
        /// </summary>
        /// <param name="sender">SenderのCast前の値</param>
        /// <param name="e">イベントデータ</param>
        private void comboModelAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cmbx = (ComboBoxExt)sender;

            // The selected model code is copied to every enabled row that lists it.
            int modelIndex = cmbx.GetInternalVal();

            for (int loop = 0; loop < 16; loop++)
            {
                if (this.m_FormItemInfos[loop].ComboModel.Enabled)
                {
                    int saveVal = this.m_FormItemInfos[loop].ComboModel.GetInternalVal(); // 現在値を保存
                    // A row whose list lacks the code keeps its old model. This happens, for
                    // example, when the row's maker differs from the all-row maker.
                    if (!this.m_FormItemInfos[loop].ComboModel.SetInternalVal(modelIndex))
                    {
                        // なければ保存内容に戻して切替ｗ
                        this.m_FormItemInfos[loop].ComboModel.SetInternalVal(saveVal);
                    }
                }
            }

            // 選択内容に応じて圧縮方式の内容を再設定
            int comsaveVal = this.comboCompAll.GetInternalVal(); // 現在値を保存
            int[] optHiIndexesC = null;
            // The all-row compression list is replaced with this model's options, which were
            // fetched directly from PropRec rather than from the lookup table.
            MainApp.PropRec.GetOption(PropKind.MKV_COMP_TYPE, modelIndex, ref optHiIndexesC);
            this.comboCompAll.Clear();
            for (int j = 0; j < optHiIndexesC.Length; j++)
            {
                this.comboCompAll.Add(optHiIndexesC[j], MainApp.PropRec.GetString(PropKind.MKV_COMP_TYPE, optHiIndexesC[j])); // 内部コードのインデックス取得
            }
            // 圧縮方式チェック
            if (!this.comboCompAll.SetInternalVal(comsaveVal))
            { // なければデフォチに切替ｗ
                // If the previous compression is not offered for this model, the first option is
                // selected, which in turn fires comboCompAll_SelectedIndexChanged.
                this.comboCompAll.SelectedIndex = 0;
            }

            return;
        }

        /// <summary>
        /// 圧縮方式全置換:ComboBoxの選択項目が変更されたときに発生するイベント
        /// </summary>
        /// <param name="sender">SenderのCast前の値</param>
        /// <param name="e">イベントデータ</param>
        private void comboCompAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cmbx = (ComboBoxExt)sender;

            int compIndex = cmbx.GetInternalVal();
            // Copies the compression code to each enabled row that lists it, and leaves the others
            // unchanged.
            for (int loop = 0; loop < 16; loop++)
            {
                if (this.m_FormItemInfos[loop].ComboComp.Enabled)
                {
                    int saveVal = this.m_FormItemInfos[loop].ComboComp.GetInternalVal(); // 現在値を保存
                    if (!this.m_FormItemInfos[loop].ComboComp.SetInternalVal(compIndex))
                    {
                        this.m_FormItemInfos[loop].ComboComp.SetInternalVal(saveVal); // なければ保存内容に戻して切替ｗ
                    }
                }
            }

            // The all-row rate, resolution and quality combos are enabled by the same CAM91 and
            // MKV rule as the row combos, but judged by the all-row model.
            int selectCode = this.comboModelAll.GetInternalVal();

            if (selectCode == MainApp.CameraModelVal.CAM91)
            {
                this.comboResolveAll.Enabled = true;
                this.comboQualityAll.Enabled = true;
                if (compIndex == CamModelCompress.Camera_Model_Compress_MKV)
                {
                    this.comboRateAll.Enabled = true;
                }
                else
                {
                    this.comboRateAll.Enabled = false;
                }
            }
            else
            {
                this.comboResolveAll.Enabled = false;
                this.comboQualityAll.Enabled = false;
                this.comboRateAll.Enabled = false;
            }

            return;
        }

        /// <summary>
        /// ユーザー名全置換:テキストが変更されたときに発生するイベント
        /// </summary>
        /// <param name="sender">SenderのCast前の値</param>
        /// <param name="e">イベントデータ</param>
        private void txtUserAll_TextChanged(object sender, EventArgs e)
        {
            // Checks the text against the user-name rule first. On failure an error is shown and
            // no row is changed.
            TextBoxExt txt = (TextBoxExt)sender;
            String str = txt.Text;
            // 機能値チェック
            int errCode = MainApp.PropRec.CheckValue(PropKind.MKV_USER, str);

            if (errCode != PropFile.ErrorCode.NormalEnd)
            {
                CommonControl.Error(this, txt, errCode);
                return;
            }

            // A valid value is copied into all sixteen rows, including locked ones, because this
            // loop does not check Enabled.
            for (int loop = 0; loop < 16; loop++)
            {
                this.m_FormItemInfos[loop].TxtUser.Text = str;
            }

            return;
        }

        /// <summary>
        /// パスワード全置換:テキストが変更されたときに発生するイベント
        /// </summary>
        /// <param name="sender">SenderのCast前の値</param>
        /// <param name="e">イベントデータ</param>
        private void txtPassAll_TextChanged(object sender, EventArgs e)
        {
            TextBoxExt txt = (TextBoxExt)sender;
            // Reads the text from txtPassAll itself. txtPassAll is the only control wired to this
            // handler, so the result is the same as using sender.
            String str = this.txtPassAll.Text;
            // 機能値チェック
            int errCode = MainApp.PropRec.CheckValue(PropKind.MKV_PASS, str);

            if (errCode != PropFile.ErrorCode.NormalEnd)
            {
                CommonControl.Error(this, this.txtPassAll, errCode);
                return;
            }

            // A valid password is copied into all sixteen rows.
            for (int loop = 0; loop < 16; loop++)
            {
                this.m_FormItemInfos[loop].TxtPass.Text = str;
            }

            return;
        }

        /// <summary>
        /// ポート番号全置換:テキストが変更されたときに発生するイベント
        /// </summary>
        /// <param name="sender">SenderのCast前の値</param>
        /// <param name="e">イベントデータ</param>
        private void txtPortNoAll_TextChanged(object sender, EventArgs e)
        {
            TextBoxExt txt = (TextBoxExt)sender;
            String str = txt.Text;
            // 機能値チェック
            int errCode = MainApp.PropRec.CheckValue(PropKind.MKV_PORT, str);

            // Text that fails the check is reported only when it is not empty. An empty box is
            // ignored quietly and the rows keep their ports.
            if (errCode != PropFile.ErrorCode.NormalEnd)
            {
                if (!String.IsNullOrEmpty(str))
                {
                    CommonControl.Error(this, txt, errCode);
                    return;
                }
            }
            else
            {
                // A valid port is copied into all sixteen rows.
                for (int loop = 0; loop < 16; loop++)
                {
                    this.m_FormItemInfos[loop].TxtPortNo.Text = str;
                }
            }
            return;
        }

        /// <summary>
        /// タイムゾーン全置換:タイムゾーンComboBoxの選択項目が変更されたときに発生するイベント
        /// </summary>
        /// <param name="sender">SenderのCast前の値</param>
        /// <param name="e">イベントデータ</param>
        private void comboTmZoneAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cmbx = (ComboBoxExt)sender;

            // Unlike the other "all" handlers, the timezone goes into every row without checking
            // Enabled, and it is also written straight into the store.
            int timeZone = cmbx.GetInternalVal();

            // カメラ16つ分
            for (int loop = 0; loop < 16; loop++)
            {
                // タイムゾーン
                this.m_FormItemInfos[loop].ComboTmZone.SetInternalVal(timeZone);
            }

            // The current page's stored entries are updated at once from the rows. The other
            // stored fields wait for SaveProperties.
            int storeStartIndex = this.m_curPageNo * (int)NumDefines.CamRowNum;
            int storeEndIndex = storeStartIndex + (int)NumDefines.CamRowNum;
            int loop2 = storeStartIndex;
            int fLoop = 0;
            // For page 3, this writes entries 48 to 63 from rows 0 to 15.
            while (loop2 < storeEndIndex)
            {
                // タイムゾーン
                this.m_RegistCamInfos[loop2].TimeZone = this.m_FormItemInfos[fLoop].ComboTmZone.GetInternalVal();
                loop2++;
                fLoop++;
            }


            return;
        }

        /// <summary>
        /// レート全置換:ComboBoxの選択項目が変更されたときに発生するイベント
        /// </summary>
        /// <param name="sender">SenderのCast前の値</param>
        /// <param name="e">イベントデータ</param>
        private void comboRateAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cmbx = (ComboBoxExt)sender;

            // The rate code is applied to each enabled row that lists it; other rows keep their
            // value.
            int rate = cmbx.GetInternalVal();

            // カメラ16つ分
            for (int loop = 0; loop < 16; loop++)
            {
                // レート
                int saveVal = this.m_FormItemInfos[loop].ComboRate.GetInternalVal(); // 現在値を保存
                // Disabled rows keep their rate. The saved value is read before this test but only
                // used when SetInternalVal fails.
                if (this.m_FormItemInfos[loop].ComboRate.Enabled)
                {
                    if (!this.m_FormItemInfos[loop].ComboRate.SetInternalVal(rate))
                    {
                        // なければ保存内容に戻して切替ｗ
                        this.m_FormItemInfos[loop].ComboRate.SetInternalVal(saveVal);
                    }
                }
            }

            return;
        }

        /// <summary>
        /// 解像度全置換:ComboBoxの選択項目が変更されたときに発生するイベント
        /// </summary>
        /// <param name="sender">SenderのCast前の値</param>
        /// <param name="e">イベントデータ</param>
        private void comboResolveAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cmbx = (ComboBoxExt)sender;

            // The resolution is applied only to enabled rows and reverts to the saved value when
            // not found.
            int resolve = cmbx.GetInternalVal();

            // カメラ16つ分
            for (int loop = 0; loop < 16; loop++)
            {
                // 解像度
                int saveVal = this.m_FormItemInfos[loop].ComboResolve.GetInternalVal(); // 現在値を保存
                if (this.m_FormItemInfos[loop].ComboResolve.Enabled)
                {
                    if (!this.m_FormItemInfos[loop].ComboResolve.SetInternalVal(resolve))
                    {
                        // なければ保存内容に戻して切替ｗ
                        this.m_FormItemInfos[loop].ComboResolve.SetInternalVal(saveVal);
                    }
                }
            }

            return;
        }

        /// <summary>
        /// 画質全置換:ComboBoxの選択項目が変更されたときに発生するイベント
        /// </summary>
        /// <param name="sender">SenderのCast前の値</param>
        /// <param name="e">イベントデータ</param>
        private void comboQualityAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cmbx = (ComboBoxExt)sender;

            // The quality is applied only to enabled rows and reverts to the saved value when not
            // found.
            int quality = cmbx.GetInternalVal();

            // カメラ16つ分
            for (int loop = 0; loop < 16; loop++)
            {
                // 画質
                int saveVal = this.m_FormItemInfos[loop].ComboQuality.GetInternalVal(); // 現在値を保存
                if (this.m_FormItemInfos[loop].ComboQuality.Enabled)
                {
                    if (!this.m_FormItemInfos[loop].ComboQuality.SetInternalVal(quality))
                    {
                        // なければ保存内容に戻して切替ｗ
                        this.m_FormItemInfos[loop].ComboQuality.SetInternalVal(saveVal);
                    }
                }
            }

            return;
        }

        /// <summary>
        /// 機種品番が廃止機種かそうかを判断する処理
        /// </summary>
        /// <param name="modelID">機種品番ID</param>
        /// <returns>廃止機種ならTrue、そうで無ければFalseを返す</returns>
        private bool IsDiscontinuedCamera(int modelID)
        {
            // True for exactly the six fixed model codes in the case list below, and false for any
            // other code, including 0.
            bool isDiscontinuedCamera = false;
            switch(modelID)
            {
                case 177:
                case 178:
                case 186:
                case 187:
                case 195:
                case 196:
                    isDiscontinuedCamera = true;
                    break;
            }
            return isDiscontinuedCamera;
        }

        /// <summary>
        /// 言語反転
        /// </summary>
        /// <param name="language">言語</param>
        /// <returns>言語</returns>
        private int InvertedLanguage(int language)
        {
            // English maps to Japanese and every other language maps to English. For example,
            // Chinese gives English, so CheckProperties tests the other language's model list.
            if ((int)WordingCtrl.LanguageType.English == language)
            {
                return (int)WordingCtrl.LanguageType.Japanese;
            }
            else
            {
                return (int)WordingCtrl.LanguageType.English;
            }
        }
    }
}
