/*
 * Shows a borderless splash form whose gray background pulses back and forth between its starting
 * color and RGB 192. The constructor builds the controls and positions the form. Load computes a
 * per-channel step and starts a 33 ms timer. Each tick moves the color one step and reverses
 * direction at either end, and FormClosing stops and releases the timer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 子プロセスのスプラッシュフォーム
    /// </summary>
    /// <remarks>
    /// 項番  01-34
    /// 版数  1.1
    /// 日付  2011/07/06
    /// 内容  新規作成
    /// </remarks>
    public class ChildProcessSplashForm : Form
    {
        /// <summary>
        /// RGB値の最大
        /// </summary>
        private const int MAX_RGB = 192;

        /// <summary>
        /// RGB値の変化を終了するために必要なミリ秒
        /// </summary>
        private const int TOTAL_MS = 1000 * 3 + 3;

        /// <summary>
        /// タイマ・インターバル
        /// </summary>
        private const int INTERVAL = 33;

        /// <summary>
        /// Color captured at Load; each channel's value here is the lower bound of the pulse.
        /// </summary>
        private Color _orgBackColor = new Color();
        /// <summary>
        /// Per-tick change for each channel; its sign flips whenever an end of the range is
        /// reached.
        /// </summary>
        private float _incR;
        private float _incG;
        private float _incB;
        /// <summary>
        /// Running values are kept as floats so fractional steps accumulate instead of being lost
        /// to integer truncation.
        /// </summary>
        private float _nowR;
        private float _nowG;
        private float _nowB;

        /// <summary>
        /// Created in Load and released in FormClosing, so it is null before Load and after
        /// closing.
        /// </summary>
        private System.Timers.Timer tmrChildStart = null;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblEndingMessage;

        /// <summary>
        /// リソースマネージャー
        /// </summary>
        ResourceManager LocRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(LogOnForm).Assembly);

        /// <summary>
        /// コンストラクター
        /// </summary>
        public ChildProcessSplashForm()
        {
            // Must run first, because the Size passed on the next line comes from the resources
            // applied here.
            this.InitializeComponent();

            this.Location = MaintenanceData.Instance.CalculatesPrimaryCenterPositionOfForm(this.Size);

            ChageDesigner();
        }
        /// <summary>
        /// 読込処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ChildProcessSplashForm_Load(object sender, EventArgs e)
        {
            _orgBackColor = this.BackColor;
            _nowR = _orgBackColor.R;
            _nowG = _orgBackColor.G;
            _nowB = _orgBackColor.B;
            // Integer division, 3003 / 33 = 91 ticks for one sweep, then converted to float.
            float cnt = TOTAL_MS / INTERVAL; //ループ回数
            // With the designer's start value of 51, the step is (192 - 51) / 91 ≈ 1.55 per tick.
            _incR = (MAX_RGB - this.BackColor.R) / cnt;
            _incG = (MAX_RGB - this.BackColor.G) / cnt;
            _incB = (MAX_RGB - this.BackColor.B) / cnt;

            tmrChildStart = new System.Timers.Timer();
            // Raises Elapsed on the form's UI thread, so the handler may set BackColor directly.
            tmrChildStart.SynchronizingObject = this;
            tmrChildStart.Enabled = true;
            tmrChildStart.AutoReset = true;
            tmrChildStart.Interval = INTERVAL;
            tmrChildStart.Elapsed += new System.Timers.ElapsedEventHandler(tmrChildStart_Elapsed);

        }

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ChildProcessSplashForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The null check turns a second pass through closing into a no-op.
            if (tmrChildStart != null)
            {
                tmrChildStart.Stop();
                tmrChildStart.Dispose();
                tmrChildStart = null;
            }
        }

        /// <summary>
        /// 経過時刻で背景色を変える
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void tmrChildStart_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Each channel is clamped between its original value and MAX_RGB, so float drift
            // cannot overshoot either end.
            _nowR += _incR;
            if (_nowR > MAX_RGB)
            {
                _nowR = MAX_RGB;
            }
            else if (_nowR < _orgBackColor.R)
            {
                _nowR = _orgBackColor.R;
            }
            _nowG += _incG;
            if (_nowG > MAX_RGB)
            {
                _nowG = MAX_RGB;
            }
            else if (_nowG < _orgBackColor.G)
            {
                _nowG = _orgBackColor.G;
            }
            _nowB += _incB;
            if (_nowB > MAX_RGB)
            {
                _nowB = MAX_RGB;
            }
            else if (_nowB < _orgBackColor.B)
            {
                _nowB = _orgBackColor.B;
            }
            // Truncates toward zero; a sweep from 51 can reach 191.99 and give 191, and the next
            // tick then clamps to 192.
            int r = (int)_nowR;
            int g = (int)_nowG;
            int b = (int)_nowB;

            this.BackColor = Color.FromArgb(r, g, b);
            
            // Compares the truncated values, so the direction flips only when all three channels
            // sit exactly on one end. Negating the increments gives a sweep of about 91 ticks,
            // roughly three seconds, each way.
            if ((r == _orgBackColor.R && g == _orgBackColor.G && b == _orgBackColor.B) ||
                (r == MAX_RGB && g == MAX_RGB && b == MAX_RGB))
            {
                _incR = -_incR;
                _incG = -_incG;
                _incB = -_incB;
            }
        }

        /// <summary>
        /// リソース破棄処理
        /// </summary>
        /// 内容  新規作成
        private void EndFunction()
        {
            //ライブモニターを閉じる
            Program.CloseLiveMonitor();
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal, not from a finalizer; the base
            // form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネント設定メソッド
        /// </summary>
        /// <remarks>
        /// 項番  1.0
        /// 日付  2007/04/13
        /// 版数  01-34
        /// 作成  機能
        /// 内容  [新規作成]コンポーネント設定
        /// </remarks>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChildProcessSplashForm));
            this.lblEndingMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblEndingMessage
            // 
            resources.ApplyResources(this.lblEndingMessage, "lblEndingMessage");
            this.lblEndingMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblEndingMessage.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblEndingMessage.Name = "lblEndingMessage";
            // 
            // ChildProcessSplashForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.lblEndingMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChildProcessSplashForm";
            this.Load += new System.EventHandler(this.ChildProcessSplashForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChildProcessSplashForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region ChageDesigner
        /// <summary>
        /// Designの変更
        /// </summary>
        private void ChageDesigner()
        {
            switch (SettingData.Instance.Design)
            {
                case SettingData.DesignType.Blue:
                    break;
                case SettingData.DesignType.Silver:
                    break;
                case SettingData.DesignType.Black:
                    break;
            }

        }
        #endregion ChageDesigner

    }
}
