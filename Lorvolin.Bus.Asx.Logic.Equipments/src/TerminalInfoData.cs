/*
 * Regroups a flat list of terminal/channel pairs into one TerminalInfoItem per terminal, whose
 * Channel holds a bitmask of the channels linked to it. Channels 1 to 64 go into Items and
 * channels from 65 up into ItemsOver64, each as a 64-bit mask. Both lists get one entry for every
 * terminal that appeared, in ascending terminal order, even when its mask is 0. A null input
 * leaves both lists empty, and the result code is stored as passed.
 */
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    public class TerminalInfoData
    {
        #region メンバ
        /// <summary>
        /// アラーム出力情報取得結果
        /// </summary>
        private CatalogInfoCallCgiResult _result;
        /// <summary>
        /// アラーム出力情報
        /// </summary>
        private Collection<TerminalInfoItem> _terminalInfoItems;
        /// <summary>
        /// アラーム出力情報（64ch超過）
        /// </summary>
        private Collection<TerminalInfoItem> _terminalInfoItemsOver64;
        #endregion
        #region プロパティ
        /// <summary>
        /// アラーム出力情報取得結果を取得する。
        /// </summary>
        public CatalogInfoCallCgiResult Result
        {
            get { return this._result; }
        }
        /// <summary>
        /// アラーム出力情報を取得する。
        /// </summary>
        public Collection<TerminalInfoItem> Items
        {
            get { return this._terminalInfoItems; }
        }
        /// <summary>
        /// アラーム出力情報（64ch超過）を取得する。
        /// </summary>
        public Collection<TerminalInfoItem> ItemsOver64
        {
            get { return this._terminalInfoItemsOver64; }
        }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="result">アラーム出力情報取得結果</param>
        /// <param name="terminalInfoItems">アラーム出力情報</param>
        public TerminalInfoData(CatalogInfoCallCgiResult result, Collection<TerminalInfoItem> terminalInfoItems)
        {
            this._result = result;
            this._terminalInfoItems = new Collection<TerminalInfoItem>();
            this._terminalInfoItemsOver64 = new Collection<TerminalInfoItem>();
            if (terminalInfoItems != null)
            {
                //端子のON/OFF(64ch超過)
                bool[] isExists = new bool[CatalogInfoHelper.MaxTerminalNumber];
                ulong[] channelsFlags = new ulong[CatalogInfoHelper.MaxTerminalNumber];
                ulong[] channelsFlagsOver64 = new ulong[CatalogInfoHelper.MaxTerminalNumber];
                foreach (TerminalInfoItem item in terminalInfoItems)
                {
                    // Terminal numbers are 1-based, so 0 or a number above MaxTerminalNumber
                    // throws IndexOutOfRangeException; an item with a null or zero channel still
                    // marks its terminal as present.
                    isExists[item.Terminal - 1] = true;
                    if (0 < item.Channel)
                    {
                        if (item.Channel <= 64)
                        {
                            // ChをFlagに変換
                            channelsFlags[item.Terminal - 1] += (ulong)(1L << (int)(item.Channel.Value - 1));
                        }
                        else
                        {
                            // ChをFlagに変換
                            channelsFlagsOver64[item.Terminal - 1] += (ulong)(1L << (int)(item.Channel.Value - 64 - 1));
                        }
                    }
                }
                for (int i = 0; i < CatalogInfoHelper.MaxTerminalNumber; i++)
                {
                    if (isExists[i])
                    {
                        // Each present terminal gets an item at the same position in both lists,
                        // so index i in Items and in ItemsOver64 refers to the same terminal.
                        TerminalInfoItem item = new TerminalInfoItem(i + 1, channelsFlags[i]);
                        this._terminalInfoItems.Add(item);
                        item = new TerminalInfoItem(i + 1, channelsFlagsOver64[i]);
                        this._terminalInfoItemsOver64.Add(item);
                    }
                }                
            }            
        }
        #endregion
    }
}
