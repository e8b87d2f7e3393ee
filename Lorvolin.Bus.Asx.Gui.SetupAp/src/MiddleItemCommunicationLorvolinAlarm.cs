/*
 * Lets a user view and change whether internal alarms from Lorvolin devices are received, and on
 * which port. On load the stored OriginalAlarmSettingModel is read through SettingSystemSetting
 * into _originalInfo and shown in the radio buttons and port box. The Set button checks the user's
 * admin type, validates the port text, builds a new model from the controls and writes it back
 * through the same SettingSystemSetting. It then asks the remote service object to reinitialize
 * its alarm receiver, and does so only after the update call has returned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 通信設定(Lorvolin)
    /// </summary>
    public partial class MiddleItemCommunicationLorvolinAlarm : MiddleItemBase
    {
        #region クラス変数定義

        /// <summary>@~jp セットクラス</summary>
        private SettingSystemSetting _sysSetting = new SettingSystemSetting();
        /// <summary>@~jp 独自警報基本情報</summary>
        private OriginalAlarmSettingModel _originalInfo = new OriginalAlarmSettingModel();
        /// <summary>@~jp リソースクラス</summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEventError).Assembly);

        #endregion

        #region 起動時
        /// <summary>
        /// 通信設定(Lorvolin)
        /// </summary>
        public MiddleItemCommunicationLorvolinAlarm()
        {
            InitializeComponent();

            // The tab caption is looked up by key in the Strings resources that _resourceManager
            // loads.
            TabName = _resourceManager.GetString("CMM_CTL_MIDDLE_TITLE_LORVOLIN_ALARM");
        }
        #endregion

        #region イベント定義

        /// <summary>
        /// ロードイベント
        /// </summary>
        private void MiddleItemCommunicationLorvolinAlarm_Load(object sender, EventArgs e)
        {
            // 独自警報基本情報取得
            GetCommunicationAlarmInfo();
            // 独自警報基本情報表示
            DispCommunicationAlarmInfo();
        }

        /// <summary>
        /// 設定ボタンを押したときイベント
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // The current cursor is kept so that every exit path below, including the three early
            // returns, can restore it after the wait cursor.
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //権限チェック
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                // Users whose admin type is General are refused before anything is validated or
                // saved.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), _resourceManager.GetString("COM_MSG_CAPTION_SET"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                Cursor.Current = cursor;
                return;
            }

            // 独自警報基本情報チェック
            if (!CheckCommunicationAlarmInfo())
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"), _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                Cursor.Current = cursor;
                return;
            }

            // 独自警報基本情報
            OriginalAlarmSettingModel originalInfo = SetCommunicationAlarmInfo();
            // 独自警報メール送受信基本情報設定
            _sysSetting.UpdateOriginalAlarmNotificationInfo(originalInfo);

            // Lorvolin機器警報受信モジュールの初期化
            ServiceRemoteObject servRemObj = null;
            // The settings have already been written by this point, so a failure here only shows a
            // service error and the stored values stay as saved.
            try
            {
                // The client is fetched by name and cast. A failed lookup, a failed cast or a
                // failed initialization call all end in the catch below.
                servRemObj = (ServiceRemoteObject)FW.RemoteObjects.RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
                servRemObj.InitializeLorvolinAlarmReceiver();
            }
            catch (Exception)
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"), _resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                Cursor.Current = cursor;
                return;
            }
            Cursor.Current = cursor;
        }

        /// <summary>
        /// 「含む」ラジオボタンを選択状態での「チェック」のイベント
        /// </summary>
        private void rdoReceiveOn_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the port box usable only while reception is on. The designer checks
            // rdoReceiveOn before attaching this handler. The handler therefore first runs when
            // DispCommunicationAlarmInfo clears that check for a stored flag of false, which
            // disables the box. With a stored true nothing changes and the box stays enabled.
            this.txtReceivePortNo.Enabled = this.rdoReceiveOn.Checked;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 独自警報基本情報取得
        /// </summary>
        private void GetCommunicationAlarmInfo()
        {
            // Replaces _originalInfo with the stored model through the out parameter. The display
            // step and the ManagementSeq copy in SetCommunicationAlarmInfo both read this field,
            // so this must run first.
            _sysSetting.GetOriginalAlarmNotificationInfo(out _originalInfo);
        }

        /// <summary>
        /// 独自警報基本情報表示
        /// </summary>
        private void DispCommunicationAlarmInfo()
        {
            //Lorvolin機器内部警報受信
            //「含む」状態であるの時
            rdoReceiveOn.Checked = _originalInfo.OriginalAlarmReceptionFlag;
            //「含まない」状態であるの時
            rdoReceiveOff.Checked = !_originalInfo.OriginalAlarmReceptionFlag;

            //ポート番号（Lorvolin機器内部警報受信）
            txtReceivePortNo.Text = (_originalInfo.OriginalPortNo > 0) ? _originalInfo.OriginalPortNo.ToString() : "";
        }
        /// <summary>
        /// 独自警報基本情報チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckCommunicationAlarmInfo()
        {
            bool checkOk = true;

            //ポート番号
            CheckEquipmentFtpPortNo checkReceivePortNo = new CheckEquipmentFtpPortNo(this.txtReceivePortNo.Text, 1, 5);
            // The port text is validated whichever radio button is chosen, so an invalid port
            // blocks saving even when reception is off.
            if (!checkReceivePortNo.CheckInputData())
            {
                checkOk = false;
                txtReceivePortNo.BackColor = Color.Red;
            }
            else
            {
                // Only a red background is reset to the window color, so the box returns to normal
                // once a corrected value passes.
                if (this.txtReceivePortNo.BackColor.Equals(Color.Red))
                {
                    this.txtReceivePortNo.BackColor = System.Drawing.SystemColors.Window;
                }
            }
            return checkOk;
        }

        /// <summary>
        /// 独自警報基本情報セット
        /// </summary>
        /// <returns>独自警報基本情報</returns>
        private OriginalAlarmSettingModel SetCommunicationAlarmInfo()
        {
            // A new model is built instead of editing _originalInfo, and it carries only
            // ManagementSeq over from the loaded record. Empty port text becomes 0, which the
            // display step shows again as an empty box; "8080" becomes 8080. int.Parse throws on
            // text that is not a number, and btnSet_Click calls this only after
            // CheckCommunicationAlarmInfo succeeds.
            OriginalAlarmSettingModel originalInfo = new OriginalAlarmSettingModel();
            //管理SEQ
            originalInfo.ManagementSeq = _originalInfo.ManagementSeq;

            // Lorvolin機器内部警報受信
            originalInfo.OriginalAlarmReceptionFlag = this.rdoReceiveOn.Checked;
            // ポート番号
            originalInfo.OriginalPortNo = this.txtReceivePortNo.Text.Length > 0 ? int.Parse(this.txtReceivePortNo.Text) : 0;

            return originalInfo;
        }
        #endregion

        #region DISPOSE処理
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // _sysSetting belongs to this control and is released on every managed dispose,
                // whether or not designer components exist.
                _sysSetting.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
