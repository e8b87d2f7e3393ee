/*
 * Presents a WPF CheckBox, Checkbox, and a separate TextBlock label through WinForms-style
 * properties for colors, checked state, text and font. HandleCheck and HandleUnchecked respond to
 * the box's Checked and Unchecked events. With AutoCheck on, they raise CheckedChanged, carrying
 * the control's Tag, and StandardCheckedChanged. With AutoCheck off, they flip the box back
 * without reporting. A left press on the label toggles the box and so passes through the same
 * handlers. The label's font size is scaled by 1.25 on set and unscaled on get.
 */
#region using

using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WinFormsDrawing = System.Drawing;
using MediaDrawing = System.Windows.Media;
using WinForms = System.Windows.Forms;

#endregion

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl
{
    public partial class CheckBoxControl : UserControl, IDisposable
    {
        /// <summary>
        /// When false, the check handlers undo each change instead of reporting it; it starts true,
        /// so changes are reported by default.
        /// </summary>
        private bool _autoCheck = true;

        /// <summary>
        /// Both events start with an empty delegate, so the handlers can invoke them without a null
        /// check even when nobody has subscribed.
        /// </summary>
        public event CheckBoxControlEventHandler CheckedChanged = delegate { };
        public event EventHandler StandardCheckedChanged = delegate { };

        #region Public Methods

        /// <summary>
        /// Constructor.
        /// </summary>
        public CheckBoxControl()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Handles the checked state. When auto check is off, the change
        /// is reverted.
        /// </summary>
        private void HandleCheck(object sender, RoutedEventArgs e)
        {
            // The handler name is logged first, whether the change is then reported or undone.
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);

            if (_autoCheck)
            {
                // Tag is cast to string, so it must be null or a string; a Tag of any other type
                // throws InvalidCastException here.
                CheckedChanged(sender, new CheckBoxControlEventArgs(e, (string)this.Tag));
                StandardCheckedChanged(sender, e);
            }
            else
            {
                // Setting the box back raises Unchecked, and detaching HandleUnchecked for that
                // one assignment keeps the undo from being reported or undone in turn. For
                // example, checking with AutoCheck off sets IsChecked to !true, which is false,
                // and nothing is raised. The handler is re-attached straight after.
                this.Checkbox.Unchecked -= new RoutedEventHandler(HandleUnchecked);
                Checkbox.IsChecked = !((CheckBox)sender).IsChecked;
                this.Checkbox.Unchecked += new RoutedEventHandler(HandleUnchecked);
            }
        }

        /// <summary>
        /// Handles an unchecked state. When auto check is off, the change
        /// is reverted.
        /// </summary>
        private void HandleUnchecked(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);

            if (_autoCheck)
            {
                CheckedChanged(sender, new CheckBoxControlEventArgs(e, (string)this.Tag));
                StandardCheckedChanged(sender, e);
            }
            else
            {
                // Mirror of HandleCheck: HandleCheck is detached while the box is set back to
                // checked. For example, unchecking with AutoCheck off sets IsChecked to !false,
                // which is true, silently.
                this.Checkbox.Checked -= new RoutedEventHandler(HandleCheck);
                Checkbox.IsChecked = !((CheckBox)sender).IsChecked;
                this.Checkbox.Checked += new RoutedEventHandler(HandleCheck);
            }
        }

        /// <summary>
        /// Event handler for a mouse click event for the textblock.
        /// </summary>
        private void Textblock_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The resulting Checked or Unchecked event runs through the handlers above, so
            // AutoCheck applies to label presses too. From the indeterminate state, negating null
            // gives null, so the press leaves the box unchanged.
            Checkbox.IsChecked = !Checkbox.IsChecked;
        }

        /// <summary>
        /// Disposes the UI component.
        /// </summary>
        public void Dispose()
        {
            // Runs the virtual overload with true so a derived class's override can release what
            // it owns, then suppresses finalization.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and optionally managed resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handle control output log.
        /// </summary>
        private void OutputLogEvent(string method, string message)
        {
            // Nothing is raised when no handler is attached; otherwise the entry is tagged with
            // the runtime type name.
            if (ControlOutputLog != null)
            {
                ControlOutputLog(this, new OutputLogEventArgs_SL(this.GetType().ToString(), method, message));
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Declare control output log event.
        /// </summary>
        public event OutputLogEventHandler ControlOutputLog;

        #endregion

        #region Properties

        /// <summary>
        /// Same conversion as the calendar control, applied to the box, not the label; the getter
        /// needs Checkbox.Background to hold a SolidColorBrush.
        /// </summary>
        public WinFormsDrawing.Color BackColor
        {
            get
            {
                MediaDrawing.SolidColorBrush bgColor = new MediaDrawing.SolidColorBrush();

                bgColor = (MediaDrawing.SolidColorBrush)this.Checkbox.Background;

                return WinFormsDrawing.Color.FromArgb(
                    bgColor.Color.A,
                    bgColor.Color.R,
                    bgColor.Color.G,
                    bgColor.Color.B);
            }
            set
            {
                MediaDrawing.SolidColorBrush brush = new MediaDrawing.SolidColorBrush();

                brush.Color = MediaDrawing.Color.FromArgb(
                    value.A,
                    value.R,
                    value.G,
                    value.B);

                this.Checkbox.Background = brush;
            }
        }

        /// <summary>
        /// Gets or sets the foreground color.
        /// </summary>
        public WinFormsDrawing.Color ForeColor
        {
            // Same SolidColorBrush requirement as BackColor, here on the box's Foreground.
            get
            {
                MediaDrawing.SolidColorBrush frgColor = new MediaDrawing.SolidColorBrush();

                frgColor = (MediaDrawing.SolidColorBrush)this.Checkbox.Foreground;

                return WinFormsDrawing.Color.FromArgb(
                    frgColor.Color.A,
                    frgColor.Color.R,
                    frgColor.Color.G,
                    frgColor.Color.B);
            }
            set
            {
                MediaDrawing.SolidColorBrush brush = new MediaDrawing.SolidColorBrush();
                brush.Color = MediaDrawing.Color.FromArgb(
                    value.A,
                    value.R,
                    value.G,
                    value.B);

                this.Checkbox.Foreground = brush;
            }
        }

        public bool Checked
        {
            // As with a WinForms check box, an indeterminate box (IsChecked null) reads as true;
            // use CheckState to tell that state apart.
            get { return this.Checkbox.IsChecked != false; }
            // A change to IsChecked raises Checked or Unchecked, so the AutoCheck rule also covers
            // assignments here and through CheckState. With AutoCheck off, setting Checked is
            // undone at once.
            set
            {
                this.Checkbox.IsChecked = value;
            }
        }

        /// <summary>
        /// Maps the three IsChecked values one to one onto CheckState; any value other than Checked
        /// or Unchecked sets null, the indeterminate state.
        /// </summary>
        public WinForms.CheckState CheckState
        {
            get
            {
                if (this.Checkbox.IsChecked == true)
                {
                    return WinForms.CheckState.Checked;
                }
                else if (this.Checkbox.IsChecked == false)
                {
                    return WinForms.CheckState.Unchecked;
                }
                else
                {
                    return WinForms.CheckState.Indeterminate;
                }
            }
            set
            {
                if (value == WinForms.CheckState.Checked)
                {
                    this.Checkbox.IsChecked = true;
                }
                else if (value == WinForms.CheckState.Unchecked)
                {
                    this.Checkbox.IsChecked = false;
                }
                else
                {
                    this.Checkbox.IsChecked = null;
                }
            }
        }

        public string Text
        {
            get { return this.Textblock.Text; }
            set { this.Textblock.Text = value; }
        }

        /// <summary>
        /// Only forwards to the base Width, so unlike the calendar control no inner element is
        /// resized.
        /// </summary>
        public new double Width
        {
            get { return base.Width; }
            set
            {
                base.Width = value;
            }
        }

        public new double Height
        {
            get { return base.Height; }
            set
            {
                base.Height = value;
            }
        }

        /// <summary>
        /// Reads and writes the label, not the box. Bold is tested before italic, and weights
        /// lighter than Bold read as Regular.
        /// </summary>
        public WinFormsDrawing.Font Font
        {
            get
            {
                WinFormsDrawing.FontStyle style;

                if (
                    (this.Textblock.FontWeight == FontWeights.Bold) ||
                    (this.Textblock.FontWeight == FontWeights.ExtraBold) ||
                    (this.Textblock.FontWeight == FontWeights.UltraBold) ||
                    (this.Textblock.FontWeight == FontWeights.Black) ||
                    (this.Textblock.FontWeight == FontWeights.Heavy) ||
                    (this.Textblock.FontWeight == FontWeights.ExtraBlack) ||
                    (this.Textblock.FontWeight == FontWeights.UltraBlack))
                {
                    style = WinFormsDrawing.FontStyle.Bold;
                }
                else if (
                    (this.Textblock.FontStyle == FontStyles.Italic) ||
                    (this.Textblock.FontStyle == FontStyles.Oblique))
                {
                    style = WinFormsDrawing.FontStyle.Italic;
                }
                else
                {
                    style = WinFormsDrawing.FontStyle.Regular;
                }

                // Divides the 1.25 factor back out, so a label FontSize of 15 reads as a 12 point
                // Font.
                WinFormsDrawing.Font font = new WinFormsDrawing.Font(
                    this.Textblock.FontFamily.ToString(),
                    (float)(this.Textblock.FontSize / 1.25),
                    style);

                return font;
            }
            set
            {
                // Only a style exactly equal to Bold or exactly equal to Italic maps across; any
                // other style value sets Normal weight and Normal style.
                if (value.Style == WinFormsDrawing.FontStyle.Bold)
                {
                    this.Textblock.FontWeight = FontWeights.Bold;
                }
                else
                {
                    this.Textblock.FontWeight = FontWeights.Normal;
                }

                if (value.Style == WinFormsDrawing.FontStyle.Italic)
                {
                    this.Textblock.FontStyle = FontStyles.Italic;
                }
                else
                {
                    this.Textblock.FontStyle = FontStyles.Normal;
                }

                this.Textblock.FontFamily = new System.Windows.Media.FontFamily(value.FontFamily.Name);
                // Size is scaled on set and the getter divides the scaling back out, so a 10 pt
                // font reads back as 10.
                this.Textblock.FontSize = value.Size * 1.25; // account for scaling factor of 1.25:1
            }
        }

        /// <summary>
        /// The check handlers read this on every Checked or Unchecked event, so a change takes
        /// effect with the next one.
        /// </summary>
        public bool AutoCheck
        {
            get
            {
                return _autoCheck;
            }
            set
            {
                _autoCheck = value;
            }
        }

        #endregion
    }
}
