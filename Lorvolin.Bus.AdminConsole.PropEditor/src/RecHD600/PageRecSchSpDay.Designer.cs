using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    partial class PageRecSchSpDay
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true。それ以外の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelSpDay = new System.Windows.Forms.Panel();
            this.labelListNum = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lstVwSetSpDay = new System.Windows.Forms.ListView();
            this.labelSpDay = new System.Windows.Forms.Label();
            this.panelSpDay.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSpDay
            // 
            this.panelSpDay.BackColor = MainApp.SettingColor;
            this.panelSpDay.Controls.Add(this.labelListNum);
            this.panelSpDay.Controls.Add(this.btnDel);
            this.panelSpDay.Controls.Add(this.btnEdit);
            this.panelSpDay.Controls.Add(this.btnAdd);
            this.panelSpDay.Controls.Add(this.lstVwSetSpDay);
            this.panelSpDay.Controls.Add(this.labelSpDay);
            this.panelSpDay.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSpDay.Location = new System.Drawing.Point(18, 20);
            this.panelSpDay.Name = "panelSpDay";
            this.panelSpDay.Size = new System.Drawing.Size(675, 518);
            this.panelSpDay.TabIndex = 0;
            // 
            // labelListNum
            // 
            this.labelListNum.AutoSize = true;
            this.labelListNum.Location = new System.Drawing.Point(15, 499);
            this.labelListNum.Name = "labelListNum";
            this.labelListNum.Size = new System.Drawing.Size(43, 13);
            this.labelListNum.TabIndex = 5;
            this.labelListNum.Text = "0 / 64";
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.SystemColors.Control;
            this.btnDel.Location = new System.Drawing.Point(589, 128);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "削除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.Control;
            this.btnEdit.Location = new System.Drawing.Point(589, 83);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "編集";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdd.Location = new System.Drawing.Point(589, 40);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lstVwSetSpDay
            // 
            this.lstVwSetSpDay.FullRowSelect = true;
            this.lstVwSetSpDay.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwSetSpDay.HideSelection = false;
            this.lstVwSetSpDay.Location = new System.Drawing.Point(15, 40);
            this.lstVwSetSpDay.Name = "lstVwSetSpDay";
            this.lstVwSetSpDay.Size = new System.Drawing.Size(564, 456);
            this.lstVwSetSpDay.TabIndex = 1;
            this.lstVwSetSpDay.UseCompatibleStateImageBehavior = false;
            this.lstVwSetSpDay.View = System.Windows.Forms.View.Details;
            this.lstVwSetSpDay.SelectedIndexChanged += new System.EventHandler(this.lstVwSetSpDay_SelectedIndexChanged);
            // 
            // labelSpDay
            // 
            this.labelSpDay.BackColor = MainApp.TitleColor;
            this.labelSpDay.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSpDay.ForeColor = System.Drawing.Color.White;
            this.labelSpDay.Location = new System.Drawing.Point(0, 0);
            this.labelSpDay.Name = "labelSpDay";
            this.labelSpDay.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSpDay.Size = new System.Drawing.Size(675, 32);
            this.labelSpDay.TabIndex = 0;
            this.labelSpDay.Text = "スペシャルデー";
            this.labelSpDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecSchSpDay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelSpDay);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecSchSpDay";
            this.Load += new System.EventHandler(this.PageRecSchSpDay_Load);
            this.VisibleChanged += new System.EventHandler(this.PageRecSchSpDay_VisibleChanged);
            this.panelSpDay.ResumeLayout(false);
            this.panelSpDay.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelSpDay;
        private System.Windows.Forms.Label labelSpDay;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ListView lstVwSetSpDay;
        private System.Windows.Forms.Label labelListNum;
    }
}
