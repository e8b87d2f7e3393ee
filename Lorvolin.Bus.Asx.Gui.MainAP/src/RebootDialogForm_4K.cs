/*
 * Shows a top-most, fixed-size confirmation dialog at twice full-HD size that counts down once a
 * second from the given number of seconds. The constructor builds the label and OK/Cancel buttons,
 * shows the starting count and starts the timer. Each tick decrements the count and redraws it. At
 * zero the dialog closes with OK, just as if OK had been pressed. Any close stops the timer, and
 * Dispose releases it.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// PC 自動再起動の確認ダイアログ (4K): delayTime 秒数えて OK で閉じる (再起動)。
    /// キャンセルで閉じると次回の再起動時刻まで延期される (メインフォームが判定する)。
    /// </summary>
    public class RebootDialogForm_4K : Form
    {
        /// <summary>
        /// 4K表示の倍率 (フルHD の部品を2倍にする)
        /// </summary>
        private const int SCALE = 2;

        /// <summary>
        /// Provides the title and countdown text from the MainAPString resources in this assembly.
        /// </summary>
        private readonly ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(RebootDialogForm_4K).Assembly);
        private readonly Label _message = new Label();
        private readonly Button _okButton = new Button();
        private readonly Button _cancelButton = new Button();
        private readonly Timer _countTimer = new Timer();
        /// <summary>
        /// Seconds left. It is shown in the label and decremented by each tick.
        /// </summary>
        private int _remain;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="delayTime">再起動までの秒数</param>
        public RebootDialogForm_4K(int delayTime)
        {
            this._remain = delayTime;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Font = new Font(this.Font.FontFamily, this.Font.Size * SCALE);
            // With SCALE 2 the client area is 720 × 240, and the font size is doubled to match.
            this.ClientSize = new Size(360 * SCALE, 120 * SCALE);
            this.Text = _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE");

            this._message.SetBounds(12 * SCALE, 12 * SCALE, 336 * SCALE, 56 * SCALE);
            this._okButton.SetBounds(180 * SCALE, 80 * SCALE, 80 * SCALE, 28 * SCALE);
            this._okButton.Text = "OK";
            this._okButton.DialogResult = DialogResult.OK;
            this._cancelButton.SetBounds(268 * SCALE, 80 * SCALE, 80 * SCALE, 28 * SCALE);
            this._cancelButton.Text = "Cancel";
            this._cancelButton.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this._message);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._cancelButton);
            // Enter presses OK and Esc presses Cancel, and each sets its DialogResult.
            this.AcceptButton = this._okButton;
            this.CancelButton = this._cancelButton;
            // モードレスで表示するのでボタンは自分で閉じる
            this._okButton.Click += (s, e) => this.Close();
            this._cancelButton.Click += (s, e) => this.Close();

            // Draws the starting count now, so the label is not empty before the first tick.
            this.ShowRemain();
            this._countTimer.Interval = 1000;
            this._countTimer.Tick += this.CountTimer_Tick;
            this._countTimer.Start();
        }

        private void CountTimer_Tick(object sender, EventArgs e)
        {
            this._remain--;
            // Example: delayTime 3 shows 3, then 2 and 1, and the third tick reaches 0 and closes.
            // A delayTime of 0 or less closes on the first tick, after one second.
            if (this._remain <= 0)
            {
                // 時間切れ：再起動する
                this._countTimer.Stop();
                // DialogResult is set before Close, so the caller sees OK on a timeout.
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            this.ShowRemain();
        }

        private void ShowRemain()
        {
            // The message text, a line break, then the seconds left.
            this._message.Text = _mainRM.GetString("MF_MSG_REBOOT_TIME") + Environment.NewLine + this._remain.ToString();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stops the timer however the form closes (button, Esc or the window's close), so no
            // tick runs on a closed form.
            this._countTimer.Stop();
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is not in a components container, so it is disposed here.
                this._countTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
