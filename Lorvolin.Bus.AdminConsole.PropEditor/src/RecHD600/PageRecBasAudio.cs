/*
 * A settings page for four AUDIO channel selectors and a receive-interval selector, read from and
 * written back to MainApp.PropRec. On Load, the four AUDIO combos are registered in a Hashtable
 * keyed by their tag, filled with one shared option list, and set to their current values.
 * SaveProperties walks that table twice, first writing each combo's value and then checking each
 * one, and writes the receive interval only if every check passes. SaveProperties depends on Load
 * having filled the table; with an empty table it writes only the receive interval and returns
 * true.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.PropEditor;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
	/// <summary>
	/// AUDIO設定のページ
	/// </summary>
	public class PageRecBasAudio : CommonPageSetup
	{
		#region フィールド
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelAudio1;
        private Label labelRcvIntForPC;
		private Label labelAudio4;
		private Label labelAudio3;
		private ComboBoxExt comboAudio3;
        private ComboBoxExt comboAudio4;
        private ComboBoxExt comboRcvIntForPC;
        /// <summary>
        /// Panel names do not match their contents: panelDateFormat holds the AUDIO1 row, panel1
        /// AUDIO2, panelTimeZone AUDIO3, panelAutoAdjustTime AUDIO4 and panelAdjustHour the receive
        /// interval.
        /// </summary>
        private Panel panelDateFormat;
        private ComboBoxExt comboAudio1;
        private Panel panelAdjustHour;
        private Panel panelAutoAdjustTime;
        private Panel panelTimeZone;
        private Panel panel1;
        private ComboBoxExt comboAudio2;
        private Label labelAudio2;
        /// <summary>
        /// AUDIO設定ハッシュテーブル
        /// </summary>
        private Hashtable audioComboHash = new Hashtable();
		#endregion

		#region 列挙型
		/// <summary>
		/// 画面ID
		/// </summary>
		protected enum WordIds
		{
			/// <summary>ダミー</summary>
			Dummy = 0
			, LabelAudio1               = 2212100  //AUDIO1
            , LabelAudio2               = 2212101  //AUDIO2
            , LabelAudio3               = 2212102  //AUDIO3
            , LabelAudio4               = 2212103  //AUDIO4
            , LabelRcvIntForPC          = 2212300  //受話間隔(PCで聞く)
		}

		#endregion

		#region コンストラクタ
		/// <summary>
		/// AUDIO設定ページ
		/// </summary>
		public PageRecBasAudio()
		{
			// Must run first, because the labels assigned below are created inside it.
			InitializeComponent();

			//Windowsフォーム デザイン用
			labelAudio1.Text       = MainApp.WordCtrl.GetWord((int)WordIds.LabelAudio1     );//AUDIO1
            // The word lookups replace the designer's placeholder text, so the visible captions
            // come from MainApp.WordCtrl.
            labelAudio2.Text       = MainApp.WordCtrl.GetWord((int)WordIds.LabelAudio2     );//AUDIO2
            labelAudio3.Text       = MainApp.WordCtrl.GetWord((int)WordIds.LabelAudio3     );//AUDIO3
            labelAudio4.Text       = MainApp.WordCtrl.GetWord((int)WordIds.LabelAudio4     );//AUDIO4
            labelRcvIntForPC.Text  = MainApp.WordCtrl.GetWord((int)WordIds.LabelRcvIntForPC);//受話間隔(PCで聞く)
		}

		#endregion

		#region イベント
		/// <summary>
		/// ロード時
		/// </summary>
        private void PageRecBasAudio_Load(object sender, EventArgs e)
        {
            // ハッシュにキー、コンボボックスを追加
            audioComboHash.Add(RecProperties.GTagID.Audio1Select, this.comboAudio1);
            // Add throws on a duplicate key, so this handler relies on Load running only once per
            // page instance.
            audioComboHash.Add(RecProperties.GTagID.Audio2Select, this.comboAudio2);
            audioComboHash.Add(RecProperties.GTagID.Audio3Select, this.comboAudio3);
            audioComboHash.Add(RecProperties.GTagID.Audio4Select, this.comboAudio4);
            int[] values = null;    //取得する設定取得用
            int tag = 0;            //取得するGTagID

            IDictionaryEnumerator isEnum;       //エニュメレータ
            ComboBoxExt isCB = null;            //一時ComboBox 退避用

            // --- AUDIOコンボボックスの項目を登録 ---
            this.comboAudio1.Clear();
            // Only the Audio1Select tag is asked for options, and that one list is used for all
            // four channels.
            tag = RecProperties.GTagID.Audio1Select;
            MainApp.PropRec.GetOption(tag, ref values);
            // GetOption fills values. If it left values null, the Length access would throw.
            for (int i = 0; i < values.Length; i++)
            {
                // Each item pairs the option value with its display string, so comboAudio1 ends up
                // in the same order as values.
                this.comboAudio1.Add(values[i], MainApp.PropRec.GetString(tag, values[i]));
            }
            // --- AUDIOコンボボックスの残りの項目を登録 ---
            for (int i = 0; i < values.Length; i++)
            {
                isEnum = this.audioComboHash.GetEnumerator();
                // Reset so nothing from the previous pass carries into this one.
                isCB = null;
                while (isEnum.MoveNext())
                {
                    isCB = (ComboBoxExt)isEnum.Value;
                    // comboAudio1 is skipped because it was already filled above; adding to it
                    // again would duplicate every option.
                    if (!comboAudio1.Equals(isCB))
                    {
                        // The label is taken from comboAudio1's item at the same index, which
                        // relies on comboAudio1 having just been cleared and filled in values
                        // order: with values {0, 1, 2}, item 1's text goes to every other combo
                        // together with value 1.
                        isCB.Add(values[i], this.comboAudio1.Items[i].ToString());
                    }
                }
            }

            // --- コンボボックスの初期表示 ---
            //列挙型の登録
            this.comboRcvIntForPC.Clear();
            // values is reused here, so from this point it holds the receive-interval options, not
            // the AUDIO ones.
            tag = RecProperties.GTagID.RcvIntForPC;
            MainApp.PropRec.GetOption(tag, ref values);
            for (int i = 0; i < values.Length; i++)
            {
                this.comboRcvIntForPC.Add(values[i], MainApp.PropRec.GetString(tag, values[i]));
            }

            int value = 0;
            // Hashtable enumeration order is unspecified, but each key stays paired with its own
            // combo, so the order does not matter here.
            isEnum = audioComboHash.GetEnumerator();
            // A fresh enumerator is taken because the one used above is already past its last
            // entry.
            while (isEnum.MoveNext())
            {
                // value is reused across iterations. If GetValue leaves it untouched on failure,
                // the combo shows the previous channel's value.
                MainApp.PropRec.GetValue((int)isEnum.Key, ref value);
                isCB = (ComboBoxExt)isEnum.Value;
                isCB.SetInternalVal(value);
            }

            // The same value variable is read into again, so a failed read would leave the last
            // AUDIO channel's value here.
            MainApp.PropRec.GetValue(RecProperties.GTagID.RcvIntForPC, ref value);//PCで受話間隔選択
            this.comboRcvIntForPC.SetInternalVal(value);
        }
        #endregion

        #region メソッド
        /// <summary>
        /// パラメータの保存
        /// </summary>
        public override bool SaveProperties()
        {
            //・入力チェック(正常なら true を返す)
            int result;

            //機器に設定
            int value;
            ComboBoxExt cb = null;
            // Key is the tag and Value is the combo, as registered in the Load handler.
            IDictionaryEnumerator isEnum = this.audioComboHash.GetEnumerator();
            while (isEnum.MoveNext())
            {
                // The four AUDIO values are written to MainApp.PropRec before any of them is
                // checked. If a check below fails, the earlier writes stay in place.
                cb = (ComboBoxExt)isEnum.Value;                             //取得
                value = cb.GetInternalVal();                                //設定値取得
                MainApp.PropRec.SetValue((int)isEnum.Key, value);           //保存
            }
            // ------ 入力チェック -----
            // ------ 機体へ設定場所を変更し始め -----
            isEnum = this.audioComboHash.GetEnumerator();
            // A new enumerator is needed for the second pass, and each combo is read again instead
            // of reusing what the first pass wrote.
            while (isEnum.MoveNext())
            {
                cb = (ComboBoxExt)isEnum.Value;                 //取得
                value = cb.GetInternalVal();                    //設定値取得
                // On the first invalid channel, the error is shown on that channel's combo and
                // false is returned. In that case RcvIntForPC is not saved.
                result = MainApp.PropRec.CheckValue((int)isEnum.Key, value);//入力
                if (result != (int)ErrorCode.None)
                {
                    // The code returned by CheckValue is passed through as-is, so the message
                    // depends on which rule failed.
                    CommonControl.Error(this, cb, result);
                    return false;
                }

            }
            // ------ 機体へ設定場所を変更し終わり -----
            MainApp.PropRec.SetValue(RecProperties.GTagID.RcvIntForPC, comboRcvIntForPC.GetInternalVal());
            // Reached only when all four AUDIO values pass the check and the receive interval has
            // been written.
            return true;
        }
        #endregion

        #region 変数3

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true (false の場合にはアンマネージ リソースがリリースされます)。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds a component that needs it, so the
            // check keeps Dispose from failing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #endregion

        #region コード	
        /// <summary>
        /// Rows are 32 pixels tall and spaced 34 apart starting at Y=20, giving Y=20, 54, 88, 122
        /// and 156 for the five rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAudio1 = new System.Windows.Forms.Label();
            this.labelRcvIntForPC = new System.Windows.Forms.Label();
            this.labelAudio4 = new System.Windows.Forms.Label();
            this.labelAudio3 = new System.Windows.Forms.Label();
            this.comboAudio3 = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.comboAudio4 = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.comboRcvIntForPC = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelDateFormat = new System.Windows.Forms.Panel();
            this.comboAudio1 = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelAdjustHour = new System.Windows.Forms.Panel();
            this.panelAutoAdjustTime = new System.Windows.Forms.Panel();
            this.panelTimeZone = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboAudio2 = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelAudio2 = new System.Windows.Forms.Label();
            this.panelDateFormat.SuspendLayout();
            this.panelAdjustHour.SuspendLayout();
            this.panelAutoAdjustTime.SuspendLayout();
            this.panelTimeZone.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAudio1
            // 
            this.labelAudio1.BackColor = MainApp.TitleColor;
            this.labelAudio1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelAudio1.ForeColor = System.Drawing.Color.White;
            this.labelAudio1.Location = new System.Drawing.Point(0, 0);
            this.labelAudio1.Name = "labelAudio1";
            this.labelAudio1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelAudio1.Size = new System.Drawing.Size(280, 32);
            this.labelAudio1.TabIndex = 7;
            this.labelAudio1.Text = "AUDIO1";
            this.labelAudio1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRcvIntForPC
            // 
            this.labelRcvIntForPC.BackColor = MainApp.TitleColor;
            this.labelRcvIntForPC.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRcvIntForPC.ForeColor = System.Drawing.Color.White;
            this.labelRcvIntForPC.Location = new System.Drawing.Point(0, 0);
            this.labelRcvIntForPC.Name = "labelRcvIntForPC";
            this.labelRcvIntForPC.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelRcvIntForPC.Size = new System.Drawing.Size(280, 32);
            this.labelRcvIntForPC.TabIndex = 8;
            this.labelRcvIntForPC.Text = "受話間隔(PCで聞く)";
            this.labelRcvIntForPC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAudio4
            // 
            this.labelAudio4.BackColor = MainApp.TitleColor;
            this.labelAudio4.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelAudio4.ForeColor = System.Drawing.Color.White;
            this.labelAudio4.Location = new System.Drawing.Point(0, 0);
            this.labelAudio4.Name = "labelAudio4";
            this.labelAudio4.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelAudio4.Size = new System.Drawing.Size(280, 32);
            this.labelAudio4.TabIndex = 11;
            this.labelAudio4.Text = "AUDIO4";
            this.labelAudio4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAudio3
            // 
            this.labelAudio3.BackColor = MainApp.TitleColor;
            this.labelAudio3.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelAudio3.ForeColor = System.Drawing.Color.White;
            this.labelAudio3.Location = new System.Drawing.Point(0, 0);
            this.labelAudio3.Name = "labelAudio3";
            this.labelAudio3.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelAudio3.Size = new System.Drawing.Size(280, 32);
            this.labelAudio3.TabIndex = 12;
            this.labelAudio3.Text = "AUDIO3";
            this.labelAudio3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboAudio3
            // 
            this.comboAudio3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAudio3.FormattingEnabled = true;
            this.comboAudio3.IntegralHeight = false;
            this.comboAudio3.Location = new System.Drawing.Point(295, 6);
            this.comboAudio3.Name = "comboAudio3";
            this.comboAudio3.Size = new System.Drawing.Size(284, 21);
            this.comboAudio3.TabIndex = 10;
            // 
            // comboAudio4
            // 
            this.comboAudio4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAudio4.FormattingEnabled = true;
            this.comboAudio4.Location = new System.Drawing.Point(295, 6);
            this.comboAudio4.Name = "comboAudio4";
            this.comboAudio4.Size = new System.Drawing.Size(284, 21);
            this.comboAudio4.TabIndex = 11;
            // 
            // comboRcvIntForPC
            // 
            this.comboRcvIntForPC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRcvIntForPC.FormattingEnabled = true;
            this.comboRcvIntForPC.IntegralHeight = false;
            this.comboRcvIntForPC.Location = new System.Drawing.Point(295, 6);
            this.comboRcvIntForPC.Name = "comboRcvIntForPC";
            this.comboRcvIntForPC.Size = new System.Drawing.Size(284, 21);
            this.comboRcvIntForPC.TabIndex = 12;
            // 
            // panelDateFormat
            // 
            this.panelDateFormat.BackColor = MainApp.SettingColor;
            this.panelDateFormat.Controls.Add(this.comboAudio1);
            this.panelDateFormat.Controls.Add(this.labelAudio1);
            this.panelDateFormat.Location = new System.Drawing.Point(18, 20);
            this.panelDateFormat.Name = "panelDateFormat";
            this.panelDateFormat.Size = new System.Drawing.Size(675, 32);
            this.panelDateFormat.TabIndex = 0;
            // 
            // comboAudio1
            // 
            this.comboAudio1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAudio1.FormattingEnabled = true;
            this.comboAudio1.Location = new System.Drawing.Point(295, 6);
            this.comboAudio1.Name = "comboAudio1";
            this.comboAudio1.Size = new System.Drawing.Size(284, 21);
            this.comboAudio1.TabIndex = 7;
            // 
            // panelAdjustHour
            // 
            this.panelAdjustHour.BackColor = MainApp.SettingColor;
            this.panelAdjustHour.Controls.Add(this.comboRcvIntForPC);
            this.panelAdjustHour.Controls.Add(this.labelRcvIntForPC);
            this.panelAdjustHour.Location = new System.Drawing.Point(18, 156);
            this.panelAdjustHour.Name = "panelAdjustHour";
            this.panelAdjustHour.Size = new System.Drawing.Size(675, 32);
            this.panelAdjustHour.TabIndex = 4;
            // 
            // panelAutoAdjustTime
            // 
            this.panelAutoAdjustTime.BackColor = MainApp.SettingColor;
            this.panelAutoAdjustTime.Controls.Add(this.comboAudio4);
            this.panelAutoAdjustTime.Controls.Add(this.labelAudio4);
            this.panelAutoAdjustTime.Location = new System.Drawing.Point(18, 122);
            this.panelAutoAdjustTime.Name = "panelAutoAdjustTime";
            this.panelAutoAdjustTime.Size = new System.Drawing.Size(675, 32);
            this.panelAutoAdjustTime.TabIndex = 3;
            // 
            // panelTimeZone
            // 
            this.panelTimeZone.BackColor = MainApp.SettingColor;
            this.panelTimeZone.Controls.Add(this.comboAudio3);
            this.panelTimeZone.Controls.Add(this.labelAudio3);
            this.panelTimeZone.Location = new System.Drawing.Point(18, 88);
            this.panelTimeZone.Name = "panelTimeZone";
            this.panelTimeZone.Size = new System.Drawing.Size(675, 32);
            this.panelTimeZone.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackColor = MainApp.SettingColor;
            this.panel1.Controls.Add(this.comboAudio2);
            this.panel1.Controls.Add(this.labelAudio2);
            this.panel1.Location = new System.Drawing.Point(18, 54);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(675, 32);
            this.panel1.TabIndex = 1;
            // 
            // comboAudio2
            // 
            this.comboAudio2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAudio2.FormattingEnabled = true;
            this.comboAudio2.Location = new System.Drawing.Point(295, 6);
            this.comboAudio2.Name = "comboAudio2";
            this.comboAudio2.Size = new System.Drawing.Size(284, 21);
            this.comboAudio2.TabIndex = 7;
            // 
            // labelAudio2
            // 
            this.labelAudio2.BackColor = MainApp.TitleColor;
            this.labelAudio2.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelAudio2.ForeColor = System.Drawing.Color.White;
            this.labelAudio2.Location = new System.Drawing.Point(0, 0);
            this.labelAudio2.Name = "labelAudio2";
            this.labelAudio2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelAudio2.Size = new System.Drawing.Size(280, 32);
            this.labelAudio2.TabIndex = 7;
            this.labelAudio2.Text = "AUDIO2";
            this.labelAudio2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecBasAudio
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelDateFormat);
            this.Controls.Add(this.panelTimeZone);
            this.Controls.Add(this.panelAdjustHour);
            this.Controls.Add(this.panelAutoAdjustTime);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecBasAudio";
            this.Load += new System.EventHandler(this.PageRecBasAudio_Load);
            this.panelDateFormat.ResumeLayout(false);
            this.panelAdjustHour.ResumeLayout(false);
            this.panelAutoAdjustTime.ResumeLayout(false);
            this.panelTimeZone.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
