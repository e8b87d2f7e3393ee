/*
 * Shows and edits two performance settings: the reception frame rate, read and written through the
 * system-setting logic, and the HD300 refresh rate, read and written under the "ASM200_Setting"
 * registry key. On load, GetSystemPerformanceInfo must run before DispSystemPerformanceInfo,
 * because the display reads the _performanceInfo it fills. The set button checks the user's
 * rights, validates both text boxes, and only then writes both values. _performanceInfo is the
 * state shared between load and save: it supplies the ManagementSeq that the saved model carries
 * back.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using System.Resources;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 簡略パフォーマンス設定(中央エリア中項目)
    /// </summary>
    public partial class MiddleItemSystemPerformance : MiddleItemBase
    {
        #region フィールド

        /// <summary>
        /// Strings come from the Resources.Strings table in the assembly that holds
        /// MiddleItemEventError.
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEventError).Assembly);

        /// <summary>
        /// システム設定ロジック
        /// </summary>
        private SettingSystemSetting _sysSetting = new SettingSystemSetting();

        /// <summary>
        /// パフォーマンス情報
        /// </summary>
        PerformanceSettingModel _performanceInfo = new PerformanceSettingModel();

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemSystemPerformance()
        {
            // The tab title is set after the controls are built, from a resource string.
            InitializeComponent();

            //運用条件
            TabName = this._resourceManager.GetString("SYS_CTL_MIDDLE_TITLE_PERFORMANCE");
        }

        #endregion

        #region イベント

        /// <summary>
        /// ロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MiddleItemSystemPerformance_Load(object sender, EventArgs e)
        {
            // 現在のカーソルを格納
            Cursor preCur = Cursor.Current;

            // マウスカーソルを砂時計に変更
            Cursor.Current = Cursors.WaitCursor;

            //システムパフォーマンス情報取得
            GetSystemPerformanceInfo();

            //システムパフォーマンス情報表示
            DispSystemPerformanceInfo();

            // マウスカーソルを砂時計からもとに戻す
            Cursor.Current = preCur;
        }

        /// <summary>
        /// 設定ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // 現在のカーソルを格納
            Cursor preCur = Cursor.Current;

            // マウスカーソルを砂時計に変更
            Cursor.Current = Cursors.WaitCursor;

            //権限チェック
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                // General users get a notice and leave before validation, so nothing is saved and
                // no box colour changes.
                MessageBox.Show(
                    this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    this._resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1);

                // マウスカーソルを砂時計からもとに戻す
                Cursor.Current = preCur;
                //メソッドを抜ける
                return;
            }

            //システムパフォーマンス情報のチェック
            if (CheckSystemPerformanceInfo() == false)
            {
                // The offending boxes have already been turned red by the check, so the message
                // only needs to report the error.
                MessageBox.Show(
                    this._resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                    this._resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);

                // マウスカーソルを砂時計からもとに戻す
                Cursor.Current = preCur;
                //メソッドを抜ける
                return;
            }

            //設定データの取得
            PerformanceSettingModel performanceInfo = this.SetSystemPerformanceInfo();
            //設定の更新
            _sysSetting.UpdatePerformanceInfo(performanceInfo);

            //HD300フレームレートの更新
            int HD300FRate = int.Parse(this.txtHD300FrameRate.Text);
            // 情報登録
            RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("HD300RefreshRate", HD300FRate);
            // 保存
            RegistryFolder.Instance.GetKey("ASM200_Setting").Save();

            // マウスカーソルを砂時計からもとに戻す
            Cursor.Current = preCur;
        }
        #endregion

        #region privateメソッド
        /// <summary>
        /// システムパフォーマンス情報取得
        /// </summary>
        private void GetSystemPerformanceInfo()
        {
            // The out argument replaces the instance created at field initialisation with the one
            // returned by the setting logic.
            this._sysSetting.GetPerformanceInfo(out _performanceInfo);
        }

        /// <summary>
        /// システムパフォーマンス情報表示
        /// </summary>
        private void DispSystemPerformanceInfo()
        {
            this.txtFrameRate.Text = this._performanceInfo.ReceptionFrameRate.ToString();

            // システムパフォーマンス情報 HD300更新周期の取得
            int HD300FRate =
                RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("HD300RefreshRate");
            // The registry value is shown as stored; the HD300 range is checked only when saving.
            this.txtHD300FrameRate.Text = HD300FRate.ToString();

        }

        /// <summary>
        /// システムパフォーマンス情報チェック
        /// </summary>
        /// <returns>入力チェック結果</returns>
        private bool CheckSystemPerformanceInfo()
        {
            // Starts false, and 366 is the only place that sets it true.
            bool isCheck = false;

            // チェック条件取得(最小値)
            int checkMinNumerical = ConstantManager.Instance.GetAsInt("MinAllFrameRate");

            // チェック条件取得(最大値)
            int checkMaxNumerical = ConstantManager.Instance.GetAsInt("MaxAllFrameRate");

            // フレームレートのチェック
            CheckFrameRate FrameRateCheck
                = new CheckFrameRate(this.txtFrameRate.Text, 1, 3, checkMinNumerical, checkMaxNumerical);

            // The HD300 box is checked only when this one passes, so a bad reception rate leaves
            // the HD300 box's colour as it was.
            if (!(FrameRateCheck.CheckInputData()))
            {
                //チェックNGの場合
                isCheck = false;
                //テキストボックスの背景色を赤に
                this.txtFrameRate.BackColor = Color.Red;
            }
            else
            {
                //テキストボックスの背景色を変更
                if (this.txtFrameRate.BackColor.Equals(Color.Red))
                {
                    // Only a red background is reset, so any other colour set elsewhere is kept.
                    this.txtFrameRate.BackColor = SystemColors.Window;
                }

                // HD300 フレームレートのチェック
                // チェック条件取得(最小値)
                checkMinNumerical = ConstantManager.Instance.GetAsInt("HD300MinAllFrameRate");

                // チェック条件取得(最大値)
                checkMaxNumerical = ConstantManager.Instance.GetAsInt("HD300MaxAllFrameRate");

                // The HD300 value uses its own min and max constants, and 2 in place of the 3 used
                // for the reception rate.
                CheckFrameRate HD300FrameRateCheck
                  = new CheckFrameRate(this.txtHD300FrameRate.Text, 1, 2, checkMinNumerical, checkMaxNumerical);

                if (!(HD300FrameRateCheck.CheckInputData()))
                {
                    // With both checks failing, only the reception box is marked, because this
                    // branch is never reached.
                    this.txtHD300FrameRate.BackColor = Color.Red;
                    isCheck = false;
                }
                else
                {
                    if (this.txtHD300FrameRate.BackColor.Equals(Color.Red))
                    {
                        this.txtHD300FrameRate.BackColor = SystemColors.Window;
                    }

                    // Both fields passed, so the click handler may go on to int.Parse both texts.
                    isCheck = true;
                }

            }

            return isCheck;
        }

        /// <summary>
        /// システムパフォーマンス情報設定
        /// </summary>
        /// <returns>システムパフォーマンス設定データ</returns>
        private PerformanceSettingModel SetSystemPerformanceInfo()
        {
            // A new model is built so that _performanceInfo keeps the values read at load, and
            // ManagementSeq is copied from them. int.Parse throws on non-numeric text, so this
            // runs only after the check returned true.
            PerformanceSettingModel performanceInfo = new PerformanceSettingModel();

            // 管理シーケンス
            performanceInfo.ManagementSeq = this._performanceInfo.ManagementSeq;
            // 受信フレームレート
            performanceInfo.ReceptionFrameRate = int.Parse(this.txtFrameRate.Text.Trim());

            return performanceInfo;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer created container-owned parts, hence the null
            // test.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // _sysSetting is owned by this control and is released only on an explicit
                // dispose, not from a finalizer.
                this._sysSetting.Dispose();
            }
            // The base is disposed last, after the resources this class owns.
            base.Dispose(disposing);
        }
    }
}
