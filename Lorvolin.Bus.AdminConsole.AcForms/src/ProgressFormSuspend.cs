/*
 * Shows the shared progress dialog with a Suspend button that the running job can turn on or off
 * and that reports clicks back to its caller. A worker thread calls SetPropertyOfBtnSuspend, which
 * moves the call onto the UI thread and sets IsActiveSuspendBtn. That property either enables the
 * button or disables it and lays a gray label of the same text over it. A click, whether on the
 * button or on the label while the button is enabled, sets IsClickedSuspendBtn and fires
 * formCanceledCallback without closing the form. On close, the owner form is re-enabled before
 * formClosedCallback runs.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// 進捗ダイアログを表示するクラス
    /// </summary>
    public class ProgressFormSuspend : ProgressForm, IProgressForm
    {
        // ボタンの状態
        private Boolean m_isActiveSuspendBtn = false;
        // ボタンを押したか否か
        private Boolean m_isClickedSuspendBtn = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSuspend;
        private System.Windows.Forms.Label lblSuspend;

        /// <summary>
        /// Suspendボタンの状態プロパティ
        /// </summary>
        public bool IsActiveSuspendBtn
        {
            get
            {
                return m_isActiveSuspendBtn;
            }
            // Both states keep the button and its overlay label in step, so only one of them looks
            // active at a time.
            set
            {
               m_isActiveSuspendBtn = value;
               if (m_isActiveSuspendBtn)
               {
                   // ボタン有効
                   btnSuspend.Enabled = true;
                   if (lblSuspend.Visible)
                   {
                       lblSuspend.Visible = false;
                   }
               }
               else
               {
                   // ボタンを無効
                   btnSuspend.Enabled = false;
                   // The label is brought to the front in InitializeComponent and sits inside the
                   // button's bounds: button x 268–368, y 152–188, label x 278–358, y 160–180.
                   // Shown, it covers the disabled button's caption with gray text.
                   if (!lblSuspend.Visible)
                   {
                       lblSuspend.Visible = true;
                   }
                   lblSuspend.ForeColor = Color.Gray;
               }
            }
        }

        /// <summary>
        /// Suspendボタンをクリックしたか否かを表すプロパティ
        /// </summary>
        public bool IsClickedSuspendBtn
        {
            get { return m_isClickedSuspendBtn; }
        }

        /// <summary>
        /// コンストラクタ(ダミー)
        /// </summary>
        public ProgressFormSuspend()
        {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="formStyle">フォーム表示スタイル</param>
        /// <param name="owner">親のウィンドウハンドル</param>
        public ProgressFormSuspend(CmnDefine.ProgressFormStyle formStyle, CmnMainForm owner)
            : base(formStyle, owner)
        {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="formStyle">フォーム表示スタイル</param>
        /// <param name="owner">親のフォーム</param>
        /// <param name="thread">スレッド</param>
        /// <param name="threadParm">スレッドに渡すパラメータ</param>
        public ProgressFormSuspend(CmnDefine.ProgressFormStyle formStyle, CmnMainForm owner, Thread thread, object threadParm)
            : base(formStyle, owner, thread, threadParm)
        {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="formStyle">フォーム表示スタイル</param>
        /// <param name="thread">スレッド</param>
        /// <param name="threadParm">スレッドに渡すパラメータ</param>
        public ProgressFormSuspend(CmnDefine.ProgressFormStyle formStyle, Thread thread, object threadParm)
            : base(formStyle, thread, threadParm)
        {
        }
        /// <summary>
        /// Suspendボタンの有効/無効を制御するためのデリゲート宣言
        /// </summary>
        /// <param name="flag">フラグ</param>
        private delegate void delegateSetPropertyOfBtnSuspend(bool flag);
        /// <summary>
        /// Suspendボタンの有効/無効を制御するメソッド
        /// </summary>
        /// <param name="flag">フラグ</param>
        public void SetPropertyOfBtnSuspend(bool flag)
        {
            // Worker threads may call this, so the call is re-posted through Invoke. Invoke blocks
            // until the UI thread has run it, and the early return stops the caller's thread from
            // touching the controls.
            if (InvokeRequired)
            {
                Invoke(new delegateSetPropertyOfBtnSuspend(SetPropertyOfBtnSuspend), new object[] { flag });
                return;
            }
            if (flag)
            {
                // 有効
                IsActiveSuspendBtn = true;
            }
            else
            {
                // 無効
                IsActiveSuspendBtn = false;
            }
        }

        /// <summary>
        /// 画面初期化処理
        /// </summary>
        protected override void Init()
        {
            base.Init();
            // InitializeComponent sets the placeholder caption "suspend", so the dictionary words
            // must be assigned after it or they would be overwritten.
            InitializeComponent();
            this.btnSuspend.Text = GetWord((int)eWordID.lblBtnCancel);
            // The button and label share the same word ID, so the disabled overlay reads the same
            // as the button.
            this.lblSuspend.Text = GetWord((int)eWordID.lblBtnCancel);
        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">EventArgs</param>
        protected override void ProgressForm_Load(object sender, EventArgs e)
        {
            base.ProgressForm_Load(sender, e);
            // Extra5の場合、プログレスバーを非表示にし、ダイアログの高さを小さくする
            if (CmnDefine.ProgressFormStyle.Extra5 == FormStyle)
            {
                // Every control below the bar, and the form itself, moves up by the bar's height.
                // With a 20-pixel bar, the button moves from y 152 to 132 and the label from 160
                // to 140.
                ProgressBarCtrl.Visible = false;
                // 回転ゲージの位置をプログレスバーの高さ分上へ移動
                pnlAnimation.Location = new Point(pnlAnimation.Location.X, pnlAnimation.Location.Y - ProgressBarCtrl.Height);
                // Suspendボタンの位置をプログレスバーの高さ分上へ移動
                btnSuspend.Location = new Point(btnSuspend.Location.X, btnSuspend.Location.Y - ProgressBarCtrl.Height);
                // Suspendラベルの位置をプログレスバーの高さ分上へ移動
                lblSuspend.Location = new Point(lblSuspend.Location.X, lblSuspend.Location.Y - ProgressBarCtrl.Height);
                // ダイアログの高さをプログレスバーの高さ分小さくする
                this.Height = this.Height - ProgressBarCtrl.Height;
            }
        }
        /// <summary>
        /// Suspendボタン押下
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnSuspend_Click(object sender, EventArgs e)
        {
            // The flag stays true once set. Callers polling IsClickedSuspendBtn see it even if no
            // callback is registered.
            m_isClickedSuspendBtn = true;
            if (formCanceledCallback != null)
            {
                // The form is not closed here, so DialogResult is whatever it currently holds;
                // deciding what to do is left to the callback.
                formCanceledCallback(DialogResult);
            }
        }

        /// <summary>
        /// フォームクローズ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">FormClosedEventArgs</param>
        private void ProgressFormSuspend_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The owner is re-enabled before the closed callback runs, so the callback can already
            // use it.
            if (Owner != null)
            {
                Owner.Enabled = true;
                Owner.Focus();
            }
            if (formClosedCallback != null)
            {
                formClosedCallback(DialogResult);
            }
        }

        /// <summary>
        /// Suspendラベルをクリックした場合のイベントハンドラ
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">EventArgs</param>
        private void lblSuspend_Click(object sender, EventArgs e)
        {
            // Guards against a label click running the suspend action while the button is
            // disabled.
            if (!btnSuspend.Enabled)
            {
                return;
            }

            btnSuspend_Click(sender, e);
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSuspend = new System.Windows.Forms.Button();
            this.lblSuspend = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // lblProgressText
            //
            this.lblProgressText.Font = new Font("Arial", 8F);
            //
            // ProgressBarCtrl
            //
            this.ProgressBarCtrl.Font = new Font("Arial", 8F);
            //
            // pnlAnimation
            //
            this.pnlAnimation.Font = new Font("Arial", 8F);
            //
            // btnSuspend
            //
            this.btnSuspend.BackColor = SystemColors.Control;
            this.btnSuspend.ForeColor = Color.Black;
            this.btnSuspend.Location = new Point(268, 152);
            this.btnSuspend.Name = "btnSuspend";
            this.btnSuspend.Size = new Size(100, 36);
            this.btnSuspend.TabIndex = 14;
            this.btnSuspend.Text = "suspend";
            this.btnSuspend.UseVisualStyleBackColor = false;
            this.btnSuspend.Click += new System.EventHandler(this.btnSuspend_Click);
            //
            // lblSuspend
            //
            this.lblSuspend.BackColor = SystemColors.Control;
            this.lblSuspend.Location = new Point(278, 160);
            this.lblSuspend.Margin = new Padding(0);
            this.lblSuspend.Name = "lblSuspend";
            this.lblSuspend.Size = new Size(80, 20);
            this.lblSuspend.TabIndex = 15;
            this.lblSuspend.Text = "suspend";
            this.lblSuspend.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSuspend.Click += new System.EventHandler(this.lblSuspend_Click);
            //
            // ProgressFormSuspend
            //
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(389, 206);
            this.Controls.Add(this.lblSuspend);
            this.Controls.Add(this.btnSuspend);
            this.Name = "ProgressFormSuspend";
            this.FormClosed += new FormClosedEventHandler(this.ProgressFormSuspend_FormClosed);
            this.Controls.SetChildIndex(this.btnSuspend, 0);
            this.Controls.SetChildIndex(this.pnlAnimation, 0);
            this.Controls.SetChildIndex(this.ProgressBarCtrl, 0);
            this.Controls.SetChildIndex(this.lblProgressText, 0);
            this.Controls.SetChildIndex(this.lblSuspend, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // ワードディクショナリID
        protected enum eWordID : int
        {
            Dummy = 0,
            // ボタンラベル:中止
            lblBtnCancel = 110200041,
        }
    }
}
