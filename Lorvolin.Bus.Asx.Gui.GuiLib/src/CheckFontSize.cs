/*
 * Accepts a font size only when it is all ASCII digits and lies within bounds read from
 * ConstantManager under "MinAllFontSize" and "MaxAllFontSize", after the inherited length check.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{

    /// <summary>
    /// 外部制御画面におけるフォントサイズをチェックするクラス
    /// </summary>
    public class CheckFontSize : CheckInputString
    {
        public CheckFontSize(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        protected override bool CheckRestriction()
        {
            int iMinSize;
            int iMaxSize;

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

            // サイズは定数で定義された最小値〜最大値
            iMinSize = ConstantManager.Instance.GetAsInt("MinAllFontSize");
            iMaxSize = ConstantManager.Instance.GetAsInt("MaxAllFontSize");
            // Both bounds are read on each call and are inclusive: with bounds 8 and 72, "8" and
            // "72" pass and "7" fails. int.Parse needs at least one digit, so the minimum length
            // must be at least 1.
            if ((int.Parse(InputData) < iMinSize) || (int.Parse(InputData) > iMaxSize))
            {
                return false;
            }

            return true;
        }
    }
}
