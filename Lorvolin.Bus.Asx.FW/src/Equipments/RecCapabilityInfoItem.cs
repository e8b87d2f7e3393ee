/*
 * One camera's capability record: the normalized camera name, the raw CGI text, the key/value map
 * parsed from that text, and a result state. XML serialization writes only Name and Data, because
 * ConvertedData and Result are marked XmlIgnore. A deserialized item therefore keeps the empty map
 * and the NoOperation result set by the constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
	/// <summary>
	/// Capability情報クラス
	/// </summary>
	[Serializable]
    public class RecCapabilityInfoItem
    {
        private string _dispCatalogName; 
        private string _data;
		/// <summary>
		/// Created in the field initializer so that the Clear in Initialize has a dictionary when
		/// the constructor runs.
		/// </summary>
		private Dictionary<string, string> _convertedData = new Dictionary<string, string>();
		private RecCapabilityCgiResult _result;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecCapabilityInfoItem()
        {
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize()
        {
            _result = RecCapabilityCgiResult.NoOperation;
            _dispCatalogName = string.Empty;
            // Clears the current dictionary in place, so a dictionary assigned through
            // ConvertedData is emptied for every holder of it.
            _convertedData.Clear();
            _data = string.Empty;
        }

        /// <summary>
        /// Capabilityのカメラ名
        /// </summary>
        public string Name
        {
            get
            {
                return _dispCatalogName;
            }
            set
            {
                _dispCatalogName = value;
            }
        }

        /// <summary>
        /// Capabilityの生データ
        /// </summary>
        public string Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }

		/// <summary>
		/// Capabilityの転換後データ
		/// </summary>
		[XmlIgnore]
		public Dictionary<string, string> ConvertedData
		{
			get
			{
				return _convertedData;
			}
			set
			{
				_convertedData = value;
			}
		}

        /// <summary>
        /// Capability結果
        /// </summary>
        [XmlIgnore]
        public RecCapabilityCgiResult Result
        {
            get
            {
                return _result;
            }
            set
            {
                _result = value;
            }
        }
    }

}
