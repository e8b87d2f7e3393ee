/*
 * Holds an image output path in a text box and lets the user move it to another folder while the
 * file name is kept. The caller sets ImageFileFullName before showing the dialog and reads the
 * full path, file name or folder from it afterwards. The Output button closes the dialog with a
 * true result and Close with false. IsUpdate is raised only while the path is written from code,
 * so the text-changed handler can tell those writes apart from typing. The AppManager instance is
 * fetched on load and is used only to log exceptions caught in the handlers.
 */
using Heatmap.Common;
using Heatmap.Manager;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Heatmap.UI.HeatmapControl
{
    /// <summary>
    /// ヒートマップデータ出力クラス
    /// </summary>
    public partial class HeatmapDataOutWindow : Window
    {
        /// <summary>
        /// アプリケーション操作クラス
        /// </summary>
        private AppManager app;

        /// <summary>
        /// 更新中フラグ
        /// </summary>
        private bool IsUpdate = false;

        #region Xaml要素


        /// <summary>
        /// 画像ファイルフルパス
        /// </summary>
        public string ImageFileFullName
        {
            get { return ImageFileNameTextBox.Text; }
            set
            {
                // The flag is raised before the assignment because setting Text raises TextChanged
                // on the spot, inside the assignment, and the handler checks the flag.
                IsUpdate = true;
                this.ImageFileNameTextBox.Text = value;
                // A zero-length selection at the end puts the caret there, so a long path scrolls
                // to show its tail, where the file name is.
                this.ImageFileNameTextBox.Select(this.ImageFileNameTextBox.Text.Length, 0);
                this.ImageFileNameTextBox.UpdateLayout();
                IsUpdate = false;
            }
        }

        /// <summary>
        /// 画像ファイル名
        /// </summary>
        public string ImageFileName
        {
            // For example, "C:\out\map.png" gives "map.png"; a path ending in a separator gives an
            // empty string.
            get { return System.IO.Path.GetFileName(ImageFileFullName); }
        }

        /// <summary>
        /// 画像ファイルパス
        /// </summary>
        public string ImageFilePath
        {
            // For example, "C:\out\map.png" gives "C:\out"; a bare root such as "C:\" gives null.
            get { return System.IO.Path.GetDirectoryName(ImageFileFullName); }
        }

        #endregion

        /// <summary>
        /// ヒートマップデータ出力クラス
        /// </summary>
        public HeatmapDataOutWindow()
        {
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            InitializeComponent();
        }

        #region WindowsControlイベント

        /// <summary>
        /// ウィンドウロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The instance is fetched once, on the first load; the catch blocks below log through
            // it.
            if (app == null)
            {
                app = new AppManager().Instance;
            }
            return;
        }

        /// <summary>
        /// 参照ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FolderButton_Click(object sender, RoutedEventArgs e)
        {
            var myButton = sender as Button;
            if (myButton == null) { return; }
            try
            {
                // The WinForms folder dialog is disposed by the using block when the click ends,
                // whether or not a folder was chosen.
                using (System.Windows.Forms.FolderBrowserDialog folderBrowser = new System.Windows.Forms.FolderBrowserDialog())
                {
                    string fileName = this.ImageFileFullName;
                    folderBrowser.Description = Heatmap.Properties.Resources.STR_MSG_059;          // 説明
                    folderBrowser.RootFolder = Environment.SpecialFolder.Desktop;                     // 最初に表示するフォルダー
                    // The folder of the current path is selected first, so the dialog opens where
                    // the file now points.
                    folderBrowser.SelectedPath = System.IO.Path.GetDirectoryName(fileName);  //初期選択フォルダ

                    // ダイアログを表示する
                    if (folderBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Only the folder changes and the old file name is kept: "C:\a\map.png"
                        // with "D:\out" picked becomes "D:\out\map.png". Going through the setter
                        // moves the caret to the end and guards TextChanged.
                        this.ImageFileFullName = folderBrowser.SelectedPath + "\\" + System.IO.Path.GetFileName(fileName);
                        this.UpdateLayout();
                    }
                }
            }
            catch (Exception ex)
            {
                app.Log.Write(string.Format("ファイル選択エラー\n{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 出力ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutputButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Setting DialogResult on a window opened with ShowDialog makes ShowDialog return
                // true; on a window not shown modally, WPF throws, and that exception is logged
                // below.
                this.DialogResult = true;
                this.Close();
            }
            catch (Exception ex)
            {
                app.Log.Write(string.Format("ウィンドウクローズエラー\n{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 閉じるボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A false result tells the caller to drop the path.
                this.DialogResult = false;
                this.Close();
            }
            catch (Exception ex)
            {
                app.Log.Write(string.Format("ウィンドウクローズエラー\n{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 画像ファイルテキストボックスが変わるとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImageFileNameTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.IsUpdate == true) { return; }
        }

        #endregion
    }
}
