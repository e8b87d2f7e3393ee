using System.Windows;
using System.Windows.Media;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    /// <summary>"This face to ..." of a face icon on the time line.</summary>
    public class TimelineIconContextMenuEventArgs : RoutedEventArgs
    {
        public TimelineIconContextMenuEventArgs(ImageSource image)
        {
            Image = image;
        }

        public ImageSource Image { get; private set; }
    }
}
