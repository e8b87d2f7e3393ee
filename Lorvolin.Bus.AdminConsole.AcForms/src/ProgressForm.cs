/*
 * Shows a progress dialog with a percentage bar, a message label and an animated image while an
 * optional worker thread, started when the form loads, does the work. Most public setters first
 * check InvokeRequired and re-enter themselves on the UI thread through a private delegate, and
 * reads and writes of the bar value are also wrapped in a named mutex. The owner form is disabled
 * from Load until FormClosed. A system close command becomes a cancel unless closing has been
 * enabled, and an owning CmnMainForm is asked through ClosingProgressForm before the form closes.
 * The IProgressForm device and control members do nothing here, so derived forms can fill them in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;   //g-A3-2-20090526-01 複数の対象装置に対するシステム管理機能対応

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public class ProgressForm : CmnForm, IProgressForm
    {
        /// <summary>
        /// Win32 message and command values for the window-menu close command, checked in WndProc.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_CLOSE = 0xF060;

        /// <summary>
        /// A named mutex is shared by everything that opens the same name, including other
        /// instances of this form and other processes. DataLock waits on it and releases it on the
        /// UI thread, because a Mutex must be released by the thread that acquired it.
        /// </summary>
        protected Mutex DataLockMutex = new Mutex(false, "SYSTEMADMIN_PROGRESS_FORM_DATA_LOCK_MUTEX");

        /// <summary>
        /// Set only by the constructors; Load checks it for Extra4 to hide the bar, and the
        /// parameterless constructor leaves it at the enum's default value.
        /// </summary>
        protected CmnDefine.ProgressFormStyle m_formStyle;
        public CmnDefine.ProgressFormStyle FormStyle
        {
            get { return m_formStyle; }
        }

        /// <summary>
        /// The worker thread and its optional argument are started once, in Load. A non-null
        /// argument is passed to Start, so in that case the thread must have been built with a
        /// parameterized start.
        /// </summary>
        private Thread m_Thread;
        private object m_ThreadParm;
        /// <summary>
        /// Set only when the owner passed to a constructor implements IAppState; DoCancel forwards
        /// cancellation to it.
        /// </summary>
        private IAppState m_IAppState;

        /// <summary>
        /// Stays zero until SetTimerForceProgressPercent sets it, so timer ticks change nothing
        /// before then; a value of 5 adds 5 points on each tick.
        /// </summary>
        private int m_nForceEachPercent;    //時間が来たらここで指定したパーセントだけ加算

        /// <summary>
        /// False by default, so a system close command is turned into DoCancel until
        /// EnableCloseForm(true) is called.
        /// </summary>
        protected bool m_bEnableClose;
        /// <summary>
        /// FormClosed calls this with the final DialogResult, once it has been set through
        /// SetNoticeClosedFormCallback.
        /// </summary>
        protected CmnMainForm.DelegateNoticeClosedForm formClosedCallback;
        protected CmnMainForm.DelegateNoticeCanceledForm formCanceledCallback;

        /// <summary>
        /// Set by DoCancel and read in FormClosing, where it makes the form report Cancel instead
        /// of OK to the owner.
        /// </summary>
        private bool m_bCancel;
        private bool m_bEnableNoticeClosingForm = true;   //Closing時、CmnMainForm.ClosingProgressFormを呼び出すか否かを設定(g-A3-2-20090623-02 Extra2対応)

        /// <summary>
        /// Load replaces this with the built-in resource, so an image set through
        /// SetProgressAnimation before Load is not kept.
        /// </summary>
        private Bitmap m_animatedImage = null;  //g-A3-2-20090528-01
        /// <summary>
        /// Controls both the frame-change invalidation and the drawing in the panel's Paint
        /// handler; when false, the panel shows its BackgroundImage instead.
        /// </summary>
        private bool m_bEnableAnimation;    //アニメーションさせるか否かを指示する

        private IContainer components;
        public Label lblProgressText;
        protected ProgressBar ProgressBarCtrl;
        protected Panel pnlAnimation;

        /// <summary>
        /// ProgressFormコンストラクタ
        /// </summary>
        public ProgressForm()
        {
            this.Init();
        }

        /// <summary>
        /// ProgressFormコンストラクタ
        /// </summary>
        /// <param name="formStyle">スタイル</param>
        public ProgressForm(CmnDefine.ProgressFormStyle formStyle)
        {
            m_formStyle = formStyle;
            this.Init();
        }

        /// <summary>
        /// ProgressFormコンストラクタ
        /// </summary>
        /// <param name="formStyle">スタイル</param>
        /// <param name="owner"></param>            
        public ProgressForm(CmnDefine.ProgressFormStyle formStyle, CmnMainForm owner)
            : this(formStyle)
        {
            // Owner and m_IAppState are set after the chained constructor has run, because Init
            // clears m_IAppState and would otherwise lose the cancel target.
            this.Owner = owner;
            m_IAppState = owner as IAppState;
        }

        /// <summary>
        /// ProgressFormコンストラクタ
        /// </summary>
        /// <param name="formStyle">スタイル</param>
        /// <param name="owner"></param>     
        /// <param name="thread">ビジー時の動作スレッド/param>
        /// <param name="threadParm">スレッドに渡すパラメータ></param>
        public ProgressForm(CmnDefine.ProgressFormStyle formStyle, CmnMainForm owner, Thread thread, object threadParm)
            : this(formStyle, owner)
        {
            // The same ordering applies here: Init has already reset the thread fields, so they
            // are assigned afterwards.
            m_Thread = thread;
            m_ThreadParm = threadParm;
        }

        /// <summary>
        /// ProgressFormコンストラクタ
        /// </summary>
        /// <param name="formStyle">スタイル</param>
        /// <param name="thread">ビジー時の動作スレッド/param>
        /// <param name="threadParm">スレッドに渡すパラメータ></param>
        public ProgressForm(CmnDefine.ProgressFormStyle formStyle, Thread thread, object threadParm)
            : this()
        {
            // this() runs Init, which clears the thread fields, so the style, thread and argument
            // are set after it.
            m_formStyle = formStyle;
            m_Thread = thread;
            m_ThreadParm = threadParm;
        }

        /// <summary>
        /// フォームの初期化
        /// </summary>
        protected virtual void Init()
        {
            // The designer code leaves the bar at Maximum 50 and Value 50; the lines below reset
            // it to 0 of 100 so the bar reads as a percentage.
            this.InitializeComponent();

            //プログレスバーの初期化
            ProgressBarCtrl.Value = 0;
            ProgressBarCtrl.Maximum = 100;

            //他の初期化
            m_Thread = null;
            m_ThreadParm = null;
            m_IAppState = null;
            //g-A3-2-20090526-01
            //一定時間毎にパーセント表示を増やしていくときに使用するタイマー設定
            //タイマーはProgressFormで定義されているのでここで値を設定
            this.m_WatchTimer.Interval = 3000;    //3秒後
        }

        /// <summary>
        /// フォーム内共有リソースへのアクセスを同期化
        /// </summary>
        /// <param name="bLock">true:ロック、false:アンロック</param>
        protected void DataLock(bool bLock)
        {
            if (DataLockMutex == null)
            {
                return;
            }

            if (bLock == true)
            {
                // WaitOne blocks until no other thread or process holds the named mutex; each lock
                // taken in this class is paired with an unlock in the same method.
                DataLockMutex.WaitOne();
            }
            else
            {
                DataLockMutex.ReleaseMutex();
            }
        }

        public void SetThread(Thread trd, object trdParm)
        {
            //必要か否かを確認
            if (this.InvokeRequired == true)
            {
                // Invoke is synchronous: the caller waits until the UI thread has run this method
                // again with the same arguments, then returns here without doing the work a second
                // time.
                this.Invoke(new SetThreadDelegate(SetThread), new object[] { trd, trdParm });
                return;
            }

            m_Thread = trd;
            m_ThreadParm = trdParm;
        }

        /// <summary>
        /// フォームのTitle文字列を設定する
        /// </summary>
        /// <param name="strTitle">設定する文字列</param>
        public void SetTitle(string strTitle)
        {
            if (strTitle == null)
            {
                return;
            }

            //必要か否かを確認
            if (this.InvokeRequired == true)
            {
                this.Invoke(new SetTitleDelegate(SetTitle), new object[] { strTitle });
                return;
            }

            //Titleバーの文字列をstrTitleにする
            this.Text = strTitle;
            // Invalidate followed by Update paints the change at once instead of waiting for the
            // next idle paint.
            this.Invalidate();  //再描画
            this.Update();      //再描画
        }

        /// <summary>
        /// プログレスバーのテキスト部分に任意の文字列を設定する
        /// </summary>
        /// <param name="strMsgText">設定する文字列</param>
        public void SetMsgText(string strMsgText)
        {
            if (strMsgText == null)
            {
                return;
            }

            //必要か否かを確認
            if (this.InvokeRequired == true)
            {
                this.Invoke(new SetMsgTextDelegate(SetMsgText),
                    new object[] { strMsgText });
                return;
            }

            //テキスト部分の文字列をstrMsgTextにする
            lblProgressText.Text = strMsgText;
            this.Invalidate();  //再描画
            this.Update();      //再描画
        }

        /// <summary>
        /// プログレスバーの現在の進捗度を指定したパーセント値に設定する
        /// </summary>
        /// <param name="nNewPos">設定する進捗度（パーセント）</param>
        public void SetProgressBarPos(int nNewPos)
        {
            //必要か否かを確認
            if (this.InvokeRequired == true)
            {
                this.Invoke(new SetProgressBarPosDelegate(SetProgressBarPos),
                    new object[] { nNewPos });
                return;
            }

            DataLock(true);

            // Only the upper bound is clamped. With Maximum 100, a value of 130 is shown as 100,
            // while a value below Minimum is passed to the bar unchanged.
            if (nNewPos > ProgressBarCtrl.Maximum)
            {
                ProgressBarCtrl.Value = ProgressBarCtrl.Maximum;
            }
            else
            {
                ProgressBarCtrl.Value = nNewPos;
            }
            this.Invalidate();  //再描画
            this.Update();      //再描画

            DataLock(false);
        }

        /// <summary>
        /// プログレスバーの範囲を指定する
        /// </summary>
        /// <param name="nMin">設定する進捗度（パーセント）の最小値</param>
        /// <param name="nMax">設定する進捗度（パーセント）に最大値</param>
        public void SetProgressBarRange(int nMin, int nMax)
        {
            //必要か否かを確認
            if (this.InvokeRequired == true)
            {
                this.Invoke(new SetProgressBarRangeDelegate(SetProgressBarRange),
                    new object[] { nMin, nMax });
                return;
            }

            DataLock(true);

            // The new range changes what SetProgressBarPos and IncrementPercent clamp to; a range
            // of 0 to 200, for example, makes a value of 100 show the bar half full.
            ProgressBarCtrl.Minimum = nMin;
            ProgressBarCtrl.Maximum = nMax;

            DataLock(false);
        }

        /// <summary>
        /// プログレスバーの現在値を取得する
        /// </summary>
        public int GetCurProressPercent()
        {
            //必要か否かを確認
            if (this.InvokeRequired == true)
            {
                // Invoke returns the UI thread's result boxed as an object, so it is unboxed to
                // int here.
                return (int)this.Invoke(new GetCurProressPercentDelegate(GetCurProressPercent));
            }

            int nCurPct = 0;
            DataLock(true);

            nCurPct = ProgressBarCtrl.Value;

            DataLock(false);

            return nCurPct;
        }

        /// <summary>
        /// プログレスバーのアニメーションGIFファイルを新規に設定し、
        /// pnlAnimationの高さをGIFファイルに合わせる
        /// </summary>
        /// <param name="newAnimation">設定するアニメーションGIFファイル/param>
        public void SetProgressAnimation(Bitmap newAnimation)
        {
            //必要か否かを確認
            if (this.InvokeRequired == true)
            {
                this.Invoke(new DelegateSetProgressAnimation(SetProgressAnimation), new object[] { newAnimation });
                return;
            }

            // Stopping first freezes the old image as the panel background and detaches the frame
            // handler from it before the field is replaced.
            PlayProgressAnimation(false);

            // newAnimation must not be null, since its Height sizes the panel. Only the height
            // follows the image; the width stays as designed and the image is stretched to fit.
            this.pnlAnimation.Height = newAnimation.Height;     //LoadしただけでSizeプロパティにちゃんと値入ってた(Height:60,Width:60)
            m_animatedImage = newAnimation;

            // Restarting clears the background and hooks the frame handler to the new image.
            PlayProgressAnimation(true);

            pnlAnimation.Invalidate();
        }

        public void EnableCloseForm(bool bEnable)
        {
            //必要か否かを確認
            if (this.InvokeRequired == true)
            {
                this.Invoke(new EnableCloseFormDelegate(EnableCloseForm),
                    new object[] { bEnable });
                return;
            }

            // WndProc reads this on the next system close command.
            m_bEnableClose = bEnable;
        }

        public void EnableNoticeClosingForm(bool bEnable)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new DelegateEnableNoticeClosingForm(EnableNoticeClosingForm), new object[] { bEnable });
                return;
            }

            // FormClosing reads this: false skips the owner's ClosingProgressForm check, so the
            // owner cannot stop the close.
            m_bEnableNoticeClosingForm = bEnable;
        }

        public void IncrimentProgressPercent(int nPrgVal)
        {
            //必要か否かを確認
            if (this.InvokeRequired == true)
            {
                this.Invoke(new IncrimentProgressPercentDelegate(IncrimentProgressPercent),
                    new object[] { nPrgVal });
                return;
            }
            // The read and the write are separate locked calls, both on the UI thread. A bar at 95
            // with a step of 10 gives 105, which SetProgressBarPos shows as 100.
            this.SetProgressBarPos(this.GetCurProressPercent() + nPrgVal);
        }

        protected override void WndProc(ref Message m)
        {
            //Titleバーの[X]ボタンが押されても、m_bEnableCloseがfalseなら解除する
            if (m.Msg == WM_SYSCOMMAND)
            {
                // Only SC_CLOSE is intercepted; other system commands and all other messages go to
                // the base handler.
                if (m.WParam.ToInt32() == SC_CLOSE)
                {
                    if (m_bEnableClose == false)
                    {
                        // Returning without calling base.WndProc swallows the close command, so
                        // the form stays open and the work is asked to cancel instead.
                        this.DoCancel();
                        return;
                    }
                }
            }
            base.WndProc(ref m);
        }

        #region 指定したAppStateのDoCancel()メソッドを呼び出す
        /// <summary>
        /// 指定したAppStateのDoCancel()メソッドを呼び出す
        /// </summary>
        private void DoCancel()
        {
            // No code in this class clears the flag, so once it is set, every later close reports
            // Cancel.
            m_bCancel = true;

            if (m_IAppState != null)
            {
                // Cancellation is forwarded only when the owner implements IAppState; otherwise
                // only the flag changes.
                m_IAppState.DoCancel();
            }

            // Setting DialogResult to None does not close a modally shown form, so the form stays
            // up until other code closes it.
            this.DialogResult = DialogResult.None;
        }
        #endregion

        /// <summary>
        /// アニメーション中に切り替え時のイベントハンドラに投げるメソッド
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void OnAnimationFrameChanged(object o, EventArgs e)
        {
            // ImageAnimator calls this on each frame change. Invalidating makes pnlAnimation_Paint
            // draw the new frame, and the IsDisposed check stops the calls once the panel is gone.
            if (m_bEnableAnimation && !this.pnlAnimation.IsDisposed)
            {
                pnlAnimation.Invalidate();
            }
        }

        protected virtual void ProgressForm_Load(object sender, EventArgs e)
        {
            if (CmnDefine.ProgressFormStyle.Extra4 == this.FormStyle)   //Progressバー非表示
            {   //Progressバー非表示
                // With the bar hidden, the panel moves up and the form shrinks by the bar's
                // height; a 23-pixel bar, for example, takes the panel from Y 71 to 48.
                ProgressBarCtrl.Visible = false;
                pnlAnimation.Location = new Point(pnlAnimation.Location.X, pnlAnimation.Location.Y - ProgressBarCtrl.Height);
                this.Height -= ProgressBarCtrl.Height;
            }

            // The built-in GIF replaces any earlier image and starts animating before the worker
            // thread starts, so the animation runs while the work proceeds.
            m_animatedImage = global::AcForms.Properties.Resources.Progress;
            ImageAnimator.Animate(m_animatedImage, new EventHandler(this.OnAnimationFrameChanged));
            m_bEnableAnimation = true;

            // The thread is started here rather than in a constructor, so it begins only after the
            // form's window exists, which Invoke on this form needs.
            if (m_Thread != null)
            {
                if (m_ThreadParm != null)
                {
                    // Start with an argument needs a thread built with a parameterized start; a
                    // null argument takes the plain Start below.
                    m_Thread.Start(m_ThreadParm);
                }
                else
                {
                    m_Thread.Start();
                }
            }

            if (this.Owner != null)
            {
                // Disabling the owner blocks input to it while this form is up, even when this
                // form is shown modelessly; FormClosed enables it again.
                this.Owner.Enabled = false;
            }
        }

        private void ProgressForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new EventHandler for the same method compares equal, so this detaches the handler
            // added in Load or in PlayProgressAnimation.
            ImageAnimator.StopAnimate(m_animatedImage, new EventHandler(this.OnAnimationFrameChanged));

            if (this.Owner != null)
            {
                // The owner is enabled before it is focused, because a disabled form cannot take
                // focus.
                this.Owner.Enabled = true;
                this.Owner.Focus();
            }

            if (formClosedCallback != null)
            {
                // The callback receives DialogResult as it stands at close time; DoCancel leaves
                // it at None.
                formClosedCallback(DialogResult);
            }
        }

        /// <summary>空サーバでのEsc対応(メインで行わずフォームで行う)</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape cancels the same way as the blocked close command, without closing the form.
            if (e.KeyChar == (char)Keys.Escape)
            {
                this.DoCancel();
            }
        }

        /// <summary>時間が来たらここで指定したパーセントだけ加算する
        /// 呼び出し元はIframeAcForms.ShowProgressFormで指定した膨大な時間が必要とする
        /// 対象物が返してくる適性時間以上に掛かる処理を行う箇所から読み込まれる
        /// </summary>
        /// //g-A3-2-20090526-01
        /// <param name="waitTime">m_WatchTimerに設定する時間</param>
        /// <param name="forceEachPercent">何パーセントずつ加算するか</param>
        public void SetTimerForceProgressPercent(int waitTime ,int forceEachPercent)
        {
            //必要か否かを確認
            if (this.InvokeRequired == true)
            {
                this.Invoke(new SetTimerForceProgressPercentDelegate(SetTimerForceProgressPercent),
                    new object[] { waitTime, forceEachPercent });
                return;
            }

            // With waitTime 3000 and forceEachPercent 5, the bar gains 5 points every 3 seconds.
            // It reaches 100 from 0 after 20 ticks and then stays clamped there while the timer
            // keeps running.
            m_nForceEachPercent = forceEachPercent;

            WatchTimer.Interval = waitTime;
            WatchTimer.Start();
        }

        /// <summary>m_WatchTimerのデリゲート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnWatchTimerTick(object sender, EventArgs e)
        {
            //指定したウエイト毎に指定したパーセントで進捗状況をカウントアップ
            if (m_nForceEachPercent > 0)
            {
                // Only positive steps reach this call, so ticks never move the bar backwards, and
                // SetProgressBarPos keeps it from going past Maximum.
                IncrimentProgressPercent(m_nForceEachPercent);
            }
        }

        #region IProgressFormのメソッドの空実装
        /// <summary>
        /// 対象デバイスを追加する
        /// </summary>
        /// <param name="deviceType">デバイス種別</param>
        /// <param name="model">機種名</param>
        /// <param name="ipv4Address">IPアドレス</param>
        /// <param name="state">状態</param>
        public virtual void AddDevice(eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates state)
        {
        }

        /// <summary>
        /// 対象デバイスを追加する
        /// </summary>
        /// <param name="deviceType">デバイス種別</param>
        /// <param name="model">機種名</param>
        /// <param name="ipv4Address">IPアドレス</param>
        /// <param name="state">状態</param>
        public virtual void AddDevice(eSaDeviceKinds deviceType, string model, int ipv4Address, DeviceStates state)
        {
        }

        /// <summary>
        /// 対象デバイスを追加する
        /// </summary>
        /// <param name="deviceType">デバイス種別</param>
        /// <param name="model">機種名</param>
        /// <param name="ipv4Address">IPアドレス</param>
        /// <param name="state">状態</param>
        /// <param name="macAddress">MACアドレス</param>
        /// <param name="version">バージョン番号</param>
        public virtual void AddDevice(eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates state, string macAddress, string version)
        {
        }

        /// <summary>
        /// 対象デバイスのステータスを設定する
        /// </summary>
        /// <param name="deviceType">デバイス種別</param>
        /// <param name="model">機種名</param>
        /// <param name="ipv4Address">IPアドレス</param>
        /// <param name="state">状態</param>        
        public virtual void SetDeviceState(eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates newState)
        {
        }

        /// <summary>
        /// 対象デバイスのステータスを設定する
        /// </summary>
        /// <param name="deviceType">デバイス種別</param>
        /// <param name="model">機種名</param>
        /// <param name="ipv4Address">IPアドレス</param>
        /// <param name="state">状態</param>
        /// <param name="errorMessage">エラーメッセージ</param>
        public virtual void SetDeviceState(eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates newState, string errorMessage)
        {
        }

        /// <summary>
        /// 対象デバイスのステータスを設定する
        /// </summary>
        /// <param name="deviceType">デバイス種別</param>
        /// <param name="model">機種名</param>
        /// <param name="ipv4Address">IPアドレス</param>
        /// <param name="state">状態</param>
        /// <param name="macAddress">MACアドレス</param>
        /// <param name="version">バージョン番号</param>
        public virtual void SetDeviceState(eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates newState, string macAddress, string version)
        {
        }

        /// <summary>
        /// 対象デバイスのステータスを設定する
        /// </summary>
        /// <param name="deviceType">デバイス種別</param>
        /// <param name="model">機種名</param>
        /// <param name="ipv4Address">IPアドレス</param>
        /// <param name="state">状態</param>
        /// <param name="macAddress">MACアドレス</param>
        /// <param name="version">バージョン番号</param>
        /// <param name="errorMessage">エラーメッセージ</param>
        public virtual void SetDeviceState(eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates newState, string macAddress, string version, string errorMessage)
        {
        }

        /// <summary>
        /// 対象デバイスのステータスを設定する
        /// </summary>
        /// <param name="newState">状態</param>
        /// <param name="devInf">対象デバイス情報</param>
        public virtual void SetDeviceState(DeviceStates newState, TargetDeviceInfo devInf)
        {
        }

        /// <summary>
        /// 対象デバイスのステータスを設定する
        /// </summary>
        /// <param name="newState">状態</param>
        /// <param name="devInf">対象デバイス情報</param>
        /// <param name="errorMessage">エラーメッセージ</param>
        public virtual void SetDeviceState(DeviceStates newState, TargetDeviceInfo devInf, string errorMessage)
        {
        }

        /// <summary>
        /// 対象デバイスのステータスを設定する
        /// </summary>
        /// <param name="ipv4Address">IPアドレス</param>
        /// <param name="state">状態</param>
        public virtual void SetDeviceState(DeviceStates newState, int ipv4Address)
        {
        }

        /// <summary>
        /// コントロールの状態を変更する
        /// </summary>
        /// <param name="con"></param>
        /// <param name="bEnable"></param>
        public virtual void EnableControl(CmnDefine.eControls con, bool bEnable)
        {
        }

        /// <summary>
        /// ダウンロードが必要なデバイスをこの数を超えて追加しないようにするため、
        /// その最大数を指定する
        /// </summary>
        /// <param name="maxDeviceCount"></param>
        public virtual void SetMaxDeviceCount(int maxDeviceCount)
        {
        }

        /// <summary>
        /// 指定したコントロールのテキストを取得する
        /// </summary>
        /// <param name="typ"></param>
        /// <returns></returns>
        public virtual string GetControlText(CmnDefine.eControls typ)
        {
            // Like the AddDevice, SetDeviceState, EnableControl and SetMaxDeviceCount members
            // above and the SetControlText overloads below, this does nothing in this class; it
            // returns an empty string, so callers of the base form get no text.
            return string.Empty;
        }

        /// <summary>
        /// 指定したコントロールにテキストを設定する
        /// </summary>
        /// <param name="typ"></param>
        /// <param name="captionText"></param>
        public virtual void SetControlText(CmnDefine.eControls typ, string captionText)
        {
        }

        /// <summary>
        /// 指定したリストビューにテキストを設定する
        /// </summary>
        /// <param name="typ"></param>
        /// <param name="columnNo"></param>
        /// <param name="columnText"></param>
        public virtual void SetControlText(CmnDefine.eControls typ, int columnNo, string columnText)
        {
        }

        /// <summary>
        /// 指定したリストビューにテキストを設定する
        /// </summary>
        /// <param name="typ"></param>
        /// <param name="columnNo"></param>
        /// <param name="columnText"></param>
        /// <param name="columnWidth"></param>
        public virtual void SetControlText(CmnDefine.eControls typ, int columnNo, string columnText, int columnWidth)
        {
        }

        public virtual void PlayProgressAnimation(bool bPlay)
        {
            // The flag is set first because pnlAnimation_Paint and the frame callback both read it
            // to decide whether to draw.
            m_bEnableAnimation = bPlay;

            if (m_bEnableAnimation == true)
            {
                // The background is cleared while animating, so only the frames drawn in
                // pnlAnimation_Paint appear.
                pnlAnimation.BackgroundImage = null;
                ImageAnimator.Animate(m_animatedImage, new EventHandler(this.OnAnimationFrameChanged));
            }
            else
            {
                ImageAnimator.StopAnimate(m_animatedImage, new EventHandler(this.OnAnimationFrameChanged));
                // When animation stops, the image's current frame becomes the stretched
                // background, so the panel keeps a still picture instead of going blank.
                pnlAnimation.BackgroundImage = m_animatedImage;
            }
        }

        public virtual void SetNoticeClosedFormCallback(CmnMainForm.DelegateNoticeClosedForm callback)
        {
            // A later call replaces the earlier callback, and passing null turns the notice off.
            formClosedCallback = callback;
        }

        public virtual void SetNoticeCanceledFormCallback(CmnMainForm.DelegateNoticeCanceledForm callback)
        {
            formCanceledCallback = callback;
        }
        #endregion

        /// <summary>
        /// 2013.04.22 g-A3-TE15-00103
        /// Bus異常、システムダウンが発生しない前提でのプログレス機能。
        /// ProgressBarを単純に進めていく。
        /// ProgressBarの最大値を超える場合は、最大値のまま据え置く。
        /// ただし、Thread中は別プロセスのため、ProgressBarの表示へ反映するには、
        /// このインスタンスにて、Threadからのポーリング、またはThreadからのコールバックが必要
        /// EEPROM書き換え、
        /// </summary>
        /// <param name="nIncrementPercent">進捗状況</param>
        public virtual void IncrementPercent(int nIncrementPercent)
        {
            //必要か否かを確認
            if (this.InvokeRequired == true)
            {
                this.Invoke(new IncrimentProgressPercentDelegate(IncrementPercent),
                    new object[] { nIncrementPercent });
                return;
            }

            // Unlike SetProgressBarPos, this does not force an immediate repaint; the bar redraws
            // through its own painting.
            DataLock(true);

            //2013.07.04 g-A3-R130602-02-0002 プログレス表示でバーを全て表示する場合がある対策
            if (ProgressBarCtrl.Maximum <= ProgressBarCtrl.Value + nIncrementPercent)
            {
                // Reaching or passing Maximum sets the bar to exactly Maximum; with Maximum 100,
                // Value 96 plus either 4 or 10 gives 100.
                ProgressBarCtrl.Value = ProgressBarCtrl.Maximum;
            }
            else
            {
                // Below Maximum, the step is added unchanged.
                ProgressBarCtrl.Value += nIncrementPercent;
            }
            
            DataLock(false);
        }

        private void pnlAnimation_Paint(object sender, PaintEventArgs e)
        {
            if (m_bEnableAnimation == true && m_animatedImage != null)
            {
                // UpdateFrames moves the image to its current frame before drawing, and that frame
                // is stretched to the panel's size.
                ImageAnimator.UpdateFrames();
                e.Graphics.DrawImage(m_animatedImage, 0, 0,pnlAnimation.Width,pnlAnimation.Height);
            }
        }

        /// <summary>
        /// フォームのクローズ前に画面を閉じる処理のフラグを立てる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without an owner there is no form to ask, so the close goes ahead.
            if (this.Owner == null)
            {
                return;
            }

            if (m_bEnableNoticeClosingForm == true)
            {
                // The owner must be a CmnMainForm here, because the cast fails for any other form
                // type.
                CmnMainForm mf = (CmnMainForm)this.Owner;
                // The form reports Cancel if DoCancel has run and OK otherwise; a false answer
                // from the owner keeps the form open.
                if (mf.ClosingProgressForm(m_bCancel ? DialogResult.Cancel : DialogResult.OK) == false)
                {//画面を閉じない
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 完了数をクリアする
        /// </summary>
        public virtual void ClearFinishedCount()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it wires the timer tick to OnWatchTimerTick and the form and panel
        /// events to the handlers above, turns off the control box, and sets bar values that Init
        /// later overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProgressText = new Label();
            this.ProgressBarCtrl = new ProgressBar();
            this.pnlAnimation = new Panel();
            this.SuspendLayout();
            // 
            // m_WatchTimer
            // 
            this.m_WatchTimer.Tick += new EventHandler(this.OnWatchTimerTick);
            // 
            // lblProgressText
            // 
            this.lblProgressText.AutoSize = true;
            this.lblProgressText.BackColor = Color.Transparent;
            this.lblProgressText.ForeColor = Color.White;
            this.lblProgressText.Location = new Point(10, 15);
            this.lblProgressText.Name = "lblProgressText";
            this.lblProgressText.Size = new Size(170, 14);
            this.lblProgressText.TabIndex = 7;
            this.lblProgressText.Text = "文言はその時に応じたのに変えます";
            // 
            // ProgressBarCtrl
            // 
            this.ProgressBarCtrl.Location = new Point(22, 45);
            this.ProgressBarCtrl.MarqueeAnimationSpeed = 1000;
            this.ProgressBarCtrl.Maximum = 50;
            this.ProgressBarCtrl.Name = "ProgressBarCtrl";
            this.ProgressBarCtrl.Size = new Size(356, 23);
            this.ProgressBarCtrl.TabIndex = 6;
            this.ProgressBarCtrl.Value = 50;
            // 
            // pnlAnimation
            // 
            this.pnlAnimation.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlAnimation.Location = new Point(66, 71);
            this.pnlAnimation.Name = "pnlAnimation";
            this.pnlAnimation.Size = new Size(276, 60);
            this.pnlAnimation.TabIndex = 13;
            this.pnlAnimation.Paint += new PaintEventHandler(this.pnlAnimation_Paint);
            // 
            // ProgressForm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.FromArgb(54, 84, 120);
            this.ClientSize = new Size(409, 132);
            this.ControlBox = false;
            this.Controls.Add(this.pnlAnimation);
            this.Controls.Add(this.lblProgressText);
            this.Controls.Add(this.ProgressBarCtrl);
            this.Font = new Font("Arial", 8F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ProgressForm";
            this.FormClosing += new FormClosingEventHandler(this.ProgressForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.ProgressForm_FormClosed);
            this.Load += new EventHandler(this.ProgressForm_Load);
            this.KeyPress += new KeyPressEventHandler(this.ProgressForm_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Each delegate matches one method's signature for Invoke; this one also serves
        /// IncrementPercent, which has the same signature.
        /// </summary>
        private delegate void IncrimentProgressPercentDelegate(int nPrgVal);
        private delegate int  GetCurProressPercentDelegate();

        private delegate void SetTitleDelegate(string strTitle);
        private delegate void  SetMsgTextDelegate(string strMsgText);
        private delegate void SetProgressBarPosDelegate(int nNewPos);
        private delegate void SetProgressBarRangeDelegate(int nMin, int nMax);

        private delegate void SetThreadDelegate(Thread trd, object trdParm);
        private delegate void EnableCloseFormDelegate(bool bEnable);

        private delegate void DelegateEnableNoticeClosingForm(bool bEnable);

        private delegate void SetTimerForceProgressPercentDelegate(int waitTime, int forceEachPercent);

        private delegate void DelegateSetProgressAnimation(Bitmap newAnimation);

        /// <summary>
        /// Values are explicit ints, with Unknown at -1; the device members in this class accept
        /// them but do nothing with them.
        /// </summary>
        public enum DeviceStates : int
        {
            Unknown = -1,
            Run     = 0,
            Wait    = 1,
            Cancel  = 2,
            NG      = 3,
            OK      = 4,
        }
    }
}
