/*
 * Holds capability data per device. CapabilityInfo keeps a dictionary of CapabilityInfoItem
 * entries keyed by an int. Each item carries names, a version, the raw CGI text in Data, its
 * parsed key/value form in ConvertedData and a CapabilityCgiResult status. A new item is set up
 * through Initialize, and calling Initialize again resets an existing item.
 */
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.Common;
using System.Xml.Serialization;
namespace Lorvolin.Bus.Asx.FW.Equipments
{
    public class CapabilityInfo
    {
        /// <summary>
        /// Created empty in the constructor, but the Items setter can replace it with any
        /// dictionary, including null.
        /// </summary>
        private Dictionary<int, CapabilityInfoItem> _capabilityInfoItems;

        public CapabilityInfo()
        {
            this._capabilityInfoItems = new Dictionary<int, CapabilityInfoItem>();
        }

        /// <summary>
        /// 各機器情報
        /// </summary>
        public Dictionary<int, CapabilityInfoItem> Items
        {
            get { return this._capabilityInfoItems; }
            set { this._capabilityInfoItems = value; }
        }
    }

    /// <summary>
    /// With XmlSerializer only Name, RealName, Version and Data are written, because ConvertedData
    /// and Result carry XmlIgnore.
    /// </summary>
    [System.Serializable()]
    public class CapabilityInfoItem
    {
        /// <summary>
        /// Created once with the object and cleared in place by Initialize, never replaced there. A
        /// dictionary assigned through ConvertedData is therefore the one Initialize empties, and
        /// assigning null makes Initialize throw.
        /// </summary>
        private Dictionary<string, string> _convertedData = new Dictionary<string, string>();
        private string _dispCatalogName;
        private string _realName;
        private string _version;
        private string _data;
        private CapabilityCgiResult _result;

        public CapabilityInfoItem()
        {
            this.Initialize();
        }

        /// <summary>
        /// カメラ識別用ネーム
        /// </summary>
        public string Name
        {
            get { return this._dispCatalogName; }
            set { this._dispCatalogName = value; }
        }

        /// <summary>
        /// 実名
        /// </summary>
        public string RealName
        {
            get { return this._realName; }
            set { this._realName = value; }
        }

        /// <summary>
        /// バージョン
        /// </summary>
        public string Version
        {
            get { return this._version; }
            set { this._version = value; }
        }

        /// <summary>
        /// CGIから取得した生データ
        /// </summary>
        public string Data
        {
            get { return this._data; }
            set { this._data = value; }
        }

        /// <summary>
        /// CGIから取得後、解析処理を行ったデータ
        /// </summary>
        /// <remarks>
        ///キーは構成情報によって異なるため、直接マシンに埋め込まない方がよさげ
        ///目的に応じて、アプリケーション側でアクセスするメソッドを実装した方がよさげ
        /// </remarks>
        [XmlIgnore]
        public Dictionary<string, string> ConvertedData
        {
            get { return this._convertedData; }
            set { this._convertedData = value; }
        }

        /// <summary>
        /// 設定情報取得結果
        /// </summary>
        [XmlIgnore]
        public CapabilityCgiResult Result
        {
            get { return this._result; }
            set { this._result = value; }
        }

        public void Initialize()
        {
            // Resets to NoOperation and to empty strings rather than null, so right after
            // construction or a reset each string property reads as empty.
            this._result = CapabilityCgiResult.NoOperation;
            this._version = string.Empty;
            this._dispCatalogName = string.Empty;
            this._realName = string.Empty;
            this._convertedData.Clear();
            this._data = string.Empty;
        }
    }
}
