using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    partial class SumTimeForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelSumTimeIn = new System.Windows.Forms.Panel();
            this.dateTimeIn = new System.Windows.Forms.DateTimePicker();
            this.comboMinIn = new ComboBoxExt();
            this.comboHourIn = new ComboBoxExt();
            this.label4 = new System.Windows.Forms.Label();
            this.labelSumTimeIn = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panelSumTimeOut = new System.Windows.Forms.Panel();
            this.dateTimeOut = new System.Windows.Forms.DateTimePicker();
            this.comboMinOut = new ComboBoxExt();
            this.comboHourOut = new ComboBoxExt();
            this.labelSumTimeOut = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelSumTimeIn.SuspendLayout();
            this.panelSumTimeOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSumTimeIn
            // 
            this.panelSumTimeIn.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panelSumTimeIn.Controls.Add(this.dateTimeIn);
            this.panelSumTimeIn.Controls.Add(this.comboMinIn);
            this.panelSumTimeIn.Controls.Add(this.comboHourIn);
            this.panelSumTimeIn.Controls.Add(this.label4);
            this.panelSumTimeIn.Controls.Add(this.labelSumTimeIn);
            this.panelSumTimeIn.Location = new System.Drawing.Point(20, 22);
            this.panelSumTimeIn.Name = "panelSumTimeIn";
            this.panelSumTimeIn.Size = new System.Drawing.Size(280, 78);
            this.panelSumTimeIn.TabIndex = 0;
            // 
            // dateTimeIn
            // 
            this.dateTimeIn.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimeIn.Location = new System.Drawing.Point(12, 45);
            this.dateTimeIn.MaxDate = new System.DateTime(2034, 12, 31, 0, 0, 0, 0);
            this.dateTimeIn.MinDate = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.dateTimeIn.Name = "dateTimeIn";
            this.dateTimeIn.Size = new System.Drawing.Size(102, 20);
            this.dateTimeIn.TabIndex = 1;
            this.dateTimeIn.Value = new System.DateTime(2009, 1, 1, 0, 0, 0, 0);
            // 
            // comboMinIn
            // 
            this.comboMinIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMinIn.FormattingEnabled = true;
            this.comboMinIn.IntegralHeight = false;
            this.comboMinIn.Location = new System.Drawing.Point(214, 45);
            this.comboMinIn.Name = "comboMinIn";
            this.comboMinIn.Size = new System.Drawing.Size(52, 21);
            this.comboMinIn.TabIndex = 4;
            // 
            // comboHourIn
            // 
            this.comboHourIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHourIn.FormattingEnabled = true;
            this.comboHourIn.Location = new System.Drawing.Point(145, 45);
            this.comboHourIn.Name = "comboHourIn";
            this.comboHourIn.Size = new System.Drawing.Size(52, 21);
            this.comboHourIn.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(200, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = ":";
            // 
            // labelSumTimeIn
            // 
            this.labelSumTimeIn.BackColor = MainApp.TitleColor;
            this.labelSumTimeIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSumTimeIn.ForeColor = System.Drawing.Color.White;
            this.labelSumTimeIn.Location = new System.Drawing.Point(0, 0);
            this.labelSumTimeIn.Name = "labelSumTimeIn";
            this.labelSumTimeIn.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSumTimeIn.Size = new System.Drawing.Size(280, 30);
            this.labelSumTimeIn.TabIndex = 0;
            this.labelSumTimeIn.Text = "IN (年月日時分)";
            this.labelSumTimeIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(200, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(10, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = ":";
            // 
            // panelSumTimeOut
            // 
            this.panelSumTimeOut.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panelSumTimeOut.Controls.Add(this.dateTimeOut);
            this.panelSumTimeOut.Controls.Add(this.comboMinOut);
            this.panelSumTimeOut.Controls.Add(this.comboHourOut);
            this.panelSumTimeOut.Controls.Add(this.label5);
            this.panelSumTimeOut.Controls.Add(this.labelSumTimeOut);
            this.panelSumTimeOut.Location = new System.Drawing.Point(302, 22);
            this.panelSumTimeOut.Name = "panelSumTimeOut";
            this.panelSumTimeOut.Size = new System.Drawing.Size(280, 78);
            this.panelSumTimeOut.TabIndex = 1;
            // 
            // dateTimeOut
            // 
            this.dateTimeOut.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimeOut.Location = new System.Drawing.Point(12, 45);
            this.dateTimeOut.MaxDate = new System.DateTime(2034, 12, 31, 0, 0, 0, 0);
            this.dateTimeOut.MinDate = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.dateTimeOut.Name = "dateTimeOut";
            this.dateTimeOut.Size = new System.Drawing.Size(102, 20);
            this.dateTimeOut.TabIndex = 1;
            this.dateTimeOut.Value = new System.DateTime(2009, 1, 1, 0, 0, 0, 0);
            // 
            // comboMinOut
            // 
            this.comboMinOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMinOut.FormattingEnabled = true;
            this.comboMinOut.IntegralHeight = false;
            this.comboMinOut.Location = new System.Drawing.Point(214, 45);
            this.comboMinOut.Name = "comboMinOut";
            this.comboMinOut.Size = new System.Drawing.Size(52, 21);
            this.comboMinOut.TabIndex = 4;
            // 
            // comboHourOut
            // 
            this.comboHourOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHourOut.FormattingEnabled = true;
            this.comboHourOut.Location = new System.Drawing.Point(145, 45);
            this.comboHourOut.Name = "comboHourOut";
            this.comboHourOut.Size = new System.Drawing.Size(52, 21);
            this.comboHourOut.TabIndex = 2;
            // 
            // labelSumTimeOut
            // 
            this.labelSumTimeOut.BackColor = MainApp.TitleColor;
            this.labelSumTimeOut.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSumTimeOut.ForeColor = System.Drawing.Color.White;
            this.labelSumTimeOut.Location = new System.Drawing.Point(0, 0);
            this.labelSumTimeOut.Name = "labelSumTimeOut";
            this.labelSumTimeOut.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSumTimeOut.Size = new System.Drawing.Size(280, 30);
            this.labelSumTimeOut.TabIndex = 0;
            this.labelSumTimeOut.Text = "OUT(年月日時分)";
            this.labelSumTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(400, 107);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(495, 107);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SumTimeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(602, 142);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelSumTimeIn);
            this.Controls.Add(this.panelSumTimeOut);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SumTimeForm";
            this.Load += new System.EventHandler(this.SumTimeForm_Load);
            this.panelSumTimeIn.ResumeLayout(false);
            this.panelSumTimeIn.PerformLayout();
            this.panelSumTimeOut.ResumeLayout(false);
            this.panelSumTimeOut.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelSumTimeIn;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelSumTimeOut;
        private System.Windows.Forms.Label labelSumTimeOut;
        private System.Windows.Forms.Label labelSumTimeIn;
        private ComboBoxExt comboHourIn;
        private ComboBoxExt comboMinIn;
        private ComboBoxExt comboMinOut;
        private ComboBoxExt comboHourOut;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DateTimePicker dateTimeIn;
        private System.Windows.Forms.DateTimePicker dateTimeOut;
    }
}
