/*
 * Shows one status line made of a severity icon, a bracketed timestamp, a severity tag and a
 * single-line message. SetStatusMessage is the single entry point: it first blanks every part,
 * then fills those matching the type, so ClearStatusMessage is just that call with StatusType.None
 * and an empty text. The loaded handler clears the line unless LoadedFlag is false. The size
 * handler adds up the laid-out widths and, when they exceed the grid, exposes the full message
 * through a tooltip.
 */
using static Heatmap.Common.SystemEnum;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Heatmap.UI.Common
{
    public partial class StatusControl : UserControl
    {
        /// <summary>
        /// True by default so that loading wipes any leftover text; set it false before loading to
        /// keep a message shown earlier.
        /// </summary>
        private bool _loadedFlag = true;

        public bool LoadedFlag
        {
            get
            {
                return _loadedFlag;
            }
            set
            {
                _loadedFlag = value;
            }
        }

        public StatusControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set status message
        /// </summary>
        public void SetStatusMessage(StatusType type, string message)
        {
            // Every part is reset first so an icon or tag from a previous call never lingers, e.g.
            // a warning followed by an info shows only the info icon.
            this.StatusIconInfo.Visibility = Visibility.Hidden;
            this.StatusIconWarning.Visibility = Visibility.Hidden;
            this.StatusIconError.Visibility = Visibility.Hidden;
            this.Date.Text = string.Empty;
            this.Status.Text = string.Empty;
            this.StatusMessage.Text = string.Empty;

            if (type != StatusType.None)
            {
                // A 14-digit year, month, day, hour, minute and second stamp in invariant culture;
                // with None the date stays empty.
                this.Date.Text = "[" + DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture) + "]";
            }

            if (type == StatusType.Information)
            {
                this.StatusIconInfo.Visibility = Visibility.Visible;
                this.Status.Text = "[INFO]";
            }
            else if (type == StatusType.Warning)
            {
                this.StatusIconWarning.Visibility = Visibility.Visible;
                this.Status.Text = "[WARNING]";
            }
            else if (type == StatusType.Error)
            {
                this.StatusIconError.Visibility = Visibility.Visible;
                this.Status.Text = "[ERROR]";
            }
            // Line breaks are stripped so the text stays on a single line; message must not be
            // null.
            message = message.Replace("\r\n", "").Replace("\n", "").Replace("\r", "");
            this.StatusMessage.Text = message;
        }

        /// <summary>
        /// Clear status message
        /// </summary>
        public void ClearStatusMessage()
        {
            this.SetStatusMessage(StatusType.None, string.Empty);
        }

        /// <summary>
        /// Loaded event handler
        /// </summary>
        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this._loadedFlag)
            {
                ClearStatusMessage();
            }
        }

        /// <summary>
        /// Display status message size change event handler
        /// </summary>
        private void StatusMessage_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)

        {
            // For example, parts of 300, 16, 50 and 120 pixels sum to 486, which exceeds a
            // 400-pixel grid, so the tooltip appears with the full text.
            if ((StatusMessage.ActualWidth + StatusIconInfo.ActualWidth + Status.ActualWidth + Date.ActualWidth) >
                StatusGrid.ActualWidth)
            {
                StatusToolTip.Visibility = Visibility.Visible;
                StatusToolTip.Content = StatusMessage.Text;
            }
            else
            {
                StatusToolTip.Visibility = Visibility.Hidden;
            }
        }
    }
}
