/*
 * Adds an aspect ratio row, 4:3 or 16:9, to the recording basic settings page. The constructor
 * builds the row and takes its label and option texts from the word and property tables. The Load
 * handler checks the button that matches the stored value. SaveProperties runs the base save
 * first, then validates the chosen code (0 for 4:3, 1 for 16:9) and writes it. The radio buttons
 * and the stored setting are linked only through MainApp.PropRec, and nothing reaches it until
 * SaveProperties runs.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// Recording basic settings page that adds a 4:3 / 16:9 aspect ratio choice on top of the base
    /// page's controls.
    /// </summary>
    public class PageRecBasBasicV30x : PageRecBasBasic
    {
        #region 定義

        /// <summary>
        /// Keys passed to MainApp.WordCtrl.GetWord; this page looks up AspectRatio for its row
        /// label.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            Recording = 2211001,
            AutoLock = 2211002,
            Language = 2211003,
            GoToLast = 2211004,
            ErrBuzzer = 2211005,
            WarningOutput = 2211006,
            BlackOut = 2211007,
            AspectRatio = 2211010,
        }
        
        #endregion 定義

        #region メンバ変数
        private Label labelAspectRatio;
        private Panel panelAspectRatio;
        private RadioButton radioAspectRatio4_3;
        private RadioButton radioAspectRatio16_9;
        #endregion メンバ変数

        #region フォーム初期化

        /// <summary>
        /// コンポーネントを初期化します。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelAspectRatio = new System.Windows.Forms.Panel();
            this.radioAspectRatio16_9 = new System.Windows.Forms.RadioButton();
            this.radioAspectRatio4_3 = new System.Windows.Forms.RadioButton();
            this.labelAspectRatio = new System.Windows.Forms.Label();
            this.panelAspectRatio.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAspectRatio
            // 
            this.panelAspectRatio.BackColor = MainApp.SettingColor;
            this.panelAspectRatio.Controls.Add(this.radioAspectRatio16_9);
            this.panelAspectRatio.Controls.Add(this.radioAspectRatio4_3);
            this.panelAspectRatio.Controls.Add(this.labelAspectRatio);
            this.panelAspectRatio.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelAspectRatio.Location = new System.Drawing.Point(18, 292);
            this.panelAspectRatio.Name = "panelAspectRatio";
            this.panelAspectRatio.Size = new System.Drawing.Size(675, 32);
            this.panelAspectRatio.TabIndex = 8;
            // 
            // radioAspectRatio16_9
            // 
            this.radioAspectRatio16_9.AutoSize = true;
            this.radioAspectRatio16_9.Location = new System.Drawing.Point(475, 8);
            this.radioAspectRatio16_9.Name = "radioAspectRatio16_9";
            this.radioAspectRatio16_9.Size = new System.Drawing.Size(42, 17);
            this.radioAspectRatio16_9.TabIndex = 2;
            this.radioAspectRatio16_9.Text = "16:9";
            this.radioAspectRatio16_9.UseVisualStyleBackColor = true;
            // 
            // radioAspectRatio4_3
            // 
            this.radioAspectRatio4_3.AutoSize = true;
            this.radioAspectRatio4_3.Checked = true;
            this.radioAspectRatio4_3.Location = new System.Drawing.Point(295, 8);
            this.radioAspectRatio4_3.Name = "radioAspectRatio4_3";
            this.radioAspectRatio4_3.Size = new System.Drawing.Size(41, 17);
            this.radioAspectRatio4_3.TabIndex = 1;
            this.radioAspectRatio4_3.TabStop = true;
            this.radioAspectRatio4_3.Text = "4:3";
            this.radioAspectRatio4_3.UseVisualStyleBackColor = true;
            // 
            // labelAspectRatio
            // 
            this.labelAspectRatio.BackColor = MainApp.TitleColor;
            this.labelAspectRatio.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelAspectRatio.ForeColor = System.Drawing.Color.White;
            this.labelAspectRatio.Location = new System.Drawing.Point(0, 0);
            this.labelAspectRatio.Name = "labelAspectRatio";
            this.labelAspectRatio.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelAspectRatio.Size = new System.Drawing.Size(280, 32);
            this.labelAspectRatio.TabIndex = 0;
            this.labelAspectRatio.Text = "アスペクト比";
            this.labelAspectRatio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecBasBasicV30x
            // 
            this.Controls.Add(this.panelAspectRatio);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.Name = "PageRecBasBasicV30x";
            this.Load += new System.EventHandler(this.PageRecBasBasic_Load);
            this.panelAspectRatio.ResumeLayout(false);
            this.panelAspectRatio.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 初期化
        /// </summary>
        public PageRecBasBasicV30x() : base()
        {
           
            // The controls are created here, so the text lookups below must come after this call;
            // they overwrite the design-time texts.
            InitializeComponent(); 
            //ラベル設定
            this.labelAspectRatio.Text = MainApp.WordCtrl.GetWord((int)WordIds.AspectRatio);
            // Option texts come from the property's string list, entry 0 for 4:3 and entry 1 for
            // 16:9, so they follow the stored value codes.
            this.radioAspectRatio4_3.Text = MainApp.PropRec.GetString(ND400.PropIndex.NWREC_IDX0_BASBASIC_ASPECTRATIO, 0);
            this.radioAspectRatio16_9.Text = MainApp.PropRec.GetString(ND400.PropIndex.NWREC_IDX0_BASBASIC_ASPECTRATIO, 1);
        }
        #endregion フォーム初期化

        /// <summary>
        /// フォームロード時の処理です。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void PageRecBasBasic_Load(object sender, EventArgs e)
        {
            // The same code mapping, 0 for 4:3 and anything else for 16:9, is used again in
            // SaveProperties, so the two must change together.
            int aspectRatio = 0;
            // Only 0 is 4:3; any other stored value, including out-of-range ones, shows as 16:9.
            MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_IDX0_BASBASIC_ASPECTRATIO, ref aspectRatio);
            // Both buttons are set explicitly, so the display follows the stored value even though
            // 4:3 is checked at design time.
            if (aspectRatio == 0)
            {
                this.radioAspectRatio4_3.Checked = true;
                this.radioAspectRatio16_9.Checked = false;
            }
            else
            {
                this.radioAspectRatio4_3.Checked = false;
                this.radioAspectRatio16_9.Checked = true;
            }
        }

        /// <summary>
        /// プロパティを保存します
        /// </summary>
        /// <returns>処理結果</returns>
        public override bool SaveProperties()
        {
            // When the base part fails, this page stops without checking or saving the aspect ratio.
            if (!base.SaveProperties())
            {
                return false;
            }

            int ret = 0;
            // アスペクト比
            if (this.radioAspectRatio4_3.Checked)
            {
                // The codes checked here, 0 and 1, are the same indexes that supply the option
                // texts in the constructor.
                ret = MainApp.PropRec.CheckValue(ND400.PropIndex.NWREC_IDX0_BASBASIC_ASPECTRATIO, 0);
            }
            else
            {
                ret = MainApp.PropRec.CheckValue(ND400.PropIndex.NWREC_IDX0_BASBASIC_ASPECTRATIO, 1);
            }
            // A nonzero code means the value was rejected; the error is shown against the 4:3
            // button and the save stops before anything is written for this setting.
            if(ret != 0)
            {
                CommonControl.Error(this, this.radioAspectRatio4_3, ret);
                return false;
            }
            int value = 0;
            int temp = 0;
            // temp holds the stored code, so the write below can be skipped when the choice is
            // unchanged; e.g. stored 1 with 16:9 still checked gives value 1 and no write.
            MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_IDX0_BASBASIC_ASPECTRATIO, ref temp);
            if (this.radioAspectRatio4_3.Checked)
            {
                value = 0;
            }
            else
            {
                value = 1;
            }
            // The value is written and the change flag raised only when it differs from what is
            // stored, so an unchanged page leaves IsChanged as it was.
            if (value != temp)
            {
                MainApp.PropRec.SetValue(ND400.PropIndex.NWREC_IDX0_BASBASIC_ASPECTRATIO, value);
                MainApp.PropRec.IsChanged = true;
            }

            // True is returned both when the value was written and when nothing differed.
            return true;
        }
    }
}
