/*
 * Extends the hour-meter page with a format-on-disk-insert section: a title-colored heading row,
 * then a mode row with a combo. Load fills the combo from property 476's options and selects the
 * stored MntDiskFormatMode value. SaveProperties checks and stores that mode first, then calls the
 * V32 save, which goes on to the base page.
 */
using Lorvolin.Bus.AdminConsole.AcForms;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// HDD/SSD設定変更クラス（ディスク挿入時フォーマット対応）
    /// </summary>
    public class PageRecMainDiskV51 : PageRecMainDiskV32
    {
        #region ワード対応
        /// <summary>
        /// Word IDs, cast to int for WordCtrl.GetWord; the constructor uses them to replace the
        /// labels' empty designer text.
        /// </summary>
        protected enum WordIdsDisk
        {
            Dummy = 0,

            /// <summary>
            /// ディスク挿入時フォーマット
            /// </summary>
            WordMaint_DISKINS_FORMAT = 2291012,
            /// <summary>
            /// ディスク挿時フォーマットモード
            /// </summary>
            WordMaint_DISKINS_FMT_MODE = 2291013,
            /// <summary>
            /// マニュアル
            /// </summary>
            WordMaint_DISKINS_FMT_MANUAL = 2291014,
            /// <summary>
            /// 自動
            /// </summary>
            WordMaint_DISKINS_FMT_AUTO = 2291015
        }
        #endregion

        /// <summary>
        /// The rows sit at y=394 and y=428: the 32-pixel heading ends at 426, which leaves a
        /// 2-pixel gap. Labels are 280 wide and the combo starts at x=295.
        /// </summary>
        private Panel panelInsertDiskFormatV51;
        private Panel panelDiskFormatModeV51;
        private ComboBoxExt comboDiskDiskFormatModeV51;
        private Label labelInsertDiskFormat51;
        private Label labelDiskFormatModeV51;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageRecMainDiskV51()
        {
            InitializeComponent();

            // ページに関わる言語画面の変更を行う
            labelInsertDiskFormat51.Text = MainApp.WordCtrl.GetWord((int)WordIdsDisk.WordMaint_DISKINS_FORMAT);
            labelDiskFormatModeV51.Text = MainApp.WordCtrl.GetWord((int)WordIdsDisk.WordMaint_DISKINS_FMT_MODE);
        }

        /// <summary>
        /// デザイナにより生成されたコードです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.comboDiskDiskFormatModeV51 = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelInsertDiskFormatV51 = new System.Windows.Forms.Panel();
            this.labelInsertDiskFormat51 = new System.Windows.Forms.Label();
            this.panelDiskFormatModeV51 = new System.Windows.Forms.Panel();
            this.labelDiskFormatModeV51 = new System.Windows.Forms.Label();
            this.panelInsertDiskFormatV51.SuspendLayout();
            this.panelDiskFormatModeV51.SuspendLayout();
            this.SuspendLayout();

            // Panel - パネル
            this.panelInsertDiskFormatV51.BackColor = MainApp.TitleColor;
            this.panelInsertDiskFormatV51.Controls.Add(this.labelInsertDiskFormat51);
            this.panelInsertDiskFormatV51.Location = new System.Drawing.Point(18, 394);
            this.panelInsertDiskFormatV51.Name = "panelInsertDiskFormatV51";
            this.panelInsertDiskFormatV51.Size = new System.Drawing.Size(675, 32);
            this.panelInsertDiskFormatV51.TabIndex = 6;
            this.panelInsertDiskFormatV51.Visible = true;

            // Panel - パネル
            this.panelDiskFormatModeV51.BackColor = MainApp.SettingColor;
            this.panelDiskFormatModeV51.Controls.Add(this.comboDiskDiskFormatModeV51);
            this.panelDiskFormatModeV51.Controls.Add(this.labelDiskFormatModeV51);
            this.panelDiskFormatModeV51.Location = new System.Drawing.Point(18, 428);
            this.panelDiskFormatModeV51.Name = "panelDiskFormatModeV51";
            this.panelDiskFormatModeV51.Size = new System.Drawing.Size(675, 32);
            this.panelDiskFormatModeV51.TabIndex = 6;
            this.panelDiskFormatModeV51.Visible = true;

            // ComboBox - ディスク挿時フォーマットモード
            this.comboDiskDiskFormatModeV51.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDiskDiskFormatModeV51.FormattingEnabled = true;
            this.comboDiskDiskFormatModeV51.Location = new System.Drawing.Point(295, 6);
            this.comboDiskDiskFormatModeV51.Name = "comboDiskDiskFormatModeV51";
            this.comboDiskDiskFormatModeV51.Size = new System.Drawing.Size(130, 21);
            this.comboDiskDiskFormatModeV51.TabIndex = 13;

            // Label - ディスク挿入時フォーマット
            this.labelInsertDiskFormat51.BackColor = MainApp.TitleColor;
            this.labelInsertDiskFormat51.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelInsertDiskFormat51.ForeColor = System.Drawing.Color.White;
            this.labelInsertDiskFormat51.Location = new System.Drawing.Point(0, 0);
            this.labelInsertDiskFormat51.Name = "labelInsertDiskFormat51";
            this.labelInsertDiskFormat51.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelInsertDiskFormat51.Size = new System.Drawing.Size(280, 32);
            this.labelInsertDiskFormat51.TabIndex = 14;
            this.labelInsertDiskFormat51.Text = "";
            this.labelInsertDiskFormat51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // Label - ディスク挿時フォーマットモード
            this.labelDiskFormatModeV51.BackColor = MainApp.TitleColor;
            this.labelDiskFormatModeV51.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDiskFormatModeV51.ForeColor = System.Drawing.Color.White;
            this.labelDiskFormatModeV51.Location = new System.Drawing.Point(0, 0);
            this.labelDiskFormatModeV51.Name = "labelDiskFormatModeV51";
            this.labelDiskFormatModeV51.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelDiskFormatModeV51.Size = new System.Drawing.Size(280, 32);
            this.labelDiskFormatModeV51.TabIndex = 15;
            this.labelDiskFormatModeV51.Text = "";
            this.labelDiskFormatModeV51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.panelInsertDiskFormatV51.Visible = true;
            this.panelDiskFormatModeV51.Visible = true;

            // このコントロールにパネルを追加する
            this.Controls.Add(this.panelInsertDiskFormatV51);
            this.Controls.Add(this.panelDiskFormatModeV51);
            this.Name = "PageRecMainDiskV51";
            this.Load += new System.EventHandler(this.PageRecMainDisk_Load);
            this.panelInsertDiskFormatV51.ResumeLayout(false);
            this.panelInsertDiskFormatV51.PerformLayout();
            this.panelDiskFormatModeV51.ResumeLayout(false);
            this.panelDiskFormatModeV51.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 設定変更の保存を行う
        /// </summary>
        public override bool SaveProperties()
        {
            int ret = 0;

            // ディスク挿入時フォーマットモード
            ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.MntDiskFormatMode, comboDiskDiskFormatModeV51.GetInternalVal());
            // This check runs first, so a bad mode returns false before the hour-meter value or
            // any base setting is checked or stored.
            if (ret != 0)
            {
                CommonControl.Error(this, comboDiskDiskFormatModeV51, ret);
                return false;
            }
            int dispVal = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskFormatMode, ref dispVal);
            // Only a changed value is written and sets IsChanged. Once written, it stays in
            // PropRec even if the later V32 check fails.
            if (comboDiskDiskFormatModeV51.GetInternalVal() != dispVal)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.MntDiskFormatMode, comboDiskDiskFormatModeV51.GetInternalVal());
                MainApp.PropRec.IsChanged = true;
            }

            // The V32 hour-meter check and the base settings are saved after property 476; a
            // failed V32 check returns false here, because this result is passed on.
            return base.SaveProperties();
        }

        /// <summary>
        /// ページロード
        /// </summary>
        private void PageRecMainDisk_Load(object sender, System.EventArgs e)
        {
            int[] ids = null;
            int propid = 0;

            // ディスク挿時フォーマットモード
            propid = 476;
            // Each class subscribes its own private Load handler. The V32 handler, added in the
            // earlier constructor, fills its combo before this one runs.
            MainApp.PropRec.GetOption(propid, ref ids);
            for (int i = 0; i < ids.Length; i++)
            {
                comboDiskDiskFormatModeV51.Add(ids[i], MainApp.PropRec.GetString(propid, ids[i]));
            }

            // 初期表示を行う
            int dispVal = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskFormatMode, ref dispVal);
            comboDiskDiskFormatModeV51.SetInternalVal(dispVal);
        }
    }
}
