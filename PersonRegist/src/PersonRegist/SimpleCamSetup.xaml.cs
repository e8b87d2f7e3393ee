/*
 * Lets the user enter one camera's address, port, credentials and SSL choice, test the connection
 * and save it. The window edits a CamSetupInfo that serves as its DataContext; the password box
 * and SSL radio buttons are copied into it by hand in UpdateNotBindData before each check or save.
 * The connect button runs CheckConnection and shows a result message chosen from the certificate
 * error code, and it turns on saving only after a success. Saving serializes the values as a
 * CameraItem to XML and passes the text to SimpleCamSettings.WriteSettings.
 */
using PersonRegist.Properties;
using System;
using LIBFacePluginCmn;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;
using System.Windows.Controls;
using System.Net.Sockets;

namespace PersonRegist
{
    /// <summary>
    /// SimpleCamSetup.xaml の相互作用ロジック
    /// </summary>
    public partial class SimpleCamSetup : ucDateTimeContainWindow
    {
        /// <summary>
        /// カメラ設定情報
        /// </summary>
        private CamSetupInfo _camsetup = null;

        public SimpleCamSetup(CamSetupInfo camsetup)
        {
            InitializeComponent();

            //取得したデータをUIに反映する。
            _camsetup = camsetup;
            // The caller's object is edited in place: a blank port becomes "80". A null argument
            // is replaced by a new object on port 80 with SSL off.
            if (_camsetup != null)
            {
                if (string.IsNullOrWhiteSpace(_camsetup.Port))
                {
                    _camsetup.Port = "80";
                }
            }
            else
            {
                _camsetup = new CamSetupInfo() { Port = "80", fSSLUse = false };
            }
            // Hidden, unlike Collapsed, keeps the SSL row's space in the layout.
            if (!CommonUtil.CanUseSSL)//SSL利用可能状態でなければ非表示にする。
            {//SSLを利用不可能状態にする。
                labelSSL.Visibility = Visibility.Hidden;
                txtSSL.Visibility = Visibility.Hidden;
                gridSSL.Visibility = Visibility.Hidden;
            }
            else
            {//SSLを利用可能状態にする。
                labelSSL.Visibility = Visibility.Visible;
                txtSSL.Visibility = Visibility.Visible;
                gridSSL.Visibility = Visibility.Visible;
            }
            // PasswordBox.Password cannot be data-bound, so the stored password is copied in
            // directly; pboxPassWD_PasswordChanged copies later edits back.
            pboxPassWD.Password = _camsetup.PassWD;
            if (_camsetup.fSSLUse)
            {//SSL使用ラジオボタンをオン
                radioSSLOn.IsChecked = true;
            }
            else
            {//SSL使用ラジオボタンをオフ
                radioSSLOff.IsChecked = true;
            }

            // Set last so that bound controls read the values after the port default and the null
            // replacement above.
            this.DataContext = _camsetup;
        }

        #region GUIイベントメソッド
        /// <summary>
        /// 多言語セット
        /// </summary>
        /// <param name="langType"></param>
        public new void SetCulture(int langType)
        {
            base.SetCulture(langType);
        }

        /// <summary>
        /// 日付表示フォーマットを設定する
        /// </summary>
        /// <param name="dayType"></param>
        /// <param name="timeType"></param>
        public new void SetDayFormat(int dayType, int timeType)
        {
            base.SetDayFormat(dayType, timeType);
        }

        /// <summary>
        /// Only the default ports are swapped: 80 becomes 443 when SSL is turned on, and 443
        /// becomes 80 when it is turned off. A custom port such as 8080 is left alone. Port raises
        /// PropertyChanged, so a bound box shows the change.
        /// </summary>
        private void radioSSLOn_Checked(object sender, RoutedEventArgs e)
        {
            if (radioSSLOn.IsChecked == true)
            {
                _camsetup.fSSLUse = true;
                if (CommonUtil.GetInt(_camsetup.Port, 0) == 80)
                {
                    _camsetup.Port = "443";
                }
            }
        }

        /// <summary>
        /// Mirror of radioSSLOn_Checked for turning SSL off.
        /// </summary>
        private void radioSSLOff_Checked(object sender, RoutedEventArgs e)
        {
            if (radioSSLOff.IsChecked == true)
            {
                _camsetup.fSSLUse = false;
                if (CommonUtil.GetInt(_camsetup.Port, 0) == 443)
                {
                    _camsetup.Port = "80";
                }
            }
        }

