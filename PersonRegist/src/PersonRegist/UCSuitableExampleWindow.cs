/*
 * Builds a small fixed-size dialog, centred on its owner. Its text lists what a suitable
 * registration picture looks like, using the eye distance and face width and height read from
 * configuration, and a button closes it.
 */
using System.Windows;
using System.Windows.Controls;

namespace PersonRegist
{
    /// <summary>
    /// 適した画像事例: tells which face pictures register well, with this installation's
    /// recommended face size (RegistFaceWidth/RegistFaceHeight) and eye distance (EyesDistance).
    /// </summary>
    public class UCSuitableExampleWindow : Window
    {
        public UCSuitableExampleWindow()
        {
            Title = Properties.Resources.STR_03_001;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            StackPanel panel = new StackPanel { Margin = new Thickness(10) };
            // The three values are read each time the window is built, so a configuration change
            // shows on the next opening.
            panel.Children.Add(new TextBlock
            {
                Margin = new Thickness(5),
                Text = string.Format(
                    "・正面を向いた顔\n・両目が写っている（両目の間隔 {0} ピクセル以上）\n・顔の大きさ 幅 {1} × 高さ {2} ピクセル程度\n・画像は正方形、一辺は4の倍数で480ピクセル以下",
                    CommonUtil.GetAsInt("EyesDistance"), CommonUtil.GetAsInt("RegistFaceWidth"), CommonUtil.GetAsInt("RegistFaceHeight")),
            });
            Button close = new Button { Content = Properties.Resources.STR_CLOSE_BUTTON, Width = 90, Margin = new Thickness(5), HorizontalAlignment = HorizontalAlignment.Right };
            // Closing is the only action, and no DialogResult is set.
            close.Click += (s, e) => Close();
            panel.Children.Add(close);
            Content = panel;
        }
    }
}
