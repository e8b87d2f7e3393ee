/*
 * A DDNS settings page that moves values between the shared page-data rows and its controls,
 * matching each row by its ItemID. The constructor builds the controls and then restyles them.
 * SetPageData fills the titles, combo boxes and text boxes from the rows. GetPageData writes the
 * editable values back into the same rows. The Viewnet and DynDNS detail panels start hidden.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using SystemAdmin = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditorNV.Properties;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public partial class PageNetworkDDNSView : PageBaseView
    {
        public PageNetworkDDNSView()
        {
            InitializeComponent();
            // InitializeView must run after InitializeComponent, because it moves and recolors the
            // controls that InitializeComponent creates.
            InitializeView();
        }

        private void InitializeView()
        {
            // The two DynDNS panels take the positions of the Viewnet URL and Link rows, so both
            // groups share the same two slots on the page.
            pnl_DynDNS_Domain.Location = pnl_Viewnet_URL.Location;
            pnl_DynDNS_Interval.Location = pnl_Viewnet_Link.Location;

            // Set default colors
            this.BackColor = Settings.Default.ConfigArea_BackColor;
            this.ForeColor = Settings.Default.ConfigArea_FontColor;
            SetCtrlColors(this.Controls);

            // All five detail panels start hidden, so at first only the setup title and the DDNS
            // selector row are shown.
            pnl_Viewnet_URL.Visible = false;
            pnl_Viewnet_Link.Visible = false;
            pnl_Viewnet_Interval.Visible = false;
            pnl_DynDNS_Domain.Visible = false;
            pnl_DynDNS_Interval.Visible = false;
        }

        protected override void SetPageData()
        {
            // Rows with an ItemID outside 186 to 192 are skipped. If an ID appears twice, the
            // later row overwrites what the earlier row set.
            foreach (PageDataDS.PageDataDTRow row in this.PageDataDS.PageDataDT.Rows)
            {
                switch (row.ItemID)
                {
                    case 186:
                        // NW DDNS Setup
                        this.lbl_NWDdnsSetup_Title.Text = row.Title;
                        break;

                    case 187:
                        // NW DDNS
                        this.lbl_NWDdns_Title.Text = row.Title;
                        
                        this.cmb_DDNS.Clear();
                        List<ComboItemInfo> cmb_DDNSRange = new List<ComboItemInfo>();
                        // If SelectedRange is not a List<ComboItemInfo>, the as cast yields null
                        // and no items are added. The list created on the line above is then
                        // discarded.
                        cmb_DDNSRange = (row.SelectedRange as List<ComboItemInfo>);
                        if (cmb_DDNSRange != null)
                        {
                            foreach (ComboItemInfo item in cmb_DDNSRange)
                            {
                                // Value 2 is offered only for TW destinations and value 3 only for
                                // non-TW destinations; any other value is always added. For
                                // example, a range of {1,2,3} gives {1,2} for TW and {1,3}
                                // elsewhere.
                                if ((item.Value != 2) || (SharedInstance.CountryDestinationType == SystemAdmin.CountryDestinationTypes.TW))
                                {
                                    if ((item.Value != 3) || ( SharedInstance.CountryDestinationType != SystemAdmin.CountryDestinationTypes.TW))
                                    {
                                        this.cmb_DDNS.Add(item.Value, item.ValueString);
                                    }
                                }
                            }
                        }
                        // The stored value is selected after the items are added. The cast
                        // requires row.Value to hold a boxed int.
                        this.cmb_DDNS.SetInternalVal((int)row.Value);

                        break;

                    case 188:
                        // NW Viewnet URL
                        this.lbl_Viewnet_URL.Text = row.Title;
                        // DBNull means there is no stored value, so the box is emptied instead of
                        // casting, because casting DBNull to string would throw.
                        if (!row.Value.Equals(DBNull.Value))
                        {
                            this.txt_Viewnet_URL.Text = (string)row.Value;
                        }
                        else
                        {
                            this.txt_Viewnet_URL.Text = string.Empty;
                        }
                        break;

                    case 189:
                        // NW Link
                        this.lbl_Viewnet_Link.Text = row.Title;
                        if (!row.Value.Equals(DBNull.Value))
                        {
                            this.txt_Viewnet_Link.Text = (string)row.Value;
                        }
                        else
                        {
                            this.txt_Viewnet_Link.Text = string.Empty;
                        }
                        break;

                    case 190:
                        // NW Interval
                        this.lbl_Viewnet_Interval.Text = row.Title;
                        SetComboData(ref cmb_Viewnet_Interval, row);
                        break;

                    case 191:
                        this.lbl_DynDNS_Domain.Text = row.Title;
                        SetTextProcData(ref txt_DynDDS_Domain, row);
                        if (!row.Value.Equals(DBNull.Value))
                        {
                            this.txt_DynDDS_Domain.Text = (string)row.Value;
                        }
                        else
                        {
                            this.txt_DynDDS_Domain.Text = string.Empty;
                        }
                        break;

                    case 192:
                        this.lbl_DynDNS_Interval.Text = row.Title;
                        this.SetComboData(ref this.cmb_DynDNS_Interval, row);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// ページの編集位置にフォーカスを移動する為のメソッド
        /// </summary>
        /// <param name="itemID">フォーカスを設定する項目のID</param>
        public override void SetFocus(int itemID)
        {
            // Only item 191, the domain text box, has a focus target; any other ID leaves focus
            // unchanged.
            switch (itemID)
            {
                case 191:
                    txt_DynDDS_Domain.Focus();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// ページデータの値を基に情報セットへ値を設定するメソッド
        /// </summary>
        /// <param name="pageDataDS">情報セット</param>
        public override bool GetPageData(ref PageDataDS pageDataDS)
        {
            // isFinish is never set to false in this method, so the loop visits every row and the
            // method returns true.
            bool isFinish = true;

            // The caller's reference is set to this page's own dataset, so the caller sees the
            // same rows that are updated in place below.
            pageDataDS = PageDataDS;
            foreach (PageDataDS.PageDataDTRow row in PageDataDS.PageDataDT.Rows)
            {
                switch (row.ItemID)
                {
                    // Only the four editable items are written back. Items 186, 188 and 189 are a
                    // title and two read-only boxes, so their rows keep the values they were
                    // loaded with.
                    case 187:
                        row.Value = this.cmb_DDNS.GetInternalVal();
                        break;
                    case 190:
                        row.Value = this.cmb_Viewnet_Interval.GetInternalVal();
                        break;
                    case 191:
                        row.Value = this.txt_DynDDS_Domain.Text;
                        break;
                    case 192:
                        row.Value = this.cmb_DynDNS_Interval.GetInternalVal();
                        break;
                }

                if (isFinish != true)
                    break;
            }
            pageDataDS = PageDataDS;
            return isFinish;
        }

        #region **** Event Handler ****
        private void cmb_DDNS_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
