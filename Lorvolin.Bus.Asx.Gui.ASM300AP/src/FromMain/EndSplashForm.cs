/*
 * Borderless shutdown splash that runs the logoff work on a background delegate while its
 * background color pulses. Load starts EndFunction asynchronously and starts a timer. Each tick
 * moves the color between the starting color and gray 192, and the tick closes the form once the
 * async result reports completion. FormClosing then blocks until that work has finished, so the
 * form cannot finish closing while AfterLogOff is still running. The timer, the async result and
 * the color fields are used on the UI thread; only EndFunction runs elsewhere.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Threading;
using System.Windows;

using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    public class EndSplashForm : System.Windows.Forms.Form
    {
        private delegate void EndFunctionDelegate();
        private Lorvolin.Bus.Asx.Logic.AsDB.AsLogicMain _asLogicMain;
        private IAsyncResult _asyncResult;

        Color _orgBackColor;  // このフォームの背景色(元の色)
        float _incR, _incG, _incB;// 背景色 タイマ1回あたりの変化量
        float _nowR, _nowG, _nowB;// 背景色 現在値
        const int MAX_RGB = 192;// 背景色 最大値

        /// <summary>
        /// 91 intervals of 33 ms, so one sweep from the start color to 192 takes about 3 s; Load
        /// divides the two constants to get exactly 91 steps.
        /// </summary>
        const int TOTAL_MS = 33 * 91;	// 背景色 遷移にかかる時間 [ms]
        const int INTERVAL = 33;		// タイマ 間隔 [ms]
        System.ComponentModel.IContainer components;
        System.Windows.Forms.Timer tmrEnd;
        System.Windows.Forms.Label lblEndingMessage;

        public EndSplashForm()
        {
            InitializeComponent();
            int height = Screen.PrimaryScreen.Bounds.Height;
            int width = Screen.PrimaryScreen.Bounds.Width;
            // Puts the form's top-left corner, not its center, at the middle of the primary
            // screen. This constructor leaves _asLogicMain null, so EndFunction skips AfterLogOff.
            this.Location = new System.Drawing.Point(width / 2, height / 2);
        }

        /// <summary>
        /// Does not set Location the way the parameterless constructor does.
        /// </summary>
        public EndSplashForm(Lorvolin.Bus.Asx.Logic.AsDB.AsLogicMain asLogicMain)
        {
            InitializeComponent();
            _asLogicMain = asLogicMain;
        }

        /// <summary>
        /// 終了処理タスクを開始し、終了表示完了タイマを開始します。
        /// </summary>
        private void EndSplashForm_Load(object sender, EventArgs e)
        {
            _orgBackColor = this.BackColor;
            _nowR = _orgBackColor.R;
            _nowG = _orgBackColor.G;
            _nowB = _orgBackColor.B;

            // タイマの遷移回数 = 遷移にかかる時間(ミリ秒) / タイマ間隔(ミリ秒)
            const float TIME1COUNT = (TOTAL_MS / INTERVAL);
            // Example: with the starting color of 51,51,51 set in InitializeComponent, each
            // channel gains (192 - 51) / 91 ≈ 1.55 per tick.
            float cnt = TIME1COUNT;

            // (aim-org)/cnt = inc
            _incR = (MAX_RGB - this.BackColor.R) / cnt;
            _incG = (MAX_RGB - this.BackColor.G) / cnt;
            _incB = (MAX_RGB - this.BackColor.B) / cnt;

            // 終了処理を非同期で開始する
            _asyncResult = new EndFunctionDelegate(EndFunction).BeginInvoke(null, null);

            // Overrides the 300 ms set in InitializeComponent. The timer starts only after the
            // background work has been queued, so the first tick already sees _asyncResult set.
            tmrEnd.Interval = INTERVAL;
            tmrEnd.Start();
        }

        /// <summary>
        /// フォーム閉鎖直前で終了処理タスクの完了を待機します。
        /// </summary>
        private void EndSplashForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The wait runs on the UI thread, so the form stays frozen until EndFunction returns.
            // The handle is closed after the wait because the async result is not used again.
            if (_asyncResult != null)
            {
                _asyncResult.AsyncWaitHandle.WaitOne();
                _asyncResult.AsyncWaitHandle.Close();
            }
        }


        /// <summary>
        /// Each channel moves by its increment and is clamped between its original value and
        /// MAX_RGB (when the original is at most 192), so float drift cannot push it past either
        /// end.
        /// </summary>
        private void tmrEnd_Tick(object sender, EventArgs e)
        {
            _nowR += _incR;			// 背景色 R
            if (MAX_RGB < _nowR)
            {
                _nowR = MAX_RGB;
            }
            else if (_nowR < _orgBackColor.R)
            {
                _nowR = _orgBackColor.R;
            }

            _nowG += _incG;			// 背景色 G
            if (MAX_RGB < _nowG)
            {
                _nowG = MAX_RGB;
            }
            else if (_nowG < _orgBackColor.G)
            {
                _nowG = _orgBackColor.G;
            }

            _nowB += _incB;			// 背景色 B
            if (MAX_RGB < _nowB)
            {
                _nowB = MAX_RGB;
            }
            else if (_nowB < _orgBackColor.B)
            {
                _nowB = _orgBackColor.B;
            }

            // Truncation, not rounding: a channel at 191.9 shows as 191 and does not yet count as
            // having reached MAX_RGB.
            int r = (int)_nowR;
            int g = (int)_nowG;
            int b = (int)_nowB;

            this.BackColor = Color.FromArgb(r, g, b);


            // Both tests compare all three channels, so the direction flips only when every
            // channel sits at the same end; the clamps hold any channel that gets there first
            // until the others catch up.
            if ((r == _orgBackColor.R && g == _orgBackColor.G && b == _orgBackColor.B) ||
                (r == MAX_RGB && g == MAX_RGB && b == MAX_RGB))
            {
                // 背景色が元の色または最大値に達したら、進行方向を逆にする
                _incR = -_incR;
                _incG = -_incG;
                _incB = -_incB;

                // 終了処理タスクが無ければこのフォームを閉じる
                if (_asyncResult == null)
                {
                    this.Close();
                }
            }
            // Checked on every tick regardless of the sweep position, so the form closes as soon
            // as EndFunction completes, even mid-sweep. FormClosing then returns at once because
            // the wait handle is already signaled.
            if (_asyncResult != null)
            {
                // 終了処理が終了していれば、表示回数にかかわらずこのフォームを閉じる
                if (_asyncResult.IsCompleted)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread through BeginInvoke, so it must not touch the form's
        /// controls. CheckLiveIP always runs; AfterLogOff runs only when the form was built with an
        /// AsLogicMain.
        /// </summary>
        private void EndFunction()
        {
            App.CheckLiveIP();

            if (_asLogicMain != null)
            {
                _asLogicMain.AfterLogOff();
            }
        }

        /// <summary>
        /// The setter only replaces the field. It neither adds the new label to Controls nor
        /// removes the one on screen, so changing the visible text should go through the getter.
        /// </summary>
        public System.Windows.Forms.Label Message
        {
            get
            {
                return this.lblEndingMessage;
            }
            set
            {
                this.lblEndingMessage = value;
            }
        }


        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Starts the form at RGB 51,51,51 with no border or control box, then loads the remaining
        /// settings from resources. The timer is owned by components, so Dispose releases it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EndSplashForm));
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
        #endregion
    }
}
