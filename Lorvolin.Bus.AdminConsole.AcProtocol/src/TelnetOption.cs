/*
 * Holds per-option Telnet negotiation state (the option byte sent, whether the peer allowed it,
 * whether it answered) and an exception that carries a numeric status code in both ErrorCode and
 * its message.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// Telnet オプションネゴシエーションの状態（送信したオプションと相手の応答）
    /// </summary>
    internal class TelnetOption
    {
        /// <summary>問い合わせ中のオプション</summary>
        public byte _option;
        /// <summary>相手がオプションを許可したか</summary>
        public bool _allowOption;
        /// <summary>相手が応答したか</summary>
        public bool _responsed;
    }

    /// <summary>
    /// Telnet 処理の異常（ErrorCode にステータスコードを持つ）
    /// </summary>
    public class TelnetException : Exception
    {
        public int ErrorCode { get; }

        /// <summary>
        /// The code is put into the message as well, so code 5 gives "Telnet error code 5".
        /// </summary>
        public TelnetException(int errorCode)
            : base(string.Format("Telnet error code {0}", errorCode))
        {
            ErrorCode = errorCode;
        }
    }
}
