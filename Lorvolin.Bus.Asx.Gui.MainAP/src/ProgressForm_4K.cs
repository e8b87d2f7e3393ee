/*
 * Shows a fixed-size dialog with a progress bar, a count label and a cancel button for
 * long-running work, reached by callers through IWorkProgressIndicationDialog. The caller pushes a
 * percentage and a count through ReportProgress and listens for WorkCanceled, which the cancel
 * button raises. The cursor turns to a wait cursor on cancel and while closing, and returns to the
 * default once the form has closed. Interface members forward to the inherited Form's ShowDialog,
 * DialogResult, Shown and Closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// Dialog that shows the progress of a running work and allows it to be canceled.
    /// </summary>
    public class ProgressForm_4K : Form, IWorkProgressIndicationDialog
    {
        #region Fields

        private IContainer components;
        private ProgressBar progressBar;
        private Button btnCancel;
        private Label lblSearching;
        private Label lblSearchCount;

        #endregion

        #region Public Events

        /// <summary>
        /// Fire when press cancel button
        /// </summary>
        public event EventHandler WorkCanceled;

        #endregion
        #region Constructor (1)

        public ProgressForm_4K()
        {
            InitializeComponent();
            ChageDesigner();
            this.btnCancel.Focus();
            // Escape and Enter both route to the cancel button, so either key raises the cancel
            // click while the dialog is active.
            this.CancelButton = this.btnCancel;
            this.AcceptButton = this.btnCancel;
        }

        #endregion
        #region Event Handlers

        /// <summary>
        /// Btn Cancel Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Disabling the button first keeps further clicks from raising WorkCanceled a second
            // time.
            btnCancel.Enabled = false;

            // The wait cursor stays until ProgressForm_FormClosed resets it, showing that
            // cancellation is pending.
            this.Cursor = Cursors.WaitCursor;
            //fire the cancel event
            this.WorkCanceled(this, e);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Report progress 
        /// </summary>
        /// <param name="percentProgress"></param>
        /// <param name="progressParameters"></param>
        public void ReportProgress(int percentProgress, params object[] progressParameters)
        {
            // A call with only a percentage passes an empty array, not null, so the bar still
            // updates; only an explicit null array skips the update. For example,
            // ReportProgress(40, 12) sets the bar to 40 and the count label to "12".
            if (progressParameters != null)
            {
                // ProgressBar throws ArgumentOutOfRangeException for a value outside its
                // Minimum..Maximum range, so percentProgress must stay inside the bar's configured
                // range.
                this.progressBar.Value = percentProgress;
                if (progressParameters.Length > 0)
                {
                    this.lblSearchCount.Text = progressParameters[0].ToString();
                }
            }
        }

        #endregion


        private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
        }

        private void ProgressForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgressForm_4K));
            this.progressBar = new ProgressBar();
            this.btnCancel = new Button();
            this.lblSearching = new Label();
            this.lblSearchCount = new Label();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.BackColor = Color.FromArgb(235, 235, 235);
            this.progressBar.ForeColor = Color.Lime;
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = SystemColors.Control;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = SystemColors.ControlText;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lblSearching
            // 
            resources.ApplyResources(this.lblSearching, "lblSearching");
            this.lblSearching.ForeColor = Color.White;
            this.lblSearching.Name = "lblSearching";
            // 
            // lblSearchCount
            // 
            resources.ApplyResources(this.lblSearchCount, "lblSearchCount");
            this.lblSearchCount.ForeColor = Color.White;
            this.lblSearchCount.Name = "lblSearchCount";
            // 
            // ProgressForm_4K
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(51, 51, 51);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblSearchCount);
            this.Controls.Add(this.lblSearching);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.FormClosed += new FormClosedEventHandler(this.ProgressForm_FormClosed);
            this.FormClosing += new FormClosingEventHandler(this.ProgressForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void ChageDesigner()
        {
            switch (SettingData.Instance.Design)
            {
                case SettingData.DesignType.Blue:

                    break;
                case SettingData.DesignType.Silver:

                    break;
                case SettingData.DesignType.Black:

                    break;
            }
        }

        #region IWorkProgressIndicationDialog Member

        DialogResult IWorkProgressIndicationDialog.ShowDialog()
        {
            // Calls Form.ShowDialog, which blocks the caller until the dialog closes and returns
            // the DialogResult set on it.
            return base.ShowDialog();
        }

        DialogResult IWorkProgressIndicationDialog.DialogResult
        {
            get { return this.DialogResult; }
            set { this.DialogResult = value; }
        }

        event EventHandler IWorkProgressIndicationDialog.Shown
        {
            add { this.Shown += value; }
            remove { this.Shown -= value; }
        }

        event CancelEventHandler IWorkProgressIndicationDialog.Closing
        {
            add { this.Closing += value; }
            remove { this.Closing -= value; }
        }

        #endregion
    }
}
