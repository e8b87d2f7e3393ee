/*
 * Accepts a frame rate only when it is all ASCII digits and its value lies within the inclusive
 * range given to the constructor, after the inherited length check.
 */
using System;


namespace Lorvolin.Bus.Asx.Gui.GuiLib
{

    /// <summary>
    /// コーデックプリセット設定画面におけるフレームレートをチェックするクラス
    /// </summary>
    public class CheckFrameRate : CheckInputString
    {
        /// <summary>
        /// Inclusive value bounds for the parsed number, separate from the character-count bounds
        /// min and max.
        /// </summary>
        private int _frameRateMin;
        private int _frameRateMax;

        public CheckFrameRate(string target, int min, int max, int frameRateMin, int frameRateMax )
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
            this._frameRateMin = frameRateMin;
            this._frameRateMax = frameRateMax;
        }

        protected override bool CheckRestriction()
        {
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

            // ﾌﾚｰﾑﾚｰﾄは指定された最小値〜最大値
            if ( ( int.Parse( InputData ) < _frameRateMin ) || ( int.Parse( InputData ) > _frameRateMax ) )
            {
                // With bounds 1 and 60, "30" passes while "0" and "61" end here; an empty string
                // must be kept out by the length bounds, since int.Parse throws on it.
                return false;
            }

            return true;
        }
    }
}