        /// <summary>
        /// 疎通チェックボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConnect_Click(object sender, RoutedEventArgs e)
        {
            // Copies the password and SSL choice into _camsetup first, since neither reaches it
            // through binding.
            UpdateNotBindData();
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

            try
            {
                string resStr = PersonRegist.Properties.Resources.STR_SMREG_SETUP_CONNECTING;
                lblCheckResult.Content = resStr;
                brdCheckResult.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 253, 246, 246));
                brdCheckResult.Visibility = Visibility.Visible;
                // Save stays disabled from here until a check succeeds, so a failed check leaves
                // it off.
                btnSaveAndClose.IsEnabled = false;
                // Lets the window draw the connecting message before CheckConnection blocks the UI
                // thread.
                DoEvents();
                if (CheckConnection())
                {
                    resStr = PersonRegist.Properties.Resources.STR_SMREG_SETUP_CONNECT_OK;
                    btnSaveAndClose.IsEnabled = true;
                    brdCheckResult.BorderBrush = new SolidColorBrush(Colors.LimeGreen);
                }
                else
                {

                    // The failure text is chosen from the certificate category that psapiView
                    // reports. Any other value, including None, gives the general
                    // connection-failure message.
                    switch (psapiView.certValidationErr)
                    {
                        case (int)CertValidation.SslPolicyErrorsJsonCustom.CertificateErrors:
                            resStr = PersonRegist.Properties.Resources.STR_FAILED_FOR_RESULT_CERTIFICATE_S;
                            break;
                        case (int)CertValidation.SslPolicyErrorsJsonCustom.ExpiredDate:
                            resStr = PersonRegist.Properties.Resources.STR_FAILED_FOR_RESULT_CERTIFICATE_EXPIRED_DATE_S;
                            break;
                        case (int)CertValidation.SslPolicyErrorsJsonCustom.NameMismatch:
                            resStr = PersonRegist.Properties.Resources.STR_FAILED_FOR_RESULT_CERTIFICATE_NAME_MISMATCH_S;
                            break;
                        default:
                            resStr = PersonRegist.Properties.Resources.STR_SMREG_SETUP_CONNECT_NG;
                            break;
                    }

                    brdCheckResult.BorderBrush = new SolidColorBrush(Colors.Red);
                }
                lblCheckResult.Content = resStr;
                DoEvents();
                // Stops the video once the check is done, whether it passed or failed.
                psapiView.StopVideo();
                // Switching Topmost on and then off brings the window back to the front; the
                // DoEvents in between lets the change take effect before it is cleared.
                Topmost = true;
                DoEvents();
                Topmost = false;
            }
            catch
            {
            }
            // Always reached, since the catch above swallows every exception. An exception inside
            // the try can leave the save button disabled and the connecting text on screen.
            System.Windows.Input.Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Runs pending dispatcher work such as rendering. It pushes a nested frame that a callback
        /// queued at Background priority ends, so everything of higher priority already queued runs
        /// first.
        /// </summary>
        private void DoEvents()
        {
            var frame = new System.Windows.Threading.DispatcherFrame();
            var cb = new System.Windows.Threading.DispatcherOperationCallback(obj =>
            {
                ((System.Windows.Threading.DispatcherFrame)obj).Continue = false;
                return null;
            });

            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(
                System.Windows.Threading.DispatcherPriority.Background, cb, frame);

            System.Windows.Threading.Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// 保存して閉じるボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveAndClose_Click(object sender, RoutedEventArgs e)
        {
            UpdateNotBindData();
            // On failure the window stays open behind an error dialog so the entries can be
            // corrected.
            if (!SaveSetting())
            {
                //保存できない場合も失敗扱い（入力ミスになった場合、保存できないことを懸念して。
                CommonUtil.ShowErrorDialog(PersonRegist.Properties.Resources.STR_SMREG_SETUP_ERRMSG_SAVE, "", PersonRegist.Properties.Resources.STR_01_045, this);
                return;
            }
            Close();
        }

        /// <summary>
        /// 接続情報の保存
        /// </summary>
        private bool SaveSetting()
        {
            bool result = false;

            string iniData = string.Empty;
            //カメラ情報（手動での設定情報）の保存
            CameraItem camItem = new CameraItem() { Channel = 1, IPAddr = _camsetup.IPAddr, Port = CommonUtil.GetInt(_camsetup.Port, 0), UserName = _camsetup.UserName, Password = _camsetup.PassWD, fUseSSL = _camsetup.fSSLUse };
            try
            {
                using (var ms = new System.IO.MemoryStream())
                {
                    //シリアライズ
                    XmlSerializer serializer = new XmlSerializer(typeof(CameraItem));
                    serializer.Serialize(ms, camItem);
                    iniData = System.Text.Encoding.UTF8.GetString(ms.ToArray());
                }

                // Returns whatever WriteSettings reports; any exception while serializing or
                // writing is swallowed and gives false.
                result = SimpleCamSettings.WriteSettings(iniData);
            }
            catch (Exception)//silent 
            {

            }
            return result;
        }

        private void UpdateNotBindData()
        {
            if (_camsetup == null) return;
            if (radioSSLOn.IsChecked == true)
            {
                _camsetup.fSSLUse = true;
            }
            else
            {
                _camsetup.fSSLUse = false;
            }
            _camsetup.PassWD = pboxPassWD.Password;
        }

        private void pboxPassWD_PasswordChanged(object sender, RoutedEventArgs e)
        {
            _camsetup.PassWD = pboxPassWD.Password;
        }

        /// <summary>
        /// 指定のカメラIPAddrに接続する。
        /// </summary>
        private bool CheckConnection()
        {
            /*
             * カメラに接続し、疎通とログイン許可を確認する
             */
            if (string.IsNullOrWhiteSpace(_camsetup.IPAddr)
                || string.IsNullOrWhiteSpace(_camsetup.Port))
            {
                return false;
            }
            int port = CommonUtil.GetInt(_camsetup.Port, 0);
            // Rejects ports outside 1 to 65535 before any network call; a blank address or port
            // also returns false without connecting.
            if (port <= 0 || port > 65535)
            {
                return false;
            }

            return psapiView.StartLiveCamera(_camsetup.IPAddr, port, 1, _camsetup.UserName, _camsetup.PassWD, _camsetup.fSSLUse);
        }
        #endregion
    }

}
