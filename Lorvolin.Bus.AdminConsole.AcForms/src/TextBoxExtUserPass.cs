/*
 * Adds live validation to a TextBoxExt used for user names and passwords: every text change judges
 * the text and colors the background white when empty, pink on error and light green when it
 * passes. InputTarget picks the checks: length for every target, CheckParam's password rule for
 * Password, and equality with the paired box for RePassword. A Password box with a pair clears the
 * pair's text on each change and enables the pair only while its own text passes. Copy and paste
 * are switched off in the constructor, and the EnableCopyPaste setter ignores writes.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// TextBoxExtUserPass系
    /// </summary>
    public class TextBoxExtUserPass : TextBoxExt
    {
        //入力先指定
        public enum InputTaget
        {
            User = 0,
            Password = 1,
            RePassword = 2
        }
        // 判定結果
        public enum eJudgeResult
        {
            NONE,
            ERROR,
            YELLOW,
            ALLGREEN,
        }

        int m_inputTarget;      //入力先指定
        int m_requiredMinimum;  //必須数最小
        int m_requiredMaximum;  //必須数最大
        /// <summary>
        /// Cast to CheckParam.ePasswordType for the password rule; starts at 4.
        /// </summary>
        int m_passwordType;     //パスワードの種類によって日英の判定を行う
        TextBoxExtUserPass m_pairTxtPassword;  //ペアのパスワードのテキストボックス

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TextBoxExtUserPass()
         : base()
        {
            // パスワード種別の初期値
            m_passwordType = 4;
            // 変更もと
            m_pairTxtPassword = null;
            // Attached in the constructor, so judging runs on every later text change, including
            // changes made by code such as the pair being cleared.
            this.TextChanged += new EventHandler(TextBoxExtUserPass_TextChanged);
            this.Text = string.Empty;

            // Written to the field because the overridden EnableCopyPaste setter ignores values.
            CanCopyPaste = false;
        }


        /// <summary>
        /// テキスト変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TextBoxExtUserPass_TextChanged(object sender, EventArgs e)
        {
            eJudgeResult judge = JudgmentState(this.Text);
            TextBoxBackColorCtrl(judge);
        }

        #endregion

        #region プロパティ

        //---------------------------------------------
        // InputTarget  : 入力先指定
        //---------------------------------------------
        /// <summary>
        /// InputTarget  : 入力先指定
        /// </summary>
        public int InputTarget
        {
            get { return m_inputTarget; }
            set { m_inputTarget = value; }
        }

        //---------------------------------------------
        // RequiredMinimum : 必須数最小
        //---------------------------------------------
        /// <summary>
        /// RequiredMinimum : 必須数最小
        /// </summary>
        public int RequiredMinimum
        {
            get { return m_requiredMinimum; }
            set { m_requiredMinimum = value; }
        }

        //---------------------------------------------
        // RequiredMaximum : 必須数最大
        //---------------------------------------------
        /// <summary>
        /// RequiredMaximum : 必須数最大
        /// </summary>
        public int RequiredMaximum
        {
            get { return m_requiredMaximum; }
            set { m_requiredMaximum = value; }
        }

        //---------------------------------------------
        // PasswordType : パスワードの種類
        //---------------------------------------------
        /// <summary>
        /// PasswordType : パスワードの種類
        /// </summary>
        public int PasswordType
        {
            get { return m_passwordType; }
            set { m_passwordType = value; }
        }

        //---------------------------------------------
        // PairTxtPassword : ペアのパスワード
        //---------------------------------------------
        /// <summary>
        /// PairTxtPassword : ペアのパスワード設定用テキストボックスプロパティ
        /// </summary>
        public TextBoxExtUserPass PairTxtPassword
        {
            get { return m_pairTxtPassword; }
            set
            {
                // Re-judges at once, which clears the pair's text and sets its Enabled state when
                // this box is a Password target. Set InputTarget first; otherwise the pair is left
                // untouched until the next text change.
                m_pairTxtPassword = value;
                eJudgeResult judge = JudgmentState(this.Text);
                TextBoxBackColorCtrl(judge);
            }
        }

        public override bool EnableCopyPaste
        {
            get
            {
                return base.EnableCopyPaste;
            }
            set
            {
                // 変更不可
            }
        }

        #endregion  // プロパティ

        #region イベント
        /**************************************************
         * 入力状態ラベルの色制御
         * 
         * TextBoxの値の変更を行われたらイベント発生する
         **************************************************/
        /// <summary>
        /// 背景色制御
        /// </summary>
        /// <param name="judge"></param>
        void TextBoxBackColorCtrl(eJudgeResult judge)
        {
            switch (judge)
            {
                case eJudgeResult.NONE:
                    this.BackColor = Color.White;
                    break;
                case eJudgeResult.ERROR:
                    this.BackColor = Color.Pink;
                    break;
                case eJudgeResult.YELLOW:
                    this.BackColor = Color.Yellow;
                    break;
                case eJudgeResult.ALLGREEN:
                    this.BackColor = Color.LightGreen;
                    break;
            }

            // パスワード用
            if (m_inputTarget == (int)TextBoxExtUserPass.InputTaget.Password && m_pairTxtPassword != null)
            {
                // A Password box enables its pair only while its own text passes, so empty or
                // failing text disables the pair and the confirmation cannot be typed first.
                if (judge == eJudgeResult.ALLGREEN || judge == eJudgeResult.YELLOW)
                {
                    m_pairTxtPassword.Enabled = true;
                }
                else
                {
                    m_pairTxtPassword.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 入力状態ラベルの文字列判定
        /// </summary>
        /// <param name="inputStr"></param>
        /// <returns></returns>
        eJudgeResult JudgmentState(string inputStr)
        {
            // パスワード用
            if (m_inputTarget == (int)InputTaget.Password && m_pairTxtPassword != null)
            {
                // Clearing the pair on every change forces the confirmation to be typed again
                // after the password changes; the pair's own TextChanged then judges it empty and
                // turns it white.
                m_pairTxtPassword.Text = string.Empty;
            }

            // 文字列長は”０”だったら”ＯＫ”
            if (this.Text.Length == 0)
            {
                // An empty box is judged NONE before the length check, so it shows white even when
                // RequiredMinimum is above zero.
                return eJudgeResult.NONE;
            }
            // 桁数チェック
            if (!CheckParam.NumberDigitsCheck(inputStr, m_requiredMinimum, m_requiredMaximum))
            {
                return eJudgeResult.ERROR;
            }

            // User targets, and any other value, get only the length check.
            switch (m_inputTarget)
            {
                case (int)InputTaget.Password:
                    //（使用不可文字列）
                    if (CheckParam.PasswordEffectCheck(inputStr, null, true, (CheckParam.ePasswordType)m_passwordType) != 0)//type
                    {
                        // Any non-zero result from PasswordEffectCheck counts as an error.
                        return eJudgeResult.ERROR;
                    }

                    break;
                // Uses string.CompareTo, a culture-sensitive comparison under the current culture;
                // with no pair, any text that passes the length check is accepted.
                case (int)InputTaget.RePassword:
                    // ペアのパスワードと同じか
                    if (m_pairTxtPassword != null && inputStr.CompareTo(m_pairTxtPassword.Text) != 0)
                    {
                        return eJudgeResult.ERROR;
                    }
                    break;
            }

            return eJudgeResult.ALLGREEN;
        }
        #endregion　// イベント
    }
}
