/*
 * Settings page with two drop-down lists, cascade and cascade sequence, each bound to one recorder
 * property. The constructor sets the label text for the current language. The load handler fills
 * each list with its property's items and then selects that property's default. SaveProperties
 * writes each list's internal value back without a check and always reports success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditor.RecHD600;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>ディスプレイのカスケード設定画面</summary>
    public class PageRecDispCascade : CommonPageSetup
    {
        /// <summary>
        /// Keys passed to MainApp.WordCtrl.GetWord for the two row labels; Dummy is not looked up
        /// in this class.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,            // データ未設定
            LabelCascade = 2254550,	// カスケード	
            LabelCascadeSequence = 2254551,	// カスケードシーケンス
        }

        /// <summary>１画面分のシーケンス設定情報一覧</summary>
        protected SequenceSetInfo1seq[] m_1seqSetting;
        /// <summary>4画面分のシーケンス設定情報一覧</summary>
        protected SequenceSetInfo4seq[] m_4seqSetting;
        /// <summary>ページリンク</summary>
        protected LinkLabel[] m_pageLinks1seq;
        /// <summary>現在のページ</summary>
        protected int m_Page;

        private System.ComponentModel.IContainer components = null;
        private Panel panelCascade;
        private Label labelCascade;
        /// <summary>
        /// DropDownList style means the user can only pick one of the items added by
        /// AddComboBoxItems, never type free text.
        /// </summary>
        private ComboBoxExt comboCascade;
        private Panel panelCascadeSequence;
        private Label labelCascadeSequence;
        private ComboBoxExt comboCascadeSequence;

        public PageRecDispCascade()
        {
            InitializeComponent();
            // Label texts are looked up by word ID after InitializeComponent runs. This replaces
            // the designer's fixed Japanese text with the current language.
            this.labelCascade.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelCascade);
            this.labelCascadeSequence.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelCascadeSequence);
        }

        private void PageRecDispCascade_Load(object sender, System.EventArgs e)
        {
            /*カスケード*/
            CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.DispCascade, this.comboCascade);
            // The combo is filled first and only then given its default index, because a default
            // can only be chosen from items that already exist.
            CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispCascade, this.comboCascade);

            /*カスケードシーケンス*/
            CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.DispCascadeSequence, this.comboCascadeSequence);
            // Property 181 follows the same fill-then-select order as property 180.
            CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispCascadeSequence, this.comboCascadeSequence);
        }

        /// <summary>プロパティ値を保存する処理（画面→PROP）</summary>
        public override bool SaveProperties()
        {
            /*カスケード*/
            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispCascade, this.comboCascade.GetInternalVal());

            /*カスケードシーケンス*/
            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispCascadeSequence, this.comboCascadeSequence.GetInternalVal());

            // This page always reports success. No check is made before the two values are
            // written, unlike the camera title page.
            return true;
        }

        /// <summary>
        /// Disposes the components container when it is set, then lets the base class dispose the
        /// page and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two 654x32 rows at Y 20 and Y 54. Each row has a 280-pixel label docked left
        /// and a combo at X 286. The rows set their own font, which differs from the page's Arial.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelCascade = new Panel();
            this.labelCascade = new Label();
            this.comboCascade = new ComboBoxExt();
            this.panelCascadeSequence = new Panel();
            this.labelCascadeSequence = new Label();
            this.comboCascadeSequence = new ComboBoxExt();
            this.panelCascade.SuspendLayout();
            this.panelCascadeSequence.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCascade
            // 
            this.panelCascade.BackColor = MainApp.SettingColor;
            this.panelCascade.Controls.Add(this.labelCascade);
            this.panelCascade.Controls.Add(this.comboCascade);
            this.panelCascade.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCascade.Location = new Point(18, 20);
            this.panelCascade.Name = "panelCascade";
            this.panelCascade.Size = new Size(654, 32);
            this.panelCascade.TabIndex = 0;
            // 
            // labelCascade
            // 
            this.labelCascade.BackColor = MainApp.TitleColor;
            this.labelCascade.Dock = DockStyle.Left;
            this.labelCascade.ForeColor = Color.White;
            this.labelCascade.Location = new Point(0, 0);
            this.labelCascade.Name = "labelCascade";
            this.labelCascade.Padding = new Padding(5, 0, 5, 0);
            this.labelCascade.Size = new Size(280, 32);
            this.labelCascade.TabIndex = 0;
            this.labelCascade.Text = "カスケード";
            this.labelCascade.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboCascade
            // 
            this.comboCascade.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboCascade.FormattingEnabled = true;
            this.comboCascade.Location = new Point(286, 5);
            this.comboCascade.Name = "comboCascade";
            this.comboCascade.Size = new Size(88, 21);
            this.comboCascade.TabIndex = 1;
            // 
            // panelCascadeSequence
            // 
            this.panelCascadeSequence.BackColor = MainApp.SettingColor;
            this.panelCascadeSequence.Controls.Add(this.labelCascadeSequence);
            this.panelCascadeSequence.Controls.Add(this.comboCascadeSequence);
            this.panelCascadeSequence.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCascadeSequence.Location = new Point(18, 54);
            this.panelCascadeSequence.Name = "panelCascadeSequence";
            this.panelCascadeSequence.Size = new Size(654, 32);
            this.panelCascadeSequence.TabIndex = 1;
            // 
            // labelCascadeSequence
            // 
            this.labelCascadeSequence.BackColor = MainApp.TitleColor;
            this.labelCascadeSequence.Dock = DockStyle.Left;
            this.labelCascadeSequence.ForeColor = Color.White;
            this.labelCascadeSequence.Location = new Point(0, 0);
            this.labelCascadeSequence.Name = "labelCascadeSequence";
            this.labelCascadeSequence.Padding = new Padding(5, 0, 5, 0);
            this.labelCascadeSequence.Size = new Size(280, 32);
            this.labelCascadeSequence.TabIndex = 0;
            this.labelCascadeSequence.Text = "カスケードシーケンス";
            this.labelCascadeSequence.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboCascadeSequence
            // 
            this.comboCascadeSequence.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboCascadeSequence.FormattingEnabled = true;
            this.comboCascadeSequence.Location = new Point(286, 5);
            this.comboCascadeSequence.Name = "comboCascadeSequence";
            this.comboCascadeSequence.Size = new Size(88, 21);
            this.comboCascadeSequence.TabIndex = 1;
            // 
            // PageRecDispCascade
            // 
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelCascadeSequence);
            this.Controls.Add(this.panelCascade);
            this.Font = new Font("Arial", 8F);
            this.Name = "PageRecDispCascade";
            this.Load += new System.EventHandler(this.PageRecDispCascade_Load);
            this.panelCascade.ResumeLayout(false);
            this.panelCascadeSequence.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
