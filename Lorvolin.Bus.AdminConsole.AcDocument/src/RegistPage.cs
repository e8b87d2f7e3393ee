/*
 * Defines plain data records for the admin console. The first is a base record of per-operation
 * permission levels held as bytes, with three subclasses that each add their own extra level
 * bytes. The second is TextProperty, which describes the limits on a text or numeric input.
 * TextProperty stores length bounds, value bounds, a CharMode bit set, extra allowed characters
 * and three switches; one of five constructors fixes them, and getter-only properties read them
 * back. Its RegexChar property backslash-escapes the extra characters on each read, so they can be
 * placed literally in a regular expression.
 */
using System;
using System.Runtime.InteropServices;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 操作レベル管理シート
    /// 基本クラス
    /// </summary>
    public class LevelPermitItem
    {
        /// <summary>
        /// Each field holds one operation's permission level as a raw byte. The setters accept any
        /// value from 0 to 255 without checks, and a new instance starts with every level at 0
        /// because the constructor assigns nothing.
        /// </summary>
        protected byte m_levelSetup;
        protected byte m_levelCamSetup;
        protected byte m_levelUserSetup;
        protected byte m_levelMaintenance;
        protected byte m_levelCamCtrl;
        protected byte m_levelErrorLog;
        protected byte m_levelAccessLog;
        protected byte m_levelEventLog;
        protected byte m_levelNWLog;
        protected byte m_levelAlarmReset;
        protected byte m_levelAlarmSpnd;
        protected byte m_levelManualRec;
        protected byte m_levelPlay;


        /***************************************************************************/
        // プロパティ
        /***************************************************************************/
        public byte Setup { get { return m_levelSetup; } set { m_levelSetup = value; } }
        public byte CamSetup { get { return m_levelCamSetup; } set { m_levelCamSetup = value; } }
        public byte UserSetup { get { return m_levelUserSetup; } set { m_levelUserSetup = value; } }
        public byte Maintenance { get { return m_levelMaintenance; } set { m_levelMaintenance = value; } }
        public byte CamCtrl { get { return m_levelCamCtrl; } set { m_levelCamCtrl = value; } }
        public byte ErrorLog { get { return m_levelErrorLog; } set { m_levelErrorLog = value; } }
        public byte AccessLog { get { return m_levelAccessLog; } set { m_levelAccessLog = value; } }
        public byte EventLog { get { return m_levelEventLog; } set { m_levelEventLog = value; } }
        public byte NWLog { get { return m_levelNWLog; } set { m_levelNWLog = value; } }
        public byte AlarmReset { get { return m_levelAlarmReset; } set { m_levelAlarmReset = value; } }
        public byte AlarmSpnd { get { return m_levelAlarmSpnd; } set { m_levelAlarmSpnd = value; } }
        public byte ManualRec { get { return m_levelManualRec; } set { m_levelManualRec = value; } }
        public byte Play { get { return m_levelPlay; } set { m_levelPlay = value; } }


        /***************************************************************************/
        // コンストラクタ
        /***************************************************************************/
        public LevelPermitItem()
        {
        }
    }
    
    /// <summary>
    /// 操作レベル管理シート
    /// ND-3系標準クラス
    /// </summary>
    public class Nd3LevelPermitItem : LevelPermitItem
    {
   		/// <summary>
        /// ページ操作許可レベルのうち、派生クラス計で使用するパラメータ(ND3系)
        /// 基底クラスのメンバはそのまま、コピー/貼付のみ追加
        /// </summary>
        protected byte m_levelCopy;


        /***************************************************************************/
        // プロパティ
        /***************************************************************************/
        public byte Copy { get { return m_levelCopy; } set { m_levelCopy = value; } }
    }

    /// <summary>
    /// 操作レベル管理シート
    /// ND-2系標準クラス
    /// </summary>
    public class Nd2LevelPermitItem : LevelPermitItem
    {
   		/// <summary>
        /// ページ操作許可レベルのうち、派生クラス計で使用するパラメータ(ND2系)
        /// 基底クラスのメンバはそのまま、簡易設定/ｺﾏﾝﾄﾞ、障害解除/ｺﾏﾝﾄﾞ、SDｺﾝﾄﾛｰﾙのみ追加
        /// </summary>
        protected byte m_levelSimpleSetup;
        /// <summary>
        /// Nd2LevelPermitItem and Nd4LevelPermitItem each declare their own SimpleSetup and
        /// ErrorReset fields. These are separate members the base class lacks, so code holding only
        /// a LevelPermitItem reference has to test the concrete type to reach them.
        /// </summary>
        protected byte m_levelComSetup;
        protected byte m_levelErrorReset;
        protected byte m_levelSDCtrl;


        /***************************************************************************/
        // プロパティ
        /***************************************************************************/
        public byte SimpleSetup { get { return m_levelSimpleSetup; } set { m_levelSimpleSetup = value; } }
        public byte ComSetup { get { return m_levelComSetup; } set { m_levelComSetup = value; } }
        public byte ErrorReset { get { return m_levelErrorReset; } set { m_levelErrorReset = value; } }
        public byte SDCtrl { get { return m_levelSDCtrl; } set { m_levelSDCtrl = value; } }
    }

    /// <summary>
    /// 操作レベル管理シート
    /// ND-4系標準クラス
    /// </summary>
    public class Nd4LevelPermitItem : LevelPermitItem
    {
   		/// <summary>
        /// ページ操作許可レベルのうち、派生クラス計で使用するパラメータ(ND4系)
        /// 基底クラスのメンバはそのまま、簡易設定/NW設定/サーバ設定、障害解除、コピー/貼付のみ追加
        /// </summary>
        protected byte m_levelSimpleSetup;
        protected byte m_levelNwSetup;
        protected byte m_levelServerSetup;
        protected byte m_levelErrorReset;
        /// <summary>
        /// This Copy and the Copy in Nd3LevelPermitItem are unrelated members of sibling classes,
        /// so a copy/paste level set through one type is not visible through the other.
        /// </summary>
        protected byte m_levelCopy;


        /***************************************************************************/
        // プロパティ
        /***************************************************************************/
        public byte SimpleSetup { get { return m_levelSimpleSetup; } set { m_levelSimpleSetup = value; } }
        public byte NwSetup { get { return m_levelNwSetup; } set { m_levelNwSetup = value; } }
        public byte ServerSetup { get { return m_levelServerSetup; } set { m_levelServerSetup = value; } }
        public byte ErrorReset { get { return m_levelErrorReset; } set { m_levelErrorReset = value; } }
        public byte Copy { get { return m_levelCopy; } set { m_levelCopy = value; } }
    }

    /// <summary>
    /// 各機種の設定値制限を表現する構造体クラス
    /// ===========================================
    /// 文字入力を要求する個別設定ルールシートの文字プロパティは、本情報で定義する。
    /// 勿論、個別設定ルールシートで使用するその他の値もこれで定義できてしまうが、
    /// 基本は文字プロパティ用とする。
    /// 全ての機種の文字数最大値、文字パターンが必ず一致するが、機種毎のバリエーションを設けた。
    /// </summary>
    public class TextProperty
    {
        /// <summary>
        /// Alpha, Numeric, KanaHalf and Kanji each own one bit and combine with OR, so AlphaNumeric
        /// is 1 | 2 = 3. None has no bits, and Any sets all 32 bits, so a test such as (mode &amp;
        /// Kanji) == Kanji passes for it.
        /// </summary>
        public enum CharMode : uint
        {
            None = 0,               // 使用不可
            Alpha = 1 << 0,         // 半角英字
            Numeric = 1 << 1,       // 半角数字
            AlphaNumeric = Alpha | Numeric, // 半角英数
            KanaHalf = 1 << 2,      // 半角カナ
            Kanji = 1 << 3,         // 漢字
            Any = 0xFFFFFFFF        // 全角含む全ての文字
        }

        // 文字数・文字種の定数（各機種の GetTxtProp で使用）
        public const int MIN0 = 0;
        public const int MIN1 = 1;
        public const int MIN5 = 5;
        public const int MAX3 = 3;
        public const int MAX5 = 5;
        public const int MAX14 = 14;
        public const int MAX16 = 16;
        public const int MAX32 = 32;
        public const int MAX255 = 255;
        public const int MAX65535 = 65535;
        /// <summary>
        /// These map the CharMode bits to int: ATTR_ALL_UP_CHAR and ATTR_ALL_LOW_CHAR both equal 1,
        /// ATTR_NUM and ATTR_DIGIT both equal 2, and ATTR_ALNUM equals 3. A stored mode value alone
        /// therefore cannot tell the paired names apart.
        /// </summary>
        public const int ATTR_NONE = (int)CharMode.None;
        public const int ATTR_ALL_UP_CHAR = (int)CharMode.Alpha;
        public const int ATTR_ALL_LOW_CHAR = (int)CharMode.Alpha;
        public const int ATTR_NUM = (int)CharMode.Numeric;
        public const int ATTR_DIGIT = (int)CharMode.Numeric;
        public const int ATTR_ALNUM = (int)CharMode.AlphaNumeric;
        /// <summary>記号は文字パターン(PattenChar)で指定する</summary>
        public const int ATTR_SYMBOL = (int)CharMode.None;

        /// <summary>
        /// Only the constructors set these fields, and getter-only properties expose them; -1 in a
        /// length, value or mode field marks a limit that the chosen constructor did not supply.
        /// </summary>
        protected int m_maxLength;
        protected int m_minLength;
        protected int m_maxValue;
        protected int m_minValue;
        protected int m_pattenMode;
        protected string m_pattenChar;
        protected bool m_limitedMode;
        protected bool m_useSysPassChar;
        protected bool m_permitCpyPst;

        /***************************************************************************/
        // プロパティ
        /***************************************************************************/
        public int MaxLen { get { return m_maxLength; } }
        public int MinLen { get { return m_minLength; } }
        public int MaxVal { get { return m_maxValue; } }
        public int MinVal { get { return m_minValue; } }
        public int PattenMode { get { return m_pattenMode; } }
        public string PattenChar { get { return m_pattenChar; } }
        /// <summary>
        /// ConvertRegexChar recomputes this on every read rather than caching it; if a constructor
        /// was given a null pattern string, reading this property throws NullReferenceException
        /// from the first Replace call.
        /// </summary>
        public string RegexChar { get { return ConvertRegexChar(); } }
        /// <summary>
        /// MarshalAs(UnmanagedType.U1) makes these bool results cross to unmanaged callers as
        /// one-byte values instead of the default four-byte form; the constructor parameters carry
        /// the same attribute for the inbound direction.
        /// </summary>
        public bool LimitedMode { [return:MarshalAs(UnmanagedType.U1)] get { return m_limitedMode; } }
        public bool UseSystemPassChar { [return:MarshalAs(UnmanagedType.U1)] get { return m_useSysPassChar; } }
        public bool PermitCopyPaste { [return:MarshalAs(UnmanagedType.U1)] get { return m_permitCpyPst; } }


        /***************************************************************************/
        // コンストラクタ
        /***************************************************************************/
        public TextProperty(
            int minLen,
            int maxLen,
            int minVal,
            int maxVal,
            [MarshalAs(UnmanagedType.U1)] bool useSysPassChar,
            [MarshalAs(UnmanagedType.U1)] bool permitCpyPst,
            [MarshalAs(UnmanagedType.U1)] bool limitedMode,
            int pattenMode,
            string pattenChar)
        {
            // Every field comes straight from the arguments, with no check that a minimum is at
            // most its maximum or that lengths are non-negative.
            m_minLength = minLen;
            m_maxLength = maxLen;
            m_minValue = minVal;
            m_maxValue = maxVal;
            m_useSysPassChar = useSysPassChar;
            m_permitCpyPst = permitCpyPst;
            m_limitedMode = limitedMode;
            m_pattenMode = pattenMode;
            m_pattenChar = pattenChar;
        }
        
        public TextProperty(
            int minLen,
            int maxLen,
            int minVal,
            int maxVal,
            [MarshalAs(UnmanagedType.U1)] bool useSysPassChar,
            [MarshalAs(UnmanagedType.U1)] bool permitCpyPst,
            [MarshalAs(UnmanagedType.U1)] bool limitedMode,
            int pattenMode)
        {
            m_minLength = minLen;
            m_maxLength = maxLen;
            m_minValue = minVal;
            m_maxValue = maxVal;
            m_useSysPassChar = useSysPassChar;
            m_permitCpyPst = permitCpyPst;
            m_limitedMode = limitedMode;
            m_pattenMode = pattenMode;
            // Without a pattern argument the extra-character list is empty, so RegexChar returns
            // an empty string.
            m_pattenChar = string.Empty;
        }
        
        public TextProperty(
            int minLen,
            int maxLen,
            [MarshalAs(UnmanagedType.U1)] bool useSysPassChar,
            [MarshalAs(UnmanagedType.U1)] bool permitCpyPst,
            [MarshalAs(UnmanagedType.U1)] bool limitedMode,
            int pattenMode,
            string pattenChar)
        {
            m_minLength = minLen;
            m_maxLength = maxLen;
            m_useSysPassChar = useSysPassChar;
            m_permitCpyPst = permitCpyPst;
            m_limitedMode = limitedMode;
            m_pattenMode = pattenMode;
            m_pattenChar = pattenChar;
            // No value range is given, so both value bounds are set to -1 to mark them as unused.
            m_maxValue = -1;
            m_minValue = -1;
        }
        
        public TextProperty(
            int minLen,
            int maxLen,
            [MarshalAs(UnmanagedType.U1)] bool useSysPassChar,
            [MarshalAs(UnmanagedType.U1)] bool permitCpyPst,
            [MarshalAs(UnmanagedType.U1)] bool limitedMode,
            int pattenMode)
        {
            m_minLength = minLen;
            m_maxLength = maxLen;
            m_useSysPassChar = useSysPassChar;
            m_permitCpyPst = permitCpyPst;
            m_limitedMode = limitedMode;
            m_pattenMode = pattenMode;
            m_maxValue = -1;
            m_minValue = -1;
            m_pattenChar = string.Empty;
        }
        
        public TextProperty()
        {
            // Lengths, values and mode start at -1, copy/paste is allowed and limited mode is on.
            // The system password character stays off because a bool field defaults to false.
            m_minLength = -1;
            m_maxLength = -1;
            m_maxValue = -1;
            m_minValue = -1;
            m_permitCpyPst = true;
            m_limitedMode = true;
            // As a bit pattern, -1 is 0xFFFFFFFF, so this mode cast to CharMode equals
            // CharMode.Any.
            m_pattenMode = -1;
            m_pattenChar = string.Empty;
        }


        /// <summary>
        /// Returns the extra allowed characters with each regex metacharacter prefixed by a
        /// backslash, so the result matches those characters literally inside a regular expression;
        /// m_pattenChar itself is left unchanged.
        /// </summary>
        protected string ConvertRegexChar()
        {
            // 順序は考慮する事。変換対処文字が納まっている文字列に対して、変換は行わない

            string convertChar = m_pattenChar;

            // Backslashes must be doubled first. For the input a-b\ this step gives a-b\\ and the
            // next gives a\-b\\. Escaping the hyphen first would let this step double the new
            // backslash and yield a\\-b\\, where the hyphen is no longer escaped.
            convertChar = convertChar.Replace("\\", "\\\\");
            // Escaping the hyphen keeps it from being read as a range inside a character class.
            convertChar = convertChar.Replace("-", "\\-");
            convertChar = convertChar.Replace("$", "\\$");
            convertChar = convertChar.Replace(".", "\\.");
            convertChar = convertChar.Replace("^", "\\^");
            convertChar = convertChar.Replace("{", "\\{");
            convertChar = convertChar.Replace("}", "\\}");
            convertChar = convertChar.Replace("[", "\\[");
            convertChar = convertChar.Replace("]", "\\]");
            convertChar = convertChar.Replace("(", "\\(");
            convertChar = convertChar.Replace(")", "\\)");
            convertChar = convertChar.Replace("|", "\\|");
            convertChar = convertChar.Replace("*", "\\*");
            convertChar = convertChar.Replace("+", "\\+");
            convertChar = convertChar.Replace("?", "\\?");

            // Characters not listed above pass through as they are, and an empty pattern returns
            // an empty string.
            return convertChar;
        }
    }
}
