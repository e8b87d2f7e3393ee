/*
 * Edits the automatic time-sync settings. The caller passes in a TimeSyncSettingDataModel, the
 * constructor copies it into the switch, the radio buttons and two sets of four octet boxes, and
 * the caller then shows the window as a dialog. On OK, the octet boxes are checked by CheckIpAddr
 * when they matter, and a new model is built from the controls by CreateTimeSyncSettingInfo. That
 * model is stored in the backing field, DialogResult is set to true and the window closes, so the
 * caller should read TimeSyncSettingInfo only after a true result. Cancel sets DialogResult to
 * false and leaves the stored model as it was.
 */
using Lorvolin.Bus.Asx.Gui.GuiLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    using MahApps.Metro.Controls;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
    using Lorvolin.Bus.Asx.Logic.Setting;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;

    #region Class

    /// <summary>
    /// TimeSynchronizationWindow
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1650:ElementDocumentationMustBeSpelledCorrectly", Justification = "Reviewed.")]
    public partial class TimeSynchronizationWindow : MetroWindow
    {
        /// <summary>
        /// 最小IPアドレス入力値
        /// </summary>
        private const int MIN_INPUT_IPADDRESS = 0;

        /// <summary>
        /// 最大IPアドレス入力値
        /// </summary>
        private const int MAX_INPUT_IPADDRESS = 255;

        /// <summary>
        /// Gets or sets TimeSyncSettingInfo
        /// </summary>
        public TimeSyncSettingDataModel TimeSyncSettingInfo
        {
            // Holds the settings the dialog returns; BtnOK_Click replaces the whole object instead
            // of editing the one it holds, so a reference taken before OK keeps the old values.
            get { return _timeSyncSettingInfo; }
            set { _timeSyncSettingInfo = value; }
        }

        /// <summary>
        /// _timeSyncSettingInfo
        /// </summary>
        private TimeSyncSettingDataModel _timeSyncSettingInfo = new TimeSyncSettingDataModel();

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeSynchronizationWindow" /> class.
        /// </summary>
        /// <param name="timeSyncInfo">TimeSyncInfo</param>
        public TimeSynchronizationWindow(TimeSyncSettingDataModel timeSyncInfo)
        {
            // Must run before anything else here, because the named controls used below are
            // assigned by InitializeComponent.
            this.InitializeComponent();

            // With a null argument nothing is copied, and every control keeps the state set in its
            // XAML.
            if (timeSyncInfo != null)
            {
                switchBtnAutoTime.IsChecked = timeSyncInfo.AutoTimeSyncFlag;

                // Any method value other than Ntp selects the terminal-input radio button, and the
                // address boxes are left untouched.
                if (timeSyncInfo.TimeSyncMethod == (int)SettingValues.TimeSyncMethod.Ntp)
                {
                    this.rdoBtnNTP.IsChecked = true;

                    if (!string.IsNullOrEmpty(timeSyncInfo.PrimarySyncAddress))
                    {
                        string[] addr = timeSyncInfo.PrimarySyncAddress.Split('.');

                        if (addr.Length == 4)
                        {
                            this.txtPrimarySrvAddr1.Text = addr[0];
                            this.txtPrimarySrvAddr2.Text = addr[1];
                            this.txtPrimarySrvAddr3.Text = addr[2];
                            this.txtPrimarySrvAddr4.Text = addr[3];
                        }
                    }

                    if (!string.IsNullOrEmpty(timeSyncInfo.SecondarySyncAddress))
                    {
                        string[] addr = timeSyncInfo.SecondarySyncAddress.Split('.');

                        if (addr.Length == 4)
                        {
                            this.txtSecondarySrvAddr1.Text = addr[0];
                            this.txtSecondarySrvAddr2.Text = addr[1];
                            this.txtSecondarySrvAddr3.Text = addr[2];
                            this.txtSecondarySrvAddr4.Text = addr[3];
                        }
                    }
                }
                else
                {
                    this.rdoBtnTerminalInput.IsChecked = true;
                }
            }
        }
        #endregion

        #region Control Events

        /// <summary>
        /// ボタン　OKイベント
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">RoutedEventArgs</param>
        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            bool isPrimaryAddressValid = true;
            bool isSecondaryAddressValid = true;
            // Addresses are validated only when the auto switch is on and NTP is chosen; otherwise
            // both flags stay true and any box contents are accepted.
            if (this.switchBtnAutoTime.IsChecked == true)
            {
                if (this.rdoBtnNTP.IsChecked == true)
                {
                    isPrimaryAddressValid = this.CheckIpAddr(txtPrimarySrvAddr1, txtPrimarySrvAddr2, txtPrimarySrvAddr3, txtPrimarySrvAddr4);
                    isSecondaryAddressValid = this.CheckIpAddr(txtSecondarySrvAddr1, txtSecondarySrvAddr2, txtSecondarySrvAddr3, txtSecondarySrvAddr4);
                }
            }

            string inputtedSecondaryServerIpAddr;
            // The parts are joined without separators only to test whether every secondary box is
            // blank.
            inputtedSecondaryServerIpAddr = this.txtSecondarySrvAddr1.Text + this.txtSecondarySrvAddr2.Text
                                + this.txtSecondarySrvAddr3.Text + this.txtSecondarySrvAddr4.Text;

            if (isPrimaryAddressValid)
            {
                // An invalid secondary address is still accepted when all four of its boxes are
                // empty, so the backup server can be left out; a bad primary address always keeps
                // the dialog open.
                if (isSecondaryAddressValid || inputtedSecondaryServerIpAddr == string.Empty)
                {
                    // The model is rebuilt from the current control state, including any octet
                    // text that CheckIpAddr rewrote.
                    this._timeSyncSettingInfo = this.CreateTimeSyncSettingInfo();
                    this.DialogResult = true;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Button Cancel Event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">RoutedEventArgs</param>
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Leaves _timeSyncSettingInfo as it was, so the caller still gets its earlier value.
            this.DialogResult = false;
            this.Close();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// 時刻合わせ設定情報の作成
        /// </summary>
        /// <returns>時刻合わせ設定情報のリスト</returns>
        private TimeSyncSettingDataModel CreateTimeSyncSettingInfo()
        {
            // Builds a new model each time, so fields it doesn't set keep their defaults from
            // TimeSyncSettingDataModel.
            TimeSyncSettingDataModel timeSyncInfo = new TimeSyncSettingDataModel();

            // 時刻自動合わせ有無
            timeSyncInfo.AutoTimeSyncFlag = switchBtnAutoTime.IsChecked;

            // 時刻合わせ方法
            if (this.rdoBtnNTP.IsChecked == true)
            {
                timeSyncInfo.TimeSyncMethod = (int)SettingValues.TimeSyncMethod.Ntp;

                // 時刻合わせサーバアドレスの優先設定
                timeSyncInfo.PrimarySyncAddress = this.txtPrimarySrvAddr1.Text + "." + this.txtPrimarySrvAddr2.Text
                                                + "." + this.txtPrimarySrvAddr3.Text + "." + this.txtPrimarySrvAddr4.Text;

                // 時刻合わせサーバアドレスの予備設定
                timeSyncInfo.SecondarySyncAddress = string.Empty;
                // Passing all four texts to Concat gives an empty result only when every box is
                // blank.
                if (string.Concat(this.txtSecondarySrvAddr1.Text, this.txtSecondarySrvAddr2.Text, this.txtSecondarySrvAddr3.Text, this.txtSecondarySrvAddr4.Text) != string.Empty)
                {
                    // 入力項目がすべて空の場合、セットしない
                    timeSyncInfo.SecondarySyncAddress = this.txtSecondarySrvAddr1.Text + "." + this.txtSecondarySrvAddr2.Text
                                                      + "." + this.txtSecondarySrvAddr3.Text + "." + this.txtSecondarySrvAddr4.Text;
                }
            }
            else
            {
                // Any state other than NTP checked, including an unset radio button, is saved as
                // CmsTerminal.
                timeSyncInfo.TimeSyncMethod = (int)SettingValues.TimeSyncMethod.CmsTerminal;
            }

            return timeSyncInfo;
        }

        /// <summary>
        /// IPアドレスチェック
        /// </summary>
        /// <param name="txt1">txt1</param>
        /// <param name="txt2">txt2</param>
        /// <param name="txt3">txt3</param>
        /// <param name="txt4">txt4</param>
        /// <returns>IP Address check True or False</returns>
        private bool CheckIpAddr(TextBox txt1, TextBox txt2, TextBox txt3, TextBox txt4)
        {
            bool checkFlag = true;
            // The allowed range passed in is 1 to 255, since MIN_INPUT_IPADDRESS + 1 is 1.
            CheckAddress checkAddr = new CheckAddress(txt1.Text + "." + txt2.Text + "." + txt3.Text + "." + txt4.Text, MIN_INPUT_IPADDRESS + 1, MAX_INPUT_IPADDRESS);

            // 先頭のゼロを除く
            string res = null;
            // When eliminateZero returns true, the string it gives back is split and written back
            // into the four boxes, so the user sees the rewritten octets; if that string doesn't
            // have four parts, the check fails.
            if (checkAddr.eliminateZero(ref res))
            {
                string[] addr = res.Split('.');

                if (addr.Length == 4)
                {
                    txt1.Text = addr[0];
                    txt2.Text = addr[1];
                    txt3.Text = addr[2];
                    txt4.Text = addr[3];
                }
                else
                {
                    checkFlag = false;
                }
            }

            // チェック
            if (!checkAddr.CheckInputData())
            {
                // CheckAddress's own check can fail the address even when the per-box test below
                // passes.
                checkFlag = false;
            }

            // IPアドレス除外チェック
            List<TextBox> txtList = new List<TextBox>();
            // Each box is also tested on its own, as a second check after CheckAddress.
            txtList.Add(txt1);
            txtList.Add(txt2);
            txtList.Add(txt3);
            txtList.Add(txt4);
            foreach (TextBox txt in txtList)
            {
                int ipAddrNum = 0;
                // A box fails if its text is not an integer or lies outside 1 to 255; e.g. "",
                // "abc", "0" and "256" all fail. The loop stops at the first failure.
                if (!int.TryParse(txt.Text, out ipAddrNum) || ipAddrNum < MIN_INPUT_IPADDRESS + 1 || MAX_INPUT_IPADDRESS < ipAddrNum)
                {
                    checkFlag = false;
                    break;
                }
            }

            // チェック結果をIPアドレスTextBoxのBackgroudに反映
            if (checkFlag)
            {
                #region 背景色の指定
                // On success all four boxes get the theme's text background back, which clears any
                // red left by an earlier failed attempt.
                txt1.Background = ResourceAssistant.GetResources("ASMTextControlBackgroundBrush") as System.Windows.Media.Brush;
                txt2.Background = ResourceAssistant.GetResources("ASMTextControlBackgroundBrush") as System.Windows.Media.Brush;
                txt3.Background = ResourceAssistant.GetResources("ASMTextControlBackgroundBrush") as System.Windows.Media.Brush;
                txt4.Background = ResourceAssistant.GetResources("ASMTextControlBackgroundBrush") as System.Windows.Media.Brush;
                #endregion
            }
            else
            {
                // A failure marks all four boxes red, not only the bad one.
                txt1.Background = System.Windows.Media.Brushes.Red;
                txt2.Background = System.Windows.Media.Brushes.Red;
                txt3.Background = System.Windows.Media.Brushes.Red;
                txt4.Background = System.Windows.Media.Brushes.Red;
            }

            // The background colour is changed as a side effect even when the caller then ignores
            // the result.
            return checkFlag;
        }
        #endregion
    }
    #endregion
}
