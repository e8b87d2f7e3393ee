/*
 * Shows an advanced event settings page and moves values between its controls and the rows of
 * PageDataDS, matched by each row's ItemID. The constructor builds the designer controls and then
 * applies the configured colors. SetPageData copies each row's title into its label and loads the
 * combo boxes (IDs 163 and 165) and the port text box (ID 166); for ID 164 it only sets a label
 * text. GetPageData reads the two combo values back into their rows and validates the port text
 * before storing it, stopping at the first check that fails.
 */
using System;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public partial class PageEventAdvancedView : PageBaseView
    {
        #region コンストラクタ
        public PageEventAdvancedView()
        {
            // Must run before InitializeView, which colors controls that only exist once this call
            // has created them.
            InitializeComponent();

            InitializeView();

        }
        #endregion
        #region internalメソッド
        private void InitializeView()
        {
            // 背景色、文字色
            this.BackColor = Properties.Settings.Default.ConfigArea_BackColor;
            this.ForeColor = Properties.Settings.Default.ConfigArea_FontColor;
            this.SetCtrlColors(Controls);
        }
        #endregion
        #region privateメソッド
        /// <summary>
        /// ページデータ設定
        /// </summary>
        protected override void SetPageData()
        {
            // Rows whose ItemID matches no case are skipped, so extra rows in the dataset do
            // nothing here.
            foreach (PageDataDS.PageDataDTRow rows in PageDataDS.PageDataDT.Rows)
            {
                switch (rows.ItemID)
                {
                    case 163:
                        lbl_RecAction.Text = rows.Title;
                        SetComboData(ref this.cmb_RecAction, rows);
                        break;
                    case 164:
                        lbl_Remark.Text = rows.Title;
                        break;
                    case 165:
                        lbl_AlmMaskTime.Text = rows.Title;
                        SetComboData(ref this.cmb_AlmMaskTime, rows);
                        break;
                    case 166:
                        lbl_PortNo.Text = rows.Title;
                        SetTextProcData(ref this.txt_PortNo, rows);
                        // A DBNull value clears the box instead, so text left from an earlier load
                        // is not kept.
                        if (!rows.Value.Equals(DBNull.Value))
                        {
                            this.txt_PortNo.Text = rows.Value.ToString();
                        }
                        else
                        {
                            this.txt_PortNo.Text = string.Empty;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// ページデータ取得
        /// </summary>
        /// <returns></returns>
        public override bool GetPageData(ref PageDataDS pageDataDS)
        {
            // Starts true and turns false at the first failed check; the test after the switch
            // then leaves the loop, so later rows keep whatever value they already had.
            bool ret = true;
            String input;

            foreach (PageDataDS.PageDataDTRow rows in PageDataDS.PageDataDT.Rows)
            {
                switch (rows.ItemID)
                {
                    case 163:
                        rows.Value = this.cmb_RecAction.GetInternalVal();
                        break;
                    case 165:
                        rows.Value = this.cmb_AlmMaskTime.GetInternalVal();
                        break;
                    case 166:
                        // On an empty entry the text box takes focus and the method returns false,
                        // leaving the row's value unchanged.
                        input = this.txt_PortNo.Text;
                        // 空白チェック
                        if (string.IsNullOrEmpty(input))
                        {
                            this.txt_PortNo.Focus();
                            ret = false;
                            break;
                        }

                        // 数値変換
                        int portNum;
                        // Non-numeric text, or a number outside the Int32 range such as
                        // "99999999999", fails here and takes the else branch below, which also
                        // refocuses the box and returns false.
                        if (Int32.TryParse(input, out portNum))
                        {
                            // 利用済みポート番号を配列化
                            int[] protocolPort =
                                new int[]
                                {
                                /* FTP      */   20, 21,
                                /* telnet   */   23,
                                /* SMTP     */   25,
                                /* nameserv */   42,
                                /* dnsque   */   53,
                                /* ブートP  */   67,
                                /* ブートP  */   68,
                                /* tftp     */   69,
                                /* finger   */   79,
                                /* http     */   80,
                                /* rtelnet  */  105,
                                /* POP3     */  110,
                                /* ntp      */  123,
                                /* snmp     */  161,
                                /* snmp     */  162,
                                /* dhcpv6   */  546,
                                /* dhcpv6   */  547,
                                /* pop3     */  995,
                            /* VehicleSV    */10001,
                            /* VehicleSV OP */10002,
                            /* VehicleSV OP */10003,
                            /* VehicleSV OP */10004,
                            /* VehicleSV OP */10005,
                            /* VehicleSV OP */10006,
                            /* VehicleSV OP */10007

                                };

                            // 利用済みポート番号チェック
                            int checkRet = CheckParam.ProtocolPortNum(portNum, protocolPort);
                            // Only a result of 0 lets the number into the row; any other result
                            // from CheckParam.ProtocolPortNum against the listed ports is treated
                            // as a rejection.
                            if (0 == checkRet)
                            {
                                rows.Value = portNum;
                                break;
                            }

                            // Reached when the check result was non-zero; focus goes back to the
                            // port box so the user can correct it.
                            this.txt_PortNo.Focus();
                            ret = false;
                            break;

                        }
                        else
                        {
                            this.txt_PortNo.Focus();
                            ret = false;
                        }
                        break;
                    default:
                        break;
                }
                if (!ret)
                {
                    // 入力チェックに引っかかった
                    break;
                }
            }

            // The caller's reference is set to this page's own dataset even when validation
            // failed, so rows written before the failing one are still visible to it.
            pageDataDS = PageDataDS;

            // True only if every case in the loop passed; for example an empty port entry gives
            // false even though both combo values were already written.
            return ret;

        }
        #endregion
    }
}
