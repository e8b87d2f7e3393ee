/*
 * Shows the administrator and the registered users held in MainApp.PropRec as a numbered list, and
 * lets the operator add, edit and delete them through modal dialogs. The Load handler reads the
 * administrator count, the user-slot count and the camera-table length into fields, and later
 * steps depend on them: DispUesrList sizes its loop from the first two, and the three button
 * handlers loop over camera permissions up to the third. Each row's Tag ties it to the store, with
 * 0 for the administrator and the list position otherwise, and the edit and delete handlers turn a
 * Tag or position back into a user slot by subtracting the administrator count. The add and edit
 * handlers preload a dialog from the store, write back the fields that differ, raise IsChanged,
 * then rebuild the list and reselect the row through SetLineHighlight. SaveProperties is the
 * page's exit check and refuses to leave while the administrator name is empty.
 */
using System;
using Lorvolin.Bus.AdminConsole;
using System.Windows.Forms;

using PropEditorRecCtrl = Lorvolin.Bus.AdminConsole.PropEditor;
using UsrUserForm = Lorvolin.Bus.AdminConsole.PropEditor.RecHD600.UsrUserForm;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// ページ08-02-REC ユーザ設定クラス
    /// </summary>
    public class PageRecUsrUser : CommonPageSetup
    {
        #region 変数

        ///--------------------------------------
        /// 変数

        /// <summary>ユーザー登録数</summary>
        protected int m_nMaxUserCnt = 0;

        /// <summary>管理者数</summary>
        protected int m_nAdminCnt = 0;

        /// <summary>一覧の件数</summary>
        protected int m_ListCnt = 0;

        /// <summary>カメラ最大数</summary>
        protected int m_nMaxCamTblCnt = 0;

        #endregion

        #region 列挙型

        /// <summary>
        /// ListViewの列番号定義
        /// </summary>
        protected enum ListViewColNo
        {
            /// <summary>0:No</summary>
            No = 0,

            /// <summary>1:ユーザ名</summary>
            UserName,

            /// <summary>2:レベル</summary>
            Level
        }


        /// <summary>
        /// ListViewの列サイズ定義
        /// </summary>
        protected enum ListViewSize
        {
            /// <summary>0:dummy</summary>
            Dummy = 0,

            /// <summary>1:NO</summary>
            No = 50,

            /// <summary>2:ユーザ名</summary>
            UserName = 245,

            /// <summary>3:レベル</summary>
            Level = 245
        }

        /// <summary>
        /// フォームのサイズ定義
        /// </summary>
        protected enum FormSize
        {
            /// <summary>0:dummy</summary>
            Dummy = 0,

            /// <summary>1:高さ</summary>
            Height = 499,

            /// <summary>3:幅</summary>
            Width = 714
        }

        /// <summary>
        /// 単語ID定義
        /// </summary>
        protected enum WordIds
        {
            /// <summary>0:dummy</summary>
            Dummy = 0,

            ///<summary>2282001:ユーザー設定</summary>
            SetUsr = 2282001,

            ///<summary>3000004:追加</summary>
            Add = 3000004,

            ///<summary>3000005:編集</summary>
            Edit = 3000005,

            ///<summary>3000006:削除</summary>
            Del = 3000006,

            ///<summary>2212010:No</summary>
            ListViewNo = 2212010,

            /// <summary>110213002:ユーザ名</summary>
            lblUserName = 110213002,

            /// <summary>111610005:レベル</summary>
            ListLevel = 111610005,

            ///<summary>110212002:エラー</summary>
            lblTitleError = 110212002,

            ///<summary>4200171:設定値不正</summary>
            ErrInvalidValue = 4200171,
        }

        #endregion

        #region コントロール
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageRecUsrUser()
        {
            // InitializeComponent must run first, because the labels, buttons and list view it
            // creates are the controls that receive translated text and columns below.
            InitializeComponent();
            //---------------------------------------
            // テキスト

            // ユーザー設定
            labelSetUsr.Text = MainApp.WordCtrl.GetWord((int)WordIds.SetUsr);

            // 追加
            btnAdd.Text = MainApp.WordCtrl.GetWord((int)WordIds.Add);

            // 編集
            btnEdit.Text = MainApp.WordCtrl.GetWord((int)WordIds.Edit);

            // 削除
            btnDel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Del);


            // 列ヘッタ゛-設定 
            lstVwSetUsr.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewNo));     // No
            // Columns must be added in the order of ListViewColNo, because the widths below are
            // set by those indices.
            lstVwSetUsr.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.lblUserName));    // ユーザ名
            lstVwSetUsr.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListLevel));      // レベル

            // The ListViewSize values are pixel widths, not indices: No gets 50 and the user name
            // and level columns get 245 each.
            lstVwSetUsr.Columns[(int)ListViewColNo.No].Width        = (int)ListViewSize.No;
            lstVwSetUsr.Columns[(int)ListViewColNo.UserName].Width  = (int)ListViewSize.UserName;
            lstVwSetUsr.Columns[(int)ListViewColNo.Level].Width     = (int)ListViewSize.Level;

        }


        /// <summary>
        /// 設定値を確認する。
        /// </summary>
        /// <returns>true:切り替えを抑止しない false:設定値が不正の場合、ページへの切り替えを抑止する</returns>
        public override bool SaveProperties()
        {
            // A null name does not equal "", so if GetValue leaves adminName null the check below
            // passes and the page switch is allowed.
            string adminName = null;

            //---------------------------------------
            // 管理者名
            MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.ADMIN_NAME, ref adminName);
            // Only an empty string is rejected here. Returning false keeps the operator on this
            // page until an administrator name is entered.
            if(adminName == "")
            {
                // The message and title are word ids resolved by the main form, not literal text.
                MainApp.MainForm.ShowErrMsg((int)WordIds.ErrInvalidValue, (int)WordIds.lblTitleError);
                return false;
            }

            // true lets the page switch go ahead.
            return true;
        }


        // 「追加」ボタン
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // wkCam only receives the stored camera permissions for comparison; its length comes
            // from the camera table length read in Load, so if Load has not run it is empty and
            // the permission loop below does nothing.
            int[] wkCam = new int[m_nMaxCamTblCnt];

            // The constructor argument is true here and false in the user branch of the edit
            // handler.
            UsrUserForm wFrm = new UsrUserForm(true);

            //ユーザ設定番号を取得(ユーザ名がないユーザの中で最小の番号を探す)
            int userIndex = CommonControl.GetSmallestNum(PropEditorRecCtrl.ListRecAN400.ID__ENABLE);
            // userIndex is a user slot in the ID__ENABLE table, not a list position; DispUesrList
            // gives a listed user in slot k the Tag k + 1, which is why the new row is reselected
            // with userIndex + 1 at the end.
            wFrm.UserIndex = userIndex;

            //読み込み格納
            int level = 0;
            // For a new user, only level, priority and start screen are preloaded from the slot;
            // name, password and camera permissions start from whatever the dialog sets up itself.
            MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.LEVEL, userIndex, ref level);
            wFrm.Level = level;

            int priority = 0;
            MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.PRIORITY, userIndex, ref priority);
            wFrm.Priority = priority;

            int startMonitor = 0;
            MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.START_MONITOR, userIndex, ref startMonitor);
            wFrm.StartMonitor = startMonitor;

            // The title numbers rows from 1 with the administrator first, so slot 0 shows as
            // "No.2".
            wFrm.Text = string.Format("No.{0}", userIndex + 2);

            // The dialog is given the fixed FormSize of 714 by 499 before it is shown.
            wFrm.Size = new System.Drawing.Size((int)FormSize.Width, (int)FormSize.Height);
            // On cancel nothing is written to the store, IsChanged is untouched and the list is
            // not rebuilt.
            if(DialogResult.Cancel == wFrm.ShowDialog())
            {
                wFrm.Dispose();

                return;
            }
            //ユーザ名を格納
            string wk = null;
            // Each field is read back from the slot and compared with the dialog's value, and is
            // written only when they differ, so IsChanged is raised only by a real difference; the
            // same pattern repeats for each field below.
            MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.USER_NAME, userIndex, ref wk);
            if(wFrm.AdminName != wk)
            {
                MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.USER_NAME, userIndex, wFrm.AdminName);
                MainApp.PropRec.IsChanged = true;
            }

            //パスワードの格納
            MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.PASS_WORD, userIndex, ref wk);
            // wk is reused: it now holds the stored password, which replaced the name read above.
            if(wFrm.Password != wk)
            {
                MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.PASS_WORD, userIndex, wFrm.Password);
                MainApp.PropRec.IsChanged = true;
            }

            //レベルの格納
            int wkValue = 0;
            // wkValue is shared by level, priority and start screen; each GetValue overwrites it
            // just before its comparison.
            MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.LEVEL, userIndex, ref wkValue);
            if(wFrm.Level != wkValue)
            {
                MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.LEVEL, userIndex, wFrm.Level);
                MainApp.PropRec.IsChanged = true;
            }

            //優先度
            MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.PRIORITY, userIndex, ref wkValue);
            if(wFrm.Priority != wkValue)
            {
                MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.PRIORITY, userIndex, wFrm.Priority);
                MainApp.PropRec.IsChanged = true;
            }

            //開始監視画面の格納
            MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.START_MONITOR, userIndex, ref wkValue);
            if(wFrm.StartMonitor != wkValue)
            {
                MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.START_MONITOR, userIndex, wFrm.StartMonitor);
                MainApp.PropRec.IsChanged = true;
            }

            // カメラ許可の格納
            for(int i = 0; m_nMaxCamTblCnt > i; i++)
            {
                // wkCam and CamPart are both indexed up to the camera table length read at load
                // time, so they must stay the same size.
                MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.CAM_PART, userIndex, i, ref wkCam[i]);
                if(wkCam[i] != wFrm.CamPart[i])
                {
                    // Permissions are compared and written one camera at a time, so only the
                    // entries that differ are touched.
                    MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.CAM_PART, userIndex, i, wFrm.CamPart[i]);
                    MainApp.PropRec.IsChanged = true;
                }
            }

            // ENABLEをオンに
            MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.USER_ENABLE, userIndex, true);
            // The dialog is disposed only after every value has been read back from it.
            wFrm.Dispose();

            // 一覧再表示
            DispUesrList();

            //追加したユーザ設定の行をハイライト
            SetLineHighlight(userIndex + 1);
        }

        // 「編集」ボタン
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Same scratch array as in the add handler, sized from the camera table length.
            int[] wkCam = new int[m_nMaxCamTblCnt];

            // Returns when nothing is selected. If several rows are selected only the first is
            // edited, though the selection handler disables Edit in that case.
            if(0 >= lstVwSetUsr.SelectedItems.Count)
                return;

            // Tag was set by DispUesrList to the row's list position, with 0 for the
            // administrator.
            var itemL = lstVwSetUsr.SelectedItems[0];

            // 管理者が選択された場合は管理者設定画面を表示
            if(0 == (int)itemL.Tag)
            {
                // テーブル番号[1]内容表示
                UsrAdminForm wFrm = new UsrAdminForm();

                //管理者選択
                wFrm.Text = string.Format("No.{0}", m_nAdminCnt);

                //読み込み格納
                string wk = null;
                // wkInt is reused for level, priority and start screen in turn.
                int wkInt = 0;
                // Administrator values come from the single ADMIN_* and ADM_* entries, which are
                // read without a slot index.
                MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.ADMIN_NAME, ref wk);
                wFrm.AdminName = wk;

                MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.ADM_LEVEL, ref wkInt);
                wFrm.Level = wkInt;

                MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.ADM_PRIORITY, ref wkInt);
                wFrm.Priority = wkInt;

                MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.ADM_START_MONITOR, ref wkInt);
                wFrm.StartMonitor = wkInt;

                // 編集画面表示
                if(DialogResult.Cancel == wFrm.ShowDialog())
                {
                    wFrm.Dispose();
                    return;
                }

                //管理者名格納
                MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.ADMIN_NAME, ref wk);
                // The administrator write-back covers name, password, start screen and camera
                // permissions, each compared against the store before it is set.
                if(wFrm.AdminName != wk)
                {
                    MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.ADMIN_NAME,  wFrm.AdminName);
                    MainApp.PropRec.IsChanged = true;
                }

                //パスワードの格納
                MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.ADMIN_PASSWORD, ref wk);
                // wk is reused and now holds the stored administrator password.
                if(wFrm.Password != wk)
                {
                    MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.ADMIN_PASSWORD,  wFrm.Password);
                    MainApp.PropRec.IsChanged = true;
                }

                //開始監視画面の格納
                MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.ADM_START_MONITOR, ref wkInt);
                if(wFrm.StartMonitor != wkInt)
                {
                    MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.ADM_START_MONITOR,  wFrm.StartMonitor);
                    MainApp.PropRec.IsChanged = true;
                }

                // カメラ許可の格納
                for(int i = 0; m_nMaxCamTblCnt > i; i++)
                {
                    // Administrator camera permissions live in CAM_ADM_PART, indexed by camera
                    // alone, apart from the per-user CAM_PART table.
                    MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.CAM_ADM_PART, i, ref wkCam[i]);
                    if(wkCam[i] != wFrm.CamPart[i])
                    {
                        MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.CAM_ADM_PART, i,  wFrm.CamPart[i]);
                        MainApp.PropRec.IsChanged = true;
                    }
                }
                // The dialog is released only after all its values have been read.
                wFrm.Dispose();

            }
            else
            {
                // 管理者・ユーザ以外を選択していた場合は
                //　ユーザ設定画面を表示
                UsrUserForm wFrm = new UsrUserForm(false);

                //ユーザ選択
                int userIndex = (int)itemL.Tag - m_nAdminCnt;

                // The title is the Tag plus one, the same number DispUesrList puts in the No
                // column, so the row tagged 3 opens as "No.4".
                wFrm.Text = string.Format("No.{0}", ((int)itemL.Tag + 1));
                // The slot is the Tag minus the administrator count: with one administrator, the
                // row tagged 3 maps to user slot 2, matching the Tag = slot + 1 rule in
                // DispUesrList.
                wFrm.UserIndex = userIndex;

                //読み込み格納
                // ユーザー名前が存在しない場合は仮の値を設定する。
                bool emp = false;
                // For an empty slot, name and camera permissions are left as the dialog's
                // defaults, and only level, priority and start screen are preloaded.
                MainApp.PropRec.IsEmpty(PropEditorRecCtrl.ListRecAN400.ID__ENABLE, wFrm.UserIndex, ref emp);
                if(emp)
                {
                    int level = 0;
                    MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.LEVEL, wFrm.UserIndex, ref level);
                    wFrm.Level = level;

                    // 優先度
                    int priority = 0;
                    MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.PRIORITY, wFrm.UserIndex, ref priority);
                    wFrm.Priority = priority;

                    // 開始監視画面
                    int startMonitor = 0;
                    MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.START_MONITOR, wFrm.UserIndex, ref startMonitor);
                    wFrm.StartMonitor = startMonitor;
                }
                else
                {
                    // For a filled slot the name, level, priority, start screen and camera
                    // permissions are preloaded; the password is not, so the dialog does not start
                    // with the stored one.
                    string wk = null;
                    MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.USER_NAME, wFrm.UserIndex, ref wk);
                    wFrm.AdminName = wk;

                    int level = 0;
                    MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.LEVEL, wFrm.UserIndex, ref level);
                    wFrm.Level = level;

                    // 優先度
                    int priority = 0;
                    MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.PRIORITY, wFrm.UserIndex, ref priority);
                    wFrm.Priority = priority;

                    // 開始監視画面
                    int startMonitor = 0;
                    MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.START_MONITOR, wFrm.UserIndex, ref startMonitor);
                    wFrm.StartMonitor = startMonitor;

                    //　ユーザー許可カメラを作成
                    for(int i = 0; m_nMaxCamTblCnt > i; i++)
                    {
                        // Camera values are read by ref straight into the dialog's CamPart array,
                        // so that array needs at least m_nMaxCamTblCnt entries.
                        MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.CAM_PART, wFrm.UserIndex, i, ref wFrm.CamPart[i]);
                    }
                }


                // 編集画面を開く
                if(DialogResult.Cancel == wFrm.ShowDialog())
                {
                    wFrm.Dispose();

                    return;
                }

                //ユーザ名格納
                string wk1 = null;
                // Write-back follows the add handler: each field is compared with the slot's
                // stored value and set only when different, raising IsChanged.
                MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.USER_NAME, wFrm.UserIndex, ref wk1);
                if(wFrm.AdminName != wk1)
                {
                    MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.USER_NAME, wFrm.UserIndex, wFrm.AdminName);
                    MainApp.PropRec.IsChanged = true;
                }

                //パスワードの格納
                MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.PASS_WORD, wFrm.UserIndex, ref wk1);
                if(wFrm.Password != wk1)
                {
                    MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.PASS_WORD, wFrm.UserIndex, wFrm.Password);
                    MainApp.PropRec.IsChanged = true;
                }

                //レベルの格納
                int wkValue = 0;
                MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.LEVEL, wFrm.UserIndex, ref wkValue);
                if(wFrm.Level != wkValue)
                {
                    MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.LEVEL, wFrm.UserIndex, wFrm.Level);
                    MainApp.PropRec.IsChanged = true;
                }

                // 優先度
                MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.PRIORITY, wFrm.UserIndex, ref wkValue);
                if(wFrm.Priority != wkValue)
                {
                    MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.PRIORITY, wFrm.UserIndex, wFrm.Priority);
                    MainApp.PropRec.IsChanged = true;
                }

                // 開始監視画面
                MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.START_MONITOR, wFrm.UserIndex, ref wkValue);
                if(wFrm.StartMonitor != wkValue)
                {
                    MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.START_MONITOR, wFrm.UserIndex, wFrm.StartMonitor);
                    MainApp.PropRec.IsChanged = true;
                }


                // カメラ許可の格納
                for(int i = 0; m_nMaxCamTblCnt > i; i++)
                {
                    MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.CAM_PART, wFrm.UserIndex, i, ref wkCam[i]);
                    if(wkCam[i] != wFrm.CamPart[i])
                    {
                        MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.CAM_PART, wFrm.UserIndex, i, wFrm.CamPart[i]);
                        MainApp.PropRec.IsChanged = true;
                    }
                }

                // ENABLEをオンに
                MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.USER_ENABLE, wFrm.UserIndex, true);

                // As in the add path, USER_ENABLE was set to true just before this, and the dialog
                // is disposed once every value has been read.
                wFrm.Dispose();
            }

            //一覧再表示
            DispUesrList();

            //編集したユーザ設定の行をハイライト
            SetLineHighlight((int)itemL.Tag);
        }




        /// <summary>
        /// 言語毎にフォントとコンボボックスの設定をセット
        /// </summary>
        protected override void ApplyStandardFormProperty()
        {
            // ミャンマー語・クメール語の場合
            if(AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.Burmese
                || AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.Khmer)
            {
                // Burmese and Khmer text uses a font one point smaller than the standard size; the
                // combo box setting is the same in both branches.
                UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize - 1.0f);
                SetComboboxProperties(this, 500);
            }
            else
            {
                // Every other language uses the standard face and size.
                UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize);
                SetComboboxProperties(this, 500);
            }
        }


        // 画面起動時
        private void PageRecUsrUser_Load(object sender, EventArgs e)
        {
            //管理者個数を取得
            MainApp.PropRec.GetArrayLength(PropEditorRecCtrl.ListRecAN400.ADMIN_TABLE, ref m_nAdminCnt);

            // 自動登録できる最大数を取得
            MainApp.PropRec.GetArrayLength(PropEditorRecCtrl.ListRecAN400.ID__ENABLE, ref m_nMaxUserCnt);

            //カメラ登録最大数を取得
            MainApp.PropRec.GetArrayLength(PropEditorRecCtrl.ListRecAN400.CAM_TABLE, ref m_nMaxCamTblCnt);

            //管理者とユーザーの最大表示数
            m_nMaxUserCnt += m_nAdminCnt;

            //一覧表示
            DispUesrList();

            // テーブル未選択の場合
            btnEdit.Enabled = false;
            // The list has just been rebuilt with no selection, so edit and delete start disabled.
            // m_nMaxUserCnt now includes the administrator rows, so with one administrator and 63
            // user slots the counter reads against 64.
            btnDel.Enabled = false;
        }


        // リストボックスの行選択変更イベント
        private void lstVwSetUsr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This runs on each selection change and sets both buttons from the current selection.
            if(0 < lstVwSetUsr.SelectedItems.Count)
            {
                var itemL = lstVwSetUsr.SelectedItems[0];

                // 管理者が選択された場合は削除  を無効

                if(0 == (int)itemL.Tag)
                {
                    // Only the first selected row is tested for the administrator Tag of 0.
                    btnDel.Enabled = false;
                }
                else
                {
                    btnDel.Enabled = true;
                }



                // Edit works on one row, so it is enabled only for exactly one selected row;
                // delete accepts several.
                if(1 == lstVwSetUsr.SelectedItems.Count)
                {
                    btnEdit.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                }

            }
            else
            {
                // With no row selected both buttons are disabled, so the handlers' own
                // empty-selection checks are a second guard.
                btnDel.Enabled = false;
                btnEdit.Enabled = false;
            }
        }

        /// <summary>
        /// ユーザーリスト生成
        /// </summary>
        private void DispUesrList()
        {
            // userIndex counts user slots in the store and is kept apart from i, which counts list
            // positions including the administrator.
            int userIndex = 0;

            // The list is emptied and rebuilt from the store on every call, so any selection is
            // lost; callers reselect with SetLineHighlight.
            lstVwSetUsr.Items.Clear();

            // The loop runs m_nMaxUserCnt times, the administrator plus user slots as summed in
            // Load: position 0 is the administrator and each later pass tests one user slot.
            for(int i = 0; m_nMaxUserCnt > i; i++)
            {
                //　最初は管理者で載せる
                if(0 == i)
                {
                    // Row 0 is always the administrator, and its Tag is 0, which is how the edit,
                    // delete and selection handlers recognise it.
                    var itemL = new ListViewItem((string.Format("{0}", (i + 1))))
                               {
                                   Tag = i
                               };
                    lstVwSetUsr.Items.Add(itemL);

                    // 管理者名を取得
                    string adminName = null;
                    // The administrator's name and level come from the single ADMIN_NAME and
                    // ADM_LEVEL entries, not from a user slot.
                    MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.ADMIN_NAME, ref adminName);

                    // 管理者パスワードを取得
                    string adminPass = null;
                    MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.ADMIN_PASSWORD, ref adminPass);

                    itemL.SubItems.Add(adminName);
                    int tmp = 0;
                    MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.ADM_LEVEL, ref tmp);
                    // GetString turns the stored level number into the text shown in the Level
                    // column.
                    itemL.SubItems.Add(MainApp.PropRec.GetString(PropEditorRecCtrl.ListRecAN400.ADM_LEVEL, tmp));
                }
                else
                {
                    // ユーザの非表示項目をスキップします

                    // ユーザー名が空の時はスキップ（同時にユーザー設定の非表示項目）
                    bool emp = false;
                    // userIndex advances only when a user is listed, so after the first empty slot
                    // every later pass tests that same slot. Only the leading run of filled user
                    // slots is listed.
                    MainApp.PropRec.IsEmpty(PropEditorRecCtrl.ListRecAN400.ID__ENABLE, userIndex, ref emp);
                    if(false == emp)
                    {
                        // Tag holds the list position counting the administrator as 0, not the
                        // user slot. With the administrator at position 0, user slot k gets Tag k
                        // + 1, so slot 2 shows as "3".
                        var itemL = new ListViewItem((string.Format("{0}", (i + 1))))
                        {
                            Tag = i
                        };
                        lstVwSetUsr.Items.Add(itemL);


                        // Listにタグをセット
                        itemL.Tag = i;

                        // ユーザーを検索して取得
                        string wk = null;
                        // Name and level are read from userIndex, the user slot, while the row's
                        // text and Tag use i, the list position.
                        MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.USER_NAME, userIndex, ref wk);

                        // ユーザーをリストに追加
                        itemL.SubItems.Add(wk);

                        // レベルをセット
                        int tmp = 0;
                        MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.LEVEL, userIndex, ref tmp);
                        itemL.SubItems.Add(MainApp.PropRec.GetString(PropEditorRecCtrl.ListRecAN400.LEVEL, tmp));

                        userIndex++;
                    }
                }
            }

            //現在数 ／　最大値表示
            labelListNum.Text = string.Format("{0:d}/ {1:d}", lstVwSetUsr.Items.Count, m_nMaxUserCnt);

            //一覧に表示されている件数と最大値が同じの場合、追加ボタンを使用不可
            if(lstVwSetUsr.Items.Count >= m_nMaxUserCnt)
            {
                // Add is disabled once the rows reach m_nMaxUserCnt; while there is room,
                // btnAdd_Click picks the slot for the new user itself.
                btnAdd.Enabled = false;
            }
            else
            {
                btnAdd.Enabled = true;
            }
        }

        /// <summary>
        /// 「削除」ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // seq holds the slot being removed and moves during the shift loop.
            int seq = 0;

            if(0 >= lstVwSetUsr.SelectedItems.Count)
            {
                return;
            }

            // 削除警告
            if(DialogResult.No == CommonControl.ShowConfirmDeleteMsgBox(this))
            {
                // Nothing is changed if the operator declines the confirmation.
                return;
            }

            // One entry per selected row, each the row's list position minus the administrator
            // count.
            int[] wkSelIndex = new int[lstVwSetUsr.SelectedItems.Count];
            int wkLessIndex = 0;
            // val is taken from the current row count to bound the shift loop; starting at 1, the
            // first pass stops one short of the row count.
            int val = 1;

            // 選択されたユーザーのインデックスを配列に格納
            foreach(ListViewItem itemL in lstVwSetUsr.Items)
            {
                if(true == itemL.Selected)
                {
                    // With one administrator, the row at list position 3 is stored as 2, the same
                    // slot number the edit handler derives from Tag 3.
                    wkSelIndex[wkLessIndex] = itemL.Index - m_nAdminCnt;
                    wkLessIndex++;
                }
            }

            // The loop walks the selected slots from the last back toward the first, so moving
            // later users down does not shift the slots still waiting to be processed.
            for(int i = (wkSelIndex.Length - m_nAdminCnt); 0 <= i; i--)
            {
                // With two selected rows and one administrator, i runs 1 then 0. workSeq is the
                // destination slot and advances as later entries move down.
                seq = wkSelIndex[i];
                int workSeq = seq;

                // i 最後までイテレート + DEL 最後 = 最大数の時ストップ
                while(seq < (lstVwSetUsr.Items.Count - val))
                {
                    // At the second-to-last slot the copy stops, and seq is moved by the
                    // administrator count before the erase below.
                    if(seq == (m_nMaxUserCnt - 2))
                    {
                       seq+= m_nAdminCnt;
                       break; 
                    }
                    // Each pass copies slot workSeq + 1 into slot workSeq, so the users after the
                    // removed slot move down one place at a time.
                    seq = workSeq + 1;
                    string userValue = null;
                    // All fields of the source slot are read first and written to the destination
                    // after.
                    MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.USER_NAME, seq, ref userValue);

                    string passWordValue = null;
                    MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.PASS_WORD, seq, ref passWordValue);

                    int levelValue = 0;
                    MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.LEVEL, seq, ref levelValue);

                    int priorityValue = 0;
                    MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.PRIORITY, seq, ref priorityValue);

                    int monitorValue = 0;
                    MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.START_MONITOR, seq, ref monitorValue);

                    // The five scalar fields are written to the destination even when they already
                    // hold the same values.
                    MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.USER_NAME, workSeq, userValue);
                    MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.PASS_WORD, workSeq, passWordValue);
                    MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.LEVEL, workSeq, levelValue);
                    MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.PRIORITY, workSeq, priorityValue);
                    MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.START_MONITOR, workSeq, monitorValue);

                    // カメラ許可
                    for(int j = 0; j < m_nMaxCamTblCnt; j++)
                    {
                        // ユーザー番号を基にしたカメラ許可を取得
                        int wkValue = 0;
                        // Camera permissions for the source slot are copied one camera at a time
                        // into the destination slot.
                        MainApp.PropRec.GetValue(PropEditorRecCtrl.ListRecAN400.CAM_PART, seq, j, ref wkValue);
                        //　値を格納
                        MainApp.PropRec.SetValue(PropEditorRecCtrl.ListRecAN400.CAM_PART, workSeq, j, wkValue);
                    }
                    // 次の名前
                    workSeq++;
                }
                // After the shift, the ID__ENABLE entry at seq minus the administrator count is
                // erased.
                MainApp.PropRec.Erase(PropEditorRecCtrl.ListRecAN400.ID__ENABLE, (seq - m_nAdminCnt));
                // Each deletion shortens the list by one, so the copy bound drops by one for the
                // next selected slot.
                val++;
            }
            // The change flag is set unconditionally, because the slots were rewritten even when
            // the copied values match.
            MainApp.PropRec.IsChanged = true;

            // ボタン変更
            btnEdit.Enabled = false;
            btnDel.Enabled = false;
            // Both buttons are disabled because the rebuilt list has no selection.
            DispUesrList();
        }

        
        /// <summary>
        /// 追加・編集したユーザの行をハイライト
        /// </summary>
        /// <param name="tblNum">テーブル番号</param>
        protected void SetLineHighlight(int tblNum)
        {
            // -1 means no row matched, and the selection is left as it is.
            int editNum = -1;

            //リストをサーチ
            for(int i = 0; i < lstVwSetUsr.Items.Count; i++)
            {
                // Rows are matched by Tag, not by position, so this still works when rows are
                // skipped. If several rows match, the last one wins.
                if(tblNum == (int)lstVwSetUsr.Items[i].Tag)
                {
                    editNum = i;
                }
            }

            //行をハイライト
            if(-1 != editNum)
            {
                // Selected and Focused are both set; with HideSelection false in the designer, the
                // highlight stays visible when the list loses focus.
                lstVwSetUsr.Items[editNum].Selected = true;
                lstVwSetUsr.Items[editNum].Focused = true;
            }
        }


        #endregion

        #region Component Designer generated code

        /// <summary>
        /// クリーンアップして、 使用されているリソースを解放してください。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it exists; base.Dispose
            // releases the child controls.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。  
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelSetUsr = new System.Windows.Forms.Panel();
            this.labelListNum = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lstVwSetUsr = new System.Windows.Forms.ListView();
            this.labelSetUsr = new System.Windows.Forms.Label();
            this.panelSetUsr.SuspendLayout();
            this.SuspendLayout();
            //
            // panelSetUsr
            //
            this.panelSetUsr.BackColor = MainApp.SettingColor;
            this.panelSetUsr.Controls.Add(this.labelListNum);
            this.panelSetUsr.Controls.Add(this.btnDel);
            this.panelSetUsr.Controls.Add(this.btnEdit);
            this.panelSetUsr.Controls.Add(this.btnAdd);
            this.panelSetUsr.Controls.Add(this.lstVwSetUsr);
            this.panelSetUsr.Controls.Add(this.labelSetUsr);
            this.panelSetUsr.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSetUsr.Location = new System.Drawing.Point(18, 20);
            this.panelSetUsr.Name = "panelSetUsr";
            this.panelSetUsr.Size = new System.Drawing.Size(675, 521);
            this.panelSetUsr.TabIndex = 1;
            //
            // labelListNum
            //
            this.labelListNum.AutoSize = true;
            this.labelListNum.Location = new System.Drawing.Point(15, 499);
            this.labelListNum.Name = "labelListNum";
            this.labelListNum.Size = new System.Drawing.Size(43, 13);
            this.labelListNum.TabIndex = 33;
            this.labelListNum.Text = "0 / 64";
            //
            // btnDel
            //
            this.btnDel.BackColor = System.Drawing.SystemColors.Control;
            this.btnDel.Location = new System.Drawing.Point(571, 128);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(96, 23);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "削除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            //
            // btnEdit
            //
            this.btnEdit.BackColor = System.Drawing.SystemColors.Control;
            this.btnEdit.Location = new System.Drawing.Point(571, 83);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(96, 23);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "編集";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            //
            // btnAdd
            //
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdd.Location = new System.Drawing.Point(571, 40);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(96, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            //
            // lstVwSetUsr
            //
            this.lstVwSetUsr.FullRowSelect = true;
            this.lstVwSetUsr.HideSelection = false;
            this.lstVwSetUsr.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwSetUsr.Location = new System.Drawing.Point(15, 40);
            this.lstVwSetUsr.Name = "lstVwSetUsr";
            this.lstVwSetUsr.Size = new System.Drawing.Size(548, 456);
            this.lstVwSetUsr.TabIndex = 1;
            this.lstVwSetUsr.UseCompatibleStateImageBehavior = false;
            this.lstVwSetUsr.View = System.Windows.Forms.View.Details;
            this.lstVwSetUsr.SelectedIndexChanged += new System.EventHandler(this.lstVwSetUsr_SelectedIndexChanged);
            //
            // labelSetUsr
            //
            this.labelSetUsr.BackColor = MainApp.TitleColor;
            this.labelSetUsr.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSetUsr.ForeColor = System.Drawing.Color.White;
            this.labelSetUsr.Location = new System.Drawing.Point(0, 0);
            this.labelSetUsr.Name = "labelSetUsr";
            this.labelSetUsr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSetUsr.Size = new System.Drawing.Size(675, 32);
            this.labelSetUsr.TabIndex = 34;
            this.labelSetUsr.Text = "ユーザー設定";
            this.labelSetUsr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // PageRecUsrUser
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelSetUsr);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecUsrUser";
            this.Load += new System.EventHandler(this.PageRecUsrUser_Load);
            this.panelSetUsr.ResumeLayout(false);
            this.panelSetUsr.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Control
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panelSetUsr;
        /// <summary>
        /// DispUesrList replaces the designer text with "count/ max" on every rebuild.
        /// </summary>
        private System.Windows.Forms.Label labelListNum;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAdd;
        /// <summary>
        /// Every row carries an int Tag, 0 for the administrator and the list position otherwise,
        /// and each handler casts it back with (int).
        /// </summary>
        private System.Windows.Forms.ListView lstVwSetUsr;
        private System.Windows.Forms.Label labelSetUsr;


        #endregion

        #endregion
    }
}
