using System.Windows;

namespace Lorvolin.Bus.Asx.FW.WPFUtilities.Services
{
    /// <summary>
    /// ダイアログサービスインターフェース
    /// </summary>
    public interface IDialogService
    {
        /// <summary>
        /// メッセージを表示する。
        /// </summary>
        /// <param name="message">表示するメッセージ</param>
        /// <param name="caption">キャプション</param>
        /// <param name="button">表示するボタン</param>
        /// <param name="icon">表示するアイコン</param>
        /// <param name="defaultResult">デフォルトの戻り値</param>
        /// <param name="options">オプション設定（ダイアログ上の文字列を左揃えなどできる）</param>
        MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult, MessageBoxOptions options);
    }
}
