using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace n3rConverter.Common
{
    /// <summary>
    /// Icon shown by msgDialog.
    /// </summary>
    public enum iconSelect
    {
        Error,
        Stop,
        Asterisk,
        WARNING_ICON,
        ERROR_ICON = Error,
    }

    /// <summary>
    /// Message dialog of the converter: an icon, up to two lines of text and up to two buttons.
    /// A null text or button is left out. isPushButton holds the text of the button pressed, or
    /// an empty string when the dialog was closed another way.
    /// </summary>
    public class msgDialog : Form
    {
        /// <summary>Text of the button that closed the dialog.</summary>
        public string isPushButton = string.Empty;

        /// <param name="icon">icon</param>
        /// <param name="button1">left button text</param>
        /// <param name="button2">right button text</param>
        /// <param name="message1">first text line</param>
        /// <param name="message2">second text line</param>
        /// <param name="lang">language number of the texts (they come already translated)</param>
        public msgDialog(iconSelect icon, string button1, string button2, string message1, string message2, int lang)
        {
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            Icon systemIcon = SystemIcons.Error;
            if (icon == iconSelect.WARNING_ICON)
            {
                systemIcon = SystemIcons.Warning;
            }
            else if (icon == iconSelect.Asterisk)
            {
                systemIcon = SystemIcons.Information;
            }

            var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2 };
            layout.Controls.Add(new PictureBox { Image = systemIcon.ToBitmap(), Size = new Size(32, 32) }, 0, 0);
            layout.SetRowSpan(layout.GetControlFromPosition(0, 0), 2);
            var text = new Label { AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(8, 8, 0, 8) };
            text.Text = string.Join(Environment.NewLine, new[] { message1, message2 }.Where(s => s != null));
            layout.Controls.Add(text, 1, 0);

            var buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            foreach (string caption in new[] { button2, button1 })
            {
                if (caption == null)
                {
                    continue;
                }
                var button = new Button { Text = caption, AutoSize = true, MinimumSize = new Size(80, 0) };
                button.Click += (s, e) => { isPushButton = caption; Close(); };
                buttons.Controls.Add(button);
                AcceptButton = button;
            }
            layout.Controls.Add(buttons, 1, 1);
            Controls.Add(layout);
        }
    }
}
