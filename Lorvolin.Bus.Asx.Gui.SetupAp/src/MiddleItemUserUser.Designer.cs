using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	partial class MiddleItemUserUser
	{
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MiddleItemUserUser));
			this.tblMain = new System.Windows.Forms.TableLayoutPanel();
			this.lblUserListTitle = new System.Windows.Forms.Label();
			this.pnlChangeUser = new System.Windows.Forms.Panel();
			this.lblSlash = new System.Windows.Forms.Label();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.lblMaximumCount = new System.Windows.Forms.Label();
			this.btnAdd = new System.Windows.Forms.Button();
			this.lvwUserList = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.lblCount = new System.Windows.Forms.Label();
			this.lblCountTitle = new System.Windows.Forms.Label();
			this.tblMain.SuspendLayout();
			this.pnlChangeUser.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblMain
			// 
			this.tblMain.AccessibleDescription = null;
			this.tblMain.AccessibleName = null;
			resources.ApplyResources(this.tblMain, "tblMain");
			this.tblMain.BackgroundImage = null;
			this.tblMain.Controls.Add(this.lblUserListTitle, 0, 0);
			this.tblMain.Controls.Add(this.pnlChangeUser, 1, 0);
			this.tblMain.Font = null;
			this.tblMain.Name = "tblMain";
			// 
			// lblUserListTitle
			// 
			this.lblUserListTitle.AccessibleDescription = null;
			this.lblUserListTitle.AccessibleName = null;
			resources.ApplyResources(this.lblUserListTitle, "lblUserListTitle");
			this.lblUserListTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			this.lblUserListTitle.ForeColor = System.Drawing.Color.White;
			this.lblUserListTitle.Name = "lblUserListTitle";
			// 
			// pnlChangeUser
			// 
			this.pnlChangeUser.AccessibleDescription = null;
			this.pnlChangeUser.AccessibleName = null;
			resources.ApplyResources(this.pnlChangeUser, "pnlChangeUser");
			this.pnlChangeUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.pnlChangeUser.BackgroundImage = null;
			this.pnlChangeUser.Controls.Add(this.lblSlash);
			this.pnlChangeUser.Controls.Add(this.btnDelete);
			this.pnlChangeUser.Controls.Add(this.btnUpdate);
			this.pnlChangeUser.Controls.Add(this.lblMaximumCount);
			this.pnlChangeUser.Controls.Add(this.btnAdd);
			this.pnlChangeUser.Controls.Add(this.lvwUserList);
			this.pnlChangeUser.Controls.Add(this.lblCount);
			this.pnlChangeUser.Controls.Add(this.lblCountTitle);
			this.pnlChangeUser.Name = "pnlChangeUser";
			// 
			// lblSlash
			// 
			this.lblSlash.AccessibleDescription = null;
			this.lblSlash.AccessibleName = null;
			resources.ApplyResources(this.lblSlash, "lblSlash");
			this.lblSlash.AutoEllipsis = true;
			this.lblSlash.ForeColor = System.Drawing.Color.Black;
			this.lblSlash.Name = "lblSlash";
			// 
			// btnDelete
			// 
			this.btnDelete.AccessibleDescription = null;
			this.btnDelete.AccessibleName = null;
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
			this.btnDelete.BackgroundImage = null;
			this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnUpdate
			// 
			this.btnUpdate.AccessibleDescription = null;
			this.btnUpdate.AccessibleName = null;
			resources.ApplyResources(this.btnUpdate, "btnUpdate");
			this.btnUpdate.BackColor = System.Drawing.SystemColors.Control;
			this.btnUpdate.BackgroundImage = null;
			this.btnUpdate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.UseVisualStyleBackColor = false;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// lblMaximumCount
			// 
			this.lblMaximumCount.AccessibleDescription = null;
			this.lblMaximumCount.AccessibleName = null;
			resources.ApplyResources(this.lblMaximumCount, "lblMaximumCount");
			this.lblMaximumCount.AutoEllipsis = true;
			this.lblMaximumCount.ForeColor = System.Drawing.Color.Black;
			this.lblMaximumCount.Name = "lblMaximumCount";
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleDescription = null;
			this.btnAdd.AccessibleName = null;
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
			this.btnAdd.BackgroundImage = null;
			this.btnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// lvwUserList
			// 
			this.lvwUserList.AccessibleDescription = null;
			this.lvwUserList.AccessibleName = null;
			resources.ApplyResources(this.lvwUserList, "lvwUserList");
			this.lvwUserList.BackgroundImage = null;
			this.lvwUserList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1});
			this.lvwUserList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvwUserList.HideSelection = false;
			this.lvwUserList.Name = "lvwUserList";
			this.lvwUserList.ShowItemToolTips = true;
			this.lvwUserList.UseCompatibleStateImageBehavior = false;
			this.lvwUserList.View = System.Windows.Forms.View.Details;
			this.lvwUserList.SelectedIndexChanged += new System.EventHandler(this.lvwUserList_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// lblCount
			// 
			this.lblCount.AccessibleDescription = null;
			this.lblCount.AccessibleName = null;
			resources.ApplyResources(this.lblCount, "lblCount");
			this.lblCount.AutoEllipsis = true;
			this.lblCount.ForeColor = System.Drawing.Color.Black;
			this.lblCount.Name = "lblCount";
			// 
			// lblCountTitle
			// 
			this.lblCountTitle.AccessibleDescription = null;
			this.lblCountTitle.AccessibleName = null;
			resources.ApplyResources(this.lblCountTitle, "lblCountTitle");
			this.lblCountTitle.AutoEllipsis = true;
			this.lblCountTitle.ForeColor = System.Drawing.Color.Black;
			this.lblCountTitle.Name = "lblCountTitle";
			// 
			// MiddleItemUserUser
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
			this.BackgroundImage = null;
			this.Controls.Add(this.tblMain);
			this.Name = "MiddleItemUserUser";
			this.Load += new System.EventHandler(this.MiddleItemUserUser_Load);
			this.tblMain.ResumeLayout(false);
			this.tblMain.PerformLayout();
			this.pnlChangeUser.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region フィールド

		private IContainer components;
		private System.Windows.Forms.TableLayoutPanel tblMain;
		private Button btnDelete;
		private Button btnUpdate;
		private Button btnAdd;
		private Label lblUserListTitle;
		private Panel pnlChangeUser;
		private System.Windows.Forms.ListView lvwUserList;
		private Label lblMaximumCount;
		private Label lblCount;
		private Label lblCountTitle;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private Label lblSlash;
		
		#endregion
	}
}
