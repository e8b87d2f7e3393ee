using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	#region NetworkMicInfoDataクラス
	/// <summary>
	/// NetworkMicInfoData
	/// </summary>
	public class NetworkMicInfoData
	{
        private CatalogInfoCallCgiResult _result;
		private Collection<NetworkMicInfoItem>	_networkMicInfoItems;

		#region コンストラクタ
		/// <summary>
		/// <para>NetworkMicInfoDataクラスの初期化を行います。</para>
		/// <para>Initializes a new instance of the NetworkMicInfoData class.</para>
		/// </summary>
		/// <param name="result">GetInfoで発生したエラーの種類</param>
		/// <param name="networkMicInfoItems">NetworkMicInfoItemのコレクション</param>
		public NetworkMicInfoData(CatalogInfoCallCgiResult result, Collection<NetworkMicInfoItem> networkMicInfoItems)
		{
			_result = result;
			// The item collection is held by reference and is not copied.
			_networkMicInfoItems = networkMicInfoItems;
		}
		#endregion // コンストラクタ

        /// <summary>
        /// GetInfoで発生したエラーの種類を取得します。
        /// CatalogInfoCallCgiResultを参照して下さい。
        /// </summary>
        public CatalogInfoCallCgiResult Result
        {
            get { return _result; }
        }
		/// <summary>
		/// NetworkMicInfoItemのコレクションを取得します。
		/// </summary>
		public Collection<NetworkMicInfoItem> Items
		{
			get { return _networkMicInfoItems; }
		}
	}
	#endregion // NetworkMicInfoDataクラス

	#region ネットワークマイク情報特選データアイテムクラス
	/// <summary>
	/// ネットワークマイク情報特選データアイテムクラス
	/// </summary>
	public class NetworkMicInfoItem
	{
		private Int32 _ch;
		private String _id;
		private String _ipAddress;
		private Int32 _port;
		private Int32 _linkageCh;

		#region コンストラクタ
		/// <summary>
		/// <para>ネットワークマイク情報特選データアイテムクラスの初期化を行います。</para>
		/// <para>Initializes a new instance of the NetworkMicInfoItem class.</para>
		/// </summary>
		/// <param name="ch">ネットワークマイクのチャンネル</param>
		/// <param name="id">ネットワークマイクのネットワークマイクID</param>
		/// <param name="ipAddress">ネットワークマイクのIPアドレス</param>
		/// <param name="sPort">ネットワークマイクのポート番号</param>
		/// <param name="sLinkageCh">紐付けされた別装置のチャンネル</param>
		public NetworkMicInfoItem(Int32 ch, String id, String ipAddress, String sPort, String sLinkageCh)
		{
			_ch = ch;
			_id = id;
			Int32 port = 0;
			// A port or channel string that is null or not an integer becomes 0, so 0 means both
			// "absent" and "invalid".
			if (Int32.TryParse(sPort, out port) == true)
			{
				_port = port;
			}
			else
			{
				_port = 0;
			}
			Int32 linkageCh = 0;
			if (Int32.TryParse(sLinkageCh, out linkageCh) == true)
			{
				_linkageCh = linkageCh;
			}
			else
			{
				_linkageCh = 0;
			}

			_ipAddress = ipAddress.Replace("http://", "");
            _ipAddress = _ipAddress.Replace("https://", "");
			// This removes every slash, including any inside a path, not just a trailing one.
			_ipAddress = _ipAddress.Replace("/", "");
		}
		#endregion // コンストラクタ

		/// <summary>
		/// ネットワークマイクのチャンネルを取得します。
		/// </summary>
		public Int32 Ch
		{
			get { return _ch; }
		}

		/// <summary>
		/// ネットワークマイクのネットワークマイクID
		/// </summary>
		public String ID
		{
			get { return _id; }
		}

		/// <summary>
		/// ネットワークマイクのIPアドレスを取得します。
		/// </summary>
		public String IPAddress
		{
			get { return _ipAddress; }
		}

		/// <summary>
		/// ネットワークマイクのポート番号を取得します。
		/// </summary>
		public Int32 Port
		{
			get { return _port; }
		}

		/// <summary>
		/// 紐付けされた別装置のチャンネルを取得します。
		/// </summary>
		public Int32 LinkageCh
		{
			get { return _linkageCh; }
		}	}
	#endregion // ネットワークマイク情報特選データアイテムクラス
}
