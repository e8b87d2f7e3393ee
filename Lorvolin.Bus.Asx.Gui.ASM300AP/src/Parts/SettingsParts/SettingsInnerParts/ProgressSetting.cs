/*
 * Creates and drives one progress window for a caller. Each Show method builds a new
 * EquipmentProgressView centred on the given owner, with progress 0 and the message, keeps it in
 * _progress, and shows it modeless or modal. ProgressChange and CloseProgressBar act on the window
 * created last, so a Show call must come first. The modal variant blocks its caller until the
 * window closes, so the close has to come from another thread or from a handler. CloseProgressBar
 * goes through the window's Dispatcher, so it may be called off the UI thread.
 */
using System.Windows;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    public class ProgressSetting
    {
        #region フィールド

        /// <summary>
        /// 進捗画面
        /// </summary>
        private EquipmentProgressView _progress;

        #endregion フィールド

        #region メソッド

        /// <summary>
        /// 進捗表示（メッセージのみ）
        /// </summary>
        public void ShowProgressBar(Window targetWindow, string message)
        {
            APLog.PrintEx
            (
                "ASM300",
                APLog.LogLevel.DEBUG,
                "Start"
            );

            _progress = new EquipmentProgressView(Visibility.Collapsed);
            _progress.Owner = targetWindow;
            _progress.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            _progress.ProgressChange(0);
            _progress.ProgressStringChange(message);
            _progress.Show();
        }

        /// <summary>
        /// 進捗表示
        /// </summary>
        public void ShowProgressBar(Window targetWindow, string title, string message, bool Topmost)
        {
            APLog.PrintEx
            (
                "ASM300",
                APLog.LogLevel.DEBUG,
                "Start"
            );

            _progress = new EquipmentProgressView(Visibility.Collapsed);
            _progress.Owner = targetWindow;
            _progress.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            _progress.ProgressChange(0);
            _progress.ProgressStringChange(message);
            _progress.Title = title;
            // Topmost keeps the window above other windows, not only above targetWindow.
            _progress.Topmost = Topmost;
            _progress.Show();
        }

        /// <summary>
        /// 進捗表示（ダイアログ表示）
        /// </summary>
        public void ShowDialogProgressBar(Window targetWindow, string title, string message, bool Topmost)
        {
            APLog.PrintEx
            (
                "ASM300",
                APLog.LogLevel.DEBUG,
                "Start"
            );

            _progress = new EquipmentProgressView(Visibility.Collapsed);
            _progress.Owner = targetWindow;
            _progress.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            _progress.ProgressChange(0);
            _progress.ProgressStringChange(message);
            _progress.Title = title;
            _progress.Topmost = Topmost;
            // ShowDialog returns only after the window has been closed.
            _progress.ShowDialog();
        }

        /// <summary>
        /// プログレスバーを閉じる
        /// </summary>
        public void CloseProgressBar()
        {
            APLog.PrintEx
            (
                "ASM300",
                APLog.LogLevel.DEBUG,
                "Start"
            );

            _progress.Dispatcher.Invoke(() =>
                {
                    _progress.Close();
                });
        }

        /// <summary>
        /// プログレス値変更
        /// </summary>
        /// <param name="progressPercentage"></param>
        public void ProgressChange(int progressPercentage)
        {
            APLog.PrintEx
            (
                "ASM300",
                APLog.LogLevel.DEBUG,
                "percentage = " + progressPercentage
            );

            // Unlike CloseProgressBar, this calls the view directly, without going through its
            // Dispatcher.
            _progress.ProgressChange(progressPercentage);
        }

        #endregion メソッド
    }
}
