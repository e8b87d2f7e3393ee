/*
 * Edits the recorder's disk settings in MainApp.PropRec: end-of-disk behaviour, remaining-capacity
 * warnings, the hour-meter warning and automatic deletion. The constructor builds the controls and
 * replaces their captions with localized words. The Load handler then fills each combo from the
 * property's option list and selects the stored value. SaveProperties checks every control's value
 * with CheckValue before writing anything. It then compares each value with the stored one and
 * calls SetValue only where they differ, raising IsChanged for each write. The order is
 * constructor, then Load, then SaveProperties, and all three share MainApp.PropRec as their only
 * store.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// Recorder(ND400) ディスク設定(メインメニュー)
    /// </summary>
    public class PageRecMainDisk : CommonPageSetup
    {
        /// <summary>
        /// Designer container checked in Dispose; InitializeComponent never creates it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelDiskEnd;
        private System.Windows.Forms.Panel panelDiskEndNormal;
        private System.Windows.Forms.Label labelDiskEndNormal;
        private System.Windows.Forms.Panel panelDiskEndEvent;
        private System.Windows.Forms.Label labelDiskEndEvent;
        private System.Windows.Forms.Panel panelDiskRestNormal;
        /// <summary>
        /// ComboBoxExt items carry an internal value and a display string, added with Add(value,
        /// text), selected with SetInternalVal and read back with GetInternalVal.
        /// </summary>
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboDiskRestNormal;
        private System.Windows.Forms.Label labelDiskRestNormal;
        private System.Windows.Forms.Panel panelDiskEndCopy;
        private System.Windows.Forms.Label labelDiskEndCopy;
        private System.Windows.Forms.Label labelDiskRest;
        private System.Windows.Forms.Panel panelDiskRestEvent;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboDiskRestEvent;
        private System.Windows.Forms.Label labelDiskRestEvent;
        private System.Windows.Forms.Panel panelDiskRestCopy;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboDiskRestCopy;
        private System.Windows.Forms.Label labelDiskRestCopy;
        /// <summary>
        /// Unlike the other panels this row is protected, so a derived page can reach the
        /// hour-meter row directly.
        /// </summary>
        protected System.Windows.Forms.Panel panelDiskHourMeter;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboDiskHourMeter;
        private System.Windows.Forms.Label labelDiskHourMeter;
        private System.Windows.Forms.Label labelDiskDel;
        private System.Windows.Forms.Panel panelDiskDelAuto;
        private System.Windows.Forms.Label labelDiskDelAuto;
        /// <summary>
        /// Displays the stored end mode of the normal area as text, with no control to edit it.
        /// </summary>
        private System.Windows.Forms.Label labelNormalVal;
        private System.Windows.Forms.RadioButton radioDiskEndEventStop;
        private System.Windows.Forms.RadioButton radioDiskEndEventContinue;
        private System.Windows.Forms.RadioButton radioDiskEndCopyStop;
        private System.Windows.Forms.RadioButton radioDiskEndCopyContinue;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboDiskDelAuto;

        #region WordId
        /// <summary>
        /// ワードIDクラス。
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            /// <summary>
            /// Each member is cast to int and passed to MainApp.WordCtrl.GetWord in the constructor
            /// to get the caption of the label with the matching name.
            /// </summary>
            DiskEnd = 2291001,
            DiskEndNormal = 2291002,
            DiskEndEvent = 2291003,
            DiskEndCopy = 2291004,
            DiskRest = 2291005,
            DiskRestNormal = 2291006,
            DiskRestEvent = 2291007,
            DiskRestCopy = 2291008,
            DiskHourMeter = 2291009,
            DiskDel = 2291010,
            DiskDelAuto = 2291011
        };
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public PageRecMainDisk()
        {
            // Must run first, because it creates the labels and radio buttons that the lines below
            // assign; setting Text before it would dereference null fields.
            InitializeComponent();

            // 言語適用
            labelDiskEnd.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskEnd);
            // These localized captions replace the Japanese design-time text set in
            // InitializeComponent.
            labelDiskEndNormal.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskEndNormal);
            labelDiskEndEvent.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskEndEvent);
            labelDiskEndCopy.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskEndCopy);
            labelDiskRest.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskRest);
            labelDiskRestNormal.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskRestNormal);
            labelDiskRestEvent.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskRestEvent);
            labelDiskRestCopy.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskRestCopy);
            labelDiskHourMeter.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskHourMeter);
            labelDiskDel.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskDel);
            labelDiskDelAuto.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskDelAuto);
            // The radio captions come from the property's own display strings for values 0 and 1,
            // so each button shows the text of the code SaveProperties writes when it is checked.
            radioDiskEndEventContinue.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.MntDiskEndEvent, 0);
            radioDiskEndEventStop.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.MntDiskEndEvent, 1);
            radioDiskEndCopyContinue.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.MntDiskEndCopy, 0);
            radioDiskEndCopyStop.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.MntDiskEndCopy, 1);
        }
        #endregion
        #region View methods
        /// <summary>
        /// 設定台帳に保存する
        /// </summary>
        public override bool SaveProperties()
        {
            // A zero result from CheckValue means the value is accepted; any other result is an
            // error code handed to CommonControl.Error.
            int rtn = 0;

            // 設定値チェック
            if (radioDiskEndEventContinue.Checked)
            {
                // Continue maps to 0 and Stop to 1 for property 396, the same codes Load reads
                // back and the radio captions are taken from.
                rtn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.MntDiskEndEvent, 0);
            }
            else
            {
                rtn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.MntDiskEndEvent, 1);
            }
            // All seven checks run before any SetValue, so a rejected value leaves every property
            // unchanged; checking stops at the first failure.
            if (rtn != 0)
            {
                // The error is anchored on the Continue button even when Stop was the chosen
                // option, so focus lands on that row's first radio button.
                CommonControl.Error(this, radioDiskEndEventContinue, rtn);
                // False tells the caller that nothing was saved and that the page still holds an
                // invalid value.
                return false;
            }
            // Property 397 follows the same 0 = Continue, 1 = Stop rule as 396.
            if (radioDiskEndCopyContinue.Checked)
            {
                rtn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.MntDiskEndCopy, 0);
            }
            else
            {
                rtn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.MntDiskEndCopy, 1);
            }
            // The end-of-copy pair is checked the same way, with the error shown at its Continue
            // button.
            if (rtn != 0)
            {
                CommonControl.Error(this, radioDiskEndCopyContinue, rtn);
                return false;
            }
            // The combos hand over their internal values rather than display indexes, so the check
            // and the write use the same codes that GetOption supplied in Load.
            rtn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.MntDiskRestNomal, comboDiskRestNormal.GetInternalVal());
            // Each combo is checked in screen order: normal, event and copy remaining capacity,
            // then the hour meter and automatic deletion.
            if (rtn != 0)
            {
                CommonControl.Error(this, comboDiskRestNormal, rtn);
                return false;
            }
            rtn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.MntDiskRestEvent, comboDiskRestEvent.GetInternalVal());
            if (rtn != 0)
            {
                CommonControl.Error(this, comboDiskRestEvent, rtn);
                return false;
            }
            rtn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.MntDiskRestCopy, comboDiskRestCopy.GetInternalVal());
            if (rtn != 0)
            {
                CommonControl.Error(this, comboDiskRestCopy, rtn);
                return false;
            }
            // The hour-meter combo is checked on the same pattern as the capacity combos.
            rtn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.MntDiskHourMeter, comboDiskHourMeter.GetInternalVal());
            if (rtn != 0)
            {
                CommonControl.Error(this, comboDiskHourMeter, rtn);
                return false;
            }
            // This is the last check; once it passes, the write phase below runs without further
            // validation.
            rtn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.MntDiskDelAuto, comboDiskDelAuto.GetInternalVal());
            if (rtn != 0)
            {
                CommonControl.Error(this, comboDiskDelAuto, rtn);
                return false;
            }

            // One buffer is reused for every GetValue below. Each GetValue call refills it before
            // the comparison, so the previous item's value never carries over.
            int setVal = 0;
            // 終端設定から終端(ｲﾍﾞﾝﾄ)(終わり)へ
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskEndEvent, ref setVal);
            // For a radio pair the checked button picks the code. For example, if Stop is checked
            // and the stored value is 0, the test 1 != 0 is true, so 1 is written and IsChanged is
            // set.
            if (radioDiskEndEventContinue.Checked)
            {
                // A stored value other than 0 or 1 counts as a change either way and is normalised
                // to the selected option.
                if (setVal != 0)
                {
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.MntDiskEndEvent, 0);
                    // IsChanged is only ever set to true here, never cleared, so a flag raised
                    // elsewhere is kept.
                    MainApp.PropRec.IsChanged = true;
                }
            }
            else
            {
                if (1 != setVal)
                {
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.MntDiskEndEvent, 1);
                    MainApp.PropRec.IsChanged = true;
                }
            }
            // 終端設定から終端(ｺﾋﾟｰ)(終わり)へ
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskEndCopy, ref setVal);
            // The copy-area pair follows the same compare-then-write rule as the event pair above.
            if (radioDiskEndCopyContinue.Checked)
            {
                if (setVal != 0)
                {
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.MntDiskEndCopy, 0);
                    MainApp.PropRec.IsChanged = true;
                }
            }
            else
            {
                if (1 != setVal)
                {
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.MntDiskEndCopy, 1);
                    MainApp.PropRec.IsChanged = true;
                }
            }
            // 残容量警告から残容量(通常)(分)へ
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskRestNomal, ref setVal);
            // GetInternalVal is called again rather than cached. The combo cannot change between
            // the check and the write while this method runs, so both calls return the same value.
            if (comboDiskRestNormal.GetInternalVal() != setVal)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.MntDiskRestNomal, comboDiskRestNormal.GetInternalVal());
                MainApp.PropRec.IsChanged = true;
            }
            // 残容量警告から残容量(ｲﾍﾞﾝﾄ)(分)へ
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskRestEvent, ref setVal);
            // Writing only on a difference means an unchanged page leaves IsChanged exactly as it
            // was.
            if (comboDiskRestEvent.GetInternalVal() != setVal)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.MntDiskRestEvent, comboDiskRestEvent.GetInternalVal());
                MainApp.PropRec.IsChanged = true;
            }
            // 残容量警告から残容量(ｺﾋﾟｰ)(分)へ
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskRestCopy, ref setVal);
            if (comboDiskRestCopy.GetInternalVal() != setVal)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.MntDiskRestCopy, comboDiskRestCopy.GetInternalVal());
                MainApp.PropRec.IsChanged = true;
            }
            // アワーﾒｰﾀｰ警告から時間
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskHourMeter, ref setVal);
            // The hour-meter value is compared and written just like the capacity combos.
            if (comboDiskHourMeter.GetInternalVal() != setVal)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.MntDiskHourMeter, comboDiskHourMeter.GetInternalVal());
                MainApp.PropRec.IsChanged = true;
            }
            // データ消去から自動ﾃﾞｨｽｸ自動消去へ
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskDelAuto, ref setVal);
            // Automatic deletion is the last property handled; its combo value is written only
            // when it differs from the stored one.
            if (comboDiskDelAuto.GetInternalVal() != setVal)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.MntDiskDelAuto, comboDiskDelAuto.GetInternalVal());
                MainApp.PropRec.IsChanged = true;
            }

            // True is returned after a successful check phase even when no property differed and
            // nothing was written.
            return true;
        }

        #endregion

        #region Event Handler
        /// <summary>
        /// The option lists must be filled before SetInternalVal runs below. Otherwise the stored
        /// value has no matching item to select.
        /// </summary>
        private void PageRecMainDisk_Load(object sender, System.EventArgs e)
        {
            // One array is refilled by each GetOption call through ref, so it always holds the
            // option list of the property being loaded.
            int[] vals = null;
            int propId = 0;

            //
            // コンボボックス・リストボックスの 選択項目の設定
            //
            propId = (int)RecProperties.PropRecKind.MntDiskRestNomal;
            // GetOption must return a non-null array. The loop reads vals.Length without a null
            // check.
            MainApp.PropRec.GetOption(propId, ref vals);
            // Items are appended in the order GetOption returns them. For example, values {a, b,
            // c} add three items, each shown with GetString(propId, value).
            for (int i = 0; i < vals.Length; i++)
            {
                // Each item pairs the internal value with its display string from the same
                // property, for example value v shown as GetString(399, v).
                comboDiskRestNormal.Add(vals[i], MainApp.PropRec.GetString(propId, vals[i]));
            }
            // The same fill is repeated for each combo. Add only appends, and nothing here clears
            // a combo beforehand.
            propId = (int)RecProperties.PropRecKind.MntDiskRestEvent;
            MainApp.PropRec.GetOption(propId, ref vals);
            for (int i = 0; i < vals.Length; i++)
            {
                comboDiskRestEvent.Add(vals[i], MainApp.PropRec.GetString(propId, vals[i]));
            }
            propId = (int)RecProperties.PropRecKind.MntDiskRestCopy;
            MainApp.PropRec.GetOption(propId, ref vals);
            for (int i = 0; i < vals.Length; i++)
            {
                comboDiskRestCopy.Add(vals[i], MainApp.PropRec.GetString(propId, vals[i]));
            }
            propId = (int)RecProperties.PropRecKind.MntDiskHourMeter;
            MainApp.PropRec.GetOption(propId, ref vals);
            for (int i = 0; i < vals.Length; i++)
            {
                comboDiskHourMeter.Add(vals[i], MainApp.PropRec.GetString(propId, vals[i]));
            }
            propId = (int)RecProperties.PropRecKind.MntDiskDelAuto;
            MainApp.PropRec.GetOption(propId, ref vals);
            for (int i = 0; i < vals.Length; i++)
            {
                comboDiskDelAuto.Add(vals[i], MainApp.PropRec.GetString(propId, vals[i]));
            }

            //
            // 状態設定
            //
            int val = 0;
            // Property 395, the normal area's end mode, is shown read-only as a label.
            // SaveProperties never writes it.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskEndNomal, ref val);
            // The stored code is turned into its display string, replacing the design-time text of
            // this label.
            labelNormalVal.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.MntDiskEndNomal, val);
            // 終端設定
            val = 0;
            // val is reset to 0 before each read, as it is before every property read below.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskEndEvent, ref val);
            // A value other than 0 or 1 changes neither radio button, so the designer default of
            // Continue stays checked. SaveProperties will then write 0 for that property.
            if (val == 0)
            {
                radioDiskEndEventContinue.Checked = true;
                // Both buttons are set explicitly, because they share one panel and the panel
                // gives them auto-exclusive grouping.
                radioDiskEndEventStop.Checked = false;
            }
            else if (1 == val)
            {
                radioDiskEndEventContinue.Checked = false;
                radioDiskEndEventStop.Checked = true;
            }
            // The copy-area pair is loaded with the same 0 = Continue, 1 = Stop mapping as the
            // event pair.
            val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskEndCopy, ref val);
            if (val == 0)
            {
                radioDiskEndCopyContinue.Checked = true;
                radioDiskEndCopyStop.Checked = false;
            }
            else if (1 == val)
            {
                radioDiskEndCopyContinue.Checked = false;
                radioDiskEndCopyStop.Checked = true;
            }
            // 残容量警告
            val = 0;
            // Selection runs after all option lists are filled, so each stored value can be
            // matched against its combo's items.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskRestNomal, ref val);
            // If the stored value is not among the options loaded above, what gets selected
            // depends on ComboBoxExt.
            comboDiskRestNormal.SetInternalVal(val);
            val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskRestEvent, ref val);
            comboDiskRestEvent.SetInternalVal(val);
            val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskRestCopy, ref val);
            comboDiskRestCopy.SetInternalVal(val);
            // アワーメータ警告
            val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskHourMeter, ref val);
            // Selects the stored hour-meter value among the options loaded for it above.
            comboDiskHourMeter.SetInternalVal(val);
            // データ消去
            val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskDelAuto, ref val);
            // Selects the stored automatic-deletion value; this combo's drop-down is taller (315)
            // than the capacity combos (180).
            comboDiskDelAuto.SetInternalVal(val);
        }
        #endregion

        #region Designer
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this branch does nothing
            // unless a component container gets added.
            if (disposing && (components != null))
            {
                // Disposes the container's components before the base class releases the page's
                // controls.
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base class always gets to release its
            // own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Each row is 32 pixels high and starts 34 pixels below the previous
        /// one (20, 54, 88 … 360), leaving a 2-pixel gap. Inside a row the caption label docks left
        /// at 280 pixels, and the value control sits at x = 295. Colours come from MainApp, and
        /// both Continue buttons start checked. Layout is suspended while controls are added and
        /// resumed at the end. The Load handler is attached here, so combo filling and value
        /// selection happen only after the page is created and loaded.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelDiskEnd = new System.Windows.Forms.Label();
            this.panelDiskEndNormal = new System.Windows.Forms.Panel();
            this.labelNormalVal = new System.Windows.Forms.Label();
            this.labelDiskEndNormal = new System.Windows.Forms.Label();
            this.panelDiskEndEvent = new System.Windows.Forms.Panel();
            this.radioDiskEndEventStop = new System.Windows.Forms.RadioButton();
            this.radioDiskEndEventContinue = new System.Windows.Forms.RadioButton();
            this.labelDiskEndEvent = new System.Windows.Forms.Label();
            this.panelDiskRestNormal = new System.Windows.Forms.Panel();
            this.comboDiskRestNormal = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelDiskRestNormal = new System.Windows.Forms.Label();
            this.panelDiskEndCopy = new System.Windows.Forms.Panel();
            this.radioDiskEndCopyStop = new System.Windows.Forms.RadioButton();
            this.radioDiskEndCopyContinue = new System.Windows.Forms.RadioButton();
            this.labelDiskEndCopy = new System.Windows.Forms.Label();
            this.labelDiskRest = new System.Windows.Forms.Label();
            this.panelDiskRestEvent = new System.Windows.Forms.Panel();
            this.comboDiskRestEvent = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelDiskRestEvent = new System.Windows.Forms.Label();
            this.panelDiskRestCopy = new System.Windows.Forms.Panel();
            this.comboDiskRestCopy = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelDiskRestCopy = new System.Windows.Forms.Label();
            this.panelDiskHourMeter = new System.Windows.Forms.Panel();
            this.comboDiskHourMeter = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelDiskHourMeter = new System.Windows.Forms.Label();
            this.labelDiskDel = new System.Windows.Forms.Label();
            this.panelDiskDelAuto = new System.Windows.Forms.Panel();
            this.comboDiskDelAuto = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelDiskDelAuto = new System.Windows.Forms.Label();
            this.panelDiskEndNormal.SuspendLayout();
            this.panelDiskEndEvent.SuspendLayout();
            this.panelDiskRestNormal.SuspendLayout();
            this.panelDiskEndCopy.SuspendLayout();
            this.panelDiskRestEvent.SuspendLayout();
            this.panelDiskRestCopy.SuspendLayout();
            this.panelDiskHourMeter.SuspendLayout();
            this.panelDiskDelAuto.SuspendLayout();
            this.SuspendLayout();
            //
            // labelDiskEnd
            //
            this.labelDiskEnd.BackColor = MainApp.TitleColor;
            this.labelDiskEnd.ForeColor = System.Drawing.Color.White;
            this.labelDiskEnd.Location = new System.Drawing.Point(18, 20);
            this.labelDiskEnd.Name = "labelDiskEnd";
            this.labelDiskEnd.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDiskEnd.Size = new System.Drawing.Size(675, 32);
            this.labelDiskEnd.TabIndex = 12;
            this.labelDiskEnd.Text = "終端設定";
            this.labelDiskEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // panelDiskEndNormal
            //
            this.panelDiskEndNormal.BackColor = MainApp.SettingColor;
            this.panelDiskEndNormal.Controls.Add(this.labelNormalVal);
            this.panelDiskEndNormal.Controls.Add(this.labelDiskEndNormal);
            this.panelDiskEndNormal.Location = new System.Drawing.Point(18, 54);
            this.panelDiskEndNormal.Name = "panelDiskEndNormal";
            this.panelDiskEndNormal.Size = new System.Drawing.Size(675, 32);
            this.panelDiskEndNormal.TabIndex = 12;
            //
            // labelNormalVal
            //
            this.labelNormalVal.Location = new System.Drawing.Point(295, 10);
            this.labelNormalVal.Name = "labelNormalVal";
            this.labelNormalVal.Size = new System.Drawing.Size(90, 13);
            this.labelNormalVal.TabIndex = 13;
            this.labelNormalVal.Text = "CONTINUE";
            //
            // labelDiskEndNormal
            //
            this.labelDiskEndNormal.BackColor = MainApp.TitleColor;
            this.labelDiskEndNormal.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDiskEndNormal.ForeColor = System.Drawing.Color.White;
            this.labelDiskEndNormal.Location = new System.Drawing.Point(0, 0);
            this.labelDiskEndNormal.Name = "labelDiskEndNormal";
            this.labelDiskEndNormal.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelDiskEndNormal.Size = new System.Drawing.Size(280, 32);
            this.labelDiskEndNormal.TabIndex = 12;
            this.labelDiskEndNormal.Text = "通常録画領域";
            this.labelDiskEndNormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // panelDiskEndEvent
            //
            this.panelDiskEndEvent.BackColor = MainApp.SettingColor;
            this.panelDiskEndEvent.Controls.Add(this.radioDiskEndEventStop);
            this.panelDiskEndEvent.Controls.Add(this.radioDiskEndEventContinue);
            this.panelDiskEndEvent.Controls.Add(this.labelDiskEndEvent);
            this.panelDiskEndEvent.Location = new System.Drawing.Point(18, 88);
            this.panelDiskEndEvent.Name = "panelDiskEndEvent";
            this.panelDiskEndEvent.Size = new System.Drawing.Size(675, 32);
            this.panelDiskEndEvent.TabIndex = 1;
            //
            // radioDiskEndEventStop
            //
            this.radioDiskEndEventStop.AutoSize = true;
            this.radioDiskEndEventStop.BackColor = MainApp.SettingColor;
            this.radioDiskEndEventStop.Location = new System.Drawing.Point(491, 8);
            this.radioDiskEndEventStop.Name = "radioDiskEndEventStop";
            this.radioDiskEndEventStop.Size = new System.Drawing.Size(58, 17);
            this.radioDiskEndEventStop.TabIndex = 9;
            this.radioDiskEndEventStop.Text = "STOP";
            this.radioDiskEndEventStop.UseVisualStyleBackColor = false;
            //
            // radioDiskEndEventContinue
            //
            this.radioDiskEndEventContinue.AutoSize = true;
            this.radioDiskEndEventContinue.BackColor = MainApp.SettingColor;
            this.radioDiskEndEventContinue.Checked = true;
            this.radioDiskEndEventContinue.Location = new System.Drawing.Point(295, 8);
            this.radioDiskEndEventContinue.Name = "radioDiskEndEventContinue";
            this.radioDiskEndEventContinue.Size = new System.Drawing.Size(85, 17);
            this.radioDiskEndEventContinue.TabIndex = 8;
            this.radioDiskEndEventContinue.TabStop = true;
            this.radioDiskEndEventContinue.Text = "CONTINUE";
            this.radioDiskEndEventContinue.UseVisualStyleBackColor = false;
            //
            // labelDiskEndEvent
            //
            this.labelDiskEndEvent.BackColor = MainApp.TitleColor;
            this.labelDiskEndEvent.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDiskEndEvent.ForeColor = System.Drawing.Color.White;
            this.labelDiskEndEvent.Location = new System.Drawing.Point(0, 0);
            this.labelDiskEndEvent.Name = "labelDiskEndEvent";
            this.labelDiskEndEvent.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelDiskEndEvent.Size = new System.Drawing.Size(280, 32);
            this.labelDiskEndEvent.TabIndex = 12;
            this.labelDiskEndEvent.Text = "イベント録画領域";
            this.labelDiskEndEvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // panelDiskRestNormal
            //
            this.panelDiskRestNormal.BackColor = MainApp.SettingColor;
            this.panelDiskRestNormal.Controls.Add(this.comboDiskRestNormal);
            this.panelDiskRestNormal.Controls.Add(this.labelDiskRestNormal);
            this.panelDiskRestNormal.Location = new System.Drawing.Point(18, 190);
            this.panelDiskRestNormal.Name = "panelDiskRestNormal";
            this.panelDiskRestNormal.Size = new System.Drawing.Size(675, 32);
            this.panelDiskRestNormal.TabIndex = 3;
            //
            // comboDiskRestNormal
            //
            this.comboDiskRestNormal.DropDownHeight = 180;
            this.comboDiskRestNormal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDiskRestNormal.FormattingEnabled = true;
            this.comboDiskRestNormal.IntegralHeight = false;
            this.comboDiskRestNormal.Location = new System.Drawing.Point(295, 6);
            this.comboDiskRestNormal.Name = "comboDiskRestNormal";
            this.comboDiskRestNormal.Size = new System.Drawing.Size(130, 21);
            this.comboDiskRestNormal.TabIndex = 13;
            //
            // labelDiskRestNormal
            //
            this.labelDiskRestNormal.BackColor = MainApp.TitleColor;
            this.labelDiskRestNormal.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDiskRestNormal.ForeColor = System.Drawing.Color.White;
            this.labelDiskRestNormal.Location = new System.Drawing.Point(0, 0);
            this.labelDiskRestNormal.Name = "labelDiskRestNormal";
            this.labelDiskRestNormal.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelDiskRestNormal.Size = new System.Drawing.Size(280, 32);
            this.labelDiskRestNormal.TabIndex = 12;
            this.labelDiskRestNormal.Text = "通常録画領域";
            this.labelDiskRestNormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // panelDiskEndCopy
            //
            this.panelDiskEndCopy.BackColor = MainApp.SettingColor;
            this.panelDiskEndCopy.Controls.Add(this.radioDiskEndCopyStop);
            this.panelDiskEndCopy.Controls.Add(this.radioDiskEndCopyContinue);
            this.panelDiskEndCopy.Controls.Add(this.labelDiskEndCopy);
            this.panelDiskEndCopy.Location = new System.Drawing.Point(18, 122);
            this.panelDiskEndCopy.Name = "panelDiskEndCopy";
            this.panelDiskEndCopy.Size = new System.Drawing.Size(675, 32);
            this.panelDiskEndCopy.TabIndex = 2;
            //
            // radioDiskEndCopyStop
            //
            this.radioDiskEndCopyStop.AutoSize = true;
            this.radioDiskEndCopyStop.BackColor = MainApp.SettingColor;
            this.radioDiskEndCopyStop.Location = new System.Drawing.Point(491, 8);
            this.radioDiskEndCopyStop.Name = "radioDiskEndCopyStop";
            this.radioDiskEndCopyStop.Size = new System.Drawing.Size(58, 17);
            this.radioDiskEndCopyStop.TabIndex = 9;
            this.radioDiskEndCopyStop.Text = "STOP";
            this.radioDiskEndCopyStop.UseVisualStyleBackColor = false;
            //
            // radioDiskEndCopyContinue
            //
            this.radioDiskEndCopyContinue.AutoSize = true;
            this.radioDiskEndCopyContinue.BackColor = MainApp.SettingColor;
            this.radioDiskEndCopyContinue.Checked = true;
            this.radioDiskEndCopyContinue.Location = new System.Drawing.Point(295, 8);
            this.radioDiskEndCopyContinue.Name = "radioDiskEndCopyContinue";
            this.radioDiskEndCopyContinue.Size = new System.Drawing.Size(85, 17);
            this.radioDiskEndCopyContinue.TabIndex = 8;
            this.radioDiskEndCopyContinue.TabStop = true;
            this.radioDiskEndCopyContinue.Text = "CONTINUE";
            this.radioDiskEndCopyContinue.UseVisualStyleBackColor = false;
            //
            // labelDiskEndCopy
            //
            this.labelDiskEndCopy.BackColor = MainApp.TitleColor;
            this.labelDiskEndCopy.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDiskEndCopy.ForeColor = System.Drawing.Color.White;
            this.labelDiskEndCopy.Location = new System.Drawing.Point(0, 0);
            this.labelDiskEndCopy.Name = "labelDiskEndCopy";
            this.labelDiskEndCopy.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelDiskEndCopy.Size = new System.Drawing.Size(280, 32);
            this.labelDiskEndCopy.TabIndex = 12;
            this.labelDiskEndCopy.Text = "コピー領域";
            this.labelDiskEndCopy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelDiskRest
            //
            this.labelDiskRest.BackColor = MainApp.TitleColor;
            this.labelDiskRest.ForeColor = System.Drawing.Color.White;
            this.labelDiskRest.Location = new System.Drawing.Point(18, 156);
            this.labelDiskRest.Name = "labelDiskRest";
            this.labelDiskRest.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDiskRest.Size = new System.Drawing.Size(675, 32);
            this.labelDiskRest.TabIndex = 12;
            this.labelDiskRest.Text = "残容量警告";
            this.labelDiskRest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // panelDiskRestEvent
            //
            this.panelDiskRestEvent.BackColor = MainApp.SettingColor;
            this.panelDiskRestEvent.Controls.Add(this.comboDiskRestEvent);
            this.panelDiskRestEvent.Controls.Add(this.labelDiskRestEvent);
            this.panelDiskRestEvent.Location = new System.Drawing.Point(18, 224);
            this.panelDiskRestEvent.Name = "panelDiskRestEvent";
            this.panelDiskRestEvent.Size = new System.Drawing.Size(675, 32);
            this.panelDiskRestEvent.TabIndex = 4;
            //
            // comboDiskRestEvent
            //
            this.comboDiskRestEvent.DropDownHeight = 180;
            this.comboDiskRestEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDiskRestEvent.FormattingEnabled = true;
            this.comboDiskRestEvent.IntegralHeight = false;
            this.comboDiskRestEvent.Location = new System.Drawing.Point(295, 6);
            this.comboDiskRestEvent.Name = "comboDiskRestEvent";
            this.comboDiskRestEvent.Size = new System.Drawing.Size(130, 21);
            this.comboDiskRestEvent.TabIndex = 13;
            //
            // labelDiskRestEvent
            //
            this.labelDiskRestEvent.BackColor = MainApp.TitleColor;
            this.labelDiskRestEvent.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDiskRestEvent.ForeColor = System.Drawing.Color.White;
            this.labelDiskRestEvent.Location = new System.Drawing.Point(0, 0);
            this.labelDiskRestEvent.Name = "labelDiskRestEvent";
            this.labelDiskRestEvent.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelDiskRestEvent.Size = new System.Drawing.Size(280, 32);
            this.labelDiskRestEvent.TabIndex = 12;
            this.labelDiskRestEvent.Text = "イベント録画領域";
            this.labelDiskRestEvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // panelDiskRestCopy
            //
            this.panelDiskRestCopy.BackColor = MainApp.SettingColor;
            this.panelDiskRestCopy.Controls.Add(this.comboDiskRestCopy);
            this.panelDiskRestCopy.Controls.Add(this.labelDiskRestCopy);
            this.panelDiskRestCopy.Location = new System.Drawing.Point(18, 258);
            this.panelDiskRestCopy.Name = "panelDiskRestCopy";
            this.panelDiskRestCopy.Size = new System.Drawing.Size(675, 32);
            this.panelDiskRestCopy.TabIndex = 5;
            //
            // comboDiskRestCopy
            //
            this.comboDiskRestCopy.DropDownHeight = 180;
            this.comboDiskRestCopy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDiskRestCopy.FormattingEnabled = true;
            this.comboDiskRestCopy.IntegralHeight = false;
            this.comboDiskRestCopy.Location = new System.Drawing.Point(295, 6);
            this.comboDiskRestCopy.Name = "comboDiskRestCopy";
            this.comboDiskRestCopy.Size = new System.Drawing.Size(130, 21);
            this.comboDiskRestCopy.TabIndex = 13;
            //
            // labelDiskRestCopy
            //
            this.labelDiskRestCopy.BackColor = MainApp.TitleColor;
            this.labelDiskRestCopy.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDiskRestCopy.ForeColor = System.Drawing.Color.White;
            this.labelDiskRestCopy.Location = new System.Drawing.Point(0, 0);
            this.labelDiskRestCopy.Name = "labelDiskRestCopy";
            this.labelDiskRestCopy.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelDiskRestCopy.Size = new System.Drawing.Size(280, 32);
            this.labelDiskRestCopy.TabIndex = 12;
            this.labelDiskRestCopy.Text = "コピー領域";
            this.labelDiskRestCopy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // panelDiskHourMeter
            //
            this.panelDiskHourMeter.BackColor = MainApp.SettingColor;
            this.panelDiskHourMeter.Controls.Add(this.comboDiskHourMeter);
            this.panelDiskHourMeter.Controls.Add(this.labelDiskHourMeter);
            this.panelDiskHourMeter.Location = new System.Drawing.Point(18, 292);
            this.panelDiskHourMeter.Name = "panelDiskHourMeter";
            this.panelDiskHourMeter.Size = new System.Drawing.Size(675, 32);
            this.panelDiskHourMeter.TabIndex = 6;
            //
            // comboDiskHourMeter
            //
            this.comboDiskHourMeter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDiskHourMeter.FormattingEnabled = true;
            this.comboDiskHourMeter.Location = new System.Drawing.Point(295, 6);
            this.comboDiskHourMeter.Name = "comboDiskHourMeter";
            this.comboDiskHourMeter.Size = new System.Drawing.Size(130, 21);
            this.comboDiskHourMeter.TabIndex = 13;
            //
            // labelDiskHourMeter
            //
            this.labelDiskHourMeter.BackColor = MainApp.TitleColor;
            this.labelDiskHourMeter.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDiskHourMeter.ForeColor = System.Drawing.Color.White;
            this.labelDiskHourMeter.Location = new System.Drawing.Point(0, 0);
            this.labelDiskHourMeter.Name = "labelDiskHourMeter";
            this.labelDiskHourMeter.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelDiskHourMeter.Size = new System.Drawing.Size(280, 32);
            this.labelDiskHourMeter.TabIndex = 12;
            this.labelDiskHourMeter.Text = "アワーメーター警告";
            this.labelDiskHourMeter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelDiskDel
            //
            this.labelDiskDel.BackColor = MainApp.TitleColor;
            this.labelDiskDel.ForeColor = System.Drawing.Color.White;
            this.labelDiskDel.Location = new System.Drawing.Point(18, 326);
            this.labelDiskDel.Name = "labelDiskDel";
            this.labelDiskDel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDiskDel.Size = new System.Drawing.Size(675, 32);
            this.labelDiskDel.TabIndex = 12;
            this.labelDiskDel.Text = "データ消去";
            this.labelDiskDel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // panelDiskDelAuto
            //
            this.panelDiskDelAuto.BackColor = MainApp.SettingColor;
            this.panelDiskDelAuto.Controls.Add(this.comboDiskDelAuto);
            this.panelDiskDelAuto.Controls.Add(this.labelDiskDelAuto);
            this.panelDiskDelAuto.Location = new System.Drawing.Point(18, 360);
            this.panelDiskDelAuto.Name = "panelDiskDelAuto";
            this.panelDiskDelAuto.Size = new System.Drawing.Size(675, 32);
            this.panelDiskDelAuto.TabIndex = 7;
            //
            // comboDiskDelAuto
            //
            this.comboDiskDelAuto.DropDownHeight = 315;
            this.comboDiskDelAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDiskDelAuto.FormattingEnabled = true;
            this.comboDiskDelAuto.IntegralHeight = false;
            this.comboDiskDelAuto.Location = new System.Drawing.Point(295, 6);
            this.comboDiskDelAuto.Name = "comboDiskDelAuto";
            this.comboDiskDelAuto.Size = new System.Drawing.Size(130, 21);
            this.comboDiskDelAuto.TabIndex = 13;
            //
            // labelDiskDelAuto
            //
            this.labelDiskDelAuto.BackColor = MainApp.TitleColor;
            this.labelDiskDelAuto.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDiskDelAuto.ForeColor = System.Drawing.Color.White;
            this.labelDiskDelAuto.Location = new System.Drawing.Point(0, 0);
            this.labelDiskDelAuto.Name = "labelDiskDelAuto";
            this.labelDiskDelAuto.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelDiskDelAuto.Size = new System.Drawing.Size(280, 32);
            this.labelDiskDelAuto.TabIndex = 13;
            this.labelDiskDelAuto.Text = "ディスク自動消去";
            this.labelDiskDelAuto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // PageRecMainDisk
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelDiskDelAuto);
            this.Controls.Add(this.labelDiskDel);
            this.Controls.Add(this.labelDiskRest);
            this.Controls.Add(this.labelDiskEnd);
            this.Controls.Add(this.panelDiskEndCopy);
            this.Controls.Add(this.panelDiskHourMeter);
            this.Controls.Add(this.panelDiskRestCopy);
            this.Controls.Add(this.panelDiskRestEvent);
            this.Controls.Add(this.panelDiskRestNormal);
            this.Controls.Add(this.panelDiskEndEvent);
            this.Controls.Add(this.panelDiskEndNormal);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecMainDisk";
            this.Load += new System.EventHandler(this.PageRecMainDisk_Load);
            this.panelDiskEndNormal.ResumeLayout(false);
            this.panelDiskEndEvent.ResumeLayout(false);
            this.panelDiskEndEvent.PerformLayout();
            this.panelDiskRestNormal.ResumeLayout(false);
            this.panelDiskEndCopy.ResumeLayout(false);
            this.panelDiskEndCopy.PerformLayout();
            this.panelDiskRestEvent.ResumeLayout(false);
            this.panelDiskRestCopy.ResumeLayout(false);
            this.panelDiskHourMeter.ResumeLayout(false);
            this.panelDiskDelAuto.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
