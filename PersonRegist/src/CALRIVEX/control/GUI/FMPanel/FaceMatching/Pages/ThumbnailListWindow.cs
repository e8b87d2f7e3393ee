/*
 * Shows the faces found in a picture as a selectable list of thumbnails with their scores. It
 * hands the face the user selects to the host through one of two delegates. The images and the
 * x/y/w/h collections are parallel: list position i selects image i and rectangle i. The Regist
 * button calls UCRegistFaceImageCall with button number 0, and buttons "1" and "2" call
 * UCSetFaceImageCall with that picture number.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages
{
    /// <summary>Registers the chosen face (btnNo 0: evaluation, else: face selection).</summary>
    public delegate bool UCRegistFaceImageCallDelegate(ImageSource imageSource, int x, int y, int w, int h, int btnNo);

    /// <summary>Sets the chosen face as search picture number imageNumber.</summary>
    public delegate bool UCSetFaceImageCallDelegate(ImageSource imageSource, int face_x, int face_y, int face_w, int face_h, int imageNumber);

    /// <summary>The faces found in a picture, with their scores.</summary>
    public class ThumbnailListWindow : Window
    {
        private readonly ListBox _list = new ListBox();
        private readonly Collection<BitmapImage> _images = new Collection<BitmapImage>();
        /// <summary>
        /// These are the caller's collections, kept by reference and indexed by list position. Each
        /// must hold at least as many entries as there are images, or a button press throws.
        /// </summary>
        private readonly Collection<int> _x;
        private readonly Collection<int> _y;
        private readonly Collection<int> _w;
        private readonly Collection<int> _h;

        public UCRegistFaceImageCallDelegate UCRegistFaceImageCall { get; set; }
        public UCSetFaceImageCallDelegate UCSetFaceImageCall { get; set; }

        /// <summary>Search mode of the host when the list was opened.</summary>
        public int SearchMode { get; private set; }

        public ThumbnailListWindow(Collection<byte[]> images, Collection<float> scores,
            Collection<int> face_x, Collection<int> face_y, Collection<int> face_w, Collection<int> face_h, int searchMode)
        {
            _x = face_x;
            _y = face_y;
            _w = face_w;
            _h = face_h;
            SearchMode = searchMode;
            Width = 420;
            Height = 360;

            for (int i = 0; i < images.Count; i++)
            {
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                // With OnLoad, the whole stream is decoded at EndInit. Freezing then makes the
                // bitmap read-only and usable from other threads.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = new MemoryStream(images[i]);
                image.EndInit();
                if (image.CanFreeze) image.Freeze();
                _images.Add(image);

                StackPanel item = new StackPanel();
                item.Children.Add(new Image { Source = image, Width = 96, Height = 96 });
                // A face without a matching score shows an empty label instead of failing. Scores
                // are formatted to two decimals, for example 0.876 shows as "0.88".
                item.Children.Add(new TextBlock { Text = i < scores.Count ? scores[i].ToString("0.00") : "" });
                _list.Items.Add(item);
            }

            Button regist = new Button { Content = "Regist" };
            // The delegate is read at click time, so it can be set after the window is built.
            // While it is null, the button does nothing.
            regist.Click += (s, e) => CallSelected(UCRegistFaceImageCall == null ? (Func<int, bool>)null :
                i => UCRegistFaceImageCall(_images[i], _x[i], _y[i], _w[i], _h[i], 0));
            Button face1 = new Button { Content = "1" };
            // Buttons "1" and "2" differ only in the picture number they pass as imageNumber.
            face1.Click += (s, e) => CallSelected(UCSetFaceImageCall == null ? (Func<int, bool>)null :
                i => UCSetFaceImageCall(_images[i], _x[i], _y[i], _w[i], _h[i], 1));
            Button face2 = new Button { Content = "2" };
            face2.Click += (s, e) => CallSelected(UCSetFaceImageCall == null ? (Func<int, bool>)null :
                i => UCSetFaceImageCall(_images[i], _x[i], _y[i], _w[i], _h[i], 2));

            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal };
            buttons.Children.Add(regist);
            buttons.Children.Add(face1);
            buttons.Children.Add(face2);
            DockPanel root = new DockPanel();
            DockPanel.SetDock(buttons, Dock.Bottom);
            root.Children.Add(buttons);
            root.Children.Add(_list);
            Content = root;
        }

        private void CallSelected(Func<int, bool> call)
        {
            int index = _list.SelectedIndex;
            // When nothing is selected, SelectedIndex is -1 and the call is skipped. The
            // delegate's bool result is ignored.
            if (call == null || index < 0 || index >= _images.Count) return;
            call(index);
        }
    }
}
