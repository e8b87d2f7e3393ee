/*
 * Checks only the character count against the inclusive bounds, since its restriction accepts
 * every character, including an empty string when min is 0.
 */
namespace Lorvolin.Bus.Asx.Gui.GuiLib
{

    /// <summary>
    /// 入力文字の文字数をチェックするクラス
    /// </summary>
    public class CheckInputStringLength : CheckInputString
    {
        public CheckInputStringLength(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        protected override bool CheckRestriction()
        {
            // この検査では文字の種類は関係がないので、常にtrue
            return true;
        }
    }
}
