/*
 * Embeds a Windows Forms camera viewer from Lib_ipropsapi in this WPF control, through a
 * WindowsFormsHost added to gridBack, and wraps its live playback, stop, face-frame display and
 * JPEG snapshot calls. Outside design mode, the viewer is created in the constructor and again on
 * Loaded, with a null check so that only one exists. Unloaded stops playback and disposes both the
 * viewer and the host, after which a later Loaded creates them again. StartLiveCamera stops any
 * current playback before reconfiguring, and the other public methods return false or do nothing
 * when the viewer is absent.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace PersonRegist
{
    /// <summary>
    /// 代表するユーザコントロールクラスです。
    /// </summary>
    public partial class UCPsapiView : UserControl
    {
        /// <summary>
        /// Holds the policy error recorded by the last failed certificate check in StartLiveCamera.
        /// It starts at 0 and is written only on that failure.
        /// </summary>
        public int certValidationErr
        { get; set; }

        public UCPsapiView()
        {
            InitializeComponent();
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                this.CreatePSAPI();
            }
            certValidationErr = 0;
        }

        private Lib_ipropsapi.UserPsapi _psapi = null;
        private System.Windows.Forms.Integration.WindowsFormsHost _host = null;
        private void CreatePSAPI()
        {
            if (_psapi == null)
            {
                System.Windows.Forms.Integration.WindowsFormsHost Host = new System.Windows.Forms.Integration.WindowsFormsHost();
                _psapi = new Lib_ipropsapi.UserPsapi();
                _psapi.OnError += new EventHandler<Lib_ipropsapi.OnErrorArgs>(_psapi_OnError);
                _psapi.OnErrorEnable = 1;         // OnErrorイベントの有効化

                Host.Child = _psapi;
                this.gridBack.Children.Add(Host);
                _host = Host;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                this.CreatePSAPI();
            }
        }

        /// <summary>
        /// Sorts negative error codes by the first two characters of their decimal text. It also
        /// reads the three characters at offset 6 as a number, with CommonUtil.GetInt defaulting to
        /// 0.
        /// </summary>
        private void _psapi_OnError(object sender, Lib_ipropsapi.OnErrorArgs e)
        {
            if (e.errorCode < 0)
            {
                // 先頭2文字が「－２」なら通信エラー
                string err = e.errorCode.ToString().Substring(0, 2);
                int eCode = CommonUtil.GetInt(e.errorCode.ToString().Substring(6, 3), 0);
                if (err == "-2")
                { // 通信エラー
                    // 接続先IPアドレスが不正です。
                    if (eCode == 241)
                    {
                    }
                }
                else if (err == "-3")
                {
                    // SSLによる接続に失敗しました。
                    if (eCode == 709 || eCode == 710) {
                    }
                }
            }
        }

        /*
         *  アクセスフィールド： bool StartLiveCamera(..)
         *  説明：               SDK(Lib_ipropsapi.UserPsapi._psapi)の再生指示を実行する。
         */
        public bool StartLiveCamera(string ipAddr, int port, int channel, string userName, string password, bool fUseSSL)
        {
            // Any exception from name resolution, configuration, the certificate check or the
            // viewer calls is caught and reported as false.
            try
            {
                if (_psapi == null)
                {
                    return false;
                }
                // もし再生中なら停止する
                StopVideo();

                // ipAddr(ipv4 or dnsname)をipv4に変換
                ipAddr = CommonUtil.ConvertHostNameToIpAddress(ipAddr);

                _psapi.DeviceType = 2;
                _psapi.IPAddr = ipAddr;
                _psapi.HttpPort = port;
                _psapi.HttpTimeout = 30000;
				// 認証情報の設定
                _psapi.UserName = userName;
                _psapi.Password = password;

                _psapi.StreamFormat = 0;   //自動
                _psapi.JPEGResolution = 640;
                _psapi.MPEG4Resolution = 640;
				_psapi.H264Resolution = 640;
                _psapi.PictureFitMode = 0;         // 画面にフィットさせる

                _psapi.SecureCommunicationMode = fUseSSL ? 1 : 0;
                // With SSL, the camera's certificate is checked before Open. On failure, the error
                // is kept in certValidationErr and the method returns before the viewer opens a
                // connection.
                if (fUseSSL)
                {
                    // 証明書取得し検証: SSL使用しかつSDKで認証を中断
                    CertValidation cv = CertValidation.Instanse;
                    if (!cv.ConnectCameraAndCheck(ipAddr, port, userName, password))
                    {
                        this.certValidationErr = cv.customSslPolicyError;
                        return false;
                    }
                }

                int ret = _psapi.Open();
                // Open reports failure with a negative value, whereas PlayLive below treats any
                // non-zero value as failure.
                if (ret < 0)
                {
                    return false;
                }

                // A channel of 0 is changed to 1 before playback; other values pass through as
                // given.
                if (channel == 0) channel = 1;
                ret = _psapi.PlayLive(channel, 0);
                if (ret != 0)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Passes 1 or 0 with a first argument of 5 to SetIntelligentView and returns true only on
        /// a 0 result. If the viewer was never created or has been disposed, the resulting
        /// exception is caught and false is returned.
        /// </summary>
        public bool DispFaceFrame(bool frameOn)
        {
            try
            {
                int f = frameOn ? 1 : 0;
                int ret = _psapi.SetIntelligentView(5, f);
                if (ret != 0)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stops playback before disposing the viewer, then removes and disposes the host. Both
        /// fields are set to null so that CreatePSAPI builds fresh ones on the next Loaded.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            if (_psapi != null)
            {
                this.StopVideo();   
                _psapi.Dispose();
                _psapi = null;
                if (_host != null)
                {
                    this.gridBack.Children.Remove(_host);
                    _host.Dispose();
                    _host = null;
                }
            }
        }

        /// <summary>
        /// Chooses the stop call from the current play status, then clears the picture and closes
        /// the connection. It runs even when nothing is playing, and StartLiveCamera calls it
        /// before each new connection.
        /// </summary>
        public void StopVideo()
        {
            if (_psapi != null)
            {
                // 0：自動再生停止中
                // 1：ライブ再生中
                // 2：録画再生中
                // 3：ＰＬＡＹ再生中
                // 4：ポーズ状態中
                // 5：コマ送り状態中
                // 6：コマ戻し状態中
                int n = _psapi.GetPlayStatus;
                // イメージは再生していない
                if (n == 0)
                {
                    _psapi.PlayControl(1, 1, 0);        //映像停止:動画バッファ
                }
                else if (n >= 1)
                {
                    _psapi.PlayControl(0, 1, 0);    // 通信停止:動画バッファ
                }
                // 画面をクリアしておく
                _psapi.ClearImage();

                _psapi.Close();
            }
        }

        /// <summary>
        /// Returns true only when the viewer exists and SaveJpegImage returns 0; any other result,
        /// or no viewer, gives false.
        /// </summary>
        public bool SaveJpeg(string filename)
        {
            if (_psapi != null)
            {
                int result = _psapi.SaveJpegImage(filename);
                if (result == 0) // 記録成功
                {
                    return true;
                }
            }
            return false;
        }
    }
}
