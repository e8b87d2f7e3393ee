/*
 * Lets the user pick a device, fetch four kinds of log from it into four list views, sort them by
 * column, and save the visible tab's rows as a comma-separated file. Load fills the device combo
 * box and sets the button states; the get button queries the chosen device and refills every list;
 * a save button builds CSV lines on the UI thread, and a progress dialog then writes them on a
 * worker. The save path, the CSV lines and the save result are fields shared between the click
 * handler, the worker and its completion handler. Sorting works by swapping in a new comparer that
 * reads each cell's Tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary>
	/// レコーダログ取得中項目
	/// </summary>
	public partial class MiddleItemMaintenanceEquipmentLog : MiddleItemBase
	{
		#region Constant
		/// <summary>
		/// Used both as the DataTable column names and as the combo box DisplayMember and
		/// ValueMember, so these names must stay in step.
		/// </summary>
		private const string DISPLAY_MEMBER_NAME = "DisplayMember";
		private const string VALUE_MEMBER_NAME = "ValueMember";
		private const string EXTENSION_CSV = ".csv";
		/// <summary>
		/// Also assigned to the dialog's Filter in InitializeSaveFileDialog.
		/// </summary>
		private const string DIALOG_FILTER_STRING = "csv files (*.csv)|*.csv";
		#endregion Constant

		#region Field
		/// <summary>
		/// Strings are loaded from the assembly that holds MiddleItemEquipmentMain.
		/// </summary>
		private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEquipmentMain).Assembly);

		//レコーダ一覧保持用
		private EquipmentSetting _eqSetting = new EquipmentSetting();
		// 機器入力一覧
		private Collection<EquipmentModel> _equipments = new Collection<EquipmentModel>();
		// プログレスバー
		private WorkProgressDialog _wpd;

		/// <summary>
		/// ファイル保存先
		/// </summary>
		private string _saveFileName;
		/// <summary>
		/// CSVデータ
		/// </summary>
		private Collection<StringBuilder> _csvData;
		/// <summary>
		/// ファイル保存エラー種別
		/// </summary>
		private SaveResult _saveError;
		#endregion Field

		#region Enum
		/// <summary>
		/// Written by the worker in _wpd_DoWork and read by _wpd_RunWorkerCompleted to choose the
		/// message; Ok shows nothing.
		/// </summary>
		private enum SaveResult
		{
			/// <summary>保存処理成功。</summary>
			Ok,
			/// <summary>保存失敗。</summary>
			IOError,
			AccessError,
			PathError,
		}
		#endregion

		#region Constructor
		/// <summary>
		/// 仕様：
		///   初期化処理
		/// </summary>
		public MiddleItemMaintenanceEquipmentLog()
		{
			// The controls must exist before Load wires sorters and data sources to them.
			InitializeComponent();
			// メニューバーに表示するTabpageの名称をセットする
			TabName = _resourceManager.GetString("MNT_CTL_MIDDLE_TITLE_RECORDER_LOG");
		}
		#endregion Constructor

		#region Event Process
		/// <summary>
		/// 仕様：
		///   レコーダログ取得中の'Load'イベントの処理
		/// </summary>
		private void MiddleItemMaintenanceEquipmentLog_Load(object sender, EventArgs e)
		{
			Cursor originalCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// リスト用ソーターのセット
			lvwErrorLogList.ListViewItemSorter = new ListViewItemComparer();
			// Each list view gets its own comparer, because lvwLogList_ColumnClick reads the
			// current comparer's column and order to decide the next sort.
			lvwAccessLogList.ListViewItemSorter = new ListViewItemComparer();
			lvwEventLogList.ListViewItemSorter = new ListViewItemComparer();
			lvwNetworkLogList.ListViewItemSorter = new ListViewItemComparer();

			//初期化
			GetRecorderInfoList(0);					// 機器一覧を取得してコンボボックスを初期化する
			// Must run after the combo box is filled, because InitializeButtonEnabled reads
			// SelectedValue, which GetRecorderInfoList sets to 0.
			InitializeSaveFileDialog();				// ファイル保存ダイアログの初期化
			InitializeButtonEnabled();				// ボタンの状態の初期化

			Cursor.Current = originalCursor;
		}

		/// <summary>
		/// 仕様：
		///     取得ボタンの'Click'イベントのイベント処理
		/// </summary>
		private void btnGetLog_Click(object sender, EventArgs e)
		{
			Cursor originalCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// ログリストの取得
			StringBuilder failLogList;
			// SelectedValue is the int from the ValueMember column. The get button is enabled only
			// when a device other than the placeholder row is selected, so the value is a device
			// id.
			if (GetEquipmentLogList((int)cboEquipmentList.SelectedValue, out failLogList) == false)
			{
				// The message is the failure text followed by one line for each log kind that
				// could not be fetched, as gathered by GetEquipmentLogList.
				StringBuilder message = new StringBuilder();
				message.AppendLine(_resourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED"));
				message.Append(failLogList);
				MessageBox.Show(
						message.ToString(),
						_resourceManager.GetString
						("COM_MSG_CAPTION_GETTING_ERROR"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button1,
						(MessageBoxOptions) 0);
				// Both branches refresh the buttons so each save button follows whether its list
				// now has rows.
				InitializeButtonEnabled();				// ボタンの状態の初期化
				Cursor.Current = originalCursor;
				return;
			}
			else
			{
				InitializeButtonEnabled();				// ボタンの状態の初期化
				Cursor.Current = originalCursor;
				return;
			}
		}

		/// <summary>
		/// 仕様：
		///     保存ボタンの'Click'イベントのイベント処理
		/// </summary>
		private void btnSaveLogList_Click(object sender, EventArgs e)
		{
			Cursor originalCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// The tab index selects the list view; the same index also picks the file name prefix
			// below.
			ListView logList = GetSaveLogListView(tabLogList.SelectedIndex);
			if (logList == null)
			{
				return;
			}

			// 初期化
			saveDialog.FileName = GetSaveFileName(tabLogList.SelectedIndex);
			// Directory stored by saveDialog_FileOk after the last accepted save.
			saveDialog.InitialDirectory = SetupData.Instance.RecorderLogSaveDialogDirectory;

			// FileOk runs inside ShowDialog, so the extension fix, the path length check and the
			// overwrite prompt have all passed before this returns OK.
			if (saveDialog.ShowDialog() == DialogResult.OK)
			{
				// csv形式に変換
				_csvData = CreateCsvCollection(logList);
				// 保存ファイル名
				_saveFileName = saveDialog.FileName;

				// The CSV lines and target path are stored in fields before RunWork because
				// _wpd_DoWork reads them from there.
				ProgressBarForm pbf;
				using (_wpd = new WorkProgressDialog())
				{
					// ファイル保存進行プログレスバー表示
					pbf = new ProgressBarForm("COM_CTL_SAVING_DATA", "COM_CTL_PROGRESS_SAVING_DATA");
					// Removing the control box leaves the worker's own cancellation as the only
					// way to stop the save.
					pbf.NoControlBox();  // コントロールボックス非表示

					// ファイル保存完了イベントを登録
					_wpd.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_wpd_RunWorkerCompleted);
					// ファイル保存処理イベントを登録
					_wpd.DoWork += new DoWorkEventHandler(_wpd_DoWork);

					// ファイル保存処理開始			
					_wpd.RunWork(pbf);
				}
			}
			Cursor.Current = originalCursor;
		}

		/// <summary>
		/// 仕様：
		///     機器一覧のSelectedIndexChangedイベントのイベント処理
		/// </summary>
		private void cboSelectingEquipment_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 is the placeholder row added first in GetRecorderInfoList, so any real
			// device enables the button.
			btnGetLog.Enabled = cboEquipmentList.SelectedIndex > 0 ? true : false;
		}

		/// <summary>
		/// 仕様：
		///     列クリックイベントのイベント処理
		/// </summary>
		private void lvwLogList_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			ListView lvw = (ListView)sender;
			// クリックされた列の情報を基に比較クラスのインスタンスを再生成しlvwのListViewItemSorterにセットする
			SortOrder sortOrder = SortOrder.Ascending;
			// Every list view is given a ListViewItemComparer in Load and in GetEquipmentLogList,
			// so this cast holds.
			ListViewItemComparer preComparer = (ListViewItemComparer)lvw.ListViewItemSorter;
			// Clicking the same column again flips the order; for example, column 1 ascending
			// becomes descending, and a further click makes it ascending again. A different column
			// always starts ascending.
			if (preComparer.Col == e.Column)
			{
				sortOrder = (preComparer.Order == SortOrder.Descending) ? SortOrder.Ascending : SortOrder.Descending;
			}
			// Assigning a new comparer to ListViewItemSorter makes the list view re-sort its items
			// at once.
			lvw.ListViewItemSorter = new ListViewItemComparer(e.Column, sortOrder);
		}

		/// <summary>
		/// 仕様：
		///     saveDialog一覧の 'FileOk' イベントのイベント処理
		/// </summary>
		private void saveDialog_FileOk(object sender, CancelEventArgs e)
		{
			// 拡張子の編集
			string ext = "." + saveDialog.DefaultExt;
			// The comparison ignores case, so "a.CSV" is kept, while "a.txt" becomes "a.txt.csv".
			if (string.Compare(ext, Path.GetExtension(saveDialog.FileName), true, CultureInfo.InvariantCulture) != 0)
			{
				saveDialog.FileName += ext;
			}

			// ファイルパスの編集
			if (saveDialog.FileName.Length > 0 && saveDialog.FileName.Length < 259)
			{
				// CSVの保存フォルダを設定ファイルに保存する
				SetupData.Instance.RecorderLogSaveDialogDirectory = Path.GetDirectoryName(saveDialog.FileName);
			}
			else
			{
				MessageBox.Show(
						_resourceManager.GetString
						("COM_MSG_TEXT_FILE_PASS_ERROR"),
						_resourceManager.GetString
						("COM_MSG_CAPTION_SAVE_ERROR"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk,
						MessageBoxDefaultButton.Button1,
						(MessageBoxOptions) 0);
				// Cancelling keeps the dialog open so the user can pick another name.
				e.Cancel = true;
				return;
			}

			// 上書きの確認メッセージ表示
			if(File.Exists(saveDialog.FileName))
			{
				// OverwritePrompt is turned off in InitializeSaveFileDialog, so this is the only
				// overwrite prompt; the default button is Cancel.
				if (MessageBox.Show(
						_resourceManager.GetString
						("COM_MSG_TEXT_OVER_WRITE"),
						_resourceManager.GetString
						("COM_MSG_CAPTION_CONFIRM"),
						MessageBoxButtons.OKCancel,
						MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button2,
						(MessageBoxOptions) 0) != DialogResult.OK)
				{
					e.Cancel = true;
				}
			}
		}

		#endregion Event Process

		#region Operation

		/// <summary>
		/// レコーダログ取得中のコンボボックスの機器一覧を初期化する
		/// </summary>
		/// <param name="type">1:入力 0:Monitor</param>
		private void GetRecorderInfoList(short type)
		{
			// 機器一覧を取得する
			_eqSetting.GetEquipmentInfoList(type, out _equipments);

			// コンボボックス用データソースの作成
			DataTable equipmentList = new DataTable("ComboBox");
			// Row 0 is the placeholder with value 0, and InitializeButtonEnabled and the combo
			// handler treat it as "no device selected".
			equipmentList.Locale = CultureInfo.InvariantCulture;
			equipmentList.Columns.Add(DISPLAY_MEMBER_NAME, typeof(string));
			equipmentList.Columns.Add(VALUE_MEMBER_NAME, typeof(int));
			equipmentList.Rows.Add(_resourceManager.GetString("EQP_CTL_UNKNOWN"), 0);

			// コンボ内容の作成
			foreach (EquipmentModel model in _equipments)
			{
				// 外部入力、VIは表示しない
				if (!model.CatalogName.Equals("ASR500") && !model.CatalogName.Equals("VI"))
				{
					// Entries whose CatalogName is "ASR500" or "VI" are left out.
					equipmentList.Rows.Add(model.EquipmentName, model.EquipmentId);
				}
			}

			// コンボボックスのデータソースを取得できた機器一覧に設定する
			cboEquipmentList.DataSource = equipmentList;
			// DisplayMember and ValueMember are set after DataSource and name the columns created
			// above.
			cboEquipmentList.DisplayMember = DISPLAY_MEMBER_NAME;
			cboEquipmentList.ValueMember = VALUE_MEMBER_NAME;
			// 機器選択コンボボックスで'不明'を選択した状態にする
			cboEquipmentList.SelectedValue = 0;
		}

		/// <summary>
		/// 仕様：
		///     各ボタンの状態を初期化する
		/// 詳細：
		///     取得ボタン...機器未選択の場合は使用不可
		///     保存ボタン...ログリストが0件の時は使用不可
		/// </summary>
		private void InitializeButtonEnabled()
		{
			// 取得ボタンの制御
			btnGetLog.Enabled = ((cboEquipmentList.Items.Count > 1) && ((int)cboEquipmentList.SelectedValue != 0)) ? true : false;

			// 保存ボタンの制御
			btnSaveErrorLogList.Enabled = (lvwErrorLogList.Items.Count > 0) ? true : false;
			// Each tab's save button is enabled only while its own list has at least one row, so
			// an empty list can never be saved.
			btnSaveAccessLogList.Enabled = (lvwAccessLogList.Items.Count > 0) ? true : false;
			btnSaveEventLogList.Enabled = (lvwEventLogList.Items.Count > 0) ? true : false;
			btnSaveNetworkLogList.Enabled = (lvwNetworkLogList.Items.Count > 0) ? true : false;
		}

		/// <summary>
		/// 仕様：
		///     機器IDを基に機器からログリストを取得する
		/// </summary>
		/// <param name="eqiupmentId">機器ID</param>
		/// <param name="failLogList">失敗したログ種別リスト</param>
		/// <returns>true:正常に取得できた false:一部または全てが取得できない</returns>
		private bool GetEquipmentLogList(int eqiupmentId, out StringBuilder failLogList)
		{
			// Starts true and is cleared by any log kind that fails; the other kinds are still
			// fetched and shown.
			bool status = true;
			failLogList = new StringBuilder();
			// 時間フォーマッタ取得
			AsDateFormatter dateTimeFormat = GetAsDateFormatter();
			// Date separator handed to FormatDateTime; the time separator is ":".
			string sep = "/";

			// 各リストビューの内容を初期化する
			lvwErrorLogList.Items.Clear();
			// Lists are emptied before the query, so after a failure a list shows nothing instead
			// of the previous device's rows.
			lvwAccessLogList.Items.Clear();
			lvwEventLogList.Items.Clear();
			lvwNetworkLogList.Items.Clear();
			// 各リストビューのソートを初期化する
			lvwErrorLogList.ListViewItemSorter = new ListViewItemComparer(0, SortOrder.Ascending);
			// A fresh comparer on column 0 ascending means the next click on column 0 sorts it
			// descending.
			lvwAccessLogList.ListViewItemSorter = new ListViewItemComparer(0, SortOrder.Ascending);
			lvwEventLogList.ListViewItemSorter = new ListViewItemComparer(0, SortOrder.Ascending);
			lvwNetworkLogList.ListViewItemSorter = new ListViewItemComparer(0, SortOrder.Ascending);

			// コマンドの問い合わせ
			CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(eqiupmentId, "RecorderLogList", null);
			// On any status other than OK, none of the four lists is fetched and all four kinds
			// are reported as failed.
			if (commandInfo.CommandStatus == CommandStatus.OK)
			{
				// 機器ログ制御インスタンス取得
				IRecorderLogList logCommand = (IRecorderLogList)commandInfo.Command;
				// 応答された機器ログ取得開始
				logCommand.BeginGetLogList();

				// 機器からエラーログを取得できた場合
				Collection<RecorderLog> errorLogList;
				// RLE_NO_DATA counts as success, so an empty result is shown as an empty list and
				// is not reported.
				int resultErrorLog = logCommand.GetErrorLogList(out errorLogList);
				if (resultErrorLog == (int) RecorderLogManager.IrleErrCode.RLE_OK ||
						resultErrorLog == (int) RecorderLogManager.IrleErrCode.RLE_NO_DATA)
				{
					ShowLogList(lvwErrorLogList, errorLogList, dateTimeFormat, sep);
				}
				else
				{
					failLogList.AppendLine(_resourceManager.GetString
							("MNT_CTL_ERROR_LOG"));
					status = false;
				}

				// 機器からアクセスログを取得できた場合
				Collection<RecorderLog> accessLogList;
				int resultAccessgLog = logCommand.GetAccessLogList(out accessLogList);
				if (resultAccessgLog == (int) RecorderLogManager.IrleErrCode.RLE_OK ||
						resultAccessgLog == (int) RecorderLogManager.IrleErrCode.RLE_NO_DATA)
				{
					ShowLogList(lvwAccessLogList, accessLogList, dateTimeFormat, sep);
				}
				else
				{
					failLogList.AppendLine(_resourceManager.GetString
						("MNT_CTL_ACCESS_LOG"));
					status = false;
				}

				// 機器からイベントログを取得できた場合
				Collection<RecorderLog> eventLogList;
				int resultEventLog = logCommand.GetEventLogList(out eventLogList);
				if (resultEventLog == (int) RecorderLogManager.IrleErrCode.RLE_OK ||
						resultEventLog == (int) RecorderLogManager.IrleErrCode.RLE_NO_DATA)
				{
					ShowLogList(lvwEventLogList, eventLogList, dateTimeFormat, sep);
				}
				else
				{
					failLogList.AppendLine(_resourceManager.GetString
						("MNT_CTL_EVENT_LOG"));
					status = false;
				}

				// 機器からNWログを取得できた場合
				Collection<RecorderLog> networkLogList;
				// Network logs carry a protocol field, so they are built inline with four columns
				// instead of going through ShowLogList.
				int resultNetworkLog = logCommand.GetNetworkLogList(out networkLogList);
				if (resultNetworkLog == (int) RecorderLogManager.IrleErrCode.RLE_OK ||
						resultNetworkLog == (int) RecorderLogManager.IrleErrCode.RLE_NO_DATA)
				{
					// ログリストビューを初期化にクリアする
					lvwNetworkLogList.Items.Clear();
					// 取得したログデータをセットする
					foreach(RecorderLog log in networkLogList)
					{
						// Column order number, date, protocol, content matches the four headers
						// added to lvwNetworkLogList in the designer.
						string[] strItem = { log.LogNo.ToString(), dateTimeFormat.FormatDateTime(log.LogDate, sep, ":"), log.LogProtocol, log.LogContent};
						ListViewItem lviAccess = new ListViewItem(strItem);
						// Each cell's Tag keeps the raw value so ListViewItemComparer compares
						// numbers and dates instead of their display text.
						lviAccess.SubItems[0].Tag = log.LogNo;
						lviAccess.SubItems[1].Tag = log.LogDate;
						lviAccess.SubItems[2].Tag = log.LogProtocol;
						lviAccess.SubItems[3].Tag = log.LogContent;
						lvwNetworkLogList.Items.Add(lviAccess);
					}
				}
				else
				{
					failLogList.AppendLine(_resourceManager.GetString
							("MNT_CTL_NETWORK_LOG"));
					status = false;
				}
				// 機器ログの取得終了
				logCommand.EndGetLogList();
			}
			else
			{
				// コマンドの送受信に失敗した場合
				failLogList.AppendLine(_resourceManager.GetString("MNT_CTL_ERROR_LOG"));
				// The failure labels are the same ones used when a single kind fails, so the
				// message looks the same in either case.
				failLogList.AppendLine(_resourceManager.GetString("MNT_CTL_ACCESS_LOG"));
				failLogList.AppendLine(_resourceManager.GetString("MNT_CTL_EVENT_LOG"));
				failLogList.AppendLine(_resourceManager.GetString("MNT_CTL_NETWORK_LOG"));
				status = false;
			}
			// The lists filled before a failure stay filled even when the result is false.
			return status;
		}

		/// <summary>
		/// 仕様：
		///     使用する時間フォーマットを取得する
		/// </summary>
		/// <returns>使用する時間フォーマット</returns>
		private static AsDateFormatter GetAsDateFormatter()
		{
			// 時間表示フォーマットの取得
			AsDateFormat dateFormat = (AsDateFormat)RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("DateFormatSetting");
			// Both settings are read from the same registry key; a time setting of 0 passes false
			// to the formatter, and any other value passes true.
			int timeFormat = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("TimeFormatSetting");
			// 時間フォーマッタにセットする
			AsDateFormatter dateTimeFormat = (timeFormat == 0)
				? new AsDateFormatter(dateFormat, false)
				: new AsDateFormatter(dateFormat, true);
			return dateTimeFormat;
		}

		/// <summary>
		/// 仕様：
		///     ログ一覧を受け取り指定したリストビューに表示する
		/// </summary>
		/// <param name="lvw">出力するリストビュー</param>
		/// <param name="logList">表示するログリスト</param>
		/// <param name="dateTimeFormat">日時フォーマット</param>
		/// <param name="sep">セパレータ</param>
		private static void ShowLogList(ListView lvw, Collection<RecorderLog> logList, AsDateFormatter dateTimeFormat, string sep)
		{
			// ログリストビューを初期化にクリアする
			lvw.Items.Clear();
			// 取得したログデータをセットする
			foreach (RecorderLog log in logList)
			{
				// Three cells, number, formatted date and content, matching the three headers of
				// the error, access and event lists.
				string[] strItem = { log.LogNo.ToString(), dateTimeFormat.FormatDateTime(log.LogDate, sep, ":"), log.LogContent };
				ListViewItem lvi = new ListViewItem(strItem);
				// Tags hold LogNo, the LogDate object and the content, which the comparer checks
				// for int, AsDateTime and string.
				lvi.SubItems[0].Tag = log.LogNo;
				lvi.SubItems[1].Tag = log.LogDate;
				lvi.SubItems[2].Tag = log.LogContent;
				
				lvw.Items.Add(lvi);
			}
		}
		
		/// <summary>
		/// 仕様：
		///     表示しているタブから保存するログリストビューを取得する
		/// </summary>
		private ListView GetSaveLogListView(int tabIndex)
		{
			ListView lvw;
			switch (tabIndex)
			{
			// Indexes follow the order in which the designer adds tabs to tabLogList: error,
			// access, event, network. This is not the order of the page names.
			case 0:
				lvw = lvwErrorLogList;
				break;
			case 1:
				lvw = lvwAccessLogList;
				break;
			case 2:
				lvw = lvwEventLogList;
				break;
			case 3:
				lvw = lvwNetworkLogList;
				break;
			default:
				// Returning null makes btnSaveLogList_Click stop without opening the dialog.
				APLog.Print("TRACE", APLog.LogLevel.ERROR, "MiddleItemMaintenanceEquipmentLog.GetSaveLogListView()");
				lvw = null;
				break;
			}
			return lvw;
		}

		/// <summary>
		/// 仕様：
		///     保存ダイアログの初期設定を行う
		/// </summary>
		private void InitializeSaveFileDialog()
		{
			// 保存ダイアログの既定値
			saveDialog.FileName = "";
			// Overwritten before every display in btnSaveLogList_Click, so this sets only the
			// first value.
			saveDialog.InitialDirectory = SetupData.Instance.RecorderLogSaveDialogDirectory;
			// 同名ファイルの警告はFileOkイベントで行う
			saveDialog.OverwritePrompt = false;
			// ダイアログ表示でCSV形式のみをファイルフィルタとして設定
			saveDialog.Filter = DIALOG_FILTER_STRING;
			// デフォルト拡張子にcsvを設定
			saveDialog.DefaultExt = "csv";
		}

		/// <summary>
		/// 仕様：
		///     ListViewの内容をCSVフォーマットに整形したStringBuilderのCollectionにして返す
		/// </summary>
		private static Collection<StringBuilder> CreateCsvCollection(ListView listView)
		{
			Collection<StringBuilder> csvCollection = new Collection<StringBuilder>();
			foreach (ListViewItem item in listView.Items)
			{
				// One StringBuilder per row; the cells' display text is joined with commas, so
				// dates are written as formatted, not as the Tag values.
				StringBuilder csv = new StringBuilder();
				foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
				{
					//小テーブルのはじ以外
					if (!subItem.Equals(item.SubItems[0]))
					{
						// A comma is placed before every cell except the first, so cells "3", "a",
						// "b" give "3,a,b".
						csv.Append(",");
					}
					csv.Append(subItem.Text);
				}
				csvCollection.Add(csv);
			}
			return csvCollection;
		}

		/// <summary>プログレス ダイアログでファイル書き込みを行います。</summary>
		private void _wpd_DoWork(object sender, DoWorkEventArgs e)
		{
			// プログレスバー表示前の待ち時間
			Thread.Sleep(500);

			// Catch order matters: PathTooLongException derives from IOException, so it has to be
			// caught before IOException.
			try
			{
				// Reset each run so a failure from an earlier save is not reported again.
				_saveError = SaveResult.Ok;

				// The second argument is false, so an existing file is replaced, not appended to;
				// a failure to open it falls to the outer catches.
				using(StreamWriter sw = new StreamWriter(_saveFileName, false, Encoding.Default))
				{
					// Progress is reported as a percentage of rows written; with 4 rows the
					// reports are 0, 25, 50, 75 and 100. With no rows only 0 is reported and an
					// empty file is left, so the division is never reached.
					int i = 0;
					// 保存ステータスを表示する
					_wpd.ReportProgress(i);

					foreach (StringBuilder log in _csvData)
					{
						// Checked before each row, so a cancel stops with the rows written so far
						// already flushed to the file.
						if (_wpd.CancellationPending)
						{
							e.Cancel = true;
							return;
						}

						try
						{
							sw.WriteLine(log.ToString());
							sw.Flush();
						}
						catch (IOException ex)
						{
							// A write failure stops the save at once; the using block still closes
							// the writer.
							APLog.Print("MiddleItemMaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel.ERROR, ex.Message);
							_saveError = SaveResult.IOError;
							return;
						}

						i++;
						// 保存ステータスを表示する
						_wpd.ReportProgress((int)((double)i * 100.0 / _csvData.Count));
					}
				}
			}
			catch (UnauthorizedAccessException ex)
			{
				// Raised when the file cannot be opened for writing, for example a read-only file
				// or a folder without write rights.
				APLog.Print("MiddleItemMaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel.ERROR, ex.Message);
				_saveError = SaveResult.AccessError;
			}
			catch (PathTooLongException ex)
			{
				APLog.Print("MiddleItemMaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel.ERROR, ex.Message);
				_saveError = SaveResult.PathError;
			}
			catch (IOException ex)
			{
				APLog.Print("MiddleItemMaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel.ERROR, ex.Message);
				_saveError = SaveResult.IOError;
			}
		}

		/// <summary>ファイル保存処理の完了イベント。</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _wpd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Cancelled is true when DoWork set e.Cancel after a cancel request.
			if (e.Cancelled)
			{
				if (e.Error == null)
				{
					// 処理取消
					MessageBox.Show(
							_resourceManager.GetString
							("COM_MSG_TEXT_SAVE_CANCELED"),
							_resourceManager.GetString
							("COM_MSG_CAPTION_SAVE_CANCELED"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Asterisk,
							MessageBoxDefaultButton.Button1,
							(MessageBoxOptions) 0);
					return;
				}
				// エラーは上に投げる。
				throw e.Error;
			}

			// Reached for every run that was not cancelled; Ok matches no case and shows nothing.
			switch (_saveError)
			{
			case SaveResult.IOError:
				// 保存ダイアログエラー
				MessageBox.Show(
						_resourceManager.GetString
						("COM_MSG_TEXT_SAVE_FAILED"),
						_resourceManager.GetString
						("COM_MSG_CAPTION_SAVE_FILE_ERR"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button1,
						(MessageBoxOptions) 0);
				break;
			// Shows the same text and caption as IOError, so the user cannot tell the two apart.
			case SaveResult.AccessError:
				// ファイルアクセスエラー
				MessageBox.Show(
						_resourceManager.GetString
						("COM_MSG_TEXT_SAVE_FAILED"),
						_resourceManager.GetString
						("COM_MSG_CAPTION_SAVE_FILE_ERR"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button1,
						(MessageBoxOptions) 0);
				break;
			case SaveResult.PathError:
				// Uses the same message as the path length check in saveDialog_FileOk.
				MessageBox.Show(
						_resourceManager.GetString
						("COM_MSG_TEXT_FILE_PASS_ERROR"),
						_resourceManager.GetString
						("COM_MSG_CAPTION_SAVE_ERROR"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk,
						MessageBoxDefaultButton.Button1,
						(MessageBoxOptions) 0);
				break;
			}
		}

		/// <summary>
		/// 仕様：
		///     指定したタブ番号から保存するファイル名を取得する
		/// </summary>
		/// <param name="tabIndex">タブ番号</param>
		/// <returns>ファイル名</returns>
		private string GetSaveFileName(int tabIndex)
		{
			switch (tabIndex)
			{
			case 0:
				// The name is the configured prefix, an underscore and the local time as 14 digits
				// down to the second; the dialog adds the csv extension.
				return ConstantManager.Instance.GetAsString("SaveRecorderErrorLogFileName") + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
			case 1:
				return ConstantManager.Instance.GetAsString("SaveRecorderAccesslogFileName") + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
			case 2:
				return ConstantManager.Instance.GetAsString("SaveRecorderEventlogFileName") + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
			case 3:
				return ConstantManager.Instance.GetAsString("SaveRecorderNWlogFileName") + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
			default:
				APLog.Print("TRACE", APLog.LogLevel.ERROR, "MiddleItemMaintenanceEquipmentLog.GetSaveFileName() tabIndex = " + tabIndex);
				// An empty name leaves the dialog's file name box blank.
				return "";
			}
		}
		#endregion Operation

		#region リストビュー比較クラス
		/// <summary>
		/// リストビュー比較クラス
		/// </summary>
		private class ListViewItemComparer : IComparer
		{
			/// <summary>
			/// Defaults to 0, so the parameterless constructor sorts on the first column.
			/// </summary>
			private int _col;
			private SortOrder _order = SortOrder.Ascending;

			/// <summary>
			/// 仕様：
			///     デフォルトコンストラクタ
			/// </summary>
			public ListViewItemComparer()
			{
				_order = SortOrder.Ascending;
			}

			/// <summary>
			/// 仕様：
			///     引数付きコンストラクタ
			/// </summary>
			public ListViewItemComparer(int column, SortOrder sortOrder)
			{
				_col = column;
				_order = sortOrder;
			}

			/// <summary>
			/// 仕様：
			///     ソートする列の取得
			/// </summary>
			public int Col
			{
				get { return _col; }
			}

			/// <summary>
			/// 仕様：
			///     ソート方法の取得
			/// </summary>
			public SortOrder Order
			{
				get { return _order; }
			}

			/// <summary>
			/// 仕様：
			///     タグの種類によって比較を行い値を返す
			/// </summary>
			public int Compare(object x, object y)
			{
				// The type of the comparison is decided by X's Tag alone; Y's Tag in the same
				// column is assumed to be of the same type.
				ListViewItem listViewItemX = x as ListViewItem;
				ListViewItem listViewItemY = y as ListViewItem;
				// Multiplier of 1 for ascending and -1 for descending; for example, descending
				// with int tags 5 and 9 gives -1 times -1 = 1, so 5 is placed after 9.
				int compareResult = _order == SortOrder.Ascending ? 1 : -1;

				if (listViewItemX.SubItems[_col].Tag is string)
				{
					// 文字列の比較
					string strTagX = listViewItemX.SubItems[_col].Tag.ToString();
					string strTagY = listViewItemY.SubItems[_col].Tag.ToString();
					// string.Compare here uses the current culture.
					return compareResult * string.Compare(strTagX, strTagY);
				}
				else if (listViewItemX.SubItems[_col].Tag is int)
				{
					// intの比較
					int tagX = (int)listViewItemX.SubItems[_col].Tag;
					int tagY = (int)listViewItemY.SubItems[_col].Tag;
					// Equal values give 1, not 0, times the order multiplier.
					return compareResult * ((tagX < tagY) ? -1 : 1);
				}
				else if (listViewItemX.SubItems[_col].Tag is AsDateTime)
				{
					// 日時の比較
					AsDateTime tagX = listViewItemX.SubItems[_col].Tag as AsDateTime;
					AsDateTime tagY = listViewItemY.SubItems[_col].Tag as AsDateTime;
					// Dates are compared by their Gmt value, so the display format has no effect
					// on the order.
					return compareResult * ((tagX.Gmt < tagY.Gmt) ? -1 : 1);
				}
				else
				{
					// A Tag of any other type, or null, gives just the multiplier: 1 when
					// ascending and -1 when descending.
					return compareResult;
				}
			}
		}
		#endregion リストビュー比較クラス
	}
}
