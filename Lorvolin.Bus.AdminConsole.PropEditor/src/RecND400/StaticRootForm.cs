/*
 * Shows the static route entries held in a RecProperties object as one row of controls per entry.
 * The constructor reads the length of the route address array. For each entry it clones the
 * designer's template controls (number label, on/off combo, and the network, subnet and gateway
 * panels) into a new row panel stacked below the previous one, and records the row's controls in
 * m_staticRootItems by StaticRootItem index. It then hides the template table. The Load handler
 * fills each row from the properties: the combo from the entry's enable flag, and the three
 * address lines through SetIPv4Address. Load depends on the constructor having already built one
 * row per entry.
 */
using Lorvolin.Bus.AdminConsole.AcForms;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400 {
    public partial class StaticRootForm : CommonForm {
        /// <summary>Static Root item</summary>
        private enum StaticRootItem
        {
            /// <summary>
            /// Each value is the slot of that control in one row array of m_staticRootItems. Rows
            /// are sized by Max (18), so a new slot needs a number below Max, and Max must stay one
            /// past the last slot.
            /// </summary>
            LabelNo = 0,
            LabelStaticRoot = 1,
            ComboStaticRootOnOff = 2,
            LabelNetworkAddress = 3,
            TxtNetIpAdr1 = 4,
            TxtNetIpAdr2 = 5,
            TxtNetIpAdr3 = 6,
            TxtNetIpAdr4 = 7,
            LabelSubnetMask = 8,
            TxtSubnetIpAdr1 = 9,
            TxtSubnetIpAdr2 = 10,
            TxtSubnetIpAdr3 = 11,
            TxtSubnetIpAdr4 = 12,
            LabelGateway = 13,
            TxtGatewayIpAdr1 = 14,
            TxtGatewayIpAdr2 = 15,
            TxtGatewayIpAdr3 = 16,
            TxtGatewayIpAdr4 = 17,
            Max = 18,
        }

        /// <summary>Setup static root enum</summary>
        private enum SetupStaticRoot
        {
            /// <summary>
            /// Item keys for comboStaticRootOnOff. Load selects On when the stored flag is true and
            /// Off otherwise.
            /// </summary>
            On = 0,
            Off = 1
        }

        /// <summary>WordIds</summary>
        protected enum WordIds
        {
            /// <summary>
            /// Word identifiers passed to MainApp.GetWordString and MainApp.WordCtrl.GetWord to
            /// fetch display text; each trailing comment gives the matching designer default.
            /// </summary>
            Dummy = 0,
            Title = 2271023,            // "スタティックルート"
            SetupStaticRoute = 2271026, // "スタティックルート設定"
            SetupNetwork = 110300007,   // "ネットワーク設定"
            IPAddress = 2271024,        // "ネットワークアドレス"
            SubnetMask = 2271011,       // "サブネットマスク"
            Gateway = 2271025,          // "ゲートウェイ"
            Cancel = 110200041          // "キャンセル"
        }

        /// <summary>Property</summary>
        private AcDocument.RecProperties m_recProperties;

        /// <summary>Static root item row</summary>
        private Control[][] m_staticRootItems;

        #region Form initialize

        /// <summary>Constructer.
        /// <param name="recProp">RecProperties</param>
        /// </summary>
        public StaticRootForm(AcDocument.RecProperties recProp)
        {
            #region Parameter validation
            // Rejects a null argument before InitializeComponent, so no controls are created for
            // it.
            if (recProp == null)
            {
                throw new System.ArgumentNullException("recProp");
            }
            #endregion

            // Must run before everything below, because the template controls it creates are the
            // ones cloned into each row.
            InitializeComponent();

            // Props.
            m_recProperties = recProp;

            // Combobox
            comboStaticRootOnOff.Add((int)SetupStaticRoot.On, m_recProperties.GetString((int)RecProperties.PropRecKind.StaticRootOnOff, true));
            // Both items are added to the template combo before the loop clones it. Their display
            // text comes from GetString on the on/off property with true and with false.
            comboStaticRootOnOff.Add((int)SetupStaticRoot.Off, m_recProperties.GetString((int)RecProperties.PropRecKind.StaticRootOnOff, false));

            // Label
            this.labelStaticRoot.Text = MainApp.GetWordString((int)WordIds.SetupStaticRoute);
            // Label texts are also set on the templates before cloning.
            this.labelNetworkAddress.Text = MainApp.GetWordString((int)WordIds.IPAddress);
            this.labelSubnetMask.Text = MainApp.GetWordString((int)WordIds.SubnetMask);
            this.labelGateway.Text = MainApp.GetWordString((int)WordIds.Gateway);
            
            // Create static root form.
            int staticRootCount = 0;
            // The length of the route address array decides how many rows are built. If the call
            // leaves the count at 0, no rows are created.
            m_recProperties.GetArrayLength((int)RecProperties.PropRecKind.StaticRootIPAdr, ref staticRootCount); // StaticIpRoute
            m_staticRootItems = new Control[staticRootCount][];

            for (int i = 0; i < staticRootCount; i++)
            {
                // One slot per StaticRootItem value, indexed by those values.
                m_staticRootItems[i] = new Control[(int)StaticRootItem.Max];

                // Panel for row
                Panel pnlRow = new Panel();
                // Each row panel has the template table's size and x position and is shifted down
                // by i template heights. With the template at (12, 44) and 140 high, row 0 sits at
                // y 44 and row 2 at 44 + 280 = 324.
                pnlRow.Width  = this.panelStaticRootFormTbl.Width;
                pnlRow.Height = this.panelStaticRootFormTbl.Height;
                pnlRow.Location = new Point(this.panelStaticRootFormTbl.Location.X, this.panelStaticRootFormTbl.Location.Y + this.panelStaticRootFormTbl.Height * i);

                // Static root number label
                m_staticRootItems[i][(int)StaticRootItem.LabelNo] = this.labelNo.Clone();
                // Row numbers shown to the user start at 1.
                m_staticRootItems[i][(int)StaticRootItem.LabelNo].Text = (i + 1).ToString();

                pnlRow.Controls.Add(m_staticRootItems[i][(int)StaticRootItem.LabelNo]);

                // Onoff
                Panel pnl = CopyPanel(panelStaticRootOnOff);
                // CopyPanel copies no children, so each sub-panel's label and inputs are cloned
                // and added by hand below. The copied Location is relative to the template table,
                // which matches the row panel's origin.
                pnlRow.Controls.Add(pnl);
                // Forced visible whatever Visible value was copied.
                pnl.Visible = true;

                m_staticRootItems[i][(int)StaticRootItem.LabelStaticRoot] = this.labelStaticRoot.Clone();
                // Kept in its slot so Load can select the entry's on/off value.
                m_staticRootItems[i][(int)StaticRootItem.ComboStaticRootOnOff] = comboStaticRootOnOff.Clone();

                pnl.Controls.Add(m_staticRootItems[i][(int)StaticRootItem.LabelStaticRoot]);
                pnl.Controls.Add(m_staticRootItems[i][(int)StaticRootItem.ComboStaticRootOnOff]);

                // Network address
                pnl = CopyPanel(panelNetAddress);
                pnlRow.Controls.Add(pnl);
                pnl.Visible = true;

                m_staticRootItems[i][(int)StaticRootItem.LabelNetworkAddress] = this.labelNetworkAddress.Clone();
                // The four octet boxes go into slots 4 to 7 in left-to-right order, the order in
                // which SetIPv4Address receives them.
                m_staticRootItems[i][(int)StaticRootItem.TxtNetIpAdr1]        = this.txtNetIpAdr1.Clone();
                m_staticRootItems[i][(int)StaticRootItem.TxtNetIpAdr2]        = this.txtNetIpAdr2.Clone();
                m_staticRootItems[i][(int)StaticRootItem.TxtNetIpAdr3]        = this.txtNetIpAdr3.Clone();
                m_staticRootItems[i][(int)StaticRootItem.TxtNetIpAdr4]        = this.txtNetIpAdr4.Clone();

                pnl.Controls.Add(m_staticRootItems[i][(int)StaticRootItem.LabelNetworkAddress]);
                pnl.Controls.Add(m_staticRootItems[i][(int)StaticRootItem.TxtNetIpAdr1]);
                pnl.Controls.Add(m_staticRootItems[i][(int)StaticRootItem.TxtNetIpAdr2]);
                pnl.Controls.Add(m_staticRootItems[i][(int)StaticRootItem.TxtNetIpAdr3]);
                pnl.Controls.Add(m_staticRootItems[i][(int)StaticRootItem.TxtNetIpAdr4]);
                // The dot separator clones are not stored in m_staticRootItems because nothing
                // reads them later.
                pnl.Controls.Add(this.labelDot1.Clone());
                pnl.Controls.Add(this.labelDot2.Clone());
                pnl.Controls.Add(this.labelDot3.Clone());

                // SubnetMask
                pnl = CopyPanel(panelSubnetMask);
                pnlRow.Controls.Add(pnl);
                pnl.Visible = true;

                m_staticRootItems[i][(int)StaticRootItem.LabelSubnetMask]  = this.labelSubnetMask.Clone();
                m_staticRootItems[i][(int)StaticRootItem.TxtSubnetIpAdr1]  = this.txtSubnetIpAdr1.Clone();
                m_staticRootItems[i][(int)StaticRootItem.TxtSubnetIpAdr2]  = this.txtSubnetIpAdr2.Clone();
                m_staticRootItems[i][(int)StaticRootItem.TxtSubnetIpAdr3]  = this.txtSubnetIpAdr3.Clone();
                m_staticRootItems[i][(int)StaticRootItem.TxtSubnetIpAdr4]  = this.txtSubnetIpAdr4.Clone();

                pnl.Controls.Add(m_staticRootItems[i][(int)StaticRootItem.LabelSubnetMask]);
                pnl.Controls.Add(m_staticRootItems[i][(int)StaticRootItem.TxtSubnetIpAdr1]);
                pnl.Controls.Add(m_staticRootItems[i][(int)StaticRootItem.TxtSubnetIpAdr2]);
                pnl.Controls.Add(m_staticRootItems[i][(int)StaticRootItem.TxtSubnetIpAdr3]);
                pnl.Controls.Add(m_staticRootItems[i][(int)StaticRootItem.TxtSubnetIpAdr4]);
                // The subnet line reuses the network line's dot labels as its templates, not the
                // designer's own subnet dots.
                pnl.Controls.Add(this.labelDot1.Clone());
                pnl.Controls.Add(this.labelDot2.Clone());
                pnl.Controls.Add(this.labelDot3.Clone());

                // Default gateway
                pnl = CopyPanel(panelGateway);
                pnlRow.Controls.Add(pnl);
                pnl.Visible = true;

                // Gateway controls fill slots 13 to 17.
                m_staticRootItems[i][(int)StaticRootItem.LabelGateway]    = this.labelGateway.Clone();
                m_staticRootItems[i][(int)StaticRootItem.TxtGatewayIpAdr1] = this.txtGatewayIpAdr1.Clone();
                m_staticRootItems[i][(int)StaticRootItem.TxtGatewayIpAdr2] = this.txtGatewayIpAdr2.Clone();
                m_staticRootItems[i][(int)StaticRootItem.TxtGatewayIpAdr3] = this.txtGatewayIpAdr3.Clone();
                m_staticRootItems[i][(int)StaticRootItem.TxtGatewayIpAdr4] = this.txtGatewayIpAdr4.Clone();

                pnl.Controls.Add(m_staticRootItems[i][(int)StaticRootItem.LabelGateway]);
                pnl.Controls.Add(m_staticRootItems[i][(int)StaticRootItem.TxtGatewayIpAdr1]);
                pnl.Controls.Add(m_staticRootItems[i][(int)StaticRootItem.TxtGatewayIpAdr2]);
                pnl.Controls.Add(m_staticRootItems[i][(int)StaticRootItem.TxtGatewayIpAdr3]);
                pnl.Controls.Add(m_staticRootItems[i][(int)StaticRootItem.TxtGatewayIpAdr4]);
                pnl.Controls.Add(this.labelDot1.Clone());
                pnl.Controls.Add(this.labelDot2.Clone());
                pnl.Controls.Add(this.labelDot3.Clone());

                // Each row goes directly on the form, not into the template table, which is hidden
                // below.
                this.Controls.Add(pnlRow);
            }

            // Cancel button position
            this.Height += (staticRootCount - 1) * this.panelStaticRootFormTbl.Height;
            // The form and the Cancel button move down by one template height for each entry
            // beyond the first. With 3 entries both shift by 2 * 140 = 280, so Cancel goes from y
            // 193 to 473.
            this.btnCancel.Location = new Point(this.btnCancel.Location.X, this.btnCancel.Location.Y + (staticRootCount - 1) * this.panelStaticRootFormTbl.Height);

            // Localized texts
            this.panelStaticRootFormTbl.Visible = false;
            // Hiding the template table leaves only the built rows visible. The title, Cancel text
            // and header text then come from the word table.
            this.Text = MainApp.WordCtrl.GetWord((int)WordIds.Title);               // "スタティックルート";
            btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Cancel);        // "キャンセル"
            labelNetworkSetup.Text = MainApp.WordCtrl.GetWord((int)WordIds.SetupNetwork);// "ネットワーク設定"

        }

        /// <summary>
        /// StaticRoot form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StaticRootForm_Load(object sender, System.EventArgs e)
        {
            // Guard only; the constructor already refuses a null RecProperties.
            if (null == m_recProperties)
            {
                return;
            }

            int staticRootCount = 0;
            // The count is read again here. Indexing m_staticRootItems assumes it still equals the
            // count used when the rows were built.
            m_recProperties.GetArrayLength((int)RecProperties.PropRecKind.StaticRootIPAdr, ref staticRootCount); // StaticIpRoute

            bool  isEnable = false;

            for (int i = 0; i < staticRootCount; i++)
            {
                // Reads the enable flag for entry i.
                m_recProperties.GetValue((int)RecProperties.PropRecKind.StaticRootOnOff, i, ref isEnable); // StaticRootValid

                ((ComboBoxExt)m_staticRootItems[i][(int)StaticRootItem.ComboStaticRootOnOff]).SetInternalVal((int)(isEnable ? SetupStaticRoot.On : SetupStaticRoot.Off));

                // The network address, mask and gateway each fill their row's four boxes from the
                // matching property at index i.
                this.SetIPv4Address((int)RecProperties.PropRecKind.StaticRootIPAdr, i, m_staticRootItems[i][(int)StaticRootItem.TxtNetIpAdr1], m_staticRootItems[i][(int)StaticRootItem.TxtNetIpAdr2], m_staticRootItems[i][(int)StaticRootItem.TxtNetIpAdr3], m_staticRootItems[i][(int)StaticRootItem.TxtNetIpAdr4]);
                this.SetIPv4Address((int)RecProperties.PropRecKind.StaticRootNetMask, i, m_staticRootItems[i][(int)StaticRootItem.TxtSubnetIpAdr1], m_staticRootItems[i][(int)StaticRootItem.TxtSubnetIpAdr2], m_staticRootItems[i][(int)StaticRootItem.TxtSubnetIpAdr3], m_staticRootItems[i][(int)StaticRootItem.TxtSubnetIpAdr4]);
                this.SetIPv4Address((int)RecProperties.PropRecKind.StaticRootGateway, i, m_staticRootItems[i][(int)StaticRootItem.TxtGatewayIpAdr1], m_staticRootItems[i][(int)StaticRootItem.TxtGatewayIpAdr2], m_staticRootItems[i][(int)StaticRootItem.TxtGatewayIpAdr3], m_staticRootItems[i][(int)StaticRootItem.TxtGatewayIpAdr4]);
            }
        }

        /// <summary>
        /// Set IPv4Address
        /// </summary>
        /// <param name="propKind"></param>
        /// <param name="nStaticRootIdx"></param>
        /// <param name="txt1"></param>
        /// <param name="txt2"></param>
        /// <param name="txt3"></param>
        /// <param name="txt4"></param>
        private void SetIPv4Address(int propKind, int nStaticRootIdx, Control txt1, Control txt2, Control txt3, Control txt4)
        {
            string value = string.Empty;
            // A null or empty string returns early and leaves the boxes unchanged.
            m_recProperties.GetValue(propKind, nStaticRootIdx, ref value);

            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            // The conversion result is checked for null and for length before any byte is read.
            var byteArray = AcCommon.ConvertIp.ToByteArray(value);

            if (null == byteArray)
            {
                return;
            }

            // Fewer than four bytes leaves the boxes as they are. Any bytes past the fourth are
            // ignored.
            if (4 > byteArray.Length)
            {
                return;
            }

            // An all-zero address is shown as four empty boxes rather than 0 0 0 0.
            if (0 == byteArray[0] && 0 == byteArray[1] && 0 == byteArray[2] && 0 == byteArray[3])
            {
                txt1.Text = txt2.Text = txt3.Text = txt4.Text = string.Empty;
                return;
            }

            // Each byte becomes decimal text, so bytes 10, 0, 0, 254 give boxes reading 10, 0, 0
            // and 254.
            txt1.Text = byteArray[0].ToString();
            txt2.Text = byteArray[1].ToString();
            txt3.Text = byteArray[2].ToString();
            txt4.Text = byteArray[3].ToString();
        }

        #endregion

        /// <summary>
        /// Returns a new empty panel with the source's width, height, colour, location, Enabled and
        /// Visible. No child controls or other properties are copied, which is why the constructor
        /// fills each copy itself.
        /// </summary>
        private Panel CopyPanel(Panel pnl)
        {
            Panel pnlTmp = new Panel();
            pnlTmp.Width = pnl.Width;
            pnlTmp.Height = pnl.Height;
            pnlTmp.BackColor = pnl.BackColor;
            pnlTmp.Location = pnl.Location;
            pnlTmp.Enabled = pnl.Enabled;
            pnlTmp.Visible = pnl.Visible;

            return pnlTmp;
        }
    }
}
