/*
 * Builds a ChildWindow for each tab dragged out of a window, copying the source window's scale and
 * numbering windows from the main window's counter.
 */
using Dragablz;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP
{
    /// <summary>
    /// TabablzControl新ウィンドウ生成と移動に関するクラス
    /// </summary>
    public class AsmInterTabClient : IInterTabClient
    {
        /// <summary>
        /// 特殊機能。新しいウィンドウがドラッグされたら呼び出されます。
        /// </summary>
        /// <param name="interTabClient">アプリケーションの IInterTabClient</param>
        /// <param name="partition">IInterTabClient のコンテキスト</param>
        /// <param name="source">INewTabHost を返す TabablzControl の取得元</param>
        /// <returns>新しい TabablzControl ホスティング ウィンドウ</returns>
        public INewTabHost<Window> GetNewHost( IInterTabClient interTabClient, object partition, TabablzControl source )
        {
            // Assumes the source window's DataContext is an AsmWindowViewModel; otherwise model is
            // null and the next line throws.
            var model = Window.GetWindow( source ).DataContext as AsmWindowViewModel;
            var window = new ChildWindow( model.ScaleX, model.ScaleY );
            window.ChangeScale( model.ScaleX );
            // Tag gets the counter before the increment, so successive new windows are numbered
            // consecutively, such as 3 then 4.
            window.Tag = ( ( MasterWindow )Application.Current.MainWindow ).TagCount;
            ( ( MasterWindow )Application.Current.MainWindow ).TagCount++;

            // Tab_Dragablz is the control in the new window that takes the dragged tab.
            return new NewTabHost<Window>( window, window.Tab_Dragablez );
        }

        /// <summary>
        /// タブが空になったときに何が起こるか。 ウィンドウを閉じます。
        /// </summary>
        public TabEmptiedResponse TabEmptiedHandler( TabablzControl tabControl, Window window )
        {
            return TabEmptiedResponse.CloseWindowOrLayoutBranch;
        }
    }
}
