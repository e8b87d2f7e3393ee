/*
 * Shows a borderless closing splash while shutdown work runs on a thread-pool thread, and closes
 * itself once that work completes. Load records the starting background and works out per-channel
 * steps. It then starts EndFunction through the delegate's BeginInvoke and starts a WinForms
 * timer. The timer's Tick, on the UI thread, pulses the background between the start colour and
 * 192,192,192 and checks the async result. When the result reports completion, Tick calls Close.
 * FormClosing then waits on the result's handle, so the form does not finish closing before
 * EndFunction returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Lorvolin.Bus.Asx.Logic.AsDB;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 終了時スプラッシュフォーム
    /// </summary>
    public class EndSplashForm_4K : Form
    {
        #region 定数
        /// <summary>RGBの最大値</summary>
        private const int MAX_RGB = 192;
        /// <summary>ダイアログ表示時間</summary>
        private const int TOTAL_MS = (33 * 91);
        /// <summary>タイマ周期</summary>
        private const int INTERVAL = 33;
        #endregion

        #region フィールド変数
        /// <summary>ロジック通知クラス</summary>
        private AsLogicMain _asLogicMain;
        /// <summary>非同期インターフェース</summary>
        private IAsyncResult _asyncResult;
        /// <summary>終了時スプラッシュのRGB値</summary>
        private Color _orgBackColor;
        /// <summary>R値の変更幅</summary>
        private float _incR;
        /// <summary>G値の変更幅</summary>
        private float _incG;
        /// <summary>B値の変更幅</summary>
        private float _incB;
        /// <summary>R値</summary>
        private float _nowR;
        /// <summary>G値</summary>
        private float _nowG;
        /// <summary>B値</summary>
        private float _nowB;
        #endregion

        #region タイマオブジェクト
        /// <summary>デザイナ変数</summary>
        private System.ComponentModel.IContainer components;
        /// <summary>タイマ</summary>
        private System.Windows.Forms.Timer tmrEnd;
        #endregion

        #region デザイン変数
        /// <summary>ユーザーメッセージの表示</summary>
        private System.Windows.Forms.Label lblEndingMessage;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EndSplashForm_4K()
        {
            this.InitializeComponent();
            // Centres the form using the Size set by InitializeComponent. With this constructor
            // _asLogicMain stays null, so EndFunction only releases the live monitor.
            this.Location = MaintenanceData.Instance.CalculatesPrimaryCenterPositionOfForm(Size);
            // デザインによって画像、背景色を変更する
            this.ChageDesigner();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="asLogicMain">ロジック終了用オブジェクト</param>
        public EndSplashForm_4K(AsLogicMain asLogicMain)
        {
            this.InitializeComponent();
            // デザインによって画像、背景色を変更する
            this.ChageDesigner();

            // After centring, the constructor stores the logic object. Only EndFunction reads it,
            // and EndFunction is started in Load, so the object is in place before it is used.
            this.Location = MaintenanceData.Instance.CalculatesPrimaryCenterPositionOfForm(Size);

            // オブジェクトの関連づけ
            this._asLogicMain = asLogicMain;
        }
        #endregion

        #region フォームイベントハンドル
        /// <summary>
        /// Loadイベントハンドル
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void EndSplashForm_Load(object sender, EventArgs e)
        {
            // ダイアログの色を参照
            _orgBackColor = this.BackColor;
            _nowR = _orgBackColor.R;
            _nowG = _orgBackColor.G;
            _nowB = _orgBackColor.B;

            // 3003 / 33 gives 91 ticks of 33 ms per sweep. With the designer colour 51,51,51, each
            // step is 141 / 91 ≈ 1.549.
            float WaitTime = (TOTAL_MS / INTERVAL);
            _incR = (MAX_RGB - this.BackColor.R) / WaitTime;
            _incG = (MAX_RGB - this.BackColor.G) / WaitTime;
            _incB = (MAX_RGB - this.BackColor.B) / WaitTime;

            // 別スレッドで終了処理
            this._asyncResult = new EndFunctionDelegate(EndFunction).BeginInvoke(null, null);
            // EndFunction has already been started, so the shutdown work and the pulse run at the
            // same time. Setting the interval here replaces the designer's 300 ms before the first
            // Tick.
            this.tmrEnd.Interval = INTERVAL;
            this.tmrEnd.Start();
        }

        /// <summary>
        /// FormCloseイベントハンドル
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void EndSplashForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // WaitOne blocks the UI thread until EndFunction has returned, so closing by any route
            // waits for the shutdown work. On the normal path Tick closes only after IsCompleted,
            // so the wait returns at once. Closing the handle afterward releases it.
            if (this._asyncResult != null)
            {
                this._asyncResult.AsyncWaitHandle.WaitOne();
                this._asyncResult.AsyncWaitHandle.Close();
            }
        }

        /// <summary>
        /// タイマーイベントハンドル
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void tmrEnd_Tick(object sender, EventArgs e)
        {
            // Each channel is clamped between its start value and 192 so float rounding cannot
            // overshoot. The integer cast then lands exactly on an end value for the reversal
            // test.
            _nowR += this._incR;
            if (_nowR > (float)MAX_RGB)
            {
                _nowR = MAX_RGB;
            }
            else if (_nowR < _orgBackColor.R)
            {
                _nowR = _orgBackColor.R;
            }

            _nowG += this._incG;
            if (_nowG > MAX_RGB)
            {
                _nowG = MAX_RGB;
            }
            else if (_nowG < _orgBackColor.G)
            {
                _nowG = _orgBackColor.G;
            }

            _nowB += this._incB;
            if (_nowB > MAX_RGB)
            {
                _nowB = MAX_RGB;
            }
            else if (_nowB < _orgBackColor.B)
            {
                _nowB = _orgBackColor.B;
            }

            int r = (int)this._nowR;
            int g = (int)this._nowG;
            int b = (int)this._nowB;
            this.BackColor = System.Drawing.Color.FromArgb(r, g, b);
            // At either end all three steps flip sign together, so the colour sweeps back instead
            // of stopping there.
            if ((r == _orgBackColor.R && g == _orgBackColor.G && b == _orgBackColor.B)
                || (r == MAX_RGB && g == MAX_RGB && b == MAX_RGB))
            {
                this._incR = -this._incR;
                this._incG = -this._incG;
                this._incB = -this._incB;

                // With no tracked async work, the form closes at the first end it reaches, about
                // 91 ticks after Load, or on the first tick if every step is 0. The completion
                // check below runs on every tick regardless of the pulse position. This lets the
                // splash close within about one 33 ms tick of EndFunction returning, possibly
                // mid-sweep.
                if (this._asyncResult == null)
                {
                    // 非同期処理がない場合・スプラッシュを非表示にする
                    this.Close();
                }
            }
            // 終了処理もしくはメッセージ表示が終了していたら
            if (this._asyncResult != null && this._asyncResult.IsCompleted)
            {
                // スプラッシュを非表示にする
                this.Close();
            }
        }

        /// <summary>
        /// ODKUAリリース処理
        /// </summary>
        private void EndFunction()
        {
            // Runs on a thread-pool thread, not the UI thread. The live monitor is always
            // released. Log-off, the maintenance-data write and Uninitialize run in that order,
            // and only when a logic object was passed in.
            Program.CloseLiveMonitor();

            if (this._asLogicMain != null)
            {
                // ログオフ処理 - ロジック機能
                this._asLogicMain.AfterLogOff();

                MaintenanceData.Instance.WriteMaintenanceData();

                this._asLogicMain.Uninitialize();
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// Disposeメソッドオーバライド
        /// </summary>
        /// <param name="disposing">Disposeメソッド呼び出しフラグ</param>
        protected override void Dispose(bool disposing)
        {
            // tmrEnd was created with components as its container, so disposing components also
            // disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ変数の初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EndSplashForm_4K));
            this.tmrEnd = new System.Windows.Forms.Timer(this.components);
            this.lblEndingMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tmrEnd
            // 
            this.tmrEnd.Interval = 300;
            this.tmrEnd.Tick += new System.EventHandler(this.tmrEnd_Tick);
            // 
            // lblEndingMessage
            // 
            resources.ApplyResources(this.lblEndingMessage, "lblEndingMessage");
            this.lblEndingMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblEndingMessage.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblEndingMessage.Name = "lblEndingMessage";
            // 
            // EndSplashForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.lblEndingMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EndSplashForm";
            this.Load += new System.EventHandler(this.EndSplashForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EndSplashForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// デザインによって画像、色を変更する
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
        #endregion

        #region デリゲート
        /// <summary>
        /// 解放非同期デリゲート
        /// </summary>
        private delegate void EndFunctionDelegate();
        #endregion
    }
}
