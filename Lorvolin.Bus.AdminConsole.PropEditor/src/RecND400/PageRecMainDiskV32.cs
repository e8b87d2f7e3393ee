/*
 * Adds an hour-meter warning setting to the base disk page: it hides the base page's hour-meter
 * panel and adds its own. On Load the combo is filled from property 436's options and shows the
 * stored MntDiskHourMeterV32 value. SaveProperties checks the selection, writes it only if it
 * changed, and then calls the base page's save.
 */
using Lorvolin.Bus.AdminConsole.AcForms;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// HDD/SSD設定変更クラス（アワーメーター警告対応）
    /// </summary>
    public class PageRecMainDiskV32 : PageRecMainDisk
    {
        private Panel panelDiskHourMeterV32;
        private ComboBoxExt comboDiskHourMeterV32;
        private Label labelDiskHourMeterV32;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageRecMainDiskV32()
        {
            // This runs after the base constructor, and InitializeComponent uses the base page's
            // panelDiskHourMeter, so that panel must already exist by then.
            InitializeComponent();

            // ページに関わる言語画面の変更を行う
            labelDiskHourMeterV32.Text = MainApp.WordCtrl.GetWord(2291009);
        }

        /// <summary>
        /// デザイナにより生成されたコードです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.comboDiskHourMeterV32 = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelDiskHourMeterV32 = new System.Windows.Forms.Panel();
            this.labelDiskHourMeterV32 = new System.Windows.Forms.Label();
            this.panelDiskHourMeterV32.SuspendLayout();
            this.panelDiskHourMeterV32.BackColor = MainApp.SettingColor;

            // Panel - パネル
            this.panelDiskHourMeterV32.Controls.Add(this.comboDiskHourMeterV32);
            this.panelDiskHourMeterV32.Controls.Add(this.labelDiskHourMeterV32);
            this.panelDiskHourMeterV32.Location = new System.Drawing.Point(18, 292);
            this.panelDiskHourMeterV32.Name = "panelDiskHourMeterV32";
            this.panelDiskHourMeterV32.Size = new System.Drawing.Size(675, 32);
            this.panelDiskHourMeterV32.TabIndex = 6;

            // ComboBox - アワーメーター
            this.comboDiskHourMeterV32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDiskHourMeterV32.FormattingEnabled = true;
            this.comboDiskHourMeterV32.Location = new System.Drawing.Point(295, 6);
            this.comboDiskHourMeterV32.Name = "comboDiskHourMeterV32";
            this.comboDiskHourMeterV32.Size = new System.Drawing.Size(130, 21);
            this.comboDiskHourMeterV32.TabIndex = 13;

            // Label - アワーメーター警告
            this.labelDiskHourMeterV32.BackColor = MainApp.TitleColor;
            this.labelDiskHourMeterV32.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDiskHourMeterV32.ForeColor = System.Drawing.Color.White;
            this.labelDiskHourMeterV32.Location = new System.Drawing.Point(0, 0);
            this.labelDiskHourMeterV32.Name = "labelDiskHourMeterV32";
            this.labelDiskHourMeterV32.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelDiskHourMeterV32.Size = new System.Drawing.Size(280, 32);
            this.labelDiskHourMeterV32.TabIndex = 12;
            this.labelDiskHourMeterV32.Text = "アワーメーター警告";
            this.labelDiskHourMeterV32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 使用できない属性を非表示にする
            this.panelDiskHourMeter.Visible = false;

            // このコントロールにパネルを追加する
            this.Controls.Add(this.panelDiskHourMeterV32);
            this.Name = "PageRecMainDiskV32";
            this.Load += new System.EventHandler(this.PageRecMainDisk_Load);
            this.panelDiskHourMeterV32.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 設定変更の保存を行う
        /// </summary>
        public override bool SaveProperties()
        {
            int ret = 0;

            // アワーメーター
            ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.MntDiskHourMeterV32, comboDiskHourMeterV32.GetInternalVal());
            // A nonzero CheckValue result is an error code. It is shown on the combo, and false is
            // returned before base.SaveProperties runs, so no base setting is saved.
            if (ret != 0)
            {
                CommonControl.Error(this, comboDiskHourMeterV32, ret);
                return false;
            }
            int dispVal = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskHourMeterV32, ref dispVal);
            // The value is written only on a real change, so IsChanged stays as it was when the
            // user kept the loaded value; this code sets IsChanged but never clears it.
            if (comboDiskHourMeterV32.GetInternalVal() != dispVal)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.MntDiskHourMeterV32, comboDiskHourMeterV32.GetInternalVal());
                MainApp.PropRec.IsChanged = true;
            }

            return base.SaveProperties();
        }

        /// <summary>
        /// ページロード
        /// </summary>
        private void PageRecMainDisk_Load(object sender, System.EventArgs e)
        {
            int[] ids = null;
            int propid = 0;

            // アワーメーター
            propid = 436;
            // Each option id becomes an item's internal value, and GetString supplies its display
            // text.
            MainApp.PropRec.GetOption(propid, ref ids);
            for (int i = 0; i < ids.Length; i++)
            {
                comboDiskHourMeterV32.Add(ids[i], MainApp.PropRec.GetString(propid, ids[i]));
            }

            // 初期表示を行う
            int dispVal = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskHourMeterV32, ref dispVal);
            comboDiskHourMeterV32.SetInternalVal(dispVal);
        }
    }
}
