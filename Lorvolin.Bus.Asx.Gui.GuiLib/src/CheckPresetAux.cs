/*
 * Limits AUX binary editor data by character count only; its restriction accepts any content, so
 * only the inclusive length bounds decide.
 */
namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// AUXのバイナリエディタ設定画面におけるデータをチェックするクラス
    /// </summary>
    public class CheckPresetAux : CheckInputString
    {
        public CheckPresetAux(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        protected override bool CheckRestriction()
        {
            return true;
        }
    }
}
