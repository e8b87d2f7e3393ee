/*
 * Edits a recorder's basic network settings on a page whose rows are built in code. The
 * constructor lays out fifteen labelled row panels, the Load handler fills combo choices and
 * current values from MainApp.PropRec, and SaveProperties checks the input and writes back only
 * values that differ. The three IPv4 ports share one set of DHCP radios and address boxes. Their
 * per-port values live in m_dhcp and m_ipText, and ShowPort and KeepPort swap them in and out,
 * keyed by m_curPort. Port forwarding is edited in a modal PortForwardingForm and held in fields
 * until save.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// ネットワーク基本設定（ND400）
    /// リンクダウン検知、帯域シェーピング、HTTP/FTPポート、ポートフォワーディング、
    /// IPv4 設定（機器／クライアント／保守ポート）、回線速度、DNS を MainApp.PropRec と受け渡す。
    /// PageRecNetBasicV12x が各行のパネルを並べ替えて使う。
    /// </summary>
    public class PageRecNetBasic : CommonPageSetup
    {
        /// <summary>
        /// 表示項目の単語ID（PageRecNetBasicV12x と同じ並び）
        /// </summary>
        protected enum WordIds : int
        {
            Dummy = 0,
            LinkDownDete = 2271001, // リンクダウン検知
            BandwidthCtr = 2271002, // 帯域シェーピング
            HttpPortNum = 2271003,  // HTTPポート番号
            FtpPortNum = 2271004,   // FTPポート番号
            V4SetUp = 2271005,      // IPv4設定
            CamPort = 2271006,      // 機器ポート
            ClPcPort = 2271007,     // クライアントポート
            MntPort = 2271008,      // 保守ポート
            Dhcp = 2271009,         // DHCP
            IpAdr = 2271010,        // IPアドレス
            SubnetMask = 2271011,   // サブネットマスク
            Gateway = 2271012,      // ゲートウェイアドレス
            LineSpeed = 2271013,    // 回線速度
            Dns = 2271014,          // DNS
            PrimaryAdr = 2271015,   // プライマリアドレス
            SecondaryAdr = 2271016, // セカンダリアドレス
            DomainName = 2271017,   // ドメイン名
            PortForwarding = 2271018, // ポートフォワーディング
            PortForwardingSet = 3000009 //「設定へ」
        }

        /// <summary>
        /// IPv4 設定のポート数（機器、クライアント、保守）
        /// </summary>
        protected const int PORT_CNT = 3;

        /// <summary>
        /// ポートごとの DHCP / IPアドレス / サブネットマスク / ゲートウェイの種別
        /// </summary>
        private static readonly int[,] PortKinds =
        {
            { (int)RecProperties.PropRecKind.NetIpv4CamDhcp, (int)RecProperties.PropRecKind.NetIpv4CamIpAdr, (int)RecProperties.PropRecKind.NetIpv4CamMask, (int)RecProperties.PropRecKind.NetIpv4CamGateway },
            { (int)RecProperties.PropRecKind.NetIpv4PcDhcp,  (int)RecProperties.PropRecKind.NetIpv4PcIpAdr,  (int)RecProperties.PropRecKind.NetIpv4PcMask,  (int)RecProperties.PropRecKind.NetIpv4PcGateway },
            { (int)RecProperties.PropRecKind.NetIpv4MntDhcp, (int)RecProperties.PropRecKind.NetIpv4MntIpAdr, (int)RecProperties.PropRecKind.NetIpv4MntMask, (int)RecProperties.PropRecKind.NetIpv4MntGateway },
        };

        #region プロパティを格納するコントロール
        /// <summary>
        /// Row panels returned by NewRow, one per setting; they are protected, while the controls
        /// placed inside them stay private.
        /// </summary>
        protected Panel panelLinkDownDetection;
        protected Panel panelBandwidthCtrl;
        protected Panel panelHttpPortNum;
        protected Panel panelFtpPortNum;
        protected Panel panelPortForwarding;
        protected Panel panelIpSetUp;
        protected Panel panelDhcp;
        protected Panel panelIpAdr;
        protected Panel panelNetMask;
        protected Panel panelGateway;
        protected Panel panelLineSpeed;
        protected Panel panelDns;
        protected Panel panelPrimaryAdr;
        protected Panel panelSecondaryAdr;
        protected Panel panelDomainName;

        private RadioButton radioLinkDownOn;
        private RadioButton radioLinkDownOff;
        private ComboBoxExt comboBandwidth;
        private TextBoxExt txtHttpPortNum;
        private TextBoxExt txtFtpPortNum;
        private Button btnPortForwardingSet;
        private ComboBoxExt comboPort;
        /// <summary>
        /// These DHCP radios and the three address boxes below serve whichever IPv4 port comboPort
        /// selects, so their contents belong to m_curPort.
        /// </summary>
        private RadioButton radioDhcpOn;
        private RadioButton radioDhcpOff;
        private TextBoxExt txtIpAdr;
        private TextBoxExt txtNetMask;
        private TextBoxExt txtGateway;
        private ComboBoxExt comboLineSpeed;
        private ComboBoxExt comboDns;
        private TextBoxExt txtPrimaryAdr;
        private TextBoxExt txtSecondaryAdr;
        private TextBoxExt txtDomainName;
        #endregion

        /// <summary>編集中の IPv4 設定（ポート順）</summary>
        private bool[] m_dhcp = new bool[PORT_CNT];
        /// <summary>
        /// Address texts indexed [port, item]: item 0 is the IP address, 1 the mask and 2 the
        /// gateway. This lines up with PortKinds columns 1 to 3, since column 0 holds the DHCP
        /// kind. They are kept as text, so invalid input survives port switches until save.
        /// </summary>
        private string[,] m_ipText = new string[PORT_CNT, 3];
        /// <summary>表示中のポート</summary>
        private int m_curPort = -1;
        /// <summary>ポートフォワーディング（設定画面で編集）</summary>
        private bool m_portForwarding;
        /// <summary>
        /// Port-forwarding numbers per table index. Load replaces this with an array sized by the
        /// NetPortFwCamTbl length, and the dialog replaces it on OK.
        /// </summary>
        private int[] m_portNumCam = new int[0];

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageRecNetBasic()
            : base()
        {
            // Only creates and places the controls; choices and current values are filled in later
            // by the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// 画面初期化：選択肢と現在値を読み込む
        /// </summary>
        private void PageRecNetBasic_Load(object sender, EventArgs e)
        {
            // The combos must hold their options before SetInternalVal selects the stored values
            // below.
            FillCombo(comboBandwidth, (int)RecProperties.PropRecKind.NetNetCtrl);
            FillCombo(comboLineSpeed, (int)RecProperties.PropRecKind.NetLineSpeed);
            comboPort.Add(0, MainApp.WordCtrl.GetWord((int)WordIds.CamPort));
            comboPort.Add(1, MainApp.WordCtrl.GetWord((int)WordIds.ClPcPort));
            comboPort.Add(2, MainApp.WordCtrl.GetWord((int)WordIds.MntPort));

            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.NetHttpProt, txtHttpPortNum);
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.NetFtpProt, txtFtpPortNum);
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.NetDnsDomainName, txtDomainName);

            // Each read starts from a default (false, 0 or null) that is reset before the next
            // read. So if GetValue leaves the variable untouched, the control shows that default
            // rather than the previous setting's value.
            bool b = false;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetNwLinkCheck, ref b);
            radioLinkDownOn.Checked = b;
            radioLinkDownOff.Checked = !b;

            int i = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetNetCtrl, ref i);
            comboBandwidth.SetInternalVal(i);
            i = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetHttpProt, ref i);
            txtHttpPortNum.Text = i.ToString();
            i = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetFtpProt, ref i);
            txtFtpPortNum.Text = i.ToString();
            i = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetLineSpeed, ref i);
            comboLineSpeed.SetInternalVal(i);

            string s = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDnsPrimary, ref s);
            txtPrimaryAdr.Text = s;
            s = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDnsSecondary, ref s);
            txtSecondaryAdr.Text = s;
            s = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDnsDomainName, ref s);
            txtDomainName.Text = s;

            // IPv4 設定はポートごとに読み、表示は選択中のポートだけ
            for (int port = 0; port < PORT_CNT; port++)
            {
                // Passing ref m_dhcp[port] reads the flag straight into the buffer element.
                MainApp.PropRec.GetValue(PortKinds[port, 0], ref m_dhcp[port]);
                for (int item = 0; item < 3; item++)
                {
                    // A missing address (null) becomes an empty string, which SaveProperties later
                    // rejects unless the port uses DHCP.
                    byte[] ip = null;
                    MainApp.PropRec.GetValue(PortKinds[port, item + 1], ref ip);
                    m_ipText[port, item] = (null == ip) ? string.Empty : ConvertIp.ToString(ip);
                }
            }
            // -1 marks no port as shown, so the KeepPort inside ShowPort does not copy the
            // still-empty boxes over port 0's loaded values.
            m_curPort = -1;
            comboPort.SetInternalVal(0);
            ShowPort(0);

            // DNS の取得方式：レコーダの DHCP が有効なら DHCP からの取得も選べる
            int[] options = null;
            // The DNS choices depend on the first port's DHCP flag as loaded: option set 1 if on,
            // 0 if off. Switching that port's DHCP later does not rebuild this list.
            MainApp.PropRec.GetOption((int)RecProperties.PropRecKind.NetDns, m_dhcp[0] ? 1 : 0, ref options);
            for (int ix = 0; null != options && ix < options.Length; ix++)
            {
                comboDns.Add(options[ix], MainApp.PropRec.GetString((int)RecProperties.PropRecKind.NetDns, options[ix]));
            }
            int dns = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDns, ref dns);
            comboDns.SetInternalVal(dns);

            // The forwarding flag and the per-index numbers are held in fields; only the dialog
            // changes them, and SaveProperties writes them.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetPortForwarding, ref m_portForwarding);
            int len = 0;
            MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.NetPortFwCamTbl, ref len);
            m_portNumCam = new int[len];
            for (int ix = 0; ix < len; ix++)
            {
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetPortNumCam, ix, ref m_portNumCam[ix]);
            }
        }

        /// <summary>
        /// 選択肢をプロパティの候補から作る
        /// </summary>
        private static void FillCombo(ComboBoxExt combo, int kind)
        {
            // Each option value is added with its display string from GetString; if GetOption
            // yields null, the combo stays empty.
            int[] options = null;
            MainApp.PropRec.GetOption(kind, ref options);
            for (int i = 0; null != options && i < options.Length; i++)
            {
                combo.Add(options[i], MainApp.PropRec.GetString(kind, options[i]));
            }
        }

        /// <summary>
        /// 表示中のポートの入力を控え、port の設定を表示する
        /// </summary>
        private void ShowPort(int port)
        {
            // The order matters: the current port's edits are stored before m_curPort changes, and
            // then the target port's buffer is shown. Example: after editing port 0's address and
            // choosing port 2, the text is stored in m_ipText[0, 0] and the boxes show m_ipText[2,
            // 0..2].
            KeepPort();
            m_curPort = port;
            radioDhcpOn.Checked = m_dhcp[port];
            radioDhcpOff.Checked = !m_dhcp[port];
            txtIpAdr.Text = m_ipText[port, 0];
            txtNetMask.Text = m_ipText[port, 1];
            txtGateway.Text = m_ipText[port, 2];
        }

        /// <summary>
        /// Copies the shown controls into the buffer of m_curPort; it does nothing while m_curPort
        /// is negative.
        /// </summary>
        private void KeepPort()
        {
            if (0 > m_curPort)
            {
                return;
            }
            m_dhcp[m_curPort] = radioDhcpOn.Checked;
            m_ipText[m_curPort, 0] = txtIpAdr.Text;
            m_ipText[m_curPort, 1] = txtNetMask.Text;
            m_ipText[m_curPort, 2] = txtGateway.Text;
        }

        /// <summary>
        /// GetInternalVal returns the value given to comboPort.Add (0, 1 or 2). Values outside
        /// 0..PORT_CNT-1 are ignored, and so is reselecting the port already shown.
        /// </summary>
        private void comboPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            int port = comboPort.GetInternalVal();
            if (0 <= port && port < PORT_CNT && port != m_curPort)
            {
                ShowPort(port);
            }
        }

        /// <summary>
        /// ポートフォワーディングの設定画面
        /// </summary>
        private void btnPortForwardingSet_Click(object sender, EventArgs e)
        {
            // The dialog edits a clone, so Cancel leaves m_portNumCam as it was. On OK the form's
            // values replace the fields, but they reach PropRec only in SaveProperties.
            using (PortForwardingForm form = new PortForwardingForm())
            {
                form.RadioPortForwarding = m_portForwarding;
                form.TxtNumCam = (int[])m_portNumCam.Clone();
                if (DialogResult.OK == form.ShowDialog())
                {
                    m_portForwarding = form.RadioPortForwarding;
                    m_portNumCam = form.TxtNumCam;
                }
            }
        }

        /// <summary>
        /// プロパティ保存時処理
        /// 入力値を確認し、変わった値だけプロパティクラスに格納する。
        /// </summary>
        public override bool SaveProperties()
        {
            // Pulls the shown port's edits into the buffers, since the loops below read only
            // m_dhcp and m_ipText.
            KeepPort();

            // ポート番号は入力文字列で確認する
            int err = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.NetHttpProt, txtHttpPortNum.Text);
            if (0 != err)
            {
                CommonControl.Error(this, txtHttpPortNum, err);
                return false;
            }
            err = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.NetFtpProt, txtFtpPortNum.Text);
            if (0 != err)
            {
                CommonControl.Error(this, txtFtpPortNum, err);
                return false;
            }
            // Parsed only after CheckValue returned 0 for both texts. Each failure above shows the
            // error on its box and returns false before anything is written.
            int httpPort = int.Parse(txtHttpPortNum.Text);
            int ftpPort = int.Parse(txtFtpPortNum.Text);

            // IPアドレスは DHCP でないポートだけ確認する
            byte[,][] ips = new byte[PORT_CNT, 3][];
            // Maps the item index to its shared box, so the error points at the right field.
            TextBoxExt[] boxes = { txtIpAdr, txtNetMask, txtGateway };
            for (int port = 0; port < PORT_CNT; port++)
            {
                for (int item = 0; item < 3; item++)
                {
                    System.Net.IPAddress addr;
                    // Only 4-byte results count, so an IPv6 text such as ::1 (16 bytes) is invalid
                    // here, like unparsable text. For a DHCP port an invalid entry is not an
                    // error: its slot in ips stays null and that address is not written.
                    if (System.Net.IPAddress.TryParse(m_ipText[port, item], out addr) && 4 == addr.GetAddressBytes().Length)
                    {
                        ips[port, item] = addr.GetAddressBytes();
                    }
                    else if (!m_dhcp[port])
                    {
                        // Switches the page to the failing port so the highlighted box shows the
                        // bad text.
                        comboPort.SetInternalVal(port);
                        ShowPort(port);
                        // 18: IPアドレスが不正（CommonControl.Error の文言）
                        CommonControl.Error(this, boxes[item], 18);
                        return false;
                    }
                }
            }

            // Reached only when every check has passed, so a failed save leaves PropRec untouched.
            SetIfChanged((int)RecProperties.PropRecKind.NetNwLinkCheck, radioLinkDownOn.Checked);
            SetIfChanged((int)RecProperties.PropRecKind.NetNetCtrl, comboBandwidth.GetInternalVal());
            SetIfChanged((int)RecProperties.PropRecKind.NetHttpProt, httpPort);
            SetIfChanged((int)RecProperties.PropRecKind.NetFtpProt, ftpPort);
            SetIfChanged((int)RecProperties.PropRecKind.NetLineSpeed, comboLineSpeed.GetInternalVal());
            SetIfChanged((int)RecProperties.PropRecKind.NetDns, comboDns.GetInternalVal());
            SetIfChanged((int)RecProperties.PropRecKind.NetDnsPrimary, txtPrimaryAdr.Text);
            SetIfChanged((int)RecProperties.PropRecKind.NetDnsSecondary, txtSecondaryAdr.Text);
            SetIfChanged((int)RecProperties.PropRecKind.NetDnsDomainName, txtDomainName.Text);
            SetIfChanged((int)RecProperties.PropRecKind.NetPortForwarding, m_portForwarding);
            // Compares each index with the stored value and writes only the numbers that differ,
            // setting IsChanged for each write.
            for (int ix = 0; ix < m_portNumCam.Length; ix++)
            {
                int cur = 0;
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetPortNumCam, ix, ref cur);
                if (cur != m_portNumCam[ix])
                {
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetPortNumCam, ix, m_portNumCam[ix]);
                    MainApp.PropRec.IsChanged = true;
                }
            }
            for (int port = 0; port < PORT_CNT; port++)
            {
                SetIfChanged(PortKinds[port, 0], m_dhcp[port]);
                for (int item = 0; item < 3; item++)
                {
                    byte[] cur = null;
                    MainApp.PropRec.GetValue(PortKinds[port, item + 1], ref cur);
                    // Null ips entries are skipped. Otherwise the address is written when none is
                    // stored or when the ConvertIp.ToString forms differ, so an equal address
                    // causes no write.
                    if (null != ips[port, item] && (null == cur || ConvertIp.ToString(cur) != ConvertIp.ToString(ips[port, item])))
                    {
                        MainApp.PropRec.SetValue(PortKinds[port, item + 1], ips[port, item]);
                        MainApp.PropRec.IsChanged = true;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Writes only when GetValue returns 0 and the stored value differs; if the read fails,
        /// nothing is written. The int and string overloads below follow the same rule.
        /// </summary>
        private static void SetIfChanged(int kind, bool value)
        {
            bool cur = false;
            if (0 == MainApp.PropRec.GetValue(kind, ref cur) && cur != value)
            {
                MainApp.PropRec.SetValue(kind, value);
                MainApp.PropRec.IsChanged = true;
            }
        }

        private static void SetIfChanged(int kind, int value)
        {
            int cur = 0;
            if (0 == MainApp.PropRec.GetValue(kind, ref cur) && cur != value)
            {
                MainApp.PropRec.SetValue(kind, value);
                MainApp.PropRec.IsChanged = true;
            }
        }

        /// <summary>
        /// null and empty compare as equal, so leaving an unset text blank causes no write.
        /// </summary>
        private static void SetIfChanged(int kind, string value)
        {
            string cur = null;
            if (0 == MainApp.PropRec.GetValue(kind, ref cur) && (cur ?? string.Empty) != (value ?? string.Empty))
            {
                MainApp.PropRec.SetValue(kind, value);
                MainApp.PropRec.IsChanged = true;
            }
        }

        #region 画面部品の生成
        /// <summary>
        /// 1 行（見出しラベル＋設定値）のパネル
        /// </summary>
        private Panel NewRow(int row, WordIds word)
        {
            // Rows stack 34 pixels apart from y 20 with height 32, leaving a 2-pixel gap; row 5,
            // for example, sits at y 190. The label fills the left 280 pixels, so value controls
            // are placed from x 295.
            Panel panel = new Panel();
            panel.BackColor = MainApp.SettingColor;
            panel.Location = new Point(18, 20 + 34 * row);
            panel.Size = new Size(675, 32);
            panel.TabIndex = row;
            Label label = new Label();
            label.BackColor = MainApp.TitleColor;
            label.Dock = DockStyle.Left;
            label.ForeColor = Color.White;
            label.Padding = new Padding(5, 0, 5, 0);
            label.Size = new Size(280, 32);
            label.Text = MainApp.WordCtrl.GetWord((int)word);
            label.TextAlign = ContentAlignment.MiddleLeft;
            panel.Controls.Add(label);
            this.Controls.Add(panel);
            return panel;
        }

        /// <summary>
        /// Sets the position and width, adds the control to the panel and returns it typed as T, so
        /// callers can create, place and assign it in one line.
        /// </summary>
        private static T Place<T>(Panel panel, T ctrl, int x, int width) where T : Control
        {
            ctrl.Location = new Point(x, 6);
            ctrl.Width = width;
            panel.Controls.Add(ctrl);
            return ctrl;
        }

        /// <summary>
        /// The button labels come from the kind's strings for value 1 (on) and value 0 (off). Index
        /// 0 of the result is the on button and index 1 the off button.
        /// </summary>
        private RadioButton[] OnOff(Panel panel, int kind)
        {
            RadioButton on = Place(panel, new RadioButton(), 295, 190);
            RadioButton off = Place(panel, new RadioButton(), 491, 170);
            on.Text = MainApp.PropRec.GetString(kind, 1);
            off.Text = MainApp.PropRec.GetString(kind, 0);
            return new RadioButton[] { on, off };
        }

        /// <summary>
        /// Builds rows 0 to 14 in display order and wires the click, port-change and Load handlers;
        /// no values are read here. The DHCP radios take their labels from the NetIpv4CamDhcp kind
        /// for all three ports.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            RadioButton[] radios;

            panelLinkDownDetection = NewRow(0, WordIds.LinkDownDete);
            radios = OnOff(panelLinkDownDetection, (int)RecProperties.PropRecKind.NetNwLinkCheck);
            radioLinkDownOn = radios[0];
            radioLinkDownOff = radios[1];
            panelBandwidthCtrl = NewRow(1, WordIds.BandwidthCtr);
            comboBandwidth = Place(panelBandwidthCtrl, new ComboBoxExt(), 295, 200);
            comboBandwidth.DropDownStyle = ComboBoxStyle.DropDownList;
            panelHttpPortNum = NewRow(2, WordIds.HttpPortNum);
            txtHttpPortNum = Place(panelHttpPortNum, new TextBoxExt(), 295, 130);
            panelFtpPortNum = NewRow(3, WordIds.FtpPortNum);
            txtFtpPortNum = Place(panelFtpPortNum, new TextBoxExt(), 295, 130);
            panelPortForwarding = NewRow(4, WordIds.PortForwarding);
            btnPortForwardingSet = Place(panelPortForwarding, new Button(), 295, 100);
            btnPortForwardingSet.Text = MainApp.WordCtrl.GetWord((int)WordIds.PortForwardingSet);
            btnPortForwardingSet.Click += new EventHandler(this.btnPortForwardingSet_Click);
            panelIpSetUp = NewRow(5, WordIds.V4SetUp);
            comboPort = Place(panelIpSetUp, new ComboBoxExt(), 295, 200);
            comboPort.DropDownStyle = ComboBoxStyle.DropDownList;
            comboPort.SelectedIndexChanged += new EventHandler(this.comboPort_SelectedIndexChanged);
            panelDhcp = NewRow(6, WordIds.Dhcp);
            radios = OnOff(panelDhcp, (int)RecProperties.PropRecKind.NetIpv4CamDhcp);
            radioDhcpOn = radios[0];
            radioDhcpOff = radios[1];
            panelIpAdr = NewRow(7, WordIds.IpAdr);
            txtIpAdr = Place(panelIpAdr, new TextBoxExt(), 295, 200);
            panelNetMask = NewRow(8, WordIds.SubnetMask);
            txtNetMask = Place(panelNetMask, new TextBoxExt(), 295, 200);
            panelGateway = NewRow(9, WordIds.Gateway);
            txtGateway = Place(panelGateway, new TextBoxExt(), 295, 200);
            panelLineSpeed = NewRow(10, WordIds.LineSpeed);
            comboLineSpeed = Place(panelLineSpeed, new ComboBoxExt(), 295, 200);
            comboLineSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
            panelDns = NewRow(11, WordIds.Dns);
            comboDns = Place(panelDns, new ComboBoxExt(), 295, 200);
            comboDns.DropDownStyle = ComboBoxStyle.DropDownList;
            panelPrimaryAdr = NewRow(12, WordIds.PrimaryAdr);
            txtPrimaryAdr = Place(panelPrimaryAdr, new TextBoxExt(), 295, 200);
            panelSecondaryAdr = NewRow(13, WordIds.SecondaryAdr);
            txtSecondaryAdr = Place(panelSecondaryAdr, new TextBoxExt(), 295, 200);
            panelDomainName = NewRow(14, WordIds.DomainName);
            txtDomainName = Place(panelDomainName, new TextBoxExt(), 295, 365);

            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.BackColor = MainApp.BaseColor;
            this.Name = "PageRecNetBasic";
            this.Load += new EventHandler(this.PageRecNetBasic_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
