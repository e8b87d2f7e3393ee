/*
 * Shows the stored sequences as a list of names, with a count and a maximum, and lets the user
 * add, edit or delete them. SequenceSetting supplies and deletes the records, and
 * MiddleItemCameraSequenceRegisterForm handles adding and editing as a modal dialog. Each list
 * item keeps its SequenceSettingModel in Tag, and GetSelectedSequence reads the selection back
 * from there. After every load, action or external refresh, GetSequenceInfoList rebuilds the list
 * before InitializeButtonEnabled runs, because the button states depend on the item count and the
 * selection. Deleting first checks the user's rights, then where the sequences are used, then asks
 * for a final confirmation.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp {
    /// <summary>
    /// カメラタブ ( カメラ編集 - シーケンスリスト ) の中項目クラスです
    /// </summary>
    public class MiddleItemCameraSequence : MiddleItemBase
    {
        #region - フィールド -

        /// <summary>
        /// Designer container; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlChangeCameraGroup;
        /// <summary>
        /// Shown in List view; each item's Tag holds the SequenceSettingModel that
        /// GetSelectedSequence returns.
        /// </summary>
        private System.Windows.Forms.ListView lvwSequenceList;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblSequenceListTitle;
        private System.Windows.Forms.Label lblMaximumCount;
        private System.Windows.Forms.Label lblSlash;
        /// <summary>
        /// Receives the current item count each time GetSequenceInfoList runs.
        /// </summary>
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblCountTitle;
        private System.Windows.Forms.ColumnHeader columnHeader1;

        /// <summary> リソース参照用 </summary>
        private System.Resources.ResourceManager _resourceManager = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemCameraGroup).Assembly);
        /// <summary> 最大シーケンス数(入力値を保持) </summary>
        private int _maxSequenceCount = int.Parse(ConstantManager.Instance.GetAsString("MaxSequence"), null);
        /// <summary> シーケンス設定情報ロジック </summary>
        private SequenceSetting _sequenceSetting = new SequenceSetting();
        /// <summary> シーケンス情報リスト </summary>
        private Collection<SequenceSettingModel> _sequenceInfoList = new Collection<SequenceSettingModel>();

        #endregion - フィールド -

        #region - コンストラクタ -

        /// <summary>
        /// カメラタブ ( カメラ編集 - シーケンスリスト ) の中項目クラスの初期化を行います
        /// </summary>
        public MiddleItemCameraSequence()
        {
            // Must run before TabName or any handler uses the controls, since it creates them and
            // wires the Load, Click and SelectedIndexChanged handlers.
            InitializeComponent();

            // 画面名表示
            TabName = _resourceManager.GetString("CAM_CTL_MIDDLE_TITLE_SEQUENCE");
        }
        #endregion - コンストラクタ -

        #region - MiddleItemCameraSequenceフォームイベント -

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">発生したイベント</param>
        private void MiddleItemCameraSequence_Load(object sender, System.EventArgs e)
        {
            // 最大数表示
            lblMaximumCount.Text = _maxSequenceCount.ToString((IFormatProvider)null);
            // The list is filled before the button states are set, because the Add button compares
            // the item count with the maximum.
            GetSequenceInfoList();
            InitializeButtonEnabled();
        }
        #endregion - MiddleItemCameraSequenceフォームイベント -

        #region - 追加ボタンイベント -

        /// <summary>
        /// 追加ボタンClickイベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">発生したイベント</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // With no argument the dialog is used to register a new sequence.
            MiddleItemCameraSequenceRegisterForm gui = new MiddleItemCameraSequenceRegisterForm();
            gui.ShowDialog();
            // A form shown with ShowDialog is only hidden when it closes, so it is disposed here.
            gui.Dispose();
            gui = null;

            // Reloads from SequenceSetting, so a sequence saved in the dialog appears and the
            // count label updates.
            GetSequenceInfoList();
            InitializeButtonEnabled();

            Cursor.Current = currentCursor;
        }
        #endregion - 追加ボタンイベント -

        #region - 更新ボタンイベント -

        /// <summary>
        /// 更新ボタンClickイベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">発生したイベント</param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // InitializeButtonEnabled enables this button only when exactly one item is selected.
            Collection<SequenceSettingModel> selectedSequences = GetSelectedSequence();
            if (selectedSequences.Count > 1)
            {
                return;
            }
            // Passing the selected model opens the dialog on that existing sequence.
            MiddleItemCameraSequenceRegisterForm gui = new MiddleItemCameraSequenceRegisterForm(selectedSequences[0]);
            gui.ShowDialog();
            gui.Dispose();
            gui = null;

            // The modal dialog's message loop can reset the current cursor, so the wait cursor is
            // set again for the reload.
            Cursor.Current = Cursors.WaitCursor;

            GetSequenceInfoList();
            InitializeButtonEnabled();
            Cursor.Current = currentCursor;
        }
        #endregion - 更新ボタンイベント -

        #region - 削除ボタンイベント -

        /// <summary>
        /// 削除ボタンClickイベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">発生したイベント</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Every early return below puts this saved cursor back before leaving.
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            //管理者権限チェック
            if (SetupData.Instance.AdminFlag == Logic.AsDB.AdminType.General)
            {
                //管理者権限がありません。
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                                _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1);
                Cursor.Current = currentCursor;
                return;
            }
            // Holds one model per selected item and is used for the usage checks and the deletion.
            Collection<SequenceSettingModel> selectedSequences = GetSelectedSequence();

            //カメラ切替設定参照中の場合
            if (_sequenceSetting.ConfirmSystemSettingSequenceInfoUsage(selectedSequences) != 0)
            {
                //削除対象のシーケンスはシステム設定○○○で使用されています。
                if (MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_INFLUENCE"),
                        _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2,
                        (MessageBoxOptions)0) == DialogResult.Cancel)
                {
                    Cursor.Current = currentCursor;
                    return;
                }
            }
            // ASE201ライセンス持ち場合
            else if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.SERVER))
            {
                // ASE201使用エリアをチェックします
                if (_sequenceSetting.ConfirmSystemSettingSequenceASE201InfoUsage(selectedSequences) != 0)
                {
                    //削除対象のシーケンスはシステム設定○○○で使用されています。
                    if (MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_INFLUENCE"),
                        _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2,
                        (MessageBoxOptions)0) == DialogResult.Cancel)
                    {
                        Cursor.Current = currentCursor;
                        return;
                    }
                }
                // ASE202ライセンス持ち場合
                else if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ALARM_INFO_SERVER_SERVICE))
                {
                    // ASE202使用エリアをチェックします
                    if (_sequenceSetting.ConfirmSystemSettingSequenceASE202InfoUsage(selectedSequences) != 0)
                    {
                        //削除対象のシーケンスはシステム設定○○○で使用されています。
                        if (MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_INFLUENCE"),
                            _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2,
                            (MessageBoxOptions)0) == DialogResult.Cancel)
                        {
                            Cursor.Current = currentCursor;
                            return;
                        }
                    }
                }
            }

            //削除していいですか？
            if (MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DELETE"),
                    _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2,
                    (MessageBoxOptions)0) == DialogResult.Cancel)
            {
                Cursor.Current = currentCursor;
                return;
            }

            // Deletes all the selected sequences in one call, so a multiple selection is removed
            // together.
            _sequenceSetting.DeleteSequenceInfo(selectedSequences);

            // Reloading makes the count drop and can re-enable Add when the list was at its
            // maximum.
            GetSequenceInfoList();
            InitializeButtonEnabled();

            Cursor.Current = currentCursor;
        }
        #endregion - 削除ボタンイベント -

        #region - シーケンスリスト選択イベント -

        /// <summary>
        /// シーケンスリスト選択ListView SelectedIndexChangedイベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">発生したイベント</param>
        private void lvwSequenceList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Keeps Update and Delete in step with how many items are selected.
            InitializeButtonEnabled();
        }
        #endregion - シーケンスリスト選択イベント -

        #region - 情報更新処理 -
        /// <summary>
        /// 表示内容の更新処理
        /// </summary>
        public override void UpdateInformation()
        {
            // Applies the same reload and button refresh as the click handlers, for callers
            // outside this control.
            GetSequenceInfoList();
            InitializeButtonEnabled();
        }
        #endregion - 情報更新処理 -

        #region - 内部メソッド -

        /// <summary>
        /// シーケンス情報リスト取得処理
        /// </summary>
        private void GetSequenceInfoList()
        {
            // Cleared first, so a failed read leaves an empty list and a count of 0.
            lvwSequenceList.Items.Clear();

            // シーケンス情報取得
            if (_sequenceSetting.GetSequenceList(out _sequenceInfoList) == 0)
            {
                ListViewItem item;
                foreach (SequenceSettingModel sequence in _sequenceInfoList)
                {
                    item = new ListViewItem();
                    item.Text = sequence.SequenceName;
                    // GetSelectedSequence relies on this Tag to map a selected item back to its
                    // model.
                    item.Tag = sequence;
                    lvwSequenceList.Items.Add(item);
                }
            }
            // Shows the number of items actually listed, not the number read from storage.
            lblCount.Text = lvwSequenceList.Items.Count.ToString((IFormatProvider)null);
        }

        /// <summary>
        /// 選択されたシーケンス取得処理
        /// </summary>
        private Collection<SequenceSettingModel> GetSelectedSequence()
        {
            Collection<SequenceSettingModel> infoList = new Collection<SequenceSettingModel>();

            // Order follows SelectedItems; an empty selection gives an empty collection.
            foreach (ListViewItem item in lvwSequenceList.SelectedItems)
            {
                infoList.Add((SequenceSettingModel)item.Tag);
            }

            return infoList;
        }

        /// <summary>
        /// ボタンの有効状態を初期化
        /// </summary>
        private void InitializeButtonEnabled()
        {
            // For example, with a maximum of 10 and 10 listed items, Add is disabled; with 9 it is
            // enabled.
            if (lvwSequenceList.Items.Count >= _maxSequenceCount)
            {
                btnAdd.Enabled = false;
            }
            else
            {
                btnAdd.Enabled = true;
            }

            // No selection disables both, several selected enables only Delete, and exactly one
            // enables both.
            if (lvwSequenceList.SelectedIndices.Count < 1)
            {
                //非選択状態
                btnUpdate.Enabled = false;
                btnDelete.Enabled = false;
            }
            else if (lvwSequenceList.SelectedIndices.Count > 1)
            {
                //複数選択状態
                btnUpdate.Enabled = false;
                btnDelete.Enabled = true;
            }
            else
            {
                //選択状態
                btnUpdate.Enabled = true;
                btnDelete.Enabled = true;
            }
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing">マネージドオブジェクトを破棄するか否か</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when managed disposal is requested and the
            // container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // _sequenceSetting is disposed whenever managed resources are released, whether or
                // not the designer components exist.
                _sequenceSetting.Dispose();
            }
            // Called last so the base control releases its own resources after this class has
            // released its own.
            base.Dispose(disposing);
        }
        #endregion - 内部メソッド -

        #region - コンポーネント デザイナで生成されたコード -

        /// <summary>
        /// 画面コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemCameraSequence));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblSequenceListTitle = new System.Windows.Forms.Label();
            this.pnlChangeCameraGroup = new System.Windows.Forms.Panel();
            this.lblMaximumCount = new System.Windows.Forms.Label();
            this.lblSlash = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblCountTitle = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lvwSequenceList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.tblMain.SuspendLayout();
            this.pnlChangeCameraGroup.SuspendLayout();
            this.SuspendLayout();
            //
            // tblMain
            //
            this.tblMain.AccessibleDescription = null;
            this.tblMain.AccessibleName = null;
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackgroundImage = null;
            this.tblMain.Controls.Add(this.lblSequenceListTitle, 0, 0);
            this.tblMain.Controls.Add(this.pnlChangeCameraGroup, 1, 0);
            this.tblMain.Font = null;
            this.tblMain.Name = "tblMain";
            //
            // lblSequenceListTitle
            //
            this.lblSequenceListTitle.AccessibleDescription = null;
            this.lblSequenceListTitle.AccessibleName = null;
            resources.ApplyResources(this.lblSequenceListTitle, "lblSequenceListTitle");
            this.lblSequenceListTitle.AutoEllipsis = true;
            this.lblSequenceListTitle.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblSequenceListTitle.ForeColor = System.Drawing.Color.White;
            this.lblSequenceListTitle.Name = "lblSequenceListTitle";
            //
            // pnlChangeCameraGroup
            //
            this.pnlChangeCameraGroup.AccessibleDescription = null;
            this.pnlChangeCameraGroup.AccessibleName = null;
            resources.ApplyResources(this.pnlChangeCameraGroup, "pnlChangeCameraGroup");
            this.pnlChangeCameraGroup.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlChangeCameraGroup.BackgroundImage = null;
            this.pnlChangeCameraGroup.Controls.Add(this.lblMaximumCount);
            this.pnlChangeCameraGroup.Controls.Add(this.lblSlash);
            this.pnlChangeCameraGroup.Controls.Add(this.lblCount);
            this.pnlChangeCameraGroup.Controls.Add(this.lblCountTitle);
            this.pnlChangeCameraGroup.Controls.Add(this.btnDelete);
            this.pnlChangeCameraGroup.Controls.Add(this.btnUpdate);
            this.pnlChangeCameraGroup.Controls.Add(this.btnAdd);
            this.pnlChangeCameraGroup.Controls.Add(this.lvwSequenceList);
            this.pnlChangeCameraGroup.Name = "pnlChangeCameraGroup";
            //
            // lblMaximumCount
            //
            this.lblMaximumCount.AccessibleDescription = null;
            this.lblMaximumCount.AccessibleName = null;
            resources.ApplyResources(this.lblMaximumCount, "lblMaximumCount");
            this.lblMaximumCount.AutoEllipsis = true;
            this.lblMaximumCount.ForeColor = System.Drawing.Color.Black;
            this.lblMaximumCount.Name = "lblMaximumCount";
            //
            // lblSlash
            //
            this.lblSlash.AccessibleDescription = null;
            this.lblSlash.AccessibleName = null;
            resources.ApplyResources(this.lblSlash, "lblSlash");
            this.lblSlash.AutoEllipsis = true;
            this.lblSlash.ForeColor = System.Drawing.Color.Black;
            this.lblSlash.Name = "lblSlash";
            //
            // lblCount
            //
            this.lblCount.AccessibleDescription = null;
            this.lblCount.AccessibleName = null;
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.AutoEllipsis = true;
            this.lblCount.ForeColor = System.Drawing.Color.Black;
            this.lblCount.Name = "lblCount";
            //
            // lblCountTitle
            //
            this.lblCountTitle.AccessibleDescription = null;
            this.lblCountTitle.AccessibleName = null;
            resources.ApplyResources(this.lblCountTitle, "lblCountTitle");
            this.lblCountTitle.AutoEllipsis = true;
            this.lblCountTitle.ForeColor = System.Drawing.Color.Black;
            this.lblCountTitle.Name = "lblCountTitle";
            //
            // btnDelete
            //
            this.btnDelete.AccessibleDescription = null;
            this.btnDelete.AccessibleName = null;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnDelete.BackgroundImage = null;
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            //
            // btnUpdate
            //
            this.btnUpdate.AccessibleDescription = null;
            this.btnUpdate.AccessibleName = null;
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.btnUpdate.BackgroundImage = null;
            this.btnUpdate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            //
            // btnAdd
            //
            this.btnAdd.AccessibleDescription = null;
            this.btnAdd.AccessibleName = null;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdd.BackgroundImage = null;
            this.btnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            //
            // lvwSequenceList
            //
            this.lvwSequenceList.AccessibleDescription = null;
            this.lvwSequenceList.AccessibleName = null;
            resources.ApplyResources(this.lvwSequenceList, "lvwSequenceList");
            this.lvwSequenceList.BackgroundImage = null;
            this.lvwSequenceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvwSequenceList.HideSelection = false;
            this.lvwSequenceList.Name = "lvwSequenceList";
            this.lvwSequenceList.ShowItemToolTips = true;
            this.lvwSequenceList.UseCompatibleStateImageBehavior = false;
            this.lvwSequenceList.View = System.Windows.Forms.View.List;
            this.lvwSequenceList.SelectedIndexChanged += new System.EventHandler(this.lvwSequenceList_SelectedIndexChanged);
            //
            // columnHeader1
            //
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            //
            // MiddleItemCameraSequence
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.BackgroundImage = null;
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemCameraSequence";
            this.Load += new System.EventHandler(this.MiddleItemCameraSequence_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlChangeCameraGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion - コンポーネント デザイナで生成されたコード -
    }
}
