/*
 * Shows the recorder's network settings, read from MainApp.PropRec when the page loads: HTTP and
 * FTP port numbers; the IPv4 address, subnet mask and gateway of a network port and a maintenance
 * port; the DHCP choice; and line speeds. The constructor only builds the controls and localizes
 * captions. Load binds each box with CommonControl.SetTextProperty and then overwrites its text
 * with the stored value. GetIpAddress splits each address property into one byte per box. The
 * speed combo is filled with option ids and captions before the stored id is selected. Values are
 * mostly just displayed, but the DHCP radio handler writes DhcpType through SetDnsComboItems
 * before it calls CheckValue.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// ネットワーク設定_基本設定ページ
    /// </summary>
    public class PageRecNetBasic : CommonPageSetup
    {
        #region 定数

        /// <summary>
        /// メッセージID オフセット値
        /// </summary>
        protected enum WordIds
        {
            /// <summary>
            /// Each value is a word-book key. The constructor casts it to int and passes it to
            /// MainApp.GetWordString, and the result replaces the designer text of the matching
            /// label.
            /// </summary>
            Dummy = 0,           //ダミー
            LinkDownDete = 2271001,  //詳細無線設定リンクダウン検知中（電波強度0表示）
            BandwidthCtr = 2271002,  //帯域制御レベル
            HttpPortNum = 2271003,   //HTPPポート番号
            FtpPortNum = 2271004,    //FTPポート番号
            /// <summary>
            /// V4SetUp and NetPort are not declared in key order (2271028 comes before 2271027), so
            /// look up a key by member name, never by position.
            /// </summary>
            V4SetUp = 2271028,       //IPv4ネットワーク設定
            NetPort = 2271027,       //ネットワークポート
            ClPcPort = 2271007,     //CL-PCポート
            MntPort = 2271008,      //メンテナンスポート
            Dhcp = 2271009,         //DHCP
            IpAdr = 2271010,        //IPアドレス
            SubnetMask = 2271011,   //サブネットマスク
            Gateway = 2271012,      //デフォルトゲートウェイ
            LineSpeed = 2271013,    //通信速度
            Dns = 2271014,          //DNS
            PrimaryAdr = 2271015,   //Primary DNS Server IP Address
            SecondaryAdr = 2271016, //Secondary DNS Server IP Address
            DomainName = 2271017,   //DNS Domain名
            PortForwarding = 2271018,   //ポートフォワーディング
            PortForwardingSet = 3000009,    //ポートフォワーディング設定
        }
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        protected enum ErrorWordIds
        {
            Dummy = 0,           //ダミー
            /// <summary>
            /// Error-message keys live in their own enum. As with WordIds, a member must be cast to
            /// int before it is used as a word-book key.
            /// </summary>
            ErrorTitle = 3011015,           //の送出に失敗しました。
            ErrorPrimaryIP = 3011021,   //プライマリサーバが正しくありません。
        }

        /// <summary>
        /// ポート数
        /// </summary>
        protected const int PORT_CNT = 3;

        // 接続機器及びサーバーのIPアドレス欄に「0.0.0.0」を設定した場合、
        // 他のIPアドレス欄を空欄にした場合と同様の動作とする
        protected const string EXCLUSION_IP = "0.0.0.0";


        #endregion

        #region コンストラクタ

        /// <summary>
        /// Creates the controls, then swaps the designer's Japanese captions for word-book strings
        /// and the DHCP radio captions for the property's option strings. No stored setting values
        /// are read here; that waits for the Load handler.
        /// </summary>
        public PageRecNetBasic()
        {
            // InitializeComponent must run first, because every label and radio button assigned
            // below is created inside it; touching them earlier would throw
            // NullReferenceException.
            InitializeComponent();
            // テキスト設定
            // ワード帳から文字列を取得
            this.labelHttpPortNum.Text = MainApp.GetWordString((int)WordIds.HttpPortNum);
            this.labelFtpPortNum.Text = MainApp.GetWordString((int)WordIds.FtpPortNum);
            this.labelV4SetUp.Text = MainApp.GetWordString((int)WordIds.V4SetUp);
            // These two labels head the value columns of the IPv4 block. In every row below, the
            // network-port column sits at x=281 and the maintenance-port column at x=451.
            this.labelNetPort.Text = MainApp.GetWordString((int)WordIds.NetPort);
            this.labelMntPort.Text = MainApp.GetWordString((int)WordIds.MntPort);
            this.labelDhcp.Text = MainApp.GetWordString((int)WordIds.Dhcp);
            this.labelIpAdr.Text = MainApp.GetWordString((int)WordIds.IpAdr);
            this.labelSubnetMask.Text = MainApp.GetWordString((int)WordIds.SubnetMask);
            this.labelGateway.Text = MainApp.GetWordString((int)WordIds.Gateway);
            this.labelLineSpeed.Text = MainApp.GetWordString((int)WordIds.LineSpeed);

            // プロパティから文字列を取得（標準情報から）
            this.radioClPcPortDhcpOn.Text = MainApp.PropRec.GetString(CommonProperty.PropIdx.CompDhcpSettings, CommonProperty.DhcpSetting.On);
            // The On/Off captions come from the option strings of the DHCP property, so the
            // designer's "On"/"Off" text is replaced at run time.
            this.radioClPcPortDhcpOff.Text = MainApp.PropRec.GetString(CommonProperty.PropIdx.CompDhcpSettings, CommonProperty.DhcpSetting.Off);
        }
        #endregion

        #region 起動時処理


        // 起動時の処理
        private void PageRecNetBasic_Load(object sender, EventArgs e)
        {
            // ポート番号
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port3AddrOption, this.txtHttpPortNum);
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port4AddrOption, this.txtFtpPortNum);

            // カメラポートIPアドレス
            TextBoxExt[] ipAddress = {
                this.txtCamIpAdr1,
                this.txtCamIpAdr2,
                this.txtCamIpAdr3,
                this.txtCamIpAdr4,
            };

            // Each octet box is bound to the property first, and GetIpAddress runs after the four
            // bindings. The displayed text therefore always comes from the stored byte values, not
            // from whatever the binding wrote.
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port1AddrOption, this.txtCamIpAdr1);
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port1AddrOption, this.txtCamIpAdr2);
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port1AddrOption, this.txtCamIpAdr3);
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port1AddrOption, this.txtCamIpAdr4);
            // The boxes receive the stored bytes in order. For example, bytes {10, 0, 0, 1} show
            // as 10, 0, 0 and 1 in boxes one to four.
            GetIpAddress(RecHD600Property.PropIdx.Port1AddrOption, ipAddress);

            // カメラポートサブネットマスク
            TextBoxExt[] subnetMask = {
                this.txtCamSubnetMask1,
                this.txtCamSubnetMask2,
                this.txtCamSubnetMask3,
                this.txtCamSubnetMask4,
            };
            // The network-port mask follows the same pattern: four bindings to the same property,
            // then one GetIpAddress call that replaces their text.
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port1AddrMask, this.txtCamSubnetMask1);
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port1AddrMask, this.txtCamSubnetMask2);
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port1AddrMask, this.txtCamSubnetMask3);
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port1AddrMask, this.txtCamSubnetMask4);
            GetIpAddress(RecHD600Property.PropIdx.Port1AddrMask, subnetMask);

            // メンテナンスポートIPアドレス
            TextBoxExt[] mntIpAddress = {
                this.txtMntPortIpAdr1,
                this.txtMntPortIpAdr2,
                this.txtMntPortIpAdr3,
                this.txtMntPortIpAdr4,
            };
            // All four maintenance-port boxes are bound to the single Port2AddrOption property;
            // the per-octet split happens only in GetIpAddress.
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port2AddrOption, this.txtMntPortIpAdr1);
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port2AddrOption, this.txtMntPortIpAdr2);
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port2AddrOption, this.txtMntPortIpAdr3);
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port2AddrOption, this.txtMntPortIpAdr4);


            GetIpAddress(RecHD600Property.PropIdx.Port2AddrOption, mntIpAddress);

            // This array is declared before its section comment. That order is harmless, because
            // the array only has to exist before the GetIpAddress call that reads it.
            TextBoxExt[] mntSubnetMask = {
                this.txtMntPortSubnetMask1,
                this.txtMntPortSubnetMask2,
                this.txtMntPortSubnetMask3,
                this.txtMntPortSubnetMask4,
            };
            // メンテナンスポートサブネットマスク
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port2AddrMask, this.txtMntPortSubnetMask1);
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port2AddrMask, this.txtMntPortSubnetMask2);
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port2AddrMask, this.txtMntPortSubnetMask3);
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port2AddrMask, this.txtMntPortSubnetMask4);

            // Like the other address rows, the mask text shown is whatever GetIpAddress writes
            // last, one decimal byte per box.
            GetIpAddress(RecHD600Property.PropIdx.Port2AddrMask, mntSubnetMask);

            // デフォルトゲートウェイ
            TextBoxExt[] mntGateway = {
                this.txtGateway1,
                this.txtGateway2,
                this.txtGateway3,
                this.txtGateway4,
            };
            // デフォルトゲートウェイ (機器ポートのみ）
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port2AddrGW, this.txtGateway1);
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port2AddrGW, this.txtGateway2);
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port2AddrGW, this.txtGateway3);
            CommonControl.SetTextProperty(RecHD600Property.PropIdx.Port2AddrGW, this.txtGateway4);
            GetIpAddress(RecHD600Property.PropIdx.Port1AddrGW, mntGateway);

            /*** PC通信ポート　＆　メンテナンスポート　ＤＨＣＰ設定  ***/
            bool pcPortUseValue = false;
            // CL-PCポート DHCP
            MainApp.PropRec.GetValue(RecHD600Property.PropIdx.FullDuplex, ref pcPortUseValue);
            // Both buttons are set explicitly so that exactly one is checked. The DHCP handler is
            // detached while they are set, so it does not run during Load.
            this.radioClPcPortDhcpOn.CheckedChanged -= new System.EventHandler(this.radioCameraPortDhcpOn_CheckedChanged);
            this.radioClPcPortDhcpOn.Checked = pcPortUseValue;
            this.radioClPcPortDhcpOff.Checked = !pcPortUseValue;
            // InitializeComponent attaches this same handler once. Removing it and then adding it
            // again leaves exactly one subscription, so the handler does not run twice per click.
            this.radioClPcPortDhcpOn.CheckedChanged += new System.EventHandler(this.radioCameraPortDhcpOn_CheckedChanged);

            // Stays null until GetOption fills it, so the loop below depends on GetOption
            // returning an array.
            int[] speed = null;
            // type holds the property index used both to fetch the speed option ids and to look up
            // their captions, so the two cannot drift apart.
            int type = 0;

            // ポート番号の表示
            int httpPort = 0;
            MainApp.PropRec.GetValue(RecHD600Property.PropIdx.Port3AddrOption, ref httpPort);
            // The port is shown as a plain decimal number. This overwrites any text the binding
            // placed in the box earlier in Load.
            this.txtHttpPortNum.Text = httpPort.ToString();
            int ftpPort = 0;
            MainApp.PropRec.GetValue(RecHD600Property.PropIdx.Port4AddrOption, ref ftpPort);
            // The FTP port is shown the same way as the HTTP port: the stored integer in decimal,
            // e.g. a stored 21 shows as "21".
            this.txtFtpPortNum.Text = ftpPort.ToString();

            /*** コンボボックスの使用開始 ***/

            // 通信速度コンボボックス
            int item = 0;
            // FullDuplex supplies the list of option ids, their captions, and the stored value
            // that is selected after the list is filled.
            type = CommonProperty.PropIdx.FullDuplex;
            MainApp.PropRec.GetOption(type, ref speed);
            // Each option id is added together with its display string. SetInternalVal further
            // down selects by one of these ids, so the list must be filled before it.
            for (int i = 0; i < speed.Length; ++i)
            {
                // Each entry pairs an id with its caption; for example, option id 2 is listed with
                // GetString(FullDuplex, 2).
                this.comboComLineSpeed.Add(speed[i], MainApp.PropRec.GetString(type, speed[i]));
            }
            MainApp.PropRec.GetValue(CommonProperty.PropIdx.FullDuplex, ref item);
            // Selects the entry whose id matches the stored value; this must run after the Add
            // loop.
            this.comboComLineSpeed.SetInternalVal(item);

            // 通信速度（メンテナンスポート）
            int AddrMaskOption = 0;
            MainApp.PropRec.GetValue(CommonProperty.PropIdx.ManagedSpeed, ref AddrMaskOption);
            // The maintenance port speed is shown only as the option string of its stored value,
            // in a label, so it cannot be changed on this page.
            this.labelMntLineSpeed.Text = MainApp.PropRec.GetString(CommonProperty.PropIdx.ManagedSpeed, AddrMaskOption);

        }
        #endregion


        #region PageDataプロパティからコントロールへの格納

        /// <summary>
        /// DHCP設定イベント
        /// </summary>
        private void radioCameraPortDhcpOn_CheckedChanged(object sender, EventArgs e)
        {
            // The On button decides the value: On.Checked maps to DhcpSetting.On, otherwise
            // DhcpSetting.Off.
            int changedDhcp = ChangePcDhcpValue();

            // プロパティのデータをメンバに格納
            int DhcpprimaryDns = 0;
            // This is read before SetDnsComboItems writes DhcpType, so it holds the value from
            // before this change.
            MainApp.PropRec.GetValue(RecHD600Property.PropIdx.DhcpType, ref DhcpprimaryDns);

            // This overwrites DhcpType with the radio button value before the check below runs.
            SetDnsComboItems();
            // チェック
            int isValueChanged = MainApp.PropRec.CheckValue(RecHD600Property.PropIdx.DhcpType,
                                                  changedDhcp,
                                                  DhcpprimaryDns);

            // チェックOKであれば、プロパティに反映
            if (isValueChanged == 0)
            {
                // This runs only when CheckValue returns 0. It writes back the value read before
                // the overwrite.
                MainApp.PropRec.SetValue(RecHD600Property.PropIdx.DhcpType,
                                 DhcpprimaryDns);
            }
        }

        /// <summary>
        /// Always reports success without writing anything. Every control on this page is disabled
        /// in the designer, so the values are only displayed.
        /// </summary>
        public override bool SaveProperties()
        {
            return true;
        }
        #endregion

        #region コントロールからPagePropのメンバへの格納

        /// <summary>
        ///IPアドレスの取得
        /// </summary>
        private void GetIpAddress(int propertyKind, TextBoxExt[] textBoxString)
        {
            // The buffer has one byte per text box, so a four-box array reads a four-octet value.
            // Each octet is shown in its own box, in order.
            byte[] itemValue = new byte[textBoxString.Length];

            // The property must supply at least as many bytes as there are boxes, because the loop
            // below indexes every position.
            MainApp.PropRec.GetValue(propertyKind, ref itemValue);// 値取得

            // Box i receives byte i, so the order of boxes in the caller's array decides the octet
            // order. Every array in Load lists boxes one to four.
            for (int i = 0; i < textBoxString.Length; ++i)
            {
                // byte.ToString gives 0 to 255 in decimal with no padding, e.g. 5 shows as "5"
                // rather than "005". This fits the MaxLength of 3 the designer gives each box.
                textBoxString[i].Text = itemValue[i].ToString();// 文字列形式で格納
            }
        }

        /// <summary>
        ///IPアドレスの格納
        /// </summary>
        private void SetIpAddress(int propertyKind, TextBoxExt[] textBoxString)
        {
            // The array holds one byte per box. When it is written, it replaces the whole stored
            // value in a single SetValue call.
            byte[] setIp = new byte[textBoxString.Length];
            // The current value is read so that the property is written only when at least one
            // octet differs.
            byte[] curValue = new byte[textBoxString.Length];// 現在の設定値を読み込む
            MainApp.PropRec.GetValue(propertyKind, ref curValue);
            // byte.Parse throws FormatException on an empty or non-numeric box and
            // OverflowException above 255, e.g. "256". Because SetValue comes after this loop,
            // such a throw leaves the property unchanged.
            for (int i = 0; i < textBoxString.Length; ++i)
            {
                // 各項目の変換
                setIp[i] = byte.Parse(textBoxString[i].Text);
                // if valuesChanged
                if (setIp[i] != curValue[i])
                {
                    // IsChanged is only ever set to true in this method, never cleared. If it was
                    // already true, the write below happens even when every octet is equal.
                    MainApp.PropRec.IsChanged = true;
                }
            }

            if (MainApp.PropRec.IsChanged)
            {
                // All octets are written together as one array, never one octet at a time.
                MainApp.PropRec.SetValue(propertyKind, setIp);// プロパティのデータをメンバに格納
            }
        }


        // DHCP設定
        protected int ChangePcDhcpValue()
        {
            int retDhcp;
            // Only the On button is checked here. Off is treated as the complement, so the two
            // buttons must remain in the same radio group.
            if (this.radioClPcPortDhcpOn.Checked)
            {// DHCP ON
                // For example, On checked gives DhcpSetting.On, while Off checked, or neither
                // button checked, gives DhcpSetting.Off.
                retDhcp = CommonProperty.DhcpSetting.On;
            }
            else
            {// DHCP OFF
                retDhcp = CommonProperty.DhcpSetting.Off;
            }
            return retDhcp;
        }

        /// <summary>
        /// Its only effect is a single SetValue on DhcpType. It reads and changes no combo box, and
        /// it returns nothing, so callers cannot learn whether the write succeeded.
        /// </summary>
        protected void SetDnsComboItems()
        {
            int changedDhcp = ChangePcDhcpValue();
            // This writes the DHCP type directly, with no check. The caller runs CheckValue only
            // after this write.
            MainApp.PropRec.SetValue(RecHD600Property.PropIdx.DhcpType, changedDhcp);
        }
        #endregion

        #region ページ破棄
        /// <summary>
        /// The framework calls this when the page is disposed. When disposing is false (the
        /// finalizer path), the components container is left alone and only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer adds nothing to components, so it may be null; it is disposed only when
            // it was created and disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last, so the child controls are released after components.
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Builds eight rows of 675 by 32 pixel panels, stacked 34 pixels apart from y=20 to y=258.
        /// Each row has a 280-pixel title label docked left and value areas near x=281 and x=451.
        /// Layout is suspended while children are added and resumed at the end. The On radio starts
        /// checked with its CheckedChanged handler attached, and the page's Load handler is
        /// attached here too.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHttpPortNum = new System.Windows.Forms.Panel();
            this.txtHttpPortNum = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelHttpPortNum = new System.Windows.Forms.Label();
            this.panelFtpPortNum = new System.Windows.Forms.Panel();
            this.txtFtpPortNum = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelFtpPortNum = new System.Windows.Forms.Label();
            this.panelIpSetUp = new System.Windows.Forms.Panel();
            this.labelMntPort = new System.Windows.Forms.Label();
            this.labelNetPort = new System.Windows.Forms.Label();
            this.labelV4SetUp = new System.Windows.Forms.Label();
            this.panelDhcp = new System.Windows.Forms.Panel();
            this.panelMntPortDhcp = new System.Windows.Forms.Panel();
            this.panelClPcPortDhcp = new System.Windows.Forms.Panel();
            this.radioClPcPortDhcpOff = new System.Windows.Forms.RadioButton();
            this.radioClPcPortDhcpOn = new System.Windows.Forms.RadioButton();
            this.labelDhcp = new System.Windows.Forms.Label();
            this.panelIpAdr = new System.Windows.Forms.Panel();
            this.panelMntPort = new System.Windows.Forms.Panel();
            this.txtMntPortIpAdr4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtMntPortIpAdr3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtMntPortIpAdr2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtMntPortIpAdr1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panelCamIpAdr = new System.Windows.Forms.Panel();
            this.txtCamIpAdr2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtCamIpAdr4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtCamIpAdr3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCamIpAdr1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.label1 = new System.Windows.Forms.Label();
            this.labelIpAdr = new System.Windows.Forms.Label();
            this.panelGateway = new System.Windows.Forms.Panel();
            this.panelMntGateway = new System.Windows.Forms.Panel();
            this.panelComGateway = new System.Windows.Forms.Panel();
            this.txtGateway4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtGateway1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtGateway3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtGateway2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.labelGateway = new System.Windows.Forms.Label();
            this.panelMntPortSubnetMask = new System.Windows.Forms.Panel();
            this.txtMntPortSubnetMask4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtMntPortSubnetMask3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtMntPortSubnetMask2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtMntPortSubnetMask1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.panelComLineSpeed = new System.Windows.Forms.Panel();
            this.comboComLineSpeed = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelCamSubnetMask = new System.Windows.Forms.Panel();
            this.txtCamSubnetMask4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtCamSubnetMask3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtCamSubnetMask2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtCamSubnetMask1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelSubnetMask = new System.Windows.Forms.Label();
            this.panelNetMask = new System.Windows.Forms.Panel();
            this.labelLineSpeed = new System.Windows.Forms.Label();
            this.panelMntLineSpeed = new System.Windows.Forms.Panel();
            this.labelMntLineSpeed = new System.Windows.Forms.Label();
            this.panelLineSpeed = new System.Windows.Forms.Panel();
            this.panelHttpPortNum.SuspendLayout();
            this.panelFtpPortNum.SuspendLayout();
            this.panelIpSetUp.SuspendLayout();
            this.panelDhcp.SuspendLayout();
            this.panelClPcPortDhcp.SuspendLayout();
            this.panelIpAdr.SuspendLayout();
            this.panelMntPort.SuspendLayout();
            this.panelCamIpAdr.SuspendLayout();
            this.panelGateway.SuspendLayout();
            this.panelComGateway.SuspendLayout();
            this.panelMntPortSubnetMask.SuspendLayout();
            this.panelComLineSpeed.SuspendLayout();
            this.panelCamSubnetMask.SuspendLayout();
            this.panelNetMask.SuspendLayout();
            this.panelMntLineSpeed.SuspendLayout();
            this.panelLineSpeed.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHttpPortNum
            // 
            this.panelHttpPortNum.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelHttpPortNum.Controls.Add(this.txtHttpPortNum);
            this.panelHttpPortNum.Controls.Add(this.labelHttpPortNum);
            this.panelHttpPortNum.Location = new System.Drawing.Point(18, 20);
            this.panelHttpPortNum.Name = "panelHttpPortNum";
            this.panelHttpPortNum.Size = new System.Drawing.Size(675, 32);
            this.panelHttpPortNum.TabIndex = 0;
            // 
            // txtHttpPortNum
            // 
            this.txtHttpPortNum.EnableCopyPaste = true;
            this.txtHttpPortNum.Enabled = false;
            this.txtHttpPortNum.LimitedMode = true;
            this.txtHttpPortNum.Location = new System.Drawing.Point(295, 6);
            this.txtHttpPortNum.Name = "txtHttpPortNum";
            this.txtHttpPortNum.Size = new System.Drawing.Size(130, 20);
            this.txtHttpPortNum.TabIndex = 1;
            this.txtHttpPortNum.ValidCharcters = "";
            // 
            // labelHttpPortNum
            // 
            this.labelHttpPortNum.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelHttpPortNum.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelHttpPortNum.ForeColor = System.Drawing.Color.White;
            this.labelHttpPortNum.Location = new System.Drawing.Point(0, 0);
            this.labelHttpPortNum.Name = "labelHttpPortNum";
            this.labelHttpPortNum.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelHttpPortNum.Size = new System.Drawing.Size(280, 32);
            this.labelHttpPortNum.TabIndex = 0;
            this.labelHttpPortNum.Text = "HTPPポート番号";
            this.labelHttpPortNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelFtpPortNum
            // 
            this.panelFtpPortNum.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelFtpPortNum.Controls.Add(this.txtFtpPortNum);
            this.panelFtpPortNum.Controls.Add(this.labelFtpPortNum);
            this.panelFtpPortNum.Location = new System.Drawing.Point(18, 54);
            this.panelFtpPortNum.Name = "panelFtpPortNum";
            this.panelFtpPortNum.Size = new System.Drawing.Size(675, 32);
            this.panelFtpPortNum.TabIndex = 1;
            // 
            // txtFtpPortNum
            // 
            this.txtFtpPortNum.EnableCopyPaste = true;
            this.txtFtpPortNum.Enabled = false;
            this.txtFtpPortNum.LimitedMode = true;
            this.txtFtpPortNum.Location = new System.Drawing.Point(295, 6);
            this.txtFtpPortNum.Name = "txtFtpPortNum";
            this.txtFtpPortNum.Size = new System.Drawing.Size(130, 20);
            this.txtFtpPortNum.TabIndex = 1;
            this.txtFtpPortNum.ValidCharcters = "";
            // 
            // labelFtpPortNum
            // 
            this.labelFtpPortNum.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelFtpPortNum.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelFtpPortNum.ForeColor = System.Drawing.Color.White;
            this.labelFtpPortNum.Location = new System.Drawing.Point(0, 0);
            this.labelFtpPortNum.Name = "labelFtpPortNum";
            this.labelFtpPortNum.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelFtpPortNum.Size = new System.Drawing.Size(280, 32);
            this.labelFtpPortNum.TabIndex = 0;
            this.labelFtpPortNum.Text = "FTPポート番号";
            this.labelFtpPortNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelIpSetUp
            // 
            this.panelIpSetUp.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelIpSetUp.Controls.Add(this.labelMntPort);
            this.panelIpSetUp.Controls.Add(this.labelNetPort);
            this.panelIpSetUp.Controls.Add(this.labelV4SetUp);
            this.panelIpSetUp.Location = new System.Drawing.Point(18, 88);
            this.panelIpSetUp.Name = "panelIpSetUp";
            this.panelIpSetUp.Size = new System.Drawing.Size(675, 32);
            this.panelIpSetUp.TabIndex = 2;
            // 
            // labelMntPort
            // 
            this.labelMntPort.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelMntPort.ForeColor = System.Drawing.Color.White;
            this.labelMntPort.Location = new System.Drawing.Point(452, 0);
            this.labelMntPort.Name = "labelMntPort";
            this.labelMntPort.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelMntPort.Size = new System.Drawing.Size(168, 32);
            this.labelMntPort.TabIndex = 2;
            this.labelMntPort.Text = "メンテナンスポート";
            this.labelMntPort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNetPort
            // 
            this.labelNetPort.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelNetPort.ForeColor = System.Drawing.Color.White;
            this.labelNetPort.Location = new System.Drawing.Point(282, 0);
            this.labelNetPort.Name = "labelNetPort";
            this.labelNetPort.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelNetPort.Size = new System.Drawing.Size(168, 32);
            this.labelNetPort.TabIndex = 1;
            this.labelNetPort.Text = "ネットワークポート";
            this.labelNetPort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelV4SetUp
            // 
            this.labelV4SetUp.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelV4SetUp.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelV4SetUp.ForeColor = System.Drawing.Color.White;
            this.labelV4SetUp.Location = new System.Drawing.Point(0, 0);
            this.labelV4SetUp.Name = "labelV4SetUp";
            this.labelV4SetUp.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelV4SetUp.Size = new System.Drawing.Size(280, 32);
            this.labelV4SetUp.TabIndex = 0;
            this.labelV4SetUp.Text = "IPv4ネットワーク設定";
            this.labelV4SetUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDhcp
            // 
            this.panelDhcp.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelDhcp.Controls.Add(this.panelMntPortDhcp);
            this.panelDhcp.Controls.Add(this.panelClPcPortDhcp);
            this.panelDhcp.Controls.Add(this.labelDhcp);
            this.panelDhcp.Location = new System.Drawing.Point(18, 122);
            this.panelDhcp.Name = "panelDhcp";
            this.panelDhcp.Size = new System.Drawing.Size(675, 32);
            this.panelDhcp.TabIndex = 3;
            // 
            // panelMntPortDhcp
            // 
            this.panelMntPortDhcp.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelMntPortDhcp.Location = new System.Drawing.Point(451, 0);
            this.panelMntPortDhcp.Name = "panelMntPortDhcp";
            this.panelMntPortDhcp.Size = new System.Drawing.Size(168, 32);
            this.panelMntPortDhcp.TabIndex = 2;
            // 
            // panelClPcPortDhcp
            // 
            this.panelClPcPortDhcp.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelClPcPortDhcp.Controls.Add(this.radioClPcPortDhcpOff);
            this.panelClPcPortDhcp.Controls.Add(this.radioClPcPortDhcpOn);
            this.panelClPcPortDhcp.Location = new System.Drawing.Point(281, 0);
            this.panelClPcPortDhcp.Name = "panelClPcPortDhcp";
            this.panelClPcPortDhcp.Size = new System.Drawing.Size(168, 32);
            this.panelClPcPortDhcp.TabIndex = 1;
            // 
            // radioClPcPortDhcpOff
            // 
            this.radioClPcPortDhcpOff.AutoSize = true;
            this.radioClPcPortDhcpOff.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.radioClPcPortDhcpOff.Enabled = false;
            this.radioClPcPortDhcpOff.Location = new System.Drawing.Point(86, 8);
            this.radioClPcPortDhcpOff.Name = "radioClPcPortDhcpOff";
            this.radioClPcPortDhcpOff.Size = new System.Drawing.Size(42, 17);
            this.radioClPcPortDhcpOff.TabIndex = 1;
            this.radioClPcPortDhcpOff.Text = "Off";
            this.radioClPcPortDhcpOff.UseVisualStyleBackColor = false;
            // 
            // radioClPcPortDhcpOn
            // 
            this.radioClPcPortDhcpOn.AutoSize = true;
            this.radioClPcPortDhcpOn.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.radioClPcPortDhcpOn.Checked = true;
            this.radioClPcPortDhcpOn.Enabled = false;
            this.radioClPcPortDhcpOn.Location = new System.Drawing.Point(10, 8);
            this.radioClPcPortDhcpOn.Name = "radioClPcPortDhcpOn";
            this.radioClPcPortDhcpOn.Size = new System.Drawing.Size(41, 17);
            this.radioClPcPortDhcpOn.TabIndex = 0;
            this.radioClPcPortDhcpOn.TabStop = true;
            this.radioClPcPortDhcpOn.Text = "On";
            this.radioClPcPortDhcpOn.UseVisualStyleBackColor = false;
            this.radioClPcPortDhcpOn.CheckedChanged += new System.EventHandler(this.radioCameraPortDhcpOn_CheckedChanged);
            // 
            // labelDhcp
            // 
            this.labelDhcp.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelDhcp.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDhcp.ForeColor = System.Drawing.Color.White;
            this.labelDhcp.Location = new System.Drawing.Point(0, 0);
            this.labelDhcp.Name = "labelDhcp";
            this.labelDhcp.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDhcp.Size = new System.Drawing.Size(280, 32);
            this.labelDhcp.TabIndex = 0;
            this.labelDhcp.Text = "DHCP";
            this.labelDhcp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelIpAdr
            // 
            this.panelIpAdr.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelIpAdr.Controls.Add(this.panelMntPort);
            this.panelIpAdr.Controls.Add(this.panelCamIpAdr);
            this.panelIpAdr.Controls.Add(this.labelIpAdr);
            this.panelIpAdr.Location = new System.Drawing.Point(18, 156);
            this.panelIpAdr.Name = "panelIpAdr";
            this.panelIpAdr.Size = new System.Drawing.Size(675, 32);
            this.panelIpAdr.TabIndex = 4;
            // 
            // panelMntPort
            // 
            this.panelMntPort.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelMntPort.Controls.Add(this.txtMntPortIpAdr4);
            this.panelMntPort.Controls.Add(this.txtMntPortIpAdr3);
            this.panelMntPort.Controls.Add(this.txtMntPortIpAdr2);
            this.panelMntPort.Controls.Add(this.txtMntPortIpAdr1);
            this.panelMntPort.Controls.Add(this.label13);
            this.panelMntPort.Controls.Add(this.label14);
            this.panelMntPort.Controls.Add(this.label15);
            this.panelMntPort.Location = new System.Drawing.Point(451, 0);
            this.panelMntPort.Name = "panelMntPort";
            this.panelMntPort.Size = new System.Drawing.Size(168, 32);
            this.panelMntPort.TabIndex = 2;
            // 
            // txtMntPortIpAdr4
            // 
            this.txtMntPortIpAdr4.EnableCopyPaste = true;
            this.txtMntPortIpAdr4.Enabled = false;
            this.txtMntPortIpAdr4.LimitedMode = true;
            this.txtMntPortIpAdr4.Location = new System.Drawing.Point(124, 6);
            this.txtMntPortIpAdr4.MaxLength = 3;
            this.txtMntPortIpAdr4.Name = "txtMntPortIpAdr4";
            this.txtMntPortIpAdr4.Size = new System.Drawing.Size(33, 20);
            this.txtMntPortIpAdr4.TabIndex = 6;
            this.txtMntPortIpAdr4.ValidCharcters = "";
            // 
            // txtMntPortIpAdr3
            // 
            this.txtMntPortIpAdr3.EnableCopyPaste = true;
            this.txtMntPortIpAdr3.Enabled = false;
            this.txtMntPortIpAdr3.LimitedMode = true;
            this.txtMntPortIpAdr3.Location = new System.Drawing.Point(86, 6);
            this.txtMntPortIpAdr3.MaxLength = 3;
            this.txtMntPortIpAdr3.Name = "txtMntPortIpAdr3";
            this.txtMntPortIpAdr3.Size = new System.Drawing.Size(33, 20);
            this.txtMntPortIpAdr3.TabIndex = 4;
            this.txtMntPortIpAdr3.ValidCharcters = "";
            // 
            // txtMntPortIpAdr2
            // 
            this.txtMntPortIpAdr2.EnableCopyPaste = true;
            this.txtMntPortIpAdr2.Enabled = false;
            this.txtMntPortIpAdr2.LimitedMode = true;
            this.txtMntPortIpAdr2.Location = new System.Drawing.Point(48, 6);
            this.txtMntPortIpAdr2.MaxLength = 3;
            this.txtMntPortIpAdr2.Name = "txtMntPortIpAdr2";
            this.txtMntPortIpAdr2.Size = new System.Drawing.Size(33, 20);
            this.txtMntPortIpAdr2.TabIndex = 2;
            this.txtMntPortIpAdr2.ValidCharcters = "";
            // 
            // txtMntPortIpAdr1
            // 
            this.txtMntPortIpAdr1.EnableCopyPaste = true;
            this.txtMntPortIpAdr1.Enabled = false;
            this.txtMntPortIpAdr1.LimitedMode = true;
            this.txtMntPortIpAdr1.Location = new System.Drawing.Point(10, 6);
            this.txtMntPortIpAdr1.MaxLength = 3;
            this.txtMntPortIpAdr1.Name = "txtMntPortIpAdr1";
            this.txtMntPortIpAdr1.Size = new System.Drawing.Size(33, 20);
            this.txtMntPortIpAdr1.TabIndex = 0;
            this.txtMntPortIpAdr1.ValidCharcters = "";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(117, 13);
            this.label13.Margin = new System.Windows.Forms.Padding(3);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(10, 13);
            this.label13.TabIndex = 5;
            this.label13.Text = ".";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(79, 13);
            this.label14.Margin = new System.Windows.Forms.Padding(3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(10, 13);
            this.label14.TabIndex = 3;
            this.label14.Text = ".";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(41, 13);
            this.label15.Margin = new System.Windows.Forms.Padding(3);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(10, 13);
            this.label15.TabIndex = 1;
            this.label15.Text = ".";
            // 
            // panelCamIpAdr
            // 
            this.panelCamIpAdr.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelCamIpAdr.Controls.Add(this.txtCamIpAdr2);
            this.panelCamIpAdr.Controls.Add(this.txtCamIpAdr4);
            this.panelCamIpAdr.Controls.Add(this.txtCamIpAdr3);
            this.panelCamIpAdr.Controls.Add(this.label3);
            this.panelCamIpAdr.Controls.Add(this.label2);
            this.panelCamIpAdr.Controls.Add(this.txtCamIpAdr1);
            this.panelCamIpAdr.Controls.Add(this.label1);
            this.panelCamIpAdr.Location = new System.Drawing.Point(281, 0);
            this.panelCamIpAdr.Name = "panelCamIpAdr";
            this.panelCamIpAdr.Size = new System.Drawing.Size(168, 32);
            this.panelCamIpAdr.TabIndex = 1;
            // 
            // txtCamIpAdr2
            // 
            this.txtCamIpAdr2.EnableCopyPaste = true;
            this.txtCamIpAdr2.Enabled = false;
            this.txtCamIpAdr2.LimitedMode = true;
            this.txtCamIpAdr2.Location = new System.Drawing.Point(48, 6);
            this.txtCamIpAdr2.MaxLength = 3;
            this.txtCamIpAdr2.Name = "txtCamIpAdr2";
            this.txtCamIpAdr2.Size = new System.Drawing.Size(33, 20);
            this.txtCamIpAdr2.TabIndex = 2;
            this.txtCamIpAdr2.ValidCharcters = "";
            // 
            // txtCamIpAdr4
            // 
            this.txtCamIpAdr4.EnableCopyPaste = true;
            this.txtCamIpAdr4.Enabled = false;
            this.txtCamIpAdr4.LimitedMode = true;
            this.txtCamIpAdr4.Location = new System.Drawing.Point(124, 6);
            this.txtCamIpAdr4.MaxLength = 3;
            this.txtCamIpAdr4.Name = "txtCamIpAdr4";
            this.txtCamIpAdr4.Size = new System.Drawing.Size(33, 20);
            this.txtCamIpAdr4.TabIndex = 6;
            this.txtCamIpAdr4.ValidCharcters = "";
            // 
            // txtCamIpAdr3
            // 
            this.txtCamIpAdr3.EnableCopyPaste = true;
            this.txtCamIpAdr3.Enabled = false;
            this.txtCamIpAdr3.LimitedMode = true;
            this.txtCamIpAdr3.Location = new System.Drawing.Point(86, 6);
            this.txtCamIpAdr3.MaxLength = 3;
            this.txtCamIpAdr3.Name = "txtCamIpAdr3";
            this.txtCamIpAdr3.Size = new System.Drawing.Size(33, 20);
            this.txtCamIpAdr3.TabIndex = 4;
            this.txtCamIpAdr3.ValidCharcters = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(117, 14);
            this.label3.Margin = new System.Windows.Forms.Padding(3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(10, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = ".";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(79, 14);
            this.label2.Margin = new System.Windows.Forms.Padding(3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = ".";
            // 
            // txtCamIpAdr1
            // 
            this.txtCamIpAdr1.EnableCopyPaste = true;
            this.txtCamIpAdr1.Enabled = false;
            this.txtCamIpAdr1.LimitedMode = true;
            this.txtCamIpAdr1.Location = new System.Drawing.Point(10, 6);
            this.txtCamIpAdr1.MaxLength = 3;
            this.txtCamIpAdr1.Name = "txtCamIpAdr1";
            this.txtCamIpAdr1.Size = new System.Drawing.Size(33, 20);
            this.txtCamIpAdr1.TabIndex = 0;
            this.txtCamIpAdr1.ValidCharcters = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 14);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = ".";
            // 
            // labelIpAdr
            // 
            this.labelIpAdr.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelIpAdr.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelIpAdr.ForeColor = System.Drawing.Color.White;
            this.labelIpAdr.Location = new System.Drawing.Point(0, 0);
            this.labelIpAdr.Name = "labelIpAdr";
            this.labelIpAdr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelIpAdr.Size = new System.Drawing.Size(280, 32);
            this.labelIpAdr.TabIndex = 0;
            this.labelIpAdr.Text = "IPアドレス";
            this.labelIpAdr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelGateway
            // 
            this.panelGateway.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelGateway.Controls.Add(this.panelMntGateway);
            this.panelGateway.Controls.Add(this.panelComGateway);
            this.panelGateway.Controls.Add(this.labelGateway);
            this.panelGateway.Location = new System.Drawing.Point(18, 224);
            this.panelGateway.Name = "panelGateway";
            this.panelGateway.Size = new System.Drawing.Size(675, 32);
            this.panelGateway.TabIndex = 6;
            // 
            // panelMntGateway
            // 
            this.panelMntGateway.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelMntGateway.Location = new System.Drawing.Point(451, 0);
            this.panelMntGateway.Name = "panelMntGateway";
            this.panelMntGateway.Size = new System.Drawing.Size(168, 32);
            this.panelMntGateway.TabIndex = 2;
            // 
            // panelComGateway
            // 
            this.panelComGateway.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelComGateway.Controls.Add(this.txtGateway4);
            this.panelComGateway.Controls.Add(this.txtGateway1);
            this.panelComGateway.Controls.Add(this.txtGateway3);
            this.panelComGateway.Controls.Add(this.txtGateway2);
            this.panelComGateway.Controls.Add(this.label19);
            this.panelComGateway.Controls.Add(this.label20);
            this.panelComGateway.Controls.Add(this.label21);
            this.panelComGateway.Location = new System.Drawing.Point(281, 0);
            this.panelComGateway.Name = "panelComGateway";
            this.panelComGateway.Size = new System.Drawing.Size(168, 32);
            this.panelComGateway.TabIndex = 1;
            // 
            // txtGateway4
            // 
            this.txtGateway4.EnableCopyPaste = true;
            this.txtGateway4.Enabled = false;
            this.txtGateway4.LimitedMode = true;
            this.txtGateway4.Location = new System.Drawing.Point(124, 6);
            this.txtGateway4.MaxLength = 3;
            this.txtGateway4.Name = "txtGateway4";
            this.txtGateway4.Size = new System.Drawing.Size(33, 20);
            this.txtGateway4.TabIndex = 4;
            this.txtGateway4.ValidCharcters = "";
            // 
            // txtGateway1
            // 
            this.txtGateway1.EnableCopyPaste = true;
            this.txtGateway1.Enabled = false;
            this.txtGateway1.LimitedMode = true;
            this.txtGateway1.Location = new System.Drawing.Point(10, 6);
            this.txtGateway1.MaxLength = 3;
            this.txtGateway1.Name = "txtGateway1";
            this.txtGateway1.Size = new System.Drawing.Size(33, 20);
            this.txtGateway1.TabIndex = 0;
            this.txtGateway1.ValidCharcters = "";
            // 
            // txtGateway3
            // 
            this.txtGateway3.EnableCopyPaste = true;
            this.txtGateway3.Enabled = false;
            this.txtGateway3.LimitedMode = true;
            this.txtGateway3.Location = new System.Drawing.Point(86, 6);
            this.txtGateway3.MaxLength = 3;
            this.txtGateway3.Name = "txtGateway3";
            this.txtGateway3.Size = new System.Drawing.Size(33, 20);
            this.txtGateway3.TabIndex = 2;
            this.txtGateway3.ValidCharcters = "";
            // 
            // txtGateway2
            // 
            this.txtGateway2.EnableCopyPaste = true;
            this.txtGateway2.Enabled = false;
            this.txtGateway2.LimitedMode = true;
            this.txtGateway2.Location = new System.Drawing.Point(48, 6);
            this.txtGateway2.MaxLength = 3;
            this.txtGateway2.Name = "txtGateway2";
            this.txtGateway2.Size = new System.Drawing.Size(33, 20);
            this.txtGateway2.TabIndex = 1;
            this.txtGateway2.ValidCharcters = "";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(203, 13);
            this.label19.Margin = new System.Windows.Forms.Padding(3);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(10, 13);
            this.label19.TabIndex = 6;
            this.label19.Text = ".";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(165, 13);
            this.label20.Margin = new System.Windows.Forms.Padding(3);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(10, 13);
            this.label20.TabIndex = 5;
            this.label20.Text = ".";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(127, 13);
            this.label21.Margin = new System.Windows.Forms.Padding(3);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(10, 13);
            this.label21.TabIndex = 3;
            this.label21.Text = ".";
            // 
            // labelGateway
            // 
            this.labelGateway.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelGateway.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelGateway.ForeColor = System.Drawing.Color.White;
            this.labelGateway.Location = new System.Drawing.Point(0, 0);
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelGateway.Size = new System.Drawing.Size(280, 32);
            this.labelGateway.TabIndex = 0;
            this.labelGateway.Text = "デフォルトゲートウェイ";
            this.labelGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelMntPortSubnetMask
            // 
            this.panelMntPortSubnetMask.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelMntPortSubnetMask.Controls.Add(this.txtMntPortSubnetMask4);
            this.panelMntPortSubnetMask.Controls.Add(this.txtMntPortSubnetMask3);
            this.panelMntPortSubnetMask.Controls.Add(this.txtMntPortSubnetMask2);
            this.panelMntPortSubnetMask.Controls.Add(this.txtMntPortSubnetMask1);
            this.panelMntPortSubnetMask.Controls.Add(this.label16);
            this.panelMntPortSubnetMask.Controls.Add(this.label17);
            this.panelMntPortSubnetMask.Controls.Add(this.label18);
            this.panelMntPortSubnetMask.Location = new System.Drawing.Point(451, 0);
            this.panelMntPortSubnetMask.Name = "panelMntPortSubnetMask";
            this.panelMntPortSubnetMask.Size = new System.Drawing.Size(168, 32);
            this.panelMntPortSubnetMask.TabIndex = 2;
            // 
            // txtMntPortSubnetMask4
            // 
            this.txtMntPortSubnetMask4.EnableCopyPaste = true;
            this.txtMntPortSubnetMask4.Enabled = false;
            this.txtMntPortSubnetMask4.LimitedMode = true;
            this.txtMntPortSubnetMask4.Location = new System.Drawing.Point(124, 6);
            this.txtMntPortSubnetMask4.MaxLength = 3;
            this.txtMntPortSubnetMask4.Name = "txtMntPortSubnetMask4";
            this.txtMntPortSubnetMask4.Size = new System.Drawing.Size(33, 20);
            this.txtMntPortSubnetMask4.TabIndex = 6;
            this.txtMntPortSubnetMask4.ValidCharcters = "";
            // 
            // txtMntPortSubnetMask3
            // 
            this.txtMntPortSubnetMask3.EnableCopyPaste = true;
            this.txtMntPortSubnetMask3.Enabled = false;
            this.txtMntPortSubnetMask3.LimitedMode = true;
            this.txtMntPortSubnetMask3.Location = new System.Drawing.Point(86, 6);
            this.txtMntPortSubnetMask3.MaxLength = 3;
            this.txtMntPortSubnetMask3.Name = "txtMntPortSubnetMask3";
            this.txtMntPortSubnetMask3.Size = new System.Drawing.Size(33, 20);
            this.txtMntPortSubnetMask3.TabIndex = 4;
            this.txtMntPortSubnetMask3.ValidCharcters = "";
            // 
            // txtMntPortSubnetMask2
            // 
            this.txtMntPortSubnetMask2.EnableCopyPaste = true;
            this.txtMntPortSubnetMask2.Enabled = false;
            this.txtMntPortSubnetMask2.LimitedMode = true;
            this.txtMntPortSubnetMask2.Location = new System.Drawing.Point(48, 6);
            this.txtMntPortSubnetMask2.MaxLength = 3;
            this.txtMntPortSubnetMask2.Name = "txtMntPortSubnetMask2";
            this.txtMntPortSubnetMask2.Size = new System.Drawing.Size(33, 20);
            this.txtMntPortSubnetMask2.TabIndex = 2;
            this.txtMntPortSubnetMask2.ValidCharcters = "";
            // 
            // txtMntPortSubnetMask1
            // 
            this.txtMntPortSubnetMask1.EnableCopyPaste = true;
            this.txtMntPortSubnetMask1.Enabled = false;
            this.txtMntPortSubnetMask1.LimitedMode = true;
            this.txtMntPortSubnetMask1.Location = new System.Drawing.Point(10, 6);
            this.txtMntPortSubnetMask1.MaxLength = 3;
            this.txtMntPortSubnetMask1.Name = "txtMntPortSubnetMask1";
            this.txtMntPortSubnetMask1.Size = new System.Drawing.Size(33, 20);
            this.txtMntPortSubnetMask1.TabIndex = 0;
            this.txtMntPortSubnetMask1.ValidCharcters = "";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(117, 12);
            this.label16.Margin = new System.Windows.Forms.Padding(3);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(10, 13);
            this.label16.TabIndex = 5;
            this.label16.Text = ".";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(79, 12);
            this.label17.Margin = new System.Windows.Forms.Padding(3);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(10, 13);
            this.label17.TabIndex = 3;
            this.label17.Text = ".";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(41, 12);
            this.label18.Margin = new System.Windows.Forms.Padding(3);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(10, 13);
            this.label18.TabIndex = 1;
            this.label18.Text = ".";
            // 
            // panelComLineSpeed
            // 
            this.panelComLineSpeed.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelComLineSpeed.Controls.Add(this.comboComLineSpeed);
            this.panelComLineSpeed.Location = new System.Drawing.Point(281, 0);
            this.panelComLineSpeed.Name = "panelComLineSpeed";
            this.panelComLineSpeed.Size = new System.Drawing.Size(168, 32);
            this.panelComLineSpeed.TabIndex = 1;
            // 
            // comboComLineSpeed
            // 
            this.comboComLineSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboComLineSpeed.Enabled = false;
            this.comboComLineSpeed.FormattingEnabled = true;
            this.comboComLineSpeed.Location = new System.Drawing.Point(10, 5);
            this.comboComLineSpeed.Name = "comboComLineSpeed";
            this.comboComLineSpeed.Size = new System.Drawing.Size(147, 21);
            this.comboComLineSpeed.TabIndex = 0;
            // 
            // panelCamSubnetMask
            // 
            this.panelCamSubnetMask.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelCamSubnetMask.Controls.Add(this.txtCamSubnetMask4);
            this.panelCamSubnetMask.Controls.Add(this.txtCamSubnetMask3);
            this.panelCamSubnetMask.Controls.Add(this.txtCamSubnetMask2);
            this.panelCamSubnetMask.Controls.Add(this.txtCamSubnetMask1);
            this.panelCamSubnetMask.Controls.Add(this.label4);
            this.panelCamSubnetMask.Controls.Add(this.label5);
            this.panelCamSubnetMask.Controls.Add(this.label6);
            this.panelCamSubnetMask.Location = new System.Drawing.Point(281, 0);
            this.panelCamSubnetMask.Name = "panelCamSubnetMask";
            this.panelCamSubnetMask.Size = new System.Drawing.Size(168, 32);
            this.panelCamSubnetMask.TabIndex = 1;
            // 
            // txtCamSubnetMask4
            // 
            this.txtCamSubnetMask4.EnableCopyPaste = true;
            this.txtCamSubnetMask4.Enabled = false;
            this.txtCamSubnetMask4.LimitedMode = true;
            this.txtCamSubnetMask4.Location = new System.Drawing.Point(124, 6);
            this.txtCamSubnetMask4.MaxLength = 3;
            this.txtCamSubnetMask4.Name = "txtCamSubnetMask4";
            this.txtCamSubnetMask4.Size = new System.Drawing.Size(33, 20);
            this.txtCamSubnetMask4.TabIndex = 6;
            this.txtCamSubnetMask4.ValidCharcters = "";
            // 
            // txtCamSubnetMask3
            // 
            this.txtCamSubnetMask3.EnableCopyPaste = true;
            this.txtCamSubnetMask3.Enabled = false;
            this.txtCamSubnetMask3.LimitedMode = true;
            this.txtCamSubnetMask3.Location = new System.Drawing.Point(86, 6);
            this.txtCamSubnetMask3.MaxLength = 3;
            this.txtCamSubnetMask3.Name = "txtCamSubnetMask3";
            this.txtCamSubnetMask3.Size = new System.Drawing.Size(33, 20);
            this.txtCamSubnetMask3.TabIndex = 4;
            this.txtCamSubnetMask3.ValidCharcters = "";
            // 
            // txtCamSubnetMask2
            // 
            this.txtCamSubnetMask2.EnableCopyPaste = true;
            this.txtCamSubnetMask2.Enabled = false;
            this.txtCamSubnetMask2.LimitedMode = true;
            this.txtCamSubnetMask2.Location = new System.Drawing.Point(48, 6);
            this.txtCamSubnetMask2.MaxLength = 3;
            this.txtCamSubnetMask2.Name = "txtCamSubnetMask2";
            this.txtCamSubnetMask2.Size = new System.Drawing.Size(33, 20);
            this.txtCamSubnetMask2.TabIndex = 2;
            this.txtCamSubnetMask2.ValidCharcters = "";
            // 
            // txtCamSubnetMask1
            // 
            this.txtCamSubnetMask1.EnableCopyPaste = true;
            this.txtCamSubnetMask1.Enabled = false;
            this.txtCamSubnetMask1.LimitedMode = true;
            this.txtCamSubnetMask1.Location = new System.Drawing.Point(10, 6);
            this.txtCamSubnetMask1.MaxLength = 3;
            this.txtCamSubnetMask1.Name = "txtCamSubnetMask1";
            this.txtCamSubnetMask1.Size = new System.Drawing.Size(33, 20);
            this.txtCamSubnetMask1.TabIndex = 0;
            this.txtCamSubnetMask1.ValidCharcters = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(117, 13);
            this.label4.Margin = new System.Windows.Forms.Padding(3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = ".";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(79, 13);
            this.label5.Margin = new System.Windows.Forms.Padding(3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(10, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = ".";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(41, 13);
            this.label6.Margin = new System.Windows.Forms.Padding(3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(10, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = ".";
            // 
            // labelSubnetMask
            // 
            this.labelSubnetMask.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelSubnetMask.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelSubnetMask.ForeColor = System.Drawing.Color.White;
            this.labelSubnetMask.Location = new System.Drawing.Point(0, 0);
            this.labelSubnetMask.Name = "labelSubnetMask";
            this.labelSubnetMask.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSubnetMask.Size = new System.Drawing.Size(280, 32);
            this.labelSubnetMask.TabIndex = 0;
            this.labelSubnetMask.Text = "サブネットマスク";
            this.labelSubnetMask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelNetMask
            // 
            this.panelNetMask.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelNetMask.Controls.Add(this.labelSubnetMask);
            this.panelNetMask.Controls.Add(this.panelMntPortSubnetMask);
            this.panelNetMask.Controls.Add(this.panelCamSubnetMask);
            this.panelNetMask.Location = new System.Drawing.Point(18, 190);
            this.panelNetMask.Name = "panelNetMask";
            this.panelNetMask.Size = new System.Drawing.Size(675, 32);
            this.panelNetMask.TabIndex = 5;
            // 
            // labelLineSpeed
            // 
            this.labelLineSpeed.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelLineSpeed.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLineSpeed.ForeColor = System.Drawing.Color.White;
            this.labelLineSpeed.Location = new System.Drawing.Point(0, 0);
            this.labelLineSpeed.Name = "labelLineSpeed";
            this.labelLineSpeed.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLineSpeed.Size = new System.Drawing.Size(280, 32);
            this.labelLineSpeed.TabIndex = 0;
            this.labelLineSpeed.Text = "通信速度";
            this.labelLineSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelMntLineSpeed
            // 
            this.panelMntLineSpeed.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelMntLineSpeed.Controls.Add(this.labelMntLineSpeed);
            this.panelMntLineSpeed.Location = new System.Drawing.Point(451, 0);
            this.panelMntLineSpeed.Name = "panelMntLineSpeed";
            this.panelMntLineSpeed.Size = new System.Drawing.Size(168, 32);
            this.panelMntLineSpeed.TabIndex = 2;
            // 
            // labelMntLineSpeed
            // 
            this.labelMntLineSpeed.Location = new System.Drawing.Point(65, 10);
            this.labelMntLineSpeed.Name = "labelMntLineSpeed";
            this.labelMntLineSpeed.Size = new System.Drawing.Size(35, 12);
            this.labelMntLineSpeed.TabIndex = 0;
            this.labelMntLineSpeed.Text = "label1";
            // 
            // panelLineSpeed
            // 
            this.panelLineSpeed.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelLineSpeed.Controls.Add(this.panelComLineSpeed);
            this.panelLineSpeed.Controls.Add(this.panelMntLineSpeed);
            this.panelLineSpeed.Controls.Add(this.labelLineSpeed);
            this.panelLineSpeed.Location = new System.Drawing.Point(18, 258);
            this.panelLineSpeed.Name = "panelLineSpeed";
            this.panelLineSpeed.Size = new System.Drawing.Size(675, 32);
            this.panelLineSpeed.TabIndex = 7;
            // 
            // PageRecNetBasic
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.BaseColor;
            this.Controls.Add(this.panelLineSpeed);
            this.Controls.Add(this.panelGateway);
            this.Controls.Add(this.panelNetMask);
            this.Controls.Add(this.panelIpAdr);
            this.Controls.Add(this.panelDhcp);
            this.Controls.Add(this.panelIpSetUp);
            this.Controls.Add(this.panelFtpPortNum);
            this.Controls.Add(this.panelHttpPortNum);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecNetBasic";
            this.Load += new System.EventHandler(this.PageRecNetBasic_Load);
            this.panelHttpPortNum.ResumeLayout(false);
            this.panelHttpPortNum.PerformLayout();
            this.panelFtpPortNum.ResumeLayout(false);
            this.panelFtpPortNum.PerformLayout();
            this.panelIpSetUp.ResumeLayout(false);
            this.panelDhcp.ResumeLayout(false);
            this.panelClPcPortDhcp.ResumeLayout(false);
            this.panelClPcPortDhcp.PerformLayout();
            this.panelIpAdr.ResumeLayout(false);
            this.panelMntPort.ResumeLayout(false);
            this.panelMntPort.PerformLayout();
            this.panelCamIpAdr.ResumeLayout(false);
            this.panelCamIpAdr.PerformLayout();
            this.panelGateway.ResumeLayout(false);
            this.panelComGateway.ResumeLayout(false);
            this.panelComGateway.PerformLayout();
            this.panelMntPortSubnetMask.ResumeLayout(false);
            this.panelMntPortSubnetMask.PerformLayout();
            this.panelComLineSpeed.ResumeLayout(false);
            this.panelCamSubnetMask.ResumeLayout(false);
            this.panelCamSubnetMask.PerformLayout();
            this.panelNetMask.ResumeLayout(false);
            this.panelMntLineSpeed.ResumeLayout(false);
            this.panelLineSpeed.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These control fields stay null until the constructor calls InitializeComponent. Any code
        /// that touches them must run after that call.
        /// </summary>
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtHttpPortNum;
        private System.Windows.Forms.Label labelHttpPortNum;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtFtpPortNum;
        private System.Windows.Forms.Label labelFtpPortNum;
        private System.Windows.Forms.Label labelV4SetUp;
        private System.Windows.Forms.Label labelNetPort;
        private System.Windows.Forms.Label labelMntPort;
        private System.Windows.Forms.Label labelDhcp;
        private System.Windows.Forms.RadioButton radioClPcPortDhcpOff;
        private System.Windows.Forms.RadioButton radioClPcPortDhcpOn;
        private System.Windows.Forms.Label labelIpAdr;
        private System.Windows.Forms.Label labelGateway;
        private System.Windows.Forms.Panel panelClPcPortDhcp;
        private System.Windows.Forms.Panel panelMntPortDhcp;
        private System.Windows.Forms.Panel panelCamIpAdr;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamIpAdr4;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamIpAdr3;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamIpAdr2;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamIpAdr1;
        private System.Windows.Forms.Panel panelMntPort;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtMntPortIpAdr4;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtMntPortIpAdr3;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtMntPortIpAdr2;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtMntPortIpAdr1;
        private System.Windows.Forms.Panel panelComGateway;
        private System.Windows.Forms.Panel panelMntPortSubnetMask;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtMntPortSubnetMask4;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtMntPortSubnetMask3;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtMntPortSubnetMask2;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtMntPortSubnetMask1;
        private System.Windows.Forms.Panel panelComLineSpeed;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtGateway4;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtGateway1;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtGateway3;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtGateway2;
        private System.Windows.Forms.Panel panelMntGateway;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboComLineSpeed;
        private System.Windows.Forms.Panel panelCamSubnetMask;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamSubnetMask4;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamSubnetMask3;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamSubnetMask2;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamSubnetMask1;
        private System.Windows.Forms.Label labelSubnetMask;
        private System.Windows.Forms.Label labelLineSpeed;
        private System.Windows.Forms.Panel panelMntLineSpeed;
        private System.Windows.Forms.Label labelMntLineSpeed;
        /// <summary>
        /// label1 to label21 (not every number is used) are the dot separators between octet boxes,
        /// three for each of the five four-box groups.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// The row panels are protected rather than private, so a page derived from this one can
        /// reach and rearrange them.
        /// </summary>
        protected System.Windows.Forms.Panel panelHttpPortNum;
        protected System.Windows.Forms.Panel panelFtpPortNum;
        protected System.Windows.Forms.Panel panelIpSetUp;
        protected System.Windows.Forms.Panel panelDhcp;
        protected System.Windows.Forms.Panel panelIpAdr;
        protected System.Windows.Forms.Panel panelGateway;
        protected System.Windows.Forms.Panel panelNetMask;
        protected System.Windows.Forms.Panel panelLineSpeed;
    }
}
