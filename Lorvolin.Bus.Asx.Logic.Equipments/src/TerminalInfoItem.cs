namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// One alarm output terminal with its channels. After TerminalInfoData groups items, Channel
    /// holds a bit flag set instead of a single channel number.
    /// </summary>
    public class TerminalInfoItem
    {
        #region メンバ
        /// <summary>
        /// 端子
        /// </summary>
        private int _terminal;
        /// <summary>
        /// CH
        /// </summary>
        private ulong? _channel;
        #endregion
        #region プロパティ
        /// <summary>
        /// 端子を取得する。
        /// </summary>
        public int Terminal
        {
            get { return this._terminal; }
        }
        /// <summary>
        /// Chを取得する。
        /// </summary>
        public ulong? Channel
        {
            get { return this._channel; }
        }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="terminal"></param>
        /// <param name="channel"></param>
        public TerminalInfoItem(int terminal, ulong? channel)
        {
            this._terminal = terminal;
            // Null means the terminal has no channel.
            this._channel = channel;
        }
        #endregion
    }
}
