/*
 * Shows a grid of POS-linked cameras built from the dictionary the caller passes in. The user can
 * pick a camera for a row through a child camera-selection dialog, and each choice is written
 * straight into that same dictionary object. The constructor keeps a field-by-field copy of every
 * entry, so that Window_Closing can rebuild the caller's dictionary from it when the dialog closes
 * without a result. SetCameraInfoList rebuilds the DataTable behind PosDataGrid from the
 * dictionary, pads it with disabled placeholder rows up to the configured terminal maximum, and
 * looks up recorder and camera names through the remote equipment list. The set button copies
 * terminal IDs from the grid rows back into the matching entries before closing with a true
 * result.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// POS連動カメラ設定ダイアログクラス
    /// </summary>
    public partial class POSSettingWindow
    {
        #region Private Member

        /// <summary>
        /// POS連動カメラ設定より取得した全カメラ情報リストプロパティ
        /// </summary>
        public System.Collections.Generic.Dictionary<int, POSLinkageCameraModel> POSLinkageCameraList
        {
            // Returns the same dictionary instance the constructor received, so the caller sees
            // every change this dialog makes, including the restore done in Window_Closing.
            get { return this._posLinkageCameraList; }
        }

        /// <summary>
        /// POS連動カメラ設定より取得した全カメラ情報リスト
        /// </summary>
        private System.Collections.Generic.Dictionary<int, POSLinkageCameraModel> _posLinkageCameraList = new System.Collections.Generic.Dictionary<int, POSLinkageCameraModel>();

        /// <summary>
        /// 編集前比較用のPOS連動カメラ設定より取得した全カメラ情報リスト
        /// </summary>
        private System.Collections.Generic.Dictionary<int, POSLinkageCameraModel> _posLinkageCameraListCopy = new System.Collections.Generic.Dictionary<int, POSLinkageCameraModel>();

        /// <summary>
        /// 機器情報一覧
        /// </summary>
        private Collection<EquipmentModel> _equipments;

        /// <summary>
        /// マップ情報をバインドするためのデータテーブルを格納する
        /// </summary>
        private DataTable _deviceDataTable;

        // データテーブルカラム定数
        private const string DT_COL_NO = "No";
        /// <summary>
        /// TerminalID holds the POS number as text, or "--" in placeholder rows;
        /// SetLinkageCameraList parses it back to an int.
        /// </summary>
        private const string DT_COL_POS_NUM = "TerminalID";
        private const string DT_COL_RECODER_NAME = "RecorderName";
        private const string DT_COL_CAMERA_NAME = "CameraName";
        private const string DT_COL_CAMERA = "Camera";
        /// <summary>
        /// SelectEnabled is set true for rows built from dictionary entries and false for padding
        /// rows.
        /// </summary>
        private const string DT_COL_SELECTE_NABLED = "SelectEnabled";

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="POSLinkageCameraList">POSモニタ設定より取得したリスト</param>
        public POSSettingWindow(Dictionary<int, POSLinkageCameraModel> POSLinkageCameraList)
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.Trace, "POSSettingWindow.MiddleItemPOSSettingForm()");
            InitializeComponent();

            // Keeps the caller's dictionary by reference rather than copying it, so Select_Click,
            // SetLinkageCameraList and Window_Closing all change the caller's data directly.
            this._posLinkageCameraList = POSLinkageCameraList;
            // Builds the snapshot from new model objects holding EquipmentID, No, POSNumber and
            // CameraID, so later edits to the live models do not reach it; only these four
            // properties are copied.
            foreach (var data in POSLinkageCameraList)
            {
                POSLinkageCameraModel model = new POSLinkageCameraModel();
                model.EquipmentID = data.Value.EquipmentID;
                model.No = data.Value.No;
                model.POSNumber = data.Value.POSNumber;
                model.CameraID = data.Value.CameraID;
                this._posLinkageCameraListCopy.Add(data.Key, model);
            }
            
            // 初期表示情報設定
            this.InitializeSetting();
        }
        #endregion

        #region Event Process

        /// <summary>
        /// 選択ボタンクリックイベントメソッド
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void Select_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("ASM300pAp", APLog.LogLevel.Trace, "POSSettingWindow.Select_Click()");
            // Maps the grid row to a dictionary key by position: row 0 becomes key 1 and row 2
            // becomes key 3. With nothing selected, SelectedIndex is -1 and index becomes 0.
            int index = this.PosDataGrid.SelectedIndex + 1;
            // 選択行に設定されているカメラID
            int cameraID = 0;
            // Finds the entry keyed by index; if there is none, cameraID stays 0 and that value is
            // what the child dialog receives.
            foreach (var data in _posLinkageCameraList)
            {
                if (data.Key == index)
                {
                    cameraID = data.Value.CameraID;
                }
            }
            // カメラ選択ウィンドウ
            POSCameraSettingWindow cameraSettingWindow = new POSCameraSettingWindow(cameraID);
            // Hooks Window_Loaded so the child window is switched to software rendering once it
            // has loaded; the handler is removed again after ShowDialog returns.
            cameraSettingWindow.Loaded += new RoutedEventHandler(this.Window_Loaded);
            // Owner
            Window parentWnd = Window.GetWindow(this);
            cameraSettingWindow.Owner = parentWnd;

            // The child shares the owner window's DataContext, which is also where the scale
            // factors below come from.
            cameraSettingWindow.DataContext = parentWnd.DataContext;

            // 拡大率取得用のクラスが非WindowのソースコードへLogicMainから全依存しているため、
            // キャストして取得する。
            AsmWindowViewModel vm = parentWnd.DataContext as AsmWindowViewModel;
            // When the owner's DataContext is an AsmWindowViewModel, the child's design size is
            // multiplied by its scale factors; for example, a width of 400 with ScaleX 1.5 becomes
            // 600. Otherwise the size is left as is.
            if (vm != null)
            {
                // WindowのSizeSet
                cameraSettingWindow.Width = cameraSettingWindow.Width * vm.ScaleX;
                cameraSettingWindow.Height = cameraSettingWindow.Height * vm.ScaleY;
            }

            cameraSettingWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            cameraSettingWindow.ShowActivated = true;
            cameraSettingWindow.ShowDialog();
            // Removing a newly created delegate works because delegates for the same target and
            // method compare equal.
            cameraSettingWindow.Loaded -= new RoutedEventHandler(this.Window_Loaded);
            // Only a true DialogResult from the child is applied; any other result leaves the
            // dictionary unchanged.
            if (cameraSettingWindow.DialogResult == true)
            {
                //リストに登録済みか
                if (this._posLinkageCameraList.ContainsKey(index))
                {
                    foreach (var data in _posLinkageCameraList)
                    {
                        if (data.Key == index)
                        {
                            // Overwrites only CameraID on the existing model; EquipmentID, No and
                            // POSNumber keep their values.
                            data.Value.CameraID = cameraSettingWindow.CameraID;
                            break;
                        }
                    }
                }
                else
                {
                    // A new entry gets only No and CameraID; POSNumber and EquipmentID are not set
                    // here.
                    POSLinkageCameraModel model = new POSLinkageCameraModel();
                    model.No = index;
                    model.CameraID = cameraSettingWindow.CameraID;
                    this._posLinkageCameraList.Add(index, model);
                }
                // 世代カメラ情報を再取得
                SetCameraInfoList();
            }
        }

        /// <summary>
        /// 設定ボタンクリックイベントメソッド
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void SetBtn_Click(object sender, RoutedEventArgs e)
        {
            // Terminal IDs are written into the dictionary before DialogResult is set. Setting
            // DialogResult to true is what makes Window_Closing skip the restore.
            APLog.Print("ASM300Ap", APLog.LogLevel.Trace, "POSSettingWindow.SetBtn_Click()");
            //ユーザ設定を確定する
            this.SetLinkageCameraList();

            // ウィンドウを閉じる
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// ウィンドウクローズイベントメソッド
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            APLog.Print("ASM300pAp", APLog.LogLevel.Debug, "POSSettingWindow.Window_Closing()");
            // DialogResult値がnullの時はキャンセルボタンの処理
            if (DialogResult == null)
            {
                // While DialogResult is still null, the caller's dictionary is cleared and
                // refilled from the snapshot, undoing every camera choice made in this session.
                // The clear is needed because Select_Click may have added keys that the snapshot
                // lacks.
                this._posLinkageCameraList.Clear();
                foreach (var data in _posLinkageCameraListCopy)
                {
                    // Fresh copies are added, so the snapshot's own model objects never enter the
                    // live dictionary and are never edited.
                    POSLinkageCameraModel model = new POSLinkageCameraModel();
                    model.EquipmentID = data.Value.EquipmentID;
                    model.No = data.Value.No;
                    model.POSNumber = data.Value.POSNumber;
                    model.CameraID = data.Value.CameraID;
                    this._posLinkageCameraList.Add(data.Key, model);
                }
            }
        }

        /// <summary>
        /// ダイアログ呼出時における処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // システム上、DispModeをGdiに指定しなくてはならない。
            Window wnd = sender as Window;
            // Acts only when the sender is a Window; in this file it is attached to the
            // camera-selection child in Select_Click.
            if (wnd != null)
            {
                // Gets the composition target through the window's HwndSource and sets it to
                // SoftwareOnly if it is not already in that mode.
                var hwndTarget = (System.Windows.PresentationSource.FromVisual(wnd) as System.Windows.Interop.HwndSource).CompositionTarget;
                if (hwndTarget.RenderMode != System.Windows.Interop.RenderMode.SoftwareOnly)
                {
                    hwndTarget.RenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
                }
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// 初期表示情報を設定するメソッド
        /// </summary>
        private void InitializeSetting()
        {
            // データテーブルの作成
            this._deviceDataTable = this.CreateDataTable("PosDataList");
            // 世代カメラ情報リスト作成
            SetCameraInfoList();
        }

         /// <summary>
        /// 世代カメラ情報を取得しリストに設定する
        /// </summary>
        private void SetCameraInfoList()
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.Trace, "POSSettingWindow.SetCameraInfoList()");
            // ItemsSource is detached before the rows are cleared and reattached at the end, so
            // the grid binds once to the fully rebuilt view.
            PosDataGrid.ItemsSource = null;
            this._deviceDataTable.Rows.Clear();
            DataRow drow = this._deviceDataTable.NewRow();

            // Row numbers count from 1 in dictionary enumeration order, not from the keys, and
            // entries past POSTransactionDBServer_MaxTerminal are not shown; for example, with a
            // maximum of 8 and 10 entries, only the first 8 are listed.
            int displayNo = 1;
            // POSカメラ・録画器が設定されている場合
            foreach(var data in _posLinkageCameraList)
            {
                // 端末の数が、システムパラメータで設定された数に達した場合はループを抜ける
                if (ConstantManager.Instance.GetAsInt("POSTransactionDBServer_MaxTerminal") < displayNo)
                {
                    break;
                }
                
                drow = this._deviceDataTable.NewRow();
                drow[DT_COL_NO] = displayNo.ToString();
                // A negative POSNumber leaves the TerminalID cell unset. SetLinkageCameraList then
                // reads it as an empty string and skips that entry.
                if (data.Value.POSNumber >= 0)
                {
                    drow[DT_COL_POS_NUM] = data.Value.POSNumber.ToString();
                }
                string cameraName;
                string eqName;
                // Each row triggers a fresh remote equipment query inside this lookup.
                this.GetCamNameAndRecNameFromMatchCameraID(data.Value.CameraID, out cameraName, out eqName);
                drow[DT_COL_RECODER_NAME] = eqName;
                drow[DT_COL_CAMERA_NAME] = cameraName;
                drow[DT_COL_SELECTE_NABLED] = true;

                this._deviceDataTable.Rows.Add(drow);
                displayNo++;
            }

            // Pads the table with disabled "--" rows, numbered after the real ones, until it has
            // exactly the configured maximum; for example, with a maximum of 8 and 3 entries, rows
            // 4 to 8 are placeholders.
            if(_deviceDataTable.Rows.Count < ConstantManager.Instance.GetAsInt("POSTransactionDBServer_MaxTerminal"))
            {
                int lastCount = ConstantManager.Instance.GetAsInt("POSTransactionDBServer_MaxTerminal") - this._deviceDataTable.Rows.Count;
                int cnt = _deviceDataTable.Rows.Count;
                for (int i = 0; i < lastCount; i++)
                {
                    cnt++;
                    drow = this._deviceDataTable.NewRow();
                    drow[DT_COL_NO] = cnt.ToString();
                    drow[DT_COL_POS_NUM] = "--";
                    drow[DT_COL_RECODER_NAME] = "--";
                    drow[DT_COL_CAMERA_NAME] = "--";
                    drow[DT_COL_SELECTE_NABLED] = false;
                    this._deviceDataTable.Rows.Add(drow);
                }
            }
            //カメラ情報順リスト設定
            PosDataGrid.ItemsSource = this._deviceDataTable.DefaultView;
        }

        /// <summary>
        /// 機能性別カメラIDより録画器名とカメラ名を取得する。
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        /// <param name="camName">カメラ名</param>
        /// <param name="eqName">機器名</param>
        private void GetCamNameAndRecNameFromMatchCameraID(int cameraID, out string camName, out string eqName)
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.Trace, "POSSettingWindow.GetCamNameAndRecNameFromMatchCameraID()");
            camName = "--";
            eqName = "--";
            //機器・カメラ情報を取得
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoList(ref _equipments);
            // Only equipment of type LiveStockage is searched. There is no break, so when several
            // cameras share the ID the last one found supplies both names; with no match, both
            // stay "--".
            foreach (EquipmentModel model in _equipments)
            {
                // 機器が録画器だった場合
                if (model.EquipmentType == (int)EquipmentTypes.LiveStockage)
                {
                    foreach (var camData in model.CameraList)
                    {
                        if (cameraID == camData.Value.CameraId)
                        {
                            camName = camData.Value.CameraName;
                            eqName = model.EquipmentName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// POSモニタ設定で記憶しているカメラリストを作成
        /// </summary>
        private void SetLinkageCameraList()
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.Trace, "POSSettingWindow.SetLinkageCameraList()");
            // Walks every grid row, including placeholders; a row whose No matches no dictionary
            // key changes nothing.
            foreach (DataRowView dr in this.PosDataGrid.Items)
            {
                foreach (var data in _posLinkageCameraList)
                {
                    // No always holds a decimal number written by SetCameraInfoList, so this parse
                    // succeeds for rows built there.
                    if (data.Key == int.Parse(dr[DT_COL_NO].ToString()))
                    {
                        // Only POSNumber is written back here, since CameraID was already stored
                        // by Select_Click. A "--" or empty TerminalID leaves the entry's POSNumber
                        // unchanged, and a non-numeric value makes int.Parse throw.
                        if (dr[DT_COL_POS_NUM].ToString() != "--" && !string.IsNullOrEmpty(dr[DT_COL_POS_NUM].ToString()))
                        {
                            data.Value.POSNumber = int.Parse(dr[DT_COL_POS_NUM].ToString());
                        }
                        else
                        {
                            //何も設定せず処理を抜ける
                            break;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// データテーブル作成
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        private DataTable CreateDataTable(string tableName)
        {
            // Every column is typed string, so No and TerminalID are stored as text and parsed
            // back in SetLinkageCameraList.
            DataTable dataTable =
                new DataTable(tableName) { Columns = 
                    { 
                        new DataColumn(DT_COL_NO, typeof(string)),
                        new DataColumn(DT_COL_POS_NUM, typeof(string)),
                        new DataColumn(DT_COL_RECODER_NAME, typeof(string)),
                        new DataColumn(DT_COL_CAMERA_NAME, typeof(string)),
                        new DataColumn(DT_COL_SELECTE_NABLED, typeof(string)) 
                    } };
            return dataTable;
        }

        #endregion
    }
}
