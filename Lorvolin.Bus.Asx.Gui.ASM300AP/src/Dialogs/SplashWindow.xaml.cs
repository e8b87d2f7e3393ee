/*
 * A splash window that shows the version, the trademark text and an image picked by product
 * edition. After a 3-second WinForms timer fires, it asks the server for auto logon user info and
 * for the system authentication setting, and then closes itself. The results are kept in fields
 * that the caller reads through UserId, AutoLogOn, SingleSignOn and AdminFlag once the window has
 * closed. The timer is stopped, disposed and set to null in its own tick handler, and Dispose
 * handles it only if it is still set.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Forms;

using ImageSource = System.Windows.Media.ImageSource;
using Image = System.Windows.Controls.Image;
using Reflection = System.Reflection;
using Media = System.Windows.Media;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// スプラッシュウィンドウ
    /// </summary>
    public partial class SplashWindow : Window, IDisposable
    {
        /// <summary>
        /// Filled by reference from GetAutoLogOnUserInfo, so it stays null until the timer tick
        /// runs.
        /// </summary>
        private string _userId;
        private bool _autoLogOn;
        private bool _singleSignOn;
        /// <summary>
        /// Stays USER unless ChkAutoLogOn overwrites it with the value returned by the server.
        /// </summary>
        private AdminType _adminFlg = AdminType.USER;
        /// <summary>
        /// These three are filled by the same auto logon call as _userId.
        /// </summary>
        private int _startMonitorStatus = 0;
        private int _startGroupSeq = 0;
        private int _startSequenceSeq = 0;

        /// <summary>
        /// A WinForms timer, so Tick runs on the thread that created the window and the handler can
        /// touch the window and call Close directly.
        /// </summary>
        private System.Windows.Forms.Timer _closeTimer;

        /// <summary>
        /// ユーザID
        /// </summary>
        public string UserId
        {
            get
            {
                return _userId;
            }
        }

        /// <summary>
        /// 自動ログオンを行うかどうか
        /// </summary>
        public bool AutoLogOn
        {
            get
            {
                return (_autoLogOn);
            }
        }

        /// <summary>
        /// シングルサインオン利用
        /// </summary>
        public bool SingleSignOn
        {
            get
            {
                return (_singleSignOn);
            }
        }

        /// <summary>
        /// 管理者判別フラグ
        /// </summary>
        /// <remarks>
        /// 管理者:0, 一般ユーザ:1
        /// </remarks>
        public AdminType AdminFlag
        {
            get
            {
                return _adminFlg;
            }

            set
            {
                _adminFlg = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SplashWindow()
        {
            InitializeComponent();

            SetAssemblyInfo();

            // 表示イメージの設定
            SplashImage.Source = GetSplashImage();

            _closeTimer = new System.Windows.Forms.Timer();
            // The splash stays up for 3000 ms before the logon checks run.
            _closeTimer.Interval = 3000;
            _closeTimer.Tick += new EventHandler(CloseTimer_Tick);
            _closeTimer.Start();
        }

        /// <summary>
        /// ウィンドウをクローズする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseTimer_Tick(object sender, EventArgs e)
        {
            // The timer is nulled here, so the null check in Dispose skips a second Dispose after
            // a normal tick.
            if (_closeTimer != null)
            {
                _closeTimer.Stop();
                _closeTimer.Dispose();
                _closeTimer = null;
            }

            // 自動ログオンの判定
            ChkAutoLogOn();

            // シングルサインオンの利用有無判定
            ChkSingleSignOn();

            Close();
        }

        /// <summary>
        /// アセンブリバージョン、著作権を設定
        /// </summary>
        private void SetAssemblyInfo()
        {
            FileVersionInfo verInfo
                = FileVersionInfo.GetVersionInfo(
                        Reflection.Assembly.GetExecutingAssembly().Location);

            // The minor and build parts are joined without a dot; for example, file version 2.1.3
            // gives "V2.13".
            string version = "V" + verInfo.FileMajorPart + "."
                                    + verInfo.FileMinorPart
                                    + verInfo.FileBuildPart;

            // The trademark string from the file version resource is what appears in the
            // AssemblyInfo text block.
            AssemblyInfo.Text = verInfo.LegalTrademarks;
            VersionInfo.Text = version;
        }

        /// <summary>
        /// スプラッシュ画像取得
        /// </summary>
        /// <returns>スプラッシュ画像</returns>
        private Media.Imaging.BitmapImage GetSplashImage()
        {
            string imageUrl = string.Empty;

            // Each edition maps to a pack URI inside the asm300ope assembly; both lite editions
            // share one image, and an unlisted edition falls back to the normal image.
            switch (FW.Common.ConstantManager.Edition)
            {
                // 製品版
                case FW.Common.ConstantManager.EditionType.NORMAL:
                    imageUrl = @"/asm300ope;component/Resources/23_splash_.png";
                    break;

                // デモ版
                case FW.Common.ConstantManager.EditionType.DEMO_RED:
                    imageUrl = @"/asm300ope;component/Resources/23_splash_demo_yellow.png";
                    break;

                // デモ版
                case FW.Common.ConstantManager.EditionType.DEMO_BLUE:
                    imageUrl = @"/asm300ope;component/Resources/23_splash_demo_red.png";
                    break;

                // ライト版
                case FW.Common.ConstantManager.EditionType.LITE_AZ50:
                case FW.Common.ConstantManager.EditionType.LITE_SP80:
                    imageUrl = @"/asm300ope;component/Resources/23_splash_lite.png";
                    break;

                default:
                    imageUrl = @"/asm300ope;component/Resources/23_splash_.png";
                    break;

            }
            // RelativeOrAbsolute lets the component-style path be taken as a relative pack URI.
            return new Media.Imaging.BitmapImage(new Uri(imageUrl,UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// 自動ログオンの判定
        /// </summary>
        private void ChkAutoLogOn()
        {
            int adminFlg = 0;

            // One server call fills the user id by reference and the admin flag and start values
            // as out parameters; the returned code decides the auto logon result.
            RetValue result = (RetValue)ASDBRemoteObjectManager.Instance.ASDB.GetAutoLogOnUserInfo(ref _userId,
                                                                                                    out adminFlg,
                                                                                                    out _startMonitorStatus,
                                                                                                    out _startGroupSeq,
                                                                                                    out _startSequenceSeq);

            // The admin flag is applied whatever the result code is, including when auto logon is
            // not used.
            this._adminFlg = (AdminType)adminFlg;

            // Only RetValue.OK turns auto logon on; NonAutoLogOn and any other code leave it
            // false.
            switch (result)
            {
                case RetValue.OK:

                    _autoLogOn = true;

                    break;

                case RetValue.NonAutoLogOn:

                    _autoLogOn = false;

                    break;

                default:

                    _autoLogOn = false;

                    break;
            }
        }

        /// <summary>
        /// シングルサインオンの利用有無判定
        /// </summary>
        private void ChkSingleSignOn()
        {
            // システム情報を取得し、認証機能の利用有無を判定する。
            BasicSettingModel info = new BasicSettingModel();

            // The model is created first because it is passed by reference and filled by the
            // server call.
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemInfo(ref info);

            // Only an AuthenticationFlag of 2 means single sign-on; every other value, 0 included,
            // turns it off.
            if (info.AuthenticationFlag == 2)
            {
                // シングルサインオン利用の場合
                _singleSignOn = true;
            }
            else
            {
                _singleSignOn = false;
            }
        }

        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing">マネージャリソース破棄を行うかどうか</param>
        /// <remarks>
        /// このメソッドは派生クラスによりオーバライドされ
        /// （基本的に仮想クラスとして定義した派生クラスにおいてオーバライドされます。）
        /// リソースの解放処理を実装する。
        /// </remarks>
        protected virtual void Dispose(bool disposing)
        {
            // マネージリソースの解放処理
            if (disposing)
            {
                // The timer can still be running if Dispose comes before the first tick; after a
                // tick it is already null.
                if (_closeTimer != null)
                {
                    _closeTimer.Dispose();
                }
            }
        }

        #region IDisposable メンバ
        /// <summary>
        /// 破棄
        /// </summary>
        /// <remarks>
        /// このメソッドはインスタンスからリソースをクリアするために
        /// ユーザーから使われます。このメソッドは将来のリソース・ハンドラーを
        /// オーバーライドしている全てのマネージ・リソースを開放するために
        /// Disposeメソッドが呼ばれます。
        /// </remarks>
        public void Dispose()
        {
            // Disposeの実装はまた、リソースの開放よりあるタイミングを予定するために
            // GCに指示可能な機能を提供します。
            Dispose(true);
            // GCに破棄されたオブジェクトがファイナライザから除去されるかを指示します。
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
