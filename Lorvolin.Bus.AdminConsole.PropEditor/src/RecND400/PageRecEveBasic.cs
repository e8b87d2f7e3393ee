/*
 * A settings page for two event-recording values, the alarm output time and the emergency
 * recording buzzer, each picked from a drop-down combo. The constructor builds the controls and
 * replaces their label texts with words looked up by id. On load, both combos are filled with the
 * property store's allowed options and set to the stored values. SaveProperties later validates
 * the combo values and writes back only those that changed, all through the shared MainApp.PropRec
 * store and its IsChanged flag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;


namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    public class PageRecEveBasic : CommonPageSetup
    {
        protected enum WordIds
        {
            Dummy = 0,

            /// <summary>
            /// Word ids used for the label texts.
            /// </summary>
            AlarmTime = 2231001,   // アラーム時間
            Buzzer = 2231002,      // ブザー
        }

        public PageRecEveBasic() : base()       
        {
            // Must run first: the labels assigned below are created here and would still be null
            // before it.
            InitializeComponent();

            // Replaces the fixed text that InitializeComponent gives each label.
            labelAlarmTime.Text = MainApp.WordCtrl.GetWord((int)WordIds.AlarmTime);
            labelBuzzer.Text = MainApp.WordCtrl.GetWord((int)WordIds.Buzzer);
        }

        /// <summary>
        /// Both values are checked before either is written, so a rejected buzzer value leaves the
        /// alarm time unwritten too. Each write happens only when the value differs from the stored
        /// one, and only a write raises IsChanged.
        /// </summary>
        public override bool SaveProperties()
        {
            int result = 0;

            // The check uses the combo's internal value, not its display string.
            result = MainApp.PropRec.CheckValue(PropRecDefine.PropRecItem.Rec_EventRecordingSwitchOnTime, comboAlarmTime.GetInternalVal());
            if (result != (int)PropRecDefine.EC_PropRec.OK)
            {
                // The alarm time is checked first, so when both values are invalid only this
                // combo's error is shown.
                CommonControl.Error(this, comboAlarmTime, result);

                return false;
            }
            result = MainApp.PropRec.CheckValue(PropRecDefine.PropRecItem.Rec_EmergencyRecordingBuzzerON, comboBuzzer.GetInternalVal());
            if (result != (int)PropRecDefine.EC_PropRec.OK)
            {
                CommonControl.Error(this, comboBuzzer, result);

                return false;
            }

            int value = 0;
            MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_EventRecordingSwitchOnTime, ref value);
            // GetInternalVal is read again here; nothing changes the combo between the check and
            // this comparison, so it gives the same value.
            if (comboAlarmTime.GetInternalVal() != value)
            {
                MainApp.PropRec.SetValue(PropRecDefine.PropRecItem.Rec_EventRecordingSwitchOnTime, comboAlarmTime.GetInternalVal());
                MainApp.PropRec.IsChanged = true;
            }
            // Reuses value; it is overwritten by this read before the comparison.
            MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_EmergencyRecordingBuzzerON, ref value);
            if (comboBuzzer.GetInternalVal() != value)
            {
                MainApp.PropRec.SetValue(PropRecDefine.PropRecItem.Rec_EmergencyRecordingBuzzerON, comboBuzzer.GetInternalVal());
                MainApp.PropRec.IsChanged = true;
            }

            return true;
        }

        #region イベントハンドラ

        /// <summary>
        /// Fills both combos with their allowed options first, then selects the stored values. The
        /// loops rely on GetOption filling anOptions.
        /// </summary>
        private void PageRecEveBasic_Load(object sender, EventArgs e)
        {
            int[] anOptions = null;
            int nCurID = PropRecDefine.PropRecItem.Rec_EventRecordingSwitchOnTime;

            MainApp.PropRec.GetOption(nCurID, ref anOptions);
            for (int i = 0; i < anOptions.Length; i++)
            {
                comboAlarmTime.Add(anOptions[i], MainApp.PropRec.GetString(nCurID, anOptions[i]));
            }
            nCurID = PropRecDefine.PropRecItem.Rec_EmergencyRecordingBuzzerON;
            // Reuses anOptions; GetOption replaces it for the buzzer item.
            MainApp.PropRec.GetOption(nCurID, ref anOptions);
            for (int i = 0; i < anOptions.Length; i++)
            {
                comboBuzzer.Add(anOptions[i], MainApp.PropRec.GetString(nCurID, anOptions[i]));
            }
            // One variable serves both reads; each read is followed at once by its own
            // SetInternalVal.
            int value = 0;
            MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_EventRecordingSwitchOnTime, ref value);
            comboAlarmTime.SetInternalVal(value);
            MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_EmergencyRecordingBuzzerON, ref value);
            comboBuzzer.SetInternalVal(value);
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        private IContainer components = null;
        private Panel panelBuzzer;
        private ComboBoxExt comboBuzzer;
        private Label labelBuzzer;
        private Panel panelAlarmTime;
        private Label labelAlarmTime;
        private ComboBoxExt comboAlarmTime;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (null != components))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two 32-pixel rows, alarm time at y=20 and buzzer at y=54, leaving a 2-pixel gap
        /// (20+32=52). In each row the label is docked left at 280 wide and the combo sits at
        /// x=295. Layout is suspended until all controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBuzzer = new System.Windows.Forms.Panel();
            this.comboBuzzer = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelBuzzer = new System.Windows.Forms.Label();
            this.panelAlarmTime = new System.Windows.Forms.Panel();
            this.labelAlarmTime = new System.Windows.Forms.Label();
            this.comboAlarmTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelBuzzer.SuspendLayout();
            this.panelAlarmTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBuzzer
            //    
            this.panelBuzzer.BackColor = MainApp.SettingColor; 
            this.panelBuzzer.Controls.Add(this.comboBuzzer);
            this.panelBuzzer.Controls.Add(this.labelBuzzer);
            this.panelBuzzer.Location = new System.Drawing.Point(18, 54);
            this.panelBuzzer.Name = "panelBuzzer";
            this.panelBuzzer.Size = new System.Drawing.Size(675, 32);
            this.panelBuzzer.TabIndex = 30;
            // 
            // comboBuzzer
            //  
            this.comboBuzzer.DropDownHeight = 150;
            this.comboBuzzer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBuzzer.FormattingEnabled = true;
            this.comboBuzzer.IntegralHeight = false;
            this.comboBuzzer.Location = new System.Drawing.Point(295, 6);
            this.comboBuzzer.Name = "comboBuzzer";
            this.comboBuzzer.Size = new System.Drawing.Size(130, 21);
            this.comboBuzzer.TabIndex = 5;
            // 
            // labelBuzzer
            // 
            this.labelBuzzer.BackColor = MainApp.TitleColor;
            this.labelBuzzer.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelBuzzer.ForeColor = System.Drawing.Color.White;
            this.labelBuzzer.Location = new System.Drawing.Point(0, 0);
            this.labelBuzzer.Name = "labelBuzzer";
            this.labelBuzzer.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelBuzzer.Size = new System.Drawing.Size(280, 32);
            this.labelBuzzer.TabIndex = 3;
            this.labelBuzzer.Text = "ブザー";
            this.labelBuzzer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelAlarmTime
            //
            this.panelAlarmTime.BackColor = MainApp.SettingColor;
            this.panelAlarmTime.Controls.Add(this.labelAlarmTime);
            this.panelAlarmTime.Controls.Add(this.comboAlarmTime);
            this.panelAlarmTime.Location = new System.Drawing.Point(18, 20);
            this.panelAlarmTime.Name = "panelAlarmTime";
            this.panelAlarmTime.Size = new System.Drawing.Size(675, 32);
            this.panelAlarmTime.TabIndex = 29;
            // 
            // labelAlarmTime
            // 
            this.labelAlarmTime.BackColor = MainApp.TitleColor;
            this.labelAlarmTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelAlarmTime.ForeColor = System.Drawing.Color.White;
            this.labelAlarmTime.Location = new System.Drawing.Point(0, 0);
            this.labelAlarmTime.Name = "labelAlarmTime";
            this.labelAlarmTime.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelAlarmTime.Size = new System.Drawing.Size(280, 32);
            this.labelAlarmTime.TabIndex = 0;
            this.labelAlarmTime.Text = "アラーム出力時間";
            this.labelAlarmTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboAlarmTime
            // 
            this.comboAlarmTime.DropDownHeight = 150;
            this.comboAlarmTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAlarmTime.FormattingEnabled = true;
                    this.comboAlarmTime.IntegralHeight = false;
            this.comboAlarmTime.Location = new System.Drawing.Point(295, 6);
            this.comboAlarmTime.Name = "comboAlarmTime";
            this.comboAlarmTime.Size = new System.Drawing.Size(130, 21);
            this.comboAlarmTime.TabIndex = 2;
            // 
            // PageRecEveBasic
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelBuzzer);
            this.Controls.Add(this.panelAlarmTime);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecEveBasic";
            this.Load += new System.EventHandler(this.PageRecEveBasic_Load);
            this.panelBuzzer.ResumeLayout(false);
            this.panelAlarmTime.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        #endregion

    }
}
