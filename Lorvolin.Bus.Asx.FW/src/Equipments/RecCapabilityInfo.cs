/*
 * A container for capability items keyed by channel number. The constructor creates an empty
 * dictionary, and the setter replaces it as a whole, so assigning null makes Items null for later
 * callers.
 */
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// Recording Capability情報クラス
    /// </summary>
    public class RecCapabilityInfo
    {
        private Dictionary<int, RecCapabilityInfoItem> _recCapabilityInfoItems;    // key : Channel

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecCapabilityInfo()
        {
            _recCapabilityInfoItems = new Dictionary<int, RecCapabilityInfoItem>();
        }

        /// <summary>
        /// Capabilityの目録を取得/設定
        /// </summary>
        public Dictionary<int, RecCapabilityInfoItem> Items
        {
            get
            {
                return _recCapabilityInfoItems;
            }
            set
            {
                _recCapabilityInfoItems = value;
            }
        }
    }
}
