/*
 * Shows an alarm report screen. The operator ticks equipment and cameras in a check-box tree,
 * picks alarm kinds and a start and end time, then searches the log and views the matches in a
 * list that can be written to a CSV file. On load, the form fills the hour and minute combos and
 * sets them to the current time. It then builds the tree from the equipment and camera command
 * queries, filtered by the user's camera partition. Search is enabled only while
 * CheckSearchCondition passes. A search gathers camera ids from the checked nodes and alarm-type
 * strings from the boxes, queries LogInfo, and fills rows that carry hidden sort keys for a
 * two-pass sort. Both save buttons build a collection of CSV lines, saveDialog_FileOk stores the
 * path, a WorkProgressDialog worker writes the lines, and the completion handler reports the
 * SaveResult the worker left in a shared field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Account;
using System.Resources;
using System.Reflection;
using System.IO;
using Lorvolin.Bus.Asx.FW.APLogLib;
// The database's equipment kinds, four-stream modes, stream types and encoder channels under this form's names.
using EquipmentType = Lorvolin.Bus.Asx.Logic.AsDB.DBEquipmentType;
using AmdsMultStreamMode = Lorvolin.Bus.Asx.FW.Common.ConstantManager.FourStreamModeStatus;
using AmdsStreamType = Lorvolin.Bus.Asx.Logic.Equipments.StreamType;
using DigitalMultiModuleEncChId = Lorvolin.Bus.Asx.FW.Common.ConstantManager.CamChannel;

namespace Lorvolin.Bus.Asx.Gui.MainAP {
  /// <summary>
  /// アラームレポート画面
  /// </summary>
  public class AlarmReportForm : Form {
    /// <summary>
    /// データ保存結果
    /// </summary>
    enum SaveResult {
      /// <summary>
      /// Written at the start of every write in _wpd_DoWork and changed only by a caught exception.
      /// The completion handler shows no message for it.
      /// </summary>
      Ok,
      /// <summary>
      /// Set when opening, writing or flushing raises IOException, for example on a full drive. The
      /// message shown is the same as for AccessError.
      /// </summary>
      IOError,
      /// <summary>
      /// Set when the StreamWriter raises UnauthorizedAccessException, for example when the chosen
      /// file is read-only.
      /// </summary>
      AccessError,
      /// <summary>
      /// Set on PathTooLongException. It is shown with the same path-error text that
      /// saveDialog_FileOk uses for names of 256 characters or more.
      /// </summary>
      PathError
    }

    // メッセージリソース
    ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", Assembly.GetExecutingAssembly());

    /// <summary>
    /// Fourteen digits, year first. Text in this format sorts in the same order as the times it
    /// holds, which is why it serves both as the hidden sort key and as the time part of the
    /// default file name.
    /// </summary>
    const string SORT_DATE_FORMAT = "yyyyMMddHHmmss";
    /// <summary>
    /// Command type names passed to PermissionController.QueryCommand. The returned command is cast
    /// to IEquipmentInfo or ICameraInfo to match.
    /// </summary>
    const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
    const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
    /// <summary>
    /// The four column header texts are filled from resources by GetColumnString during Load. They
    /// are null until then, so LogListColumn must run after GetColumnString.
    /// </summary>
    string DATETIME_COLUMN;
    string CONTENTS_COLUMN;
    string RECORDER_COLUMN;
    string CAMERA_COLUMN;
    /// <summary>
    /// The default save name is this prefix followed by the current time in SORT_DATE_FORMAT.
    /// </summary>
    const string PREFIX_ALARMLOG_FILENAME = "alarm_";
    // ログ一覧取得用
    const string SITE_ALARM = "CAMERA SITE";
    /// <summary>
    /// Together with SITE_ALARM, these are the alarm-type filter strings. DispLogData adds one per
    /// checked box and passes them to GetAlarmReportLog.
    /// </summary>
    const string TERMINAL_ALARM = "TERMINAL ALARM";
    const string COMMAND_ALARM = "COMMAND ALARM";
    const string VMD_ALARM = "VMD ALARM";
    const string FACE_ALARM = "FACE MATCHING";

    // 画面表示用ログ情報 
    Collection<LogInfoModel> _logDataList = new Collection<LogInfoModel>();
    /// <summary>
    /// Row count returned through an out parameter alongside _logDataList by GetAlarmReportLog.
    /// </summary>
    int _logCount;
    // CSV保存用ログ情報
    Collection<LogInfoModel> _csvLogDataList = new Collection<LogInfoModel>();
    /// <summary>
    /// Denominator for the progress percentage in _wpd_DoWork. Save all gets it from
    /// GetDatePeriodLog, and save list sets it to the list view's item count.
    /// </summary>
    int _csvLogCount;
    /// <summary>
    /// Built on the UI thread before the worker starts, then only read by the worker.
    /// </summary>
    Collection<StringBuilder> _csvData;
    /// <summary>
    /// Full path accepted in saveDialog_FileOk, with the .csv extension already added.
    /// </summary>
    string _saveFileName;
    /// <summary>
    /// Worker for the current save. _wpd_DoWork uses this field to report progress and check for
    /// cancellation, so it must be assigned before RunWork.
    /// </summary>
    WorkProgressDialog _wpd = null;
    /// <summary>
    /// The path the worker opens. It is copied from _saveFileName at the end of saveDialog_FileOk.
    /// </summary>
    string _arraySaveFileName;
    /// <summary>
    /// Shared between the worker thread, which sets it, and the completion handler, which reads it
    /// once the work has ended.
    /// </summary>
    SaveResult _saveError;
    /// <summary>
    /// Source of both the filtered alarm search and the full period log. It is released in Dispose.
    /// </summary>
    LogInfo _logInfo = new LogInfo();
    /// <summary>
    /// Comparer that btnSearch_Click replaces before each search and then points at the hidden
    /// sort-key sub-items.
    /// </summary>
    ListViewSort.ListViewItemComparer _itemSorter = new ListViewSort.ListViewItemComparer();
    /// <summary>
    /// ログ出力先フォルダ格納変数
    /// </summary>
    string _logSaveDialogDirectory;
    /// <summary>
    /// 成分コンストラクタ
    /// </summary>
    public AlarmReportForm() {
      // The UI culture is set before InitializeComponent so that resources.ApplyResources and
      // _mainRM pick the configured language.
      Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture); 
    
      // Creates every control, applies the localized resources for the culture set above, and
      // attaches all event handlers.
      InitializeComponent();
      ChageDesigner();
    }
    /// <summary>
    /// ロード時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void AlarmReportForm_Load(
      object sender,
      EventArgs e)
    {
      // The combo items must exist before SetDisplayDateTimeNow, which selects entries by index.
      SetMarkAtDateTime();
      // The Text and Value assignments here can raise ChangedSearchDateTime. The tree is still
      // empty at that point, so those checks leave Search disabled.
      SetDisplayDateTimeNow();
      // TreeView.ImageListを前画面で取得したIconImageManagerのEquipmentImageListにする。
      this.tvwAlarmReportEquipmentUnit.ImageList = IconManager.Instance.EquipmentImageList;
      // Nodes are created unchecked, so the check just below leaves Search disabled until the
      // operator ticks a node.
      SetEquipmentUnitList();
      // The equipment tree is filled before this check because CheckSearchTargets looks at its
      // nodes.
      this.btnSearch.Enabled = CheckSearchCondition();

      // メッセージをリソースから取得
      GetColumnString();
      // リスト内容の見出し
      LogListColumn();

      // ログ出力先フォルダのデフォルト設定
      _logSaveDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
    }
    /// <summary>
    /// 設置機器ツリーAfterCheckイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tvwAlarmReportEquipmentUnit_AfterCheck(
      object sender,
      TreeViewEventArgs e)
    {
      // Checkが押下された時
      if (e.Action != TreeViewAction.Unknown)
      {
        //装置名（折り畳みノード）チェック時の対象
        if (tvwAlarmReportEquipmentUnit.SelectedNode.Nodes.Count > 0)
        {
          // The branch is chosen by the node under the last mouse press, which MouseDown stores in
          // SelectedNode, not by e.Node. A parent's state is copied to each child. Setting
          // childNode.Checked raises AfterCheck again with Action Unknown, which the outer test
          // ignores, so the copy does not cascade.
          if (e.Node.Nodes.Count > 0)
          {
            foreach (TreeNode childNode in e.Node.Nodes)
            {
              if (e.Node.Checked)
              {
                childNode.Checked = true;
              }
              else
              {
                childNode.Checked = false;
              }
            }
          }
        }
        //画面名（末端ノード）チェック時の対象
        else if (e.Node.Parent != null)
        {
          //チェック操作されたノードを親チェックにする。
          if (e.Node.Checked)
          {
            // Checking a leaf checks its parent. This change from code raises AfterCheck with
            // Action Unknown, so the sibling nodes are left as they are.
            e.Node.Parent.Checked = true;
          }
          else
          {
            //親ノード配下にあるチェック操作を外したノード以外にチェックがないかの判定用
            bool checkFlg = true;
            // The node just unchecked is already false here, so any remaining checked sibling
            // keeps the parent checked.
            foreach (TreeNode childrenNode in e.Node.Parent.Nodes)
            {
              //操作を外されたノード以外にチェックがあったら判定フラグを無しに切り替え。
              if (childrenNode.Checked)
              {
                // One remaining checked sibling is enough to keep the parent checked.
                checkFlg = false;
              }
            }
            //親ノード以下にチェックがなくなったら親ノードのチェックを外す。
            if (checkFlg)
            {
              // Reached only when every child is now unchecked, so a parent is not left checked
              // with no checked child.
              e.Node.Parent.Checked = false;
            }
          }
        }
        //親ノード・子ノード無の時
        else
        {
          // A top-level node without children counts through its own check alone, and only a
          // console trace is written here.
          Console.WriteLine("検索機器ツリー：子ノード無がクリックされました");
        }

        // 検索ボタンを制御
        btnSearch.Enabled = CheckSearchCondition();
      }
    }
    /// <summary>
    /// 機器名表示ツリー上でのマウスダウンイベント処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tvwAlarmReportEquipmentUnit_MouseDown(
      object sender,
      MouseEventArgs e) 
    {
      // マウス押下時にフォーカスされているノードの情報を渡す
      Point clickPoint = tvwAlarmReportEquipmentUnit.PointToClient(Cursor.Position);
      // GetNodeAt returns null when the click misses every node.
      tvwAlarmReportEquipmentUnit.SelectedNode = tvwAlarmReportEquipmentUnit.GetNodeAt(clickPoint);
    }
    /// <summary>
    /// アラーム種別チェック状態変更時イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CheckedChangedAlarmType(
      object sender, 
      EventArgs e) 
    {
      // 検索ボタンを制御
      btnSearch.Enabled = CheckSearchCondition();
    } 
    /// <summary>
    /// 検索対象日付変更時イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ChangedSearchDateTime(
      object sender, 
      EventArgs e)
    {
      // 検索ボタンを制御
      btnSearch.Enabled = CheckSearchCondition();
    }
    /// <summary>
    /// 検索ボタンクリック時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnSearch_Click(
      object sender, 
      EventArgs e) 
    {
      // Clearing the rows and detaching the sorter means the rows added in DispLogData are not
      // sorted one by one as they are inserted.
      lvwLogList.Items.Clear();
      lvwLogList.ListViewItemSorter = null;
      if (_itemSorter != null)
      {
        // A fresh comparer drops any column or order left from sorts made on the previous result.
        _itemSorter = new ListViewSort.ListViewItemComparer();
      }

      // LogListColumn clears the list view and adds the four columns again, so Columns.Count below
      // is 4, the sort key sits at sub-item 4 and the sequence number at sub-item 5.
      LogListColumn();
      DispLogData();

      // Each row carries six sub-items: four visible columns, then the sort key at index
      // Columns.Count (4) and the log sequence number at Columns.Count + 1 (5). The first Sort
      // call orders rows by sequence number and the second by the sort key, so rows with the same
      // timestamp keep their sequence order, provided the comparer sorts stably.
      _itemSorter.ColumnCount = lvwLogList.Columns.Count;
      _itemSorter.SortColumn = lvwLogList.Columns.Count + 1;
      lvwLogList.ListViewItemSorter = (_itemSorter);
      // Column is reset to the first column before both passes. Only SortColumn changes between
      // them.
      _itemSorter.Column = 0;
      lvwLogList.Sort();
      _itemSorter.SortColumn = lvwLogList.Columns.Count;
      lvwLogList.Sort();
      // Resetting to 0 leaves later header-driven sorts pointed at the visible date column, not at
      // the hidden keys.
      _itemSorter.SortColumn = 0;
      if (lvwLogList.Items.Count > 0)
      {
        // Save list is enabled only when at least one row was found. Save all is not affected by
        // the search result.
        btnSaveList.Enabled = true;
      }
      else
      {
          btnSaveList.Enabled = false;
      }
    }
    /// <summary>
    /// （全部）保存ボタンクリック時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnSaveAll_Click(
      object sender, 
      EventArgs e) {

      // The wait cursor covers the full log query and the save. It is restored after the progress
      // dialog has finished.
      Cursor oldCursor = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;

      // 一応初期化。
      if(_csvLogDataList != null) {
        // The collection is cleared and then replaced by the out parameter of GetDatePeriodLog
        // just below, which also sets _csvLogCount.
        _csvLogDataList.Clear();
      }
      _csvLogCount = 0;
      // ボタンが直前に押された時点で全部を取得し直す
      _logInfo.GetDatePeriodLog(true, 0, out _csvLogDataList, out _csvLogCount);
      
      // 保存ダイアログを出す
      saveDialog.FileName = PREFIX_ALARMLOG_FILENAME + DateTime.Now.ToString(SORT_DATE_FORMAT);
      // Opens in the folder of the last accepted save, or on the desktop, which Load sets as the
      // starting folder.
      saveDialog.InitialDirectory = _logSaveDialogDirectory;
      // With AddExtension and DefaultExt, a name typed without an extension gets ".csv".
      // saveDialog_FileOk also enforces this itself.
      saveDialog.AddExtension = true;
      saveDialog.DefaultExt = "csv";
      // The filter label comes from resources, and the pattern limits the listing to .csv files.
      saveDialog.Filter = _mainRM.GetString("MF_ETC_CSVFILETYPE") + "|*.csv";
      // saveDialog_FileOk runs before ShowDialog returns OK, so _arraySaveFileName already holds
      // the target path here. The log above has already been queried even if the operator cancels.
      if(saveDialog.ShowDialog() == DialogResult.OK) {
        // 保存データを作る
        _csvData = CreateCsvCollection();
        // A new worker is created for every save and disposed when control leaves the using block.
        // The handlers are attached to that new instance, so each save runs them once.
        using( _wpd = new WorkProgressDialog()) {
          ProgressBarForm progressDlg;
          progressDlg = new ProgressBarForm("COM_CTL_SAVING_DATA", "COM_CTL_PROGRESS_SAVING_DATA");
          // The progress window has no control box, so it can't be closed from its title bar while
          // lines are being written.
          progressDlg.NoControlBox();
          _wpd.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_wpd_RunWorkerCompleted);
          _wpd.DoWork += new DoWorkEventHandler(_wpd_DoWork);
          // RunWork takes the progress form. DoWork then writes the lines, and RunWorkerCompleted
          // shows the result.
          _wpd.RunWork(progressDlg);
        }
      }
      // Restores the cursor saved on entry, whether or not the dialog was confirmed.
      Cursor.Current = oldCursor;
    }
    /// <summary>
    /// 一覧保存ボタンクリック時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnSaveList_Click(
      object sender, 
      EventArgs e) 
    {
        // Saves exactly the rows the list view holds, in their on-screen order, without querying
        // the log again.
        Cursor oldCursor = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;   

      // 初期化
      if(_csvLogDataList != null) {
        // Only the earlier full log is cleared here. The row count used for progress is set by
        // CreateCsvCollection(ListView).
        _csvLogDataList.Clear();
      }
      _csvLogCount = 0;

      // 保存ダイアログを出す
      saveDialog.FileName = PREFIX_ALARMLOG_FILENAME + DateTime.Now.ToString(SORT_DATE_FORMAT);
      saveDialog.InitialDirectory = _logSaveDialogDirectory;
      saveDialog.AddExtension = true;
      saveDialog.DefaultExt = "csv";
      saveDialog.Filter = _mainRM.GetString("MF_ETC_CSVFILETYPE") + "|*.csv";

      if(saveDialog.ShowDialog() == DialogResult.OK) {
        // 保存データ作る
        _csvData = CreateCsvCollection(lvwLogList);
        // Same worker setup as Save all, so both paths share _wpd_DoWork and the completion
        // handler.
        using( _wpd = new WorkProgressDialog()) {
          ProgressBarForm progressDlg;
          progressDlg = new ProgressBarForm("COM_CTL_SAVING_DATA", "COM_CTL_PROGRESS_SAVING_DATA");
          progressDlg.NoControlBox();

          _wpd.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_wpd_RunWorkerCompleted);
          _wpd.DoWork += new DoWorkEventHandler(_wpd_DoWork);
          _wpd.RunWork(progressDlg);
        }
      }
      Cursor.Current = oldCursor;
    }
    /// <summary>
    /// 保存処理中ステータス
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _wpd_DoWork(object sender, DoWorkEventArgs e) {

      // 保存処理中に画面が更新されなくなるため
      Thread.Sleep(1000);
      // Counts the lines written so far. Each one reports progressCount * 100 / _csvLogCount as a
      // percentage.
      int progressCount = 0;

      try {
        // Reset at the start of each save, so the completion handler never sees a result left from
        // an earlier save.
        _saveError = SaveResult.Ok;

        StreamWriter writer;

        // プログレス開始。
        _wpd.ReportProgress(progressCount);

        // The path is the one stored in saveDialog_FileOk, already carrying the .csv extension.
        // Encoding.Default writes in the machine's ANSI code page. Passing false overwrites any
        // existing file.
        writer = new StreamWriter(_arraySaveFileName, false, Encoding.Default);

        int total = _csvData.Count;
        int rowCount = 0;
        // Lines are written in collection order. Cancellation is checked once per line, before
        // that line is written.
        foreach(StringBuilder line in _csvData) {
          //キャンセルが更新チェック
          if(_wpd.CancellationPending) {
            // キャンセルされたのでループを抜ける
            e.Cancel = true;
            // On cancel, the file keeps the lines already written. e.Cancel makes the completion
            // handler show the cancelled message.
            writer.Close();
            writer.Dispose();
            writer = null;
            return;
          }
          // ファイルに書き込む
          try {
            // WriteLine ends each CSV row with the platform line terminator.
            writer.WriteLine(line.ToString());
            // Flushing after each line means that when the disk fills, the IOException surfaces at
            // the failing line, not at Close.
            writer.Flush();
          }
          catch(IOException ex) {
            // ドライブの空き容量不足などはこれになる。
            APLog.Print(
              "AlarmReportForm._wpd_DoWork()",
              APLog.LogLevel.Error,
              ex.Message);
            // Only _saveError tells the completion handler about the failure. The exception is
            // caught here, so e.Error stays null.
            _saveError = SaveResult.IOError;
            // The file is closed before returning and keeps the lines written before the failure.
            writer.Close();
            writer.Dispose();
            writer = null;
            return;
          }

          // progressCount and rowCount advance only after a line has been written and flushed.
          // Example: with _csvLogCount 200, the 50th line reports 50 * 100.0 / 200 = 25.
          progressCount++;
          rowCount ++;
          // プログレス更新。
          _wpd.ReportProgress((int)((progressCount * 100.0) / _csvLogCount));
        }

        // Normal end: the file is closed and the writer released before the completion handler
        // runs.
        writer.Close();
        writer.Dispose();
        writer = null;
        // Console trace that the write loop finished.
        Console.WriteLine("Output log is END!");
      }
      catch(UnauthorizedAccessException ex) {
        // 読み取り属性のあるファイルに書こうとした時にここにくる。
        APLog.Print(
          "AlarmReportForm._wpd_DoWork()",
          APLog.LogLevel.Error,
          ex.Message);
        // The StreamWriter constructor raises this when it can't open the path for writing.
        _saveError = SaveResult.AccessError;
      }
      catch(PathTooLongException ex) {
        // パスが長い場合、ファイル名が長い場合にここにくる。
        APLog.Print(
          "AlarmReportForm._wpd_DoWork()",
          APLog.LogLevel.Error,
          ex.Message);
        // An over-long path raises this when the writer is created.
        _saveError = SaveResult.PathError;
      }
      catch(IOException ex) {
        // それ以外はこれになる。
        APLog.Print(
          "AlarmReportForm._wpd_DoWork()",
          APLog.LogLevel.Error,
          ex.Message);
        // Other I/O failures outside the per-line catch end up here, for example when the file
        // can't be opened.
        _saveError = SaveResult.IOError;
      }
    }
    /// <summary>
    /// 保存処理終了後ステータス
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _wpd_RunWorkerCompleted(
      object sender,
      RunWorkerCompletedEventArgs e) {
      // 終了処理。

      if(e.Cancelled) {
        // キャンセル処理。エラーがない場合。
        if(e.Error == null) {
          // 正常にキャンセルした事を表示。
          MessageBox.Show(
            _mainRM.GetString("COM_MSG_TEXT_SAVE_CANCELED"),
            _mainRM.GetString("COM_MSG_CAPTION_SAVE_CANCELED"),
            MessageBoxButtons.OK,
            MessageBoxIcon.Information,
            MessageBoxDefaultButton.Button1,
            0);
        } else {
          // キャンセル時のエラー。
          throw e.Error;
        }
      } else {
        // Access and I/O failures share the same "save failed" text. A path error gets its own
        // message. Ok shows nothing.
        switch(_saveError) {
          // The cancelled branch shows its own message. Only a run that was not cancelled looks at
          // _saveError.
          case SaveResult.IOError:
            MessageBox.Show(
              _mainRM.GetString("COM_MSG_TEXT_SAVE_FAILED"),
              _mainRM.GetString("COM_MSG_CAPTION_SAVE_FILE_ERR"),
              MessageBoxButtons.OK,
              MessageBoxIcon.Exclamation,
              MessageBoxDefaultButton.Button1,
              0);
            break;
          case SaveResult.AccessError:
            MessageBox.Show(
              _mainRM.GetString("COM_MSG_TEXT_SAVE_FAILED"),
              _mainRM.GetString("COM_MSG_CAPTION_SAVE_FILE_ERR"),
              MessageBoxButtons.OK,
              MessageBoxIcon.Exclamation,
              MessageBoxDefaultButton.Button1,
              0);
            break;
          // Uses the same text and caption as the over-long name message in saveDialog_FileOk.
          case SaveResult.PathError:
            MessageBox.Show(
              _mainRM.GetString("COM_MSG_TEXT_FILE_PASS_ERROR"),
              _mainRM.GetString("COM_MSG_CAPTION_SAVE_ERROR"),
              MessageBoxButtons.OK,
              MessageBoxIcon.Asterisk,
              MessageBoxDefaultButton.Button1,
              0);
            break;
          default:    // 正常終了はダイアログを出さない。
            break;
        }
      }
    }
    /// <summary>
    /// SaveFileDiarogのファイル名が決まった時
    /// （編集中上書き保存やファイル名の入力が終わった時点（完了時）では呼ばれない）
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void saveDialog_FileOk(object sender, CancelEventArgs e) {
      // 入力エラーの場合、入力チェックメソッドを呼び出すと正しく処理されない。
      // 入力エラーをされると、拡張子が処理される前にFileOkイベントが発生し、特定の条件で拡張子が入っていない状態で他のメソッドに配布されてしまう
      // そのため、便宜的に同じ処理を二度行うようにしている
      // ファイル名のチェック
      string expectedExtension = "." + saveDialog.DefaultExt;

      // 拡張子が入力されていなければ拡張子を追加する
      if(!expectedExtension.Equals(Path.GetExtension(saveDialog.FileName))) {
        // FileOk can fire before the dialog appends DefaultExt. Appending here ensures the stored
        // path always ends in ".csv".
        saveDialog.FileName += expectedExtension;
      }
      //サイズでファイル名の最大長を判定する
      int filePassLength = saveDialog.FileName.Length;
      // Paths must be 1 to 255 characters. Setting e.Cancel keeps the dialog open so the operator
      // can shorten the name. An accepted folder becomes the starting folder for the next save
      // dialog.
      if((filePassLength > 0) && (filePassLength < 256)) {
        // Example: a path of 255 characters is accepted and its folder is kept. A path of 256
        // characters is rejected.
        _logSaveDialogDirectory = Path.GetDirectoryName(saveDialog.FileName);
      } else {
        // オーバーなら、エラーを出して、
        // 編集状態に戻してあげる
        MessageBox.Show(
          _mainRM.GetString("COM_MSG_TEXT_FILE_PASS_ERROR"),
          _mainRM.GetString("COM_MSG_CAPTION_SAVE_ERROR"),
          MessageBoxButtons.OK,
          MessageBoxIcon.Asterisk,
          MessageBoxDefaultButton.Button1,
          0);
        // Because the dialog stays open, ShowDialog returns OK only for a name that passed this
        // check. _saveFileName and _arraySaveFileName keep their earlier values.
        e.Cancel = true;
        return;
      }
      // 拡張子つきファイルパスを保存先として保持する
      _saveFileName = saveDialog.FileName;
      // Cleared, then set to the accepted path just below.
      _arraySaveFileName = string.Empty;

      // _wpd_DoWork writes to this field, so it must be set before the save dialog returns OK.
      _arraySaveFileName = _saveFileName;

      // 保存処理には入らない
      return;
    }
    /// <summary>
    /// 日付指定コンボボックスに分単位を設定する
    /// </summary>
    private void SetMarkAtDateTime() {
      // Hours 0 to 23 and minutes 0 to 59 are added in order, so SelectedIndex equals the numeric
      // value. The date code later uses the indexes directly as hour and minute.
      for(int idxHour = 0; idxHour < 24; idxHour++) {
        // Hour items are ints, so their text runs from "0" to "23" without padding.
        // SetDisplaySearchHour picks them by index.
        cboStartTime.Items.Add(idxHour);
        cboEndTime.Items.Add(idxHour);
      }
      for(int idxMinutes = 0; idxMinutes < 60; idxMinutes++) {
        // Minutes below 10 are stored as zero-padded strings such as "05". That lets the Text
        // assignments in SetDisplayDateTimeNow match the item.
        if(idxMinutes < 10) {
          cboStartMinutes.Items.Add("0" + idxMinutes);
          cboEndMinutes.Items.Add("0" + idxMinutes);
        } else {
          // From 10 upward, the int item already gives two-digit text.
          cboStartMinutes.Items.Add(idxMinutes);
          cboEndMinutes.Items.Add(idxMinutes);
        }
      }
    }
    /// <summary>
    /// From、To開始時刻に現時刻のを表示
    /// </summary>
    private void SetDisplayDateTimeNow() {
      // These bounds match the pickers' MinDate and MaxDate. Assigning a date outside them to
      // Value would throw ArgumentOutOfRangeException, so out-of-range clocks fall back to 1 Jan
      // 2005, 0:00.
      DateTime minDateTimeValue = new DateTime(2005, 1, 1, 0, 0, 0);
      DateTime maxDateTimeValue = new DateTime(2034, 12, 31, 23, 59, 59);

      // 現時刻が4桁年/月/日の最小値・最大値範囲外の時は0:00:00を指定する
      if(DateTime.Now < minDateTimeValue
        || DateTime.Now > maxDateTimeValue) {
        // Item 0 is hour 0 and minute "00", so both times fall back to midnight.
        cboStartTime.Text = cboStartTime.Items[0].ToString();
        cboEndTime.Text = cboEndTime.Items[0].ToString();
        cboStartMinutes.Text = cboStartMinutes.Items[0].ToString() ;
        cboEndMinutes.Text = cboEndMinutes.Items[0].ToString();
        // Both date pickers fall back to the earliest day they allow.
        dtpStartMonth.Value = new DateTime(2005, 1, 1);
        dtpEndMonth.Value = new DateTime(2005, 1, 1);
        // 範囲外なので処理を戻す
        return;
      }
      // Selects the hour item whose index equals the current hour, for both start and end.
      SetDisplaySearchHour(cboStartTime, DateTime.Now);
      SetDisplaySearchHour(cboEndTime, DateTime.Now);
      // Minutes are padded the same way the items were built. For example, minute 7 becomes "07",
      // which matches item 7.
      if(DateTime.Now.Minute < 10) {
        cboStartMinutes.Text = Convert.ToString("0" + DateTime.Now.Minute);
        cboEndMinutes.Text = Convert.ToString("0" + DateTime.Now.Minute);
      } else {
        cboStartMinutes.Text = Convert.ToString(DateTime.Now.Minute);
        cboEndMinutes.Text = Convert.ToString(DateTime.Now.Minute);
      }
      // Only the date part is kept in the pickers. The time of day comes from the combos.
      dtpStartMonth.Value = DateTime.Now.Date;
      dtpEndMonth.Value = DateTime.Now.Date;
    }
    /// <summary>
    /// 検索時開始終了時刻に現時刻のを表示
    /// </summary>
    /// <param name="cb"></param>
    /// <param name="dt"></param>
    private static void SetDisplaySearchHour(ComboBox cb, DateTime dt) {
      // The hour is converted to the character with that code, which is then used as an item
      // index. For hour 13 the index is 13, and the range test keeps it within the 24 items.
      char hour = Convert.ToChar(dt.Hour);
      if(hour >= 0 && hour < 24) {
        // This selects by position. Hour 13 picks item 13, whose value is 13.
        cb.Text = cb.Items[hour].ToString();
      }
    }
    /// <summary>
    /// 設置機器ツリーをセットする
    /// </summary>
    private void SetEquipmentUnitList() {
      // Trace written through the application log on entry.
      APLog.Print(
        "TRACE",
        APLog.LogLevel.Error,
        "AlarmReportForm.SetEquipmentUnitList()");

      // The tree is rebuilt from scratch, so every call drops all earlier nodes and their check
      // states.
      tvwAlarmReportEquipmentUnit.Nodes.Clear();
      // コマンドを使用して機器情報を取得
      CommandInfo getCommandInfo;
      // Only a non-null command with status Completed is used. Otherwise the tree stays empty and
      // Search stays disabled.
      PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out getCommandInfo);
      if(getCommandInfo != null && getCommandInfo.CommandStatus == CommandStatus.Completed) {
        IEquipmentInfo getEquipmentInfo = (IEquipmentInfo)getCommandInfo.Command;
        Collection<EquipmentModel> equipmentList = new Collection<EquipmentModel>();

        // A return value of 0 means success. On any other value the tree stays empty, and Search
        // stays disabled.
        int reValue = getEquipmentInfo.GetEquipmentList(out equipmentList);
        if(reValue == 0) {
          int imageIndex;
          // Equipment of types FC300, HD216 and HD100 is skipped, as is equipment the partition's
          // Contains test, called with 0 and the equipment id, rejects. None of their cameras are
          // listed.
          foreach(EquipmentModel rowEquipmentList in equipmentList) {
            // FC300・HD216・HD100はツリーに表示しない
            // また、装置権限でのフィルタを追加
            if(rowEquipmentList.EquipmentType != (int)EquipmentType.FC300
              && rowEquipmentList.EquipmentType != (int)EquipmentType.HD216
              && rowEquipmentList.EquipmentType != (int)EquipmentType.HD100
               && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(
                  0, rowEquipmentList.EquipmentId)) {

              // A node is created for every equipment that passes. It reaches the tree only
              // through the AVIO/HAL100 branch or the AMDS specified-channel branch.
              EquipmentTreeNode equipmentTreeNode = new EquipmentTreeNode();
              // AVIO and HAL100 get a top-level equipment node. Their cameras become its children
              // further down.
              if (rowEquipmentList.EquipmentType == (int) EquipmentType.AVIO ||
                  rowEquipmentList.EquipmentType == (int) EquipmentType.HAL100)
              {
                  // Type, id and name are copied so DispLogData can tell from the type how to
                  // collect camera ids under this node.
                  equipmentTreeNode.Text = rowEquipmentList.EquipmentName;
                  equipmentTreeNode.EquipmentName = rowEquipmentList.EquipmentName;
                  equipmentTreeNode.EquipmentId = rowEquipmentList.EquipmentId;
                  equipmentTreeNode.EquipmentType = rowEquipmentList.EquipmentType;
                  // The equipment icon index is looked up from the equipment id and used for both
                  // the normal and the selected state.
                  imageIndex = IconManager.SerchEquipmentIconType(rowEquipmentList.EquipmentId);
                  equipmentTreeNode.ImageIndex = imageIndex;
                  equipmentTreeNode.SelectedImageIndex = imageIndex;
                  tvwAlarmReportEquipmentUnit.Nodes.Add(equipmentTreeNode);
              }
              else if (rowEquipmentList.EquipmentType == (int)EquipmentType.AMDS &&
                  rowEquipmentList.FourStreamMode == (int)AmdsMultStreamMode.specifiedChannelMode) {

                // This AMDS node gets no text here. Its text and icon come from the first camera,
                // and only if that camera qualifies.
                equipmentTreeNode.EquipmentName = rowEquipmentList.EquipmentName;
                equipmentTreeNode.EquipmentId = rowEquipmentList.EquipmentId;
                equipmentTreeNode.EquipmentType = rowEquipmentList.EquipmentType;

                //カメラリストの取得
                CommandInfo cameraCommandInfo;
                // A separate camera query is made only to inspect the first camera of this
                // equipment.
                PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cameraCommandInfo);
                if(cameraCommandInfo != null && cameraCommandInfo.CommandStatus == CommandStatus.Completed) {
                  ICameraInfo cameraInfo = (ICameraInfo) cameraCommandInfo.Command;
                  Collection<CameraModel> cameraList = new Collection<CameraModel>();

                  if(cameraInfo.GetCameraList(rowEquipmentList.EquipmentId, out cameraList) == 0) {
                    foreach(CameraModel CameraList in cameraList) {
                      // 先頭カメラが切り出しストリームか全方位カメラの時のみ装置ノードを追加する
                      if ((CameraList.StreamType == (int)AmdsStreamType.CroppedStream && CapabilityInfoCommon.CheckCroppingModeFunction(CameraList.DispCatalogName, CameraList.VersionNo)) ||
                        (EquipmentManager.Instance.GetInfo(rowEquipmentList.EquipmentId, "IconType", null) == "FishEyeCamera")
                      ) {
                        // The equipment node is shown under the first camera's four-stream channel
                        // name.
                        equipmentTreeNode.Text = CameraList.FourStreamChName;
                        int iconTypeValue =
                          IconManager.SerchCameraIconType(CameraList.PanTiltType);
                        equipmentTreeNode.ImageIndex = iconTypeValue;
                        equipmentTreeNode.SelectedImageIndex = iconTypeValue;
                        tvwAlarmReportEquipmentUnit.Nodes.Add(equipmentTreeNode);
                      }
                      // The loop always stops after the first camera, so the list's first camera
                      // alone decides whether the node is shown.
                      break;
                    }
                  }
                }
              }

              // カメラを検索
              // カメラ情報を取得
              CommandInfo getCommandInfoSecond;
              // A second camera query, made for each passing equipment, supplies the camera nodes,
              // whether children or top-level.
              PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out getCommandInfoSecond);
              if(getCommandInfoSecond != null && getCommandInfoSecond.CommandStatus == CommandStatus.Completed) {
                ICameraInfo getCameraInfo = (ICameraInfo)getCommandInfoSecond.Command;
                Collection<CameraModel> cameraList = new Collection<CameraModel>();

                // 機器第二階層のカメラを取得
                if(getCameraInfo.GetCameraList(rowEquipmentList.EquipmentId, out cameraList) == 0) {
                  // Every camera that passes the microphone and permission filters becomes a node.
                  // Where it goes depends on the equipment type and the stream mode.
                  foreach(CameraModel rowCameraList in cameraList) {
                    // ネットワークマイク機器情報管理クラスで確認し、
                    // ネットワークマイクを含まないカメラ機器のみ、可能なカメラ
                    if (!MicInfoManager.Instance.CheckNetworkMic(rowCameraList.CatalogName, rowCameraList.VersionNo)
                      && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(
                         1, rowCameraList.CameraId)) {

                      // Each camera node carries its CameraId, which DispLogData sends as the
                      // search key.
                      EquipmentTreeNode chTreeNode = new EquipmentTreeNode();
                      chTreeNode.Text = rowCameraList.CameraName;
                      chTreeNode.CameraName = rowCameraList.CameraName;
                      chTreeNode.CameraId = rowCameraList.CameraId;
                      chTreeNode.CameraCh = rowCameraList.ChannelId;
                      chTreeNode.EquipmentId = rowCameraList.EquipmentId;
                      // The equipment's id, name and type are copied onto the camera node, so the
                      // type test in DispLogData also works for top-level camera nodes.
                      chTreeNode.EquipmentName = rowEquipmentList.EquipmentName;
                      chTreeNode.EquipmentId = rowEquipmentList.EquipmentId;
                      chTreeNode.EquipmentType = rowEquipmentList.EquipmentType;
                      // The camera icon is chosen from the camera's pan-tilt type.
                      int iconTypeValue = IconManager.SerchCameraIconType(rowCameraList.PanTiltType);
                      chTreeNode.ImageIndex = iconTypeValue;
                      chTreeNode.SelectedImageIndex = iconTypeValue;

                      if(rowEquipmentList.EquipmentType == (int)EquipmentType.AMDS){
                        switch(rowEquipmentList.FourStreamMode){
                          // almostAll = 0
                          case (int)AmdsMultStreamMode.none:
                            // In this mode every camera is a top-level node, with its CameraId
                            // set. DispLogData reads that id when the node has no children.
                            tvwAlarmReportEquipmentUnit.Nodes.Add(chTreeNode);
                            break;
                          // sepcifiedChannelMode = 1
                          case (int)AmdsMultStreamMode.specifiedChannelMode:
                            // 切り出しストリームまたは全方位カメラは装置ノードの配下に追加する
                            if ((rowCameraList.StreamType == (int)AmdsStreamType.CroppedStream 
                              && CapabilityInfoCommon.CheckCroppingModeFunction(rowCameraList.DispCatalogName, rowCameraList.VersionNo))
                              || (EquipmentManager.Instance.GetInfo(rowEquipmentList.EquipmentId, "IconType", null) == "FishEyeCamera")
                              ) {
                              // Under the equipment node, the child uses the camera name and the
                              // equipment's icon in place of the camera icon.
                              chTreeNode.Text = rowCameraList.CameraName;
                              iconTypeValue = IconManager.SerchEquipmentIconType(rowEquipmentList.EquipmentId);
                              chTreeNode.ImageIndex = iconTypeValue;
                              chTreeNode.SelectedImageIndex = iconTypeValue;
                              equipmentTreeNode.Nodes.Add(chTreeNode);
                              // This break leaves the switch, not the foreach, so the camera is
                              // added only under the equipment node.
                              break;
                            }
                            if (rowCameraList.EncChannelId != (int)DigitalMultiModuleEncChId.AVMainCh) {
                              // Here continue skips to the next camera. Only the main AV channel
                              // of a non-cropped stream is listed, under its four-stream channel
                              // name.
                              continue;
                            }
                            // Relabelled with the four-stream channel name and added at top level,
                            // keeping its own CameraId for the search.
                            chTreeNode.Text = rowCameraList.FourStreamChName;
                            chTreeNode.CameraName = rowCameraList.FourStreamChName;
                            tvwAlarmReportEquipmentUnit.Nodes.Add(chTreeNode);
                            break;
                          // others:1ストリーム
                          case (int)AmdsMultStreamMode.oneChannelMode:
                            // One-channel mode also lists only the main AV channel, but keeps the
                            // camera's own name.
                            if (rowCameraList.EncChannelId != (int)DigitalMultiModuleEncChId.AVMainCh) {
                              continue;
                            }
                            tvwAlarmReportEquipmentUnit.Nodes.Add(chTreeNode);
                            break;
                          default:
                            // Any other stream mode aborts building the tree with an exception.
                            throw new Exception("4ストリームモードエラー");
                        }
                      } else {
                        // Non-AMDS cameras always go under their equipment node. For equipment
                        // types other than AVIO and HAL100, that node is never added to the tree.
                        equipmentTreeNode.Nodes.Add(chTreeNode);
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
      // 最初の装置の折り畳んでいる子機器ツリーを展開する
      if(tvwAlarmReportEquipmentUnit.Nodes.Count != 0) {
        // Expand followed by Collapse leaves the first node folded.
        tvwAlarmReportEquipmentUnit.Nodes[0].Expand();
        tvwAlarmReportEquipmentUnit.Nodes[0].Collapse();
      }
    }
    /// <summary>
    /// リソースメッセージの取得
    /// </summary>
    private void GetColumnString() {
      // ResourceManager.GetString returns null for a missing key, and the column header would then
      // be empty.
      DATETIME_COLUMN = _mainRM.GetString("MNT_CTL_COLUMN_DATETIME");
      CONTENTS_COLUMN = _mainRM.GetString("MNT_CTL_COLUMN_CONTENTS");
      RECORDER_COLUMN = _mainRM.GetString("MNT_CTL_COLUMN_RECORDER_ENCODER");
      CAMERA_COLUMN = _mainRM.GetString("MNT_CTL_COLUMN_CAMERA");
    }
    /// <summary>
    /// 検索状態の条件を確認する
    /// </summary>
    /// <returns></returns>
    private bool CheckSearchCondition() {
      bool reValue = false;
      // All three checks must pass. && stops at the first false one, so CheckDateTime, which can
      // also disable the button itself, runs only when a target and an alarm type are both
      // selected.
      if(CheckSearchTargets()
        && CheckAlarmType()
        && CheckDateTime()) {
        // 検索対象、ログの種類のチェック状態の確認できた時は
        // ボタンの活性・非活性を起動
        reValue = true;
      }
      return reValue;
    }
    /// <summary>
    /// 検索対象となるチェックボックスの確認結果を返す。
    /// </summary>
    /// <returns></returns>
    private bool CheckSearchTargets() {
      bool reValue = false;
      // Only top-level nodes are checked. A child can be checked only if its parent is too,
      // because AfterCheck checks the parent whenever a child is checked.
      foreach(TreeNode equipmentNode in tvwAlarmReportEquipmentUnit.Nodes) {
        // One checked top-level node is enough.
        if(equipmentNode.Checked == true) {
          reValue = true;
        }
      }
      return reValue;
    }
    /// <summary>
    /// アラーム種別の確認結果を返す
    /// </summary>
    /// <returns></returns>
    private bool CheckAlarmType() {
      bool reValue = true;
      // The result is false only when all five alarm boxes are cleared.
      if(cbSiteAlarm.Checked == false 
        && cbTerminalAlarm.Checked == false
        && cbCommandAlarm.Checked == false
        && cbVMD.Checked == false
        && cbFaceAlarm.Checked == false) {

        reValue = false;
      }
      return reValue;
    }
    /// <summary>
    /// 年月日コンボボックスの日時が正常かどうか確認
    /// </summary>
    /// <returns></returns>
    private bool CheckDateTime() {
      bool reValue = true;
      // コンボボックスのsearchHourに初期値を与えていないため、有効時刻が入っていないと処理を抜ける
      if (this.cboEndTime.SelectedIndex < 0 || this.cboEndMinutes.SelectedIndex < 0) {
        return reValue;
      }

      // The selected indexes serve as the hour and minute. For example, indexes 9 and 5 give
      // 09:05, which depends on the item order built in SetMarkAtDateTime.
      DateTime startDt = new DateTime(
       this.dtpStartMonth.Value.Year,
       this.dtpStartMonth.Value.Month,
       this.dtpStartMonth.Value.Day,
       cboStartTime.SelectedIndex,
       cboStartMinutes.SelectedIndex,
       0);
      // An equal time fails just as a later start does. For example, 10:00 to 10:00 on the same
      // day disables Search.
      DateTime endDt = new DateTime(
       this.dtpEndMonth.Value.Year,
       this.dtpEndMonth.Value.Month,
       this.dtpEndMonth.Value.Day,
       cboEndTime.SelectedIndex,
       cboEndMinutes.SelectedIndex,
       0);
      // 不正時
      if(DateTime.Compare(startDt, endDt) >= 0) {
        // The enabled state is set here and also through the return value. Callers assign the
        // combined result, so the two agree.
        btnSearch.Enabled = false;
        reValue = false;
      }
      return reValue;
    }
    /// <summary>
    /// lvwLogListのカラムを再設定
    /// </summary>
    private void LogListColumn() {
      // 一旦初期化
      lvwLogList.Clear();
      // カラム用のリストを初期化します。
      lvwLogList.Columns.Clear();
      // Column order must match the sub-item order in MakeListView. Indexes past the four columns
      // are the hidden sort keys.
      lvwLogList.Columns.Add(DATETIME_COLUMN, 195);
      lvwLogList.Columns.Add(CONTENTS_COLUMN, 265);
      lvwLogList.Columns.Add(RECORDER_COLUMN, 195);
      // After this, Columns.Count is 4, the value btnSearch_Click uses to find the hidden keys.
      lvwLogList.Columns.Add(CAMERA_COLUMN, 195);
    }
    /// <summary>
    /// 取得したログ情報のListView表示用成形
    /// </summary>
    private void DispLogData() {
      // Starts at 1, so the list is filled only when GetAlarmReportLog returns 0.
      int reValue = 1;

      // Camera ids taken from the checked nodes. The log query filters on these.
      Collection<int> checkCameraId = new Collection<int>();
      Collection<string> checkAlarmType = new Collection<string>();
      Cursor current = Cursor.Current;
      // 検索時間が長いため検索中表示を行う
      Cursor.Current = Cursors.WaitCursor;
      // The list is hidden and the searching label shown, and Refresh paints that before the query
      // blocks the UI thread.
      lblSearching.Visible = true;
      lvwLogList.Visible = false;
      Refresh();
      // 機器ツリー
      foreach(TreeNode node in tvwAlarmReportEquipmentUnit.Nodes) {
        // Every top-level node is created as an EquipmentTreeNode in SetEquipmentUnitList, so this
        // cast holds for them.
        EquipmentTreeNode equipmentNode = (EquipmentTreeNode)node;

        if(equipmentNode.EquipmentType == (int) EquipmentType.AVIO ||
            equipmentNode.EquipmentType == (int) EquipmentType.HAL100) {
          // An AVIO or HAL100 node contributes only its checked children. A checked node with no
          // children adds no ids.
          if(node.Checked && node.Nodes.Count != 0) {

            foreach(EquipmentTreeNode childNode in equipmentNode.Nodes) {
              if(childNode.Checked) {
                checkCameraId.Add(childNode.CameraId);
              }
            }
          }
        }
        else if (equipmentNode.EquipmentType == (int)EquipmentType.AMDS) {
          // AMDS top-level camera nodes land here because they carry the equipment's type.
          if (node.Checked) {
            if (node.Nodes.Count != 0) {
              foreach (EquipmentTreeNode childNode in equipmentNode.Nodes) {
                if (childNode.Checked) {
                  checkCameraId.Add(childNode.CameraId);
                }
              }
            }
            else {
              //4ストリームのカメラはノードに子ノードが無い時があるのでその場合の対策
              checkCameraId.Add(equipmentNode.CameraId);
            }
          }
        }
      }
      // 検索アラーム種別
      if(cbSiteAlarm.Checked) {
        // Each checked box adds its filter string. CheckAlarmType has already made sure at least
        // one box is checked.
        checkAlarmType.Add( SITE_ALARM );
      }
      if(cbTerminalAlarm.Checked) {
        checkAlarmType.Add( TERMINAL_ALARM );
      }
      if(cbCommandAlarm.Checked) {
        checkAlarmType.Add( COMMAND_ALARM );
      }
      if(cbVMD.Checked) {
        checkAlarmType.Add( VMD_ALARM );
      }
      if(cbFaceAlarm.Checked) {
        checkAlarmType.Add(FACE_ALARM);
      }

      // コンボボックスの時刻はSelectedIndexで値を取得する
      DateTime startDt = new DateTime(dtpStartMonth.Value.Year,
                                      dtpStartMonth.Value.Month,
                                      dtpStartMonth.Value.Day,
                                      cboStartTime.SelectedIndex,
                                      cboStartMinutes.SelectedIndex,
                                     0);
      // Both ends are whole minutes with seconds 0, so 10:05 to 10:30 ends at exactly 10:30:00.
      DateTime endDt = new DateTime(dtpEndMonth.Value.Year,
                                    dtpEndMonth.Value.Month,
                                    dtpEndMonth.Value.Day,
                                    cboEndTime.SelectedIndex,
                                    cboEndMinutes.SelectedIndex,
                                     0);
      // 検索処理を呼出す
      reValue = _logInfo.GetAlarmReportLog(checkCameraId, checkAlarmType, startDt, endDt, out _logDataList, out _logCount);
      // Only a successful query fills the list. On any other result the list stays empty and no
      // message is shown.
      if(reValue == 0) {
        MakeListView();
      }

      // The list becomes visible again and the cursor is restored whether or not the query
      // succeeded.
      lvwLogList.Visible = true;
      lblSearching.Visible = false;
      Cursor.Current = current;
    }
    /// <summary>
    /// リストビューの表示を成形
    /// </summary>
    private void MakeListView() {
      ListViewItem lvwRecord;
      string contents;
      // The date format is read from the registry once for the whole list.
      AsDateFormatter formatter = GetAsDateFormatter();
      AsDateTime dateTime;

      // Rows are added in the order the query returns them. btnSearch_Click sorts them afterwards.
      foreach(LogInfoModel rowLog in _logDataList ) {
        lvwRecord = new ListViewItem();
        // ログの発生日時を（設定された）フォーマットで出力
        dateTime = new AsDateTime(rowLog.OutbreakTime, rowLog.TimeZone, rowLog.SummerTimesFlag);
        // The shown time is built from the occurrence time, time zone and summer-time flag, and
        // formatted according to the registry setting.
        lvwRecord.Text = formatter.FormatDateTime(dateTime).ToString();
        // ログ内容
        contents = rowLog.LogContents;
        // For face-matching entries, only the text before the first comma is shown. This also
        // keeps the extra comma-separated detail from adding CSV fields.
        if (rowLog.LogContents.Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg) && rowLog.LogContents.Contains(","))
        {
            // For example, contents "A,B" become "A".
            contents = rowLog.LogContents.Split(',')[0];
        }
        // Sub-items follow the column order: contents, equipment, camera, then the hidden sort key
        // and sequence number, six in all with the date text.
        lvwRecord.SubItems.Add(contents);
        // 機器（録画機器名）
        lvwRecord.SubItems.Add(rowLog.DispEquipmentName);
        // カメラ名（カメラ名）
        lvwRecord.SubItems.Add(rowLog.DispCameraName);
        // ソートキー
        lvwRecord.SubItems.Add( rowLog.SearchDateTime.ToString(SORT_DATE_FORMAT) );
        // ログ通番
        lvwRecord.SubItems.Add(Convert.ToString(rowLog.LogSeq));
        // データを表示部に設定する
        lvwLogList.Items.Add(lvwRecord);
      }
    }

    /// <summary>
    /// 日時フォーマットの作成。
    /// </summary>
    private static AsDateFormatter GetAsDateFormatter() {
      // 表示設定をレジストリから取得
      AsDateFormat dateShowType =  (AsDateFormat)RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("DateFormatSetting");
      // A time setting of 0 selects the formatter created with false. Any other value selects
      // true.
      int timeShowType = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("TimeFormatSetting");
      // フォーマットを作成する
      AsDateFormatter formatter = (timeShowType == 0)
          ? new AsDateFormatter(dateShowType, false)
          : new AsDateFormatter(dateShowType, true);
      return formatter;
    }

    #region 出力用データ作成メソッド
    /// <summary>
    /// 全部保存用の保存データの作成。
    /// csv行数は、メンバ変数_csvLogCountでアクセスできる。
    /// </summary>
    /// <returns></returns>
    private Collection<StringBuilder> CreateCsvCollection() {
      // Built from the full period log fetched in btnSaveAll_Click, not from the filtered list
      // view rows.
      Collection<StringBuilder> csvCollection = new Collection<StringBuilder>();
      
      StringBuilder csvLine;
      // 日付時刻表示設定に基づいた取得
      AsDateFormatter formatter = GetAsDateFormatter();
      AsDateTime dateTime;
        
      // Lines are built from _csvLogDataList as loaded by the last "save all" request. Fields are
      // joined with plain commas and are not quoted.
      if(_csvLogDataList != null) {
        foreach(LogInfoModel rowLog in _csvLogDataList) {
          csvLine = new StringBuilder();
          // 表示設定に合わせて時刻を出力する
          dateTime = new AsDateTime(rowLog.OutbreakTime, rowLog.TimeZone, rowLog.SummerTimesFlag);
          // 日時
          csvLine.Append(formatter.FormatDateTime(dateTime).ToString() );
          // Example line: "date,contents,equipment,camera", with no trailing comma.
          csvLine.Append(",");
          // 内容
          string contents = rowLog.LogContents;
          // The same face-matching cut as in MakeListView, so the saved contents match the screen.
          if (rowLog.LogContents.Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg) && rowLog.LogContents.Contains(","))
          {
              contents = rowLog.LogContents.Split(',')[0];  //CSV出力時、顔照合対応
          }
          csvLine.Append(contents);
          csvLine.Append(",");
          // 機器
          csvLine.Append(rowLog.DispEquipmentName);
          csvLine.Append(",");
          // カメラ
          csvLine.Append(rowLog.DispCameraName);
          // The sort key and sequence number are not written in this format.
          csvCollection.Add(csvLine);
        }
      }
      return csvCollection;
    }
    /// <summary>
    /// 一覧表示の保存用データの作成。
    /// </summary>
    /// <returns></returns>
    private Collection<StringBuilder> CreateCsvCollection(ListView listView) {
      int endIndex;
      int rowIndex;
      System.Text.StringBuilder csvLine;
      Collection<StringBuilder> csvCollection = new Collection<StringBuilder>();

      // This row count is the denominator for the progress percentage in _wpd_DoWork, so it must
      // match the number of lines in _csvData.
      _csvLogCount = listView.Items.Count;

      // Rows are read in the list view's current order.
      foreach(ListViewItem rowItem in listView.Items) {
        csvLine = new StringBuilder();
        //ソートキーなどない方が見やすいので、SubItem数-2で初期化し、ループ時のカウンタで等しくなるところで終了する。
        endIndex = rowItem.SubItems.Count - 2;
        // endIndex is the sub-item count minus 2. With six sub-items, the loop stops after four
        // fields, so the hidden sort key and sequence number are left out.
        rowIndex = 0;
        foreach(ListViewItem.ListViewSubItem rowSubItem in rowItem.SubItems) {
          // This compares against the first sub-item so the comma goes before every field except
          // the first. Example output: "date,contents,equipment,camera".
          if( !(rowSubItem.Equals(rowItem.SubItems[0])) ) {
            csvLine.Append(",");
          }
          csvLine.Append(rowSubItem.Text);
          rowIndex ++;
          // The loop stops once the number of fields written reaches endIndex.
          if( endIndex.Equals(rowIndex)) {
            break;
          }
        }
        csvCollection.Add(csvLine);
      }
      return csvCollection;
    }
    #endregion
    /// <summary>
    /// [終了処理]
    /// リソースを解放します。
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(
      bool disposing) { 
        // _logInfo is released with the form and set to null, so a repeated Dispose skips it.
        if(disposing && (_logInfo != null) ) {
          // LogInfo is disposed only when disposing is true, and before the form's own resources.
          _logInfo.Dispose();
          _logInfo = null;
        }
      if(disposing && components != null)
        components.Dispose();
      // base.Dispose runs last and also disposes the form's child controls.
      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.GroupBox grpiVMD;
    private System.Windows.Forms.CheckBox chkRetentionDetect;
    private System.Windows.Forms.CheckBox chkMotionDetect;
    private System.Windows.Forms.CheckBox chkInterferenceDetect;
    private System.Windows.Forms.CheckBox chkDirectionDetect;
    private System.Windows.Forms.CheckBox chkLeftDetect;
    private System.Windows.Forms.CheckBox chkiVMDTerminalAlarm;
    private System.Windows.Forms.Label lblColon2;
    private System.Windows.Forms.Label lblColon1;
    private System.Windows.Forms.Label lblText;
    private System.Windows.Forms.ComboBox cboText;
    private System.Windows.Forms.Label lblEventSearchResultCount;
    private System.Windows.Forms.Button btnEventSearchCancel;
    private System.Windows.Forms.ListView lvwEventSearchResult;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.ColumnHeader columnHeader5;
    private System.Windows.Forms.GroupBox grbEventSearchSeparator;
    private System.Windows.Forms.Button btnEventSearchStart;
    private System.Windows.Forms.ComboBox cboEventSearchToMinute;
    private System.Windows.Forms.ComboBox cboEventSearchToHour;
    private System.Windows.Forms.ComboBox cboEventSearchFromMinute;
    private System.Windows.Forms.ComboBox cboEventSearchFromHour;
    private System.Windows.Forms.DateTimePicker dtpEventSearchToDate;
    private System.Windows.Forms.DateTimePicker dtpEventSearchFromDate;
    private System.Windows.Forms.Label lblEventSearchToTime;
    private System.Windows.Forms.Label lblEventSearchFromTime;
    private System.Windows.Forms.GroupBox grpEvent;
    private System.Windows.Forms.CheckBox chkLoss;
    private System.Windows.Forms.CheckBox chkVmd;
    private System.Windows.Forms.CheckBox chkSchedule;
    private System.Windows.Forms.CheckBox chkManual;
    private System.Windows.Forms.CheckBox chkEmergency;
    private System.Windows.Forms.CheckBox chkCommandAlarm;
    private System.Windows.Forms.CheckBox chkTerminalAlarm;
    private System.Windows.Forms.CheckBox chkSdMemory;
    private System.Windows.Forms.CheckBox chkSiteAlarm;
    private System.Windows.Forms.GroupBox grpEventSearchTarget;
    private System.Windows.Forms.TreeView tvwEventSearchEquipmentUnit;
    private System.Windows.Forms.ListView lvwEventSearchGroupUnit;
    private System.Windows.Forms.ColumnHeader columnHeader6;
    private System.Windows.Forms.ListView lvwEventSearchMapUnit;
    private System.Windows.Forms.ColumnHeader columnHeader7;
    private System.Windows.Forms.RadioButton rboEventSearchMapUnit;
    private System.Windows.Forms.RadioButton rboEventSearchGroupUnit;
    private System.Windows.Forms.RadioButton rboEventSearchRecorderUnit;
    private System.Windows.Forms.Panel pnlEventSearch;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button btnSaveAll;
    /// <summary>
    /// Result list. Each row has six sub-items, four of them shown as columns.
    /// </summary>
    private System.Windows.Forms.ListView lvwLogList;
    private System.Windows.Forms.ColumnHeader columnHeader8;
    private System.Windows.Forms.ColumnHeader columnHeader9;
    private System.Windows.Forms.ColumnHeader columnHeader10;
    private System.Windows.Forms.ColumnHeader columnHeader11;
    private System.Windows.Forms.ColumnHeader columnHeader12;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Button btnSearch;
    /// <summary>
    /// The minute combos hold 60 items and the hour combos 24. In each, the selected index is the
    /// value.
    /// </summary>
    private System.Windows.Forms.ComboBox cboEndMinutes;
    private System.Windows.Forms.ComboBox cboEndTime;
    private System.Windows.Forms.ComboBox cboStartMinutes;
    private System.Windows.Forms.ComboBox cboStartTime;
    /// <summary>
    /// Only the date part of these pickers is used. Their MinDate and MaxDate are the bounds
    /// checked in SetDisplayDateTimeNow.
    /// </summary>
    private System.Windows.Forms.DateTimePicker dtpEndMonth;
    private System.Windows.Forms.DateTimePicker dtpStartMonth;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.CheckBox cbVMD;
    private System.Windows.Forms.CheckBox cbCommandAlarm;
    private System.Windows.Forms.CheckBox cbTerminalAlarm;
    private System.Windows.Forms.CheckBox cbSiteAlarm;
    private System.Windows.Forms.GroupBox groupBox4;
    /// <summary>
    /// Check-box tree of equipment and cameras. Its top-level nodes decide whether Search is
    /// enabled.
    /// </summary>
    private System.Windows.Forms.TreeView tvwAlarmReportEquipmentUnit;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Button btnSaveList;
    private System.Windows.Forms.Label label7;
    /// <summary>
    /// Shared by both save buttons. Its FileOk handler stores the path the worker writes to.
    /// </summary>
    private System.Windows.Forms.SaveFileDialog saveDialog;
    /// <summary>
    /// Shown in place of the list while DispLogData waits for the query.
    /// </summary>
    private System.Windows.Forms.Label lblSearching;
    /// <summary>
    /// Fifth alarm-type box. When checked, it adds the face-matching filter string.
    /// </summary>
    private System.Windows.Forms.CheckBox cbFaceAlarm;

    /// <summary>
    /// フォームデザインを初期化量する
    /// </summary>
    /// <returns></returns>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof(AlarmReportForm));
      this.grpiVMD = new System.Windows.Forms.GroupBox();
      this.chkRetentionDetect = new System.Windows.Forms.CheckBox();
      this.chkMotionDetect = new System.Windows.Forms.CheckBox();
      this.chkInterferenceDetect = new System.Windows.Forms.CheckBox();
      this.chkDirectionDetect = new System.Windows.Forms.CheckBox();
      this.chkLeftDetect = new System.Windows.Forms.CheckBox();
      this.chkiVMDTerminalAlarm = new System.Windows.Forms.CheckBox();
      this.lblColon2 = new System.Windows.Forms.Label();
      this.lblColon1 = new System.Windows.Forms.Label();
      this.lblText = new System.Windows.Forms.Label();
      this.cboText = new System.Windows.Forms.ComboBox();
      this.lblEventSearchResultCount = new System.Windows.Forms.Label();
      this.btnEventSearchCancel = new System.Windows.Forms.Button();
      this.lvwEventSearchResult = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
      this.grbEventSearchSeparator = new System.Windows.Forms.GroupBox();
      this.btnEventSearchStart = new System.Windows.Forms.Button();
      this.cboEventSearchToMinute = new System.Windows.Forms.ComboBox();
      this.cboEventSearchToHour = new System.Windows.Forms.ComboBox();
      this.cboEventSearchFromMinute = new System.Windows.Forms.ComboBox();
      this.cboEventSearchFromHour = new System.Windows.Forms.ComboBox();
      this.dtpEventSearchToDate = new System.Windows.Forms.DateTimePicker();
      this.dtpEventSearchFromDate = new System.Windows.Forms.DateTimePicker();
      this.lblEventSearchToTime = new System.Windows.Forms.Label();
      this.lblEventSearchFromTime = new System.Windows.Forms.Label();
      this.grpEvent = new System.Windows.Forms.GroupBox();
      this.chkLoss = new System.Windows.Forms.CheckBox();
      this.chkVmd = new System.Windows.Forms.CheckBox();
      this.chkSchedule = new System.Windows.Forms.CheckBox();
      this.chkManual = new System.Windows.Forms.CheckBox();
      this.chkEmergency = new System.Windows.Forms.CheckBox();
      this.chkCommandAlarm = new System.Windows.Forms.CheckBox();
      this.chkTerminalAlarm = new System.Windows.Forms.CheckBox();
      this.chkSdMemory = new System.Windows.Forms.CheckBox();
      this.chkSiteAlarm = new System.Windows.Forms.CheckBox();
      this.grpEventSearchTarget = new System.Windows.Forms.GroupBox();
      this.tvwEventSearchEquipmentUnit = new System.Windows.Forms.TreeView();
      this.lvwEventSearchGroupUnit = new System.Windows.Forms.ListView();
      this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
      this.lvwEventSearchMapUnit = new System.Windows.Forms.ListView();
      this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
      this.rboEventSearchMapUnit = new System.Windows.Forms.RadioButton();
      this.rboEventSearchGroupUnit = new System.Windows.Forms.RadioButton();
      this.rboEventSearchRecorderUnit = new System.Windows.Forms.RadioButton();
      this.pnlEventSearch = new System.Windows.Forms.Panel();
      this.lblSearching = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.btnSaveList = new System.Windows.Forms.Button();
      this.label3 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.btnSaveAll = new System.Windows.Forms.Button();
      this.lvwLogList = new System.Windows.Forms.ListView();
      this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.btnSearch = new System.Windows.Forms.Button();
      this.cboEndMinutes = new System.Windows.Forms.ComboBox();
      this.cboEndTime = new System.Windows.Forms.ComboBox();
      this.cboStartMinutes = new System.Windows.Forms.ComboBox();
      this.cboStartTime = new System.Windows.Forms.ComboBox();
      this.dtpEndMonth = new System.Windows.Forms.DateTimePicker();
      this.dtpStartMonth = new System.Windows.Forms.DateTimePicker();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.cbFaceAlarm = new System.Windows.Forms.CheckBox(); //@顔認証対応
      this.cbVMD = new System.Windows.Forms.CheckBox();
      this.cbCommandAlarm = new System.Windows.Forms.CheckBox();
      this.cbTerminalAlarm = new System.Windows.Forms.CheckBox();
      this.cbSiteAlarm = new System.Windows.Forms.CheckBox();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.tvwAlarmReportEquipmentUnit = new System.Windows.Forms.TreeView();
      this.saveDialog = new System.Windows.Forms.SaveFileDialog();
      this.grpiVMD.SuspendLayout();
      this.grpEvent.SuspendLayout();
      this.grpEventSearchTarget.SuspendLayout();
      this.pnlEventSearch.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpiVMD
      // 
      this.grpiVMD.Controls.Add(this.chkRetentionDetect);
      this.grpiVMD.Controls.Add(this.chkMotionDetect);
      this.grpiVMD.Controls.Add(this.chkInterferenceDetect);
      this.grpiVMD.Controls.Add(this.chkDirectionDetect);
      this.grpiVMD.Controls.Add(this.chkLeftDetect);
      this.grpiVMD.Controls.Add(this.chkiVMDTerminalAlarm);
      resources.ApplyResources(this.grpiVMD, "grpiVMD");
      this.grpiVMD.ForeColor = System.Drawing.Color.White;
      this.grpiVMD.Name = "grpiVMD";
      this.grpiVMD.TabStop = false;
      // 
      // chkRetentionDetect
      // 
      resources.ApplyResources(this.chkRetentionDetect, "chkRetentionDetect");
      this.chkRetentionDetect.Checked = true;
      this.chkRetentionDetect.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkRetentionDetect.Name = "chkRetentionDetect";
      this.chkRetentionDetect.Tag = "5";
      this.chkRetentionDetect.UseVisualStyleBackColor = true;
      // 
      // chkMotionDetect
      // 
      resources.ApplyResources(this.chkMotionDetect, "chkMotionDetect");
      this.chkMotionDetect.Checked = true;
      this.chkMotionDetect.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkMotionDetect.Name = "chkMotionDetect";
      this.chkMotionDetect.Tag = "4";
      this.chkMotionDetect.UseVisualStyleBackColor = true;
      // 
      // chkInterferenceDetect
      // 
      resources.ApplyResources(this.chkInterferenceDetect, "chkInterferenceDetect");
      this.chkInterferenceDetect.Checked = true;
      this.chkInterferenceDetect.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkInterferenceDetect.Name = "chkInterferenceDetect";
      this.chkInterferenceDetect.Tag = "3";
      this.chkInterferenceDetect.UseVisualStyleBackColor = true;
      // 
      // chkDirectionDetect
      // 
      resources.ApplyResources(this.chkDirectionDetect, "chkDirectionDetect");
      this.chkDirectionDetect.Checked = true;
      this.chkDirectionDetect.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkDirectionDetect.Name = "chkDirectionDetect";
      this.chkDirectionDetect.Tag = "2";
      this.chkDirectionDetect.UseVisualStyleBackColor = true;
      // 
      // chkLeftDetect
      // 
      resources.ApplyResources(this.chkLeftDetect, "chkLeftDetect");
      this.chkLeftDetect.Checked = true;
      this.chkLeftDetect.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkLeftDetect.Name = "chkLeftDetect";
      this.chkLeftDetect.Tag = "1";
      this.chkLeftDetect.UseVisualStyleBackColor = true;
      // 
      // chkiVMDTerminalAlarm
      // 
      resources.ApplyResources(this.chkiVMDTerminalAlarm, "chkiVMDTerminalAlarm");
      this.chkiVMDTerminalAlarm.Checked = true;
      this.chkiVMDTerminalAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkiVMDTerminalAlarm.Name = "chkiVMDTerminalAlarm";
      this.chkiVMDTerminalAlarm.Tag = "0";
      this.chkiVMDTerminalAlarm.UseVisualStyleBackColor = true;
      // 
      // lblColon2
      // 
      resources.ApplyResources(this.lblColon2, "lblColon2");
      this.lblColon2.ForeColor = System.Drawing.Color.White;
      this.lblColon2.Name = "lblColon2";
      // 
      // lblColon1
      // 
      resources.ApplyResources(this.lblColon1, "lblColon1");
      this.lblColon1.ForeColor = System.Drawing.Color.White;
      this.lblColon1.Name = "lblColon1";
      // 
      // lblText
      // 
      resources.ApplyResources(this.lblText, "lblText");
      this.lblText.ForeColor = System.Drawing.Color.White;
      this.lblText.Name = "lblText";
      // 
      // cboText
      // 
      this.cboText.BackColor = System.Drawing.SystemColors.Window;
      this.cboText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cboText, "cboText");
      this.cboText.FormattingEnabled = true;
      this.cboText.Items.AddRange(new object[] {
            resources.GetString("cboText.Items"),
            resources.GetString("cboText.Items1"),
            resources.GetString("cboText.Items2")});
      this.cboText.Name = "cboText";
      // 
      // lblEventSearchResultCount
      // 
      resources.ApplyResources(this.lblEventSearchResultCount, "lblEventSearchResultCount");
      this.lblEventSearchResultCount.ForeColor = System.Drawing.Color.White;
      this.lblEventSearchResultCount.Name = "lblEventSearchResultCount";
      // 
      // btnEventSearchCancel
      // 
      this.btnEventSearchCancel.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.btnEventSearchCancel, "btnEventSearchCancel");
      this.btnEventSearchCancel.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnEventSearchCancel.Name = "btnEventSearchCancel";
      this.btnEventSearchCancel.UseVisualStyleBackColor = false;
      // 
      // lvwEventSearchResult
      // 
      resources.ApplyResources(this.lvwEventSearchResult, "lvwEventSearchResult");
      this.lvwEventSearchResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
      this.lvwEventSearchResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
      this.lvwEventSearchResult.ForeColor = System.Drawing.Color.Black;
      this.lvwEventSearchResult.FullRowSelect = true;
      this.lvwEventSearchResult.MultiSelect = false;
      this.lvwEventSearchResult.Name = "lvwEventSearchResult";
      this.lvwEventSearchResult.UseCompatibleStateImageBehavior = false;
      this.lvwEventSearchResult.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader1
      // 
      resources.ApplyResources(this.columnHeader1, "columnHeader1");
      // 
      // columnHeader2
      // 
      resources.ApplyResources(this.columnHeader2, "columnHeader2");
      // 
      // columnHeader3
      // 
      resources.ApplyResources(this.columnHeader3, "columnHeader3");
      // 
      // columnHeader4
      // 
      resources.ApplyResources(this.columnHeader4, "columnHeader4");
      // 
      // columnHeader5
      // 
      resources.ApplyResources(this.columnHeader5, "columnHeader5");
      // 
      // grbEventSearchSeparator
      // 
      this.grbEventSearchSeparator.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.grbEventSearchSeparator, "grbEventSearchSeparator");
      this.grbEventSearchSeparator.Name = "grbEventSearchSeparator";
      this.grbEventSearchSeparator.TabStop = false;
      // 
      // btnEventSearchStart
      // 
      this.btnEventSearchStart.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.btnEventSearchStart, "btnEventSearchStart");
      this.btnEventSearchStart.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnEventSearchStart.Name = "btnEventSearchStart";
      this.btnEventSearchStart.UseVisualStyleBackColor = false;
      // 
      // cboEventSearchToMinute
      // 
      this.cboEventSearchToMinute.BackColor = System.Drawing.SystemColors.Window;
      this.cboEventSearchToMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cboEventSearchToMinute, "cboEventSearchToMinute");
      this.cboEventSearchToMinute.FormattingEnabled = true;
      this.cboEventSearchToMinute.Name = "cboEventSearchToMinute";
      // 
      // cboEventSearchToHour
      // 
      this.cboEventSearchToHour.BackColor = System.Drawing.SystemColors.Window;
      this.cboEventSearchToHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cboEventSearchToHour, "cboEventSearchToHour");
      this.cboEventSearchToHour.FormattingEnabled = true;
      this.cboEventSearchToHour.Name = "cboEventSearchToHour";
      // 
      // cboEventSearchFromMinute
      // 
      this.cboEventSearchFromMinute.BackColor = System.Drawing.SystemColors.Window;
      this.cboEventSearchFromMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cboEventSearchFromMinute, "cboEventSearchFromMinute");
      this.cboEventSearchFromMinute.FormattingEnabled = true;
      this.cboEventSearchFromMinute.Name = "cboEventSearchFromMinute";
      // 
      // cboEventSearchFromHour
      // 
      this.cboEventSearchFromHour.BackColor = System.Drawing.SystemColors.Window;
      this.cboEventSearchFromHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cboEventSearchFromHour, "cboEventSearchFromHour");
      this.cboEventSearchFromHour.FormattingEnabled = true;
      this.cboEventSearchFromHour.Name = "cboEventSearchFromHour";
      // 
      // dtpEventSearchToDate
      // 
      resources.ApplyResources(this.dtpEventSearchToDate, "dtpEventSearchToDate");
      this.dtpEventSearchToDate.CalendarMonthBackground = System.Drawing.Color.White;
      this.dtpEventSearchToDate.CalendarTitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(118)))));
      this.dtpEventSearchToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpEventSearchToDate.MaxDate = new System.DateTime(2034, 12, 31, 23, 59, 59, 0);
      this.dtpEventSearchToDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
      this.dtpEventSearchToDate.Name = "dtpEventSearchToDate";
      this.dtpEventSearchToDate.Value = new System.DateTime(2006, 8, 18, 0, 0, 0, 0);
      // 
      // dtpEventSearchFromDate
      // 
      resources.ApplyResources(this.dtpEventSearchFromDate, "dtpEventSearchFromDate");
      this.dtpEventSearchFromDate.CalendarMonthBackground = System.Drawing.Color.White;
      this.dtpEventSearchFromDate.CalendarTitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(118)))));
      this.dtpEventSearchFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpEventSearchFromDate.MaxDate = new System.DateTime(2034, 12, 31, 23, 59, 59, 0);
      this.dtpEventSearchFromDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
      this.dtpEventSearchFromDate.Name = "dtpEventSearchFromDate";
      this.dtpEventSearchFromDate.Value = new System.DateTime(2006, 8, 18, 0, 0, 0, 0);
      // 
      // lblEventSearchToTime
      // 
      resources.ApplyResources(this.lblEventSearchToTime, "lblEventSearchToTime");
      this.lblEventSearchToTime.ForeColor = System.Drawing.Color.White;
      this.lblEventSearchToTime.Name = "lblEventSearchToTime";
      // 
      // lblEventSearchFromTime
      // 
      resources.ApplyResources(this.lblEventSearchFromTime, "lblEventSearchFromTime");
      this.lblEventSearchFromTime.ForeColor = System.Drawing.Color.White;
      this.lblEventSearchFromTime.Name = "lblEventSearchFromTime";
      // 
      // grpEvent
      // 
      this.grpEvent.Controls.Add(this.chkLoss);
      this.grpEvent.Controls.Add(this.chkVmd);
      this.grpEvent.Controls.Add(this.chkSchedule);
      this.grpEvent.Controls.Add(this.chkManual);
      this.grpEvent.Controls.Add(this.chkEmergency);
      this.grpEvent.Controls.Add(this.chkCommandAlarm);
      this.grpEvent.Controls.Add(this.chkTerminalAlarm);
      this.grpEvent.Controls.Add(this.chkSdMemory);
      this.grpEvent.Controls.Add(this.chkSiteAlarm);
      resources.ApplyResources(this.grpEvent, "grpEvent");
      this.grpEvent.ForeColor = System.Drawing.Color.White;
      this.grpEvent.Name = "grpEvent";
      this.grpEvent.TabStop = false;
      // 
      // chkLoss
      // 
      resources.ApplyResources(this.chkLoss, "chkLoss");
      this.chkLoss.Checked = true;
      this.chkLoss.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkLoss.Name = "chkLoss";
      this.chkLoss.Tag = "7";
      this.chkLoss.UseVisualStyleBackColor = true;
      // 
      // chkVmd
      // 
      resources.ApplyResources(this.chkVmd, "chkVmd");
      this.chkVmd.Checked = true;
      this.chkVmd.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkVmd.Name = "chkVmd";
      this.chkVmd.Tag = "6";
      this.chkVmd.UseVisualStyleBackColor = true;
      // 
      // chkSchedule
      // 
      resources.ApplyResources(this.chkSchedule, "chkSchedule");
      this.chkSchedule.Checked = true;
      this.chkSchedule.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkSchedule.Name = "chkSchedule";
      this.chkSchedule.Tag = "1";
      this.chkSchedule.UseVisualStyleBackColor = true;
      // 
      // chkManual
      // 
      resources.ApplyResources(this.chkManual, "chkManual");
      this.chkManual.Checked = true;
      this.chkManual.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkManual.Name = "chkManual";
      this.chkManual.Tag = "0";
      this.chkManual.UseVisualStyleBackColor = true;
      // 
      // chkEmergency
      // 
      resources.ApplyResources(this.chkEmergency, "chkEmergency");
      this.chkEmergency.Checked = true;
      this.chkEmergency.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEmergency.Name = "chkEmergency";
      this.chkEmergency.Tag = "2";
      this.chkEmergency.UseVisualStyleBackColor = true;
      // 
      // chkCommandAlarm
      // 
      resources.ApplyResources(this.chkCommandAlarm, "chkCommandAlarm");
      this.chkCommandAlarm.Checked = true;
      this.chkCommandAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkCommandAlarm.Name = "chkCommandAlarm";
      this.chkCommandAlarm.Tag = "5";
      this.chkCommandAlarm.UseVisualStyleBackColor = true;
      // 
      // chkTerminalAlarm
      // 
      resources.ApplyResources(this.chkTerminalAlarm, "chkTerminalAlarm");
      this.chkTerminalAlarm.Checked = true;
      this.chkTerminalAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkTerminalAlarm.Name = "chkTerminalAlarm";
      this.chkTerminalAlarm.Tag = "4";
      this.chkTerminalAlarm.UseVisualStyleBackColor = true;
      // 
      // chkSdMemory
      // 
      resources.ApplyResources(this.chkSdMemory, "chkSdMemory");
      this.chkSdMemory.Name = "chkSdMemory";
      this.chkSdMemory.Tag = "8";
      this.chkSdMemory.UseVisualStyleBackColor = true;
      // 
      // chkSiteAlarm
      // 
      resources.ApplyResources(this.chkSiteAlarm, "chkSiteAlarm");
      this.chkSiteAlarm.Checked = true;
      this.chkSiteAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkSiteAlarm.Name = "chkSiteAlarm";
      this.chkSiteAlarm.Tag = "3";
      this.chkSiteAlarm.UseVisualStyleBackColor = true;
      // 
      // grpEventSearchTarget
      // 
      this.grpEventSearchTarget.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
      this.grpEventSearchTarget.Controls.Add(this.tvwEventSearchEquipmentUnit);
      this.grpEventSearchTarget.Controls.Add(this.lvwEventSearchGroupUnit);
      this.grpEventSearchTarget.Controls.Add(this.lvwEventSearchMapUnit);
      this.grpEventSearchTarget.Controls.Add(this.rboEventSearchMapUnit);
      this.grpEventSearchTarget.Controls.Add(this.rboEventSearchGroupUnit);
      this.grpEventSearchTarget.Controls.Add(this.rboEventSearchRecorderUnit);
      resources.ApplyResources(this.grpEventSearchTarget, "grpEventSearchTarget");
      this.grpEventSearchTarget.ForeColor = System.Drawing.Color.White;
      this.grpEventSearchTarget.Name = "grpEventSearchTarget";
      this.grpEventSearchTarget.TabStop = false;
      // 
      // tvwEventSearchEquipmentUnit
      // 
      this.tvwEventSearchEquipmentUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
      this.tvwEventSearchEquipmentUnit.CheckBoxes = true;
      resources.ApplyResources(this.tvwEventSearchEquipmentUnit, "tvwEventSearchEquipmentUnit");
      this.tvwEventSearchEquipmentUnit.ForeColor = System.Drawing.Color.White;
      this.tvwEventSearchEquipmentUnit.LineColor = System.Drawing.Color.Empty;
      this.tvwEventSearchEquipmentUnit.Name = "tvwEventSearchEquipmentUnit";
      // 
      // lvwEventSearchGroupUnit
      // 
      this.lvwEventSearchGroupUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
      this.lvwEventSearchGroupUnit.CheckBoxes = true;
      this.lvwEventSearchGroupUnit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6});
      resources.ApplyResources(this.lvwEventSearchGroupUnit, "lvwEventSearchGroupUnit");
      this.lvwEventSearchGroupUnit.ForeColor = System.Drawing.Color.White;
      this.lvwEventSearchGroupUnit.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.lvwEventSearchGroupUnit.Name = "lvwEventSearchGroupUnit";
      this.lvwEventSearchGroupUnit.UseCompatibleStateImageBehavior = false;
      this.lvwEventSearchGroupUnit.View = System.Windows.Forms.View.Details;
      // 
      // lvwEventSearchMapUnit
      // 
      this.lvwEventSearchMapUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
      this.lvwEventSearchMapUnit.CheckBoxes = true;
      this.lvwEventSearchMapUnit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7});
      resources.ApplyResources(this.lvwEventSearchMapUnit, "lvwEventSearchMapUnit");
      this.lvwEventSearchMapUnit.ForeColor = System.Drawing.Color.White;
      this.lvwEventSearchMapUnit.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.lvwEventSearchMapUnit.Name = "lvwEventSearchMapUnit";
      this.lvwEventSearchMapUnit.UseCompatibleStateImageBehavior = false;
      this.lvwEventSearchMapUnit.View = System.Windows.Forms.View.Details;
      // 
      // rboEventSearchMapUnit
      // 
      resources.ApplyResources(this.rboEventSearchMapUnit, "rboEventSearchMapUnit");
      this.rboEventSearchMapUnit.Name = "rboEventSearchMapUnit";
      this.rboEventSearchMapUnit.Tag = "2";
      this.rboEventSearchMapUnit.UseVisualStyleBackColor = true;
      // 
      // rboEventSearchGroupUnit
      // 
      resources.ApplyResources(this.rboEventSearchGroupUnit, "rboEventSearchGroupUnit");
      this.rboEventSearchGroupUnit.Name = "rboEventSearchGroupUnit";
      this.rboEventSearchGroupUnit.Tag = "1";
      this.rboEventSearchGroupUnit.UseVisualStyleBackColor = true;
      // 
      // rboEventSearchRecorderUnit
      // 
      resources.ApplyResources(this.rboEventSearchRecorderUnit, "rboEventSearchRecorderUnit");
      this.rboEventSearchRecorderUnit.Checked = true;
      this.rboEventSearchRecorderUnit.Name = "rboEventSearchRecorderUnit";
      this.rboEventSearchRecorderUnit.TabStop = true;
      this.rboEventSearchRecorderUnit.Tag = "0";
      this.rboEventSearchRecorderUnit.UseVisualStyleBackColor = true;
      // 
      // pnlEventSearch
      // 
      this.pnlEventSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
      this.pnlEventSearch.Controls.Add(this.lblSearching);
      this.pnlEventSearch.Controls.Add(this.label7);
      this.pnlEventSearch.Controls.Add(this.btnSaveList);
      this.pnlEventSearch.Controls.Add(this.label3);
      this.pnlEventSearch.Controls.Add(this.label1);
      this.pnlEventSearch.Controls.Add(this.label2);
      this.pnlEventSearch.Controls.Add(this.btnSaveAll);
      this.pnlEventSearch.Controls.Add(this.lvwLogList);
      this.pnlEventSearch.Controls.Add(this.groupBox2);
      this.pnlEventSearch.Controls.Add(this.btnSearch);
      this.pnlEventSearch.Controls.Add(this.cboEndMinutes);
      this.pnlEventSearch.Controls.Add(this.cboEndTime);
      this.pnlEventSearch.Controls.Add(this.cboStartMinutes);
      this.pnlEventSearch.Controls.Add(this.cboStartTime);
      this.pnlEventSearch.Controls.Add(this.dtpEndMonth);
      this.pnlEventSearch.Controls.Add(this.dtpStartMonth);
      this.pnlEventSearch.Controls.Add(this.label5);
      this.pnlEventSearch.Controls.Add(this.label6);
      this.pnlEventSearch.Controls.Add(this.groupBox3);
      this.pnlEventSearch.Controls.Add(this.groupBox4);
      resources.ApplyResources(this.pnlEventSearch, "pnlEventSearch");
      this.pnlEventSearch.Name = "pnlEventSearch";
      // 
      // lblSearching
      // 
      resources.ApplyResources(this.lblSearching, "lblSearching");
      this.lblSearching.ForeColor = System.Drawing.SystemColors.ControlLightLight;
      this.lblSearching.Name = "lblSearching";
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.ForeColor = System.Drawing.Color.White;
      this.label7.Name = "label7";
      // 
      // btnSaveList
      // 
      this.btnSaveList.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.btnSaveList, "btnSaveList");
      this.btnSaveList.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnSaveList.Name = "btnSaveList";
      this.btnSaveList.UseVisualStyleBackColor = false;
      this.btnSaveList.Click += new System.EventHandler(this.btnSaveList_Click);
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.ForeColor = System.Drawing.Color.White;
      this.label3.Name = "label3";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.ForeColor = System.Drawing.Color.White;
      this.label1.Name = "label1";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.ForeColor = System.Drawing.Color.White;
      this.label2.Name = "label2";
      // 
      // btnSaveAll
      // 
      this.btnSaveAll.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.btnSaveAll, "btnSaveAll");
      this.btnSaveAll.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnSaveAll.Name = "btnSaveAll";
      this.btnSaveAll.UseVisualStyleBackColor = false;
      this.btnSaveAll.Click += new System.EventHandler(this.btnSaveAll_Click);
      // 
      // lvwLogList
      // 
      resources.ApplyResources(this.lvwLogList, "lvwLogList");
      this.lvwLogList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
      this.lvwLogList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
      this.lvwLogList.ForeColor = System.Drawing.Color.Black;
      this.lvwLogList.FullRowSelect = true;
      this.lvwLogList.MultiSelect = false;
      this.lvwLogList.Name = "lvwLogList";
      this.lvwLogList.UseCompatibleStateImageBehavior = false;
      this.lvwLogList.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader8
      // 
      resources.ApplyResources(this.columnHeader8, "columnHeader8");
      // 
      // columnHeader9
      // 
      resources.ApplyResources(this.columnHeader9, "columnHeader9");
      // 
      // columnHeader10
      // 
      resources.ApplyResources(this.columnHeader10, "columnHeader10");
      // 
      // columnHeader11
      // 
      resources.ApplyResources(this.columnHeader11, "columnHeader11");
      // 
      // columnHeader12
      // 
      resources.ApplyResources(this.columnHeader12, "columnHeader12");
      // 
      // groupBox2
      // 
      this.groupBox2.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // btnSearch
      // 
      this.btnSearch.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.btnSearch, "btnSearch");
      this.btnSearch.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnSearch.Name = "btnSearch";
      this.btnSearch.UseVisualStyleBackColor = false;
      this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
      // 
      // cboEndMinutes
      // 
      this.cboEndMinutes.BackColor = System.Drawing.SystemColors.Window;
      this.cboEndMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cboEndMinutes, "cboEndMinutes");
      this.cboEndMinutes.FormattingEnabled = true;
      this.cboEndMinutes.Name = "cboEndMinutes";
      this.cboEndMinutes.SelectedIndexChanged += new System.EventHandler(this.ChangedSearchDateTime);
      // 
      // cboEndTime
      // 
      this.cboEndTime.BackColor = System.Drawing.SystemColors.Window;
      this.cboEndTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cboEndTime, "cboEndTime");
      this.cboEndTime.FormattingEnabled = true;
      this.cboEndTime.Name = "cboEndTime";
      this.cboEndTime.SelectedIndexChanged += new System.EventHandler(this.ChangedSearchDateTime);
      // 
      // cboStartMinutes
      // 
      this.cboStartMinutes.BackColor = System.Drawing.SystemColors.Window;
      this.cboStartMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cboStartMinutes, "cboStartMinutes");
      this.cboStartMinutes.FormattingEnabled = true;
      this.cboStartMinutes.Name = "cboStartMinutes";
      this.cboStartMinutes.SelectedIndexChanged += new System.EventHandler(this.ChangedSearchDateTime);
      // 
      // cboStartTime
      // 
      this.cboStartTime.BackColor = System.Drawing.SystemColors.Window;
      this.cboStartTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cboStartTime, "cboStartTime");
      this.cboStartTime.FormattingEnabled = true;
      this.cboStartTime.Name = "cboStartTime";
      this.cboStartTime.SelectedIndexChanged += new System.EventHandler(this.ChangedSearchDateTime);
      // 
      // dtpEndMonth
      // 
      resources.ApplyResources(this.dtpEndMonth, "dtpEndMonth");
      this.dtpEndMonth.CalendarMonthBackground = System.Drawing.Color.White;
      this.dtpEndMonth.CalendarTitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(118)))));
      this.dtpEndMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpEndMonth.MaxDate = new System.DateTime(2034, 12, 31, 23, 59, 59, 0);
      this.dtpEndMonth.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
      this.dtpEndMonth.Name = "dtpEndMonth";
      this.dtpEndMonth.Value = new System.DateTime(2006, 8, 18, 0, 0, 0, 0);
      this.dtpEndMonth.ValueChanged += new System.EventHandler(this.ChangedSearchDateTime);
      // 
      // dtpStartMonth
      // 
      resources.ApplyResources(this.dtpStartMonth, "dtpStartMonth");
      this.dtpStartMonth.CalendarMonthBackground = System.Drawing.Color.White;
      this.dtpStartMonth.CalendarTitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(118)))));
      this.dtpStartMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpStartMonth.MaxDate = new System.DateTime(2034, 12, 31, 23, 59, 59, 0);
      this.dtpStartMonth.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
      this.dtpStartMonth.Name = "dtpStartMonth";
      this.dtpStartMonth.Value = new System.DateTime(2006, 8, 18, 0, 0, 0, 0);
      this.dtpStartMonth.ValueChanged += new System.EventHandler(this.ChangedSearchDateTime);
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.ForeColor = System.Drawing.Color.White;
      this.label5.Name = "label5";
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.ForeColor = System.Drawing.Color.White;
      this.label6.Name = "label6";
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.cbFaceAlarm);
      this.groupBox3.Controls.Add(this.cbVMD);
      this.groupBox3.Controls.Add(this.cbCommandAlarm);
      this.groupBox3.Controls.Add(this.cbTerminalAlarm);
      this.groupBox3.Controls.Add(this.cbSiteAlarm);
      resources.ApplyResources(this.groupBox3, "groupBox3");
      this.groupBox3.ForeColor = System.Drawing.Color.White;
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.TabStop = false;
      // 
      // cbFaceAlarm
      // 
      resources.ApplyResources(this.cbFaceAlarm, "cbFaceAlarm");
      this.cbFaceAlarm.Checked = true;
      this.cbFaceAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFaceAlarm.Name = "cbFaceAlarm";
      this.cbFaceAlarm.Tag = "6";
      this.cbFaceAlarm.UseVisualStyleBackColor = true;
      this.cbFaceAlarm.CheckedChanged += new System.EventHandler(this.CheckedChangedAlarmType);
      // 
      // cbVMD
      // 
      resources.ApplyResources(this.cbVMD, "cbVMD");
      this.cbVMD.Checked = true;
      this.cbVMD.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbVMD.Name = "cbVMD";
      this.cbVMD.Tag = "6";
      this.cbVMD.UseVisualStyleBackColor = true;
      this.cbVMD.CheckedChanged += new System.EventHandler(this.CheckedChangedAlarmType);
      // 
      // cbCommandAlarm
      // 
      resources.ApplyResources(this.cbCommandAlarm, "cbCommandAlarm");
      this.cbCommandAlarm.Checked = true;
      this.cbCommandAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbCommandAlarm.Name = "cbCommandAlarm";
      this.cbCommandAlarm.Tag = "5";
      this.cbCommandAlarm.UseVisualStyleBackColor = true;
      this.cbCommandAlarm.CheckedChanged += new System.EventHandler(this.CheckedChangedAlarmType);
      // 
      // cbTerminalAlarm
      // 
      resources.ApplyResources(this.cbTerminalAlarm, "cbTerminalAlarm");
      this.cbTerminalAlarm.Checked = true;
      this.cbTerminalAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbTerminalAlarm.Name = "cbTerminalAlarm";
      this.cbTerminalAlarm.Tag = "4";
      this.cbTerminalAlarm.UseVisualStyleBackColor = true;
      this.cbTerminalAlarm.CheckedChanged += new System.EventHandler(this.CheckedChangedAlarmType);
      // 
      // cbSiteAlarm
      // 
      resources.ApplyResources(this.cbSiteAlarm, "cbSiteAlarm");
      this.cbSiteAlarm.Checked = true;
      this.cbSiteAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbSiteAlarm.Name = "cbSiteAlarm";
      this.cbSiteAlarm.Tag = "3";
      this.cbSiteAlarm.UseVisualStyleBackColor = true;
      this.cbSiteAlarm.CheckedChanged += new System.EventHandler(this.CheckedChangedAlarmType);
      // 
      // groupBox4
      // 
      this.groupBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
      this.groupBox4.Controls.Add(this.tvwAlarmReportEquipmentUnit);
      resources.ApplyResources(this.groupBox4, "groupBox4");
      this.groupBox4.ForeColor = System.Drawing.Color.White;
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.TabStop = false;
      // 
      // tvwAlarmReportEquipmentUnit
      // 
      this.tvwAlarmReportEquipmentUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
      this.tvwAlarmReportEquipmentUnit.CheckBoxes = true;
      resources.ApplyResources(this.tvwAlarmReportEquipmentUnit, "tvwAlarmReportEquipmentUnit");
      this.tvwAlarmReportEquipmentUnit.ForeColor = System.Drawing.Color.White;
      this.tvwAlarmReportEquipmentUnit.Name = "tvwAlarmReportEquipmentUnit";
      this.tvwAlarmReportEquipmentUnit.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvwAlarmReportEquipmentUnit_AfterCheck);
      this.tvwAlarmReportEquipmentUnit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwAlarmReportEquipmentUnit_MouseDown);
      // 
      // saveDialog
      // 
      this.saveDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveDialog_FileOk);
      // 
      // AlarmReportForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.pnlEventSearch);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AlarmReportForm";
      this.ShowInTaskbar = false;
      this.Load += new System.EventHandler(this.AlarmReportForm_Load);
      this.grpiVMD.ResumeLayout(false);
      this.grpiVMD.PerformLayout();
      this.grpEvent.ResumeLayout(false);
      this.grpEvent.PerformLayout();
      this.grpEventSearchTarget.ResumeLayout(false);
      this.grpEventSearchTarget.PerformLayout();
      this.pnlEventSearch.ResumeLayout(false);
      this.pnlEventSearch.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox4.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    /// <summary>
    /// 使用するデザインに応じて色情報を変更する。
    /// </summary>
    private static void ChageDesigner() {
      switch (SettingData.Instance.Design) {
        case SettingData.DesignType.Blue:
          break;
        case SettingData.DesignType.Silver:
          break;
        case SettingData.DesignType.Black:
          break;
      }
    }
    
    /// <summary>
    /// 背景色を一括変更するメソッド。
    /// </summary>
    /// <param name="baseControl">対象フォーム・対象外フォーム</param>
    /// <param name="beforeColor">タグ対象</param>
    /// <param name="afterColor">タグ対象</param>
    private void ChageBackColor(Control.ControlCollection baseControl, uint beforeColor, uint afterColor) {
      // Only direct children are visited at each level. A match needs Color equality with FromArgb
      // of beforeColor, so a control whose BackColor is a named or system color is not matched
      // even when its ARGB value is the same.
      foreach (Control control in baseControl) {
        // 変更する前の引数を色情報に変換し適応する
        if (control.BackColor == Color.FromArgb((int)beforeColor)) {
          // 変更する後の引数を色情報に変換し適応する
          control.BackColor = Color.FromArgb((int)afterColor);
        }
        // コントロールを配置するコントロールを持っていたら再帰実行する
        if (control.Controls.Count > 0) {
          // The recursion descends into every container, so nested panels and group boxes are
          // recoloured as well.
          ChageBackColor(control.Controls, beforeColor, afterColor);
        }
      }
    }

  }
}
