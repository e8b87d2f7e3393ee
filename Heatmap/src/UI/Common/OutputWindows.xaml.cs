/*
 * Asks the user whether to write a CSV file and an image file and where to put them, returning the
 * choice through DialogResult. Callers fill the full-name properties, which are backed directly by
 * text boxes, and after the dialog closes they read the name and folder parts derived from them.
 * On Loaded the CSV box is checked, and the image option is offered only when the usercount
 * operation reports a JPEG path. The folder buttons replace only the directory part of a name.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Forms = System.Windows.Forms;

namespace Heatmap.UI.Common
{
	/// <summary>
	/// 出力ウィンドウクラス
	/// </summary>
	public partial class OutputWindows : Window
	{
		/// <summary>
		/// アプリケーションマネージャ
		/// </summary>
		private Manager.AppManager app;

		/// <summary>
		/// CSVファイルの名称
		/// </summary>
		public string CsvFileFullName
		{
			get
			{
				return CsvFileNameTextBox.Text;
			}
			set
			{
				CsvFileNameTextBox.Text = value;
				// Places the caret after the last character, with nothing selected.
				CsvFileNameTextBox.Select(CsvFileNameTextBox.Text.Length, 0);
				CsvFileNameTextBox.UpdateLayout();
			}
		}

		/// <summary>
		/// CSVファイル名称プロパティ
		/// </summary>
		public string CsvFileName
		{
			get
			{
				// Derived from the text box on each read, so text typed by the user is included.
				// For C:\out\a.csv this gives a.csv, and CsvFilePath gives C:\out.
				return Path.GetFileName(CsvFileFullName);
			}
		}

		/// <summary>
		/// CSVファイルパスプロパティ
		/// </summary>
		public string CsvFilePath
		{
			get
			{
				return Path.GetDirectoryName(CsvFileFullName);
			}
		}

		/// <summary>
		/// 画像ファイルの名称
		/// </summary>
		public string ImageFileFullName
		{
			get
			{
				return ImageFileNameTextBox.Text;
			}
			set
			{
				ImageFileNameTextBox.Text = value;
				ImageFileNameTextBox.Select(ImageFileNameTextBox.Text.Length, 0);
				ImageFileNameTextBox.UpdateLayout();
			}
		}

		/// <summary>
		/// 画像ファイル名称プロパティ
		/// </summary>
		public string ImageFileName
		{
			get
			{
				return Path.GetFileName(ImageFileFullName);
			}
		}

		/// <summary>
		/// 画像ファイルパスプロパティ
		/// </summary>
		public string ImageFilePath
		{
			get
			{
				return Path.GetDirectoryName(ImageFileFullName);
			}
		}

		/// <summary>
		/// CSV出力有無
		/// </summary>
		public bool CsvOutput
		{
			get
			{
				return CsvOutputCheckBox.IsChecked.Value;
			}
			set
			{
				CsvOutputCheckBox.IsChecked = value;
			}
		}

		/// <summary>
		/// 画像出力有無
		/// </summary>
		public bool ImageOutput
		{
			get
			{
				return ImageOutputCheckBox.IsChecked.Value;
			}
			set
			{
				ImageOutputCheckBox.IsChecked = value;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public OutputWindows()
		{
			// ウィンドウ表示位置を中央に
			WindowStartupLocation = WindowStartupLocation.CenterScreen;

			InitializeComponent();
		}

		/// <summary>
		/// 本ウィンドウが表示されたときの処理
		/// </summary>
		/// <param name="sender">送信元情報</param>
		/// <param name="e">イベント</param>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// app is first obtained here, so the click handlers that log errors rely on the window
			// having loaded.
			if (app == null)
			{
				app = new Manager.AppManager().Instance;
			}
			// チェックボックスの設定
			CsvOutputCheckBox.IsChecked = true;
			// Runs after the window is shown, so CsvOutput and ImageOutput values set before
			// showing are overwritten. CSV is always rechecked, and the image box is checked and
			// enabled together only when a JPEG path is available.
			bool imgChk = false;
			if (app != null && app.UsercountOperation != null)
			{
				if (app.UsercountOperation.GetJpegDataFullPath() != string.Empty)
				{
					imgChk = true;
				}
			}
			ImageOutputCheckBox.IsChecked = imgChk;
			ImageOutputCheckBox.IsEnabled = imgChk;
		}

		/// <summary>
		/// 参照ボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender">発行元情報</param>
		/// <param name="e">イベント情報</param>
		private void FolderButton_Click(object sender, RoutedEventArgs e)
		{
			Button btn = sender as Button;
			if (btn == null)
			{
				return;
			}
			string filePath = string.Empty;
			try
			{
				using (Forms.FolderBrowserDialog dialog = new Forms.FolderBrowserDialog())
				{
					// The button name decides which text box is edited; any button not named
					// CsvFolderButton edits the image name.
					filePath = btn.Name == "CsvFolderButton" ? CsvFileFullName : ImageFileFullName;
					dialog.Description = btn.Name == "CsvFolderButton" ? Properties.Resources.STR_MSG_060 : Properties.Resources.STR_MSG_061;
					dialog.RootFolder = Environment.SpecialFolder.Desktop;
					dialog.SelectedPath = Path.GetDirectoryName(filePath);
					if (dialog.ShowDialog() == Forms.DialogResult.OK)
					{
						if (btn.Name == "CsvFolderButton")
						{
							// Keeps the old file name and replaces only the folder: choosing
							// D:\data for C:\out\a.csv yields D:\data\a.csv.
							CsvFileFullName = dialog.SelectedPath + "\\" + Path.GetFileName(filePath);
						}
						else
						{
							ImageFileFullName = dialog.SelectedPath + "\\" + Path.GetFileName(filePath);
						}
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
		/// 出力ボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender">発行元情報</param>
		/// <param name="e">イベント情報</param>
		private void OutputButton_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Setting DialogResult is allowed only on a window opened with ShowDialog, and it
				// closes that window. Otherwise WPF throws InvalidOperationException, which is
				// logged here.
				DialogResult = true;
				this.Close();
			}
			catch (Exception ex)
			{
				app.Log.Write(string.Format("ウィンドウクローズエラー\n{0}", ex.ToString()));
			}
		}

		/// <summary>
		/// 閉じるボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender">発行元情報</param>
		/// <param name="e">イベント情報</param>
		private void CloseButton_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				DialogResult = false;
				this.Close();
			}
			catch (Exception ex)
			{
				app.Log.Write(string.Format("ウィンドウクローズエラー\n{0}", ex.ToString()));
			}
		}

	}
}
