/*
 * Accepts a CU operation number only if every character is an ASCII digit and its value lies in 1
 * to 99999 inclusive, after the inherited length check.
 */
using System;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{

    /// <summary>
    /// 親子システム画面におけるCU操作番号をチェックするクラス
    /// </summary>
    public class CheckCuOperationNumber : CheckInputString
    {
        public CheckCuOperationNumber(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        protected override bool CheckRestriction()
        {
            int iMinNumber;
            int iMaxNumber;

            // 数値以外ではない
            string tmp = this.InputData;
            for (int i = 0; i < tmp.Length; i++)
            {
                char ch = tmp[i];
                if (ch.CompareTo('0') < 0 || ch.CompareTo('9') > 0)
                {
                    return false;
                }
            }

            // ID番号は1〜99999
            iMinNumber = 1;
            iMaxNumber = 99999;
            // int.Parse needs at least one digit, so the length bounds passed in must exclude the
            // empty string; "00000" is all digits but parses to 0 and fails, while "99999" passes.
            if ((int.Parse(InputData) < iMinNumber) || (int.Parse(InputData) > iMaxNumber))
            {
                return false;
            }

            return true;
        }
    }
}
