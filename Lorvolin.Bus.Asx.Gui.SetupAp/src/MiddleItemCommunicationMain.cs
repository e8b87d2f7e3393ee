/*
 * Shows and saves the basic network settings: the HTTP proxy address and port, and the FTP mode,
 * which is either sequential or passive. On load the stored NetworkSettingModel is read into
 * _basicInfo and copied into the controls. ChangeControl then hides the FTP mode row for the
 * ASM190 lineup. The Set button refuses General users, validates both HTTP fields, builds a new
 * model from the controls and passes it to UpdateNetworkInfo. Unlike the alarm page, it shows no
 * wait cursor and notifies no service after saving.
 */
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 通信設定(詳細)
    /// </summary>
    public partial class MiddleItemCommunicationMain : MiddleItemBase
    {
        #region クラス変数定義

        /// <summary>@~jp セットクラス</summary>
        private SettingSystemSetting _sysSetting = new SettingSystemSetting();
        /// <summary>@~jp 通信基本情報</summary>
        private NetworkSettingModel _basicInfo = new NetworkSettingModel();
        // ResourceManager定義
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemUserAdmin).Assembly);

        #endregion

        #region 起動時
        /// <summary>
        /// 通信設定基本(詳細)
        /// </summary>
        public MiddleItemCommunicationMain()
        {
            InitializeComponent();

            TabName = _resourceManager.GetString("CMM_CTL_MIDDLE_TITLE_BASIC");
        }
        #endregion

        #region イベント定義

        /// <summary>
        /// ロードイベント
        /// </summary>
        private void MiddleItemCommunicationMain_Load(object sender, EventArgs e)
        {
            // 通信基本情報取得
            GetCommunicationBasicInfo();
            // 通信基本情報表示
            DispCommunicationBasicInfo();
            //186対応
            ChangeControl();
        }

        /// <summary>
        /// 設定ボタンを押したときイベント
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            //権限チェック
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                // General users get an information message, and nothing is validated or saved.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), _resourceManager.GetString("COM_MSG_CAPTION_SET"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            // 通信基本情報チェック
            if (!CheckCommunicationBasicInfo())
            {
                // CheckCommunicationBasicInfo has already turned every failing field red before
                // this warning appears.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"), _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // 通信機能の基本の設定画面の情報
            NetworkSettingModel networkSetInfo = SetCommunicationBasicInfo();
            // 通信基本情報設定
            _sysSetting.UpdateNetworkInfo(networkSetInfo);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 通信基本情報取得
        /// </summary>
        private void GetCommunicationBasicInfo()
        {
            // Fills _basicInfo through the out parameter. The display step and the ManagementSeq
            // copy in SetCommunicationBasicInfo both depend on it, so the load handler calls this
            // first.
            _sysSetting.GetNetworkInfo(out _basicInfo);
        }

        /// <summary>
        /// 通信基本情報表示
        /// </summary>
        private void DispCommunicationBasicInfo()
        {
            //HTTPプロキシアドレス
            txtHttpProxyAddress.Text = _basicInfo.HttpProxyAddress;
            //HTTPポート番号
            txtHttpProxyPortNo.Text = (_basicInfo.HttpProxyPortNo > 0) ? _basicInfo.HttpProxyPortNo.ToString() : "";
            //ＦＴＰモード_得意先からのメール受信時
            //シーケンシャルの時
            rdoFtpModeSequence.Checked = (_basicInfo.FtpMode ? false : true);
            //パッシブの時
            rdoFtpModePassive.Checked = _basicInfo.FtpMode;
        }

        /// <summary>
        /// 通信基本情報チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckCommunicationBasicInfo()
        {
            bool checkOk = true;
            // The address checker is built from the text as typed, before any leading zeros are
            // removed below.
            CheckProxyAddress checkHttpProxyAddress = new CheckProxyAddress(this.txtHttpProxyAddress.Text, 0, 255);
            //前置きの「0」がある場合、削除する
            string removeZeroData = null;
            // When eliminateZero reports a change, it hands back the stripped text. That text is
            // written into the box, so the user sees it and SetCommunicationBasicInfo later saves
            // it.
            if (checkHttpProxyAddress.eliminateZero(ref removeZeroData))
            {
                this.txtHttpProxyAddress.Text = removeZeroData;
            }
            if (!checkHttpProxyAddress.CheckInputData())
            {
                checkOk = false;
                txtHttpProxyAddress.BackColor = Color.Red;
            }
            else
            {
                // Only a red background is reset, so a field is cleared once its corrected value
                // passes.
                if (this.txtHttpProxyAddress.BackColor.Equals(Color.Red))
                {
                    this.txtHttpProxyAddress.BackColor = System.Drawing.SystemColors.Window;
                }
            }

            // The port is checked even when the address has failed, so both bad fields are marked
            // red in a single pass.
            CheckHttpPortNo checkHttpPortNo = new CheckHttpPortNo(this.txtHttpProxyPortNo.Text, 0, 5);
            if (!checkHttpPortNo.CheckInputData())
            {
                checkOk = false;
                txtHttpProxyPortNo.BackColor = Color.Red;
            }
            else
            {
                if (this.txtHttpProxyPortNo.BackColor.Equals(Color.Red))
                {
                    this.txtHttpProxyPortNo.BackColor = System.Drawing.SystemColors.Window;
                }
            }

            return checkOk;
        }

        /// <summary>
        /// 通信基本情報セット
        /// </summary>
        /// <returns>通信基本情報</returns>
        private NetworkSettingModel SetCommunicationBasicInfo()
        {
            // A new model is filled from the controls, keeping ManagementSeq from the loaded
            // record. This page has no controls for the FTP proxy, so it always writes an empty
            // FTP proxy address and port 0. Empty HTTP port text becomes 0, which the display step
            // shows again as an empty box. int.Parse runs only after CheckCommunicationBasicInfo
            // has passed in btnSet_Click.
            NetworkSettingModel basicInfo = new NetworkSettingModel();

            //管理SEQ
            basicInfo.ManagementSeq = _basicInfo.ManagementSeq;

            //HTTPプロキシアドレス
            basicInfo.HttpProxyAddress = txtHttpProxyAddress.Text;

            //HTTPポート番号
            basicInfo.HttpProxyPortNo = txtHttpProxyPortNo.Text.Length > 0 ? int.Parse(txtHttpProxyPortNo.Text) : 0;

            //FTPプロキシアドレス
            basicInfo.FtpProxyAddress = "";

            //FTPポート番号
            basicInfo.FtpProxyPortNo = 0;

            //ＦＴＰモード_得意先からのメール受信時
            basicInfo.FtpMode = rdoFtpModePassive.Checked;

            // FtpMode is taken from the radio button even when ChangeControl has hidden its row.
            // The display step set that button from the loaded value, so an untouched hidden mode
            // is written back unchanged.
            return basicInfo;
        }

        /// <summary>
        /// 仕向け毎に表示を変更する。
        /// </summary>
        private void ChangeControl()
        {
            // For the ASM190 lineup, collapses row 2 of tblMain, the FTP mode row, and shrinks the
            // layout to match. The row height is read before it is zeroed, and the table, the page
            // and the Set button are each moved by that amount. For a 30-pixel row, the page
            // becomes 30 pixels shorter and the button rises by 30. The float height is truncated
            // by the int cast, and the panel is disabled along with being hidden.
            var constantManager = ConstantManager.Lineup;
            // 190の場合
            if (constantManager == ConstantManager.LineupValue.ASM190)
            {
                // 「FTPモード」行を消す
                // 「FTPモード」行の高さを取得する
                int lineHeight = (int)tblMain.RowStyles[2].Height;
                // 「FTPモード」行の高さを0にする
                tblMain.RowStyles[2].Height = 0;
                // メインテーブルの高さを「FTPモード」行の高さ分減らす
                tblMain.Height -= lineHeight;
                // 画面の高さを「FTPモード」行の高さ分減らす
                Height -= lineHeight;
                // [設定]ボタンの位置を「FTPモード」行の高さ分上にずらす
                btnSet.Top -= lineHeight;
                // コントロールが無効（空白）
                this.pnlFtpMode.Enabled = false;
            }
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
                // _sysSetting is disposed whenever managed resources are released, whether or not
                // the designer components exist.
                _sysSetting.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
