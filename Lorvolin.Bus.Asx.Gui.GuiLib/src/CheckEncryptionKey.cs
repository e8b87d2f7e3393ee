/*
 * Accepts an encryption key when every character comes from a fixed set and at least three of four
 * character classes appear, after the inherited length check.
 */
using System.Text.RegularExpressions;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// 暗号化キーのチェック
    /// </summary>
    public class CheckEncryptionKey : CheckInputString
    {
        // 全文字が使用可能文字で、かつ、
        // 文字列の種類が4種類中、3種類以上あればOK.
        public CheckEncryptionKey(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        protected override bool CheckRestriction() 
        {
            // The allowed set is ASCII digits, letters, space, backtick and the listed symbols;
            // '-', '=', ':', ';', quotes and backslash are not in it, and the '+' quantifier makes
            // an empty string fail.
            var sPattern = "^[0-9a-zA-Z~!@#\\$%\\^&\\*\\(\\)_\\+\\|\\}\\{\\]\\[<>\\.,\\/\\? `]+$";
            var sCondition = new[]
            {
                "[0-9]+",
                "[a-z]+",
                "[A-Z]+",
                "[~!@#\\$%\\^&\\*\\(\\)_\\+\\|\\}\\{\\]\\[<>\\.,\\/\\? `]+"

            };
            if (Regex.IsMatch(InputData, sPattern))
            {
                int iMatchCount = 0;
                
                // Each class counts once however often it appears: "Abc12345" hits digits, lower
                // and upper for 3 and passes, while "abc12345" reaches only 2 and fails.
                foreach (var sItem in sCondition)
                {
                    if (Regex.IsMatch(InputData, sItem))
                        iMatchCount++;
                }
                
                if (iMatchCount >= 3)
                    return true;

                return false;  // 文字種の数が不足してNG
                
            }

            return false;  // 使用できない文字を含むのでNG.
        }
    }
}
