/*
 * Builds in code a fixed-size notice with a message label and an OK button that closes the window.
 * The caption and message come from the application's resources.
 */
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// アラーム画像表示数オーバーの通知。アラーム画像ウィンドウが上限（AlarmImageDisplayNumberLimit）まで
    /// 開いているときに AlarmEventControl がモードレスで 1 つだけ出し、OK で閉じる。
    /// </summary>
    public class MessageBoxForm : Form
    {
        private readonly Label _message = new Label();
        private readonly Button _okButton = new Button();

        public MessageBoxForm()
        {
            this.Text = MainAPResource.MF_MSG_ALARM_IMAGE_TITLE;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new System.Drawing.Size(360, 120);

            this._message.SetBounds(12, 12, 336, 56);
            this._message.Text = MainAPResource.MF_MSG_ALARM_IMAGE_OVER;
            this._okButton.SetBounds(268, 80, 80, 28);
            this._okButton.Text = "OK";
            this.Controls.Add(this._message);
            this.Controls.Add(this._okButton);
            // AcceptButton makes Enter raise the same Click handler, so Enter also closes the
            // window.
            this.AcceptButton = this._okButton;
            // Buttons of a modeless form do not close it by themselves.
            this._okButton.Click += (s, e) => this.Close();
        }
    }
}
