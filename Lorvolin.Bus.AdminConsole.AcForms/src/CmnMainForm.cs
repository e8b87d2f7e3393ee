/*
 * A base form that owns one progress window and lets worker threads drive it. Nearly every public
 * method checks InvokeRequired and, off the UI thread, re-invokes itself through a matching
 * delegate before forwarding to m_ProgressForm. The window is created lazily by the six-argument
 * ShowProgressForm, reused while the field is non-null, and released by HideProgressForm or
 * DisposeProgressForm, which set the field back to null; most forwarding methods do nothing while
 * it is null. The device-state callbacks turn Start and Finished notifications into Run, OK or NG
 * rows and advance the bar by ProgressBarEachIncrementPercent, using the IsSucceededDeviceResult
 * delegate and the overridable ChangeErrorText. DoCancel sets a cancel flag that is cleared each
 * time a window is shown, and running work polls it through IsCancledProgressForm; the form also
 * wraps message boxes, the error dialog, a log save dialog and a cached shared image list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using AcCommon = Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// アプリケーション全体を管理するクラス
    /// 全てのフォームの親クラス
    /// </summary>
    public class CmnMainForm : CmnForm, I2ProgressForm, IAppState
    {
        #region 値の定義

        /// <summary>
        /// 共通画面表示用リソース
        /// </summary>
        protected enum CommonImageIndex : int
        {
            /// <summary>ダミーイメージ</summary>
            Dummy = 0,

            /// <summary>状態=OK</summary>
            StateOK = 1,

            /// <summary>状態=NG</summary>
            StateNG = 2,

            /// <summary>ソートアイコン=昇順</summary>
            SortAscending = 3,

            /// <summary>ソートアイコン=降順</summary>
            SortDescending = 4,

            /// <summary>状態=OK2</summary>
            StateOK2 = 5,

            /// <summary>状態=OK3</summary>
            StateOK3 = 6,

            /// <summary>状態=セキュアOK</summary>
            SecureOK = 7,

            /// <summary>スレーブ(NWD-R)</summary>
            StateSlave = 8,
        }


        /// <summary>
        /// 画面タイプの指定
        /// </summary>
        private enum eScreenStyle : int
        {
            /// <summary>デフォルト</summary>
            DEFAULT= 0,

            /// <summary>ウィザード</summary>
            WIZARD,

            /// <summary>システム構成画面</summary>
            SYSTEM_STRUCTURE,
        }
        #endregion

        #region フィールド

        /// <summary>プログレスフォームキャンセルフラグ</summary>
        protected bool FlagCancelProgressForm;

        /// <summary>プログレスフォーム</summary>
        protected ProgressForm m_ProgressForm;

        /// <summary>共通画面表示用リソース</summary>
        protected ImageList m_DeviceImageList;

        /// <summary>画面タイプ（ウィザード or システム構成）</summary>
        protected int m_nScreenStyle;

        /// <summary>プログレスバー一つのデバイスに対する更新割合</summary>
        protected int m_nProgressBarEachIncrementPercent;

        /// <summary>処理状態アイコンのイメージリスト</summary>
        protected ImageList m_StateImageList = null;

        /// <summary>処理の成否を判断するデリゲート</summary>
        protected DelegateIsSucceededDeviceResult m_isSucceededDeviceResult;

        /// <summary>
        /// IPアドレスからIPアドレスを持つListViewItemを逆参照するディクショナリ
        /// </summary>
        protected Dictionary<int, ListViewItem> m_IPv4ListItemHash = null;

        /// <summary>文字色=OK</summary>
        protected Color m_OkTextColor;

        /// <summary>設定変更フラグ</summary>
        private bool m_SettingModifyFlag = false;

        /// <summary>
        /// 転送情報
        /// </summary>
        protected object m_devInfs;

        /// <summary>
        /// 転送開始日時
        /// </summary>
        protected DateTime m_dtTranStart;

        /// <summary>
        /// 転送終了日時
        /// </summary>
        protected DateTime m_dtTranFinish;

        /// <summary>
        /// MACアドレスからListViewアイテムを取れるハッシュ
        /// </summary>
        protected Dictionary<string, ListViewItem> m_MacListItemHash = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// 共通画面表示用リソース
        /// </summary>
        public ImageList CmnImageList
        {
            // Null until CreateCommonImageList has run; after that it returns the same cached list
            // on every read.
            get { return m_DeviceImageList; }
        }

        /// <summary>画面起動タイプ</summary>
        public int ScreenStyle
        {
            // Stores a raw int with no range check; the private eScreenStyle enum numbers default
            // 0, wizard 1 and system-structure 2.
            get { return m_nScreenStyle; }
            set { m_nScreenStyle = value; }
        }

        /// <summary>処理の成否を判断するデリゲート</summary>
        public DelegateIsSucceededDeviceResult IsSucceededDeviceResult
        {
            // Returns m_isSucceededDeviceResult as stored. Both CallbackChangedDeviceState
            // overloads call it directly when a device reaches Finished, so a derived form must
            // assign it before such a callback arrives, or that call throws
            // NullReferenceException.
            get { return m_isSucceededDeviceResult; }
        }

        /// <summary>
        /// 設定変更フラグ
        /// </summary>
        protected bool SettingModifyFlag
        {
            // Protected only, so derived forms set and clear this flag themselves; nothing in this
            // class changes it.
            get { return m_SettingModifyFlag; }
            set { m_SettingModifyFlag = value;  }
        }

        /// <summary>
        /// プログレスバーキャンセルフラグの取得状態
        /// True=キャンセル対象, False=キャンセル対象ではない
        /// </summary>
        public bool IsCancledProgressForm
        {
            // DoCancel sets this to true on the UI thread. The six-argument ShowProgressForm,
            // which every other ShowProgressForm overload reaches, resets it to false, so a worker
            // polling this property sees only cancels made since the current window was shown.
            get { return FlagCancelProgressForm; }
        }

        /// <summary>
        /// プログレスバー一つのデバイスに対する更新割合
        /// </summary>
        public int ProgressBarEachIncrementPercent
        {
            // This is the step that each Finished device callback adds through
            // ProgressIncrementPercent. For example, with a bar maximum of 100 and four devices, a
            // value of 25 brings the bar to 100 when the fourth device finishes.
            get { return m_nProgressBarEachIncrementPercent; }
            set { m_nProgressBarEachIncrementPercent = value; }
        }

        /// <summary>プログレスフォーム</summary>
        public ProgressForm ProgressFormObj
        {
            // Returns null whenever no progress window is open, including after HideProgressForm
            // or DisposeProgressForm.
            get { return m_ProgressForm; }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CmnMainForm()
        {
            // イベントを登録
            Shown += new EventHandler(Form_Shown);
            // Shown and Load are wired to virtual handlers here, so derived forms override
            // Form_Shown and Form_Load instead of subscribing again.
            Load += new EventHandler(Form_Load);
        }

        /// <summary>
        /// エラー情報表示フォーム
        /// </summary>
        /// <param name="errInfCtrl">エラー情報</param>
        public virtual void ShowModalErrorInfoForm(ErrorInfoCtrl errInfCtrl)
        {
            // Forwards with the Extra1 style, so callers that pass no style get that one.
            ShowModalErrorInfoForm(errInfCtrl, CmnDefine.ErrorInformationFormStyle.Extra1);
        }

        /// <summary>
        /// エラー情報表示フォーム
        /// </summary>
        /// <param name="errInfCtrl">エラー情報</param>
        public virtual void ShowModalErrorInfoForm(ErrorInfoCtrl errInfCtrl, CmnDefine.ErrorInformationFormStyle style)
        {
            // Off the UI thread the call is re-posted through Invoke with the same arguments.
            // Invoke waits for the UI thread, so the worker returns only after the user has closed
            // the dialog.
            if (InvokeRequired)
            {
                Invoke(new ShowModalErrorInfoFormDelegate(ShowModalErrorInfoForm),
                    new object[] { errInfCtrl, style });
                return;
            }

            CmnErrInfoForm errInfFm = new CmnErrInfoForm(errInfCtrl, style);
            errInfFm.ShowDialog();
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here once the user dismisses it.
            errInfFm.Dispose();
        }

        /// <summary>
        /// 確認メッセージを表示します。
        /// </summary>
        /// <param name="wordIdMessageText">本文の言語辞書ＩＤ</param>
        /// <param name="wordIdCaption">ウィンドウタイトル（キャプション）の言語辞書ＩＤ</param>
        /// <param name="buttons">MessageBoxButtons 値の 1 つ。メッセージ ボックスに表示するボタンを指定します。</param>
        /// <param name="defaultButton">MessageBoxDefaultButton 値の 1 つ。メッセージ ボックスの既定ボタンを指定します。</param>
        /// <returns></returns>
        public DialogResult ShowConfirmMsg(int wordIdMessageText, int wordIdCaption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            // Both texts are looked up by word ID in the shared wording dictionary at call time.
            // The box always shows the Question icon, and the button the user picks is returned
            // unchanged.
            return ShowMsg(
                AcCommon.SharedInstance.Wording.GetWord(wordIdMessageText),
                AcCommon.SharedInstance.Wording.GetWord(wordIdCaption),
                buttons,
                MessageBoxIcon.Question,
                defaultButton);
        }

        /// <summary>
        /// 確認メッセージを表示します。（defaultButton = Button2）
        /// </summary>
        /// <param name="wordIdMessageText">本文の言語辞書ＩＤ</param>
        /// <param name="wordIdCaption">ウィンドウタイトル（キャプション）の言語辞書ＩＤ</param>
        /// <param name="buttons">MessageBoxButtons 値の 1 つ。メッセージ ボックスに表示するボタンを指定します。</param>
        /// <returns></returns>
        public DialogResult ShowConfirmMsg(int wordIdMessageText, int wordIdCaption, MessageBoxButtons buttons)
        {
            // Same as the four-argument overload except that the default button is fixed to
            // Button2, so pressing Enter picks the second button, such as No in a YesNo box.
            return ShowMsg(
                AcCommon.SharedInstance.Wording.GetWord(wordIdMessageText),
                AcCommon.SharedInstance.Wording.GetWord(wordIdCaption),
                buttons,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// フォーム Load イベント
        /// </summary>
        protected virtual void Form_Load(object sender, EventArgs e)
        {
            // Activate brings this form to the foreground as soon as it loads.
            Activate();
        }

        /// <summary>
        /// フォーム Show Event
        /// </summary>
        protected virtual void Form_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        public virtual void DoCancel()
        {
            // Because the call is marshalled, the cancel flag is written only on the UI thread; a
            // worker that calls DoCancel blocks until the UI thread has run it.
            if (InvokeRequired)
            {
                Invoke(new DelegateDoCancel(DoCancel));
                return;
            }

            // Only the flag is raised. The progress window is not closed and no thread is stopped,
            // so running work must poll IsCancledProgressForm and end itself.
            FlagCancelProgressForm = true;
        }

        /// <summary>
        /// 処理中画面表示(プログレスバー表示)
        /// </summary>
        /// <param name="formTyp">表示フォーム</param>
        /// <param name="nProgressFormTitle">表示するフォームのタイトルの言語辞書ＩＤ</param>
        /// <param name="nProgressTextWordID">表示する本文の言語辞書ＩＤ</param>
        public void ShowProgressForm(CmnDefine.ProgressFormStyle formTyp, int nProgressFormTitle, int nProgressTextWordID)
        {
            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new DelegateShowProgressForm(ShowProgressForm),
                    new object[] { formTyp, nProgressFormTitle, nProgressTextWordID });
                return;
            }

            // Delegates to the five-argument overload with no thread, which passes this form as
            // owner. The window built here is therefore owned by this form and constructed from
            // style and owner only.
            ShowProgressForm(formTyp, nProgressFormTitle, nProgressTextWordID, null, null);
            // The inner overloads log first, so one call to this overload writes the trace lines
            // [2], [3] and [1] in that order.
            Trace.WriteLine("Show progress dialog[1].");

        }

        /// <summary>
        /// プログレスバー処理中画面表示
        /// スレッド情報を渡してのスレッド動作全てキャンセル可能とする
        /// </summary>
        /// <param name="formTyp">表示フォーム</param>
        /// <param name="nProgressFormTitle">表示するフォームのタイトルの言語辞書ＩＤ</param>
        /// <param name="nProgressTextWordID">表示する本文の言語辞書ＩＤ</param>
        /// <param name="thread">スレッド</param>
        /// <param name="threadParam">スレッドパラメータ</param>
        public void ShowProgressForm(CmnDefine.ProgressFormStyle formTyp, System.Windows.Forms.Form owner, int nProgressFormTitle, int nProgressTextWordID, System.Threading.Thread thread, object threadParam)
        {
            // Every step, including building the window through reflection, runs inside this try.
            // Any exception is written to the application log and swallowed, so the caller gets no
            // signal that the window failed to appear.
            try
            {
                // invokeが必要か確認する
                if (InvokeRequired)
                {
                    // MethodInvokerデリゲートを作成する
                    Invoke(new ShowProgressFormDelegate3(ShowProgressForm),
                        new object[] { formTyp, owner, nProgressFormTitle, nProgressTextWordID, thread, threadParam });
                    return;
                }

                // The cancel flag is cleared before the window appears so that a cancel from an
                // earlier run does not carry into this one; it is cleared even when an existing
                // window is reused.
                FlagCancelProgressForm = false;

                if (InvokeRequired)
                {
                    Invoke(new ShowProgressFormDelegate2(ShowProgressForm), new object[] { thread, threadParam });
                    return;
                }

                // A window is built only when none exists. An open window is reused as it is,
                // keeping its original class, owner and thread even if this call passes different
                // ones; only its bar, title and text are reset below.
                if (m_ProgressForm == null)
                {
                    System.Type tp = null;
                    // The style picks the concrete class: Normal and Extra4 give ProgressForm,
                    // Extra5 gives ProgressFormSuspend, Extra6 gives ProgressFormExtCancel, and
                    // any other value gives ProgressFormExt.
                    if (CmnDefine.ProgressFormStyle.Normal == formTyp ||
                        CmnDefine.ProgressFormStyle.Extra4 == formTyp)
                    {
                        tp = typeof(ProgressForm);
                    }
                    else if (CmnDefine.ProgressFormStyle.Extra5 == formTyp)
                    {
                        tp = typeof(ProgressFormSuspend);
                    }
                    else if (CmnDefine.ProgressFormStyle.Extra6 == formTyp)
                    {
                        tp = typeof(ProgressFormExtCancel);
                    }
                    else
                    {
                        // This fallback catches every style not matched above, so a new style
                        // value is built as ProgressFormExt unless a branch is added for it.
                        tp = typeof(ProgressFormExt);
                    }
                    System.Type objType = tp;
                    // The argument list selects the constructor through Activator.CreateInstance.
                    // No thread and no owner passes only the style; no thread with an owner passes
                    // style and owner; a thread passes style, owner, thread and parameter, even
                    // when owner is null.
                    if (thread == null)
                    {
                        if (owner == null)
                        {
                            // If the chosen class has no constructor matching these argument
                            // types, CreateInstance throws MissingMethodException. The catch below
                            // logs it, and m_ProgressForm stays null.
                            m_ProgressForm = (ProgressForm)Activator.CreateInstance(objType, new object[] { formTyp });
                        }
                        else
                        {
                            if (CmnDefine.ProgressFormStyle.Extra5 == formTyp)
                            {
                                // The result is cast to ProgressFormSuspend and then stored in the
                                // ProgressForm-typed field, so that class has to be assignable to
                                // ProgressForm.
                                m_ProgressForm = (ProgressFormSuspend)Activator.CreateInstance(objType, new object[] { formTyp, owner });
                            }
                            else
                            {
                                m_ProgressForm = (ProgressForm)Activator.CreateInstance(objType, new object[] { formTyp, owner });
                            }
                        }
                    }
                    else
                    {
                        // The thread and its parameter are only handed to the window's
                        // constructor; this class keeps no reference to either.
                        if (CmnDefine.ProgressFormStyle.Extra5 == formTyp)
                        {
                            m_ProgressForm = (ProgressFormSuspend)Activator.CreateInstance(objType, new object[] { formTyp, owner, thread, threadParam });
                        }
                        else
                        {
                            m_ProgressForm = (ProgressForm)Activator.CreateInstance(objType, new object[] { formTyp, owner, thread, threadParam });
                        }
                    }
                }

                //プログレスフォームを表示
                m_ProgressForm.SetProgressBarPos(0);
                // The bar is reset to 0 before the title and text are set, so a reused window
                // starts from an empty bar. Both strings are looked up by word ID at this point.
                m_ProgressForm.SetTitle(AcCommon.SharedInstance.Wording.GetWord(nProgressFormTitle));
                m_ProgressForm.SetMsgText(AcCommon.SharedInstance.Wording.GetWord(nProgressTextWordID));
                // Show is modeless, so this method returns while the window stays open and the
                // caller's work goes on.
                m_ProgressForm.Show();
                // Update forces an immediate repaint, so the window is drawn even if the UI thread
                // does other work before it next handles paint messages.
                m_ProgressForm.Update();
                Trace.WriteLine("Show progress dialog[2].");
            }
            catch (Exception e)
            {
                // Writes the full exception text, stack trace included, to the shared application
                // log.
                SharedInstance.AppLog.Write(e.ToString());
            }
        }

        /// <summary>
        /// プログレスバー処理中画面表示
        /// スレッド情報を渡してのスレッド動作全てキャンセル可能とする
        /// </summary>
        /// <param name="formTyp">表示フォーム</param>
        /// <param name="nProgressFormTitle">表示するフォームのタイトルの言語辞書ＩＤ</param>
        /// <param name="nProgressTextWordID">表示する本文の言語辞書ＩＤ</param>
        /// <param name="thread">スレッド</param>
        /// <param name="threadParam">スレッドパラメータ</param>
        public void ShowProgressForm(CmnDefine.ProgressFormStyle formTyp, int nProgressFormTitle, int nProgressTextWordID, System.Threading.Thread thread, object threadParam)
        {
            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new ShowProgressFormDelegate2(ShowProgressForm),
                    new object[] { formTyp, nProgressFormTitle, nProgressTextWordID, thread, threadParam });
                return;
            }
            // This form is passed as owner, so this overload always produces a window owned by the
            // calling form.
            ShowProgressForm(formTyp, this, nProgressFormTitle, nProgressTextWordID, thread, threadParam);
            Trace.WriteLine("Show progress dialog[3].");
        }

        /// <summary>
        /// 処理中画面表示(プログレスバー表示)
        /// </summary>
        /// <param name="formTyp">表示フォーム</param>
        /// <param name="nProgressFormTitle">表示するフォームのタイトルの言語辞書ＩＤ</param>
        /// <param name="nProgressTextWordID">表示する本文の言語辞書ＩＤ</param>
        public void ShowProgressForm(CmnDefine.ProgressFormStyle formTyp, System.Windows.Forms.Form owner, int nProgressFormTitle, int nProgressTextWordID)
        {
            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new ShowProgressFormDelegate4(ShowProgressForm),
                    new object[] { formTyp, owner, nProgressFormTitle, nProgressTextWordID });
                return;
            }

            // Forwards with no thread; when owner is null, the window is built from the style
            // alone.
            ShowProgressForm(formTyp, owner, nProgressFormTitle, nProgressTextWordID, null, null);
            Trace.WriteLine("Show progress dialog[4].");
        }

        /// <summary>
        /// 処理中画面非表示
        /// </summary>
        public void HideProgressForm()
        {

            // The null check runs on the calling thread before marshalling, so hiding when no
            // window is open costs no cross-thread call.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new HideProgressFormDelegate(HideProgressForm));
                return;
            }

            // Close, Dispose and clearing the field run in this order on the UI thread. Clearing
            // the field is what lets the next ShowProgressForm build a fresh window and turns the
            // forwarding methods into no-ops.
            m_ProgressForm.Close();
            m_ProgressForm.Dispose();
            m_ProgressForm = null;
            Trace.WriteLine("Hide progress dialog.");
        }

        /// <summary>
        /// プログレスフォームのタイトルの設定
        /// </summary>
        /// <param name="strTitle">タイトル</param>
        public void SetProgressTitle(string strTitle)
        {
            // Unlike ShowProgressForm, this takes literal text, not a word ID, and the call is
            // dropped when no window is open.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new SetProgressTitleDelegate(SetProgressTitle), new object[] { strTitle });
                return;
            }
            m_ProgressForm.SetTitle(strTitle);
        }

        /// <summary>
        /// プログレスフォームの表示文章の設定
        /// </summary>
        /// <param name="strMsgText">表示文章</param>
        public void SetProgressMsgText(string strMsgText)
        {
            // Takes literal text, not a word ID; the call is dropped when no window is open.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new SetProgressMsgTextDelegate(SetProgressMsgText), new object[] { strMsgText });
                return;
            }
            m_ProgressForm.SetMsgText(strMsgText);
        }

        /// <summary>
        /// プログレスフォームのアニメーションを変更する
        /// </summary>
        /// <param name="newAnimation">差し替えたいアニメの画像</param>
        public void SetProgressAnimation(Bitmap newAnimation)
        {
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new DelegateSetProgressAnimation(SetProgressAnimation), new object[] { newAnimation });
                return;
            }
            // Replacing the animation also starts playing it, so a caller that wants it stopped
            // must call PlayProgressAnimation(false) afterwards.
            m_ProgressForm.SetProgressAnimation(newAnimation);
            m_ProgressForm.PlayProgressAnimation(true);
        }

        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="modelNo"></param>
        /// <param name="ipv4Address"></param>
        public void AddDeviceOnProgressForm(AcCommon.SystemAdmin.eSaDeviceKinds deviceType,
            int modelNo, int ipv4Address)
        {
            // Adds a row in the Wait state, identified by device kind, model number and IPv4
            // address as an int. These are the same three values the matching
            // SetDeviceStateOnProgressForm overloads pass for that device.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new DelegateAddDeviceOnProgressForm1(AddDeviceOnProgressForm),
                    new object[] { deviceType, modelNo, ipv4Address });
                return;
            }
            m_ProgressForm.AddDevice(deviceType, modelNo, ipv4Address, ProgressForm.DeviceStates.Wait);
        }
        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="model"></param>
        /// <param name="ipv4Address"></param>
        public void AddDeviceOnProgressForm(AcCommon.SystemAdmin.eSaDeviceKinds deviceType,
            string model, int ipv4Address)
        {
            // Same as the model-number overload, but the model is given as a string; the row also
            // starts in Wait.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new DelegateAddDeviceOnProgressForm1_1(AddDeviceOnProgressForm),
                    new object[] { deviceType, model, ipv4Address });
                return;
            }
            m_ProgressForm.AddDevice(deviceType, model, ipv4Address, ProgressForm.DeviceStates.Wait);
        }

        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="modelNo"></param>
        /// <param name="ipv4Address"></param>
        /// <param name="initialState"></param>
        public void AddDeviceOnProgressForm(AcCommon.SystemAdmin.eSaDeviceKinds deviceType,
            int modelNo, int ipv4Address, ProgressForm.DeviceStates initialState)
        {
            // Lets the caller choose the row's first state instead of Wait.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new DelegateAddDeviceOnProgressForm2(AddDeviceOnProgressForm),
                    new object[] { deviceType, modelNo, ipv4Address, initialState });
                return;
            }
            m_ProgressForm.AddDevice(deviceType, modelNo, ipv4Address, initialState);
        }

        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="modelNo"></param>
        /// <param name="ipv4Address"></param>
        /// <param name="initialState"></param>
        /// <param name="macAddress">MACアドレス</param>
        /// <param name="version">バージョン</param>
        public void AddDeviceOnProgressForm(AcCommon.SystemAdmin.eSaDeviceKinds deviceType,
            int modelNo, int ipv4Address, ProgressForm.DeviceStates initialState, string macAddress, string version)
        {
            // Also passes the MAC address and version text for the new row.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new DelegateAddDeviceOnProgressForm3(AddDeviceOnProgressForm),
                    new object[] { deviceType, modelNo, ipv4Address, initialState, macAddress, version });
                return;
            }
            m_ProgressForm.AddDevice(deviceType, modelNo, ipv4Address, initialState, macAddress, version);
        }

        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="modelNo"></param>
        /// <param name="ipv4Address"></param>
        /// <param name="newState"></param>
        public void SetDeviceStateOnProgressForm(AcCommon.SystemAdmin.eSaDeviceKinds deviceType,
            int modelNo, int ipv4Address, ProgressForm.DeviceStates newState)
        {
            // The new state is forwarded without checking that the row was added earlier; how an
            // unknown device is handled is up to the progress window.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new DelegateSetDeviceStateOnProgressForm1(SetDeviceStateOnProgressForm),
                    new object[] { deviceType, modelNo, ipv4Address, newState });
                return;
            }
            m_ProgressForm.SetDeviceState(deviceType, modelNo, ipv4Address, newState);
        }

        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="modelNo"></param>
        /// <param name="ipv4Address"></param>
        /// <param name="newState"></param>
        /// <param name="errorMessage"></param>
        public void SetDeviceStateOnProgressForm(AcCommon.SystemAdmin.eSaDeviceKinds deviceType,
            int modelNo, int ipv4Address, ProgressForm.DeviceStates newState, string errorMessage)
        {
            // Carries error text with the new state. The int-based callback uses this overload
            // with an empty string on success and with ChangeErrorText's result on failure.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new DelegateSetDeviceStateOnProgressForm2(SetDeviceStateOnProgressForm),
                    new object[] { deviceType, modelNo, ipv4Address, newState, errorMessage });
                return;
            }
            m_ProgressForm.SetDeviceState(deviceType, modelNo, ipv4Address, newState, errorMessage);
        }

        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="modelNo"></param>
        /// <param name="ipv4Address"></param>
        /// <param name="newState"></param>
        public void SetDeviceStateOnProgressForm(AcCommon.SystemAdmin.eSaDeviceKinds deviceType,
            int modelNo, int ipv4Address, ProgressForm.DeviceStates newState, string macAddress, string version)
        {
            // Updates the MAC address and version text together with the state.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new DelegateSetDeviceStateOnProgressForm3(SetDeviceStateOnProgressForm),
                    new object[] { deviceType, modelNo, ipv4Address, newState, macAddress, version });
                return;
            }
            m_ProgressForm.SetDeviceState(deviceType, modelNo, ipv4Address, newState, macAddress, version);
        }


        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="modelNo"></param>
        /// <param name="ipv4Address"></param>
        /// <param name="newState"></param>
        public void SetDeviceStateOnProgressForm(AcCommon.SystemAdmin.eSaDeviceKinds deviceType,
            int modelNo, int ipv4Address, ProgressForm.DeviceStates newState, string macAddress, string version, string errorMessage)
        {
            // Combines the MAC, version and error-text variants in one call.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new DelegateSetDeviceStateOnProgressForm4(SetDeviceStateOnProgressForm),
                    new object[] { deviceType, modelNo, ipv4Address, newState, macAddress, version, errorMessage });
                return;
            }
            m_ProgressForm.SetDeviceState(deviceType, modelNo, ipv4Address, newState, macAddress, version, errorMessage);
        }

        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="newState"></param>
        /// <param name="devInfo"></param>
        public void SetDeviceStateOnProgressForm(ProgressForm.DeviceStates newState, TargetDeviceInfo devInfo)
        {
            // The device is given as a TargetDeviceInfo instead of separate fields; the
            // TargetDeviceInfo callback uses this overload to mark a device Run.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new DelegateSetDeviceStateOnProgressForm5(SetDeviceStateOnProgressForm),
                    new object[] { newState, devInfo });
                return;
            }
            m_ProgressForm.SetDeviceState(newState, devInfo);
        }

        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="newState"></param>
        /// <param name="devInfo"></param>
        /// <param name="errorMessage"></param>
        public void SetDeviceStateOnProgressForm(ProgressForm.DeviceStates newState, TargetDeviceInfo devInfo, string errorMessage)
        {
            // The TargetDeviceInfo callback uses this overload to report OK or NG together with
            // error text.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new DelegateSetDeviceStateOnProgressForm6(SetDeviceStateOnProgressForm),
                    new object[] { newState, devInfo, errorMessage });
                return;
            }
            m_ProgressForm.SetDeviceState(newState, devInfo, errorMessage);
        }

        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="newState"></param>
        /// <param name="ipv4Address"></param>
        public void SetDeviceStateOnProgressForm(ProgressForm.DeviceStates newState, int ipv4Address)
        {
            // Addresses the device by its IPv4 address alone, as an int.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new DelegateSetDeviceStateOnProgressForm7(SetDeviceStateOnProgressForm),
                    new object[] { newState, ipv4Address });
                return;
            }
            m_ProgressForm.SetDeviceState(newState, ipv4Address);
        }

        /// <summary>
        /// プログレスフォーム　コントロールの状態を設定する
        /// </summary>
        /// <param name="con">コントロールタイプ</param>
        /// <param name="bEnable">設定状態</param>
        public virtual void EnableControl(CmnDefine.eControls con, bool bEnable)
        {
            // The control is named by CmnDefine.eControls; the call is dropped when no window is
            // open.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // MethodInvokerデリゲートを作成する
                Invoke(new DelegateEnableControl(EnableControl), new object[] { con, bEnable });
                return;
            }
            m_ProgressForm.EnableControl(con, bEnable);
        }

        /// <summary>
        /// プログレスフォームを破棄する
        /// </summary>
        public virtual void DisposeProgressForm()
        {
            // Unlike HideProgressForm, this does not call Close first. It disposes the window and
            // clears the field, after which the next ShowProgressForm builds a new window.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                Invoke(new DelegateDisposeProgressForm(DisposeProgressForm));
                return;
            }
            m_ProgressForm.Dispose();
            m_ProgressForm = null;
        }

        /// <summary>
        /// プログレスフォームの終了ボタンを押すことを許可・禁止する
        /// </summary>
        /// <param name="bEnable">設定値 True=プログレスフォームの終了ボタンを押すことを許可  False=プログレスフォームの終了ボタンを押すことを禁止</param>
        public virtual void EnableProgressFromClose(bool bEnable)
        {
            // Like every setter here, this acts only on the current window, so it has to be called
            // after ShowProgressForm; before that it does nothing.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                Invoke(new DelegateEnableProgressFromClose(EnableProgressFromClose), new object[] { bEnable });
                return;
            }

            m_ProgressForm.EnableCloseForm(bEnable);
        }

        /// <summary>
        /// プログレスフォームの設定完了後の通知メッセージ表示有無を設定します。
        /// </summary>
        /// <param name="bEnable">設定値 True=プログレスフォームの設定完了後の通知メッセージを表示  False=プログレスフォームの設定完了後の通知メッセージを表示しない</param>
        public void EnableNoticeClosingForm(bool bEnable)
        {
            // The setting is passed to the current window object only. A window created later by
            // ShowProgressForm does not receive it from this class, so it has to be set again.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                Invoke(new DelegateEnableNoticeClosingForm(EnableNoticeClosingForm), new object[] { bEnable });
                return;
            }

            m_ProgressForm.EnableNoticeClosingForm(bEnable);
        }

        /// <summary>
        /// 渡された引数でプログレスフォームのプログレスバーの最大値を変更する
        /// </summary>
        /// <param name="maxDeviceCount">プログレスバーの最大値</param>
        public void SetProgressMaxDeviceCount(int maxDeviceCount)
        {
            // Forwards the device count that the window uses as its bar maximum.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                Invoke(new DelegateSetProgressMaxDeviceCount(SetProgressMaxDeviceCount), new object[] { maxDeviceCount });
                return;
            }

            m_ProgressForm.SetMaxDeviceCount(maxDeviceCount);
        }

        /// <summary>
        /// 現在プログレスフォームで表示している文字情報を取得する
        /// </summary>
        /// <param name="typ">コントロールタイプ</param>
        /// <returns></returns>
        public string GetProgressControlText(CmnDefine.eControls typ)
        {
            // Returns string.Empty, not null, when no window is open, so callers can use the
            // result without a null check.
            if (m_ProgressForm == null)
            {
                return string.Empty;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                // Invoke returns object, so the UI thread's string is cast back here; the worker
                // blocks until the UI thread answers.
                return (string)Invoke(new DelegateGetProgressControlText(GetProgressControlText), new object[] { typ });
            }

            return m_ProgressForm.GetControlText(typ);
        }

        /// <summary>
        /// プログレスフォーム表示情報を設定する
        /// </summary>
        /// <param name="typ">コントロールタイプ</param>
        /// <param name="strText">設定文字</param>
        public void SetProgressControlText(CmnDefine.eControls typ, string strText)
        {
            // Sets the text of the control named by typ; the call is dropped when no window is
            // open.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                Invoke(new DelegateSetProgressControlText(SetProgressControlText), new object[] { typ, strText });
                return;
            }

            m_ProgressForm.SetControlText(typ, strText);
        }

        /// <summary>
        /// プログレスフォーム表示情報を設定する
        /// </summary>
        /// <param name="typ">コントロールタイプ</param>
        /// <param name="strText">設定文字</param>
        /// <param name="nColNo">設定先カラム番号</param>
        public void SetProgressControlText(CmnDefine.eControls typ, int nColNo, string strText)
        {
            // In this column variant, nColNo picks the column of the named control that receives
            // the text.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                Invoke(new DelegateSetProgressControlText2(SetProgressControlText), new object[] { typ, nColNo, strText });
                return;
            }

            m_ProgressForm.SetControlText(typ, nColNo, strText);
        }

        /// <summary>
        /// プログレスフォーム表示情報を設定する
        /// </summary>
        /// <param name="typ">コントロールタイプ</param>
        /// <param name="strText">設定文字</param>
        /// <param name="nColNo">設定先カラム番号</param>
        /// <param name="columnWidth">カラムの幅</param>
        public void SetProgressControlText(CmnDefine.eControls typ, int nColNo, string strText, int columnWidth)
        {
            // Also sets the width of that column.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                Invoke(new DelegateSetProgressControlText3(SetProgressControlText), new object[] { typ, nColNo, strText, columnWidth });
                return;
            }

            m_ProgressForm.SetControlText(typ, nColNo, strText, columnWidth);
        }

        /// <summary>
        /// プログレスフォームの処理終了後のメッセージウィンドウ表示時の
        /// コールバック関数を登録します
        /// </summary>
        /// <param name="callback">通知メッセージ表示時のコールバック関数</param>
        public void SetProgressNoticeClosedFormCallback(DelegateNoticeClosedForm callback)
        {
            // The callback is registered on the current window only, so it must be set after
            // ShowProgressForm has created that window.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                Invoke(new DelegateSetProgressNoticeClosedFormCallback(SetProgressNoticeClosedFormCallback),
                    new object[] { callback });
                return;
            }

            m_ProgressForm.SetNoticeClosedFormCallback(callback);
        }

        /// <summary>
        /// プログレスフォームのキャンセル処理後のメッセージウィンドウ表示時の
        /// コールバック関数を登録します
        /// </summary>
        /// <param name="callback">メッセージ表示時のコールバック関数</param>
        public void SetProgressNoticeCanceledFormCallback(DelegateNoticeCanceledForm callback)
        {
            // Same as the closed-form registration, but for the message shown after a cancel.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か確認する
            if (InvokeRequired)
            {
                Invoke(new DelegateSetProgressNoticeCanceledFormCallback(SetProgressNoticeCanceledFormCallback),
                    new object[] { callback });
                return;
            }

            m_ProgressForm.SetNoticeCanceledFormCallback(callback);
        }

        /// <summary>
        /// プログレスバーを指定量増加させる
        /// プログレスバーの最大値が"100"として使用すること
        /// </summary>
        /// <param name="nIncrementValue">増加量</param>
        public void ProgressIncrementPercent(int nIncrementValue)
        {
            // Called once for each finished device by both CallbackChangedDeviceState overloads,
            // with ProgressBarEachIncrementPercent as the step.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か确认する
            if (InvokeRequired)
            {
                Invoke(new DelegateProgressIncrementPercent(ProgressIncrementPercent), new object[] { nIncrementValue });
                return;
            }

            m_ProgressForm.IncrementPercent(nIncrementValue);
        }

        /// <summary>
        /// プログレスフォームを閉じる動作
        /// </summary>
        /// <param name="res">結果</param>
        /// <returns></returns>
        public virtual bool ClosingProgressForm(DialogResult res)
        {
            // A worker blocks until the UI thread answers, and the boxed bool is unboxed here.
            if (InvokeRequired)
            {
                return (bool)Invoke(new DelegateClosingProgressForm(ClosingProgressForm), new object[] { res });
            }

            // This base version approves closing for every DialogResult; derived forms can
            // override it to give a different answer.
            return true;
        }

        /// <summary>
        /// プログレスフォームのアニメーションを再生/停止する
        /// ※アニメーションが再生で退避しているなら、再生のみ再開する
        /// </summary>
        /// <param name="bPlay">True=再生, False=停止</param>
        public void PlayProgressAnimation(bool bPlay)
        {
            // Forwards true to play and false to stop; the call is dropped when no window is open.
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か确认する
            if (InvokeRequired)
            {
                Invoke(new DelegatePlayProgressAnimation(PlayProgressAnimation), new object[] { bPlay });
                return;
            }

            m_ProgressForm.PlayProgressAnimation(bPlay);
        }
        /// <summary>
        /// プログレスフォームのプログレスバーのタイマー起動するように
        /// </summary>
        /// <param name="waitTime">processbarのポイントを指定のポイントにするため、プログレスバーの時間を待て</param>
        /// <param name="forceEachPercent">フォーム側にプログレスバーのポイント値を指定</param>
        public void SetTimerForceProgressPercent(int waitTime, int forceEachPercent)
        {
            // invokeが必要か确认する
            if (InvokeRequired)
            {
                Invoke(new DelegateSetTimerForceProgressPercent(SetTimerForceProgressPercent),
                    new object[] { waitTime, forceEachPercent });
                return;
            }

            // Here the call is marshalled before the null check, so the field is read on the UI
            // thread; with no window the call still crosses threads and then does nothing.
            if (m_ProgressForm != null)
            {
                // waitTime and forceEachPercent are passed on unchanged, and the window defines
                // their units.
                m_ProgressForm.SetTimerForceProgressPercent(waitTime, forceEachPercent);
            }
        }
        /// <summary>
        /// プログレスフォームのプログレスバーの表示を変更する
        /// </summary>
        /// <param name="newProgressbarPosition">新しいプログレスバーポジション</param>
        public void SetProgressBarPos(int newProgressbarPosition)
        {
            // invokeが必要か确认する
            if (InvokeRequired)
            {
                Invoke(new DelegateSetProgressBarPos(SetProgressBarPos), new object[] { newProgressbarPosition });
                return;
            }

            // Null is checked after marshalling, as in SetTimerForceProgressPercent.
            if (m_ProgressForm != null)
            {
                m_ProgressForm.SetProgressBarPos(newProgressbarPosition);
            }
        }

        /// <summary>
        /// プログレスフォームのプログレスバーの現在の位置値を取得する
        /// </summary>
        /// <returns>プログレスバーの現在の位置値</returns>
        public int GetProgressBarPos()
        {
            // invokeが必要か确认する
            if (InvokeRequired)
            {
                // The boxed int returned from the UI thread is unboxed here.
                return (int)Invoke(new DelegateGetProgressBarPos(GetProgressBarPos));
            }

            if (m_ProgressForm != null)
            {
                // Reads the value through GetCurProressPercent. With no window the method returns
                // 0, the same value as an empty bar, so callers cannot tell the two cases apart
                // from the result.
                return m_ProgressForm.GetCurProressPercent();
            }

            return 0;
        }

        /// <summary>
        /// プログレスフォームのプログレスバーの最大値、最小値を変更する
        /// </summary>
        /// <param name="minimumValue">最小値</param>
        /// <param name="maximumValue">最大値</param>
        public void SetProgressBarRange(int minimumValue, int maximumValue)
        {
            // invokeが必要か确认する
            if (InvokeRequired)
            {
                Invoke(new DelegateSetProgressBarRange(SetProgressBarRange), new object[] { minimumValue, maximumValue });
                return;
            }

            if (m_ProgressForm == null)
            {
                return;
            }

            // Minimum and maximum reach the window exactly as given; no ordering check is made
            // here.
            m_ProgressForm.SetProgressBarRange(minimumValue, maximumValue);
        }


        /// <summary>
        /// プログレスフォームの終了件数情報をクリアする
        /// しかし、プログレス％とデバイス一覧の表示はクリアしない
        /// </summary>
        public void ClearFinishedCountOnProgressForm()
        {
            if (m_ProgressForm == null)
            {
                return;
            }

            // invokeが必要か确认する
            if (InvokeRequired)
            {
                Invoke(new DelegateClearFinishedCountOnProgressForm(ClearFinishedCountOnProgressForm));
                return;
            }

            // Only the finished count is reset; the bar position and the device rows stay as they
            // are.
            m_ProgressForm.ClearFinishedCount();
        }

        /// <summary>
        /// エラーコードを、対応するエラー文字列に変換する。
        /// 完全オーバーライド可。
        /// </summary>
        /// <param name="errorCode">エラーコード。</param>
        /// <returns>エラー文字列。</returns>
        public virtual string ChangeErrorText(int errorCode)
        {
            // The base version maps every code to an empty string, so NG rows carry no error text
            // unless a derived form overrides this method.
            string strText = string.Empty;

            return (strText);
        }

        /// <summary>
        /// 共通のイメージリストの作成
        /// </summary>
        /// <returns></returns>
        protected ImageList CreateCommonImageList()
        {
            // 多重構成抑止
            if (m_DeviceImageList != null)
            {
                // Returns the existing list, so repeated calls neither rebuild it nor create a
                // second ImageList.
                return m_DeviceImageList;
            }

            m_DeviceImageList = new ImageList();
            // Magenta pixels in the resources become transparent, and the images are stored at
            // 16-bit color depth.
            m_DeviceImageList.TransparentColor = Color.Magenta;
            // ImageSize is not set, so every image is stored at the ImageList default of 16 by 16
            // pixels.
            m_DeviceImageList.ColorDepth = ColorDepth.Depth16Bit;

            // 登録順は CommonImageIndex 列挙型の通りとする
            m_DeviceImageList.Images.Add(global::AcForms.Properties.Resources.Dummy);
            // Insertion order gives each image its index, Dummy 0 through slaveNWDR 8, matching
            // CommonImageIndex; an image added or moved here must be mirrored in that enum.
            m_DeviceImageList.Images.Add(global::AcForms.Properties.Resources.StateOK);
            m_DeviceImageList.Images.Add(global::AcForms.Properties.Resources.StateNG);
            m_DeviceImageList.Images.Add(global::AcForms.Properties.Resources.SortAscending);
            m_DeviceImageList.Images.Add(global::AcForms.Properties.Resources.SortDescending);
            m_DeviceImageList.Images.Add(global::AcForms.Properties.Resources.StateOK2);
            m_DeviceImageList.Images.Add(global::AcForms.Properties.Resources.StateOK3);
            m_DeviceImageList.Images.Add(global::AcForms.Properties.Resources.SecureOK);
            // slaveNWDR gets index 8, which is CommonImageIndex.StateSlave.
            m_DeviceImageList.Images.Add(global::AcForms.Properties.Resources.slaveNWDR);

            return m_DeviceImageList;
        }

        /// <summary>
        /// 機器状態更新コールバック
        /// </summary>
        /// <param name="newState">機器状態</param>
        /// <param name="result">処理結果</param>
        /// <param name="deviceType">機器種別</param>
        /// <param name="modelNo">モデル番号</param>
        /// <param name="ipAddress">IPアドレス</param>
        protected virtual void CallbackChangedDeviceState(
                eProgressDeviceStates newState, int result, int deviceType, int modelNo, InfoIpAddr ipAddress)
        {
            // Start marks the device Run without touching the bar, so only completion advances
            // progress.
            if (eProgressDeviceStates.Start == newState)
            {
                // deviceType arrives as an int and is cast to eSaDeviceKinds, and the row is
                // addressed with the raw int from ipAddress.IpAddr.
                SetDeviceStateOnProgressForm((eSaDeviceKinds)deviceType, modelNo, ipAddress.IpAddr,
                    ProgressForm.DeviceStates.Run);
                return;
            }

            // キャンセル時
            if (eProgressDeviceStates.Cancelled == newState)
            {
                // Cancelled returns without updating the row or the bar. Any state other than
                // Start, Cancelled or Finished also falls through every branch and does nothing.
                return;
            }

            // 完了時
            else if (eProgressDeviceStates.Finished == newState)
            {
                //成功フラグ
                ProgressForm.DeviceStates dstat = ProgressForm.DeviceStates.OK;
                // The outcome defaults to OK with empty error text and is changed only when the
                // success delegate rejects the result code.
                string strError = string.Empty;

                // 失敗した場合、状態をNGにする
                if (IsSucceededDeviceResult(result) == false)
                {
                    // For example, if the delegate returns false for result 5, the row becomes NG
                    // with ChangeErrorText(5) as its message; the base ChangeErrorText gives an
                    // empty string.
                    dstat = ProgressForm.DeviceStates.NG;
                    strError = ChangeErrorText(result);
                }

                SetDeviceStateOnProgressForm((eSaDeviceKinds)deviceType, modelNo, ipAddress.IpAddr, dstat, strError);
                // The bar advances by the same step whether the device succeeded or failed, so
                // every finished device counts toward completion.
                ProgressIncrementPercent(ProgressBarEachIncrementPercent);
                return;
            }
        }

        /// <summary>
        /// 機器状態更新コールバック
        /// </summary>
        /// <param name="devInf">機器情報</param>
        protected virtual void CallbackChangedDeviceState(TargetDeviceInfo devInf)
        {
            // Follows the same flow as the int-based overload, but state, result and identity come
            // from devInf, and the row is addressed by the TargetDeviceInfo itself.
            if (eProgressDeviceStates.Start == devInf.DeviceState)
            {
                SetDeviceStateOnProgressForm(ProgressForm.DeviceStates.Run, devInf);
                return;
            }

            // キャンセル時
            if (eProgressDeviceStates.Cancelled == devInf.DeviceState)
            {
                // Cancelled leaves both the row and the bar untouched.
                return;
            }

            // 完了時
            else if (eProgressDeviceStates.Finished == devInf.DeviceState)
            {
                //成功フラグ
                ProgressForm.DeviceStates dstat = ProgressForm.DeviceStates.OK;
                string strError = string.Empty;

                // 失敗した場合、状態をNGにする
                if (IsSucceededDeviceResult(devInf.Result) == false)
                {
                    dstat = ProgressForm.DeviceStates.NG;
                    // The failing result code is turned into text by the overridable
                    // ChangeErrorText.
                    strError = ChangeErrorText(devInf.Result);
                }

                SetDeviceStateOnProgressForm(dstat, devInf, strError);
                // One step for each finished device, whether it succeeded or failed.
                ProgressIncrementPercent(ProgressBarEachIncrementPercent);
                return;
            }
        }

        /// <summary>
        /// ログアクションの保存ファイル名の取得
        /// </summary>
        /// <param name="strFilter">取得フィルター</param>
        /// <param name="strLogPathFileName">保存対象ファイル名</param>
        protected DialogResult SelectSaveActionLogFilename(string strFilter, ref string strLogPathFileName)
        {
            // 保存ダイアログ
            SaveFileDialog sfd = new SaveFileDialog();

            // The dialog opens in the user's desktop folder with only the file-name part of the
            // given path filled in, so the directory in strLogPathFileName is not used as the
            // starting folder.
            sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);   // 初期フォルダ（デスクトップ）
            sfd.FileName = Path.GetFileName(strLogPathFileName);                                    // 初期ファイル
            sfd.DefaultExt = "log";                                                                 // 戻り値のファイル名には拡張子がつく
            // strFilter must use the SaveFileDialog format of description and pattern pairs
            // separated by '|'; otherwise setting it throws ArgumentException.
            sfd.Filter = strFilter;                                                                 // ファイルの種類

            // Only Cancel counts as a refusal, and it leaves the ref value as passed in. Any other
            // result copies the chosen path back through the ref parameter and reports OK.
            if (DialogResult.Cancel == sfd.ShowDialog(this))
            {
                return DialogResult.Cancel;
            }

            // ファイル名を保存
            strLogPathFileName = sfd.FileName;

            return DialogResult.OK;
        }

        #region 名称だけ画像リソースなので、一旦保留

        /// <summary>
        /// 指定したイメージを返す
        /// </summary>
        /// <returns></returns>
        public Image GetImage(ImageType imageType)
        {
            Bitmap resImg = null;
            // Only FolderSave and Dummy map to resources; any other ImageType value leaves resImg
            // null, and the method returns null.
            if (ImageType.FolderSave == imageType)
            {
                resImg = global::AcForms.Properties.Resources.FolderSave;
            }
            else if (ImageType.Dummy == imageType)
            {
                resImg = global::AcForms.Properties.Resources.Dummy;
            }

            if (resImg == null)
            {
                return null;
            }

            // A new ImageList is built on each call, so the bitmap gets the same Magenta
            // transparency, 16-bit depth and default 16 by 16 size as the shared list. Larger
            // resources come back scaled to that size.
            ImageList imlstDevice = new ImageList();
            imlstDevice.TransparentColor = Color.Magenta;
            imlstDevice.ColorDepth = ColorDepth.Depth16Bit;

            imlstDevice.Images.Add(resImg);

            // Index 0 is the only entry, since exactly one bitmap was added.
            return imlstDevice.Images[0];
        }
        #endregion

        /// <summary>
        /// 機器一覧のカラム種別
        /// </summary>
        public enum DeviceListColumn : int
        {
            /// <summary>シーケンス番号</summary>
            SeqNo = 0,

            /// <summary>IPアドレス</summary>
            IPAddr,

            /// <summary>モデル名</summary>
            ModelName,

            /// <summary>MACアドレス</summary>
            MacAddr,

            /// <summary>バージョン</summary>
            Version,

            /// <summary>シリアル番号</summary>
            SerialNo,

            /// <summary>ユーザ名</summary>
            UserName,

            /// <summary>HttpPort</summary>
            HttpPortNo,

            /// <summary>FTPPort</summary>
            FtpPortNo,

            /// <summary>Telnetポート</summary>
            TelnetPortNo,

            /// <summary>結果</summary>
            Result,

            /// <summary>最大カラム数</summary>
            NoOfColumn,
        }

        /// <summary>
        /// 画像種別
        /// </summary>
        public enum ImageType : int
        {
            /// <summary>ダミー</summary>
            Dummy = 0,

            /// <summary>フォルダ保存マーク</summary>
            FolderSave,
        }
        #endregion

        #region 代理人

        /// <summary>処理の成否を判断するデリゲート</summary>
        public delegate bool DelegateIsSucceededDeviceResult( int result );

        /// <summary>キャンセル処理デリゲート</summary>
        public delegate void DelegateDoCancel();

        /// <summary>プログレスフォーム閉じるメッセージ表示のコールバックデリゲート</summary>
        public delegate void DelegateNoticeClosedForm(DialogResult res);

        /// <summary>プログレスフォームのキャンセル閉じるメッセージ表示のコールバックデリゲート</summary>
        public delegate void DelegateNoticeCanceledForm(DialogResult res);

        /// <summary>プログレスフォームの完了メッセージ表示デリゲート</summary>
        private delegate bool DelegateClosingProgressForm(DialogResult res);

        /// <summary>エラー情報表示フォーム用のデリゲート</summary>
        private delegate void ShowModalErrorInfoFormDelegate( ErrorInfoCtrl errInfCtrl, CmnDefine.ErrorInformationFormStyle style );

        /// <summary>プログレスバーのタイマー起動するようにデリゲート</summary>
        private delegate void DelegateSetTimerForceProgressPercent(int waitTime, int nForceEachPercent);

        /// <summary>プログレスバー処理中画面非表示　デリゲート</summary>
        private delegate void HideProgressFormDelegate();

        /// <summary>プログレスフォームのタイトル設定　デリゲート</summary>
        private delegate void SetProgressTitleDelegate(string strTitle);

        /// <summary>プログレスフォームの表示文章設定　デリゲート</summary>
        private delegate void SetProgressMsgTextDelegate(string strMsgText);

        /// <summary>プログレスフォーム コントロールの状態を設定する　デリゲート</summary>
        private delegate void DelegateEnableControl(CmnDefine.eControls con, bool bEnable);

        /// <summary>プログレスフォームを破棄するメソッド　デリゲート</summary>
        private delegate void DelegateDisposeProgressForm();

        /// <summary>プログレスフォームの終了ボタンを押すことを許可・禁止するメソッド　デリゲート</summary>
        private delegate void DelegateEnableProgressFromClose(bool bEnable);

        /// <summary>プログレスフォームの設定完了後の通知メッセージ表示有無を設定するメソッド　デリゲート</summary>
        private delegate void DelegateEnableNoticeClosingForm(bool bEnable);

        /// <summary>渡された引数でプログレスフォームのプログレスバーの最大値を変更する　デリゲート</summary>
        private delegate void DelegateSetProgressMaxDeviceCount(int maxDeviceCount);

        /// <summary>指定したコントロールに表示されている文字列を取得する型　デリゲート</summary>
        private delegate String DelegateGetProgressControlText(CmnDefine.eControls typ);

        /// <summary>プログレスフォーム表示情報を設定する　デリゲート</summary>
        private delegate void DelegateSetProgressControlText(CmnDefine.eControls typ, String strText);

        /// <summary>プログレスフォーム表示情報を設定する　デリゲート</summary>
        private delegate void DelegateSetProgressControlText2(CmnDefine.eControls typ, int nColNo, String strText);

        /// <summary>プログレスフォーム表示情報を設定する　デリゲート</summary>
        private delegate void DelegateSetProgressControlText3(CmnDefine.eControls typ, int nColNo, String strText, int columnWidth);

        /// <summary>プログレスフォームの閉じるメッセージ表示のコールバック関数を登録　デリゲート</summary>
        private delegate void DelegateSetProgressNoticeClosedFormCallback(DelegateNoticeClosedForm callback);

        /// <summary>プログレスフォームのキャンセル閉じるメッセージ表示のコールバック関数を登録　デリゲート</summary>
        private delegate void DelegateSetProgressNoticeCanceledFormCallback(DelegateNoticeCanceledForm callback);

        /// <summary>プログレスバーを指定量増加させる　デリゲート</summary>
        private delegate void DelegateProgressIncrementPercent(int nIncrementValue);

        /// <summary>プログレスフォームのアニメーションを再生/停止する　デリゲート</summary>
        private delegate void DelegatePlayProgressAnimation(bool bPlay);
        /// <summary>プログレスフォームのプログレスバーの表示を変更する</summary>
        private delegate void DelegateSetProgressBarPos(int newProgressbarPosition);
        /// <summary>プログレスフォームのプログレスバーの現在の位置値を取得する</summary>
        private delegate int DelegateGetProgressBarPos();
        /// <summary>プログレスフォームのプログレスバーの最大値、最小値を変更する</summary>
        private delegate void DelegateSetProgressBarRange(int minimumValue, int maximumValue);
        /// <summary>プログレスフォームの終了件数情報をクリアする</summary>
        private delegate void DelegateClearFinishedCountOnProgressForm();
        /// <summary>プログレスフォームのアニメーションを変更する</summary>
        private delegate void DelegateSetProgressAnimation(Bitmap newAnimation);

        /// <summary>処理中画面表示のデリゲート</summary>
        private delegate void DelegateShowProgressForm(CmnDefine.ProgressFormStyle formTyp, int nProgressFormTitle, int nProgressTextWordID);

        /// <summary>処理中画面表示のデリゲート</summary>
        private delegate void ShowProgressFormDelegate2(CmnDefine.ProgressFormStyle formTyp, int nProgressFormTitle, int nProgressTextWordID, System.Threading.Thread thread, object threadParam);

        /// <summary>処理中画面表示のデリゲート</summary>
        private delegate void ShowProgressFormDelegate3(CmnDefine.ProgressFormStyle formTyp, Form owner, int nProgressFormTitle, int nProgressTextWordID, System.Threading.Thread thread, object threadParam);

        /// <summary>処理中画面表示のデリゲート</summary>
        private delegate void ShowProgressFormDelegate4(CmnDefine.ProgressFormStyle formTyp, Form owner, int nProgressFormTitle, int nProgressTextWordID);

        #region オーバーロード抑止イメージリスト用
        /// <summary>機器追加のデリゲート</summary>
        private delegate void DelegateAddDeviceOnProgressForm1(
            eSaDeviceKinds deviceType, int modelNo, int ipv4Address);
        /// <summary>機器追加のデリゲート</summary>
        private delegate void DelegateAddDeviceOnProgressForm1_1(
            eSaDeviceKinds deviceType, string model, int ipv4Address);

        /// <summary>機器追加のデリゲート</summary>
        private delegate void DelegateAddDeviceOnProgressForm2(
            eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates initialState);

        /// <summary>機器追加のデリゲート</summary>
        private delegate void DelegateAddDeviceOnProgressForm3(
            eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates initialState, string macAddress, string version);

        /// <summary>機器状態設定のデリゲート</summary>
        protected delegate void DelegateSetDeviceStateOnProgressForm1(
            eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates newState);

        /// <summary>機器状態設定のデリゲート</summary>
        protected delegate void DelegateSetDeviceStateOnProgressForm2(
            eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates newState, string errorMessage);

        /// <summary>機器状態設定のデリゲート</summary>
        protected delegate void DelegateSetDeviceStateOnProgressForm3(
            eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates newState, string macAddress, string version);

        /// <summary>機器状態設定のデリゲート</summary>
        protected delegate void DelegateSetDeviceStateOnProgressForm4(
            eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates newState, string macAddress, string version, string errorMessage);

        /// <summary>機器状態設定のデリゲート</summary>
        protected delegate void DelegateSetDeviceStateOnProgressForm5(ProgressForm.DeviceStates newState, TargetDeviceInfo devInfo);

        /// <summary>機器状態設定のデリゲート</summary>
        protected delegate void DelegateSetDeviceStateOnProgressForm6(ProgressForm.DeviceStates newState, TargetDeviceInfo devInfo, string errorMessage);

        /// <summary>機器状態設定のデリゲート</summary>
        protected delegate void DelegateSetDeviceStateOnProgressForm7(ProgressForm.DeviceStates newState, int ipv4Address);
        #endregion
        #endregion
    }
}
