/*
 * Shows a borderless version-information dialog. The constructor positions the form and fills the
 * model string, version and trademark labels. The Load handler then clears the licence list view
 * and asks GetLicenceList to turn the main registered key and every option key from the
 * LicenceKeyManage singleton into display rows through ChangeLicenceList. Only when at least one
 * row was kept does it hand the collected _listRegistKeyInfo to DispLicenceList. The OK button,
 * also bound to Enter, closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// バージョン情報画面クラス
    /// </summary>
    public partial class VersionInfoForm : Form
    {

        #region メンバ変数

        /// <summary>
        /// リソースを参照する
        /// </summary>
        ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(VersionInfoForm).Assembly);

        /// <summary>
        /// リストビュー用登録キー情報リスト
        /// </summary>
        List<RegistKeyListInfo> _listRegistKeyInfo = new List<RegistKeyListInfo>();

        #endregion

        /// <summary>
        /// 画面情報の作成・設定を行います。
        /// </summary>
        public VersionInfoForm()          //画面 
        {
            // InitializeComponent must run first, because it creates every control used below and
            // applies the resource-defined Size that the centring calculation reads.
            InitializeComponent();

            //画面を表示する位置の指定 
            Location = MaintenanceData.Instance.CalculatesPrimaryCenterPositionOfForm(Size);

            // ShowInTaskbar プロパティの設定
            ShowInTaskbar = false;

            // 型式番号
            if (LicenceKeyManage.Instance.RegistKeyInfoMainRegisted.SoftCategory == 1)
            {
                // The model string depends on two fields of the main registered key; any
                // SoftCategory other than 1 falls to the last branch whatever Destinations holds.
                if (LicenceKeyManage.Instance.RegistKeyInfoMainRegisted.Destinations == 3)
                {
                    lblProductNo.Text = "WV-ASM200/CH";
                }
                else
                {
                    lblProductNo.Text = "WV-ASM200";
                }
            }
            else
            {
                lblProductNo.Text = "WV-ASM20";
            }
            // バージョン情報
            Assembly assm = Assembly.GetExecutingAssembly();
            // File version fields are read from the assembly file on disk through its Location,
            // not from the assembly's own version attribute.
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(assm.Location);
            // The numbers are appended to the label's existing resource text rather than replacing
            // it.
            lblVersion.Text = lblVersion.Text + fvi.FileMajorPart + "." + fvi.FileMinorPart + fvi.FileBuildPart;

            lblCopyright.Text = fvi.LegalTrademarks;
        }

        #region イベントハンドラ

        /// <summary>
        /// OKボタンを押下した場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
         /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VersionInfoForm_Load(object sender, EventArgs e)
        {
            // Set here so that pressing Enter anywhere on the form triggers btnOk_Click and closes
            // the dialog.
            this.AcceptButton = btnOk;

            // ライセンス一覧クリア
            ClearLicenceList();

            // ライセンスキーからライセンス一覧作成
            if (GetLicenceList())
            {
                //ライセンス一覧表示
                DispLicenceList();
            }
        }
        #endregion

        #region プライベート メソッド

        /// <summary>
        /// ライセンス一覧クリア
        /// </summary>
        private void ClearLicenceList()
        {
            lvwLicenceList.Items.Clear();

        }

        /// <summary>
        /// ライセンスキーから一覧作成
        /// ライセンスリストの取得元はLiceKeyManageのregistキー流用
        /// </summary>
        /// <returns>取得結果</returns>
        private bool GetLicenceList()
        {
            //リストビュー用登録キー情報
            RegistKeyInfoMain RegistKeyInfoMainRegisted;
            // The main key is converted first, so its row, if kept, always appears above the
            // option rows.
            RegistKeyInfoMainRegisted = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;

            // Passed by ref and replaced only when the conversion succeeds; otherwise this empty
            // object is discarded.
            RegistKeyListInfo listRegistKey = new RegistKeyListInfo();
            // 本体型式
            if (ChangeLicenceList(RegistKeyInfoMainRegisted.RegistrationNo, RegistKeyInfoMainRegisted.ProductNo, RegistKeyInfoMainRegisted.Category, RegistKeyInfoMainRegisted.RegistrationDate, RegistKeyInfoMainRegisted.RegistrationExistence, ref listRegistKey))
            {
                _listRegistKeyInfo.Add(listRegistKey);
            }

            //リストビュー用登録キー情報リストの取得
            List<RegistKeyInfoOption> RegistKeyInfoOption;
            RegistKeyInfoOption = LicenceKeyManage.Instance.RegistKeyInfoOption;
            // Option keys are added in list order, and a key that ChangeLicenceList rejects is
            // skipped without affecting the others.
            for (int cnt = 0; cnt < RegistKeyInfoOption.Count; cnt++)
            {
                //製品リスト作成
                RegistKeyListInfo listRegistKey_Option = new RegistKeyListInfo();
                if (ChangeLicenceList(RegistKeyInfoOption[cnt].RegistrationNo, RegistKeyInfoOption[cnt].ProductNo, RegistKeyInfoOption[cnt].Category, RegistKeyInfoOption[cnt].RegistrationDate, RegistKeyInfoMainRegisted.RegistrationExistence, ref listRegistKey_Option))
                {
                    _listRegistKeyInfo.Add(listRegistKey_Option);
                }
            }

            //データがあったかどうかを返却
            if (_listRegistKeyInfo.Count != 0)
            {
                // True means at least one row exists, which is the only case in which the Load
                // handler fills the list view.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ライセンスリストへの変換
        /// </summary>
        /// <param name="registrationNo">登録番号</param>
        /// <param name="productNo">型式番号</param>
        /// <param name="category">区分</param>
        /// <param name="registrationDate">登録日</param>
        /// <param name="RegistrationExistence">登録キーの有効期限</param>
        /// <param name="listRegistKey">リスト格納</param>
        /// <returns>ライセンスリスト変換結果</returns>
        private bool ChangeLicenceList(string registrationNo, string productNo, int category, DateTime registrationDate, int RegistrationExistence, ref RegistKeyListInfo listRegistKey)
        {
            // A fresh object is built for every call, so rows in _listRegistKeyInfo never share an
            // instance.
            RegistKeyListInfo regio_RegistKey   = new RegistKeyListInfo();

            //GUI表示用型式番号 ＝　資源に登録した型式番号
            if ((productNo == (LicenceKeyManage.RetailModelCodeJapan.FishEye).ToString()) ||
                (productNo == (LicenceKeyManage.RetailModelCodeChina.FishEye).ToString()) ||
                (productNo == (LicenceKeyManage.RetailModelCodeCommon.FishEye).ToString()))
            {
                // Product codes are compared as the ToString text of the LicenceKeyManage code
                // members; a match maps to a localized product name from the string resources.
                regio_RegistKey.ProductNo = _resourceManager.GetString("REG_KEY_PRODUCTNO_FISHEYE");
            }
            else if ((productNo == (LicenceKeyManage.RetailModelCodeGlobal.Asm201).ToString()) ||
                     (productNo == (LicenceKeyManage.RetailModelCodeChina.Asm201).ToString()))
            {
                regio_RegistKey.ProductNo = _resourceManager.GetString("REG_KEY_PRODUCTNO_ASM201");
            }
            else if ((productNo == (LicenceKeyManage.RetailModelCodeGlobal.HeatMap).ToString()) ||
                    (productNo == (LicenceKeyManage.RetailModelCodeChina.HeatMap).ToString()) ||
                    (productNo == (LicenceKeyManage.DemoModelCodeCommon.HeatMap).ToString()))
            {
                regio_RegistKey.ProductNo = _resourceManager.GetString("REG_KEY_PRODUCTNO_HEATMAP");
            }
            else if (productNo == (LicenceKeyManage.RetailModelCodeGlobal.ViServer).ToString())
            {
                regio_RegistKey.ProductNo = _resourceManager.GetString("REG_KEY_PRODUCTNO_VISERVER");
            }
            else
            {
                // Codes matching none of the groups are shown as the raw product number.
                regio_RegistKey.ProductNo = productNo;
            }

            //本体キーパターン
            //登録区分
            if (category == 1)
            {
                // Categories 1 and 3 produce identical text. Only these and 2 set RegistKey, so
                // any other category leaves RegistKey unset by this method, and the result then
                // depends on the initial value of a new RegistKeyListInfo.
                regio_RegistKey.Category = _resourceManager.GetString("REG_KEY_CATEGORY_RETAIL");
                regio_RegistKey.State = _resourceManager.GetString("REG_KEY_STATE_REGISTERED");
                regio_RegistKey.RegistKey = registrationNo;
            }

            // 登録済み英語版アメリカ用
            else if (category == 3)
            {
                regio_RegistKey.Category = _resourceManager.GetString("REG_KEY_CATEGORY_RETAIL");
                regio_RegistKey.State = _resourceManager.GetString("REG_KEY_STATE_REGISTERED");
                regio_RegistKey.RegistKey = registrationNo;
            }
            //デモ区分
            else if (category == 2)
            {
                regio_RegistKey.Category = _resourceManager.GetString("REG_KEY_CATEGORY_DEMO");
                int remainingDays = 0;
                // CheckRegistKeyPeriod decides validity from the registration date and fills
                // remainingDays through ref; expiry is only evaluated for demo keys.
                if (LicenceKeyManage.Instance.CheckRegistKeyPeriod(registrationDate, ref remainingDays))
                {
                    string strRemainingDays = remainingDays.ToString();
                    string state = _resourceManager.GetString("REG_KEY_STATE_DAYS");
                    // The resource text carries an "XX" placeholder; with remainingDays 12, each
                    // "XX" becomes "12".
                    state = state.Replace("XX", strRemainingDays);
                    regio_RegistKey.State = state;
                }
                //有効期限切れはデモのみ判断
                else
                {
                    regio_RegistKey.State = _resourceManager.GetString("REG_KEY_STATE_EXPIRATION");
                }
                // The key number is stored whether the demo is valid or expired, so expired demo
                // keys still produce a row.
                regio_RegistKey.RegistKey = registrationNo;
            }

            // Stored on the row but not shown by DispLicenceList, which uses only ProductNo,
            // Category and State.
            regio_RegistKey.RegistrationExistence = RegistrationExistence;
            regio_RegistKey.RegistrationDate = registrationDate;
            // 登録キーで入っていた場合は製品リストにその情報を格納する
            if (!string.IsNullOrEmpty(regio_RegistKey.RegistKey))
            {
                // The ref target is overwritten only on success, so on false the caller's object
                // keeps its prior contents. An empty registration number rejects the row even for
                // categories 1 to 3.
                listRegistKey = regio_RegistKey;
                return true;
            }
            return false;
        }

        /// <summary>
        /// ライセンスリスト表示
        /// </summary>
        private void DispLicenceList()
        {
            // クリア
            lvwLicenceList.Items.Clear();

            // 格納
            foreach (RegistKeyListInfo regio_RegistKey in this._listRegistKeyInfo)
            {
                // The array order matches the designer column order: model, category, state.
                string[] data = { regio_RegistKey.ProductNo, regio_RegistKey.Category, regio_RegistKey.State };
                lvwLicenceList.Items.Add(new ListViewItem(data));
            }
        }

        #endregion

    }
}
