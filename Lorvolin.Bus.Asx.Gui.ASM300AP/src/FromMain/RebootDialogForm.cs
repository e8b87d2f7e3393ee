/*
 * Shows a topmost countdown dialog that lets the user confirm or cancel a restart, and confirms by
 * itself when the count reaches zero. The constructor starts a one-second WinForms timer at once,
 * so the count runs from creation, not from showing. Each tick lowers the remaining seconds and
 * updates the message. At zero the timer stops and the form closes with DialogResult OK.
 * Show(Window) lets a WPF window own this WinForms form through its native handle.
 */
using System;
using System.Windows.Forms;
using System.Windows.Interop;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// PC 自動再起動の確認ダイアログ。delayTime 秒数えて OK で閉じる（再起動）。
    /// キャンセルで閉じると次回の再起動時刻まで延期される（PcAutoRebootTimer が判定する）。
    /// </summary>
    public class RebootDialogForm : Form
    {
        private readonly Label _message = new Label();
        private readonly Button _okButton = new Button();
        private readonly Button _cancelButton = new Button();
        private readonly System.Windows.Forms.Timer _countTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Seconds left. With a delayTime of 0 or less, the first tick already closes the form with
        /// OK.
        /// </summary>
        private int _remain;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="delayTime">再起動までの秒数</param>
        public RebootDialogForm(int delayTime)
        {
            this._remain = delayTime;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new System.Drawing.Size(360, 120);

            this._message.SetBounds(12, 12, 336, 56);
            this._okButton.SetBounds(180, 80, 80, 28);
            this._okButton.Text = "OK";
            // The buttons' DialogResult tells the caller which button was chosen once the form has
            // closed.
            this._okButton.DialogResult = DialogResult.OK;
            this._cancelButton.SetBounds(268, 80, 80, 28);
            this._cancelButton.Text = "Cancel";
            this._cancelButton.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this._message);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._cancelButton);
            this.AcceptButton = this._okButton;
            this.CancelButton = this._cancelButton;
            // Buttons of a modeless form do not close it by themselves.
            this._okButton.Click += (s, e) => this.Close();
            this._cancelButton.Click += (s, e) => this.Close();

            // The first value is shown before the timer starts, so the message is never empty.
            this.ShowRemain();
            // A WinForms timer raises Tick on the UI thread, so the label and Close can be used
            // directly in the handler.
            this._countTimer.Interval = 1000;
            this._countTimer.Tick += this.CountTimer_Tick;
            this._countTimer.Start();
        }

        /// <summary>
        /// WPF のウィンドウを所有者として表示する
        /// </summary>
        public void Show(System.Windows.Window owner)
        {
            // A null owner, or a WPF window that has no handle yet, gives IntPtr.Zero, and the
            // form is then shown without an owner.
            IntPtr handle = owner == null ? IntPtr.Zero : new WindowInteropHelper(owner).Handle;
            if (handle == IntPtr.Zero)
            {
                this.Show();
            }
            else
            {
                this.Show(new NativeWindowOwner(handle));
            }
        }

        private void CountTimer_Tick(object sender, EventArgs e)
        {
            // Example with delayTime 3: the first two ticks show 2 and 1, and the third reaches 0
            // and closes with OK about three seconds after construction.
            this._remain--;
            if (this._remain <= 0)
            {
                // 時間切れ：再起動する
                this._countTimer.Stop();
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            this.ShowRemain();
        }

        private void ShowRemain()
        {
            this._message.Text = MainAPResource.MF_MSG_REBOOT_TIME + Environment.NewLine + this._remain.ToString();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stopping here covers closing by OK, by Cancel, by the title bar or by the timer, so
            // no tick runs on a closed form.
            this._countTimer.Stop();
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this._countTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wraps a raw window handle so Form.Show can accept it as an owner.
        /// </summary>
        private sealed class NativeWindowOwner : System.Windows.Forms.IWin32Window
        {
            public NativeWindowOwner(IntPtr handle) { this.Handle = handle; }
            public IntPtr Handle { get; private set; }
        }
    }
}
