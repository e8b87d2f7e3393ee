/*
 * A toggle button with one extra bindable Text property, null by default, for its template to
 * show.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// CheckSwitchButton.xaml の相互作用ロジック
    /// </summary>
    public partial class CheckSwitchButton : ToggleButton
    {
        public CheckSwitchButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registered with CheckSwitchButton as owner, so it exists only on this type and its
        /// subclasses.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(CheckSwitchButton), new PropertyMetadata(null));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
    }
}
