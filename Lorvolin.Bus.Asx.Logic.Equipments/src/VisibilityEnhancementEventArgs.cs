/*
 * Event argument that hands one VisibilityEnhancementResult, holding the before and after still
 * images, to handlers. It exposes only a getter, so the carried reference cannot be replaced once
 * the event is raised.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// VisibilityEnhancementEventArgsクラス
    /// </summary>
    public class VisibilityEnhancementEventArgs : EventArgs
    {
        private  VisibilityEnhancementResult _VisibilityEnhancementResult;

        /// <summary>
        /// VisibilityEnhancementEventArgsクラスの初期化を行います。
        /// </summary>
        /// <param name="VisibilityEnhancementResult">VisibilityEnhancementResultクラス</param>
        public VisibilityEnhancementEventArgs(VisibilityEnhancementResult VisibilityEnhancementResult)
        {
            // Kept as passed, with no null check; the image arrays inside stay shared with whoever
            // built the result.
            _VisibilityEnhancementResult = VisibilityEnhancementResult;
        }

        /// <summary>
        /// VisibilityEnhancementResultクラスを取得します。
        /// </summary>
        public VisibilityEnhancementResult VisibilityEnhancementResult
        {
            get { return _VisibilityEnhancementResult; }
        }
    }
}
