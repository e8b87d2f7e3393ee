/*
 * A licence explanation window, scaled from a stored scale factor or from a display-size
 * percentage. Its register button makes sure the machine ID info exists, then opens
 * LicenceRegistWindow modally. When that window succeeds, this one closes with DialogResult true;
 * cancel closes it with false.
 */
using MahApps.Metro.Controls;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;

using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// LicenceExplanationWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class LicenceExplanationWindow : MetroWindow
    {
        /// <summary>ウインドウ高さ</summary>
        private const int WINDOW_HEIGHT = 430;

        /// <summary>ウインドウ幅</summary>
        private const int WINDOW_WIDTH = 400;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LicenceExplanationWindow()
        {
            InitializeComponent();
            // If no stored window state exists, the window keeps its designed 400 by 430 size.
            ASMWindowState windowState = WindowStateAssistant.ReadWindowStateInfo();
            if (windowState != null)
            {
                this.AdjustWindowScale(windowState.MasterWindowInfo.Scale);
            }
        }

        /// <summary>
        /// 画面設定情報
        /// </summary>
        /// <param name="size"></param>
        public void SvDisplaySizeNtyEvent(int size)
        {
            // The percentage may arrive off the UI thread, so the resize is marshalled through the
            // Dispatcher. Example: 125 becomes scale 1.25, which gives a 500 by 537.5 window.
            Dispatcher.Invoke(new System.Action<int>((arg1) =>
            {
                double scale = size / 100.0;
                this.AdjustWindowScale(scale);
            }), size);
        }


        /// <summary>
        /// ウインドウサイズ調整
        /// </summary>
        /// <param name="scale"></param>
        public void AdjustWindowScale(double scale)
        {
            // Minimum size and actual size are both scaled, so the user cannot shrink the window
            // below the scaled layout. The content is scaled by the same factor through a layout
            // transform.
            this.MinWidth = WINDOW_WIDTH * scale;
            this.MinHeight = WINDOW_HEIGHT * scale;
            this.Width = WINDOW_WIDTH * scale;
            this.Height = WINDOW_HEIGHT * scale;
            LicenceExplanation.LayoutTransform = new ScaleTransform(scale, scale);
        }

        /// <summary>
        /// WindowのLoadedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Window uiWindow = sender as Window;
            if (uiWindow != null)
            {
                HwndSource hwndSource = PresentationSource.FromVisual(uiWindow) as HwndSource;
                HwndTarget hwndTarget = hwndSource.CompositionTarget;
                if (hwndTarget.RenderMode != System.Windows.Interop.RenderMode.SoftwareOnly)
                {
                    hwndTarget.RenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
                }
            }
        }

        private void RegistButton_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool mprIDEnable = false;

            // When no machine ID info exists, it is created first. If the registry is not ready,
            // the handler stops even if creation succeeded; if creation failed, nothing opens.
            if (string.IsNullOrEmpty(LicenceKeyManage.Instance.MPRIDInfo))
            {
                if (LicenceKeyManage.Instance.CreateMPRIDInfo())
                {
                    mprIDEnable = true;
                }
                if (!LicenceKeyManage.Instance.RegistryAccessReady)
                {
                    return;
                }
            }
            else
            {
                mprIDEnable = true;
            }

            if (mprIDEnable)
            {
                Window registWindow = new LicenceRegistWindow();
                registWindow.ShowDialog();
                // Setting this window's DialogResult closes it; when registration is cancelled,
                // this window stays open.
                if (registWindow.DialogResult == true)
                {
                    this.DialogResult = true;
                }
            }
        }

        private void CancelButton_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
