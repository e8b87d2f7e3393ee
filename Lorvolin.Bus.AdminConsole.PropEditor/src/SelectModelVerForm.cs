/*
 * Shows a dialog with two modes: pick a model and version to start new settings, or pick a binary
 * file, model and language and convert that file to text. The constructor fills the model list and
 * the conversion lists from the word table and device info, then selects the first model. That
 * selection runs comboBoxModel_SelectedIndexChanged, which rebuilds the version list for the
 * model. OK either writes the chosen model and version into MainApp.DevInfo and closes with
 * DialogResult.OK, or runs BinaryConvert on the chosen file. Two small holder classes at the end
 * each bundle the controls of one sequence row.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    /// <summary>
    /// モデル・バージョン選択画面クラス
    /// </summary>
    public class SelectModelVerForm : CommonForm
    {
        //メッセージパラメータ定義
        private const string XML_PATH_DEVICE = "Device/Model";
        private const string ERR_MESSE_FILE_SIZE = "ErrFileSize";
        private const string ERR_MESSE_INVALID_VALUE = "ErrInvalidValue";

        /// <summary>ロード完了フラグ</summary>
        private bool m_loadComplete;

        /// <summary>
        /// Stays null unless something assigns it; Dispose checks for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxModel;
        /// <summary>
        /// Each ComboBoxExt item pairs an int internal value with its display text, and the code
        /// selects and reads items by that value through SetInternalVal and GetInternalVal, not by
        /// position.
        /// </summary>
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboBoxModel;
        private System.Windows.Forms.GroupBox groupBoxVersion;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboBoxVersion;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton radioButtonNew;
        private System.Windows.Forms.GroupBox groupBoxBinaryFile;
        private System.Windows.Forms.GroupBox groupBoxBinaryModel;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboBoxBinaryModel;
        private System.Windows.Forms.GroupBox groupBoxBineyLanguage;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboBoxLanguage;
        private System.Windows.Forms.RadioButton radioButtonBinrlyConvert;
        private System.Windows.Forms.Button buttonRefer;
        private System.Windows.Forms.Label labelBinaryFile;

        #region "単語ID定義"
        /// <summary>
        /// フォームと、部品で使用する単語の単語ID一覧.
        /// </summary>
        protected enum WordIds
        {
            /// <summary>"未定義.",Dummy = 0</summary>
            Dummy = 0,
            /// <summary>"ウインドウタイトル",WinTitle = 110000081</summary>
            WinTitle = 110000081,
            /// <summary>"モデル選択",GrpModelNum = 3002002</summary>
            GrpModelNum = 3002002,
            /// <summary>"バージョン選択",GrpVersion = 3002003</summary>
            GrpVersion = 3002003,
            /// <summary>"OK",lblBtnOK = 110200040</summary>
            lblBtnOK = 110200040,
            /// <summary>"キャンセル",lblBtnCancel = 110200041</summary>
            lblBtnCancel = 110200041,

            /// <summary>"ND3管理ツール",PathNd3Admin = 3204001</summary>
            PathNd3Admin = 3204001,
            /// <summary>"ND2管理ツール",PathNd2Admin = 3204002</summary>
            PathNd2Admin = 3204002,

            /// <summary>"ND410/400",ND400 = 3100001</summary>
            ND400 = 3100001,
            /// <summary>"NV200",NV200 = 4100010</summary>
            NV200 = 4100010,
            /// <summary>"HD616",HD616 = 3100008</summary>
            HD616 = 3100008,
            /// <summary>"HD716",HD716 = 3100009</summary>
            HD716 = 3100009,
            /// <summary>"NV300",NV300 = 4200000</summary>
            NV300 = 4200000,

            /// <summary>"新規作成",RadioNew = 3002004</summary>
            RadioNew = 3002004,
            /// <summary>"データ変換",RadioBinaryConvert = 3002005</summary>
            RadioBinaryConvert = 3002005,

            /// <summary>"ファイル選択",GrpFileSelect = 3002006</summary>
            GrpFileSelect = 3002006,
            /// <summary>"言語選択",GrpLanguageSelect = 3002007</summary>
            GrpLanguageSelect = 3002007,

            /// <summary>"参照",BtnRefer = 3002008</summary>
            BtnRefer = 3002008,

            /// <summary>"日本語",Japanese = 2100001</summary>
            Japanese = 2100001,
            /// <summary>"英語",English = 2100002</summary>
            English = 2100002,
            /// <summary>"フランス語",French = 2100003</summary>
            French = 2100003,
            /// <summary>"スペイン語",Spanish = 2100004</summary>
            Spanish = 2100004,
            /// <summary>"ドイツ語",German = 2100005</summary>
            German = 2100005,
            /// <summary>"イタリア語",Italian = 2100006</summary>
            Italian = 2100006,
            /// <summary>"ロシア語",Russian = 2100007</summary>
            Russian = 2100007,
            /// <summary>"中国語",Chinese = 2100008</summary>
            Chinese = 2100008,

            /// <summary>"バイナリファイル",FilterOpenFile = 3205001</summary>
            FilterOpenFile = 3205001,
        }
        #endregion //単語ID定義

        /// <summary>コンストラクタ</summary>
        public SelectModelVerForm()
        {
            // InitializeComponent attaches the event handlers before the lists are filled, so the
            // combo changes made below reach comboBoxModel_SelectedIndexChanged; that handler does
            // nothing until m_loadComplete is set near the end of the constructor.
            InitializeComponent();

            #region "初期表示設定（単語）"

            //タイトル文字列設定
            this.Text = String.Format(
            MainApp.WordCtrl.GetWord((int)WordIds.WinTitle),
            Application.ProductVersion);

            //機器モードレス時の設定
            if (MainApp.MainForm == null)
            {
                // With no main form, the dialog gets its own taskbar entry.
                this.ShowInTaskbar = true;
            }

            //モデル選択
            groupBoxModel.Text
            = MainApp.WordCtrl.GetWord((int)WordIds.GrpModelNum);
            //バージョン選択
            groupBoxVersion.Text
            = MainApp.WordCtrl.GetWord((int)WordIds.GrpVersion);
            //OK
            btnOk.Text
            = MainApp.WordCtrl.GetWord((int)WordIds.lblBtnOK);
            //キャンセル
            btnCancel.Text
            = MainApp.WordCtrl.GetWord((int)WordIds.lblBtnCancel);

            //サポートモデル数を取得
            int intSupportModelNum = MainApp.DevInfo.GetSupportModelNum();

            #region "モデル品番取得(サポートモデルのみ取得)"
            // The array is sized by the reported support count, but six fixed codes are written
            // below, so that count must be at least six; any slots past index 5 keep the default 0
            // and go through the duplicate pass like every other entry.
            int[] intModelIndexes = new int[intSupportModelNum];

            //NA用設定
            intModelIndexes[0] = (int)MngDeviceInfo.ModelCode.NA;

            //HCA用設定
            intModelIndexes[1] = (int)MngDeviceInfo.ModelCode.HCA;

            //HC用設定
            intModelIndexes[2] = (int)MngDeviceInfo.ModelCode.HC;

            //HD616用設定
            intModelIndexes[3] = (int)MngDeviceInfo.ModelCode.HD616;

            //HD716用設定
            intModelIndexes[4] = (int)MngDeviceInfo.ModelCode.HD716;

            //NP700_N3用設定
            intModelIndexes[5] = (int)MngDeviceInfo.ModelCode.NP700_N3;

            //モデルparameter設定ファイル有り無し判定
            if (1 > intModelIndexes.Length)
            {
                Array.Resize(ref intModelIndexes, 1);
                intModelIndexes[0] = (int)MngDeviceInfo.ModelCode.NA;
            }

            //モデルコードのソート
            Hashtable ht_ModelIndex = new Hashtable();
            // Hashtable.Add throws ArgumentException on a duplicate key, so catching it and
            // continuing keeps one copy of each code; for example, codes {5, 3, 5} leave keys {5,
            // 3}.
            for (int idxModelIds = 0; idxModelIds < intModelIndexes.Length; idxModelIds++)
            {
                try
                {
                    ht_ModelIndex.Add(intModelIndexes[idxModelIds], null);
                }

                catch (ArgumentException)
                {
                    continue;
                }
            }

            // The array shrinks to the number of distinct codes before the keys are copied in,
            // because CopyTo needs room for exactly Count items.
            Array.Resize(ref intModelIndexes, ht_ModelIndex.Count);
            ht_ModelIndex.Keys.CopyTo(intModelIndexes, 0);
            // Hashtable key order is not defined, so the sort puts the codes in ascending order;
            // keys {5, 3} become [3, 5], and the smallest code later becomes the default
            // selection.
            Array.Sort(intModelIndexes);

            #endregion //"Model名表示クリア

            // Model名表示リストを作成し、デフォルト選択モデルをセット
            comboBoxModel.Clear();
            // The model combo shows each code with its name from DevInfo, keyed by the code
            // itself.
            for (int idxModel = 0; idxModel < intModelIndexes.Length; idxModel++)
            {
                //対象機器の機器モデル名称を登録
                comboBoxModel.Add(intModelIndexes[idxModel], MainApp.DevInfo.GetModelString(intModelIndexes[idxModel]));
            }

            //機器データ変換グループボックス生成
            BinaryConvertGroupBoxCreate();

            //機能選択ラジオボタン生成
            FunctionSelectRadioButtonCreate();

            //ロード完了フラグon
            m_loadComplete = true;

            //モデル品番とバージョン品番の表示を設定
            comboBoxModel.SetInternalVal(intModelIndexes[0]);

            //Enterキーでのフォーカス設定
            this.AcceptButton = btnOk;
            // With AcceptButton set, pressing Enter runs btnOk_Click.
            btnOk.Focus();

            #endregion //End "初期表示設定（単語）"


        }

        /// <summary>モデル選択時処理</summary>
        private void comboBoxModel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //ロード処理完了前は何もしない
            if (!m_loadComplete)
            {
                // Ignores the selection changes made while the constructor is still filling the
                // lists.
                return;
            }
            //モデル品番選択時のバージョン一覧取得
            comboBoxVersion.Clear();
            //コンボボックスのモデル取得
            int intSelectedModelId = comboBoxModel.GetInternalVal();
            //モデル名を取得→ND3は別処理
            if ((int)MngDeviceInfo.ModelCode.NP700_N3 == intSelectedModelId)
            {
                // Builds the version list from the ModelVerCode enum itself: members whose names
                // start with "Nx4" are listed with the prefix cut off, and Nx4VLatest is skipped.
                // A member named Nx4Vabc would show as "Vabc" with its enum value as the internal
                // value.
                foreach (MngDeviceInfo.ModelVerCode enumConfValues in
                        Enum.GetValues(typeof(MngDeviceInfo.ModelVerCode)))
                {
                    //最新バージョンは除く
                    if (MngDeviceInfo.ModelVerCode.Nx4VLatest == enumConfValues)
                        continue;

                    string strEnumValue = enumConfValues.ToString();
                    // Substring(0, 3) throws if any ModelVerCode member name is shorter than three
                    // characters, so every member name needs at least three.
                    if ("Nx4" == strEnumValue.Substring(0, 3))
                        comboBoxVersion.Add((int)enumConfValues, strEnumValue.Substring(3));
                }
                //先頭の選択
                comboBoxVersion.SelectedIndex = 0;
            }
            else if ((int)MngDeviceInfo.ModelCode.HD616 == intSelectedModelId)
            {
                // Same as the ND3 branch, but keeps members with the "Nv3" prefix and skips
                // Nv3VLatest.
                foreach (MngDeviceInfo.ModelVerCode enumConfValues in
                        Enum.GetValues(typeof(MngDeviceInfo.ModelVerCode)))
                {
                    //最新バージョンは除く
                    if (MngDeviceInfo.ModelVerCode.Nv3VLatest == enumConfValues)
                        continue;

                    //取得文字列を代入
                    string strEnumValue = enumConfValues.ToString();
                    if ("Nv3" == strEnumValue.Substring(0, 3))
                        comboBoxVersion.Add((int)enumConfValues, strEnumValue.Substring(3));
                }
                //先頭の選択
                comboBoxVersion.SelectedIndex = 0;
            }
            else if ((int)MngDeviceInfo.ModelCode.HD716 == intSelectedModelId)
            {
                // Same again for the "Nv2" prefix, skipping Nv2VLatest.
                foreach (MngDeviceInfo.ModelVerCode enumConfValues in
                        Enum.GetValues(typeof(MngDeviceInfo.ModelVerCode)))
                {
                    //最新バージョンは除く
                    if (MngDeviceInfo.ModelVerCode.Nv2VLatest == enumConfValues)
                        continue;

                    //取得文字列を代入
                    string strEnumValue = enumConfValues.ToString();
                    if ("Nv2" == strEnumValue.Substring(0, 3))
                        comboBoxVersion.Add((int)enumConfValues, strEnumValue.Substring(3));
                }
                //先頭の選択
                comboBoxVersion.SelectedIndex = 0;
            }

            else
            {
                // Models other than the three above take their versions from DevInfo as a table of
                // version id to display name. The NA model then selects the highest id, and every
                // other model selects the lowest.
                Hashtable ht_Vers =
                MainApp.DevInfo.GetVersionList(comboBoxModel.GetInternalVal());

                // Both arrays are sized from the same table, so they have equal length.
                int[] i_nums = new int[ht_Vers.Keys.Count];
                string[] str_mask = new string[ht_Vers.Values.Count];
                // A Hashtable lists Keys and Values in the same order, so index i of both arrays
                // refers to one entry.
                ht_Vers.Keys.CopyTo(i_nums, 0);
                ht_Vers.Values.CopyTo(str_mask, 0);
                // Sorts the ids in ascending order and moves each name with its id; {30:"B",
                // 10:"A"} becomes ids [10, 30] with names ["A", "B"].
                Array.Sort(i_nums, str_mask);

                //値設定
                for (int i = 0; i < ht_Vers.Count; i++)
                {
                    // For HCA and HC, a version is added only if its name equals one of eight mask
                    // words from the word table; all other versions of those models are left out.
                    // Other models add every version.
                    if ((int)MngDeviceInfo.ModelCode.HCA == intSelectedModelId ||
                         (int)MngDeviceInfo.ModelCode.HC == intSelectedModelId)
                    {
                        //対象Versionを登録
                        if (MainApp.WordCtrl.GetWord(eRemoConfType.HC_180V_MASK) == str_mask[i] ||
                            MainApp.WordCtrl.GetWord((int)eRemoConfType.HC_170V_MASK) == str_mask[i] ||
                            MainApp.WordCtrl.GetWord((int)eRemoConfType.HC_165V_MASK) == str_mask[i] ||
                            MainApp.WordCtrl.GetWord(eRemoConfType.HCA_AH110V_MASK) == str_mask[i] ||
                            MainApp.WordCtrl.GetWord((int)eRemoConfType.HCA_AH120V_MASK) == str_mask[i] ||
                            MainApp.WordCtrl.GetWord((int)eRemoConfType.HCA_AH130V_MASK) == str_mask[i] ||
                            MainApp.WordCtrl.GetWord(eRemoConfType.HCA_SP210V_MASK) == str_mask[i] ||
                            MainApp.WordCtrl.GetWord((int)eRemoConfType.HCA_SP220V_MASK) == str_mask[i] )
                        {
                            // Version名表示リストを作成し、デフォルト選択モデルをセット
                            comboBoxVersion.Add(i_nums[i], str_mask[i]);
                        }
                    }
                    else
                    {
                        // Version名表示リストを作成し、デフォルト選択モデルをセット
                        comboBoxVersion.Add(i_nums[i], str_mask[i]);
                    }
                }

                //バージョンリスト選択状態チェック
                if ((int)MngDeviceInfo.ModelCode.NA == intSelectedModelId)
                {
                    //制限を加えないためバージョン最新を選択
                    comboBoxVersion.SetInternalVal(i_nums[i_nums.Length - 1]);
                }
                else
                {
                    //必ず先頭のバージョンを選択
                    comboBoxVersion.SetInternalVal(i_nums[0]);
                }
            }
        }


        /// <summary>OK押下時処理</summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            //新規作成モードの場合のチェック
            if (true == radioButtonNew.Checked)
            {
                #region//新規作成
                //コンボボックスの入力値チェックを実施
                if (0 > comboBoxModel.SelectedIndex)
                {
                    // In new-creation mode, no model selected (SelectedIndex -1) raises
                    // PropEditorException and the dialog stays open.
                    throw new PropEditorException(PropEditorException.eErrorIdSelectModelVerForm.NullModelCombo);
                }
                if (0 > comboBoxVersion.SelectedIndex)
                {
                    // An empty version selection raises the same error id as an empty model
                    // selection.
                    throw new PropEditorException(PropEditorException.eErrorIdSelectModelVerForm.NullModelCombo);
                }

                //機器選択コンボ情報を通信プロパを通して機器情報クラスへ格納
                if (!MainApp.DevInfo.SetThisProperties(
                    comboBoxModel.GetInternalVal(),
                    comboBoxVersion.GetInternalVal(),
                    ActionMode.PSSCT))
                {
                    // SetThisProperties writes the chosen model and version into DevInfo with
                    // ActionMode.PSSCT; a false result raises NullThisProperties. The checks below
                    // read IdxModelVer, so they depend on this call running first.
                    throw new PropEditorException(PropEditorException.eErrorIdSelectModelVerForm.NullThisProperties);
                }

                //管理ツールの実行パスを見る
                if ((int)ModelVersionIds.NV200V3030 ==
                    MainApp.DevInfo.IdxModelVer)
                {
                    //exeが無い場合は、ユーザーに指定してもらう
                    if (!File.Exists(MainApp.OtherAppPathFiles[(int)MainApp.RECORDER_PATH_IDX.RECORDER_APP_ND2]))
                    {
                        // For version NV200V3030, if the stored ND2 admin tool path does not point
                        // to an existing file, the user is asked to pick the executable.
                        string filePath = string.Empty;
                        if (DialogResult.OK !=
                            MainApp.SelectRecorderAdminExe((int)WordIds.PathNd2Admin, ref filePath))
                        {
                            // Cancelling the file choice returns with DialogResult unset, so the
                            // dialog stays open, although DevInfo already holds the values from
                            // SetThisProperties.
                            return;
                        }
                        //ファイル指定は終了済み
                        //現在、共通クラスからこのパスを参照しているので特別な処理が不要
                        MainApp.OtherAppPathFiles[(int)MainApp.RECORDER_PATH_IDX.RECORDER_APP_ND2] = filePath;
                    }
                }
                else if ((int)ModelVersionIds.Nx4VMY150 ==
                        MainApp.DevInfo.IdxModelVer)
                {
                    //exeが無い場合は、ユーザーに指定してもらう
                    if (!File.Exists(MainApp.OtherAppPathFiles[(int)MainApp.RECORDER_PATH_IDX.RECORDER_APP_ND3]))
                    {
                        // For version Nx4VMY150, the ND3 admin tool path is checked and picked the
                        // same way, in its own OtherAppPathFiles slot.
                        string filePath = string.Empty;
                        if (DialogResult.OK !=
                            MainApp.SelectRecorderAdminExe((int)WordIds.PathNd3Admin, ref filePath))
                        {
                            // Cancelling here also keeps the dialog open.
                            return;
                        }
                        //ファイル指定は終了済み
                        //現在、共通クラスからこのパスを参照しているので特別な処理が不要
                        MainApp.OtherAppPathFiles[(int)MainApp.RECORDER_PATH_IDX.RECORDER_APP_ND3] = filePath;
                    }
                }

                //正常終了後にプロパティを再設定し、
                //終了
                MainApp.DevInfo.IndexModel = comboBoxModel.GetInternalVal();
                // IndexModel and IndexVersion are set only after every check above has passed.
                MainApp.DevInfo.IndexVersion = comboBoxVersion.GetInternalVal();
                // On a form shown with ShowDialog, setting DialogResult closes it and returns OK
                // to the caller.
                this.DialogResult = DialogResult.OK;

                #endregion //End "新規作成"
            }
            else if (true == radioButtonBinrlyConvert.Checked)
            {
                #region//データ変換

                //バイナリデータ変換クラス作成
                Lorvolin.Bus.AdminConsole.AcForms.BinaryConvert BinaryConvert = new Lorvolin.Bus.AdminConsole.AcForms.BinaryConvert();

                //作業フォルダパス作成
                string strFileDirectory = Path.GetDirectoryName(labelBinaryFile.Text);
                //バイナリーデータをテキストデータに変換
                BinaryConvert.BinaryConvertText(labelBinaryFile.Text, strFileDirectory, comboBoxBinaryModel.GetInternalVal(), comboBoxLanguage.GetInternalVal());
                //結果表示
                BinaryConvert.BinaryConvertResult();

                #endregion //End "データ変換"
            }
        }

        /// <summary>キャンセル押下時処理</summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes a modally shown dialog with Cancel and leaves DevInfo unchanged.
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Attached to Load but empty; all setup runs in the constructor.
        /// </summary>
        private void SelectModelVerForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>機器データ変換グループボックス生成</summary>
        private void BinaryConvertGroupBoxCreate()
        {
            //文字列の設定
            groupBoxBinaryFile.Text    = MainApp.WordCtrl.GetWord((int)WordIds.GrpFileSelect);
            // The conversion model group reuses the GrpModelNum word, so it has the same caption
            // as the new-creation model group.
            groupBoxBinaryModel.Text   = MainApp.WordCtrl.GetWord((int)WordIds.GrpModelNum);
            groupBoxBineyLanguage.Text = MainApp.WordCtrl.GetWord((int)WordIds.GrpLanguageSelect);

            buttonRefer.Text           = MainApp.WordCtrl.GetWord((int)WordIds.BtnRefer);

            //モデル選択一覧設定
            comboBoxBinaryModel.Clear();
            // The conversion model list has three fixed entries keyed by eModelIds and does not
            // depend on the support list built in the constructor.
            comboBoxBinaryModel.Add(eModelIds.NV200    , MainApp.WordCtrl.GetWord((int)WordIds.NV200));
            comboBoxBinaryModel.Add(eModelIds.ND400    , MainApp.WordCtrl.GetWord((int)WordIds.ND400));
            comboBoxBinaryModel.Add(eModelIds.NV300    , MainApp.WordCtrl.GetWord((int)WordIds.NV300));

            //言語選択一覧設定
            comboBoxLanguage.Clear();
            // Language entries are keyed by eLanguageIds (0 to 7), and that value is passed to
            // BinaryConvertText. The list is shown in a different order from the ids, and the
            // default is chosen by value, so Japanese starts selected even though English is
            // listed first.
            comboBoxLanguage.Add((int)eLanguageIds.English  , MainApp.WordCtrl.GetWord((int)WordIds.English));
            comboBoxLanguage.Add((int)eLanguageIds.Japanese , MainApp.WordCtrl.GetWord((int)WordIds.Japanese));
            comboBoxLanguage.Add((int)eLanguageIds.Italian  , MainApp.WordCtrl.GetWord((int)WordIds.Italian));
            comboBoxLanguage.Add((int)eLanguageIds.French   , MainApp.WordCtrl.GetWord((int)WordIds.French));
            comboBoxLanguage.Add((int)eLanguageIds.German   , MainApp.WordCtrl.GetWord((int)WordIds.German));
            comboBoxLanguage.Add((int)eLanguageIds.Spanish  , MainApp.WordCtrl.GetWord((int)WordIds.Spanish));
            comboBoxLanguage.Add((int)eLanguageIds.Chinese  , MainApp.WordCtrl.GetWord((int)WordIds.Chinese));
            comboBoxLanguage.Add((int)eLanguageIds.Russian  , MainApp.WordCtrl.GetWord((int)WordIds.Russian));

            //データ変換の初期モデルデータ設定
            comboBoxBinaryModel.SetInternalVal(eModelIds.NV300);
            //データ変換の初期言語データ設定
            comboBoxLanguage.SetInternalVal((int)eLanguageIds.Japanese);

        }

        /// <summary>機能選択ラジオボタン生成</summary>
        private void FunctionSelectRadioButtonCreate()
        {
            //文字列の設定
            radioButtonNew.Text          = MainApp.WordCtrl.GetWord((int)WordIds.RadioNew);
            // Both radio captions come from the word table and replace the designer texts.
            radioButtonBinrlyConvert.Text= MainApp.WordCtrl.GetWord((int)WordIds.RadioBinaryConvert);

            //機能選択は初期新規作成モードで起動
            radioButtonNew.Select();
        }

        /// <summary>機能選択ラジオボタンチェック変更時処理</summary>
        private void radioButtonNew_CheckedChanged(object sender, EventArgs e)
        {
          
            //グループボックス操作
            groupBoxModel      .Enabled = true;
            // Runs on every change of radioButtonNew, checked or unchecked, and does not read
            // Checked. It enables the new-creation groups and disables the three conversion
            // groups.
            groupBoxVersion    .Enabled = true;
            groupBoxBinaryFile .Enabled = false;
            groupBoxBinaryModel.Enabled = false;
            groupBoxBineyLanguage.Enabled = false;
        }
        /// <summary>機能選択ラジオボタンチェック変更時処理</summary>
        private void radioButtonBinrlyConvert_CheckedChanged(object sender, EventArgs e)
        {
            //グループボックス操作
            groupBoxModel.Enabled = false;
            // Runs on every change of the conversion radio without reading Checked, and sets the
            // opposite enabled state from radioButtonNew_CheckedChanged.
            groupBoxVersion.Enabled = false;
            groupBoxBinaryFile.Enabled = true;
            groupBoxBinaryModel.Enabled = true;
            groupBoxBineyLanguage.Enabled = true;
        }

        /// <summary>参照ボタン押下処理</summary>
        private void buttonRefer_Click(object sender, EventArgs e)
        {
            // インスタンス設定
            OpenFileDialog ofdFile = new OpenFileDialog();

            // Desktopを開くようにするため全てのフォルダ、ファイルを取る
            ofdFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // The word must follow the OpenFileDialog filter format of description and pattern
            // separated by '|'; setting Filter to a malformed string throws ArgumentException.
            ofdFile.Filter = MainApp.WordCtrl.GetWord((int)WordIds.FilterOpenFile);
            // Cancelling leaves labelBinaryFile as it was; the label text is the path that OK
            // passes to the converter.
            if (DialogResult.OK != ofdFile.ShowDialog())
            {
                // The dialog is disposed on both the cancel path and the success path.
                ofdFile.Dispose();
                return;
            }

            //リード公開領域情報ファイルパス格納
            labelBinaryFile.Text = ofdFile.FileName;

            ofdFile.Dispose();
        }

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes components only during an explicit dispose and only if it was created, then
            // lets the base form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Creates and lays out the controls and attaches every event handler used by this form.
        /// The Japanese captions and the window title set here are replaced by word-table text in
        /// the constructor, and the background color comes from MainApp.BaseColor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxModel = new System.Windows.Forms.GroupBox();
            this.comboBoxModel = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.groupBoxVersion = new System.Windows.Forms.GroupBox();
            this.comboBoxVersion = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.radioButtonNew = new System.Windows.Forms.RadioButton();
            this.groupBoxBinaryFile = new System.Windows.Forms.GroupBox();
            this.buttonRefer = new System.Windows.Forms.Button();
            this.labelBinaryFile = new System.Windows.Forms.Label();
            this.groupBoxBinaryModel = new System.Windows.Forms.GroupBox();
            this.comboBoxBinaryModel = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.groupBoxBineyLanguage = new System.Windows.Forms.GroupBox();
            this.comboBoxLanguage = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.radioButtonBinrlyConvert = new System.Windows.Forms.RadioButton();
            this.groupBoxModel.SuspendLayout();
            this.groupBoxVersion.SuspendLayout();
            this.groupBoxBinaryFile.SuspendLayout();
            this.groupBoxBinaryModel.SuspendLayout();
            this.groupBoxBineyLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxModel
            // 
            this.groupBoxModel.Controls.Add(this.comboBoxModel);
            this.groupBoxModel.ForeColor = System.Drawing.Color.White;
            this.groupBoxModel.Location = new System.Drawing.Point(23, 36);
            this.groupBoxModel.Name = "groupBoxModel";
            this.groupBoxModel.Size = new System.Drawing.Size(240, 83);
            this.groupBoxModel.TabIndex = 2;
            this.groupBoxModel.TabStop = false;
            this.groupBoxModel.Text = "品番を選択してください";
            // 
            // comboBoxModel
            // 
            this.comboBoxModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModel.FormattingEnabled = true;
            this.comboBoxModel.Location = new System.Drawing.Point(60, 33);
            this.comboBoxModel.Name = "comboBoxModel";
            this.comboBoxModel.Size = new System.Drawing.Size(121, 22);
            this.comboBoxModel.TabIndex = 0;
            this.comboBoxModel.SelectedIndexChanged += new System.EventHandler(this.comboBoxModel_SelectedIndexChanged);
            // 
            // groupBoxVersion
            // 
            this.groupBoxVersion.Controls.Add(this.comboBoxVersion);
            this.groupBoxVersion.ForeColor = System.Drawing.Color.White;
            this.groupBoxVersion.Location = new System.Drawing.Point(269, 36);
            this.groupBoxVersion.Name = "groupBoxVersion";
            this.groupBoxVersion.Size = new System.Drawing.Size(240, 83);
            this.groupBoxVersion.TabIndex = 3;
            this.groupBoxVersion.TabStop = false;
            this.groupBoxVersion.Text = "バージョンを選択してください";
            // 
            // comboBoxVersion
            // 
            this.comboBoxVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVersion.FormattingEnabled = true;
            this.comboBoxVersion.Location = new System.Drawing.Point(60, 33);
            this.comboBoxVersion.Name = "comboBoxVersion";
            this.comboBoxVersion.Size = new System.Drawing.Size(121, 22);
            this.comboBoxVersion.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.SystemColors.Control;
            this.btnOk.Location = new System.Drawing.Point(293, 269);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(407, 269);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // radioButtonNew
            // 
            this.radioButtonNew.AutoSize = true;
            this.radioButtonNew.ForeColor = System.Drawing.Color.White;
            this.radioButtonNew.Location = new System.Drawing.Point(23, 12);
            this.radioButtonNew.Name = "radioButtonNew";
            this.radioButtonNew.Size = new System.Drawing.Size(73, 18);
            this.radioButtonNew.TabIndex = 0;
            this.radioButtonNew.TabStop = true;
            this.radioButtonNew.Text = "新規作成";
            this.radioButtonNew.UseVisualStyleBackColor = true;
            this.radioButtonNew.CheckedChanged += new System.EventHandler(this.radioButtonNew_CheckedChanged);
            // 
            // groupBoxBinaryFile
            // 
            this.groupBoxBinaryFile.Controls.Add(this.buttonRefer);
            this.groupBoxBinaryFile.Controls.Add(this.labelBinaryFile);
            this.groupBoxBinaryFile.ForeColor = System.Drawing.Color.White;
            this.groupBoxBinaryFile.Location = new System.Drawing.Point(269, 162);
            this.groupBoxBinaryFile.Name = "groupBoxBinaryFile";
            this.groupBoxBinaryFile.Size = new System.Drawing.Size(240, 92);
            this.groupBoxBinaryFile.TabIndex = 5;
            this.groupBoxBinaryFile.TabStop = false;
            this.groupBoxBinaryFile.Text = "ファイルを選択してください。";
            // 
            // buttonRefer
            // 
            this.buttonRefer.BackColor = System.Drawing.SystemColors.Control;
            this.buttonRefer.ForeColor = System.Drawing.Color.Black;
            this.buttonRefer.Location = new System.Drawing.Point(157, 34);
            this.buttonRefer.Name = "buttonRefer";
            this.buttonRefer.Size = new System.Drawing.Size(75, 23);
            this.buttonRefer.TabIndex = 1;
            this.buttonRefer.Text = "参照";
            this.buttonRefer.UseVisualStyleBackColor = true;
            this.buttonRefer.Click += new System.EventHandler(this.buttonRefer_Click);
            // 
            // labelBinaryFile
            // 
            this.labelBinaryFile.AutoEllipsis = true;
            this.labelBinaryFile.Location = new System.Drawing.Point(6, 16);
            this.labelBinaryFile.Name = "labelBinaryFile";
            this.labelBinaryFile.Size = new System.Drawing.Size(145, 73);
            this.labelBinaryFile.TabIndex = 0;
            this.labelBinaryFile.Text = "--";
            this.labelBinaryFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxBinaryModel
            // 
            this.groupBoxBinaryModel.Controls.Add(this.comboBoxBinaryModel);
            this.groupBoxBinaryModel.ForeColor = System.Drawing.Color.White;
            this.groupBoxBinaryModel.Location = new System.Drawing.Point(23, 162);
            this.groupBoxBinaryModel.Name = "groupBoxBinaryModel";
            this.groupBoxBinaryModel.Size = new System.Drawing.Size(240, 92);
            this.groupBoxBinaryModel.TabIndex = 4;
            this.groupBoxBinaryModel.TabStop = false;
            this.groupBoxBinaryModel.Text = "品番を選択してください";
            // 
            // comboBoxBinaryModel
            // 
            this.comboBoxBinaryModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBinaryModel.FormattingEnabled = true;
            this.comboBoxBinaryModel.Location = new System.Drawing.Point(45, 35);
            this.comboBoxBinaryModel.Name = "comboBoxBinaryModel";
            this.comboBoxBinaryModel.Size = new System.Drawing.Size(151, 22);
            this.comboBoxBinaryModel.TabIndex = 0;
            // 
            // groupBoxBineyLanguage
            // 
            this.groupBoxBineyLanguage.Controls.Add(this.comboBoxLanguage);
            this.groupBoxBineyLanguage.ForeColor = System.Drawing.Color.White;
            this.groupBoxBineyLanguage.Location = new System.Drawing.Point(515, 162);
            this.groupBoxBineyLanguage.Name = "groupBoxBineyLanguage";
            this.groupBoxBineyLanguage.Size = new System.Drawing.Size(240, 92);
            this.groupBoxBineyLanguage.TabIndex = 6;
            this.groupBoxBineyLanguage.TabStop = false;
            this.groupBoxBineyLanguage.Text = "言語を選択してください";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new System.Drawing.Point(60, 35);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(121, 22);
            this.comboBoxLanguage.TabIndex = 0;
            // 
            // radioButtonBinrlyConvert
            // 
            this.radioButtonBinrlyConvert.AutoSize = true;
            this.radioButtonBinrlyConvert.ForeColor = System.Drawing.Color.White;
            this.radioButtonBinrlyConvert.Location = new System.Drawing.Point(23, 138);
            this.radioButtonBinrlyConvert.Name = "radioButtonBinrlyConvert";
            this.radioButtonBinrlyConvert.Size = new System.Drawing.Size(214, 18);
            this.radioButtonBinrlyConvert.TabIndex = 1;
            this.radioButtonBinrlyConvert.TabStop = true;
            this.radioButtonBinrlyConvert.Text = "バイナリデータをテキストデータに変換する";
            this.radioButtonBinrlyConvert.UseVisualStyleBackColor = true;
            this.radioButtonBinrlyConvert.CheckedChanged += new System.EventHandler(this.radioButtonBinrlyConvert_CheckedChanged);
            // 
            // SelectModelVerForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(774, 303);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.radioButtonBinrlyConvert);
            this.Controls.Add(this.groupBoxBineyLanguage);
            this.Controls.Add(this.groupBoxBinaryModel);
            this.Controls.Add(this.groupBoxBinaryFile);
            this.Controls.Add(this.radioButtonNew);
            this.Controls.Add(this.groupBoxVersion);
            this.Controls.Add(this.groupBoxModel);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SelectModelVerForm";
            this.Text = "SelectModelVerForm";
            this.Load += new System.EventHandler(this.SelectModelVerForm_Load);
            this.groupBoxModel.ResumeLayout(false);
            this.groupBoxVersion.ResumeLayout(false);
            this.groupBoxBinaryFile.ResumeLayout(false);
            this.groupBoxBinaryModel.ResumeLayout(false);
            this.groupBoxBineyLanguage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        /// <summary>
        /// 単語テーブルインデックス定義
        /// </summary>
        protected enum eLanguageIds
        {
            /// <summary>0xffff&lt;IGNORED&gt;</summary>
            Dummy = -1,
            /// <summary>日本語</summary>
            Japanese = 0,  //parameter_Nd3Japaneseに対応
            /// <summary>英語</summary>
            English = 1,   //parameter_Nd3Englishに対応
            /// <summary>フランス語</summary>
            French = 2,    //parameter_Nd3FrenchEuropeに対応
            /// <summary>イタリア語</summary>
            Italian = 3,   //parameter_Nd3Italianeに対応
            /// <summary>ドイツ語</summary>
            German = 4,    //parameter_Nd3GermanFranceに対応
            /// <summary>スペイン語</summary>
            Spanish = 5,   //parameter_Nd3SpanishEuropeに対応
            /// <summary>ロシア語</summary>
            Russian = 6,   //Character_Set_Russian_Cyrillic_ISO88595
            /// <summary>中国語</summary>
            Chinese = 7,   //Character_Set_Chinese_GB18030
        }

    }

    /// <summary>
    /// 予約一連の放送局ID設定値保持構造体(放送局1つ分の情報)
    /// </summary>
    public class SequenceSetInfo1seq
    {
        /// <summary>表示情報操作パネル</summary>
        protected System.Windows.Forms.Panel    m_panelItem;
        /// <summary>表示ナンバーラベル(表示上の並び)</summary>
        protected System.Windows.Forms.Label    m_labelIndex;
        /// <summary>コンボボックス放送局ID</summary>
        protected AcForms.ComboBoxExt           m_comboScreen;
        /// <summary>テキストボックスプリセット値</summary>
        protected AcForms.TextBoxExt            m_txtPreset;
        /// <summary>コンボボックスインターバル</summary>
        protected AcForms.ComboBoxExt           m_comboInterval;

        /// <summary>表示情報操作部取得</summary>
        public System.Windows.Forms.Panel PanelItem
        {
            // This class only holds references to one sequence row's controls: panel, index label,
            // station combo, preset box and interval combo. It never creates or disposes them, and
            // the parameterless constructor leaves all of them null until the setters run.
            get { return m_panelItem; }
            set { m_panelItem = value; }
        }
        /// <summary>表示ナンバーラベル取得</summary>
        public System.Windows.Forms.Label LabelIndex
        {
            get { return m_labelIndex; }
            set { m_labelIndex = value; }
        }
        /// <summary>放送局IDコンボボックス取得</summary>
        public AcForms.ComboBoxExt ComboScreen
        {
            get { return m_comboScreen; }
            set { m_comboScreen = value; }
        }
        /// <summary>プリセット番号テキストボックス取得</summary>
        public AcForms.TextBoxExt TxtPreset
        {
            get { return m_txtPreset; }
            set { m_txtPreset = value; }
        }
        /// <summary>放送局切り替えインターバルコンボボックス取得</summary>
        public AcForms.ComboBoxExt ComboInterval
        {
            get { return m_comboInterval; }
            set { m_comboInterval = value; }
        }

        /// <summary>コンストラクタ</summary>
        public SequenceSetInfo1seq(){}
        /// <param name="pnItem">表示情報操作部</param>
        /// <param name="lbIndex">表示ナンバーラベル</param>
        /// <param name="cbScreen">放送局IDコンボボックス</param>
        /// <param name="txPreset">プリセット番号テキストボックス</param>
        /// <param name="cbInterval">放送局切り替えインターバルコンボボックス</param>
        public SequenceSetInfo1seq(
            System.Windows.Forms.Panel  pnItem,
            System.Windows.Forms.Label  lbIndex,
            AcForms.ComboBoxExt         cbScreen,
            AcForms.TextBoxExt          txPreset,
            AcForms.ComboBoxExt         cbInterval)
            {
            // Stores the given controls as they are; none of the arguments is checked for null.
            m_panelItem     = pnItem;
            m_labelIndex    = lbIndex;
            m_comboScreen   = cbScreen;
            m_txtPreset     = txPreset;
            m_comboInterval = cbInterval;
        }

    }

    /// <summary>
    /// 予約一連の放送局ID設定値保持構造体(放送局1つ分の情報)
    /// </summary>
    public class SequenceSetInfo4seq
    {
        /// <summary>表示情報操作パネル</summary>
        protected System.Windows.Forms.Panel    m_panelItem;
        /// <summary>表示ナンバーラベル(表示上の並び)</summary>
        protected System.Windows.Forms.Label    m_labelIndex;
        /// <summary>コンボボックスインターバル</summary>
        protected AcForms.ComboBoxExt           m_comboInterval;

        /// <summary>表示情報操作部取得</summary>
        public System.Windows.Forms.Panel PanelItem
        {
            // Holds the same row references as SequenceSetInfo1seq but only the panel, index label
            // and interval combo, with no station combo or preset box.
            get { return m_panelItem; }
            set { m_panelItem = value; }
        }
        /// <summary>表示ナンバーラベル取得</summary>
        public System.Windows.Forms.Label LabelIndex
        {
            get { return m_labelIndex; }
            set { m_labelIndex = value; }
        }
        /// <summary>放送局切り替えインターバルコンボボックス取得</summary>
        public AcForms.ComboBoxExt ComboInterval
        {
            get { return m_comboInterval; }
            set { m_comboInterval = value; }
        }

        /// <summary>コンストラクタ</summary>
        public SequenceSetInfo4seq(){}
        /// <param name="pnItem">表示情報操作部</param>
        /// <param name="lbIndex">表示ナンバーラベル</param>
        /// <param name="cbInterval">放送局切り替えインターバルコンボボックス</param>
        public SequenceSetInfo4seq(
            System.Windows.Forms.Panel  pnItem,
            System.Windows.Forms.Label  lbIndex,
            AcForms.ComboBoxExt         cbInterval)
            {
            // Stores the three controls as given, with no null checks.
            m_panelItem     = pnItem;
            m_labelIndex    = lbIndex;
            m_comboInterval = cbInterval;
        }

    }    
}
