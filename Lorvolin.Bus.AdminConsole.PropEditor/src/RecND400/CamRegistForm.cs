/*
 * Builds an editing dialog for the camera registrations stored in MainApp.PropRec: it reads every
 * camera's values on load, shows them sixteen rows at a time behind four page links, and hands the
 * edited records back through RegistCamInfos. The Load handler first builds two lookup tables,
 * models per maker slot and compression items per model value. It then clones one hidden template
 * row sixteen times, reads all stored cameras into m_RegistCamInfos, and shows page 0. The sixteen
 * on-screen rows are reused for every page, so the records hold the state, not the controls.
 * Before a page switch, ChangeItemPage validates the visible rows with CheckProperties, copies
 * them back with SaveProperties, and then loads the next page's records into the same controls.
 * Maker and model combos cascade through their change handlers into the model and compression
 * lists, and Save validates and copies the current page before setting the OK result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using static Lorvolin.Bus.AdminConsole.AcDocument.RecProperties;
using System.Collections;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// Derives from CommonForm. The designer lays out only one template row; the sixteen visible
    /// rows are built from it at load time.
    /// </summary>
    public class CamRegistForm : CommonForm
    {
        /// <summary>
        /// 表示に関する数値定義
        /// </summary>
        protected enum NumDefines
        {
            /// <summary>
            /// 1ページに表示するカメラ行数
            /// </summary>
            CamRowNum = 16,

            /// <summary>
            /// デフォルトのメーカーインデックス
            /// </summary>
            DefaultMaker = 0,
        }

        /// <summary>
        /// 表示文言ID
        /// </summary>
        protected enum WordIds
        {
            /// <summary>
            /// NULL値
            /// </summary>
            Dummy = 0,

            /// <summary>
            /// Window表示用
            /// </summary>
            WinTitle = 2251001,

            /// <summary>
            /// 「設定保存」
            /// </summary>
            Save = 3000003,

            /// <summary>
            /// 「キャンセル」
            /// </summary>
            Cancel = 110200041,

            /// <summary>
            /// 「カメラ」
            /// </summary>
            Camera = 111310004,

            /// <summary>
            /// 「メーカー」
            /// </summary>
            Manufacturer = 2251003,

            /// <summary>
            /// 「カメラ品番」
            /// </summary>
            Model = 2251004,

            /// <summary>
            /// 「圧縮方式」
            /// </summary>
            Compression = 2251011,

            /// <summary>
            /// 「アドレス」
            /// </summary>
            Address = 2251005,

            /// <summary>
            /// 「ポート番号」
            /// </summary>
            Port = 2251006,

            /// <summary>
            /// 「グループ」
            /// </summary>
            Group = 2251007,

            /// <summary>
            /// 「カメラタイトル」
            /// </summary>
            CameraTitle = 2251008,

            /// <summary>
            /// 「ユーザー名」
            /// </summary>
            User = 2251009,

            /// <summary>
            /// 「パスワード」
            /// </summary>
            lblPassword = 110213003,

            /// <summary>
            /// 「タイムゾーン」
            /// </summary>
            TimeZone = 111120005,
        }

        /// <summary>
        /// 現在編集しているカメラのページNo
        /// </summary>
        int m_curPageNo;

        /// <summary>
        /// 表示用カメラ設定情報配列
        /// </summary>
        FormItemInfo[] m_FormItemInfos;

        /// <summary>
        /// ページのリンクラベル配列
        /// </summary>
        LinkLabel[] m_LnkLabels;

        /// <summary>
        /// メーカーごとのカメラ品番のコレクション
        /// </summary>
        object[][] m_CmbItemMakerModels;

        /// <summary>
        /// カメラ品番ごとの圧縮方式のコレクション
        /// </summary>
        Hashtable m_CmbItemModelComps;

        /// <summary>
        /// カメラ登録情報リスト
        /// </summary>
        RegistCamInfo[] m_RegistCamInfos;

        /// <summary>
        /// カメラ登録情報リストのGetter
        /// </summary>
        public RegistCamInfo[] RegistCamInfos
        {
            // Returns the array itself, so a caller sees whatever SaveProperties last copied back.
            // It stays null until the Load handler has run, because only that handler assigns it.
            get
            {
                return m_RegistCamInfos;
            }
        }

        /// <summary>
        /// 初回表示か否か
        /// </summary>
        private bool m_showFirstTime = true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CamRegistForm()
        {
            // InitializeComponent must run first, because every control used below is created
            // there, including the four page links and the template text boxes.
            InitializeComponent();


            //リンクの準備 リンクラベル配列の生成

            m_LnkLabels = new LinkLabel[]
            {
                linkLabelPage1,
                linkLabelPage2,
                linkLabelPage3,
                linkLabelPage4,
            };

            //リンクラベルにイベントハンドラを登録
            for (int i = 0; i < m_LnkLabels.Length; i++ )
            {
                // All four links share one handler, and the Tag set next tells it which page was
                // clicked. Link i then shows cameras 16*i+1 to 16*i+16; for example, index 2 shows
                // cameras 33 to 48.
                m_LnkLabels[i].LinkClicked += new LinkLabelLinkClickedEventHandler( this.ClickedLinkLabel );

                //リンクラベルにページ番号を記憶させる
                m_LnkLabels[i].Tag = i;
            }

            //初期化時には元となるカメラ1行を見えなくする
            panelCtls.Visible = false;

            //テキストボックスの最大文字制限設定
            CommonControl.SetTextProperty( ItemLength.CamAddr, this.txtAddr );
            // The port, title, user and password boxes get their length limits the same way. These
            // are the template boxes that the Load handler later passes to Clone for each row.
            CommonControl.SetTextProperty( ItemLength.CamPortNo, this.txtPortNo );
            CommonControl.SetTextProperty( ItemLength.CamTitle, this.txtCamTitle );
            CommonControl.SetTextProperty( ItemLength.CamUser, this.txtUser );
            CommonControl.SetTextProperty( ItemLength.CamPass, this.txtPass );

            //文言
            this.Text = MainApp.WordCtrl.GetWord((int)WordIds.WinTitle);
            // Header captions are fetched from the word table by ID, which overwrites the Japanese
            // text that InitializeComponent put on the labels.
            this.labelCh.Text = MainApp.WordCtrl.GetWord((int)WordIds.Camera);

            this.labelMaker.Text = MainApp.WordCtrl.GetWord((int)WordIds.Manufacturer);
            this.labelModel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Model);
            this.labelComp.Text = MainApp.WordCtrl.GetWord((int)WordIds.Compression);
            this.labelAddr.Text = MainApp.WordCtrl.GetWord((int)WordIds.Address);
            this.labelPortNo.Text = MainApp.WordCtrl.GetWord((int)WordIds.Port);
            this.labelGroup.Text = MainApp.WordCtrl.GetWord((int)WordIds.Group);
            this.labelCamTitle.Text = MainApp.WordCtrl.GetWord((int)WordIds.CameraTitle);
            this.labelUser.Text = MainApp.WordCtrl.GetWord((int)WordIds.User);
            this.labelPass.Text = MainApp.WordCtrl.GetWord((int)WordIds.lblPassword);
            this.labelTmZone.Text = MainApp.WordCtrl.GetWord((int)WordIds.TimeZone);

            // Button captions come from the same word table, replacing the designer text.
            this.btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.Save);
            this.btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Cancel);
        }

        /// <summary>
        /// キャンセルボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it. m_RegistCamInfos is left as it is,
            // including any rows already copied back by earlier page switches.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// コンボボックスをコンボ項目情報から作成
        /// </summary>
        /// <param name="kind">オプション種別</param>
        /// <param name="comb">コンボボックス</param>
        private void SetupComboItemByOpt( int kind, ComboBoxExt comb )
        {
            // GetOption fills opts; the loop assumes it is not null afterwards.
            int[] opts = null;

            // Used for the group and time-zone combos. It fills only the template combo it is
            // given, and the Load handler calls it before the row loop clones those templates.
            MainApp.PropRec.GetOption(kind, ref opts);

            for (int i = 0; i < opts.Length; i++)
            {
                // Each item is added with its option value and the display string that GetString
                // returns for the same option kind and value.
                comb.Add(opts[i], MainApp.PropRec.GetString(kind, opts[i]));
            }
        }

        /// <summary>
        /// フォームロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CamRegistForm_Load(object sender, EventArgs e)
        {
            //メーカとカメラ品番、カメラ品番と圧縮方式の結びつきを調べ
            //各カメラコンボボックスに切り替えて使用するコンボアイテムのコレクションを作成する

            //コンボメーカコレクション作成
            int[] opts = null;
            // The maker options are read first. Their count sizes m_CmbItemMakerModels, whose slot
            // m holds the model items for the m-th maker option in this order.
            MainApp.PropRec.GetOption( PropDefines.OptsDefine.OptsMaker, ref opts );
            m_CmbItemMakerModels = new object[opts.Length][];

            //コンボカメラ品番コレクション作成
            m_CmbItemModelComps = new Hashtable();

            //メーカごと カメラ品番 圧縮方式 組合せの作成
            for (int m = 0; m < opts.Length; m++)
            {
                //コンボアイテム作成
                comboMaker.Add(opts[m], MainApp.PropRec.GetString(
                    PropDefines.OptsDefine.OptsMaker, opts[m]));

                //メーカに紐付くカメラ品番コンボアイテムリスト作成
                int[] camModelOpts = null;
                // Model options are looked up per maker value and per current language, so the
                // model lists depend on SharedInstance.Language at load time.
                MainApp.PropRec.GetOption(
                    PropDefines.OptsDefine.OptsCamModelByMaker,
                    (int)SharedInstance.Language,
                    opts[m],
                    ref camModelOpts);

                // Gets one slot per model; for example, a maker with 3 model options gets a
                // 3-element array.
                m_CmbItemMakerModels[m] = new object[camModelOpts.Length];

                //カメラ品番のコンボボックスをクリーンしてからコンボアイテム作成
                comboModel.Clear();

                //カメラ品番ごと 圧縮方式 組合せの作成
                for (int mo = 0; mo < camModelOpts.Length; mo++)
                {
                    //コンボアイテム作成
                    comboModel.Add(camModelOpts[mo],
                        MainApp.PropRec.GetString(
                        PropDefines.OptsDefine.OptsCamModelByMaker,
                        camModelOpts[mo]));

                    // Keeps the very item object from comboModel so later combos can reuse it
                    // through Add.
                    m_CmbItemMakerModels[m][mo] =
                        comboModel.Items[mo];

                    //カメラ品番に紐付く圧縮方式コンボアイテムリスト作成
                    int[] camCmpOpts = null;

                    // Compression options are looked up by the model value, not by its position in
                    // the list, so the table built below is keyed by model value.
                    MainApp.PropRec.GetOption(
                        PropDefines.OptsDefine.OptsCamCompByModel,
                        camModelOpts[mo],
                        ref camCmpOpts);

                    // A separate collection bound to comboComp keeps each model's items after
                    // comboComp is cleared for the next model.
                    ComboBox.ObjectCollection camModelCompItems = new ComboBox.ObjectCollection(comboComp);

                    //圧縮方式コンボクリーン後、コンボアイテム作成
                    comboComp.Clear();

                    // Each compression option is added to comboComp first, and the item object at
                    // the same position is then copied into camModelCompItems.
                    for (int c = 0; c < camCmpOpts.Length; c++)
                    {
                        //コンボアイテム作成
                        comboComp.Add(camCmpOpts[c], MainApp.PropRec.GetString(
                            PropDefines.OptsDefine.OptsCamCompByModel,
                            camCmpOpts[c]));

                        // comboComp.Items[c] is the item just added, because comboComp was cleared
                        // before this loop started.
                        camModelCompItems.Add(comboComp.Items[c]);
                    }

                    // A model listed under more than one maker keeps the compression list built
                    // the first time it appeared.
                    if (!m_CmbItemModelComps.ContainsKey(camModelOpts[mo]))
                    {
                        // Keys are boxed int model values, and CreateCompressByModel looks them up
                        // with the same int model value.
                        m_CmbItemModelComps.Add(camModelOpts[mo], camModelCompItems);
                    }
                }
            }

            //カメラ品番と圧縮方式を最初にセット
            comboMaker.SetInternalVal((int)NumDefines.DefaultMaker);
            // comboModel still holds the last maker's models from the loop above, so it is cleared
            // before being refilled for the default maker.
            comboModel.Clear();

            // Fills the template model combo with the default maker's models before the rows are
            // cloned from it.
            for (int i = 0; i < m_CmbItemMakerModels[(int)NumDefines.DefaultMaker].Length; i++ )
            {
                // Adds the item objects stored in slot 0 rather than building new items.
                comboModel.Add(m_CmbItemMakerModels[(int)NumDefines.DefaultMaker][i]);
            }

            //グループコンボクリーン後、コンボアイテム作成
            SetupComboItemByOpt(PropDefines.OptsDefine.OptsCamGroup, comboGroup);

            //タイムゾーンコンボクリーン後、コンボアイテム作成
            SetupComboItemByOpt(PropDefines.OptsDefine.OptsCamTimeZone, comboTmZone);

            //コンボボックスイベントハンドラ宣言
            EventHandler makerComboHandler = new EventHandler(this.MakerComboBox_SelectedIndexChanged);
            // A single delegate instance of each handler is shared by all sixteen rows, and the
            // handlers tell rows apart by the combo's Tag.
            EventHandler modelComboHandler = new EventHandler(this.ModelComboBox_SelectedIndexChanged);

            //(1ページ16項目)計16カメラ項目の配列作成
            m_FormItemInfos = new FormItemInfo[(int)NumDefines.CamRowNum];

            //1ページのカメラ項目数文ループしパネル内のコントロールを実際のカメラ数分複製
            for (int i = 0; i < (int)NumDefines.CamRowNum; i++)
            {
                // Slot i of m_FormItemInfos is on-screen row i. As pages change, it is reused for
                // cameras i, i+16, i+32 and i+48.
                m_FormItemInfos[i] = new FormItemInfo();

                //1カメラ項目毎を格納する領域
                Panel p1 = new Panel();

                //見えないパネルの位置とサイズをセット
                p1.Location = new Point(panelCtls.Location.X,
                    panelCtls.Location.Y + (i * panelCtls.Height));
                // Each row panel copies the template's size. The location above stacks rows one
                // template height apart, so with the designer's Y of 36 and height of 30, row 2
                // sits at Y 96.
                p1.Size = new System.Drawing.Size(panelCtls.Width, panelCtls.Height);
                p1.BorderStyle = panelCtls.BorderStyle;

                // p2 is reused for each cell's wrapper panel; every wrapper is added to p1 before
                // p2 is reassigned to the next one.
                Panel p2 = null;

                //カメラ番号ラベル
                this.m_FormItemInfos[i].LabelCh = this.labelChNo.Clone();
                // The cloned label's text is overwritten with the camera number in ChangeItemPage
                // on every page switch.
                p1.Controls.Add(this.m_FormItemInfos[i].LabelCh);

                //メーカコンボ
                p2 = ClonePanel(this.panelMaker);
                // The template maker combo was filled in the option loop and set to the default
                // maker before this clone is taken.
                this.m_FormItemInfos[i].ComboMaker = this.comboMaker.Clone();
                p2.Controls.Add(this.m_FormItemInfos[i].ComboMaker);
                p1.Controls.Add(p2);
                // The handlers are attached only to clones, so the hidden template combos never
                // fire them.
                this.m_FormItemInfos[i].ComboMaker.SelectedIndexChanged += makerComboHandler;

                //カメラ品番コンボ
                p2 = ClonePanel(this.panelModel);
                // At this point comboModel holds the default maker's models, which were put there
                // just before this loop.
                this.m_FormItemInfos[i].ComboModel = comboModel.Clone();
                p2.Controls.Add(this.m_FormItemInfos[i].ComboModel);
                p1.Controls.Add(p2);
                // Only the maker and model combos get change handlers. The compression, group and
                // time-zone combos take part in no cascade.
                this.m_FormItemInfos[i].ComboModel.SelectedIndexChanged += modelComboHandler;

                //圧縮方式コンボ
                p2 = ClonePanel(this.panelComp);
                // comboComp holds whatever items the load loop left in it. ChangeItemPage rebuilds
                // each row's list through CreateCompressByModel when the stored model has an entry
                // in m_CmbItemModelComps.
                m_FormItemInfos[i].ComboComp = this.comboComp.Clone();
                p2.Controls.Add(this.m_FormItemInfos[i].ComboComp);
                p1.Controls.Add(p2);

                //アドレス設定テキスト
                p2 = ClonePanel(panelAddr);
                m_FormItemInfos[i].TxtAddr = this.txtAddr.Clone();
                p2.Controls.Add(m_FormItemInfos[i].TxtAddr);
                p1.Controls.Add(p2);

                //ポート番号挿入テキスト
                p2 = ClonePanel(this.panelPortNo);
                m_FormItemInfos[i].TxtPortNo = this.txtPortNo.Clone();
                p2.Controls.Add(m_FormItemInfos[i].TxtPortNo);
                p1.Controls.Add(p2);

                //グループコンボ
                p2 = ClonePanel(this.panelGroup);
                // The group and time-zone clones are taken from templates that SetupComboItemByOpt
                // has already filled.
                m_FormItemInfos[i].ComboGroup = this.comboGroup.Clone();
                p2.Controls.Add(this.m_FormItemInfos[i].ComboGroup);
                p1.Controls.Add(p2);

                //カメラタイトルテキスト
                p2 = ClonePanel(this.panelCamTitle);
                this.m_FormItemInfos[i].TxtCamTitle = this.txtCamTitle.Clone();
                p2.Controls.Add(this.m_FormItemInfos[i].TxtCamTitle);
                p1.Controls.Add(p2);

                //ユーザー名テキスト
                p2 = ClonePanel(this.panelUser);
                this.m_FormItemInfos[i].TxtUser = this.txtUser.Clone();
                p2.Controls.Add(this.m_FormItemInfos[i].TxtUser);
                p1.Controls.Add(p2);

                //パスワードテキスト
                p2 = ClonePanel(this.panelPass);
                this.m_FormItemInfos[i].TxtPass = this.txtPass.Clone();
                p2.Controls.Add(this.m_FormItemInfos[i].TxtPass);
                p1.Controls.Add(p2);

                //タイムゾーンコンボ
                p2 = ClonePanel(this.panelTmZone);
                m_FormItemInfos[i].ComboTmZone = this.comboTmZone.Clone();
                p2.Controls.Add(this.m_FormItemInfos[i].ComboTmZone);
                p1.Controls.Add(p2);

                //外で定義したパネルにカメラ項目群のコントロール群格納
                panelRegCamTbl.Controls.Add(p1);
            }

            // カメラ設定保存値取得
            int camlen = 0;
            // camlen receives the number of stored cameras, and the return value is a status code.
            // The page loops index m_RegistCamInfos by absolute camera number, up to 63 for the
            // fourth link, so they rely on camlen covering every page they show.
            int getlen = MainApp.PropRec.GetArrayLength(PropDefines.ValDefine.ValCamSettingSize, ref camlen);

            //カメラ設定数チェック
            if (getlen != 0)
            {
                // A nonzero return from GetArrayLength means the camera count could not be read;
                // the form cannot load without it.
                throw new PropEditorException(PropEditorException.ErrKind.Const);
            }

            //カメラ登録情報リストの作成
            m_RegistCamInfos = new RegistCamInfo[camlen];

            //初期値
            int setVal = 0;

            //現在のカメラ設定保存値の取得と登録情報リストへの値格納処理
            for (int i = 0; i < camlen; i++)
            {
                //カメラ登録情報リストの作成
                m_RegistCamInfos[i] = new RegistCamInfo();

                //カメラ個別設定保存値セット--
                //メーカー
                setVal = 0;
                // Each GetValue call reads the value for camera index i into the ref variable.
                // setVal is reset to 0 before every read, so any value GetValue does not overwrite
                // ends up as 0 instead of carrying over from the previous field.
                MainApp.PropRec.GetValue(
                    PropDefines.ValDefine.ValCamMaker,
                    i, ref setVal);

                // The maker value is stored as read, with no check against the maker options here.
                m_RegistCamInfos[i].Maker = setVal;

                //カメラ個別設定保存値セット--
                setVal = 0;
                MainApp.PropRec.GetValue(
                    PropDefines.ValDefine.ValCamModel,
                    i, ref setVal);

                string strModel = string.Empty;
                // The stored model value is looked up under the model-by-maker option kind only to
                // test whether it has a display string.
                strModel = MainApp.PropRec.GetString(PropDefines.OptsDefine.OptsCamModelByMaker, setVal);

                // A model with no display string is treated as unregistered: address, user and
                // password stay unset, and the title defaults to the camera number, e.g. "1" for
                // index 0.
                if (!string.IsNullOrEmpty(strModel))
                {
                    //品番
                    m_RegistCamInfos[i].Model = setVal;

                    // The compression value is read only for cameras whose model has a display
                    // string.
                    setVal = 0;
                    MainApp.PropRec.GetValue(
                        PropDefines.ValDefine.ValCamComp,
                        i, ref setVal);

                    //圧縮方式
                    m_RegistCamInfos[i].Compress = setVal;

                    //カメラ個別設定保存値セット--
                    string strAddr = string.Empty;
                    // strAddr is reused as the read buffer for every string field in turn:
                    // address, title, user and password.
                    MainApp.PropRec.GetValue(
                        PropDefines.ValDefine.ValCamAddr,
                        i, ref strAddr);

                    //アドレス
                    m_RegistCamInfos[i].Addr = strAddr;

                    //カメラ個別設定保存値セット--
                    setVal = 0;
                    MainApp.PropRec.GetValue(
                        PropDefines.ValDefine.ValCamPortNo,
                        i, ref setVal);

                    //ポート番号
                    m_RegistCamInfos[i].PortNo = setVal;

                    //カメラ個別設定保存値セット--
                    setVal = 0;
                    MainApp.PropRec.GetValue(
                        PropDefines.ValDefine.ValCamGroup,
                        i, ref setVal);

                    //グループ
                    m_RegistCamInfos[i].Group = setVal;

                    //カメラ個別設定保存値セット--
                    strAddr = string.Empty;
                    MainApp.PropRec.GetValue(
                        PropDefines.ValDefine.ValCamTitle,
                        i, ref strAddr);

                    //カメラタイトル
                    m_RegistCamInfos[i].CamTitle = strAddr;

                    //カメラ個別設定保存値セット--
                    strAddr = string.Empty;
                    MainApp.PropRec.GetValue(
                        PropDefines.ValDefine.ValCamUser,
                        i, ref strAddr);

                    //ユーザー名
                    m_RegistCamInfos[i].User = strAddr;

                    //カメラ個別設定保存値セット--
                    strAddr = string.Empty;
                    MainApp.PropRec.GetValue(
                        PropDefines.ValDefine.ValCamPass,
                        i, ref strAddr);

                    //パスワード
                    m_RegistCamInfos[i].Pass = strAddr;

                    //カメラ個別設定保存値セット--
                    setVal = 0;
                    MainApp.PropRec.GetValue(
                        PropDefines.ValDefine.ValCamTimeZone,
                        i, ref setVal);

                    //タイムゾーン
                    m_RegistCamInfos[i].TimeZone = setVal;
                }
                else
                {
                    //品番
                    m_RegistCamInfos[i].Model = 0;

                    // Compression is forced to 0 to match the unset model, because CheckProperties
                    // requires the two to be either both zero or both nonzero.
                    m_RegistCamInfos[i].Compress = 0;

                    //カメラ個別設定保存値セット--
                    int camno = i + 1;
                    m_RegistCamInfos[i].CamTitle = camno.ToString();

                    setVal = 0;
                    // Port, group and time zone are still read for unregistered cameras; only the
                    // model, compression and text fields are reset or left unset.
                    MainApp.PropRec.GetValue(
                        PropDefines.ValDefine.ValCamPortNo,
                        i, ref setVal);

                    //ポート番号
                    m_RegistCamInfos[i].PortNo = setVal;

                    //カメラ個別設定保存値セット--
                    setVal = 0;
                    MainApp.PropRec.GetValue(
                        PropDefines.ValDefine.ValCamGroup,
                        i, ref setVal);

                    //グループ
                    m_RegistCamInfos[i].Group = setVal;

                    //カメラ個別設定保存値セット--
                    setVal = 0;
                    MainApp.PropRec.GetValue(
                        PropDefines.ValDefine.ValCamTimeZone,
                        i, ref setVal);

                    //タイムゾーン
                    m_RegistCamInfos[i].TimeZone = setVal;
                }
            }

            // カメラ項目パネルに品番プロパティ値から得られる各種コンボアイテムをセット
            // カメラ１６台分のカメラ項目群のコントロールをセット
            ChangeItemPage(m_curPageNo);
            // Focus goes to the Save button rather than to the first cloned row control, and
            // ActiveControl is set to match.
            this.btnSave.Focus();
            this.ActiveControl = this.btnSave;
        }

        /// <summary>
        /// ページリンククリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ClickedLinkLabel(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The as cast yields null for any sender that is not a LinkLabel; only the four page
            // links are wired to this handler.
            LinkLabel lnkLbl = sender as LinkLabel;

            // Tag holds the page index set in the constructor, 0 to 3.
            ChangeItemPage((int)lnkLbl.Tag);
        }

        /// <summary>
        /// カメラメーカコンボボックス変更時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MakerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt combo = sender as ComboBoxExt;
            // The maker value chosen in this row's combo is passed on, and CreateModelByMaker uses
            // it directly as an index into m_CmbItemMakerModels.
            int makerIndex = combo.GetInternalVal();
            // Tag is the absolute camera number written by ChangeItemPage; for example, the fifth
            // row on page 1 holds 20.
            int targetIndex = (int)combo.Tag;

            //結びつく品番一覧をカメラ品番コンボにセットする
            this.CreateModelByMaker( targetIndex, makerIndex );
        }

        /// <summary>
        /// カメラ品番コンボボックス変更時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ModelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt combo = sender as ComboBoxExt;
            int modelIndex = combo.GetInternalVal();
            // As in the maker handler, Tag gives the absolute camera number. The row index is
            // derived from it below as that number modulo 16; for example, 37 maps to row 5.
            int targetIndex = (int)combo.Tag;

            //結びつく圧縮方式一覧を圧縮方式コンボにセットする
            this.CreateCompressByModel( targetIndex, modelIndex );

            //ポート番号の切替 カメラの品番・ポート番号が連動する場合は値を直接入力する不可にする
            int ch = targetIndex - ( targetIndex / 16 ) * 16;

            // The port box is editable only when the model's port can be set freely; otherwise it
            // is greyed out. This casts the model value straight to RecRegstCam.
            this.m_FormItemInfos[ch].TxtPortNo.Enabled = MainApp.PropRec.IsSettableCamNetPort((RecRegstCam)modelIndex);
        }

        /// <summary>
        /// ページ切替時のコンボ処理
        /// </summary>
        /// <param name="pageIndex"></param>
        private void ChangeItemPage(int pageIndex)
        {
            // Skipped on first show because the rows hold no data yet, so there is nothing to
            // check or copy back. After that, a page with invalid entries blocks the switch.
            if (!m_showFirstTime)
            {
                //現在の表示カメラ項目群の項目値チェック
                if (!this.CheckProperties())
                {
                    // Returning here leaves the current page, the link states and m_curPageNo
                    // unchanged, and CheckProperties has already reported the first bad field.
                    return;
                }

                //現在の表示カメラ項目群の項目値をカメラ登録リストに保存
                this.SaveProperties();
            }

            //表示するページの変更
            int pageBegin = pageIndex * (int)NumDefines.CamRowNum;
            // Page p covers camera indexes 16p to 16p+15; for example, page 3 gives a pageBegin of
            // 48 and a pageEnd of 64.
            int pageEnd = pageBegin + (int)NumDefines.CamRowNum;

            //コンボボックスタグにカメラ項目数を保存
            for (int i = 0; i < m_FormItemInfos.Length; i++ )
            {
                // Each combo's Tag holds its absolute camera number so the change handlers know
                // which row and record they belong to; it is rewritten on every page switch.
                m_FormItemInfos[i].ComboMaker.Tag = pageBegin + i;
                m_FormItemInfos[i].ComboModel.Tag = pageBegin + i;

                //カメラ番号の設定も行う
                m_FormItemInfos[i].LabelCh.Text = (pageBegin + i + 1).ToString();
            }

            //ページリンク初期化
            for (int i = 0; i < m_LnkLabels.Length; i++)
            {
                // Every link is re-enabled first, so the one disabled for the previous page
                // becomes clickable again.
                for (int lnkcnt = 0; lnkcnt < m_LnkLabels[i].Links.Count; lnkcnt++ )
                {
                    m_LnkLabels[i].Links[lnkcnt].Enabled = true;
                }

                m_LnkLabels[i].TabStop = true;
                m_LnkLabels[i].LinkBehavior = LinkBehavior.SystemDefault;
            }

            //ページリンク無効化
            for (int lnkcnt = 0; lnkcnt < m_LnkLabels[pageIndex].Links.Count; lnkcnt++ )
            {
                // The current page's link is disabled, removed from the tab order and drawn
                // without an underline, which marks it as the page on screen.
                m_LnkLabels[pageIndex].Links[lnkcnt].Enabled = false;
            }

            m_LnkLabels[pageIndex].TabStop = false;
            m_LnkLabels[pageIndex].LinkBehavior = LinkBehavior.NeverUnderline;

            //現在の編集中ページのページ番号を記憶
            m_curPageNo = pageIndex;

            //ページ切替えに際し、1ページ分のカメラ項目を切替える
            for (int i = pageBegin, j = 0; i < pageEnd; i++, j++)
            {
                // Order matters: setting the maker rebuilds the model list, then the model is set,
                // which rebuilds the compression list, and only then can compression be set.
                // Setting them in another order loses the stored values.
                m_FormItemInfos[j].ComboMaker.SetInternalVal(m_RegistCamInfos[i].Maker);

                //1カメラ項目分のカメラ品番と圧縮方式を切替える
                CreateModelByMaker(
                    i,  //カメラNo
                    m_RegistCamInfos[i].Maker); //製造元

                m_FormItemInfos[j].ComboModel.SetInternalVal(m_RegistCamInfos[i].Model);

                //1カメラ項目分のカメラ品番と圧縮方式を切替える
                CreateCompressByModel(
                    i,  //カメラNo
                    m_RegistCamInfos[i].Model); //カメラ品番

                // Compression is set only after CreateCompressByModel has filled this row's list
                // for the stored model.
                m_FormItemInfos[j].ComboComp.SetInternalVal(m_RegistCamInfos[i].Compress);
                // The text fields take the record values directly, so cameras loaded without a
                // model show whatever Addr, User and Pass hold.
                m_FormItemInfos[j].TxtAddr.Text = m_RegistCamInfos[i].Addr;
                // The port is shown as its decimal string, and SaveProperties parses that text
                // back into an integer.
                m_FormItemInfos[j].TxtPortNo.Text = m_RegistCamInfos[i].PortNo.ToString();

                m_FormItemInfos[j].ComboGroup.SetInternalVal(m_RegistCamInfos[i].Group);
                m_FormItemInfos[j].TxtCamTitle.Text = m_RegistCamInfos[i].CamTitle;
                m_FormItemInfos[j].TxtUser.Text = m_RegistCamInfos[i].User;
                m_FormItemInfos[j].TxtPass.Text = m_RegistCamInfos[i].Pass;
                m_FormItemInfos[j].ComboTmZone.SetInternalVal(m_RegistCamInfos[i].TimeZone);
            }

            // This flag is cleared only after the first page has been filled, so only the very
            // first call skips the check and the copy-back.
            m_showFirstTime = false;
        }

        /// <summary>
        /// 保存値のチェック
        /// </summary>
        protected bool CheckProperties()
        {
            // Checks the rows of m_curPageNo, which are the ones on screen. In the loop, j is the
            // on-screen row and i is the camera index.
            int pageBegin = m_curPageNo * (int)NumDefines.CamRowNum;
            int pageEnd = pageBegin + (int)NumDefines.CamRowNum;
            int iRet;

            //1ページ分のカメラ項目を切替える
            for (int i = pageBegin, j = 0; i < pageEnd; i++, j++)
            {
                // A row is validated when its address is filled, whether or not user and password
                // are; a row with no address is accepted unchecked.
                if (!(m_FormItemInfos[j].TxtAddr.Text == ""))
                {
                    //NDカメラメーカチェック
                    iRet = MainApp.PropRec.CheckValue(
                        PropDefines.OptsDefine.OptsMaker,
                        m_FormItemInfos[j].ComboMaker.GetInternalVal());

                    //不正値チェック
                    if (iRet != 0)
                    {
                        // CommonControl.Error receives the form, the control to blame and the
                        // result code. The method stops at the first failing field, so later
                        // fields and rows are not checked.
                        CommonControl.Error(this, m_FormItemInfos[j].ComboMaker, iRet);

                        return false;
                    }

                    // Model and compression must be both set or both 0 (unset).
                    if (m_FormItemInfos[j].ComboModel.GetInternalVal() != 0)
                    {
                        if (m_FormItemInfos[j].ComboComp.GetInternalVal() == 0)
                        {
                            //品番あり、方式なし
                            CommonControl.Error(this, m_FormItemInfos[j].ComboModel, iRet);
                            return false;
                        }
                    }

                    if (m_FormItemInfos[j].ComboModel.GetInternalVal() == 0)
                    {
                        if (m_FormItemInfos[j].ComboComp.GetInternalVal() != 0)
                        {
                            //品番なし、方式あり
                            CommonControl.Error(this, m_FormItemInfos[j].ComboModel, iRet);
                            return false;
                        }
                    }

                    //NDカメラ品番不正値チェック
                    iRet = MainApp.PropRec.CheckValue(
                        PropDefines.OptsDefine.OptsCamModelByMaker,
                        (int)SharedInstance.Language,
                        m_FormItemInfos[j].ComboMaker.GetInternalVal(),
                        m_FormItemInfos[j].ComboModel.GetInternalVal());

                    //不正値チェック
                    if (iRet != 0)
                    {
                        CommonControl.Error(this, m_FormItemInfos[j].ComboModel, iRet);

                        return false;
                    }

                    //NDカメラ圧縮方式不正値チェック
                    iRet = MainApp.PropRec.CheckValue(
                        PropDefines.OptsDefine.OptsCamCompByModel,
                        m_FormItemInfos[j].ComboModel.GetInternalVal(),
                        m_FormItemInfos[j].ComboComp.GetInternalVal());

                    //不正値チェック
                    if (iRet != 0)
                    {
                        CommonControl.Error(this, m_FormItemInfos[j].ComboComp, iRet);

                        return false;
                    }

                    // A negative result means the model and compression pair has no combined
                    // camera type.
                    int iRecRegstCamEnum = MainApp.PropRec.ConvertCamModelCompress(
                        m_FormItemInfos[j].ComboModel.GetInternalVal(),
                        m_FormItemInfos[j].ComboComp.GetInternalVal());

                    //不正なカメラ品番整数値チェック
                    if (0 > iRecRegstCamEnum)
                    {
                        // The negative conversion result itself is passed on as the error code.
                        CommonControl.Error(this, m_FormItemInfos[j].ComboModel, iRecRegstCamEnum);
                        return false;
                    }

                    //IPアドレス不正値チェック
                    iRet = 1;

                    if (!string.IsNullOrEmpty(m_FormItemInfos[j].TxtAddr.Text))
                    {
                        //カメラ品番がない場合はエラー表示
                        if (m_FormItemInfos[j].ComboModel.GetInternalVal() == 0)
                        {
                            CommonControl.Error(this, m_FormItemInfos[j].ComboModel, iRet);
                            return false;
                        }

                        //カメラ品番がない場合はエラー表示
                        if (m_FormItemInfos[j].ComboModel.GetInternalVal() == 0)
                        {
                            CommonControl.Error(this, m_FormItemInfos[j].ComboComp, iRet);
                            return false;
                        }

                        // The address text is passed to CheckValue as a string, and any nonzero
                        // result is reported on the address box just below.
                        iRet = MainApp.PropRec.CheckValue(
                            PropDefines.ValDefine.ValCamAddr,
                             m_FormItemInfos[j].TxtAddr.Text);
                    }
                    else
                    {
                        // An empty address is accepted only when neither model nor compression is
                        // chosen; iRet stays 1 otherwise and the address is reported.
                        if ((m_FormItemInfos[j].ComboModel.GetInternalVal() == 0)
                            && (m_FormItemInfos[j].ComboComp.GetInternalVal() == 0))
                        {
                            iRet = 0;
                        }
                    }

                    if (iRet != 0)
                    {
                        CommonControl.Error(this, m_FormItemInfos[j].TxtAddr, iRet);

                        return false;
                    }

                    //ポート番号不正値チェック
                    iRet = 1;

                    // An empty port box leaves iRet at 1, so the port is reported as an error.
                    if (!string.IsNullOrEmpty(m_FormItemInfos[j].TxtPortNo.Text))
                    {
                        // The port text is checked as a string here, before SaveProperties parses
                        // it into a number.
                        iRet = MainApp.PropRec.CheckValue(
                            PropDefines.ValDefine.ValCamPortNo,
                             m_FormItemInfos[j].TxtPortNo.Text);
                    }

                    if (iRet != 0)
                    {
                        CommonControl.Error(this, m_FormItemInfos[j].TxtPortNo, iRet);

                        return false;
                    }

                    //グループチェック
                    if (0 <= m_FormItemInfos[j].ComboGroup.SelectedIndex)
                    {
                        // The group is checked only when an item is selected. When nothing is
                        // chosen, SelectedIndex is -1 and the row passes this step.
                        iRet = MainApp.PropRec.CheckValue(
                                PropDefines.ValDefine.ValCamGroup,
                                m_FormItemInfos[j].ComboGroup.GetInternalVal());

                        if (iRet != 0)
                        {
                            CommonControl.Error(this, m_FormItemInfos[j].ComboGroup, iRet);

                            return false;
                        }
                    }

                    //カメラタイトルチェック
                    iRet = 1;

                    // An empty title leaves iRet at 1, so the title is reported as an error.
                    if (!string.IsNullOrEmpty(m_FormItemInfos[j].TxtCamTitle.Text))
                    {
                        // The title text is checked as a string only when it is not empty.
                        iRet = MainApp.PropRec.CheckValue(
                            PropDefines.ValDefine.ValCamTitle,
                             m_FormItemInfos[j].TxtCamTitle.Text);
                    }

                    if (iRet != 0)
                    {
                        CommonControl.Error(this, m_FormItemInfos[j].TxtCamTitle, iRet);

                        return false;
                    }

                    //ユーザチェック
                    iRet = MainApp.PropRec.CheckValue(
                        PropDefines.ValDefine.ValCamUser,
                         m_FormItemInfos[j].TxtUser.Text);

                    if (iRet != 0)
                    {
                        CommonControl.Error(this, m_FormItemInfos[j].TxtUser, iRet);

                        return false;
                    }

                    //パスワードチェック
                    iRet = MainApp.PropRec.CheckValue(
                        PropDefines.ValDefine.ValCamPass,
                         m_FormItemInfos[j].TxtPass.Text);

                    if (iRet != 0)
                    {
                        CommonControl.Error(this, m_FormItemInfos[j].TxtPass, iRet);

                        return false;
                    }

                    //タイムゾーンチェック
                    iRet = MainApp.PropRec.CheckValue(
                                PropDefines.ValDefine.ValCamTimeZone,
                                m_FormItemInfos[j].ComboTmZone.GetInternalVal());

                    // The time zone is checked by its internal value whether or not an item is
                    // selected.
                    if (iRet != 0)
                    {
                        CommonControl.Error(this, m_FormItemInfos[j].ComboTmZone, iRet);

                        return false;
                    }
                }
            }

            // Reached when every row with an address has passed all checks, and also when all
            // sixteen addresses on the page are empty.
            return true;
        }

        /// <summary>
        /// 保存値の保存
        /// </summary>
        protected void SaveProperties()
        {
            // Copies only the rows of the current page back into the records; other pages keep
            // what was last saved when leaving them.
            int pageBegin = m_curPageNo * (int)NumDefines.CamRowNum;
            int pageEnd = pageBegin + (int)NumDefines.CamRowNum;

            //1ページ分のカメラ項目を切替える
            for (int i = pageBegin, j = 0; i < pageEnd; i++, j++)
            {
                //カメラ個別設定保存値セット
                //カメラメーカ
                m_RegistCamInfos[i].Maker = m_FormItemInfos[j].ComboMaker.GetInternalVal();

                //カメラ品番
                m_RegistCamInfos[i].Model = m_FormItemInfos[j].ComboModel.GetInternalVal();

                m_RegistCamInfos[i].Compress = m_FormItemInfos[j].ComboComp.GetInternalVal();

                // ModelComp is derived here and can be negative when the pair has no combined
                // type; CheckProperties rejects that before this runs.
                m_RegistCamInfos[i].ModelComp = MainApp.PropRec.ConvertCamModelCompress(
                    m_RegistCamInfos[i].Model, m_RegistCamInfos[i].Compress);

                //カメラ個別設定保存値セット
                //カメラアドレス
                m_RegistCamInfos[i].Addr = m_FormItemInfos[j].TxtAddr.Text;


                //ポート番号
                int setval;

                // Unparsable or above 65535 falls back to port 80. Negative numbers pass this test
                // unchanged.
                if(int.TryParse(m_FormItemInfos[j].TxtPortNo.Text, out setval))
                {
                    // For example, "8080" is kept as 8080, while "70000" and "abc" both become 80.
                    if(setval <= 65535)
                    {
                        m_RegistCamInfos[i].PortNo = setval;
                    }
                    else
                    {
                        m_RegistCamInfos[i].PortNo = 80;
                    }
                }
                else
                {
                    m_RegistCamInfos[i].PortNo = 80;
                }

                //グループ
                if (0 <= m_FormItemInfos[j].ComboGroup.SelectedIndex)
                {
                    // When no group is selected, Group keeps the value it already had, either from
                    // load or from an earlier copy-back.
                    m_RegistCamInfos[i].Group = m_FormItemInfos[j].ComboGroup.GetInternalVal();
                }

                //カメラタイトル
                m_RegistCamInfos[i].CamTitle = m_FormItemInfos[j].TxtCamTitle.Text;

                //ユーザ
                m_RegistCamInfos[i].User = m_FormItemInfos[j].TxtUser.Text;

                //パスワード
                m_RegistCamInfos[i].Pass = m_FormItemInfos[j].TxtPass.Text;

                //タイムゾーン
                if (0 <= m_FormItemInfos[j].ComboTmZone.SelectedIndex)
                {
                    // As with the group, an unselected time zone leaves the record's value as it
                    // was.
                    m_RegistCamInfos[i].TimeZone = m_FormItemInfos[j].ComboTmZone.GetInternalVal();
                }
            }
        }

        /// <summary>
        /// カメラメーカ切替に際し、カメラ項目コントロールのコンボボックスのカメラ品番を
        /// 指定したメーカーインデックスに結びつくカメラ品番アイテムリストでコンボ切替を行う
        /// </summary>
        /// <param name="ch">カメラ番号</param>
        /// <param name="maker">メーカーのインデックス</param>
        protected void CreateModelByMaker(int ch, int maker)
        {
            // c is the on-screen row. A camera index of 16 or more is reduced modulo 16; for
            // example, camera 50 goes to row 2.
            int c = ch;

            //Pageの後続ControlからPageの先頭のControlのIndex位置に置換する
            if (ch >= (int)NumDefines.CamRowNum)
            {
                //カメラ品番、圧縮方式を切替えるcomboなのでチャンネル番号はControl位置に置き換える
                c = ch - (ch / (int)NumDefines.CamRowNum) * (int)NumDefines.CamRowNum;
            }

            //カメラ品番のコンボボックスをクリーンしてからコンボアイテム作成
            m_FormItemInfos[c].ComboModel.Clear();

            // The maker value is used as an index into m_CmbItemMakerModels, whose slots follow
            // the order of the maker options read on load.
            for (int i = 0; i < m_CmbItemMakerModels[maker].Length; i++)
            {
                // Adds the stored item objects that were taken from the template combo during
                // load.
                m_FormItemInfos[c].ComboModel.Add(m_CmbItemMakerModels[maker][i]);
            }

            // Selecting index 0 fires SelectedIndexChanged on the model combo, so the compression
            // list and port box are rebuilt through ModelComboBox_SelectedIndexChanged before the
            // caller sets the real model value.
            m_FormItemInfos[c].ComboModel.SelectedIndex = 0;
        }

        /// <summary>
        /// カメラ品番切替に際し、カメラ項目コントロールのコンボボックスの圧縮方式を
        /// 指定したカメラ品番整数値に結びつく圧縮方式アイテムリストでコンボ切替を行う
        /// </summary>
        /// <param name="ch">カメラ番号</param>
        /// <param name="model">カメラ品番の整数値</param>
        protected void CreateCompressByModel(int ch, int model)
        {
            // Models never seen during load have no compression list; the combo keeps its previous
            // items and selection in that case.
            if (!m_CmbItemModelComps.ContainsKey(model))
            {
                return;
            }

            // The stored collection is only read; its items are copied into the row's combo one by
            // one.
            ComboBox.ObjectCollection setComp
                = (ComboBox.ObjectCollection)m_CmbItemModelComps[model];

            int c = ch;

            //Pageの後続ControlからPageの先頭のControlのIndex位置に置換する
            if (ch >= (int)NumDefines.CamRowNum)
            {
                //カメラ品番、圧縮方式を切替えるcomboなのでチャンネル番号はControl位置に置き換える
                c = ch - (ch / (int)NumDefines.CamRowNum) * (int)NumDefines.CamRowNum;
            }

            //圧縮方式のコンボボックスをクリーンしてからコンボアイテム作成
            m_FormItemInfos[c].ComboComp.Clear();

            for (int i = 0; i < setComp.Count; i++)
            {
                m_FormItemInfos[c].ComboComp.Add(setComp[i]);
            }

            // Throws if the model maps to an empty compression list, because SelectedIndex 0 is
            // out of range when Count is 0.
            m_FormItemInfos[c].ComboComp.SelectedIndex = 0;
        }

        /// <summary>
        /// 保存ボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //現在のページのカメラ項目群の項目値チェック
            if (!CheckProperties())
            {
                // On a failed check, nothing is copied back and DialogResult is not set.
                return;
            }

            //カメラ項目群の項目値を保存
            SaveProperties();

            // Only the current page is checked here. Other pages were checked when they were left,
            // and pages never shown keep the values read on load.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// コンポーネントを使用するリソースのクリアを行う
        /// </summary>
        /// <param name="disposing">コンテナを破棄する際はtrue、破棄しない場合はfalse</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls, including the cloned row panels added to
            // panelRegCamTbl.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panelRegCamTbl = new System.Windows.Forms.Panel();
            this.panelCtls = new System.Windows.Forms.Panel();
            this.labelChNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelPass = new System.Windows.Forms.Panel();
            this.txtPass = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelUser = new System.Windows.Forms.Panel();
            this.txtUser = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelMaker = new System.Windows.Forms.Panel();
            this.comboMaker = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelCamTitle = new System.Windows.Forms.Panel();
            this.txtCamTitle = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelModel = new System.Windows.Forms.Panel();
            this.comboModel = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelPortNo = new System.Windows.Forms.Panel();
            this.txtPortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelComp = new System.Windows.Forms.Panel();
            this.comboComp = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelAddr = new System.Windows.Forms.Panel();
            this.txtAddr = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelGroup = new System.Windows.Forms.Panel();
            this.comboGroup = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelTmZone = new System.Windows.Forms.Panel();
            this.comboTmZone = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelTmZone = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelPass = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelUser = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelCamTitle = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelGroup = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelPortNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelAddr = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelComp = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelModel = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelMaker = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelCh = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelPageLink = new System.Windows.Forms.Panel();
            this.linkLabelPage4 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage3 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage1 = new System.Windows.Forms.LinkLabel();
            this.panelRegCamTbl.SuspendLayout();
            this.panelCtls.SuspendLayout();
            this.panelPass.SuspendLayout();
            this.panelUser.SuspendLayout();
            this.panelMaker.SuspendLayout();
            this.panelCamTitle.SuspendLayout();
            this.panelModel.SuspendLayout();
            this.panelPortNo.SuspendLayout();
            this.panelComp.SuspendLayout();
            this.panelAddr.SuspendLayout();
            this.panelGroup.SuspendLayout();
            this.panelTmZone.SuspendLayout();
            this.panelPageLink.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(925, 561);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(830, 561);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panelRegCamTbl
            // 
            this.panelRegCamTbl.Controls.Add(this.panelCtls);
            this.panelRegCamTbl.Controls.Add(this.labelTmZone);
            this.panelRegCamTbl.Controls.Add(this.labelPass);
            this.panelRegCamTbl.Controls.Add(this.labelUser);
            this.panelRegCamTbl.Controls.Add(this.labelCamTitle);
            this.panelRegCamTbl.Controls.Add(this.labelGroup);
            this.panelRegCamTbl.Controls.Add(this.labelPortNo);
            this.panelRegCamTbl.Controls.Add(this.labelAddr);
            this.panelRegCamTbl.Controls.Add(this.labelComp);
            this.panelRegCamTbl.Controls.Add(this.labelModel);
            this.panelRegCamTbl.Controls.Add(this.labelMaker);
            this.panelRegCamTbl.Controls.Add(this.labelCh);
            this.panelRegCamTbl.Location = new System.Drawing.Point(2, 20);
            this.panelRegCamTbl.Name = "panelRegCamTbl";
            this.panelRegCamTbl.Size = new System.Drawing.Size(1011, 524);
            this.panelRegCamTbl.TabIndex = 0;
            // 
            // panelCtls
            // 
            this.panelCtls.Controls.Add(this.labelChNo);
            this.panelCtls.Controls.Add(this.panelPass);
            this.panelCtls.Controls.Add(this.panelUser);
            this.panelCtls.Controls.Add(this.panelMaker);
            this.panelCtls.Controls.Add(this.panelCamTitle);
            this.panelCtls.Controls.Add(this.panelModel);
            this.panelCtls.Controls.Add(this.panelPortNo);
            this.panelCtls.Controls.Add(this.panelComp);
            this.panelCtls.Controls.Add(this.panelAddr);
            this.panelCtls.Controls.Add(this.panelGroup);
            this.panelCtls.Controls.Add(this.panelTmZone);
            this.panelCtls.Location = new System.Drawing.Point(1, 36);
            this.panelCtls.Name = "panelCtls";
            this.panelCtls.Size = new System.Drawing.Size(1023, 30);
            this.panelCtls.TabIndex = 0;
            // 
            // labelChNo
            // 
            this.labelChNo.BackColor = MainApp.TitleColor;
            this.labelChNo.ForeColor = System.Drawing.Color.White;
            this.labelChNo.Location = new System.Drawing.Point(3, 0);
            this.labelChNo.Name = "labelChNo";
            this.labelChNo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelChNo.Size = new System.Drawing.Size(64, 29);
            this.labelChNo.TabIndex = 0;
            this.labelChNo.Text = "1";
            this.labelChNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPass
            // 
            this.panelPass.BackColor = MainApp.SettingColor;
            this.panelPass.Controls.Add(this.txtPass);
            this.panelPass.Location = new System.Drawing.Point(823, 0);
            this.panelPass.Name = "panelPass";
            this.panelPass.Size = new System.Drawing.Size(89, 29);
            this.panelPass.TabIndex = 9;
            // 
            // txtPass
            // 
            this.txtPass.EnableCopyPaste = true;
            this.txtPass.LimitedMode = true;
            this.txtPass.Location = new System.Drawing.Point(4, 5);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new System.Drawing.Size(81, 20);
            this.txtPass.TabIndex = 0;
            this.txtPass.ValidCharcters = "";
            // 
            // panelUser
            // 
            this.panelUser.BackColor = MainApp.SettingColor;
            this.panelUser.Controls.Add(this.txtUser);
            this.panelUser.Location = new System.Drawing.Point(734, 0);
            this.panelUser.Name = "panelUser";
            this.panelUser.Size = new System.Drawing.Size(88, 29);
            this.panelUser.TabIndex = 8;
            // 
            // txtUser
            // 
            this.txtUser.EnableCopyPaste = true;
            this.txtUser.LimitedMode = true;
            this.txtUser.Location = new System.Drawing.Point(4, 5);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(80, 20);
            this.txtUser.TabIndex = 0;
            this.txtUser.ValidCharcters = "";
            // 
            // panelMaker
            // 
            this.panelMaker.BackColor = MainApp.SettingColor;
            this.panelMaker.Controls.Add(this.comboMaker);
            this.panelMaker.Location = new System.Drawing.Point(67, 0);
            this.panelMaker.Name = "panelMaker";
            this.panelMaker.Size = new System.Drawing.Size(94, 29);
            this.panelMaker.TabIndex = 1;
            // 
            // comboMaker
            // 
            this.comboMaker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMaker.FormattingEnabled = true;
            this.comboMaker.Location = new System.Drawing.Point(4, 4);
            this.comboMaker.Name = "comboMaker";
            this.comboMaker.Size = new System.Drawing.Size(87, 21);
            this.comboMaker.TabIndex = 0;
            // 
            // panelCamTitle
            // 
            this.panelCamTitle.BackColor = MainApp.SettingColor;
            this.panelCamTitle.Controls.Add(this.txtCamTitle);
            this.panelCamTitle.Location = new System.Drawing.Point(618, 0);
            this.panelCamTitle.Name = "panelCamTitle";
            this.panelCamTitle.Size = new System.Drawing.Size(115, 29);
            this.panelCamTitle.TabIndex = 7;
            // 
            // txtCamTitle
            // 
            this.txtCamTitle.EnableCopyPaste = true;
            this.txtCamTitle.LimitedMode = true;
            this.txtCamTitle.Location = new System.Drawing.Point(5, 4);
            this.txtCamTitle.Name = "txtCamTitle";
            this.txtCamTitle.Size = new System.Drawing.Size(106, 20);
            this.txtCamTitle.TabIndex = 0;
            this.txtCamTitle.ValidCharcters = "";
            // 
            // panelModel
            // 
            this.panelModel.BackColor = MainApp.SettingColor;
            this.panelModel.Controls.Add(this.comboModel);
            this.panelModel.Location = new System.Drawing.Point(162, 0);
            this.panelModel.Name = "panelModel";
            this.panelModel.Size = new System.Drawing.Size(119, 29);
            this.panelModel.TabIndex = 2;
            // 
            // comboModel
            // 
            this.comboModel.DropDownHeight = 420;
            this.comboModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboModel.FormattingEnabled = true;
            this.comboModel.IntegralHeight = false;
            this.comboModel.Location = new System.Drawing.Point(4, 4);
            this.comboModel.Name = "comboModel";
            this.comboModel.Size = new System.Drawing.Size(111, 21);
            this.comboModel.TabIndex = 0;
            // 
            // panelPortNo
            // 
            this.panelPortNo.BackColor = MainApp.SettingColor;
            this.panelPortNo.Controls.Add(this.txtPortNo);
            this.panelPortNo.Location = new System.Drawing.Point(491, 0);
            this.panelPortNo.Name = "panelPortNo";
            this.panelPortNo.Size = new System.Drawing.Size(69, 29);
            this.panelPortNo.TabIndex = 5;
            // 
            // txtPortNo
            // 
            this.txtPortNo.EnableCopyPaste = true;
            this.txtPortNo.LimitedMode = true;
            this.txtPortNo.Location = new System.Drawing.Point(5, 5);
            this.txtPortNo.Name = "txtPortNo";
            this.txtPortNo.Size = new System.Drawing.Size(60, 20);
            this.txtPortNo.TabIndex = 0;
            this.txtPortNo.ValidCharcters = "";
            // 
            // panelComp
            // 
            this.panelComp.BackColor = MainApp.SettingColor;
            this.panelComp.Controls.Add(this.comboComp);
            this.panelComp.Location = new System.Drawing.Point(282, 0);
            this.panelComp.Name = "panelComp";
            this.panelComp.Size = new System.Drawing.Size(94, 29);
            this.panelComp.TabIndex = 3;
            // 
            // comboComp
            // 
            this.comboComp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboComp.FormattingEnabled = true;
            this.comboComp.Location = new System.Drawing.Point(5, 4);
            this.comboComp.Name = "comboComp";
            this.comboComp.Size = new System.Drawing.Size(85, 21);
            this.comboComp.TabIndex = 0;
            // 
            // panelAddr
            // 
            this.panelAddr.BackColor = MainApp.SettingColor;
            this.panelAddr.Controls.Add(this.txtAddr);
            this.panelAddr.Location = new System.Drawing.Point(377, 0);
            this.panelAddr.Name = "panelAddr";
            this.panelAddr.Size = new System.Drawing.Size(113, 29);
            this.panelAddr.TabIndex = 4;
            // 
            // txtAddr
            // 
            this.txtAddr.EnableCopyPaste = true;
            this.txtAddr.LimitedMode = true;
            this.txtAddr.Location = new System.Drawing.Point(5, 5);
            this.txtAddr.Name = "txtAddr";
            this.txtAddr.Size = new System.Drawing.Size(104, 20);
            this.txtAddr.TabIndex = 0;
            this.txtAddr.ValidCharcters = "";
            // 
            // panelGroup
            // 
            this.panelGroup.BackColor = MainApp.SettingColor;
            this.panelGroup.Controls.Add(this.comboGroup);
            this.panelGroup.Location = new System.Drawing.Point(561, 0);
            this.panelGroup.Name = "panelGroup";
            this.panelGroup.Size = new System.Drawing.Size(56, 29);
            this.panelGroup.TabIndex = 6;
            // 
            // comboGroup
            // 
            this.comboGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGroup.FormattingEnabled = true;
            this.comboGroup.Location = new System.Drawing.Point(4, 4);
            this.comboGroup.Name = "comboGroup";
            this.comboGroup.Size = new System.Drawing.Size(48, 21);
            this.comboGroup.TabIndex = 0;
            // 
            // panelTmZone
            // 
            this.panelTmZone.BackColor = MainApp.SettingColor;
            this.panelTmZone.Controls.Add(this.comboTmZone);
            this.panelTmZone.Location = new System.Drawing.Point(913, 0);
            this.panelTmZone.Name = "panelTmZone";
            this.panelTmZone.Size = new System.Drawing.Size(95, 29);
            this.panelTmZone.TabIndex = 10;
            // 
            // comboTmZone
            // 
            this.comboTmZone.DropDownHeight = 510;
            this.comboTmZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTmZone.FormattingEnabled = true;
            this.comboTmZone.IntegralHeight = false;
            this.comboTmZone.Location = new System.Drawing.Point(4, 4);
            this.comboTmZone.Name = "comboTmZone";
            this.comboTmZone.Size = new System.Drawing.Size(87, 21);
            this.comboTmZone.TabIndex = 0;
            // 
            // labelTmZone
            // 
            this.labelTmZone.AutoEllipsis = true;
            this.labelTmZone.BackColor = MainApp.TitleColor;
            this.labelTmZone.ForeColor = System.Drawing.Color.White;
            this.labelTmZone.Location = new System.Drawing.Point(914, 0);
            this.labelTmZone.Name = "labelTmZone";
            this.labelTmZone.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelTmZone.Size = new System.Drawing.Size(95, 34);
            this.labelTmZone.TabIndex = 10;
            this.labelTmZone.Text = "タイムゾーン";
            this.labelTmZone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPass
            // 
            this.labelPass.AutoEllipsis = true;
            this.labelPass.BackColor = MainApp.TitleColor;
            this.labelPass.ForeColor = System.Drawing.Color.White;
            this.labelPass.Location = new System.Drawing.Point(824, -1);
            this.labelPass.Name = "labelPass";
            this.labelPass.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPass.Size = new System.Drawing.Size(89, 35);
            this.labelPass.TabIndex = 10;
            this.labelPass.Text = "パスワード";
            this.labelPass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUser
            // 
            this.labelUser.AutoEllipsis = true;
            this.labelUser.BackColor = MainApp.TitleColor;
            this.labelUser.ForeColor = System.Drawing.Color.White;
            this.labelUser.Location = new System.Drawing.Point(735, 0);
            this.labelUser.Name = "labelUser";
            this.labelUser.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelUser.Size = new System.Drawing.Size(88, 34);
            this.labelUser.TabIndex = 10;
            this.labelUser.Text = "ユーザー名";
            this.labelUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCamTitle
            // 
            this.labelCamTitle.AutoEllipsis = true;
            this.labelCamTitle.BackColor = MainApp.TitleColor;
            this.labelCamTitle.ForeColor = System.Drawing.Color.White;
            this.labelCamTitle.Location = new System.Drawing.Point(619, 0);
            this.labelCamTitle.Name = "labelCamTitle";
            this.labelCamTitle.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCamTitle.Size = new System.Drawing.Size(115, 34);
            this.labelCamTitle.TabIndex = 10;
            this.labelCamTitle.Text = "カメラタイトル";
            this.labelCamTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelGroup
            // 
            this.labelGroup.AutoEllipsis = true;
            this.labelGroup.BackColor = MainApp.TitleColor;
            this.labelGroup.ForeColor = System.Drawing.Color.White;
            this.labelGroup.Location = new System.Drawing.Point(562, 0);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelGroup.Size = new System.Drawing.Size(56, 34);
            this.labelGroup.TabIndex = 10;
            this.labelGroup.Text = "グループ";
            this.labelGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPortNo
            // 
            this.labelPortNo.AutoEllipsis = true;
            this.labelPortNo.BackColor = MainApp.TitleColor;
            this.labelPortNo.ForeColor = System.Drawing.Color.White;
            this.labelPortNo.Location = new System.Drawing.Point(492, 0);
            this.labelPortNo.Name = "labelPortNo";
            this.labelPortNo.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelPortNo.Size = new System.Drawing.Size(69, 34);
            this.labelPortNo.TabIndex = 10;
            this.labelPortNo.Text = "ポート番号";
            this.labelPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAddr
            // 
            this.labelAddr.AutoEllipsis = true;
            this.labelAddr.BackColor = MainApp.TitleColor;
            this.labelAddr.ForeColor = System.Drawing.Color.White;
            this.labelAddr.Location = new System.Drawing.Point(378, 0);
            this.labelAddr.Name = "labelAddr";
            this.labelAddr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelAddr.Size = new System.Drawing.Size(113, 34);
            this.labelAddr.TabIndex = 10;
            this.labelAddr.Text = "アドレス";
            this.labelAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelComp
            // 
            this.labelComp.AutoEllipsis = true;
            this.labelComp.BackColor = MainApp.TitleColor;
            this.labelComp.ForeColor = System.Drawing.Color.White;
            this.labelComp.Location = new System.Drawing.Point(283, 0);
            this.labelComp.Name = "labelComp";
            this.labelComp.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelComp.Size = new System.Drawing.Size(94, 34);
            this.labelComp.TabIndex = 10;
            this.labelComp.Text = "圧縮方式";
            this.labelComp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelModel
            // 
            this.labelModel.AutoEllipsis = true;
            this.labelModel.BackColor = MainApp.TitleColor;
            this.labelModel.ForeColor = System.Drawing.Color.White;
            this.labelModel.Location = new System.Drawing.Point(163, 0);
            this.labelModel.Name = "labelModel";
            this.labelModel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelModel.Size = new System.Drawing.Size(119, 34);
            this.labelModel.TabIndex = 10;
            this.labelModel.Text = "カメラ品番";
            this.labelModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMaker
            // 
            this.labelMaker.AutoEllipsis = true;
            this.labelMaker.BackColor = MainApp.TitleColor;
            this.labelMaker.ForeColor = System.Drawing.Color.White;
            this.labelMaker.Location = new System.Drawing.Point(68, 0);
            this.labelMaker.Name = "labelMaker";
            this.labelMaker.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelMaker.Size = new System.Drawing.Size(94, 34);
            this.labelMaker.TabIndex = 10;
            this.labelMaker.Text = "メーカー";
            this.labelMaker.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCh
            // 
            this.labelCh.AutoEllipsis = true;
            this.labelCh.BackColor = MainApp.TitleColor;
            this.labelCh.ForeColor = System.Drawing.Color.White;
            this.labelCh.Location = new System.Drawing.Point(3, 0);
            this.labelCh.Name = "labelCh";
            this.labelCh.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCh.Size = new System.Drawing.Size(64, 34);
            this.labelCh.TabIndex = 10;
            this.labelCh.Text = "カメラ";
            this.labelCh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPageLink
            // 
            this.panelPageLink.Controls.Add(this.linkLabelPage4);
            this.panelPageLink.Controls.Add(this.linkLabelPage3);
            this.panelPageLink.Controls.Add(this.linkLabelPage2);
            this.panelPageLink.Controls.Add(this.linkLabelPage1);
            this.panelPageLink.Location = new System.Drawing.Point(392, 559);
            this.panelPageLink.Name = "panelPageLink";
            this.panelPageLink.Size = new System.Drawing.Size(233, 24);
            this.panelPageLink.TabIndex = 1;
            // 
            // linkLabelPage4
            // 
            this.linkLabelPage4.AutoSize = true;
            this.linkLabelPage4.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage4.LinkColor = System.Drawing.Color.White;
            this.linkLabelPage4.Location = new System.Drawing.Point(175, 2);
            this.linkLabelPage4.Name = "linkLabelPage4";
            this.linkLabelPage4.Size = new System.Drawing.Size(50, 13);
            this.linkLabelPage4.TabIndex = 3;
            this.linkLabelPage4.TabStop = true;
            this.linkLabelPage4.Text = "49 - 64";
            // 
            // linkLabelPage3
            // 
            this.linkLabelPage3.AutoSize = true;
            this.linkLabelPage3.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage3.LinkColor = System.Drawing.Color.White;
            this.linkLabelPage3.Location = new System.Drawing.Point(116, 2);
            this.linkLabelPage3.Name = "linkLabelPage3";
            this.linkLabelPage3.Size = new System.Drawing.Size(50, 13);
            this.linkLabelPage3.TabIndex = 2;
            this.linkLabelPage3.TabStop = true;
            this.linkLabelPage3.Text = "33 - 48";
            // 
            // linkLabelPage2
            // 
            this.linkLabelPage2.AutoSize = true;
            this.linkLabelPage2.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage2.LinkColor = System.Drawing.Color.White;
            this.linkLabelPage2.Location = new System.Drawing.Point(58, 1);
            this.linkLabelPage2.Name = "linkLabelPage2";
            this.linkLabelPage2.Size = new System.Drawing.Size(50, 13);
            this.linkLabelPage2.TabIndex = 1;
            this.linkLabelPage2.TabStop = true;
            this.linkLabelPage2.Text = "17 - 32";
            // 
            // linkLabelPage1
            // 
            this.linkLabelPage1.AutoSize = true;
            this.linkLabelPage1.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage1.LinkColor = System.Drawing.Color.White;
            this.linkLabelPage1.Location = new System.Drawing.Point(7, 2);
            this.linkLabelPage1.Name = "linkLabelPage1";
            this.linkLabelPage1.Size = new System.Drawing.Size(43, 13);
            this.linkLabelPage1.TabIndex = 0;
            this.linkLabelPage1.TabStop = true;
            this.linkLabelPage1.Text = "1 - 16";
            // 
            // CamRegistForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(1016, 610);
            this.Controls.Add(this.panelPageLink);
            this.Controls.Add(this.panelRegCamTbl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "CamRegistForm";
            this.Load += new System.EventHandler(this.CamRegistForm_Load);
            this.panelRegCamTbl.ResumeLayout(false);
            this.panelCtls.ResumeLayout(false);
            this.panelPass.ResumeLayout(false);
            this.panelPass.PerformLayout();
            this.panelUser.ResumeLayout(false);
            this.panelUser.PerformLayout();
            this.panelMaker.ResumeLayout(false);
            this.panelCamTitle.ResumeLayout(false);
            this.panelCamTitle.PerformLayout();
            this.panelModel.ResumeLayout(false);
            this.panelPortNo.ResumeLayout(false);
            this.panelPortNo.PerformLayout();
            this.panelComp.ResumeLayout(false);
            this.panelAddr.ResumeLayout(false);
            this.panelAddr.PerformLayout();
            this.panelGroup.ResumeLayout(false);
            this.panelTmZone.ResumeLayout(false);
            this.panelPageLink.ResumeLayout(false);
            this.panelPageLink.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        /// <summary>
        /// Holds the header labels, the hidden template row and the sixteen cloned row panels added
        /// at load.
        /// </summary>
        private System.Windows.Forms.Panel panelRegCamTbl;
        private LabelExt labelCh;
        private LabelExt labelPortNo;
        private LabelExt labelAddr;
        private LabelExt labelComp;
        private LabelExt labelModel;
        private LabelExt labelMaker;
        private LabelExt labelTmZone;
        private LabelExt labelUser;
        private LabelExt labelCamTitle;
        private LabelExt labelGroup;
        /// <summary>
        /// The template for the camera-number label that is cloned into each row.
        /// </summary>
        private LabelExt labelChNo;
        private System.Windows.Forms.Panel panelMaker;
        private System.Windows.Forms.Panel panelUser;
        private TextBoxExt txtUser;
        private System.Windows.Forms.Panel panelCamTitle;
        private TextBoxExt txtCamTitle;
        private System.Windows.Forms.Panel panelPortNo;
        private TextBoxExt txtPortNo;
        private System.Windows.Forms.Panel panelAddr;
        private TextBoxExt txtAddr;
        private System.Windows.Forms.Panel panelTmZone;
        private ComboBoxExt comboTmZone;
        private System.Windows.Forms.Panel panelGroup;
        private ComboBoxExt comboGroup;
        private System.Windows.Forms.Panel panelComp;
        private ComboBoxExt comboComp;
        private System.Windows.Forms.Panel panelModel;
        private ComboBoxExt comboModel;
        /// <summary>
        /// The template maker combo. It is filled on load and set to the default maker before the
        /// rows are cloned from it.
        /// </summary>
        private ComboBoxExt comboMaker;
        private System.Windows.Forms.Panel panelPageLink;
        /// <summary>
        /// One of the four page links. The constructor puts them in m_LnkLabels in page order, from
        /// linkLabelPage1 to linkLabelPage4.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabelPage4;
        private System.Windows.Forms.LinkLabel linkLabelPage3;
        private System.Windows.Forms.LinkLabel linkLabelPage2;
        private System.Windows.Forms.LinkLabel linkLabelPage1;
        /// <summary>
        /// The hidden template row; its location and height set where each cloned row is placed.
        /// </summary>
        private System.Windows.Forms.Panel panelCtls;
        private System.Windows.Forms.Panel panelPass;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPass;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelPass;
    }
}
