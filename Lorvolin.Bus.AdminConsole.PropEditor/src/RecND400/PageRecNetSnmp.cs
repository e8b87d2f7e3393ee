/*
 * Edits four SNMP text settings held in MainApp.PropRec: community name, contact, system name and
 * location. On Load, each TextBoxExt is first configured by CommonControl.SetTextProperty for its
 * property id and then filled with the stored string. SaveProperties works in two passes: it runs
 * CheckValue on all four fields in a fixed order and stops at the first nonzero result, and only
 * after every check passes does it compare each box with the stored value and write the ones that
 * differ. Writes also set the shared IsChanged flag on MainApp.PropRec.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// 連携の 監視-SNMPページ 
    /// </summary>
    public class PageRecNetSnmp : CommonPageSetup
    {
        #region 列挙型定義

        /// <summary>
        /// ワーディングID
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            /// <summary>
            /// The constructor casts each of these four IDs to int and looks it up through
            /// MainApp.WordCtrl.GetWord to produce one row's label text.
            /// </summary>
            Community = 2273001,
            Contact = 2273002,
            SystemName = 2273003,
            Location = 2273004,
        }
        #endregion

        #region 宣言

        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Each setting is a Panel holding a TextBoxExt and a left-docked title Label. On screen
        /// the rows run community, system name, location, contact from top to bottom (y = 20, 54,
        /// 88, 122), which is also their panel TabIndex order, 0 to 3.
        /// </summary>
        private Panel panelCommunity;
        private TextBoxExt txtCommunity;
        private Label labelCommunity;
        private Panel panelContact;
        private TextBoxExt txtContact;
        private Label labelContact;
        private Panel panelSystemName;
        private TextBoxExt txtSystemName;
        private Label labelSystemName;
        private Panel panelLocation;
        private TextBoxExt txtLocation;
        private Label labelLocation;
        #endregion 宣言

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public PageRecNetSnmp()
        {
            // Labels are filled from the wording table after InitializeComponent, replacing the
            // designer's Japanese placeholder text.
            InitializeComponent();

            // ラベル名設定
            labelCommunity.Text = MainApp.WordCtrl.GetWord((int)WordIds.Community);
            labelContact.Text = MainApp.WordCtrl.GetWord((int)WordIds.Contact);
            labelSystemName.Text = MainApp.WordCtrl.GetWord((int)WordIds.SystemName);
            labelLocation.Text = MainApp.WordCtrl.GetWord((int)WordIds.Location);
        }

        /// <summary>
        /// For each field, SetTextProperty runs before the stored value is placed in the box.
        /// </summary>
        private void PageRecNetSnmp_Load(object sender, EventArgs e)
        {
            // コミュニティー名
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.NetSnmpCommunity, txtCommunity);
            // 連絡先
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.NetSnmpContact, txtContact);
            // 機器名
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.NetSnmpSystemName, txtSystemName);
            // 機器の物理的位置
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.NetSnmpLocation, txtLocation);

            // get data
            string inVal = null;
            // コミュニティー名
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetSnmpCommunity, ref inVal);
            // A null string assigned to Text leaves the box empty.
            txtCommunity.Text = inVal;
            // 連絡先
            inVal = null;
            // inVal is set back to null before each read, so the previous field's string cannot
            // carry into this box.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetSnmpContact, ref inVal);
            txtContact.Text = inVal;
            // 機器名
            inVal = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetSnmpSystemName, ref inVal);
            txtSystemName.Text = inVal;
            // 機器の物理的位置
            inVal = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetSnmpLocation, ref inVal);
            txtLocation.Text = inVal;
        }

        /// <summary>
        /// 保存ボタンクリック時
        /// </summary>
        /// <returns></returns>
        public override bool SaveProperties()
        {
            // CheckValue returns 0 for an accepted value. Any other value is an error code that is
            // passed to CommonControl.Error together with the control that failed.
            int com = 0;
            string inVal = null;

            // コミュニティー名
            com = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.NetSnmpCommunity, txtCommunity.Text);

            // All four checks finish before any SetValue call. If, say, the contact check fails,
            // the method returns false and nothing is saved, not even the community name that
            // already passed.
            if (com != 0)
            {
                CommonControl.Error(this, txtCommunity, com);
                return false;
            }

            // 連絡先
            com = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.NetSnmpContact, txtContact.Text);

            if (com != 0)
            {
                CommonControl.Error(this, txtContact, com);
                return false;
            }
            // 機器名
            com = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.NetSnmpSystemName, txtSystemName.Text);

            if (com != 0)
            {
                CommonControl.Error(this, txtSystemName, com);
                return false;
            }
            // 機器の物理的位置
            com = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.NetSnmpLocation, txtLocation.Text);

            if (com != 0)
            {
                CommonControl.Error(this, txtLocation, com);
                return false;
            }

            // setvalue
            
            // コミュニティー名
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetSnmpCommunity, ref inVal);

            // A field is written and IsChanged raised only when its text differs from the stored
            // value.
            if (txtCommunity.Text != inVal)
            {
                // SetValue receives the text exactly as it appears in the box.
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetSnmpCommunity, txtCommunity.Text);
                MainApp.PropRec.IsChanged = true;
            }

            // 連絡先
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetSnmpContact, ref inVal);

            if (txtContact.Text != inVal)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetSnmpContact, txtContact.Text);
                MainApp.PropRec.IsChanged = true;
            }
            // 機器名
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetSnmpSystemName, ref inVal);

            if (txtSystemName.Text != inVal)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetSnmpSystemName, txtSystemName.Text);
                MainApp.PropRec.IsChanged = true;
            }
            // 機器の物理的位置
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetSnmpLocation, ref inVal);

            if (txtLocation.Text != inVal)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetSnmpLocation, txtLocation.Text);
                MainApp.PropRec.IsChanged = true;
            }

            // true tells the caller that every field passed validation.
            return true;
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs on every path, whether or not components exists and whatever the
            // value of disposing.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelCommunity = new System.Windows.Forms.Panel();
            this.txtCommunity = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelCommunity = new System.Windows.Forms.Label();
            this.panelContact = new System.Windows.Forms.Panel();
            this.txtContact = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelContact = new System.Windows.Forms.Label();
            this.panelSystemName = new System.Windows.Forms.Panel();
            this.txtSystemName = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelSystemName = new System.Windows.Forms.Label();
            this.panelLocation = new System.Windows.Forms.Panel();
            this.txtLocation = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelLocation = new System.Windows.Forms.Label();
            this.panelCommunity.SuspendLayout();
            this.panelContact.SuspendLayout();
            this.panelSystemName.SuspendLayout();
            this.panelLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCommunity
            // 
            this.panelCommunity.BackColor = MainApp.SettingColor;
            this.panelCommunity.Controls.Add(this.txtCommunity);
            this.panelCommunity.Controls.Add(this.labelCommunity);
            this.panelCommunity.Location = new System.Drawing.Point(18, 20);
            this.panelCommunity.Name = "panelCommunity";
            this.panelCommunity.Size = new System.Drawing.Size(675, 32);
            this.panelCommunity.TabIndex = 0;
            // 
            // txtCommunity
            // 
            this.txtCommunity.EnableCopyPaste = true;
            this.txtCommunity.LimitedMode = true;
            this.txtCommunity.Location = new System.Drawing.Point(295, 6);
            this.txtCommunity.Name = "txtCommunity";
            this.txtCommunity.Size = new System.Drawing.Size(284, 20);
            this.txtCommunity.TabIndex = 0;
            // 
            // labelCommunity
            // 
            this.labelCommunity.BackColor = Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelCommunity.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelCommunity.ForeColor = System.Drawing.Color.White;
            this.labelCommunity.Location = new System.Drawing.Point(0, 0);
            this.labelCommunity.Name = "labelCommunity";
            this.labelCommunity.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCommunity.Size = new System.Drawing.Size(280, 32);
            this.labelCommunity.TabIndex = 12;
            this.labelCommunity.Text = "コミュニティー名";
            this.labelCommunity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelContact
            // 
            this.panelContact.BackColor = MainApp.SettingColor;
            this.panelContact.Controls.Add(this.txtContact);
            this.panelContact.Controls.Add(this.labelContact);
            this.panelContact.Location = new System.Drawing.Point(18, 122);
            this.panelContact.Name = "panelContact";
            this.panelContact.Size = new System.Drawing.Size(675, 32);
            this.panelContact.TabIndex = 3;
            // 
            // txtContact
            // 
            this.txtContact.EnableCopyPaste = true;
            this.txtContact.LimitedMode = true;
            this.txtContact.Location = new System.Drawing.Point(295, 6);
            this.txtContact.Name = "txtContact";
            this.txtContact.Size = new System.Drawing.Size(284, 20);
            this.txtContact.TabIndex = 0;
            // 
            // labelContact
            // 
            this.labelContact.BackColor = Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelContact.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelContact.ForeColor = System.Drawing.Color.White;
            this.labelContact.Location = new System.Drawing.Point(0, 0);
            this.labelContact.Name = "labelContact";
            this.labelContact.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelContact.Size = new System.Drawing.Size(280, 32);
            this.labelContact.TabIndex = 12;
            this.labelContact.Text = "連絡先";
            this.labelContact.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSystemName
            // 
            this.panelSystemName.BackColor = MainApp.SettingColor;
            this.panelSystemName.Controls.Add(this.txtSystemName);
            this.panelSystemName.Controls.Add(this.labelSystemName);
            this.panelSystemName.Location = new System.Drawing.Point(18, 54);
            this.panelSystemName.Name = "panelSystemName";
            this.panelSystemName.Size = new System.Drawing.Size(675, 32);
            this.panelSystemName.TabIndex = 1;
            // 
            // txtSystemName
            // 
            this.txtSystemName.EnableCopyPaste = true;
            this.txtSystemName.LimitedMode = true;
            this.txtSystemName.Location = new System.Drawing.Point(295, 6);
            this.txtSystemName.Name = "txtSystemName";
            this.txtSystemName.Size = new System.Drawing.Size(284, 20);
            this.txtSystemName.TabIndex = 0;
            // 
            // labelSystemName
            // 
            this.labelSystemName.BackColor = Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelSystemName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelSystemName.ForeColor = System.Drawing.Color.White;
            this.labelSystemName.Location = new System.Drawing.Point(0, 0);
            this.labelSystemName.Name = "labelSystemName";
            this.labelSystemName.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSystemName.Size = new System.Drawing.Size(280, 32);
            this.labelSystemName.TabIndex = 12;
            this.labelSystemName.Text = "機器名";
            this.labelSystemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelLocation
            // 
            this.panelLocation.BackColor = MainApp.SettingColor;
            this.panelLocation.Controls.Add(this.txtLocation);
            this.panelLocation.Controls.Add(this.labelLocation);
            this.panelLocation.Location = new System.Drawing.Point(18, 88);
            this.panelLocation.Name = "panelLocation";
            this.panelLocation.Size = new System.Drawing.Size(675, 32);
            this.panelLocation.TabIndex = 2;
            // 
            // txtLocation
            // 
            this.txtLocation.EnableCopyPaste = true;
            this.txtLocation.LimitedMode = true;
            this.txtLocation.Location = new System.Drawing.Point(295, 6);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(284, 20);
            this.txtLocation.TabIndex = 0;
            // 
            // labelLocation
            // 
            this.labelLocation.BackColor = Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelLocation.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLocation.ForeColor = System.Drawing.Color.White;
            this.labelLocation.Location = new System.Drawing.Point(0, 0);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLocation.Size = new System.Drawing.Size(280, 32);
            this.labelLocation.TabIndex = 12;
            this.labelLocation.Text = "機器の物理的位置";
            this.labelLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecNetSnmp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelLocation);
            this.Controls.Add(this.panelSystemName);
            this.Controls.Add(this.panelContact);
            this.Controls.Add(this.panelCommunity);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecNetSnmp";
            this.Load += new System.EventHandler(this.PageRecNetSnmp_Load);
            this.panelCommunity.ResumeLayout(false);
            this.panelCommunity.PerformLayout();
            this.panelContact.ResumeLayout(false);
            this.panelContact.PerformLayout();
            this.panelSystemName.ResumeLayout(false);
            this.panelSystemName.PerformLayout();
            this.panelLocation.ResumeLayout(false);
            this.panelLocation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
