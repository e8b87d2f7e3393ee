/*
 * Runs the property editor window. In PSSCT and Debug it translates and wires the menu and tool
 * bars; in every other mode it hides them and moves the three panels up. On Load it fills those
 * panels with the model display, the menu group and the SetupMain console. New and Open first
 * settle pending edits through SaveEditingData, choose a property class and a file reader/writer
 * from MainApp.DevInfo.IdxModelVer, load into a fresh object, publish it as MainApp.PropRec and
 * rebuild the panels. Download, upload and the ND200/ND300 handoffs record m_otherApp and close
 * the form, and MainForm_FormClosing then asks to save where needed before calling
 * MainApp.RunOtherApplication.
 */
using Lorvolin.Bus.AdminConsole;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
// The ND400 v1.0/v1.2/v5.5/v5.6 property classes as 003 names them
using RecPropertiesNd4V10x = Lorvolin.Bus.AdminConsole.AcDocument.RecPropertiesV10;
using RecPropertiesNd4V12x = Lorvolin.Bus.AdminConsole.AcDocument.RecordPropertiesV12;
using RecPropertiesNd4V55x = Lorvolin.Bus.AdminConsole.AcDocument.RecordingPropertiesV55;
using RecPropertiesNd4V56x = Lorvolin.Bus.AdminConsole.AcDocument.RecordingPropertiesV56;

namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    /// <summery>
    /// メインフォーム
    /// </summery>
    public partial class MainForm : CommonForm
    {
        #region メンバ変数定義

        /// <summery>
        /// 実行モード：開発、検査
        /// </summery>
        protected ActionMode m_actionMode { get; set; }

        /// <summery>
        /// メイン設定用コントロール
        /// </summery>
        protected SetupMain m_setupConsole;

        /// <summary>
        /// Keys passed to MainApp.WordCtrl.GetWord for the window title, menu captions, tool tips,
        /// error boxes, the open filter and the save prompts; each value picks one text entry, so
        /// changing a number changes which text is shown, not what the code does.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            /// <summary>
            /// Used as a format string for the window title, with Application.ProductVersion filled
            /// in as {0}.
            /// </summary>
            lblMenuConfigRecorder = 110000052,
            MenuBarFile = 3001002,
            MenuBarNew = 3001004,
            MenuBarOpen = 3001005,
            ManuBarSave = 3001007,
            ManuBarExit = 3001008,
            ManuBarTool = 3001009,
            ManuBarDown = 3001010,
            ManuBarUp = 3001011,
            ToolTipTextNew = 3001012,
            ToolTipTextOpen = 3001013,
            ToolTipTextSave = 3001014,
            ToolTipTextDown = 3001015,
            ToolTipTextUp = 3001016,
            ErrTitle = 3011002,
            ErrFileText = 3011001,
            ErrFileSave = 3011011,
            ErrFileLoad = 3011012,
            FilterOpenFile = 3205001,
            ComfirmTitle = 3011003,
            ComfirmSaveFile = 3011010,
            ComfirmSaveFile2 = 140000016
        }

        #endregion

        #region メンバ変数定義

        /// <summery>
        /// 編集中設定ファイル情報
        /// </summery>
        protected string m_nowEditFile;

        /// <summery>
        /// 他クライアント実行種別
        /// </summery>
        protected OtherAppIds m_otherApp = OtherAppIds.None;

        #endregion

        #region コンストラクタ

        /// <summery>
        /// コンストラクタ
        /// </summery>
        /// <param name="_bActionMode">実行モード</param>
        public MainForm( ActionMode _bActionMode = ActionMode.PSSCT )
            : base()
        {
            // フォーム初期化
            InitializeComponent();

            // ウィンドウタイトル初期化
            this.Text = string.Format(
                MainApp.WordCtrl.GetWord( (int)WordIds.lblMenuConfigRecorder ),
                System.Windows.Forms.Application.ProductVersion );
            // アプリケーションバージョンをセットする
            SharedInstance.AppVersion = System.Windows.Forms.Application.ProductVersion;

            this.ShowInTaskbar = true;

            // インスタンスを作成し、初期化する
            // 実行モード
            m_actionMode = _bActionMode;

            // Only PSSCT and Debug get usable bars. Every caption, tool tip, icon and click
            // handler is attached inside this branch, so in any other mode New, Open, Save,
            // Download and Upload have neither a visible control nor a handler.
            if ( ( ( int )m_actionMode == ( int )ActionMode.PSSCT ) ||
                 ( m_actionMode == ActionMode.Debug ) )
            {
                // メニューバー
                fileToolStripMenuItem.Text = MainApp.WordCtrl.GetWord( (int)WordIds.MenuBarFile );
                // Each caption from MainApp.WordCtrl replaces the fixed Japanese text the designer
                // assigned.
                newToolStripMenuItem.Text = MainApp.WordCtrl.GetWord( (int)WordIds.MenuBarNew );
                openToolStripMenuItem.Text = MainApp.WordCtrl.GetWord( (int)WordIds.MenuBarOpen );
                saveToolStripMenuItem.Text = MainApp.WordCtrl.GetWord( (int)WordIds.ManuBarSave );
                closeToolStripMenuItem.Text = MainApp.WordCtrl.GetWord( (int)WordIds.ManuBarExit );
                toolToolStripMenuItem.Text = MainApp.WordCtrl.GetWord( (int)WordIds.ManuBarTool );
                downToolStripMenuItem.Text = MainApp.WordCtrl.GetWord( (int)WordIds.ManuBarDown );
                upToolStripMenuItem.Text = MainApp.WordCtrl.GetWord( (int)WordIds.ManuBarUp );

                // ツールバー
                toolStripBtnNew.ToolTipText = MainApp.WordCtrl.GetWord( (int)WordIds.ToolTipTextNew );
                toolStripBtnOpen.ToolTipText = MainApp.WordCtrl.GetWord( (int)WordIds.ToolTipTextOpen );
                toolStripBtnSave.ToolTipText = MainApp.WordCtrl.GetWord( (int)WordIds.ToolTipTextSave );
                toolStripBtnDown.ToolTipText = MainApp.WordCtrl.GetWord( (int)WordIds.ToolTipTextDown );
                toolStripBtnUp.ToolTipText = MainApp.WordCtrl.GetWord( (int)WordIds.ToolTipTextUp );

                // メニューバー　アイコン
                newToolStripMenuItem.Image = global::PropEditor.Properties.Resources.NewDocumentHS;
                openToolStripMenuItem.Image = global::PropEditor.Properties.Resources.openHS;
                saveToolStripMenuItem.Image = global::PropEditor.Properties.Resources.saveHS;
                downToolStripMenuItem.Image = global::PropEditor.Properties.Resources.download;
                upToolStripMenuItem.Image = global::PropEditor.Properties.Resources.upload;

                // ツールバー アイコン
                toolStripBtnNew.Image = global::PropEditor.Properties.Resources.NewDocumentHS;
                toolStripBtnOpen.Image = global::PropEditor.Properties.Resources.openHS;
                toolStripBtnSave.Image = global::PropEditor.Properties.Resources.saveHS;
                toolStripBtnDown.Image = global::PropEditor.Properties.Resources.download;
                toolStripBtnUp.Image = global::PropEditor.Properties.Resources.upload;

                // メニュー バーのイベント設定
                // [新規作成]の押下時
                newToolStripMenuItem.Click += new EventHandler(MenuNew_Click);
                toolStripBtnNew.Click += new EventHandler(MenuNew_Click);
                // [開く]の押下時
                openToolStripMenuItem.Click += new EventHandler(MenuOpen_Click);
                toolStripBtnOpen.Click += new EventHandler(MenuOpen_Click);
                // [保存]の押下時
                saveToolStripMenuItem.Click += new EventHandler(MenuSave_Click);
                toolStripBtnSave.Click += new EventHandler(MenuSave_Click);
                // [ダウンロード]の押下時
                downToolStripMenuItem.Click += new EventHandler(MenuDownload_Click);
                toolStripBtnDown.Click += new EventHandler(MenuDownload_Click);
                // [アップロード]の押下時
                upToolStripMenuItem.Click += new EventHandler(MenuUpload_Click);
                toolStripBtnUp.Click += new EventHandler(MenuUpload_Click);
            }
            else
            {
                // メニューバーとツールバーを非表示
                menuStripEditor.Visible = false;
                toolStripEditor.Visible = false;

                // The hidden bars free 49 pixels (24 for the menu, 25 for the tool bar). y takes
                // panelModel's designer top of 49, and panelModel moves to (0,0). panelSetup keeps
                // X 256, moves to Y 0 and grows from 652 to 701 high. panelMenu moves to X 0, just
                // under panelModel (0 + 77 = 77), and grows from 593 to 642.
                int y = 0;
                Point ptTemp = new Point( 0, 0 );
                ptTemp = panelModel.Location;
                y = ptTemp.Y;
                ptTemp.X = 0;
                ptTemp.Y = 0;
                panelModel.Location = ptTemp;

                Point ptTempSetup = new Point( 0, 0 );
                Point ptTempMenu = new Point( 0, 0 );
                ptTempSetup.X = panelSetup.Location.X;
                ptTempSetup.Y = 0;
                Size szTempSetup = panelSetup.Size;
                panelSetup.Location = ptTempSetup;
                szTempSetup.Height += y;
                panelSetup.Size = szTempSetup;

                // ptTempMenu.X stays at its initial 0. Y must be read after panelModel has moved,
                // or panelMenu would sit 49 pixels too low.
                ptTempMenu.Y = panelModel.Location.Y + panelModel.Size.Height;
                Size szTempMenu = panelMenu.Size;
                panelMenu.Location = ptTempMenu;
                szTempMenu.Height += y;
                panelMenu.Size = szTempMenu;
            }
        }

        #endregion

        #region メンバメソッド

        #region イベント関数

        /// <summery>
        /// 初期化イベント
        /// </summery>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void MainForm_Load( object sender, EventArgs e )
        {
            // 設定アプリの起動モードを作成(新規作成)
            MainApp.ApplicationMode = MainApp.ApplicationModes.NewSetupFile;

            // Only PSSCT rewrites the stored wording language at start-up; Debug keeps what the
            // initial PropRec holds until New runs. Writing 1 for Japanese and 2 for any other
            // SharedInstance.Language is the same mapping MenuNew_Click uses.
            if ( (int)m_actionMode == (int)ActionMode.PSSCT )
            {
                // PSSCTで生成する時のみ、言語区分をセットし直す
                int iLang;
                if ( SharedInstance.Language == WordingCtrl.LanguageType.Japanese )
                {
                    iLang = 1;
                }
                else
                {
                    iLang = 2;
                }
                MainApp.PropRec.SetValue( ( int )SetupProperties.WordingLanguageType, iLang );
            }

            // ウィンドウ画面の作成
            CreateNewWindow();
        }

        /// <summery>
        /// [新規作成]のメニュー選択:クリック
        /// </summery>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void MenuNew_Click( object sender, EventArgs e )
        {
            // Pending edits are settled first. A false return means the page refused, the prompt
            // was cancelled or the save failed, and in each case the current document and panels
            // stay as they are.
            if ( !SaveEditingData() )
            {
                return;
            }

            // In Debug the model and version are picked in a dialog first.
            // MainApp.DevInfo.IdxModelVer is read afterwards, as it stands, and Cancel abandons
            // New.
            if ( m_actionMode == ActionMode.Debug )
            {
                SelectModelVerForm dlg = new SelectModelVerForm();
                DialogResult dResult = dlg.ShowDialog();
                dlg.Dispose();
                // dResult is captured before Dispose, so releasing the dialog first does not
                // affect this check.
                if ( DialogResult.Cancel == dResult )
                {
                    ////デバッグ時は、処理を戻す
                    return;
                }
                // ND2000対応
                if ( (int)ModelVersionIds.ND300N_1_00_1 == MainApp.DevInfo.IdxModelVer )
                {
                    // ND300 and ND200 selections are not edited in this form. The form records
                    // which admin tool to start and closes; MainForm_FormClosing then launches it,
                    // asking to save first only for ND300.
                    m_otherApp = OtherAppIds.AdminNd300;
                    this.Close();
                    return;
                }
                else if ( ( (int)ModelVersionIds.ND200N_1_04_1 == MainApp.DevInfo.IdxModelVer ) )
                {
                    m_otherApp = OtherAppIds.AdminNd200;
                    this.Close();
                    return;
                }
                else
                {
                    // 既存データロード
                    if ( !LoadFileDatas( MainApp.ApplicationModes.NewSetupFile, MainApp.DevInfo.DefaultFile ) )
                    {
                        // A failed load has already shown its error inside LoadFileDatas, and
                        // MainApp.PropRec still holds the previous document.
                        return;
                    }

                    // 開いたファイルのアプリケーションの起動方法
                    MainApp.ApplicationMode = MainApp.ApplicationModes.NewSetupFile;

                    // 多言語区分に、初期値をセットする
                    int iLang;
                    if ( SharedInstance.Language == WordingCtrl.LanguageType.Japanese )
                    {
                        iLang = 1;
                    }
                    else
                    {
                        iLang = 2;
                    }
                    // Written after LoadFileDatas because that call replaces MainApp.PropRec with
                    // the freshly read object. IsChanged is cleared next so that a new file counts
                    // as unedited and the next SaveEditingData does not ask about it.
                    MainApp.PropRec.SetValue( ( int )SetupProperties.WordingLanguageType, iLang );
                    // フラグを初期化しておく
                    MainApp.PropRec.IsChanged = false;

                    // 読み込んだデータに書き替えて表示しなおす。
                    EraceCurSetup(); // 既存の表示ウィンドウ画面の消去
                    // EraceCurSetup must come first. CreateNewWindow adds controls to the same
                    // three panels and makes a new m_setupConsole after MainApp.PropRec has been
                    // replaced.
                    CreateNewWindow(); // ウィンドウ画面の作成
                }
            }
            else
            {
                // 既存データロード
                if ( !LoadFileDatas( MainApp.ApplicationModes.NewSetupFile, MainApp.DevInfo.DefaultFile ) )
                {
                    return;
                }

                // 開いたファイルのアプリケーションの起動方法
                MainApp.ApplicationMode = MainApp.ApplicationModes.NewSetupFile;

                // 多言語区分に、初期値をセットする
                int iLang;
                // Same sequence as the Debug branch but without the model dialog. The model and
                // version already selected in MainApp.DevInfo decide which property and file
                // classes read MainApp.DevInfo.DefaultFile.
                if ( SharedInstance.Language == WordingCtrl.LanguageType.Japanese )
                {
                    iLang = 1;
                }
                else
                {
                    iLang = 2;
                }
                MainApp.PropRec.SetValue( ( int )SetupProperties.WordingLanguageType, iLang );
                // フラグを初期化しておく
                MainApp.PropRec.IsChanged = false;

                // 読み込んだデータに書き替えて表示しなおす。
                EraceCurSetup(); // 既存の表示ウィンドウ画面の消去
                CreateNewWindow(); // ウィンドウ画面の作成
            }
        }

        /// <summary> [開く]のメニュー選択:クリック
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void MenuOpen_Click( object sender, EventArgs e )
        {
            // Pending edits are settled before a file is chosen; a false result stops Open.
            if ( !SaveEditingData() )
            {
                return;
            }

            // 開くファイルダイアログ
            OpenFileDialog dlgOpen = new OpenFileDialog();
            // ファイルダイアログで、指定するディレクトリをデスクトップとする
            dlgOpen.InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.Desktop );
            // 初期表示するフィルターを指定する
            dlgOpen.Filter = MainApp.WordCtrl.GetWord( (int)WordIds.FilterOpenFile );

            // The dialog opens on the desktop with the translated filter, and any result other
            // than OK ends Open.
            if ( DialogResult.OK != dlgOpen.ShowDialog() )
            {
                dlgOpen.Dispose();
                return;
            }

            // The path is copied out before Dispose so the dialog is released on this path too.
            string strFilePath = dlgOpen.FileName;
            dlgOpen.Dispose();

            // 拡張子（大文字）
            string strExt = Path.GetExtension( strFilePath );
            // The extension is compared in upper case, so ".bin" and ".BIN" both pass. Any other
            // extension is rejected before the name is parsed.
            strExt = strExt.ToUpper( CultureInfo.CurrentCulture );

            if ( ".BIN" != strExt )
            {
                // 拡張子が異なります
                CommonControl.ShowErrMsgBox( this, (int)WordIds.ErrTitle, ( int )WordIds.ErrFileText );
                return;
            }

            // 設定ファイルのモデル種別
            string[] strFileInfo = null;
            // IsSetupNameFormat fills strFileInfo from the file name. Index 0 is searched for a
            // model name and index 2 for the version below, and Reject stops before either is
            // read.
            if ( FileNameIds.Reject == CheckParam.IsSetupNameFormat( strFilePath, ref strFileInfo ) )
            {
                // フォーマットが規定の名前と異なる
                CommonControl.ShowErrMsgBox( this, (int)WordIds.ErrTitle, ( int )WordIds.ErrFileText );
                return;
            }

            // モデルパターン
            int idxModel = 0;
            // idxModel and idxModelVer receive the sorted keys found by the two searches below and
            // are passed to SetThisProperties. blFound is shared by both searches, which is why it
            // is reset after the first one.
            int idxModelVer = 0;
            bool blFound = false;

            Hashtable htModelsTbl = MainApp.DevInfo.GetModelList();

            // Hashtable order is undefined, so the keys and values are copied into parallel arrays
            // (Keys and Values enumerate in matching order) and sorted by key. The search then
            // takes the lowest-keyed model whose internal name occurs anywhere in strFileInfo[0],
            // ignoring case. If one name contains another, key order decides the match.
            int[] keyModels = new int[htModelsTbl.Keys.Count];
            SupportModel[] objModels = new SupportModel[htModelsTbl.Values.Count];
            htModelsTbl.Keys.CopyTo( keyModels, 0 );
            htModelsTbl.Values.CopyTo( objModels, 0 );

            // キー基準で並び替え
            Array.Sort( keyModels, objModels );

            // 掲示モデル種別とファイル内のモデル種別が一致しているかをチェックする
            for ( int ix = 0; ix < keyModels.Length; ix++ )
            {
                string strFileModel = strFileInfo[0].ToUpper();
                string strEnableModel = objModels[ix].InternalModelName.ToUpper();
                if ( 0 <= strFileModel.IndexOf( strEnableModel ) )
                {
                    idxModel = keyModels[ix];
                    blFound = true;
                    break;
                }
            }

            // チェック結果
            if ( !blFound )
            {
                // モデルが掲示されていない
                CommonControl.ShowErrMsgBox( this, (int)WordIds.ErrTitle, ( int )WordIds.ErrFileText );
                return;
            }
            else
            {
                // リセット
                blFound = false;
            }

            // Versionを見る
            string strCompareVer = null;
            // With fewer than four parts, strFileInfo[2] goes through GetFileNameWithoutExtension,
            // which drops everything from its last dot. With four or more parts it is used as is.
            if ( 4 > strFileInfo.Length )
            {
                strCompareVer = Path.GetFileNameWithoutExtension( strFileInfo[2] );
            }
            else
            {
                strCompareVer = strFileInfo[2];
            }

            // The token is cut at its first digit and rebuilt as "v{first digit}.{rest}x". "V551"
            // gives "551", then 5 and "51", then "v5.51x". A four-character "5502" keeps only the
            // middle two characters, giving "v5.50x". "5.5" gives rest ".5" and "v5..5x", which
            // the Replace turns into "v5.5x". With fewer than two characters from the first digit,
            // or no digit at all, the token is left unrebuilt.
            int iVerLen = strCompareVer.Length;
            for ( int iLen = 0; iLen < iVerLen; iLen++ )
            {
                if ( Char.IsDigit( strCompareVer[iLen] ) )
                {
                    strCompareVer = strCompareVer.Substring( iLen );
                    if ( 2 > strCompareVer.Length )
                    {
                        break;
                    }

                    int iVer = 0;
                    string strVer = strCompareVer.Substring( 0, 1 );
                    if ( Char.IsDigit( strVer[0] ) )
                    {
                        iVer = Convert.ToInt32( strVer, null );
                    }
                    string strVerSub = "00";
                    if ( 4 == strCompareVer.Length )
                    {
                        strVerSub = strCompareVer.Substring( 1, strCompareVer.Length - 2 );
                    }
                    else
                    {
                        strVerSub = strCompareVer.Substring( 1 );
                    }
                    // A null provider means the current culture formats iVer.
                    strCompareVer = string.Format( null, "v{0}.{1}x", iVer, strVerSub );
                    strCompareVer = strCompareVer.Replace( "..", "." );
                    break;
                }
            }

            // Versions are searched only within the model just matched. They are sorted by key
            // like the model list, so the lowest-keyed matching pattern wins.
            Hashtable htVericalTbl = MainApp.DevInfo.GetVersionList( idxModel );

            int[] keyVertical = new int[htVericalTbl.Keys.Count];
            string[] strVertical = new string[htVericalTbl.Values.Count];
            htVericalTbl.Keys.CopyTo( keyVertical, 0 );
            htVericalTbl.Values.CopyTo( strVertical, 0 );

            // キー基準で並び替え
            Array.Sort( keyVertical, strVertical );

            for ( int ix = 0; ix < keyVertical.Length; ix++ )
            {
                // Each version string becomes a regular expression: every lowercase "x" matches
                // one letter or digit, and every "." becomes a literal dot. For example "v5.5x"
                // turns into "v5\.5[0-9A-Za-z]", which matches "v5.51x". The match is unanchored,
                // so it can hit anywhere in strCompareVer. Only the copied array is changed; the
                // Hashtable keeps its strings.
                strVertical[ix] = strVertical[ix].Replace( "x", "[0-9A-Za-z]" );
                strVertical[ix] = strVertical[ix].Replace( ".", "\\." );
                if ( Regex.IsMatch( strCompareVer, strVertical[ix] ) )
                {
                    idxModelVer = keyVertical[ix];
                    blFound = true;
                    break;
                }
            }

            // チェック結果
            if ( !blFound )
            {
                // バージョンが掲示されていない
                CommonControl.ShowErrMsgBox( this, (int)WordIds.ErrTitle, ( int )WordIds.ErrFileText );
                return;
            }

            // 選択用ドロップダウンリストを選択状態にする
            if ( !MainApp.DevInfo.SetThisProperties( idxModel, idxModelVer, ActionMode.PSSCT ) )
            {
                // 再度元に戻しておく
                MainApp.DevInfo.SetThisProperties( MainApp.DevInfo.IndexModel, MainApp.DevInfo.IndexVersion, ActionMode.PSSCT );
                // でもしておく
                throw new PropEditorException( ErrorTypeIds.IncorrectValue );
            }

            // ND2000対応
            if ( (int)ModelVersionIds.ND300N_1_00_1 == MainApp.DevInfo.IdxModelVer )
            {
                // ND300 and ND200 files are refused here, and the previous selection is restored
                // from IndexModel/IndexVersion. This method assigns those two only after a
                // successful load.
                CommonControl.ShowErrMsgBox( this, (int)WordIds.ErrTitle, ( int )WordIds.ErrFileText );
                // 再度元に戻しておく
                MainApp.DevInfo.SetThisProperties( MainApp.DevInfo.IndexModel, MainApp.DevInfo.IndexVersion, ActionMode.PSSCT );
                return;
            }
            else if ( ( (int)ModelVersionIds.ND200N_1_04_1 == MainApp.DevInfo.IdxModelVer ) )
            {
                CommonControl.ShowErrMsgBox( this, (int)WordIds.ErrTitle, ( int )WordIds.ErrFileText );
                // 再度元に戻しておく
                MainApp.DevInfo.SetThisProperties( MainApp.DevInfo.IndexModel, MainApp.DevInfo.IndexVersion, ActionMode.PSSCT );
                return;
            }

            // 既存データロード
            if ( !LoadFileDatas( MainApp.ApplicationModes.OpenSetupFile, strFilePath ) )
            {
                // 再度元に戻しておく
                MainApp.DevInfo.SetThisProperties( MainApp.DevInfo.IndexModel, MainApp.DevInfo.IndexVersion, ActionMode.PSSCT );
                return;
            }

            // 開いたファイルのアプリケーションの起動方法
            MainApp.ApplicationMode = MainApp.ApplicationModes.OpenSetupFile;

            // 読み込んだデータに書き替えて表示しなおす
            EraceCurSetup(); // 既存の表示ウィンドウ画面の消去
            // The panels are rebuilt for the newly loaded PropRec. Only after that are IndexModel
            // and IndexVersion moved to the opened file's model and version, so every earlier exit
            // above could still restore from them.
            CreateNewWindow();// ウィンドウ画面の作成

            // 表示等を変更したので、再度画面に反映させておく
            MainApp.DevInfo.IndexModel = idxModel;
            MainApp.DevInfo.IndexVersion = idxModelVer;
        }

        /// <summary>
        /// [保存]のメニュー選択:クリック
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void MenuSave_Click( object sender, EventArgs e )
        {
            // Save skips SaveEditingData's change check and always shows the save dialogs, even
            // when nothing changed. A page that refuses SaveCurPage stops it before any dialog.
            if ( !m_setupConsole.SaveCurPage() )
            {
                return;
            }

            // ファイルアクセス用
            DataFileCtrl fileIoObj = null;

            // The file object matches the current IdxModelVer. TORSAVOMode is left as the object
            // was constructed, whereas SaveEditingData sets it to true.
            CreateNewFileObject( out fileIoObj );

            SaveAsFile( MainApp.PropRec, fileIoObj );
        }

        /// <summary>
        /// [終了]のメニュー選択:クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // m_otherApp is None here, so MainForm_FormClosing asks to save only in the modes
            // without bars.
            this.Close();
        }

        /// <summary>
        /// 画面終了時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing( object sender, FormClosingEventArgs e )
        {
            // Leaving for download, upload or the ND300 tool first asks to save the edits. A plain
            // close (None) and the ND200 handoff skip that prompt, except in the modes without a
            // menu (started by a console), where closing is the only way out: there it asks too and
            // saves into the file it was given (SaveEditingData). A Cancel keeps the form open
            // and clears the pending handoff.
            if ( (OtherAppIds.AdminNd200 != m_otherApp) &&
                 (((int)m_otherApp != (int)OtherAppIds.None) ||
                  ((m_actionMode != ActionMode.PSSCT) && (m_actionMode != ActionMode.Debug))) &&
                 (!this.SaveEditingData()) )
            {
                e.Cancel = true;
                m_otherApp = OtherAppIds.None;
                return;
            }
            if (OtherAppIds.None != m_otherApp)
            {
                // Reached only once the save prompt has passed or been skipped. Resetting
                // m_otherApp afterwards stops a later FormClosing from starting the same tool
                // again.
                MainApp.RunOtherApplication( m_otherApp );

                m_otherApp = OtherAppIds.None;
            }
        }

        /// <summary>
        /// [ダウンロード]のメニュー選択:クリック
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void MenuDownload_Click( object sender, EventArgs e )
        {
            //メインフォームにダウンロード処理状態になるのを伝えておく
            m_otherApp = OtherAppIds.Download;
            // Closing goes through MainForm_FormClosing, which asks to save and then starts the
            // download through MainApp.RunOtherApplication. Cancelling that prompt keeps the form
            // open and clears the request.
            this.Close();
        }
        /// <summary>
        /// [アップロード]のメニュー選択:クリック
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void MenuUpload_Click( object sender, EventArgs e )
        {
            //メインフォームにアップロード処理状態になるのを伝えておく
            m_otherApp = OtherAppIds.Upload;
            // Same route as MenuDownload_Click, but with Upload as the pending tool.
            this.Close();
        }
        #endregion

        #region 各種の内部機能 メソッド

        /// <summary>
        /// 表示画面の作成
        /// </summary>
        private void CreateNewWindow()
        {
            // Each call adds one new control to each panel and removes none, so a rebuild needs
            // EraceCurSetup first. MenuSetupGroup reads MainApp.DevInfo.ListMenuIds at this
            // moment, so the menu follows the currently selected model.
            panelModel.Controls.Add( new DisplayModelVer() );
            panelMenu.Controls.Add( new MenuSetupGroup( MainApp.DevInfo.ListMenuIds ) );
            m_setupConsole = new SetupMain();
            // MainFormの生成は外部コンソールで行われるため、ここでサイズを調整する。
            if ( (int)m_actionMode != (int)ActionMode.PSSCT )
            {
                // Every mode except PSSCT, Debug included, stretches the console to the panel
                // height: 701 in the layout without bars, 652 in Debug.
                Size szMain = new Size( 0, 0 );
                szMain = m_setupConsole.Size;
                szMain.Height = panelSetup.Size.Height;
                m_setupConsole.Size = szMain;
            }
            panelSetup.Controls.Add( m_setupConsole );
        }

        /// <summery>
        /// 表示画面の消去
        /// </summery>
        private void EraceCurSetup()
        {
            // Empties the three panels that CreateNewWindow fills. Each foreach casts every child
            // to UserControl, so a panel holding any other control type would throw
            // InvalidCastException.
            Control.ControlCollection ccModel = panelModel.Controls;
            foreach ( UserControl ucTemp in ccModel )
            {
                ucTemp.Dispose();
            }
            Control.ControlCollection ccMenu = panelMenu.Controls;
            foreach ( UserControl ucTemp in ccMenu )
            {
                ucTemp.Dispose();
            }
            Control.ControlCollection ccSetup = panelSetup.Controls;
            foreach ( UserControl ucTemp in ccSetup )
            {
                ucTemp.Dispose();
            }
        }


        /// <summery>
        /// メニューを切り替える
        /// </summery>
        /// <param name="menuIndex">メニューのインデックス</param>
        /// <returns>true:正常、false:異常</returns>
        public bool ChangeSelectMenu( int menuIndex )
        {
            // Returns false before the window is built, because m_setupConsole is first set by
            // CreateNewWindow during Load. Otherwise the console's own result is passed back.
            if ( m_setupConsole == null )
                return false;

            return m_setupConsole.ChangeSelectMenu( menuIndex );
        }

        /// <summery>
        /// 編集中データの保存
        /// </summery>
        /// <returns>処理結果</returns>
        protected bool SaveEditingData()
        {
            // 編集中データを保存する
            if ( !m_setupConsole.SaveCurPage() )
            {
                // The current page is committed first in every mode; if it refuses, nothing is
                // asked or saved. m_setupConsole must already exist, so this can run only after
                // CreateNewWindow.
                return false;
            }

            // 変更を行ったかどうかチェックする
            // 追加分（設定データの変更通知のみ対応）
            if ( ( m_actionMode == ActionMode.Debug ) ||
                 ( ( int )m_actionMode == ( int )ActionMode.PSSCT ) )
            {
                // In PSSCT and Debug the prompt appears only when MainApp.PropRec.IsChanged is
                // set. Yes saves through SaveAsFile and its dialogs, and Cancel returns false. No
                // goes on without saving and leaves IsChanged set, so the next call asks again.
                if ( MainApp.PropRec.IsChanged )
                {
                    // 保存するかどうかの確認ダイアログを表示する
                    DialogResult ret = MessageBox.Show(
                        MainApp.WordCtrl.GetWord( (int)WordIds.ComfirmSaveFile ),
                        MainApp.WordCtrl.GetWord( (int)WordIds.ComfirmTitle ), 
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0 );
                    if ( DialogResult.Yes == ret )
                    {
                        // ファイルアクセス用
                        DataFileCtrl fileIoObj = null;

                        CreateNewFileObject( out fileIoObj );

                        // TORSAVOMode is switched on for this save; MenuSave_Click leaves it as
                        // constructed.
                        fileIoObj.TORSAVOMode = true;

                        if ( !SaveAsFile( MainApp.PropRec, fileIoObj ) )
                        {
                            // A cancelled dialog or a failed write inside SaveAsFile also returns
                            // false, which abandons New, Open or the close.
                            return false;
                        }
                    }
                    else if ( DialogResult.Cancel == ret )
                    {
                        return false;
                    }
                }
            }
            else
            {
                //----------------  検査開発モードの場合 ------------------------- start
                //
                // 保存するかどうかの確認ダイアログを表示する
                DialogResult ret = MessageBox.Show(
                    MainApp.WordCtrl.GetWord( (int)WordIds.ComfirmSaveFile2 ),
                    MainApp.WordCtrl.GetWord( (int)WordIds.ComfirmTitle ),
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0 );
                // The modes without bars always ask, changed or not. Yes writes straight to
                // MainApp.DevInfo.DefaultFile, the same path MenuNew_Click loads from, with no
                // file dialog, and No skips the write. Either way IsChanged is then cleared, and
                // Cancel returns false.
                if ( DialogResult.Yes == ret )
                {
                    // ファイルアクセス用
                    DataFileCtrl fileIoObj = null;

                    CreateNewFileObject( out fileIoObj );

                    fileIoObj.TORSAVOMode = true;

                    bool blRet;
                    blRet = fileIoObj.Save( 1, MainApp.DevInfo.DefaultFile, MainApp.PropRec );
                    if ( !blRet )
                    {
                        // 設定オブジェクトの保存に失敗
                        CommonControl.ShowErrMsgBox( this, (int)WordIds.ErrTitle, ( int )WordIds.ErrFileSave );
                        return false;
                    }
                }
                else if ( DialogResult.Cancel == ret )
                {
                    return false;
                }

                // 変更フラグを初期化しておく
                MainApp.PropRec.IsChanged = false;
                //
                //----------------  検査開発モードの場合 ------------------------- end
            }

            // true lets the caller discard or replace the current document.
            return true;
        }

        /// <summery>
        /// 設定値用クラスのインスタンスを作成する
        /// </summery>
        /// <param name="propObj">設定値用クラスの参照変数</param>
        protected void CreateNewDataObject( out RecProperties propObj )
        {
            // IdxModelVer picks the property class, and several ids share one class: both V24 ids,
            // both V34, both V41, both V51, and each HD600/HD700 group. An id not listed throws
            // UndefinedValue before any instance exists. LoadFileDatas calls CreateNewFileObject
            // right after this, so an id listed here but missing there throws in that second step.
            Type objType = null;

            if( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40 ||
                MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V10_0_301 )
            {
                // The name resolves through the using alias at the top of the file to
                // RecPropertiesV10; the V12, V55 and V56 names are aliased the same way.
                objType = typeof( RecPropertiesNd4V10x );
            }
            else if (
                MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V12_0 ||
                MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V12_301 )
            {
                objType = typeof( RecPropertiesNd4V12x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V20_0 )
            {
                objType = typeof( RecPropertiesNd4V20x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V21_0 )
            {
                objType = typeof( RecPropertiesNd4V21x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V22_1_305 )
            {
                objType = typeof( RecPropertiesNd4V22x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V24_0_301 )
            {
                objType = typeof( RecPropertiesNd4V24x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V24_0_304 )
            {
                objType = typeof( RecPropertiesNd4V24x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V25_0 )
            {
                objType = typeof( RecPropertiesNd4V25x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V30_0 )
            {
                objType = typeof( RecPropertiesNd4V30x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V31_0 )
            {
                objType = typeof( RecPropertiesNd4V31x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V32_0 )
            {
                objType = typeof( RecPropertiesNd4V32x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V33_0 )
            {
                objType = typeof( RecPropertiesNd4V33x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V34_1 )
            {
                objType = typeof( RecPropertiesNd4V34x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V34_1_502 )
            {
                objType = typeof( RecPropertiesNd4V34x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V41_0_302 )
            {
                objType = typeof( RecPropertiesNd4V41x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V41_0_502 )
            {
                objType = typeof( RecPropertiesNd4V41x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V43_0_302 )
            {
                objType = typeof( RecPropertiesNd4V43x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V44_0_302 )
            {
                objType = typeof( RecPropertiesNd4V44x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V45_0_302 )
            {
                objType = typeof( RecPropertiesNd4V45x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V50_0 )
            {
                objType = typeof( RecPropertiesNd4V50x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V51_0_302 )
            {
                objType = typeof( RecPropertiesNd4V51x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V51_0_525 )
            {
                objType = typeof( RecPropertiesNd4V51x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V53_0_302 )
            {
                objType = typeof( RecPropertiesNd4V53x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V55_0_302 )
            {
                objType = typeof( RecPropertiesNd4V55x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V56_0_302 )
            {
                objType = typeof( RecPropertiesNd4V56x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V57_0_302 )
            {
                objType = typeof( RecPropertiesNd4V57x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V58_0_302 )
            {
                objType = typeof( RecPropertiesNd4V58x );
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V59_0_029 )
            {
                objType = typeof( RecPropertiesNd4V59x );
            }
            else if ( ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V10_0_029 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V10_500 ) )
            {
                // Both HD600 v1.0 ids share one class. The v2.2 group below maps eight ids to one
                // class, and CreateNewFileObject mirrors it.
                objType = typeof( RecPropertiesHd600v10x );
            }
            else if ( ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V22_0_015 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V22_500 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V22_502 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V22_0_017 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V22_1 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V22_213 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V22_218 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V22_228 ) )
            {
                objType = typeof( RecPropertiesHd600v22x );
            }
            else if ( ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V10_0_029 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V10_500 ) )
            {
                objType = typeof( RecPropertiesHd700v10x );
            }
            else if ( ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V22_0_016 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V22_500 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V22_502 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V22_0_018 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V22_1 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V22_213 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V22_218 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V22_228 ) )
            {
                objType = typeof( RecPropertiesHd700v22x );
            }
            else
            {
                // 未定義のモデルが指定された、でもしておく
                throw new PropEditorException( ErrorTypeIds.UndefinedValue );
            }

            // インスタンスの作成
            propObj = (RecProperties)Activator.CreateInstance( objType );
            // Activator.CreateInstance needs a public parameterless constructor on the chosen
            // type, and the cast needs that type to derive from RecProperties. InitFuncs(true)
            // runs on the new object before it is handed back.
            propObj.InitFuncs( true );
        }

        /// <summery>
        /// ファイル入出力用オブジェクトのインスタンスを作成する
        /// </summery>
        /// <param name="fileIoObj">設定値用クラスの参照変数</param>
        protected void CreateNewFileObject( out DataFileCtrl fileIoObj )
        {
            // Chooses the file reader/writer for IdxModelVer, which does not follow the property
            // classes one to one. The V34 ids use DataFileNd4V33x, V44 to V50 use DataFileNd4V43x,
            // and V53 to V59 use DataFileNd4V51x. Unlisted ids throw UndefinedValue.
            if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40 ||
                 MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V10_0_301 )
            {
                fileIoObj = new DataFileNd4V10x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V12_0 || 
                      MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V12_301 )
            {
                fileIoObj = new DataFileNd4V12x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V20_0 )
            {
                fileIoObj = new DataFileNd4V20x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V21_0 )
            {
                fileIoObj = new DataFileNd4V21x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V22_1_305 )
            {
                fileIoObj = new DataFileNd4V22x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V24_0_301 )
            {
                fileIoObj = new DataFileNd4V24x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V24_0_304 )
            {
                fileIoObj = new DataFileNd4V24x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V25_0 )
            {
                fileIoObj = new DataFileNd4V25x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V30_0 )
            {
                fileIoObj = new DataFileNd4V30x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V31_0 )
            {
                fileIoObj = new DataFileNd4V31x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V32_0 )
            {
                fileIoObj = new DataFileNd4V32x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V33_0 )
            {
                fileIoObj = new DataFileNd4V33x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V34_1 )
            {
                // Shares DataFileNd4V33x with ND40V33_0, even though its property class is
                // RecPropertiesNd4V34x.
                fileIoObj = new DataFileNd4V33x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V34_1_502 )
            {
                fileIoObj = new DataFileNd4V33x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V41_0_302 )
            {
                fileIoObj = new DataFileNd4V41x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V41_0_502 )
            {
                fileIoObj = new DataFileNd4V41x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V43_0_302 )
            {
                fileIoObj = new DataFileNd4V43x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V44_0_302 )
            {
                fileIoObj = new DataFileNd4V43x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V45_0_302 )
            {
                fileIoObj = new DataFileNd4V43x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V50_0 )
            {
                fileIoObj = new DataFileNd4V43x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V51_0_302 )
            {
                fileIoObj = new DataFileNd4V51x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V51_0_525 )
            {
                fileIoObj = new DataFileNd4V51x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V53_0_302 )
            {
                fileIoObj = new DataFileNd4V51x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V55_0_302 )
            {
                fileIoObj = new DataFileNd4V51x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V56_0_302 )
            {
                fileIoObj = new DataFileNd4V51x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V57_0_302 )
            {
                fileIoObj = new DataFileNd4V51x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V58_0_302 )
            {
                fileIoObj = new DataFileNd4V51x();
            }
            else if ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.ND40V59_0_029 )
            {
                fileIoObj = new DataFileNd4V51x();
            }
            else if ( ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V10_0_029 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V10_500 ) )
            {
                fileIoObj = new DataFileCtrlHd600v10x();
            }
            else if ( ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V22_0_015 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V22_500 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V22_502 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V22_0_017 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V22_1 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V22_213 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V22_218 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD600V22_228 ) )
            {
                fileIoObj = new DataFileCtrlHd600v22x();
            }
            else if ( ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V10_0_029 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V10_500 ) )
            {
                fileIoObj = new DataFileCtrlHd700v10x();
            }
            else if ( ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V22_0_016 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V22_500 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V22_502 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V22_0_018 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V22_1 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V22_213 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V22_218 ) ||
                      ( MainApp.DevInfo.IdxModelVer == (int)ModelVersionIds.HD700V22_228 ) )
            {
                fileIoObj = new DataFileCtrlHd700v22x();
            }
            else
            {
                // 未定義のモデルが指定された、でもしておく
                throw new PropEditorException( ErrorTypeIds.UndefinedValue );
            }
        }

        /// <summary>
        /// ファイルからデータを読み込み
        /// </summary>
        /// <param name="applicationMode">起動オプションモード</param>
        /// <param name="fileName">ファイル名</param>
        /// <returns>読み込み成功/失敗</returns>
        public bool LoadFileDatas( MainApp.ApplicationModes applicationMode, string fileName )
        {
            // 設定値クラスのインスタンスを作成する
            RecProperties propObj;
            // Both the property object and the file object are chosen from the current
            // IdxModelVer, so DevInfo must already point at the file's model and version;
            // MenuOpen_Click sets it before calling here.
            CreateNewDataObject( out propObj );

            // ファイルからデータを読み込み
            // ファイルアクセス用
            DataFileCtrl fileIoObj = null;

            CreateNewFileObject( out fileIoObj );

            // ファイルから読み込み
            bool isRet = fileIoObj.Load( 1, fileName, propObj );
            // On failure the error box appears here. MainApp.PropRec and m_nowEditFile keep their
            // previous values, since both are assigned only at the end.
            if ( !isRet )
            {
                // 設定オブジェクトの読み込みに失敗
                CommonControl.ShowErrMsgBox( this, (int)WordIds.ErrTitle, ( int )WordIds.ErrFileLoad );
                return false;
            }

            // 起動モードが新規作成であれば、有効期限切れの多言語情報を削除する
            if ( ( int )applicationMode == ( int )MainApp.ApplicationModes.NewSetupFile )
            {
                // For a new file, outdated wording entries are dropped. An entry is erased when
                // its stop year is below MainApp.CurrentYear; otherwise it is erased when its
                // function stop year is below it. With current year Y, a stop year of Y−1 erases
                // the entry, while a stop year of Y keeps it and moves on to the function-year
                // check. The walk runs from the last index down, so the entries still to be
                // checked sit below the one erased.
                int iArrLen = 0;
                propObj.GetArrayLength( (int)SetupProperties.WordingStopTime, ref iArrLen);
                int iSetVal = 0;
                for ( int ix = ( iArrLen - 1 ); 0 <= ix; ix-- )
                {
                    // Starts as true so an entry is skipped unless IsEmpty reports it as filled.
                    bool blTmpRet = true;
                    propObj.IsEmpty( (int)SetupProperties.WordingStopTime, ix, ref blTmpRet);
                    if ( !blTmpRet )
                    {
                        // Both years are read into the same iSetVal. The second read overwrites
                        // the first, which is no longer needed once the stop-year check has
                        // passed.
                        propObj.GetValue( (int)SetupProperties.WordingStopYear, ix, ref iSetVal);
                        if ( MainApp.CurrentYear > iSetVal )
                        {
                            // 表示期限切れ情報として、削除する
                            propObj.Erase( (int)SetupProperties.WordingStopTime, ix );
                        }
                        else
                        {
                            propObj.GetValue( (int)SetupProperties.WordingFuncStopYear, ix, ref iSetVal);
                            if ( MainApp.CurrentYear > iSetVal )
                            {
                                //多言語情報の機能の有効期限が切れている場合、多言語情報も消去しておく
                                propObj.Erase( (int)SetupProperties.WordingStopTime, ix );
                            }
                        }
                    }
                }
            }

            // インスタンスに作成したデータのクラス変数（表示継承用変数）にセットする
            MainApp.PropRec = propObj;

            // フラグを初期化しておく
            MainApp.PropRec.IsChanged = false;
            // Records the path just loaded, whether it is an opened file or the default file.
            m_nowEditFile = fileName;

            return true;
        }

        /// <summery>
        /// ファイルに保存する
        /// </summery>
        /// <param name="propObj"> </param>
        /// <param name="fileIoObj"> </param>
        /// <returns>保存成功/失敗</returns>
        protected bool SaveAsFile( RecProperties propObj, DataFileCtrl fileIoObj )
        {
            // Both arguments are required. Each caller here passes MainApp.PropRec as propObj, and
            // the admin check below reads MainApp.PropRec directly.
            if ( propObj == null )
            {
                throw new ArgumentNullException( "propObj" );
            }
            if ( fileIoObj == null )
            {
                throw new ArgumentNullException( "fileIoObj" );
            }

            // 管理者機能(管理者ユーザ初回利用者登録)を起動するかどうかのチェックを行う
            string strRegUserType = null;
            MainApp.PropRec.GetValue( ( int )SetupProperties.OperatorDropDown, ref strRegUserType);
            string strPrmSet = null;
            MainApp.PropRec.GetValue( ( int )SetupProperties.OperatorParameter, ref strPrmSet);
            // The registration dialog opens only when all of these hold: the file was started with
            // New, OperatorDropDown is "ADMIN", OperatorParameter equals the fixed string shown,
            // the model string contains "ND400", and IdxModelVer is numerically at or above
            // ND40V55_0_302, which depends on the enum's ordering. Cancel there abandons the save
            // before any file dialog.
            if ( ( ( int )MainApp.ApplicationModes.NewSetupFile == ( int )MainApp.ApplicationMode ) &&
                 ( strRegUserType == "ADMIN" ) && ( strPrmSet == "12345" ) &&
                 ( ( int )ModelVersionIds.ND40V55_0_302 <= MainApp.DevInfo.IdxModelVer ) &&
                 ( MainApp.DevInfo.ModelString.Contains( "ND400" ) ) )
            {
                RecND400.UsrAdminInitialRegistForm regForm = new RecND400.UsrAdminInitialRegistForm();
                if ( DialogResult.Cancel == regForm.ShowDialog() )
                {
                    regForm.Dispose();
                    return false;
                }
            }

            // ファイル保存用の画面を起動する
            SaveDialogForm frmSave = new SaveDialogForm();
            // The dialog is seeded with the address taken from the properties, and its
            // SaveFileName becomes the target path. Cancel returns false and leaves IsChanged
            // untouched.
            frmSave.IpAddress = propObj.GetIpAddr();
            if ( DialogResult.Cancel == frmSave.ShowDialog() )
            {
                frmSave.Dispose();
                return false;
            }

            // ファイルに保存する
            bool blRet;
            blRet =
                fileIoObj.Save( 1, frmSave.SaveFileName, propObj );
            // A failed write shows the error and returns false with IsChanged still set, so a
            // caller such as SaveEditingData abandons its action.
            if ( !blRet )
            {
                // 設定オブジェクトの保存に失敗
                CommonControl.ShowErrMsgBox( this, (int)WordIds.ErrTitle, ( int )WordIds.ErrFileSave );
                return false;
            }

            // 変更フラグを初期化しておく
            propObj.IsChanged = false;
            frmSave.Dispose();

            return true;
        }

        #endregion

        #endregion
    }
}
