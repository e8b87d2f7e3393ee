/*
 * Runs a modal dialog that registers a new POS equipment entry or edits an existing one. The user
 * enters an address, login ID and password, fetches the device's catalog through
 * EquipmentCatalogSetting, names the equipment, optionally maps POS terminals to cameras, and
 * saves. The constructor that was used sets _EditType, and that mode decides the starting control
 * states, the catalog edit type requested and whether OK calls AddPOSInfo or UpdatePOSInfo. A
 * fetch runs under a WorkProgressDialog whose completion handler sets _bGetRecorderInfoFlg;
 * SetEquipmentModel then copies the catalog and the entered credentials into _posInfo and rebuilds
 * _posLinkageCameraData. OK goes ahead only while that flag is set and the three connection boxes
 * still equal what _posInfo holds, so any edit after a fetch means fetching again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.SetupAp.Properties;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 中項目POS中継機接続ダイアログ
    /// </summary>
    public partial class MiddleItemPOSRegistForm : Form
    {
        #region Field

        // "Equipments.prj" "Lorvolin.Bus.Asx.Logic.Equipments.EquipmentHardwareType"で定義されている
        // POS線客接続情報
        private const int POS_EQUIPMENT_TYPE = 6;

        // リソースマネージャ
        private readonly System.Resources.ResourceManager _resourceManager = new System.Resources.ResourceManager(
                "Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
                typeof(MiddleItemEquipmentMain).Assembly);

        // カタログ情報
        private Lorvolin.Bus.Asx.Logic.Equipments.EquipmentCatalogInfo _posCatalog;

        // EQ情報クラス
        private readonly Lorvolin.Bus.Asx.Logic.Setting.EquipmentSetting _eqSetting =
            new Lorvolin.Bus.Asx.Logic.Setting.EquipmentSetting();

        // カタログ一覧取得クラス
        private readonly Lorvolin.Bus.Asx.Logic.Setting.EquipmentCatalogSetting _eqCatalogSetteing =
            new Lorvolin.Bus.Asx.Logic.Setting.EquipmentCatalogSetting();

        // カタログ情報
        // ※カタログ情報を使う際は、必ずクローンを使用すること
        private Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel _posInfo =
            new Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel();

        // 接続カメラ一覧情報
        private Dictionary<int, POSLinkageCameraModel> _posLinkageCameraData =
            new Dictionary<int, POSLinkageCameraModel>();

        // ワークプログレスダイアログ(未取得のため一時的にnullで初期化)
        private WorkProgressDialog _wpd;

        // フラグ
        private bool _bGetRecorderInfoFlg;

        // 処理種別
        private SetupEditType _EditType;

        // 機器一覧
        private Collection<EquipmentModel> _equipments;

        // 参照用POS情報
        private EquipmentModel _posInfoRef;

        #endregion Perticular Data Deffine

        #region Init

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemPOSRegistForm(
            Collection<EquipmentModel> equipments)
        {
            // Add-mode constructor. No fetch has happened yet, so _bGetRecorderInfoFlg starts
            // false and OK is blocked until a successful Get Info. _posInfo is given empty
            // strings, so the boxes and the OK-time comparisons start from blank values.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm.MiddleItemPOSRegistForm() Add");

            InitializeComponent();

            // Add mode makes Load disable the equipment name box and the Open button, requests
            // EditType.AddType when fetching, and sends OK to AddPOSInfo.
            _EditType = SetupEditType.AddType;

            // 値の初期化
            _bGetRecorderInfoFlg = false;
            // Runs after InitializeComponent and before Load, so DispEquipmentModel later shows
            // these empty values.
            SetDefaultEquipmentModel();

            // 機器一覧を格納
            _equipments = equipments;

            // 以下、検索によるPOS機器のProductName変更有無の確認用
            _posInfoRef = new EquipmentModel();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemPOSRegistForm(
            Collection<EquipmentModel> equipments,
            EquipmentModel eqServer,
            Dictionary<int, POSLinkageCameraModel> posData)
        {
            // Update-mode constructor. The flag starts true because eqServer already carries a
            // stored address, login ID and password. OK can therefore save without a new fetch, as
            // long as those three boxes stay as Load shows them.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm.MiddleItemPOSRegistForm() Update");

            InitializeComponent();

            _EditType = SetupEditType.UpdateType;

            // 値の初期化
            _bGetRecorderInfoFlg = true;

            // パラメータからデータを取り出す
            _posInfoRef = new EquipmentModel(eqServer);
            // _posInfo takes eqServer as passed, while _posInfoRef is built from it through the
            // EquipmentModel constructor. SetEquipmentModelToEquipmentCatalogInfo and
            // SetEquipmentModelToFormAfterGettingPOSInfo later write into _posInfo.
            _posInfo = eqServer;
            _equipments = equipments;
            // The caller's terminal-to-camera map becomes the starting map. The Open dialog
            // receives it, and a later fetch in Update mode keeps camera assignments from it for
            // ports that still exist in the catalog.
            _posLinkageCameraData = posData;
        }

        #endregion Init

        #region Event handler

        /// <summary>
        /// フォームロード時のイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">パラメータ</param>
        private void MiddleItemPOSRegisterForm_Load(
            object sender,
            EventArgs e)
        {
            // Sets control enabling for the mode first, then fills the controls from _posInfo.
            // That model holds empty strings in Add mode, or the stored equipment in Update mode.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm.MiddleItemPOSRegisterForm_Load()");

            // The wait cursor covers both steps, and the previous cursor is put back at the end.
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // ボタン制御
            InitializeButtonEnabled();

            // 機器情報を表示
            DispEquipmentModel();

            Cursor.Current = oldCursor;
        }

        /// <summary>
        /// フォームクローズ時のイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">パラメータ</param>
        private void MiddleItemPOSRegistForm_FormClosed(
            object sender,
            FormClosedEventArgs e)
        {
            // Clears CapabilityInfoManager's temporary data on every close, whether the dialog
            // ends by OK or not, just as it is cleared before each fetch.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm.MiddleItemPOSRegistForm_FormClosed()");

            //TEMPファイル消去処理
            CapabilityInfoManager.Instance.DeleteTemp();
        }

        /// <summary>
        /// OKボタンクリック時のイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">パラメータ</param>
        private void btnSet_Click(
            object sender,
            EventArgs e)
        {
            // OK handler. It checks the admin type, then that a fetch is valid for the current
            // inputs, then the field formats. It then builds the model from _posInfo plus the form
            // and writes it, together with the terminal-camera map, through AddPOSInfo or
            // UpdatePOSInfo. Last, it refreshes capability info and closes with DialogResult.OK.
            // Every failure path returns with the dialog still open, so the user can correct the
            // input and retry.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm.btnSet_Click()");

            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Users whose AdminFlag is General are stopped here with an information message, and
            // nothing is written.
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                // カスタマーIDが着いているのに追加できるのはおかしいので
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                                _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1,
                                (MessageBoxOptions)0);
                return;
            }

            // 「情報取得」が終わっていない場合
            if ((!_bGetRecorderInfoFlg)
                || (!_posInfo.IPAddress.Equals(txtIpAddress.Text))
                || (0 >= txtIpAddress.Text.Length)
                || (!_posInfo.EquipmentLoginId.Equals(txtUserName.Text))
                || (0 >= txtUserName.Text.Length)
                || (!_posInfo.EquipmentLoginPass.Equals(txtPassword.Text))
                || (0 >= txtPassword.Text.Length))
            {

                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NOT_SET"),
                                _resourceManager.GetString("COM_MSG_CAPTION_SETTING_ERROR"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1,
                                (MessageBoxOptions)0);
                Cursor.Current = oldCursor;
                return;
            }

            // 入力値のエラーチェック
            if (CheckPOSInfoForSetting() == false)
            {
                // Format checks run only after the fetch gate has passed. CheckPOSInfoForSetting
                // paints each bad box red and also checks the equipment name length.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                                _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1,
                                (MessageBoxOptions)0);
                Cursor.Current = oldCursor;
                return;
            }

            // 機器情報の区別と構造体を作成
            EquipmentModel eqInfo;
            // eqInfo starts from _posInfo, so the catalog fields, summer time dates and terminal
            // camera flags come from the last fetch, or from eqServer in Update mode without a
            // fetch. Only the address, label text, name and credentials come from the form.
            SetEquipmentModelToForm(out eqInfo);

            // DB操作処理。構造体をparamに入れて
            if (_EditType == SetupEditType.AddType)
            {
                // 新規処理
                RetValue ret = _eqSetting.AddPOSInfo(eqInfo, _posLinkageCameraData);
                // 失敗していれば
                if (ret != RetValue.NORMAL)
                {
                    // ダイアログ表示
                    if (ret == RetValue.DUPLICATION)
                    {
                        // Only a DUPLICATION result gets a message; any other non-NORMAL result
                        // from AddPOSInfo returns without a message and leaves the dialog open.
                        ShowDuplication();
                    }

                    Cursor.Current = oldCursor;
                    return;
                }
            }
            else
            {
                // 更新処理
                RetValue ret = _eqSetting.UpdatePOSInfo(eqInfo,
                        _posLinkageCameraData);
                // 失敗していれば
                if (ret != RetValue.NORMAL)
                {
                    // ダイアログ表示
                    if (ret == RetValue.DUPLICATION)
                    {
                        // Same handling as the add path: only DUPLICATION is reported, and any
                        // other failure from UpdatePOSInfo returns without a message.
                        ShowDuplication();
                    }

                    Cursor.Current = oldCursor;
                    return;
                }
            }

            // キャパシティ情報の更新
            CapabilityInfoManager.Instance.Update();

            // リターン値をセットしてクローズ
            DialogResult = DialogResult.OK;
            // Reached only after a NORMAL write and the capability update. DialogResult is set
            // before Close so the caller of ShowDialog receives OK.
            Close();

            Cursor.Current = oldCursor;
        }

        /// <summary>
        /// 情報取得ボタンクリック時のイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">パラメータ</param>
        private void btnGetPOSInfo_Click(
            object sender,
            EventArgs e)
        {
            // Get Info handler, wired to btnGetRecorderInfo. It validates the three connection
            // boxes, asks for confirmation, clears temporary capability data, and starts the
            // catalog fetch on a new WorkProgressDialog shown behind a progress form. It then
            // applies the outcome through SetEquipmentModel. Failed validation or a declined
            // confirmation clears _bGetRecorderInfoFlg, so an earlier successful fetch no longer
            // lets OK through.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm.btnGetPOSInfo_Click()");

            // 入力値のエラーチェック
            if (CheckPOSInfoForEquipmentCatalogSetting() == false)
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                                _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1,
                                (MessageBoxOptions)0);
                _bGetRecorderInfoFlg = false;
                return;
            }

            // 情報を取得開始してよろしいですか？
            if (MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_BEGINE_GETTING_INFO"),
                            _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1,
                            (MessageBoxOptions)0) !=
                            DialogResult.OK)
            {
                _bGetRecorderInfoFlg = false;
                return;
            }

            //TEMPファイル消去処理
            CapabilityInfoManager.Instance.DeleteTemp();

            // カタログ情報取得中プログレスバー
            ProgressBarForm frmProg = new ProgressBarForm(
                            "COM_CTL_GETTING_DATA",                 // 一覧取得中～
                            "COM_CTL_PROGRESS_GETTING_DATA");       // recorderプロパフィティ情報取得中

            // ワークプログレス用オブジェクトの生成
            _wpd = new WorkProgressDialog();

            // ダイアログ終了時のイベントハンドラを設定
            _wpd.RunWorkerCompleted += _wpd_RunWorkerCompleted;

            // The form's mode is mapped onto EquipmentCatalogSetting's own EditType, so the fetch
            // is told whether it is for a new entry or an existing one.
            EquipmentCatalogSetting.EditType edType;
            // EQ情報一覧取得処理を実行
            if (_EditType == SetupEditType.AddType)
            {
                edType = EquipmentCatalogSetting.EditType.AddType;
            }
            else
            {
                edType = EquipmentCatalogSetting.EditType.UpdateType;
            }
            // The device is contacted at the result of ConvertHostNameToIpAddress: a host name
            // becomes its first resolved address, or an empty string if resolution fails. The box
            // keeps what the user typed, and that text is what gets stored. RunWork and then
            // SetEquipmentModel follow. SetEquipmentModel acts on _bGetRecorderInfoFlg, which on
            // this path is set by _wpd_RunWorkerCompleted, so it must stay after RunWork.
            _eqCatalogSetteing.BeginGetEquipmentCatalogSetting(
                                (EquipmentHardwareType)POS_EQUIPMENT_TYPE,
                                _wpd,
                                ConvertHostNameToIpAddress(txtIpAddress.Text),
                                0,
                                false,
                                _posInfo,
                                EquipmentCatalogSetting.GetTarget.Recorder,
                                edType,
                                txtUserName.Text,
                                txtPassword.Text);

            // ワークプログレスダイアログ実行
            _wpd.RunWork(frmProg);

            // 機器情報を取得し、表示
            SetEquipmentModel();

            // ダイアログを開放する
            frmProg.Dispose();
            frmProg = null;
        }

        /// <summary>
        /// 開くボタン押下
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">パラメータ</param>
        private void btnOpen_Click(
            object sender,
            EventArgs e)
        {
            // Opens MiddleItemPOSSettingForm modally with the current terminal-to-camera map and
            // takes its POSLinkageCameraList back as the new map. The dialog's result is not
            // checked, so the list is taken however that dialog closed. The map is only persisted
            // later, by OK. In Add mode this button is enabled only after a successful fetch,
            // which has just rebuilt the map from the catalog ports.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm.btnOpen_Click()");

            // カーソル変換開始
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // 設定ダイアログ起動
            MiddleItemPOSSettingForm dlgSetting = new MiddleItemPOSSettingForm(_posLinkageCameraData);
            dlgSetting.ShowDialog();

            // POS接続カメラリストを格納する
            _posLinkageCameraData = dlgSetting.POSLinkageCameraList;

            // リソース解放
            dlgSetting.Dispose();
            dlgSetting = null;

            // カーソル変換終了
            Cursor.Current = oldCursor;
        }

        /// <summary>
        /// プログレスバー処理が完了した時の処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">パラメータ</param>
        private void _wpd_RunWorkerCompleted(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            // Completion handler for the fetch. A cancellation with no error informs the user and
            // clears the flag, and a cancellation carrying an error throws that error from here.
            // Otherwise the catalog result is taken into _posCatalog, and JudgeResult both reports
            // the outcome and decides the flag.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm._wpd_RunWorkerCompleted()");

            // キャンセルされた場合
            if (e.Cancelled)
            {
                if (e.Error == null)
                {
                    // 情報を取得中止されました。入力し直して下さい。
                    MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_GETTING_CANCELLED"),
                                    _resourceManager.GetString("COM_MSG_CAPTION_GETTING_STOP"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information,
                                    MessageBoxDefaultButton.Button1,
                                    (MessageBoxOptions)0);
                    _bGetRecorderInfoFlg = false;
                    return;
                }
                // 想定外のエラーはスロー
                throw e.Error;
            }

            // パラメータに入れる
            _posCatalog = _eqCatalogSetteing.EquipmentCatalogInfo;

            // 結果を判定して、ダイアログ表示し、成功の場合はフラグをオン
            _bGetRecorderInfoFlg = JudgeResult();
        }
        #endregion Event handler

        #region Common

        /// <summary>
        /// 機器情報を機器カタログ一覧取得結果から取得し、格納する
        /// </summary>
        private void SetEquipmentModel()
        {
            // Applies the outcome of the latest fetch. On success it enables the name box, Open
            // and OK, and copies the catalog into _posInfo before copying in the entered address
            // and credentials. On failure it disables only the name box and Open. OK keeps its
            // current state and is held back instead by the flag check in btnSet_Click.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm.SetEquipmentModel()");

            if (_bGetRecorderInfoFlg)
            {
                txtEquipmentName.Enabled = true;    // 機器名称
                btnOpen.Enabled = true;             // 開くボタン
                btnSet.Enabled = true;              // OKボタン

                // 値を格納
                SetEquipmentModelToEquipmentCatalogInfo();
                // Recording the boxes into _posInfo here is what lets btnSet_Click detect later
                // edits. The label then shows CatalogName. Because SetEquipmentModelToForm saves
                // the label text as DispCatalogName, a save after a fetch stores CatalogName
                // there, while a save without a fetch keeps the DispCatalogName shown at Load.
                SetEquipmentModelToFormAfterGettingPOSInfo();

                // カタログ名を表示
                lblDispCatalogName.Text = _posInfo.CatalogName;
            }
            else
            {
                txtEquipmentName.Enabled = false;    // 機器名称
                btnOpen.Enabled = false;             // 開くボタン
            }
        }

        /// <summary>
        /// 機器情報を「カタログ情報取得結果」より取得し、格納する
        /// </summary>
        private void SetEquipmentModelToEquipmentCatalogInfo()
        {
            // Overwrites the device-derived fields of _posInfo from _posCatalog and rebuilds
            // _posLinkageCameraData from the catalog's camera list. It needs _posCatalog set by a
            // completed fetch; SetEquipmentModel calls it only while the flag is true.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm.SetEquipmentModelToEquipmentCatalogInfo()");

            // 「IPアドレス」が新規登録前に入力された値と異なる場合（検索後に「IPアドレス」が変更される場合等）は、
            // 「編集前IPアドレス」の値を「null」、それ以外の場合は、機器情報一覧取得結果（カタログ）から取得した値を格納する
            if (txtIpAddress.Text != _posInfoRef.IPAddress)
            {
                // _posInfoRef is replaced by a fresh model whenever the address box differs from
                // its IPAddress. In Update mode it keeps eqServer's values only while the address
                // is unchanged.
                _posInfoRef = new EquipmentModel();
            }

            _posInfo.CatalogName = _posCatalog.CatalogName;                 // カタログ名
            _posInfo.DispCatalogName = _posCatalog.DispCatalogName;         // 画面表示用カタログ名
            // After a fetch the type comes from POS_EQUIPMENT_TYPE, not from the catalog.
            _posInfo.EquipmentType = POS_EQUIPMENT_TYPE;                    // 機器種別
            _posInfo.MacAddress = _posCatalog.MacAddress;                   // MACアドレス
            // SummertimeType is cast to int to fill TimeZoneType.
            _posInfo.TimeZoneType = (int)_posCatalog.SummertimeType;        // サマータイムタイプ

            // サマータイム関連は配列形式で格納
            // ブロック処理による格納順序不整合回避処理
            DateTime?[] tmpOnDT = _posCatalog.GetSummertimeOnDateTimes();
            // Both arrays are read into locals before any assignment and then indexed 0 to 9. Each
            // must therefore hold at least ten entries, or an IndexOutOfRangeException is thrown.
            // Entry i goes to SummerOnDateTime(i+1) or SummerOffDateTime(i+1).
            DateTime?[] tmpOffDT = _posCatalog.GetSummertimeOffDateTimes();

            // オン日時の格納（1～10）
            _posInfo.SummerOnDateTime1 = tmpOnDT[0];
            _posInfo.SummerOnDateTime2 = tmpOnDT[1];
            _posInfo.SummerOnDateTime3 = tmpOnDT[2];
            _posInfo.SummerOnDateTime4 = tmpOnDT[3];
            _posInfo.SummerOnDateTime5 = tmpOnDT[4];
            _posInfo.SummerOnDateTime6 = tmpOnDT[5];
            _posInfo.SummerOnDateTime7 = tmpOnDT[6];
            _posInfo.SummerOnDateTime8 = tmpOnDT[7];
            _posInfo.SummerOnDateTime9 = tmpOnDT[8];
            _posInfo.SummerOnDateTime10 = tmpOnDT[9];

            // オフ日時の格納（1～10）
            _posInfo.SummerOffDateTime1 = tmpOffDT[0];
            _posInfo.SummerOffDateTime2 = tmpOffDT[1];
            _posInfo.SummerOffDateTime3 = tmpOffDT[2];
            _posInfo.SummerOffDateTime4 = tmpOffDT[3];
            _posInfo.SummerOffDateTime5 = tmpOffDT[4];
            _posInfo.SummerOffDateTime6 = tmpOffDT[5];
            _posInfo.SummerOffDateTime7 = tmpOffDT[6];
            _posInfo.SummerOffDateTime8 = tmpOffDT[7];
            _posInfo.SummerOffDateTime9 = tmpOffDT[8];
            _posInfo.SummerOffDateTime10 = tmpOffDT[9];

            // Time zone and version also come from the catalog and replace any stored values.
            _posInfo.TimeZone = _posCatalog.TimeZone;           // タイムゾーン
            _posInfo.VersionNo = _posCatalog.Version;           // バージョン

            // GetTerminalRecordingCamera is called with terminal numbers 1 through 32, and each
            // result goes to the TerminalNCamera164 property of the same number.
            _posInfo.Terminal1Camera164 = _posCatalog.GetTerminalRecordingCamera(1);    // 端末1カメラ接続表示可否
            _posInfo.Terminal2Camera164 = _posCatalog.GetTerminalRecordingCamera(2);    // 端末2カメラ接続表示可否
            _posInfo.Terminal3Camera164 = _posCatalog.GetTerminalRecordingCamera(3);    // 端末3カメラ接続表示可否
            _posInfo.Terminal4Camera164 = _posCatalog.GetTerminalRecordingCamera(4);    // 端末4カメラ接続表示可否
            _posInfo.Terminal5Camera164 = _posCatalog.GetTerminalRecordingCamera(5);    // 端末5カメラ接続表示可否
            _posInfo.Terminal6Camera164 = _posCatalog.GetTerminalRecordingCamera(6);    // 端末6カメラ接続表示可否
            _posInfo.Terminal7Camera164 = _posCatalog.GetTerminalRecordingCamera(7);    // 端末7カメラ接続表示可否
            _posInfo.Terminal8Camera164 = _posCatalog.GetTerminalRecordingCamera(8);    // 端末8カメラ接続表示可否
            _posInfo.Terminal9Camera164 = _posCatalog.GetTerminalRecordingCamera(9);    // 端末9カメラ接続表示可否
            _posInfo.Terminal10Camera164 = _posCatalog.GetTerminalRecordingCamera(10);  // 端末10カメラ接続表示可否
            _posInfo.Terminal11Camera164 = _posCatalog.GetTerminalRecordingCamera(11);  // 端末11カメラ接続表示可否
            _posInfo.Terminal12Camera164 = _posCatalog.GetTerminalRecordingCamera(12);  // 端末12カメラ接続表示可否
            _posInfo.Terminal13Camera164 = _posCatalog.GetTerminalRecordingCamera(13);  // 端末13カメラ接続表示可否
            _posInfo.Terminal14Camera164 = _posCatalog.GetTerminalRecordingCamera(14);  // 端末14カメラ接続表示可否
            _posInfo.Terminal15Camera164 = _posCatalog.GetTerminalRecordingCamera(15);  // 端末15カメラ接続表示可否
            _posInfo.Terminal16Camera164 = _posCatalog.GetTerminalRecordingCamera(16);  // 端末16カメラ接続表示可否
            _posInfo.Terminal17Camera164 = _posCatalog.GetTerminalRecordingCamera(17);  // 端末17カメラ接続表示可否
            _posInfo.Terminal18Camera164 = _posCatalog.GetTerminalRecordingCamera(18);  // 端末18カメラ接続表示可否
            _posInfo.Terminal19Camera164 = _posCatalog.GetTerminalRecordingCamera(19);  // 端末19カメラ接続表示可否
            _posInfo.Terminal20Camera164 = _posCatalog.GetTerminalRecordingCamera(20);  // 端末20カメラ接続表示可否
            _posInfo.Terminal21Camera164 = _posCatalog.GetTerminalRecordingCamera(21);  // 端末21カメラ接続表示可否
            _posInfo.Terminal22Camera164 = _posCatalog.GetTerminalRecordingCamera(22);  // 端末22カメラ接続表示可否
            _posInfo.Terminal23Camera164 = _posCatalog.GetTerminalRecordingCamera(23);  // 端末23カメラ接続表示可否
            _posInfo.Terminal24Camera164 = _posCatalog.GetTerminalRecordingCamera(24);  // 端末24カメラ接続表示可否
            _posInfo.Terminal25Camera164 = _posCatalog.GetTerminalRecordingCamera(25);  // 端末25カメラ接続表示可否
            _posInfo.Terminal26Camera164 = _posCatalog.GetTerminalRecordingCamera(26);  // 端末26カメラ接続表示可否
            _posInfo.Terminal27Camera164 = _posCatalog.GetTerminalRecordingCamera(27);  // 端末27カメラ接続表示可否
            _posInfo.Terminal28Camera164 = _posCatalog.GetTerminalRecordingCamera(28);  // 端末28カメラ接続表示可否
            _posInfo.Terminal29Camera164 = _posCatalog.GetTerminalRecordingCamera(29);  // 端末29カメラ接続表示可否
            _posInfo.Terminal30Camera164 = _posCatalog.GetTerminalRecordingCamera(30);  // 端末30カメラ接続表示可否
            _posInfo.Terminal31Camera164 = _posCatalog.GetTerminalRecordingCamera(31);  // 端末31カメラ接続表示可否
            _posInfo.Terminal32Camera164 = _posCatalog.GetTerminalRecordingCamera(32);  // 端末32カメラ接続表示可否

            // Live resolutions are reset to 0 and CameraList is emptied on every successful fetch,
            // so earlier values do not reach the saved model.
            _posInfo.LiveResolutionScreen1 = 0;   // ライブ表示解像度(1画面)
            _posInfo.LiveResolutionScreen4 = 0;   // ライブ表示解像度(4面画)
            _posInfo.CameraList.Clear();

            // カメラ接続情報格納
            Dictionary<int, POSLinkageCameraModel> tmpDic = new Dictionary<int, POSLinkageCameraModel>();
            POSLinkageCameraModel tmpModel;
            // Rebuilds the terminal-to-camera map with keys 1, 2, 3 and so on, in catalog order.
            // In Update mode an old entry with the same POSNumber passes on its EquipmentID and
            // CameraID; otherwise the entry gets only POSNumber and No. Example: catalog ports 3,
            // 5 and 7, with an old map holding port 5 and a camera, give {1: port 3, 2: port 5
            // with that camera, 3: port 7}. Old entries for ports missing from the catalog are
            // dropped.
            int index = 1;

            foreach (CameraCatalogInfo info in _posCatalog.CameraCatalogInfoCollection)
            {
                tmpModel = new POSLinkageCameraModel();

                // 編集モードの場合、サブモデルに記載されたデータがあるなら表示して格納する
                if (_EditType == SetupEditType.UpdateType)
                {
                    bool setEnd = false;
                    // Only the first old entry with a matching POSNumber is used; the break skips
                    // any later entries for the same port.
                    foreach (KeyValuePair<int, POSLinkageCameraModel> sData in _posLinkageCameraData)
                    {
                        // GUI側に記載のPOSTerminal(POSCHANNEL)と一致するデータならば表示して抜ける
                        if (sData.Value.POSNumber == info.Port)
                        {
                            tmpModel.EquipmentID = sData.Value.EquipmentID;
                            tmpModel.POSNumber = sData.Value.POSNumber;
                            // No is set to the new position rather than kept from the old entry,
                            // so keys and No stay equal.
                            tmpModel.No = index;
                            tmpModel.CameraID = sData.Value.CameraID;

                            tmpDic.Add(index, tmpModel);
                            index++;
                            setEnd = true;
                            break;
                        }
                    }

                    // 設定完了済みの場合、継続
                    if (setEnd)
                    {
                        continue;
                    }
                }

                // 新規モードの場合OR編集モード時に未接続ならば、データを格納
                // 新規モードではカメラIDは常にnullとなる
                tmpModel.POSNumber = info.Port;
                // Add mode never consults the old map, so camera choices made with Open are lost
                // when the user fetches again.
                tmpModel.No = index;
                tmpDic.Add(index, tmpModel);

                index++;
            }

            // 格納用データに格納
            _posLinkageCameraData = tmpDic;
        }

        /// <summary>
        /// 機器情報をフォームから取得し、格納する
        /// </summary>
        /// <param name="eqInfo">機器情報</param>
        private void SetEquipmentModelToForm(
            out EquipmentModel eqInfo)
        {
            // Builds the record that OK writes. It is a model constructed from _posInfo through
            // the EquipmentModel(EquipmentModel) constructor, then given the address, label text,
            // equipment name and credentials from the form.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm.SetEquipmentModelToForm()");

            // カタログ情報より値を取得
            eqInfo = new EquipmentModel(_posInfo);

            // The address is the text as typed, after any rewrite by eliminateZero in
            // CheckPOSInfoForSetting, not the resolved address used for the fetch.
            eqInfo.IPAddress = txtIpAddress.Text;           // IPアドレス
            eqInfo.DispCatalogName = lblDispCatalogName.Text;       // 画面表示用カタログ名
            eqInfo.EquipmentName = txtEquipmentName.Text;           // 機器名称
            eqInfo.EquipmentLoginId = txtUserName.Text;
            eqInfo.EquipmentLoginPass = txtPassword.Text;
        }

        /// <summary>
        /// POSとの情報取得後、画面から機器情報を取得し格納する
        /// （EIプロトコル使用時異常対処）
        /// </summary>
        private void SetEquipmentModelToFormAfterGettingPOSInfo()
        {
            // Stores the address, login ID and password used for the fetch in _posInfo;
            // btnSet_Click compares the boxes against exactly these values.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm.SetEquipmentModelToFormAfterGettingPOSInfo()");

            _posInfo.IPAddress = txtIpAddress.Text;             // IPアドレス

            _posInfo.EquipmentLoginId = txtUserName.Text;       // アカウントＩＤ
            _posInfo.EquipmentLoginPass = txtPassword.Text;     // パスワード
        }

        /// <summary>
        /// デフォルトの機器情報を格納する
        /// </summary>
        private void SetDefaultEquipmentModel()
        {
            // Gives _posInfo empty strings in Add mode, so Load shows blank boxes and the Equals
            // calls in btnSet_Click have a value to compare against before any fetch.
            APLog.Print(
               "SetupAp",
               APLog.LogLevel.Level_3,
               "MiddleItemPOSRegistForm.SetDefaultEquipmentModel()");

            _posInfo.IPAddress = "";
            _posInfo.EquipmentLoginId = "";
            _posInfo.EquipmentLoginPass = "";
            _posInfo.DispCatalogName = "";
            _posInfo.EquipmentName = "";
        }

        /// <summary>
        /// 機器情報画面から表示データをセットする
        /// </summary>
        private void DispEquipmentModel()
        {
            // Copies _posInfo into the controls at Load. The label shows the stored
            // DispCatalogName, whereas after a fetch SetEquipmentModel shows CatalogName.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm.DispEquipmentModel()");

            //　アカウント情報
            txtIpAddress.Text = _posInfo.IPAddress;
            // RTSPアカウント情報
            txtUserName.Text = _posInfo.EquipmentLoginId;
            txtPassword.Text = _posInfo.EquipmentLoginPass;

            lblDispCatalogName.Text = _posInfo.DispCatalogName;

            // 機器名称
            txtEquipmentName.Text = _posInfo.EquipmentName;
        }

        /// <summary>
        /// ボタンの活性・非活性を初期化する
        /// </summary>
        private void InitializeButtonEnabled()
        {
            // Sets the controls whose use depends on the mode. In Add mode the name box and Open
            // stay disabled until a successful fetch enables them. In Update mode both start
            // enabled, matching _bGetRecorderInfoFlg starting true.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm.InitializeButtonEnabled()");

            if (_EditType == SetupEditType.AddType)
            {
                // 追加モードの時
                btnOpen.Enabled = false;
                txtEquipmentName.Enabled = false;
            }
            else
            {
                // 編集モードの時
                btnOpen.Enabled = true;
                txtEquipmentName.Enabled = true;
            }
        }

        /// <summary>
        /// OKボタンの活性・非活性を制御する
        /// </summary>
        private bool JudgeResult()
        {
            // Shows the message for the fetch result and returns true only for ResultType.Ok; the
            // return value becomes _bGetRecorderInfoFlg. BadVersion, ConnectionError, NG and the
            // three POSTerminal errors each get their own message. Any other result value shows
            // nothing and still returns false.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm.JudgeResult()");

            bool ret = false;

            if (_eqCatalogSetteing.Result == EquipmentCatalogSetting.ResultType.Ok)
            {
                // 情報を取得しました。
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_GETTING_COMPLETE"),
                                _resourceManager.GetString("COM_MSG_CAPTION_GETTING_COMPLETE"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1,
                                (MessageBoxOptions)0);
                ret = true;
            }
            else
            {
                switch (_eqCatalogSetteing.Result)
                {
                    case EquipmentCatalogSetting.ResultType.BadVersion:
                        // 情報取得に失敗しました（相手先機器バージョン不一致）
                        MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_APPARATUS"),
                                        _resourceManager.GetString("COM_MSG_CAPTION_GETTING_ERROR"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1,
                                        (MessageBoxOptions)0);
                        break;
                    case EquipmentCatalogSetting.ResultType.ConnectionError:
                        // 情報取得に失敗しました（相手先機器IPアドレス不一致）
                        MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_APPARATUS"),
                                        _resourceManager.GetString("COM_MSG_CAPTION_GETTING_ERROR"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1,
                                        (MessageBoxOptions)0);
                        break;
                    case EquipmentCatalogSetting.ResultType.NG:
                        // 情報取得に失敗しました
                        MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED"),
                                        _resourceManager.GetString("COM_MSG_CAPTION_GETTING_ERROR"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1,
                                        (MessageBoxOptions)0);
                        break;
                    case EquipmentCatalogSetting.ResultType.POSTerminalMatchError:
                        // 情報取得に失敗しました(REST API通信不可)
                        MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_POS_TERMINAL_MATCH"),
                                        _resourceManager.GetString("COM_MSG_CAPTION_GETTING_ERROR"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1,
                                        (MessageBoxOptions)0);
                        break;
                    case EquipmentCatalogSetting.ResultType.POSTerminalUnregisteredError:
                        // 情報取得に失敗しました(POS端末の登録が完了していない)
                        MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_POS_TERMINAL_UNREGISTERED"),
                                        _resourceManager.GetString("COM_MSG_CAPTION_GETTING_ERROR"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1,
                                        (MessageBoxOptions)0);
                        break;
                    case EquipmentCatalogSetting.ResultType.POSTerminalInvalidError:
                        // 情報取得に失敗しました(端末の登録情報が異常)
                        MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_POS_TERMINAL_INVALID"),
                                        _resourceManager.GetString("COM_MSG_CAPTION_GETTING_ERROR"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1,
                                        (MessageBoxOptions)0);
                        break;
                }
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// POSの入力チェック
        /// </summary>
        private bool CheckPOSInfoForEquipmentCatalogSetting()
        {
            // Validates only what a fetch needs: the address, login ID and password. Every check
            // runs even after an earlier one fails, so all invalid boxes turn red in one pass. A
            // box that passes is reset to SystemColors.Window only if it is currently red. Returns
            // true only when all three pass.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm.CheckPOSInfoForEquipmentCatalogSetting()");

            bool ret = true;

            CheckAddress checkIPAddress = new CheckAddress(txtIpAddress.Text,
                1,
                255);
            string checkMessage = null;
            // When eliminateZero returns true, the box is replaced with the text it returned in
            // checkMessage. CheckInputData is then called on the same CheckAddress object.
            if (checkIPAddress.eliminateZero(ref checkMessage))
            {
                txtIpAddress.Text = checkMessage;
            }
            if (!checkIPAddress.CheckInputData())
            {
                ret = false;
                txtIpAddress.BackColor = Color.Red;
            }
            else
            {
                if (txtIpAddress.BackColor.Equals(Color.Red))
                {
                    txtIpAddress.BackColor = SystemColors.Window;
                }
            }

            // 編集・新規
            CheckDBInput checkUserName = new CheckDBInput(txtUserName.Text,
                1,
                32);
            if (!checkUserName.CheckInputData())
            {
                ret = false;
                txtUserName.BackColor = Color.Red;
            }
            else
            {
                if (txtUserName.BackColor.Equals(Color.Red))
                {
                    txtUserName.BackColor = SystemColors.Window;
                }
            }

            // 編集・新規
            CheckDBPassword checkPassword = new CheckDBPassword(txtPassword.Text,
                4,
                32);
            if (!checkPassword.CheckInputData())
            {
                ret = false;
                txtPassword.BackColor = Color.Red;
            }
            else
            {
                if (txtPassword.BackColor.Equals(Color.Red))
                {
                    txtPassword.BackColor = SystemColors.Window;
                }
            }

            return ret;
        }

        /// <summary>
        /// POSの入力チェック
        /// </summary>
        private bool CheckPOSInfoForSetting()
        {
            // Runs at OK with the same three checks as CheckPOSInfoForEquipmentCatalogSetting,
            // plus the equipment name, and uses the same red/Window marking.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm.CheckPOSInfoForSetting()");

            bool ret = true;

            CheckAddress checkIPAddress = new CheckAddress(txtIpAddress.Text,
                1,
                255);
            string checkMessage = null;
            // This can rewrite the address box after btnSet_Click has compared it with
            // _posInfo.IPAddress; the rewritten text is what SetEquipmentModelToForm saves.
            if (checkIPAddress.eliminateZero(ref checkMessage))
            {
                txtIpAddress.Text = checkMessage;
            }
            if (checkIPAddress.CheckInputData() == false)
            {
                ret = false;
                txtIpAddress.BackColor = Color.Red;
            }
            else
            {
                if (txtIpAddress.BackColor.Equals(Color.Red))
                {
                    txtIpAddress.BackColor = SystemColors.Window;
                }
            }

            // 編集・新規
            CheckDBInput checkUserName = new CheckDBInput(txtUserName.Text,
                1,
                32);
            if (checkUserName.CheckInputData() == false)
            {
                ret = false;
                txtUserName.BackColor = Color.Red;
            }
            else
            {
                if (txtUserName.BackColor.Equals(Color.Red))
                {
                    txtUserName.BackColor = SystemColors.Window;
                }
            }

            // 編集・新規
            CheckDBPassword checkPassword = new CheckDBPassword(txtPassword.Text,
                4,
                32);
            if (checkPassword.CheckInputData() == false)
            {
                ret = false;
                txtPassword.BackColor = Color.Red;
            }
            else
            {
                if (txtPassword.BackColor.Equals(Color.Red))
                {
                    txtPassword.BackColor = SystemColors.Window;
                }
            }

            // 機器名称
            if (string.IsNullOrEmpty(txtEquipmentName.Text) ||
                (txtEquipmentName.Text.Length < 1) ||
                (txtEquipmentName.Text.Length > 32))
            {
                // The name must be 1 to 32 characters long. An empty name or a 33-character name
                // is painted red; a 32-character name passes.
                ret = false;
                txtEquipmentName.BackColor = Color.Red;
            }
            else
            {
                if (txtEquipmentName.BackColor.Equals(Color.Red))
                {
                    txtEquipmentName.BackColor = SystemColors.Window;
                }
            }

            return ret;
        }

        /// <summary>
        /// 重複ダイアログ表示処理
        /// </summary>
        private void ShowDuplication()
        {
            // Shared by both the add and the update path of btnSet_Click when the write returns
            // RetValue.DUPLICATION.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm.ShowDuplication()");

            MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DUPLICATION"),
                        _resourceManager.GetString("COM_MSG_CAPTION_DUPLICATION"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1,
                        (MessageBoxOptions)0);
        }

        /// <summary>
        /// 指定したホスト名（URL）の最初に見つかったIPアドレスを取得、返却する
        /// </summary>
        /// <param name="ipAddress">ホスト名（現状URLでも可能としている）</param>
        /// <returns>IPアドレス</returns>
        private string ConvertHostNameToIpAddress(
            string ipAddress)
        {
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Level_3,
                "MiddleItemPOSRegistForm.ConvertHostNameToIpAddress()");

            string ret = ipAddress;
            try
            {
                if (!string.IsNullOrEmpty(ipAddress))
                {
                    IPAddress addr;
                    if (!IPAddress.TryParse(ipAddress, out addr))
                    {
                        // 入力値がIPアドレスではない場合、IPアドレスに変換する
                        IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(ipAddress);
                        // Only AddressList[0] is used, and that can be an IPv6 address when the
                        // resolver lists one first.
                        IPAddress address = hostEntry.AddressList[0];
                        ret = address.ToString();

                    }
                }
            }
            // IPアドレスではなくホストアドレスを入力して
            // IPアドレス以外を入力していた場合
            catch (Exception)
            {
                ret = "";
            }

            return ret;
        }
        #endregion
    }
}
