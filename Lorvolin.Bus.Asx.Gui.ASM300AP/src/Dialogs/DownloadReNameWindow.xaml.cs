/*
 * Dialog for entering or editing a file name, which the caller sets and reads through FileName and
 * then checks the dialog result. OK is enabled only while the text is non-blank and has none of
 * the characters Windows forbids in file names, plus two curly quote marks. On load the window
 * switches itself to software-only rendering.
 */
using MahApps.Metro.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
	/// <summary>
	/// DownloadReNameWindow.xaml の相互作用ロジック
	/// </summary>

	public partial class DownloadReNameWindow : MetroWindow
	{
		public string FileName
		{
			get { return FileNameTextBox.Text; }
			set { FileNameTextBox.Text = value; }
		}

		public DownloadReNameWindow()
		{
			InitializeComponent();
			OkButton.Click += OkButton_Click;
			CancelButon.Click += CancelButon_Click;

			Loaded += DownloadReNameWindow_Loaded;
		}

		/// <summary>VisualStudioの入力支援時(Xamlビューでのダイアログ表示時)にエラーが出るのでオブジェクトをチェックして対策</summary>
		private void DownloadReNameWindow_Loaded(object sender, RoutedEventArgs e)
		{
			// Sender is this window, since the handler is on its own Loaded event; the checks just
			// skip the render change when it has no HwndSource.
			if (sender is Window ownerWindow)
			{
				if (PresentationSource.FromVisual(ownerWindow) is HwndSource hWndSource)
				{
					HwndTarget hWndTarget = hWndSource.CompositionTarget;
					if (hWndTarget.RenderMode != RenderMode.SoftwareOnly)
					{ hWndTarget.RenderMode = RenderMode.SoftwareOnly; }
				}
			}
		}

		private void FileNameTextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox == null) { return; }
			// Blank or whitespace-only names disable OK at once, so the character scan runs only
			// on real text.
			if (string.IsNullOrWhiteSpace(textBox.Text)) { OkButton.IsEnabled = false; return; }

            // windowsのファイル名として使用できない文字群が含まれいているかのチェック
            //【SMを挟まないPCL】　ファイルダウンロード　機能追加（SMを挟まないPC間でファイルをダウンロードしたい） 2018.09.06 START

            //ファイル名称に「”」「“」を使用させないため、禁則文字に追加する。
            char[] InvalidChar = { '”', '“' };
            List<char> invalidFileChars = Path.GetInvalidFileNameChars().ToList();
            // The curly quotes are added to the platform's invalid set, so either one also
            // disables OK.
            invalidFileChars.AddRange(InvalidChar);

			foreach (char invalidChar in invalidFileChars)
			{
                //【SMを挟まないPCL】　ファイルダウンロード　機能追加（SMを挟まないPC間でファイルをダウンロードしたい） 2018.09.06 END

                if (textBox.Text.Contains(invalidChar)) { OkButton.IsEnabled = false; return; }
			}

			OkButton.IsEnabled = true;
		}


		private void OkButton_Click(object sender, RoutedEventArgs e)
		{
			// Setting DialogResult closes a window shown with ShowDialog, which returns this value
			// to the caller.
			DialogResult = true;
		}

		private void CancelButon_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}
	}
}
