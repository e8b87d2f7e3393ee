/*
 * Shows a borderless splash whose background pulses between its starting colour and RGB
 * 192,192,192 until the form is closed. Load records the starting colour, works out a per-channel
 * step and starts a timer. Each Elapsed tick is marshalled to the UI thread, where it steps the
 * three channels, clamps each one between its starting value and 192, and paints the colour. When
 * either end is reached, the tick reverses the steps. FormClosing stops the timer, and Dispose
 * stops and releases it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 子プロセススプラッシュフォーム
    /// </summary>
    public class ChildProcessSplashForm_4K : Form
    {
        /// <summary>RGBの最大値</summary>
        private const int MAX_RGB = 192;
        /// <summary>ダイアログ表示時間</summary>
        private const int TOTAL_MS = (33 * 91);
        /// <summary>タイマ周期</summary>
        private const int INTERVAL = 33;

        /// <summary> 子プロセススプラッシュフォーム リソースマネージャ</summary>
        private System.Resources.ResourceManager LocRM = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(LogOnForm).Assembly);

        #region フィールド変数
        /// <summary>子プロセススプラッシュフォームのRGB値</summary>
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
        /// <summary>タイマー</summary>
        private System.Timers.Timer tmrChildStart;
        /// <summary>デザイナー変数</summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region デザイン変数
        /// <summary>ユーザーメッセージの表示</summary>
        private System.Windows.Forms.Label lblEndingMessage;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ChildProcessSplashForm_4K()
        {
            this.InitializeComponent();
            // Centres the form on the primary screen using the Size left by InitializeComponent,
            // so this line must follow that call.
            this.Location = MaintenanceData.Instance.CalculatesPrimaryCenterPositionOfForm(Size);
            // デザインによって画像、背景色を変更する
            this.ChageDesigner();
        }
        #endregion

        #region フォームイベントハンドル
        /// <summary>
        /// Loadイベントハンドル
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ChildProcessSplashForm_Load(object sender, EventArgs e)
        {
            // ダイアログの色を参照
            _orgBackColor = this.BackColor;
            // The running values are floats so the fractional steps (about 1.55 each) add up over
            // the ticks instead of being lost to byte rounding.
            _nowR = _orgBackColor.R;
            _nowG = _orgBackColor.G;
            _nowB = _orgBackColor.B;

            // 3003 / 33 is integer division, giving 91 ticks (about three seconds at 33 ms) for
            // one sweep from the start colour to 192.
            float WaitTime = (TOTAL_MS / INTERVAL);
            // With the designer colour 51,51,51, each step is (192 - 51) / 91 ≈ 1.549, so every
            // channel reaches 192 after about 91 ticks. A channel that starts at 192 gets a step
            // of 0.
            _incR = (MAX_RGB - this.BackColor.R) / WaitTime;
            _incG = (MAX_RGB - this.BackColor.G) / WaitTime;
            _incB = (MAX_RGB - this.BackColor.B) / WaitTime;

            this.tmrChildStart = new System.Timers.Timer();
            // Marshals Elapsed onto this form's UI thread through ISynchronizeInvoke, so the
            // handler can set BackColor directly.
            this.tmrChildStart.SynchronizingObject = this;
            this.tmrChildStart.Enabled = true;
            // AutoReset keeps the timer firing, so the pulse repeats until the timer is stopped on
            // closing.
            this.tmrChildStart.AutoReset = true;
            this.tmrChildStart.Interval = INTERVAL;
            this.tmrChildStart.Elapsed += new System.Timers.ElapsedEventHandler(this.tmrChildStart_Elapsed);
        }

        /// <summary>
        /// FormCloseイベントハンドル
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ChildProcessSplashForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops further ticks while the form closes. The timer object itself is released in
            // Dispose.
            if (this.tmrChildStart != null)
            {
                this.tmrChildStart.Stop();
            }
        }

        /// <summary>
        /// タイマーイベントハンドル
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void tmrChildStart_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Clamping each channel between its start value and 192 absorbs float rounding, so the
            // integer cast below lands exactly on an end value and the reversal test can match.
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

            // The cast truncates: for example, 51 + 1.549 = 52.549 paints as 52.
            int r = (int)this._nowR;
            int g = (int)this._nowG;
            int b = (int)this._nowB;
            this.BackColor = System.Drawing.Color.FromArgb(r, g, b);
            // When the painted colour equals either end, all three steps flip sign together, so
            // the next tick moves the colour back the other way and the pulse continues.
            if ((r == _orgBackColor.R && g == _orgBackColor.G && b == _orgBackColor.B)
                || (r == MAX_RGB && g == MAX_RGB && b == MAX_RGB))
            {
                this._incR = -this._incR;
                this._incG = -this._incG;
                this._incB = -this._incB;
            }
        }

        /// <summary>
        /// ODKUAリリース処理
        /// </summary>
        private void EndFunction()
        {
            Program.CloseLiveMonitor();
        }
        #endregion

        #region プロパティ
        #endregion

        #region メソッド
        /// <summary>
        /// Disposeメソッドオーバライド
        /// </summary>
        /// <param name="disposing">Disposeメソッド呼び出しフラグ</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The timer is not in components, so it is stopped and disposed separately here. The
            // field is then nulled, so a later FormClosing or Dispose call finds no timer.
            if (disposing && (this.tmrChildStart != null))
            {
                this.tmrChildStart.Stop();
                this.tmrChildStart.Dispose();
                this.tmrChildStart = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ変数の初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChildProcessSplashForm_4K));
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
    }
}
