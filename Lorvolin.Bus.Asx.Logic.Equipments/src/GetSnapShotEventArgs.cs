/*
 * Event argument that carries one GetSnapShotResult to handlers through a read-only property.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// GetSnapShotEventArgsクラス
    /// </summary>
    public class GetSnapShotEventArgs : EventArgs
    {
         private GetSnapShotResult _snapShotResult;

        /// <summary>
        /// GetSnapShotEventArgsクラスの初期化を行います。
        /// </summary>
        /// <param name="snapShotResult">GetSnapShotResultクラス</param>
        public GetSnapShotEventArgs(GetSnapShotResult snapShotResult)
        {
            // Stored as passed, with no null check, so a handler must allow for null.
            _snapShotResult = snapShotResult;
        }

        /// <summary>
        /// GetSnapShotResultクラスを取得します。
        /// </summary>
        public GetSnapShotResult SnapShotResult
        {
            get { return _snapShotResult; }
        }
    }
}
