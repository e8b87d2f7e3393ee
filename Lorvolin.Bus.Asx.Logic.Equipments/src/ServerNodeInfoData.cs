/*
 * Holds the outcome of a server node information request: a CatalogInfoCallCgiResult, a collection
 * of node ID and address pairs, and server-wide values such as ParticularPersonName, encryption
 * support and key, operation mode and versions. The one-argument constructor gives an empty
 * collection and an empty name for a result without node data. The eight-argument constructor
 * chains to the four-argument one before it sets the extra properties. Both classes are marked
 * Serializable.
 */
using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	#region ServerNodeInfoDataクラス
	/// <summary>
	/// ServerNodeInfoData
	/// </summary>
	[Serializable]
	public class ServerNodeInfoData
	{
		private CatalogInfoCallCgiResult				_result;
		/// <summary>
		/// Holds the ServerNodeInfoItem collection; only the one-argument constructor guarantees it
		/// is non-null, because the others store whatever they are given.
		/// </summary>
		private Collection<ServerNodeInfoItem>	_hdrInfoItems;
		private String _particularPersonName;
		private Int32 _particularPersonServerInfo;

		#region コンストラクタ
		/// <summary>
		/// <para>ServerNodeInfoDataクラスの初期化を行います。</para>
		/// <para>Initializes a new instance of the ServerNodeInfoData class.</para>
		/// </summary>
		/// <param name="result">GetInfoで発生したエラーの種類</param>
		/// <param name="svrInfoItems">ServerNodeInfoItemのコレクション</param>
		public ServerNodeInfoData(CatalogInfoCallCgiResult result, Collection<ServerNodeInfoItem> svrInfoItems, String particularPersonName, Int32 particularPersonServerInfo)
		{
			_result = result;
            _hdrInfoItems = svrInfoItems;
            _particularPersonName = particularPersonName;
            _particularPersonServerInfo = particularPersonServerInfo;
		}

		/// <summary>
		/// 暗号化対応・暗号化キー・運用モード・サーバーバージョンも持つサーバノード情報
		/// </summary>
		/// <summary>ノード情報のない機器の結果</summary>
		public ServerNodeInfoData(CatalogInfoCallCgiResult result)
			: this(result, new Collection<ServerNodeInfoItem>(), string.Empty, 0)
		{
		}

		/// <summary>
		/// Runs the four-argument constructor first, then sets the four extra properties. IFVersion
		/// is not set here and stays 0 until assigned.
		/// </summary>
		public ServerNodeInfoData(CatalogInfoCallCgiResult result, Collection<ServerNodeInfoItem> svrInfoItems, String particularPersonName, Int32 particularPersonServerInfo,
			Int32 encryptionSupport, String encryptionKey, Int32 operationMode, String serverVersion)
			: this(result, svrInfoItems, particularPersonName, particularPersonServerInfo)
		{
			EncryptionSupport = encryptionSupport;
			EncryptionKey = encryptionKey;
			OperationMode = operationMode;
			ServerVersion = serverVersion;
		}
		#endregion // コンストラクタ

		/// <summary>暗号化対応</summary>
		public Int32 EncryptionSupport { get; set; }

		/// <summary>暗号化キー</summary>
		public String EncryptionKey { get; set; }

		/// <summary>運用モード</summary>
		public Int32 OperationMode { get; set; }

		/// <summary>サーバーバージョン</summary>
		public String ServerVersion { get; set; }

		/// <summary>インタフェースバージョン（036: 顔照合サーバーの X-IFVersion、048 CommonUtil.GetServerVersion の値）</summary>
		public Int32 IFVersion { get; set; }

		/// <summary>
		/// GetInfoで発生したエラーの種類を取得します。
		/// CatalogInfoCallCgiResultを参照して下さい。
		/// </summary>
		public CatalogInfoCallCgiResult Result
		{
			get { return _result; }
		}

		/// <summary>
		/// ServerNodeInfoItemのコレクションを取得します。
		/// </summary>
		public Collection<ServerNodeInfoItem> Items
		{
			// Returns the collection itself, so callers can still add or remove items although the
			// property has no setter.
			get { return _hdrInfoItems; }
		}

        /// <summary>
        /// Unlike Result and Items, this and ParticularPersonServerInfo can be changed after
        /// construction.
        /// </summary>
        public String ParticularPersonName
        {
            get { return _particularPersonName; }
            set { _particularPersonName = value; }
        }

        public Int32 ParticularPersonServerInfo
        {
            get { return _particularPersonServerInfo; }
            set { _particularPersonServerInfo = value; }
        }
	}
	#endregion // ServerNodeInfoDataクラス

	#region ServerNodeInfoItemクラス
	/// <summary>
	/// ServerNodeInfoItemクラス
	/// </summary>
	[Serializable]
	public class ServerNodeInfoItem
	{
		/// <summary>
		/// Each item is an immutable pair of a node ID and an address string. Unlike
		/// NetworkMicInfoItem, the address is kept exactly as given, with no scheme or slash
		/// removed.
		/// </summary>
		private Int32 _id;
		private String _ipAddress;

		#region コンストラクタ
		/// <summary>
		/// <para>ServerNodeInfoItemクラスの初期化を行います。</para>
		/// <para>Initializes a new instance of the ServerNodeInfoItem class.</para>
		/// </summary>
		/// <param name="id">サーバノードID</param>
		/// <param name="ipAddress">IPアドレス</param>
		public ServerNodeInfoItem(Int32 id, String ipAddress)
		{
			_id = id;
			_ipAddress = ipAddress;
		}
		#endregion // コンストラクタ

		/// <summary>
		/// サーバノードIDを取得します。
		/// </summary>
		public Int32 ID
		{
			get { return _id; }
		}

		/// <summary>
		/// IPアドレスを取得します。
		/// </summary>
		public String IPAddress
		{
			get { return _ipAddress; }
		}
	}
	#endregion //　ServerNodeInfoItemクラス
}
