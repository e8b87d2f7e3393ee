/*
 * Lists the stored camera groups in a list view and lets the user add, edit or delete them through
 * a register dialog, keeping the list, the count label and the buttons in step with the stored
 * data. Load, each button handler and UpdateInformation end the same way: GetGroupInfoList
 * rebuilds the list and count label from GroupSetting, then InitializeButtonEnabled sets Add,
 * Update and Delete from the new item count and selection. That order matters, because the button
 * rules read the rebuilt list. _groupInfoList is shared state: GetGroupInfoList fills it, and the
 * edit path then passes it to the audio extraction check. Deletion must pass an admin check, usage
 * checks chosen by the licensed options, and a final confirmation.
 */
namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    using System;
    using System.Drawing;
    using System.Collections.ObjectModel;
    using System.Windows.Forms;
    using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
    using System.Resources;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.Logic.Setting;
    using Lorvolin.Bus.Asx.Logic.AsDB;

    /// <summary>
    /// MiddleItemCameraGroup の概要の説明です。
    /// </summary>
    public class MiddleItemCameraGroup : MiddleItemBase
    {
        #region フィールド
        /// <summary>
        /// カメラグループ最大登録数(標準可視化カメラグループ)
        /// </summary>
        private int _maxGroupCount = int.Parse(ConstantManager.Instance.GetAsString("MaxCameraGroup"));

        /// <summary>
        /// 設定変更クラスです。
        /// </summary>
        private GroupSetting _groupSetting = new GroupSetting();

        /// <summary>
        /// カメラグループ情報
        /// </summary>
        private Collection<GroupSettingModel> _groupInfoList = new Collection<GroupSettingModel>();

        /// <summary>オーディオ抽出設定情報</summary>
        private ExtractionAudioInfo _extractionAudioInfo = new ExtractionAudioInfo();        

        /// <summary>
        /// 3画面(A/B)分割の画面数を表す値です。
        /// </summary>
        private const int THREE_A_SCREEN = 301;
        /// <summary>
        /// Both three-screen layouts are counted as 3 screens when GetGroupInfoList filters the
        /// list.
        /// </summary>
        private const int THREE_B_SCREEN = 302;

        /// <summary>リソースマネージャリソース</summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemCameraGroup).Assembly);

        /// <summary>
        /// コンポーネントコンテナです。
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// MiddleItemCameraGroup クラスの新しいインスタンスを初期化します。
        /// </summary>
        public MiddleItemCameraGroup()
        {
            // この呼び出しは、Windows フォーム デザイナで必要です。
            this.InitializeComponent();

            // 初期化します。
            this.TabName = this._resourceManager.GetString("CAM_CTL_MIDDLE_TITLE_CAMERA");
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// フォーム起動時イベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント内容</param>
        private void MiddleItemCameraGroup_Load(object sender, EventArgs e)
        {
            // 初期化します。
            this.lblMaximumCount.Text = this._maxGroupCount.ToString();
            // The list must be loaded before the buttons are set, because the Add limit compares
            // against the number of listed items.
            this.GetGroupInfoList();
            // Items added by the reload start unselected, so right after load Update and Delete
            // are disabled and only Add depends on the count.
            this.InitializeButtonEnabled();
        }

        /// <summary>
        /// 追加ボタンのクリックイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント内容</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The cursor in effect on entry is saved so that every exit from the handler can put
            // it back.
            Cursor previousCursor = Cursor.Current;

            // カーソルを待機状態にします。
            Cursor.Current = Cursors.WaitCursor;

            // カメラグループ設定登録画面コントロールインスタンスを生成します。
            MiddleItemCameraGroupRegisterForm form = new MiddleItemCameraGroupRegisterForm();

            // 登録フォームを呼び出します。
            form.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once the dialog returns.
            form.Dispose();
            form = null;

            // The dialog may have reset the cursor, so the wait cursor is set again for the
            // reload.
            Cursor.Current = Cursors.WaitCursor;

            // The list is reloaded whether the dialog saved or was cancelled, so the screen always
            // shows the stored state.
            this.GetGroupInfoList();
            // The reload clears the list, which removes any selection, so Update and Delete end up
            // disabled after this call.
            this.InitializeButtonEnabled();

            // The saved cursor replaces the wait cursor set before the reload.
            Cursor.Current = previousCursor;
        }

        /// <summary>
        /// 更新ボタンのクリックイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント内容</param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // The cursor on entry is saved for each of the handler's exits, including the early
            // return below.
            Cursor previousCursor = Cursor.Current;

            // カーソルを待機状態にします。
            Cursor.Current = Cursors.WaitCursor;

            // This handler relies on exactly one selection. InitializeButtonEnabled enables Update
            // only when one item is selected, so index 0 below exists.
            Collection<GroupSettingModel> groupInfoArray = this.GetSelectedGroups();

            // 複数選択されている場合に備え、念のためチェックします。
            if (groupInfoArray.Count > 1)
            {
                // Each early return restores the saved cursor first; otherwise the wait cursor
                // would stay set after the handler exits.
                Cursor.Current = previousCursor;
                return;
            }

            // カメラグループ設定登録画面を開きます。
            MiddleItemCameraGroupRegisterForm form = new MiddleItemCameraGroupRegisterForm(groupInfoArray[0]);
            // Unlike the Add path, which uses the parameterless constructor, the dialog here
            // receives the selected model.
            form.ShowDialog();
            // The dialog is disposed after ShowDialog returns, as in the Add handler.
            form.Dispose();
            form = null;

            // The list is reloaded before the audio extraction check because that check is given
            // the refreshed _groupInfoList, not the one from before the edit.
            this.GetGroupInfoList();

            // グループ設定で変更があった場合のオーディオ抽出設定、再生バー設定の整合性チェック
            _extractionAudioInfo.CheckExtractionAudioInfo(groupInfoArray[0].CameraGroupSeq, _groupInfoList);

            // The reload above cleared the selection, so this call disables Update and Delete
            // until the user selects again.
            this.InitializeButtonEnabled();

            // カーソルを元に戻します
            Cursor.Current = previousCursor;
        }

        /// <summary>
        /// 削除ボタンのクリックイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント内容</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The cursor on entry is saved because this handler has several early returns, and
            // each of them restores it.
            Cursor previousCursor = Cursor.Current;

            // カーソルを待機状態にします。
            Cursor.Current = Cursors.WaitCursor;

            // 管理者以外の場合
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                // Users whose admin flag is General only get this information message, and the
                // handler stops before reading the selection or deleting anything.
                MessageBox.Show(
                    this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), 
                    this._resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Asterisk, 
                    MessageBoxDefaultButton.Button1, 
                    0);

                // The saved cursor is restored before leaving so the wait cursor does not remain.
                Cursor.Current = previousCursor;
                
                return;
            }

            // The selected models come from the list items' Tag values, in the order that
            // SelectedItems gives them.
            Collection<GroupSettingModel> groupInfoArray = this.GetSelectedGroups();

            // 取得に失敗した、または、未選択の場合
            if (groupInfoArray.Count < 1)
            {
                // With nothing selected the handler returns quietly and shows no message.
                Cursor.Current = previousCursor;
                return;
            }

            // The usage checks and the delete call take only the sequence numbers. For example,
            // selecting groups with sequences 5 and 9 gives the keys {5, 9}.
            Collection<int> deleteKeys = new Collection<int>();
            foreach (GroupSettingModel result in groupInfoArray)
            {
                // One key is added per selected model, so the key count always equals the
                // selection count.
                deleteKeys.Add(result.CameraGroupSeq);
            }

            // 使用状況を確認します。
            // カレントのユーザが所属しているかどうかを確認します。
            if ((this._groupSetting.ConfirmUserUsage(deleteKeys) != 0)
             || (this._groupSetting.ConfirmSequenceUsage(deleteKeys) != 0))
            {
                // A nonzero result from the user check or the sequence check counts as in use.
                // Button2 (Cancel) is the default, so pressing Enter aborts the deletion.
                if (MessageBox.Show(
                    this._resourceManager.GetString("COM_MSG_TEXT_INFLUENCE"),
                    this._resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                    MessageBoxButtons.OKCancel, 
                    MessageBoxIcon.Question, 
                    MessageBoxDefaultButton.Button2, 
                    0) == DialogResult.Cancel)
                {
                    // Cancelling the influence warning leaves everything as it was; nothing has
                    // been deleted yet.
                    Cursor.Current = previousCursor;
                    return;
                }
            }
            else if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.System))
            {
                // システム構成の使用状況を確認します。
                if ((_groupSetting.ConfirmSystemSettingUsage(deleteKeys) != 0)
                 || (_groupSetting.ConfirmAlarmLinkageUsage(deleteKeys) != 0))
                {
                    // The system-setting and alarm-linkage checks run only when the first two
                    // checks both returned 0 and the System option is licensed.
                    if (MessageBox.Show(
                            this._resourceManager.GetString("COM_MSG_TEXT_INFLUENCE"),
                            this._resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2,
                            0) == DialogResult.Cancel)
                    {
                        // Cancel restores the cursor and returns before any deletion.
                        Cursor.Current = previousCursor;
                        return;
                    }
                }
                else if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AudioOut))
                {
                    // ASE-202オーディオ出力装置の使用状況を確認します。
                    if ((_groupSetting.ConfirmSystemSettingASE202Usage(deleteKeys) != 0))
                    {
                        // The ASE-202 check runs only when System and AudioOut are both licensed
                        // and every earlier check returned 0. Once an earlier warning has been
                        // shown, the later checks are skipped, so the user sees at most one
                        // influence warning.
                        if (MessageBox.Show(
                                this._resourceManager.GetString("COM_MSG_TEXT_INFLUENCE"),
                                this._resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2, 0) == DialogResult.Cancel)
                        {
                            // Cancel here also returns before any data is changed.
                            Cursor.Current = previousCursor;
                            return;
                        }
                    }
                }
            }

            // 削除します。
            if (MessageBox.Show(
                this._resourceManager.GetString("COM_MSG_TEXT_DELETE"),
                this._resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question, 
                MessageBoxDefaultButton.Button2, 
                0) == DialogResult.Cancel)
            {
                // The final delete confirmation is still required even after an influence warning
                // was accepted. Cancelling it here deletes nothing.
                Cursor.Current = previousCursor;
                return;
            }

            // Groups are deleted before the audio extraction settings are updated. The extraction
            // update receives the full models selected before deletion, not just the keys.
            this._groupSetting.DeleteGroupSetting(deleteKeys);

            // 取得情報をオーディオ抽出設定に反映する。
            _extractionAudioInfo.DeleteExtractionAudioInfo(groupInfoArray);

            // The list is reloaded so the count label and the Add limit reflect the deletion.
            this.GetGroupInfoList();
            // The reload clears the selection, so Update and Delete become disabled, and Add is
            // enabled again if the count has dropped below the maximum.
            this.InitializeButtonEnabled();

            // カーソルを元に戻します。
            Cursor.Current = previousCursor;
        }

        /// <summary>
        /// リストビューの Select イベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント内容</param>
        private void lvwCameraGroupList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 構成要素の有効無効を設定します。
            this.InitializeButtonEnabled();
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// タブクリック時処理です。
        /// </summary>
        public override void UpdateInformation()
        {
            // This runs on every tab activation, so groups changed on other tabs are picked up
            // here.
            this.GetGroupInfoList();
            // Recomputes the buttons for the refreshed list, which has no selection after the
            // reload.
            this.InitializeButtonEnabled();
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// モデル情報取得処理です。
        /// </summary>
        private void GetGroupInfoList()
        {
            // リスト内容をクリアします。
            this.lvwCameraGroupList.Items.Clear();

            // モデル情報を取得します。
            if (this._groupSetting.GetGroupSetting(out this._groupInfoList) == 0)
            {
                // These locals exist only when GetGroupSetting returns 0. On any other result the
                // list stays empty and the count label shows 0.
                bool isValidModel;
                int sreenCount;
                ListViewItem lvi;

                // モデル情報をリストに取得します。
                foreach (GroupSettingModel result in this._groupInfoList)
                {
                    // This flag is reset for each model so the result for one group does not carry
                    // over to the next.
                    isValidModel = false;
                    // Without the AudioOut option, groups with more than 16 screens are hidden.
                    // For example, 302 becomes 3 and is shown, while 25 stays 25 and is hidden.
                    // With AudioOut, every group is listed.
                    if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AudioOut))
                    {
                        // The screen count is copied to a local and adjusted there, so the model's
                        // own ScreenCount is not changed.
                        sreenCount = result.ScreenCount;

                        if ((sreenCount == THREE_A_SCREEN) || (sreenCount == THREE_B_SCREEN))
                        {
                            // Both three-screen codes become 3, which passes the 16-screen limit
                            // below.
                            sreenCount = 3;
                        }

                        // The limit is inclusive, so a group with exactly 16 screens is listed.
                        if (sreenCount <= 16)
                        {
                            isValidModel = true;
                        }
                    }
                    else
                    {
                        // With the AudioOut option, the screen count is not checked at all.
                        isValidModel = true;
                    }

                    // A group that is filtered out stays in _groupInfoList but gets no list item.
                    // It is therefore not counted in the label or the Add limit and cannot be
                    // selected, edited or deleted here.
                    if (isValidModel)
                    {
                        lvi = new ListViewItem();
                        // The group name fills the list view's only column.
                        lvi.Text = result.GroupName;
                        // The model is kept in Tag so the selection handlers can read it back
                        // without another lookup.
                        lvi.Tag = result;
                        // Items are added in the order GetGroupSetting returns the models.
                        this.lvwCameraGroupList.Items.Add(lvi);
                    }
                }
            }

            // 登録数を表示します。
            this.lblCount.Text = this.lvwCameraGroupList.Items.Count.ToString();
        }

        /// <summary>
        /// 各構成要素の有効無効を設定します。
        /// </summary>
        private void InitializeButtonEnabled()
        {
            // The limit is checked against listed items, not all stored groups. A count at or
            // above _maxGroupCount disables Add.
            if (this.lvwCameraGroupList.Items.Count >= this._maxGroupCount)
            {
                // For example, if the configured maximum were 10, Add would be disabled at 10
                // listed groups and enabled again at 9.
                this.btnAdd.Enabled = false;
            }
            else
            {
                this.btnAdd.Enabled = true;
            }

            // The button states follow the number of selected indices: none, more than one, or
            // exactly one.
            if (this.lvwCameraGroupList.SelectedIndices.Count < 1)
            {
                // With no selection, neither Update nor Delete has a target.
                this.btnUpdate.Enabled = false;
                this.btnDelete.Enabled = false;
            }
            else if (this.lvwCameraGroupList.SelectedIndices.Count > 1)
            {
                // With several groups selected, Delete can handle them all at once, while Update
                // is disabled because its dialog takes a single model.
                this.btnUpdate.Enabled = false;
                this.btnDelete.Enabled = true;
            }
            else
            {
                // With exactly one group selected, both Update and Delete are enabled.
                this.btnUpdate.Enabled = true;
                this.btnDelete.Enabled = true;
            }
        }

        /// <summary>
        /// 選択されているカメラグループ情報を取得します。
        /// </summary>
        /// <returns>カメラグループ情報配列</returns>
        private Collection<GroupSettingModel> GetSelectedGroups()
        {
            // A new collection is built on each call. It is empty when nothing is selected, and
            // btnDelete_Click checks for that case.
            Collection<GroupSettingModel> groups = new Collection<GroupSettingModel>();

            // Only items added by GetGroupInfoList are iterated, so each cast reads back a model
            // stored in Tag.
            foreach (ListViewItem item in this.lvwCameraGroupList.SelectedItems)
            {
                // Every item's Tag is a GroupSettingModel, because GetGroupInfoList is the only
                // place items are added.
                groups.Add((GroupSettingModel)item.Tag);
            }

            // The caller gets the models themselves, which the delete path passes to the audio
            // extraction update after the groups are removed.
            return groups;
        }
        #endregion

        #region デストラクタ
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は、false を指定します</param>
        protected override void Dispose(bool disposing)
        {
            // components
            if (disposing && this.components != null)
            {
                // The designer container and the GroupSetting instance are disposed only when
                // disposing is true and components is not null.
                this.components.Dispose();
                this._groupSetting.Dispose();
            }
            // The base class disposes the control and the child controls added to it.
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネントデザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemCameraGroup));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblGroupList = new System.Windows.Forms.Label();
            this.pnlChangeCameraGroup = new System.Windows.Forms.Panel();
            this.lblMaximumCount = new System.Windows.Forms.Label();
            this.lblSlash = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lvwCameraGroupList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblCountTitle = new System.Windows.Forms.Label();
            this.tblMain.SuspendLayout();
            this.pnlChangeCameraGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblGroupList, 0, 0);
            this.tblMain.Controls.Add(this.pnlChangeCameraGroup, 1, 0);
            this.tblMain.Name = "tblMain";
            // 
            // lblGroupList
            // 
            this.lblGroupList.AutoEllipsis = true;
            this.lblGroupList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblGroupList, "lblGroupList");
            this.lblGroupList.ForeColor = System.Drawing.Color.White;
            this.lblGroupList.Name = "lblGroupList";
            // 
            // pnlChangeCameraGroup
            // 
            this.pnlChangeCameraGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlChangeCameraGroup.Controls.Add(this.lblMaximumCount);
            this.pnlChangeCameraGroup.Controls.Add(this.lblSlash);
            this.pnlChangeCameraGroup.Controls.Add(this.btnDelete);
            this.pnlChangeCameraGroup.Controls.Add(this.btnUpdate);
            this.pnlChangeCameraGroup.Controls.Add(this.btnAdd);
            this.pnlChangeCameraGroup.Controls.Add(this.lvwCameraGroupList);
            this.pnlChangeCameraGroup.Controls.Add(this.lblCount);
            this.pnlChangeCameraGroup.Controls.Add(this.lblCountTitle);
            resources.ApplyResources(this.pnlChangeCameraGroup, "pnlChangeCameraGroup");
            this.pnlChangeCameraGroup.Name = "pnlChangeCameraGroup";
            // 
            // lblMaximumCount
            // 
            this.lblMaximumCount.AutoEllipsis = true;
            resources.ApplyResources(this.lblMaximumCount, "lblMaximumCount");
            this.lblMaximumCount.ForeColor = System.Drawing.Color.Black;
            this.lblMaximumCount.Name = "lblMaximumCount";
            // 
            // lblSlash
            // 
            this.lblSlash.AutoEllipsis = true;
            resources.ApplyResources(this.lblSlash, "lblSlash");
            this.lblSlash.ForeColor = System.Drawing.Color.Black;
            this.lblSlash.Name = "lblSlash";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lvwCameraGroupList
            // 
            this.lvwCameraGroupList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            resources.ApplyResources(this.lvwCameraGroupList, "lvwCameraGroupList");
            this.lvwCameraGroupList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwCameraGroupList.HideSelection = false;
            this.lvwCameraGroupList.Name = "lvwCameraGroupList";
            this.lvwCameraGroupList.ShowItemToolTips = true;
            this.lvwCameraGroupList.UseCompatibleStateImageBehavior = false;
            this.lvwCameraGroupList.View = System.Windows.Forms.View.Details;
            this.lvwCameraGroupList.SelectedIndexChanged += new System.EventHandler(this.lvwCameraGroupList_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // lblCount
            // 
            this.lblCount.AutoEllipsis = true;
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.ForeColor = System.Drawing.Color.Black;
            this.lblCount.Name = "lblCount";
            // 
            // lblCountTitle
            // 
            this.lblCountTitle.AutoEllipsis = true;
            resources.ApplyResources(this.lblCountTitle, "lblCountTitle");
            this.lblCountTitle.ForeColor = System.Drawing.Color.Black;
            this.lblCountTitle.Name = "lblCountTitle";
            // 
            // MiddleItemCameraGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemCameraGroup";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.MiddleItemCameraGroup_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlChangeCameraGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 追加ボタンです。
        /// </summary>
        private System.Windows.Forms.Button btnAdd;

        /// <summary>
        /// 更新ボタンです。
        /// </summary>
        private System.Windows.Forms.Button btnUpdate;

        /// <summary>
        /// 削除ボタンです。
        /// </summary>
        private System.Windows.Forms.Button btnDelete;

        /// <summary>
        /// 登録数を表示ラベルです。
        /// </summary>
        private System.Windows.Forms.Label lblCountTitle;

        /// <summary>
        /// 登録数ラベルです。
        /// </summary>
        private System.Windows.Forms.Label lblCount;

        /// <summary>
        /// ｶﾒﾗｸﾞﾙｰﾌﾟリストビューです。
        /// </summary>
        private System.Windows.Forms.ListView lvwCameraGroupList;

        /// <summary>
        /// グループ列ヘッダーです。
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader1;

        /// <summary>
        /// カメラグループ一覧表示ラベルです。
        /// </summary>
        private System.Windows.Forms.Label lblGroupList;

        /// <summary>
        /// カメラグループ設定用コントロール格納パネルです。
        /// </summary>
        private System.Windows.Forms.Panel pnlChangeCameraGroup;

        /// <summary>
        /// 最大登録数ラベルです。
        /// </summary>
        private System.Windows.Forms.Label lblMaximumCount;

        /// <summary>
        /// "/"ラベルです。
        /// </summary>
        private System.Windows.Forms.Label lblSlash;

        /// <summary>
        /// テーブルレイアウトパネルです。
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblMain;
    }
}
