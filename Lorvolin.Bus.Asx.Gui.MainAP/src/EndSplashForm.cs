/*
 * Shows a borderless end screen whose background steadily brightens toward a grey of 192 per
 * channel and back while a shutdown routine runs in the background. Load records the starting
 * colour, derives per-tick step sizes, starts EndFunction asynchronously and starts the timer.
 * Each tick moves the colour one step, clamps it between the start colour and 192, and reverses
 * direction at either end. The form closes on the tick after the asynchronous call reports
 * completion, and FormClosing blocks until that call has finished, so the window does not close
 * ahead of the work.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// エンド画面
    /// </summary>
    public partial class EndSplashForm : Form
    {
        #region 定数

        /// <summary>
        /// 段階的色変更幅
        /// </summary>
        private const int MAX_RGB = 192;

        /// <summary>
        /// エンド画面の表示時間
        /// </summary>
        private const int TOTAL_MS = 3003;

        /// <summary>
        /// エンド画面の画面更新頻度
        /// </summary>
        private const int INTERVAL = 33;

        #endregion

        #region フィールド

        /// <summary>
        /// AsLogicMainクラス
        /// </summary>
        private readonly AsLogicMain _asLogicMain;

        /// <summary>
        /// 非同期処理
        /// </summary>
        private IAsyncResult _asyncResult;

        /// <summary>
        /// 画面の初期背景色
        /// </summary>
        private Color _orgBackColor;

        /// <summary>
        /// 一回のタイマイベントでのR値増減幅
        /// </summary>
        private float _incR;

        /// <summary>
        /// 一回のタイマイベントでのG値増減幅
        /// </summary>
        private float _incG;

        /// <summary>
        /// 一回のタイマイベントでのB値増減幅
        /// </summary>
        private float _incB;

        /// <summary>
        /// タイマーイベント実行時の色のR値
        /// </summary>
        private float _nowR;

        /// <summary>
        /// タイマーイベント実行時の色のG値
        /// </summary>
        private float _nowG;

        /// <summary>
        /// タイマーイベント実行時の色のB値
        /// </summary>
        private float _nowB;

        #endregion

        #region デリゲート

        /// <summary>
        /// 終了処理実行デリゲート
        /// </summary>
        private delegate void EndFunctionDelegate();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EndSplashForm()
        {
            InitializeComponent();

            // Size is read after InitializeComponent, so the position is computed from the form's
            // designed size.
            Location = MaintenanceData.Instance.CalculatesPrimaryCenterPositionOfForm(Size);

            // 表示デザイン変更
            ChageDesigner();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="asLogicMain">AsLogicMainクラス</param>
        public EndSplashForm(AsLogicMain asLogicMain)
        {
            InitializeComponent();

            // 表示デザイン変更
            ChageDesigner();

            // Unlike the parameterless constructor, the position is computed after ChageDesigner;
            // since no design case changes the form, the order makes no difference here.
            Location = MaintenanceData.Instance.CalculatesPrimaryCenterPositionOfForm(Size);

            // Kept in a readonly field; the parameterless constructor leaves it null.
            _asLogicMain = asLogicMain;
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// EndSplashForm画面表示時イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void EndSplashForm_Load(object sender, EventArgs e)
        {
            //初期背景色を取得
            _orgBackColor = BackColor;

            _nowR = _orgBackColor.R;
            _nowG = _orgBackColor.G;
            _nowB = _orgBackColor.B;

            // Number of ticks for one full sweep: 3003 / 33 = 91, so a sweep takes about three
            // seconds.
            const float COLOR_INC_COUNT = TOTAL_MS / (float)INTERVAL;
            // Per-tick step toward MAX_RGB; for example, a channel starting at 51 rises by (192 -
            // 51) / 91 ≈ 1.55 per tick, and a channel already at 192 gets a step of zero.
            _incR = (MAX_RGB - BackColor.R) / COLOR_INC_COUNT;
            _incG = (MAX_RGB - BackColor.G) / COLOR_INC_COUNT;
            _incB = (MAX_RGB - BackColor.B) / COLOR_INC_COUNT;

            // 非同期関数呼び出し
            _asyncResult = new EndFunctionDelegate(EndFunction).BeginInvoke(null, null);

            //タイマーイベント処理時間を設定
            tmrEnd.Interval = INTERVAL;

            //タイマーイベント開始
            tmrEnd.Start();
        }

        /// <summary>
        /// EndSplashForm画面Close時イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void EndSplashForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 非同期処理終了が終了するまで待つ
            if (_asyncResult != null)
            {
                // 非同期処理の作業終了まで待機
                _asyncResult.AsyncWaitHandle.WaitOne();
                // 非同期処理待機オブジェクトの解放
                _asyncResult.AsyncWaitHandle.Close();
            }
        }

        /// <summary>
        /// 背景色変更のタイマイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void tmrEnd_Tick(object sender, EventArgs e)
        {
            // Accumulated in float so fractional steps add up; the clamps keep the channel between
            // its start value and MAX_RGB in both directions.
            _nowR += _incR;
            if(MAX_RGB < _nowR)
            {
                _nowR = MAX_RGB;
            }
            else if(_nowR < _orgBackColor.R)
            {
                _nowR = _orgBackColor.R;
            }

            _nowG += _incG;
            if(MAX_RGB < _nowG)
            {
                _nowG = MAX_RGB;
            }
            else if(_nowG < _orgBackColor.G)
            {
                _nowG = _orgBackColor.G;
            }

            _nowB += _incB;
            if(MAX_RGB < _nowB)
            {
                _nowB = MAX_RGB;
            }
            else if(_nowB < _orgBackColor.B)
            {
                _nowB = _orgBackColor.B;
            }

            // Truncation to int means the end values are matched exactly only because the clamps
            // above snap the float to them.
            var r = (int)_nowR;
            var g = (int)_nowG;
            var b = (int)_nowB;

            BackColor = Color.FromArgb(r, g, b);

            // Each channel's step covers its range in roughly the same 91 ticks, so the channels
            // reach an end at about the same tick; the test needs all three at the same end before
            // the direction flips.
            if ((r == _orgBackColor.R && g == _orgBackColor.G && b == _orgBackColor.B) || (r == MAX_RGB && g == MAX_RGB && b == MAX_RGB))
            {
                // 増減Rateを反転
                _incR = -_incR;
                _incG = -_incG;
                _incB = -_incB;

                // 非同期関数の実行中は強制終了させない
                if (_asyncResult == null)
                {
                    // Closes at a turning point only when no asynchronous call was started;
                    // otherwise the fade keeps bouncing until the call completes.
                    Close();
                }
            }

            // 非同期処理が終了していたらクローズする
            if (_asyncResult != null && _asyncResult.IsCompleted)
            {
                // Checked on every tick, so closing follows completion within one 33 ms interval
                // rather than waiting for a turning point.
                Close();
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// デザイン変更を行います。
        /// </summary>
        private void ChageDesigner()
        {
            // Every listed design leaves the form as InitializeComponent built it; values outside
            // the three cases are ignored.
            switch(SettingData.Instance.Design)
            {
                case SettingData.DesignType.Blue:
                    // なし
                    break;

                case SettingData.DesignType.Silver:
                {
                    // なし
                    break;
                }

                case SettingData.DesignType.Black:
                {
                    //なし
                    break;
                }
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// The ending message label, which the console's end (017 App.EndSplash) scales and
        /// centres with the window's scale.
        /// </summary>
        public System.Windows.Forms.Label Message
        {
            get
            {
                return this.lblEndingMessage;
            }
            set
            {
                // Replaces only the field reference; the label already held in Controls stays on
                // screen, and the new label is not added to the form.
                this.lblEndingMessage = value;
            }
        }

        #endregion
    }
}
