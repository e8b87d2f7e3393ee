using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using SystemAdmin = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcProtocol;

using AcForms.Properties;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// Derived forms override the virtual button handlers and set
    /// callBackPopupMenuOnStartDeviceApproach to act on the devices picked from the Start menu; the
    /// base versions keep the select-all box, the count label and the error flag consistent.
    /// </summary>
    public class CmnMainFormWithDeviceList : CmnMainForm
    {
        protected System.Windows.Forms.ListView lstVwDevices;                   // ポリシー配布：デバイスリスト
        protected System.Windows.Forms.CheckBox chkBxSelAll;                    // ﾁｪｯｸﾎﾞｯｸｽ[すべて選択/すべて外す]
        protected System.Windows.Forms.Label lblSelDeviceCnt;                   // ラベル[選択中のデバイス数]
        /// <summary>
        /// The two handler delegates are kept in fields so the same instances can be detached with
        /// -= and attached again around bulk or code-driven check changes, which stops the list and
        /// the select-all checkbox from driving each other.
        /// </summary>
        protected System.Windows.Forms.ItemCheckedEventHandler eventListViewItemChecked;    // デバイスリスト:ItemChecked
        protected System.EventHandler eventChkBxSelAllCheckedChanged;    // ﾁｪｯｸﾎﾞｯｸｽ[すべて選択/すべて外す]:CheckedChanged

        protected System.Windows.Forms.Button btnOption;            //オプションボタン
        protected System.Windows.Forms.Button btnSearch;            // 探すボタン
        protected System.Windows.Forms.Button btnAdd;               // 追加ボタン
        protected System.Windows.Forms.Button btnEdt;               // 編集ボタン
        protected System.Windows.Forms.Button btnDel;               // 削除ボタン
        protected System.Windows.Forms.Button btnOpenDeviceInfoFile;   // ファイルを開くボタン
        protected System.Windows.Forms.Button btnSaveDeviceInfoFile;   // ファイルを保存ボタン
        protected System.Windows.Forms.Button btnStart;               // 実行ボタン
        protected System.Windows.Forms.Button btnClose;                 // 閉じるボタン
        /// <summary>
        /// Set by a derived form; OnSelectedPopupMenuOnStartButton calls it with the TargetDevice
        /// chosen from the Start menu, and nothing is called while it is null.
        /// </summary>
        protected CallbackPopupMenuOnStart callBackPopupMenuOnStartDeviceApproach;                     // Callback ポップアップメニューから実行時

        // needs for V3.9.0.0 no.19
        private TargetDevice targetDeviceType;                   // ターゲットにするデバイス
        private TargetDeviceInfo[] targetDeviceInfos;
        private System.Windows.Forms.ImageList popupMenuImageList;   // 予約実行のアイコン
        /// <summary>
        /// Set to true by ApplyResultToDeviceList on any failed result, recomputed from icon index
        /// 2 by btnEdt_Click and btnDel_Click, and cleared by btnOpenDeviceInfoFile_Click;
        /// btnStart_Click uses it to enable the error-devices menu entry.
        /// </summary>
        private bool flagExistErrorTerminatedDevices;                  // デバイスの初期化処理でエラー終了したデバイスが存在するかどうか
        /// <summary>
        /// Set by lstVwDevices_MouseDown on a two-click press and cleared at the end of
        /// lstVwDevices_MouseDoubleClick; while it is true, lstVwDevices_ItemCheck inverts every
        /// requested check change.
        /// </summary>
        private bool _doubleClicked;                                   // ダブルクリック中かどうか
        /// <summary>
        /// Current sort column, key and order; lstViewDevices_ColumnClick compares the clicked
        /// column with _sortColumnDeviceList to decide whether to restart at ascending or to
        /// advance the cycle, and the start values match the comparer Form_Load installs on column
        /// 0.
        /// </summary>
        private int _sortColumnDeviceList;                             // ソート中のカラム
        private SortKeyDeviceList _sortKeyDeviceList = SortKeyDeviceList.ColumnText;
        private SortOrder _sortOrderDeviceList = SortOrder.Ascending;

        // MultiHAイコン表示機能のため
        private bool _isShowHttpIcon;

        /// <summary>
        /// ターゲットにするデバイス
        /// </summary>
        protected TargetDevice TargetDeviceType
        {
            get { return targetDeviceType; }
        }

        /// <summary>
        /// Property: 全デバイスのパスワード
        /// </summary>
        protected TargetDeviceInfo[] TargetDeviceInfos
        {
            get { return targetDeviceInfos; }
            set { targetDeviceInfos = value; }
        }

        /// <summary>
        /// デバイスの初期化処理でエラー終了したデバイスが存在するかどうか
        /// </summary>
        protected bool ExistErrorTerminatedDevices
        {
            get { return flagExistErrorTerminatedDevices; }
            set { flagExistErrorTerminatedDevices = value; }
        }

        /// <summary>
        /// リストビューのソートキー
        /// </summary>
        public enum SortKeyDeviceList
        {
            DeviceState = 0,        // デバイス状態
            ColumnText = 1,         // カラムのテキスト
            /// <summary>
            /// ColumnIcon is an alias with the same value 0 as DeviceState, so the two compare
            /// equal and cannot be told apart at run time.
            /// </summary>
            ColumnIcon = DeviceState,
        }

        /// <summary>
        /// スレッドの引数用
        /// </summary>
        protected enum ThreadOpenNetworkInformationParam
        {
            FileType = 0,
            NameFolderOrFile = 1,
            Max = 2
        };

        // ポップアップメニューから対象とするデバイス
        protected enum TargetDevice
        {
            /// <summary>
            /// The numeric values double as indexes into popupMenuImageList, whose images are added
            /// in the same order in the constructor.
            /// </summary>
            All = 0,                    // 全てのデバイス
            Error = 1,                  // 初期化エラーのデバイスのみ
            CheckedCheckBox = 2,        // チェックされたデバイスのみ
        }

        /// <summary>
        /// IDs passed to CmnForm.GetWord to fetch the texts for the popup menu, the labels and
        /// buttons, and the progress messages.
        /// </summary>
        protected enum eWordIDs : int
        {
            Dummy = 0,

            // ポップアップメニュー
            msgTargetErrorDevices       = 130000001,
            msgTargetCheckboxSelected   = 130000002,

            // ラベル
            lblSelectDeselectAll = 130000100,
            /// <summary>
            /// Used as a format string with the checked-device count as its only argument, both in
            /// the constructor and in ShowSelectedDeviceCount.
            /// </summary>
            lblNumOfSelectedWithNum = 130000101,
            lblBtnAddToRefer = 130000102,
            lblBtnEditToRefer = 130000103,
            lblBtnDelete = 130000104,
            lblBtnOpenToRefer = 130000105,
            lblBtnSaveToRefer = 130000106,
            lblBtnStart = 130000107,
            lblBtnClose = 130000108,
            lblBtnOption = 130000141,
            lblBtnDeviceDetect = 130000140,

            // プログレス
            ProgressTitleLoadingSetupFile = 130001005,
            ProgressMessageLoadingSetupFile = 130001006,
        }

        /// <summary>
        /// The delegate types below let each UI method re-enter itself through Invoke with the same
        /// parameters when it is called from a worker thread.
        /// </summary>
        protected delegate void CallbackPopupMenuOnStart(TargetDevice typ);
        private delegate void DelegateAddDetectedInfomations(DeviceInfoBasic[] devInfos);
        private delegate void DelegateApplyResultToDeviceList2(DeviceInfoBasic deviceInfo, int nColNoResult, SystemAdmin.DelegateIsSuccess isSuccess);
        protected delegate void DelegateApplyResultToDeviceList3(DeviceInfoBasic deviceInfo, string serialNo, SystemAdmin.DelegateIsSuccess isSuccess);
        private delegate void DelegateChangeChkBxSelAll();
        private delegate bool DelegateCheckErrorTerminatedDevices();
        private delegate DeviceInfoBasic[] DelegateDetectDeviceInfoGet(object Devices);
        private delegate TargetDeviceInfo[] DelegateGetTargetDeviceInfoCollection(TargetDevice typ);
        private delegate void DelegateShowSelectedDeviceCount(int checkedDeviceCount);
        private delegate void DelegateTelnetPortNoClear();
        private delegate void DelegatebtnOpenDeviceInfoFile_Click(object sender, System.EventArgs e);

        /// <summary>
        /// Three default user name and password pairs matched by index; DetectDeviceInfoGet reads
        /// them for every detected device.
        /// </summary>
        private string[] m_defUserName = new string[3];
        private string[] m_defPassword = new string[3];

        /// <summary>
        /// Returns the array itself, so a caller can replace entries and change what
        /// DetectDeviceInfoGet assigns to devices detected afterwards.
        /// </summary>
        public string[] DefUserName
        {
            get { return m_defUserName; }
        }

        public string[] DefPassword
        {
            get { return m_defPassword; }
        }

        // MultiHAイコン表示機能のため
        public bool IsShowHttpIcon
        {
            get { return _isShowHttpIcon; }
            set { _isShowHttpIcon = value; }
        }


        #region [CmnMainFormWithDeviceList]CmnMainFormWithDeviceList() コンストラクタ：デザイナで生成されたUIオブジェクトの初期化
        /// <summary>
        /// This method creates the controls in this form.
        /// </summary>
        public CmnMainFormWithDeviceList()
        {
            #region 表示デバイス用リストビュー

            // デバイスコントロール[lstVwDevices]
            this.lstVwDevices = new System.Windows.Forms.ListView();
            // CheckBoxes with FullRowSelect lets each row be ticked on its own and selected by
            // clicking anywhere in it; the handlers wired below keep the ticks, the select-all
            // checkbox and the count label consistent.
            this.lstVwDevices.CheckBoxes = true;
            this.lstVwDevices.FullRowSelect = true;
            this.lstVwDevices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.lstVwDevices.HideSelection = false;
            this.lstVwDevices.Location = new System.Drawing.Point(1, 1);
            this.lstVwDevices.Name = "lstVwDevices";
            this.lstVwDevices.Size = new System.Drawing.Size(643, 269);
            this.lstVwDevices.TabIndex = 0;
            this.lstVwDevices.UseCompatibleStateImageBehavior = false;
            this.lstVwDevices.View = System.Windows.Forms.View.Details;
            this.lstVwDevices.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstVwDevices_MouseDoubleClick);
            this.lstVwDevices.SelectedIndexChanged += new System.EventHandler(this.lstVwDevices_SelectedIndexChanged);
            // The ItemChecked handler is stored before it is attached so later code can remove
            // this same instance while adding rows or changing many ticks at once.
            this.eventListViewItemChecked = new System.Windows.Forms.ItemCheckedEventHandler(this.lstVwDevices_ItemChecked);
            this.lstVwDevices.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstVwDevices_ItemCheck);
            this.lstVwDevices.ItemChecked += eventListViewItemChecked;
            // MouseDown records whether the press was a double click, and ItemCheck reads that
            // record to decide whether to invert a tick change.
            this.lstVwDevices.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstVwDevices_MouseDown);
            // Header clicks drive the sort cycle in lstViewDevices_ColumnClick.
            this.lstVwDevices.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstViewDevices_ColumnClick);

            // イメージのセット
            this.lstVwDevices.SmallImageList = CreateCommonImageList();


            // [すべて選択/すべて外す]チェックボックス
            this.chkBxSelAll = new System.Windows.Forms.CheckBox();
            this.chkBxSelAll.Location = new System.Drawing.Point(  9, 274);
            this.chkBxSelAll.Name = "chkBxSelAll";
            this.chkBxSelAll.Size = new System.Drawing.Size(400, 18);
            this.chkBxSelAll.TabIndex = 7;
            // Starts disabled; ChangeChkBxSelAll and btnOpenDeviceInfoFile_Click enable it, and
            // btnDel_Click disables it again when the list becomes empty.
            this.chkBxSelAll.Enabled = false;
            this.chkBxSelAll.Text = CmnForm.GetWord((int)eWordIDs.lblSelectDeselectAll);
            this.chkBxSelAll.UseVisualStyleBackColor = true;
            // Stored for the same masking reason as eventListViewItemChecked;
            // lstVwDevices_ItemChecked and the button handlers detach it before setting the
            // checkbox from code.
            this.eventChkBxSelAllCheckedChanged = new System.EventHandler(this.chkBxSelAll_CheckedChanged);
            this.chkBxSelAll.CheckedChanged += eventChkBxSelAllCheckedChanged;
            
            // [選択数:0]ラベル
            this.lblSelDeviceCnt = new System.Windows.Forms.Label();
            this.lblSelDeviceCnt.BackColor = System.Drawing.Color.FromArgb(197, 214, 238);
            this.lblSelDeviceCnt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSelDeviceCnt.Location = new System.Drawing.Point(476, 257);
            this.lblSelDeviceCnt.Name = "lblSelDeviceCnt";
            this.lblSelDeviceCnt.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblSelDeviceCnt.Size = new System.Drawing.Size(170, 18);
            this.lblSelDeviceCnt.TabIndex = 6;
            {
                // The label text is set only when a non-empty format is found, and the count
                // starts at 0 because no device is listed yet.
                string msg = CmnForm.GetWord((int)eWordIDs.lblNumOfSelectedWithNum);
                if (!string.IsNullOrEmpty(msg))
                {
                    this.lblSelDeviceCnt.Text = string.Format(null, msg, 0);
                }
            }
            this.lblSelDeviceCnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            #endregion

            this.btnOption = new System.Windows.Forms.Button();
            this.btnOption.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOption.Image = global::AcForms.Properties.Resources.Options;
            this.btnOption.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOption.Location = new System.Drawing.Point(665, 22);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(80, 23);
            this.btnOption.TabIndex = 1;
            this.btnOption.Text = CmnForm.GetWord((int)eWordIDs.lblBtnOption);
            this.btnOption.UseVisualStyleBackColor = true;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);

            this.btnSearch = new System.Windows.Forms.Button();
            this.btnSearch.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSearch.Location = new System.Drawing.Point(665, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = CmnForm.GetWord((int)eWordIDs.lblBtnDeviceDetect);
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);

            // ボタン：[追加]
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Location = new System.Drawing.Point(665, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = CmnForm.GetWord((int)eWordIDs.lblBtnAddToRefer);
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);

            // ボタン：[編集]
            this.btnEdt = new System.Windows.Forms.Button();
            this.btnEdt.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdt.Location = new System.Drawing.Point(665, 49);
            this.btnEdt.Name = "btnEdt";
            this.btnEdt.Size = new System.Drawing.Size(80, 23);
            this.btnEdt.TabIndex = 2;
            this.btnEdt.Text = CmnForm.GetWord((int)eWordIDs.lblBtnEditToRefer);
            this.btnEdt.UseVisualStyleBackColor = true;
            this.btnEdt.Click += new System.EventHandler(this.btnEdt_Click);

            // ボタン：[削除]
            this.btnDel = new System.Windows.Forms.Button();
            this.btnDel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDel.Location = new System.Drawing.Point(665, 86);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(80, 23);
            this.btnDel.TabIndex = 3;
            this.btnDel.Text = CmnForm.GetWord((int)eWordIDs.lblBtnDelete);
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);

            // ボタン：[開く...]
            this.btnOpenDeviceInfoFile = new System.Windows.Forms.Button();
            this.btnOpenDeviceInfoFile.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOpenDeviceInfoFile.Location = new System.Drawing.Point(651, 209);
            this.btnOpenDeviceInfoFile.Name = "btnOpen";
            this.btnOpenDeviceInfoFile.Size = new System.Drawing.Size(80, 23);
            this.btnOpenDeviceInfoFile.TabIndex = 4;
            this.btnOpenDeviceInfoFile.Text = CmnForm.GetWord((int)eWordIDs.lblBtnOpenToRefer);
            this.btnOpenDeviceInfoFile.UseVisualStyleBackColor = true;
            this.btnOpenDeviceInfoFile.Click += new System.EventHandler(this.btnOpenDeviceInfoFile_Click);

            // ボタン：[保存...]
            this.btnSaveDeviceInfoFile = new System.Windows.Forms.Button();
            this.btnSaveDeviceInfoFile.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSaveDeviceInfoFile.Location = new System.Drawing.Point(651, 246);
            this.btnSaveDeviceInfoFile.Name = "btnSave";
            this.btnSaveDeviceInfoFile.Size = new System.Drawing.Size(80, 23);
            this.btnSaveDeviceInfoFile.TabIndex = 5;
            this.btnSaveDeviceInfoFile.Text = CmnForm.GetWord((int)eWordIDs.lblBtnSaveToRefer);
            this.btnSaveDeviceInfoFile.UseVisualStyleBackColor = true;
            this.btnSaveDeviceInfoFile.Click += new System.EventHandler(this.btnSaveDeviceInfoFile_Click);

            #region Main画面(CM)のボタンコントロール

            // ボタン：[実行]
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStart.BackColor = System.Drawing.SystemColors.ButtonFace;
            // A button with DialogResult set closes a modal form with that result after its Click
            // handler runs, so Start ends with OK and Close with Cancel when the form is shown as
            // a dialog.
            this.btnStart.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnStart.Location = new System.Drawing.Point(  8,  7);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size( 80, 23);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = CmnForm.GetWord((int)eWordIDs.lblBtnStart);
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);

            // ボタン[閉じる]
            this.btnClose = new System.Windows.Forms.Button();
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point( 94,  7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size( 80, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = CmnForm.GetWord((int)eWordIDs.lblBtnClose);
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);

            #endregion

            // Needs For V3.9.0.0 No.19
            this.popupMenuImageList = new System.Windows.Forms.ImageList();
            // Added in TargetDevice order, All, Error, CheckedCheckBox, so btnStart_Click can
            // index the list with the enum value; Magenta pixels are drawn transparent.
            this.popupMenuImageList.Images.Add( global::AcForms.Properties.Resources.ALL, System.Drawing.Color.Magenta);
            this.popupMenuImageList.Images.Add( global::AcForms.Properties.Resources.StateNG, System.Drawing.Color.Magenta);
            this.popupMenuImageList.Images.Add( global::AcForms.Properties.Resources.CheckedBox, System.Drawing.Color.Magenta);

            // Pair index 0 is the default for most devices, index 1 for devices with DevType 0 and
            // index 2 for RemoteDisplayController devices, as DetectDeviceInfoGet chooses them.
            m_defUserName[0] = "admin";
            m_defUserName[1] = "ADMIN";
            m_defUserName[2] = "manager";

            m_defPassword[0] = "12345";
            m_defPassword[1] = "12345";
            m_defPassword[2] = "manager";

        }// End of CmnMainFormWithDeviceList()

        #endregion

        #region [CmnMainFormWithDeviceList]lstVwDevices_MouseDoubleClick()

        /// <summary>
        /// Toggles the first selected row; any exception is swallowed, and _doubleClicked is
        /// cleared afterwards so later single clicks are no longer inverted by
        /// lstVwDevices_ItemCheck.
        /// </summary>
        protected virtual void lstVwDevices_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                System.Windows.Forms.ListView lstVwDevs = (System.Windows.Forms.ListView)sender;
                if (1 <= lstVwDevs.SelectedItems.Count)
                {
                    // This assignment raises ItemCheck while _doubleClicked is still true, so the
                    // requested value passes through the inversion in lstVwDevices_ItemCheck.
                    lstVwDevs.SelectedItems[0].Checked = !lstVwDevs.SelectedItems[0].Checked;             //ベースクラスでFalse-->Trueの処理をしているため
                }
            }
            catch (System.Exception)
            {
                // 例外は無視
            }
            _doubleClicked = false;

        }// End of lstVwDevices_MouseDoubleClick()


        #endregion

        #region [CmnMainFormWithDeviceList]lstVwDevices_SelectedIndexChanged()

        /// <summary>
        /// Empty hook for derived forms; the base form does nothing when the selection changes.
        /// </summary>
        protected virtual void lstVwDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region ［CmnMainFormWithDeviceList］GetCheckedItemCount()

        /// <summary>
        /// リストビューコントロールの指定した項目のチェックボックスがチェックされているかどうかを確認する
        /// </summary>
        /// <returns></returns>
        private int GetCheckedItemCount()
        {
            // Counts ticked rows by scanning every item, so each call is linear in the list size;
            // null entries are skipped, and the result feeds the count label and the select-all
            // state.
            int nCheckedDeviceCount = 0;
            foreach (System.Windows.Forms.ListViewItem item in lstVwDevices.Items)
            {
                if ((null != item)
                    && item.Checked)
                {
                    nCheckedDeviceCount ++;
                }
            }
            return nCheckedDeviceCount;
        }

        #endregion

        #region [CmnMainFormWithDeviceList]chkBxSelAll_CheckedChanged()

        /// <summary>
        /// [すべて選択/すべて外す]チェックボックスチェック状態変更時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void chkBxSelAll_CheckedChanged(object sender, EventArgs e)
        {
            // Only a fully Checked state ticks devices; Unchecked and Indeterminate both clear
            // them, so the select-all box never re-applies a partial selection.
            bool bNewChecked = false;           // 設定可能なデバイスにセットする新しいチェック状態
            if (CheckState.Checked == chkBxSelAll.CheckState)
            {
                bNewChecked = true;
            }
            else if (CheckState.Unchecked == chkBxSelAll.CheckState)
            {
                bNewChecked = false;
            }
            else
            {
                bNewChecked = false;
            }

            // チェック状態変更イベントをマスク
            lstVwDevices.ItemChecked -= this.eventListViewItemChecked;
            // ItemChecked stays detached for this loop so lstVwDevices_ItemChecked does not run
            // once per row and reset this checkbox part way through; it is attached again right
            // after.
            foreach (ListViewItem item in lstVwDevices.Items)
            {
                // 設定不可なデバイスをチェック済みに設定しない：リストビューの背景が表示不可色ならFalse
                if (Color.LightSteelBlue == item.BackColor)
                {
                    // A LightSteelBlue background marks a row that must not be targeted, so it is
                    // left unticked whatever the new state.
                    item.Checked = false;       // 表示不可なデバイスは 未チェック = 対象外
                }
                else
                {
                    // 設定可能なデバイスをチェック状態の変化に合わせる
                    item.Checked = bNewChecked;
                }
            }
            // チェック状態変更イベントをマスク解除
            lstVwDevices.ItemChecked += this.eventListViewItemChecked;

            // [選択数:n]ラベル
            int nCntCheckedItem = GetCheckedItemCount();
            // The count is recomputed after the loop because blocked rows stay unticked; for
            // example, select-all on 5 rows with 1 blocked row shows 4.
            ShowSelectedDeviceCount(nCntCheckedItem);
        }

        #endregion

        #region [CmnMainFormWithDeviceList]lstVwDevices_ItemCheck()

        /// <summary>
        /// ラベルクリック，ダブルクリック対応
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstVwDevices_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (null == e)
            {
                throw new ArgumentNullException("e");
            }

            // While a double click is in progress every requested change is flipped, whether it
            // comes from the control or from code.
            if (_doubleClicked)
            {
                if (e.NewValue == System.Windows.Forms.CheckState.Checked)
                {
                    e.NewValue = System.Windows.Forms.CheckState.Unchecked;
                }
                else
                {
                    e.NewValue = System.Windows.Forms.CheckState.Checked;
                }
            }
            else
            {
                // With Ctrl or Shift held the request is flipped too; a tick toggle asks for the
                // opposite of the current state, so flipping it leaves the row as it was.
                // ModifierKeys is read live, so a tick set from code while a modifier is held is
                // flipped as well.
                if (Keys.Control == (ModifierKeys & Keys.Control) || Keys.Shift == (ModifierKeys & Keys.Shift))
                {
                    if (e.NewValue == System.Windows.Forms.CheckState.Checked)
                    {
                        e.NewValue = System.Windows.Forms.CheckState.Unchecked;
                    }
                    else
                    {
                        e.NewValue = System.Windows.Forms.CheckState.Checked;
                    }
                }
            }
        }

        #endregion

        #region [CmnMainFormWithDeviceList]lstVwDevices_ItemChecked()

        /// <summary>
        /// デバイスコントロールのデバイス表示行のチェック状態が変更された時
        /// </summary>
        protected void lstVwDevices_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (null == e)
            {
                throw new ArgumentNullException("e");
            }
            // The count is taken before a blocked row is unticked below, and that early-return
            // path updates neither the select-all box nor the label.
            int nCheckedItems = GetCheckedItemCount();

            // ＜チェック状態のチェック＞
            // [すべて選択/すべて外す]のチェック状態イベントをマスク
            chkBxSelAll.CheckedChanged -= this.eventChkBxSelAllCheckedChanged;

            // 画面の背景色がチェック不可Colorならチェックを外す
            if (Color.LightSteelBlue == e.Item.BackColor)
            {
                // The handler is attached again before unticking so it is not left masked; setting
                // Checked to false raises ItemChecked again for this row.
                chkBxSelAll.CheckedChanged += this.eventChkBxSelAllCheckedChanged;
                e.Item.Checked = false;
                return;
            }

            // ＜[すべて選択/すべて外す]のチェック状態の設定＞
            if (0 == nCheckedItems)
            {
                // チェックされている項目がなければ全て外すの状態にして終了
                chkBxSelAll.Checked = false;   // 未チェック
                chkBxSelAll.CheckState = CheckState.Unchecked;
            }
            else
            {
                // CheckState is assigned after Checked and decides the final look; for example 3
                // of 5 rows ticked gives Indeterminate, 5 of 5 gives Checked and 0 gives
                // Unchecked.
                chkBxSelAll.Checked = true;

                // 項目数の数とチェック済み項目が一致する場合 ⇒ [全て選択]チェック
                // 一致しない場合 ⇒ ｎ/m が保持されるように 不定[0.5]　チェック
                if (nCheckedItems == this.lstVwDevices.Items.Count)
                {
                    chkBxSelAll.CheckState = CheckState.Checked;       // チェック済み
                }
                else
                {
                    chkBxSelAll.CheckState = CheckState.Indeterminate; // 不定[0.5]
                }
            }
            // [すべて選択/すべて外す]のチェック状態イベントをマスク解除
            chkBxSelAll.CheckedChanged += this.eventChkBxSelAllCheckedChanged;

            // [選択数:n]ラベル
            ShowSelectedDeviceCount(nCheckedItems);
        }

        #endregion

        #region [CmnMainFormWithDeviceList]btnSearch_Click()

        protected virtual void btnSearch_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region [CmnMainFormWithDeviceList]btnOption_Click()

        protected virtual void btnOption_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region [CmnMainFormWithDeviceList]btnAdd_Click()

        /// <summary>
        /// 任意のデバイスが追加された時のアクション
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void btnAdd_Click(object sender, EventArgs e)
        {
            // [すべて選択/すべて外す]のCheckState修正
            ChangeChkBxSelAll();
        }
        #endregion

        /// <summary>
        /// Brings the select-all checkbox and count label in line with the current ticks: it
        /// enables the checkbox, chooses Checked, Unchecked or Indeterminate with CheckedChanged
        /// detached so no mass re-tick happens, and marks the settings as modified. From a worker
        /// thread it re-runs itself on the UI thread through Invoke.
        /// </summary>
        protected void ChangeChkBxSelAll()
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateChangeChkBxSelAll(ChangeChkBxSelAll));
                return;
            }

            // チェック状態の取得
            int nCntCheckedItem = GetCheckedItemCount();

            // [すべて選択/すべて外す]のCheckState修正
            chkBxSelAll.Enabled = true;
            chkBxSelAll.CheckedChanged -= this.eventChkBxSelAllCheckedChanged;
            // On an empty list, 0 ticked equals 0 items, so this branch is taken and the box shows
            // Checked.
            if (nCntCheckedItem == lstVwDevices.Items.Count)
            {
                chkBxSelAll.Checked = true;
                chkBxSelAll.CheckState = CheckState.Checked;
            }
            else
            {
                if (0 == nCntCheckedItem)
                {
                    // CheckState is assigned after Checked, so it is the state that remains; for
                    // example 2 of 4 ticked ends Indeterminate.
                    chkBxSelAll.Checked = true;
                    chkBxSelAll.CheckState = CheckState.Unchecked;
                }
                else
                {
                    chkBxSelAll.Checked = true;
                    chkBxSelAll.CheckState = CheckState.Indeterminate;
                }
            }
            chkBxSelAll.CheckedChanged += this.eventChkBxSelAllCheckedChanged;

            // [選択数:n]ラベル
            ShowSelectedDeviceCount(nCntCheckedItem);

            // Set on every call, whether or not the tick counts changed.
            SettingModifyFlag = true;
        }

        #region [CmnMainFormWithDeviceList]btnEdt_Click()

        /// <summary>
        /// 編集ボタンクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void btnEdt_Click(object sender, EventArgs e)
        {
            // エラーが発生しているかどうかチェック
            ExistErrorTerminatedDevices = CheckErrorTerminatedDevices();
        }

        #endregion

        #region [CmnMainFormWithDeviceList]btnDel_Click()

        /// <summary>
        /// [削除]ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void btnDel_Click(object sender, EventArgs e)
        {
            // 検知失敗デバイスの存在チェック
            this.flagExistErrorTerminatedDevices = false;
            // チェックボックスの選択件数取得
            int nCntCheckedItem = GetCheckedItemCount();

            // [すべて選択/すべて外す]チェックボックスの設定
            this.chkBxSelAll.CheckedChanged -= eventChkBxSelAllCheckedChanged;
            // With rows present, the error flag is rebuilt by looking for icon index 2, which
            // ApplyResultToDeviceList gives failed devices, and the select-all state follows the
            // tick count; with no rows, the checkbox is disabled and cleared.
            if (0 < lstVwDevices.Items.Count)
            {
                // 検知失敗デバイスの存在チェック
                foreach (System.Windows.Forms.ListViewItem item in lstVwDevices.Items)
                {
                    if (2/*失敗*/ == item.ImageIndex)
                    {
                        this.flagExistErrorTerminatedDevices = true;
                        break;
                    }
                }
                if (0 == nCntCheckedItem)
                {
                    this.chkBxSelAll.CheckState = CheckState.Unchecked;
                }
                else
                {
                    if (nCntCheckedItem == lstVwDevices.Items.Count)
                    {
                        this.chkBxSelAll.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        this.chkBxSelAll.CheckState = CheckState.Indeterminate;
                    }
                }
            }
            else
            {
                this.chkBxSelAll.Enabled = false;
                this.chkBxSelAll.CheckState = CheckState.Unchecked;
            }
            this.chkBxSelAll.CheckedChanged += eventChkBxSelAllCheckedChanged;

            // [選択数:n]ラベル
            ShowSelectedDeviceCount(nCntCheckedItem);
        }

        #endregion

        #region [CmnMainFormWithDeviceList]btnOpenDeviceInfoFile_Click()

        // [報知動作状態確認ファイル]を開く...
        protected virtual void btnOpenDeviceInfoFile_Click(object sender, EventArgs e)
        {
            // Re-runs on the UI thread with the same sender and arguments when invoked from a
            // worker thread.
            if (InvokeRequired)
            {
                Invoke(new DelegatebtnOpenDeviceInfoFile_Click(btnOpenDeviceInfoFile_Click), sender, e);
                return;
            }

            // 全てのデバイスをチェックする。
            this.chkBxSelAll.Checked = true;
            // Setting Checked to true while the handler is attached runs
            // chkBxSelAll_CheckedChanged and ticks every row not marked LightSteelBlue, but only
            // when the box was Unchecked, because an Indeterminate box already reports Checked as
            // true and raises no CheckedChanged; CheckState then gives the fully checked look.
            this.chkBxSelAll.CheckState = CheckState.Checked;
            // 印象されているデバイスの数を取得する。
            int nCntCheckedItem = GetCheckedItemCount();
            // 印象されているデバイスの数を設定する。
            ShowSelectedDeviceCount(nCntCheckedItem);

            // Clearing the flag disables the error entry of the Start menu until new failures are
            // recorded.
            this.flagExistErrorTerminatedDevices = false;

            // 全てのデバイスは 設定可能を判断しない
            // 全てのデバイスをチェック可能に変更する。
            this.chkBxSelAll.Enabled = true;
        }

        #endregion

        #region [CmnMainFormWithDeviceList]btnSaveDeviceInfoFile_Click()

        /// <summary>
        /// 報知動作確認ファイルを保存ボタンクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void btnSaveDeviceInfoFile_Click(object sender, System.EventArgs e)
        {
        }
    
        #endregion

        #region [CmnMainFormWithDeviceList]btnStart_Click()

        /// <summary>
        /// 実行ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void btnStart_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem ToolStripMItem = null;

            // A new menu is built on every click so each entry's enabled state reflects the ticks
            // and the error flag at that moment.
            ContextMenuStrip popupMenu = new ContextMenuStrip();

            // Each entry carries its TargetDevice in Tag and shows the image at the matching
            // index, and both entries share one click handler.
            ToolStripMItem = new ToolStripMenuItem(CmnForm.GetWord((int)eWordIDs.msgTargetCheckboxSelected), popupMenuImageList.Images[(int)TargetDevice.CheckedCheckBox]);
            ToolStripMItem.Click += new System.EventHandler(this.OnSelectedPopupMenuOnStartButton);
            ToolStripMItem.Tag = TargetDevice.CheckedCheckBox;
            int nCheckedItems = GetCheckedItemCount();
            // The count is never negative, so the entry is disabled exactly when nothing is
            // ticked.
            if (0 >= nCheckedItems)
            {
                ToolStripMItem.Enabled = false;
            }
            popupMenu.Items.Add(ToolStripMItem);

            ToolStripMItem = new ToolStripMenuItem(CmnForm.GetWord((int)eWordIDs.msgTargetErrorDevices), popupMenuImageList.Images[(int)TargetDevice.Error]);
            ToolStripMItem.Click += new System.EventHandler(this.OnSelectedPopupMenuOnStartButton);
            ToolStripMItem.Tag = TargetDevice.Error;
            // Follows the stored error flag, which is not recomputed here.
            ToolStripMItem.Enabled = ExistErrorTerminatedDevices;
            popupMenu.Items.Add(ToolStripMItem);

            // The menu opens at the mouse position converted to this form's client coordinates.
            popupMenu.Show(this, PointToClient(System.Windows.Forms.Cursor.Position));
        }

        #endregion

        #region ［close］btnClose_Click()

        /// <summary>
        /// [閉じる]ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
     
        /// <summary>
        /// Handles both Start-menu entries: it remembers the chosen TargetDevice in
        /// targetDeviceType for the TargetDeviceType property, then passes it to the callback when
        /// a derived form has set one.
        /// </summary>
        private void OnSelectedPopupMenuOnStartButton(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripMenuItem ToolStripMItem = (System.Windows.Forms.ToolStripMenuItem)sender;

            this.targetDeviceType = (TargetDevice)ToolStripMItem.Tag;
            if ((null != this.callBackPopupMenuOnStartDeviceApproach))
            {
                this.callBackPopupMenuOnStartDeviceApproach((TargetDevice)ToolStripMItem.Tag);
            }
        }

        /// <summary>
        /// Method: 検知したデバイスにコマンド実行結果を反映する
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="nColNoResult">メッセージを表示する列数</param>
        protected void ApplyResultToDeviceList(DeviceInfoBasic deviceInfo, int nColNoResult, SystemAdmin.DelegateIsSuccess isSuccess)
        {
            // Re-enters on the UI thread through Invoke when called from a worker thread, then
            // returns so the work is done only once.
            if (base.InvokeRequired)
            {
                base.Invoke(new DelegateApplyResultToDeviceList2(ApplyResultToDeviceList), deviceInfo, nColNoResult, isSuccess);
                return;
            }
            // A null record and an address missing from the IPv4 table are both ignored, so
            // results for devices not in the list are dropped without notice.
            if (null == deviceInfo)
            {
                return;
            }

            if (false == m_IPv4ListItemHash.ContainsKey(ConvertIp.ToInt(deviceInfo.IpAddress)))
            {
                return;
            }

            string msg;

            // Rows are found by the address converted to an integer, the same key
            // AddDetectedInfomations stores.
            ListViewItem LvtItem = m_IPv4ListItemHash[ConvertIp.ToInt(deviceInfo.IpAddress)];
            // isSuccess comes from the caller and decides how the result code is read. Success
            // gets m_OkTextColor and icon 1; failure gets red and icon 2, which
            // GetTargetDeviceInfoCollection(Error) and CheckErrorTerminatedDevices look for, and
            // sets the error flag.
            if (isSuccess(deviceInfo.Result))
            {
                LvtItem.ForeColor = m_OkTextColor;
                LvtItem.ImageIndex = 1;
            }
            else
            {
                this.flagExistErrorTerminatedDevices = true;
                LvtItem.ForeColor = System.Drawing.Color.Red;
                LvtItem.ImageIndex = 2;
            }

            // MAC, version and model columns are overwritten only with non-empty values, so a
            // reply that lacks them keeps what the row already showed.
            if (false == string.IsNullOrEmpty(ConvertMAC.ToString(deviceInfo.MacAddr)))
            {
                LvtItem.SubItems[3].Text = ConvertMAC.ToString(deviceInfo.MacAddr, "-");
            }
            if (false == string.IsNullOrEmpty(deviceInfo.Version))
            {
                LvtItem.SubItems[4].Text = deviceInfo.Version;
            }
            if (false == string.IsNullOrEmpty(deviceInfo.ModelName))
            {
                LvtItem.SubItems[2].Text = deviceInfo.ModelName;
            }

            // ChangeErrorText turns the result code into text, which goes into the column the
            // caller names.
            msg = ChangeErrorText(deviceInfo.Result);
            LvtItem.SubItems[nColNoResult].Text = msg;
            if (null != LvtItem.Tag)
            {
                // The tag is updated only when its exact runtime type is DeviceInfoBasic or
                // TargetDeviceInfo; because the check compares GetType, other subclasses are left
                // untouched.
                if ((typeof(DeviceInfoBasic) == LvtItem.Tag.GetType()) || typeof(TargetDeviceInfo) == LvtItem.Tag.GetType())
                {
                    DeviceInfoBasic deviceInfoLvt = (DeviceInfoBasic)LvtItem.Tag;
                    deviceInfoLvt.Result = deviceInfo.Result;
                    deviceInfoLvt.DevType = deviceInfo.DevType;
                    deviceInfoLvt.ModelNo = deviceInfo.ModelNo;
                    deviceInfoLvt.MacAddr = deviceInfo.MacAddr;
                    deviceInfoLvt.Version = deviceInfo.Version;
                    deviceInfoLvt.SerialNo = deviceInfo.SerialNo;
                }
            }
            // Both lookup tables are then pointed at this row, replacing any earlier entry under
            // the same MAC or address, so later lookups by either key find it.
            string macHashKey = ConvertMAC.ToString(deviceInfo.MacAddr);
            if (null != m_MacListItemHash)
            {
                if (m_MacListItemHash.ContainsKey(macHashKey))
                {
                    m_MacListItemHash.Remove(macHashKey);
                    m_MacListItemHash.Add(macHashKey, LvtItem);
                }
                else
                {
                    m_MacListItemHash.Add(macHashKey, LvtItem);
                }
            }
            int iv4HashKey = ConvertIp.ToInt(deviceInfo.IpAddress.GetAddressBytes());
            if (null != m_IPv4ListItemHash)
            {
                m_IPv4ListItemHash.Remove(iv4HashKey);
                m_IPv4ListItemHash.Add(iv4HashKey, LvtItem);
            }
            // Redraws the failover icons in the model column because the row's data may have
            // changed.
            ShowIconModelColumn();
        }

        /// <summary>
        /// Method: 検知したデバイスにコマンド実行結果を反映する
        /// MultiHA対応：端末検知時のシリアルNo情報を反映する
        /// </summary>
        protected virtual void ApplyResultToDeviceList(DeviceInfoBasic deviceInfo, string serialNo, SystemAdmin.DelegateIsSuccess isSuccess)
        {
            // Variant that also records the serial number from detection; unlike the column-number
            // overload it overwrites the MAC, version and model columns even with empty values,
            // and it always writes the result text into column 10.
            if (base.InvokeRequired)
            {
                base.Invoke(new DelegateApplyResultToDeviceList3(ApplyResultToDeviceList), deviceInfo, serialNo, isSuccess);
                return;
            }
            if (false == m_IPv4ListItemHash.ContainsKey(ConvertIp.ToInt(deviceInfo.IpAddress)))
            {
                return;
            }
            ListViewItem LvtItem = m_IPv4ListItemHash[ConvertIp.ToInt(deviceInfo.IpAddress)];
            if (isSuccess(deviceInfo.Result))
            {
                LvtItem.ForeColor = m_OkTextColor;
                LvtItem.ImageIndex = 1;
            }
            else
            {
                this.flagExistErrorTerminatedDevices = true;
                LvtItem.ForeColor = System.Drawing.Color.Red;
                LvtItem.ImageIndex = 2;
            }

            // Columns 2 to 5 hold model, MAC, version and serial, matching the order
            // CreateListViewByDevInfo builds.
            LvtItem.SubItems[3].Text = ConvertMAC.ToString(deviceInfo.MacAddr, "-");
            LvtItem.SubItems[4].Text = deviceInfo.Version;
            LvtItem.SubItems[2].Text = deviceInfo.ModelName;
            // multiHA対応
            LvtItem.SubItems[5].Text = serialNo;

            string msg = ChangeErrorText(deviceInfo.Result);
            // Column 10 is the empty result column that CreateListViewByDevInfo appends last.
            LvtItem.SubItems[10].Text = msg;
            if (null != LvtItem.Tag)
            {
                // A DeviceInfoBasic tag takes its serial from deviceInfo, while a TargetDeviceInfo
                // tag gets the serialNo argument, so the two tag types can end up with different
                // serials for the same reply.
                if (typeof(DeviceInfoBasic) == LvtItem.Tag.GetType())
                {
                    DeviceInfoBasic deviceInfoLvt = (DeviceInfoBasic)LvtItem.Tag;
                    deviceInfoLvt.Result = deviceInfo.Result;
                    deviceInfoLvt.DevType = deviceInfo.DevType;
                    deviceInfoLvt.ModelName = deviceInfo.ModelName;
                    deviceInfoLvt.ModelNo = deviceInfo.ModelNo;
                    deviceInfoLvt.MacAddr = deviceInfo.MacAddr;
                    deviceInfoLvt.Version = deviceInfo.Version;
                    deviceInfoLvt.SerialNo = deviceInfo.SerialNo;
                }
                else if (typeof(TargetDeviceInfo) == LvtItem.Tag.GetType())
                {
                    TargetDeviceInfo deviceInfoLvt = (TargetDeviceInfo)LvtItem.Tag;
                    deviceInfoLvt.Result = deviceInfo.Result;
                    deviceInfoLvt.DevType = deviceInfo.DevType;
                    deviceInfoLvt.ModelName = deviceInfo.ModelName;
                    deviceInfoLvt.ModelNo = deviceInfo.ModelNo;
                    deviceInfoLvt.MacAddr = deviceInfo.MacAddr;
                    deviceInfoLvt.Version = deviceInfo.Version;
                    // multiHA対応：検知 serialNo有無
                    deviceInfoLvt.SerialNo = serialNo;
                }
            }
            // Rebinds both lookup tables to this row, as the other overload does.
            string macHashKey = ConvertMAC.ToString(deviceInfo.MacAddr);
            if (null != m_MacListItemHash)
            {
                if (m_MacListItemHash.ContainsKey(macHashKey))
                {
                    m_MacListItemHash.Remove(macHashKey);
                    m_MacListItemHash.Add(macHashKey, LvtItem);
                }
                else
                {
                    m_MacListItemHash.Add(macHashKey, LvtItem);
                }
            }
            int iv4HashKey = ConvertIp.ToInt(deviceInfo.IpAddress.GetAddressBytes());
            if (null != m_IPv4ListItemHash)
            {
                m_IPv4ListItemHash.Remove(iv4HashKey);
                m_IPv4ListItemHash.Add(iv4HashKey, LvtItem);
            }
            ShowIconModelColumn();
        }
     
        #region [CmnMainFormWithDeviceList]GetTargetInfoCollection()

        /// <summary>
        /// デバイス情報リストボックス上のチェックボックスの状態を調べ、
        /// 状態の合致しているアイテムのデバイス情報を取得する。
        /// </summary>
        protected TargetDeviceInfo[] GetTargetDeviceInfoCollection(TargetDevice typ)
        {
            // When called from a worker, it runs itself on the UI thread and returns the array
            // from that call.
            if (base.InvokeRequired)
            {
                return (TargetDeviceInfo[])(base.Invoke(new DelegateGetTargetDeviceInfoCollection(GetTargetDeviceInfoCollection), typ));
            }
            int nCntItem = lstVwDevices.Items.Count;

            // 選択アイテムがない場合
            if (0 >= nCntItem)
            {
                // An empty list returns null, whereas a non-empty list with no matching rows
                // returns an empty array, so callers need to handle both.
                return null;
            }
            List<TargetDeviceInfo> targetDevices = new List<TargetDeviceInfo>();
            TargetDeviceInfo devTarget = null;
            // All takes every row, CheckedCheckBox takes ticked rows, and Error takes rows with
            // icon index 2 whatever their tick. Example: rows A (ticked, icon 1), B (unticked,
            // icon 2) and C (ticked, icon 2) give A and C for CheckedCheckBox, B and C for Error,
            // and A, B and C for All.
            for (int i = 0; i < nCntItem; i++)
            {
                // チェックボックスが、選択されているアイテム以外はスルーする。
                if (TargetDevice.CheckedCheckBox == typ)
                {
                    if (!lstVwDevices.Items[i].Checked)
                    {
                        continue;
                    }
                }
                else if ((TargetDevice.Error == typ) && (2 != lstVwDevices.Items[i].ImageIndex))
                {
                    continue;
                }
                // Returns the row's own tag object, so changes a caller makes to it are seen by
                // the list and by ApplyResultToDeviceList.
                devTarget = (TargetDeviceInfo)lstVwDevices.Items[i].Tag;
                targetDevices.Add(devTarget);
            }

            return targetDevices.ToArray();
        }

        #endregion

        #region ［CmnMainFormWithDeviceList］DetectDeviceInfoGet(): 対象の機種名とIPアドレスに設定されているMACアドレスの取得

        protected DeviceInfoBasic[] DetectDeviceInfoGet(object Devices)
        {
            // Calls from other threads are forwarded to the UI thread through Invoke and return
            // that call's result.
            if (base.InvokeRequired)
            {
                return (DeviceInfoBasic[])(base.Invoke(new DelegateDetectDeviceInfoGet(DetectDeviceInfoGet), Devices));
            }

            Hashtable ht = null;
            // Devices must be a Hashtable whose values are DetectedDeviceInfoCamera; another type
            // makes a cast throw, while null returns null.
            ht = (Hashtable)Devices;

            DetectedDeviceInfoCamera info = null;

            // These two are declared outside the loop and passed by ref, so their values carry
            // over from one record to the next.
            int modelNameToDevType = -1;
            int modelNameToModelNo = 0;

            int ftpDefPort = 21;
            int telnetDefPort = 23;

            string defUserName = "admin";
            string defUserNameADMIN = "ADMIN";
            string defUserNameManager = "manager";
            string defPassword = "12345";
            string defPasswordADMIN = "12345";
            string defPasswordManager = "manager";
            DeviceInfoBasic[] deviceInfo = null;
            // The form's arrays replace the local literals above, so changes made through
            // DefUserName and DefPassword take effect here.
            defUserName = DefUserName[0];
            defUserNameADMIN = DefUserName[1];
            defUserNameManager = DefUserName[2];
            defPassword = DefPassword[0];
            defPasswordADMIN = DefPassword[1];
            defPasswordManager = DefPassword[2];

            if (null == ht)
            {
                return null;
            }
            int nCnt = 0;
            // One output record per table entry, in the Hashtable's enumeration order, which is
            // unordered and so need not follow detection order.
            deviceInfo = new DeviceInfoBasic[ht.Count];

            foreach (DictionaryEntry di in ht)
            {
                info = (DetectedDeviceInfoCamera)di.Value;
                deviceInfo[nCnt] = new DeviceInfoBasic();
                // ChangeModelNo maps the reported model name to a device type and model number;
                // when it fails, both are set to -1.
                if (DeviceInfoBasic.ChangeModelNo(info.ModelName, ref modelNameToDevType, ref modelNameToModelNo))
                {
                    deviceInfo[nCnt].DevType = modelNameToDevType;
                    deviceInfo[nCnt].ModelNo = modelNameToModelNo;
                }
                else
                {
                    deviceInfo[nCnt].DevType = -1;
                    deviceInfo[nCnt].ModelNo = -1;
                }

                // For DevType 0 the displayed name is rebuilt from the model number through the
                // recorder table rather than copied from the report.
                if (0 == deviceInfo[nCnt].DevType)
                {
                    // 機種名に＊や(n)が付いている場合は、そのままセットしない。
                    string modelName = string.Empty;
                    DeviceInfoBasic.ChangeModelNoToModelName(eSaDeviceKinds.Recorder, deviceInfo[nCnt].ModelNo, ref modelName);
                    deviceInfo[nCnt].ModelName = modelName;
                }
                else
                {
                    deviceInfo[nCnt].ModelName = info.ModelName;
                }

                // For model number 13 or any model IsNwdrModel accepts, the last MAC byte is
                // raised by one through a 4-byte int. On a little-endian machine only the low byte
                // is written back, so 0x3F becomes 0x40 and 0xFF wraps to 0x00 with no carry into
                // byte 4.
                if ((13 == deviceInfo[nCnt].ModelNo) || (AcDocument.SADeviceProperty.IsNwdrModel((ModelRecorder)Enum.ToObject(typeof(ModelRecorder), deviceInfo[nCnt].ModelNo))))
                {
                    byte macBase = info.MacAddr[5];
                    byte[] macBaseBuf = new byte[4] { macBase, 0x00, 0x00, 0x00 };
                    int macHex = BitConverter.ToInt32(macBaseBuf, 0);
                    byte[] macBuf = BitConverter.GetBytes((macHex + 1));
                    deviceInfo[nCnt].MacAddr = info.MacAddr;
                    deviceInfo[nCnt].MacAddr[5] = macBuf[0];
                }
                else
                {
                    deviceInfo[nCnt].MacAddr = info.MacAddr;
                }
                // DevType 0 gets pair 1, RemoteDisplayController gets pair 2, and every other
                // device, including the RecorderPlayer case with model 193, gets pair 0.
                if (0 == deviceInfo[nCnt].DevType)
                {
                    //  とりあえず、スイッチャーADMIN
                    deviceInfo[nCnt].UserName = defUserNameADMIN;
                    deviceInfo[nCnt].Password = defPasswordADMIN;
                }
                else if (eSaDeviceKinds.RemoteDisplayController == (eSaDeviceKinds)deviceInfo[nCnt].DevType)
                {
                    deviceInfo[nCnt].UserName = defUserNameManager;
                    deviceInfo[nCnt].Password = defPasswordManager;
                }
                else if ((((int)eSaDeviceKinds.RecorderPlayer) == modelNameToDevType) && (193 == deviceInfo[nCnt].ModelNo))
                {
                    // AK-HRD1000は、admin/12345 固定(システム構築ガイド_Ver1.2.1　pp107)
                    deviceInfo[nCnt].UserName = defUserName;
                    deviceInfo[nCnt].Password = defPassword;
                }
                else
                {
                    deviceInfo[nCnt].UserName = defUserName;
                    deviceInfo[nCnt].Password = defPassword;
                }
                // FTP and Telnet ports are fixed at the standard 21 and 23, while the HTTP port,
                // the address and the HTTPS state come from the detection record.
                deviceInfo[nCnt].HttpPort = info.HttpPortNo;
                deviceInfo[nCnt].IpAddress = new IPAddress(ConvertIp.ToByteArray(info.IpAddr));
                deviceInfo[nCnt].FtpPort = ftpDefPort;
                deviceInfo[nCnt].TelnetPort = telnetDefPort;

                // プロトコルから「VER」「シリアルナンバー」は取得しない
                deviceInfo[nCnt].Version = string.Empty;
                deviceInfo[nCnt].SerialNo = string.Empty;
                deviceInfo[nCnt].Https = info.HttpsState;

                nCnt++;
            }

            return deviceInfo;
        }
        #endregion

        #region [CmnMainFormWithDeviceList]AddDetectedInfomations() thNetworkTable;検知したデバイスの情報を追加

        /// <summary>
        /// 引数で渡された情報を元にリストに表示する。
        /// 表示内容はMACアドレスを元に会えるアイテムがあれば取って返す。
        /// 変わってthemselvesのＩＰアドレスが一致する項目へ。
        /// </summary>
        /// <param name="devInfos">デバイス情報のリスト</param>
        protected void AddDetectedInfomations(DeviceInfoBasic[] devInfos)
        {
            // Runs itself on the UI thread when called from a worker, because it adds and removes
            // list rows.
            if (base.InvokeRequired)
            {
                base.Invoke(new DelegateAddDetectedInfomations(AddDetectedInfomations), devInfos);
                return;
            }

            // New rows are numbered after the current last row, while replaced rows keep their old
            // position number.
            int itemNo = this.lstVwDevices.Items.Count + 1;
            int ivArrNo;
            string hashKeyMacAddr;

            ListViewItem lstItemTmp = null;
            List<ListViewItem> lvtItemList = new List<ListViewItem>();

            List<DeviceInfoBasic> devInfosAddItemList = new List<DeviceInfoBasic>();
            string addedMacAddr = String.Empty;
            string chkMacAddr = String.Empty;

            // 検知した端末からアドレス重複の端末を除外する
            // 検知した端末の数文ループする
            for (int i = 0; i < devInfos.Length; i++)
            {
                // 端末情報の追加対象にする端末の候補としてから、比較する。
                addedMacAddr = ConvertMAC.ToString(devInfos[i].MacAddr);
                // A record is kept only if no later record has the same MAC, so the last of each
                // duplicate wins; for example MACs A, B, A keep B and the second A.
                bool macAddrDouble = false;
                for (int j = i + 1; j < devInfos.Length; j++)
                {
                    chkMacAddr = ConvertMAC.ToString(devInfos[j].MacAddr);
                    if (0 == String.Compare(addedMacAddr, chkMacAddr))
                    {
                        macAddrDouble = true;
                    }
                }
                if (!macAddrDouble)
                {
                    devInfosAddItemList.Add(devInfos[i]);
                }
            }
            // devInfos now refers to the filtered copy; the caller's array is not changed.
            devInfos = devInfosAddItemList.ToArray();

            int lstitemCount = this.lstVwDevices.Items.Count;
            // Snapshot of the row tags taken before any row is removed below, so k always indexes
            // the original order and k + 1 is the row's old number.
            DeviceInfoBasic[] devInfosTmp = new DeviceInfoBasic[lstitemCount];
            for (int i = 0; i < lstitemCount; ++i)
            {
                devInfosTmp[i] = (DeviceInfoBasic)this.lstVwDevices.Items[i].Tag;
            }

            for (int i = devInfos.Length, j = 0; j < i; j++)
            {
                // Each record is matched first by MAC and then by address. A MAC match, or an
                // address match on a row whose MAC column is empty, replaces that row; an address
                // match on a row that already shows a MAC adds a new row, and so does a record
                // that matches nothing.
                hashKeyMacAddr = ConvertMAC.ToString(devInfos[j].MacAddr);
                ivArrNo = ConvertIp.ToInt(devInfos[j].IpAddress.GetAddressBytes());

                // 指定されたキーを持つ項目がハッシュテーブルに含まれている場合true。含まれていない場合はfalse。
                if (m_MacListItemHash.ContainsKey(hashKeyMacAddr))
                {
                    // 検知済みのデバイスについて
                    for (int k = 0; k < lstitemCount; ++k)
                    {
                        // 検知テーブルのMACアドレスと比較して一緒の項目をみつける。
                        if (ConvertMAC.ToString(devInfosTmp[k].MacAddr) == hashKeyMacAddr)
                        {
                            lstItemTmp = m_MacListItemHash[hashKeyMacAddr];
                            // The old row leaves the list at once, but its replacement is only
                            // collected here and added together with the other new rows at the
                            // end.
                            this.lstVwDevices.Items.Remove(lstItemTmp);
                            lstItemTmp = CreateListViewByDevInfo((k + 1), devInfos[j]);
                            lvtItemList.Add(lstItemTmp);
                            m_MacListItemHash.Remove(hashKeyMacAddr);
                            m_MacListItemHash.Add(hashKeyMacAddr, lstItemTmp);
                            // The address entry is replaced too, so the device is found under the
                            // address it reported now.
                            m_IPv4ListItemHash.Remove(ivArrNo);
                            m_IPv4ListItemHash.Add(ivArrNo, lstItemTmp);
                            break;
                        }
                    }
                }
                else if (m_IPv4ListItemHash.ContainsKey(ivArrNo))
                {
                    lstItemTmp = m_IPv4ListItemHash[ivArrNo];
                    // An empty MAC column lets the detected record take over the row that holds
                    // this address.
                    if (lstItemTmp.SubItems[3].Text.Equals(""))
                    {
                        for (int k = 0; k < lstitemCount; ++k)
                        {
                            // 検知テーブルのIPアドレスと比較して一緒の項目をみつける。
                            if (ConvertIp.ToInt(devInfosTmp[k].IpAddress.GetAddressBytes()) == ivArrNo)
                            {
                                lstItemTmp = m_IPv4ListItemHash[ivArrNo];
                                this.lstVwDevices.Items.Remove(lstItemTmp);
                                lstItemTmp = CreateListViewByDevInfo((k + 1), devInfos[j]);
                                lvtItemList.Add(lstItemTmp);
                                m_MacListItemHash.Remove(hashKeyMacAddr);
                                m_MacListItemHash.Add(hashKeyMacAddr, lstItemTmp);
                                m_IPv4ListItemHash.Remove(ivArrNo);
                                m_IPv4ListItemHash.Add(ivArrNo, lstItemTmp);
                                break;
                            }
                        }
                    }

                    else
                    {
                        // The row for this address already shows a MAC, so a separate row is
                        // added; only the MAC table gets it, and the address key keeps pointing at
                        // the existing row.
                        lstItemTmp = CreateListViewByDevInfo(itemNo, devInfos[j]);
                        lvtItemList.Add(lstItemTmp);
                        itemNo ++;
                        m_MacListItemHash.Add(hashKeyMacAddr, lstItemTmp);
                    }
                }
                else
                {
                    // デバイスコントロールにチェック状態を反映して表示する
                    lstItemTmp = CreateListViewByDevInfo(itemNo, devInfos[j]);
                    lvtItemList.Add(lstItemTmp);
                    itemNo ++;
                    m_MacListItemHash.Add(hashKeyMacAddr, lstItemTmp);
                    m_IPv4ListItemHash.Add(ivArrNo, lstItemTmp);
                }
            }
            if (0 < lvtItemList.Count)
            {
                // Rows are added in one AddRange with ItemChecked detached, so rows created ticked
                // do not each update the select-all box and the count label.
                this.lstVwDevices.ItemChecked -= this.eventListViewItemChecked;
                this.lstVwDevices.Items.AddRange(lvtItemList.ToArray());
                this.lstVwDevices.ItemChecked += this.eventListViewItemChecked;
            }
            // Icons are redrawn for every row after the list changes; the IP column icons appear
            // only when IsShowHttpIcon is set.
            ShowIconIPAddrColumn();
            ShowIconModelColumn();
        }

        #endregion

        #region [CmnMainFormWithDeviceList]TelnetPortNoClear()

        /// <summary>
        /// 検知したデバイスの情報を表示する際、telnetは表示しないが
        /// 前回値が残ってしまうためクリアを行なう。
        /// </summary>
        protected void TelnetPortNoClear()
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateTelnetPortNoClear(TelnetPortNoClear));
                return;
            }
            // Writes "-" into the Telnet column of every row, on the UI thread.
            for (int i = 0; i < lstVwDevices.Items.Count; ++i)
            {
                lstVwDevices.Items[i].SubItems[(int)DeviceListColumn.TelnetPortNo].Text = "-";
            }
        }

        #endregion

        #region [CmnMainFormWithDeviceList]CreateListViewByDevInfo() 対象のデバイスにコマンド実行結果を反映する

        protected virtual ListViewItem CreateListViewByDevInfo(int nIdx, DeviceInfoBasic devInfo)
        {
            // The first column is the row number padded to width 4; for example, 7 becomes three
            // spaces followed by 7.
            ListViewItem lstItem = new ListViewItem(String.Format(null, "{0,4:D}", nIdx));

            // 表示可能なIPのみチェック済み
            if (0 != CheckParam.IpValid(ConvertIp.ToInt(devInfo.IpAddress.GetAddressBytes())
                    , 0, 0, 1))
            {
                // A row starts ticked only when CheckParam.IpValid returns 0 for its address.
                lstItem.Checked = false;
            }
            else
            {
                lstItem.Checked = true;
            }

            // Column order is 0 number, 1 address, 2 model, 3 MAC, 4 version, 5 serial, 6 user, 7
            // HTTP port, 8 FTP port, 9 Telnet port and 10 result; ApplyResultToDeviceList and
            // AddDetectedInfomations rely on these positions.
            lstItem.SubItems.Add(ConvertIp.ToString(devInfo.IpAddress.GetAddressBytes()));
            lstItem.SubItems.Add(devInfo.ModelName);
            lstItem.SubItems.Add(ConvertMAC.ToString(devInfo.MacAddr, "-"));
            lstItem.SubItems.Add(devInfo.Version);
            lstItem.SubItems.Add(devInfo.SerialNo);
            lstItem.SubItems.Add(devInfo.UserName);
            lstItem.SubItems.Add(Convert.ToString(devInfo.HttpPort));
            lstItem.SubItems.Add(Convert.ToString(devInfo.FtpPort));
            lstItem.SubItems.Add(Convert.ToString(devInfo.TelnetPort));
            lstItem.SubItems.Add(String.Empty);

            // The tag is a TargetDeviceInfo built from devInfo; the icon methods and
            // GetTargetDeviceInfoCollection read it back.
            lstItem.Tag = new TargetDeviceInfo(devInfo);
            return lstItem;
        }

        #endregion
        
        #region ［CmnMainFormWithDeviceList］CheckErrorTerminatedDevices(): エラー終了したデバイスが存在するかどうかチェックする

        /// <summary>
        /// Method: エラーが存在する場合はTrueを返す
        /// </summary>
        /// <returns>エラーが存在する場合はTrue</returns>
        protected bool CheckErrorTerminatedDevices()
        {
            if (InvokeRequired)
            {
                return (bool)(Invoke(new DelegateCheckErrorTerminatedDevices(CheckErrorTerminatedDevices)));
            }

            // True as soon as one row has icon index 2, the failure icon ApplyResultToDeviceList
            // sets; an empty list gives false.
            bool Checked = false;
            foreach (System.Windows.Forms.ListViewItem item in lstVwDevices.Items)
            {
                if (2 == item.ImageIndex)
                {
                    Checked = true;
                    break;
                }
            }
            return Checked;
        }

        #endregion

        #region ［CmnMainFormWithDeviceList］ShowSelectedDeviceCount(): 選択数: nを表示する

        /// <summary>
        /// 選択数: nを表示する。
        /// </summary>
        protected void ShowSelectedDeviceCount(int checkedDeviceCount)
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateShowSelectedDeviceCount(ShowSelectedDeviceCount), checkedDeviceCount);
                return;
            }

            // The word is looked up on every call and formatted with the count using the current
            // culture, because the provider is null.
            lblSelDeviceCnt.Text = String.Format(null, CmnForm.GetWord((int)eWordIDs.lblNumOfSelectedWithNum), checkedDeviceCount);
        }

        #endregion

        #region [CmnMainFormWithDeviceList]lstVwDevices_MouseDown()

        /// <summary>
        /// デバイスリストビューのマウスのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstVwDevices_MouseDown(object sender, MouseEventArgs e)
        {
            if (null == e)
            {
                throw new ArgumentNullException("e");
            }

            // ダブルクリック
            if (2 == e.Clicks)
            {
                // A two-click press sets the flag that lstVwDevices_ItemCheck reads, and any other
                // click count clears it, so the flag does not outlive the next single click.
                _doubleClicked = true;
            }
            else
            {
                _doubleClicked = false;
            }
        }

        #endregion



        private void InitializeComponent()
        {
            this.SuspendLayout();

            // CmnMainFormWithDeviceList
            //
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.Name = "CmnMainFormWithDeviceList";
            this.ResumeLayout(false);
        }

        #region [CmnMainFormWithDeviceList]lstViewDevices_ColumnClick() V9.3.0.0 ソート機能を追加

        // V9.3.0.0 ソート機能を追加
        /// <summary>
        /// リストビューコントロールのソートフンクション
        /// </summary>
        private void lstViewDevices_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // Clears the sort icon from every header before marking the clicked one.
            int columnCount = lstVwDevices.Columns.Count;
            for (int i = 0; i < columnCount; ++i)
            {
                lstVwDevices.Columns[i].ImageIndex = -1;
                lstVwDevices.Columns[i].TextAlign = lstVwDevices.Columns[i].TextAlign;
            }
            // Clicking a new column always restarts at ascending by text.
            if (this._sortColumnDeviceList != e.Column)
            {
                this._sortOrderDeviceList = System.Windows.Forms.SortOrder.Ascending;
                this._sortKeyDeviceList = SortKeyDeviceList.ColumnText;
            }
            else
            {
                // Column 0 steps through a four-state cycle; starting from ascending text,
                // repeated clicks give descending text, ascending state, descending state and then
                // ascending text again.
                if (0 == e.Column)
                {
                    if (System.Windows.Forms.SortOrder.Ascending == this._sortOrderDeviceList)
                    {
                        this._sortOrderDeviceList = System.Windows.Forms.SortOrder.Descending;
                    }
                    else if ((System.Windows.Forms.SortOrder.Descending == this._sortOrderDeviceList)
                        || (System.Windows.Forms.SortOrder.None == this._sortOrderDeviceList))
                    {
                        this._sortOrderDeviceList = System.Windows.Forms.SortOrder.Ascending;
                        if (SortKeyDeviceList.DeviceState == this._sortKeyDeviceList)
                        {
                            this._sortKeyDeviceList = SortKeyDeviceList.ColumnText;
                        }
                        else
                        {
                            this._sortKeyDeviceList = SortKeyDeviceList.DeviceState;
                        }
                    }
                }
                else
                {
                    // Other columns only alternate between ascending and descending and always
                    // sort by text.
                    if (System.Windows.Forms.SortOrder.Ascending == this._sortOrderDeviceList)
                    {
                        this._sortOrderDeviceList = System.Windows.Forms.SortOrder.Descending;
                    }
                    else if (System.Windows.Forms.SortOrder.Descending == this._sortOrderDeviceList
                        || System.Windows.Forms.SortOrder.None == this._sortOrderDeviceList)
                    {
                        this._sortOrderDeviceList = System.Windows.Forms.SortOrder.Ascending;
                    }
                    this._sortKeyDeviceList = SortKeyDeviceList.ColumnText;
                }
            }

            int imageIndex = 0;
            if (SortOrder.Ascending == this._sortOrderDeviceList)  // 昇順の時
            {
                imageIndex = (int)CommonImageIndex.SortAscending;
            }
            else  // 降順の時
            {
                imageIndex = (int)CommonImageIndex.SortDescending;
            }

            // Assigning a new comparer makes the list sort again by the chosen column, order and
            // key.
            this._sortColumnDeviceList = e.Column;
            this.lstVwDevices.ListViewItemSorter = new ListViewItemComparer(e.Column, this._sortOrderDeviceList, this._sortKeyDeviceList);
            lstVwDevices.Columns[e.Column].ImageIndex = imageIndex;
        }

        #endregion

        #region [CmnMainFormWithDeviceList]Form_Load()

        /// <summary>
        /// Runs the base load first; then, when columns exist, it installs an ascending text
        /// comparer on column 0 to match the starting sort fields.
        /// </summary>
        protected override void Form_Load(object sender, EventArgs e)
        {
            // V9.3.0.0 ソート機能を追加
            base.Form_Load(sender, e);

            // カラムのヘッダーにソート機能を追加
            if (0 < this.lstVwDevices.Columns.Count)
            {
                lstVwDevices.Columns[0].Tag = SortOrder.Ascending;
                this.lstVwDevices.ListViewItemSorter = new ListViewItemComparer(0, (SortOrder)lstVwDevices.Columns[0].Tag, this._sortKeyDeviceList);
            }
        }
        #endregion

        /// <summary>
        /// Overload that looks up the default extension text from a word ID and then calls the
        /// string overload.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowFileSelectDialog(bool saveFlag, int filtereWordIDs, int defaultFileExteWordIDs, ref string pathFileName)
        {
            return ShowFileSelectDialog(saveFlag, filtereWordIDs, CmnForm.GetWord(defaultFileExteWordIDs), ref pathFileName);
        }


        /// <summary>
        /// Shows a save or open dialog that starts at the Desktop and uses the filter text from the
        /// word ID. pathFileName changes only when the dialog is not cancelled; Cancel is returned
        /// on cancel or on any exception, and every other dialog result is reported as OK.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowFileSelectDialog(bool saveFlag, int filtereWordIDs, string defaultFileExt, ref string pathFileName)
        {
            System.Windows.Forms.DialogResult Result;
            try
            {
                if (saveFlag)
                {
                    System.Windows.Forms.SaveFileDialog SFDialog = new System.Windows.Forms.SaveFileDialog();
                    SFDialog.Filter = CmnForm.GetWord(filtereWordIDs);
                    SFDialog.FilterIndex = 1;
                    SFDialog.DefaultExt = defaultFileExt;
                    SFDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    if (System.Windows.Forms.DialogResult.Cancel == SFDialog.ShowDialog())
                    {
                        // The dialog is disposed on both the cancel path and the accept path.
                        SFDialog.Dispose();
                        return System.Windows.Forms.DialogResult.Cancel;
                    }
                    pathFileName = SFDialog.FileName;
                    SFDialog.Dispose();
                }
                else
                {
                    System.Windows.Forms.OpenFileDialog OFDialog = new System.Windows.Forms.OpenFileDialog();
                    OFDialog.Filter = CmnForm.GetWord(filtereWordIDs);
                    OFDialog.FilterIndex = 1;
                    OFDialog.DefaultExt = defaultFileExt;
                    OFDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    if (System.Windows.Forms.DialogResult.Cancel == OFDialog.ShowDialog())
                    {
                        OFDialog.Dispose();
                        return System.Windows.Forms.DialogResult.Cancel;
                    }
                    pathFileName = OFDialog.FileName;
                    OFDialog.Dispose();
                }
                Result = System.Windows.Forms.DialogResult.OK;
            }
            catch (System.Exception)
            {
                Result = System.Windows.Forms.DialogResult.Cancel;
            }
            return Result;
        }

        /// アイコン表示機能　ＨＡの場合だけ表示
        public void ShowIconIPAddrColumn()
        {
            // Does nothing unless IsShowHttpIcon is set; otherwise column 1 gets a lock icon for
            // rows whose tag reports HTTPS and a blank icon for the rest, and rows without a
            // TargetDeviceInfo tag are skipped.
            if (!this._isShowHttpIcon)
            {
                return;
            }
            // Turns on sub-item icons for the list before any icon is assigned.
            ListViewExtensions.ShowSubItemIcons(this.lstVwDevices, true);
            for (int i = 0; i < lstVwDevices.Items.Count; i++)
            {
                ListViewItem li = this.lstVwDevices.Items[i];
                TargetDeviceInfo deviceInfo = li.Tag as TargetDeviceInfo;
                if (null != deviceInfo)
                {
                    if (deviceInfo.Https == true)
                    {
                        this.lstVwDevices.AddIconToSubitem(i, 1, (int)ListViewImage.LockImg);
                    }
                    else
                    {
                        this.lstVwDevices.AddIconToSubitem(i, 1, (int)ListViewImage.NoneImg);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the IP icons, this always runs: column 2 gets the unknown icon when FailOverState
        /// is 0 and a blank icon otherwise, and rows without a TargetDeviceInfo tag are skipped.
        /// </summary>
        public void ShowIconModelColumn()
        {
            ListViewExtensions.ShowSubItemIcons(this.lstVwDevices, true);
            for (int i = 0; i < lstVwDevices.Items.Count; i++)
            {
                ListViewItem li = this.lstVwDevices.Items[i];
                TargetDeviceInfo deviceInfo = li.Tag as TargetDeviceInfo;
                if (null != deviceInfo)
                {
                    if (0 == deviceInfo.FailOverState)
                    {
                        //FailOver未対応
                        this.lstVwDevices.AddIconToSubitem(i, 2, (int)ListViewImage.UnkouwnImg);
                    }
                    else
                    {
                        this.lstVwDevices.AddIconToSubitem(i, 2, (int)ListViewImage.NoneImg);
                    }
                }
            }
        }
    }
}
