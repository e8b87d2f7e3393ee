/*
 * A user control that shows a camera name and image through two bindable properties. It plays show
 * and hide storyboards that are defined in its control template, by starting them on the
 * template's element named border.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// CameraImagePanel.xaml の相互作用ロジック
    /// </summary>
    public partial class CameraImagePanel : UserControl
    {
        /// <summary>
        /// Both properties default to null, so the panel has no name or image until one is set or
        /// bound.
        /// </summary>
        public static readonly DependencyProperty CameraNameProperty = DependencyProperty.Register("CameraName", typeof(string), typeof(CameraImagePanel), new PropertyMetadata(null));

        public static readonly DependencyProperty CameraImageProperty = DependencyProperty.Register("CameraImage", typeof(BitmapImage), typeof(CameraImagePanel), new PropertyMetadata(null));


        public string CameraName
        {
            get { return (string)GetValue(CameraNameProperty); }
            set { SetValue(CameraNameProperty, value); }
        }
        public BitmapImage CameraImage
        {
            get { return (BitmapImage)GetValue(CameraImageProperty); }
            set { SetValue(CameraImageProperty, value); }
        }

        public CameraImagePanel()
        {
            InitializeComponent();
        }

        public void ShowAnimation()
        {
            // The control template must already be applied. The storyboard comes from the
            // template's resources and the border from this control's template instance; if no
            // border is found, the next call throws on a null reference.
            System.Windows.Media.Animation.Storyboard storyboard = this.Template.Resources["ShowAnimation"] as System.Windows.Media.Animation.Storyboard;
            Border border = this.Template.FindName("border", this) as Border;
            border.BeginStoryboard(storyboard);
        }

        public void HideAnimation()
        {
            // Same lookup as ShowAnimation, but with HideAnimation. Starting it on the same border
            // replaces a running show storyboard, under the default handoff.
            System.Windows.Media.Animation.Storyboard storyboard = this.Template.Resources["HideAnimation"] as System.Windows.Media.Animation.Storyboard;
            Border border = this.Template.FindName("border", this) as Border;
            border.BeginStoryboard(storyboard);
        }
    }
}
