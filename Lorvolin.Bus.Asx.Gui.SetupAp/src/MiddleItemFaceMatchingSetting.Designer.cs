namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
  using System;
  using System.Windows.Forms;
  using System.ComponentModel;

  /// <summary>
  /// 顔照合設定画面クラス
  /// </summary>
  public partial class MiddleItemFaceMatchingSetting : MiddleItemBase
  {
    /// <summary>
    /// コンポーネント
    /// </summary>
    private IContainer components = null;
    #region InitializeComponentメソッド
    /// <summary>
    /// InitializeComponentメソッド
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemFaceMatchingSetting));
			this.btnSet = new System.Windows.Forms.Button();
			this.tblMain = new System.Windows.Forms.TableLayoutPanel();
			this.lblDeleteAlarmDialog = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rdoAlarmDeleteDialogEnableOff = new System.Windows.Forms.RadioButton();
			this.rdoAlarmDeleteDialogEnableOn = new System.Windows.Forms.RadioButton();
			this.lblCautionFaceListEnable = new System.Windows.Forms.Label();
			this.pnlCautionFaceListEnable = new System.Windows.Forms.Panel();
			this.rbtnCautionFaceListEnableOff = new System.Windows.Forms.RadioButton();
			this.rbtnCautionFaceListEnableOn = new System.Windows.Forms.RadioButton();
			this.lblAgeGenderTabEnable = new System.Windows.Forms.Label();
			this.pnlAgeGenderTabEnable = new System.Windows.Forms.Panel();
			this.rdoAgeGenderTabEnableOff = new System.Windows.Forms.RadioButton();
			this.rdoAgeGenderTabEnableOn = new System.Windows.Forms.RadioButton();
			this.lblAutoChange = new System.Windows.Forms.Label();
			this.lblFSMonitorStarter = new System.Windows.Forms.Label();
			this.pnlAutoChange = new System.Windows.Forms.Panel();
			this.rdoAutoChangeOff = new System.Windows.Forms.RadioButton();
			this.rdoAutoChangeOn = new System.Windows.Forms.RadioButton();
			this.pnlFSMonitorStarter = new System.Windows.Forms.Panel();
			this.cboFSMonitorStarter = new System.Windows.Forms.ComboBox();
			this.tblMain.SuspendLayout();
			this.panel1.SuspendLayout();
			this.pnlCautionFaceListEnable.SuspendLayout();
			this.pnlAgeGenderTabEnable.SuspendLayout();
			this.pnlAutoChange.SuspendLayout();
			this.pnlFSMonitorStarter.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSet
			// 
			this.btnSet.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.btnSet, "btnSet");
			this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnSet.Name = "btnSet";
			this.btnSet.UseVisualStyleBackColor = false;
			this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
			// 
			// tblMain
			// 
			resources.ApplyResources(this.tblMain, "tblMain");
			this.tblMain.Controls.Add(this.lblDeleteAlarmDialog, 0, 4);
			this.tblMain.Controls.Add(this.panel1, 0, 4);
			this.tblMain.Controls.Add(this.lblCautionFaceListEnable, 0, 3);
			this.tblMain.Controls.Add(this.pnlCautionFaceListEnable, 0, 3);
			this.tblMain.Controls.Add(this.lblAgeGenderTabEnable, 0, 2);
			this.tblMain.Controls.Add(this.pnlAgeGenderTabEnable, 1, 2);
			this.tblMain.Controls.Add(this.lblAutoChange, 0, 1);
			this.tblMain.Controls.Add(this.lblFSMonitorStarter, 0, 0);
			this.tblMain.Controls.Add(this.pnlAutoChange, 1, 1);
			this.tblMain.Controls.Add(this.pnlFSMonitorStarter, 1, 0);
			this.tblMain.Name = "tblMain";
			// 
			// lblDeleteAlarmDialog
			// 
			this.lblDeleteAlarmDialog.AutoEllipsis = true;
			this.lblDeleteAlarmDialog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblDeleteAlarmDialog, "lblDeleteAlarmDialog");
			this.lblDeleteAlarmDialog.ForeColor = System.Drawing.Color.White;
			this.lblDeleteAlarmDialog.Name = "lblDeleteAlarmDialog";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel1.Controls.Add(this.rdoAlarmDeleteDialogEnableOff);
			this.panel1.Controls.Add(this.rdoAlarmDeleteDialogEnableOn);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// rdoAlarmDeleteDialogEnableOff
			// 
			resources.ApplyResources(this.rdoAlarmDeleteDialogEnableOff, "rdoAlarmDeleteDialogEnableOff");
			this.rdoAlarmDeleteDialogEnableOff.Checked = true;
			this.rdoAlarmDeleteDialogEnableOff.ForeColor = System.Drawing.Color.Black;
			this.rdoAlarmDeleteDialogEnableOff.Name = "rdoAlarmDeleteDialogEnableOff";
			this.rdoAlarmDeleteDialogEnableOff.TabStop = true;
			this.rdoAlarmDeleteDialogEnableOff.UseVisualStyleBackColor = true;
			// 
			// rdoAlarmDeleteDialogEnableOn
			// 
			resources.ApplyResources(this.rdoAlarmDeleteDialogEnableOn, "rdoAlarmDeleteDialogEnableOn");
			this.rdoAlarmDeleteDialogEnableOn.ForeColor = System.Drawing.Color.Black;
			this.rdoAlarmDeleteDialogEnableOn.Name = "rdoAlarmDeleteDialogEnableOn";
			this.rdoAlarmDeleteDialogEnableOn.UseVisualStyleBackColor = true;
			// 
			// lblCautionFaceListEnable
			// 
			this.lblCautionFaceListEnable.AutoEllipsis = true;
			this.lblCautionFaceListEnable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblCautionFaceListEnable, "lblCautionFaceListEnable");
			this.lblCautionFaceListEnable.ForeColor = System.Drawing.Color.White;
			this.lblCautionFaceListEnable.Name = "lblCautionFaceListEnable";
			// 
			// pnlCautionFaceListEnable
			// 
			this.pnlCautionFaceListEnable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.pnlCautionFaceListEnable.Controls.Add(this.rbtnCautionFaceListEnableOff);
			this.pnlCautionFaceListEnable.Controls.Add(this.rbtnCautionFaceListEnableOn);
			resources.ApplyResources(this.pnlCautionFaceListEnable, "pnlCautionFaceListEnable");
			this.pnlCautionFaceListEnable.Name = "pnlCautionFaceListEnable";
			// 
			// rbtnCautionFaceListEnableOff
			// 
			resources.ApplyResources(this.rbtnCautionFaceListEnableOff, "rbtnCautionFaceListEnableOff");
			this.rbtnCautionFaceListEnableOff.Checked = true;
			this.rbtnCautionFaceListEnableOff.ForeColor = System.Drawing.Color.Black;
			this.rbtnCautionFaceListEnableOff.Name = "rbtnCautionFaceListEnableOff";
			this.rbtnCautionFaceListEnableOff.TabStop = true;
			this.rbtnCautionFaceListEnableOff.UseVisualStyleBackColor = true;
			// 
			// rbtnCautionFaceListEnableOn
			// 
			resources.ApplyResources(this.rbtnCautionFaceListEnableOn, "rbtnCautionFaceListEnableOn");
			this.rbtnCautionFaceListEnableOn.ForeColor = System.Drawing.Color.Black;
			this.rbtnCautionFaceListEnableOn.Name = "rbtnCautionFaceListEnableOn";
			this.rbtnCautionFaceListEnableOn.UseVisualStyleBackColor = true;
			// 
			// lblAgeGenderTabEnable
			// 
			this.lblAgeGenderTabEnable.AutoEllipsis = true;
			this.lblAgeGenderTabEnable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblAgeGenderTabEnable, "lblAgeGenderTabEnable");
			this.lblAgeGenderTabEnable.ForeColor = System.Drawing.Color.White;
			this.lblAgeGenderTabEnable.Name = "lblAgeGenderTabEnable";
			// 
			// pnlAgeGenderTabEnable
			// 
			this.pnlAgeGenderTabEnable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.pnlAgeGenderTabEnable.Controls.Add(this.rdoAgeGenderTabEnableOff);
			this.pnlAgeGenderTabEnable.Controls.Add(this.rdoAgeGenderTabEnableOn);
			resources.ApplyResources(this.pnlAgeGenderTabEnable, "pnlAgeGenderTabEnable");
			this.pnlAgeGenderTabEnable.Name = "pnlAgeGenderTabEnable";
			// 
			// rdoAgeGenderTabEnableOff
			// 
			resources.ApplyResources(this.rdoAgeGenderTabEnableOff, "rdoAgeGenderTabEnableOff");
			this.rdoAgeGenderTabEnableOff.Checked = true;
			this.rdoAgeGenderTabEnableOff.ForeColor = System.Drawing.Color.Black;
			this.rdoAgeGenderTabEnableOff.Name = "rdoAgeGenderTabEnableOff";
			this.rdoAgeGenderTabEnableOff.TabStop = true;
			this.rdoAgeGenderTabEnableOff.UseVisualStyleBackColor = true;
			this.rdoAgeGenderTabEnableOff.CheckedChanged += new System.EventHandler(this.rdoAgeGenderTabEnable_CheckedChanged);
			// 
			// rdoAgeGenderTabEnableOn
			// 
			resources.ApplyResources(this.rdoAgeGenderTabEnableOn, "rdoAgeGenderTabEnableOn");
			this.rdoAgeGenderTabEnableOn.ForeColor = System.Drawing.Color.Black;
			this.rdoAgeGenderTabEnableOn.Name = "rdoAgeGenderTabEnableOn";
			this.rdoAgeGenderTabEnableOn.UseVisualStyleBackColor = true;
			this.rdoAgeGenderTabEnableOn.CheckedChanged += new System.EventHandler(this.rdoAgeGenderTabEnable_CheckedChanged);
			// 
			// lblAutoChange
			// 
			this.lblAutoChange.AutoEllipsis = true;
			this.lblAutoChange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblAutoChange, "lblAutoChange");
			this.lblAutoChange.ForeColor = System.Drawing.Color.White;
			this.lblAutoChange.Name = "lblAutoChange";
			// 
			// lblFSMonitorStarter
			// 
			this.lblFSMonitorStarter.AutoEllipsis = true;
			this.lblFSMonitorStarter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblFSMonitorStarter, "lblFSMonitorStarter");
			this.lblFSMonitorStarter.ForeColor = System.Drawing.Color.White;
			this.lblFSMonitorStarter.Name = "lblFSMonitorStarter";
			// 
			// pnlAutoChange
			// 
			this.pnlAutoChange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.pnlAutoChange.Controls.Add(this.rdoAutoChangeOff);
			this.pnlAutoChange.Controls.Add(this.rdoAutoChangeOn);
			resources.ApplyResources(this.pnlAutoChange, "pnlAutoChange");
			this.pnlAutoChange.Name = "pnlAutoChange";
			// 
			// rdoAutoChangeOff
			// 
			resources.ApplyResources(this.rdoAutoChangeOff, "rdoAutoChangeOff");
			this.rdoAutoChangeOff.ForeColor = System.Drawing.Color.Black;
			this.rdoAutoChangeOff.Name = "rdoAutoChangeOff";
			this.rdoAutoChangeOff.UseVisualStyleBackColor = true;
			// 
			// rdoAutoChangeOn
			// 
			resources.ApplyResources(this.rdoAutoChangeOn, "rdoAutoChangeOn");
			this.rdoAutoChangeOn.Checked = true;
			this.rdoAutoChangeOn.ForeColor = System.Drawing.Color.Black;
			this.rdoAutoChangeOn.Name = "rdoAutoChangeOn";
			this.rdoAutoChangeOn.TabStop = true;
			this.rdoAutoChangeOn.UseVisualStyleBackColor = true;
			// 
			// pnlFSMonitorStarter
			// 
			this.pnlFSMonitorStarter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.pnlFSMonitorStarter.Controls.Add(this.cboFSMonitorStarter);
			resources.ApplyResources(this.pnlFSMonitorStarter, "pnlFSMonitorStarter");
			this.pnlFSMonitorStarter.Name = "pnlFSMonitorStarter";
			// 
			// cboFSMonitorStarter
			// 
			this.cboFSMonitorStarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboFSMonitorStarter, "cboFSMonitorStarter");
			this.cboFSMonitorStarter.FormattingEnabled = true;
			this.cboFSMonitorStarter.Name = "cboFSMonitorStarter";
			// 
			// MiddleItemFaceMatchingSetting
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
			this.Controls.Add(this.btnSet);
			this.Controls.Add(this.tblMain);
			this.Name = "MiddleItemFaceMatchingSetting";
			resources.ApplyResources(this, "$this");
			this.Load += new System.EventHandler(this.MiddleItemFaceMatchingSetting_Load);
			this.tblMain.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pnlCautionFaceListEnable.ResumeLayout(false);
			this.pnlCautionFaceListEnable.PerformLayout();
			this.pnlAgeGenderTabEnable.ResumeLayout(false);
			this.pnlAgeGenderTabEnable.PerformLayout();
			this.pnlAutoChange.ResumeLayout(false);
			this.pnlAutoChange.PerformLayout();
			this.pnlFSMonitorStarter.ResumeLayout(false);
			this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// 設定ボタン
    /// </summary>
    private Button btnSet;

    /// <summary>
    /// レイアウト
    /// </summary>
    private TableLayoutPanel tblMain;
    /// <summary>
    /// 自動モニタ起動設定ラベル
    /// </summary>
    private Label lblFSMonitorStarter;
    /// <summary>
    /// 自動モニタ起動設定背景色
    /// </summary>
    private Panel pnlFSMonitorStarter;
    /// <summary>
    /// 自動モニタ切換設定無効
    /// </summary>
    private RadioButton rdoAutoChangeOff;
    /// <summary>
    /// 自動モニタ切換設定有効
    /// </summary>
    private RadioButton rdoAutoChangeOn;
    /// <summary>
    /// 自動モニタ起動設定
    /// </summary>
    private ComboBox cboFSMonitorStarter;
    /// <summary>
    /// 自動モニタ切換設定ラベル
    /// </summary>
    private Label lblAutoChange;
    /// <summary>
    /// 自動モニタ切換設定背景色
    /// </summary>
    private Panel pnlAutoChange;
    /// <summary>
    /// 年代・性別表示ラベル
    /// </summary>
    private Label lblAgeGenderTabEnable;
    /// <summary>
    /// 年代・性別表示背景色
    /// </summary>
    private Panel pnlAgeGenderTabEnable;
    /// <summary>
    /// 年代・性別表示無効
    /// </summary>
    private RadioButton rdoAgeGenderTabEnableOff;
    /// <summary>
    /// 年代・性別表示有効
    /// </summary>
    private RadioButton rdoAgeGenderTabEnableOn;
    /// <summary>
    /// 要注意人物顔ラベル
    /// </summary>
    private Label lblCautionFaceListEnable;
    /// <summary>
    /// 要注意人物顔背景色
    /// </summary>
    private Panel pnlCautionFaceListEnable;
    /// <summary>
    /// 要注意人物顔無効
    /// </summary>
    private RadioButton rbtnCautionFaceListEnableOff;
    /// <summary>
    /// 要注意人物顔有効
    /// </summary>
    private RadioButton rbtnCautionFaceListEnableOn;
    /// <summary>
    /// アラーム削除時にメッセージ表示ラベル
    /// </summary>
    private Label lblDeleteAlarmDialog;
    /// <summary>
    /// アラーム削除時にメッセージ表示背景色
    /// </summary>
    private Panel panel1;
    /// <summary>
    /// アラーム削除時にメッセージ表示無効
    /// </summary>
    private RadioButton rdoAlarmDeleteDialogEnableOff;
    /// <summary>
    /// アラーム削除時にメッセージ表示有効
    /// </summary>
    private RadioButton rdoAlarmDeleteDialogEnableOn;
  }
}
