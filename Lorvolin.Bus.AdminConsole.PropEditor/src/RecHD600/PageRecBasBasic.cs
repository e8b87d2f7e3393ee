/*
 * Loads four recorder settings (language, go-to-last mode, error buzzer and blackout) into
 * drop-down lists and writes changed choices back to the recorder property store. On Load, each
 * combo is filled with option codes and their display strings from MainApp.PropRec, then set to
 * the currently stored value. SaveProperties validates all four selections before writing
 * anything, and then writes only the values that differ from what is stored. The constructor
 * replaces the designer's label text with words from MainApp.WordCtrl.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditorNV;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// 録画設定ページクラス
    /// </summary>
    public partial class PageRecBasBasic : CommonPageSetup
    {

        #region Constructor, Destructor

        /// <summary>
        /// 録画設定ページコンストラクタ
        /// </summary>
        public PageRecBasBasic()
            : base()
        {
            // InitializeComponent must run first because it creates the labels; the localized text
            // assigned afterwards overwrites the fixed text the designer sets.
            InitializeComponent();

            //文言表示
            labelLanguage.Text = MainApp.WordCtrl.GetWord((int)WordIds.Language);
            labelGoToLast.Text = MainApp.WordCtrl.GetWord((int)WordIds.GoToLast);
            labelErrBuzzer.Text = MainApp.WordCtrl.GetWord((int)WordIds.ErrBuzzer);
            labelBlackOut.Text = MainApp.WordCtrl.GetWord((int)WordIds.BlackOut);
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// ページロード時のイベント
        /// </summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">付帯情報</param>
        private void PageRecBasBasic_Load(object sender, EventArgs e)
        {
            // GetOption fills desc through ref, and the same variable is reused for all four
            // option lists, so each foreach iterates whatever array the preceding GetOption call
            // assigned.
            int[] desc = null;
            int param = 0;
            // param selects an option list in PropRec and is passed to GetString as well, so each
            // entry's display text comes from the same list as its code; lists 12, 13, 14 and 16
            // feed the four combos in order.
            param = 12;
            MainApp.PropRec.GetOption(param, ref desc);
            foreach (int i in desc)
            {
                // Add stores the option code i with its display string, and SetInternalVal and
                // GetInternalVal later exchange these codes with the property store.
                comboLanguage.Add(i, MainApp.PropRec.GetString(param, i));
            }

            param = 13;
            MainApp.PropRec.GetOption(param, ref desc);
            foreach (int i in desc)
            {
                comboGoToLast.Add(i, MainApp.PropRec.GetString(param, i));
            }

            param = 14;
            MainApp.PropRec.GetOption(param, ref desc);
            foreach (int i in desc)
            {
                comboErrBuzzer.Add(i, MainApp.PropRec.GetString(param, i));
            }

            param = 16;
            MainApp.PropRec.GetOption(param, ref desc);
            foreach (int i in desc)
            {
                comboBlackOut.Add(i, MainApp.PropRec.GetString(param, i));
            }

            // Selection happens only after every list is filled, so each stored value can be
            // matched against the loaded entries; val is reused, and each GetValue overwrites it
            // before use.
            int val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysBasLanguage, ref val);
            comboLanguage.SetInternalVal(val);

            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysBasGoToLastMode, ref val);
            comboGoToLast.SetInternalVal(val);

            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysBasErrorBuzzer, ref val);
            comboErrBuzzer.SetInternalVal(val);

            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysBasBlackOut, ref val);
            comboBlackOut.SetInternalVal(val);
        }

        /// <summary>
        /// プロパティ変更処理<br/>
        /// 入力値チェックも行う<br/>
        /// </summary>
        /// <returns>戻り値</returns>
        public override bool SaveProperties()
        {
            // First pass: all four selections are checked before any SetValue, so one invalid
            // value leaves the whole store unchanged. A nonzero ret is an error code that is
            // passed with the offending combo to CommonControl.Error, and the method returns false
            // at the first failure.
            int ret = 0;

            ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysBasLanguage, comboLanguage.GetInternalVal());
            if (ret != 0)
            {
                CommonControl.Error(this, comboLanguage, ret);
                return false;
            }
            ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysBasGoToLastMode, comboGoToLast.GetInternalVal());
            if (ret != 0)
            {
                CommonControl.Error(this, comboGoToLast, ret);
                return false;
            }
            ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysBasErrorBuzzer, comboErrBuzzer.GetInternalVal());
            if (ret != 0)
            {
                CommonControl.Error(this, comboErrBuzzer, ret);
                return false;
            }
            ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysBasBlackOut, comboBlackOut.GetInternalVal());
            if (ret != 0)
            {
                CommonControl.Error(this, comboBlackOut, ret);
                return false;
            }

            // Second pass: each selection is compared with the stored value and written only when
            // it differs. For example, stored language 1 with selected code 1 causes no write,
            // while selected code 2 calls SetValue(SysBasLanguage, 2).
            int val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysBasLanguage, ref val);
            if (comboLanguage.GetInternalVal() != val)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysBasLanguage, comboLanguage.GetInternalVal());
            }

            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysBasGoToLastMode, ref val);
            if (comboGoToLast.GetInternalVal() != val)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysBasGoToLastMode, comboGoToLast.GetInternalVal());
            }

            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysBasErrorBuzzer, ref val);
            if (comboErrBuzzer.GetInternalVal() != val)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysBasErrorBuzzer, comboErrBuzzer.GetInternalVal());
            }

            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysBasBlackOut, ref val);
            if (comboBlackOut.GetInternalVal() != val)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysBasBlackOut, comboBlackOut.GetInternalVal());
            }
            // Returns true once validation has passed, whether or not any value was actually
            // written.
            return true;
        }

        #endregion

        /// <summary>
        /// 使用する文言IDを定義
        /// </summary>
        protected enum WordIds : int
        {
            /// <summary>
            /// These ids are cast to int and passed to WordCtrl.GetWord; this page's code uses only
            /// Language, GoToLast, ErrBuzzer and BlackOut.
            /// </summary>
            Dummy = 0,
            /// <summary>
            /// 記録
            /// </summary>
            Recording = 2211001,
            /// <summary>
            /// 自動施錠
            /// </summary>
            AutoLock = 2211002,
            /// <summary>
            /// 言語
            /// </summary>
            Language = 2211003,
            /// <summary>
            /// 最新画像位置
            /// </summary>
            GoToLast = 2211004,
            /// <summary>
            /// 障害ブザー鳴動
            /// </summary>
            ErrBuzzer = 2211005,
            /// <summary>
            /// 警報出力
            /// </summary>
            WarningOutput = 2211006,
            /// <summary>
            /// 停電処理開始時間
            /// </summary>
            BlackOut = 2211007,
        }
    }
}
