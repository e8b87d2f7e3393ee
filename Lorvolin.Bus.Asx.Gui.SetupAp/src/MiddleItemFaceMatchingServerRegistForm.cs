using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Data;
using System.Text;
using System.Net;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary>
	/// マルチサーバ接続設定の追加・修正を行う機器登録画面
	/// </summary>
	public class MiddleItemFaceMatchingServerRegistForm : Form
    {
        #region 定数
        /// <summary>
        /// ポートNoデフォルト
        /// </summary>
        private const int DEFAULT_HTTP_PORT_NO = 80;

        /// <summary>
        /// ユーザ名デフォルト
        /// </summary>
        private const string DEFAULT_USER_NAME_NO_USE = "";

        /// <summary>
        /// パスワードデフォルト
        /// </summary>
        private const string DEFAULT_PASSWORD_NO_USE = "";

        /// <summary>
        ///機器カタログ名
        /// </summary>
        private const string ASF900_CATALOGNAME = "ASF900";

        /// <summary>
        ///機種
        /// </summary>
        private const int ASF900_EQUIPMENT_TYPE = 4;

        /// <summary>
        /// 特定人物サーバ欄の行番号
        /// </summary>
        private const int PARTICULAR_PERSON_ROW_NUMBER = 2;
        #endregion

        #region メンバ変数
        /// <summary>
        /// リソースへのアクセス用
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEquipmentMain).Assembly);
        /// <summary>
        /// 画面表示および運用データベースの操作を行うロジックへのアクセス用
        /// </summary>
        private EquipmentSetting _eqSetting = new EquipmentSetting();
        /// <summary>
        /// 本機情報の取得用
        /// </summary>
        private EquipmentCatalogSetting _eqCatalogSetteing = new EquipmentCatalogSetting();
        /// <summary>
        /// 表示するサーバ機モデル
        /// </summary>
        private EquipmentModel _recorderInfo = new EquipmentModel();
        /// <summary>
        /// サーバ機器カタログ
        /// </summary>
        private EquipmentCatalogInfo _recorderCatalog;
        /// <summary>
        /// 特定人物サーバ情報取得済みフラグ
        /// </summary>
        private bool _bGetRecorderInfoFlg;
        /// <summary>
        /// 新規追加または追加機器編集かを判定するためのフラグ
        /// </summary>
        private SetupEditType _EditType;
        /// <summary>
        /// 登録済み機器リスト
        /// </summary>
        private Collection<EquipmentModel> _equipments;
        /// <summary>
        /// 進捗ダイアログ
        /// </summary>
        private WorkProgressDialog _wpd;
        /// <summary>
        /// カメラモデルリスト
        /// </summary>
        private SortedList<int, CameraModel> _datCameras = new SortedList<int,CameraModel>();
        /// <summary>
        /// FMサーバカメラと比較するためカメラ情報
        /// </summary>
        private Dictionary<int,Collection<CameraModel>> _dicMatchingCameras = new Dictionary<int,Collection<CameraModel>>();
        /// <summary>
        /// サーバ機に設定するカメラのGUIDを保存
        /// </summary>
        private Dictionary<int, string> _guidList = new Dictionary<int,string>();
        /// <summary>
        /// サーバ情報データ
        /// </summary>
        private ServerNodeInfoData _svrData = new ServerNodeInfoData(CatalogInfoCallCgiResult.FailedToCallCgi, new Collection<ServerNodeInfoItem>(), "", 0);
        /// <summary>
        /// 特定人物サーバの参照情報（機器情報：設定情報を取得した
        /// ときに登録済みだった同一IPアドレスの機器情報を待避しておく）
        /// </summary>
        private EquipmentModel _recorderInfoRef;
        /// <summary>
        /// 特定人物サーバ欄の高さ
        /// </summary>
        private int _particularPersonRowHeight;
        #endregion

        #region 追加
        /// <summary>
        /// 機種追加ボタンを押下して表示される機器登録画面のコンストラクタ。
        /// </summary>
        /// <param name="equipments">EquipmentModelリスト</param>
        public MiddleItemFaceMatchingServerRegistForm(Collection<EquipmentModel> equipments)
        {
            // Add mode: the flag stays false, so the set button refuses to save until a fetch
            // succeeds. The reference model is left empty, so CheckGuidChange finds no earlier
            // cameras on the first fetch. SetDefaultEquipmentModel touches only _recorderInfo and
            // _svrData and does not depend on _equipments, which is assigned afterwards.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm.MiddleItemFaceMatchingServerRegistForm(追加)");
            
            //コンポーネントの初期化
            InitializeComponent();
            
            //編集種類設定
            _EditType = SetupEditType.AddType;

            //特定人物サーバ情報取得済みフラグの初期化
            _bGetRecorderInfoFlg = false;

            //特定人物サーバモデルの初期化
            SetDefaultEquipmentModel();

            //引数代入
            _equipments = equipments;

            // 参照情報（機器情報：設定情報）の初期化
            _recorderInfoRef = new EquipmentModel();

            //保存用GUIDリストの初期化
            _guidList.Clear();
        }
        #endregion

        #region 修正
        /// <summary>
        /// 設定ボタンを押下して表示される機器登録画面のコンストラクタ
        /// </summary>
        /// <param name="equipments">EquipmentModelリスト</param>
        /// <param name="eqServer">対象サーバのEquipmentModel</param>
        /// <param name="svrData">対象サーバのServerInfo</param>
        public MiddleItemFaceMatchingServerRegistForm(Collection<EquipmentModel> equipments, EquipmentModel eqServer, ServerNodeInfoData svrData)
        {
            // Update mode: the flag starts true, so the stored server can be saved without a new
            // fetch as long as the address and port boxes keep the values shown. The reference
            // copy is built from eqServer before the loop below rewrites any camera address.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm.MiddleItemFaceMatchingServerRegistForm(修正)");

            //コンポーネントの初期化
            InitializeComponent();
            
            //編集種類設定
            _EditType = SetupEditType.UpdateType;

            //特定人物サーバ情報取得済みフラグの初期化
            _bGetRecorderInfoFlg = true;

            // 参照情報（機器情報：設定情報）の状態を保存
            _recorderInfoRef = new EquipmentModel(eqServer);
            
            //保存用GUIDリストの初期化
            _guidList.Clear();

            // サーバ機のカメラ情報のGUIDをIPアドレスに変換する
            foreach (KeyValuePair<int, CameraModel> dic in eqServer.CameraList)
            {
                // Each camera's IPAddress arrives holding a server GUID. The GUID is kept in
                // _guidList under the channel key and the field is replaced with the converted
                // address, so matching against registered equipment compares addresses;
                // SetEquipmentModelToForm and btnOpen_Click later put the GUIDs back from
                // _guidList.
                string guid = FMServerDataManager.Instance.ConvertGuidToIPAddress(dic.Value.IPAddress);
                _guidList.Add(dic.Key, dic.Value.IPAddress);
                dic.Value.IPAddress = guid;
            }

            //引数代入
            _recorderInfo = eqServer;
            // eqServer itself becomes the model the form edits, so the address rewrite in the loop
            // above is what the screen and the matching code work on.
            _equipments = equipments;
            _svrData = svrData;

            // Needs _recorderInfo, _equipments and the converted addresses already in place,
            // because it compares each server camera's address with the resolved addresses of
            // registered camera-type equipment and fills _dicMatchingCameras by channel for the
            // camera settings dialog.
            SetMatchingFMServerCameraAddress();
        }
        #endregion

        #region Loadイベント

        /// <summary>
        /// 機器登録画面がロードされる直前に発生する
        /// <para>※追加・修正共通の処理となる</para> 
        /// </summary>
        /// <param name="sender">イベントの発生元であるオブジェクト</param>
        /// <param name="e">標準のデータイベント</param>
        private void MiddleItemFaceMatchingServerRegisterForm_Load(object sender, EventArgs e)
        {
            // Shared by both modes: the camera button is set from the edit type first, then the
            // boxes are filled from _recorderInfo and _svrData, then the particular person row is
            // shown or collapsed according to _svrData. The row toggle uses the text box's Enabled
            // state to remember whether the row is currently shown.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm.MiddleItemFaceMatchingServerRegisterForm_Load()");

            // カーソルの保存用
            Cursor curCursor = Cursor.Current;
            // The wait cursor covers only this synchronous setup; the cursor saved just above is
            // put back at the end.
            Cursor.Current = Cursors.WaitCursor;
            
            //ボタンの有効・無効を初期化
            InitializeButtonEnabled();

            //機器情報を画面に表示する
            DispEquipmentModel();
            
            // 特定人物サーバ欄の表示・非表示を行う
            ParticularPersonPnlVisible();

            //カーソルを戻す
            Cursor.Current = curCursor;

        }

        #endregion

        #region 機器登録画面：Closedイベント

        /// <summary>
        ///機種共通能力情報の一時保存を削除する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MiddleItemEquipmentServerRegistForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Temporary capability data is also cleared before every fetch, and Update is called
            // on it after a successful save, so closing the dialog drops whatever a fetch left
            // behind without saving.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm.MiddleItemEquipmentRegistForm_FormClosed()");

            //機種共通能力情報の一時保存を削除する
            CapabilityInfoManager.Instance.DeleteTemp();
        }

        #endregion

        #region 設定ボタン押下
        /// <summary>
        /// 設定ボタンの押下したのちに発生する
        /// </summary>
        /// <param name="sender">イベントの発生元であるオブジェクト</param>
        /// <param name="e">標準のデータイベント</param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // Checks run in order: administrator rights, then that a recorded fetch matches the
            // current address and port, then field contents. Nothing is built or written unless
            // every check passes.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm.btnSet_Click()");

            // カーソルの保存用
            Cursor curCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //管理者権限チェック
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //入力チェック
            //必須入力漏れチェック
            //本機情報取得前に設定ボタンを押下したかを判定
            //設定前に取得したIPアドレス、ポートNoと現在のタブに表示されているIPアドレス、ポートNoが違っていないをチェック
            if (_bGetRecorderInfoFlg == false
                || _recorderInfo.IPAddress.Equals(txtIpAddress.Text) == false
                || txtIpAddress.Text.Length <= 0
                || txtHttpPortNo.Text.Length <= 0
                || _recorderInfo.HttpPortNo.ToString() != txtHttpPortNo.Text)
            {
                // Reached when no successful fetch is recorded or the boxes no longer match what
                // was fetched. Example: a fetch at port 80 stores HttpPortNo 80; if the box now
                // reads 8080 or 080, the text "80" differs from the box and saving is refused
                // until the information button is pressed again. The address is compared as text
                // in the same way.
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_NOT_SET"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SETTING_ERROR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Cursor.Current = curCursor;
                return;
            }

            //機器情報の項目チェック
            if (CheckRecorderInfoForSetting() == false)
            {
                // CheckRecorderInfoForSetting has already painted every bad field red, so this
                // single message does not need to name the field.
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                    _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Cursor.Current = curCursor;
                return;
            }
            
            //画面の入力内容を機器モデルに格納する
            EquipmentModel dat;
            // Builds a copy of _recorderInfo with the GUIDs written back into the camera
            // addresses; it also stores the particular person name into _svrData, which is passed
            // with the copy to the save call below.
            SetEquipmentModelToForm(out dat);

            //追加・修正による処理の分岐
            if (_EditType == SetupEditType.AddType)
            {
                // マルチサーバ接続機器特定人物サーバ情報を新規登録
                RetValue ret = _eqSetting.AddFMServerInfo(dat, _svrData);

                //処理が成功しなかった場合
                if (ret != RetValue.NORMAL)
                {
                    // Only a duplicate registration gets its own message; any other non-normal
                    // result returns with the dialog still open and no message from this form.
                    if (ret == RetValue.DATA_DUPLICATION)
                    {
                        //※すでに設定したIPアドレスが存在する場合のメッセージ
                        ShowDuplication();
                    }
                    Cursor.Current = curCursor;
                    return;
                }
            }
            else
            {
                // マルチサーバ接続機器特定人物サーバ情報を更新登録
                RetValue ret = _eqSetting.UpdateFMServerInfo(dat, _svrData);

                //処理が成功しなかった場合
                if (ret != RetValue.NORMAL)
                {
                    // Same handling as the add branch, but through UpdateFMServerInfo.
                    if (ret == RetValue.DATA_DUPLICATION)
                    {
                        //※すでに設定したIPアドレスが存在する場合のメッセージ表示
                        ShowDuplication();
                    }
                    Cursor.Current = curCursor;
                    return;
                }
            }
            
            // 機種共通能力情報を更新する
            CapabilityInfoManager.Instance.Update();

            //機器登録ダイアログを閉じる
            DialogResult = DialogResult.OK;
            // DialogResult is set before Close so the caller can tell a saved registration from a
            // cancelled one; FormClosed then runs DeleteTemp after the Update call above.
            Close();

            //カーソルを戻す
            Cursor.Current = curCursor;
        }
        #endregion

        #region 情報ボタン押下
        /// <summary>
        /// 機器情報を取得する
        /// </summary>
        /// <param name="sender">イベントの発生元であるオブジェクト</param>
        /// <param name="e">標準のデータイベント</param>
        private void btnGetRecorderInfo_Click(object sender, EventArgs e)
        {
            // Fetches the server's catalog: validates address and port, asks for confirmation,
            // clears temporary capability data, runs the fetch inside a progress dialog, and after
            // RunWork returns, SetEquipmentModel reads the flag that _wpd_RunWorkerCompleted
            // wrote. Both refusal paths set the flag false, so a refused attempt also blocks the
            // set button until a later fetch succeeds, even in update mode.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm.btnGetRecorderInfo_Click()");
            
            //左記2つにエラーがあれば出力させ、取得の中止
            //１、ポートNo
            //２、IPアドレス
            if (CheckRecorderInfoForEquipmentCatalogSetting() == false)
            {
                // CheckRecorderInfoForEquipmentCatalogSetting may rewrite the address box when
                // zero removal changes it, so the fetch below is given the rewritten text.
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                    _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _bGetRecorderInfoFlg = false;
                return;
            }
            else
            {
                // Cancelling the confirmation also clears the flag, so an earlier successful fetch
                // no longer counts for saving.
                if (MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_BEGINE_GETTING_INFO"),
                    _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    //中止
                    _bGetRecorderInfoFlg = false;
                    return;
                }
            }

            //繰り返し取得を行うために、一時保存を削除する
            CapabilityInfoManager.Instance.DeleteTemp();

            //進捗バーを作る
            ProgressBarForm f1 = new ProgressBarForm(
                "COM_CTL_GETTING_DATA",
                "COM_CTL_PROGRESS_GETTING_DATA");

            //進捗ダイアログ初期化
            _wpd = new WorkProgressDialog();
            //進捗ダイアログ画面終了時のイベント追加
            _wpd.RunWorkerCompleted += _wpd_RunWorkerCompleted;

            //変数型変換
            EquipmentCatalogSetting.EditType editType;
            // The form's edit type is mapped onto EquipmentCatalogSetting's own enum: add mode
            // maps to AddType and every other value to UpdateType.
            if(this._EditType == SetupEditType.AddType)
            {
                editType = EquipmentCatalogSetting.EditType.AddType;
            }else
            {
                editType = EquipmentCatalogSetting.EditType.UpdateType;
            }

            // 機器情報取得開始
            _eqCatalogSetteing.BeginGetEquipmentCatalogSetting(
                EquipmentHardwareType.FMServer,
                _wpd,
                txtIpAddress.Text,
                int.Parse(txtHttpPortNo.Text),
                false,
                _recorderInfo,
                EquipmentCatalogSetting.GetTarget.Recorder,
                editType,
                null,
                null);

            //進捗バー 作業実行
            _wpd.RunWork(f1);

            //機器情報の項目設定
            this.SetEquipmentModel();
            
            //進捗バーメモリ開放
            f1.Dispose();
            // Only the progress form is disposed here; _wpd keeps its RunWorkerCompleted
            // subscription and is replaced by a new instance on the next click.
            f1 = null;
        }
        #endregion

        #region カメラ設定ボタン押下
        /// <summary>
        /// カメラ設定ボタンの押下したのちに発生する。
        /// </summary>
        /// <param name="sender">イベントの発生元であるオブジェクト</param>
        /// <param name="e">標準のデータイベント</param>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Opens the camera settings dialog on a copy of _recorderInfo; only an OK result
            // replaces _recorderInfo. In update mode the copy's cameras are first filled from
            // registered equipment by SetFMServerCameraInfo; in add mode the button is enabled
            // only after a successful fetch, when the fetch path has already done that matching.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm.btnOpen_Click()");

            // カーソルの保存用
            Cursor curCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //機器情報のコピーを作る
            EquipmentModel dat = new EquipmentModel(_recorderInfo);

            //修正の場合
            if (_EditType == SetupEditType.UpdateType)
            {
                //FMサーバカメラ情報格納
                SetFMServerCameraInfo(dat);
            }
            
            //本機：カメラ設定画面をモーダルで作る
            MiddleItemFaceMatchingServerCameraSettingForm f = new MiddleItemFaceMatchingServerCameraSettingForm(dat, _equipments, _dicMatchingCameras, _svrData);
            // Modal; the dialog receives _dicMatchingCameras and _svrData as they stand, and its
            // result decides whether dat is kept.
            f.ShowDialog();
            
            //ダイアログ結果により分岐
            if (f.DialogResult == DialogResult.OK)
            {
                //本機の機種情報を上書き
                _recorderInfo = dat;

                // 参照情報（機器情報：設定情報）を表示された設定情報で上書き
                _recorderInfoRef = (EquipmentModel)dat.Clone();
                // The reference copy must carry GUIDs rather than addresses, because
                // CheckGuidChange compares catalog GUIDs against it on the next fetch. TryGetValue
                // leaves guid null for a channel missing from _guidList, and that null is what
                // gets written.
                string guid;
                foreach(KeyValuePair<int, CameraModel> dic in _recorderInfoRef.CameraList)
                {
                    _guidList.TryGetValue(dic.Key, out guid);
                    dic.Value.IPAddress = guid;
                }
                
            }

            //メモリ開放
            f.Dispose();
            f = null;

            //カーソルを戻す
            Cursor.Current = curCursor;
        }
        #endregion

        #region ワーカースレッドの終了イベント（進捗バーの終了イベント）
        /// <summary>
        /// ワーカースレッドの終了（機器情報取得の終了）であるイベント発生後処理
        /// </summary>
        /// <param name="sender">イベントの発生元であるオブジェクト</param>
        /// <param name="e">標準のデータイベント</param>
        private void _wpd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs when the background fetch ends. Only e.Cancelled chooses the branch: a cancel
            // without an error reports the stop and clears the flag, a cancel carrying an error
            // rethrows it, and every other outcome keeps the catalog and lets JudgeResult decide
            // the flag.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm._wpd_RunWorkerCompleted()");

            //①取得がキャンセルされた場合
            if (e.Cancelled)
            {
                if(e.Error == null)
                {
                    MessageBox.Show(
                        _resourceManager.GetString("COM_MSG_TEXT_GETTING_CANCELLED"),
                        _resourceManager.GetString("COM_MSG_CAPTION_GETTING_STOP"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // With the flag false, SetEquipmentModel disables both buttons and
                    // btnSet_Click refuses to save.
                    this._bGetRecorderInfoFlg = false;
                }else{
                    //処理中の例外を呼び出し元に転送する
                    throw e.Error;
                }
            }else{
            //②取得が完了した場合
                //本機情報の取得
                this._recorderCatalog = this._eqCatalogSetteing.EquipmentCatalogInfo;
                
                //獲得終了後の表示
                this._bGetRecorderInfoFlg = this.JudgeResult();
            }
        }
        #endregion

        #region 共通メソッド

        /// <summary>
        /// 情報取得結果に応じて、表示する値を変える
        /// </summary>
        private void SetEquipmentModel()
        {
            // Applies a fetch result to the form. On success it enables both buttons, copies the
            // catalog into _recorderInfo, stores the typed address and port as the values
            // btnSet_Click will compare against, and refreshes the catalog label and the
            // particular person row.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm.SetEquipmentModel()");

            // 正常に情報を取得できた場合
            if (_bGetRecorderInfoFlg == true)
            {
                //ボタンを有効にする
                btnOpen.Enabled = true;
                btnSet.Enabled = true;

                //本機情報格納
                SetEquipmentModelToEquipmentCatalogInfo();
                
                //内容表示
                SetEquipmentModelToFormAfterGettingRecorderInfo();
                lblDispCatalogName.Text = _recorderInfo.DispCatalogName;// 機器カタログ
                
                //特定人物サーバ名が未入力の場合、取得した値を格納
                if (txtParticularPerson.Text.Equals(""))
                {
                    // A name the user already typed is kept; only an empty box takes the name the
                    // server reported.
                    txtParticularPerson.Text = _svrData.ParticularPersonName;
                }

                // 特定人物サーバ欄の表示・非表示を行う
                ParticularPersonPnlVisible();
            }
            else
            {
                // A refused, cancelled or failed fetch disables both buttons, even in update mode
                // where they were usable before.
                btnOpen.Enabled = false;
                btnSet.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// 取得した機器カタログ情報を機器モデルに格納する
        /// </summary>
        private void SetEquipmentModelToEquipmentCatalogInfo()
        {
            // Rebuilds _recorderInfo from _recorderCatalog, the catalog kept by the completion
            // handler. Server-level values are copied first, then _svrData is replaced, then each
            // reported camera becomes a CameraModel on its own channel, matched to registered
            // equipment for its id, catalog names and pan-tilt type.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm.SetEquipmentModelToEquipmentCatalogInfo()");

            //各カメラごと格納する変数
            int iCamChannelId = 1;

            //GUIDを格納するリストインスタンスを生成する
            List<string> guidlist = new List<string>();
            // Both channel maps are rebuilt from scratch, because channel numbers are handed out
            // again from 1 on every fetch.
            _guidList.Clear();
            _dicMatchingCameras.Clear();
            //参照情報のIPアドレスと入力欄のIPアドレスが異なる場合
            if (txtIpAddress.Text != _recorderInfoRef.IPAddress)
            {
                //参照情報を初期化
                _recorderInfoRef = new EquipmentModel(); //初期化
            }

            //機器カタログ名に格納する値
            _recorderInfo.CatalogName = ASF900_CATALOGNAME; //"ASF900"で手打ち
            
            //機器カタログ名
            _recorderInfo.DispCatalogName = ASF900_CATALOGNAME;
            // The equipment list reads the base model as text; the server's information names none.
            _recorderInfo.BaseCatalogName = _recorderCatalog.BaseCatalogName ?? string.Empty;

            //機種
            _recorderInfo.EquipmentType = ASF900_EQUIPMENT_TYPE;

            //MACアドレスの格納
            _recorderInfo.MacAddress = _recorderCatalog.MacAddress;

            //サマータイムの設定情報
            _recorderInfo.TimeZoneType = (int)_recorderCatalog.SummertimeType;
            //サマータイムの日時
            DateTime?[] dateTimeOn = _recorderCatalog.GetSummertimeOnDateTimes();
            // Both arrays are read at indexes 0 to 9 below, so each must hold at least ten
            // entries; a shorter array throws IndexOutOfRangeException here.
            DateTime?[] dateTimeOff = _recorderCatalog.GetSummertimeOffDateTimes();

            //日付ON
            _recorderInfo.SummerOnDateTime1 = dateTimeOn[0];
            // Entry 0 goes to slot 1 and entry 9 to slot 10; the off dates below follow the same
            // pattern.
            _recorderInfo.SummerOnDateTime2 = dateTimeOn[1];
            _recorderInfo.SummerOnDateTime3 = dateTimeOn[2];
            _recorderInfo.SummerOnDateTime4 = dateTimeOn[3];
            _recorderInfo.SummerOnDateTime5 = dateTimeOn[4];
            _recorderInfo.SummerOnDateTime6 = dateTimeOn[5];
            _recorderInfo.SummerOnDateTime7 = dateTimeOn[6];
            _recorderInfo.SummerOnDateTime8 = dateTimeOn[7];
            _recorderInfo.SummerOnDateTime9 = dateTimeOn[8];
            _recorderInfo.SummerOnDateTime10 = dateTimeOn[9];

            //日付OFF
            _recorderInfo.SummerOffDateTime1 = dateTimeOff[0];
            _recorderInfo.SummerOffDateTime2 = dateTimeOff[1];
            _recorderInfo.SummerOffDateTime3 = dateTimeOff[2];
            _recorderInfo.SummerOffDateTime4 = dateTimeOff[3];
            _recorderInfo.SummerOffDateTime5 = dateTimeOff[4];
            _recorderInfo.SummerOffDateTime6 = dateTimeOff[5];
            _recorderInfo.SummerOffDateTime7 = dateTimeOff[6];
            _recorderInfo.SummerOffDateTime8 = dateTimeOff[7];
            _recorderInfo.SummerOffDateTime9 = dateTimeOff[8];
            _recorderInfo.SummerOffDateTime10 = dateTimeOff[9];

            //本機のタイムゾーン
            _recorderInfo.TimeZone = _recorderCatalog.TimeZone;

            //バージョンNo
            _recorderInfo.VersionNo = _recorderCatalog.Version;

            //端子1～32の録画カメラ
            _recorderInfo.Terminal1Camera164 = _recorderCatalog.GetTerminalRecordingCamera(1);
            // GetTerminalRecordingCamera is asked for terminals 1 to 32 in turn, each result going
            // to the TerminalNCamera164 property with the same number.
            _recorderInfo.Terminal2Camera164 = _recorderCatalog.GetTerminalRecordingCamera(2);
            _recorderInfo.Terminal3Camera164 = _recorderCatalog.GetTerminalRecordingCamera(3);
            _recorderInfo.Terminal4Camera164 = _recorderCatalog.GetTerminalRecordingCamera(4);

            _recorderInfo.Terminal5Camera164 = _recorderCatalog.GetTerminalRecordingCamera(5);
            _recorderInfo.Terminal6Camera164 = _recorderCatalog.GetTerminalRecordingCamera(6);
            _recorderInfo.Terminal7Camera164 = _recorderCatalog.GetTerminalRecordingCamera(7);
            _recorderInfo.Terminal8Camera164 = _recorderCatalog.GetTerminalRecordingCamera(8);

            _recorderInfo.Terminal9Camera164 = _recorderCatalog.GetTerminalRecordingCamera(9);
            _recorderInfo.Terminal10Camera164 = _recorderCatalog.GetTerminalRecordingCamera(10);
            _recorderInfo.Terminal11Camera164 = _recorderCatalog.GetTerminalRecordingCamera(11);
            _recorderInfo.Terminal12Camera164 = _recorderCatalog.GetTerminalRecordingCamera(12);

            _recorderInfo.Terminal13Camera164 = _recorderCatalog.GetTerminalRecordingCamera(13);
            _recorderInfo.Terminal14Camera164 = _recorderCatalog.GetTerminalRecordingCamera(14);
            _recorderInfo.Terminal15Camera164 = _recorderCatalog.GetTerminalRecordingCamera(15);
            _recorderInfo.Terminal16Camera164 = _recorderCatalog.GetTerminalRecordingCamera(16);

            _recorderInfo.Terminal17Camera164 = _recorderCatalog.GetTerminalRecordingCamera(17);
            _recorderInfo.Terminal18Camera164 = _recorderCatalog.GetTerminalRecordingCamera(18);
            _recorderInfo.Terminal19Camera164 = _recorderCatalog.GetTerminalRecordingCamera(19);
            _recorderInfo.Terminal20Camera164 = _recorderCatalog.GetTerminalRecordingCamera(20);

            _recorderInfo.Terminal21Camera164 = _recorderCatalog.GetTerminalRecordingCamera(21);
            _recorderInfo.Terminal22Camera164 = _recorderCatalog.GetTerminalRecordingCamera(22);
            _recorderInfo.Terminal23Camera164 = _recorderCatalog.GetTerminalRecordingCamera(23);
            _recorderInfo.Terminal24Camera164 = _recorderCatalog.GetTerminalRecordingCamera(24);

            _recorderInfo.Terminal25Camera164 = _recorderCatalog.GetTerminalRecordingCamera(25);
            _recorderInfo.Terminal26Camera164 = _recorderCatalog.GetTerminalRecordingCamera(26);
            _recorderInfo.Terminal27Camera164 = _recorderCatalog.GetTerminalRecordingCamera(27);
            _recorderInfo.Terminal28Camera164 = _recorderCatalog.GetTerminalRecordingCamera(28);

            _recorderInfo.Terminal29Camera164 = _recorderCatalog.GetTerminalRecordingCamera(29);
            _recorderInfo.Terminal30Camera164 = _recorderCatalog.GetTerminalRecordingCamera(30);
            _recorderInfo.Terminal31Camera164 = _recorderCatalog.GetTerminalRecordingCamera(31);
            _recorderInfo.Terminal32Camera164 = _recorderCatalog.GetTerminalRecordingCamera(32);
            
            // 表示解像度（1画面）
            _recorderInfo.LiveResolutionScreen1 = 0;

            // 表示解像度（4画面）
            _recorderInfo.LiveResolutionScreen4 = 0;

            //カメラ付加情報は毎回初期化
            _recorderInfo.CameraList.Clear();

            //サーバ情報は毎回上書き
            _svrData = _recorderCatalog.SvrInfo;

            //取得したカメラ情報を格納
            foreach(CameraCatalogInfo cmcgs in _recorderCatalog.CameraCatalogInfoCollection)
            {
                //重複していた場合は次のカメラへ
                if(CheckSameGUID(cmcgs.IPAddress, guidlist))
                {
                    // guidlist grows only after a camera is fully accepted, so a GUID repeated in
                    // the catalog keeps its first channel and later copies are dropped without
                    // using a channel number. Example: GUIDs A, A, C give A channel 1 and C
                    // channel 2.
                    APLog.Print("SetupAp", APLog.LogLevel.WARN,string.Format("GUIDが重複したため設定しません。GUID = {0}",cmcgs.IPAddress));
                    continue;
                }

                // bMatchFlg records whether the model's id and names have been filled, so later
                // sources cannot overwrite an earlier match.
                bool bMatchFlg = false;
                CameraModel model = new CameraModel();
                // Collects camera-type equipment cameras sharing this camera's address; it becomes
                // the channel's entry in _dicMatchingCameras even when empty.
                Collection<CameraModel> cameras = new Collection<CameraModel>();

                //各カメラ獲得情報の格納
                model.ChannelId = iCamChannelId;

                //変換前のGUIDをIPアドレスに変換する
                model.IPAddress = FMServerDataManager.Instance.ConvertGuidToIPAddress(cmcgs.IPAddress);
                // A GUID that cannot be converted is skipped before anything is recorded, so it
                // takes no channel and no _guidList entry. Example: with GUIDs A, B, C where B
                // fails, A gets channel 1 and C channel 2.
                if (model.IPAddress == null)
                {
                    APLog.Print("SetupAp", APLog.LogLevel.WARN,string.Format("GUIDがIPアドレスとして変換できませんでした。GUID = {0}", cmcgs.IPAddress));
                    continue;
                }

                // GUIDのリストを作成
                if (!_guidList.ContainsKey(iCamChannelId))
                {
                    // The GUID, not the converted address, is stored per channel because it is
                    // what gets written back before saving.
                    _guidList.Add(iCamChannelId, cmcgs.IPAddress);
                }

                // The server reports a port per camera, and it is kept as that camera's HTTP port.
                model.HttpPortNo = cmcgs.Port;

                // 設定画面の場合
                if (this._EditType == SetupEditType.UpdateType)
                {
                    // 前回設定時と同じGUIDで設定済みのカメラがあるかチェック
                    CameraModel camModel;
                    // Update mode first looks for a camera set up at the previous save under the
                    // same GUID, so a camera keeps its earlier id and names even if its converted
                    // address now also matches other equipment.
                    if (CheckGuidChange(cmcgs.IPAddress, out camModel))
                    {
                        // 設定済みの情報を設定する
                        model.CameraId = camModel.CameraId;
                        // Besides the id, the catalog names and pan-tilt type are taken from the
                        // matched registered camera; an empty camera name falls back to that
                        // camera's channel number as text, so channel 3 gives "3".
                        model.CatalogName = camModel.CatalogName;
                        model.DispCatalogName = camModel.DispCatalogName;
                        model.PanTiltType = camModel.PanTiltType;


                        //カメラ名が""でないかを判定
                        if (camModel.CameraName == "")
                        {
                            //カメラ名が""の場合、カメラIDを変換して入力候補として格納
                            model.CameraName = Convert.ToString(camModel.ChannelId);
                        }
                        else
                        {
                            //カメラ名を格納
                            model.CameraName = camModel.CameraName;
                        }

                        bMatchFlg = true;
                    }
                }

                // MCシリーズ
                foreach (EquipmentModel em in _equipments)
                {
                    // Camera-type equipment is scanned in full: every camera whose resolved
                    // address equals the converted one joins the collection for the settings
                    // dialog, while only the first such camera supplies the model's fields, and
                    // only when no earlier match was found.
                    if (em.EquipmentType == (int)DBEquipmentType.Camera)
                    {
                        foreach (KeyValuePair<int, CameraModel> cam in em.CameraList)
                        {
                            // Registered addresses may be host names, so each is resolved on every
                            // pass; this can mean one DNS query per registered camera for each
                            // catalog camera, and a failed lookup yields an empty string.
                            string ipAdress = ConvertHostNameToIpAddress(cam.Value.IPAddress);

                            // サーバ機に設定しているMCシリーズのIPアドレスとFMサーバのIPアドレスが一致している場合
                            if (model.IPAddress == ipAdress)
                            {
                                // Added for every address hit, even once bMatchFlg is set, so the
                                // collection can hold several registered cameras.
                                cameras.Add(cam.Value);

                                // 設定した情報がない場合のみ登録する
                                if (bMatchFlg == false)
                                {
                                    // 一致したカメラ情報を取得
                                    model.CameraId = cam.Value.CameraId;
                                    model.CatalogName = cam.Value.CatalogName;
                                    model.DispCatalogName = cam.Value.DispCatalogName;
                                    model.PanTiltType = cam.Value.PanTiltType;

                                    //カメラ名が""でないかを判定
                                    if (cam.Value.CameraName == "")
                                    {
                                        //カメラ名が""の場合、カメラIDを変換して入力候補として格納
                                        model.CameraName = Convert.ToString(cam.Value.ChannelId);
                                    }
                                    else
                                    {
                                        //カメラ名を格納
                                        model.CameraName = cam.Value.CameraName;
                                    }

                                    bMatchFlg = true;
                                }
                            }
                        }
                    }
                }

                // preAV
                if (bMatchFlg == false)
                {
                    // Other equipment is tried only when nothing has matched yet; the first camera
                    // with the same resolved address wins and both loops stop. These matches are
                    // not added to the collection for the settings dialog.
                    foreach (EquipmentModel em in _equipments)
                    {
                        if (em.EquipmentType != (int)DBEquipmentType.Camera)
                        {
                            foreach (KeyValuePair<int, CameraModel> cam in em.CameraList)
                            {
                                string ipAdress = ConvertHostNameToIpAddress(cam.Value.IPAddress);

                                // サーバ機に設定しているpreAVのIPアドレスとFMサーバのIPアドレスが一致している場合
                                if (model.IPAddress == ipAdress)
                                {
                                    // 一致したカメラ情報を取得
                                    model.CameraId = cam.Value.CameraId;
                                    model.CatalogName = cam.Value.CatalogName;
                                    model.DispCatalogName = cam.Value.DispCatalogName;
                                    model.PanTiltType = cam.Value.PanTiltType;

                                    //カメラ名が""でないかを判定
                                    if (cam.Value.CameraName == "")
                                    {
                                        //カメラ名が""の場合、カメラIDを変換して入力候補として格納
                                        model.CameraName = Convert.ToString(cam.Value.ChannelId);
                                    }
                                    else
                                    {
                                        //カメラ名を格納
                                        model.CameraName = cam.Value.CameraName;
                                    }

                                    bMatchFlg = true;
                                    // This break leaves the camera loop; the check below then
                                    // leaves the equipment loop.
                                    break;
                                }
                            }
                        }
                        if (bMatchFlg)
                        {
                            break;
                        }
                    }
                }



                //どれにも一致しない場合には以下の情報を設定する
                if (bMatchFlg == false)
                {
                    // With no match the camera still gets its channel, shown with CameraId 0 and
                    // "--" names.
                    model.CameraId = 0;
                    model.CatalogName = "--";
                    model.DispCatalogName = "--";
                    model.PanTiltType = 0;
                    model.CameraName = "--";
                }

                // Every accepted camera gets an entry, possibly an empty collection; keys do not
                // repeat because the map was cleared above and channel numbers only increase.
                _dicMatchingCameras.Add(model.ChannelId, cameras);

                //重複確認用リストに格納
                guidlist.Add(cmcgs.IPAddress);

                //次のチャンネル番号更新
                iCamChannelId = iCamChannelId + 1;

                //全カメラ機共通カラム
                model.CameraLogId = "";// カメラ機ログイン名
                // Fields the server's cameras do not use are reset on every fetch.
                model.CameraLogPass = "";// カメラ機ログインパスワード
                model.CompressType = 0;// エンコーダ設定（圧縮形式）
                model.EncChannelId = 0;// エンコーダ設定（チャンネル番号）
                model.GetTarget = 0;// 取得形式（機器カタログ）
                model.TimeZone = 0;   // タイムゾーン
                model.AudioBitrate = 0; // マイク音声収音ビットレート
                model.AudionInterval = 0;   // 音声エンコードインターバル
                model.FtpPortNo = 0;    // FTPポートNo
                model.ResolutionType = 0;   // 解像度タイプ
                model.FrameRate = 0;   // フレームレート
                model.StreamType = 0;   // ストリームタイプ
                model.VersionNo = "";   // バージョンNo.
                model.FourStreamMode = 0;   // 撮像4画面モード

                //カメラを追加
                int intChId = model.ChannelId;

                //キーがかぶっていた場合、削除して、最新状態を書き加える
                if (_recorderInfo.CameraList.ContainsKey(intChId))
                {
                    // Removing first replaces any existing entry on the channel instead of letting
                    // Add throw on a repeated key.
                    _recorderInfo.CameraList.Remove(intChId);

                }
                _recorderInfo.CameraList.Add(intChId, model);
            }
        }
        #region 共通メソッド



        /// <summary>
        /// 画面の入力内容を格納した機器モデルを作成する
        /// </summary>
        /// <param name="dat">値格納先の機器モデル</param>
        private void SetEquipmentModelToForm(out EquipmentModel dat)
        {
            // Builds the model btnSet_Click saves: a copy of _recorderInfo with the typed address,
            // port and name, login and FTP fields cleared, and each camera's address switched from
            // the converted address back to the GUID stored for its channel. It also writes the
            // particular person name into _svrData, which the save call receives together with the
            // model.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm.SetEquipmentModelToForm()");
            //インスタンスを生成する
            dat = new EquipmentModel(this._recorderInfo);

            //IPアドレス
            dat.IPAddress = txtIpAddress.Text;

            //ポートNo
            dat.HttpPortNo = int.Parse(txtHttpPortNo.Text);

            //ログイン名
            dat.EquipmentLoginId = "";

            //パスワード
            dat.EquipmentLoginPass = "";
            
            //機器名
            dat.EquipmentName = txtEquipmentName.Text;
            
            //FTPポートNo
            dat.FtpPortNo = 0;

            //FTP使用フラグ
            dat.UseFtpFlag = false;

            //自動追尾中カメラCH番号
            dat.AutoTracking = 0;

            //撮像4画面モード
            dat.FourStreamMode = 0;

            //特定人物サーバ
            _svrData.ParticularPersonName = txtParticularPerson.Text;
            string guid;
            foreach (KeyValuePair<int, CameraModel> dic in dat.CameraList)
            {
                // TryGetValue leaves guid null when a channel has no entry, and the null is
                // stored; channels built by a fetch or by the update constructor each get an
                // entry.
                _guidList.TryGetValue(dic.Key, out guid);
                dic.Value.IPAddress = guid;
            }
            
        }
        #endregion

        #region 情報取得後の入力内容格納
        /// <summary>
        /// 情報取得後に入力内容を機器モデルに格納する
        /// </summary>
        private void SetEquipmentModelToFormAfterGettingRecorderInfo()
        {
            // Records the address and port used for the fetch in _recorderInfo; btnSet_Click later
            // compares the boxes with these values. The port text is trimmed before parsing, so "
            // 80" is stored as 80. Login fields are blanked because the server model carries none.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm.SetEquipmentModelToFormAfterGettingRecorderInfo()");

            //IPアドレス
            _recorderInfo.IPAddress = txtIpAddress.Text;

            //ポートNo
            _recorderInfo.HttpPortNo = int.Parse(txtHttpPortNo.Text.Trim());

            //FMサーバが持たないログイン名
            _recorderInfo.EquipmentLoginId = "";

            //FMサーバが持たないログインパスワード
            _recorderInfo.EquipmentLoginPass = "";
        }
        #endregion

        #region 画面初期化直後（表示内容の初期化）
        /// <summary>
        /// デフォルト値をセット
        /// </summary>
        private void SetDefaultEquipmentModel()
        {
            // Add-mode defaults: empty address, port 80 from DEFAULT_HTTP_PORT_NO, HTTP use off,
            // and a catalog label from the string resources until a fetch supplies the catalog
            // name. The particular person name in _svrData is cleared too, so Load shows an empty
            // box.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm.SetDefaultEquipmentModel()");
            //IPアドレス
            _recorderInfo.IPAddress = "";

            //ポートNo
            _recorderInfo.HttpPortNo = DEFAULT_HTTP_PORT_NO;

            //通信許可
            _recorderInfo.UseHttpFlag = false;

            //ログイン名
            _recorderInfo.EquipmentLoginId = "";

            //パスワード
            _recorderInfo.EquipmentLoginPass = "";

            //機器カタログ名
            _recorderInfo.DispCatalogName = _resourceManager.GetString("EQP_CTL_MAIN_NO_CATALOG_NAME");
            
            //機器名
            _recorderInfo.EquipmentName = "";
            
            //FTPポートNo
            _recorderInfo.FtpPortNo = 0;
            
            //FTP使用フラグ
            _recorderInfo.UseFtpFlag = false;
            
            //自動追尾中CH
            _recorderInfo.AutoTracking = 0;

            //撮像4画面モード
            _recorderInfo.FourStreamMode = 0;

            //特定人物サーバ
            _svrData.ParticularPersonName = "";
        }
        #endregion

        #region 画面表示
        /// <summary>
        /// 機器情報を画面に表示する
        /// </summary>
        private void DispEquipmentModel()
        {
            // Copies model values into the boxes. ToString("d") writes the port in plain decimal,
            // so 80 shows as "80", the same text btnSet_Click compares against.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm.DispEquipmentModel()");

            //IPアドレス
            txtIpAddress.Text = _recorderInfo.IPAddress;

            //ポートNo
            txtHttpPortNo.Text = _recorderInfo.HttpPortNo.ToString("d");

            //機器カタログ名
            lblDispCatalogName.Text = _recorderInfo.DispCatalogName;
            
            //機器名
            txtEquipmentName.Text = _recorderInfo.EquipmentName;
            
            //特定人物サーバ
            txtParticularPerson.Text = _svrData.ParticularPersonName;
        }

        #endregion


        #region 機器登録画面：ボタン有効無効切替
        /// <summary>
        /// カメラ設定ボタンの有効・無効を編集種類に応じて切り替える
        /// </summary>
        private void InitializeButtonEnabled()
        {
            // Only the camera settings button depends on the mode here; the set button keeps its
            // designer state until SetEquipmentModel changes it after a fetch.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm.InitializeButtonEnabled()");

            //追加の場合はカメラ設定を無効にする
            if (this._EditType == SetupEditType.AddType)
            {
                btnOpen.Enabled = false;
            }else{
                btnOpen.Enabled = true;
            }
        }
        #endregion

        #region 獲得終了後の表示
        /// <summary>
        /// 終了後の処理
        /// </summary>
        private bool JudgeResult()
        {
            // Turns the fetch result into a message and a boolean. Ok gives true; BadVersion,
            // NotSupport, NG, TerminalError and ServerSettingError each show their own warning and
            // give false; any other result value shows nothing and still gives false.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm.JudgeResult()");

            //判定結果用変数初期化
            bool result;

            //機種情報取得の終了結果を取得して、OK / ERR処理として、実装する
            if(_eqCatalogSetteing.Result == EquipmentCatalogSetting.ResultType.Ok)
            {
                //成功メッセージ
                MessageBox.Show(
                        _resourceManager.GetString("COM_MSG_TEXT_GETTING_COMPLETE"),
                        _resourceManager.GetString("COM_MSG_CAPTION_GETTING_COMPLETE"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                result = true;
            }else{
                // 失敗
                switch(_eqCatalogSetteing.Result)
                {
                    case EquipmentCatalogSetting.ResultType.BadVersion:
                            MessageBox.Show(
                        _resourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_FMSERVER"),
                        _resourceManager.GetString("COM_MSG_CAPTION_GETTING_ERROR"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // バージョン非対応ＮＧ
                    break;
                // The device is not a face matching server this program takes (its addresses cannot be used).
                case EquipmentCatalogSetting.ResultType.NotSupport:
                        MessageBox.Show(
                        _resourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_FMSERVER"),
                        _resourceManager.GetString("COM_MSG_CAPTION_GETTING_ERROR"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // アドレス変換失敗ＮＧ
                    break;
                case EquipmentCatalogSetting.ResultType.NG:
                        MessageBox.Show(
                        _resourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED"),
                        _resourceManager.GetString("COM_MSG_CAPTION_GETTING_ERROR"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // 上記以外のＮＧ
                    break;
                // The terminal failure text is two resource strings joined by a line break.
                case EquipmentCatalogSetting.ResultType.TerminalError:
                    // 端子情報取得失敗
                    MessageBox.Show(
                         _resourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_TERMINAL_INFO1") + System.Environment.NewLine +
                         _resourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_TERMINAL_INFO2"),
                         _resourceManager.GetString("COM_MSG_CAPTION_GETTING_ERROR"),
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                         break;
                    
                case EquipmentCatalogSetting.ResultType.ServerSettingError:
                    // サーバアカウント情報不足
                         MessageBox.Show(
                         _resourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_SERVERSETTING"),
                         _resourceManager.GetString("COM_MSG_CAPTION_GETTING_ERROR"),
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                         break;
                    

            }

                result = false;
            }

            return result;
        }
        #endregion
        
        #region 情報取得前の項目チェック
        /// <summary>
        /// 情報取得前の項目チェック（IPアドレス、ポートNo）
        /// </summary>
        private bool CheckRecorderInfoForEquipmentCatalogSetting()
        {
            // Validates only what a fetch needs, address and port, and runs both checks even after
            // the first fails so both boxes are coloured in one pass. When eliminateZero returns
            // true the address box is overwritten with the string it produced, so the check and
            // the fetch use that text. A failing box turns red; a passing box returns to the
            // window colour only if it was red.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm.CheckRecorderInfoForEquipmentCatalogSetting()");

            //判定結果用変数初期化
            bool result = true;

            //IPアドレスチェック
            CheckAddress check = new CheckAddress(this.txtIpAddress.Text, 1,255);
            
            //ゼロ除去対象文字列 格納
            string ipAddress = null;

            //ゼロが含まれているか判定
            if (check.eliminateZero(ref ipAddress))
            {
                //ゼロが混入していたので、ゼロ取り処理したIPアドレスで上書き
                this.txtIpAddress.Text = ipAddress;
            }


            //左記２つは別処理
            //１、ポートNo
            //２、IPアドレス

            //IPアドレス
            if (check.CheckInputData() == false)
            {
                result = false;

                // 入力に失敗するとこの項目を赤にする
                txtIpAddress.BackColor = Color.Red;
            }else{

                // 入力に成功した場合
                Color current = txtIpAddress.BackColor;
                if(current.Equals(Color.Red))
                {
                    // 入力に問題なければ、変更したバックグラウンドを初期化する
                    txtIpAddress.BackColor = SystemColors.Window;
                }
            }

            //ポートNo
            CheckEquipmentHttpPortNo portno = new CheckEquipmentHttpPortNo(this.txtHttpPortNo.Text, 1, 5);
            // Checked independently of the address outcome; result becomes false if either check
            // fails.
            if (portno.CheckInputData() == false)
            {
                result = false;

                // 入力に失敗するとこの項目を赤にする
                txtHttpPortNo.BackColor = Color.Red;
            }else{

                // 入力に成功した場合
                if (txtHttpPortNo.BackColor.Equals(Color.Red))
                {
                    // 入力に問題なければ、赤に塗ったバックグラウンドを初期化する
                    txtHttpPortNo.BackColor = SystemColors.Window;
                }
            }

            // True only when both the address and the port passed.
            return result;
        }
        #endregion

        #region 設定処理が実行できるかの項目チェック
        /// <summary>
        /// 設定出来るかの項目チェック
        /// </summary>
        private bool CheckRecorderInfoForSetting()
        {
            
            // Same address and port checks as before a fetch, plus the equipment name and, only
            // while the particular person box is enabled, that name as well; CheckStringName
            // receives 1 and 16 for both names. Every field is checked so all bad ones turn red
            // together, and the result is false if any fails.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm.CheckRecorderInfoForSetting()");

            //判定結果用変数初期化
            bool result = true;

            //IPアドレスチェック
            CheckAddress check = new CheckAddress(this.txtIpAddress.Text, 1, 255);
            
            //ゼロ除去対象文字列 格納
            string ipAddress = null;

            //ゼロが含まれているか判定
            if (check.eliminateZero(ref ipAddress))
            {
                //ゼロが混入していたので、ゼロ取り処理したIPアドレスで上書き
                this.txtIpAddress.Text = ipAddress;
            }

            //チェック項目
            //１、IPアドレス
            //２、ポートNo
            //３、機器名
            //４、特定人物サーバ

            CheckEquipmentHttpPortNo portno;
            CheckStringName naiyou;
            

            //IPアドレス
            if (check.CheckInputData() == false)
            {
                result = false;
                //入力したのに不適切だった場合
                txtIpAddress.BackColor = Color.Red;
            }else{

                Color current = txtIpAddress.BackColor;

                // 入力に成功した場合
                if(current.Equals(Color.Red))
                {
                    // 入力に問題なければ、赤に塗ったバックグラウンドを初期化する
                    txtIpAddress.BackColor = SystemColors.Window;
                }
            }
            
            //ポートNo
            portno = new CheckEquipmentHttpPortNo(this.txtHttpPortNo.Text, 1, 5);
            if (portno.CheckInputData() == false)
            {
                result = false;
                //入力したのに不適切だった場合
                txtHttpPortNo.BackColor = Color.Red;
            }else{


                Color current = txtHttpPortNo.BackColor;

                // 入力に成功した場合
                if(current.Equals(Color.Red))
                {
                    // 入力に問題なければ、赤に塗ったバックグラウンドを初期化する
                    txtHttpPortNo.BackColor = SystemColors.Window;
                }
            }

            //機器名
            naiyou = new CheckStringName(this.txtEquipmentName.Text, 1, 16);
            if (naiyou.CheckInputData() == false)
            {
                result = false;
                //入力したのに不適切だった場合
                txtEquipmentName.BackColor = Color.Red;
            }
            else
            {
                Color current = txtEquipmentName.BackColor;

                // 入力に成功した場合
                if (current.Equals(Color.Red))
                {
                    // 入力に問題なければ、赤に塗ったバックグラウンドを初期化する
                    txtEquipmentName.BackColor = SystemColors.Window;
                }
            }

            // 特定人物サーバ
            if (this.txtParticularPerson.Enabled == true)
            {
                // The box is enabled only while ParticularPersonPnlVisible shows the row, so a
                // hidden row is neither checked nor coloured.
                naiyou = new CheckStringName(this.txtParticularPerson.Text, 1, 16);
                if (naiyou.CheckInputData() == false)
                {
                    result = false;
                    //入力したのに不適切だった場合
                    txtParticularPerson.BackColor = Color.Red;
                }
                else
                {
                    Color current = txtParticularPerson.BackColor;

                    // 入力に成功した場合
                    if (current.Equals(Color.Red))
                    {
                        // 入力に問題なければ、赤に塗ったバックグラウンドを初期化する
                        txtParticularPerson.BackColor = SystemColors.Window;
                    }
                }
            }

            return result;
        }
        #endregion

        #region 「すでに設定したIPアドレスが存在する場合」のメッセージ
        /// <summary>
        /// 登録内容が重複した場合に表示するメッセージ
        /// </summary>
        private void ShowDuplication()
        {
            // Shown when AddFMServerInfo or UpdateFMServerInfo reports DATA_DUPLICATION.
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemFaceMatchingServerRegistForm.ShowDuplication()");

            //メッセージボックスの表示
            MessageBox.Show(
                _resourceManager.GetString("COM_MSG_TEXT_DUPLICATION"),
                _resourceManager.GetString("COM_MSG_CAPTION_DUPLICATION"),
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion

        /// <summary>
        /// 機器カタログに設定されているFMサーバのGUIDが前回設定時に設定済みかチェック
        /// </summary>
        /// <param name="guid">機器カタログに設定されているFMサーバのGUID</param>
        /// <param name="camModel">既に設定済みの該当カメラ情報</param>
        /// <returns>true:前回設定時と同じGUIDで設定済みのカメラがある</returns>
        private bool CheckGuidChange(string guid, out CameraModel camModel)
        {
            // Finds the camera configured for a GUID at the previous save. For each reference
            // camera holding the same GUID, all registered equipment cameras are searched for the
            // same CameraId and the first hit is returned. If no registered camera shares that id,
            // later reference cameras are still tried; camModel stays null when false is returned.
            camModel = null;
            foreach (KeyValuePair<int, CameraModel> dic in _recorderInfoRef.CameraList)
            {
                // GUIDが同じかチェック
                if (guid == dic.Value.IPAddress)
                {
                    // GUIDが同じ場合、設定済みかチェック
                    foreach (EquipmentModel eqModel in _equipments)
                    {
                        foreach (KeyValuePair<int, CameraModel> dic2 in eqModel.CameraList)
                        {
                            if (dic.Value.CameraId == dic2.Value.CameraId)
                            {
                                // 該当するカメラ情報を取得
                                camModel = dic2.Value;
                                // Returns on the first registered camera with the matching id, so
                                // the order of _equipments decides between several.
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// FMサーバカメラのGUIDがサーバ内で重複しているかチェック
        /// </summary>
        /// <param name="guid">FMサーバカメラのGUID</param>
        /// <param name="guidList">チェック済みのリスト</param>
        /// <returns>true : 重複している</returns>
        private bool CheckSameGUID(string guid, List<string> guidList)
        {
            // Ordinal, case-sensitive comparison against every GUID accepted so far; checking n
            // cameras costs up to n times (n-1) over two comparisons in total.
            foreach (string getGuid in guidList)
            {
                if (guid == getGuid)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 設定済みのFMサーバカメラ情報を、該当するカメラ情報に設定する
        /// </summary>
        /// <param name="eqModel">設定対象機器</param>
        private void SetFMServerCameraInfo(EquipmentModel eqModel)
        {
            // Update-mode preparation for the camera settings dialog: each camera in the copy is
            // matched to registered equipment in a fixed order, camera-type equipment by CameraId,
            // then camera-type by resolved address, then other equipment by CameraId, then other
            // equipment by address. The first hit copies names and pan-tilt type, and address hits
            // also take the CameraId. Unlike the fetch path, an empty CameraName is copied as it
            // is.
            foreach (KeyValuePair<int, CameraModel> disFMServerCameras in eqModel.CameraList)
            {
                bool bMatchFlg = false;

                // MCシリーズの設定情報をカメラIDで参照
                foreach (EquipmentModel eqServer in _equipments)
                {
                    if (eqServer.EquipmentType == (int)DBEquipmentType.Camera)
                    {
                        foreach (KeyValuePair<int, CameraModel> dicSvrCam in eqServer.CameraList)
                        {
                            // Matching by CameraId comes first, so a camera keeps its configured
                            // equipment even if its address now resolves to another camera.
                            if (disFMServerCameras.Value.CameraId == dicSvrCam.Value.CameraId)
                            {
                                // サーバと機器情報を一致させる
                                disFMServerCameras.Value.CatalogName = dicSvrCam.Value.CatalogName;
                                disFMServerCameras.Value.DispCatalogName = dicSvrCam.Value.DispCatalogName;
                                disFMServerCameras.Value.PanTiltType = dicSvrCam.Value.PanTiltType;
                                disFMServerCameras.Value.CameraName = dicSvrCam.Value.CameraName;

                                bMatchFlg = true;
                                break;
                            }
                        }
                        if (bMatchFlg)
                        {
                            break;
                        }
                    }
                }

                // MCシリーズの設定情報をIPアドレスで参照
                if (bMatchFlg == false)
                {
                    // Tried only when no camera-type equipment shares the CameraId; an address hit
                    // also overwrites the CameraId, linking the camera to that registered camera.
                    foreach (EquipmentModel eqServer in _equipments)
                    {
                        if (eqServer.EquipmentType == (int)DBEquipmentType.Camera)
                        {
                            foreach (KeyValuePair<int, CameraModel> dic in eqServer.CameraList)
                            {
                                string ipAddress = ConvertHostNameToIpAddress(dic.Value.IPAddress);
                                if (disFMServerCameras.Value.IPAddress == ipAddress)
                                {
                                    disFMServerCameras.Value.CameraId = dic.Value.CameraId;
                                    disFMServerCameras.Value.CatalogName = dic.Value.CatalogName;
                                    disFMServerCameras.Value.DispCatalogName = dic.Value.DispCatalogName;
                                    disFMServerCameras.Value.PanTiltType = dic.Value.PanTiltType;
                                    disFMServerCameras.Value.CameraName = dic.Value.CameraName;

                                    bMatchFlg = true;
                                    break;
                                }
                            }
                            if (bMatchFlg)
                            {
                                break;
                            }
                        }
                    }
                }

                // MCシリーズに該当がない場合
                if (bMatchFlg == false)
                {
                    // MCシリーズ以外の設定情報をカメラIDで参照
                    foreach (EquipmentModel eqServer in _equipments)
                    {
                        // Other equipment is consulted only when no camera-type equipment matched
                        // by id or by address.
                        if (eqServer.EquipmentType != (int)DBEquipmentType.Camera)
                        {
                            foreach (KeyValuePair<int, CameraModel> dicSvrCam in eqServer.CameraList)
                            {
                                if (disFMServerCameras.Value.CameraId == dicSvrCam.Value.CameraId)
                                {
                                    // サーバと機器情報を一致させる
                                    disFMServerCameras.Value.CatalogName = dicSvrCam.Value.CatalogName;
                                    disFMServerCameras.Value.DispCatalogName = dicSvrCam.Value.DispCatalogName;
                                    disFMServerCameras.Value.PanTiltType = dicSvrCam.Value.PanTiltType;
                                    disFMServerCameras.Value.CameraName = dicSvrCam.Value.CameraName;

                                    bMatchFlg = true;
                                    break;
                                }
                            }
                            if (bMatchFlg)
                            {
                                break;
                            }
                        }
                    }

                    // MCシリーズ以外の設定情報をIPアドレスで参照
                    if (bMatchFlg == false)
                    {
                        foreach (EquipmentModel eqServer in _equipments)
                        {
                            if (eqServer.EquipmentType != (int)DBEquipmentType.Camera)
                            {
                                foreach (KeyValuePair<int, CameraModel> dic in eqServer.CameraList)
                                {
                                    string ipAddress = ConvertHostNameToIpAddress(dic.Value.IPAddress);
                                    if (disFMServerCameras.Value.IPAddress == ipAddress)
                                    {
                                        disFMServerCameras.Value.CameraId = dic.Value.CameraId;
                                        disFMServerCameras.Value.CatalogName = dic.Value.CatalogName;
                                        disFMServerCameras.Value.DispCatalogName = dic.Value.DispCatalogName;
                                        disFMServerCameras.Value.PanTiltType = dic.Value.PanTiltType;
                                        disFMServerCameras.Value.CameraName = dic.Value.CameraName;

                                        bMatchFlg = true;
                                        break;
                                    }
                                }
                                if (bMatchFlg)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // 何も設定していない場合
                    if (bMatchFlg == false)
                    {
                        // No match at all: the camera is shown with CameraId 0 and "--" names, the
                        // same placeholders the fetch path uses.
                        disFMServerCameras.Value.CameraId = 0;
                        disFMServerCameras.Value.CatalogName = "--";
                        disFMServerCameras.Value.DispCatalogName = "--";
                        disFMServerCameras.Value.PanTiltType = 0;
                        disFMServerCameras.Value.CameraName = "--";
                    }
                }

                // 機器カタログから取得した情報を設定
                disFMServerCameras.Value.CameraLogId = "";// カメラ機ログイン名
                // Fields the server's cameras do not use are reset, as in the fetch path.
                disFMServerCameras.Value.CameraLogPass = "";// カメラ機ログインパスワード
                disFMServerCameras.Value.CompressType = 0;// エンコーダ設定（圧縮形式）
                disFMServerCameras.Value.EncChannelId = 0;// エンコーダ設定（チャンネル番号）
                disFMServerCameras.Value.TimeZone = 0;   // タイムゾーン
                disFMServerCameras.Value.AudioBitrate = 0; // マイク音声収音ビットレート
                disFMServerCameras.Value.AudionInterval = 0;   // 音声エンコードインターバル
                // The HTTP port is assigned to itself, so each camera keeps the port it came with.
                disFMServerCameras.Value.HttpPortNo = disFMServerCameras.Value.HttpPortNo;   // HTTPポートNo
                disFMServerCameras.Value.FtpPortNo = 0;    // FTPポートNo
                disFMServerCameras.Value.ResolutionType = 0;   // 解像度タイプ
                disFMServerCameras.Value.FrameRate = 0;   // フレームレート
                disFMServerCameras.Value.StreamType = 0;   // ストリームタイプ
                disFMServerCameras.Value.VersionNo = "";   // バージョンNo.
                disFMServerCameras.Value.FourStreamMode = 0;   // 撮像4画面モード
            }
        }

        /// <summary>
        /// 設定済み機器(カメラ)が、どの機器に登録されたかを格納する
        /// </summary>
        private void SetMatchingFMServerCameraAddress()
        {
            // Update-mode counterpart of the collection step in the fetch loop: for each server
            // camera, new copies of camera-type equipment cameras whose resolved address equals
            // its converted address are gathered under the camera's ChannelId; other equipment is
            // not included. Two server cameras with the same ChannelId would make Dictionary.Add
            // throw ArgumentException.
            foreach (KeyValuePair<int, CameraModel> disFMServerCameras in _recorderInfo.CameraList)
            {
                Collection<CameraModel> cameras = new Collection<CameraModel>();

                // 機器の登録先チェック

                
                // MCシリーズ
                foreach (EquipmentModel eqServer in _equipments)
                {
                    if (eqServer.EquipmentType == (int)DBEquipmentType.Camera)
                    {
                        foreach (KeyValuePair<int, CameraModel> dic in eqServer.CameraList)
                        {
                            //機器に登録しているIPアドレスがHostである可能性を考えIPAddressに変換
                            string ipAddress = ConvertHostNameToIpAddress(dic.Value.IPAddress);

                            // サーバ機に設定しているMCシリーズのIPアドレスとFMサーバのIPアドレスが一致している場合
                            if (disFMServerCameras.Value.IPAddress == ipAddress)
                            {
                                // A new CameraModel built from the registered camera is stored
                                // rather than the registered object itself.
                                CameraModel camModel = new CameraModel(dic.Value);
                                cameras.Add(camModel);
                            }
                        }
                    }
                }

                _dicMatchingCameras.Add(disFMServerCameras.Value.ChannelId, cameras);
            }
        }

        /// <summary>
        /// 名前解決したIPアドレスを取得する
        /// </summary>
        /// <param name="ipAddress">IPAddress表記 または 名前解決したいホスト名称</param>
        /// <returns>正常時：IPアドレス文字列 異常時:空文字列</returns>
        private string ConvertHostNameToIpAddress(string ipAddress)
        {
            // Returns the input unchanged when it is null, empty or parses as an IP address; the
            // parsed value is not used, so the original text comes back rather than a normalized
            // form. Any other text goes to a synchronous DNS lookup, which blocks the calling
            // thread until it answers or fails.
            string address;

            address = ipAddress;

            try
            {
                if (!string.IsNullOrEmpty(ipAddress))
                {
                    IPAddress IP4;
                    bool IP4Result = IPAddress.TryParse(ipAddress, out IP4);
                    
                    if (IP4Result.Equals(false))
                    {
                        //名前解決
                        IPHostEntry IpHost = Dns.GetHostEntry(ipAddress);
                        IPAddress[] addr = IpHost.AddressList;
                        // The first address of the answer is taken, and it may be IPv6; an empty
                        // address list throws IndexOutOfRangeException, which the catch below
                        // turns into an empty string.
                        address = addr[0].ToString();
                    }
                }
                return address;
            }
            catch (Exception)
            {
                // Any failure, including a name that cannot be resolved, yields an empty string
                // for the caller to compare.
                address = "";
                return address;
            }

        }

        /// <summary>
        /// 特定人物サーバ情報に応じて特定人物サーバ欄の表示・非表示を制御する
        /// </summary>
        private void ParticularPersonPnlVisible()
        {
            //特定人物サーバ欄を表示しない場合
            if (_svrData.ParticularPersonServerInfo == 0)
            {
                //特定人物サーバ欄が表示されている場合
                if (txtParticularPerson.Enabled == true)
                {
                    //行の高さを保存
                    this._particularPersonRowHeight = (int)this.tblFtp.RowStyles[PARTICULAR_PERSON_ROW_NUMBER].Height;

                    //行の高さ0で不可視
                    this.tblFtp.RowStyles[PARTICULAR_PERSON_ROW_NUMBER].Height = 0;

                    //TableLayoutPanelの高さを1行分少なくする
                    this.tblFtp.Height -= this._particularPersonRowHeight;

                    //パネルの高さを減らす
                    this.pnlBase1.Height -= _particularPersonRowHeight;

                    //フォームの高さを減らす
                    this.Height -= _particularPersonRowHeight;

                    //設定ボタンを上に移動する
                    this.btnSet.Top -= _particularPersonRowHeight;

                    //特定人物サーバ欄を無効にする
                    txtParticularPerson.Enabled = false;
                }
            }
            else
            {
                //特定人物サーバ欄が非表示の場合
                if (txtParticularPerson.Enabled == false)
                {
                    //保存した行の高さに戻して表示する
                    this.tblFtp.RowStyles[PARTICULAR_PERSON_ROW_NUMBER].Height = (float)this._particularPersonRowHeight;

                    //TableLayoutPanelの高さを1行分多くする
                    this.tblFtp.Height += this._particularPersonRowHeight;

                    //パネルの高さを戻す
                    this.pnlBase1.Height += _particularPersonRowHeight;

                    //フォームの高さを戻す
                    this.Height += _particularPersonRowHeight;

                    //設定ボタンの位置を戻す
                    this.btnSet.Top += _particularPersonRowHeight;

                    //特定人物サーバ欄を有効にする
                    txtParticularPerson.Enabled = true;
                }
            }
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// Holds designer-created components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlBase1;
        private System.Windows.Forms.TableLayoutPanel tblHttp;
        /// <summary>
        /// Row 2 of tblFtp holds lblParticularPersonTitle and pnlFtpCell12, the row
        /// PARTICULAR_PERSON_ROW_NUMBER addresses when ParticularPersonPnlVisible collapses or
        /// restores it.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblFtp;
        private System.Windows.Forms.Panel pnlBase2;
        private System.Windows.Forms.Label lblNote1;
        private System.Windows.Forms.Label lblNote3;
        private System.Windows.Forms.Panel pnlHttpCell10;
        private System.Windows.Forms.Panel pnlHttpCell11;
        private System.Windows.Forms.Panel pnlFtpCell13;
        private System.Windows.Forms.Panel pnlFtpCell11;
        private System.Windows.Forms.Panel pnlFtpCell10;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label lblIpAddress;
        private System.Windows.Forms.Label lblHttpPortNo;
        private System.Windows.Forms.Label lblEquipmentCatalogName;
        private System.Windows.Forms.Label lblEquipmentTitle;
        private System.Windows.Forms.Label lblCamera;
        private System.Windows.Forms.TextBox txtIpAddress;
        private System.Windows.Forms.TextBox txtHttpPortNo;
        private System.Windows.Forms.TextBox txtEquipmentName;
        private System.Windows.Forms.Label lblDispCatalogName;
        private System.Windows.Forms.Label lblRecorderInfo;
        private System.Windows.Forms.Panel pnlHttpCell13;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnGetRecorderInfo;
        private System.Windows.Forms.Label lblParticularPersonTitle;
        private System.Windows.Forms.Panel pnlFtpCell12;
        private System.Windows.Forms.TextBox txtParticularPerson;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on explicit disposal; the base form then disposes its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemFaceMatchingServerRegistForm));
            this.splTop = new System.Windows.Forms.SplitContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlBase1 = new System.Windows.Forms.Panel();
            this.btnSet = new System.Windows.Forms.Button();
            this.pnlBase2 = new System.Windows.Forms.Panel();
            this.lblNote3 = new System.Windows.Forms.Label();
            this.tblHttp = new System.Windows.Forms.TableLayoutPanel();
            this.lblHttpPortNo = new System.Windows.Forms.Label();
            this.pnlHttpCell10 = new System.Windows.Forms.Panel();
            this.txtIpAddress = new System.Windows.Forms.TextBox();
            this.pnlHttpCell11 = new System.Windows.Forms.Panel();
            this.txtHttpPortNo = new System.Windows.Forms.TextBox();
            this.lblIpAddress = new System.Windows.Forms.Label();
            this.lblRecorderInfo = new System.Windows.Forms.Label();
            this.pnlHttpCell13 = new System.Windows.Forms.Panel();
            this.btnGetRecorderInfo = new System.Windows.Forms.Button();
            this.lblNote1 = new System.Windows.Forms.Label();
            this.tblFtp = new System.Windows.Forms.TableLayoutPanel();
            this.lblParticularPersonTitle = new System.Windows.Forms.Label();
            this.pnlFtpCell12 = new System.Windows.Forms.Panel();
            this.txtParticularPerson = new System.Windows.Forms.TextBox();
            this.pnlFtpCell13 = new System.Windows.Forms.Panel();
            this.btnOpen = new System.Windows.Forms.Button();
            this.pnlFtpCell11 = new System.Windows.Forms.Panel();
            this.txtEquipmentName = new System.Windows.Forms.TextBox();
            this.pnlFtpCell10 = new System.Windows.Forms.Panel();
            this.lblDispCatalogName = new System.Windows.Forms.Label();
            this.lblEquipmentCatalogName = new System.Windows.Forms.Label();
            this.lblEquipmentTitle = new System.Windows.Forms.Label();
            this.lblCamera = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splTop)).BeginInit();
            this.splTop.Panel1.SuspendLayout();
            this.splTop.Panel2.SuspendLayout();
            this.splTop.SuspendLayout();
            this.pnlBase1.SuspendLayout();
            this.pnlBase2.SuspendLayout();
            this.tblHttp.SuspendLayout();
            this.pnlHttpCell10.SuspendLayout();
            this.pnlHttpCell11.SuspendLayout();
            this.pnlHttpCell13.SuspendLayout();
            this.tblFtp.SuspendLayout();
            this.pnlFtpCell12.SuspendLayout();
            this.pnlFtpCell13.SuspendLayout();
            this.pnlFtpCell11.SuspendLayout();
            this.pnlFtpCell10.SuspendLayout();
            this.SuspendLayout();
            // 
            // splTop
            // 
            resources.ApplyResources(this.splTop, "splTop");
            this.splTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            this.splTop.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splTop.Name = "splTop";
            // 
            // splTop.Panel1
            // 
            resources.ApplyResources(this.splTop.Panel1, "splTop.Panel1");
            this.splTop.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            this.splTop.Panel1.Controls.Add(this.lblTitle);
            // 
            // splTop.Panel2
            // 
            resources.ApplyResources(this.splTop.Panel2, "splTop.Panel2");
            this.splTop.Panel2.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_background;
            this.splTop.Panel2.Controls.Add(this.pnlBase1);
            this.splTop.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // pnlBase1
            // 
            resources.ApplyResources(this.pnlBase1, "pnlBase1");
            this.pnlBase1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.pnlBase1.Controls.Add(this.btnSet);
            this.pnlBase1.Controls.Add(this.pnlBase2);
            this.pnlBase1.Name = "pnlBase1";
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // pnlBase2
            // 
            resources.ApplyResources(this.pnlBase2, "pnlBase2");
            this.pnlBase2.Controls.Add(this.lblNote3);
            this.pnlBase2.Controls.Add(this.tblHttp);
            this.pnlBase2.Controls.Add(this.lblNote1);
            this.pnlBase2.Controls.Add(this.tblFtp);
            this.pnlBase2.Name = "pnlBase2";
            // 
            // lblNote3
            // 
            resources.ApplyResources(this.lblNote3, "lblNote3");
            this.lblNote3.AutoEllipsis = true;
            this.lblNote3.ForeColor = System.Drawing.Color.White;
            this.lblNote3.Name = "lblNote3";
            // 
            // tblHttp
            // 
            resources.ApplyResources(this.tblHttp, "tblHttp");
            this.tblHttp.Controls.Add(this.lblHttpPortNo, 0, 1);
            this.tblHttp.Controls.Add(this.pnlHttpCell10, 1, 0);
            this.tblHttp.Controls.Add(this.pnlHttpCell11, 1, 1);
            this.tblHttp.Controls.Add(this.lblIpAddress, 0, 0);
            this.tblHttp.Controls.Add(this.lblRecorderInfo, 0, 2);
            this.tblHttp.Controls.Add(this.pnlHttpCell13, 1, 2);
            this.tblHttp.Name = "tblHttp";
            // 
            // lblHttpPortNo
            // 
            resources.ApplyResources(this.lblHttpPortNo, "lblHttpPortNo");
            this.lblHttpPortNo.AutoEllipsis = true;
            this.lblHttpPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblHttpPortNo.ForeColor = System.Drawing.Color.White;
            this.lblHttpPortNo.Name = "lblHttpPortNo";
            // 
            // pnlHttpCell10
            // 
            resources.ApplyResources(this.pnlHttpCell10, "pnlHttpCell10");
            this.pnlHttpCell10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlHttpCell10.Controls.Add(this.txtIpAddress);
            this.pnlHttpCell10.Name = "pnlHttpCell10";
            // 
            // txtIpAddress
            // 
            resources.ApplyResources(this.txtIpAddress, "txtIpAddress");
            this.txtIpAddress.Name = "txtIpAddress";
            // 
            // pnlHttpCell11
            // 
            resources.ApplyResources(this.pnlHttpCell11, "pnlHttpCell11");
            this.pnlHttpCell11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlHttpCell11.Controls.Add(this.txtHttpPortNo);
            this.pnlHttpCell11.Name = "pnlHttpCell11";
            // 
            // txtHttpPortNo
            // 
            resources.ApplyResources(this.txtHttpPortNo, "txtHttpPortNo");
            this.txtHttpPortNo.Name = "txtHttpPortNo";
            // 
            // lblIpAddress
            // 
            resources.ApplyResources(this.lblIpAddress, "lblIpAddress");
            this.lblIpAddress.AutoEllipsis = true;
            this.lblIpAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblIpAddress.ForeColor = System.Drawing.Color.White;
            this.lblIpAddress.Name = "lblIpAddress";
            // 
            // lblRecorderInfo
            // 
            resources.ApplyResources(this.lblRecorderInfo, "lblRecorderInfo");
            this.lblRecorderInfo.AutoEllipsis = true;
            this.lblRecorderInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblRecorderInfo.ForeColor = System.Drawing.Color.White;
            this.lblRecorderInfo.Name = "lblRecorderInfo";
            // 
            // pnlHttpCell13
            // 
            resources.ApplyResources(this.pnlHttpCell13, "pnlHttpCell13");
            this.pnlHttpCell13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlHttpCell13.Controls.Add(this.btnGetRecorderInfo);
            this.pnlHttpCell13.Name = "pnlHttpCell13";
            // 
            // btnGetRecorderInfo
            // 
            resources.ApplyResources(this.btnGetRecorderInfo, "btnGetRecorderInfo");
            this.btnGetRecorderInfo.BackColor = System.Drawing.SystemColors.Control;
            this.btnGetRecorderInfo.Name = "btnGetRecorderInfo";
            this.btnGetRecorderInfo.UseVisualStyleBackColor = false;
            this.btnGetRecorderInfo.Click += new System.EventHandler(this.btnGetRecorderInfo_Click);
            // 
            // lblNote1
            // 
            resources.ApplyResources(this.lblNote1, "lblNote1");
            this.lblNote1.AutoEllipsis = true;
            this.lblNote1.ForeColor = System.Drawing.Color.White;
            this.lblNote1.Name = "lblNote1";
            // 
            // tblFtp
            // 
            resources.ApplyResources(this.tblFtp, "tblFtp");
            this.tblFtp.Controls.Add(this.lblParticularPersonTitle, 0, 2);
            this.tblFtp.Controls.Add(this.pnlFtpCell12, 1, 2);
            this.tblFtp.Controls.Add(this.pnlFtpCell13, 1, 3);
            this.tblFtp.Controls.Add(this.pnlFtpCell11, 1, 1);
            this.tblFtp.Controls.Add(this.pnlFtpCell10, 1, 0);
            this.tblFtp.Controls.Add(this.lblEquipmentCatalogName, 0, 0);
            this.tblFtp.Controls.Add(this.lblEquipmentTitle, 0, 1);
            this.tblFtp.Controls.Add(this.lblCamera, 0, 3);
            this.tblFtp.Name = "tblFtp";
            // 
            // lblParticularPersonTitle
            // 
            resources.ApplyResources(this.lblParticularPersonTitle, "lblParticularPersonTitle");
            this.lblParticularPersonTitle.AutoEllipsis = true;
            this.lblParticularPersonTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblParticularPersonTitle.ForeColor = System.Drawing.Color.White;
            this.lblParticularPersonTitle.Name = "lblParticularPersonTitle";
            // 
            // pnlFtpCell12
            // 
            resources.ApplyResources(this.pnlFtpCell12, "pnlFtpCell12");
            this.pnlFtpCell12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFtpCell12.Controls.Add(this.txtParticularPerson);
            this.pnlFtpCell12.Name = "pnlFtpCell12";
            // 
            // txtParticularPerson
            // 
            resources.ApplyResources(this.txtParticularPerson, "txtParticularPerson");
            this.txtParticularPerson.Name = "txtParticularPerson";
            // 
            // pnlFtpCell13
            // 
            resources.ApplyResources(this.pnlFtpCell13, "pnlFtpCell13");
            this.pnlFtpCell13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFtpCell13.Controls.Add(this.btnOpen);
            this.pnlFtpCell13.Name = "pnlFtpCell13";
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.BackColor = System.Drawing.SystemColors.Control;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // pnlFtpCell11
            // 
            resources.ApplyResources(this.pnlFtpCell11, "pnlFtpCell11");
            this.pnlFtpCell11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFtpCell11.Controls.Add(this.txtEquipmentName);
            this.pnlFtpCell11.Name = "pnlFtpCell11";
            // 
            // txtEquipmentName
            // 
            resources.ApplyResources(this.txtEquipmentName, "txtEquipmentName");
            this.txtEquipmentName.Name = "txtEquipmentName";
            // 
            // pnlFtpCell10
            // 
            resources.ApplyResources(this.pnlFtpCell10, "pnlFtpCell10");
            this.pnlFtpCell10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFtpCell10.Controls.Add(this.lblDispCatalogName);
            this.pnlFtpCell10.Name = "pnlFtpCell10";
            // 
            // lblDispCatalogName
            // 
            resources.ApplyResources(this.lblDispCatalogName, "lblDispCatalogName");
            this.lblDispCatalogName.AutoEllipsis = true;
            this.lblDispCatalogName.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName.Name = "lblDispCatalogName";
            // 
            // lblEquipmentCatalogName
            // 
            resources.ApplyResources(this.lblEquipmentCatalogName, "lblEquipmentCatalogName");
            this.lblEquipmentCatalogName.AutoEllipsis = true;
            this.lblEquipmentCatalogName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblEquipmentCatalogName.ForeColor = System.Drawing.Color.White;
            this.lblEquipmentCatalogName.Name = "lblEquipmentCatalogName";
            // 
            // lblEquipmentTitle
            // 
            resources.ApplyResources(this.lblEquipmentTitle, "lblEquipmentTitle");
            this.lblEquipmentTitle.AutoEllipsis = true;
            this.lblEquipmentTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblEquipmentTitle.ForeColor = System.Drawing.Color.White;
            this.lblEquipmentTitle.Name = "lblEquipmentTitle";
            // 
            // lblCamera
            // 
            resources.ApplyResources(this.lblCamera, "lblCamera");
            this.lblCamera.AutoEllipsis = true;
            this.lblCamera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblCamera.ForeColor = System.Drawing.Color.White;
            this.lblCamera.Name = "lblCamera";
            // 
            // MiddleItemFaceMatchingServerRegistForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemFaceMatchingServerRegistForm";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MiddleItemEquipmentServerRegistForm_FormClosed);
            this.Load += new System.EventHandler(this.MiddleItemFaceMatchingServerRegisterForm_Load);
            this.splTop.Panel1.ResumeLayout(false);
            this.splTop.Panel1.PerformLayout();
            this.splTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splTop)).EndInit();
            this.splTop.ResumeLayout(false);
            this.pnlBase1.ResumeLayout(false);
            this.pnlBase2.ResumeLayout(false);
            this.tblHttp.ResumeLayout(false);
            this.pnlHttpCell10.ResumeLayout(false);
            this.pnlHttpCell10.PerformLayout();
            this.pnlHttpCell11.ResumeLayout(false);
            this.pnlHttpCell11.PerformLayout();
            this.pnlHttpCell13.ResumeLayout(false);
            this.tblFtp.ResumeLayout(false);
            this.pnlFtpCell12.ResumeLayout(false);
            this.pnlFtpCell12.PerformLayout();
            this.pnlFtpCell13.ResumeLayout(false);
            this.pnlFtpCell11.ResumeLayout(false);
            this.pnlFtpCell11.PerformLayout();
            this.pnlFtpCell10.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
