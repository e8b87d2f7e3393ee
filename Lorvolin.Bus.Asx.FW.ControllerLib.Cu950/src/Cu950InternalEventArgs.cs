/*
 * Carries one notification from the read/write timer to its subscribers, either a received message
 * or an error, together with the entered number, the shift-key state and the shuttle-hold state at
 * the moment it was raised. All five values are fixed in the constructor and exposed only through
 * read-only properties.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// 内部通知用イベント
    /// </summary>
    internal class Cu950InternalEventArgs : EventArgs
    {
        /// <summary>
        /// 通知メッセージ
        /// </summary>
        private string _message;


        /// <summary>
        /// 数値
        /// </summary>
        private int _number;

        /// <summary>
        /// シフトキー状態
        /// </summary>
        private KeyStatus _shift;

        /// <summary>
        /// シャトルホールド状態
        /// </summary>
        private ShuttleHoldStatus _shuttleHold;

        /// <summary>
        /// エラーの詳細情報
        /// </summary>
        private ErrorType _err;


        /// <summary>
        /// 通知メッセージ
        /// </summary>
        public string Message
        {
            get
            {
                return _message;
            }
        }

        /// <summary>
        /// 数値
        /// </summary>
        public int Number
        {
            get
            {
                // Zero when nothing has been entered, because the timer maps its -1 "none" marker
                // to 0 before raising the event.
                return _number;
            }
        }

        /// <summary>
        /// シフトキー状態
        /// </summary>
        public KeyStatus Shift
        {
            get
            {
                return _shift;
            }
        }

        /// <summary>
        /// シャトルホールド状態
        /// </summary>
        public ShuttleHoldStatus ShuttleHold
        {
            get
            {
                return _shuttleHold;
            }
        }

        /// <summary>
        /// エラーの詳細情報
        /// </summary>
        public ErrorType Error
        {
            get
            {
                return _err;
            }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Cu950InternalEventArgs(string message,
            int number,
            KeyStatus shift,
            ShuttleHoldStatus shuttleHold,
            ErrorType err)
        {
            // Values are stored as given; error notifications pass a null message, zero and
            // default key states, so Message can be null.
            _message = message;
            _number = number;
            _shift = shift;
            _shuttleHold = shuttleHold;
            _err = err;
        }
    }
}
