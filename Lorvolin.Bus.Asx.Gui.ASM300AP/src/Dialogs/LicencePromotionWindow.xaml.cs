/*
 * Shows a licence prompt, sized from a saved display scale, and closes it with a result the caller
 * reads. The result is false when the user defers registration or the licence checks fail. It is
 * true only when the registered key is within its period and the start date has been reached. The
 * scale can also be changed later through SvDisplaySizeNtyEvent, which marshals onto the UI thread
 * and reapplies the base size times the new factor.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows.Input;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{

    /// <summary>
    /// LicencePromotionWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class LicencePromotionWindow : MahApps.Metro.Controls.MetroWindow
    {
        /// <summary>
        /// Base size at scale 1.0; AdjustWindowScale multiplies both values by the factor.
        /// </summary>
        const int WINDOW_HEIGHT = 255;//NX対応 2018/01/30
        const int WINDOW_WIDTH = 700;//NX対応 2018/01/30
        /// <summary>
        /// デフォルトクラス
        /// </summary>
        public LicencePromotionWindow()
        {
            InitializeComponent();
            //NX対応 START 2018/02/01
            var state = WindowStateAssistant.ReadWindowStateInfo();
            // A null state means there is no saved window information, so the size from the XAML
            // is kept.
            if (state != null)
            {
                this.AdjustWindowScale(state.MasterWindowInfo.Scale);
            }
            //NX対応 END 2018/02/01
        }
        //NX対応　START 2018/02/01
        public void SvDisplaySizeNtyEvent(int size)
        {
            // Invoke runs the resize on the window's dispatcher thread and blocks the caller until
            // it finishes, so other threads can call this method. The size is a percentage: 150
            // gives scale 1.5 and a 1050×382.5 window.
            this.Dispatcher.Invoke(new Action<int>(arg1 =>
            {
                double scale = size / 100d;
                this.AdjustWindowScale(scale);
            }), size);
        }

        public void AdjustWindowScale(double scale)
        {
            // The minimums are raised along with the size, so the window cannot be shrunk below
            // the scaled layout.
            this.MinWidth = WINDOW_WIDTH * scale;
            this.MinHeight = WINDOW_HEIGHT * scale;

            this.Width = WINDOW_WIDTH * scale;
            this.Height = WINDOW_HEIGHT * scale;

            // A LayoutTransform is applied before layout, so the layout pass sizes the scaled
            // content to fit the enlarged window.
            this.LicencePromotion.LayoutTransform = new ScaleTransform(scale, scale);
        }
        //NX対応 END 2018/02/01

        /// <summary>
        /// 画面読込
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">RoutedEventArgs</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Window window = sender as Window;
            if (window != null)
            {
                HwndTarget hwndTarget = (PresentationSource.FromVisual(window) as HwndSource).CompositionTarget;
                if (hwndTarget.RenderMode != RenderMode.SoftwareOnly)
                {
                    hwndTarget.RenderMode = RenderMode.SoftwareOnly;
                }
            }
        }

        /// <summary>
        /// 今後登録するボタン<br/>
        /// DialogResultにはfalseを設定すること。
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MouseButtonEventArgs</param>
        private void RegistButton_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // This handles the tunnelling preview event, so the dialog closes on mouse press,
            // before the button's own click handling runs.
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// ライセンス解錠ボタン
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MouseButtonEventArgs</param>
        private void CancelButton_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // ライセンスの期限内チェック
            RegistKeyInfoMain registKeyInfo = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;
            int restDays = 0;

            // CheckRegistKeyPeriod judges the registered key's registration date. A true result
            // only passes the period test; the start date is checked next.
            if (LicenceKeyManage.Instance.CheckRegistKeyPeriod(registKeyInfo.RegistrationDate, ref restDays))
            {
                // Before StartDate the licence is treated as unusable, giving the same expired
                // warning and a false result as a failed period check.
                if (DateTime.Now < LicenceKeyManage.Instance.StartDate)
                {
                    //試用期間切れエラーの場合
                    MessageBox.Show(MainAPResource.COM_MSG_TEXT_DEMO_EXPIRED_ERROR, MainAPResource.COM_MSG_CAPTION_DEMO_EXPIRED, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                    this.DialogResult = false;
                    this.Close();
                }
                else
                {
                    // This is the only path that sets DialogResult to true.
                    this.DialogResult = true;
                    this.Close();

                }
            }
            else
            {
                //　試用期間切れエラーの場合
                MessageBox.Show(MainAPResource.COM_MSG_TEXT_DEMO_EXPIRED_ERROR, MainAPResource.COM_MSG_CAPTION_DEMO_EXPIRED, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                this.DialogResult = false;
                this.Close();
            }
            this.Close();
        }

    }
}
