/*
 * Holds two checks for IVMD data migration input, both run through the inherited CheckInputData
 * that tests length bounds before CheckRestriction. The name check rejects a fixed list of ASCII
 * symbols and lets everything else through, while the Id check accepts only ASCII digits and
 * letters.
 */
using System;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{

    /// <summary>
    /// IVMDのDataMigration(nameタグ用)入力値をチェックするクラス
    /// </summary>
    public class CheckIvmdUserDefinedName : CheckInputString
    {
        public CheckIvmdUserDefinedName(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        protected override bool CheckRestriction()
        {
            string tmp = this.InputData;
            for (int i = 0; i < tmp.Length; i++)
            {
                //文字列をコードセットする。
                char ch = tmp[i];
                // This is a deny list: letters, digits, space, '"', '&', ':', ';' and any
                // non-ASCII character such as Japanese text pass, while the 28 listed symbols
                // fail, so "Cam 1" passes and "Cam_1" fails.
                if ((ch.CompareTo('!') == 0)      //[!]
                    || (ch.CompareTo('#') == 0)      //[#]
                    || (ch.CompareTo('$') == 0)      //[$]
                    || (ch.CompareTo('%') == 0)      //[%]
                    || (ch.CompareTo('\'') == 0)     //[']
                    || (ch.CompareTo('(') == 0)      //[(]
                    || (ch.CompareTo(')') == 0)      //[)]
                    || (ch.CompareTo('-') == 0)      //[-]
                    || (ch.CompareTo('=') == 0)      //[=]
                    || (ch.CompareTo('^') == 0)      //[^]
                    || (ch.CompareTo('~') == 0)      //[~]
                    || (ch.CompareTo('\\') == 0)     //[\]
                    || (ch.CompareTo('|') == 0)      //[|]
                    || (ch.CompareTo('@') == 0)      //[@]
                    || (ch.CompareTo('`') == 0)      //[`]
                    || (ch.CompareTo('[') == 0)      //[[]
                    || (ch.CompareTo(']') == 0)      //[]]
                    || (ch.CompareTo('{') == 0)      //[{]
                    || (ch.CompareTo('}') == 0)      //[}]
                    || (ch.CompareTo('+') == 0)      //[+]
                    || (ch.CompareTo('*') == 0)      //[*]
                    || (ch.CompareTo(',') == 0)      //[,]
                    || (ch.CompareTo('.') == 0)      //[.]
                    || (ch.CompareTo('<') == 0)      //[<]
                    || (ch.CompareTo('>') == 0)      //[>]
                    || (ch.CompareTo('/') == 0)      //[/]
                    || (ch.CompareTo('?') == 0)      //[?]
                    || (ch.CompareTo('_') == 0)      //[_]
                    )
                {
                    return false;//禁止文字が存在する場合はfalseを返却する。
                }
            }
            // An empty string also ends here, so the minimum length decides whether it is
            // accepted.
            return true;//禁止文字が存在しない場合はtrueを返却する。
        }
    }

    /// <summary>
    /// IVMDのDataMigration(Idタグ用)入力値をチェックするクラス
    /// </summary>
    public class CheckIvmdUserDefinedId : CheckInputString
    {
        public CheckIvmdUserDefinedId(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        protected override bool CheckRestriction()
        {
            string tmp = this.InputData;
            for (int i = 0; i < tmp.Length; i++)
            {
                //文字列をコードセットする。
                char ch = tmp[i];
                // Unlike the name check this is an allow list, so space, '_', '-' and any
                // non-ASCII character fail; "Cam01" passes and "Cam-01" fails.
                if ((ch.CompareTo('0') < 0 || ch.CompareTo('9') > 0)      //[数字]
                    && (ch.CompareTo('a') < 0 || ch.CompareTo('z') > 0)   //[a-z]
                    && (ch.CompareTo('A') < 0 || ch.CompareTo('Z') > 0)   //[A-Z]
                    )
                {
                    return false;//対象外の文字列が存在する場合はfalseを返却する。
                }
            }
            // An empty string also ends here, leaving the decision to the minimum length.
            return true;//対象外の文字列が存在しない場合はtrueを返却する。
        }
    }
}
