/*
 * Shows the machine ID and the licence keys held by the licence key manager singleton, and lets
 * pending keys be added, edited, deleted and registered as one batch. On load the manager reads
 * the registry. Each main and option entry is then turned into a display row in a cached list, and
 * the list view is redrawn from that cache. Add and Update open a key entry dialog and, after OK,
 * rebuild the cache and redraw it. Delete removes matching unregistered entries from the working
 * file. OK runs the combination checks, then either writes the pending keys and restarts the
 * application, or builds an error list whose rows are drawn in red; rows are matched back to
 * stored entries by their hyphen-free key, an empty state column and the registration date string.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Gui;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// Setup tab that shows the machine ID and lists licence keys from the registry. Pending keys
    /// can be added, changed and deleted here, and are registered together with the OK button. Each
    /// list view row holds five subitems: key, product, category, state, and registration date.
    /// Only four columns are declared, so the date is never shown, but it is read back to match
    /// rows against the stored keys.
    /// </summary>
    public class MiddleItemLicenceRegist : MiddleItemBase
    {
        #region  フィールド

        /// <summary>
        /// ライセンスキー情報リスト
        /// </summary>
        private List<RegistKeyListInfo> _listRegistKeyInfo = new List<RegistKeyListInfo>();

        /// <summary>
        /// ライセンスキーエラー情報リスト
        /// </summary>
        private List<RegistKeyListInfo> _listErrorRegistKeyInfo = new List<RegistKeyListInfo>();

        #endregion

        #region  リソースマネージャー

        /// <summary>
        /// リソースマネージャを表します
        /// </summary>
        private System.Resources.ResourceManager _resourceManager
            = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
                typeof(MiddleItemLicenceRegist).Assembly);

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必須のデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on the Dispose() path, following the
            // standard dispose pattern in which disposing is false when called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class then releases the child controls and the rest of its own resources,
            // so this call must run on both paths.
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Panel pnlKeyManageSystemInputInfo;
        /// <summary>
        /// Outer layout table. Its used rows, from row 0 down, hold the section heading, machine
        /// ID, start ID, encryption ID, licence heading, the licence list with its buttons, and the
        /// description with the OK button. FixedSize growth means adding a control beyond the
        /// declared cells throws instead of adding a row.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblKeyManageSystemInputInfo;
        private System.Windows.Forms.Label lblMPRIDInfo;

        #region コンポーネント デザイナで生成されたコード

        private System.Windows.Forms.Panel pnlMPRIDInfoValue;
        private System.Windows.Forms.Panel pnlMPRIDInfo;
        /// <summary>
        /// Receives the machine ID from dispMPRID, and it is the only ID value label written at run
        /// time. The start ID and encryption ID value labels keep the text applied from the
        /// resources.
        /// </summary>
        private System.Windows.Forms.Label lblMPRIDInfoValue;
        private System.Windows.Forms.Panel pnlEncryptionIDInfo;
        private System.Windows.Forms.Label lblEncryptionIDInfo;
        private System.Windows.Forms.Panel pnlEncryptionIDInfoValue;
        private System.Windows.Forms.Label lblEncryptionIDInfoValue;
        private System.Windows.Forms.Panel pnlStartIDInfo;
        private System.Windows.Forms.Label lblStartIDInfo;
        private System.Windows.Forms.Panel pnlStartIDInfoValue;
        private System.Windows.Forms.Label lblStartIDInfoValue;
        private System.Windows.Forms.Label lblLicenceRegist;
        private System.Windows.Forms.Panel pnlLicenceRegist;
        private System.Windows.Forms.Panel pnlLicenceList;
        /// <summary>
        /// Details-view list with full row select. Handlers read each row back by subitem index: 0
        /// is the hyphenated key, 3 is the state and 4 is the hidden date string. Changing the item
        /// array built in DispLicenceList changes what Update, Delete, error colouring and the
        /// button checks read.
        /// </summary>
        private System.Windows.Forms.ListView lvwLicenceList;
        private System.Windows.Forms.ColumnHeader clmRegistKey;
        private System.Windows.Forms.ColumnHeader clmModel;
        private System.Windows.Forms.ColumnHeader clmCategory;
        private System.Windows.Forms.ColumnHeader clmState;
        /// <summary>
        /// The three buttons sit in columns 0, 2 and 4 of this table, and columns 1 and 3 hold no
        /// control.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblAdjustingRegistButton;
        /// <summary>
        /// Enabled on a successful load and never disabled by this code afterwards; it opens the
        /// key entry dialog with no key prefilled.
        /// </summary>
        private System.Windows.Forms.Button btnAdd;
        /// <summary>
        /// Enabled by CheckSelectedItem only when exactly one row with an empty state is selected.
        /// The Delete button below follows the same rule.
        /// </summary>
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Panel pnlDescription;
        private System.Windows.Forms.Label lblDescription1;
        private System.Windows.Forms.Label lblDescription2;
        /// <summary>
        /// DispLicenceList enables it only while some listed row carries the Invalid existence
        /// value. Its click handler performs the whole batch registration, restart included.
        /// </summary>
        private System.Windows.Forms.Button btnOk;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemLicenceRegist));
            this.pnlKeyManageSystemInputInfo = new System.Windows.Forms.Panel();
            this.lblKeyManageSystemInputInfo = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlEncryptionIDInfo = new System.Windows.Forms.Panel();
            this.lblEncryptionIDInfo = new System.Windows.Forms.Label();
            this.pnlEncryptionIDInfoValue = new System.Windows.Forms.Panel();
            this.lblEncryptionIDInfoValue = new System.Windows.Forms.Label();
            this.pnlStartIDInfo = new System.Windows.Forms.Panel();
            this.lblStartIDInfo = new System.Windows.Forms.Label();
            this.pnlStartIDInfoValue = new System.Windows.Forms.Panel();
            this.lblStartIDInfoValue = new System.Windows.Forms.Label();
            this.pnlMPRIDInfo = new System.Windows.Forms.Panel();
            this.lblMPRIDInfo = new System.Windows.Forms.Label();
            this.pnlMPRIDInfoValue = new System.Windows.Forms.Panel();
            this.lblMPRIDInfoValue = new System.Windows.Forms.Label();
            this.pnlDescription = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblDescription2 = new System.Windows.Forms.Label();
            this.lblDescription1 = new System.Windows.Forms.Label();
            this.pnlLicenceRegist = new System.Windows.Forms.Panel();
            this.lblLicenceRegist = new System.Windows.Forms.Label();
            this.pnlLicenceList = new System.Windows.Forms.Panel();
            this.tblAdjustingRegistButton = new System.Windows.Forms.TableLayoutPanel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lvwLicenceList = new System.Windows.Forms.ListView();
            this.clmRegistKey = new System.Windows.Forms.ColumnHeader();
            this.clmModel = new System.Windows.Forms.ColumnHeader();
            this.clmCategory = new System.Windows.Forms.ColumnHeader();
            this.clmState = new System.Windows.Forms.ColumnHeader();
            this.pnlKeyManageSystemInputInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlEncryptionIDInfo.SuspendLayout();
            this.pnlEncryptionIDInfoValue.SuspendLayout();
            this.pnlStartIDInfo.SuspendLayout();
            this.pnlStartIDInfoValue.SuspendLayout();
            this.pnlMPRIDInfo.SuspendLayout();
            this.pnlMPRIDInfoValue.SuspendLayout();
            this.pnlDescription.SuspendLayout();
            this.pnlLicenceRegist.SuspendLayout();
            this.pnlLicenceList.SuspendLayout();
            this.tblAdjustingRegistButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlKeyManageSystemInputInfo
            // 
            this.pnlKeyManageSystemInputInfo.Controls.Add(this.lblKeyManageSystemInputInfo);
            resources.ApplyResources(this.pnlKeyManageSystemInputInfo, "pnlKeyManageSystemInputInfo");
            this.pnlKeyManageSystemInputInfo.Name = "pnlKeyManageSystemInputInfo";
            // 
            // lblKeyManageSystemInputInfo
            // 
            this.lblKeyManageSystemInputInfo.AutoEllipsis = true;
            this.lblKeyManageSystemInputInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblKeyManageSystemInputInfo, "lblKeyManageSystemInputInfo");
            this.lblKeyManageSystemInputInfo.ForeColor = System.Drawing.Color.White;
            this.lblKeyManageSystemInputInfo.Name = "lblKeyManageSystemInputInfo";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pnlEncryptionIDInfo, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlStartIDInfo, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlKeyManageSystemInputInfo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlMPRIDInfo, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlDescription, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.pnlLicenceRegist, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.pnlLicenceList, 0, 5);
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pnlEncryptionIDInfo
            // 
            this.pnlEncryptionIDInfo.Controls.Add(this.lblEncryptionIDInfo);
            this.pnlEncryptionIDInfo.Controls.Add(this.pnlEncryptionIDInfoValue);
            resources.ApplyResources(this.pnlEncryptionIDInfo, "pnlEncryptionIDInfo");
            this.pnlEncryptionIDInfo.Name = "pnlEncryptionIDInfo";
            // 
            // lblEncryptionIDInfo
            // 
            this.lblEncryptionIDInfo.AutoEllipsis = true;
            this.lblEncryptionIDInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblEncryptionIDInfo, "lblEncryptionIDInfo");
            this.lblEncryptionIDInfo.ForeColor = System.Drawing.Color.White;
            this.lblEncryptionIDInfo.Name = "lblEncryptionIDInfo";
            // 
            // pnlEncryptionIDInfoValue
            // 
            this.pnlEncryptionIDInfoValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlEncryptionIDInfoValue.Controls.Add(this.lblEncryptionIDInfoValue);
            resources.ApplyResources(this.pnlEncryptionIDInfoValue, "pnlEncryptionIDInfoValue");
            this.pnlEncryptionIDInfoValue.Name = "pnlEncryptionIDInfoValue";
            // 
            // lblEncryptionIDInfoValue
            // 
            this.lblEncryptionIDInfoValue.AutoEllipsis = true;
            this.lblEncryptionIDInfoValue.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblEncryptionIDInfoValue, "lblEncryptionIDInfoValue");
            this.lblEncryptionIDInfoValue.ForeColor = System.Drawing.Color.Black;
            this.lblEncryptionIDInfoValue.Name = "lblEncryptionIDInfoValue";
            // 
            // pnlStartIDInfo
            // 
            this.pnlStartIDInfo.Controls.Add(this.lblStartIDInfo);
            this.pnlStartIDInfo.Controls.Add(this.pnlStartIDInfoValue);
            resources.ApplyResources(this.pnlStartIDInfo, "pnlStartIDInfo");
            this.pnlStartIDInfo.Name = "pnlStartIDInfo";
            // 
            // lblStartIDInfo
            // 
            this.lblStartIDInfo.AutoEllipsis = true;
            this.lblStartIDInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblStartIDInfo, "lblStartIDInfo");
            this.lblStartIDInfo.ForeColor = System.Drawing.Color.White;
            this.lblStartIDInfo.Name = "lblStartIDInfo";
            // 
            // pnlStartIDInfoValue
            // 
            this.pnlStartIDInfoValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlStartIDInfoValue.Controls.Add(this.lblStartIDInfoValue);
            resources.ApplyResources(this.pnlStartIDInfoValue, "pnlStartIDInfoValue");
            this.pnlStartIDInfoValue.Name = "pnlStartIDInfoValue";
            // 
            // lblStartIDInfoValue
            // 
            this.lblStartIDInfoValue.AutoEllipsis = true;
            this.lblStartIDInfoValue.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblStartIDInfoValue, "lblStartIDInfoValue");
            this.lblStartIDInfoValue.ForeColor = System.Drawing.Color.Black;
            this.lblStartIDInfoValue.Name = "lblStartIDInfoValue";
            // 
            // pnlMPRIDInfo
            // 
            this.pnlMPRIDInfo.Controls.Add(this.lblMPRIDInfo);
            this.pnlMPRIDInfo.Controls.Add(this.pnlMPRIDInfoValue);
            resources.ApplyResources(this.pnlMPRIDInfo, "pnlMPRIDInfo");
            this.pnlMPRIDInfo.Name = "pnlMPRIDInfo";
            // 
            // lblMPRIDInfo
            // 
            this.lblMPRIDInfo.AutoEllipsis = true;
            this.lblMPRIDInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblMPRIDInfo, "lblMPRIDInfo");
            this.lblMPRIDInfo.ForeColor = System.Drawing.Color.White;
            this.lblMPRIDInfo.Name = "lblMPRIDInfo";
            // 
            // pnlMPRIDInfoValue
            // 
            this.pnlMPRIDInfoValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlMPRIDInfoValue.Controls.Add(this.lblMPRIDInfoValue);
            resources.ApplyResources(this.pnlMPRIDInfoValue, "pnlMPRIDInfoValue");
            this.pnlMPRIDInfoValue.Name = "pnlMPRIDInfoValue";
            // 
            // lblMPRIDInfoValue
            // 
            this.lblMPRIDInfoValue.AutoEllipsis = true;
            this.lblMPRIDInfoValue.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblMPRIDInfoValue, "lblMPRIDInfoValue");
            this.lblMPRIDInfoValue.ForeColor = System.Drawing.Color.Black;
            this.lblMPRIDInfoValue.Name = "lblMPRIDInfoValue";
            // 
            // pnlDescription
            // 
            this.pnlDescription.Controls.Add(this.btnOk);
            this.pnlDescription.Controls.Add(this.lblDescription2);
            this.pnlDescription.Controls.Add(this.lblDescription1);
            resources.ApplyResources(this.pnlDescription, "pnlDescription");
            this.pnlDescription.Name = "pnlDescription";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblDescription2
            // 
            this.lblDescription2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDescription2, "lblDescription2");
            this.lblDescription2.ForeColor = System.Drawing.Color.White;
            this.lblDescription2.Name = "lblDescription2";
            // 
            // lblDescription1
            // 
            this.lblDescription1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDescription1, "lblDescription1");
            this.lblDescription1.ForeColor = System.Drawing.Color.White;
            this.lblDescription1.Name = "lblDescription1";
            // 
            // pnlLicenceRegist
            // 
            this.pnlLicenceRegist.Controls.Add(this.lblLicenceRegist);
            resources.ApplyResources(this.pnlLicenceRegist, "pnlLicenceRegist");
            this.pnlLicenceRegist.Name = "pnlLicenceRegist";
            // 
            // lblLicenceRegist
            // 
            this.lblLicenceRegist.AutoEllipsis = true;
            this.lblLicenceRegist.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblLicenceRegist, "lblLicenceRegist");
            this.lblLicenceRegist.ForeColor = System.Drawing.Color.White;
            this.lblLicenceRegist.Name = "lblLicenceRegist";
            // 
            // pnlLicenceList
            // 
            this.pnlLicenceList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLicenceList.Controls.Add(this.tblAdjustingRegistButton);
            this.pnlLicenceList.Controls.Add(this.lvwLicenceList);
            resources.ApplyResources(this.pnlLicenceList, "pnlLicenceList");
            this.pnlLicenceList.Name = "pnlLicenceList";
            // 
            // tblAdjustingRegistButton
            // 
            resources.ApplyResources(this.tblAdjustingRegistButton, "tblAdjustingRegistButton");
            this.tblAdjustingRegistButton.Controls.Add(this.btnAdd, 0, 0);
            this.tblAdjustingRegistButton.Controls.Add(this.btnUpdate, 2, 0);
            this.tblAdjustingRegistButton.Controls.Add(this.btnDelete, 4, 0);
            this.tblAdjustingRegistButton.Name = "tblAdjustingRegistButton";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lvwLicenceList
            // 
            this.lvwLicenceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmRegistKey,
            this.clmModel,
            this.clmCategory,
            this.clmState});
            resources.ApplyResources(this.lvwLicenceList, "lvwLicenceList");
            this.lvwLicenceList.FullRowSelect = true;
            this.lvwLicenceList.Name = "lvwLicenceList";
            this.lvwLicenceList.UseCompatibleStateImageBehavior = false;
            this.lvwLicenceList.View = System.Windows.Forms.View.Details;
            this.lvwLicenceList.SelectedIndexChanged += new System.EventHandler(this.lvwLicenceList_SelectedIndexChanged);
            // 
            // clmRegistKey
            // 
            resources.ApplyResources(this.clmRegistKey, "clmRegistKey");
            // 
            // clmModel
            // 
            resources.ApplyResources(this.clmModel, "clmModel");
            // 
            // clmCategory
            // 
            resources.ApplyResources(this.clmCategory, "clmCategory");
            // 
            // clmState
            // 
            resources.ApplyResources(this.clmState, "clmState");
            // 
            // MiddleItemLicenceRegist
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MiddleItemLicenceRegist";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.MiddleItemLicenceRegist_Load);
            this.pnlKeyManageSystemInputInfo.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlEncryptionIDInfo.ResumeLayout(false);
            this.pnlEncryptionIDInfoValue.ResumeLayout(false);
            this.pnlStartIDInfo.ResumeLayout(false);
            this.pnlStartIDInfoValue.ResumeLayout(false);
            this.pnlMPRIDInfo.ResumeLayout(false);
            this.pnlMPRIDInfoValue.ResumeLayout(false);
            this.pnlDescription.ResumeLayout(false);
            this.pnlLicenceRegist.ResumeLayout(false);
            this.pnlLicenceList.ResumeLayout(false);
            this.tblAdjustingRegistButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region 初期化処理
        /// <summary>
        /// Builds the controls and takes the tab caption from the string resources.
        /// </summary>
        public MiddleItemLicenceRegist()
        {
            // Must run before anything else, because the load handler and every other method use
            // the controls it creates.
            this.InitializeComponent();
            // The caption is looked up once at construction. If the resource key were missing,
            // ResourceManager.GetString would return null for the tab name.
            TabName = this._resourceManager.GetString("MNT_CTL_MIDDLE_TITLE_LICENCE");
        }

        #region スクリーン系
        /// <summary>
        /// 画面ロード処理
        /// </summary>
        private void MiddleItemLicenceRegist_Load(object sender, EventArgs e)
        {
            // Reads the registry into the licence key manager before anything else. Every list and
            // the machine ID below come from that state.
            LicenceKeyManage.Instance.GetRegistry();
            // レジストリが取得できない場合、エラー表示をして

            if (LicenceKeyManage.Instance.RegistryAccessReady == false)
            {
                // Without registry access nothing can be shown or registered. The method returns
                // here, so the list stays empty and the buttons keep their designer state.
                System.Windows.Forms.MessageBox.Show(this._resourceManager.GetString("ERR_MSG_REINSTALL"), this._resourceManager.GetString("ERR_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
                return;
            }

            // The order matters. The cached list is cleared and rebuilt before it is shown, and
            // the OK button state is set while the list is filled.
            this.dispMPRID();
            // The clear runs before the rebuild. If GetLicenceKey throws partway through, the
            // cache is therefore left empty instead of holding rows from an earlier load.
            this.ClearLicenceKey();
            // The boolean result, false when no row could be built, is not used here. An empty
            // cache simply gives an empty list view and a disabled OK button.
            this.GetLicenceKey();
            // Besides filling the rows, the redraw decides whether the OK button is enabled.
            this.DispLicenceList();

            // Reached only on the successful path. The early return for missing registry access
            // skips this line and the two below.
            this.btnAdd.Enabled = true;
            // No row is selected right after loading, so only Add is enabled. The selection
            // handler turns Update and Delete on later.
            this.btnUpdate.Enabled = false;
            this.btnDelete.Enabled = false;
        }
        #endregion
        #endregion

        #region ボタンクリック
        /// <summary>
        /// 解除キー入力画面表示
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Opens the key entry dialog for a new key. The empty key means nothing is prefilled,
            // and the current time is passed as the date.
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemLicenceRegist.btnAdd_Click()");

            // The cursor in use is saved so that it can be put back after the dialog closes,
            // whatever the dialog returns.
            Cursor oldCursor = System.Windows.Forms.Cursor.Current; //現在のカーソル
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // The date argument is DateTime.ToString() in the current culture, the same form used
            // later to compare row dates with stored registration dates.
            MiddleItemReleaseKey middleItemReleaseKey = new MiddleItemReleaseKey(string.Empty, DateTime.Now.ToString());

            // This handler writes nothing itself. After OK it only rereads the manager's lists, so
            // any new entry must already be in them when ShowDialog returns.
            middleItemReleaseKey.ShowDialog();
            // The list is reloaded only when the dialog returns OK. Error marks are then applied
            // again to rows that still match.
            if (middleItemReleaseKey.DialogResult == DialogResult.OK)
            {
                // Rebuilding and redrawing clears every red error mark, which is why
                // DispErrorLicenceList must run after the redraw and not before it.
                this.GetLicenceKey();
                this.DispLicenceList();

                // Error entries whose key and date still match a pending row are coloured again;
                // DispErrorLicenceList drops the others from the error list.
                this.DispErrorLicenceList();
            }

            // The dialog is disposed by hand because ShowDialog does not dispose the form.
            middleItemReleaseKey.Dispose();
            middleItemReleaseKey = null;
            // Restores the saved cursor whether the dialog returned OK or not.
            System.Windows.Forms.Cursor.Current = oldCursor;
        }

        /// <summary>
        /// 解除キー入力画面表示
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Opens the key entry dialog on the selected pending key so it can be changed.
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemLicenceRegist.btnUpdate_Click()");

            Cursor oldCursor = System.Windows.Forms.Cursor.Current; //現在のカーソル
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Acts only on a single selection. With none or several rows selected, nothing happens
            // apart from the cursor change.
            if (this.lvwLicenceList.SelectedItems.Count == 1)
            {
                // Subitem 3 is the state. It is empty only for keys that are not registered, and
                // only those may be edited.
                string state = this.lvwLicenceList.SelectedItems[0].SubItems[3].Text;
                // The key in subitem 0 has the form built by ChangeLicenceList, with a hyphen
                // after every four characters, such as 1111-2222-3333-4444.
                string registKey = this.lvwLicenceList.SelectedItems[0].SubItems[0].Text;
                // The list shows the key split by hyphens. The dialog and the registry use the
                // plain 16-character form, so the hyphens are removed here.
                registKey = registKey.Replace("-", "");
                // Subitem 4 is the hidden registration date string. It tells apart entries that
                // share the same key.
                string registrationDate = this.lvwLicenceList.SelectedItems[0].SubItems[4].Text;

                // Rows that show a state text or a day count are not editable. This check repeats
                // the rule that CheckSelectedItem applies to the button itself.
                if (string.IsNullOrEmpty(state))
                {
                    // The dialog starts from this row's plain key and its date string, unlike Add,
                    // which passes an empty key and the current time.
                    MiddleItemReleaseKey middleItemReleaseKey = new MiddleItemReleaseKey(registKey, registrationDate);

                    middleItemReleaseKey.ShowDialog();
                    if (middleItemReleaseKey.DialogResult == DialogResult.OK)
                    {
                        // Same refresh sequence as Add: rebuild the cache, redraw the list, then
                        // colour the error rows again.
                        this.GetLicenceKey();
                        this.DispLicenceList();

                        this.DispErrorLicenceList();
                    }

                    middleItemReleaseKey.Dispose();
                    middleItemReleaseKey = null;
                }
            }

            System.Windows.Forms.Cursor.Current = oldCursor;
        }

        /// <summary>
        /// 解除キー削除確認ダイアログ表示
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes the selected pending keys from the working file once the user confirms.
            // Registered keys, which have a non-empty state, are skipped.
            if (DialogResult.OK == MessageBox.Show(
                    this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DELETE_CONFIRMATION"),
                    this._resourceManager.GetString("COM_MSG_CAPTION_REGISTKEY_DELETE_CONFIRMATION"),
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1, 0))
            {
                // Both lists are read once before the loop. Each match is then deleted through the
                // manager with the working file attribute, not removed from these lists here.
                List<RegistKeyInfoMain> listregistKeyInfoMain = LicenceKeyManage.Instance.RegistKeyInfoMain;
                List<RegistKeyInfoOption> listRegistKeyInfoOption = LicenceKeyManage.Instance.RegistKeyInfoOption;
                // The list view is not changed until after the loop, so the selected collection
                // and its indices stay the same while it is walked.
                ListView.SelectedListViewItemCollection selectedItems = this.lvwLicenceList.SelectedItems;
                List<ListViewItem> listDeleteListViewItem = new List<ListViewItem>();

                // Each selected row is handled on its own. Because the two searches are separate,
                // one row can delete one main entry and also one option entry when both lists hold
                // a match for it.
                for (int i = 0; i < selectedItems.Count; i++)
                {
                    string state = selectedItems[i].SubItems[3].Text;
                    string registKey = selectedItems[i].SubItems[0].Text;
                    registKey = registKey.Replace("-", "");
                    string registrationDate = selectedItems[i].SubItems[4].Text;

                    // Only pending rows are deleted. A row with a state shown is left untouched
                    // even if it is selected.
                    if (string.IsNullOrEmpty(state))
                    {
                        int j = 0;
                        int k = 0;

                        for (j = 0; j < listregistKeyInfoMain.Count; j++)
                        {
                            // A stored entry must be unregistered (RegistrationExistence 0) and
                            // carry the same plain key. The date is then checked too, because the
                            // same key can appear more than once.
                            if (listregistKeyInfoMain[j].RegistrationExistence == 0 && listregistKeyInfoMain[j].RegistKey == registKey)
                            {
                                // 画面表示の登録日時とレジストリに書かれた登録日時が同じたら削除
                                if (listregistKeyInfoMain[j].RegistrationDate.ToString() == registrationDate)
                                {
                                    // Deletes at most one main entry per selected row, because of
                                    // the break.
                                    LicenceKeyManage.Instance.DeleteRegistKeyInfoMain(listregistKeyInfoMain[j], (int)LicenceKeyManage.RegistkeyInfoAttribute.Workingfile);
                                    listDeleteListViewItem.Add(selectedItems[i]);
                                    break;
                                }
                            }
                        }

                        // Option entries are searched separately. A row that matches nothing in
                        // either list causes no deletion.
                        for (k = 0; k < listRegistKeyInfoOption.Count; k++)
                        {
                            // Uses the same three tests as the main search: unregistered, same
                            // plain key and same date string. Only the first option match is
                            // deleted.
                            if (listRegistKeyInfoOption[k].RegistrationExistence == 0 && listRegistKeyInfoOption[k].RegistKey == registKey)
                            {
                                // 画面表示の登録日時とレジストリに書かれた登録日時が同じたら削除
                                if (listRegistKeyInfoOption[k].RegistrationDate.ToString() == registrationDate)
                                {
                                    LicenceKeyManage.Instance.DeleteRegistKeyInfoOption(listRegistKeyInfoOption[k], (int)LicenceKeyManage.RegistkeyInfoAttribute.Workingfile);
                                    listDeleteListViewItem.Add(selectedItems[i]);
                                    break;
                                }
                            }
                        }
                    }
                }

                // The list is rebuilt from the manager after the deletions. The button state is
                // then recomputed, since the selection is gone.
                this.GetLicenceKey();
                // The redraw clears all rows, which also clears the selection, so no row is
                // selected once this handler ends.
                this.DispLicenceList();

                // Error marks left by an earlier failed registration are applied again to the rows
                // that were not deleted.
                this.DispErrorLicenceList();

                // With nothing selected, this disables both Update and Delete.
                this.CheckSelectedItem();

            }
        }

        /// <summary>
        /// 登録ボタンクリック
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Registers every pending key. It checks the main keys, then the option keys, asks for
            // confirmation, writes the keys, notifies the service, and restarts the application.
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemLicenceRegist.btnOk_Click()");

            Cursor oldCursor = System.Windows.Forms.Cursor.Current; //現在のカーソル
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // ログインしたユーザーが管理者でない場合、ライセンスキーを登録できないようにする
            if (SetupData.Instance.AdminFlag != AdminType.Admin)
            {
                // A non-admin user only gets this message. No check runs, no list changes, and
                // nothing is written.
                System.Windows.Forms.MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), this._resourceManager.GetString("COM_MSG_CAPTION_SET"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0);
                System.Windows.Forms.Cursor.Current = oldCursor;
                return;
            }

            // isRegistOk records that the main check passed, and isUsable that the option check
            // passed as well. Both start false, so a failure at any step leads to the error
            // branch.
            bool isRegistOk = false;
            bool isUsable = false;
            // Filled by the main check with an option entry to release. It joins the release list
            // only when the result is PresentationApproval.
            RegistKeyInfoOption destOutRegistkey = new RegistKeyInfoOption();

            // The manager's complete main and option lists. The write loops further down take from
            // them only the entries whose RegistrationExistence is 0.
            List<RegistKeyInfoMain> listregistKeyInfoMain = LicenceKeyManage.Instance.RegistKeyInfoMain;
            List<RegistKeyInfoOption> listRegistKeyInfoOption = LicenceKeyManage.Instance.RegistKeyInfoOption;
            List<RegistKeyInfoMain> listRegistKeyInfoMain = new List<RegistKeyInfoMain>();
            List<RegistKeyInfoOption> listRegistKeyInfoOptionInvalid = new List<RegistKeyInfoOption>();

            // Filled by the main check. Each entry it holds is deleted under the demo attribute
            // before the pending keys are written; if it is empty, no such deletion happens.
            List<RegistKeyInfoMain> listInputRegistKeyInfoMain = new List<RegistKeyInfoMain>();
            // Filled by the option check, plus destOutRegistkey for PresentationApproval. Each
            // entry is deleted under the demo attribute and then has its own working file registry
            // entry removed.
            List<RegistKeyInfoOption> listInputRegistKeyInfoOption = new List<RegistKeyInfoOption>();

            // These lists are filled by reference by the combination checks below. Main and option
            // keys that failed the checks end up in listRegistKeyInfoMain and
            // listRegistKeyInfoOptionInvalid.
            DateTime dtnow = new DateTime();
            // Passed as an out argument, so the call replaces this empty collection with its own.
            Collection<EquipmentModel> catalogNameList = new Collection<EquipmentModel>();
            EquipmentSetting findbCatalogNameModel = new EquipmentSetting();
            // Passed to the main check. It also stays empty when the device list cannot be read,
            // because the loop below then never runs.
            string notasr500Message = "";

            // The message stays empty unless some registered device has a catalog name other than
            // ASR500 or ASF900. The first such device is enough.
            if (findbCatalogNameModel.GetEquipmentInfoAllList(out catalogNameList) == RetValue.OK)
            {
                foreach (EquipmentModel model in catalogNameList)
                {
                    if ((model.CatalogName != "ASR500") && (model.CatalogName != "ASF900"))
                    {
                        notasr500Message = this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_NOT_ASR500_EQUIPMENT");
                        break;
                    }
                }
            }

            // 入力したライセンスキー登録チェック
            List<string> buttonMessages = new List<string>();

            // Three message texts and then the confirm caption are passed to the main check in
            // this fixed order.
            buttonMessages.Add(this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG1"));
            buttonMessages.Add(this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG2"));
            buttonMessages.Add(this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG3"));
            buttonMessages.Add(this._resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"));

            // Checks the pending main keys as a set. Besides the result, it fills the input and
            // error lists, the registration time used for every write below, and an option key to
            // be released.
            int ret = LicenceKeyManage.Instance.CheckRegistKeyCombinationMain(ref listRegistKeyInfoMain, ref listInputRegistKeyInfoMain, ref dtnow, ref destOutRegistkey, notasr500Message, buttonMessages);

            // Only these two results let registration go on. Every other result leads to the error
            // branch.
            if (ret == (int)LicenceKeyManage.RegistKeyState.PresentationApproval
                || ret == (int)LicenceKeyManage.RegistKeyState.RegistrationPossible)
            {
                isRegistOk = true;
            }

            // Starts as Ok. When the main check fails the option check never runs, so the error
            // branch picks its message from ret alone.
            int checRegistkeyOptionRet = (int)LicenceKeyManage.RegistrkeyOptionResult.Ok;

            if (isRegistOk)
            {
                bool chkOption = false;
                // Option keys are checked against the main product only when the result is
                // PresentationApproval.
                if (ret == (int)LicenceKeyManage.RegistKeyState.PresentationApproval)
                {
                    chkOption = true;
                }

                // Runs only after a passing main check, and its result can still stop registration
                // through isUsable. chkOption is true only for PresentationApproval.
                checRegistkeyOptionRet = LicenceKeyManage.Instance.CheckRegistKeyCombinationOption(ref listRegistKeyInfoOptionInvalid, ref listInputRegistKeyInfoOption, chkOption);
                if (checRegistkeyOptionRet == (int)LicenceKeyManage.RegistrkeyOptionResult.Ok)
                {
                    isUsable = true;
                }

                // 現在有効なオプションキーをすべて解除（無期限の場合不要だが実行しても問題はないため、キャンセルが押されるまでチェックしない）
                if (ret == (int)LicenceKeyManage.RegistKeyState.PresentationApproval)
                {
                    // Added after the option check has run, so that check never sees this entry;
                    // it only joins the list of option keys to release.
                    listInputRegistKeyInfoOption.Add(destOutRegistkey);
                }
            }

            // Nothing is written unless both the main and the option checks passed and the user
            // pressed OK.
            if (isRegistOk && isUsable)
            {
                // Cancel leaves everything unwritten. The method then reaches the end and restores
                // the cursor.
                if (System.Windows.Forms.MessageBox.Show(
                        this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION1") + "\r\n"
                        + this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION2") + "\r\n"
                        + this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION3") + "\r\n"
                        + this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION4"),
                        this._resourceManager.GetString("COM_MSG_CAPTION_REGISTKEY_ENTRY_CONFIRMATION1"),
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1, 0) == DialogResult.OK)
                {
                    // Input main keys are removed from the demo attribute first. The pending keys
                    // are then written again as new entries.
                    foreach (RegistKeyInfoMain keyInfoMain in listInputRegistKeyInfoMain)
                    {
                        LicenceKeyManage.Instance.DeleteRegistKeyInfoMain(keyInfoMain, (int)LicenceKeyManage.RegistkeyInfoAttribute.Demo);
                    }

                    // Iterates the manager's full main list, not the list returned by the check,
                    // so every unregistered main entry is written.
                    for (int i = 0; i < listregistKeyInfoMain.Count; i++)
                    {
                        // Only unregistered entries are written. Keys that are already registered
                        // keep their existing registry data.
                        if (listregistKeyInfoMain[i].RegistrationExistence == 0)
                        {
                            ////// ライセンスキー登録画面にライセンスキー追加
                            string productNumberBeforeChange = string.Empty;
                            string registProductNumber = string.Empty;
                            string registRegistkey = string.Empty;
                            string registDestCode = string.Empty;

                            // Only registProductNumber from this lookup is used below. The other
                            // three outputs and the return value are not read for main keys.
                            LicenceKeyManage.Instance.GetCheckRegistKeyInfo(listregistKeyInfoMain[i].RegistKey, ref productNumberBeforeChange, ref registProductNumber, ref registRegistkey, ref registDestCode);

                            // Retail keys go to the working file and the main registry area. All
                            // other categories are written as demo.
                            if (listregistKeyInfoMain[i].Category == (int)LicenceKeyManage.ProductLicenceCategory.Retail)
                            {
                                // Adds the entry as new under the working file attribute. It is
                                // stamped with dtnow from the main check, so every key written in
                                // this batch carries the same time.
                                LicenceKeyManage.Instance.AddRegistKeyInfo(listregistKeyInfoMain[i].RegistrationNo, registProductNumber, listregistKeyInfoMain[i].RegistKey, (int)LicenceKeyManage.RegistkeyInfoModificationDivision.Newly, (int)LicenceKeyManage.RegistkeyInfoAttribute.Workingfile, dtnow);
                                // Creates the registry entry for this registration number under
                                // the main attribute, stamped with the same batch time.
                                LicenceKeyManage.Instance.CreateRegistry(listregistKeyInfoMain[i].RegistrationNo, (int)LicenceKeyManage.RegistkeyInfoAttribute.Main, dtnow);

                                // Stops at the first registry write failure. Keys written before
                                // it stay written, and the restart further down is not reached.
                                if (LicenceKeyManage.Instance.RegistryAccessReady == false)
                                {
                                    System.Windows.Forms.MessageBox.Show(this._resourceManager.GetString("ERR_MSG_REINSTALL"), this._resourceManager.GetString("ERR_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
                                    return;
                                }
                            }
                            else
                            {
                                // Non-retail main keys use the demo attribute both for the entry
                                // and for its registry entry.
                                LicenceKeyManage.Instance.AddRegistKeyInfo(listregistKeyInfoMain[i].RegistrationNo, registProductNumber, listregistKeyInfoMain[i].RegistKey, (int)LicenceKeyManage.RegistkeyInfoModificationDivision.Newly, (int)LicenceKeyManage.RegistkeyInfoAttribute.Demo, dtnow);
                                LicenceKeyManage.Instance.CreateRegistry(listregistKeyInfoMain[i].RegistrationNo, (int)LicenceKeyManage.RegistkeyInfoAttribute.Demo, dtnow);

                                if (LicenceKeyManage.Instance.RegistryAccessReady == false)
                                {
                                    System.Windows.Forms.MessageBox.Show(this._resourceManager.GetString("ERR_MSG_REINSTALL"), this._resourceManager.GetString("ERR_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
                                    return;
                                }
                            }
                        }
                    }

                    // Releases each input option key. Its own registry entry is found by key and
                    // by the date string.
                    foreach (RegistKeyInfoOption keyInfoDesignated in listInputRegistKeyInfoOption)
                    {

                        // The demo attribute entry is deleted first. The option key's own working
                        // file registry entry is removed after it, found by key and date string.
                        LicenceKeyManage.Instance.DeleteRegistKeyInfoOption(keyInfoDesignated, (int)LicenceKeyManage.RegistkeyInfoAttribute.Demo);

                        //RegistrationNo専用のレジストリを削除
                        LicenceKeyManage.Instance.DeleteRegistry(keyInfoDesignated.RegistKey, keyInfoDesignated.RegistrationDate.ToString(), (int)LicenceKeyManage.RegistkeyInfoAttribute.Workingfilecategoryoption);
                        // Stops at the first failed removal. Earlier releases stay done, and no
                        // new option key has been written yet, because the option write loop runs
                        // only after this one.
                        if (LicenceKeyManage.Instance.RegistryAccessReady == false)
                        {
                            System.Windows.Forms.MessageBox.Show(this._resourceManager.GetString("ERR_MSG_REINSTALL"), this._resourceManager.GetString("ERR_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
                            return;
                        }
                    }

                    // Runs only after every release has finished, and writes each unregistered
                    // option entry from the manager's full list.
                    for (int i = 0; i < listRegistKeyInfoOption.Count; i++)
                    {
                        if (listRegistKeyInfoOption[i].RegistrationExistence == 0)
                        {
                            ////// ライセンスキー登録画面にライセンスキー追加
                            string productNumberBeforeChange = string.Empty;
                            string registProductNumber = string.Empty;
                            string registRegistkey = string.Empty;
                            string registDestCode = string.Empty;

                            // Option keys whose details cannot be looked up are skipped silently.
                            // The remaining keys are still written.
                            if (LicenceKeyManage.Instance.GetCheckRegistKeyInfo(listRegistKeyInfoOption[i].RegistKey, ref productNumberBeforeChange, ref registProductNumber, ref registRegistkey, ref registDestCode) == false)
                            {
                                continue;
                            }

                            // Retail option keys use the main category option attribute, and all
                            // other categories use the demo category option attribute.
                            if (listRegistKeyInfoOption[i].Category == (int)LicenceKeyManage.ProductLicenceCategory.Retail)
                            {
                                LicenceKeyManage.Instance.AddRegistKeyInfo(listRegistKeyInfoOption[i].RegistrationNo, registProductNumber, listRegistKeyInfoOption[i].RegistKey, (int)LicenceKeyManage.RegistkeyInfoModificationDivision.Newly, (int)LicenceKeyManage.RegistkeyInfoAttribute.MainCategoryOption, dtnow);
                                LicenceKeyManage.Instance.CreateRegistry(listRegistKeyInfoOption[i].RegistrationNo, (int)LicenceKeyManage.RegistkeyInfoAttribute.MainCategoryOption, dtnow);

                                if (LicenceKeyManage.Instance.RegistryAccessReady == false)
                                {
                                    System.Windows.Forms.MessageBox.Show(this._resourceManager.GetString("ERR_MSG_REINSTALL"), this._resourceManager.GetString("ERR_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
                                    return;
                                }
                            }
                            else
                            {
                                LicenceKeyManage.Instance.AddRegistKeyInfo(listRegistKeyInfoOption[i].RegistrationNo, registProductNumber, listRegistKeyInfoOption[i].RegistKey, (int)LicenceKeyManage.RegistkeyInfoModificationDivision.Newly, (int)LicenceKeyManage.RegistkeyInfoAttribute.DemoCategoryOption, dtnow);
                                LicenceKeyManage.Instance.CreateRegistry(listRegistKeyInfoOption[i].RegistrationNo, (int)LicenceKeyManage.RegistkeyInfoAttribute.DemoCategoryOption, dtnow);

                                if (LicenceKeyManage.Instance.RegistryAccessReady == false)
                                {
                                    System.Windows.Forms.MessageBox.Show(this._resourceManager.GetString("ERR_MSG_REINSTALL"), this._resourceManager.GetString("ERR_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
                                    return;
                                }
                            }
                        }
                    }

                    //更新通知要求
                    try
                    {
                        // Notifies the service of the update by asking it, through its remote
                        // object, to initialise its alarm receiver again.
                        ServiceRemoteObject remote = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
                        remote.InitializeLorvolinAlarmReceiver();
                    }
                    catch (Exception)
                    {
                        // Any exception from getting or calling the remote object leads to a
                        // service restart attempt. The warning appears only when restart returns
                        // true; a false result shows nothing, and the method goes on either way.
                        if (Lorvolin.Bus.Asx.FW.Common.RestartService.restart())
                        {
                            System.Windows.Forms.MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"), this._resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                        }
                    }

                    Collection<EquipmentModel> equipmentModelList = new Collection<EquipmentModel>();

                    // When the newly registered main key is of the Option category, every device
                    // whose catalog name is not ASR500 or ASF900 is deleted before the restart.
                    RegistKeyInfoMain keyInfoDesignated1 = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;
                    // Read after all the writes. Whether devices are deleted depends only on the
                    // category of this one entry.
                    if (keyInfoDesignated1.Category == (int)LicenceKeyManage.ProductLicenceCategory.Option)
                    {
                        if (findbCatalogNameModel.GetEquipmentInfoAllList(out equipmentModelList) == RetValue.OK)
                        {
                            foreach (EquipmentModel model in equipmentModelList)
                            {
                                if ((model.CatalogName != "ASR500") && (model.CatalogName != "ASF900"))
                                {
                                    findbCatalogNameModel.DeleteEquipmentInfo(model);
                                }
                            }
                        }
                    }
                    // Restarts the application so the new licences take effect.
                    ExceptionManager.RebootMe();
                }
            }
            else if (ret != (int)LicenceKeyManage.RegistKeyState.InputError)
            {
                // Destination errors name the installed destination in brackets. An unknown
                // destination code shows the fixed product name instead.
                if (checRegistkeyOptionRet == ((int)LicenceKeyManage.RegistrkeyOptionResult.ProductError) || checRegistkeyOptionRet == ((int)LicenceKeyManage.RegistrkeyOptionResult.DestinationMainproductError))
                {
                    // Reached only when the option check reported a product or destination error.
                    // InputError from the main check skips this whole branch, showing no message
                    // and marking no row. Example with the Us code: ERR1 text, then "(", the USA
                    // text, ")", then ERR2 text.
                    string dispError = this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEST_ERR1");

                    dispError += "(";

                    switch (LicenceKeyManage.Instance.InstallationInfo.DestinationsCode)
                    {
                        case (int)LicenceKeyManage.Destinations.Japan:
                            dispError += this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEST_JAPAN");
                            break;
                        case (int)LicenceKeyManage.Destinations.Us:
                            dispError += this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEST_USA");
                            break;
                        case (int)LicenceKeyManage.Destinations.Europe:
                            dispError += this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEST_EU");
                            break;
                        case (int)LicenceKeyManage.Destinations.China:
                            dispError += this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEST_CHINA");
                            break;
                        default:
                            dispError += "WV-ASM200";
                            break;
                    }

                    dispError += ")";
                    dispError += this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEST_ERR2");

                    System.Windows.Forms.MessageBox.Show(dispError, this._resourceManager.GetString("COM_MSG_CAPTION_REGISTKEY_INPUT_ADDERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                }
                else if (checRegistkeyOptionRet == ((int)LicenceKeyManage.RegistrkeyOptionResult.MainProductError) || ret == (int)LicenceKeyManage.RegistKeyState.ModelError)
                {
                    // Option results are tested before the ret values in this chain, so when the
                    // option check ran, its product and destination errors take precedence over
                    // the main check's result.
                    System.Windows.Forms.MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ONLY_FOR_ASR500_ERR"), this._resourceManager.GetString("COM_MSG_CAPTION_REGISTKEY_INPUT_ADDERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                }
                else if (ret == (int)LicenceKeyManage.RegistKeyState.DifferentVersionInputError)
                {
                    System.Windows.Forms.MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_PRODUCT_VERSION_ERR"), this._resourceManager.GetString("COM_MSG_CAPTION_REGISTKEY_INPUT_ADDERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                }
                else if (ret == (int)LicenceKeyManage.RegistKeyState.RegistrationImpossible)
                {
                    System.Windows.Forms.MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_INPUT_ERROR1") + "\r\n" + this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_INPUT_ERROR2"), this._resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                }
                else
                {
                    // Catch-all for any other result, including an option check failure with a
                    // value not named above.
                    System.Windows.Forms.MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_INPUT_ADDERROR"), this._resourceManager.GetString("COM_MSG_CAPTION_REGISTKEY_INPUT_ADDERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                }

                // 指定された解除キーがエラーなら画面上にエラー表示
                this._listErrorRegistKeyInfo.Clear();

                // The error list is rebuilt from the failing main entries first and then the
                // failing option entries. Entries whose display key cannot be formed are left out,
                // because ChangeLicenceList returns false for them.
                foreach (RegistKeyInfoMain keyInfoDesignated in listRegistKeyInfoMain)
                {
                    RegistKeyListInfo errorRegistKeyMain = new RegistKeyListInfo();
                    if (this.ChangeLicenceList(keyInfoDesignated.RegistrationNo, keyInfoDesignated.ProductNo, keyInfoDesignated.Category, keyInfoDesignated.RegistrationDate, keyInfoDesignated.RegistrationExistence, ref errorRegistKeyMain))
                    {
                        this._listErrorRegistKeyInfo.Add(errorRegistKeyMain);
                    }
                }

                foreach (RegistKeyInfoOption keyInfoDesignated in listRegistKeyInfoOptionInvalid)
                {
                    RegistKeyListInfo errorRegistKeyOption = new RegistKeyListInfo();
                    if (this.ChangeLicenceList(keyInfoDesignated.RegistrationNo, keyInfoDesignated.ProductNo, keyInfoDesignated.Category, keyInfoDesignated.RegistrationDate, keyInfoDesignated.RegistrationExistence, ref errorRegistKeyOption))
                    {
                        this._listErrorRegistKeyInfo.Add(errorRegistKeyOption);
                    }
                }

                // Colours the matching pending rows red. No redraw runs first, so the current rows
                // and their order stay as they are.
                this.DispErrorLicenceList();
            }
            // The cursor is restored on every path that reaches the end of this method.
            System.Windows.Forms.Cursor.Current = oldCursor;
        }
        #endregion

        #region リストビュー
        /// <summary>
        /// ライセンスキーリストビューアイテム選択した場合に、ボタンが押下できるかどうかを判定する
        /// </summary>
        /// <param name="e">イベント引数</param>
        private void lvwLicenceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recomputes which buttons are enabled whenever the selection changes.
            this.CheckSelectedItem();
        }
        #endregion

        #region レジストリから取得した情報を画面に表示する
        /// <summary>
        /// MPRIDの変換処理
        /// </summary>
        private void dispMPRID()
        {
            string mprId = LicenceKeyManage.Instance.MPRIDInfo;

            // Only a 16-character ID is shown, in four groups of four: 0123456789ABCDEF becomes
            // 0123-4567-89AB-CDEF. Any other length clears the label instead of showing part of
            // the value.
            if (mprId.Length == 16)
            {
                this.lblMPRIDInfoValue.Text = mprId.Substring(0, 4) + "-" + mprId.Substring(4, 4) + "-" + mprId.Substring(8, 4) + "-" + mprId.Substring(12, 4);
            }
            else
            {
                this.lblMPRIDInfoValue.Text = string.Empty;
            }
        }
        #endregion

        #region ライセンスキー情報リストの生成
        /// <summary>
        /// 内部で保持している解除キーリストを削除する
        /// </summary>
        private void ClearLicenceKey()
        {
            // Clears only the cached list. The list view is cleared when it is redrawn.
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemLicenceRegist.ClearLicenceList()");
            this._listRegistKeyInfo.Clear();
        }

        /// <summary>
        /// レジストリからライセンスキーリストを生成する
        /// </summary>
        private bool GetLicenceKey()
        {
            // Rebuilds the cached list from the main keys and then the option keys, in that order.
            // Returns false when no entry could be shown.
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemLicenceRegist.GetLicenceList()");

            List<RegistKeyListInfo> listRegistKeyInfo = new List<RegistKeyListInfo>();

            List<RegistKeyInfoMain> listregistKeyInfoMain = LicenceKeyManage.Instance.RegistKeyInfoMain;
            // Main entries are added first, so in the list view every main key comes before every
            // option key, each group in the manager's order.
            for (int i = 0; i < listregistKeyInfoMain.Count; i++)
            {
                RegistKeyListInfo listRegistKey = new RegistKeyListInfo();
                // When no display row can be built, the new RegistKeyListInfo is discarded and the
                // entry does not appear.
                if (ChangeLicenceList(listregistKeyInfoMain[i].RegistrationNo, listregistKeyInfoMain[i].ProductNo, listregistKeyInfoMain[i].Category, listregistKeyInfoMain[i].RegistrationDate, listregistKeyInfoMain[i].RegistrationExistence, ref listRegistKey))
                {
                    listRegistKeyInfo.Add(listRegistKey);
                }
            }

            List<RegistKeyInfoOption> listRegistKeyInfoOption = LicenceKeyManage.Instance.RegistKeyInfoOption;
            for (int i = 0; i < listRegistKeyInfoOption.Count; i++)
            {
                RegistKeyListInfo listRegistKey = new RegistKeyListInfo();
                if (ChangeLicenceList(listRegistKeyInfoOption[i].RegistrationNo, listRegistKeyInfoOption[i].ProductNo, listRegistKeyInfoOption[i].Category, listRegistKeyInfoOption[i].RegistrationDate, listRegistKeyInfoOption[i].RegistrationExistence, ref listRegistKey))
                {
                    listRegistKeyInfo.Add(listRegistKey);
                }
            }

            // The cached list is replaced as a whole, so the old rows never mix with the new ones.
            this._listRegistKeyInfo = listRegistKeyInfo;

            if (listRegistKeyInfo.Count != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// レジストリから取得したライセンスキー情報リストに
        /// ライセンスキー情報リストを返します。
        /// </summary>
        /// <param name="registrationNo">登録Ｎｏ</param>
        /// <param name="productNo">商品番号</param>
        /// <param name="category">区分</param>
        /// <param name="registrationDate">登録日時</param>
        /// <param name="RegistrationExistence">登録有無</param>
        /// <param name="listRegistKey">ライセンスキーリスト</param>
        private bool ChangeLicenceList(string registrationNo, string productNo, int category, DateTime registrationDate, int RegistrationExistence, ref RegistKeyListInfo listRegistKey)
        {
            // Turns one stored entry into a display row. listRegistKey is assigned only when the
            // method returns true, so on false the caller's object is left as it was.
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemLicenceRegist.ChangeLicenceList()");

            RegistKeyListInfo resultKey = new RegistKeyListInfo();

            string settingRegistKey = string.Empty;
            // The display key is looked up by registration number, not taken from the entry. If
            // the lookup fails or the key is not 16 characters long, no display key is set on the
            // row.
            if (LicenceKeyManage.Instance.GetRegistKeyFromRegistrationNo(registrationNo, ref settingRegistKey))
            {
                if (settingRegistKey.Length == 16)
                {
                    // Example: 1111222233334444 becomes 1111-2222-3333-4444. Update and Delete
                    // strip these hyphens again before matching against the stored keys.
                    resultKey.RegistKey = settingRegistKey.Substring(0, 4) + "-" + settingRegistKey.Substring(4, 4) + "-" + settingRegistKey.Substring(8, 4) + "-" + settingRegistKey.Substring(12, 4);
                }
            }

            // Known product codes are replaced by display names. Any other code is shown as it is.
            if ((productNo == LicenceKeyManage.RetailModelCodeJapan.FishEye.ToString() || productNo == LicenceKeyManage.RetailModelCodeChina.FishEye.ToString() || productNo == LicenceKeyManage.RetailModelCodeCommon.FishEye.ToString()))
            {
                resultKey.ProductNo = this._resourceManager.GetString("REG_KEY_PRODUCTNO_FISHEYE");
            }
            else if (productNo == LicenceKeyManage.RetailModelCodeGlobal.Asm201.ToString() || productNo == LicenceKeyManage.RetailModelCodeChina.Asm201.ToString())
            {
                resultKey.ProductNo = this._resourceManager.GetString("REG_KEY_PRODUCTNO_ASM201");
            }
            else if (productNo == LicenceKeyManage.RetailModelCodeGlobal.HeatMap.ToString() || productNo == LicenceKeyManage.RetailModelCodeChina.HeatMap.ToString() || productNo == LicenceKeyManage.DemoModelCodeCommon.HeatMap.ToString())
            {
                resultKey.ProductNo = this._resourceManager.GetString("REG_KEY_PRODUCTNO_HEATMAP");
            }
            else if (productNo == LicenceKeyManage.RetailModelCodeGlobal.ViServer.ToString())
            {
                resultKey.ProductNo = this._resourceManager.GetString("REG_KEY_PRODUCTNO_VISERVER");
            }
            else
            {
                resultKey.ProductNo = productNo;
            }

            // The category decides the category text. Only registered entries get a state, so
            // unregistered ones keep an empty state column, which the handlers treat as a pending
            // row.
            if ((LicenceKeyManage.ProductLicenceCategory)category == LicenceKeyManage.ProductLicenceCategory.Retail)
            {
                resultKey.Category = this._resourceManager.GetString("REG_KEY_CATEGORY_RETAIL");
                if (RegistrationExistence == (int)LicenceKeyManage.RegistrationExistence.Exist)
                {
                    resultKey.State = this._resourceManager.GetString("REG_KEY_STATE_REGISTERED");
                }
            }
            else if ((LicenceKeyManage.ProductLicenceCategory)category == LicenceKeyManage.ProductLicenceCategory.Option)
            {
                // Option entries get the same category text and registered state text as retail
                // ones.
                resultKey.Category = this._resourceManager.GetString("REG_KEY_CATEGORY_RETAIL");
                if (RegistrationExistence == (int)LicenceKeyManage.RegistrationExistence.Exist)
                {
                    resultKey.State = this._resourceManager.GetString("REG_KEY_STATE_REGISTERED");
                }
            }
            else if ((LicenceKeyManage.ProductLicenceCategory)category == LicenceKeyManage.ProductLicenceCategory.Demo)
            {
                // A category other than retail, option or demo gets neither a category text nor a
                // state text.
                resultKey.Category = this._resourceManager.GetString("REG_KEY_CATEGORY_DEMO");
                if (RegistrationExistence == (int)LicenceKeyManage.RegistrationExistence.Exist)
                {
                    int remainingDays = 0;
                    // For registered demo keys, the remaining days replace XX in the resource
                    // text. With 12 days left, "XX days" becomes "12 days".
                    if (LicenceKeyManage.Instance.CheckRegistKeyPeriod(registrationDate, ref remainingDays))
                    {
                        string days = remainingDays.ToString();
                        string dispReaminDays = this._resourceManager.GetString("REG_KEY_STATE_DAYS");
                        dispReaminDays = dispReaminDays.Replace("XX", days);
                        resultKey.State = dispReaminDays;
                    }
                    else
                    {
                        // When the period check returns false the expiry text is shown, and
                        // remainingDays is not used.
                        resultKey.State = this._resourceManager.GetString("REG_KEY_STATE_EXPIRATION");
                    }
                }
            }

            // The existence value is copied as given, and DispLicenceList reads it to decide
            // whether OK is enabled.
            resultKey.RegistrationExistence = RegistrationExistence;
            // The date is kept so the list can write it as the hidden fifth subitem. Deletion and
            // error marking compare it as a string.
            resultKey.RegistrationDate = registrationDate;

            if (!String.IsNullOrEmpty(resultKey.RegistKey))
            {
                listRegistKey = resultKey;
                return true;
            }
            return false;
        }
        #endregion

        #region ライセンスキーリストビュー処理
        /// <summary>
        /// ライセンスキーリストビューにライセンスキー情報を表示する
        /// </summary>
        private void DispLicenceList()
        {
            // Set when any row needs registration, and read after the loop to set the OK button.
            bool isRegist = false;
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemLicenceRegist.DispLicenceList()");

            //1リストビューに全部表示
            this.lvwLicenceList.Items.Clear();

            // Rows follow the cache order. Clearing the items above also removes every red mark
            // and the selection.
            foreach (RegistKeyListInfo listRegistKey in this._listRegistKeyInfo)
            {
                // This array order sets subitem indices 0 to 4 as the other methods read them. The
                // fifth value is the default string form of the date, the same form compared by
                // Delete and by the error colouring.
                var item = new string[]{
                    listRegistKey.RegistKey,
                    listRegistKey.ProductNo,
                    listRegistKey.Category,
                    listRegistKey.State,
                    listRegistKey.RegistrationDate.ToString()
                };
                this.lvwLicenceList.Items.Add(new ListViewItem(item));

                // One row with the Invalid existence value is enough to enable OK. With an empty
                // cache the loop never runs, so OK is disabled.
                if (listRegistKey.RegistrationExistence == (int)LicenceKeyManage.RegistrationExistence.Invalid)
                {
                    isRegist = true;
                }
            }

            if (isRegist)
            {
                this.btnOk.Enabled = true;
            }
            else
            {
                this.btnOk.Enabled = false;
            }
        }

        /// <summary>
        /// ライセンスキーリストビューからライセンスキー情報を削除する
        /// </summary>
        private void RemoveLicenceList(List<ListViewItem> items)
        {
            // Removes the given rows from the view only. The cache and the manager's lists stay as
            // they are, so the next redraw shows the rows again if their entries still exist.
            foreach (ListViewItem item in items)
            {
                this.lvwLicenceList.Items.Remove(item);
            }
        }

        /// <summary>
        /// ライセンスキー情報リストにライセンスキーエラー情報リストを追加する
        /// </summary>
        private void DispErrorLicenceList()
        {
            // Colours each pending row that matches an error entry by display key and date string.
            // Only the error entries that matched at least one row are kept, so an entry with no
            // match is not coloured again by later calls.
            int i = 0;
            ListView.ListViewItemCollection item = this.lvwLicenceList.Items;
            List<RegistKeyListInfo> tmpregistKeyInfo = new List<RegistKeyListInfo>();

            // 古いリストビューアイテムを削除して新規ライセンスキーを追加してしまうと、レジストリに登録できないライセンスキーが表示されてしまう
            // ex)製品と区分合わない場合

            foreach (RegistKeyListInfo errorRegistKey in this._listErrorRegistKeyInfo)
            {
                bool isSameDate = false;

                i = 0;
                // Every matching row is coloured, not just the first one.
                for (; i < item.Count; i++)
                {
                    // Requires an empty state, so a registered row with the same key and date is
                    // never coloured.
                    if (errorRegistKey.RegistKey == item[i].SubItems[0].Text && string.IsNullOrEmpty(item[i].SubItems[3].Text))
                    {
                        if (errorRegistKey.RegistrationDate.ToString() == item[i].SubItems[4].Text)
                        {
                            ListViewItem errorRegistKeyData = item[i];
                            // UseItemStyleForSubItems makes the red fore colour apply to every
                            // subitem of the row, not only to the key column.
                            errorRegistKeyData.UseItemStyleForSubItems = true;
                            errorRegistKeyData.ForeColor = Color.Red;
                            isSameDate = true;
                        }
                    }
                }

                if (isSameDate)
                {
                    tmpregistKeyInfo.Add(errorRegistKey);
                }
            }

            // The field now holds only the matched subset, and that subset is what the next call
            // after a redraw colours again.
            this._listErrorRegistKeyInfo.Clear();
            this._listErrorRegistKeyInfo = tmpregistKeyInfo;
        }
        #endregion

        #region 共通関数
        /// <summary>
        /// 選択したライセンスキー情報を判定して、ボタン有効無効の処理
        /// </summary>
        private void CheckSelectedItem()
        {
            // Update and Delete are enabled only when exactly one selected row has an empty state;
            // no selection or several selected rows disable both. With one selected row the loop
            // runs once, so the return only ends the method early.
            if (this.lvwLicenceList.SelectedIndices.Count == 1)
            {
                ListView.SelectedListViewItemCollection selectedItems = this.lvwLicenceList.SelectedItems;

                for (int i = 0; i < selectedItems.Count; i++)
                {
                    string state = selectedItems[i].SubItems[3].Text;
                    if (string.IsNullOrEmpty(state))
                    {
                        this.btnUpdate.Enabled = true;
                        this.btnDelete.Enabled = true;
                    }
                    else
                    {
                        this.btnUpdate.Enabled = false;
                        this.btnDelete.Enabled = false;
                        return;
                    }
                }
            }
            else
            {
                this.btnUpdate.Enabled = false;
                this.btnDelete.Enabled = false;
            }
        }
        #endregion
    }
}
