using System;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    using MahApps.Metro.Controls;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.Remoting;
    using System.Runtime.Remoting.Channels;
    using System.Runtime.Remoting.Channels.Ipc;

    /// <summary>
    /// TLServiceRebootWindow
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1650:ElementDocumentationMustBeSpelledCorrectly", Justification = "Reviewed.")]
    public partial class TLServiceRebootWindow : MetroWindow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TLServiceRebootWindow"/> class.
        /// </summary>
        public TLServiceRebootWindow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Progress change
        /// </summary>
        /// <param name="value">value</param>
        public void ProgressChange(int value)
        {
            // Both updates go through the progress bar's Dispatcher with a synchronous Invoke, so
            // these methods can be called from a worker thread; the caller blocks until the UI
            // thread has applied the value.
            this.prgBarReboot.Dispatcher.Invoke(new Action(() => { this.prgBarReboot.Value = value; }));
        }

        /// <summary>
        /// progress String Change
        /// </summary>
        /// <param name="message">message</param>
        public void ProgressStringChange(string message)
        {
            this.prgBarReboot.Dispatcher.Invoke(new Action(() => { this.lblMessage.Text = message; }));
        }
    }
}
