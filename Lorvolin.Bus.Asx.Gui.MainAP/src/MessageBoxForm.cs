using System.Resources;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// アラーム画像表示数オーバーの通知: the main window shows it once, modeless, when the alarm
    /// image windows are at their limit (AlarmImageDisplayNumberLimit); OK closes it.
    /// </summary>
    public class MessageBoxForm : Form
    {
        private readonly ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(MessageBoxForm).Assembly);
        private readonly Label _message = new Label();
        private readonly Button _okButton = new Button();

        public MessageBoxForm()
        {
            this.Text = _mainRM.GetString("MF_MSG_ALARM_IMAGE_TITLE");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new System.Drawing.Size(360, 120);

            this._message.SetBounds(12, 12, 336, 56);
            this._message.Text = _mainRM.GetString("MF_MSG_ALARM_IMAGE_OVER");
            this._okButton.SetBounds(268, 80, 80, 28);
            this._okButton.Text = "OK";
            this.Controls.Add(this._message);
            this.Controls.Add(this._okButton);
            this.AcceptButton = this._okButton;
            // Buttons of a modeless form do not close it by themselves.
            this._okButton.Click += (s, e) => this.Close();
        }
    }
}
