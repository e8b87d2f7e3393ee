namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
  using System;
  using System.Windows.Forms;
  using System.Drawing;
  using System.Resources;
  using System.ComponentModel;

  /// <summary>
  /// 蓄積情報削除リストクラス
  /// </summary>
  public partial class MiddleItemMaintenanceDeleteListForm : Form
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemMaintenanceDeleteListForm));
      this.lblMessage = new System.Windows.Forms.Label();
      this.txtDeleteList = new System.Windows.Forms.TextBox();
      this.btnOk = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lblMessage
      // 
      this.lblMessage.ForeColor = System.Drawing.Color.White;
      resources.ApplyResources(this.lblMessage, "lblMessage");
      this.lblMessage.Name = "lblMessage";
      // 
      // txtDeleteList
      // 
      resources.ApplyResources(this.txtDeleteList, "txtDeleteList");
      this.txtDeleteList.Name = "txtDeleteList";
      this.txtDeleteList.ReadOnly = true;
      this.txtDeleteList.TabStop = false;
      // 
      // btnOk
      // 
      this.btnOk.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.btnOk, "btnOk");
      this.btnOk.Name = "btnOk";
      this.btnOk.UseVisualStyleBackColor = false;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // MiddleItemMaintenanceDeleteListForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.txtDeleteList);
      this.Controls.Add(this.lblMessage);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MiddleItemMaintenanceDeleteListForm";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    /// <summary>メッセージLabel</summary>
    private Label lblMessage;

    /// <summary>削除リストText</summary>
    private TextBox txtDeleteList;

    /// <summary>OKBtn</summary>
    private Button btnOk;

  }
}
