/*
 * Extends the WinForms TextBox with a per-character input filter, selection of all text on focus,
 * and its own copy and paste handling. SetInputMode stores a bit mask of character classes plus an
 * extra character list, and sets ImeMode from that mask. WndProc sends each typed character, and
 * OnPaste each pasted character, through IsValidChar, which tests the mask classes and then the
 * list. LimitedMode decides what a match means: when true only matching characters are kept, and
 * when false (set by the CharacterKind overload) matching characters are the ones dropped.
 * Clipboard messages and Ctrl+V and Ctrl+C are intercepted and gated by EnableCopyPaste.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public class TextBoxExt : TextBox
    {
        #region (Flags)InputModes

        /// <summary>
        /// Bit flags that can be OR-ed into the mode passed to SetInputMode: Alphanumeric is Alpha
        /// plus Numeric and Any sets all four class bits, so a test such as (mask &amp; KanaHalf)
        /// == KanaHalf picks out one class.
        /// </summary>
        [Flags]
        public enum InputModes
        {
            None        = 0x00000000,   // Not Available
            Alpha       = 0x00000001,   // Alphabets
            Numeric     = 0x00000002,   // Numbers
            Alphanumeric= 0x00000003,   // Alphabet and Numbers
            KanaHalf    = 0x00000004,   // Hankaku-Kana
            Kanji       = 0x00000008,   // Kana + Kanji
            Any         = 0x0000000f    // All character
        }

        /// <summary>
        /// Names the callers pass to SetInputMode: Number and Limited take digits, Alphabet and
        /// UnInputable letters and digits (the valid characters are added on top).
        /// </summary>
        public enum InputMode
        {
            Number      = InputModes.Numeric,
            Alphabet    = InputModes.Alphanumeric,
            Limited     = InputModes.Numeric,
            UnInputable = InputModes.Alphanumeric
        }

        /// <summary>
        /// Invalid: the characters given to SetInputMode are the ones that cannot be typed.
        /// </summary>
        public enum CharacterKind
        {
            Invalid
        }

        #endregion

        # region Variable

        /// <summary>
        /// Class mask, tested bit by bit in IsValidChar and SetInputMode; OnPaste skips filtering
        /// only when all four bits of Any are set.
        /// </summary>
        private int m_inputMode = (int)InputModes.Any;
        /// <summary>
        /// Extra characters that count as matches after the class tests; every SetInputMode call
        /// empties it before the two-argument overloads set it again.
        /// </summary>
        private string m_validChars = string.Empty;
        private bool m_validKey = true;
        /// <summary>
        /// True only while OnPaste filters clipboard text, so that IsValidChar ignores the Shift
        /// key state then.
        /// </summary>
        private bool m_pasting = false;
        /// <summary>
        /// True keeps matching characters and drops the rest; false drops matching characters and
        /// keeps the rest.
        /// </summary>
        private bool m_limitedMode = true;

        /// <summary>
        /// Protected so a subclass can fix the value in its constructor even when it overrides
        /// EnableCopyPaste.
        /// </summary>
        protected bool CanCopyPaste = true;

        #endregion

        /// <summary>
        /// Changing this does not re-run SetInputMode, so ImeMode keeps the value computed at the
        /// last SetInputMode call.
        /// </summary>
        public bool LimitedMode
        {
            get { return m_limitedMode; }
            set { m_limitedMode = value; }
        }

        public virtual bool EnableCopyPaste
        {
            get { return CanCopyPaste; }
            set { CanCopyPaste = value; }
        }

        /// <summary>
        /// Writes the list directly; a later SetInputMode call without a list clears it again.
        /// </summary>
        public string ValidCharcters
        {
            get { return m_validChars; }
            set { m_validChars = value; }
        }

        #region AcTestBoxExt Constructor

        /// <summary>
        /// Starts with every class allowed and matching kept. By default, typed letters, digits
        /// (without Shift), kana and kanji pass, while typed ASCII symbols and spaces are dropped
        /// unless they are listed in ValidCharcters.
        /// </summary>
        public TextBoxExt()
        {
            m_inputMode = (int)InputModes.Any;
            m_limitedMode = true;

            this.GotFocus += new EventHandler(TextBoxExt_GotFocus);
        }

        #endregion

        #region Event Control

        /// <summary>
        /// Selects all text whenever the box gets focus, so typing after tabbing in replaces the
        /// content.
        /// </summary>
        private void TextBoxExt_GotFocus(object sender, EventArgs e)
        {
            this.SelectAll();
        }

        #endregion

        #region Method

        #region public

        /// <summary>
        /// TextBoxExt - set input mode
        /// </summary>
        /// <param name="mode"></param>
        public void SetInputMode(int mode)
        {
            m_inputMode = mode;
            // In limited mode the IME is left alone if either Japanese class is allowed, and is
            // disabled otherwise. In the inverted mode it is disabled only when both Japanese
            // classes are in the mask, that is, when both are to be dropped. Example: mode 0x0C in
            // limited mode gives NoControl, and mode 0 after the CharacterKind overload also gives
            // NoControl.
            if (m_limitedMode)
            {
                if ((int)InputModes.KanaHalf == ((int)InputModes.KanaHalf & m_inputMode) ||
                    (int)InputModes.Kanji == ((int)InputModes.Kanji & m_inputMode))
                {
                    this.ImeMode = ImeMode.NoControl;
                }
                else
                {
                    this.ImeMode = ImeMode.Disable;
                }
            }
            else
            {
                if ((int)InputModes.Kanji == ((int)InputModes.Kanji & m_inputMode) &&
                    (int)InputModes.KanaHalf == ((int)InputModes.KanaHalf & m_inputMode))
                {
                    this.ImeMode = ImeMode.Disable;
                }
                else
                {
                    this.ImeMode = ImeMode.NoControl;
                }
            }
            // Cleared here so a mode change never keeps an old list; the overloads with a list
            // assign it after this call, and that order must stay.
            m_validChars = string.Empty;
        }

        /// <summary>
        /// TextBoxExt - set input mode and valid characters
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="validChars"></param>
        public void SetInputMode(int mode, string validChars)
        {
            SetInputMode(mode);
            m_validChars = validChars;
        }

        public void SetInputMode(InputMode mode)
        {
            SetInputMode((int)mode);
        }

        public void SetInputMode(InputMode mode, string validChars)
        {
            SetInputMode((int)mode, validChars);
        }

        /// <summary>
        /// Turns the box into a block list. The mask becomes None, so no class matches and only the
        /// given characters match; because LimitedMode is now false, those characters are dropped
        /// and all others kept. LimitedMode stays false for any later SetInputMode call until it is
        /// set back.
        /// </summary>
        public void SetInputMode(CharacterKind kind, string invalidChars)
        {
            m_limitedMode = false;
            SetInputMode((int)InputModes.None, invalidChars);
        }

        /// <summary>
        /// TextBoxExt - Clone()
        /// </summary>
        /// <returns></returns>
        public TextBoxExt Clone()
        {
            // Builds a new plain TextBoxExt that copies layout, colors, text and the filter state.
            // Properties not listed here, such as Font, Multiline, PasswordChar, Name and event
            // handlers added by callers, keep the new box's defaults. Setting Text directly is not
            // filtered.
            TextBoxExt txt = new TextBoxExt();
            txt.Location = this.Location;
            txt.Dock = this.Dock;
            txt.Size = this.Size;
            txt.TabIndex = this.TabIndex;
            txt.TabStop = this.TabStop;
            txt.Tag = this.Tag;
            txt.MaxLength = this.MaxLength;

            txt.ForeColor = this.ForeColor;
            txt.BackColor = this.BackColor;
            txt.Enabled = this.Enabled;

            txt.LimitedMode = LimitedMode;
            txt.ImeMode = this.ImeMode;
            txt.Text = this.Text;
            txt.UseSystemPasswordChar = UseSystemPasswordChar;

            txt.m_inputMode = m_inputMode;
            txt.m_validChars = m_validChars;
            txt.m_validKey = m_validKey;
            txt.m_limitedMode = m_limitedMode;
            txt.CanCopyPaste = CanCopyPaste;

            return txt;
        }


        #endregion

        #region protected

        /// <summary>
        /// Pastes clipboard text into the selection, or at the caret, cut to the room left by
        /// MaxLength. The room counts the selection as freed: MaxLength 32, TextLength 10 and 4
        /// characters selected give 32 - 6 = 26, and with no selection 22. Clipboard failures
        /// surface as ExternalException and, like any other exception, are shown in a message box
        /// rather than thrown.
        /// </summary>
        protected virtual void OnPaste()
        {
            try
            {
                if (!Clipboard.ContainsText())
                {
                    return;
                }
                string toPaste = string.Empty;

                // カーソル位置を加味しないで入力できる文字列数
                int avalidMaxLengthWithoutConsidOfCurPos;
                if (0 < SelectedText.Length)
                {
                    avalidMaxLengthWithoutConsidOfCurPos = MaxLength - (TextLength - SelectedText.Length);
                }
                else
                {
                    avalidMaxLengthWithoutConsidOfCurPos = MaxLength - TextLength;
                }

                // 入力文字列を取得
                string inputText = Clipboard.GetText();

                #region return

                m_validKey = true;

                // Only a mask with all four class bits skips the character filter, and the text is
                // just cut to the room left, so symbols that typing would drop can be pasted here.
                // Example: 30 characters with room for 26 give txtLen -4, and the first 26 are
                // kept.
                if ((int)InputModes.Any == ((int)InputModes.Any & m_inputMode))
                {
                    int txtLen = avalidMaxLengthWithoutConsidOfCurPos - inputText.Length;

                    // 取得した文字列の長さと入力できるサイズを比べて切り出し
                    if (0 > txtLen)
                    {
                        toPaste = Clipboard.GetText().Substring(0, avalidMaxLengthWithoutConsidOfCurPos);
                    }
                    else
                    {
                        toPaste = Clipboard.GetText();
                    }

                    // Line breaks are stripped after the cut, so a single-line box may receive
                    // fewer characters than the room allows.
                    if (!this.Multiline)
                    {
                        // 改行コードを置換
                        char[] cr = { '\r', '\n' };
                        foreach (char s in cr)
                        {
                            int index = toPaste.IndexOf(s);
                            if (index >= 0)
                            {
                                toPaste = toPaste.Replace(s.ToString(), string.Empty);
                            }
                        }
                    }
                }
                else
                {
                    // Other masks keep characters one by one under the same keep-or-drop rule as
                    // typing, stopping once the kept text fills the room; dropped characters do
                    // not use up room. m_pasting makes IsValidChar skip the Shift test, so digits
                    // paste under Numeric whatever keys are held.
                    StringBuilder sb = new StringBuilder();
                    int inputTextLength = inputText.Length;
                    m_pasting = true;

                    for (int index = 0; index < inputTextLength; index++)
                    {
                        if (sb.Length >= avalidMaxLengthWithoutConsidOfCurPos)
                        {
                            break;
                        }
                        // NOTE
                        // m_limitedMode と IsValidChar(ここまでは有効な文字コード) を比較して
                        // 処理しない場合は continue;
                        if (m_limitedMode != IsValidChar(inputText[index]))
                        {
                            continue;
                        }
                        sb.Append(inputText[index]);
                    }

                    m_pasting = false;
                    toPaste = sb.ToString();
                }

                // Assigning SelectedText replaces the selection, or inserts at the caret when
                // nothing is selected.
                SelectedText = toPaste;

                #endregion
            }
            catch (ExternalException exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Copies the selection for Ctrl+C. It does nothing when nothing is selected or when the
        /// text is masked by UseSystemPasswordChar or PasswordChar, so masked text is not put on
        /// the clipboard by this path.
        /// </summary>
        protected virtual void OnCopy()
        {
            try
            {
                if (0 == this.SelectedText.Length || UseSystemPasswordChar || '\0' != PasswordChar)
                {
                    return;
                }

                Clipboard.SetText(SelectedText);
            }
            catch (ExternalException exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion

        #region private

        /*
           事前に有効な文字コードだけをもらってきて
           文字コードごとにインプットモードに応じたboolを立ててる
           もしインプットモードに応じて「0x10:シフトキー」みたいなやつが有効になってなければ
           shift外したやつを判定する。
           特別な文字列の処理 
           もしFlgTrueになってなければ、特殊な文字列かどうかを判定して
           条件を有効な文字列と比べて判断する
           もしFlgTrueになってなければ、ValidCharsが立ってたら、もう一段階
           判定する。
         */
        protected bool IsValidChar(Char characterCode)
        {

            // Tests the classes in the mask in the order Alpha, Numeric, KanaHalf, Kanji, each
            // only while no earlier test has matched, then falls back to the ValidChars list.
            // Example: with mask Alphanumeric and list "-_", 'b' matches Alpha, '5' matches
            // Numeric when Shift is up, '-' matches only through the list, and '!' matches
            // nothing. The result only says whether the character matches; callers decide whether
            // to keep or drop it using LimitedMode.
            bool isvalid = false;

            bool b_ShiftKeyON = false;
            // Reads the live keyboard state, not the character. It is not consulted while a
            // paste is being filtered.
            if (!m_pasting && (int)Keys.Shift == ((int)ModifierKeys & (int)Keys.Shift))
            {
                b_ShiftKeyON = true;
            }

            if ((int)InputModes.Alpha == ((int)InputModes.Alpha & m_inputMode))
            {
                if (isvalid == false) isvalid = IsAlpha(characterCode);
            }

            if ((int)InputModes.Numeric == ((int)InputModes.Numeric & m_inputMode))
            {
                // While Shift is held during typing, digits are never accepted through the Numeric class,
                // although the ValidChars list further down can still accept them.
                if ((false == isvalid) && (false == isvalid)
                 && (false == b_ShiftKeyON)) isvalid = IsNumeric(characterCode);

            }

            if ((int)InputModes.KanaHalf == ((int)InputModes.KanaHalf & m_inputMode))
            {
                if (isvalid == false) isvalid = IsHalfKana(characterCode);
            }

            if ((int)InputModes.Kanji == ((int)InputModes.Kanji & m_inputMode))
            {
                // One Kanji bit accepts hiragana, full-width katakana and all IsKanji ranges.
                if (isvalid == false) isvalid = IsKanjiHirakana(characterCode);
                if (isvalid == false) isvalid = IsKanjiKana(characterCode);
                if (isvalid == false) isvalid = IsKanji(characterCode);
            }

            // An empty or null list adds nothing; the list is scanned in full order, so duplicate
            // entries make no difference.
            if ((false == isvalid) && (!string.IsNullOrEmpty(m_validChars)))
            {
                char[] keys = m_validChars.ToCharArray();
                for (int index = 0; index < keys.Length; index++)
                {
                    if (characterCode == keys[index])
                    {
                        isvalid = true;
                        break;
                    }
                }
            }

            return isvalid;
        }

        #endregion

        #region private static

        /// <summary>
        /// IsAlpha - check alpha character or not
        /// </summary>
        /// <param name="chr"></param>
        /// <returns></returns>
        private static bool IsAlpha(char chr)
        {
            bool ret = false;
            // ASCII letters only; accented and full-width letters fail here.
            if (('a' <= chr && 'z' >= chr) ||
                ('A' <= chr && 'Z' >= chr))
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// IsNumeric - check numeric or not
        /// </summary>
        /// <param name="chr"></param>
        /// <returns></returns>
        private static bool IsNumeric(char chr)
        {
            bool ret = false;
            // ASCII digits only; full-width digits fall in IsKanji's 0xFF01 to 0xFF5E range
            // instead.
            if ('0' <= chr && '9' >= chr)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// IsHalfKana - check half-size katakana or not
        /// </summary>
        /// <param name="chr"></param>
        /// <returns></returns>
        private static bool IsHalfKana(char chr)
        {
            bool ret = false;
            if (0xff65 <= chr && 0xff9f >= chr)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// IsKanjiHirakana - check full-size hiragana or not
        /// </summary>
        /// <param name="chr"></param>
        /// <returns></returns>
        private static bool IsKanjiHirakana(char chr)
        {
            bool ret = false;
            if (0x3040 <= chr && 0x309f >= chr)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// IsKanjiKana - check full-size katakana or not
        /// </summary>
        /// <param name="chr"></param>
        /// <returns></returns>
        private static bool IsKanjiKana(char chr)
        {
            bool ret = false;
            if (0x30a0 <= chr && 0x30ff >= chr)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// IsKanji - check full-size character or not
        /// </summary>
        /// <param name="chr"></param>
        /// <returns></returns>
        private static bool IsKanji(char chr)
        {
            bool ret = false;
            // Each range is inclusive at both ends and is tested on a single UTF-16 code unit, so
            // every code unit between a range's bounds passes, whatever block it lies in.
            if ((0x2460 <= chr && 0x2473 >= chr) ||     // ①～⑳
                (0x3000 <= chr && 0x301F >= chr) ||     // 、～〿
                (0x4E00 <= chr && 0xFA2D >= chr) ||     // 一　～　熙（「JIS X 0221」より）
                (0xFF01 <= chr && 0xFF5E >= chr) ||     // ！～～
                (0xFFE0 <= chr && 0xFFE5 >= chr))       // 全角記号
            {
                ret = true;
            }
            return ret;
        }
        #endregion

        #region WndProc

        /// <summary>
        /// Win32 message IDs compared with Message.Msg in WndProc.
        /// </summary>
        protected enum WindowsEventMessage
        {
            Dummy = 0,
            KeyDown = 0x100,
            Char = 0x102,
            Paste = 0x0302,
            Copy = 0x301,
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            // WM_PASTE is always consumed here and never reaches the base control, so the built-in
            // paste never runs; with copy and paste disabled, a paste request does nothing.
            if ((int)WindowsEventMessage.Paste == m.Msg)
            {
                // paste
                if (this.EnableCopyPaste)
                {
                    OnPaste();
                }

                return;
            }
            // WM_COPY is dropped when copy and paste are disabled; otherwise it falls through to
            // the base control's own copy.
            if ((int)WindowsEventMessage.Copy == m.Msg)
            {
                // copy
                if (!this.EnableCopyPaste)
                {
                    return;
                }
            }
            else if ((int)WindowsEventMessage.Char == m.Msg)
            {
                // Ctrl+V and Ctrl+C arrive as WM_CHAR control characters while Ctrl is held, and
                // both are consumed here even when copy and paste are disabled.
                if ((int)Keys.Control == ((int)ModifierKeys & (int)Keys.Control))
                {
                    if (22 == (ushort)(int)m.WParam)
                    {
                        // Ctrl + V
                        // paste
                        if (this.EnableCopyPaste)
                        {
                            OnPaste();
                        }
                        return;
                    }
                    else if (3 == (ushort)(int)m.WParam)
                    {
                        // Ctrl + C
                        // copy
                        if (this.EnableCopyPaste)
                        {
                            OnCopy();
                        }
                        return;
                    }
                }

                // INPUT CHARACTER
                bool ShiftKeyON = false;
                // Shift is read here for the exemptions below; IsValidChar reads it again on its
                // own for digits.
                if ((int)Keys.Shift == ((int)ModifierKeys & (int)Keys.Shift))
                {
                    ShiftKeyON = true;
                }

                // Character codes 8, 27, 35 to 38, 40 and 144 pass without the class check unless
                // Shift is held, 16 and 26 always skip the check, 24 skips it when copy and paste are
                // enabled, and 13 skips it in multiline boxes. Because this runs on WM_CHAR, the
                // values are character codes, so '#', '$', '%', '&', '(' in the 35 to 40 range
                // also bypass filtering when Shift is up.
                if (
                     (8 != (ushort)(int)m.WParam || ShiftKeyON)       //バックスペース（Backspace）  仮想キーコードは、BACK、VK_BACK、8
                     && (27 != (ushort)(int)m.WParam || ShiftKeyON)   //Escape仮想キーコードは、Escape、VK_ESCAPE、27
                     && (37 != (ushort)(int)m.WParam || ShiftKeyON)   //左カーソル（LeftArrow）　仮想キーコードは、Left、VK_LEFT、37
                     && (38 != (ushort)(int)m.WParam || ShiftKeyON)   //上カーソル（UpArrow）　仮想キーコードは、Up、VK_UP、38
                     && (40 != (ushort)(int)m.WParam || ShiftKeyON)   //下カーソル（DownArrow）　仮想キーコードは、Down、VK_DOWN、40
                     && (36 != (ushort)(int)m.WParam || ShiftKeyON)   //Home　仮想キーコードは、Home、VK_HOME、36
                     && (35 != (ushort)(int)m.WParam || ShiftKeyON)   //End　仮想キーコードは、End、VK_END、35
                     && (144 != (ushort)(int)m.WParam || ShiftKeyON)  //NumLock　仮想キーコードは、NumLock、VK_NUMLOCK、144
                     && 16 != (ushort)(int)m.WParam                   //shiftキー（Shift）　仮想キーコードは、Shift、VK_SHIFT、16
                     && (24 != (ushort)(int)m.WParam || !this.EnableCopyPaste) // Ctrl + X
                     && 26 != (ushort)(int)m.WParam                   // Ctrl + Z
                     && (13 != (ushort)(int)m.WParam || !this.Multiline) // Enter
                )
                {
                    // m_pasting is false here, so a held Shift keeps digits from matching through
                    // the Numeric class.
                    m_validKey = IsValidChar((char)(int)m.WParam);

                    // 入力キーの処置
                    if (m_limitedMode != m_validKey)
                    {
                        // Returning without calling base drops the character. Example: with
                        // LimitedMode true and mask Numeric, 'a' gives false and is dropped; after
                        // the CharacterKind overload with "*", '*' gives true and is dropped while
                        // 'a' is kept. Control characters that reach the test, such as Ctrl+X when
                        // copy and paste are disabled, do not match unless listed, so they are
                        // dropped in limited mode.
                        return;
                    }
                }
            }
            // Every other message, including WM_KEYDOWN and kept characters, reaches the base
            // TextBox.
            base.WndProc(ref m);
        }

        #endregion

        #endregion

    }
}
