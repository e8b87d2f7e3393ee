/*
 * Holds the result of the network failover info request together with its parsed item.
 * FailOverInfoItem keeps the device's failover status, mode, current recorder index and a numbered
 * list of registered recorders. The status starts at NoOperation, so an item that is never filled
 * reports that value.
 */
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// GET_NETWORK_FAILOVER_INFOのレスポンスデータです。
    /// </summary>
    public class FailOverInfoData
    {
        private Logic.Equipments.CatalogInfoCallCgiResult _result;
        private FailOverInfoItem _failOverInfoItem;

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="result"></param>
        /// <param name="failOverInfoItem"></param>
        public FailOverInfoData(Logic.Equipments.CatalogInfoCallCgiResult result, FailOverInfoItem failOverInfoItem)
        {
            _result = result;
            _failOverInfoItem = failOverInfoItem;
        }

        /// <summary>
        /// 結果を取得・設定します。
        /// </summary>
        public Logic.Equipments.CatalogInfoCallCgiResult Result
        {
            get { return _result; }
            // Result can change after construction while the item stays fixed, so a caller can
            // record a later outcome against the same data.
            set { _result = value; }
        }

        /// <summary>
        /// GET_NETWORK_FAILOVER_INFOアイテムを取得します。
        /// </summary>
        public FailOverInfoItem Item
        {
            get { return _failOverInfoItem; }
        }
    }

    /// <summary>
    /// NVフェイルオーバーの情報です．
    /// </summary>
    public class FailOverInfoItem
    {
        private FailOverStatus _failOverStatus;
        /// <summary>
        /// Mode and NVRIndex are not set by the constructor, so they start at their defaults: the
        /// zero value of FailOverMode and 0.
        /// </summary>
        private FailOverMode _mode;
        private int _nvrIndex;
        /// <summary>
        /// Created in the constructor and exposed without a setter, so callers fill this same
        /// dictionary instead of replacing it. Add with an existing key throws, while the indexer
        /// overwrites the entry.
        /// </summary>
        private Dictionary<int , string> _nvrList;

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        public FailOverInfoItem()
        {
            _nvrList = new Dictionary<int,string>();
            _failOverStatus = FailOverStatus.NoOperation;
        }

        /// <summary>
        /// NVのフェイルオーバステータスを取得・設定します。
        /// </summary>
        public FailOverStatus FailOverStatus
        {
            get { return _failOverStatus; }
            set { _failOverStatus = value; }
        }  

        /// <summary>
        /// フェイルオーバ稼動種別を取得・設定します。
        /// </summary>
        public FailOverMode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        /// <summary>
        /// 現在のNVRのインデックスを取得・設定します。
        /// </summary>
        public int NVRIndex
        {
            get { return _nvrIndex; }
            set { _nvrIndex = value; }
        }

        /// <summary>
        /// 登録されているNVRの一覧を取得・設定します。
        /// </summary>
        public Dictionary<int , string> NvrList
        {
            get { return _nvrList; }
        }

        /// <summary>
        /// 機器のフェイルオーバーモード（EquipmentModel.FailoverMode）: 機器がフェイルオーバー情報を
        /// 返さないときは、状態を読む前の項目と同じ NoOperation を書く。
        /// </summary>
        public enum FailOverEnum
        {
            /// <summary>
            /// Sharing the underlying value of FailOverStatus.NoOperation lets the two enums be
            /// compared through their integer values.
            /// </summary>
            NoFailOver = FailOverStatus.NoOperation,
        }
    }
}
