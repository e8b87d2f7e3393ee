/*
 * Accepts an equipment registration password only when each character is an ASCII digit, an ASCII
 * letter or one of the listed symbols, after the inherited length check. The set is that of the
 * equipment input check plus ':', ';' and backslash.
 */
using System;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{

    /// <summary>
    /// 機器登録画面におけるパスワードをチェックするクラス
    /// </summary>
    public class CheckEquipmentsPassword : CheckInputString
    {
        public CheckEquipmentsPassword(string target, int min, int max)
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
                // Of printable ASCII only space, '"' and '&' fail, along with every character
                // outside ASCII such as full-width or accented letters. CompareTo on char compares
                // code units, so each range test is ordinal and culture does not affect it.
                if ((ch.CompareTo('0') < 0 || ch.CompareTo('9') > 0)
                    && (ch.CompareTo('a') < 0 || ch.CompareTo('z') > 0)
                    && (ch.CompareTo('A') < 0 || ch.CompareTo('Z') > 0)
                    && (ch.CompareTo('!') != 0)      //[!]
                    && (ch.CompareTo('#') != 0)      //[#]
                    && (ch.CompareTo('$') != 0)      //[$]
                    && (ch.CompareTo('%') != 0)      //[%]
                    && (ch.CompareTo('\'') != 0)     //[']
                    && (ch.CompareTo('(') != 0)      //[(]
                    && (ch.CompareTo(')') != 0)      //[)]
                    && (ch.CompareTo('*') != 0)      //[*]
                    && (ch.CompareTo('+') != 0)      //[+]
                    && (ch.CompareTo(',') != 0)      //[,]
                    && (ch.CompareTo('-') != 0)      //[-]
                    && (ch.CompareTo('.') != 0)      //[.]
                    && (ch.CompareTo('/') != 0)      //[/]
                    && (ch.CompareTo(':') != 0)      //[:]
                    && (ch.CompareTo(';') != 0)      //[;]
                    && (ch.CompareTo('<') != 0)      //[<]
                    && (ch.CompareTo('=') != 0)      //[=]
                    && (ch.CompareTo('>') != 0)      //[>]
                    && (ch.CompareTo('?') != 0)      //[?]
                    && (ch.CompareTo('@') != 0)      //[@]
                    && (ch.CompareTo('[') != 0)      //[[]
                    && (ch.CompareTo(']') != 0)      //[]]
                    && (ch.CompareTo('^') != 0)      //[^]
                    && (ch.CompareTo('_') != 0)      //[_]
                    && (ch.CompareTo('`') != 0)      //[`]
                    && (ch.CompareTo('{') != 0)      //[{]
                    && (ch.CompareTo('|') != 0)      //[|]
                    && (ch.CompareTo('}') != 0)      //[}]
                    && (ch.CompareTo('~') != 0)      //[~]
                    && (ch.CompareTo('\\') != 0)     //[\]
                    )
                {
                    // Scanning stops at the first character outside the set, so "p@ss&1" fails at
                    // '&'.
                    return false;//対象外の文字列が存在する場合はfalseを返却する。
                }
            }
            // An empty string passes this loop; the minimum length passed to the constructor
            // decides whether it is allowed.
            return true;//対象外の文字列が存在しない場合はtrueを返却する。
        }

    }
}
