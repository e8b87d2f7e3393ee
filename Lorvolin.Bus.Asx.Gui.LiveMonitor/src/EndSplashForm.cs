/*
 * Shows a translucent end-of-session splash with a localized message, lightens its background on a
 * timer and then closes itself. If it was given an AsLogicMain, it runs that object's log-off and
 * teardown while closing. Load sets the timer and the starting colour values. Each tick advances a
 * counter, and the Close call at 30 ticks raises FormClosing, which does the cleanup.
 */
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitor
{
    /// <summary>
    /// 終了スプラッシュ画面クラス
    /// </summary>
    public partial class EndSplashForm : Form
    {
        /// <summary>
        /// Counts timer ticks from its default of 0. The form closes when it reaches 30, so at 17
        /// ms per tick the splash lasts about half a second.
        /// </summary>
        long lCnt;
        int backColorBufRed;
        int backColorBufGreen;
        int backColorBufBlue;

        //リソースマネジャー
        private ResourceManager LocRM = new System.Resources.ResourceManager(
            "Lorvolin.Bus.Asx.Gui.MainAP.StringResources.LiveMonitorString",
             System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Stays null when the parameterless constructor is used, and closing then skips the
        /// log-off calls.
        /// </summary>
        AsLogicMain _asLogicMain;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EndSplashForm()
        {
            InitializeComponent();
            this.Load += EndSplashForm_Load;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EndSplashForm(AsLogicMain asLogicMain)
        {
            InitializeComponent();
            this.Load += EndSplashForm_Load;
            _asLogicMain = asLogicMain;
        }

        #region イベント
        /// <summary>
        /// Replaces the designer's 300 ms interval. The colour values set here are used only from
        /// the 21st tick, so the designer's gray background shows until then.
        /// </summary>
        private void EndSplashForm_Load(object sender, System.EventArgs e)
        {

            //エンディングメッセージ表示
            this.lblEndingMessage.Text = LocRM.GetString("ESF_TXT_ENDMSG");

            //Tickイベントの間隔はミリ秒で指定します。
            this.tmrEnd.Interval = 17;
            //タイマのスタート
            this.tmrEnd.Start();

            //色変更初期値
            this.backColorBufRed = 35;
            this.backColorBufGreen = 63;
            this.backColorBufBlue = 96;

        }

        private void EndSplashForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_asLogicMain != null)
            {
                _asLogicMain.AfterLogOff();
                _asLogicMain.Uninitialize();
            }
        }

        #endregion

        #region タイマ
        private void tmrEnd_Tick(object sender, System.EventArgs e)
        {
            // Ticks 0–19 leave the colour unchanged. On ticks 20–29, each channel rises by one
            // while red is at most 90, for example from 36,64,97 up to 45,73,106.
            if (lCnt >= 20)
            {
                if (lCnt <= 8)
                {
                    backColorBufRed = backColorBufRed + 8;
                    backColorBufGreen = backColorBufGreen + 5;
                    backColorBufBlue = backColorBufBlue;
                }
                else
                {
                    if (backColorBufRed <= 90)
                    {
                        backColorBufRed = backColorBufRed + 1;
                        backColorBufGreen = backColorBufGreen + 1;
                        backColorBufBlue = backColorBufBlue + 1;
                    }
                }

                BackColor = System.Drawing.Color.FromArgb(backColorBufRed, backColorBufGreen, backColorBufBlue);
            }
            lCnt = lCnt + 1;
            if (lCnt >= 30)
            {
                Close();
            }
        }
        #endregion
    }
}
