/*
 * Shows a centered message dialog with an optional progress bar and one button that either cancels
 * or closes. A title and message passed to a constructor are kept in fields and copied to the
 * window on Loaded. The progress properties can be set from any thread: on the UI thread they
 * update the bar at once, elsewhere they queue the update with BeginInvoke. In both cases DoEvents
 * then pumps a nested dispatcher frame so the change can render while the caller keeps working,
 * and exceptions from that pumping go to the application log.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Heatmap.UI.Common
{
	/// <summary>
	/// 一般用メッセージダイアログ用クラス
	/// </summary>
	public partial class MessageWindow : Window
	{
		/// <summary>
		/// ボタンタイプ意列挙定義
		/// </summary>
		public enum ButtonType
		{
			Cancel,
			Ok
		};

		/// <summary>
		/// Raised through OnCancelClick only when the button type is Cancel. The window stays open,
		/// so the subscriber decides what to stop.
		/// </summary>
		public delegate void CancelClickEventHandler(object sender, RoutedEventArgs e);

		/// <summary>
		/// キャンセルボタンが押されたときのイベントハンドラ定義
		/// </summary>
		public event CancelClickEventHandler OnCancelClick;

		/// <summary>
		/// アプリケーションマネージャ
		/// </summary>
		private Manager.AppManager app;

		/// <summary>
		/// 表示用メッセージ
		/// </summary>
		private string message = string.Empty;

		/// <summary>
		/// 表示用メッセージ
		/// </summary>
		public string Message
		{
			get
			{
				return message;
			}
			set
			{
				message = value;
				// The text block is written only when app is non-null; a value stored earlier is
				// copied by the Loaded handler.
				if (app != null)
				{
					MessageTextBlock.Text = message;
				}
			}
		}

		/// <summary>
		/// ウィンドウタイトル
		/// </summary>
		private string windowTitle = string.Empty;

		/// <summary>
		/// ウィンドウタイトル
		/// </summary>
		public string WindowTitle
		{
			get
			{
				return windowTitle;
			}
			set
			{
				windowTitle = value;
				if (app != null)
				{
					Title = windowTitle;
				}
			}
		}

		/// <summary>
		/// プログレスバー表示フラグ
		/// </summary>
		public bool ProgressDisplay
		{
			get
			{
				if (ProgressGrid.Visibility == Visibility.Visible)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				// false uses Hidden, not Collapsed, so the bar keeps its space and the dialog does
				// not resize.
				ProgressGrid.Visibility = value ? Visibility.Visible : Visibility.Hidden;
			}
		}

		/// <summary>
		/// プログレスバーの最大値
		/// </summary>
		private int maxValue = 100;

		/// <summary>
		/// プログレスバーの最大値
		/// </summary>
		public int ProgressMax
		{
			get
			{
				return maxValue;
			}
			set
			{
				if (Dispatcher.CheckAccess())
				{
					Progress.Maximum = value;
					maxValue = value;
				}
				else
				{
					// Off the UI thread the update is only queued, so maxValue still holds the old
					// value until the dispatcher runs it.
					Dispatcher.BeginInvoke(new Action(() =>
										   {
											   Progress.Maximum = value;
											   maxValue = value;
										   }), null);
				}
				// Runs on the calling thread whichever branch was taken, pumping that thread's
				// current dispatcher.
				DoEvents();
			}
		}

		/// <summary>
		/// プログレスバーの最小値
		/// </summary>
		private int minValue = 0;

		/// <summary>
		/// プログレスバーの最小値
		/// </summary>
		public int ProgressMin
		{
			get
			{
				return minValue;
			}
			set
			{
				if (Dispatcher.CheckAccess())
				{
					Progress.Minimum = value;
					minValue = value;
				}
				else
				{
					Dispatcher.BeginInvoke(new Action(() =>
										   {
											   Progress.Minimum = value;
											   minValue = value;
										   }), null);
				}
				DoEvents();
			}
		}

		/// <summary>
		/// 現在値
		/// </summary>
		private int setValue = 0;

		/// <summary>
		/// 現在値
		/// </summary>
		public int ProgressValue
		{
			get
			{
				return setValue;
			}
			set
			{
				if (Dispatcher.CheckAccess())
				{
					Progress.Value = value;
					setValue = value;

					// プログレスバー設定＝100の場合はウィンドウをアクティブにする
					if (Progress.Value == 100)
					{
						// Compares against the fixed value 100, not ProgressMax. With a maximum of
						// 200 the window activates halfway through, and with a maximum of 50 it
						// never does, because the bar clamps Value to its Maximum.
						Activate();
					}
				}
				else
				{
					Dispatcher.BeginInvoke(new Action(() =>
										   {
											   Progress.Value = value;
											   setValue = value;

											   // プログレスバー設定＝100の場合はウィンドウをアクティブにする
											   if (Progress.Value == 100)
											   {
												   Activate();
											   }
										   }), null);
				}
				DoEvents();
			}
		}

		/// <summary>
		/// ボタンタイプ
		/// </summary>
		private ButtonType buttonType;

		/// <summary>
		/// ボタンタイプ
		/// </summary>
		public ButtonType Type
		{
			get
			{
				return buttonType;
			}
			set
			{
				buttonType = value;
				// One button serves both roles; CancelButton_Click reads buttonType to choose
				// between raising OnCancelClick and closing.
				CancelButton.Content = buttonType == ButtonType.Cancel ? "キャンセル" : "OK";
			}
		}

		/// <summary>
		/// 排他制御用ロックオブジェクト
		/// </summary>
		private object lockThis;

		/// <summary>
		/// ロックオブジェクトを参照・操作する。
		/// </summary>
		public object LockThis
		{
			// When set, DoEvents holds this lock for the whole nested frame, so other code locking
			// the same object waits until pumping ends.
			get { return lockThis; }
			set { lockThis = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MessageWindow()
		{
			// ウィンドウ表示位置を中央に
			WindowStartupLocation = WindowStartupLocation.CenterScreen;

			InitializeComponent();

			if (app == null)
			{
				// Every constructor obtains the manager. The Message and WindowTitle setters check
				// it, and DoEvents logs through it.
				app = new Manager.AppManager().Instance;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="title">タイトル</param>
		public MessageWindow(string title)
		{
			// ウィンドウ表示位置を中央に
			WindowStartupLocation = WindowStartupLocation.CenterScreen;

			InitializeComponent();

			// タイトルを設定
			windowTitle = title;

			if (app == null)
			{
				app = new Manager.AppManager().Instance;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="title">タイトル</param>
		/// <param name="message">表示メッセージ</param>
		public MessageWindow(string title, string message)
		{
			// ウィンドウ表示位置を中央に
			WindowStartupLocation = WindowStartupLocation.CenterScreen;

			InitializeComponent();

			// タイトル、表示メッセージを設定
			windowTitle = title;
			// Stored in fields only; Window_Loaded copies them to Title and MessageTextBlock once
			// the window has loaded.
			this.message = message;

			if (app == null)
			{
				app = new Manager.AppManager().Instance;
			}
		}

		/// <summary>
		/// 内部処理継続処理
		/// </summary>
		public void DoEvents()
		{
			try
			{
				if (lockThis != null)
				{
					lock (lockThis)
					{
						var frame = new DispatcherFrame();
						// ExitFrames is queued at Background priority, below input and rendering.
						// PushFrame therefore processes that pending work first and returns when
						// ExitFrames clears Continue.
						Dispatcher.CurrentDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new DispatcherOperationCallback(ExitFrames), frame);
						System.Windows.Threading.Dispatcher.PushFrame(frame);
					}
				}
				else
				{
					var frame = new DispatcherFrame();
					Dispatcher.CurrentDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new DispatcherOperationCallback(ExitFrames), frame);
					System.Windows.Threading.Dispatcher.PushFrame(frame);
				}
			}
			catch (Exception ex)
			{
				app.Log.Write(string.Format("DoEventsで例外\n{0}", ex.ToString()));
			}
		}

		/// <summary>
		/// 内部処理継続処理
		/// </summary>
		/// <param name="frames"></param>
		/// <returns></returns>
		public object ExitFrames(object frames)
		{
			((DispatcherFrame)frames).Continue = false;
			return null;
		}

		/// <summary>
		/// 本ウィンドウが表示されたときの処理
		/// </summary>
		/// <param name="sender">送信元情報</param>
		/// <param name="e">イベント</param>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// ウィンドウタイトルが空でなければ設定
			if (windowTitle != string.Empty)
			{
				// An empty field leaves the current Title and text untouched.
				Title = windowTitle;
			}
			// 表示メッセージが空でなければ設定
			if (message != string.Empty)
			{
				MessageTextBlock.Text = message;
			}
		}

		/// <summary>
		/// キャンセルボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender">発行元情報</param>
		/// <param name="e">イベント情報</param>
		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			if (buttonType == ButtonType.Cancel)
			{
				// キャンセル要求イベントを発行
				if (OnCancelClick != null)
				{
					OnCancelClick(sender, e);
				}
			}
			else
			{
				this.Close();
			}
		}
	}
}
