/*
 * Holds a fixed number of distinct objects meant as per-index lock targets, so each index can be
 * locked on its own.
 */
using System.Collections.Generic;


using Heatmap.Common;
using Heatmap.Manager;

namespace Heatmap
{
    /// <summary>
    /// カメラ関連
    /// </summary>
    /// <remarks>スレッドロック用の情報を持つ</remarks>
    public class LockList
    {
        #region 変数、定数
        /// <summary>
        /// スレッドロック用リスト
        /// </summary>
        public List<object> lockList = new List<object>();

        /// <param name="maxCount">最大数</param>
        /// <remarks>スレッドロック用リストを最大数だけ生成する</remarks>
        public LockList(int maxCount)
        {
            // Each pass adds a new object; a maxCount of zero or less leaves the list empty.
            for (int cnt = 0; cnt < maxCount; cnt++)
            {
                lockList.Add(new object());
            }
        }

        #endregion
    }
}
