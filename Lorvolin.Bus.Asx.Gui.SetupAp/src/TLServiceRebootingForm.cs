/*
 * Shows a marquee progress dialog while a timeline server service action runs. When the form is
 * first shown it creates a BackgroundWorker, hooks its completion, and passes the worker and
 * ServiceAction to TimeLineServiceRebootControl.TimeLineServiceControl. Completion sets
 * DialogResult to OK and closes the form, and any close request while the worker is busy is
 * cancelled. ServiceAction must be set before the form is shown, because it is read only in the
 * Shown handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// タイムラインサーバサービス再起動中フォーム
    /// </summary>
    /// <remarks>
    /// Shown modally while TimeLineServiceRebootControl (051) restarts, starts or stops the
    /// timeline server service on a worker thread; ServiceAction is the
    /// TimeLineServiceRebootControl.ServiceActionType (0 restart, 1 start, 2 stop, ...). The form
    /// closes itself when the worker has finished.
    /// </remarks>
    public class TLServiceRebootingForm : Form
    {
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(TLServiceRebootingForm).Assembly);
        private BackgroundWorker _worker;
        private int _serviceAction;

        private Label lblMessage;
        private ProgressBar pbrProgress;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public TLServiceRebootingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// サービスに対する操作（TimeLineServiceRebootControl.ServiceActionType の値）
        /// </summary>
        public int ServiceAction
        {
            get { return _serviceAction; }
            set { _serviceAction = value; }
        }

        private void TLServiceRebootingForm_Shown(object sender, EventArgs e)
        {
            _worker = new BackgroundWorker();
            // Hooked before the worker is handed on, so its completion reaches this form.
            _worker.RunWorkerCompleted += Worker_RunWorkerCompleted;

            TimeLineServiceRebootControl control = new TimeLineServiceRebootControl();
            control.ServiceAction = _serviceAction;
            control.TimeLineServiceControl(_worker);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // IsBusy is already false when RunWorkerCompleted is raised, so FormClosing lets this
            // Close through.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void TLServiceRebootingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form stays until the worker has finished.
            if (_worker != null && _worker.IsBusy)
            {
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _worker != null)
            {
                // The worker is created only once the form is shown, so it may still be null here.
                _worker.Dispose();
                _worker = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblMessage = new Label();
            lblMessage.Text = _resourceManager.GetString("COM_MSG_TEXT_SERVICE_START");
            lblMessage.ForeColor = Color.White;
            lblMessage.Location = new Point(16, 16);
            lblMessage.Size = new Size(360, 36);

            pbrProgress = new ProgressBar();
            pbrProgress.Style = ProgressBarStyle.Marquee;
            pbrProgress.MarqueeAnimationSpeed = 30;
            pbrProgress.Location = new Point(16, 60);
            pbrProgress.Size = new Size(360, 22);

            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(35, 63, 96);
            ClientSize = new Size(392, 100);
            Controls.Add(lblMessage);
            Controls.Add(pbrProgress);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "TLServiceRebootingForm";
            Text = _resourceManager.GetString("COM_MSG_TITLE_SERVICE_START");
            Shown += TLServiceRebootingForm_Shown;
            FormClosing += TLServiceRebootingForm_FormClosing;
            ResumeLayout(false);
        }
    }
}
