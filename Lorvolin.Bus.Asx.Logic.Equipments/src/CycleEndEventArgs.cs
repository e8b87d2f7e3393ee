/*
 * Reports the end of a cycle run to handlers, pairing the run result with any exception raised
 * during it.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// サイクル送りの巡回終了イベントの引数クラスです。
    /// </summary>
    public class CycleEndEventArgs : EventArgs
    {
        private CycleResult _cycleResult;
        private Exception _error;

        /// <summary>
        /// Internal, so only code in this assembly can create these arguments; error is stored
        /// without a check, so null is passed through as is.
        /// </summary>
        internal CycleEndEventArgs(CycleResult cycleResult, Exception error)
        {
            _cycleResult = cycleResult;
            _error = error;
        }

        /// <summary>
        /// 巡回結果を取得します。
        /// </summary>
        public CycleResult CycleResult
        {
            get
            {
                return _cycleResult;
            }
        }

        /// <summary>
        /// 例外情報を取得・もしくはセットします。
        /// </summary>
        public Exception Error
        {
            get { return _error; }
            // Settable, so a handler can replace or clear the exception that later handlers see on
            // the same instance.
            set { _error = value; }
        }
    }
}
