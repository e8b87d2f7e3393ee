/*
 * Shows the text given to the constructor in a read-only box; the OK button sets DialogResult to
 * OK, which closes the form when it is shown with ShowDialog.
 */
namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
  using System;
  using System.Windows.Forms;

  /// <summary>
  /// 削除リスト表示画面
  /// </summary>
  public partial class MiddleItemMaintenanceDeleteListForm : Form
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="message">削除リスト</param>
    public MiddleItemMaintenanceDeleteListForm(string message)
    {
      InitializeComponent();
      // The text box exists only after InitializeComponent has run.
      this.txtDeleteList.Text = message;
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
    }

    #region Disposeメソッド
    /// <summary>
    /// Disposeメソッド
    /// </summary>
    /// <param name="disposing">破棄フラグ</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }
    #endregion
  }
}
