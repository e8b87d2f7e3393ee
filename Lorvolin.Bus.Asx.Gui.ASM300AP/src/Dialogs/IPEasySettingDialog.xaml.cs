/*
 * Builds parameters for automatic IP address assignment from the IPv4 settings of one network
 * interface. The constructor reads that interface's address, mask and gateway, proposes a start
 * address in the same network, and keeps the mask and gateway as dotted parts in two fields.
 * OKBtn_Click runs CheckInputItem, checks that those fields were filled, then fills Param through
 * CreateParam and closes with DialogResult true; Skip closes with false. Opacity animations fade
 * the window in on visibility changes and out when closing, and OnlyUser mode disables the address
 * group and order selector.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MahApps.Metro.Controls;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using ResourcesSettingASM300AP = Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.SettingMessageResource;
using Lorvolin.Bus.AdminConsole.PSSSDK;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using System.Net;


namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// IPアドレスの簡易設定を行うダイアログ
    /// </summary>
    public partial class IPEasySettingDialog : MetroWindow
    {
        /// <summary>
        /// An enum indicates the display mode of IP Easy Setting Dialog.
        /// </summary>
        public enum DisplayMode
        {
            /// <summary>Display mode: display all option</summary>
            ALL,
            /// <summary>Display mode: display only User and Password option</summary>
            OnlyUser,
        }

        /// <summary>
        /// The four dotted parts of the interface's IPv4 mask, set at the end of the constructor.
        /// It stays null when the constructor returns early, and OKBtn_Click refuses to continue in
        /// that case.
        /// </summary>
        string[] _subNetMask = null;
        /// <summary>
        /// The four dotted parts of the gateway, either the interface's first reported gateway or
        /// one derived from the network address.
        /// </summary>
        string[] _defaultGateWay = null;

        #region Properties
        /// <summary>
        /// Null until OK passes all checks; the caller reads it through Param after the dialog
        /// closes.
        /// </summary>
        IPAddressAutoParameters _param = null;

        /// <summary>
        /// Gets or sets the parameters of <see cref="IPEasySettingDialog"/>
        /// </summary>
        public IPAddressAutoParameters Param
        {
            get { return _param; }
            set { _param = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initialize a new instance of <see cref="IPEasySettingDialog"/> class.
        /// </summary>
        /// <param name="easyIpSettingInfo">Network interface information.</param>
        /// <param name="displayMode">The display mode of <see cref="IPEasySettingDialog"/></param>
        public IPEasySettingDialog(EasyIpSetting easyIpSettingInfo, DisplayMode displayMode)
        {
            InitializeComponent();

            // In OnlyUser mode the address fields and order selector are disabled, but the code
            // below still fills them, so CreateParam can use the proposed address.
            if (displayMode == DisplayMode.OnlyUser)
            {
                IPAddressGroup.IsEnabled = false;
                cboSort.IsEnabled = false;
            }

            // Index 0 maps to ascending order in CreateParam, and any other index maps to
            // descending.
            cboSort.SelectedIndex = 0;
            System.Net.NetworkInformation.IPInterfaceProperties ipinf = easyIpSettingInfo.NetworkInterface.GetIPProperties();

            IPAddress ipAddr = null;
            IPAddress ipMask = null;
            IPAddress gwAddr = null;

            // IPv6 entries are skipped. If the interface has several IPv4 addresses, the last one
            // in the list wins, together with its mask.
            foreach (System.Net.NetworkInformation.UnicastIPAddressInformation address in ipinf.UnicastAddresses)
            {
                if (address.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    ipAddr = address.Address;
                    ipMask = address.IPv4Mask;
                }
            }

            // Returning here leaves _subNetMask and _defaultGateWay null and the address boxes
            // empty; the dialog can still be shown, and OK then reports the same message.
            if (ipAddr == null || ipMask == null)
            {
                System.Windows.MessageBox.Show(ResourcesSettingASM300AP.IP_EASY_SETTING_DIALOG_0001, ResourcesSettingASM300AP.COM_MSG_CAPTION_SET);
                return;
            }

            if (ipinf.GatewayAddresses.Count == 0)
            {
                byte[] convB1 = ipAddr.GetAddressBytes();
                byte[] convB2 = ipMask.GetAddressBytes();
                byte[] convB3 = ipMask.GetAddressBytes();
                for (int i = 0; i < convB1.Length; i++)
                {
                    convB3[i] = (byte)(convB1[i] & convB2[i]);
                }

                byte last = convB3[3];
                // The last byte goes through a 32-bit integer, gains one, and only the first byte
                // of the result is kept. On a little-endian machine a last byte of 0 becomes 1,
                // and 255 gives 256, whose first byte is 0.
                byte[] addrbyte = BitConverter.GetBytes(BitConverter.ToInt32(new byte[] { last, 0, 0, 0 }, 0) + 1);
                convB3[3] = addrbyte[0];
                gwAddr = new IPAddress(convB3);
            }
            else
            {
                gwAddr = ipinf.GatewayAddresses[0].Address;
            }

            // An IPv4 address prints as four dot-separated parts, which the later code indexes
            // from 0 to 3.
            string[] strIpAddr = ipAddr.ToString().Split(new char[] { '.' });
            string[] strSubNet = ipMask.ToString().Split(new char[] { '.' }); ;
            string[] strGetWay = gwAddr.ToString().Split(new char[] { '.' }); ;
            _subNetMask = strSubNet;
            _defaultGateWay = strGetWay;

            txbIpAddrOct_Change(strIpAddr);
        }
        #endregion
        #region Event Listeners

        /// <summary>
        /// 「OK」ボタンクリック時のイベントリスナー
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            //入力チェック
            if (!CheckInputItem())
            {
                // CheckInputItem has already colored each failing field with the error brush
                // before this message appears.
                System.Windows.MessageBox.Show(ResourcesSettingASM300AP.DEVICE_EDIT_WINDOW_0001);
                return;
            }

            // Both are null only when the constructor found no IPv4 address or mask for the
            // interface.
            if (_subNetMask == null || _defaultGateWay == null)
            {
                System.Windows.MessageBox.Show(ResourcesSettingASM300AP.IP_EASY_SETTING_DIALOG_0001, ResourcesSettingASM300AP.COM_MSG_CAPTION_SET);
                return;
            }

            // CreateParam assigns its own new instance through the out parameter, so the object
            // created on this line is replaced.
            _param = new IPAddressAutoParameters();
            CreateParam(out _param);

            DialogResult = true;
            Close();
        }

        /// <summary>
        /// 「スキップ」ボタンクリック時のイベントリスナー
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void SkipBtn_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// ウィンドウ表示時のイベントリスナー
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs on every visibility change and animates opacity from 0 to 1 over 300 ms;
            // freezing makes the animation read-only before it is applied.
            System.Windows.Media.Animation.DoubleAnimation animation = new System.Windows.Media.Animation.DoubleAnimation();
            animation.From = 0;
            animation.To = 1;
            animation.Duration = new Duration(new TimeSpan(0, 0, 0, 0, 300));
            if (animation.CanFreeze)
            {
                animation.Freeze();
            }
            BeginAnimation(MetroWindow.OpacityProperty, animation);
        }

        /// <summary>
        /// Invoked before the window is closing.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Windows.Media.Animation.DoubleAnimation animation = new System.Windows.Media.Animation.DoubleAnimation();
            // No From value is set, so the fade starts at whatever opacity the window currently
            // has and goes to 0 over 300 ms.
            animation.To = 0;
            animation.Duration = new Duration(new TimeSpan(0, 0, 0, 0, 300));
            animation.Completed += new EventHandler(HideAnimation_Completed);
            if (animation.CanFreeze)
            {
                animation.Freeze();
            }
            this.BeginAnimation(MetroWindow.OpacityProperty, animation);
        }

        /// <summary>
        /// Invoked when the hide animation was completed.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event argument.</param>
        private void HideAnimation_Completed(object sender, EventArgs e)
        {
            // Passing null removes the animation from the opacity property, so the property
            // returns to its non-animated value before the window is hidden.
            this.BeginAnimation(MetroWindow.OpacityProperty, null);
            this.Hide();
        }
        #endregion

        /// <summary>
        /// IPアドレスを編集欄に表示します
        /// </summary>
        /// <param name="ipAddrOct">設定したいアドレス</param>
        private void txbIpAddrOct_Change(String[] ipAddrOct)
        {
            // Expects at least three elements; the fourth box ignores ipAddrOct and takes a fixed
            // value.
            this.txbAddrOct1.Text = ipAddrOct[0];
            this.txbAddrOct2.Text = ipAddrOct[1];
            this.txbAddrOct3.Text = ipAddrOct[2];
            this.txbAddrOct4.Text = 101.ToString();
        }

        /// <summary>
        /// 入力データチェック
        /// </summary>
        /// <returns>入力チェック結果</returns>
        private Boolean CheckInputItem()
        {
            Boolean isSuccess = true;
            // Both brushes come from application resources by key. They are compared by reference
            // further down to decide whether a field should be reset.
            Brush NomalColor = ResourceAssistant.GetResources("ASMControlBackgroundBrush") as Brush; // 通常色
            Brush ErrorColor = ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as Brush; // エラー色

            // USER入力欄が有効かどうか
            if (txtUserName.IsEnabled)
            {
                // Checked by CheckEquipmentsInput with bounds 1 and 32; disabled fields are
                // skipped and keep their current background.
                CheckInputString checkUser = new CheckEquipmentsInput(txtUserName.Text,
                                                                      1,
                                                                      32);
                if (!checkUser.CheckInputData())
                {
                    this.txtUserName.Background = ErrorColor;
                    isSuccess = false;
                }
                else
                {
                    // A passing field is reset only if it currently shows the error brush, so any
                    // other background is left as it is.
                    if (txtUserName.Background == ErrorColor)
                    {
                        this.txtUserName.Background = NomalColor;
                    }
                }
            }
            // PASSWORD入力欄が有効かどうか
            if (txtPassword.IsEnabled)
            {
                CheckInputString checkUser = new CheckEquipmentsPassword(txtPassword.Password,
                                                                         8,
                                                                         32);
                if (!checkUser.CheckInputData())
                {
                    this.txtPassword.Background = ErrorColor;
                    isSuccess = false;
                }
                else
                {
                    if (txtPassword.Background == ErrorColor)
                    {
                        this.txtPassword.Background = NomalColor;
                    }
                }
            }
            // PASSWORD確認用入力欄が有効かどうか
            if (txtRePassword.IsEnabled)
            {
                CheckInputString checkUser = new CheckEquipmentsPassword(txtRePassword.Password,
                                                                         8,
                                                                         32);
                if (!checkUser.CheckInputData())
                {
                    this.txtRePassword.Background = ErrorColor;
                    isSuccess = false;
                }
                else
                {
                    if (txtRePassword.Background == ErrorColor)
                    {
                        this.txtRePassword.Background = NomalColor;
                    }
                }
            }
            // PASSWORD、PASSWORD（確認用）の一致確認
            if (txtPassword.Password != txtRePassword.Password)
            {
                // A mismatch marks both fields as errors even if each one passed its own check.
                // This comparison runs whether or not the fields are enabled.
                this.txtPassword.Background   = ErrorColor;
                this.txtRePassword.Background = ErrorColor;
                isSuccess = false;
            }

            Boolean isError = false;

            // IPアドレス入力エリアの入力チェック
            System.Net.IPAddress IP = null;
            // The four boxes are joined with dots and parsed as one address; an empty or
            // non-numeric box makes the parse fail.
            if (!IPAddress.TryParse(string.Format("{0}.{1}.{2}.{3}", txbAddrOct1.Text,
                                                                     txbAddrOct2.Text,
                                                                     txbAddrOct3.Text,
                                                                     txbAddrOct4.Text), out IP))
            {
                isError = true;
            }

            TextBox[] Control = new TextBox[] {txbAddrOct1, txbAddrOct2, txbAddrOct3, txbAddrOct4};
            Brush backgroundColor = null;

            // Unlike the user fields, the four address boxes always get a background here: the
            // error brush on failure, otherwise the normal brush.
            if (isError)
            {
                isSuccess = false;
                backgroundColor = ErrorColor;
            }
            else
            {
                backgroundColor = NomalColor;
            }

            foreach (TextBox ctrl in Control)
            {
                ctrl.Background = backgroundColor;
            }

            return isSuccess;
        }

        /// <summary>
        /// IPアドレスの自動取得情報の生成
        /// </summary>
        /// <param name="param">IPアドレスの自動取得情報</param>
        private void CreateParam(out IPAddressAutoParameters param)
        {
            StringBuilder ipAddr = new StringBuilder();
            StringBuilder subMask = new StringBuilder();
            StringBuilder gwAddr = new StringBuilder();


            param = new IPAddressAutoParameters();

            ipAddr.Append(txbAddrOct1.Text);
            ipAddr.Append('.');
            ipAddr.Append(txbAddrOct2.Text);
            ipAddr.Append('.');
            ipAddr.Append(txbAddrOct3.Text);
            ipAddr.Append('.');
            ipAddr.Append(txbAddrOct4.Text);
            // The same joined text already passed IPAddress.TryParse in CheckInputItem, which
            // OKBtn_Click runs before calling this method.
            System.Net.IPAddress startIp = System.Net.IPAddress.Parse(ipAddr.ToString());

            // Rebuilds the mask from the four parts cached by the constructor; OKBtn_Click has
            // already checked that this array is not null.
            subMask.Append(this._subNetMask[0]);
            subMask.Append('.');
            subMask.Append(this._subNetMask[1]);
            subMask.Append('.');
            subMask.Append(this._subNetMask[2]);
            subMask.Append('.');
            subMask.Append(this._subNetMask[3]);
            System.Net.IPAddress subnetmask = System.Net.IPAddress.Parse(subMask.ToString());

            gwAddr.Append(this._defaultGateWay[0]);
            gwAddr.Append('.');
            gwAddr.Append(this._defaultGateWay[1]);
            gwAddr.Append('.');
            gwAddr.Append(this._defaultGateWay[2]);
            gwAddr.Append('.');
            gwAddr.Append(this._defaultGateWay[3]);
            System.Net.IPAddress gateway = System.Net.IPAddress.Parse(gwAddr.ToString());

            param.StartIPAddress = startIp;
            if (cboSort.SelectedIndex == 0)
            {
                param.Order = IPAddressAutoOrder.ASC;
            }
            else
            {
                param.Order = IPAddressAutoOrder.DESC;
            }
            // The HTTP port and ping target count are fixed at 80 and 0; only the start address,
            // order, mask and gateway come from the interface or the user.
            param.HTTPPort = 80;
            param.SubnetMask = subnetmask;
            param.Gateway = gateway;
            param.PingTargetCount = 0;
        }
    }
}
